/*
 * Lets the user edit the scales currently selected in the wizard, writing every change straight
 * into those scale objects. SetGaugeControl stores the main form and calls LoadDataFromGauge,
 * which copies the first selected element's values into the controls, shows either the circular or
 * the linear settings group and restacks the groups below it. Each change handler then writes its
 * control's value to each element of SelectableElements, treating each one as a ScaleBase, and
 * some handlers only touch circular or only linear scales. The shared loading flag stops the
 * controls from writing values back into the scales while they are being filled from a scale or
 * while a handler is already updating one. The read-only properties at the end describe this page
 * to the wizard: its element type, title, description and sub-step buttons.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dundas.Gauges.WinControl;

namespace Dundas.Gauges.Wizard
{
	/// <summary>
	/// Wizard step for editing the selected scales.
	/// </summary>
	public class StepScales : System.Windows.Forms.UserControl, IWizardControl
	{
		#region Class members

		/// <summary>
		/// indicates that we are loading information from current scale and
		/// we shouldn't update
		/// </summary>
		bool loading = false;

		/// <summary>
		/// Reference to the main wizard form
		/// </summary>
		AlriTorForm mainForm = null;

		/// <summary>
		/// Reference to the gauge container
		/// </summary>
		GaugeContainer gaugeContainer = null;

		#endregion

		#region Controls

		/// <summary>
		/// Scale range group box
		/// </summary>
		private Dundas.Gauges.Wizard.GroupBox3D groupBox1;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.VScrollBar scaleList;
		private System.Windows.Forms.TextBox ltbScaleName;
		private System.Windows.Forms.Label ltbScaleNameLabel;
		private System.Windows.Forms.TextBox ltbScaleAltName;
		private System.Windows.Forms.Label ltbScaleAltNameLabel;
		private System.Windows.Forms.NumericUpDown numericUpDown1;
		/// <summary>
		/// Spin box for the start angle, 0 to 360 in steps of 5; it is the only spin box here with
		/// LoopValues set to true.
		/// </summary>
		private SpinTextBox circularStartAngle;
		/// <summary>
		/// Spin box for the sweep angle, 0 to 360 in steps of 5, without wrapping.
		/// </summary>
		private SpinTextBox circularSweepAngle;
		/// <summary>
		/// Spin box for the radius; its lowest value is 4 and its upper limit is 1000.
		/// </summary>
		private SpinTextBox circularRadius;
		/// <summary>
		/// Spin box for the X value of the owning gauge's pivot point, from -1000 to 1000, labelled
		/// "Start position:" on screen.
		/// </summary>
		private SpinTextBox circularPivotX;
		/// <summary>
		/// Spin box for the Y value of the owning gauge's pivot point, from -1000 to 1000, labelled
		/// "Ending position:" on screen.
		/// </summary>
		private SpinTextBox circularPivotY;
		/// <summary>
		/// Spin box for the scale minimum, from -1000000 to 1000000 in steps of 10; its lower limit
		/// is raised to 1 while Logarithmic is checked.
		/// </summary>
		private SpinTextBox linearMinimum;
		/// <summary>
		/// Spin box for the scale maximum, with the same limits as the minimum box; its lower limit
		/// is raised to 10 while Logarithmic is checked.
		/// </summary>
		private SpinTextBox linearMaximum;
		/// <summary>
		/// Spin box for a custom interval, from 1 to 1000000; it is enabled only while the Custom
		/// radio button is checked.
		/// </summary>
		private SpinTextBox linearInterval;
		/// <summary>
		/// Reversed scale check box
		/// </summary>
		private System.Windows.Forms.CheckBox reversedCheck;
		/// <summary>
		/// Logarithmic scale check box
		/// </summary>
		private System.Windows.Forms.CheckBox logarithmicCheck;
		private Dundas.Gauges.Wizard.GroupBox3D circularScalesGroupBox;
		private Dundas.Gauges.Wizard.GroupBox3D linearScalesGroupBox;
		private System.Windows.Forms.Label circularStartAngleLabel;
		private System.Windows.Forms.Label circularSweepAngleLabel;
		private System.Windows.Forms.Label circularRadiusLabel;
		private System.Windows.Forms.Label circularPivotXLabel;
		private System.Windows.Forms.Label circularPivotYLabel;
		private System.Windows.Forms.Label linearStartMarginLabel;
		private System.Windows.Forms.Label linearEndMarginLabel;
		private System.Windows.Forms.Label linearPositionLabel;
		/// <summary>
		/// Spin box for the start margin of linear scales, from 0 to 100; the designer gives it a
		/// starting value of 10.
		/// </summary>
		private SpinTextBox linearStartMargin;
		private SpinTextBox linearEndMargin;
		/// <summary>
		/// Spin box for the position of linear scales, from 0 to 300.
		/// </summary>
		private SpinTextBox linearPosition2;
		/// <summary>
		/// Together with the Custom radio button, decides whether the interval is automatic (NaN)
		/// or taken from linearInterval.
		/// </summary>
		private System.Windows.Forms.RadioButton radioButtonAutIntervals;
		private System.Windows.Forms.RadioButton radioButtonSetInterval;
		/// <summary>
		/// Interval settings group box
		/// </summary>
		private Dundas.Gauges.Wizard.GroupBox3D groupBox2;
		/// <summary>
		/// Scale width spin textbox
		/// </summary>
		private SpinTextBox scaleWidth;
		/// <summary>
		/// Scale width label
		/// </summary>
		private System.Windows.Forms.Label label8;
		/// <summary>
		/// Scale border color button
		/// </summary>
		private System.Windows.Forms.Button scaleBorderColor;
		/// <summary>
		/// Scale border color sample
		/// </summary>
		private System.Windows.Forms.Label scaleBorderColorSample;
		/// <summary>
		/// Scale border color label
		/// </summary>
		private System.Windows.Forms.Label label10;
		/// <summary>
		/// Scale fill color button
		/// </summary>
		private System.Windows.Forms.Button scaleFillColor;
		/// <summary>
		/// Scale fill color sample
		/// </summary>
		private System.Windows.Forms.Label scaleFillColorSample;
		/// <summary>
		/// Scale Fill color label
		/// </summary>
		private System.Windows.Forms.Label label11;
		/// <summary>
		/// Scale shadow offset spin textbox
		/// </summary>
		private SpinTextBox scaleShadowOffset;
		/// <summary>
		/// Scale shadow offset label
		/// </summary>
		private System.Windows.Forms.Label label12;
		/// <summary>
		/// Scale appearance group box
		/// </summary>
		private Dundas.Gauges.Wizard.GroupBox3D groupBox3;
		/// <summary>
		/// Require designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		#endregion

		#region Constructor

		/// <summary>
		/// Default cosntructor
		/// </summary>
		public StepScales()
		{
			// Builds and lays out the child controls and hooks up their change events; no scale
			// data is present until SetGaugeControl is called.
			this.InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are disposed only on an explicit Dispose call; the base class is
			// disposed in both cases.
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.groupBox1 = new Dundas.Gauges.Wizard.GroupBox3D();
            this.linearMaximum = new Dundas.Gauges.Wizard.SpinTextBox();
            this.linearMinimum = new Dundas.Gauges.Wizard.SpinTextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.reversedCheck = new System.Windows.Forms.CheckBox();
            this.logarithmicCheck = new System.Windows.Forms.CheckBox();
            this.radioButtonSetInterval = new System.Windows.Forms.RadioButton();
            this.radioButtonAutIntervals = new System.Windows.Forms.RadioButton();
            this.linearInterval = new Dundas.Gauges.Wizard.SpinTextBox();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.circularScalesGroupBox = new Dundas.Gauges.Wizard.GroupBox3D();
            this.circularPivotY = new Dundas.Gauges.Wizard.SpinTextBox();
            this.circularPivotX = new Dundas.Gauges.Wizard.SpinTextBox();
            this.circularStartAngle = new Dundas.Gauges.Wizard.SpinTextBox();
            this.circularSweepAngle = new Dundas.Gauges.Wizard.SpinTextBox();
            this.circularRadius = new Dundas.Gauges.Wizard.SpinTextBox();
            this.circularStartAngleLabel = new System.Windows.Forms.Label();
            this.circularRadiusLabel = new System.Windows.Forms.Label();
            this.circularPivotYLabel = new System.Windows.Forms.Label();
            this.circularSweepAngleLabel = new System.Windows.Forms.Label();
            this.circularPivotXLabel = new System.Windows.Forms.Label();
            this.ltbScaleName = new System.Windows.Forms.TextBox();
            this.ltbScaleNameLabel = new System.Windows.Forms.Label();
            this.ltbScaleAltName = new System.Windows.Forms.TextBox();
            this.ltbScaleAltNameLabel = new System.Windows.Forms.Label();
            this.linearScalesGroupBox = new Dundas.Gauges.Wizard.GroupBox3D();
            this.linearStartMargin = new Dundas.Gauges.Wizard.SpinTextBox();
            this.linearEndMargin = new Dundas.Gauges.Wizard.SpinTextBox();
            this.linearPosition2 = new Dundas.Gauges.Wizard.SpinTextBox();
            this.linearStartMarginLabel = new System.Windows.Forms.Label();
            this.linearPositionLabel = new System.Windows.Forms.Label();
            this.linearEndMarginLabel = new System.Windows.Forms.Label();
            this.groupBox2 = new Dundas.Gauges.Wizard.GroupBox3D();
            this.groupBox3 = new Dundas.Gauges.Wizard.GroupBox3D();
            this.scaleShadowOffset = new Dundas.Gauges.Wizard.SpinTextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.scaleFillColor = new System.Windows.Forms.Button();
            this.scaleFillColorSample = new System.Windows.Forms.Label();
            this.scaleBorderColor = new System.Windows.Forms.Button();
            this.scaleBorderColorSample = new System.Windows.Forms.Label();
            this.scaleWidth = new Dundas.Gauges.Wizard.SpinTextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.scaleList = new System.Windows.Forms.VScrollBar();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.circularScalesGroupBox.SuspendLayout();
            this.linearScalesGroupBox.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                    this.linearMaximum,
                                                                                    this.linearMinimum,
                                                                                    this.label16,
                                                                                    this.label17,
                                                                                    this.reversedCheck,
                                                                                    this.logarithmicCheck});
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.groupBox1.ForeColor = System.Drawing.Color.MidnightBlue;
            this.groupBox1.Location = new System.Drawing.Point(0, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.ParentBackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.groupBox1.Size = new System.Drawing.Size(280, 70);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Range";
            // 
            // linearMaximum
            // 
            this.linearMaximum.BackColor = System.Drawing.Color.AliceBlue;
            this.linearMaximum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.linearMaximum.ForeColor = System.Drawing.Color.MidnightBlue;
            this.linearMaximum.Increment = 10;
            this.linearMaximum.Location = new System.Drawing.Point(216, 23);
            this.linearMaximum.LoopValues = false;
            this.linearMaximum.Maximum = 1000000;
            this.linearMaximum.Minimum = -1000000;
            this.linearMaximum.Name = "linearMaximum";
            this.linearMaximum.Size = new System.Drawing.Size(56, 20);
            this.linearMaximum.TabIndex = 3;
            this.linearMaximum.Value = 0;
            this.linearMaximum.ValueChanged += new System.EventHandler(this.maximumChanged);
            // 
            // linearMinimum
            // 
            this.linearMinimum.BackColor = System.Drawing.Color.AliceBlue;
            this.linearMinimum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.linearMinimum.ForeColor = System.Drawing.Color.MidnightBlue;
            this.linearMinimum.Increment = 10;
            this.linearMinimum.Location = new System.Drawing.Point(80, 23);
            this.linearMinimum.LoopValues = false;
            this.linearMinimum.Maximum = 1000000;
            this.linearMinimum.Minimum = -1000000;
            this.linearMinimum.Name = "linearMinimum";
            this.linearMinimum.Size = new System.Drawing.Size(56, 20);
            this.linearMinimum.TabIndex = 1;
            this.linearMinimum.Value = 0;
            this.linearMinimum.ValueChanged += new System.EventHandler(this.minimumChanged);
            // 
            // label16
            // 
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label16.Location = new System.Drawing.Point(150, 25);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(64, 16);
            this.label16.TabIndex = 2;
            this.label16.Text = "Maximum:";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label17
            // 
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label17.Location = new System.Drawing.Point(16, 25);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(64, 16);
            this.label17.TabIndex = 0;
            this.label17.Text = " Minimum:";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // reversedCheck
            // 
            this.reversedCheck.BackColor = System.Drawing.Color.Transparent;
            this.reversedCheck.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.reversedCheck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.reversedCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.reversedCheck.Location = new System.Drawing.Point(11, 48);
            this.reversedCheck.Name = "reversedCheck";
            this.reversedCheck.Size = new System.Drawing.Size(80, 16);
            this.reversedCheck.TabIndex = 4;
            this.reversedCheck.Text = "Reversed";
            this.reversedCheck.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.reversedCheck.CheckedChanged += new System.EventHandler(this.reversedCheck_CheckedChanged);
            // 
            // logarithmicCheck
            // 
            this.logarithmicCheck.BackColor = System.Drawing.Color.Transparent;
            this.logarithmicCheck.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.logarithmicCheck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.logarithmicCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.logarithmicCheck.Location = new System.Drawing.Point(131, 48);
            this.logarithmicCheck.Name = "logarithmicCheck";
            this.logarithmicCheck.Size = new System.Drawing.Size(96, 16);
            this.logarithmicCheck.TabIndex = 5;
            this.logarithmicCheck.Text = "Logarithmic";
            this.logarithmicCheck.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.logarithmicCheck.CheckedChanged += new System.EventHandler(this.logarithmicCheck_CheckedChanged);
            // 
            // radioButtonSetInterval
            // 
            this.radioButtonSetInterval.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.radioButtonSetInterval.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButtonSetInterval.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.radioButtonSetInterval.Location = new System.Drawing.Point(152, 24);
            this.radioButtonSetInterval.Name = "radioButtonSetInterval";
            this.radioButtonSetInterval.Size = new System.Drawing.Size(72, 16);
            this.radioButtonSetInterval.TabIndex = 1;
            this.radioButtonSetInterval.Text = "Custom";
            this.radioButtonSetInterval.CheckedChanged += new System.EventHandler(this.radioButtonSetInterval_CheckedChanged);
            // 
            // radioButtonAutIntervals
            // 
            this.radioButtonAutIntervals.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.radioButtonAutIntervals.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButtonAutIntervals.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.radioButtonAutIntervals.Location = new System.Drawing.Point(40, 24);
            this.radioButtonAutIntervals.Name = "radioButtonAutIntervals";
            this.radioButtonAutIntervals.Size = new System.Drawing.Size(80, 16);
            this.radioButtonAutIntervals.TabIndex = 0;
            this.radioButtonAutIntervals.Text = "Automatic";
            this.radioButtonAutIntervals.CheckedChanged += new System.EventHandler(this.radioButtonAutIntervals_CheckedChanged);
            // 
            // linearInterval
            // 
            this.linearInterval.BackColor = System.Drawing.Color.AliceBlue;
            this.linearInterval.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.linearInterval.ForeColor = System.Drawing.Color.MidnightBlue;
            this.linearInterval.Increment = 10;
            this.linearInterval.Location = new System.Drawing.Point(216, 22);
            this.linearInterval.LoopValues = false;
            this.linearInterval.Maximum = 1000000;
            this.linearInterval.Minimum = 1;
            this.linearInterval.Name = "linearInterval";
            this.linearInterval.Size = new System.Drawing.Size(56, 20);
            this.linearInterval.TabIndex = 2;
            this.linearInterval.Value = 1;
            this.linearInterval.ValueChanged += new System.EventHandler(this.intervalChanged);
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.TabIndex = 0;
            // 
            // circularScalesGroupBox
            // 
            this.circularScalesGroupBox.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                                 this.circularPivotX,
                                                                                                 this.circularPivotY,
                                                                                                 this.circularStartAngle,
                                                                                                 this.circularSweepAngle,
                                                                                                 this.circularRadius,
                                                                                                 this.circularStartAngleLabel,
                                                                                                 this.circularRadiusLabel,
                                                                                                 this.circularPivotYLabel,
                                                                                                 this.circularSweepAngleLabel,
                                                                                                 this.circularPivotXLabel});
            this.circularScalesGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.circularScalesGroupBox.ForeColor = System.Drawing.Color.MidnightBlue;
            this.circularScalesGroupBox.Location = new System.Drawing.Point(0, 81);
            this.circularScalesGroupBox.Name = "circularScalesGroupBox";
            this.circularScalesGroupBox.ParentBackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.circularScalesGroupBox.Size = new System.Drawing.Size(280, 100);
            this.circularScalesGroupBox.TabIndex = 1;
            this.circularScalesGroupBox.TabStop = false;
            this.circularScalesGroupBox.Text = "Scale settings";
            // 
            // circularPivotX
            // 
            this.circularPivotX.Increment = 1;
            this.circularPivotX.Location = new System.Drawing.Point(80, 24);
            this.circularPivotX.LoopValues = false;
            this.circularPivotX.Maximum = 1000;
            this.circularPivotX.Minimum = -1000;
            this.circularPivotX.Name = "circularPivotX";
            this.circularPivotX.Size = new System.Drawing.Size(56, 20);
            this.circularPivotX.TabIndex = 0;
            this.circularPivotX.Value = 0;
            this.circularPivotX.ValueChanged += new System.EventHandler(this.circularPivotXChanged);
            // 
            // circularPivotY
            // 
            this.circularPivotY.Increment = 1;
            this.circularPivotY.Location = new System.Drawing.Point(216, 24);
            this.circularPivotY.LoopValues = false;
            this.circularPivotY.Maximum = 1000;
            this.circularPivotY.Minimum = -1000;
            this.circularPivotY.Name = "circularPivotY";
            this.circularPivotY.Size = new System.Drawing.Size(56, 20);
            this.circularPivotY.TabIndex = 3;
            this.circularPivotY.Value = 0;
            this.circularPivotY.ValueChanged += new System.EventHandler(this.circularPivotYChanged);
            // 
            // circularStartAngle
            // 
            this.circularStartAngle.BackColor = System.Drawing.Color.AliceBlue;
            this.circularStartAngle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.circularStartAngle.ForeColor = System.Drawing.Color.MidnightBlue;
            this.circularStartAngle.Increment = 5;
            this.circularStartAngle.Location = new System.Drawing.Point(80, 48);
            this.circularStartAngle.LoopValues = true;
            this.circularStartAngle.Maximum = 360;
            this.circularStartAngle.Minimum = 0;
            this.circularStartAngle.Name = "circularStartAngle";
            this.circularStartAngle.Size = new System.Drawing.Size(56, 20);
            this.circularStartAngle.TabIndex = 5;
            this.circularStartAngle.Value = 0;
            this.circularStartAngle.ValueChanged += new System.EventHandler(this.circularStartAngleChanged);
            // 
            // circularSweepAngle
            // 
            this.circularSweepAngle.BackColor = System.Drawing.Color.AliceBlue;
            this.circularSweepAngle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.circularSweepAngle.ForeColor = System.Drawing.Color.MidnightBlue;
            this.circularSweepAngle.Increment = 5;
            this.circularSweepAngle.Location = new System.Drawing.Point(216, 48);
            this.circularSweepAngle.LoopValues = false;
            this.circularSweepAngle.Maximum = 360;
            this.circularSweepAngle.Minimum = 0;
            this.circularSweepAngle.Name = "circularSweepAngle";
            this.circularSweepAngle.Size = new System.Drawing.Size(56, 20);
            this.circularSweepAngle.TabIndex = 7;
            this.circularSweepAngle.Value = 0;
            this.circularSweepAngle.ValueChanged += new System.EventHandler(this.circularSweepAngleChanged);
            // 
            // circularRadius
            // 
            this.circularRadius.Increment = 1;
            this.circularRadius.Location = new System.Drawing.Point(80, 72);
            this.circularRadius.LoopValues = false;
            this.circularRadius.Maximum = 1000;
            this.circularRadius.Minimum = 4;
            this.circularRadius.Name = "circularRadius";
            this.circularRadius.Size = new System.Drawing.Size(56, 20);
            this.circularRadius.TabIndex = 9;
            this.circularRadius.Value = 4;
            this.circularRadius.ValueChanged += new System.EventHandler(this.circularRadiusChanged);
            // 
            // circularStartAngleLabel
            // 
            this.circularStartAngleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.circularStartAngleLabel.Location = new System.Drawing.Point(16, 49);
            this.circularStartAngleLabel.Name = "circularStartAngleLabel";
            this.circularStartAngleLabel.Size = new System.Drawing.Size(64, 16);
            this.circularStartAngleLabel.TabIndex = 4;
            this.circularStartAngleLabel.Text = "Start angle:";
            this.circularStartAngleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // circularRadiusLabel
            // 
            this.circularRadiusLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.circularRadiusLabel.Location = new System.Drawing.Point(16, 73);
            this.circularRadiusLabel.Name = "circularRadiusLabel";
            this.circularRadiusLabel.Size = new System.Drawing.Size(64, 16);
            this.circularRadiusLabel.TabIndex = 8;
            this.circularRadiusLabel.Text = "Radius:";
            this.circularRadiusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // circularPivotYLabel
            // 
            this.circularPivotYLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.circularPivotYLabel.Location = new System.Drawing.Point(135, 26);
            this.circularPivotYLabel.Name = "circularPivotYLabel";
            this.circularPivotYLabel.Size = new System.Drawing.Size(80, 16);
            this.circularPivotYLabel.TabIndex = 2;
            this.circularPivotYLabel.Text = "Ending position:";
            this.circularPivotYLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // circularSweepAngleLabel
            // 
            this.circularSweepAngleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.circularSweepAngleLabel.Location = new System.Drawing.Point(136, 49);
            this.circularSweepAngleLabel.Name = "circularSweepAngleLabel";
            this.circularSweepAngleLabel.Size = new System.Drawing.Size(80, 16);
            this.circularSweepAngleLabel.TabIndex = 6;
            this.circularSweepAngleLabel.Text = "Sweep angle:";
            this.circularSweepAngleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // circularPivotXLabel
            // 
            this.circularPivotXLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.circularPivotXLabel.Location = new System.Drawing.Point(8, 26);
            this.circularPivotXLabel.Name = "circularPivotXLabel";
            this.circularPivotXLabel.Size = new System.Drawing.Size(72, 16);
            this.circularPivotXLabel.TabIndex = 0;
            this.circularPivotXLabel.Text = "Start position:";
            this.circularPivotXLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ltbScaleName
            // 
            this.ltbScaleName.Name = "ltbScaleName";
            this.ltbScaleName.TabIndex = 0;
            this.ltbScaleName.Text = "";
            // 
            // ltbScaleNameLabel
            // 
            this.ltbScaleNameLabel.Name = "ltbScaleNameLabel";
            this.ltbScaleNameLabel.TabIndex = 0;
            // 
            // ltbScaleAltName
            // 
            this.ltbScaleAltName.Name = "ltbScaleAltName";
            this.ltbScaleAltName.TabIndex = 0;
            this.ltbScaleAltName.Text = "";
            // 
            // ltbScaleAltNameLabel
            // 
            this.ltbScaleAltNameLabel.Name = "ltbScaleAltNameLabel";
            this.ltbScaleAltNameLabel.TabIndex = 0;
            // 
            // linearScalesGroupBox
            // 
            this.linearScalesGroupBox.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                               this.linearStartMargin,
                                                                                               this.linearEndMargin,
                                                                                               this.linearPosition2,
                                                                                               this.linearStartMarginLabel,
                                                                                               this.linearPositionLabel,
                                                                                               this.linearEndMarginLabel});
            this.linearScalesGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.linearScalesGroupBox.ForeColor = System.Drawing.Color.MidnightBlue;
            this.linearScalesGroupBox.Location = new System.Drawing.Point(296, 80);
            this.linearScalesGroupBox.Name = "linearScalesGroupBox";
            this.linearScalesGroupBox.ParentBackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.linearScalesGroupBox.Size = new System.Drawing.Size(280, 75);
            this.linearScalesGroupBox.TabIndex = 2;
            this.linearScalesGroupBox.TabStop = false;
            this.linearScalesGroupBox.Text = "Scale settings";
            // 
            // linearStartMargin
            // 
            this.linearStartMargin.BackColor = System.Drawing.Color.AliceBlue;
            this.linearStartMargin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.linearStartMargin.ForeColor = System.Drawing.Color.MidnightBlue;
            this.linearStartMargin.Increment = 1;
            this.linearStartMargin.Location = new System.Drawing.Point(80, 24);
            this.linearStartMargin.LoopValues = false;
            this.linearStartMargin.Maximum = 100;
            this.linearStartMargin.Minimum = 0;
            this.linearStartMargin.Name = "linearStartMargin";
            this.linearStartMargin.Size = new System.Drawing.Size(56, 20);
            this.linearStartMargin.TabIndex = 1;
            this.linearStartMargin.Value = 10;
            this.linearStartMargin.ValueChanged += new System.EventHandler(this.linearStartMarginChanged);
            // 
            // linearEndMargin
            // 
            this.linearEndMargin.Increment = 1;
            this.linearEndMargin.Location = new System.Drawing.Point(216, 24);
            this.linearEndMargin.LoopValues = false;
            this.linearEndMargin.Maximum = 100;
            this.linearEndMargin.Minimum = 0;
            this.linearEndMargin.Name = "linearEndMargin";
            this.linearEndMargin.Size = new System.Drawing.Size(56, 20);
            this.linearEndMargin.TabIndex = 3;
            this.linearEndMargin.Value = 0;
            this.linearEndMargin.ValueChanged += new System.EventHandler(this.linearEndMarginChanged);
            // 
            // linearPosition2
            // 
            this.linearPosition2.Increment = 1;
            this.linearPosition2.Location = new System.Drawing.Point(80, 48);
            this.linearPosition2.LoopValues = false;
            this.linearPosition2.Maximum = 300;
            this.linearPosition2.Minimum = 0;
            this.linearPosition2.Name = "linearPosition2";
            this.linearPosition2.Size = new System.Drawing.Size(56, 20);
            this.linearPosition2.TabIndex = 5;
            this.linearPosition2.Value = 0;
            this.linearPosition2.ValueChanged += new System.EventHandler(this.linearPositionChanged);
            // 
            // linearStartMarginLabel
            // 
            this.linearStartMarginLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.linearStartMarginLabel.Location = new System.Drawing.Point(9, 26);
            this.linearStartMarginLabel.Name = "linearStartMarginLabel";
            this.linearStartMarginLabel.Size = new System.Drawing.Size(72, 16);
            this.linearStartMarginLabel.TabIndex = 0;
            this.linearStartMarginLabel.Text = "Start margin:";
            this.linearStartMarginLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // linearPositionLabel
            // 
            this.linearPositionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.linearPositionLabel.Location = new System.Drawing.Point(15, 50);
            this.linearPositionLabel.Name = "linearPositionLabel";
            this.linearPositionLabel.Size = new System.Drawing.Size(64, 16);
            this.linearPositionLabel.TabIndex = 4;
            this.linearPositionLabel.Text = "Position:";
            this.linearPositionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // linearEndMarginLabel
            // 
            this.linearEndMarginLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.linearEndMarginLabel.Location = new System.Drawing.Point(136, 26);
            this.linearEndMarginLabel.Name = "linearEndMarginLabel";
            this.linearEndMarginLabel.Size = new System.Drawing.Size(80, 16);
            this.linearEndMarginLabel.TabIndex = 2;
            this.linearEndMarginLabel.Text = "Ending margin:";
            this.linearEndMarginLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                    this.radioButtonAutIntervals,
                                                                                    this.linearInterval,
                                                                                    this.radioButtonSetInterval});
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.groupBox2.ForeColor = System.Drawing.Color.MidnightBlue;
            this.groupBox2.Location = new System.Drawing.Point(0, 184);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.ParentBackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.groupBox2.Size = new System.Drawing.Size(280, 48);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Scale pen settings";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                    this.scaleShadowOffset,
                                                                                    this.label12,
                                                                                    this.scaleFillColor,
                                                                                    this.scaleFillColorSample,
                                                                                    this.scaleBorderColor,
                                                                                    this.scaleBorderColorSample,
                                                                                    this.scaleWidth,
                                                                                    this.label8,
                                                                                    this.label10,
                                                                                    this.label11});
            this.groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.groupBox3.ForeColor = System.Drawing.Color.MidnightBlue;
            this.groupBox3.Location = new System.Drawing.Point(0, 235);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.ParentBackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.groupBox3.Size = new System.Drawing.Size(280, 75);
            this.groupBox3.TabIndex = 4;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Label settings";
            // 
            // scaleShadowOffset
            // 
            this.scaleShadowOffset.BackColor = System.Drawing.Color.AliceBlue;
            this.scaleShadowOffset.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.scaleShadowOffset.ForeColor = System.Drawing.Color.MidnightBlue;
            this.scaleShadowOffset.Increment = 1;
            this.scaleShadowOffset.Location = new System.Drawing.Point(80, 48);
            this.scaleShadowOffset.LoopValues = false;
            this.scaleShadowOffset.Maximum = 20;
            this.scaleShadowOffset.Minimum = -20;
            this.scaleShadowOffset.Name = "scaleShadowOffset";
            this.scaleShadowOffset.Size = new System.Drawing.Size(56, 20);
            this.scaleShadowOffset.TabIndex = 6;
            this.scaleShadowOffset.Value = 0;
            this.scaleShadowOffset.ValueChanged += new System.EventHandler(this.scaleShadowOffsetChanged);
            // 
            // label12
            // 
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label12.Location = new System.Drawing.Point(16, 50);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(64, 16);
            this.label12.TabIndex = 5;
            this.label12.Text = "Shadow:";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // scaleFillColor
            // 
            this.scaleFillColor.BackColor = System.Drawing.SystemColors.Control;
            this.scaleFillColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.scaleFillColor.ForeColor = System.Drawing.Color.MidnightBlue;
            this.scaleFillColor.Location = new System.Drawing.Point(248, 24);
            this.scaleFillColor.Name = "scaleFillColor";
            this.scaleFillColor.Size = new System.Drawing.Size(24, 19);
            this.scaleFillColor.TabIndex = 4;
            this.scaleFillColor.Text = "...";
            this.scaleFillColor.Click += new System.EventHandler(this.scaleFillColor_Click);
            // 
            // scaleFillColorSample
            // 
            this.scaleFillColorSample.BackColor = System.Drawing.Color.Black;
            this.scaleFillColorSample.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.scaleFillColorSample.ForeColor = System.Drawing.Color.MidnightBlue;
            this.scaleFillColorSample.Location = new System.Drawing.Point(216, 24);
            this.scaleFillColorSample.Name = "scaleFillColorSample";
            this.scaleFillColorSample.Size = new System.Drawing.Size(32, 19);
            this.scaleFillColorSample.TabIndex = 3;
            // 
            // scaleBorderColor
            // 
            this.scaleBorderColor.BackColor = System.Drawing.SystemColors.Control;
            this.scaleBorderColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.scaleBorderColor.ForeColor = System.Drawing.Color.MidnightBlue;
            this.scaleBorderColor.Location = new System.Drawing.Point(248, 48);
            this.scaleBorderColor.Name = "scaleBorderColor";
            this.scaleBorderColor.Size = new System.Drawing.Size(24, 19);
            this.scaleBorderColor.TabIndex = 9;
            this.scaleBorderColor.Text = "...";
            this.scaleBorderColor.Click += new System.EventHandler(this.scaleBorderColor_Click);
            // 
            // scaleBorderColorSample
            // 
            this.scaleBorderColorSample.BackColor = System.Drawing.Color.Black;
            this.scaleBorderColorSample.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.scaleBorderColorSample.ForeColor = System.Drawing.Color.MidnightBlue;
            this.scaleBorderColorSample.Location = new System.Drawing.Point(216, 48);
            this.scaleBorderColorSample.Name = "scaleBorderColorSample";
            this.scaleBorderColorSample.Size = new System.Drawing.Size(32, 19);
            this.scaleBorderColorSample.TabIndex = 8;
            // 
            // scaleWidth
            // 
            this.scaleWidth.BackColor = System.Drawing.Color.AliceBlue;
            this.scaleWidth.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.scaleWidth.ForeColor = System.Drawing.Color.MidnightBlue;
            this.scaleWidth.Increment = 1;
            this.scaleWidth.Location = new System.Drawing.Point(80, 24);
            this.scaleWidth.LoopValues = false;
            this.scaleWidth.Maximum = 100;
            this.scaleWidth.Minimum = 0;
            this.scaleWidth.Name = "scaleWidth";
            this.scaleWidth.Size = new System.Drawing.Size(56, 20);
            this.scaleWidth.TabIndex = 1;
            this.scaleWidth.Value = 0;
            this.scaleWidth.ValueChanged += new System.EventHandler(this.scaleWidthChanged);
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label8.Location = new System.Drawing.Point(12, 26);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(64, 16);
            this.label8.TabIndex = 0;
            this.label8.Text = "Width:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label10.ForeColor = System.Drawing.Color.MidnightBlue;
            this.label10.Location = new System.Drawing.Point(144, 50);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(72, 16);
            this.label10.TabIndex = 7;
            this.label10.Text = "Border color:";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label11.ForeColor = System.Drawing.Color.MidnightBlue;
            this.label11.Location = new System.Drawing.Point(144, 26);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(72, 16);
            this.label11.TabIndex = 2;
            this.label11.Text = "Fill color:";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // scaleList
            // 
            this.scaleList.Name = "scaleList";
            this.scaleList.TabIndex = 0;
            // 
            // StepScales
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.groupBox1,
                                                                          this.circularScalesGroupBox,
                                                                          this.linearScalesGroupBox,
                                                                          this.groupBox2,
                                                                          this.groupBox3});
            this.ForeColor = System.Drawing.Color.MidnightBlue;
            this.Name = "StepScales";
            this.Size = new System.Drawing.Size(592, 336);
            this.Load += new System.EventHandler(this.StepLinearScale_Load);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.circularScalesGroupBox.ResumeLayout(false);
            this.linearScalesGroupBox.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion // Constructor

        #region IWizardControl members
        /// <summary>
        /// Set gauge control for this wizard control.
        /// </summary>
        /// <param name="gaugeContainer">Reference to gauge container</param>
        /// <param name="param">General purpose parameters</param>
        /// <param name="mainForm">Reference to the main wizard form</param>
        public void SetGaugeControl( object gaugeContainer, string param, AlriTorForm mainForm )
        {
            // mainForm has to be assigned before LoadDataFromGauge runs, because that method and
            // every handler read mainForm.SelectableElements.
            this.mainForm = mainForm;
            // A direct cast, so passing anything other than a GaugeContainer throws
            // InvalidCastException.
            this.gaugeContainer = (GaugeContainer)gaugeContainer;
            this.LoadDataFromGauge();
        }
		
        /// <summary>
        /// Load all needed data from the gauge.
        /// </summary>
        public void LoadDataFromGauge()
        {
            // Setting control values below raises their ValueChanged and CheckedChanged events;
            // with loading true, every handler skips its work, so loading the controls does not
            // write values back into the scales.
            loading = true;

            // A null or empty selection disables the whole page. Only the first selected element
            // is shown, but the handlers later apply a change to every selected element.
            if(this.mainForm.SelectableElements != null && this.mainForm.SelectableElements.Count > 0)
            {
                this.Enabled = true;

                // load selected scale
                ScaleBase selectedScale = this.mainForm.SelectableElements[0] as ScaleBase;
                
                // If the first element is not a ScaleBase, the page stays enabled and keeps
                // whatever values it showed before.
                if(selectedScale != null)
                {
                    // scale range
                    this.linearMinimum.Value = selectedScale.Minimum;
                    this.linearMaximum.Value = selectedScale.Maximum;

                    // scale interval
                    this.linearInterval.Value = selectedScale.Interval;
                    // A NaN interval means automatic; the two assignments always leave exactly one
                    // of the two radio buttons checked.
                    this.radioButtonAutIntervals.Checked = double.IsNaN( selectedScale.Interval );
                    this.radioButtonSetInterval.Checked = !double.IsNaN( selectedScale.Interval );
                    // The interval box can be edited only in custom mode, matching what the Custom
                    // radio button handler does.
                    this.linearInterval.Enabled = this.radioButtonSetInterval.Checked;

                    // scale reversed and logarithmic properties
                    this.reversedCheck.Checked = selectedScale.Reversed;
                    this.logarithmicCheck.Checked = selectedScale.Logarithmic;

                    // scale line width
                    this.scaleWidth.Value = selectedScale.Width;
					
                    // scale shadow offset
                    this.scaleShadowOffset.Value = selectedScale.ShadowOffset;
					
                    // scale fill / border colors
                    this.scaleFillColorSample.BackColor = selectedScale.FillColor;
                    // The sample labels only display the colors; the color buttons read them back
                    // as the starting color for the picker.
                    this.scaleBorderColorSample.BackColor = selectedScale.BorderColor;

                    // action depends on scale type
                    if(selectedScale is CircularScale)
                    {
                        // Only one settings group is shown at a time, and the two groups share the
                        // same spot on the page.
                        this.circularScalesGroupBox.Visible = true;
                        this.linearScalesGroupBox.Visible = false;

                        this.circularStartAngle.Value = ((CircularScale)selectedScale).StartAngle;
                        this.circularSweepAngle.Value = ((CircularScale)selectedScale).SweepAngle;
                        this.circularRadius.Value = ((CircularScale)selectedScale).Radius;
                        // The pivot point belongs to the gauge that owns the scale, not to the
                        // scale itself, so it is read through GetGauge.
                        this.circularPivotX.Value = ((CircularScale)selectedScale).GetGauge().PivotPoint.X;
                        this.circularPivotY.Value = ((CircularScale)selectedScale).GetGauge().PivotPoint.Y;

                        // Stacks the lower groups 3 pixels apart under the visible settings group.
                        // With the designer layout the circular group spans y 81 to 181, so
                        // groupBox2 goes to y 184 and groupBox3 to 184 + 48 + 3 = 235.
                        this.groupBox2.Location = new Point(0, circularScalesGroupBox.Bottom + 3);
                        this.groupBox3.Location = new Point(0, groupBox2.Bottom + 3);
                    }

                    // This is a separate check, not an else. A ScaleBase that is neither circular
                    // nor linear leaves the group visibility and layout as the previous load set
                    // them.
                    if(selectedScale is LinearScale)
                    {
                        this.circularScalesGroupBox.Visible = false;
                        this.linearScalesGroupBox.Visible = true;
                        // The linear group is moved from its designer position (296, 80) to the
                        // circular group's spot, (0, 81) as laid out.
                        this.linearScalesGroupBox.Location = this.circularScalesGroupBox.Location;

                        this.linearStartMargin.Value = ((LinearScale)selectedScale).StartMargin;
                        this.linearEndMargin.Value = ((LinearScale)selectedScale).EndMargin;
                        this.linearPosition2.Value = ((LinearScale)selectedScale).Position;

                        // The linear group is 75 high, so at y 81 it ends at 156; groupBox2 goes
                        // to 159 and groupBox3 to 159 + 48 + 3 = 210.
                        this.groupBox2.Location = new Point(0, linearScalesGroupBox.Bottom + 3);
                        this.groupBox3.Location = new Point(0, groupBox2.Bottom + 3);
                    }
                }
            }
            else
            {
                this.Enabled = false;
            }

            loading = false;
        }

        /// <summary>
        /// Release gauge control.
        /// </summary>
        public void ReleaseGaugeControl()
        {
        }
        #endregion
		
        #region Form events
        /// <summary>
        /// Linear start margin value changed
        /// </summary>
        private void linearStartMarginChanged(object sender, System.EventArgs e)
        {
            // Pattern shared by all value handlers: do nothing while loading, otherwise write the
            // control's value to each selected element of the matching type. The foreach treats
            // every element as a ScaleBase.
            if(this.mainForm.SelectableElements != null && !loading)
            {
                foreach(ScaleBase scale in this.mainForm.SelectableElements)
                {
                    // Circular scales in the same selection are skipped; they have no start
                    // margin.
                    if(scale != null && scale is LinearScale)
                    {
                        // Select action for current scale type
                        loading = true;

                        ((LinearScale)scale).StartMargin = (float)linearStartMargin.Value;

                        // loading is set only around the property write, so any change event
                        // raised while the scale is being updated is ignored instead of
                        // re-entering a handler.
                        loading = false;
                    }
                }
            }
        }

        /// <summary>
        /// Linear end margin value changed
        /// </summary>
        private void linearEndMarginChanged(object sender, System.EventArgs e)
        {
            if(this.mainForm.SelectableElements != null && !loading)
            {
                foreach(ScaleBase scale in this.mainForm.SelectableElements)
                {
                    if(scale != null && scale is LinearScale)
                    {
                        // Select action for current scale type
                        loading = true;

                        ((LinearScale)scale).EndMargin = (float)linearEndMargin.Value;

                        loading = false;
                    }
                }
            }
        }

        /// <summary>
        /// Linear position value changed
        /// </summary>
        private void linearPositionChanged(object sender, System.EventArgs e)
        {
            if(this.mainForm.SelectableElements != null && !loading)
            {
                foreach(ScaleBase scale in this.mainForm.SelectableElements)
                {
                    if(scale != null && scale is LinearScale)
                    {
                        // Select action for current scale type
                        loading = true;

                        ((LinearScale)scale).Position = (float)linearPosition2.Value;

                        loading = false;
                    }
                }
            }
        }

        /// <summary>
        /// X offset value changed
        /// </summary>
        private void circularPivotXChanged(object sender, System.EventArgs e)
        {
            if(this.mainForm.SelectableElements != null && !loading)
            {
                foreach(ScaleBase scale in this.mainForm.SelectableElements)
                {
                    // Only circular scales are updated here; linear scales in the selection keep
                    // their pivot unchanged.
                    if(scale != null && scale is CircularScale)
                    {
                        // Select action for current scale type
                        loading = true;

                        ((CircularScale)scale).GetGauge().PivotPoint.X = (float)circularPivotX.Value;

                        loading = false;
                    }
                }
            }
        }

        /// <summary>
        /// Y offset value changed
        /// </summary>
        private void circularPivotYChanged(object sender, System.EventArgs e)
        {
            if(this.mainForm.SelectableElements != null && !loading)
            {
                foreach(ScaleBase scale in this.mainForm.SelectableElements)
                {
                    if(scale != null && scale is CircularScale)
                    {
                        // Select action for current scale type
                        loading = true;

                        ((CircularScale)scale).GetGauge().PivotPoint.Y = (float)circularPivotY.Value;

                        loading = false;
                    }
                }
            }
        }

        /// <summary>
        /// Start angle value changed
        /// </summary>
        private void circularStartAngleChanged(object sender, System.EventArgs e)
        {
            if(this.mainForm.SelectableElements != null && !loading)
            {
                foreach(ScaleBase scale in this.mainForm.SelectableElements)
                {
                    if(scale != null && scale is CircularScale)
                    {
                        // Because the start angle box wraps, stepping past 360 continues from 0
                        // and that value is what reaches the scales.
                        loading = true;

                        ((CircularScale)scale).StartAngle = (float)circularStartAngle.Value;

                        loading = false;
                    }
                }
            }
        }

        /// <summary>
        /// Sweep angle value changed.
        /// </summary>
        private void circularSweepAngleChanged(object sender, System.EventArgs e)
        {
            if(this.mainForm.SelectableElements != null && !loading)
            {
                foreach(ScaleBase scale in this.mainForm.SelectableElements)
                {
                    if(scale != null && scale is CircularScale)
                    {
                        // Select action for current scale type
                        loading = true;

                        ((CircularScale)scale).SweepAngle = (float)circularSweepAngle.Value;
                        loading = false;
                    }
                }
            }
        }

        /// <summary>
        /// Scale radius value changed.
        /// </summary>
        private void circularRadiusChanged(object sender, System.EventArgs e)
        {
            if(this.mainForm.SelectableElements != null && !loading)
            {
                foreach(ScaleBase scale in this.mainForm.SelectableElements)
                {
                    // Only circular scales take the radius, which the spin box keeps between 4 and
                    // 1000.
                    if(scale != null && scale is CircularScale)
                    {
                        // Select action for current scale type
                        loading = true;

                        ((CircularScale)scale).Radius = (float)circularRadius.Value;

                        loading = false;
                    }
                }
            }
        }

        /// <summary>
        /// Scale minimum value changed.
        /// </summary>
        private void minimumChanged(object sender, System.EventArgs e)
        {
            if(this.mainForm.SelectableElements != null && !loading)
            {
                foreach(ScaleBase scale in this.mainForm.SelectableElements)
                {
                    // Unlike the shape handlers, range, interval, flag, color, width and shadow
                    // handlers apply to every selected scale of any kind.
                    if(scale != null)
                    {
                        // Select action for current scale type
                        loading = true;

                        // The minimum setter may throw; the error is shown in a message box and
                        // the spin box is reset to that scale's current minimum.
                        try
                        {
                            scale.Minimum = (float)linearMinimum.Value;							
                        }
                        catch(Exception exception)
                        {
                            System.Windows.Forms.MessageBox.Show(exception.Message, "Scale Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            // loading is still true here, so this reset does not re-enter the
                            // handler. Scales later in the loop then receive the reset value,
                            // because they read linearMinimum.Value again.
                            linearMinimum.Value = scale.Minimum;
                        }

                        loading = false;
                    }
                }
            }
        }

        /// <summary>
        /// Scale maximum value changed.
        /// </summary>
        private void maximumChanged(object sender, System.EventArgs e)
        {
            if(this.mainForm.SelectableElements != null && !loading)
            {
                foreach(ScaleBase scale in this.mainForm.SelectableElements)
                {
                    if(scale != null)
                    {
                        // Select action for current scale type
                        loading = true;

                        try
                        {
                            // Same recovery as for the minimum: if the setter throws, the message
                            // is shown and the box is reset to the scale's maximum, and later
                            // scales in the loop get that value.
                            scale.Maximum = (float)linearMaximum.Value;							
                        }
                        catch(Exception exception)
                        {
                            System.Windows.Forms.MessageBox.Show(exception.Message, "Scale Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            linearMaximum.Value = scale.Maximum;
                        }

                        loading = false;
                    }
                }
            }
        }

        /// <summary>
        /// Scale interval value changed.
        /// </summary>
        private void intervalChanged(object sender, System.EventArgs e)
        {
            if(this.mainForm.SelectableElements != null && !loading)
            {
                foreach(ScaleBase scale in this.mainForm.SelectableElements)
                {
                    if(scale != null)
                    {
                        // Select action for current scale type
                        loading = true;

                        // The Automatic radio button writes NaN into the interval box. If that
                        // raises ValueChanged outside loading, the NaN reaches the scales through
                        // this line, and NaN is what LoadDataFromGauge reads as automatic.
                        scale.Interval = (float)linearInterval.Value;

                        loading = false;
                    }
                }
            }
        }

        /// <summary>
        /// Scale reversed check value changed.
        /// </summary>
        private void reversedCheck_CheckedChanged(object sender, System.EventArgs e)
        {
            if(this.mainForm.SelectableElements != null && !loading)
            {
                foreach(ScaleBase scale in this.mainForm.SelectableElements)
                {
                    if(scale != null)
                    {
                        // Select action for current scale type
                        loading = true;

                        // Every selected scale receives the check box state, even if the scales
                        // differed before.
                        scale.Reversed = this.reversedCheck.Checked;

                        loading = false;
                    }
                }
            }
        }

        /// <summary>
        /// Scale logarithmic check value changed.
        /// </summary>
        private void logarithmicCheck_CheckedChanged(object sender, System.EventArgs e)
        {
            if(this.mainForm.SelectableElements != null && !loading)
            {
                foreach(ScaleBase scale in this.mainForm.SelectableElements)
                {
                    if(scale != null)
                    {
                        // Select action for current scale type
                        loading = true;

                        scale.Logarithmic = this.logarithmicCheck.Checked;

                        loading = false;
                    }
                }

                // Runs only after a user change, because the whole block sits inside the !loading
                // check. Values are corrected before the lower limits are raised, and since
                // loading is false again, the corrected values reach the scales through
                // minimumChanged and maximumChanged. Example: a range of 0 to 5 becomes 1 to 10.
                if(this.logarithmicCheck.Checked)
                {
                    // if log scale is set, minimum must be at least 1
                    // and maximum at least 10
                    if(linearMinimum.Value < 1)
                        linearMinimum.Value = 1;
                    if(linearMaximum.Value < 10)
                        linearMaximum.Value = 10;

                    // Raising the lower limits keeps the user from entering a minimum below 1 or a
                    // maximum below 10 while Logarithmic is checked.
                    this.linearMinimum.Minimum = 1;
                    this.linearMaximum.Minimum = 10;
                }
                else
                {
                    // Restores the designer's lower limit of -1000000 for both boxes.
                    this.linearMinimum.Minimum = -1000000;
                    this.linearMaximum.Minimum = -1000000;

                    // set values to 0 .. 100 if they are 1 .. 100
                    if(linearMinimum.Value == 1 && linearMaximum.Value == 100)
                    {
                        linearMinimum.Value = 0;
                    }
				}
            }
        }

        /// <summary>
        /// Scale automatic interval radio button value changed.
        /// </summary>
        private void radioButtonAutIntervals_CheckedChanged(object sender, System.EventArgs e)
        {
            // CheckedChanged is raised both when the button is checked and when it is unchecked;
            // only the check switches to automatic.
            if(!this.radioButtonAutIntervals.Checked)
                return;
            // NaN in the interval box marks the interval as automatic, the same meaning
            // LoadDataFromGauge gives it.
            linearInterval.Value = double.NaN;
            this.linearInterval.Enabled = false;
        }

        /// <summary>
        /// Scale custom interval radio button value changed.
        /// </summary>
        private void radioButtonSetInterval_CheckedChanged(object sender, System.EventArgs e)
        {
            // Runs on both checking and unchecking of the Custom button and always enables the
            // box; disabling is left to the Automatic handler.
            this.linearInterval.Enabled = true;
        }

        /// <summary>
        /// Form loaded event
        /// </summary>
        private void StepLinearScale_Load(object sender, System.EventArgs e)
        {
        }
        #region Color picker events

        /// <summary>
        /// Border color button clicked.
        /// </summary>
        private void scaleBorderColor_Click(object sender, System.EventArgs e)
        {
            // The picker opens with the color currently shown in the sample, owned by the control
            // two levels up from this one.
            TranslucentColorPicker colorPicker = new TranslucentColorPicker();
            colorPicker.color = this.scaleBorderColorSample.BackColor;
            colorPicker.ShowDialog(this.Parent.Parent);
            // The dialog result is not checked; the sample and the scales take whatever color the
            // picker holds once the dialog closes.
            this.scaleBorderColorSample.BackColor = colorPicker.color;

            // Unlike the value handlers, this is driven by a button click, so the sample label is
            // updated even while loading is set, and only the write to the scales is skipped.
            if(this.mainForm.SelectableElements != null && !loading)
            {
                foreach(ScaleBase scale in this.mainForm.SelectableElements)
                {
                    if(scale != null)
                    {
                        // Select action for current scale type
                        loading = true;

                        scale.BorderColor = colorPicker.color;

                        loading = false;
                    }
                }
            }
        }

        /// <summary>
        /// Fill color button clicked.
        /// </summary>
        private void scaleFillColor_Click(object sender, System.EventArgs e)
        {
            // Same flow as the border color: open the picker with the sample's color, show the
            // result in the sample, then write it to every selected scale.
            TranslucentColorPicker colorPicker = new TranslucentColorPicker();
            colorPicker.color = this.scaleFillColorSample.BackColor;
            colorPicker.ShowDialog(this.Parent.Parent);
            this.scaleFillColorSample.BackColor = colorPicker.color;
			
            if(this.mainForm.SelectableElements != null && !loading)
            {
                foreach(ScaleBase scale in this.mainForm.SelectableElements)
                {
                    if(scale != null)
                    {
                        // Select action for current scale type
                        loading = true;

                        scale.FillColor = colorPicker.color;

                        loading = false;
                    }
                }
            }
        }

        #endregion // Color picker events

		/// <summary>
		/// Scale width value changed.
		/// </summary>
		private void scaleWidthChanged(object sender, System.EventArgs e)
		{
			// The width box allows 0 to 100, and the value is converted to float for each selected
			// scale.
			if(this.mainForm.SelectableElements != null && !loading)
			{
                foreach(ScaleBase scale in this.mainForm.SelectableElements)
                {
                    if(scale != null)
                    {
                        loading = true;
                        scale.Width = (float)scaleWidth.Value;
                        loading = false;
                    }
                }
			}
		}

		/// <summary>
		/// Scale shadow offset value changed
		/// </summary>
		private void scaleShadowOffsetChanged(object sender, System.EventArgs e)
		{
			// The shadow offset box allows -20 to 20, so negative offsets are passed to the scales
			// unchanged.
			if(this.mainForm.SelectableElements != null && !loading)
			{
				foreach(ScaleBase scale in this.mainForm.SelectableElements)
				{
					if(scale != null)
					{
						loading = true;
						scale.ShadowOffset = (float)scaleShadowOffset.Value;
						loading = false;
					}
				}
			}
		}
        #endregion // Form events

		#region IWizardPanel members

		/// <summary>
		/// Type of selectable element this wizard panel requires.
		/// </summary>
		public Type RequireElementSelection
		{
			get
			{
				// Reports ScaleBase as the element type for this step, the same type each handler
				// treats the selected elements as.
				return typeof( ScaleBase );
			}
		}

		/// <summary>
		/// Binded selectable element title.
		/// </summary>
        public string SelectableElementTitle
        {
            get
            {
                // Title text placed above the list of selected elements.
                return "Selected Scales:";
            }
        }

		/// <summary>
		/// This property determines if element must be selected by mouse or from the list.
		/// </summary>
		public bool RequireMouseElementSelection
		{
			get
			{
				// Returning true asks for scales to be picked by clicking on the gauge.
				return true;
			}
		}

		/// <summary>
		/// Step description. Shown on top of the wizard.
		/// </summary>
		public virtual string StepDescription
		{
            get
            {
                // The lines are joined with CR LF pairs, so each part appears on its own line in
                // the description.
                return "Scales are an integral part of any gauge. They act as the measuring device. A scale is composed of:" + 
                    "\r\n-Tick marks: Vertical marks along the length of the scale representing a significant notation of a value of the gauge input." + 
                    "\r\n - Tick labels: Textual representation of the values corresponding to tick positions" + 
                    "\r\n - Markers: Arrow like indicators of arbitrary indication of value or range over the scale"; 
            }
		}

		/// <summary>
		/// Collection of sub step button names which will be shown on wizard buttons bar.
		/// </summary>
		public string[] SubStepButtonNames
		{
            get
            {
                // Matches SubStepButtonControlNames by index; Circular Attributes and Linear
                // Attributes are both served by this same control, which shows the group for the
                // selected scale's type.
                return new string[]{"Tick Marks","Tick Labels", "Circular Attributes", "Linear Attributes" };
            }
		}

		/// <summary>
		/// Collection of sub step control names.
		/// </summary>
		public string[] SubStepButtonControlNames
		{
            get
            {
                // Entries 2 and 3 both name this control; which settings group appears is decided
                // by LoadDataFromGauge, not by the button clicked.
                return new string[]{
                                       "StepScaleTickMarks", 
                                       "StepScaleLabels", 
                                       "StepScales",
                                       "StepScales"
                                   };
            }
		}

		/// <summary>
		/// Index of currently selected sub step button.
		/// </summary>
		public virtual int SubStepButtonIndex
		{
			// The value stays 2 even when a linear scale is loaded and the linear group is
			// showing.
			get
			{
				// The third sub step, Circular Attributes, is this page and is shown as selected.
				return 2;
			}
		}

		/// <summary>
		/// Flag indicating whether gauge control should be shown for this panel.
		/// </summary>
		public bool IsGaugeControlVisible
		{
			get
			{
				// The gauge preview stays visible while this page is open, so scales can be picked
				// on it with the mouse.
				return true;
			}
		}
		#endregion // IWizardPanel members
	}
}
