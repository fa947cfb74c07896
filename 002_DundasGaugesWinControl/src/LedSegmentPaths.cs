/*
 * Builds GDI+ outlines for seven- and fourteen-segment LED characters. A character is turned into
 * a set of segment flags. Each flagged segment is built as a small polygon, ellipse or rectangle
 * around the origin, placed by offsets scaled from the requested height, and merged into one path
 * as a separate figure. The merged path is then slanted, moved to the requested location and
 * handed to a SegmentPathCache. The cache keeps an origin-based copy per flag set and size, so a
 * later request for the same flags only clones and translates. Every internal entry point returns
 * a new path that the caller owns.
 */
namespace Dundas.Gauges.WinControl
{
    /// <summary>
    /// All members are static and the class holds no state, so calls can come in any order; any
    /// reuse between calls goes through the SegmentPathCache passed in.
    /// </summary>
    internal class LedSegmentPaths
    {

        #region Segment Drawing

        /// <summary>
        /// Returns six vertices of a flat bar with pointed ends, centered on center. size.Width is
        /// the tip-to-tip length and size.Height the thickness, and each end narrows over
        /// size.Height / 2. For width 35.02 and height 6.18 around (0,0), the tips sit at x =
        /// ±17.51 and the top and bottom edges run from x = -14.42 to 14.42 at y = ±3.09. The
        /// outline stays convex only while the width is at least the height.
        /// </summary>
        private static System.Drawing.PointF[] GetHexagonPoints(System.Drawing.PointF center, System.Drawing.SizeF size)
        {
            return new System.Drawing.PointF[] {
				new System.Drawing.PointF(center.X - size.Width / 2, center.Y),
				new System.Drawing.PointF(center.X - size.Width / 2 + size.Height / 2 , center.Y - size.Height / 2),
				new System.Drawing.PointF(center.X + size.Width / 2 - size.Height / 2, center.Y - size.Height / 2),
				new System.Drawing.PointF(center.X + size.Width / 2, center.Y),
				new System.Drawing.PointF(center.X + size.Width / 2 - size.Height / 2, center.Y + size.Height / 2),
				new System.Drawing.PointF(center.X - size.Width / 2 + size.Height / 2, center.Y + size.Height / 2)
			};
        }

        /// <summary>
        /// Produces the four corners of a diagonal bar. A rectangle size.Width / 2 - thickness * 7
        /// / 6 wide and thickness / 0.618034 tall is centered on the origin, given a vertical shear
        /// of ±1.3 (each point's y changes by 1.3 times its x) and moved to center. Only size.Width
        /// is read from size. With size.Width 35.02 and thickness 6.18, the rectangle is 10.30 by
        /// 10.00, and after the positive shear its corners reach y = ±11.70, running from upper
        /// left to lower right on screen.
        /// </summary>
        private static System.Drawing.PointF[] GetSlantedPoints(System.Drawing.PointF center, System.Drawing.SizeF size, float thickness, bool positiveShear)
        {
            System.Drawing.PointF[] points;
            using (System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath())
            {
                System.Drawing.RectangleF rect = new System.Drawing.RectangleF(0, 0, (float)(size.Width / 2 - thickness - thickness / 6), (float)(thickness / (float)0.618034));
                // The rectangle is shifted by half its size so its center sits on the origin,
                // because the shear pivots on the origin and would otherwise displace the bar as
                // well as slant it.
                rect.X = -rect.Width / 2;
                rect.Y = -rect.Height / 2;

                path.AddRectangle(rect);

                using (System.Drawing.Drawing2D.Matrix matrix = new System.Drawing.Drawing2D.Matrix())
                {
                    // Shear comes before the translation; applied afterwards, it would also act on
                    // center.X and push the bar vertically by 1.3 times that value.
                    matrix.Shear(0, positiveShear ? (float)1.3 : (float)-1.3);
                    path.Transform(matrix);
                    matrix.Reset();
                    matrix.Translate(center.X, center.Y);
                    path.Transform(matrix);
                }

                // The points are copied out before the using block disposes the path, so the
                // returned array does not depend on it.
                points = (System.Drawing.PointF[])path.PathPoints.Clone();
            }

            return points;
        }

