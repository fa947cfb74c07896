/*
 * Tests the gauge library's container model without the app. Build gives one container with an
 * element of every kind, which each test then reads by name or index, serialises, resets, filters
 * or changes. SaveToString turns the serialiser's XML into a string so that two containers, or two
 * filter settings, can be compared as text. Other tests cover default names, how a state indicator
 * picks its state and how value changes are held to the refresh rate.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Dundas.Gauges.WinControl;
using Xunit;

namespace Tests
{
    public class CoreTests
    {
        // A container holding one element of every kind, set the way 003's frmAddNew sets one up.
        static GaugeContainer Build()
        {
            // The setup is wrapped in BeginInit and EndInit, so the elements are added as one
            // initialisation of the container.
            var gc = new GaugeContainer();
            ((ISupportInitialize)gc).BeginInit();
            gc.BackFrame.Shape = BackFrameShape.Rectangular;
            gc.BackFrame.Style = BackFrameStyle.None;
            gc.Values.Add(new InputValue { Name = "Default" });
            var cg = gc.CircularGauges.Add("Speed");
            cg.Scales.Add("Main").Maximum = 240;
            cg.Pointers.Add("Needle").FillColor = Color.Orange;
            cg.Ranges.Add("Red").StartValue = 200;
            var lg = gc.LinearGauges.Add("Temp");
            lg.Scales.Add(new LinearScale());
            lg.Pointers.Add("Bar").Value = 5;
            var si = gc.StateIndicators.Add("Oil");
            si.States.Add("Low").EndValue = 10;
            var high = si.States.Add("High");
            high.StartValue = 10; high.EndValue = 20; high.FillColor = Color.Lime;
            gc.NumericIndicators.Add("Rpm").Decimals = 0;
            gc.Labels.Add("Title").Text = "Boost";
            gc.Images.Add("Logo").Image = "Logo";
            // The image above refers to this named image by its name, Logo.
            gc.NamedImages.Add("Logo").Image = new Bitmap(2, 2);
            ((ISupportInitialize)gc).EndInit();
            return gc;
        }

        static string SaveToString(GaugeContainer gc)
        {
            var writer = new StringWriter();
            gc.Serializer.Save(writer);
            return writer.ToString();
        }

        [Fact]
        public void AppSetsScalesPointersAndIndicatorsByName()
        {
            var gc = Build();
            // A rate inside the allowed range. The end of the test expects 101 to be rejected.
            gc.RefreshRate = 10;
            gc.CircularGauges["Speed"].Scales[0].Minimum = 20;
            gc.LinearGauges["Temp"].Scales[0].Maximum = 150;
            gc.CircularGauges["Speed"].Pointers["Needle"].Value = 88;
            gc.LinearGauges["Temp"].Pointers["Bar"].Value = 70;
            // 15 falls in High's range of 10 to 20.
            gc.StateIndicators["Oil"].Value = 15;
            gc.NumericIndicators["Rpm"].Value = 3500;

            Assert.Equal(20, gc.CircularGauges[0].Scales["Main"].Minimum);
            Assert.Equal(150, gc.LinearGauges[0].Scales[0].Maximum);
            Assert.Equal(88, gc.CircularGauges[0].Pointers[0].Value);
            Assert.Equal(70, gc.LinearGauges[0].Pointers[0].Value);
            Assert.Equal("High", gc.StateIndicators[0].GetCurrentState().Name);
            Assert.Equal(3500, gc.NumericIndicators[0].Value);
            Assert.Equal("Default", gc.Values[0].Name);
            Assert.ThrowsAny<ArgumentException>(() => gc.RefreshRate = 101);
        }

        [Fact]
        public void SaveThenLoadGivesTheSameContainer()
        {
            var gc = Build();
            gc.CircularGauges["Speed"].Pointers["Needle"].Value = 123.5;
            gc.StateIndicators["Oil"].Value = 4;
            gc.ShadowIntensity = 40;
            string file = Path.GetTempFileName();
            // Saved to a file, then loaded into a new container that already holds a value named
            // Default.
            gc.Serializer.Save(file);

            var loaded = new GaugeContainer();
            loaded.Values.Add(new InputValue { Name = "Default" });
            loaded.Serializer.Load(file);
            File.Delete(file);

            // Saving both containers and comparing the text shows that the round trip dropped no
            // property.
            Assert.Equal(SaveToString(gc), SaveToString(loaded));
            // Loading must replace the existing Default value, not add a second one.
            Assert.Single(loaded.Values);
            Assert.Equal(240, loaded.CircularGauges["Speed"].Scales["Main"].Maximum);
            Assert.Equal(123.5, loaded.CircularGauges["Speed"].Pointers["Needle"].Value);
            Assert.Equal(Color.Orange.ToArgb(), loaded.CircularGauges[0].Pointers[0].FillColor.ToArgb());
            Assert.Equal(Color.Lime.ToArgb(), loaded.StateIndicators["Oil"].States["High"].FillColor.ToArgb());
            Assert.Equal(BackFrameShape.Rectangular, loaded.BackFrame.Shape);
            Assert.Equal(40, loaded.ShadowIntensity);
            Assert.Equal(new Size(2, 2), loaded.NamedImages["Logo"].Image.Size);
            // The loaded value 4 lies in Low's range, which ends at 10.
            Assert.Equal("Low", loaded.StateIndicators[0].GetCurrentState().Name);
            // A file that fails to load does not leave the container in its load.
            Assert.ThrowsAny<Exception>(() => loaded.Serializer.Load(new MemoryStream(new byte[] { 1, 2, 3 })));
            // Reads the internal init flag: a failed load must not leave the container stuck in
            // initialisation.
            Assert.False(loaded.gaugeCore.IsInitializing);
        }

        [Fact]
        public void ResetEmptiesCollectionsAndRestoresDefaults()
        {
            var gc = Build();
            // Both settings differ from their defaults, so the reset can be seen restoring them.
            gc.RefreshRate = 5;
            gc.BackFrame.Shape = BackFrameShape.Rectangular;
            gc.Serializer.Reset();

            // Five collections are summed, so one assert covers all of them being empty.
            Assert.Equal(0, gc.CircularGauges.Count + gc.LinearGauges.Count + gc.StateIndicators.Count + gc.Values.Count + gc.Labels.Count);
            Assert.Equal(30, gc.RefreshRate);
            Assert.Equal(BackFrameShape.Circular, gc.BackFrame.Shape);
        }

        [Fact]
        public void FiltersChooseWhatIsSavedAndContentAllClearsThem()
        {
            var gc = Build();
            gc.Serializer.SerializableContent = "*.*";
            // The exclusion wins over the "*.*" inclusion for this one property: Minimum is still
            // written, but Maximum="240" is not.
            gc.Serializer.NonSerializableContent = "CircularScale.Maximum";
            string xml = SaveToString(gc);
            Assert.Contains("Minimum=", xml);
            Assert.DoesNotContain("Maximum=\"240\"", xml);

            // Choosing a Content preset clears both filter strings.
            gc.Serializer.Content = SerializationContent.All;
            Assert.Equal("", gc.Serializer.SerializableContent + gc.Serializer.NonSerializableContent);
            Assert.Contains("Maximum=\"240\"", SaveToString(gc));

            gc.Serializer.Content = SerializationContent.Appearance;
            string appearance = SaveToString(gc);
            Assert.Contains("Name=\"Speed\"", appearance);
            Assert.DoesNotContain("Minimum=", appearance);
            // Switching to binary and back to XML leaves the Appearance filter in place, so
            // Minimum stays out.
            gc.Serializer.Format = SerializationFormat.Binary;
            gc.Serializer.Format = SerializationFormat.Xml;
            Assert.DoesNotContain("Minimum=", SaveToString(gc));
            // A class name with an empty property part is rejected only when saving.
            gc.Serializer.SerializableContent = "CircularScale.";
            Assert.Throws<ArgumentException>(() => SaveToString(gc));
        }

        [Fact]
        public void WrongNameOrIndexFailsAsEachCollectionSays()
        {
            var gc = Build();
            // An unknown name gives null, not an exception.
            Assert.Null(gc.CircularGauges["Nope"]);
            Assert.Null(gc.Labels["Nope"]);
            // A double index that is not a whole number is refused with ArgumentException.
            Assert.Throws<ArgumentException>(() => gc.CircularGauges[1.5]);
            Assert.Throws<ArgumentOutOfRangeException>(() => gc.LinearGauges[3]);
            // A long index past the end gives ArgumentException, whereas an int past the end gives
            // ArgumentOutOfRangeException.
            Assert.Throws<ArgumentException>(() => gc.StateIndicators["Oil"].States[2L]);
            var e = Assert.Throws<ArgumentException>(() => gc.Values[2.0]);
            Assert.False(string.IsNullOrEmpty(e.Message));
            // Through IList, adding an element of the wrong kind to a collection is refused.
            Assert.Throws<ArgumentException>(() => ((System.Collections.IList)gc.CircularGauges[0].Scales).Add(new CircularPointer()));
            // Setting by index replaces the element there.
            gc.StateIndicators["Oil"].States[0] = new State();
            gc.NumericIndicators[0] = new NumericIndicator();
            gc.Labels[0] = new GaugeLabel();
            gc.Images[0] = new GaugeImage();
            // Each replacement keeps the count unchanged.
            Assert.Equal(new[] { 2, 1, 1, 1 }, new[] { gc.StateIndicators["Oil"].States.Count, gc.NumericIndicators.Count, gc.Labels.Count, gc.Images.Count });
        }

        [Fact]
        public void UnnamedElementsTakeTheCollectionsDefaultNames()
        {
            var gc = new GaugeContainer();
            gc.Labels.Add(new GaugeLabel());
            gc.Labels.Add(new GaugeLabel());
            gc.CircularGauges.Add(new CircularGauge());
            gc.CircularGauges.Add(new CircularGauge());
            var si = gc.StateIndicators.Add("S");
            si.States.Add(new State());
            si.States.Add(new State());

            // The first label takes the bare base name and the second gets a 1 after it.
            Assert.Equal(new[] { "Label", "Label1" }, new[] { gc.Labels[0].Name, gc.Labels[1].Name });
            // The first circular gauge is named Default, unlike the labels.
            Assert.Equal(new[] { "Default", "CircularGauge1" }, new[] { gc.CircularGauges[0].Name, gc.CircularGauges[1].Name });
            Assert.NotEqual(si.States[0].Name, si.States[1].Name);
            Assert.NotEmpty(si.States[1].Name);
        }

        [Fact]
        public void StateIsTheFirstWhoseRangeHoldsTheValue()
        {
            var si = new StateIndicator();
            var a = si.States.Add("A"); a.StartValue = 0; a.EndValue = 10;
            // B's start is above its end, yet 15 still counts as inside it.
            var b = si.States.Add("B"); b.StartValue = 20; b.EndValue = 10;
            // 10 is the end of A and also an end of B; the first state in the list, A, wins.
            si.Value = 10;
            Assert.Same(a, si.GetCurrentState());
            si.Value = 15;
            Assert.Same(b, si.GetCurrentState());
            si.Value = 25;
            // A value in no range gives null.
            Assert.Null(si.GetCurrentState());
        }

        [Fact]
        public void ValueChangesRepaintAtTheRefreshRate()
        {
            var form = new Form();
            var gc = Build();
            form.Controls.Add(gc);
            form.Show();
            // Lets the form's first paint happen before the count starts.
            Application.DoEvents();
            gc.RefreshRate = 5;
            int invalidated = 0;
            gc.Invalidated += (s, e) => invalidated++;
            // The wait takes the container past one refresh period, so the next change repaints at
            // once.
            System.Threading.Thread.Sleep(250);

            gc.CircularGauges["Speed"].Pointers["Needle"].Value = 1;
            gc.NumericIndicators["Rpm"].Value = 2;
            // The second change comes straight after the first, so it is held back and only the
            // first has invalidated.
            Assert.Equal(1, invalidated);
            var until = DateTime.Now.AddMilliseconds(600);
            // Pumping messages lets the held-back repaint run, adding exactly one more
            // invalidation.
            while (DateTime.Now < until)
                Application.DoEvents();
            Assert.Equal(2, invalidated);
            form.Close();
        }
    }
}
