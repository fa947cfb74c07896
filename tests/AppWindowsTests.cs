/*
 * The tests open frmMain through App.NewMain and drive the gauge dialog, gauge windows, graph and
 * Window menu through clicks, with private handlers called by reflection. A dialog that blocks the
 * click that opened it is handled by a WinForms Timer started before the click: its tick runs
 * inside that dialog's message loop and stops itself first so that it acts only once. The fixture
 * places the BlueData template that every gauge test binds to. After each test, Dispose closes
 * every open form and empties the global gauge and graph lists, so that the next test's Single()
 * finds only its own window.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Dundas.Gauges.WinControl;
using EvteTo;
using Xunit;

namespace Tests
{
    // The gauge templates beside the program (the runner's folder) and the layouts folder, as the build makes them.
    public sealed class WindowsFixture : IDisposable
    {
        /// <summary>
        /// Holds only the folders this fixture created, so that Dispose leaves folders that were
        /// already there.
        /// </summary>
        private readonly List<string> made = new List<string>();

        public WindowsFixture()
        {
            foreach (string dir in new[] { "GaugeTemplates", "GaugeLayouts" })
                if (!Directory.Exists(App.Path(dir)))
                {
                    Directory.CreateDirectory(App.Path(dir));
                    made.Add(App.Path(dir));
                }
            // The copy overwrites, so a template changed by an earlier run is replaced by the one
            // from the build.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GaugeTemplates", "BlueData.xml"), App.Path("GaugeTemplates", "BlueData.xml"), true);
        }

        public void Dispose()
        {
            foreach (string dir in made) Directory.Delete(dir, true);
        }
    }

    // One test per job of the gauge windows, the graph and the Window menu, through frmMain's menus.
    [Collection("App")]
    public class AppWindowsTests : IClassFixture<WindowsFixture>, IDisposable
    {
        /// <summary>
        /// xunit makes a new instance for each test and disposes it afterwards. ToList takes a copy
        /// first because disposing a form changes Application.OpenForms.
        /// </summary>
        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) form.Dispose();
            EvteTo.Globals.lstGauges.Clear();
            EvteTo.Globals.lstGraphs.Clear();
        }

        /// <summary>
        /// Walks depth first and lists each control before its children, so controls deep inside a
        /// dialog can be found by type.
        /// </summary>
        static List<Control> Controls(Control c) => c.Controls.Cast<Control>().SelectMany(child => new[] { child }.Concat(Controls(child))).ToList();

        /// <summary>
        /// Single throws when no item or more than one item has the text, so a renamed menu entry
        /// fails the test at this point.
        /// </summary>
        static MenuItem Item(Menu menu, string text) => menu.MenuItems.Cast<MenuItem>().Single(m => m.Text == text);

        // Gauges > Add / Edit Gauges: inside the dialog, binds the needle to Engine Speed and the digits to
        // Coolant Temp on the preview, then Create New Widget.
        static void AddWidget(frmMain f, Action<frmAddNew> check = null)
        {
            // Stays null unless the tick has run. The code relies on cmdAddGauge's click returning
            // only after the dialog closes; otherwise Dispose at the end would hit null.
            frmAddNew dialog = null;
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                timer.Stop();
                dialog = Application.OpenForms.OfType<frmAddNew>().Single();
                // The outer item is named after a gauge and its pointer, and its sub-items are the
                // data items that can be bound to it.
                Item(Item(dialog.ContextMenu1, "Gauge: BlueData / Pointer: Needle"), "Engine Speed").PerformClick();
                Item(Item(dialog.ContextMenu1, "Numeric Indicator: Digits"), "Coolant Temp").PerformClick();
                // Runs before Create New Widget, so anything the check changes on the preview is
                // carried into the new window.
                check?.Invoke(dialog);
                dialog.cmdAdd.PerformClick();
                dialog.Close();
            };
            timer.Start();
            f.cmdAddGauge.PerformClick();
            timer.Dispose();
            // A form shown as a dialog is not disposed when it closes, so it is disposed here.
            dialog.Dispose();
        }

        [Fact]
        public void AddEditGaugesPreviewsBlueDataAndItsMenuBindsAndRescales()
        {
            frmMain f = App.NewMain();
            string[] listed = null;
            double[] scale = null;
            bool cleared = false;
            AddWidget(f, d =>
            {
                // The current text is appended last, so the template list and the selected
                // template can be checked apart.
                listed = d.cboTemplates.Items.Cast<string>().Concat(new[] { d.cboTemplates.Text }).ToArray();
                CircularScale s = d.GaugeContainer1.CircularGauges["BlueData"].Scales[0];
                scale = new[] { s.Minimum, s.Maximum };
                MenuItem needle = Item(d.ContextMenu1, "Gauge: BlueData / Pointer: Needle");
                // This happens before Create New Widget, so the widget from this test has no
                // needle binding; the test checks the menu state only.
                Item(needle, "Engine Speed").PerformClick(); // a click on the checked item clears it
                cleared = !needle.MenuItems.Cast<MenuItem>().Any(m => m.Checked);
            });
            Assert.Contains("BlueData", listed.Take(listed.Length - 1));
            Assert.Equal("BlueData", listed.Last());
            // After the needle is bound to Engine Speed, the preview's scale runs from 0 to 8000.
            Assert.Equal(new[] { 0d, 8000d }, scale);
            Assert.True(cleared);
        }

        [Fact]
        public void CreateNewWidgetOpensAGaugeWindowThatFollowsTheLoggedDataDragsAndCloses()
        {
            frmMain f = App.NewMain();
            AddWidget(f);
            frmGauge g = EvteTo.Globals.lstGauges.Cast<frmGauge>().Single();
            Assert.True(g.Visible);
            // With no actions, logging stops on the first timer pass after a row is logged; the
            // needle and digits then show that row's RPM and coolant values.
            App.WhileLogging(f);
            Assert.Equal(3000, g.GaugeContainer1.CircularGauges["BlueData"].Pointers["Needle"].Value);
            Assert.Equal(122, g.GaugeContainer1.NumericIndicators["Digits"].Value);

            System.Drawing.Point at = g.Location;
            // A press at (10,10) and a move to (25,12) should move the window by the difference,
            // (15,2).
            App.Call(g, "GaugeContainer1_MouseDown", g, new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
            App.Call(g, "GaugeContainer1_MouseMove", g, new MouseEventArgs(MouseButtons.Left, 0, 25, 12, 0));
            App.Call(g, "GaugeContainer1_MouseUp", g, new MouseEventArgs(MouseButtons.Left, 1, 25, 12, 0));
            Assert.Equal(new System.Drawing.Point(at.X + 15, at.Y + 2), g.Location);

            // Closing through the window's own menu must dispose it and also remove it from the
            // global list.
            g.mnuCloseGauge.PerformClick();
            Assert.True(g.IsDisposed);
            Assert.Empty(EvteTo.Globals.lstGauges);
        }

        [Fact]
        public void CreateNewTemplateOpensTheWizardOnThePreviewAndSavesTheTemplateUnderItsName()
        {
            // A file left from an earlier run would let the File.Exists check pass without the
            // wizard saving anything.
            File.Delete(App.Path("GaugeTemplates", "WizardMade.xml"));
            frmMain f = App.NewMain();
            // The dialog is shown without blocking, with frmMain as owner, so the link handler can
            // be called directly and the wizard it opens found afterwards.
            frmAddNew dialog = new frmAddNew { Owner = f };
            dialog.Show();
            App.Call(dialog, "cmdCreateNewTemplate_LinkClicked", dialog, null);
            Dundas.Gauges.Wizard.DundasGaugeWizardForm wizard = Application.OpenForms.OfType<Dundas.Gauges.Wizard.DundasGaugeWizardForm>().Single();
            // The save dialog that the closed wizard opens takes the name typed into it.
            Timer type = new Timer { Interval = 500 };
            // Closing the wizard opens a blocking save dialog, so this tick, due 500 ms later,
            // fills it in from inside that dialog's loop.
            type.Tick += (s, e) =>
            {
                type.Stop();
                List<Control> controls = Controls(Application.OpenForms.Cast<Form>().Single(d => d.Text == "Save Gauge Template As..."));
                // The editable combo is the name box; the Save button is matched with its mnemonic
                // '&' removed.
                controls.OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = "WizardMade";
                controls.OfType<Button>().Single(b => b.Text.Replace("&", "") == "Save").PerformClick();
            };
            type.Start();
            wizard.Close();
            Assert.True(File.Exists(App.Path("GaugeTemplates", "WizardMade.xml")));
            // After saving, the dialog should select the new template and show its gauge, with a
            // scale, on the preview.
            Assert.Equal("WizardMade", dialog.cboTemplates.Text);
            Assert.Contains(dialog.GaugeContainer1.CircularGauges.Cast<CircularGauge>(), c => c.Scales.Count > 0);
            File.Delete(App.Path("GaugeTemplates", "WizardMade.xml"));
        }

        [Fact]
        public void SaveGaugeLayoutThenLoadGaugeLayoutReopensTheWindowsWithTheirPlaceSizeAndBindings()
        {
            frmMain f = App.NewMain();
            AddWidget(f);
            frmGauge saved = EvteTo.Globals.lstGauges.Cast<frmGauge>().Single();
            // A position that the new window would not get by chance, so that comparing bounds
            // shows it was saved.
            saved.Location = new System.Drawing.Point(120, 90);
            string file = Path.GetTempFileName();
            // The layout file is pointed at a temporary path so that the save menu writes there.
            App.Set(f, "m_sWidgetLayoutFile", file);
            f.mnuSaveLayout.PerformClick();

            // Loading must dispose the open gauge window and open a new one.
            App.Call(f, "LoadWidgetLayout", file);
            frmGauge loaded = EvteTo.Globals.lstGauges.Cast<frmGauge>().Single();
            Assert.NotSame(saved, loaded);
            Assert.True(saved.IsDisposed && loaded.Visible);
            Assert.Equal(saved.Bounds, loaded.Bounds);
            Assert.Equal(saved.GaugeTemplateFileName, loaded.GaugeTemplateFileName);
            // Each binding is compared as one string of key, gauge name and maximum, in list
            // order.
            Assert.Equal(saved.DataRequestItems.Cast<EvteTo.Globals.GaugeDataItem>().Select(d => d.DataKey + d.GaugeName + d.Max),
                loaded.DataRequestItems.Cast<EvteTo.Globals.GaugeDataItem>().Select(d => d.DataKey + d.GaugeName + d.Max));
            // The rescale from the binding is applied again on load, not just the saved binding.
            Assert.Equal(8000, loaded.GaugeContainer1.CircularGauges["BlueData"].Scales[0].Maximum);
            File.Delete(file);
        }

        [Fact]
        public void DisplayRealTimeGraphDrawsTheCheckedItemsOfEachLoggedRow()
        {
            frmMain f = App.NewMain();
            f.cmdRealTimeGraph.PerformClick();
            frmChart chart = EvteTo.Globals.lstGraphs.Cast<frmChart>().Last();
            // The graph takes the checked list items in list order. Coolant's minimum of -40 is
            // carried with it.
            Assert.Equal(new[] { "Coolant", "RPM", "TPS", "Airflow" }, chart.ChartDataItems.Select(c => c.DataKey));
            Assert.Equal(-40, chart.ChartDataItems[0].Min);
            App.WhileLogging(f);
            List<List<double>> values = (List<List<double>>)App.Get(chart, "SeriesValues");
            // Each series is the list of values for one item; the last entries of the first two
            // must match the logged coolant and RPM.
            Assert.Equal(new[] { 122d, 3000d }, new[] { values[0].Last(), values[1].Last() });
            chart.Close();
            // Closing the chart must remove it from the global graph list.
            Assert.DoesNotContain(chart, EvteTo.Globals.lstGraphs.Cast<frmChart>());
        }

        [Fact]
        public void WindowMenuAndItsHotKeysShowAndHideEvteToTheGaugesAndTheGraphs()
        {
            frmMain f = App.NewMain();
            AddWidget(f);
            f.cmdRealTimeGraph.PerformClick();
            frmGauge g = EvteTo.Globals.lstGauges.Cast<frmGauge>().Single();
            frmChart chart = EvteTo.Globals.lstGraphs.Cast<frmChart>().Last();
            f.mnuShowHideGauges.PerformClick();
            Assert.False(g.Visible);
            f.mnuShowHideGraphs.PerformClick();
            Assert.False(chart.Visible);

            // Where the system registered them, WM_HOTKEY carries the hot key's id (the atom GlobalAddAtom gave).
            var hotKeys = (Dictionary<short, string>)App.Get(f, "HotKeyNames");
            // The test puts its own ids into the name table, so that WndProc can map them to
            // actions.
            hotKeys[unchecked((short)0xC002)] = "SHOWHIDEGAUGES";
            hotKeys[unchecked((short)0xC003)] = "SHOWHIDEGRAPHS";
            // Only 0xC002 is both set above and sent here, so the gauges are shown again. 0xC003
            // is never sent, so the graph stays hidden.
            foreach (int id in new[] { 0xC002, 0xC004 })
                App.Call(f, "WndProc", Message.Create(f.Handle, 786, (IntPtr)id, IntPtr.Zero));
            Assert.True(g.Visible);
            Assert.False(chart.Visible);
        }

        // Rules the bindings rest on: each pointer and indicator has its own sub-menu, keyed by the gauge's and
        // pointer's names; an item binds under the list's key (its Tag) and rescales the gauge from GaugeMin/GaugeMax.
        [Fact]
        public void TheGaugeWindowsMenuRebindsByTheItemsKeyAndRescalesFromItsGaugeMinAndMax()
        {
            frmMain f = App.NewMain();
            AddWidget(f);
            frmGauge g = EvteTo.Globals.lstGauges.Cast<frmGauge>().Single();
            MenuItem needle = Item(g.ContextMenu1, "Gauge: BlueData / Pointer: Needle");
            // A new widget starts with the binding chosen in the dialog: Engine Speed only.
            Assert.Equal(new[] { "Engine Speed" }, needle.MenuItems.Cast<MenuItem>().Where(m => m.Checked).Select(m => m.Text));
            Item(needle, "Coolant Temp").PerformClick();
            Item(needle, "Vehicle Speed").PerformClick();
            // Checking another item clears the one checked before, so each pointer keeps a single
            // binding.
            Assert.Single(needle.MenuItems.Cast<MenuItem>(), m => m.Checked);
            var bound = g.DataRequestItems.Cast<EvteTo.Globals.GaugeDataItem>().ToArray();
            // The bound keys, Speed and Coolant, differ from the menu texts: binding uses the
            // item's Tag, not its text.
            Assert.Equal(new[] { "BlueData/Needle=Speed", "Digits/Digits=Coolant" }, bound.Select(d => d.GaugeName + "/" + d.GaugePointerName + "=" + d.DataKey));
            CircularScale scale = g.GaugeContainer1.CircularGauges["BlueData"].Scales[0];
            // Rebinding to Vehicle Speed rescales the gauge to 0 to 160, from that item's gauge
            // limits, in place of the earlier 0 to 8000.
            Assert.Equal(new[] { 0d, 160d }, new[] { scale.Minimum, scale.Maximum });
            Assert.Equal(new[] { -40d, 260d }, new[] { bound[1].Min, bound[1].Max });
            Item(needle, "Vehicle Speed").PerformClick(); // a click on the checked item unbinds the pointer
            Assert.DoesNotContain(g.DataRequestItems.Cast<EvteTo.Globals.GaugeDataItem>(), d => d.GaugePointerName == "Needle");
        }
    }
}
