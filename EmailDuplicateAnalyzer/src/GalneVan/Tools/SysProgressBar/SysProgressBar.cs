/*
 * Plain ProgressBar subclass that adds no behaviour of its own.
 */
using System.Windows.Forms;

namespace GalneVan.Tools.SysProgressBar
{
    public class SysProgressBar : ProgressBar
    {
        #region Constructor
        public SysProgressBar()
        {
        }
        #endregion
    }
}