        /// <summary>
        /// Builds one seven-segment piece as a new path, placed relative to center for a box height
        /// tall and height * 0.618034 wide. Bars are hexagons made at center, then rotated and
        /// offset into position, with thickness and bar sizes all derived from height. A value that
        /// matches no case returns an empty path, which the combine methods skip through their
        /// PointCount check.
        /// </summary>
        private static System.Drawing.Drawing2D.GraphicsPath GetSegment7Path(LEDSegment7 segment, System.Drawing.PointF center, float height)
        {
            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();

            // For height 70, the box is 43.26 wide, which gives a thickness of 6.18.
            System.Drawing.SizeF ledSize = new System.Drawing.SizeF(height * (float)0.618034, height);
            float thickness = ledSize.Width * (float)0.14285715;    //one-seventh of the width of the led
            // For height 70, a horizontal bar starts at the box width less one thickness (37.08).
            // A vertical bar, before rotation, starts at half the height less half a thickness
            // (31.91).
            System.Drawing.SizeF horizontalSize = new System.Drawing.SizeF(ledSize.Width - thickness, thickness);
            System.Drawing.SizeF verticalSize = new System.Drawing.SizeF(ledSize.Height / 2 - thickness / 2, thickness);
            // Trimming both lengths by thickness / 3 (to 35.02 and 29.85 for height 70) leaves a
            // gap about 1.46 wide between the slanted ends where a horizontal and a vertical bar
            // meet.
            horizontalSize.Width -= thickness / 3;
            verticalSize.Width -= thickness / 3;


            // Offsets below are in screen coordinates, where a positive y moves a piece down.
            switch (segment)
            {
                case LEDSegment7.SA:
                    {
                        path.AddPolygon(GetHexagonPoints(center, horizontalSize));
                        path.CloseAllFigures();

                        using (System.Drawing.Drawing2D.Matrix matrix = new System.Drawing.Drawing2D.Matrix())
                        {
                            // Top bar: moved up by half the box height less half a thickness
                            // (31.91 for height 70), so its upper edge lies on the top of the box.
                            matrix.Translate(0, -ledSize.Height / 2 + thickness / 2);
                            path.Transform(matrix);
                        }
                    }
                    break;

                // The middle bar stays on center and is the only seven-segment bar with no
                // transform.
                case LEDSegment7.SG:
                    {
                        path.AddPolygon(GetHexagonPoints(center, horizontalSize));
                        path.CloseAllFigures();
                    }
                    break;

                case LEDSegment7.SD:
                    {
                        path.AddPolygon(GetHexagonPoints(center, horizontalSize));
                        path.CloseAllFigures();

                        using (System.Drawing.Drawing2D.Matrix matrix = new System.Drawing.Drawing2D.Matrix())
                        {
                            matrix.RotateAt(180, center);
                            path.Transform(matrix);
                            matrix.Reset();

                            // Bottom bar: moved down by the same 31.91 (for height 70) that the
                            // top bar moves up, so its lower edge rests on the bottom of the box.
                            matrix.Translate(0, ledSize.Height / 2 - thickness / 2);
                            path.Transform(matrix);
                        }
                    }
                    break;
                case LEDSegment7.SC:
                    {
                        path.AddPolygon(GetHexagonPoints(center, verticalSize));
                        path.CloseAllFigures();

                        using (System.Drawing.Drawing2D.Matrix matrix = new System.Drawing.Drawing2D.Matrix())
                        {
                            // Vertical bars are built horizontal and turned 90 degrees about
                            // center first, so they turn in place; offsetting before rotating
                            // would swing them around the box center into the wrong spot.
                            matrix.RotateAt(90, center);
                            path.Transform(matrix);
                            matrix.Reset();

                            // Lower right: the x offset is half the box width less half a
                            // thickness (18.54 for height 70), putting the outer edge on the box
                            // side. The y offset (15.95) centers the bar halfway between the
                            // middle and bottom bar centers.
                            matrix.Translate(ledSize.Width / 2 - thickness / 2, ledSize.Height / 4 - thickness / 4);
                            path.Transform(matrix);
                        }
                    }
                    break;

                case LEDSegment7.SE:
                    {
                        path.AddPolygon(GetHexagonPoints(center, verticalSize));
                        path.CloseAllFigures();

                        using (System.Drawing.Drawing2D.Matrix matrix = new System.Drawing.Drawing2D.Matrix())
                        {
                            matrix.RotateAt(90, center);
                            path.Transform(matrix);
                            matrix.Reset();

                            // Lower left: the same offsets as the lower-right bar, with x negated.
                            matrix.Translate(-ledSize.Width / 2 + thickness / 2, ledSize.Height / 4 - thickness / 4);
                            path.Transform(matrix);
                        }
                    }
                    break;

                case LEDSegment7.SF:
                    {
                        path.AddPolygon(GetHexagonPoints(center, verticalSize));
                        path.CloseAllFigures();

                        using (System.Drawing.Drawing2D.Matrix matrix = new System.Drawing.Drawing2D.Matrix())
                        {
                            matrix.RotateAt(90, center);
                            path.Transform(matrix);
                            matrix.Reset();

                            // Upper left: both offsets are negated relative to the lower-right
                            // bar.
                            matrix.Translate(-ledSize.Width / 2 + thickness / 2, -ledSize.Height / 4 + thickness / 4);
                            path.Transform(matrix);
                        }
                    }
                    break;

                case LEDSegment7.SB:
                    {
                        path.AddPolygon(GetHexagonPoints(center, verticalSize));
                        path.CloseAllFigures();

                        using (System.Drawing.Drawing2D.Matrix matrix = new System.Drawing.Drawing2D.Matrix())
                        {
                            matrix.RotateAt(90, center);
                            path.Transform(matrix);
                            matrix.Reset();

                            // Upper right: y is negated relative to the lower-right bar, which
                            // centers the bar halfway between the top and middle bar centers.
                            matrix.Translate(ledSize.Width / 2 - thickness / 2, -ledSize.Height / 4 + thickness / 4);
                            path.Transform(matrix);
                        }
                    }
                    break;

                case LEDSegment7.SDP:
                    // AddEllipse takes a top-left corner and a size, so this circle of diameter 2
                    // * thickness starts at center rather than being centered on it.
                    path.AddEllipse(center.X, center.Y, thickness * 2, thickness * 2);

                    using (System.Drawing.Drawing2D.Matrix matrix = new System.Drawing.Drawing2D.Matrix())
                    {
                        // With height 70, the offset is (24.72, 22.64), so the circle spans x
                        // 24.72 to 37.08 and y 22.64 to 35.00. Its bottom touches the bottom of
                        // the box, and it sits half a thickness right of the box's right side
                        // (21.63).
                        matrix.Translate(ledSize.Width / 2 + thickness / 2, ledSize.Height / 2 - thickness * 2);
                        path.Transform(matrix);
                    }
                    break;

                case LEDSegment7.SComma:
                    // The comma is a 2 * thickness by 4 * thickness rectangle whose top-left
                    // corner starts at center.
                    path.AddRectangle(new System.Drawing.RectangleF(center.X, center.Y, thickness * 2, thickness * 4));

                    using (System.Drawing.Drawing2D.Matrix matrix = new System.Drawing.Drawing2D.Matrix())
                    {
                        // This is the same offset as the point, so the comma shares the point's
                        // top-left corner. For height 70 it runs from y 22.64 to 47.36, reaching 2
                        // * thickness below the box.
                        matrix.Translate(ledSize.Width / 2 + thickness / 2, ledSize.Height / 2 - thickness * 2);
                        path.Transform(matrix);
                    }
                    break;
            }

            // The path is returned undisposed, and the caller owns it.
            return path;

        }

