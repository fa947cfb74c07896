/*
 * Drives the gauge container's design-time support the way a forms designer would. Components are
 * created on a DesignSurface host, and the tests exercise its designer's defaults and verbs, the
 * wizard, template and reset dialogs, the collection and UI type editors opened from a
 * PropertyGrid, the type converters, and CodeDom serialization through a custom loader. The
 * dialogs are modal, so each test calls OnModal before the call that opens one; a 100 ms timer
 * then finds the new form and runs the test's action on it. Nested OnModal calls inside an action
 * handle any message box or dialog that form opens in turn. An exception inside an action is
 * stored in the static modalFailure and the form is closed so the blocking call returns; Dispose
 * rethrows it when the test ends.
 */
using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Dundas.Gauges.WinControl;
using Microsoft.CSharp;
using Xunit;

namespace Tests
{
    // Dialogs and timers of their own: these run alone, after the other tests.
    [CollectionDefinition("Design", DisableParallelization = true)]
    public class DesignCollection { }

    // A gauge control whose gauge cannot be read, so a template save fails.
    public class BrokenGaugeControl { public object Gauge => throw new IOException("The disk is full."); }

    // The design-time parts driven on the framework's own design host, a DesignSurface, as a forms designer drives them.
    [Collection("Design")]
    public class DesignTests : IDisposable
    {
        // A failure inside a dialog closes it and fails the test when it ends.
        static Exception modalFailure;

        /// <summary>
        /// xunit disposes a fresh instance after each test, so a failure caught inside a dialog
        /// fails the test that caused it. Clearing the field before throwing keeps the same failure
        /// from failing the next test as well.
        /// </summary>
        public void Dispose()
        {
            var failure = modalFailure;
            modalFailure = null;
            if (failure != null) throw failure;
        }

        // A forms designer's loader: an empty Form1 to start from, the generated code kept.
        class Loader : CodeDomDesignerLoader, ITypeResolutionService
        {
            /// <summary>
            /// Flushing the loader calls Write, so Written holds the unit from the last flush and
            /// stays null until one happens.
            /// </summary>
            public CodeCompileUnit Written;
            protected override CodeDomProvider CodeDomProvider => new CSharpCodeProvider();
            /// <summary>
            /// The loader is its own type resolution service and searches the assemblies already
            /// loaded in the domain.
            /// </summary>
            protected override ITypeResolutionService TypeResolutionService => this;
            /// <summary>
            /// Parse gives the designer an empty Form1 that derives from Form, in namespace Demo,
            /// with an empty InitializeComponent. This Form1 becomes the root component that the
            /// tests add controls to.
            /// </summary>
            protected override CodeCompileUnit Parse()
            {
                var form = new CodeTypeDeclaration("Form1");
                form.BaseTypes.Add(typeof(Form));
                form.Members.Add(new CodeMemberMethod { Name = "InitializeComponent" });
                var unit = new CodeCompileUnit();
                unit.Namespaces.Add(new CodeNamespace("Demo") { Types = { form } });
                return unit;
            }
            protected override void Write(CodeCompileUnit unit) => Written = unit;
            public Assembly GetAssembly(AssemblyName name) => Assembly.Load(name);
            public Assembly GetAssembly(AssemblyName name, bool t) => Assembly.Load(name);
            public Type GetType(string name) => GetType(name, false, false);
            public Type GetType(string name, bool t) => GetType(name, t, false);
            /// <summary>
            /// Returns the first assembly's match in GetAssemblies order, or null when no assembly
            /// has the type; the throw-on-error flag is ignored.
            /// </summary>
            public Type GetType(string name, bool t, bool ignoreCase) =>
                AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(name, false, ignoreCase)).FirstOrDefault(x => x != null);
            /// <summary>
            /// ReferenceAssembly does nothing and GetPathOfAssembly answers null.
            /// </summary>
            public void ReferenceAssembly(AssemblyName name) { }
            public string GetPathOfAssembly(AssemblyName name) => null;
        }

        /// <summary>
        /// The surface's IDesignerHost service creates and destroys components and supplies their
        /// designers.
        /// </summary>
        internal static IDesignerHost Host(DesignSurface surface) => (IDesignerHost)surface.GetService(typeof(IDesignerHost));

