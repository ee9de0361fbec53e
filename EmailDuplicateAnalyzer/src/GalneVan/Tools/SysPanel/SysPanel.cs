/*
 * Panel that adds three designer-settable values: a double-buffer switch applied to the control's
 * paint styles, a border colour choice and a curled-edge flag. Only DoubleBuffer changes behaviour
 * here; the colour and flag are just stored and returned.
 */
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.ComponentModel;

namespace GalneVan.Tools.SysPanel
{
    /// <summary>
    /// Summary description for SysPanel.
    /// </summary>
    public class SysPanel : Panel
    {
        private bool isDoubleBuffer;
        public bool f_blnCurvedge;
        public enum BorderColor
        {
            Default = 0,
            Black = 1,
            Red = 2,
            Blue = 3,
            Green = 4,
        }
        private BorderColor borderColor;

        public bool DoubleBuffer
        {
            get { return isDoubleBuffer; }
            set
            {
                isDoubleBuffer = value;
                // True turns on both styles together, so painting is buffered and the separate
                // background-erase message is ignored; false turns both off.
                this.SetStyle(ControlStyles.OptimizedDoubleBuffer |
                              ControlStyles.AllPaintingInWmPaint, isDoubleBuffer);
            }
        }

        #region constructs
        public SysPanel()
            : base()
        {
        }

        //to change panel colour
        public BorderColor PanelBorderColor
        {
            get { return borderColor; }
            set { borderColor = value; }
        }

        [Browsable(true)]
        public bool IsCurledEdge
        {
            get { return f_blnCurvedge; }
            set { f_blnCurvedge = value; }
        }
    }
    #endregion
}
