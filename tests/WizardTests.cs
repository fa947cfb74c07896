/*
 * xUnit tests that drive the gauge wizard form through reflection, reaching its private fields and
 * handlers with the Get and Call helpers. Open builds the form, optionally on a host
 * GaugeContainer, and shows it; Preview and Page then read the container the wizard edits and the
 * step page currently shown. Tests move between steps with NavigateGaugeWizard or the step tabs,
 * edit page controls, the preview or the element browser, and check that the preview, the page and
 * the host agree. The last test checks calculated values and binding on the gauge model without
 * opening the form.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;
using Dundas.Gauges.WinControl;
using Dundas.Gauges.Wizard;
using Xunit;

namespace Tests
{
    public class WizardTests
    {
        /// <summary>
        /// Protected members count as NonPublic, so these flags also find Control.OnMouseDown and
        /// similar, which the tests invoke directly.
        /// </summary>
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// GetField with NonPublic does not return private fields declared on a base class, so the
        /// loop climbs from the runtime type until some level has the field. If no level has it, t
        /// becomes null and the next lookup throws, which fails the test.
        /// </summary>
        static object Get(object o, string field)
        {
            Type t = o.GetType();
            while (t.GetField(field, Private) == null)
                t = t.BaseType;
            return t.GetField(field, Private).GetValue(o);
        }

        /// <summary>
        /// DeclaredOnly matches only a method declared on the current level, so the walk starts at
        /// the runtime type and stops at the first class that declares the handler. Arguments go to
        /// Invoke unchanged, and any return value is discarded.
        /// </summary>
        static void Call(object o, string method, params object[] args)
        {
            Type t = o.GetType();
            while (t.GetMethod(method, Private | BindingFlags.DeclaredOnly) == null)
                t = t.BaseType;
            t.GetMethod(method, Private | BindingFlags.DeclaredOnly).Invoke(o, args);
        }

        /// <summary>
        /// Both lookups go through typeof(AlriTorForm), so the fields must be declared on
        /// AlriTorForm itself. Page is re-read after each navigation because the shown page control
        /// changes with the step.
        /// </summary>
        static GaugeContainer Preview(AlriTorForm f) { return (GaugeContainer)typeof(AlriTorForm).GetField("gaugeContainer", Private).GetValue(f); }
        static UserControl Page(AlriTorForm f) { return (UserControl)typeof(AlriTorForm).GetField("_extendedTabControlWizard", Private).GetValue(f); }

        /// <summary>
        /// SetGaugeControl runs before Show, so the preview starts from the host's design. DoEvents
        /// lets the load handlers run so that pages and preview exist before a test reads them. The
        /// caller disposes the form through using.
        /// </summary>
        static AlriTorForm Open(GaugeContainer host)
        {
            var f = new DundasGaugeWizardForm();
            if (host != null)
                f.SetGaugeControl(host, true);
            f.Show();
            Application.DoEvents();
            return f;
        }

        /// <summary>
        /// One linear gauge "Tank" with scale "Main"; tests compare Main's Maximum to see which
        /// design the wizard or host holds.
        /// </summary>
        static GaugeContainer Host(double maximum)
        {
            var host = new GaugeContainer();
            host.LinearGauges.Add("Tank").Scales.Add("Main").Maximum = maximum;
            return host;
        }

        [Fact]
        public void OpensOnItsOwnDefaultGaugeOrOnTheHostDesign()
        {
            // Without a host the preview gets its own circular gauge "Default", and the first page
            // is the gauges step.
            using (var f = Open(null))
            {
                Assert.NotNull(Preview(f).CircularGauges["Default"]);
                Assert.IsType<StepGauges>(Page(f));
            }
            // With a host the preview takes the host's design instead: no circular gauges, and
            // Tank keeps Maximum 80.
            using (var f = Open(Host(80)))
            {
                Assert.Empty(Preview(f).CircularGauges);
                Assert.Equal(80, Preview(f).LinearGauges["Tank"].Scales["Main"].Maximum);
            }
        }

        // The step Tags StepPage1..10 open the pages in step order; each page's tabs open
        // the other pages of its step.
        [Fact]
        public void NextWalksTheTenStepsAndTabsOpenTheStepsPages()
        {
            // Expected page type names in step order. The loop checks the current page and then
            // presses Next, so after the tenth check Next is pressed once more without an
            // assertion.
            string[] steps = { "StepGauges", "StepScales", "StepScaleTickMarks", "StepRanges", "StepPointers",
                "StepKnobs", "StepLabels", "StepNumericIndicators", "StepStateIndicators", "StepInputValues" };
            using (var f = Open(null))
            {
                foreach (string step in steps)
                {
                    Assert.Equal(step, Page(f).GetType().Name);
                    Call(f, "NavigateGaugeWizard", true);
                }
                // Opens the step behind _button9; its third sub-step button then shows the pointer
                // input-behaviour page.
                Call(f, "TabSelected_MouseDown", Get(f, "_button9"), EventArgs.Empty);
                Button3D[] tabs = (Button3D[])Get(f, "_substepButtons");
                Call(f, "TabSelected_Click", tabs[2], EventArgs.Empty);
                Assert.IsType<StepPointersInputBehavior>(Page(f));
            }
        }

        // Next and Previous leave the preview box 5 px under the element panel, at the same top and height.
        [Fact]
        public void StepChangesLeaveThePreviewBoxInPlace()
        {
            using (var f = Open(null))
            {
                Control box = (Control)Get(f, "_gaugeControlBorders");
                System.Drawing.Rectangle first = box.Bounds;
                // Six Next presses followed by six Previous presses return to the first step, so
                // the box must end with the bounds it had at the start.
                for (int i = 0; i < 12; i++)
                    Call(f, "NavigateGaugeWizard", i < 6);
                Assert.Equal(first, box.Bounds);
                Assert.Equal(((Control)Get(f, "elemBrowserPanel")).Bottom + 5, box.Top);
            }
        }

        [Fact]
        public void ScalePageEditShowsInThePreviewAtOnce()
        {
            using (var f = Open(null))
            {
                // One Next reaches the scale page, where the selection holds the scale being
                // edited.
                Call(f, "NavigateGaugeWizard", true);
                ScaleBase scale = (ScaleBase)f._selectableElements[0];
                SpinTextBox maximum = (SpinTextBox)Get(Page(f), "linearMaximum");
                maximum.Value = 180;
                // The selected element is the preview's own Default scale, so the spin box edit
                // reached the preview without any Apply.
                Assert.Same(Preview(f).CircularGauges["Default"].Scales["Default"], scale);
                Assert.Equal(180, scale.Maximum);

                // The upper arrow of the spin box raises the value, the lower one lowers it.
                Control arrows = (Control)Get(maximum, "vScrollBarSpin");
                // Lets the spin box's scroll bar finish its layout before its arrows are pressed.
                Application.DoEvents();
                MethodInfo press = typeof(Control).GetMethod("OnMouseDown", Private), release = typeof(Control).GetMethod("OnMouseUp", Private);
                // y = 2 hits the upper arrow and Height - 2 the lower one. The expected values
                // show a step of 10: 180 rises to 190, then 190 falls back to 180.
                foreach (int y in new[] { 2, arrows.Height - 2 })
                {
                    press.Invoke(arrows, new object[] { new MouseEventArgs(MouseButtons.Left, 1, arrows.Width / 2, y, 0) });
                    release.Invoke(arrows, new object[] { new MouseEventArgs(MouseButtons.Left, 1, arrows.Width / 2, y, 0) });
                    Assert.Equal(y == 2 ? 190 : 180, scale.Maximum);
                }
            }
        }

        // The range page shows the range's own start value, also one above 100.
        [Fact]
        public void RangePageShowsTheRangesOwnStartValue()
        {
            // Maximum 300 leaves room for a range from 150 to 250 on scale Main.
            GaugeContainer host = Host(300);
            LinearRange high = host.LinearGauges["Tank"].Ranges.Add("High");
            high.ScaleName = "Main";
            high.StartValue = 150;
            high.EndValue = 250;
            using (var f = Open(host))
            {
                // Next is pressed until the ranges page is shown.
                while (!(Page(f) is StepRanges))
                    Call(f, "NavigateGaugeWizard", true);
                Assert.Equal(150, ((SpinTextBox)Get(Page(f), "textEditStartValue")).Value);
                Assert.Equal(150, Preview(f).LinearGauges["Tank"].Ranges["High"].StartValue);
            }
        }

        // Clicking the preview selects the element under the mouse when it is of the page's type.
        [Fact]
        public void ClickOnThePreviewSelectsTheElementOfThePagesType()
        {
            using (var f = Open(null))
            {
                GaugeContainer preview = Preview(f);
                // Opens the step behind _button9. The selection is then cleared so that the scan
                // stops at the first click that selects something.
                Call(f, "TabSelected_MouseDown", Get(f, "_button9"), EventArgs.Empty);
                f._selectableElements.Clear();
                // Clicks every second pixel, column by column, through the overlay mouse-down
                // handler. Exactly one element, the first pointer of the first gauge, must end up
                // selected.
                for (int x = 0; x < preview.Width && f._selectableElements.Count == 0; x += 2)
                    for (int y = 0; y < preview.Height && f._selectableElements.Count == 0; y += 2)
                        Call(f, "_gaugeContainer_MouseDownByOverlay", preview, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
                Assert.Same(preview.CircularGauges[0].Pointers[0], Assert.Single(f._selectableElements));
            }
        }

        // On the gauge, label, numeric indicator and state indicator pages, pressing the element
        // in the preview and moving the mouse drags it.
        [Fact]
        public void PressAndMoveInThePreviewDragsTheElementOfThePage()
        {
            using (var f = Open(null))
            {
                GaugeContainer preview = Preview(f);
                CircularGauge gauge = preview.CircularGauges[0];
                NumericIndicator digits = preview.NumericIndicators.Add("Digits");
                StateIndicator lamp = preview.StateIndicators.Add("Lamp");
                GaugeLabel title = preview.Labels.Add("Title");
                // The new elements get separate spots, digits at (2,30), lamp at (80,2) and title
                // at (2,80), so that each can be hit on its own.
                digits.Location.X = lamp.Location.Y = title.Location.X = 2;
                title.Location.Y = 80;
                digits.Location.Y = 30;
                lamp.Location.X = 80;
                // Each entry pairs a step page with the element it should drag and that element's
                // Location. p.at is read again after the drag to see its X grow.
                var pages = new (string page, NamedElement element, GaugeLocation at)[] {
                    ("StepGauges", gauge, gauge.Location), ("StepLabels", title, title.Location),
                    ("StepNumericIndicators", digits, digits.Location),
                    ("StepStateIndicators", lamp, lamp.Location) };
                MethodInfo[] mouse = { typeof(Control).GetMethod("OnMouseDown", Private),
                    typeof(Control).GetMethod("OnMouseMove", Private), typeof(Control).GetMethod("OnMouseUp", Private) };
                foreach (var p in pages)
                {
                    while (Page(f).GetType().Name != p.page)
                        Call(f, "NavigateGaugeWizard", true);
                    // Refresh draws the preview so that HitTest sees the current layout.
                    preview.Refresh();
                    int x = 0, y = 0;
                    // Walks pixels by a linear index: x = i % Width and y = i / Width. Starting at
                    // Width + 1 skips row 0; with a width of 200, i = 201 gives (1,1) and i = 204
                    // gives (4,1). The scan breaks on the first pixel whose hit object is the
                    // element.
                    for (int i = preview.Width + 1; i < preview.Width * preview.Height; i += 3)
                        if (preview.HitTest(x = i % preview.Width, y = i / preview.Width).Object == p.element)
                            break;
                    float before = p.at.X;
                    // Press on the element, move 20 px right with the left button held, then
                    // release there. The page name is the assertion message, so a failure shows
                    // which page did not drag.
                    mouse[0].Invoke(preview, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
                    mouse[1].Invoke(preview, new object[] { new MouseEventArgs(MouseButtons.Left, 0, x + 20, y, 0) });
                    mouse[2].Invoke(preview, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x + 20, y, 0) });
                    Assert.True(p.at.X > before, p.page);
                }
            }
        }

        // A scale with its own interval shows it after a scale in automatic mode was shown.
        [Fact]
        public void ScalePageShowsACustomInterval()
        {
            using (var f = Open(null))
            {
                // On the scale page the default scale is shown first; a second scale with its own
                // interval of 20 is then selected through SelectItems.
                Call(f, "NavigateGaugeWizard", true);
                ScaleBase custom = Preview(f).CircularGauges[0].Scales.Add("Custom");
                custom.Interval = 20;
                f.SelectItems(new ArrayList { custom });
                Assert.Equal(20, ((SpinTextBox)Get(Page(f), "linearInterval")).Value);
            }
        }

        // The states page shows the selected indicator's own fill, and showing a state with a
        // hatch after one with a gradient keeps its hatch; the indicator page shows the parent.
        [Fact]
        public void StateIndicatorPagesShowTheirValuesAndKeepThem()
        {
            using (var f = Open(null))
            {
                StateIndicator lamp = Preview(f).StateIndicators.Add("Lamp");
                StateIndicator oil = Preview(f).StateIndicators.Add("Oil");
                // Lamp gets a parent and a centre gradient, and oil a different gradient. State
                // Warm has a gradient and Hot a Cross hatch, so showing one state after the other
                // can be checked for carried-over fill.
                lamp.Parent = "CircularGauges.Default";
                lamp.FillGradientType = GradientType.Center;
                oil.FillGradientType = GradientType.TopBottom;
                lamp.States.Add("Warm").FillGradientType = GradientType.LeftRight;
                State hot = lamp.States.Add("Hot");
                hot.FillHatchStyle = GaugeHatchStyle.Cross;
                // On the step behind _button7, the parent combo shows lamp's parent.
                Call(f, "TabSelected_MouseDown", Get(f, "_button7"), EventArgs.Empty);
                Assert.Equal("CircularGauges.Default", ((ComboBox)Get(Page(f), "comboBoxStateIndicatorParent")).SelectedItem);
                // The second sub-step button opens the states page. Selecting the second and then
                // the third list item shows one state after another, and Hot must keep its Cross
                // hatch.
                Call(f, "TabSelected_Click", ((Button3D[])Get(f, "_substepButtons"))[1], EventArgs.Empty);
                ListView states = (ListView)Get(Page(f), "m_StateIndicatorListView");
                states.Items[1].Selected = true;
                states.Items[2].Selected = true;
                Assert.Equal(GaugeHatchStyle.Cross, hot.FillHatchStyle);
                f.SelectItems(new ArrayList { oil });
                // The combo index equals the enum value, so its items follow GradientType order.
                Assert.Equal((int)GradientType.TopBottom, ((ComboBox)Get(Page(f), "m_GradientTypeCombo")).SelectedIndex);
            }
        }

        // New adds an element under the collection's next free name; renaming selects it.
        [Fact]
        public void BrowserAddsWithNewNameAndRenames()
        {
            using (var f = Open(null))
            {
                object browser = Get(f, "elemBrowser");
                TreeView tree = (TreeView)Get(browser, "elementTreeView");
                // ShowBrowser lists the preview's gauges; with Default already present, New adds
                // the second gauge, named CircularGauge1 and holding one scale.
                browser.GetType().GetMethod("ShowBrowser").Invoke(browser, new object[] { Preview(f), typeof(GaugeBase), null });
                tree.SelectedNode = tree.Nodes[0];
                Call(browser, "linkLabelNew_LinkClicked", null, null);
                CircularGauge added = Preview(f).CircularGauges[1];
                Assert.Equal("CircularGauge1", added.Name);
                Assert.Single(added.Scales);

                // Calls the label-edit handler directly with the new text. The rename must also
                // make the renamed gauge the only selected element.
                Call(browser, "elementTreeView_AfterLabelEdit", tree, new NodeLabelEditEventArgs(tree.SelectedNode, "Boost"));
                Assert.Equal("Boost", added.Name);
                Assert.Same(added, Assert.Single(f._selectableElements));
            }
        }

        // Delete on the "each of them" node removes every element of the group, and their nodes.
        [Fact]
        public void BrowserDeletesEveryElementOfAGroup()
        {
            using (var f = Open(null))
            {
                // Next to the scale page. Adding Second gives the Default gauge two scales, so its
                // group node holds both.
                Call(f, "NavigateGaugeWizard", true);
                CircularGauge gauge = Preview(f).CircularGauges[0];
                gauge.Scales.Add("Second");
                object browser = Get(f, "elemBrowser");
                TreeView tree = (TreeView)Get(browser, "elementTreeView");
                browser.GetType().GetMethod("ShowBrowser").Invoke(browser, new object[] { Preview(f), typeof(ScaleBase), null });
                // The node three levels down is the group node; its Tag is an ArrayList of the
                // group's elements rather than a single element.
                tree.SelectedNode = tree.Nodes[0].Nodes[0].Nodes[0];
                Assert.IsType<ArrayList>(tree.SelectedNode.Tag);
                // Answers the delete confirmation box by pressing Yes.
                DesignTests.OnModal(m => ((Button)DesignTests.Find(m, c => c.Text == "Yes")).PerformClick());
                Call(browser, "linkLabelDelete_LinkClicked", null, null);
                // Both scales and all nodes under the gauge's level go.
                Assert.Empty(gauge.Scales);
                Assert.Empty(tree.Nodes[0].Nodes[0].Nodes);
            }
        }

        // A name another gauge holds, an empty one or one with a '.' is refused with the browser's
        // message, and the gauge keeps its name.
        [Fact]
        public void BrowserRefusesATakenEmptyOrBadName()
        {
            using (var f = Open(null))
            {
                object browser = Get(f, "elemBrowser");
                TreeView tree = (TreeView)Get(browser, "elementTreeView");
                browser.GetType().GetMethod("ShowBrowser").Invoke(browser, new object[] { Preview(f), typeof(GaugeBase), null });
                tree.SelectedNode = tree.Nodes[0];
                Call(browser, "linkLabelNew_LinkClicked", null, null);
                // For each bad name, the message box's caption is captured and the box closed.
                // BeginEdit, typing into the edit TextBox and EndEdit(false) commit the edit as a
                // user would. Gauge and node must both keep the name CircularGauge1.
                foreach (string name in new[] { "Default", "", "Oil.Temp" })
                {
                    string shown = null;
                    DesignTests.OnModal(m => { shown = m.Text; m.Close(); });
                    tree.SelectedNode.BeginEdit();
                    DesignTests.Find(tree, c => c is TextBox).Text = name;
                    tree.SelectedNode.EndEdit(false);
                    Assert.Equal("Dundas Gauges", shown);
                    Assert.Equal("CircularGauge1", Preview(f).CircularGauges[1].Name);
                    Assert.Equal("CircularGauge1", tree.SelectedNode.Text);
                }
            }
        }

        // Finish and Apply write the design into the host; Cancel after Apply puts the host's
        // design from before back.
        [Fact]
        public void ApplyFinishAndCancelHandTheDesignBack()
        {
            GaugeContainer host = Host(80);
            using (var f = Open(host))
            {
                // Apply copies the preview's 120 into the host; Cancel afterwards restores the 80
                // the host had when the wizard opened.
                Preview(f).LinearGauges["Tank"].Scales["Main"].Maximum = 120;
                Call(f, "SaveButton_Click", null, EventArgs.Empty);
                Assert.Equal(120, host.LinearGauges["Tank"].Scales["Main"].Maximum);
                Call(f, "_closeWithoutSave_Click", null, EventArgs.Empty);
                Assert.Equal(80, host.LinearGauges["Tank"].Scales["Main"].Maximum);
            }
            // A second wizard on the same host, closed with Finish, leaves 150 in the host.
            using (var f = Open(host))
            {
                Preview(f).LinearGauges["Tank"].Scales["Main"].Maximum = 150;
                Call(f, "FinishButton_Click", null, EventArgs.Empty);
                Assert.Equal(150, host.LinearGauges["Tank"].Scales["Main"].Maximum);
            }
        }

        // A calculated value follows its input value over its period; a pointer bound to
        // "Input.Calculated" finds it.
        [Fact]
        public void CalculatedValuesFollowTheirInputAndBindByName()
        {
            var gc = new GaugeContainer();
            var input = new InputValue { Name = "Speed" };
            gc.Values.Add(input);
            // Top keeps the maximum over the last two values. Of 10, 30, 20, 5 these are 20 and 5,
            // so Top is 20. Kmh is 5 × 1.6 + 1 = 9.
            var top = new CalculatedValueMax { Name = "Top", PeriodType = DurationType.Count, Period = 2 };
            var kmh = new CalculatedValueLinear { Name = "Kmh", Multiplier = 1.6, Adder = 1 };
            input.CalculatedValues.Add(top);
            input.CalculatedValues.Add(kmh);
            foreach (double v in new double[] { 10, 30, 20, 5 })
                input.Value = v;
            Assert.Equal(20, top.Value);
            Assert.Equal(9, kmh.Value);

            // The source names the input and then the calculated value. It resolves once the
            // pointer sits in a gauge of the container that holds "Speed".
            var pointer = new CircularPointer { ValueSource = "Speed.Kmh" };
            gc.CircularGauges.Add("Gauge").Pointers.Add(pointer);
            Assert.Same(kmh, pointer.ValueBinding.GetProvider());
        }
    }
}
