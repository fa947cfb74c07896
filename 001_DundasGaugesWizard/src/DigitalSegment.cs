/*
 * Builds GDI+ outlines for seven- and fourteen-segment LED characters. A character is first mapped
 * to a set of segment flags. Each set flag adds one piece (a bar, a diagonal, a dot or a comma),
 * built around the origin from the requested height. The pieces are joined as separate figures in
 * one path. The cached entry points then lean the whole glyph with a small horizontal shear, move
 * it to the target point and give the cache an origin-relative copy, so later requests for the
 * same flags and size clone that copy instead of rebuilding it. Every call returns a new
 * GraphicsPath, which the caller must dispose.
 */
namespace Dundas.Gauges.Wizard
{
	using System;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Xml.Schema;

	/// <summary>
	/// Holds no state of its own; all reuse across calls goes through the SegmentsCache the caller
	/// passes in.
	/// </summary>
	internal class DigitalSegment
	{
		/// <summary>
		/// Returns the six corners of a flat hexagon centred on point: size.Width is the tip-to-tip
		/// length, size.Height the thickness, and the pointed ends slope at 45 degrees. For point
		/// (0,0) and size (50, 8.83), the tips are at x = ±25 and the flat edges run from x =
		/// -20.58 to 20.58 at y = ±4.41. Vertical bars are made by rotating this shape.
		/// </summary>
		private static PointF[] GetSevenSegmentsPoints(PointF point, SizeF size)
		{
			return new PointF[] {
    	        new PointF(point.X - size.Width / 2, point.Y),
        		new PointF(point.X - size.Width / 2 + size.Height / 2, point.Y - size.Height / 2),
        		new PointF(point.X + size.Width / 2 - size.Height / 2, point.Y - size.Height / 2),
				new PointF(point.X + size.Width / 2, point.Y),
            	new PointF(point.X + size.Width / 2 - size.Height / 2, point.Y + size.Height / 2),
            	new PointF(point.X - size.Width / 2 + size.Height / 2, point.Y + size.Height / 2)};
		}

		/// <summary>
		/// Returns the four corners of a diagonal bar. The base rectangle is centred on the origin,
		/// has width size.Width/2 - offset - offset/6 and height offset/0.618034, and is sheared
		/// vertically so that y grows by 1.3 times x. It is then moved to point. With arrowStyle
		/// true the bar runs down to the right; false negates the shear, so it runs up to the
		/// right. For size 100 the rectangle is about 14.72 by 14.29 before shearing.
		/// </summary>
		private static PointF[] GetFourteenSegmentPoints(PointF point, SizeF size, float offset, bool arrowStyle)
		{
			// calculate size of short segment polygon
			using (GraphicsPath innerPath = new GraphicsPath()) 
			{
				RectangleF innerRect;
				innerRect = new RectangleF(0, 0, (float)(size.Width / 2 - offset - offset / 6), (float)(offset / 0.618034f));
				innerRect.X = -innerRect.Width / 2;
				innerRect.Y = -innerRect.Height / 2;

				innerPath.AddRectangle(innerRect);

				// convert into polygon with rotation around its origin
				using (Matrix rotateMatrix = new Matrix()) 
				{
					// The shear has to come before the translation, while the rectangle is still
					// centred on the origin; otherwise the slant would also shift it vertically by
					// 1.3 times point.X.
					rotateMatrix.Shear(0, (float)(arrowStyle ? 1.3 : -1.3));
					innerPath.Transform(rotateMatrix);
					rotateMatrix.Reset();
					rotateMatrix.Translate(point.X, point.Y);
					innerPath.Transform(rotateMatrix);
				}
				// The points are copied out before the using block disposes innerPath.
				return (PointF[])innerPath.PathPoints.Clone();
			}
		}