        /// <summary>
        /// Builds the pieces a fourteen-segment character adds to the seven-segment set: the two
        /// half middle bars, the upper and lower centre verticals and the four diagonals. It
        /// derives the same box, thickness and bar sizes as GetSegment7Path, so these pieces line
        /// up with the outer bars built there. Any other value returns an empty path.
        /// </summary>
        private static System.Drawing.Drawing2D.GraphicsPath GetSegment14Path(LEDSegment14 segment, System.Drawing.PointF center, float height)
        {
            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();

            System.Drawing.SizeF ledSize = new System.Drawing.SizeF(height * (float)0.618034, height);
            float thickness = ledSize.Width * (float)0.14285715;    //one-seventh of the width of the led
            System.Drawing.SizeF horizontalSize = new System.Drawing.SizeF(ledSize.Width - thickness, thickness);
            System.Drawing.SizeF verticalSize = new System.Drawing.SizeF(ledSize.Height / 2 - thickness / 2, thickness);
            horizontalSize.Width -= thickness / 3;
            verticalSize.Width -= thickness / 3;

            switch (segment)
            {
                case LEDSegment14.SG1:
                    {
                        // Each half bar is half the trimmed width less thickness / 6 (16.48 for
                        // height 70) and is moved left by half its width plus thickness / 6
                        // (9.27). Its right tip ends at -1.03, so the two halves leave a thickness
                        // / 3 gap at the center.
                        horizontalSize.Width = horizontalSize.Width / 2 - thickness / 6;
                        path.AddPolygon(GetHexagonPoints(center, horizontalSize));
                        path.CloseAllFigures();

                        using (System.Drawing.Drawing2D.Matrix matrix = new System.Drawing.Drawing2D.Matrix())
                        {
                            matrix.Translate(-horizontalSize.Width / 2 - thickness / 6, 0);
                            path.Transform(matrix);
                        }
                    }
                    break;

                case LEDSegment14.SG2:
                    {
                        horizontalSize.Width = horizontalSize.Width / 2 - thickness / 6;
                        path.AddPolygon(GetHexagonPoints(center, horizontalSize));
                        path.CloseAllFigures();

                        using (System.Drawing.Drawing2D.Matrix matrix = new System.Drawing.Drawing2D.Matrix())
                        {
                            // Mirror of the left half: moved right by 9.27 for height 70, so its
                            // left tip starts at +1.03.
                            matrix.Translate(+horizontalSize.Width / 2 + thickness / 6, 0);
                            path.Transform(matrix);
                        }
                    }
                    break;

                case LEDSegment14.SJ:
                    {
                        // The centre verticals are trimmed by a further thickness / 3, to 27.79
                        // for height 70, and then turned upright about center.
                        verticalSize.Width -= thickness / 3;
                        path.AddPolygon(GetHexagonPoints(center, verticalSize));
                        path.CloseAllFigures();

                        using (System.Drawing.Drawing2D.Matrix matrix = new System.Drawing.Drawing2D.Matrix())
                        {
                            matrix.RotateAt(90, center);
                            path.Transform(matrix);
                            matrix.Reset();

                            // Moved up by half its length plus thickness / 6 (14.93 for height
                            // 70), so the bar spans y -28.82 to -1.03 and stops thickness / 6
                            // above center.
                            matrix.Translate(0, -verticalSize.Width / 2 - thickness / 6);
                            path.Transform(matrix);
                        }
                    }
                    break;

                case LEDSegment14.SM:
                    {
                        verticalSize.Width -= thickness / 3;
                        path.AddPolygon(GetHexagonPoints(center, verticalSize));
                        path.CloseAllFigures();

                        using (System.Drawing.Drawing2D.Matrix matrix = new System.Drawing.Drawing2D.Matrix())
                        {
                            matrix.RotateAt(90, center);
                            path.Transform(matrix);
                            matrix.Reset();

                            // Mirror of the upper bar: moved down 14.93 for height 70, spanning y
                            // 1.03 to 28.82.
                            matrix.Translate(0, verticalSize.Width / 2 + thickness / 6);
                            path.Transform(matrix);
                        }
                    }
                    break;

                case LEDSegment14.SH:
                    {
                        // This case passes the full trimmed horizontal size, because the halving
                        // in the middle-bar cases only changes those cases' local copy;
                        // GetSlantedPoints reads just the width.
                        path.AddPolygon(GetSlantedPoints(center, horizontalSize, thickness, true));

                        using (System.Drawing.Drawing2D.Matrix matrix = new System.Drawing.Drawing2D.Matrix())
                        {
                            // Upper-left diagonal with positive shear. The x offset, -9.27 for
                            // height 70, equals the left middle half's center offset, because both
                            // work out to horizontal width / 4 + thickness / 12. The y offset is
                            // -15.95.
                            matrix.Translate(-(horizontalSize.Width / 2 + thickness / 6) / 2, -(verticalSize.Width / 2 + thickness / 6));
                            path.Transform(matrix);
                        }
                    }
                    break;

                case LEDSegment14.SL:
                    {
                        path.AddPolygon(GetSlantedPoints(center, horizontalSize, thickness, true));

                        using (System.Drawing.Drawing2D.Matrix matrix = new System.Drawing.Drawing2D.Matrix())
                        {
                            // Lower-right diagonal with the same shear. The x offset is +9.27 and
                            // the y offset is +13.90 for height 70, which is the trimmed vertical
                            // half-length less thickness / 6.
                            matrix.Translate((horizontalSize.Width / 2 + thickness / 6) / 2, (verticalSize.Width / 2 - thickness / 6));
                            path.Transform(matrix);
                        }
                    }
                    break;

                case LEDSegment14.SK:
                    {
                        path.AddPolygon(GetSlantedPoints(center, horizontalSize, thickness, false));

                        using (System.Drawing.Drawing2D.Matrix matrix = new System.Drawing.Drawing2D.Matrix())
                        {
                            // Upper-right diagonal: the negative shear makes it run from upper
                            // right to lower left. Offsets are (+9.27, -15.95) for height 70.
                            matrix.Translate((horizontalSize.Width / 2 + thickness / 6) / 2, -(verticalSize.Width / 2 + thickness / 6));
                            path.Transform(matrix);
                        }
                    }
                    break;

                case LEDSegment14.SN:
                    {
                        path.AddPolygon(GetSlantedPoints(center, horizontalSize, thickness, false));

                        using (System.Drawing.Drawing2D.Matrix matrix = new System.Drawing.Drawing2D.Matrix())
                        {
                            // Lower-left diagonal with negative shear: offsets are (-9.27, +13.90)
                            // for height 70.
                            matrix.Translate(-(horizontalSize.Width / 2 + thickness / 6) / 2, (verticalSize.Width / 2 - thickness / 6));
                            path.Transform(matrix);
                        }
                    }
                    break;
            }

            return path;
        }

