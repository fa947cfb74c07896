/*
 * Provides a wizard step that edits the tick marks of every scale in the main form's linearScales
 * list. It uses either each scale's LinearTickMark or its RadialTickMark, chosen by the param
 * passed to SetGaugeControl. SetGaugeControl stores the form, fills the shape and placement lists
 * from enum names and calls LoadDataFromGauge, which copies the first scale's tick mark settings
 * into the controls. Each control event then writes its new value to the matching tick mark of
 * every scale in the list. The updateGaugeValues flag, shared by the loader and the handlers,
 * stops change events raised while values are being loaded from writing back to the scales.
 */
using System;
using System.Web;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms.Design;
using Dundas.Gauges.WinControl;

namespace Dundas.Gauges.Wizard
{
	/// <summary>
	/// Scale tick marks step in scale steps.
	/// </summary>
	public class StepScaleTickMarks : System.Windows.Forms.UserControl, IWizardControl
	{
		// Variable indicate if gauge contains linear scale of teh circular scale
		private bool isLinear = true;

        // Loading data to control flag
        private bool updateGaugeValues = false;
        
        // Gauge container control variable
		private AlriTorForm mainForm = null;
        /// <summary>
        /// Set by SetGaugeControl through a direct cast of its object argument.
        /// </summary>
        private GaugeContainer gaugeContainer = null;
        
        #region Controls declaration

        private GroupBox3D centerGroupBox;
		private System.Windows.Forms.Label labelShape;
		private System.Windows.Forms.Label labelPlacement;
		private System.Windows.Forms.Label labelDistance;
		private System.Windows.Forms.ComboBox comboBoxPlacement;
		private System.Windows.Forms.ComboBox comboBoxShape;
		private System.Windows.Forms.CheckBox checkBoxShow;
		private System.Windows.Forms.Label labelBorderWidth;
		private SpinTextBox spinTicksWidth;
		private SpinTextBox spinTicksLength;
		private SpinTextBox spinTextBoxSpare;
		private System.Windows.Forms.Label labelSpare1;
		private System.Windows.Forms.Label labelSpare2;
		private System.Windows.Forms.Label labelTicksLength;
		private System.Windows.Forms.Button buttonTicksColor;
		private System.Windows.Forms.Label panelTicksColor;
		private System.Windows.Forms.Button buttonTicksBorderColor;
		private System.Windows.Forms.Label panelTicksBorderColor;
		private System.Windows.Forms.Label labelTicksColor;
		private System.Windows.Forms.Label labelTicksBorderColor;
		private System.Windows.Forms.Label labelTicksText;
		private SpinTextBox spinTicksBorderWidth;
		private System.Windows.Forms.CheckBox checkBoxUseGradient;
		private GroupBox3D tickMarksGroupBox;
		private GroupBox3D showGroupBox;
        private System.Windows.Forms.CheckBox checkBoxMergeLabels;
        private SpinTextBox spinDistance;
        private GroupBox3D onTopGroupBox;
        private System.ComponentModel.IContainer components = null;

        #endregion
		
        #region Constructors and Initialization

		/// <summary>
		/// Builds the controls only; mainForm stays null until SetGaugeControl runs, and every
		/// handler reads mainForm.linearScales, so SetGaugeControl must be called before the user
		/// can change any control.
		/// </summary>
		public StepScaleTickMarks()
		{
			// In InitializeComponent each initial Value is assigned before its ValueChanged
			// handler is attached, so those assignments run no handler while mainForm is still
			// null.
			InitializeComponent();
		}
        
        /// <summary>
		/// Releases all resources used by this control.
		/// </summary>
		/// <param name="disposing">True if disposing and false if finalizing.</param>
		protected override void Dispose( bool disposing )
		{
			// Only the disposing path releases the component container; the finalizer path leaves
			// managed objects alone and just calls the base.
			if( disposing )
			{
                if(components != null) components.Dispose();
			}
			base.Dispose( disposing );
		}