		/// <summary>
		/// Builds one seven-segment piece in a cell of height size centred on pointAbsolute. The
		/// cell width is size times 0.618034, and the stroke thickness offset is a seventh of that
		/// width. For size 100 these are 61.80 and 8.83, which gives a long bar of 50.03 and a
		/// short bar of 42.64 after the offset/3 trim. A value that matches no case yields an empty
		/// path, which callers skip by checking PointCount.
		/// </summary>
		private static GraphicsPath GetSingleSegmentPath(LEDSegment7 segment, PointF pointAbsolute, float size)
		{
			// create segment path (distance between peaks == 1.0)
			GraphicsPath segmentPath = new GraphicsPath();
			SizeF labelSize = new SizeF(size * 0.618034f, size);
			float offset = labelSize.Width * 0.14285715f;
			SizeF longSegSize = new SizeF(labelSize.Width - offset, offset);
			// A short bar is a vertical one and covers half the cell height, less half a stroke
			// where it meets the middle bar.
			SizeF shortSegSize = new SizeF(labelSize.Height / 2 - offset / 2, offset);

			// narrow the width of each segment a little so the segment does not make contact with the one before it.
			longSegSize.Width -= offset / 3;
			shortSegSize.Width -= offset / 3;

			// create long segment polygon
			using (Matrix translateMatrix = new Matrix()) 
			{
				// Where a bar must be vertical, each case rotates before it translates, because
				// RotateAt pivots on pointAbsolute and would swing an already moved bar around the
				// wrong centre.
				switch (segment) 
				{
					case LEDSegment7.SA:
						segmentPath.AddPolygon(GetSevenSegmentsPoints(pointAbsolute, longSegSize));
						segmentPath.CloseAllFigures();
						// Moves the bar up by half the height less half a stroke. For size 100 its
						// centre sits at y = -45.59, so its top edge touches the cell top at -50.
						translateMatrix.Translate(0, -labelSize.Height / 2 + offset / 2);
						segmentPath.Transform(translateMatrix);
						break;
					case LEDSegment7.SG:
						segmentPath.AddPolygon(GetSevenSegmentsPoints(pointAbsolute, longSegSize));
						segmentPath.CloseAllFigures();
						break;
					case LEDSegment7.SD:
						segmentPath.AddPolygon(GetSevenSegmentsPoints(pointAbsolute, longSegSize));
						segmentPath.CloseAllFigures();
						// The hexagon is symmetric, so the half turn leaves its outline in place.
						// The bar is then moved down by the same 45.59 that SA moves up.
						translateMatrix.RotateAt(180, pointAbsolute);
						segmentPath.Transform(translateMatrix);
						translateMatrix.Reset();
						translateMatrix.Translate(0, +labelSize.Height / 2 - offset / 2);
						segmentPath.Transform(translateMatrix);
						break;
					// rich left and Right are the same but we translate diferently
					case LEDSegment7.SB:
						segmentPath.AddPolygon(GetSevenSegmentsPoints(pointAbsolute, shortSegSize));
						segmentPath.CloseAllFigures();
						translateMatrix.RotateAt(90, pointAbsolute);
						segmentPath.Transform(translateMatrix);
						translateMatrix.Reset();
						// Positive Y is down in GDI+. The X shift puts the outer face on the cell
						// edge, and the Y shift of -(size/4 - offset/4) centres the bar in the upper half,
						// e.g. (26.49, -22.79) for size 100.
						translateMatrix.Translate(labelSize.Width / 2 - offset / 2, -labelSize.Height / 4 + offset / 4);
						segmentPath.Transform(translateMatrix);
						break;
					case LEDSegment7.SE:
						segmentPath.AddPolygon(GetSevenSegmentsPoints(pointAbsolute, shortSegSize));
						segmentPath.CloseAllFigures();
						translateMatrix.RotateAt(90, pointAbsolute);
						segmentPath.Transform(translateMatrix);
						translateMatrix.Reset();
						// Lower-left bar; for size 100 it is centred at (-26.49, 22.79).
						translateMatrix.Translate(-labelSize.Width / 2 + offset / 2, labelSize.Height / 4 - offset / 4);
						segmentPath.Transform(translateMatrix);
						break;

					// top-left and bottom-right are the same but we translate diferently
					case LEDSegment7.SF:
						segmentPath.AddPolygon(GetSevenSegmentsPoints(pointAbsolute, shortSegSize));
						segmentPath.CloseAllFigures();
						translateMatrix.RotateAt(90, pointAbsolute);
						segmentPath.Transform(translateMatrix);
						translateMatrix.Reset();
						// Upper-left bar; for size 100 it is centred at (-26.49, -22.79).
						translateMatrix.Translate(-labelSize.Width / 2 + offset / 2, -labelSize.Height / 4 + offset / 4);
						segmentPath.Transform(translateMatrix);
						break;
					case LEDSegment7.SC:
						segmentPath.AddPolygon(GetSevenSegmentsPoints(pointAbsolute, shortSegSize));
						segmentPath.CloseAllFigures();
						translateMatrix.RotateAt(90, pointAbsolute);
						segmentPath.Transform(translateMatrix);
						translateMatrix.Reset();
						// Lower-right bar; for size 100 it is centred at (26.49, 22.79).
						translateMatrix.Translate(labelSize.Width / 2 - offset / 2, labelSize.Height / 4 - offset / 4);
						segmentPath.Transform(translateMatrix);
						break;
					// decimal point
					case LEDSegment7.SDP:
						// AddEllipse takes a top-left corner, so the dot's box starts at
						// pointAbsolute rather than being centred on it. The translation then
						// places it right of the cell: for size 100 the box spans x 35.32 to 52.97
						// and y 32.34 to 50, resting on the cell bottom.
						segmentPath.AddEllipse(pointAbsolute.X, pointAbsolute.Y, offset * 2, offset * 2);
						translateMatrix.Translate(labelSize.Width / 2 + offset / 2, labelSize.Height / 2 - offset * 2);
						segmentPath.Transform(translateMatrix);
						break;
					case LEDSegment7.SComma:
						// Uses the same corner and shift as the dot, but the rectangle is twice as
						// tall, so for size 100 it runs from y 32.34 to 67.66 and hangs below the
						// cell bottom.
						segmentPath.AddRectangle(new RectangleF(pointAbsolute.X, pointAbsolute.Y, offset * 2, offset * 4));
						translateMatrix.Translate(labelSize.Width / 2 + offset / 2, labelSize.Height / 2 - offset * 2);
						segmentPath.Transform(translateMatrix);
						break;
				}
			}
			return segmentPath;
		}