        #endregion

        /// <summary>
        /// Merges into one new path, built around the origin, every segment whose flag bits are all
        /// set in segments; placement is left to GetCachedSegment7Path. AddPath is called with
        /// connect false, so each piece stays its own figure and no line joins them. Each temporary
        /// segment path is disposed as soon as it has been copied in. The fixed test order only
        /// decides the order of figures in the result.
        /// </summary>
        internal static System.Drawing.Drawing2D.GraphicsPath CombineSegment7Paths(LEDSegment7 segments, System.Drawing.PointF location, float size)
        {

            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();

            // Pieces are built at (0,0) so the result can be cached independently of where it is
            // drawn.
            System.Drawing.PointF origin = new System.Drawing.PointF(0, 0);

            if ((segments & LEDSegment7.SA) == LEDSegment7.SA)
            {
                using (System.Drawing.Drawing2D.GraphicsPath segmentPath = GetSegment7Path(LEDSegment7.SA, origin, size))
                {
                    // Pieces for which GetSegment7Path produced no points are skipped.
                    if (segmentPath.PointCount > 0)
                    {
                        path.AddPath(segmentPath, false);
                    }
                }
            }

            if ((segments & LEDSegment7.SB) == LEDSegment7.SB)
            {
                using (System.Drawing.Drawing2D.GraphicsPath segmentPath = GetSegment7Path(LEDSegment7.SB, origin, size))
                {
                    if (segmentPath.PointCount > 0)
                    {
                        path.AddPath(segmentPath, false);
                    }
                }
            }

            if ((segments & LEDSegment7.SC) == LEDSegment7.SC)
            {
                using (System.Drawing.Drawing2D.GraphicsPath segmentPath = GetSegment7Path(LEDSegment7.SC, origin, size))
                {
                    if (segmentPath.PointCount > 0)
                    {
                        path.AddPath(segmentPath, false);
                    }
                }
            }

            if ((segments & LEDSegment7.SD) == LEDSegment7.SD)
            {
                using (System.Drawing.Drawing2D.GraphicsPath segmentPath = GetSegment7Path(LEDSegment7.SD, origin, size))
                {
                    if (segmentPath.PointCount > 0)
                    {
                        path.AddPath(segmentPath, false);
                    }
                }
            }

            if ((segments & LEDSegment7.SE) == LEDSegment7.SE)
            {
                using (System.Drawing.Drawing2D.GraphicsPath segmentPath = GetSegment7Path(LEDSegment7.SE, origin, size))
                {
                    if (segmentPath.PointCount > 0)
                    {
                        path.AddPath(segmentPath, false);
                    }
                }
            }

            if ((segments & LEDSegment7.SF) == LEDSegment7.SF)
            {
                using (System.Drawing.Drawing2D.GraphicsPath segmentPath = GetSegment7Path(LEDSegment7.SF, origin, size))
                {
                    if (segmentPath.PointCount > 0)
                    {
                        path.AddPath(segmentPath, false);
                    }
                }
            }

            if ((segments & LEDSegment7.SG) == LEDSegment7.SG)
            {
                using (System.Drawing.Drawing2D.GraphicsPath segmentPath = GetSegment7Path(LEDSegment7.SG, origin, size))
                {
                    if (segmentPath.PointCount > 0)
                    {
                        path.AddPath(segmentPath, false);
                    }
                }
            }

            // The point and comma are tested like any other flag, so either or both can appear
            // together with any character.
            if ((segments & LEDSegment7.SDP) == LEDSegment7.SDP)
            {
                using (System.Drawing.Drawing2D.GraphicsPath segmentPath = GetSegment7Path(LEDSegment7.SDP, origin, size))
                {
                    if (segmentPath.PointCount > 0)
                    {
                        path.AddPath(segmentPath, false);
                    }
                }
            }

            if ((segments & LEDSegment7.SComma) == LEDSegment7.SComma)
            {
                using (System.Drawing.Drawing2D.GraphicsPath segmentPath = GetSegment7Path(LEDSegment7.SComma, origin, size))
                {
                    if (segmentPath.PointCount > 0)
                    {
                        path.AddPath(segmentPath, false);
                    }
                }
            }

            return path;

        }

