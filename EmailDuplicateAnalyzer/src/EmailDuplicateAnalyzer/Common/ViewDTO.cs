/*
 * Carries data for the views: building a ViewDTO also builds its nested holder, whose FileArray
 * starts as an empty list.
 */
using System.Collections;

namespace EmailDuplicateAnalyzer.Common
{
    public class ViewDTO
    {
        internal UserControlSelFileDTO selFileDTO;

        public ViewDTO()
        {
            selFileDTO = new UserControlSelFileDTO();
        }

        internal class UserControlSelFileDTO
        {
            /// <summary>
            /// ArrayList is untyped, so readers must cast each item they take out.
            /// </summary>
            internal ArrayList FileArray;

            public UserControlSelFileDTO()
            {
                FileArray = new ArrayList();
            }
        }
    }
}
