/*
 * TextBox subclass in the table-layout namespace; its empty constructor leaves base TextBox
 * behaviour unchanged.
 */
using System.Windows.Forms;

namespace GalneVan.Tools.SysTableLayout
{
    /// <summary>
    /// Summary description for TextBox.
    /// </summary>
    public class SysTextBox : TextBox
    {
        #region VARIABLES

        #endregion

        #region CONSTRUCTORS
        public SysTextBox()
        {
        }
        #endregion

    }
}