        /// <summary>
        /// Returns a new path for the flag set at location, reusing the cache when it holds this
        /// flag set at this size. On a miss, the origin-based path is slanted and moved to
        /// location, and the cache stores its own copy shifted back to the origin. The path
        /// returned here is therefore never the cached instance, and the caller may dispose it.
        /// </summary>
        internal static System.Drawing.Drawing2D.GraphicsPath GetCachedSegment7Path(LEDSegment7 segments, System.Drawing.PointF location, float size, SegmentPathCache cache)
        {
            // A size different from the cached one clears the whole cache inside this call, so
            // alternating between two sizes rebuilds every time.
            System.Drawing.Drawing2D.GraphicsPath path = cache.TryGetCachedPath(segments, location, size);
            if (path == null)
            {
                path = CombineSegment7Paths(segments, location, size);
                using (System.Drawing.Drawing2D.Matrix matrix = new System.Drawing.Drawing2D.Matrix())
                {
                    // Shear(-0.0618034, 0) moves each point by -0.0618034 times its y, tilting the
                    // glyph to the right. For height 70, the top edge (y -35) shifts right by 2.16
                    // and the bottom edge shifts left by 2.16. The shear is applied while the
                    // glyph is still around the origin, so the slant pivots on the glyph center.
                    matrix.Shear(-(float)0.0618034, 0);
                    path.Transform(matrix);
                    matrix.Reset();
                    // Translating after the shear keeps the slant independent of location.
                    // CachePath reverses only this translation, so the stored copy is slanted and
                    // origin-based, which is what TryGetCachedPath expects.
                    matrix.Translate(location.X, location.Y);
                    path.Transform(matrix);
                    matrix.Reset();
                }
                cache.CachePath(segments, path, location, size);
            }
            return path;
        }

