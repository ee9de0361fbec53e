/*
 * Switches a Graphics to anti-aliased smoothing for the span of a using block; Dispose restores
 * the smoothing mode saved at construction.
 */
namespace Office2007Renderer
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Text;

    public class UseAntiAlias : IDisposable
    {
        private Graphics _g;
        private SmoothingMode _old;

        public UseAntiAlias(Graphics g)
        {
            this._g = g;
            this._old = this._g.SmoothingMode;
            this._g.SmoothingMode = SmoothingMode.AntiAlias;
        }

        public void Dispose()
        {
            this._g.SmoothingMode = this._old;
        }
    }
}