		/// <summary>
		/// Get segment path for Fourteen segment font.
		/// </summary>
		private static GraphicsPath GetSingleSegmentPath(LEDSegment14 segment, PointF pointAbsolute, float size)
		{
			// create segment path (distance between peaks == 1.0)
			GraphicsPath segmentPath = new GraphicsPath();
			SizeF labelSize = new SizeF(size * 0.618034f, size);
			float offset = labelSize.Width * 0.14285715f;
			SizeF longSegSize = new SizeF(labelSize.Width - offset, offset);
			SizeF shortSegSize = new SizeF(labelSize.Height / 2 - offset / 2, offset);

			// narrow the width of each segment a little so the segment does not make contact with the one before it.
			longSegSize.Width -= offset / 3;
			shortSegSize.Width -= offset / 3;

			// create long segment polygon
			using (Matrix translateMatrix = new Matrix()) 
			{
				// Handles only the pieces unique to the fourteen-segment font; the outer bars, dot
				// and comma come from the LEDSegment7 overload. Any other value gives an empty
				// path.
				switch (segment)
				{
					case LEDSegment14.SG1:
						// Halves the trimmed long bar and takes off a further offset/6, so for
						// size 100 each half is 23.54 long.
						longSegSize.Width = longSegSize.Width / 2 - offset / 6;
						segmentPath.AddPolygon(GetSevenSegmentsPoints(pointAbsolute, longSegSize));
						segmentPath.CloseAllFigures();
						// Shifting each half out by half its length plus offset/6 leaves a gap of
						// offset/3 (2.94 for size 100) around the centre; SG1 spans x -25.02 to
						// -1.47.
						translateMatrix.Translate(- longSegSize.Width / 2 - offset / 6, 0);
						segmentPath.Transform(translateMatrix);
						break;
					case LEDSegment14.SG2:
						longSegSize.Width = longSegSize.Width / 2 - offset / 6 ;
						segmentPath.AddPolygon(GetSevenSegmentsPoints(pointAbsolute, longSegSize));
						segmentPath.CloseAllFigures();
						translateMatrix.Translate(+ longSegSize.Width / 2 + offset / 6, 0);
						segmentPath.Transform(translateMatrix);
						break;
					case LEDSegment14.SJ:
						// The vertical centre bars are trimmed once more by offset/3, to 39.70 for
						// size 100.
						shortSegSize.Width-=offset/3;
						segmentPath.AddPolygon(GetSevenSegmentsPoints(pointAbsolute, shortSegSize));
						segmentPath.CloseAllFigures();
						translateMatrix.RotateAt(90, pointAbsolute);
						segmentPath.Transform(translateMatrix);
						translateMatrix.Reset();
						// Moves the bar up by half its length plus offset/6, so for size 100 it
						// spans y -41.17 to -1.47 and ends offset/6 above the centre line.
						translateMatrix.Translate(0, - shortSegSize.Width / 2 - offset / 6);
						segmentPath.Transform(translateMatrix);
						break;
					case LEDSegment14.SM:
						shortSegSize.Width-=offset/3;
						segmentPath.AddPolygon(GetSevenSegmentsPoints(pointAbsolute, shortSegSize));
						segmentPath.CloseAllFigures();
						translateMatrix.RotateAt(90, pointAbsolute);
						segmentPath.Transform(translateMatrix);
						translateMatrix.Reset();
						translateMatrix.Translate(0, shortSegSize.Width / 2 + offset / 6);
						segmentPath.Transform(translateMatrix);
						break;
					case LEDSegment14.SH:
						// Upper-left diagonal, running down to the right; for size 100 it is
						// centred at (-13.24, -22.79), the same height as the upper vertical bars.
						segmentPath.AddPolygon(GetFourteenSegmentPoints(pointAbsolute, longSegSize,offset, true));
						translateMatrix.Translate(- (longSegSize.Width / 2 + offset / 6) / 2, - shortSegSize.Width / 2 - offset / 6);
						segmentPath.Transform(translateMatrix);
						break;
					case LEDSegment14.SL:
						segmentPath.AddPolygon(GetFourteenSegmentPoints(pointAbsolute, longSegSize, offset, true));
						// Lower-right diagonal, running down to the right. Its Y shift subtracts
						// offset/6, so for size 100 it is centred at (13.24, 19.85).
						translateMatrix.Translate((longSegSize.Width / 2 + offset / 6) / 2, shortSegSize.Width / 2 - offset / 6);
						segmentPath.Transform(translateMatrix);
						break;
					case LEDSegment14.SK:
						segmentPath.AddPolygon(GetFourteenSegmentPoints(pointAbsolute, longSegSize, offset, false));
						// Upper-right diagonal, running up to the right; for size 100 it is
						// centred at (13.24, -22.79).
						translateMatrix.Translate((longSegSize.Width / 2 + offset / 6) / 2, - shortSegSize.Width / 2 - offset / 6);
						segmentPath.Transform(translateMatrix);
						break;
					case LEDSegment14.SN:
						segmentPath.AddPolygon(GetFourteenSegmentPoints(pointAbsolute, longSegSize, offset, false));
						// Lower-left diagonal, running up to the right; for size 100 it is centred
						// at (-13.24, 19.85).
						translateMatrix.Translate(- (longSegSize.Width / 2 + offset / 6) / 2, shortSegSize.Width / 2 - offset / 6);
						segmentPath.Transform(translateMatrix);
						break;
				}
			}
			return segmentPath;
		}
		/// <summary>
		/// Joins every segment whose flag is set in character into one path, built around (0,0)
		/// with no lean or move; the cached overload applies both. AddPath with connect false keeps
		/// each segment a separate figure. Each temporary path is disposed as soon as it has been
		/// copied in.
		/// </summary>
		internal static GraphicsPath GetSevenSegmentPath(LEDSegment7 character, PointF point, float size)
		{
			// create sum path for selected char set
			GraphicsPath returnPath = new GraphicsPath();
			PointF absPoint = new PointF(0, 0);

			// A flag counts only when all of its bits are present in character.
			if ((character & LEDSegment7.SA) == LEDSegment7.SA) 
			{
				using (GraphicsPath path = GetSingleSegmentPath(LEDSegment7.SA, absPoint, size)) 
				{
					if (path.PointCount > 0) returnPath.AddPath(path, false);
				}
			}
			if ((character & LEDSegment7.SB) == LEDSegment7.SB) 
			{
				using (GraphicsPath path = GetSingleSegmentPath(LEDSegment7.SB, absPoint, size)) 
				{
					if (path.PointCount > 0) returnPath.AddPath(path, false);
				}
			}
			if ((character & LEDSegment7.SC) == LEDSegment7.SC) 
			{
				using (GraphicsPath path = GetSingleSegmentPath(LEDSegment7.SC, absPoint, size)) 
				{
					if (path.PointCount > 0) returnPath.AddPath(path, false);
				}
			}
			if ((character & LEDSegment7.SD) == LEDSegment7.SD) 
			{
				using (GraphicsPath path = GetSingleSegmentPath(LEDSegment7.SD, absPoint, size)) 
				{
					if (path.PointCount > 0) returnPath.AddPath(path, false);
				}
			}
			if ((character & LEDSegment7.SE) == LEDSegment7.SE) 
			{
				using (GraphicsPath path = GetSingleSegmentPath(LEDSegment7.SE, absPoint, size)) 
				{
					if (path.PointCount > 0) returnPath.AddPath(path, false);
				}
			}
			if ((character & LEDSegment7.SF) == LEDSegment7.SF) 
			{
				using (GraphicsPath path = GetSingleSegmentPath(LEDSegment7.SF, absPoint, size)) 
				{
					if (path.PointCount > 0) returnPath.AddPath(path, false);
				}
			}
			if ((character & LEDSegment7.SG) == LEDSegment7.SG) 
			{
				using (GraphicsPath path = GetSingleSegmentPath(LEDSegment7.SG, absPoint, size)) 
				{
					if (path.PointCount > 0) returnPath.AddPath(path, false);
				}
			}
			if ((character & LEDSegment7.SDP) == LEDSegment7.SDP) 
			{
				using (GraphicsPath path = GetSingleSegmentPath(LEDSegment7.SDP, absPoint, size)) 
				{
					if (path.PointCount > 0) returnPath.AddPath(path, false);
				}
			}
			if ((character & LEDSegment7.SComma) == LEDSegment7.SComma) 
			{
				using (GraphicsPath path = GetSingleSegmentPath(LEDSegment7.SComma, absPoint, size)) 
				{
					if (path.PointCount > 0) returnPath.AddPath(path, false);
				}
			}
			return returnPath;
		}

