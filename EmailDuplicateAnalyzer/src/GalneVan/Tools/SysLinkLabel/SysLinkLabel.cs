/*
 * Subclass of LinkLabel that adds no members of its own.
 */
namespace GalneVan.Tools.SysLinkLabel
{
    using System.Windows.Forms;

    public class SysLinkLabel : LinkLabel
    {
    }
}
