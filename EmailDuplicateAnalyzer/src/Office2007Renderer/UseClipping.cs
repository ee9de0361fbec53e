/*
 * Narrows a Graphics clip to its intersection with a path or region for the span of a using block.
 * Each constructor saves the current clip. Dispose restores that clip and then disposes the saved
 * Region.
 */
namespace Office2007Renderer
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;

    public class UseClipping : IDisposable
    {
        private Graphics _g;
        private Region _old;

        public UseClipping(Graphics g, GraphicsPath path)
        {
            this._g = g;
            this._old = g.Clip;
            // Cloning leaves the saved clip unchanged, so Dispose can restore it.
            Region region = this._old.Clone();
            region.Intersect(path);
            // The Graphics keeps its own copy of the clip it is given.
            this._g.Clip = region;
            region.Dispose();
        }

        public UseClipping(Graphics g, Region region)
        {
            this._g = g;
            this._old = g.Clip;
            Region r = this._old.Clone();
            r.Intersect(region);
            this._g.Clip = r;
            r.Dispose();
        }

        public void Dispose()
        {
            this._g.Clip = this._old;
            this._old.Dispose();
        }
    }
}