		/// <summary>
		/// On a cache hit, the cache returns a fresh clone that is already moved to point. On a
		/// miss, the origin outline is leaned, moved to point and handed to the cache, which keeps
		/// its own origin-relative copy, so the returned path is never shared with the cache.
		/// </summary>
		internal static GraphicsPath GetSevenSegmentPath(LEDSegment7 character, PointF point, float size, SegmentsCache cache)
		{
			// create sum path for selected char set
			GraphicsPath returnPath = cache.GetSegmentAbsolute(character, point, size);
			if (returnPath == null) 
			{
				returnPath = GetSevenSegmentPath(character, point, size);
				using (Matrix translateMatrix = new Matrix()) 
				{
					// Shear(-0.0618034, 0) maps x to x - 0.0618034·y, leaning the glyph right: for
					// size 100 the top edge (y = -50) moves 3.09 right and the bottom edge moves
					// 3.09 left. Done after the move, the lean would also shift the glyph sideways
					// by point.Y times that factor.
					translateMatrix.Shear((float)-0.0618034, 0);
					returnPath.Transform(translateMatrix);
					translateMatrix.Reset();
					translateMatrix.Translate(point.X, point.Y);
					returnPath.Transform(translateMatrix);
					translateMatrix.Reset();
				}
				// PutSegment subtracts point again, so what is stored is the leaned outline at the
				// origin.
				cache.PutSegment(character, returnPath, point, size);
			}
			return returnPath;
		}