        #region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.centerGroupBox = new GroupBox3D();
            this.labelBorderWidth = new System.Windows.Forms.Label();
            this.labelDistance = new System.Windows.Forms.Label();
            this.spinTicksWidth = new SpinTextBox();
            this.spinDistance = new SpinTextBox();
            this.labelShape = new System.Windows.Forms.Label();
            this.comboBoxPlacement = new System.Windows.Forms.ComboBox();
            this.comboBoxShape = new System.Windows.Forms.ComboBox();
            this.labelPlacement = new System.Windows.Forms.Label();
            this.checkBoxShow = new System.Windows.Forms.CheckBox();
            this.spinTicksLength = new SpinTextBox();
            this.labelTicksLength = new System.Windows.Forms.Label();
            this.spinTextBoxSpare = new SpinTextBox();
            this.labelSpare1 = new System.Windows.Forms.Label();
            this.labelSpare2 = new System.Windows.Forms.Label();
            this.spinTicksBorderWidth = new SpinTextBox();
            this.buttonTicksColor = new System.Windows.Forms.Button();
            this.panelTicksColor = new System.Windows.Forms.Label();
            this.buttonTicksBorderColor = new System.Windows.Forms.Button();
            this.panelTicksBorderColor = new System.Windows.Forms.Label();
            this.labelTicksColor = new System.Windows.Forms.Label();
            this.labelTicksBorderColor = new System.Windows.Forms.Label();
            this.labelTicksText = new System.Windows.Forms.Label();
            this.tickMarksGroupBox = new GroupBox3D();
            this.checkBoxUseGradient = new System.Windows.Forms.CheckBox();
            this.showGroupBox = new GroupBox3D();
            this.checkBoxMergeLabels = new System.Windows.Forms.CheckBox();
            this.onTopGroupBox = new GroupBox3D();
            this.centerGroupBox.SuspendLayout();
            this.tickMarksGroupBox.SuspendLayout();
            this.showGroupBox.SuspendLayout();
            this.onTopGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // centerGroupBox
            // 
            this.centerGroupBox.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.spinDistance,
            this.labelBorderWidth,
            this.labelDistance,
            this.spinTicksWidth,
            this.spinTicksLength,
            this.labelShape,
            this.comboBoxPlacement,
            this.comboBoxShape,
            this.labelPlacement,
            this.labelTicksLength});
            this.centerGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.centerGroupBox.ForeColor = System.Drawing.Color.MidnightBlue;
            this.centerGroupBox.Location = new System.Drawing.Point(0, 33);
            this.centerGroupBox.Name = "centerGroupBox";
            this.centerGroupBox.ParentBackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.centerGroupBox.Size = new System.Drawing.Size(280, 124);
            this.centerGroupBox.TabIndex = 1;
            this.centerGroupBox.TabStop = false;
            this.centerGroupBox.Text = "Center points";
            // 
            // labelBorderWidth
            // 
            this.labelBorderWidth.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.labelBorderWidth.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.labelBorderWidth.ForeColor = System.Drawing.Color.MidnightBlue;
            this.labelBorderWidth.Location = new System.Drawing.Point(5, 98);
            this.labelBorderWidth.Name = "labelBorderWidth";
            this.labelBorderWidth.Size = new System.Drawing.Size(75, 16);
            this.labelBorderWidth.TabIndex = 8;
            this.labelBorderWidth.Text = "Distance [%]:";
            this.labelBorderWidth.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelDistance
            // 
            this.labelDistance.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.labelDistance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.labelDistance.ForeColor = System.Drawing.Color.MidnightBlue;
            this.labelDistance.Location = new System.Drawing.Point(150, 74);
            this.labelDistance.Name = "labelDistance";
            this.labelDistance.Size = new System.Drawing.Size(64, 16);
            this.labelDistance.TabIndex = 6;
            this.labelDistance.Text = "Length [%]:";
            this.labelDistance.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // spinTicksWidth
            // 
            this.spinTicksWidth.Increment = 1;
            this.spinTicksWidth.Location = new System.Drawing.Point(216, 72);
            this.spinTicksWidth.LoopValues = false;
            this.spinTicksWidth.Maximum = 100;
            this.spinTicksWidth.Minimum = 0;
            this.spinTicksWidth.Name = "spinTicksWidth";
            this.spinTicksWidth.Size = new System.Drawing.Size(56, 20);
            this.spinTicksWidth.TabIndex = 7;
            this.spinTicksWidth.Value = 0;
            this.spinTicksWidth.ValueChanged += new System.EventHandler(this.OnSpinTicksWidthValueChanged);
            // 
            // spinDistance
            // 
            this.spinDistance.Increment = 1;
            this.spinDistance.Location = new System.Drawing.Point(80, 96);
            this.spinDistance.LoopValues = false;
            this.spinDistance.Maximum = 100;
            this.spinDistance.Minimum = -100;
            this.spinDistance.Name = "spinDistance";
            this.spinDistance.Size = new System.Drawing.Size(56, 20);
            this.spinDistance.TabIndex = 9;
            this.spinDistance.Value = 0;
            this.spinDistance.ValueChanged += new System.EventHandler(this.OnSpinDistanceValueChanged);
            // 
            // labelShape
            // 
            this.labelShape.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.labelShape.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.labelShape.ForeColor = System.Drawing.Color.MidnightBlue;
            this.labelShape.Location = new System.Drawing.Point(15, 50);
            this.labelShape.Name = "labelShape";
            this.labelShape.Size = new System.Drawing.Size(64, 16);
            this.labelShape.TabIndex = 2;
            this.labelShape.Text = "Placement:";
            this.labelShape.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxPlacement
            // 
            this.comboBoxPlacement.BackColor = System.Drawing.Color.AliceBlue;
            this.comboBoxPlacement.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPlacement.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.comboBoxPlacement.ForeColor = System.Drawing.Color.MidnightBlue;
            this.comboBoxPlacement.Location = new System.Drawing.Point(80, 48);
            this.comboBoxPlacement.Name = "comboBoxPlacement";
            this.comboBoxPlacement.Size = new System.Drawing.Size(104, 21);
            this.comboBoxPlacement.TabIndex = 3;
            this.comboBoxPlacement.SelectedIndexChanged += new System.EventHandler(this.OnComboBoxPlacementSelectedIndexChanged);
            // 
            // comboBoxShape
            // 
            this.comboBoxShape.BackColor = System.Drawing.Color.AliceBlue;
            this.comboBoxShape.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxShape.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.comboBoxShape.ForeColor = System.Drawing.Color.MidnightBlue;
            this.comboBoxShape.Location = new System.Drawing.Point(80, 24);
            this.comboBoxShape.Name = "comboBoxShape";
            this.comboBoxShape.Size = new System.Drawing.Size(104, 21);
            this.comboBoxShape.TabIndex = 1;
            this.comboBoxShape.SelectedIndexChanged += new System.EventHandler(this.OnComboBoxShapeSelectedIndexChanged);
            // 
            // labelPlacement
            // 
            this.labelPlacement.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.labelPlacement.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.labelPlacement.ForeColor = System.Drawing.Color.MidnightBlue;
            this.labelPlacement.Location = new System.Drawing.Point(6, 26);
            this.labelPlacement.Name = "labelPlacement";
            this.labelPlacement.Size = new System.Drawing.Size(72, 16);
            this.labelPlacement.TabIndex = 0;
            this.labelPlacement.Text = "Shape:";
            this.labelPlacement.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelTicksLength
            // 
            this.labelTicksLength.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.labelTicksLength.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.labelTicksLength.ForeColor = System.Drawing.Color.MidnightBlue;
            this.labelTicksLength.Location = new System.Drawing.Point(13, 74);
            this.labelTicksLength.Name = "labelTicksLength";
            this.labelTicksLength.Size = new System.Drawing.Size(64, 16);
            this.labelTicksLength.TabIndex = 4;
            this.labelTicksLength.Text = "Width [%]:";
            this.labelTicksLength.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // spinTicksLength
            // 
            this.spinTicksLength.Increment = 1;
            this.spinTicksLength.Location = new System.Drawing.Point(80, 72);
            this.spinTicksLength.LoopValues = false;
            this.spinTicksLength.Maximum = 100;
            this.spinTicksLength.Minimum = 0;
            this.spinTicksLength.Name = "spinTicksLength";
            this.spinTicksLength.Size = new System.Drawing.Size(56, 20);
            this.spinTicksLength.TabIndex = 5;
            this.spinTicksLength.Value = 5;
            this.spinTicksLength.ValueChanged += new System.EventHandler(this.OnSpinTicksSizeValueChanged);
            // 
            // spinTextBoxSpare
            // 
            this.spinTextBoxSpare.Increment = 10;
            this.spinTextBoxSpare.LoopValues = false;
            this.spinTextBoxSpare.Maximum = 100;
            this.spinTextBoxSpare.Minimum = 0;
            this.spinTextBoxSpare.Name = "spinTextBoxSpare";
            this.spinTextBoxSpare.Size = new System.Drawing.Size(200, 20);
            this.spinTextBoxSpare.TabIndex = 0;
            this.spinTextBoxSpare.Value = 0;
            // 
            // labelSpare1
            // 
            this.labelSpare1.Name = "labelSpare1";
            this.labelSpare1.TabIndex = 0;
            // 
            // labelSpare2
            // 
            this.labelSpare2.Name = "labelSpare2";
            this.labelSpare2.TabIndex = 0;
            // 
            // checkBoxShow
            // 
            this.checkBoxShow.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxShow.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxShow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBoxShow.Location = new System.Drawing.Point(8, -2);
            this.checkBoxShow.Name = "checkBoxShow";
            this.checkBoxShow.Size = new System.Drawing.Size(264, 24);
            this.checkBoxShow.TabIndex = 0;
            this.checkBoxShow.CheckedChanged += new System.EventHandler(this.OnCheckBoxShowCheckedChanged);
            // 
            // spinTicksBorderWidth
            // 
            this.spinTicksBorderWidth.BackColor = System.Drawing.Color.AliceBlue;
            this.spinTicksBorderWidth.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.spinTicksBorderWidth.ForeColor = System.Drawing.Color.MidnightBlue;
            this.spinTicksBorderWidth.Increment = 1;
            this.spinTicksBorderWidth.Location = new System.Drawing.Point(216, 48);
            this.spinTicksBorderWidth.LoopValues = false;
            this.spinTicksBorderWidth.Maximum = 20;
            this.spinTicksBorderWidth.Minimum = 0;
            this.spinTicksBorderWidth.Name = "spinTicksBorderWidth";
            this.spinTicksBorderWidth.Size = new System.Drawing.Size(56, 20);
            this.spinTicksBorderWidth.TabIndex = 8;
            this.spinTicksBorderWidth.Value = 0;
            this.spinTicksBorderWidth.ValueChanged += new System.EventHandler(this.OnSpinTicksBorderWidthValueChanged);
            // 
            // labelTicksText
            // 
            this.labelTicksText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.labelTicksText.Location = new System.Drawing.Point(136, 50);
            this.labelTicksText.Name = "labelTicksText";
            this.labelTicksText.Size = new System.Drawing.Size(80, 16);
            this.labelTicksText.TabIndex = 7;
            this.labelTicksText.Text = "Border width:";
            this.labelTicksText.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // buttonTicksColor
            // 
            this.buttonTicksColor.BackColor = System.Drawing.SystemColors.Control;
            this.buttonTicksColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonTicksColor.ForeColor = System.Drawing.Color.MidnightBlue;
            this.buttonTicksColor.Location = new System.Drawing.Point(112, 24);
            this.buttonTicksColor.Name = "buttonTicksColor";
            this.buttonTicksColor.Size = new System.Drawing.Size(24, 19);
            this.buttonTicksColor.TabIndex = 2;
            this.buttonTicksColor.Text = "...";
            this.buttonTicksColor.Click += new System.EventHandler(this.OnButtonTicksColorClick);
            // 
            // panelTicksColor
            // 
            this.panelTicksColor.BackColor = System.Drawing.Color.Black;
            this.panelTicksColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelTicksColor.ForeColor = System.Drawing.Color.MidnightBlue;
            this.panelTicksColor.Location = new System.Drawing.Point(80, 24);
            this.panelTicksColor.Name = "panelTicksColor";
            this.panelTicksColor.Size = new System.Drawing.Size(32, 19);
            this.panelTicksColor.TabIndex = 1;
            this.panelTicksColor.Click += new System.EventHandler(this.OnPanelTicksColorClick);
            // 
            // buttonTicksBorderColor
            // 
            this.buttonTicksBorderColor.BackColor = System.Drawing.SystemColors.Control;
            this.buttonTicksBorderColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonTicksBorderColor.ForeColor = System.Drawing.Color.MidnightBlue;
            this.buttonTicksBorderColor.Location = new System.Drawing.Point(112, 48);
            this.buttonTicksBorderColor.Name = "buttonTicksBorderColor";
            this.buttonTicksBorderColor.Size = new System.Drawing.Size(24, 19);
            this.buttonTicksBorderColor.TabIndex = 6;
            this.buttonTicksBorderColor.Text = "...";
            this.buttonTicksBorderColor.Click += new System.EventHandler(this.OnButtonTicksBorderColorClick);
            // 
            // panelTicksBorderColor
            // 
            this.panelTicksBorderColor.BackColor = System.Drawing.Color.Black;
            this.panelTicksBorderColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelTicksBorderColor.ForeColor = System.Drawing.Color.MidnightBlue;
            this.panelTicksBorderColor.Location = new System.Drawing.Point(80, 48);
            this.panelTicksBorderColor.Name = "panelTicksBorderColor";
            this.panelTicksBorderColor.Size = new System.Drawing.Size(32, 19);
            this.panelTicksBorderColor.TabIndex = 5;
            this.panelTicksBorderColor.Click += new System.EventHandler(this.OnPanelTicksBorderColorClick);
            // 
            // labelTicksColor
            // 
            this.labelTicksColor.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.labelTicksColor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.labelTicksColor.ForeColor = System.Drawing.Color.MidnightBlue;
            this.labelTicksColor.Location = new System.Drawing.Point(8, 50);
            this.labelTicksColor.Name = "labelTicksColor";
            this.labelTicksColor.Size = new System.Drawing.Size(72, 16);
            this.labelTicksColor.TabIndex = 4;
            this.labelTicksColor.Text = "Border color:";
            this.labelTicksColor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelTicksBorderColor
            // 
            this.labelTicksBorderColor.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.labelTicksBorderColor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.labelTicksBorderColor.ForeColor = System.Drawing.Color.MidnightBlue;
            this.labelTicksBorderColor.Location = new System.Drawing.Point(8, 26);
            this.labelTicksBorderColor.Name = "labelTicksBorderColor";
            this.labelTicksBorderColor.Size = new System.Drawing.Size(72, 16);
            this.labelTicksBorderColor.TabIndex = 0;
            this.labelTicksBorderColor.Text = "Fill Color:";
            this.labelTicksBorderColor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tickMarksGroupBox
            // 
            this.tickMarksGroupBox.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.checkBoxUseGradient,
            this.spinTicksBorderWidth,
            this.buttonTicksColor,
            this.panelTicksColor,
            this.buttonTicksBorderColor,
            this.panelTicksBorderColor,
            this.labelTicksBorderColor,
            this.labelTicksText,
            this.labelTicksColor});
            this.tickMarksGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.tickMarksGroupBox.ForeColor = System.Drawing.Color.MidnightBlue;
            this.tickMarksGroupBox.Location = new System.Drawing.Point(0, 161);
            this.tickMarksGroupBox.Name = "tickMarksGroupBox";
            this.tickMarksGroupBox.ParentBackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.tickMarksGroupBox.Size = new System.Drawing.Size(280, 75);
            this.tickMarksGroupBox.TabIndex = 2;
            this.tickMarksGroupBox.TabStop = false;
            this.tickMarksGroupBox.Text = "Major tick marks and ticks";
            // 
            // checkBoxUseGradient
            // 
            this.checkBoxUseGradient.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxUseGradient.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBoxUseGradient.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.checkBoxUseGradient.Location = new System.Drawing.Point(144, 26);
            this.checkBoxUseGradient.Name = "checkBoxUseGradient";
            this.checkBoxUseGradient.Size = new System.Drawing.Size(128, 16);
            this.checkBoxUseGradient.TabIndex = 3;
            this.checkBoxUseGradient.Text = "Use gradient:";
            this.checkBoxUseGradient.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxUseGradient.CheckedChanged += new System.EventHandler(this.OnCheckBoxUseGradientCheckedChanged);
            // 
            // showGroupBox
            // 
            this.showGroupBox.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.checkBoxShow});
            this.showGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.showGroupBox.ForeColor = System.Drawing.Color.MidnightBlue;
            this.showGroupBox.Location = new System.Drawing.Point(0, 8);
            this.showGroupBox.Name = "showGroupBox";
            this.showGroupBox.ParentBackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.showGroupBox.Size = new System.Drawing.Size(280, 21);
            this.showGroupBox.TabIndex = 0;
            this.showGroupBox.TabStop = false;
            this.showGroupBox.Text = "Tick Marks";
            // 
            // checkBoxMergeLabels
            // 
            this.checkBoxMergeLabels.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxMergeLabels.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxMergeLabels.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBoxMergeLabels.Location = new System.Drawing.Point(8, -2);
            this.checkBoxMergeLabels.Name = "checkBoxMergeLabels";
            this.checkBoxMergeLabels.Size = new System.Drawing.Size(264, 24);
            this.checkBoxMergeLabels.TabIndex = 0;
            this.checkBoxMergeLabels.CheckedChanged += new System.EventHandler(this.OnCheckBoxMergeLabelsCheckedChanged);
            // 
            // onTopGroupBox
            // 
            this.onTopGroupBox.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.checkBoxMergeLabels});
            this.onTopGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.onTopGroupBox.ForeColor = System.Drawing.Color.MidnightBlue;
            this.onTopGroupBox.Location = new System.Drawing.Point(0, 241);
            this.onTopGroupBox.Name = "onTopGroupBox";
            this.onTopGroupBox.ParentBackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.onTopGroupBox.Size = new System.Drawing.Size(280, 21);
            this.onTopGroupBox.TabIndex = 1;
            this.onTopGroupBox.TabStop = false;
            this.onTopGroupBox.Text = "Use This Step To Manipulate";
            // 
            // StepScaleTickMarks
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.showGroupBox,
            this.centerGroupBox,
            this.tickMarksGroupBox,
            this.onTopGroupBox});
            this.ForeColor = System.Drawing.Color.MidnightBlue;
            this.Name = "StepScaleTickMarks";
            this.Size = new System.Drawing.Size(584, 368);
            this.centerGroupBox.ResumeLayout(false);
            this.tickMarksGroupBox.ResumeLayout(false);
            this.showGroupBox.ResumeLayout(false);
            this.onTopGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

        #endregion
        
        #region IWizardControl interface implementation

        /// <summary>
		/// Set gauge control for step to use.
		/// </summary>
		/// <param name="gaugeContainer">Gauge container control reference.</param>
		/// <param name="param">Additional parameter.</param>
		/// <param name="mainForm">Main application form reference..</param>
		public void SetGaugeControl(object gaugeContainer, string param, AlriTorForm mainForm)
		{
			// Save form and container reference
			this.mainForm = mainForm;
			// A plain cast, so an argument that is not a GaugeContainer raises
			// InvalidCastException before any other state here is touched.
			this.gaugeContainer = (GaugeContainer)gaugeContainer;
			
			// Determine the orientation
			isLinear = (param == "LinearScalePosition") ? true : false;

            // Fill shape combobox
            comboBoxShape.Items.Clear();
            // Enum.GetNames returns names in order of their values, so item i names the value that
            // LoadDataFromGauge selects with index i; the casts between SelectedIndex and
            // MarkerStyle line up only while the enum values run 0, 1, 2 and so on.
            string[] values = Enum.GetNames(typeof(MarkerStyle));
            foreach(string value in values)
            {
                comboBoxShape.Items.Add(value);
            }
            
            // Fill placement combobox
            comboBoxPlacement.Items.Clear();
            // Same rule for Placement: the combo index is cast straight to and from the enum
            // value, so index 1 means the Placement whose value is 1.
            values = Enum.GetNames(typeof(Placement));
            foreach(string value in values)
            {
                comboBoxPlacement.Items.Add(value);
            }
            
			// Set control values
			LoadDataFromGauge();
		}
		
		/// <summary>
		/// Load data from the gauge and update control value.
		/// </summary>
		public void LoadDataFromGauge()
		{
			// Start loading process
			updateGaugeValues = true;
			
			// Find the scale reference
			if(mainForm.linearScales != null && mainForm.linearScales.Count > 0)
			{
				// Enable control
				this.Enabled = true;

				// Only the first scale is read; the handlers later write to every scale, so after
				// one edit all scales share that value. If the first item is not a ScaleBase,
				// nothing is loaded but the control stays enabled.
				ScaleBase	linearScale = mainForm.linearScales[0] as ScaleBase;
				if(linearScale != null)
				{
					// GetScaleTickMark reads isLinear, which SetGaugeControl sets before calling
					// this method.
					TickMark tickMark = GetScaleTickMark(linearScale);
					if(tickMark != null)
					{
						// Set the group box title
						if(isLinear)
							this.showGroupBox.Text = "Linear " + "Scale Tick Marks";
						else
							this.showGroupBox.Text = "Radial " + "Scale Tick Marks";

						// Set the control values
						this.spinDistance.Value = tickMark.DistanceFromScale; 
						// Setting Checked raises CheckedChanged only when the value differs; the
						// handler skips the write because updateGaugeValues is true, and the
						// explicit visibility call further down covers the case where no event
						// fires.
						this.checkBoxShow.Checked = tickMark.Visible;
						// For example, a Shape whose enum value is 2 selects the third name in the
						// shape list.
						this.comboBoxShape.SelectedIndex = (int)tickMark.Shape;
						this.comboBoxPlacement.SelectedIndex = (int)tickMark.Placement;
						this.spinTicksLength.Value = tickMark.Length;
						this.spinTicksWidth.Value = tickMark.Width;
						this.panelTicksColor.BackColor = tickMark.FillColor;
						this.panelTicksBorderColor.BackColor = tickMark.BorderColor;
						this.checkBoxUseGradient.Checked = tickMark.EnableGradient;
						this.spinTicksBorderWidth.Value = tickMark.BorderWidth;

                        // Non module property
                        this.checkBoxMergeLabels.Checked = linearScale.TickMarksOnTop;						
						
						// Update the controls state
						OnCheckBoxShowCheckedChanged();
					}
				}
			}
			else
			{
				// Disable control
				this.Enabled = false;
			}
			
			// End loading process
			updateGaugeValues = false;
		}
        
		/// <summary>
		/// Updates the visibility of the settings groups.
		/// </summary>
		private void OnCheckBoxShowCheckedChanged()
		{
			// Update the controls state
			this.centerGroupBox.Visible = this.checkBoxShow.Checked;
			// Both settings groups follow the same check box, so hiding tick marks hides every
			// other tick setting.
			this.tickMarksGroupBox.Visible = this.checkBoxShow.Checked;
		}
		
		/// <summary>
		/// Release gauge control for step.
		/// </summary>
		public void ReleaseGaugeControl()
		{
		}

		/// <summary>
		/// Get scale marker reference of the scale.
		/// </summary>
		/// <param name="scale">Scale base reference.</param>
		/// <returns>Scale or null if not found.</returns>
		private TickMark		GetScaleTickMark( ScaleBase scale )
		{
			// Returns null when scale is null, and otherwise whatever tick mark the scale exposes
			// for the current orientation.
			TickMark	tickMark = null;
			if(scale != null)
			{
				if(isLinear)
					tickMark = scale.LinearTickMark;
				else
					tickMark = scale.RadialTickMark;
			}
			return tickMark;
		}

		#region Control Events

		/// <summary>
		/// Control value changed event.  
		/// </summary>
		/// <param name="sender">Sender control reference.</param>
		/// <param name="e">Event arguments.</param>
		private void OnSpinDistanceValueChanged(object sender, System.EventArgs e)
		{
			// Check if form is already created
			if(mainForm.linearScales != null && !updateGaugeValues)
			{
				// Enumerate all scales
                foreach (ScaleBase linearScale in mainForm.linearScales)
				{
					// Each handler follows the same pattern: skip while loading, then for every
					// scale in the list write the control's value to the tick mark of the current
					// orientation, skipping scales that return none.
					TickMark	tickMark = GetScaleTickMark( linearScale );
					if(tickMark != null)
					{
						// Start data update
						updateGaugeValues = true;
						
						// Update the scale value
						tickMark.DistanceFromScale = (float)this.spinDistance.Value;
						
						// Update data update
						updateGaugeValues = false;
					}
				}
			}
		}
		
		/// <summary>
		/// Control value changed event.  
		/// </summary>
		/// <param name="sender">Sender control reference.</param>
		/// <param name="e">Event arguments.</param>
		private void OnCheckBoxShowCheckedChanged(object sender, System.EventArgs e)
		{
			// Check if form is already created
			if(mainForm.linearScales != null && !updateGaugeValues)
			{
				// Enumerate all scales
                foreach (ScaleBase linearScale in mainForm.linearScales)
				{
					// Unlike the other handlers, this one refreshes group visibility even during
					// loading, because the call after the loop runs regardless of
					// updateGaugeValues.
					TickMark	tickMark = GetScaleTickMark( linearScale );
					if(tickMark != null)
					{
						// Start data update
						updateGaugeValues = true;
						
						// Update the scale value
						tickMark.Visible = this.checkBoxShow.Checked;
						
						// Update data update
						updateGaugeValues = false;
					}
				}
			}

			// Update the controls state
			OnCheckBoxShowCheckedChanged();
		}

		/// <summary>
		/// Control value changed event.  
		/// </summary>
		/// <param name="sender">Sender control reference.</param>
		/// <param name="e">Event arguments.</param>
		private void OnComboBoxShapeSelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Check if form is already created
			if(mainForm.linearScales != null && !updateGaugeValues)
			{
				// Enumerate all scales
                foreach (ScaleBase linearScale in mainForm.linearScales)
				{
					// SelectedIndex is cast directly to MarkerStyle, relying on the item order
					// built in SetGaugeControl.
					TickMark	tickMark = GetScaleTickMark( linearScale );
					if(tickMark != null)
					{
						// Start data update
						updateGaugeValues = true;
						
						// Update the scale value
						tickMark.Shape = (MarkerStyle)this.comboBoxShape.SelectedIndex;
						
						// Update data update
						updateGaugeValues = false;
					}
				}
			}
		}

		/// <summary>
		/// Control value changed event.  
		/// </summary>
		/// <param name="sender">Sender control reference.</param>
		/// <param name="e">Event arguments.</param>
		private void OnComboBoxPlacementSelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Check if form is already created
			if(mainForm.linearScales != null && !updateGaugeValues)
			{
				// Enumerate all scales
                foreach (ScaleBase linearScale in mainForm.linearScales)
				{
					// SelectedIndex is cast directly to Placement, relying on the item order built
					// in SetGaugeControl.
					TickMark	tickMark = GetScaleTickMark( linearScale );
					if(tickMark != null)
					{
						// Start data update
						updateGaugeValues = true;
						
						// Update the scale value
						tickMark.Placement = (Placement)this.comboBoxPlacement.SelectedIndex;
						
						// Update data update
						updateGaugeValues = false;
					}
				}
			}
		}

		/// <summary>
		/// Control value changed event.  
		/// </summary>
		/// <param name="sender">Sender control reference.</param>
		/// <param name="e">Event arguments.</param>
		private void OnSpinTicksSizeValueChanged(object sender, System.EventArgs e)
		{
			// Check if form is already created
			if(mainForm.linearScales != null && !updateGaugeValues)
			{
				// Enumerate all scales
                foreach (ScaleBase linearScale in mainForm.linearScales)
				{
					// spinTicksLength drives the tick mark's Length; its range is 0 to 100.
					TickMark	tickMark = GetScaleTickMark( linearScale );
					if(tickMark != null)
					{
						// Start data update
						updateGaugeValues = true;
						
						// Update the scale value
						tickMark.Length = (float)this.spinTicksLength.Value;
						
						// Update data update
						updateGaugeValues = false;
					}
				}
			}
		}

		/// <summary>
		/// Control value changed event.  
		/// </summary>
		/// <param name="sender">Sender control reference.</param>
		/// <param name="e">Event arguments.</param>
		private void OnSpinTicksWidthValueChanged(object sender, System.EventArgs e)
		{
			// Check if form is already created
			if(mainForm.linearScales != null && !updateGaugeValues)
			{
				// Enumerate all scales
                foreach (ScaleBase linearScale in mainForm.linearScales)
				{
					// spinTicksWidth drives the tick mark's Width; its range is 0 to 100.
					TickMark	tickMark = GetScaleTickMark( linearScale );
					if(tickMark != null)
					{
						// Start data update
						updateGaugeValues = true;
						
						// Update the scale value
						tickMark.Width = (float)this.spinTicksWidth.Value;
						
						// Update data update
						updateGaugeValues = false;
					}
				}
			}
		}

        /// <summary>
        /// Control value changed event.  
        /// </summary>
        /// <param name="sender">Sender control reference.</param>
        /// <param name="e">Event arguments.</param>
        private void OnCheckBoxMergeLabelsCheckedChanged(object sender, System.EventArgs e)
        {
            // Check if form is already created
            if (mainForm.linearScales != null && !updateGaugeValues)
            {
                // Enumerate all scales
                foreach (ScaleBase linearScale in mainForm.linearScales)
                {
                    // The tick mark is fetched only as a test: TickMarksOnTop is set on the scale
                    // itself, and only on scales that return a tick mark for the current
                    // orientation.
                    TickMark tickMark = GetScaleTickMark(linearScale);
                    if (tickMark != null)
                    {
                        // Start data update
                        updateGaugeValues = true;

                        // Update the scale value
                        linearScale.TickMarksOnTop = this.checkBoxMergeLabels.Checked;

                        // Update data update
                        updateGaugeValues = false;
                    }
                }
            }
        }

		/// <summary>
		/// Control value changed event.  
		/// </summary>
		/// <param name="sender">Sender control reference.</param>
		/// <param name="e">Event arguments.</param>
		private void OnCheckBoxUseGradientCheckedChanged(object sender, System.EventArgs e)
		{
			// Check if form is already created
			if(mainForm.linearScales != null && !updateGaugeValues)
			{
				// Enumerate all scales
                foreach (ScaleBase linearScale in mainForm.linearScales)
				{
					// The gradient flag is written to every scale's tick mark for the current
					// orientation.
					TickMark	tickMark = GetScaleTickMark( linearScale );
					if(tickMark != null)
					{
						// Start data update
						updateGaugeValues = true;
						
						// Update the scale value
						tickMark.EnableGradient = this.checkBoxUseGradient.Checked;
						
						// Update data update
						updateGaugeValues = false;
					}
				}
			}
		}

        /// <summary>
        /// Control value changed event.  
        /// </summary>
        /// <param name="sender">Sender control reference.</param>
        /// <param name="e">Event arguments.</param>
        private void OnSpinTicksBorderWidthValueChanged(object sender, System.EventArgs e)
        {
            // Check if form is already created
            if (mainForm.linearScales != null && !updateGaugeValues)
            {
                // Enumerate all scales
                foreach (ScaleBase linearScale in mainForm.linearScales)
                {
                    // The spin value is cast to int before it is stored; the spin range here is 0
                    // to 20.
                    TickMark tickMark = GetScaleTickMark(linearScale);
                    if (tickMark != null)
                    {
                        // Start data update
                        updateGaugeValues = true;

                        // Update the scale value
                        tickMark.BorderWidth = (int)this.spinTicksBorderWidth.Value;

                        // Update data update
                        updateGaugeValues = false;
                    }
                }
            }
        }

		/// <summary>
		/// Control value changed event.  
		/// </summary>
		/// <param name="sender">Sender control reference.</param>
		/// <param name="e">Event arguments.</param>
		private void OnPanelTicksColorClick( object sender, System.EventArgs e )
		{
			// Clicking the colour swatch behaves exactly like clicking the "..." button beside it.
			OnButtonTicksColorClick(sender, System.EventArgs.Empty);
		}

		/// <summary>
		/// Control value changed event.  
		/// </summary>
		/// <param name="sender">Sender control reference.</param>
		/// <param name="e">Event arguments.</param>
		private void OnButtonTicksColorClick(object sender, System.EventArgs e)
		{
			// Check if form is already created
			if(mainForm.linearScales != null && mainForm.linearScales.Count > 0 && !updateGaugeValues)
			{
				// Enable control
				this.Enabled = true;

				// The picker's starting colour comes from the first scale, matching what
				// LoadDataFromGauge shows in the swatch.
				ScaleBase	linearScale = mainForm.linearScales[0] as ScaleBase;
				if(linearScale != null)
				{
					TickMark	tickMark = GetScaleTickMark( linearScale );
					if(tickMark != null)
					{
						// Call color picker dialog
						TranslucentColorPicker colorPickerDialog = new TranslucentColorPicker();
						// Seeding the picker with the current fill colour means cancelling leaves
						// both the swatch and the scales unchanged.
						colorPickerDialog.color = tickMark.FillColor;
						// The dialog's owner is this control's grandparent, so the control must
						// sit at least two levels deep in the form when the button is clicked.
						if( colorPickerDialog.ShowDialog(this.Parent.Parent) == DialogResult.OK ) 
						{
							// The swatch is updated first, and then the same colour goes to every
							// scale's tick mark.
							this.panelTicksColor.BackColor = colorPickerDialog.color;
							
							// Enumerate all scales
                            foreach (ScaleBase scale in mainForm.linearScales)
							{
								// Each scale is fetched separately, so a scale without a tick mark
								// for this orientation is skipped rather than stopping the loop.
								TickMark	scaleTickMark = GetScaleTickMark( scale );
								if(scaleTickMark != null)
								{
									// Start data update
									updateGaugeValues = true;
						
									// Update the scale value
									scaleTickMark.FillColor = colorPickerDialog.color;
									
									// Update data update
									updateGaugeValues = false;
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Control value changed event.  
		/// </summary>
		/// <param name="sender">Sender control reference.</param>
		/// <param name="e">Event arguments.</param>
		private void OnPanelTicksBorderColorClick( object sender, System.EventArgs e )
		{
			// Clicking the border colour swatch behaves exactly like clicking its "..." button.
			OnButtonTicksBorderColorClick(sender, System.EventArgs.Empty);
		}

		/// <summary>
		/// Control value changed event.  
		/// </summary>
		/// <param name="sender">Sender control reference.</param>
		/// <param name="e">Event arguments.</param>
		private void OnButtonTicksBorderColorClick(object sender, System.EventArgs e)
		{
			// Check if form is already created
			if(mainForm.linearScales != null && mainForm.linearScales.Count > 0 && !updateGaugeValues)
			{
				// Enable control
				this.Enabled = true;

				// The border colour picker starts from the first scale's tick mark, as the fill
				// colour picker does.
				ScaleBase	linearScale = mainForm.linearScales[0] as ScaleBase;
				if(linearScale != null)
				{
					TickMark	tickMark = GetScaleTickMark( linearScale );
					if(tickMark != null)
					{
						// Call color picker dialog
						TranslucentColorPicker colorPickerDialog = new TranslucentColorPicker();
						// Cancelling the dialog leaves the swatch and all scales unchanged.
						colorPickerDialog.color = tickMark.BorderColor;
						if( colorPickerDialog.ShowDialog(this.Parent.Parent) == DialogResult.OK ) 
						{
							// On OK the swatch is updated, then the chosen border colour is
							// written to every scale's tick mark for the current orientation.
							this.panelTicksBorderColor.BackColor = colorPickerDialog.color;
							
							// Enumerate all scales
                            foreach (ScaleBase scale in mainForm.linearScales)
							{
								TickMark	scaleTickMark = GetScaleTickMark( scale );
								if(scaleTickMark != null)
								{
									// Start data update
									updateGaugeValues = true;
						
									// Update the scale value
									scaleTickMark.BorderColor = colorPickerDialog.color;
									
									// Update data update
									updateGaugeValues = false;
								}
							}
						}
					}
				}
			}
		}

		#endregion
		
        #endregion
        
        #region IWizardControl properties

        /// <summary>
        /// Type of elements selectable by the step.
        /// </summary>
        public System.Type RequireElementSelection
        {
            get
            {
                // The wizard may offer any ScaleBase element for selection while this step is
                // active.
                return typeof(ScaleBase);
            }
        }

        /// <summary>
        /// Element's name for selection.
        /// </summary>

        public string SelectableElementTitle
        {
            get
            {
                // Fixed lower-case noun for the selectable element.
                return "scale";
            }
        }

        /// <summary>
        /// This step mouse events with element click.
        /// </summary>
        public bool RequireMouseElementSelection
        {
            get
            {
                // Always true, so this step accepts element selection by mouse click.
                return true;
            }
        }

        /// <summary>
        /// Step description, display for the user when control is active.
        /// </summary>
        public virtual string StepDescription
        {
            get
            {
                // Text is chosen by isLinear, so it is correct only after SetGaugeControl has set
                // the orientation.
                return (isLinear)?"On this step you can configure the linear scale "+
                    "Tick Marks shown on the left side of the linear scale. " +
                    "You also can configure the position and length of the ticks.":
                    "On this step you can configure the circular scale "+
                    "Tick Marks shown along the inner edge of the circular scale. " +
                    "You also can configure the position and length of the ticks.";
            }
        }

        /// <summary>
        /// The names of the buttons under the step.
        /// </summary>
        public string[] SubStepButtonNames
        {
            get
            {
                // A new array is built on every read, so callers may change it without affecting
                // later reads.
                string[] names = new string[4];
                names[0] = "   Ticks Position";
                names[1] = "   Ticks Layout";
                names[2] = "   Labels Position";
                names[3] = "   Label Layout";
                return names;
            }
        }
		
        /// <summary>
        /// The names of the buttons under the step.
        /// </summary>
        public string[] SubStepButtonControlNames
        {
            get
            {
                string[] names = new string[4];
                // Both tick-mark entries open this step control; both label entries open
                // StepScaleLabels.
                names[0] = "StepScaleTickMarks";
                // Entries line up by index with SubStepButtonNames; index 1 ("Ticks Layout") also
                // opens this control.
                names[1] = "StepScaleTickMarks";
                names[2] = "StepScaleLabels";
                names[3] = "StepScaleLabels";
                return names;
            }
        }

        /// <summary>
        /// Sub-step index of corresponding gauge properties.
        /// </summary>
        public virtual int SubStepButtonIndex
        {
            get
            {
                // Indexes 0 and 1 refer to the "Ticks Position" and "Ticks Layout" entries, so
                // this index must follow any reordering of the names array.
                return (isLinear)?0:1;
            }
        }

        /// <summary>
        /// This step is always visible.
        /// </summary>
        public bool IsGaugeControlVisible
        {
            get
            {
                // Always true, so the gauge preview stays shown while this step is active.
                return true;
            }
        }

        #endregion
    }
}
