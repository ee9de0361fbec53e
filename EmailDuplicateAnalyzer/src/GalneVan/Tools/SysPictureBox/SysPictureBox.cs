/*
 * Subclass of the WinForms PictureBox that adds no behaviour of its own.
 */
namespace GalneVan.Tools.SysPictureBox
{
    public class SysPictureBox : System.Windows.Forms.PictureBox
    {
        public SysPictureBox()
        {

        }
    }
}
