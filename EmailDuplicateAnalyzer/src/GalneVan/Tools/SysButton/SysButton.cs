/*
 * Subclass of the WinForms Button that adds no behaviour of its own.
 */
namespace GalneVan.Tools.SysButton
{
    public class SysButton : System.Windows.Forms.Button
    {
        public SysButton()
        {

        }
    }
}
