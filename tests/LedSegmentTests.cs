/*
 * A path cached at one origin and size comes back moved to a new origin, and a lookup with another
 * size finds nothing.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using Dundas.Gauges.WinControl;
using Xunit;

namespace Tests
{
    public class LedSegmentTests
    {
        [Fact]
        public void SegmentPathCacheMovesCachedPathAndForgetsItWhenSizeChanges()
        {
            var cache = new SegmentPathCache();
            var path = new GraphicsPath();
            path.AddRectangle(new RectangleF(10, 20, 4, 6));
            cache.CachePath(System.DayOfWeek.Monday, path, new PointF(10, 20), 12f);

            // Origin (100, 50) is (90, 30) from the stored (10, 20), so the 4x6 rectangle lands at
            // (100, 50).
            var moved = cache.TryGetCachedPath(System.DayOfWeek.Monday, new PointF(100, 50), 12f);
            Assert.Equal(new RectangleF(100, 50, 4, 6), moved.GetBounds());
            Assert.Null(cache.TryGetCachedPath(System.DayOfWeek.Monday, new PointF(0, 0), 13f));
        }
    }
}