        /// <summary>
        /// Fourteen-segment version of the merge. The six outer bars, point and comma map to their
        /// seven-segment counterparts and are built by GetSegment7Path, so both layouts share
        /// identical outer bars. The split middle bar, centre verticals and diagonals come from
        /// GetSegment14Path. The middle is drawn only from the SG1 and SG2 flags.
        /// </summary>
        internal static System.Drawing.Drawing2D.GraphicsPath CombineSegment14Paths(LEDSegment14 segments, System.Drawing.PointF location, float size)
        {

            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();

            System.Drawing.PointF origin = new System.Drawing.PointF(0, 0);

            // Each LEDSegment14 flag is swapped for the LEDSegment7 member of the same name before
            // building, because GetSegment7Path switches on LEDSegment7.
            if ((segments & LEDSegment14.SA) == LEDSegment14.SA)
            {
                using (System.Drawing.Drawing2D.GraphicsPath segmentPath = GetSegment7Path(LEDSegment7.SA, origin, size))
                {
                    if (segmentPath.PointCount > 0)
                    {
                        path.AddPath(segmentPath, false);
                    }
                }
            }

            if ((segments & LEDSegment14.SB) == LEDSegment14.SB)
            {
                using (System.Drawing.Drawing2D.GraphicsPath segmentPath = GetSegment7Path(LEDSegment7.SB, origin, size))
                {
                    if (segmentPath.PointCount > 0)
                    {
                        path.AddPath(segmentPath, false);
                    }
                }
            }

            if ((segments & LEDSegment14.SC) == LEDSegment14.SC)
            {
                using (System.Drawing.Drawing2D.GraphicsPath segmentPath = GetSegment7Path(LEDSegment7.SC, origin, size))
                {
                    if (segmentPath.PointCount > 0)
                    {
                        path.AddPath(segmentPath, false);
                    }
                }
            }

            if ((segments & LEDSegment14.SD) == LEDSegment14.SD)
            {
                using (System.Drawing.Drawing2D.GraphicsPath segmentPath = GetSegment7Path(LEDSegment7.SD, origin, size))
                {
                    if (segmentPath.PointCount > 0)
                    {
                        path.AddPath(segmentPath, false);
                    }
                }
            }

            if ((segments & LEDSegment14.SE) == LEDSegment14.SE)
            {
                using (System.Drawing.Drawing2D.GraphicsPath segmentPath = GetSegment7Path(LEDSegment7.SE, origin, size))
                {
                    if (segmentPath.PointCount > 0)
                    {
                        path.AddPath(segmentPath, false);
                    }
                }
            }

            if ((segments & LEDSegment14.SF) == LEDSegment14.SF)
            {
                using (System.Drawing.Drawing2D.GraphicsPath segmentPath = GetSegment7Path(LEDSegment7.SF, origin, size))
                {
                    if (segmentPath.PointCount > 0)
                    {
                        path.AddPath(segmentPath, false);
                    }
                }
            }

            if ((segments & LEDSegment14.SDP) == LEDSegment14.SDP)
            {
                using (System.Drawing.Drawing2D.GraphicsPath segmentPath = GetSegment7Path(LEDSegment7.SDP, origin, size))
                {
                    if (segmentPath.PointCount > 0)
                    {
                        path.AddPath(segmentPath, false);
                    }
                }
            }

            if ((segments & LEDSegment14.SComma) == LEDSegment14.SComma)
            {
                using (System.Drawing.Drawing2D.GraphicsPath segmentPath = GetSegment7Path(LEDSegment7.SComma, origin, size))
                {
                    if (segmentPath.PointCount > 0)
                    {
                        path.AddPath(segmentPath, false);
                    }
                }
            }

            // From here, pieces come from GetSegment14Path, which sizes them from the same height
            // so they fit between the outer bars.
            if ((segments & LEDSegment14.SG1) == LEDSegment14.SG1)
            {
                using (System.Drawing.Drawing2D.GraphicsPath segmentPath = GetSegment14Path(LEDSegment14.SG1, origin, size))
                {
                    if (segmentPath.PointCount > 0)
                    {
                        path.AddPath(segmentPath, false);
                    }
                }
            }

            if ((segments & LEDSegment14.SG2) == LEDSegment14.SG2)
            {
                using (System.Drawing.Drawing2D.GraphicsPath segmentPath = GetSegment14Path(LEDSegment14.SG2, origin, size))
                {
                    if (segmentPath.PointCount > 0)
                    {
                        path.AddPath(segmentPath, false);
                    }
                }
            }

            if ((segments & LEDSegment14.SJ) == LEDSegment14.SJ)
            {
                using (System.Drawing.Drawing2D.GraphicsPath segmentPath = GetSegment14Path(LEDSegment14.SJ, origin, size))
                {
                    if (segmentPath.PointCount > 0)
                    {
                        path.AddPath(segmentPath, false);
                    }
                }
            }

            if ((segments & LEDSegment14.SM) == LEDSegment14.SM)
            {
                using (System.Drawing.Drawing2D.GraphicsPath segmentPath = GetSegment14Path(LEDSegment14.SM, origin, size))
                {
                    if (segmentPath.PointCount > 0)
                    {
                        path.AddPath(segmentPath, false);
                    }
                }
            }

            if ((segments & LEDSegment14.SH) == LEDSegment14.SH)
            {
                using (System.Drawing.Drawing2D.GraphicsPath segmentPath = GetSegment14Path(LEDSegment14.SH, origin, size))
                {
                    if (segmentPath.PointCount > 0)
                    {
                        path.AddPath(segmentPath, false);
                    }
                }
            }

            if ((segments & LEDSegment14.SK) == LEDSegment14.SK)
            {
                using (System.Drawing.Drawing2D.GraphicsPath segmentPath = GetSegment14Path(LEDSegment14.SK, origin, size))
                {
                    if (segmentPath.PointCount > 0)
                    {
                        path.AddPath(segmentPath, false);
                    }
                }
            }

            if ((segments & LEDSegment14.SL) == LEDSegment14.SL)
            {
                using (System.Drawing.Drawing2D.GraphicsPath segmentPath = GetSegment14Path(LEDSegment14.SL, origin, size))
                {
                    if (segmentPath.PointCount > 0)
                    {
                        path.AddPath(segmentPath, false);
                    }
                }
            }

            if ((segments & LEDSegment14.SN) == LEDSegment14.SN)
            {
                using (System.Drawing.Drawing2D.GraphicsPath segmentPath = GetSegment14Path(LEDSegment14.SN, origin, size))
                {
                    if (segmentPath.PointCount > 0)
                    {
                        path.AddPath(segmentPath, false);
                    }
                }
            }

            return path;

        }

