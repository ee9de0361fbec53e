/*
 * MenuStrip subclass whose empty constructor keeps all base MenuStrip behaviour unchanged.
 */
using System.Windows.Forms;

namespace GalneVan.Tools.SysMenuStrip
{
    public class SysMenuStrip : MenuStrip
    {

        #region CONSTRUCTORS
        public SysMenuStrip()
        {
        }
        #endregion
    }
}
