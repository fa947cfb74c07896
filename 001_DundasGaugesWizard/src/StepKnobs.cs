/*
 * Presents a wizard step that edits the knob properties of the gauge elements selected in the main
 * wizard form. SetGaugeControl stores the main form and gauge container, then calls
 * LoadDataFromGauge. LoadDataFromGauge fills the style combos from enum names and copies the first
 * selected knob's values into the controls. While it does so, _loadingData is raised so the change
 * handlers ignore the events those assignments trigger. Each handler then writes its control's
 * value to every selected element. The IWizardControl properties tell the wizard host that knobs
 * must be picked by mouse, and name the sub-step buttons and their controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Dundas.Gauges.WinControl;

namespace Dundas.Gauges.Wizard
{
	/// <summary>
	/// Step which allows to set properties of the selected knobs.
	/// </summary>
	public class StepKnobs 
		: System.Windows.Forms.UserControl, IWizardControl
	{
        #region Controls

        private GroupBox3D knobAppearanceGroup;
        private System.Windows.Forms.Label knobStyleLabel;
        private SpinTextBox markerLengthSpinText;
        private System.Windows.Forms.ComboBox knobStyleCombo;
        private System.Windows.Forms.Label knobMarkerLabel;
        private System.Windows.Forms.Label knobLabel;
        /// <summary>
        /// Shows the same MarkerLength value as mMarkerLengthSpinText; the two boxes write the same
        /// knob property through separate handlers.
        /// </summary>
        private SpinTextBox knobMarkerLengthSpinText;
        private SpinTextBox knobWidthSpinText;
        private System.Windows.Forms.Label knobWidthLabel;
        private System.Windows.Forms.CheckBox reflectionCheckBox;
        private SpinTextBox capWidthSpinText;
        private System.Windows.Forms.CheckBox capVisibleCheckBox;
        private System.Windows.Forms.Label capWidthLabel;
        private GroupBox3D knobMarkerPropertiesGroup;
        private System.Windows.Forms.ComboBox mMarkerStyleCombo;
        private System.Windows.Forms.Label mMarkerStyleLabel;
        private SpinTextBox mMarkerWidthSpinText;
        private System.Windows.Forms.Label mMarkerWidthLabel;
        private SpinTextBox mMarkerLengthSpinText;
        private System.Windows.Forms.Label mMarkerLengthLabel;
        private SpinTextBox mPositionSpinText;
        private System.Windows.Forms.Label mPositionLabel;

        // Required designer variable
        private System.ComponentModel.IContainer components = null;

        #endregion // Controls

        #region Fields

        // Indicates that no events should be processed because 
        // the control is being filled with values
        bool _loadingData = false;

        // Alritor form
        AlriTorForm _mainForm = null;

        // Gauge container
        GaugeContainer _gaugeContainer = null;

        #endregion // Fields
        
        /// <summary>
		/// Default constructor
		/// </summary>
        public StepKnobs()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		#region Dispose method overloaded
        
        /// <summary>
        /// Dispose the class
        /// </summary>
        /// <param name="disposing">True, if called by Dispose() method</param>
        protected override void Dispose( bool disposing )
        {
            // disposing is true only on an explicit Dispose() call, so the designer components are
            // released only then; the base class is disposed in both cases.
            if( disposing )
                if (components != null)
                    components.Dispose();
            base.Dispose( disposing );
        }
		#endregion // Dispose method overloaded

		#region Control Initialization

        /// <summary>
        /// Initialize all controls of the gauge
        /// </summary>
        private void InitializeComponent()
        {
			this.knobAppearanceGroup = new Dundas.Gauges.Wizard.GroupBox3D();
			this.reflectionCheckBox = new System.Windows.Forms.CheckBox();
			this.capWidthSpinText = new Dundas.Gauges.Wizard.SpinTextBox();
			this.capVisibleCheckBox = new System.Windows.Forms.CheckBox();
			this.capWidthLabel = new System.Windows.Forms.Label();
			this.knobWidthSpinText = new Dundas.Gauges.Wizard.SpinTextBox();
			this.knobWidthLabel = new System.Windows.Forms.Label();
			this.knobStyleCombo = new System.Windows.Forms.ComboBox();
			this.knobStyleLabel = new System.Windows.Forms.Label();
			this.knobMarkerLabel = new System.Windows.Forms.Label();
			this.knobMarkerLengthSpinText = new Dundas.Gauges.Wizard.SpinTextBox();
			this.knobLabel = new System.Windows.Forms.Label();
			this.markerLengthSpinText = new Dundas.Gauges.Wizard.SpinTextBox();
			this.knobMarkerPropertiesGroup = new Dundas.Gauges.Wizard.GroupBox3D();
			this.mPositionSpinText = new Dundas.Gauges.Wizard.SpinTextBox();
			this.mPositionLabel = new System.Windows.Forms.Label();
			this.mMarkerLengthSpinText = new Dundas.Gauges.Wizard.SpinTextBox();
			this.mMarkerLengthLabel = new System.Windows.Forms.Label();
			this.mMarkerWidthSpinText = new Dundas.Gauges.Wizard.SpinTextBox();
			this.mMarkerWidthLabel = new System.Windows.Forms.Label();
			this.mMarkerStyleCombo = new System.Windows.Forms.ComboBox();
			this.mMarkerStyleLabel = new System.Windows.Forms.Label();
            this.knobAppearanceGroup.SuspendLayout();
            this.knobMarkerPropertiesGroup.SuspendLayout();
            this.SuspendLayout();
            // 
			// knobAppearanceGroup
			// 
			this.knobAppearanceGroup.Controls.AddRange(new System.Windows.Forms.Control[] {
																							   this.reflectionCheckBox,
																							   this.capWidthSpinText,
																							   this.capVisibleCheckBox,
																							   this.capWidthLabel,
																							   this.knobWidthSpinText,
																							   this.knobWidthLabel,
																							   this.knobStyleCombo,
																							   this.knobStyleLabel});
			this.knobAppearanceGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.knobAppearanceGroup.ForeColor = System.Drawing.Color.MidnightBlue;
			this.knobAppearanceGroup.Location = new System.Drawing.Point(0, 8);
			this.knobAppearanceGroup.Name = "knobAppearanceGroup";
			this.knobAppearanceGroup.ParentBackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
			this.knobAppearanceGroup.Size = new System.Drawing.Size(280, 123);
			this.knobAppearanceGroup.TabIndex = 0;
			this.knobAppearanceGroup.TabStop = false;
			this.knobAppearanceGroup.Text = "Knob Appearance";
			// 
			// reflectionCheckBox
			// 
			this.reflectionCheckBox.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
			this.reflectionCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.reflectionCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.reflectionCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.reflectionCheckBox.ForeColor = System.Drawing.Color.MidnightBlue;
			this.reflectionCheckBox.Location = new System.Drawing.Point(160, 96);
			this.reflectionCheckBox.Name = "reflectionCheckBox";
			this.reflectionCheckBox.Size = new System.Drawing.Size(104, 16);
			this.reflectionCheckBox.TabIndex = 7;
			this.reflectionCheckBox.Text = "Cap Reflection";
			this.reflectionCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.reflectionCheckBox.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
			// 
			// capWidthSpinText
			// 
			this.capWidthSpinText.BackColor = System.Drawing.Color.AliceBlue;
			this.capWidthSpinText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.capWidthSpinText.ForeColor = System.Drawing.Color.MidnightBlue;
			this.capWidthSpinText.Increment = 1;
			this.capWidthSpinText.Location = new System.Drawing.Point(80, 96);
			this.capWidthSpinText.LoopValues = false;
			this.capWidthSpinText.Maximum = 100;
			this.capWidthSpinText.Minimum = 0;
			this.capWidthSpinText.Name = "capWidthSpinText";
			this.capWidthSpinText.Size = new System.Drawing.Size(56, 20);
			this.capWidthSpinText.TabIndex = 6;
            this.capWidthSpinText.Value = 0;
            this.capWidthSpinText.ValueChanged += new System.EventHandler(this.OnCapWidthSpinTextChanged);
            // 
			// capVisibleCheckBox
			// 
			this.capVisibleCheckBox.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
			this.capVisibleCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.capVisibleCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.capVisibleCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.capVisibleCheckBox.ForeColor = System.Drawing.Color.MidnightBlue;
			this.capVisibleCheckBox.Location = new System.Drawing.Point(1, 75);
			this.capVisibleCheckBox.Name = "capVisibleCheckBox";
			this.capVisibleCheckBox.Size = new System.Drawing.Size(90, 16);
			this.capVisibleCheckBox.TabIndex = 4;
			this.capVisibleCheckBox.Text = "Cap Visible";
			this.capVisibleCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.capVisibleCheckBox.CheckedChanged += new System.EventHandler(this.OnVisibleCheckedChanged);
			// 
			// capWidthLabel
			// 
			this.capWidthLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
			this.capWidthLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.capWidthLabel.ForeColor = System.Drawing.Color.MidnightBlue;
			this.capWidthLabel.Location = new System.Drawing.Point(8, 96);
			this.capWidthLabel.Name = "capWidthLabel";
			this.capWidthLabel.Size = new System.Drawing.Size(72, 16);
			this.capWidthLabel.TabIndex = 5;
			this.capWidthLabel.Text = "Cap Width:";
			this.capWidthLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// knobWidthSpinText
			// 
			this.knobWidthSpinText.BackColor = System.Drawing.Color.AliceBlue;
			this.knobWidthSpinText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.knobWidthSpinText.ForeColor = System.Drawing.Color.MidnightBlue;
			this.knobWidthSpinText.Increment = 1;
			this.knobWidthSpinText.Location = new System.Drawing.Point(80, 48);
			this.knobWidthSpinText.LoopValues = false;
			this.knobWidthSpinText.Maximum = 100;
			this.knobWidthSpinText.Minimum = 0;
			this.knobWidthSpinText.Name = "knobWidthSpinText";
			this.knobWidthSpinText.Size = new System.Drawing.Size(56, 20);
			this.knobWidthSpinText.TabIndex = 3;
            this.knobWidthSpinText.Value = 0;
            this.knobWidthSpinText.ValueChanged += new System.EventHandler(this.OnKnobWidthSpinTextChanged);
            // 
			// knobWidthLabel
			// 
			this.knobWidthLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
			this.knobWidthLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.knobWidthLabel.ForeColor = System.Drawing.Color.MidnightBlue;
			this.knobWidthLabel.Location = new System.Drawing.Point(16, 48);
			this.knobWidthLabel.Name = "knobWidthLabel";
			this.knobWidthLabel.Size = new System.Drawing.Size(56, 16);
			this.knobWidthLabel.TabIndex = 2;
			this.knobWidthLabel.Text = "Width:";
			this.knobWidthLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// knobStyleCombo
			// 
			this.knobStyleCombo.BackColor = System.Drawing.Color.AliceBlue;
			this.knobStyleCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.knobStyleCombo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.knobStyleCombo.ForeColor = System.Drawing.Color.MidnightBlue;
			this.knobStyleCombo.Location = new System.Drawing.Point(80, 24);
			this.knobStyleCombo.Name = "knobStyleCombo";
			this.knobStyleCombo.Size = new System.Drawing.Size(121, 21);
			this.knobStyleCombo.TabIndex = 1;
			this.knobStyleCombo.SelectedIndexChanged += new System.EventHandler(this.OnStyleComboIndexChanged);
			// 
			// knobStyleLabel
			// 
			this.knobStyleLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
			this.knobStyleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.knobStyleLabel.ForeColor = System.Drawing.Color.MidnightBlue;
			this.knobStyleLabel.Location = new System.Drawing.Point(16, 24);
			this.knobStyleLabel.Name = "knobStyleLabel";
			this.knobStyleLabel.Size = new System.Drawing.Size(56, 16);
			this.knobStyleLabel.TabIndex = 0;
			this.knobStyleLabel.Text = "Style:";
			this.knobStyleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// knobMarkerLabel
			// 
			this.knobMarkerLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
			this.knobMarkerLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.knobMarkerLabel.ForeColor = System.Drawing.Color.MidnightBlue;
			this.knobMarkerLabel.Location = new System.Drawing.Point(3, 2);
			this.knobMarkerLabel.Name = "knobMarkerLabel";
			this.knobMarkerLabel.Size = new System.Drawing.Size(72, 16);
			this.knobMarkerLabel.TabIndex = 0;
			this.knobMarkerLabel.Text = "Marker Style:";
			this.knobMarkerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// knobMarkerLengthSpinText
			// 
			this.knobMarkerLengthSpinText.BackColor = System.Drawing.Color.AliceBlue;
			this.knobMarkerLengthSpinText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.knobMarkerLengthSpinText.ForeColor = System.Drawing.Color.MidnightBlue;
			this.knobMarkerLengthSpinText.Increment = 1;
			this.knobMarkerLengthSpinText.Location = new System.Drawing.Point(79, 0);
			this.knobMarkerLengthSpinText.LoopValues = false;
			this.knobMarkerLengthSpinText.Maximum = 100;
			this.knobMarkerLengthSpinText.Minimum = 0;
			this.knobMarkerLengthSpinText.Name = "knobMarkerLengthSpinText";
			this.knobMarkerLengthSpinText.Size = new System.Drawing.Size(56, 20);
			this.knobMarkerLengthSpinText.TabIndex = 1;
            this.knobMarkerLengthSpinText.Value = 0;
            this.knobMarkerLengthSpinText.ValueChanged += new System.EventHandler(this.OnMarkerLengthSpinTextChanged);
            // 
			// knobLabel
			// 
			this.knobLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
			this.knobLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.knobLabel.ForeColor = System.Drawing.Color.MidnightBlue;
			this.knobLabel.Location = new System.Drawing.Point(-5, 2);
			this.knobLabel.Name = "knobLabel";
			this.knobLabel.Size = new System.Drawing.Size(84, 16);
			this.knobLabel.TabIndex = 0;
			this.knobLabel.Text = "Marker Length:";
			this.knobLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// markerLengthSpinText
			// 
			this.markerLengthSpinText.Increment = 10;
			this.markerLengthSpinText.LoopValues = false;
			this.markerLengthSpinText.Maximum = 100;
			this.markerLengthSpinText.Minimum = 0;
			this.markerLengthSpinText.Name = "markerLengthSpinText";
			this.markerLengthSpinText.Size = new System.Drawing.Size(200, 20);
			this.markerLengthSpinText.TabIndex = 0;
            this.markerLengthSpinText.Value = 0;
            // 
			// knobMarkerPropertiesGroup
			// 
			this.knobMarkerPropertiesGroup.Controls.AddRange(new System.Windows.Forms.Control[] {
																									 this.mPositionSpinText,
																									 this.mPositionLabel,
																									 this.mMarkerLengthSpinText,
																									 this.mMarkerLengthLabel,
																									 this.mMarkerWidthSpinText,
																									 this.mMarkerWidthLabel,
																									 this.mMarkerStyleCombo,
																									 this.mMarkerStyleLabel});
			this.knobMarkerPropertiesGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.knobMarkerPropertiesGroup.ForeColor = System.Drawing.Color.MidnightBlue;
			this.knobMarkerPropertiesGroup.Location = new System.Drawing.Point(0, 136);
			this.knobMarkerPropertiesGroup.Name = "knobMarkerPropertiesGroup";
			this.knobMarkerPropertiesGroup.ParentBackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
			this.knobMarkerPropertiesGroup.Size = new System.Drawing.Size(280, 99);
			this.knobMarkerPropertiesGroup.TabIndex = 1;
			this.knobMarkerPropertiesGroup.TabStop = false;
			this.knobMarkerPropertiesGroup.Text = "Marker Properties";
			// 
			// mPositionSpinText
			// 
			this.mPositionSpinText.BackColor = System.Drawing.Color.AliceBlue;
			this.mPositionSpinText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.mPositionSpinText.ForeColor = System.Drawing.Color.MidnightBlue;
			this.mPositionSpinText.Increment = 1;
			this.mPositionSpinText.Location = new System.Drawing.Point(80, 72);
			this.mPositionSpinText.LoopValues = false;
			this.mPositionSpinText.Maximum = 100;
			this.mPositionSpinText.Minimum = 0;
			this.mPositionSpinText.Name = "mPositionSpinText";
			this.mPositionSpinText.Size = new System.Drawing.Size(56, 20);
			this.mPositionSpinText.TabIndex = 7;
            this.mPositionSpinText.Value = 0;
            this.mPositionSpinText.ValueChanged += new System.EventHandler(this.OnMPositionSpinTextChanged);
            // 
			// mPositionLabel
			// 
			this.mPositionLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
			this.mPositionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.mPositionLabel.ForeColor = System.Drawing.Color.MidnightBlue;
			this.mPositionLabel.Location = new System.Drawing.Point(8, 72);
			this.mPositionLabel.Name = "mPositionLabel";
			this.mPositionLabel.Size = new System.Drawing.Size(72, 16);
			this.mPositionLabel.TabIndex = 6;
			this.mPositionLabel.Text = "Position:";
			this.mPositionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// mMarkerLengthSpinText
			// 
			this.mMarkerLengthSpinText.BackColor = System.Drawing.Color.AliceBlue;
			this.mMarkerLengthSpinText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.mMarkerLengthSpinText.ForeColor = System.Drawing.Color.MidnightBlue;
			this.mMarkerLengthSpinText.Increment = 1;
			this.mMarkerLengthSpinText.Location = new System.Drawing.Point(80, 48);
			this.mMarkerLengthSpinText.LoopValues = false;
			this.mMarkerLengthSpinText.Maximum = 100;
			this.mMarkerLengthSpinText.Minimum = 0;
			this.mMarkerLengthSpinText.Name = "mMarkerLengthSpinText";
			this.mMarkerLengthSpinText.Size = new System.Drawing.Size(56, 20);
			this.mMarkerLengthSpinText.TabIndex = 3;
            this.mMarkerLengthSpinText.Value = 0;
            this.mMarkerLengthSpinText.ValueChanged += new System.EventHandler(this.OnMMarkerLengthSpinTextChanged);
            // 
			// mMarkerLengthLabel
			// 
			this.mMarkerLengthLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
			this.mMarkerLengthLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.mMarkerLengthLabel.ForeColor = System.Drawing.Color.MidnightBlue;
			this.mMarkerLengthLabel.Location = new System.Drawing.Point(8, 48);
			this.mMarkerLengthLabel.Name = "mMarkerLengthLabel";
			this.mMarkerLengthLabel.Size = new System.Drawing.Size(72, 16);
			this.mMarkerLengthLabel.TabIndex = 2;
			this.mMarkerLengthLabel.Text = "Length:";
			this.mMarkerLengthLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// mMarkerWidthSpinText
			// 
			this.mMarkerWidthSpinText.BackColor = System.Drawing.Color.AliceBlue;
			this.mMarkerWidthSpinText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.mMarkerWidthSpinText.ForeColor = System.Drawing.Color.MidnightBlue;
			this.mMarkerWidthSpinText.Increment = 1;
			this.mMarkerWidthSpinText.Location = new System.Drawing.Point(208, 48);
			this.mMarkerWidthSpinText.LoopValues = false;
			this.mMarkerWidthSpinText.Maximum = 100;
			this.mMarkerWidthSpinText.Minimum = 0;
			this.mMarkerWidthSpinText.Name = "mMarkerWidthSpinText";
			this.mMarkerWidthSpinText.Size = new System.Drawing.Size(56, 20);
			this.mMarkerWidthSpinText.TabIndex = 5;
            this.mMarkerWidthSpinText.Value = 0;
            this.mMarkerWidthSpinText.ValueChanged += new System.EventHandler(this.OnMMarkerWidthSpinTextChanged);
            // 
			// mMarkerWidthLabel
			// 
			this.mMarkerWidthLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
			this.mMarkerWidthLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.mMarkerWidthLabel.ForeColor = System.Drawing.Color.MidnightBlue;
			this.mMarkerWidthLabel.Location = new System.Drawing.Point(136, 48);
			this.mMarkerWidthLabel.Name = "mMarkerWidthLabel";
			this.mMarkerWidthLabel.Size = new System.Drawing.Size(72, 16);
			this.mMarkerWidthLabel.TabIndex = 4;
			this.mMarkerWidthLabel.Text = "Width:";
			this.mMarkerWidthLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// mMarkerStyleCombo
			// 
			this.mMarkerStyleCombo.BackColor = System.Drawing.Color.AliceBlue;
			this.mMarkerStyleCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.mMarkerStyleCombo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.mMarkerStyleCombo.ForeColor = System.Drawing.Color.MidnightBlue;
			this.mMarkerStyleCombo.Location = new System.Drawing.Point(80, 24);
			this.mMarkerStyleCombo.Name = "mMarkerStyleCombo";
			this.mMarkerStyleCombo.Size = new System.Drawing.Size(121, 21);
			this.mMarkerStyleCombo.TabIndex = 1;
			this.mMarkerStyleCombo.SelectedIndexChanged += new System.EventHandler(this.OnMarkerStyleComboIndexChanged);
			// 
			// mMarkerStyleLabel
			// 
			this.mMarkerStyleLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
			this.mMarkerStyleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.mMarkerStyleLabel.ForeColor = System.Drawing.Color.MidnightBlue;
			this.mMarkerStyleLabel.Location = new System.Drawing.Point(13, 26);
			this.mMarkerStyleLabel.Name = "mMarkerStyleLabel";
			this.mMarkerStyleLabel.Size = new System.Drawing.Size(64, 16);
			this.mMarkerStyleLabel.TabIndex = 0;
			this.mMarkerStyleLabel.Text = "Style:";
			this.mMarkerStyleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// StepKnobs
			// 
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.knobMarkerPropertiesGroup,
																		  this.knobAppearanceGroup});
			this.ForeColor = System.Drawing.Color.MidnightBlue;
			this.Name = "StepKnobs";
			this.Size = new System.Drawing.Size(552, 368);
            this.knobAppearanceGroup.ResumeLayout(false);
            this.knobMarkerPropertiesGroup.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion Control Initialization

        #region Public Interface

        /* ------------------------------------------------------------- */
		/// <summary>
		/// This method is called when the step becomes visible.
		/// </summary>
        // gaugeContainer - The gauge container object.
        // param - The parameter string
        // mainForm - Refernce to the main wizard form
        public void SetGaugeControl(object gaugeContainer, string param, AlriTorForm mainForm) 
		{
			// The direct cast throws InvalidCastException if the object passed in is not a
			// GaugeContainer, before any data is loaded.
			_mainForm = mainForm;
			_gaugeContainer = (GaugeContainer)gaugeContainer;

            // Load data from the gauge into controls
			LoadDataFromGauge();
		}

		/* ------------------------------------------------------------- */
        /// <summary>
        /// Loads data from the gauge container
        /// </summary>
		public void LoadDataFromGauge()
		{
			// Raised before any control is touched: every Checked, Value and SelectedIndex
			// assignment below fires a change handler, and those handlers return early while this
			// flag is true. Without it, loading would write each value straight back into the
			// knobs.
			_loadingData = true;

            // Check on the gauge selection in the main form
			if( _mainForm.SelectedGaugeElements != null &&
				_mainForm.SelectedGaugeElements.Count > 0 )
			{
                // Something is selected
				Enabled = true;

				// Only the first selected element is read, so with several knobs selected the
				// controls show the first one's values while edits go to all of them. If the first
				// element is not a Knob, the as-cast yields null and the controls keep their
				// previous values while the step stays enabled.
				Knob knob = _mainForm.SelectedGaugeElements[0] as Knob;

				if( knob != null)
				{
                    // Fill the Knob panel
					FillKnobStyleCombo();
					// Both lists are rebuilt before any SelectedIndex is assigned, because an
					// index is only valid once items exist. GetNames orders names by enum value,
					// so a list position equals the enum's int value when the values run 0, 1, 2
					// and so on. The int casts here and in the style handlers rely on that
					// mapping.
					FillMarkerStyleCombo();

                    // Get the knob style
					knobStyleCombo.SelectedIndex = (int)knob.Style;

                    // Cap Appearance group
					capVisibleCheckBox.Checked = knob.CapVisible;
					reflectionCheckBox.Checked = knob.CapReflection;
					capWidthSpinText.Value = knob.CapWidth;

                    // Marker group
					mMarkerStyleCombo.SelectedIndex = (int)knob.MarkerStyle;
					mMarkerLengthSpinText.Value = knob.MarkerLength;
					mMarkerWidthSpinText.Value = knob.MarkerWidth;
					mPositionSpinText.Value = knob.MarkerPosition;

                    // Check which controls should be disabled.
					capWidthSpinText.Enabled = capVisibleCheckBox.Checked;
					// Cap width and cap reflection are editable only while the cap is visible, and
					// the width label turns SlateGray otherwise. OnVisibleCheckedChanged applies
					// the same rule when the user toggles the box.
					reflectionCheckBox.Enabled = capVisibleCheckBox.Checked;
					capWidthLabel.ForeColor = (capVisibleCheckBox.Checked) ? Color.MidnightBlue : Color.SlateGray;

                    // Fill additional text boxes
					knobMarkerLengthSpinText.Value = knob.MarkerLength;
					// knobMarkerLengthSpinText receives the same MarkerLength as
					// mMarkerLengthSpinText above, so both boxes start out agreeing.
					knobWidthSpinText.Value = knob.Width;
				}
			}
			else
			{
                // Nothing is selected
				Enabled = false;
			}

			_loadingData = false;
		}

		/* ------------------------------------------------------------- */
		/// <summary>
        /// This method is called before the step become not visible to hide 
        /// and realease the controls
		/// </summary>
		public void ReleaseGaugeControl()
		{
		}

        #endregion Public Interface

        #region Helper Methods

        /* ------------------------------------------------------------- */
        /// <summary>
        /// Fill Knob style comboBox
        /// </summary>
        private void FillKnobStyleCombo()
        {
            // Cleared first so that repeated loads, one per SetGaugeControl or LoadDataFromGauge
            // call, do not append duplicate names.
            knobStyleCombo.Items.Clear();
            string[] strArray = System.Enum.GetNames( typeof( KnobStyle ) );

            foreach( string strItem in strArray )
                knobStyleCombo.Items.Add(strItem);
        }

        /* ------------------------------------------------------------- */
        /// <summary>
        /// Fill Marker style comboBox
        /// </summary>
        private void FillMarkerStyleCombo()
        {
            // Same rebuild as FillKnobStyleCombo, using the MarkerStyle names, so a list position
            // maps back to the MarkerStyle value.
            mMarkerStyleCombo.Items.Clear();
            string[] strArray = System.Enum.GetNames( typeof( MarkerStyle ) );

            foreach( string strItem in strArray )
                mMarkerStyleCombo.Items.Add(strItem);
        }

        #endregion // Helper Methods

		#region Event Handlers

        /* ------------------------------------------------------------- */
        /// <summary>
        /// Occurs if knob style is changed
        /// </summary>
        private void OnStyleComboIndexChanged(object sender, System.EventArgs e)
		{
			// Every handler below follows this pattern. It does nothing while data is loading,
			// then writes the control's value to each non-null selected element. _loadingData is
			// raised around each write so any change events caused as a side effect are ignored.
			// For example, choosing the third list entry writes (KnobStyle)2 to every selected
			// knob.
			if( _mainForm.SelectedGaugeElements != null && !_loadingData)
			{
				foreach( Knob knob in _mainForm.SelectedGaugeElements )
				{
					if( knob != null)
					{
						_loadingData = true;
						knob.Style = (KnobStyle)knobStyleCombo.SelectedIndex;
						_loadingData = false;
					}
				}
			}
		}

        /* ------------------------------------------------------------- */
        /// <summary>
        /// Occurs if Cap Visible CheckBox is changed
        /// </summary>
        private void OnVisibleCheckedChanged(object sender, EventArgs e)
		{
			// The enable state and label colour are updated inside the loop, so they change only
			// when at least one non-null element is selected; with an empty selection the check
			// box changes alone.
			if( _mainForm.SelectedGaugeElements != null && !_loadingData)
			{
				foreach( Knob knob in _mainForm.SelectedGaugeElements )
				{
					if( knob != null)
					{
						_loadingData = true;
						knob.CapVisible = capVisibleCheckBox.Checked;
						capWidthSpinText.Enabled = capVisibleCheckBox.Checked;
						reflectionCheckBox.Enabled = capVisibleCheckBox.Checked;
						capWidthLabel.ForeColor = (capVisibleCheckBox.Checked) ? Color.MidnightBlue : Color.SlateGray;
						_loadingData = false;
					}
				}
			}
		}

        /* ------------------------------------------------------------- */
        /// <summary>
        /// Occurs if Cap Reflection CheckBox is changed
        /// </summary>
		private void OnCheckedChanged(object sender, EventArgs e)
		{
			// Writes the reflection flag only. The box is disabled while the cap is hidden, so
			// this normally runs only when the cap is visible.
			if( _mainForm.SelectedGaugeElements != null && !_loadingData)
			{
				foreach( Knob knob in _mainForm.SelectedGaugeElements )
				{
					if( knob != null)
					{
						_loadingData = true;
						knob.CapReflection = reflectionCheckBox.Checked;
						_loadingData = false;
					}
				}
			}
		}

        /* ------------------------------------------------------------- */
        /// <summary>
        /// Occurs if Cap Width spinText is changed
        /// </summary>
		private void OnCapWidthSpinTextChanged(object sender, EventArgs e)
		{
			if( _mainForm.SelectedGaugeElements != null && !_loadingData)
			{
				foreach( Knob knob in _mainForm.SelectedGaugeElements )
				{
					if( knob != null)
					{
						_loadingData = true;
						// The spin box limits the value to 0..100 in steps of 1, and it is
						// converted to float for the knob property.
						knob.CapWidth = (float)capWidthSpinText.Value;
						_loadingData = false;
					}
				}
			}
		}
        
        /* ------------------------------------------------------------- */
        /// <summary>
        /// Occurs if Knob marker length spinText is changed
        /// </summary>
        private void OnMarkerLengthSpinTextChanged(object sender, EventArgs e)
		{
			if( _mainForm.SelectedGaugeElements != null && !_loadingData)
			{
				foreach( Knob knob in _mainForm.SelectedGaugeElements )
				{
					if( knob != null)
					{
						_loadingData = true;
						// Writes the same MarkerLength property as OnMMarkerLengthSpinTextChanged,
						// but does not update mMarkerLengthSpinText. The two boxes can therefore
						// show different numbers until LoadDataFromGauge runs again.
						knob.MarkerLength = (float)knobMarkerLengthSpinText.Value;
						_loadingData = false;
					}
				}
			}
		}

        /* ------------------------------------------------------------- */
        /// <summary>
        /// Occurs if Knob width spinText is changed
        /// </summary>
        private void OnKnobWidthSpinTextChanged(object sender, EventArgs e)
		{
			if( _mainForm.SelectedGaugeElements != null && !_loadingData)
			{
				foreach( Knob knob in _mainForm.SelectedGaugeElements )
				{
					if( knob != null)
					{
						_loadingData = true;
						// Sets the knob's Width from a box limited to 0..100; no other control on
						// this step reflects the change.
						knob.Width = (float)knobWidthSpinText.Value;
						_loadingData = false;
					}
				}
			}
		}

        /* ------------------------------------------------------------- */
        /// <summary>
        /// Occurs if Knob Marker style combo is changed
        /// </summary>
        private void OnMarkerStyleComboIndexChanged(object sender, EventArgs e)
		{
			if( _mainForm.SelectedGaugeElements != null && !_loadingData)
			{
				foreach( Knob knob in _mainForm.SelectedGaugeElements )
				{
					if( knob != null)
					{
						_loadingData = true;
						// Converts the list position back to MarkerStyle through the same
						// position-equals-value mapping that FillMarkerStyleCombo sets up.
						knob.MarkerStyle = (MarkerStyle)mMarkerStyleCombo.SelectedIndex;
						_loadingData = false;
					}
				}
			}
		}
  

        /* ------------------------------------------------------------- */
        /// <summary>
        /// Occurs if Knob Marker Length spinText is changed
        /// </summary>
        private void OnMMarkerLengthSpinTextChanged(object sender, EventArgs e)
		{
			if( _mainForm.SelectedGaugeElements != null && !_loadingData)
			{
				foreach( Knob knob in _mainForm.SelectedGaugeElements )
				{
					if( knob != null)
					{
						_loadingData = true;
						// Updates MarkerLength from the Marker Properties box;
						// knobMarkerLengthSpinText is not refreshed here.
						knob.MarkerLength = (float)mMarkerLengthSpinText.Value;
						_loadingData = false;
					}
				}
			}
		}

        /* ------------------------------------------------------------- */
        /// <summary>
        /// Occurs if Marker width spinText is changed
        /// </summary>
        private void OnMMarkerWidthSpinTextChanged(object sender, EventArgs e)
		{
			if( _mainForm.SelectedGaugeElements != null && !_loadingData)
			{
				foreach( Knob knob in _mainForm.SelectedGaugeElements )
				{
					if( knob != null)
					{
						_loadingData = true;
						// Marker width, range 0..100, applied to each selected knob.
						knob.MarkerWidth = (float)mMarkerWidthSpinText.Value;
						_loadingData = false;
					}
				}
			}
		}

        /* ------------------------------------------------------------- */
        /// <summary>
        /// Occurs if Marker postition spinText is changed
        /// </summary>
		private void OnMPositionSpinTextChanged(object sender, EventArgs e)
		{
			if( _mainForm.SelectedGaugeElements != null && !_loadingData)
			{
				foreach( Knob knob in _mainForm.SelectedGaugeElements )
				{
					if( knob != null)
					{
						_loadingData = true;
						// Marker position, range 0..100 in steps of 1, applied to each selected
						// knob.
						knob.MarkerPosition = (float)mPositionSpinText.Value;
						_loadingData = false;
					}
				}
			}
		}
		#endregion // Event Handlers
		
		#region IWizardControl Interface

        /// <summary>
        /// Returns the type of the class that is expected to be selected on this step. 
        /// </summary>
		public Type RequireElementSelection { get { return typeof(Knob); } }

        /// <summary>
        /// Returns the title to display next to the tree view if selection is requested.
        /// </summary>
		public string SelectableElementTitle { get { return "Knobs"; } }

        /// <summary>
        /// Returns true if the current step requires the selectable item to be selected 
        /// with mouse click rather than auto selected.
        /// </summary>
		public bool RequireMouseElementSelection { get { return true; } }

        /// <summary>
        /// Returns the string with description of the step
        /// </summary>
        public virtual string StepDescription
        {
            // The button and control name arrays below pair by index: "Knobs" opens "StepKnobs",
            // which is this step, and it is also the default because SubStepButtonIndex returns 0.
            get{return "Select one or more knobs to helpedit. <b>Knob Appearance</b> changes its style, width and cap style. <b>Marker Properties</b> adjusts the marker position and size.";}
        }

        /// <summary>
        /// Returns array of buttons that can be pressed when gauge element is selected.
        /// </summary>
        public string[] SubStepButtonNames
        { get { return new String[]{"Knobs","Input/Behavior","Appearance"}; } }

        /// <summary>
        /// Returns the names of the controls that correspond to the buttons returned by the SubStepButtonNames
        /// property. The control must exists on this step.
        /// </summary>
        public string[] SubStepButtonControlNames
        {get{return new string[]{"StepKnobs","StepKnobsInputBehavior","StepKnobsAppearance"}; }}

        /// <summary>
        /// Returns the index of the button returned by the StepTitleArray property that will be presssed
        /// by default when the option step is displayed.
        /// </summary>
        public virtual int SubStepButtonIndex
        { get { return 0; } }

        /// <summary>
        /// Returns true, if the current wizard step requires the actual gauge control (StepPreview) 
        /// to be visible.
        /// </summary>
        public bool IsGaugeControlVisible { get { return true; } }

		#endregion // IWizardControl Interface
	}
}
