/*
 * Stores one origin-based path per segment flag set for a single size. CachePath keeps a clone
 * shifted back by its location, and TryGetCachedPath hands out a clone shifted to the new
 * location. Either call with a different size first disposes and drops every entry.
 */
using System;
using System.Collections;

namespace Dundas.Gauges.WinControl
{
    /// <summary>
    /// This class will keep a cache of segment paths so to avoid rebuilding them.
    /// </summary>
    internal class SegmentPathCache
	{

		#region Lookup

		internal System.Drawing.Drawing2D.GraphicsPath TryGetCachedPath(Enum key, System.Drawing.PointF location, float size)
		{
			// Checking the size first keeps paths built for another size from being returned.
			this.ResetIfSizeChanged(size);
			if (this.paths.Contains(key))
			{
				// The stored path is cloned, so callers can transform or dispose the result
				// without touching the stored copy.
				System.Drawing.Drawing2D.GraphicsPath path = (System.Drawing.Drawing2D.GraphicsPath)((System.Drawing.Drawing2D.GraphicsPath)this.paths[key]).Clone();
				this.matrix.Reset();
				this.matrix.Translate(location.X, location.Y);
				path.Transform(this.matrix);
				return path;
			}
			return null;
		}

		#endregion

		#region Methods

		internal void ClearCache()
		{
			foreach (object item in this.paths.Values)
			{
				if (item is IDisposable)
				{
					((IDisposable)item).Dispose();
				}
			}
			this.paths.Clear();
		}

		private void ResetIfSizeChanged(float size)
		{
			// The initial -1 makes the first call with any other size clear the empty cache and
			// record that size.
			if (Math.Abs(this.cachedSize - size) > float.Epsilon)
			{
				this.ClearCache();
				this.cachedSize = size;
			}
		}

		internal void CachePath(Enum key, System.Drawing.Drawing2D.GraphicsPath path, System.Drawing.PointF location, float size)
		{
			this.ResetIfSizeChanged(size);
			System.Drawing.Drawing2D.GraphicsPath copy = (System.Drawing.Drawing2D.GraphicsPath)path.Clone();
			this.matrix.Reset();
			this.matrix.Translate(-location.X, -location.Y);
			copy.Transform(this.matrix);
			this.paths[key] = copy;
		}

		#endregion

		#region Fields

		private Hashtable paths = new Hashtable();

        private System.Drawing.Drawing2D.Matrix matrix = new System.Drawing.Drawing2D.Matrix();

        private float cachedSize = -1;

		#endregion
	}
}
