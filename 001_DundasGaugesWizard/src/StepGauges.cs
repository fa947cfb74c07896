/*
 * Provides a wizard step page that edits the general placement of the gauges selected in the main
 * form: the parent gauge, the container's auto layout, position and size, and the orientation of
 * linear gauges. SetGaugeControl stores the main form and the gauge container, fills the controls
 * through LoadDataFromGauge and subscribes to the container's mouse events; ReleaseGaugeControl
 * removes those subscriptions. Each control handler writes the new value to every gauge in
 * mainForm.selectedObjectsList. The shared isLoadingData flag makes the handlers ignore change
 * events raised while this code assigns control values itself. Dragging on the container while
 * exactly one gauge is selected moves that gauge and refreshes the position boxes. SetGaugeControl
 * must run before any handler fires, because every handler reads mainForm and gaugeContainer.
 */
namespace Dundas.Gauges.Wizard
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Dundas.Gauges.WinControl;

	#region Step #1. Define Gauge general parameters class

	public partial class StepGauges : System.Windows.Forms.UserControl, IWizardControl
	{
        #region Controls and fields

        System.Windows.Forms.Label label1;
		System.Windows.Forms.Label label2;
		/// <summary>
		/// Drag state: Point.Empty means no drag is in progress. OnGaugeMouseUp resets it to Empty,
		/// OnGaugeMouseMove measures the mouse offset from it, and RequireMouseElementSelection
		/// reports true only while it is Empty.
		/// </summary>
		System.Drawing.Point mousePoint = System.Drawing.Point.Empty;
		/// <summary>
		/// Gauge location at the start of a drag, in coordinates relative to the gauge's parent.
		/// OnGaugeMouseMove converts it to absolute coordinates and adds the mouse offset to it.
		/// </summary>
		System.Drawing.PointF startRelPoint = System.Drawing.Point.Empty;
		GroupBox3D groupBox31;
		System.Windows.Forms.ComboBox uiParentComboBox;
		System.Windows.Forms.CheckBox uiAutoLayoutCheckBox;
		GroupBox3D groupBox32;
		SpinTextBox uiY;
		SpinTextBox uiHeight;
		SpinTextBox uiWidth;
		SpinTextBox uiX;
		GroupBox3D groupBox33;
		System.Windows.Forms.ComboBox uiOrientation;
		System.Windows.Forms.Label label5;
		System.Windows.Forms.Label label6;
		System.Windows.Forms.Label label7;
		System.Windows.Forms.Label label8;
		System.ComponentModel.IContainer components;

		#endregion

        #region Constructor

		public StepGauges()
		{
			// This only builds the controls. Gauge values are not shown until SetGaugeControl
			// calls LoadDataFromGauge.
			InitializeComponent();
		}

		#endregion

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			// Owned components are released only on the explicit Dispose path, not from a
			// finalizer; the base class is disposed in both cases.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Each control's initial Value or item list is set before its change handler is attached,
		/// so building the page never runs a handler. The parent and orientation lists filled here
		/// are cleared and refilled by LoadDataFromGauge.
		/// </summary>
		private void InitializeComponent()
		{
            this.groupBox31 = new GroupBox3D();
            this.uiParentComboBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox32 = new GroupBox3D();
            this.uiAutoLayoutCheckBox = new System.Windows.Forms.CheckBox();
            this.uiY = new SpinTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.uiHeight = new SpinTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.uiWidth = new SpinTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.uiX = new SpinTextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBox33 = new GroupBox3D();
            this.uiOrientation = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox31.SuspendLayout();
            this.groupBox32.SuspendLayout();
            this.groupBox33.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox31
            // 
            this.groupBox31.Controls.Add(this.uiParentComboBox);
            this.groupBox31.Controls.Add(this.label1);
            this.groupBox31.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox31.ForeColor = System.Drawing.Color.MidnightBlue;
            this.groupBox31.Location = new System.Drawing.Point(0, 8);
            this.groupBox31.Name = "groupBox31";
            this.groupBox31.ParentBackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.groupBox31.Size = new System.Drawing.Size(280, 53);
            this.groupBox31.TabIndex = 0;
            this.groupBox31.TabStop = false;
            this.groupBox31.Text = "Parent";
            // 
            // uiParentComboBox
            // 
            this.uiParentComboBox.BackColor = System.Drawing.Color.AliceBlue;
            this.uiParentComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uiParentComboBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiParentComboBox.ForeColor = System.Drawing.Color.MidnightBlue;
            this.uiParentComboBox.Items.AddRange(new object[] {
            "[none]",
            "G1",
            "G1.G2",
            "G1.G2.G3",
            "G2",
            "O3D"});
            this.uiParentComboBox.Location = new System.Drawing.Point(80, 24);
            this.uiParentComboBox.Name = "uiParentComboBox";
            this.uiParentComboBox.Size = new System.Drawing.Size(192, 21);
            this.uiParentComboBox.TabIndex = 1;
            this.uiParentComboBox.SelectedIndexChanged += new System.EventHandler(this.uiParentCombobox_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.MidnightBlue;
            this.label1.Location = new System.Drawing.Point(6, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Parent:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox32
            // 
            this.groupBox32.Controls.Add(this.uiAutoLayoutCheckBox);
            this.groupBox32.Controls.Add(this.uiY);
            this.groupBox32.Controls.Add(this.label5);
            this.groupBox32.Controls.Add(this.uiHeight);
            this.groupBox32.Controls.Add(this.label6);
            this.groupBox32.Controls.Add(this.uiX);
            this.groupBox32.Controls.Add(this.label7);
            this.groupBox32.Controls.Add(this.uiWidth);
            this.groupBox32.Controls.Add(this.label8);
            this.groupBox32.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox32.ForeColor = System.Drawing.Color.MidnightBlue;
            this.groupBox32.Location = new System.Drawing.Point(0, 66);
            this.groupBox32.Name = "groupBox32";
            this.groupBox32.ParentBackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.groupBox32.Size = new System.Drawing.Size(280, 100);
            this.groupBox32.TabIndex = 1;
            this.groupBox32.TabStop = false;
            this.groupBox32.Text = "Size and Location";
            // 
            // uiAutoLayoutCheckBox
            // 
            this.uiAutoLayoutCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.uiAutoLayoutCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.uiAutoLayoutCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiAutoLayoutCheckBox.Location = new System.Drawing.Point(80, 24);
            this.uiAutoLayoutCheckBox.Name = "uiAutoLayoutCheckBox";
            this.uiAutoLayoutCheckBox.Size = new System.Drawing.Size(184, 16);
            this.uiAutoLayoutCheckBox.TabIndex = 0;
            this.uiAutoLayoutCheckBox.Text = "Auto layout (by the parent gauge)";
            this.uiAutoLayoutCheckBox.CheckedChanged += new System.EventHandler(this.uiAutoLayout_CheckedChanged);
            // 
            // uiY
            // 
            this.uiY.BackColor = System.Drawing.Color.AliceBlue;
            this.uiY.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiY.ForeColor = System.Drawing.Color.MidnightBlue;
            this.uiY.Increment = 1;
            this.uiY.Location = new System.Drawing.Point(80, 72);
            this.uiY.LoopValues = false;
            this.uiY.Maximum = 300;
            this.uiY.Minimum = -300;
            this.uiY.Name = "uiY";
            this.uiY.Size = new System.Drawing.Size(56, 20);
            this.uiY.TabIndex = 6;
            this.uiY.Value = 0;
            this.uiY.ValueChanged += new System.EventHandler(this.uiY_ValueChanged);
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(8, 72);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(64, 16);
            this.label5.TabIndex = 5;
            this.label5.Text = "Y:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uiHeight
            // 
            this.uiHeight.BackColor = System.Drawing.Color.AliceBlue;
            this.uiHeight.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiHeight.ForeColor = System.Drawing.Color.MidnightBlue;
            this.uiHeight.Increment = 1;
            this.uiHeight.Location = new System.Drawing.Point(216, 72);
            this.uiHeight.LoopValues = false;
            this.uiHeight.Maximum = 300;
            this.uiHeight.Minimum = -300;
            this.uiHeight.Name = "uiHeight";
            this.uiHeight.Size = new System.Drawing.Size(56, 20);
            this.uiHeight.TabIndex = 8;
            this.uiHeight.Value = 0;
            this.uiHeight.ValueChanged += new System.EventHandler(this.uiHeight_ValueChanged);
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(144, 72);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(64, 16);
            this.label6.TabIndex = 7;
            this.label6.Text = "Height:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uiWidth
            // 
            this.uiWidth.BackColor = System.Drawing.Color.AliceBlue;
            this.uiWidth.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiWidth.ForeColor = System.Drawing.Color.MidnightBlue;
            this.uiWidth.Increment = 1;
            this.uiWidth.Location = new System.Drawing.Point(216, 48);
            this.uiWidth.LoopValues = false;
            this.uiWidth.Maximum = 300;
            this.uiWidth.Minimum = -300;
            this.uiWidth.Name = "uiWidth";
            this.uiWidth.Size = new System.Drawing.Size(56, 20);
            this.uiWidth.TabIndex = 4;
            this.uiWidth.Value = 0;
            this.uiWidth.ValueChanged += new System.EventHandler(this.uiWidth_ValueChanged);
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(8, 48);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(64, 16);
            this.label7.TabIndex = 1;
            this.label7.Text = "X:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uiX
            // 
            this.uiX.BackColor = System.Drawing.Color.AliceBlue;
            this.uiX.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiX.ForeColor = System.Drawing.Color.MidnightBlue;
            this.uiX.Increment = 1;
            this.uiX.Location = new System.Drawing.Point(80, 48);
            this.uiX.LoopValues = false;
            this.uiX.Maximum = 300;
            this.uiX.Minimum = -300;
            this.uiX.Name = "uiX";
            this.uiX.Size = new System.Drawing.Size(56, 20);
            this.uiX.TabIndex = 2;
            this.uiX.Value = 0;
            this.uiX.ValueChanged += new System.EventHandler(this.uiX_ValueChanged);
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(144, 48);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(64, 16);
            this.label8.TabIndex = 3;
            this.label8.Text = "Width:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox33
            // 
            this.groupBox33.Controls.Add(this.uiOrientation);
            this.groupBox33.Controls.Add(this.label2);
            this.groupBox33.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox33.ForeColor = System.Drawing.Color.MidnightBlue;
            this.groupBox33.Location = new System.Drawing.Point(0, 171);
            this.groupBox33.Name = "groupBox33";
            this.groupBox33.ParentBackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.groupBox33.Size = new System.Drawing.Size(280, 53);
            this.groupBox33.TabIndex = 2;
            this.groupBox33.TabStop = false;
            this.groupBox33.Text = "Orientation";
            // 
            // uiOrientation
            // 
            this.uiOrientation.BackColor = System.Drawing.Color.AliceBlue;
            this.uiOrientation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uiOrientation.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiOrientation.ForeColor = System.Drawing.Color.MidnightBlue;
            this.uiOrientation.Items.AddRange(new object[] {
            "Left",
            "Top",
            "TopLeft",
            "TopRight",
            "Right",
            "Bottom"});
            this.uiOrientation.Location = new System.Drawing.Point(80, 24);
            this.uiOrientation.Name = "uiOrientation";
            this.uiOrientation.Size = new System.Drawing.Size(88, 21);
            this.uiOrientation.TabIndex = 1;
            this.uiOrientation.SelectedIndexChanged += new System.EventHandler(this.uiOrientation_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.MidnightBlue;
            this.label2.Location = new System.Drawing.Point(6, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(71, 16);
            this.label2.TabIndex = 0;
            this.label2.Text = "Orientation:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // StepGauges
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.Controls.Add(this.groupBox31);
            this.Controls.Add(this.groupBox32);
            this.Controls.Add(this.groupBox33);
            this.ForeColor = System.Drawing.Color.MidnightBlue;
            this.Name = "StepGauges";
            this.Size = new System.Drawing.Size(488, 368);
            this.groupBox31.ResumeLayout(false);
            this.groupBox32.ResumeLayout(false);
            this.groupBox33.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion

        #region IWizardControl Members

        /// <summary>
        /// Holds the main wizard form, which supplies selectedObjectsList (the gauges being edited)
        /// and currentMouseCursor. It stays null until SetGaugeControl is called.
        /// </summary>
        AlriTorForm mainForm = null;
        /// <summary>
        /// The container that hosts the gauges. Its AutoLayout setting applies to the whole
        /// container, not to one gauge, and its mouse events drive the drag-to-move behaviour.
        /// </summary>
        GaugeContainer gaugeContainer = null;

        /// <summary>
        /// Setup gauge's elements.
        /// </summary>
        /// <param name="gaugeContainer">Gauge Container.</param>
        /// <param name="param">Step parameter.</param>
        /// <param name="mainForm">Main wizard form.</param>
        public void SetGaugeControl( object gaugeContainer, string param, AlriTorForm mainForm )
        {
            // Save reference to the main form
            this.mainForm = mainForm;

            // Save reference to the selected gauges
            this.gaugeContainer = (GaugeContainer)gaugeContainer;

            // Controls are filled before the mouse events are hooked, so the page shows the
            // current gauge values before any drag can start.
            LoadDataFromGauge();

            // Register mouse events
            this.gaugeContainer.MouseDown += new System.Windows.Forms.MouseEventHandler( OnGaugeMouseDown );
            this.gaugeContainer.MouseUp += new System.Windows.Forms.MouseEventHandler( OnGaugeMouseUp );
            this.gaugeContainer.MouseMove += new System.Windows.Forms.MouseEventHandler( OnGaugeMouseMove );
		}

        // Is loading data
        private bool isLoadingData = false;

        /// <summary>
        /// Load data from the gauge object.
        /// </summary>
        public void LoadDataFromGauge()
        {
            // While this flag is true, assigning SelectedIndex, Checked and Value below raises
            // change events, but the handlers ignore them and write nothing back to the gauges.
            isLoadingData = true;

            // With a null or empty selection, the whole page is disabled and the controls keep
            // their earlier values.
            if (this.mainForm.selectedObjectsList != null && this.mainForm.selectedObjectsList.Count > 0)
            {
                // Enable tab page
                this.Enabled = true;

                // Get first gauge
                GaugeBase firstGauge = this.mainForm.selectedObjectsList[0] as GaugeBase;
                // If the first selected item is not a GaugeBase, the page stays enabled but no
                // control is refreshed.
                if (firstGauge != null)
                {
                    // Load parent combo box
                    uiParentComboBox.Items.Clear();
                    // Index 0 is always "[none]". uiParentCombobox_SelectedIndexChanged treats
                    // index 0 as "no parent", and the selection code below relies on the same
                    // position.
                    uiParentComboBox.Items.Add("[none]");
                    if (firstGauge.Common != null)
                    {
                        // Candidate parents are computed for the first selected gauge only. The
                        // provider must implement IWizardNameChecker, or the cast throws
                        // InvalidCastException.
                        ArrayList gaugeList = ((IWizardNameChecker)firstGauge.Common.Provider).
                            GetListOfParentGauges(firstGauge);
                        // Each list element is cast to string by the foreach, so a non-string
                        // entry would throw.
                        foreach (string gaugeName in gaugeList)
                            this.uiParentComboBox.Items.Add(gaugeName);
                    }

                    // Add available orientation types
                    this.uiOrientation.Items.Clear();
                    string[] names = Enum.GetNames(typeof(GaugeOrientation));
                    foreach (string name in names)
                        this.uiOrientation.Items.Add(name);

                    // Select parent
                    if (firstGauge.Parent.Length == 0 || firstGauge.ParentObject == null)
                        this.uiParentComboBox.SelectedIndex = 0;
                    else
                    {
                        // The parent is matched by the name it reports for itself, which must
                        // equal one of the strings returned by GetListOfParentGauges.
                        string parent = firstGauge.ParentObject.GetParentItemName();
                        int index = this.uiParentComboBox.Items.IndexOf(parent);
                        // IndexOf returns -1 for a name that is not listed. In that case, as for
                        // index 0, this code assigns no selection.
                        if (index > 0)
                            this.uiParentComboBox.SelectedIndex = index;
                    }

                    // Layout
                    this.uiAutoLayoutCheckBox.Checked = this.gaugeContainer.AutoLayout;
                    // Values are read from Position, but the handlers write them to Location and
                    // Size. The spin boxes accept values from -300 to 300, as set in
                    // InitializeComponent.
                    this.uiX.Value = firstGauge.Position.X;
                    this.uiY.Value = firstGauge.Position.Y;
                    this.uiWidth.Value = firstGauge.Position.Width;
                    this.uiHeight.Value = firstGauge.Position.Height;

                    // Enable/Disable controls
                    this.uiWidth.Enabled = !this.uiAutoLayoutCheckBox.Checked;
                    // Like the width box above, the manual X, Y and height boxes and their labels
                    // are disabled while auto layout is on. The same rule is applied in
                    // uiAutoLayout_CheckedChanged and in OnGaugeMouseMove.
                    this.uiY.Enabled = !this.uiAutoLayoutCheckBox.Checked;
                    this.uiHeight.Enabled = !this.uiAutoLayoutCheckBox.Checked;
                    this.uiX.Enabled = !this.uiAutoLayoutCheckBox.Checked;
                    this.label5.Enabled = !this.uiAutoLayoutCheckBox.Checked;
                    this.label6.Enabled = !this.uiAutoLayoutCheckBox.Checked;
                    this.label7.Enabled = !this.uiAutoLayoutCheckBox.Checked;
                    this.label8.Enabled = !this.uiAutoLayoutCheckBox.Checked;

                    // Show or hide orientation selection
                    if (firstGauge is LinearGauge)
                    {
                        // Visibility of the orientation group depends on the first selected gauge
                        // only. A mixed selection that starts with a linear gauge still shows it,
                        // and the orientation handler then skips the non-linear gauges.
                        groupBox33.Visible = true;
                        this.uiOrientation.SelectedIndex = (int)((LinearGauge)firstGauge).Orientation;
                    }
                    else
                        groupBox33.Visible = false;
                }
            }
            else
            {
                // Disable tab page if no gauge is selected 
                this.Enabled = false;
            }

            // Cleared on every path, including the disabled-page path, so later user edits reach
            // the gauges again.
            isLoadingData = false;
        }


        /// <summary>
        /// Release gauge's elements.
        /// </summary>
        public void ReleaseGaugeControl()
        {
            // Unregister mouse events
            this.gaugeContainer.MouseDown -= new System.Windows.Forms.MouseEventHandler( OnGaugeMouseDown );
            // A newly created delegate removes the earlier subscription because delegates to the
            // same method on the same instance compare equal. Calling this before SetGaugeControl
            // throws, since gaugeContainer is still null.
            this.gaugeContainer.MouseUp -= new System.Windows.Forms.MouseEventHandler( OnGaugeMouseUp );
            this.gaugeContainer.MouseMove -= new System.Windows.Forms.MouseEventHandler( OnGaugeMouseMove );
        }


        /// <summary>
        /// IsGaugeControlVisible - Does This Step Use The Gauge Container Control
        /// </summary>
        public bool IsGaugeControlVisible
        {
            get // IsGaugeControlVisible
            {
                // This step always needs the gauge container on screen.
                return true;
            } // IsGaugeControlVisible
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// Parent combobox index is changed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uiParentCombobox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The selected parent name is applied to every selected gauge in turn. Null entries
            // are skipped, and a non-GaugeBase entry makes the foreach cast throw.
            if (this.mainForm.selectedObjectsList != null && !isLoadingData)
            {
                // Set parent to all selected gauges
                foreach (GaugeBase gauge in this.mainForm.selectedObjectsList)
                {
                    if (gauge != null)
                    {
                        // The flag matters in the catch path: LoadDataFromGauge changes the combo
                        // selection, and without the flag that change would re-enter this handler.
                        isLoadingData = true;

                        // Handle [none] option
                        if (uiParentComboBox.SelectedIndex == 0)
                            gauge.Parent = string.Empty;
                        else
                        {
                            // Use try to catch possible tree inconsistency
                            try
                            {
                                // Setting a parent by name can throw. The error is shown and
                                // LoadDataFromGauge reloads the controls from the first gauge,
                                // which resets the flag itself. The loop then goes on, so each
                                // gauge that fails shows its own message.
                                gauge.Parent = (string)uiParentComboBox.SelectedItem;
                            }
                            catch
                            {
                                MessageBox.Show("Cannot change gauge parent. The gauge tree structure may be corrupted "
                                    + "and must be fixed using Gauge Tree View dialog. "
                                    + "Some names may not be unique."
                                    , "Cannot Change Gauge Parent", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                
                                // Reset index in a list box
                                this.LoadDataFromGauge();
                            }
                        }

                        isLoadingData = false;
                    }
                }
            }
        }

        /// <summary>
        /// AutoLayout checkbox property changed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uiAutoLayout_CheckedChanged(object sender, System.EventArgs e)
        {
            // AutoLayout belongs to the container, so the loop assigns the same value once for
            // each non-null selected gauge, with the same effect as a single assignment. With no
            // non-null gauge selected, nothing changes.
            if (this.mainForm.selectedObjectsList != null && !isLoadingData)
            {
                // Apply to all selected gauges
                foreach (GaugeBase gauge in this.mainForm.selectedObjectsList)
                {
                    if (gauge != null)
                    {
                        isLoadingData = true;

                        // Change autolayout property
                        this.gaugeContainer.AutoLayout = this.uiAutoLayoutCheckBox.Checked;

                        // Enable/Disable controls
                        this.uiWidth.Enabled = !this.uiAutoLayoutCheckBox.Checked;
                        this.uiY.Enabled = !this.uiAutoLayoutCheckBox.Checked;
                        this.uiHeight.Enabled = !this.uiAutoLayoutCheckBox.Checked;
                        this.uiX.Enabled = !this.uiAutoLayoutCheckBox.Checked;
                        this.label5.Enabled = !this.uiAutoLayoutCheckBox.Checked;
                        this.label6.Enabled = !this.uiAutoLayoutCheckBox.Checked;
                        this.label7.Enabled = !this.uiAutoLayoutCheckBox.Checked;
                        this.label8.Enabled = !this.uiAutoLayoutCheckBox.Checked;

                        isLoadingData = false;
                    }
                }
            }
        }

        /// <summary>
        /// X position value is changed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uiX_ValueChanged(object sender, System.EventArgs e)
        {
            // Writes the X coordinate to every selected gauge. Assigning to a member through a
            // property compiles only when Location is a reference type, so each gauge's location
            // object is changed in place.
            if (this.mainForm.selectedObjectsList != null && !isLoadingData)
            {
                // Apply to all selected gauges
                foreach (GaugeBase gauge in this.mainForm.selectedObjectsList)
                {
                    if (gauge != null)
                    {
                        isLoadingData = true;
                        gauge.Location.X = (float)this.uiX.Value;
                        isLoadingData = false;
                    }
                }
            }
        }

        /// <summary>
        /// Width value is changed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uiWidth_ValueChanged(object sender, System.EventArgs e)
        {
            // Same pattern as uiX_ValueChanged, writing Size.Width in place on each selected
            // gauge.
            if (this.mainForm.selectedObjectsList != null && !isLoadingData)
            {
                // Apply to all selected gauges
                foreach (GaugeBase gauge in this.mainForm.selectedObjectsList)
                {
                    if (gauge != null)
                    {
                        isLoadingData = true;
                        gauge.Size.Width = (float)this.uiWidth.Value;
                        isLoadingData = false;
                    }
                }
            }
        }

        /// <summary>
        /// Y position value is changed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uiY_ValueChanged(object sender, System.EventArgs e)
        {
            // Same pattern as uiX_ValueChanged, writing Location.Y.
            if (this.mainForm.selectedObjectsList != null && !isLoadingData)
            {
                // Apply to all selected gauges
                foreach (GaugeBase gauge in this.mainForm.selectedObjectsList)
                {
                    if (gauge != null)
                    {
                        isLoadingData = true;
                        gauge.Location.Y = (float)this.uiY.Value;
                        isLoadingData = false;
                    }
                }
            }
        }

        /// <summary>
        /// Height value is changed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uiHeight_ValueChanged(object sender, System.EventArgs e)
        {
            // Same pattern as uiX_ValueChanged, writing Size.Height.
            if (this.mainForm.selectedObjectsList != null && !isLoadingData)
            {
                // Apply to all selected gauges
                foreach (GaugeBase gauge in this.mainForm.selectedObjectsList)
                {
                    if (gauge != null)
                    {
                        isLoadingData = true;
                        gauge.Size.Height = (float)this.uiHeight.Value;
                        isLoadingData = false;
                    }
                }
            }
        }

        /// <summary>
        /// Orientation value is changed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uiOrientation_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Only LinearGauge instances receive the value. The selected item index is cast
            // directly to GaugeOrientation, in the same order as the list built in
            // LoadDataFromGauge.
            if (this.mainForm.selectedObjectsList != null && !isLoadingData)
            {
                // Apply to all selected linear gauges
                foreach (GaugeBase gauge in this.mainForm.selectedObjectsList)
                {
                    if (gauge != null && gauge is LinearGauge)
                    {
                        isLoadingData = true;
                        ((LinearGauge)gauge).Orientation = ((GaugeOrientation)this.uiOrientation.SelectedIndex);
                        isLoadingData = false;
                    }
                }
            }
        }

        /// <summary>
        /// Reset mouse button state.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Arguments</param>
        private void OnGaugeMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Restore default cursor
            this.gaugeContainer.Cursor = System.Windows.Forms.Cursors.Hand;
            // The container goes back to the hand cursor and the main form's cursor to Default.
            // Clearing mousePoint ends the drag, so OnGaugeMouseMove stops moving the gauge and
            // RequireMouseElementSelection returns true again.
            this.mainForm.currentMouseCursor = System.Windows.Forms.Cursors.Default;

            // Clear mouse point value
            this.mousePoint = System.Drawing.Point.Empty;
        }

        /// <summary>
        /// Resize or move gauge control on the mouse move event if the mouse button is pressed.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Arguments</param>
        private void OnGaugeMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Moves a gauge only while a drag is active and exactly one non-null item is selected;
            // with several gauges selected, dragging does nothing.
            if (this.mousePoint.IsEmpty == false && this.mainForm.selectedObjectsList != null
                        && this.mainForm.selectedObjectsList.Count == 1 && this.mainForm.selectedObjectsList[0] != null)
            {

                // The cast throws if the single selected item is not a GaugeBase.
                GaugeBase gauge = (GaugeBase)this.mainForm.selectedObjectsList[0];

                if (gauge != null)
                {
                    // Get absolute position of the current gauge
                    PointF point = this.gaugeContainer.GetAbsPoint(gauge.ParentObject, startRelPoint);
                    // The offset is measured from the press point every time, not from the
                    // previous move. Example: start (100, 50) absolute, pressed at (120, 60), now
                    // at (130, 75): offset (10, 15), new point (110, 65).
                    point.X += (e.X - this.mousePoint.X);
                    point.Y += (e.Y - this.mousePoint.Y);

                    // Move gauge to the new point coordinates
                    this.gaugeContainer.AutoLayout = false;
                    // Dragging switches the container's AutoLayout off. The absolute point is then
                    // converted back to the parent's relative coordinates before it is stored in
                    // Location.
                    PointF relPoint = this.gaugeContainer.GetRelPoint(gauge.ParentObject, point);
                    gauge.Location.X = relPoint.X;
                    gauge.Location.Y = relPoint.Y;

                    // Update values in the controls
                    isLoadingData = true;
                    // The flag keeps the checkbox and spin-box assignments below from running
                    // their handlers, which would otherwise write the same values back to the
                    // gauges.
                    this.uiAutoLayoutCheckBox.Checked = this.gaugeContainer.AutoLayout;
                    this.uiX.Value = gauge.Position.X;
                    this.uiY.Value = gauge.Position.Y;
                    this.uiWidth.Value = gauge.Position.Width;
                    this.uiHeight.Value = gauge.Position.Height;

                    // Enable/Disable controls
                    this.uiWidth.Enabled = !this.uiAutoLayoutCheckBox.Checked;
                    this.uiY.Enabled = !this.uiAutoLayoutCheckBox.Checked;
                    this.uiHeight.Enabled = !this.uiAutoLayoutCheckBox.Checked;
                    this.uiX.Enabled = !this.uiAutoLayoutCheckBox.Checked;
                    this.label5.Enabled = !this.uiAutoLayoutCheckBox.Checked;
                    this.label6.Enabled = !this.uiAutoLayoutCheckBox.Checked;
                    this.label7.Enabled = !this.uiAutoLayoutCheckBox.Checked;
                    this.label8.Enabled = !this.uiAutoLayoutCheckBox.Checked;
                    isLoadingData = false;
                }
            }
        }
        #endregion // Event handlers

        /// <summary>
        /// RequireElementSelection - Type Of Selectable Element Required For This Wizard Step
        /// </summary>
        public Type RequireElementSelection
        {
            get // RequireElementSelection
            {
                // The main form is asked to select GaugeBase elements; every handler here casts
                // selection items to that type.
                return typeof(GaugeBase);
            } // RequireElementSelection
        }

        /// <summary>
        /// SelectableElementTitle - Title For The Selectable Element For Help Message
        /// </summary>
        public string SelectableElementTitle
        {
            get // SelectableElementTitle
            {
                // Name used for the selectable element in help messages.
                return "Gauge";
            } // SelectableElementTitle
        }

        /// <summary>
        /// RequireMouseElementSelection - Does This Wizard Step Need To Know The Mouse Element
        /// </summary>
        public bool RequireMouseElementSelection
        {
            get // RequireMouseElementSelection
            {
                // True only when no drag is in progress, that is, while mousePoint is Empty.
                return (mousePoint.IsEmpty == true);
            } // RequireMouseElementSelection
        }

        /// <summary>
        /// StepDescription - Returns A Description Of What This Step's Dialog Will Do.
        /// </summary>
        public virtual string StepDescription
        {
            get // StepDescription
            {
                // Fixed help text; virtual, so a derived step can supply its own.
                return "The Gauge Orientation page allows you easily change the sizes and " +
                    "locations of the gauges available to you.\n\nThe sizes and positions are " +
                    "expressed as a percentage of the whole gauge area.\n\n" +
                    "If the Auto layout box is selected the sizes and locations are calculated " +
                    "automatically based on the other `siblings' types on the drop down list, " +
                    "the Orientation page allows to manage.";
			} // StepDescription
		}

        /// <summary>
        /// SubStepButtonNames - The Names Of The Sub Step Buttons
        /// </summary>
        /// <returns>An array of the 3 sub step names</returns>
        public string[] SubStepButtonNames
        {
            get // SubStepButtonNames
            {
                // Two sub steps. Each entry pairs by index with SubStepButtonControlNames:
                // "Gauges" with "StepGauges" and "Frame" with "StepGaugesFrame".
                string[] subStepNames = new string[2];
                subStepNames[0] = "Gauges";
                subStepNames[1] = "Frame";

                return subStepNames;
            } // SubStepButtonNames
        }

        /// <summary>
        /// SubStepButtonControlNames - The Names Of The Sub Step Button's Control Names
        /// </summary>
        /// <returns>An array of the 3 sub step names</returns>
        public string[] SubStepButtonControlNames
        {
            get // SubStepButtonNames
            {
                // Must keep the same length and order as SubStepButtonNames, since the two arrays
                // are matched by index.
                string[] subStepNames = new string[2];
                subStepNames[0] = "StepGauges";
                subStepNames[1] = "StepGaugesFrame";

                return subStepNames;
            } // SubStepButtonNames
        }


        /// <summary>
        /// SubStepButtonIndex - Returns the Sub Step Button Index
        /// </summary>
        /// <returns>The Sub Step Button Index</returns>
        public virtual int SubStepButtonIndex
        {
            get // SubStepButtonIndex
            {
                // Index 0 refers to the first entry in SubStepButtonNames ("Gauges").
                return 0;
            } // SubStepButtonIndex
        }
	}
		
	#endregion
}