		/// <summary>
		/// Get segment path for Fourteen segment font.
		/// </summary>
		internal static GraphicsPath GetFourteenSegmentPath(LEDSegment14 character, PointF point, float size)
		{
			// create sum path for selected char set
			GraphicsPath returnPath = new GraphicsPath();
			PointF absPoint = new PointF(0, 0);

			// The outer bars, dot and comma reuse the seven-segment builder, so they match the
			// seven-segment font; the middle bar here is drawn only through SG1 and SG2.
			if ((character & LEDSegment14.SA) == LEDSegment14.SA) 
			{
				using (GraphicsPath path = GetSingleSegmentPath(LEDSegment7.SA, absPoint, size)) 
				{
					if (path.PointCount > 0) returnPath.AddPath(path, false);
				}
			}
			if ((character & LEDSegment14.SB) == LEDSegment14.SB) 
			{
				using (GraphicsPath path = GetSingleSegmentPath(LEDSegment7.SB, absPoint, size)) 
				{
					if (path.PointCount > 0) returnPath.AddPath(path, false);
				}
			}
			if ((character & LEDSegment14.SC) == LEDSegment14.SC) 
			{
				using (GraphicsPath path = GetSingleSegmentPath(LEDSegment7.SC, absPoint, size)) 
				{
					if (path.PointCount > 0) returnPath.AddPath(path, false);
				}
			}
			if ((character & LEDSegment14.SD) == LEDSegment14.SD) 
			{
				using (GraphicsPath path = GetSingleSegmentPath(LEDSegment7.SD, absPoint, size)) 
				{
					if (path.PointCount > 0) returnPath.AddPath(path, false);
				}
			}
			if ((character & LEDSegment14.SE) == LEDSegment14.SE) 
			{
				using (GraphicsPath path = GetSingleSegmentPath(LEDSegment7.SE, absPoint, size)) 
				{
					if (path.PointCount > 0) returnPath.AddPath(path, false);
				}
			}
			if ((character & LEDSegment14.SF) == LEDSegment14.SF) 
			{
				using (GraphicsPath path = GetSingleSegmentPath(LEDSegment7.SF, absPoint, size)) 
				{
					if (path.PointCount > 0) returnPath.AddPath(path, false);
				}
			}
			if ((character & LEDSegment14.SDP) == LEDSegment14.SDP) 
			{
				using (GraphicsPath path = GetSingleSegmentPath(LEDSegment7.SDP, absPoint, size)) 
				{
					if (path.PointCount > 0) returnPath.AddPath(path, false);
				}
			}
			if ((character & LEDSegment14.SComma) == LEDSegment14.SComma) 
			{
				using (GraphicsPath path = GetSingleSegmentPath(LEDSegment7.SComma, absPoint, size)) 
				{
					if (path.PointCount > 0) returnPath.AddPath(path, false);
				}
			}
			// The split middle bar, the vertical centre bars and the diagonals come from the
			// LEDSegment14 overload.
			if ((character & LEDSegment14.SG1) == LEDSegment14.SG1)
			{
				using (GraphicsPath path = GetSingleSegmentPath(LEDSegment14.SG1, absPoint, size))
				{
					if (path.PointCount > 0) returnPath.AddPath(path, false);
				}
			}
			if ((character & LEDSegment14.SG2) == LEDSegment14.SG2)
			{
				using (GraphicsPath path = GetSingleSegmentPath(LEDSegment14.SG2, absPoint, size))
				{
					if (path.PointCount > 0) returnPath.AddPath(path, false);
				}
			}
			if ((character & LEDSegment14.SJ) == LEDSegment14.SJ)
			{
				using (GraphicsPath path = GetSingleSegmentPath(LEDSegment14.SJ, absPoint, size))
				{
					if (path.PointCount > 0) returnPath.AddPath(path, false);
				}
			}
			if ((character & LEDSegment14.SM) == LEDSegment14.SM)
			{
				using (GraphicsPath path = GetSingleSegmentPath(LEDSegment14.SM, absPoint, size))
				{
					if (path.PointCount > 0) returnPath.AddPath(path, false);
				}
			}
			if ((character & LEDSegment14.SH) == LEDSegment14.SH)
			{
				using (GraphicsPath path = GetSingleSegmentPath(LEDSegment14.SH, absPoint, size))
				{
					if (path.PointCount > 0) returnPath.AddPath(path, false);
				}
			}
			if ((character & LEDSegment14.SK) == LEDSegment14.SK)
			{
				using (GraphicsPath path = GetSingleSegmentPath(LEDSegment14.SK, absPoint, size))
				{
					if (path.PointCount > 0) returnPath.AddPath(path, false);
				}
			}
			if ((character & LEDSegment14.SL) == LEDSegment14.SL)
			{
				using (GraphicsPath path = GetSingleSegmentPath(LEDSegment14.SL, absPoint, size))
				{
					if (path.PointCount > 0) returnPath.AddPath(path, false);
				}
			}
			if ((character & LEDSegment14.SN) == LEDSegment14.SN)
			{
				using (GraphicsPath path = GetSingleSegmentPath(LEDSegment14.SN, absPoint, size))
				{
					if (path.PointCount > 0) returnPath.AddPath(path, false);
				}
			}
			return returnPath;
		}
		/// <summary>
		/// Applies the same caching and lean as the seven-segment overload. Boxed enums of
		/// different types are not equal, so LEDSegment14 keys never collide in the cache with
		/// LEDSegment7 values that have the same number.
		/// </summary>
		internal static GraphicsPath GetFourteenSegmentPath(LEDSegment14 character, PointF point, float size, SegmentsCache cache)
		{
			// create sum path for selected char set
			GraphicsPath returnPath = cache.GetSegmentAbsolute(character, point, size);
			if (returnPath == null) 
			{
				returnPath = GetFourteenSegmentPath(character, point, size);
				using (Matrix translateMatrix = new Matrix()) 
				{
					translateMatrix.Shear((float)-0.0618034, 0);
					returnPath.Transform(translateMatrix);
					translateMatrix.Reset();
					translateMatrix.Translate(point.X, point.Y);
					returnPath.Transform(translateMatrix);
					translateMatrix.Reset();
				}
				cache.PutSegment(character, returnPath, point, size);
			}
			return returnPath;
		}

