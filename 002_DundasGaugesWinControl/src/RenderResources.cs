/*
 * Holds graphics paths and brushes in two public arrays and disposes each non-null element when
 * ReleaseResources is called.
 */
using System.Drawing.Drawing2D;
using System.Drawing;

namespace Dundas.Gauges.WinControl
{
    internal  class RenderResources
    {
        public GraphicsPath[] Paths;
        public Brush[] Brushes;
        public RenderResources()
        {
            this.Paths = null;
            this.Brushes = null;
        }

        /// <summary>
        /// Each array is set to null after its elements are disposed, so a second call finds
        /// nothing left to dispose.
        /// </summary>
        public void ReleaseResources()
        {
            if (this.Paths != null)
            {
                foreach (GraphicsPath p in Paths)
                {
                    // Null entries are skipped rather than disposed.
                    if (p != null)
                        p.Dispose();
                }
                Paths = null;
            }

            if (this.Brushes != null)
            {
                foreach (Brush b in Brushes)
                {
                    if (b != null)
                        b.Dispose();
                }
                Brushes = null;
            }
        }
    }
}
