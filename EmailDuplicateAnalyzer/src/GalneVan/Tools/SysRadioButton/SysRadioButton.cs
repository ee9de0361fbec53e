/*
 * Subclass of the WinForms RadioButton that adds no behaviour of its own.
 */
namespace GalneVan.Tools.SysRadioButton
{
    public class SysRadioButton : System.Windows.Forms.RadioButton
    {
        public SysRadioButton()
        {

        }
    }
}
