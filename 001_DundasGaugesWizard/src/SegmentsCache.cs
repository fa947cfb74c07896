/*
 * Caches leaned glyph outlines for one segment size at a time, keyed by the enum flag value and
 * stored relative to the origin. A read clones the stored path and moves it to the requested
 * point. Any call with a different size first disposes and clears every entry.
 */
namespace Dundas.Gauges.Wizard
{
	using System;
	using System.Collections;
	using System.Drawing;
	using System.Drawing.Drawing2D;

	internal class SegmentsCache
	{
		private Hashtable segments = new Hashtable();
		private Matrix translateMatrix = new Matrix();

		private float lastSegmentSize = -1.0f;
		internal GraphicsPath GetSegmentAbsolute(Enum seg, PointF point, float size)
		{
			CheckSize(size);
			if (segments.Contains(seg)) 
			{
				GraphicsPath returnPath = (GraphicsPath)((GraphicsPath)segments[seg]).Clone();
				translateMatrix.Reset();
				translateMatrix.Translate(point.X, point.Y);
				returnPath.Transform(translateMatrix);
				return returnPath;
			}
			else return null;
		}

		internal void CleanUp() 
		{
			foreach(object obj in segments.Values) 
			{
				if (obj is IDisposable) ((IDisposable)obj).Dispose();
			}
			segments.Clear();
		}

		private void CheckSize(float size) 
		{
			// Single.Epsilon is the smallest positive float, so any change in size clears the
			// cache; the initial -1 makes the first call record its size.
			if (Math.Abs(lastSegmentSize - size) > Single.Epsilon) 
			{
				CleanUp();
				lastSegmentSize = size;
			}
		}

		internal void PutSegment(Enum seg, GraphicsPath path, PointF point, float size)
		{
			CheckSize(size);
			GraphicsPath p = (GraphicsPath)path.Clone();
			translateMatrix.Reset();
			translateMatrix.Translate(-point.X, -point.Y);
			p.Transform(translateMatrix);
			segments[seg] = p;
		}
	}
}
