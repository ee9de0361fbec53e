namespace GalneVan.Tools.SysLabel
{
    /// <summary>
    /// A thin subclass of Label with no added behaviour.
    /// </summary>
    public class SysLabel : System.Windows.Forms.Label
    {
        public SysLabel()
        {
        }
    }
}
