/*
 * Adds an optional border in a chosen colour to a GroupBox. When ShowBorder is set, OnPaint draws
 * a solid frame in GroupBoxBorderColor starting half a caption height down, then paints the
 * caption over it on a patch of the back colour. Otherwise painting falls back to the base
 * GroupBox.
 */
namespace GalneVan.Tools.SysButton
{
    using System.Drawing;
    using System.Windows.Forms;

    public class SysGroupBox : GroupBox
    {
        /// <summary>
        /// Public field behind GroupBoxBorderColor; setting either one does not trigger a repaint,
        /// and neither does setting ShowBorder.
        /// </summary>
        public Color borderColor;
        public bool blShowBorder;

        public SysGroupBox()
        {
        }

        public Color GroupBoxBorderColor
        {
            get
            {
                return this.borderColor;
            }
            set
            {
                this.borderColor = value;
            }
        }

        public bool ShowBorder
        {
            get
            {
                return this.blShowBorder;
            }
            set
            {
                this.blShowBorder = value;
            }
        }

        /// <summary>
        /// With ShowBorder the border and caption are drawn here around the whole control;
        /// otherwise the standard frame and caption are.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (this.blShowBorder)
            {
                Size size = TextRenderer.MeasureText(base.Text, base.Font);
                Rectangle clipRectangle = base.ClientRectangle;
                // Moving the frame down by half the text height makes its top edge run through the
                // middle of the caption. A caption 15 pixels high moves it 7 pixels, because
                // integer division drops the remainder.
                clipRectangle.Y += size.Height / 2;
                clipRectangle.Height -= size.Height / 2;
                ControlPaint.DrawBorder(e.Graphics, clipRectangle, this.borderColor, ButtonBorderStyle.Solid);
                Rectangle rect = base.ClientRectangle;
                // The caption sits 6 pixels in from the left and is sized to the measured text, so
                // its back-colour fill hides the stretch of top edge behind the text.
                rect.X += 6;
                rect.Width = size.Width;
                rect.Height = size.Height;
                using (SolidBrush objBackBrush = new SolidBrush(base.BackColor))
                using (SolidBrush objTextBrush = new SolidBrush(base.ForeColor))
                {
                    e.Graphics.FillRectangle(objBackBrush, rect);
                    e.Graphics.DrawString(base.Text, base.Font, objTextBrush, rect);
                }
            }
            else
            {
                base.OnPaint(e);
            }
        }
    }
}