		/// <summary>
		/// Maps one character to a set of seven-segment flags and returns its cached outline at
		/// point. A digit uses the member named "LED" plus the digit. '-' lights only SG, and space
		/// and '+' map to Empty. Any other character is looked up case-sensitively as "p" plus the
		/// character. The DecimalPoint and Comma flags are OR'd in afterwards, so "8" and "8." are
		/// cached under different keys.
		/// </summary>
		internal static GraphicsPath GetSevenDigitalSegmentPath(char character, PointF point, float segmentSize, 
			bool DecimalPoint, bool Comma, bool RoundValues, SegmentsCache SegmentCache)
		{
			LEDSegment7 segment = LEDSegment7.Empty;
			// transforms ascii character to digital segment marked character
			if (Char.IsDigit(character)) segment = (LEDSegment7)Enum.Parse(typeof(LEDSegment7), "LED" + character);
			else if (character == '-') segment = LEDSegment7.SG;
			else if (character == ' ') segment = LEDSegment7.Empty;
			else if (character == '+') segment = LEDSegment7.Empty;
			else 
			{
				try 
				{ 
					// Enum.Parse throws when no member has this name, and the catch turns that
					// into Unknown.
					segment = (LEDSegment7)Enum.Parse(typeof(LEDSegment7), "p" + character); 
				} 
				catch  { segment = LEDSegment7.Unknown; }
			}
			// transforms decimal point or comma to digital segment marked character
			if (DecimalPoint) segment |= LEDSegment7.SDP;
			if (Comma) segment |= LEDSegment7.SComma;

			return GetSevenSegmentPath(segment,point,segmentSize, SegmentCache);
		}

