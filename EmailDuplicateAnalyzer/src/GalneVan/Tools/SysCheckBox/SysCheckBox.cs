/*
 * CheckBox subclass whose empty constructor leaves all base CheckBox behaviour unchanged.
 */
using System.Windows.Forms;

namespace GalneVan.Tools.SysCheckBox
{
    public class SysCheckBox : System.Windows.Forms.CheckBox
    {



        #region Constructors

        public SysCheckBox()
        {
        }
        #endregion

    }
}
