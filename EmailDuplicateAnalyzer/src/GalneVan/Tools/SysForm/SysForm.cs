namespace GalneVan.Tools.SysForm
{
    /// <summary>
    /// A thin subclass of Form with no added behaviour.
    /// </summary>
    public class SysForm : System.Windows.Forms.Form
    {
        public SysForm()
        {

        }
    }
}
