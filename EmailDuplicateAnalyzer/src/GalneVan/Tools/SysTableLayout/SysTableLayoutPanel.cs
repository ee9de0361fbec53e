/*
 * Subclass of the WinForms TableLayoutPanel that adds no behaviour of its own.
 */
namespace GalneVan.Tools.SysTableLayout
{
    public class SysTableLayoutPanel : System.Windows.Forms.TableLayoutPanel
    {
        public SysTableLayoutPanel()
        {

        }
    }
}
