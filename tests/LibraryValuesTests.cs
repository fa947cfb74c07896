/*
 * Show builds the same layout for every test and, when given a list, logs each container event
 * into it as a short string, so most tests assert the exact order of events. Pump drives the
 * message loop for timer-based work such as range timeouts and playback, and stops early once its
 * condition holds. Values and Xml flatten a history or a whole container into comparable forms,
 * and each test closes its form at the end.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Dundas.Gauges.WinControl;
using Xunit;
using SerializationFormat = Dundas.Gauges.WinControl.SerializationFormat;

namespace Tests
{
    // The gauge control's value jobs, through a GaugeContainer on a shown form.
    public class LibraryValuesTests
    {
        // A shown container with an input value "Speed" that a needle, a numeric and a state
        // indicator show through ValueSource; the needle's scale is 0..100 with a range 70..100.
        static GaugeContainer Show(List<string> log)
        {
            var form = new Form();
            var gc = new GaugeContainer();
            form.Controls.Add(gc);
            gc.Values.Add("Speed");
            var gauge = gc.CircularGauges.Add("Gauge");
            gauge.Scales.Add("Main");
            gauge.Scales.Add("Other");
            // The timeout makes Red raise RangeTimeOut when the pointer stays in it; tests pump
            // the message loop to let it fire.
            gauge.Ranges.Add("Red").InRangeTimeout = 30;
            var needle = gauge.Pointers.Add("Needle");
            needle.ValueSource = "Speed";
            gc.NumericIndicators.Add("Digits").ValueSource = "Speed";
            gc.StateIndicators.Add("Lamp").ValueSource = "Speed";
            form.Show();
            if (log != null)
            {
                // Each entry names the event, the sender and a value, so whole sequences compare
                // as string arrays.
                gc.ValueChanged += (s, e) => log.Add("Changed " + ((NamedElement)s).Name + " " + e.Value);
                gc.ValueLimitOverflow += (s, e) => log.Add("Overflow " + e.Value);
                gc.PointerPositionChange += (s, e) => log.Add("Position " + ((NamedElement)s).Name + " " + e.NewValue);
                gc.PointerRangeEnter += (s, e) => log.Add("RangeEnter " + ((NamedElement)s).Name + " " + e.PointerName);
                gc.PointerRangeLeave += (s, e) => log.Add("RangeLeave " + ((NamedElement)s).Name);
                gc.PointerRangeTimeOut += (s, e) => log.Add("RangeTimeOut " + ((NamedElement)s).Name);
                gc.PointerScaleEnter += (s, e) => log.Add("ScaleEnter " + ((NamedElement)s).Name);
                gc.PointerScaleLeave += (s, e) => log.Add("ScaleLeave " + ((NamedElement)s).Name + " " + e.Value);
                gc.PlaybackStateChanged += (s, e) => log.Add("Playback " + e.PlaybackState);
            }
            return gc;
        }

        static void Pump(int milliseconds, Func<bool> done = null)
        {
            var until = DateTime.Now.AddMilliseconds(milliseconds);
            // Without a condition it pumps for the full time; otherwise it stops as soon as the
            // condition is true.
            while (DateTime.Now < until && (done == null || !done()))
                Application.DoEvents();
        }

        static string Xml(GaugeContainer gc)
        {
            // Leaves the serializer set to XML.
            gc.Serializer.Format = SerializationFormat.Xml;
            var writer = new StringWriter();
            gc.Serializer.Save(writer);
            return writer.ToString();
        }

        [Fact]
        public void EventsAreRaisedWhenTheirConditionHappens()
        {
            var log = new List<string>();
            var gc = Show(log);
            // Values above 150 are cut to 150 after an Overflow event, as the log below shows.
            gc.Values["Speed"].ValueLimit = 150;
            gc.Values["Speed"].Value = 80;
            // Waits up to a second for the fourth entry, Red's timeout, while the value rests at
            // 80 inside 70..100.
            Pump(1000, () => log.Count >= 4);
            gc.Values["Speed"].Value = 200;
            gc.Values["Speed"].Value = 50;

            // 80 enters Red; 200 overflows, is cut to 150 and so leaves the 0..100 scale and Red;
            // 50 comes back onto the scale below Red, so no range enter follows. The first change
            // raises no ScaleEnter, as the needle was already on the scale.
            Assert.Equal(new[] {
                "Changed Speed 80", "Position Needle 80", "RangeEnter Red Needle", "RangeTimeOut Red",
                "Overflow 200", "Changed Speed 150", "Position Needle 150", "ScaleLeave Main 150", "RangeLeave Red",
                "Changed Speed 50", "Position Needle 50", "ScaleEnter Main" }, log);
            // The numeric and state indicators follow the same input through ValueSource.
            Assert.Equal(50, gc.NumericIndicators["Digits"].Value);
            Assert.Equal(50, gc.StateIndicators["Lamp"].Value);
            gc.FindForm().Close();
        }

        [Fact]
        public void HistoryIsKeptPlayedBackAndReset()
        {
            var log = new List<string>();
            var gc = Show(log);
            var speed = gc.Values["Speed"];
            foreach (var v in new[] { 10, 20, 30 })
            {
                speed.Value = v;
                System.Threading.Thread.Sleep(20);
            }
            speed.Value = 5;
            // Each assigned value, including the later, smaller 5, is kept in assignment order.
            Assert.Equal(new[] { 10d, 20, 30, 5 }, Values(speed.History));
            log.Clear();

            // SetCoreReady(true) starts a playback here, as the log shows; GetCoreReady turns
            // false when it completes.
            gc.SetCoreReady(true);
            Pump(2000, () => !gc.GetCoreReady());
            // Playback replays each history entry as a value change and a pointer move, between
            // Started and Complete.
            Assert.Equal(new[] { "Playback Started", "Changed Speed 10", "Position Needle 10", "Changed Speed 20", "Position Needle 20",
                "Changed Speed 30", "Position Needle 30", "Changed Speed 5", "Position Needle 5", "Playback Complete" }, log);
            // Replaying does not add to the history.
            Assert.Equal(4, speed.History.Count);

            speed.Value = 6;
            gc.SetCoreReady(true);
            // SetCoreReady(false) during a playback ends it with Stopped.
            gc.SetCoreReady(false);
            Assert.Equal("Playback Stopped", log[log.Count - 1]);

            gc.ResetAutoValues();
            Assert.Equal(0, speed.History.Count);
            gc.FindForm().Close();
        }

        static double[] Values(HistoryCollection history)
        {
            var result = new List<double>();
            foreach (HistoryEntry entry in history)
                result.Add(entry.Value);
            return result.ToArray();
        }

        [Fact]
        public void DataBindFillsValuesFromATableOrView()
        {
            var gc = Show(null);
            var table = new DataTable();
            table.Columns.Add("When", typeof(DateTime));
            table.Columns.Add("Kmh", typeof(double));
            var start = DateTime.Now;
            for (int i = 0; i < 4; i++)
                table.Rows.Add(start.AddSeconds(i), 10 * i);
            var speed = gc.Values["Speed"];
            speed.DateFieldMember = "When";
            speed.ValueFieldMember = "Kmh";

            // Binding reads each row's When as the time stamp and Kmh as the value; the last row,
            // 30, becomes the current value and reaches the needle through ValueSource.
            gc.DataSource = table;
            gc.DataBind();
            Assert.Equal(30, speed.Value);
            Assert.Equal(30, gc.CircularGauges[0].Pointers[0].Value);
            Assert.Equal(new[] { 0d, 10, 20, 30 }, Values(speed.History));
            // Time stamps come from the When column: row 1 was start + 1 s.
            Assert.Equal(start.AddSeconds(1), speed.History[1].TimeStamp);

            // A view gives its own rows, in its order; binding again starts the history afresh.
            gc.DataSource = new DataView(table, "Kmh < 25", "Kmh DESC", DataViewRowState.CurrentRows);
            gc.DataBind();
            // The view keeps 0, 10 and 20 and sorts them descending, so the history is replaced by
            // 20, 10, 0, and the last of them, 0, becomes the value.
            Assert.Equal(new[] { 20d, 10, 0 }, Values(speed.History));
            Assert.Equal(0, speed.Value);
            gc.FindForm().Close();
        }

        [Fact]
        public void BinaryAndXmlRoundTripsGiveTheSameContainer()
        {
            var gc = Show(null);
            gc.Values["Speed"].Value = 1.25;
            gc.Values["Speed"].HistoryDepthType = DurationType.Count;
            gc.Labels.Add("Title").Font = new Font("Arial", 12f, FontStyle.Bold);
            gc.NamedImages.Add("Logo").Image = new Bitmap(3, 2);
            gc.CircularGauges[0].BackFrame.Shape = BackFrameShape.Rectangular;
            gc.StateIndicators[0].States.Add("Low").FillColor = Color.FromArgb(10, 20, 30);
            var copies = new List<string>();
            // Each format is saved to a temp file and loaded into a fresh container; both copies
            // are then compared through their XML form.
            foreach (var format in new[] { SerializationFormat.Binary, SerializationFormat.Xml })
            {
                var file = Path.GetTempFileName();
                gc.Serializer.Format = format;
                gc.Serializer.Save(file);
                var loaded = new GaugeContainer();
                loaded.Serializer.Format = format;
                loaded.Serializer.Load(file);
                File.Delete(file);
                copies.Add(Xml(loaded));
            }
            // Xml(gc) switches gc's serializer to XML, so it runs after the loop, where the saves
            // used their own formats.
            Assert.Equal(Xml(gc), copies[0]);
            Assert.Equal(copies[0], copies[1]);
            Assert.Contains("<HistoryEntry", copies[0]);
            gc.FindForm().Close();
        }

        [Fact]
        public void PointerEntersAndLeavesRangesOnItsScaleOnly()
        {
            var log = new List<string>();
            var gc = Show(log);
            var gauge = gc.CircularGauges[0];
            // With timeout 0 the sequence below holds no RangeTimeOut.
            gauge.Ranges["Red"].InRangeTimeout = 0;
            var reversed = gauge.Ranges.Add("Low");
            // Start is above end, yet Low is still entered between 0 and 20, as the log shows.
            reversed.StartValue = 20; reversed.EndValue = 0;
            gauge.Ranges.Add("Elsewhere").ScaleName = "Other";
            var needle = gauge.Pointers[0];
            // Cleared so the needle is driven only by the values set on it below.
            needle.ValueSource = "";

            foreach (var v in new[] { 70, 100, 101, 100, 10, 20.5, -1 })
                needle.Value = v;
            log.RemoveAll(s => s.StartsWith("Position"));
            // The needle begins inside Low, so 70 enters Red and leaves Low; 100 changes nothing,
            // so both ends count as inside; 101 leaves the scale and Red; back at 100 both return;
            // 10 leaves Red for Low; 20.5 leaves Low; -1 leaves the scale with no range event.
            // Within one step the events follow the order the ranges were added.
            Assert.Equal(new[] { "RangeEnter Red Needle", "RangeLeave Low", "ScaleLeave Main 101", "RangeLeave Red",
                "ScaleEnter Main", "RangeEnter Red Needle", "RangeLeave Red", "RangeEnter Low Needle", "RangeLeave Low",
                "ScaleLeave Main -1" }, log);

            // A refused move keeps the value and raises nothing more.
            gc.PointerPositionChange += (s, e) => e.Accept = false;
            log.Clear();
            needle.Value = 80;
            Assert.Equal(-1, needle.Value);
            Assert.Equal(new[] { "Position Needle 80" }, log);
            gc.FindForm().Close();
        }

        [Fact]
        public void RangeTimeOutNeedsThePointerToStayInTheRange()
        {
            var log = new List<string>();
            var gc = Show(log);
            var needle = gc.CircularGauges[0].Pointers[0];
            needle.Value = 90;
            needle.Value = 50;
            // 150 ms after leaving Red no timeout has fired, so leaving cancels the pending one.
            Pump(150);
            Assert.DoesNotContain("RangeTimeOut Red", log);
            needle.Value = 90;
            Pump(1000, () => log.Contains("RangeTimeOut Red"));
            Assert.Contains("RangeTimeOut Red", log);
            gc.FindForm().Close();
        }

        [Fact]
        public void HistoryKeepsItsDepth()
        {
            var gc = Show(null);
            var speed = gc.Values["Speed"];
            // Held once: the later depth changes trim this same collection.
            var history = speed.History;
            var t = DateTime.Now;
            speed.HistoryDepthType = DurationType.Count;
            speed.HistoryDepth = 3;
            for (int i = 1; i <= 5; i++)
                speed.Value = i;
            // Depth by count 3 keeps the newest three of 1..5.
            Assert.Equal(new[] { 3d, 4, 5 }, Values(history));

            speed.HistoryDepthType = DurationType.Infinite;
            for (int i = 6; i <= 9; i++)
                speed.Value = i;
            // Infinite depth keeps adding: the 3 kept plus 6..9 make 7.
            Assert.Equal(7, history.Count);

            // A time depth counts back from the newest entry, and shrinking it drops at once.
            history.Clear();
            foreach (var s in new[] { 0, 30, 50, 61 })
                history.Add(new HistoryEntry { TimeStamp = t.AddSeconds(s), Value = s });
            speed.HistoryDepthType = DurationType.Minutes;
            speed.HistoryDepth = 1;
            // One minute back from the newest entry at 61 s is 1 s, so the entry at 0 s is
            // dropped.
            Assert.Equal(new[] { 30d, 50, 61 }, Values(history));
            // Still in minutes, depth 20 keeps all three; switching to seconds then cuts at 61 -
            // 20 = 41 s, dropping 30.
            speed.HistoryDepth = 20;
            speed.HistoryDepthType = DurationType.Seconds;
            Assert.Equal(new[] { 50d, 61 }, Values(history));
            gc.FindForm().Close();
        }

        // Each calculated value over a short known history, bound from a table with its dates:
        // the last three of four values, kept by count.
        [Fact]
        public void EachCalculatedValueComputesOverItsKeptHistory()
        {
            var gc = Show(null);
            var speed = gc.Values["Speed"];
            var calculated = new CalculatedValue[] { new CalculatedValueAverage(), new CalculatedValueMin(), new CalculatedValueMax(),
                new CalculatedValueLinear { Multiplier = 2, Adder = 1 }, new CalculatedValueRateOfChange(), new CalculatedValueIntegral { IntegralBase = 1 } };
            foreach (CalculatedValue value in calculated)
            {
                value.PeriodType = DurationType.Count;
                // Period 3 by count makes each one use the newest three entries.
                value.Period = 3;
                speed.CalculatedValues.Add(value);
            }
            var table = new DataTable();
            table.Columns.Add("When", typeof(DateTime));
            table.Columns.Add("Kmh", typeof(double));
            var start = new DateTime(2026, 1, 1);
            // Two rows share second 0; the first, 100, falls outside the newest three, which are
            // 10 at 0 s, 20 at 1 s and 30 at 3 s.
            foreach (var (reading, second) in new[] { (100d, 0), (10d, 0), (20d, 1), (30d, 3) })
                table.Rows.Add(start.AddSeconds(second), reading);
            speed.DateFieldMember = "When";
            speed.ValueFieldMember = "Kmh";
            gc.DataSource = table;
            gc.DataBind();
            // Over 10, 20, 30: average 20, minimum 10, maximum 30, linear 2 * 30 + 1 = 61 on the
            // current value, rate of change (30 - 10) / 3 s = 20/3; for the integral, 15 and 50
            // are the trapezoids (10 + 20) / 2 * 1 s and (20 + 30) / 2 * 2 s.
            Assert.Equal(new[] { 20, 10, 30, 61, 20 / 3d, 1 + 15 + 50d }, Array.ConvertAll(calculated, c => c.Value));
            gc.FindForm().Close();
        }

        // A value set again reaches the calculated values, as it reaches the history.
        [Fact]
        public void CalculatedValueTakesARepeatedValue()
        {
            var gc = Show(null);
            var average = new CalculatedValueAverage { PeriodType = DurationType.Count, Period = 3 };
            gc.Values["Speed"].CalculatedValues.Add(average);
            foreach (var v in new[] { 30, 30, 90 })
                gc.Values["Speed"].Value = v;
            // The repeated 30 counts twice: (30 + 30 + 90) / 3 = 50.
            Assert.Equal(50, average.Value);
            gc.FindForm().Close();
        }
    }
}