        // Runs act on the next form (dialog, message box) once it shows.
        internal static void OnModal(Action<Form> act)
        {
            // Counts the visible open forms and the forms they own, so a dialog owned by another
            // form is found too.
            Func<Form[]> shown = () => Application.OpenForms.Cast<Form>().SelectMany(f => f.OwnedForms.Concat(new[] { f })).Where(f => f.Visible).ToArray();
            // before is taken when OnModal is called, so only a form that appears afterwards
            // counts, and a form already showing is never acted on.
            var before = shown();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // The newest form that was not there before is taken; while no such form exists,
                // the tick does nothing and the timer waits for the next tick.
                var form = shown().LastOrDefault(f => !before.Contains(f));
                if (form == null) return;
                // The timer is disposed before act runs, so act runs once even when it opens
                // another modal form and blocks.
                timer.Dispose();
                // On failure the exception is kept for Dispose and the form is closed, so the call
                // that showed the form can return.
                try { act(form); }
                catch (Exception failure) { modalFailure = failure; form.Close(); }
            };
            timer.Start();
        }

        /// <summary>
        /// Depth-first search below parent that tests each child before that child's own children;
        /// parent itself is not tested, and null means no match.
        /// </summary>
        internal static Control Find(Control parent, Func<Control, bool> match)
        {
            foreach (Control c in parent.Controls)
            {
                var found = match(c) ? c : Find(c, match);
                if (found != null) return found;
            }
            return null;
        }

        // A property grid showing the component, as the designer's own grid shows it.
        internal static PropertyGrid Grid(object component)
        {
            // The form hosting the grid stays open, and the tests close it through
            // grid.FindForm().Close().
            var form = new Form();
            var grid = new PropertyGrid { Dock = DockStyle.Fill };
            form.Controls.Add(grid);
            form.Show();
            grid.SelectedObject = component;
            return grid;
        }

        internal static GridItem Item(PropertyGrid grid, params string[] path)
        {
            // Starts from the root of the current selection, then follows path one property name
            // per level.
            GridItem item = grid.SelectedGridItem;
            while (item.Parent != null) item = item.Parent;
            foreach (string label in path)
            {
                item.Expanded = true;
                // The search covers the whole subtree, so a label matches at any depth; a missing
                // label gives null, and any further label then throws.
                item = Find(item, label);
            }
            return item;
        }

        static GridItem Find(GridItem parent, string label)
        {
            foreach (GridItem g in parent.GridItems)
            {
                // Category rows carry no PropertyDescriptor, so they are searched through but
                // never matched.
                var found = g.PropertyDescriptor != null && g.PropertyDescriptor.Name == label ? g : Find(g, label);
                if (found != null) return found;
            }
            return null;
        }

        // The converter the property names (Mono's grid entry for a sited component carries a descriptor without it).
        internal static TypeConverter Converter(object component, GridItem item) => TypeDescriptor.GetProperties(component)[item.PropertyDescriptor.Name].Converter;

        // What the grid's "..." or drop-down button does: the property's editor edits the value with the grid as its service.
        internal static void Edit(PropertyGrid grid, GridItem item)
        {
            // The grid's internal view control, found by its type name, is the service that the
            // item's EditValue opens the editor with.
            var view = Find(grid, c => c.GetType().Name == "PropertyGridView");
            // Invoke blocks while the editor's dialog is open, so the OnModal action registered
            // beforehand runs during this call.
            item.GetType().GetMethod("EditValue", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(item, new object[] { view });
        }

        // The grid's drop-down service, the drop-down handed to act (Mono's grid drops it below the row it had selected before).
        class DropDownService : System.Windows.Forms.Design.IWindowsFormsEditorService
        {
            /// <summary>
            /// Act gets the control the editor drops down and runs synchronously. CloseDropDown
            /// does nothing, so the editor reads the control's state as soon as Act returns.
            /// </summary>
            public Action<Control> Act;
            public void DropDownControl(Control control) => Act(control);
            public void CloseDropDown() { }
            public DialogResult ShowDialog(Form form) => form.ShowDialog();
        }

        internal static void DropDown(GridItem item, object component, Action<Control> act)
        {
            // The container offers only the drop-down service, so the editor works with
            // DropDownService instead of the grid.
            var services = new ServiceContainer();
            services.AddService(typeof(System.Windows.Forms.Design.IWindowsFormsEditorService), new DropDownService { Act = act });
            var editor = (System.Drawing.Design.UITypeEditor)item.PropertyDescriptor.GetEditor(typeof(System.Drawing.Design.UITypeEditor));
            // The property's editor must use the drop-down style, and the grid item serves as its
            // type descriptor context.
            Assert.Equal(System.Drawing.Design.UITypeEditorEditStyle.DropDown, editor.GetEditStyle((ITypeDescriptorContext)item));
            // The edited value is written back through the property descriptor onto the component.
            item.PropertyDescriptor.SetValue(component, editor.EditValue((ITypeDescriptorContext)item, services, item.Value));
        }

        [Fact]
        public void AddedContainerGetsItsDefaultsAndRemovingItsDataSourceDetachesIt()
        {
            var surface = new DesignSurface(typeof(Form));
            var host = Host(surface);
            var gc = (GaugeContainer)host.CreateComponent(typeof(GaugeContainer));
            string asked = null;
            // No editor is installed here: the designer asks whether to keep opening it; Yes keeps the option.
            OnModal(f => { asked = f.GetType().Name; ((Button)Find(f, c => c.Text == "Yes")).PerformClick(); });
            ((ComponentDesigner)host.GetDesigner(gc)).OnSetComponentDefaults();

            // The question arrived as a message box form and was answered Yes by the OnModal
            // action registered before the defaults were applied.
            Assert.Equal("MessageBoxForm", asked);
            // The defaults give one input value and one circular gauge with one scale, one pointer
            // and one range.
            Assert.Single(gc.Values.Cast<InputValue>());
            var gauge = gc.CircularGauges.Cast<CircularGauge>().Single();
            Assert.Equal(new[] { 1, 1, 1 }, new[] { gauge.Scales.Count, gauge.Pointers.Count, gauge.Ranges.Count });

            var data = (System.Data.DataSet)host.CreateComponent(typeof(System.Data.DataSet));
            var other = (System.Data.DataSet)host.CreateComponent(typeof(System.Data.DataSet));
            gc.DataSource = data;
            gc.Values[0].ValueFieldMember = "Speed";
            // Destroying a data set the container is not bound to leaves DataSource unchanged.
            // Destroying the bound one clears DataSource and empties the value's field member.
            host.DestroyComponent(other);
            Assert.Same(data, gc.DataSource);
            host.DestroyComponent(data);
            Assert.Null(gc.DataSource);
            Assert.Equal("", gc.Values[0].ValueFieldMember);
        }

        // The designer's verbs, in its order: Wizard, the template dialog no file holds, Save Template, Reset.
        // The editor assembly the designer loads from the install the registry names is, in this build,
        // the gauge assembly itself (it holds the wizard); no install is registered here, so it is handed
        // to the designer as loaded.
        static DesignerVerbCollection Verbs(IDesignerHost host, GaugeContainer gc)
        {
            var designer = host.GetDesigner(gc);
            designer.GetType().GetField("editorAssembly", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(designer, typeof(GaugeContainer).Assembly);
            return ((ComponentDesigner)designer).Verbs;
        }

        [Fact]
        public void VerbsOpenTheWizardTheTemplateDialogAndTheReset()
        {
            var surface = new DesignSurface(typeof(Form));
            var host = Host(surface);
            var gc = (GaugeContainer)host.CreateComponent(typeof(GaugeContainer));
            // The Tank scale starts at 80, so the 150 set in the wizard shows on the container
            // only if Finish applies it.
            gc.LinearGauges.Add("Tank").Scales.Add("Main").Maximum = 80;
            var verbs = Verbs(host, gc);
            Assert.Equal(4, verbs.Count);

            OnModal(f =>
            {
                Assert.IsType<Dundas.Gauges.Wizard.DundasGaugeWizardForm>(f);
                // The wizard edits its own preview container, which is reached through a private
                // field of AlriTorForm. The 150 checked after the verb shows that Finish carries
                // the preview's values back.
                var preview = (GaugeContainer)typeof(Dundas.Gauges.Wizard.AlriTorForm).GetField("gaugeContainer", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
                preview.LinearGauges["Tank"].Scales["Main"].Maximum = 150;
                ((Button)Find(f, c => c.Name == "_finishButton")).PerformClick();
            });
            verbs[0].Invoke();
            Assert.Equal(150, gc.LinearGauges["Tank"].Scales["Main"].Maximum);

            // The second verb must leave the number of open forms unchanged.
            int forms = Application.OpenForms.Count;
            verbs[1].Invoke();
            Assert.Equal(forms, Application.OpenForms.Count);

            string folder = Path.Combine(Path.GetTempPath(), "DesignTemplates");
            Directory.CreateDirectory(folder);
            // tank.dgtx is deleted first so the load below proves this save wrote it; the name
            // typed as tank is saved with .dgtx added.
            File.Delete(Path.Combine(folder, "tank.dgtx"));
            OnModal(f =>
            {
                Assert.IsType<Dundas.Gauges.Wizard.TemplateSaveForm>(f);
                Find(f, c => c.Name == "templateFolderTB").Text = folder;
                Find(f, c => c.Name == "templateFileNameTB").Text = "tank";
                ((Button)Find(f, c => c.Name == "ButtonOK")).PerformClick();
            });
            verbs[2].Invoke();
            var loaded = new GaugeContainer();
            // The template is read back in binary format.
            loaded.Serializer.Format = SerializationFormat.Binary;
            loaded.Serializer.Load(Path.Combine(folder, "tank.dgtx"));
            Assert.Equal(150, loaded.LinearGauges["Tank"].Scales["Main"].Maximum);

            // Resetting all gauge properties empties the container; the designer then gives it a default gauge and value.
            OnModal(f =>
            {
                Assert.IsType<Dundas.Gauges.Wizard.GaugeResetForm>(f);
                // Choosing the radio button that is not radioButton1 turns appearance-only reset
                // off, as the GaugeResetForm check in the next test shows, so all gauge properties
                // are reset.
                f.Controls.OfType<RadioButton>().Single(r => r.Name != "radioButton1").Checked = true;
                ((Button)Find(f, c => c.Name == "buttonOk")).PerformClick();
            });
            verbs[3].Invoke();
            Assert.Empty(gc.LinearGauges);
            Assert.Equal("Default", gc.CircularGauges.Cast<CircularGauge>().Single().Name);
            Assert.Equal("Default", gc.Values.Cast<InputValue>().Single().Name);
        }

        [Fact]
        public void TemplateFormWritesTheContainerAndTheResetFormReportsItsScope()
        {
            var gc = new GaugeContainer();
            gc.CircularGauges.Add("Speed").Scales.Add("Main").Maximum = 240;
            string folder = Path.Combine(Path.GetTempPath(), "DesignTemplates");
            Directory.CreateDirectory(folder);
            var save = new Dundas.Gauges.Wizard.TemplateSaveForm();
            save.SetGaugeControl(gc, null);
            OnModal(f =>
            {
                // The file name box starts as doc1.
                Assert.Equal("doc1", Find(f, c => c.Name == "templateFileNameTB").Text);
                Find(f, c => c.Name == "templateFolderTB").Text = folder;
                // A name that already has an extension, here the uppercase .DGTZ, is loaded back
                // from exactly that name, unlike tank above.
                Find(f, c => c.Name == "templateFileNameTB").Text = "speed.DGTZ";
                ((Button)Find(f, c => c.Name == "ButtonOK")).PerformClick();
            });
            save.ShowDialog();
            save.Dispose();
            var loaded = new GaugeContainer();
            loaded.Serializer.Format = SerializationFormat.Binary;
            loaded.Serializer.Load(Path.Combine(folder, "speed.DGTZ"));
            Assert.Equal(240, loaded.CircularGauges["Speed"].Scales["Main"].Maximum);

            // A save that fails is reported and the dialog stays open; its visible Cancel closes it.
            string caption = null;
            bool stayedOpen = false;
            save = new Dundas.Gauges.Wizard.TemplateSaveForm();
            // BrokenGaugeControl throws IOException when the dialog reads its Gauge, so the save
            // fails.
            save.SetGaugeControl(new BrokenGaugeControl(), null);
            OnModal(f =>
            {
                Find(f, c => c.Name == "templateFolderTB").Text = folder;
                Find(f, c => c.Name == "templateFileNameTB").Text = "broken";
                // This nested OnModal takes the message box that the failed save shows, keeps its
                // caption and closes it, so the OK click returns.
                OnModal(m => { caption = m.Text; m.Close(); });
                ((Button)Find(f, c => c.Name == "ButtonOK")).PerformClick();
                // DialogResult is still None after OK, which means the dialog stayed open after
                // the failure.
                stayedOpen = f.DialogResult == DialogResult.None;
                // The button named buttonSave is the visible Cancel, and its click closes the
                // dialog with DialogResult.Cancel.
                Button cancel = (Button)Find(f, c => c.Name == "buttonSave");
                Assert.Equal("Cancel", cancel.Text);
                cancel.PerformClick();
            });
            Assert.Equal(DialogResult.Cancel, save.ShowDialog());
            save.Dispose();
            Assert.Equal("Gauge Designer", caption);
            Assert.True(stayedOpen);

            var reset = new Dundas.Gauges.Wizard.GaugeResetForm();
            bool appearanceFirst = false;
            OnModal(f =>
            {
                // ResetAppearanceOnly is read while the dialog shows and before any choice, so it
                // holds the default, true; after the other radio button and OK it is false.
                appearanceFirst = reset.ResetAppearanceOnly;
                f.Controls.OfType<RadioButton>().Single(r => r.Name != "radioButton1").Checked = true;
                ((Button)Find(f, c => c.Name == "buttonOk")).PerformClick();
            });
            Assert.Equal(DialogResult.OK, reset.ShowDialog());
            Assert.True(appearanceFirst);
            Assert.False(reset.ResetAppearanceOnly);
        }

        // The XML choice writes the container's gauge as XML that loads back as the binary one does;
        // a name that ends in .dgtx keeps it.
        [Fact]
        public void TemplateFormSavesAsXml()
        {
            var gc = new GaugeContainer();
            gc.CircularGauges.Add("Speed").Scales.Add("Main").Maximum = 240;
            // An input value is added too, so the XML load must bring back values as well as
            // gauges.
            gc.Values.Add(new InputValue { Name = "Rpm", Value = 3000 });
            string file = Path.Combine(Path.GetTempPath(), "DesignTemplates", "speed.dgtx");
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            var save = new Dundas.Gauges.Wizard.TemplateSaveForm();
            save.SetGaugeControl(gc, null);
            OnModal(f =>
            {
                Find(f, c => c.Name == "templateFolderTB").Text = Path.GetDirectoryName(file);
                Find(f, c => c.Name == "templateFileNameTB").Text = "speed.dgtx";
                ((RadioButton)Find(f, c => c.Name == "xml")).Checked = true;
                ((Button)Find(f, c => c.Name == "ButtonOK")).PerformClick();
            });
            // Any speed.dgtx.dgtx is deleted first, so its absence afterwards shows the .dgtx name
            // was not extended again.
            File.Delete(file + ".dgtx");
            save.ShowDialog();
            save.Dispose();
            Assert.False(File.Exists(file + ".dgtx"));
            var loaded = new GaugeContainer();
            // Load runs without setting Format, unlike the binary loads above.
            loaded.Serializer.Load(file);
            Assert.Equal(240, loaded.CircularGauges["Speed"].Scales["Main"].Maximum);
            Assert.Equal(3000, loaded.Values["Rpm"].Value);
        }

        [Fact]
        public void CollectionEditorDuplicatesTheSelectedElementUnderItsOwnNameAndUnlinksTheRemovedOne()
        {
            var surface = new DesignSurface(typeof(Form));
            var gc = (GaugeContainer)Host(surface).CreateComponent(typeof(GaugeContainer));
            var speed = gc.CircularGauges.Add("Speed");
            // Speed gets a scale and border width 7, so the copy can be told from a fresh gauge by
            // those values.
            speed.Scales.Add(new CircularScale());
            speed.BackFrame.BorderWidth = 7;
            var rpm = gc.CircularGauges.Add("Rpm");
            var grid = Grid(gc);

            OnModal(f =>
            {
                var list = (ListBox)Find(f, c => c.Name == "listbox");
                // The duplicate button is the only button directly on the editor form that carries
                // an image.
                var duplicate = f.Controls.OfType<Button>().Single(b => b.Image != null);
                list.SelectedIndex = 0;
                duplicate.PerformClick();
                // The assertions below show that the copy is appended after Rpm, so index 1 is
                // Rpm. Clearing first leaves Rpm as the only selected entry when Remove runs.
                list.ClearSelected();
                list.SelectedIndex = 1;
                ((Button)Find(f, c => c.Text == "Remove")).PerformClick();
                ((Button)Find(f, c => c.Text == "OK")).PerformClick();
            });
            // Edit blocks while the collection editor is open, and the actions above run inside
            // it.
            Edit(grid, Item(grid, "CircularGauges"));

            Assert.Equal(2, gc.CircularGauges.Count);
            Assert.Same(speed, gc.CircularGauges[0]);
            Assert.NotSame(speed, gc.CircularGauges[1]);
            Assert.Equal(7, gc.CircularGauges[1].BackFrame.BorderWidth);
            Assert.Equal(1, gc.CircularGauges[1].Scales.Count);
            // The removed gauge is unlinked, keeping neither its collection nor its Common
            // reference.
            Assert.Null(rpm.Collection);
            Assert.Null(rpm.Common);
            // The copy gets a name other than Speed, and a save and load through the serializer
            // keep both gauges.
            Assert.NotEqual("Speed", gc.CircularGauges[1].Name);
            var saved = new MemoryStream();
            gc.Serializer.Save(saved);
            saved.Position = 0;
            var loaded = new GaugeContainer();
            loaded.Serializer.Load(saved);
            Assert.Equal(2, loaded.CircularGauges.Count);
            grid.FindForm().Close();
        }

        [Fact]
        public void EditorsNamedByThePropertiesOpenFromTheGrid()
        {
            var surface = new DesignSurface(typeof(Form));
            var gc = (GaugeContainer)Host(surface).CreateComponent(typeof(GaugeContainer));
            // The 4 by 4 bitmap named Logo is the only entry the image editor lists, so selecting
            // item 0 picks it.
            gc.NamedImages.Add("Logo").Image = new System.Drawing.Bitmap(4, 4);
            var rpm = gc.NumericIndicators.Add("Rpm");
            var grid = Grid(gc);

            OnModal(f =>
            {
                ((ListView)Find(f, c => c is ListView)).Items[0].Selected = true;
                ((Button)Find(f, c => c is Button && ((Button)c).DialogResult == DialogResult.OK)).PerformClick();
            });
            Edit(grid, Item(grid, "TopImage"));
            Assert.Equal("Logo", gc.TopImage);

            // ShadowIntensity and AntiAliasing use drop-down editors, which are driven through
            // DropDown instead of the grid's Edit.
            DropDown(Item(grid, "ShadowIntensity"), gc, c => ((TrackBar)c).Value = 40);
            Assert.Equal(40f, gc.ShadowIntensity);
            // All (Text | Graphics) stays checked while both its bits are; unchecking it and Text leaves Graphics.
            DropDown(Item(grid, "AntiAliasing"), gc, c => { ((CheckedListBox)c).SetItemChecked(0, false); ((CheckedListBox)c).SetItemChecked(2, false); });
            Assert.Equal(AntiAliasing.Graphics, gc.AntiAliasing);

            grid.FindForm().Close();
            // A grid on the indicator itself shows FormatString. Its editor's second tab holds the
            // visible editable text box.
            grid = Grid(rpm);
            OnModal(f =>
            {
                ((TabControl)Find(f, c => c is TabControl)).SelectedIndex = 1;
                Find(f, c => c is TextBox && !((TextBox)c).ReadOnly && c.Visible).Text = "0.00";
                ((Button)Find(f, c => c is Button && ((Button)c).DialogResult == DialogResult.OK)).PerformClick();
            });
            Edit(grid, Item(grid, "FormatString"));
            Assert.Equal("0.00", rpm.FormatString);
            grid.FindForm().Close();
        }

        // A file that is no image, added in the images dialog, is refused with a message and adds nothing.
        [Fact]
        public void ImagesDialogRefusesAFileThatIsNoImage()
        {
            // No extension: the dialog names the image after the file, and a name may hold no '.'.
            string bad = Path.Combine(Path.GetTempPath(), "evteto-" + Guid.NewGuid().ToString("N"));
            // The file holds only text, so it cannot be read as an image.
            File.WriteAllText(bad, "no image");
            var gc = new GaugeContainer();
            var grid = Grid(gc);
            string shown = null;
            // Three forms nest: the images editor, the open-file dialog that Add... shows, and the
            // message that the refusal shows. Each OnModal is registered inside the previous
            // action, just before the click that opens the next form.
            OnModal(images =>
            {
                OnModal(open =>
                {
                    OnModal(message => { shown = message.Text; message.Close(); });
                    // Mono's dialog opens on the folder it last showed, which may be gone; My Computer is always there.
                    typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Find(open, c => c.Text == "My Computer"), new object[] { EventArgs.Empty });
                    // The box whose type is exactly ComboBox and whose text is empty takes the
                    // path, and Open then tries to add that file.
                    Find(open, c => c.GetType() == typeof(ComboBox) && c.Text == "").Text = bad;
                    ((Button)Find(open, c => c.Text == "Open")).PerformClick();
                });
                ((Button)Find(images, c => c.Text == "Add...")).PerformClick();
                // Closing the images editor lets the Edit call below return.
                images.Close();
            });
            Edit(grid, Item(grid, "TopImage"));
            File.Delete(bad);
            // The refusal's caption is Edit Images, and nothing was added to NamedImages.
            Assert.Equal("Edit Images", shown);
            Assert.Empty(gc.NamedImages);
            grid.FindForm().Close();
        }

        [Fact]
        public void ConvertersNamedByThePropertiesListAndConvertInTheGrid()
        {
            var surface = new DesignSurface(typeof(Form));
            var host = Host(surface);
            var gc = (GaugeContainer)host.CreateComponent(typeof(GaugeContainer));
            // The data set is created through the host under the name dataSet1, so it is a sited
            // component that the DataSource converter can list.
            var data = (System.Data.DataSet)host.CreateComponent(typeof(System.Data.DataSet), "dataSet1");
            data.Tables.Add("Log").Columns.Add("Speed");
            var value = gc.Values.Add("Default");
            var grid = Grid(gc);

            var source = Item(grid, "DataSource");
            // The converter comes from the container's own property, and the grid item serves as
            // its context.
            Assert.Contains(data, Converter(gc, source).GetStandardValues((ITypeDescriptorContext)source).Cast<object>());
            gc.DataSource = data;
            var valueGrid = Grid(value);
            var field = Item(valueGrid, "ValueFieldMember");
            // After binding, the value's field converter lists Speed, the column of the bound data
            // set's table.
            Assert.Contains("Speed", Converter(value, field).GetStandardValues((ITypeDescriptorContext)field).Cast<object>());

            var frame = Item(grid, "BackFrame");
            // BackFrame converts to an empty string, yet it has child rows that are edited by
            // expanding it.
            Assert.Equal("", Converter(gc, frame).ConvertToString((ITypeDescriptorContext)frame, frame.Value));
            Assert.NotEmpty(frame.GridItems.Cast<GridItem>());
            var rate = Item(grid, "RefreshRate");
            // RefreshRate's converter parses invariant text, so "12.5" converts to the double
            // 12.5.
            Assert.Equal(12.5, Converter(gc, rate).ConvertFromInvariantString((ITypeDescriptorContext)rate, "12.5"));
            grid.FindForm().Close();
            valueGrid.FindForm().Close();
        }

        [Fact]
        public void DesignerLoaderWritesTheContainerAndItsElementsAsCode()
        {
            // The surface has no root type, so BeginLoad takes the root from the loader's Parse.
            var surface = new DesignSurface();
            var loader = new Loader();
            surface.BeginLoad(loader);
            var host = Host(surface);
            var gc = (GaugeContainer)host.CreateComponent(typeof(GaugeContainer), "gauge1");
            ((Control)host.RootComponent).Controls.Add(gc);
            // The gauge joins the root form's controls before its values are set, so the generated
            // code includes it.
            gc.RefreshRate = 12;
            var speed = gc.CircularGauges.Add("Speed");
            speed.Scales.Add("Main").Maximum = 240;
            gc.BackFrame.BorderWidth = 3;

            loader.Flush();
            var code = new StringWriter();
            new CSharpCodeProvider().GenerateCodeFromCompileUnit(loader.Written, code, new CodeGeneratorOptions());
            string text = code.ToString();

            // Double properties are written with the D suffix, and elements become locals such as
            // circularGauge1 and circularScale1 that are added to their parent's collection.
            Assert.Contains("this.gauge1.RefreshRate = 12D;", text);
            Assert.Contains("this.gauge1.BackFrame.BorderWidth = 3;", text);
            Assert.Contains("circularScale1.Maximum = 240D;", text);
            Assert.Contains("circularGauge1.Scales.Add(circularScale1);", text);
            Assert.Contains("circularGauge1.Name = \"Speed\";", text);
            Assert.Contains("this.gauge1.CircularGauges.Add(circularGauge1);", text);
        }
    }
}
