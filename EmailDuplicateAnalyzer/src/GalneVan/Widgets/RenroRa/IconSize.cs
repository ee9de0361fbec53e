/*
 * Defines two icon sizes, small and large, for these widgets.
 */
namespace GalneVan.Widgets.RenroRa
{
    public enum IconSize { Small, Large }; 
}
