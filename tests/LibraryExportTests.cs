/*
 * Each test builds its container through Shown, which disposes the previous form so only the
 * newest one is on screen. Repaint pumps the message loop until a paint finishes, and tests call
 * it before hit testing or converting coordinates. Mouse input reaches the control through Probe,
 * which calls the protected handlers directly, and the shown tooltip is read back from a private
 * field by reflection. At turns a scale value and radius into pixel positions on the round gauge.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Dundas.Gauges.WinControl;
using Xunit;

namespace Tests
{
    // The gauge control's other jobs: image export, printing, hit test and tooltips, interactive
    // pointers, the transparent window region. A 200x200 container with one round gauge: its
    // pivot is at (100, 100), its scale (0..100) at 74 px, value v at 20 + 3.2 v degrees
    // clockwise from straight down.
    public class LibraryExportTests
    {
        class Probe : GaugeContainer
        {
            /// <summary>
            /// Any kind other than "down" or "up" counts as a move; the event carries one click and
            /// no wheel delta.
            /// </summary>
            public void Mouse(string kind, int x, int y, MouseButtons button = MouseButtons.None)
            {
                var e = new MouseEventArgs(button, 1, x, y, 0);
                if (kind == "down") OnMouseDown(e); else if (kind == "up") OnMouseUp(e); else OnMouseMove(e);
            }

            /// <summary>
            /// If the private toolTip field is renamed, GetField returns null and the GetValue call
            /// then throws, so this getter depends on that field's name.
            /// </summary>
            public string ShownToolTip =>
                ((ToolTip)typeof(GaugeContainer).GetField("toolTip", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this)).GetToolTip(this);
        }

        static Form form;

        static Probe Shown(out CircularPointer needle)
        {
            // The printing test reads this white background inside the page rectangle, and the
            // transparency test restores it at the end.
            var gc = new Probe { Size = new Size(200, 200), BackColor = Color.White };
            var gauge = gc.CircularGauges.Add("Speed");
            gauge.Scales.Add("Main");
            needle = gauge.Pointers.Add("Needle");
            needle.FillColor = Color.Orange;
            form?.Dispose();
            form = new Form { ClientSize = new Size(220, 220) };
            form.Controls.Add(gc);
            form.Show();
            Repaint(gc);
            return gc;
        }

        // Paints the container on screen and waits for it: HitTest answers from the last paint.
        static void Repaint(GaugeContainer gc)
        {
            bool painted = false;
            GaugePaintEvent done = (s, e) => painted = true;
            gc.PostPaint += done;
            gc.Invalidate();
            // Gives up after 300 rounds, about three seconds of 10 ms sleeps, without failing; the
            // caller then works with whatever was painted last.
            for (int i = 0; i < 300 && !painted; i++) { Application.DoEvents(); if (!painted) Thread.Sleep(10); }
            gc.PostPaint -= done;
        }

        /// <summary>
        /// Worked example: value 50 at r 74 is 180 degrees, so the point is (100, 100 - 74) = (100,
        /// 26), the top of the scale; value 0 at r 37 is 20 degrees, giving (87, 135) after
        /// rounding.
        /// </summary>
        static Point At(double value, float r = 37f)
        {
            double a = (20 + 3.2 * value) * Math.PI / 180;
            // Screen y grows downward, so adding r cos a and subtracting r sin a make the angle
            // run clockwise from straight down: at 90 degrees the point is r to the left of the
            // pivot.
            return new Point((int)Math.Round(100 - r * Math.Sin(a)), (int)Math.Round(100 + r * Math.Cos(a)));
        }

        [Fact]
        public void SavesEachRasterFormatSvgAndRefusesFlash()
        {
            var gc = Shown(out _);
            foreach (var format in new[] { GaugeImageFormat.Jpeg, GaugeImageFormat.Png, GaugeImageFormat.Bmp, GaugeImageFormat.Tiff, GaugeImageFormat.Gif })
            {
                var stream = new MemoryStream();
                gc.SaveAsImage(stream, format);
                stream.Position = 0;
                Assert.Equal(new Size(200, 200), new Bitmap(stream).Size);
            }
            // An image element that shows the named image "Logo", so the SVG should hold exactly
            // one image element.
            gc.NamedImages.Add("Logo").Image = new Bitmap(4, 4);
            gc.Images.Add("Logo").Image = "Logo";
            string file = Path.GetTempFileName();
            gc.SaveAsImage(file, GaugeImageFormat.Svg);
            var svg = new XmlDocument();
            svg.Load(file);
            Assert.Equal("200", svg.DocumentElement.GetAttribute("width"));
            Assert.Contains("fill=\"#FFA500\"", svg.OuterXml);   // the needle, as on screen
            Assert.Single(svg.GetElementsByTagName("image"));
            Assert.Throws<NotSupportedException>(() => gc.SaveAsImage(new MemoryStream(), GaugeImageFormat.Flash));
        }

        // The SVG writer's shapes as GDI+ draws them: a bezier as a cubic curve, a pie's arc to its
        // end point, each open figure of a path as a polyline, evenodd only for Alternate filling.
        [Fact]
        public void SvgWriterDrawsCurvesFiguresAndFillRulesAsOnScreen()
        {
            var buffer = new MemoryStream();
            var svg = new SvgWriter();
            // A UTF-8 encoding without a byte-order mark, so the decoded string starts with the
            // XML itself for LoadXml.
            svg.Begin(new XmlTextWriter(buffer, new UTF8Encoding(false)), new Size(100, 100));
            svg.DrawBezier(new PointF(0, 50), new PointF(20, 0), new PointF(80, 100), new PointF(100, 50));
            svg.FillPie(new RectangleF(0, 0, 100, 100), 0, 90);
            var path = new GraphicsPath();
            path.AddLine(0, 0, 40, 0);
            path.StartFigure();
            path.AddRectangle(new RectangleF(50, 50, 10, 10));
            path.StartFigure();
            path.AddLine(0, 90, 40, 90);
            svg.DrawPath(path);
            svg.FillMode = FillMode.Winding;
            svg.FillRectangle(new RectangleF(0, 0, 10, 10));
            svg.FillMode = FillMode.Alternate;
            svg.FillRectangle(new RectangleF(0, 0, 10, 10));
            svg.EndDocument();
            var doc = new XmlDocument();
            doc.LoadXml(Encoding.UTF8.GetString(buffer.ToArray()));
            var paths = doc.GetElementsByTagName("path");
            // The bezier becomes a move to its start and one cubic "C" through the other three
            // points.
            Assert.Equal("M0 50C20 0 80 100 100 50", paths[0].Attributes["d"].Value);
            Assert.Equal("M50 50l50 0a50 50 0 0 1 -50 50l0 -50", paths[1].Attributes["d"].Value);
            // Three figures give three polylines, each point followed by ", "; the rectangle's
            // list returns to its first point (50 50) to close it.
            Assert.Equal(new[] { "0 0, 40 0, ", "50 50, 60 50, 60 60, 50 60, 50 50, ", "0 90, 40 90, " },
                doc.GetElementsByTagName("polyline").Cast<XmlElement>().Select(e => e.GetAttribute("points")));
            // The fill rule is read from each rect's parent element: empty under Winding,
            // "evenodd" under Alternate.
            Assert.Equal(new[] { "", "evenodd" },
                doc.GetElementsByTagName("rect").Cast<XmlElement>().Select(e => ((XmlElement)e.ParentNode).GetAttribute("fill-rule")));
        }

        [Fact]
        public void JpegCompressionMakesASmallerFile()
        {
            var gc = Shown(out _);
            var none = new MemoryStream();
            var most = new MemoryStream();
            // The third argument is the compression level: 0 against 90.
            gc.SaveAsImage(none, GaugeImageFormat.Jpeg, 0);
            gc.SaveAsImage(most, GaugeImageFormat.Jpeg, 90);
            Assert.True(most.Length < none.Length);
        }

        [Fact]
        public void PrintingPaintsTheContainerIntoThePagePosition()
        {
            var gc = Shown(out _);
            var page = new Bitmap(300, 300);
            using (var g = Graphics.FromImage(page))
                gc.Printing.PrintPaint(g, new Rectangle(100, 100, 100, 100));
            Assert.Equal(Color.White.ToArgb(), page.GetPixel(160, 150).ToArgb());
            // Outside the target rectangle the fresh bitmap keeps alpha 0, so nothing was drawn
            // there.
            Assert.Equal(0, page.GetPixel(50, 50).A);
        }

        [Fact]
        public void HitTestNamesTheElementAndHoverShowsItsToolTip()
        {
            var gc = Shown(out var needle);
            needle.ToolTip = "Speed needle";
            // At(0, 20) lies 20 px from the pivot in the direction of value 0, where the needle
            // rests.
            Point onNeedle = At(0, 20);
            Assert.Equal("Needle", gc.HitTest(onNeedle.X, onNeedle.Y).Name);
            // At(50, 74) is (100, 26), on the scale at its top, and the hit reports the scale
            // value there as 50.
            Assert.Equal("Main", gc.HitTest(At(50, 74).X, At(50, 74).Y).Name);
            Assert.Equal(50, gc.HitTest(At(50, 74).X, At(50, 74).Y).ScaleValue, 0);
            // (100, 60) is inside the gauge but on neither the needle nor the scale, so the gauge
            // itself is hit.
            Assert.Equal("Speed", gc.HitTest(100, 60).Name);
            gc.Mouse("move", onNeedle.X, onNeedle.Y);
            Assert.Equal("Speed needle", gc.ShownToolTip);
            gc.Mouse("move", 100, 60);
            Assert.Equal("", gc.ShownToolTip);

            needle.Selected = true;
            Assert.Equal(new NamedElement[] { needle }, gc.GetSelectedElements());
            var stream = new MemoryStream();
            gc.SaveAsImage(stream, GaugeImageFormat.Png);
            var shown = new Bitmap(stream);   // the selection's markers at the needle's corners
            Assert.Contains(Enumerable.Range(0, 200 * 200), i => shown.GetPixel(i % 200, i / 200).ToArgb() == gc.SelectionMarkerColor.ToArgb());
            // Relative coordinates are percentages of a 200 px frame here: 50% and 25% give (100,
            // 50), and the rectangle below halves each value back.
            Assert.Equal(new PointF(100, 50), gc.GetAbsPoint(needle, new PointF(50, 25)));
            Assert.Equal(new RectangleF(25, 50, 50, 50), gc.GetRelRectangle(needle, new RectangleF(50, 100, 100, 100)));
        }

        // A gauge's coordinates convert in its own rectangle, also for a gauge placed in a gauge.
        [Fact]
        public void CoordinatesConvertInTheGivenElementsFrame()
        {
            var gc = Shown(out _);
            var speed = gc.CircularGauges[0];
            // Location and size are percentages: X 50 and width 50 give Speed a frame from x 100
            // to 200 over the full 200 px height.
            speed.Location.X = 50;
            speed.Size.Width = 50;
            var inner = gc.CircularGauges.Add("Inner");
            // Inner is placed inside Speed, so its Y 50 and height 50 are taken from Speed's
            // frame: y 100 to 200.
            inner.Parent = "CircularGauges.Speed";
            inner.Location.Y = 50;
            inner.Size.Height = 50;
            Repaint(gc);
            Assert.Equal(new PointF(150, 100), gc.GetAbsPoint(speed, new PointF(50, 50)));
            Assert.Equal(new PointF(50, 50), gc.GetRelPoint(speed, new PointF(150, 100)));
            Assert.Equal(new PointF(150, 150), gc.GetAbsPoint(inner, new PointF(50, 50)));
            // x is 100 + 0, y is 50% of 200 = 100, width is 50% of 100 = 50 and height is 50% of
            // 200 = 100.
            Assert.Equal(new RectangleF(100, 100, 50, 100), gc.GetAbsRectangle(speed, new RectangleF(0, 50, 50, 50)));
        }

        [Fact]
        public void InteractivePointerFollowsTheMouseWithItsCursor()
        {
            var gc = Shown(out var needle);
            needle.Interactive = true;
            needle.Cursor = Cursors.Hand;
            Point start = At(0, 20), top = At(50, 60);
            gc.Mouse("down", start.X, start.Y, MouseButtons.Left);
            gc.Mouse("move", top.X, top.Y, MouseButtons.Left);
            // Dragging toward the top of the scale sets the value to 50 while the pointer's cursor
            // shows.
            Assert.Equal(50, needle.Value, 0);
            Assert.Equal(Cursors.Hand, gc.Cursor);
            gc.Mouse("up", top.X, top.Y, MouseButtons.Left);
            // After the button is released, a move with the button state still set no longer drags
            // the needle.
            gc.Mouse("move", 10, 10, MouseButtons.Left);
            Assert.Equal(50, needle.Value, 0);
        }

        [Fact]
        public void SnappingRoundsTheDraggedValueToTheInterval()
        {
            var gc = Shown(out var needle);
            needle.Interactive = true;
            needle.SnappingEnabled = true;
            needle.SnappingInterval = 10;
            Point start = At(0, 20), near = At(37, 60);
            gc.Mouse("down", start.X, start.Y, MouseButtons.Left);
            gc.Mouse("move", near.X, near.Y, MouseButtons.Left);
            // With an interval of 10, a drag to 37 is rounded to 40, the nearest multiple.
            Assert.Equal(40, needle.Value);
        }

        // The sweep starts when the value changes, however long the needle rested before.
        [Fact]
        public void DampenedPointerSweepsToItsValueInTheSweepTime()
        {
            var gc = Shown(out var needle);
            needle.DampeningEnabled = true;
            needle.DampeningSweepTime = 1;
            // The needle rests 1.5 s, longer than the sweep time, before the value changes; the
            // sweep still starts only from the change.
            Thread.Sleep(1500);
            needle.Value = 100;
            Point end = At(100, 40);
            // Saving an image paints the container, so HitTest then answers for the needle's
            // position at that moment; right after the change it has not yet reached At(100, 40).
            gc.SaveAsImage(new MemoryStream(), GaugeImageFormat.Png);
            Assert.NotEqual("Needle", gc.HitTest(end.X, end.Y).Name);
            Thread.Sleep(1100);
            gc.SaveAsImage(new MemoryStream(), GaugeImageFormat.Png);
            Assert.Equal("Needle", gc.HitTest(end.X, end.Y).Name);
        }

        [Fact]
        public void HitOrderFollowsZOrder()
        {
            var gc = Shown(out _);
            var below = gc.Labels.Add("Below");
            var above = gc.Labels.Add("Above");
            Repaint(gc);
            // The two labels overlap at (50, 30); with equal ZOrder the later-added one is hit.
            Assert.Equal("Above", gc.HitTest(50, 30).Name);
            below.ZOrder = 1;
            Repaint(gc);
            Assert.Equal("Below", gc.HitTest(50, 30).Name);
            below.ZOrder = 0;
            // Ordering is relative: 0 above -1 still puts Below on top.
            above.ZOrder = -1;
            Repaint(gc);
            Assert.Equal("Below", gc.HitTest(50, 30).Name);
        }

        [Fact]
        public void TransparentBackColorCutsTheWindowToTheGaugeFrame()
        {
            var gc = Shown(out _);
            gc.CircularGauges[0].BackFrame.Style = BackFrameStyle.Simple;
            gc.BackColor = Color.Transparent;
            Repaint(gc);
            // With a transparent back colour the region covers the pivot (100, 100) but not the
            // corner (5, 5).
            Assert.True(gc.Region.IsVisible(100, 100));
            Assert.False(gc.Region.IsVisible(5, 5));
            gc.BackColor = Color.White;
            Repaint(gc);
            Assert.Null(gc.Region);
        }
    }
}
