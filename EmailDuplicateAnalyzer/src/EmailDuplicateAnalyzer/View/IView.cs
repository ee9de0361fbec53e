/*
 * Base type holding a view's name as a public field that any code can set.
 */
using System.Windows.Forms;

namespace EmailDuplicateAnalyzer.View
{
    public class IView
    {
        public string ViewName;
    }
}
