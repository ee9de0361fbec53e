/*
 * Switches a Graphics to ClearType grid-fit text rendering for the span of a using block; Dispose
 * restores the hint saved at construction.
 */
namespace Office2007Renderer
{
    using System;
    using System.Drawing;
    using System.Drawing.Text;

    public class UseClearTypeGridFit : IDisposable
    {
        private Graphics _g;
        private TextRenderingHint _old;

        public UseClearTypeGridFit(Graphics g)
        {
            this._g = g;
            this._old = this._g.TextRenderingHint;
            this._g.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
        }

        public void Dispose()
        {
            this._g.TextRenderingHint = this._old;
        }
    }
}
