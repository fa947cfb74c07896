/*
 * Draws GaugeContainer scenes to PNG in memory and tests them by pixel colour in chosen
 * rectangles, with no window on screen. Render, Shows and Same are the only tools used: a scene is
 * built, rendered, changed and rendered again. Element places are percentages of the container, so
 * each rectangle checked is worked out from the Location and Size that Place or the test sets.
 */
using System.Drawing;
using System.IO;
using Dundas.Gauges.WinControl;
using Xunit;

namespace Tests
{
    public class CorePaintingTests
    {
        static Bitmap Render(GaugeContainer gc)
        {
            // The stream is left open because a Bitmap made from a stream reads from it for as
            // long as the bitmap lives.
            var stream = new MemoryStream();
            gc.SaveAsImage(stream, GaugeImageFormat.Png);
            return new Bitmap(stream);
        }

        /// <summary>
        /// True on the first pixel in the rectangle whose ARGB equals the colour exactly, so an
        /// anti-aliased edge alone does not count.
        /// </summary>
        static bool Shows(Bitmap bmp, Rectangle r, Color c)
        {
            for (int x = r.Left; x < r.Right; x++)
                for (int y = r.Top; y < r.Bottom; y++)
                    if (bmp.GetPixel(x, y).ToArgb() == c.ToArgb()) return true;
            return false;
        }

        /// <summary>
        /// Compares pixel by pixel and stops at the first difference; the rectangle must lie inside
        /// both bitmaps.
        /// </summary>
        static bool Same(Bitmap a, Bitmap b, Rectangle r)
        {
            for (int x = r.Left; x < r.Right; x++)
                for (int y = r.Top; y < r.Bottom; y++)
                    if (a.GetPixel(x, y) != b.GetPixel(x, y)) return false;
            return true;
        }

        static T Place<T>(T e, float x, float y, float w, float h) where T : PlacedElement
        {
            // The values are percentages of the container, not pixels.
            e.Location.X = x; e.Location.Y = y; e.Size.Width = w; e.Size.Height = h;
            return e;
        }

        [Fact]
        public void ContainerPaintsEachElementWhereItIsAndRepaintsChangedValues()
        {
            var gc = new GaugeContainer { Size = new Size(400, 200), BackColor = Color.White };
            var circular = new CircularGauge();
            // 50% of the 400-pixel width gives the circular gauge the square at x 0 to 200, which
            // the circle rectangle checks.
            circular.Size.Width = 50;
            circular.Scales.Add(new CircularScale());
            circular.Ranges.Add(new CircularRange());
            var needle = new CircularPointer { FillColor = Color.Orange };
            circular.Pointers.Add(needle);
            var linear = new LinearGauge();
            linear.Location.X = 50; linear.Size.Width = 50; linear.Size.Height = 40;
            linear.Scales.Add(new LinearScale());
            linear.Ranges.Add(new LinearRange());
            linear.Pointers.Add(new LinearPointer { FillColor = Color.Orange, Value = 30 });
            gc.CircularGauges.Add(circular);
            gc.LinearGauges.Add(linear);
            // At 50%,45% with size 25%x20% of 400x200, the digits cover x 200 to 300 and y 90 to
            // 130.
            var number = Place(new NumericIndicator { Value = 12.5 }, 50, 45, 25, 20);
            gc.NumericIndicators.Add(number);
            // The value 7 falls in the 5 to 10 state, so Magenta should show in its area, x 320 to
            // 360.
            var state = Place(new StateIndicator { Value = 7 }, 80, 45, 10, 20);
            state.States.Add(new State { StartValue = 0, EndValue = 5, FillColor = Color.Lime });
            state.States.Add(new State { StartValue = 5, EndValue = 10, FillColor = Color.Magenta });
            gc.StateIndicators.Add(state);
            gc.Labels.Add(Place(new GaugeLabel { Text = "WWW", TextColor = Color.Navy }, 50, 70, 20, 25));
            var picture = new Bitmap(8, 8);
            using (var g = Graphics.FromImage(picture)) g.Clear(Color.Blue);
            gc.NamedImages.Add(new NamedImage("picture", picture));
            gc.Images.Add(Place(new GaugeImage { Image = "picture" }, 75, 70, 20, 25));

            Bitmap before = Render(gc);
            var circle = new Rectangle(0, 0, 200, 200);
            var bar = new Rectangle(200, 0, 200, 80);
            var digits = new Rectangle(200, 90, 100, 40);
            // The scale, range and pointer colours the test expects from defaults, plus the orange
            // set on the needle.
            Assert.True(Shows(before, circle, Color.CornflowerBlue) && Shows(before, circle, Color.Red) && Shows(before, circle, Color.Orange));
            Assert.True(Shows(before, bar, Color.CornflowerBlue) && Shows(before, bar, Color.Red) && Shows(before, bar, Color.Orange));
            Assert.True(Shows(before, digits, Color.SteelBlue) && Shows(before, digits, Color.DimGray));
            Assert.True(Shows(before, new Rectangle(320, 90, 40, 40), Color.Magenta));
            Assert.True(Shows(before, new Rectangle(200, 140, 80, 50), Color.Navy));
            Assert.True(Shows(before, new Rectangle(300, 140, 80, 50), Color.Blue));

            // Only the needle and the digits change, so only their areas should differ, and the
            // bar must stay the same pixel for pixel.
            needle.Value = 90;
            number.Value = 3;
            Bitmap after = Render(gc);
            Assert.False(Same(before, after, circle));
            Assert.False(Same(before, after, digits));
            Assert.True(Same(before, after, bar));
        }

        // A knob is drawn on the gauge's pivot with its marker turned to its value, and found there.
        [Fact]
        public void KnobIsPaintedOnThePivotAndTurnsWithItsValue()
        {
            var gc = new GaugeContainer { Size = new Size(200, 200), BackColor = Color.White };
            var gauge = new CircularGauge();
            gc.CircularGauges.Add(gauge);
            gauge.Scales.Add(new CircularScale());
            var knob = new Knob { CapFillColor = Color.Yellow, FillColor = Color.Red };
            gauge.Knobs.Add(knob);
            // Rendered at the knob's starting value, then at 100, so the marker's turn can be
            // seen.
            Bitmap low = Render(gc);
            knob.Value = 100;
            Bitmap high = Render(gc);
            // The centre of a 200x200 container is the pivot, where the yellow cap is drawn.
            Assert.Equal(Color.Yellow.ToArgb(), low.GetPixel(100, 100).ToArgb());
            // The red marker is expected below and left of the pivot at the low value, and below
            // and right at 100.
            Assert.True(Shows(low, new Rectangle(70, 100, 30, 30), Color.Red) && Shows(high, new Rectangle(100, 100, 30, 30), Color.Red));
            Assert.Same(knob, gc.HitTest(100, 100).Object);
        }
    }
}