		/// <summary>
		/// Works like the seven-segment mapper, except that '+' maps to Plus and '$' to CDollar, so
		/// '+' gets segments here while the seven-segment mapper leaves it Empty.
		/// </summary>
		internal static GraphicsPath GetFourteenDigitalSegmentPath(char character, PointF point, float segmentSize,
			bool DecimalPoint, bool Comma, bool RoundValues, SegmentsCache SegmentCache)
		{
			LEDSegment14 segment = LEDSegment14.Empty;
			// transforms ascii character to digital segment marked character
			if (Char.IsDigit(character)) segment = (LEDSegment14)Enum.Parse(typeof(LEDSegment14), "LED" + character);
			else if (character == ' ') segment = LEDSegment14.Empty;
			else if (character == '-') segment = LEDSegment14.SG;

			else if (character == '+') segment = LEDSegment14.Plus;
			else if (character == '$') segment = LEDSegment14.CDollar;
			else 
			{
				try 
				{ 
					segment = (LEDSegment14)Enum.Parse(typeof(LEDSegment14), "p" + character);
				} 
				catch  { segment = LEDSegment14.Unknown; }
			}
			// transforms decimal point or comma to digital segment marked character
			if (DecimalPoint) segment |= LEDSegment14.SDP;
			if (Comma) segment |= LEDSegment14.SComma;

			return GetFourteenSegmentPath(segment,point,segmentSize, SegmentCache);
		}

	}
}