        /// <summary>
        /// Same flow and slant as GetCachedSegment7Path, for fourteen-segment flags. The cache keys
        /// on the boxed enum, and enum equality includes the type, so a LEDSegment14 key never
        /// matches a LEDSegment7 key with the same numeric value.
        /// </summary>
        internal static System.Drawing.Drawing2D.GraphicsPath GetCachedSegment14Path(LEDSegment14 segments, System.Drawing.PointF location, float size, SegmentPathCache cache)
        {
            System.Drawing.Drawing2D.GraphicsPath path = cache.TryGetCachedPath(segments, location, size);
            if (path == null)
            {
                path = CombineSegment14Paths(segments, location, size);
                using (System.Drawing.Drawing2D.Matrix matrix = new System.Drawing.Drawing2D.Matrix())
                {
                    matrix.Shear(-(float)0.0618034, 0);
                    path.Transform(matrix);
                    matrix.Reset();
                    matrix.Translate(location.X, location.Y);
                    path.Transform(matrix);
                    matrix.Reset();
                }
                cache.CachePath(segments, path, location, size);
            }
            return path;
        }

        /// <summary>
        /// Maps one character to seven-segment flags and returns its cached, slanted path at
        /// location. Digits and other characters are resolved by member name through Enum.Parse,
        /// which matches names case-sensitively. '-' lights only the middle bar, while space and
        /// '+' light nothing. Point and comma flags are OR'd in after the character is resolved, so
        /// they apply whatever the character mapped to.
        /// </summary>
        internal static System.Drawing.Drawing2D.GraphicsPath GetCharPath7(char character, System.Drawing.PointF location, float size, bool decimalPoint, bool comma, bool unusedFlag, SegmentPathCache cache)
        {
            LEDSegment7 segments = LEDSegment7.Empty;

            if (char.IsDigit(character))
            {
                // Digits use a different name prefix from other characters, followed by the digit
                // character itself.
                segments = (LEDSegment7)System.Enum.Parse(typeof(LEDSegment7), StringLookup.DecodeString("ᒷ") + character);
            }
            else if (character == '-')
            {
                segments = LEDSegment7.SG;
            }
            else if (character == ' ')
            {
                segments = LEDSegment7.Empty;
            }
            else if (character == '+')
            {
                // '+' has no seven-segment form here and renders as a blank character.
                segments = LEDSegment7.Empty;
            }
            else
            {
                try
                {
                    segments = (LEDSegment7)System.Enum.Parse(typeof(LEDSegment7), StringLookup.DecodeString("ᒬ") + character);
                }
                catch
                {
                    // A character with no matching member name makes Enum.Parse throw, and it
                    // becomes Unknown instead of failing the draw.
                    segments = LEDSegment7.Unknown;
                }
            }

            if (decimalPoint)
            {
                segments |= LEDSegment7.SDP;
            }
            if (comma)
            {
                segments |= LEDSegment7.SComma;
            }

            return GetCachedSegment7Path(segments, location, size, cache);

        }

