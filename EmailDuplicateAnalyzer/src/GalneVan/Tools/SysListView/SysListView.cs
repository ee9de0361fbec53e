/*
 * Subclass of ListView that adds no members of its own.
 */
namespace GalneVan.Tools.SysListView
{
    using System.Windows.Forms;

    public class SysListView : ListView
    {
    }
}