        /// <summary>
        /// Fourteen-segment counterpart of GetCharPath7, with the same name-based lookups and the
        /// same point and comma handling. Here, '+' and '$' map to dedicated members instead of a
        /// blank.
        /// </summary>
        internal static System.Drawing.Drawing2D.GraphicsPath GetCharPath14(char character, System.Drawing.PointF location, float size, bool decimalPoint, bool comma, bool unusedFlag, SegmentPathCache cache)
        {
            LEDSegment14 segments = LEDSegment14.Empty;

            if (char.IsDigit(character))
            {
                segments = (LEDSegment14)System.Enum.Parse(typeof(LEDSegment14), StringLookup.DecodeString("ᒷ") + character);
            }
            else if (character == ' ')
            {
                segments = LEDSegment14.Empty;
            }
            else if (character == '-')
            {
                segments = LEDSegment14.SG;
            }
            else if (character == '+')
            {
                segments = LEDSegment14.Plus;
            }
            else if (character == '$')
            {
                segments = LEDSegment14.CDollar;
            }
            else
            {
                try
                {
                    // Unmatched characters fall back to Unknown, as in the seven-segment version.
                    segments = (LEDSegment14)System.Enum.Parse(typeof(LEDSegment14), StringLookup.DecodeString("ᒬ") + character);
                }
                catch
                {
                    segments = LEDSegment14.Unknown;
                }
            }

            if (decimalPoint)
            {
                segments |= LEDSegment14.SDP;
            }
            if (comma)
            {
                segments |= LEDSegment14.SComma;
            }

            return GetCachedSegment14Path(segments, location, size, cache);

        }
    }
}
