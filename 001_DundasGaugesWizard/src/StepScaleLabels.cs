/*
 * Edits the label settings of gauge scales on one wizard page. SetGaugeControl stores the host
 * form, and LoadDataFromGauge then copies the first selected scale's label style into the controls
 * with _isUpdating raised, so the change handlers ignore those programmatic changes. Each handler
 * writes its control's value to the label style of every selected scale. Linear and circular
 * scales are resolved to a style through GetLinearLabelStyle, and other scales are skipped. The
 * font and color handlers open a dialog seeded from the first selected scale and apply the result
 * to all of them.
 */
#region Using directives

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Design;
using Dundas.Gauges.WinControl;

#endregion

namespace Dundas.Gauges.Wizard
{
    /// <summary>
    /// Wizard step control that the host drives through IWizardControl; the host must call
    /// SetGaugeControl before any control event can reach a handler, since each handler
    /// dereferences _wizardForm.
    /// </summary>
    public class StepScaleLabels : System.Windows.Forms.UserControl, IWizardControl
    {
        private Label label1;
        private GroupBox3D groupBox3D3;
        private CheckBox checkBoxShowEndLabels;
        private Label label4;
        private Label label5;
        private CheckBox checkBoxCheckForIntersections;
        private SpinTextBox spinTextBoxOffset;
        private GroupBox3D groupBoxPosition;
        private GroupBox3D groupBox3D5;
        private Label label11;
        private Label label12;
        private Button buttonLabelFont;
        private Label label13;
        private Button buttonLableColor;
        private Label label15;
        private SpinTextBox spinTextBoxTickCountingMultiplier;
        private CheckBox checkBoxUseRangeMinusDifference;
        private GroupBox3D groupBoxFormat;
        private Label label16;
        private Label label17;
        private Button buttonDecimalPlaces;
        private Label label18;
        private Button buttonPropertyFormatting;
        private Label label19;
        private Label label10;
        private CheckBox checkBoxRotateLabels;
        private RadioButton radioButtonCross;
        private RadioButton radioButtonOutside;
        private RadioButton radioButtonInside;
        private ComboBox comboBoxLabelFormat;
        private SpinTextBox spinTextBoxDecimalPlace;
        private Button buttonDecimalPlacesInc;
        private Label labelColor;
        private SpinTextBox spinTextBoxAngle;
        private System.Windows.Forms.FontDialog fontDialog;
        private CheckBox checkBoxAllowUpsideDown;
        private CheckBox checkBoxFontSizeInPercent;
        private GroupBox3D groupBox3D1;
        private GroupBox3D groupBox3D2;
        private GroupBox3D groupBox3D4;
        private CheckBox checkBoxAutomaticOffset;
    
        private System.ComponentModel.IContainer components;	// Required designer variable.

        /// <summary>
        /// Raised while this class sets controls itself (LoadDataFromGauge) and around each style
        /// write, so CheckedChanged and ValueChanged handlers that fire meanwhile return without
        /// writing back.
        /// </summary>
        private bool _isUpdating = false;
        /// <summary>
        /// Host form whose selectedItems list is the set of scales every handler reads and edits;
        /// it is null until SetGaugeControl runs.
        /// </summary>
        private AlriTorForm _wizardForm = null;
        /// <summary>
        /// Set by casting the object passed to SetGaugeControl, so anything other than a
        /// GaugeContainer there throws InvalidCastException.
        /// </summary>
        private GaugeContainer _gaugeContainer = null;

        /// <summary>
		/// Default constructor
		/// </summary>
        public StepScaleLabels()
		{
			// Builds the child controls and wires their events to the handlers below.
			InitializeComponent();
		}
        
        /// <summary>
        /// Disposes the designer component container only on an explicit dispose, then lets the
        /// base class release the control.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
            if (disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            this.spinTextBoxOffset = new SpinTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBoxShowEndLabels = new System.Windows.Forms.CheckBox();
            this.checkBoxCheckForIntersections = new System.Windows.Forms.CheckBox();
            this.groupBox3D3 = new GroupBox3D();
            this.radioButtonCross = new System.Windows.Forms.RadioButton();
            this.radioButtonOutside = new System.Windows.Forms.RadioButton();
            this.radioButtonInside = new System.Windows.Forms.RadioButton();
            this.groupBoxPosition = new GroupBox3D();
            this.spinTextBoxTickCountingMultiplier = new SpinTextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.comboBoxLabelFormat = new System.Windows.Forms.ComboBox();
            this.buttonPropertyFormatting = new System.Windows.Forms.Button();
            this.label18 = new System.Windows.Forms.Label();
            this.buttonDecimalPlaces = new System.Windows.Forms.Button();
            this.label19 = new System.Windows.Forms.Label();
            this.spinTextBoxDecimalPlace = new SpinTextBox();
            this.buttonDecimalPlacesInc = new System.Windows.Forms.Button();
            this.groupBoxFormat = new GroupBox3D();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.buttonLableColor = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.buttonLabelFont = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.checkBoxUseRangeMinusDifference = new System.Windows.Forms.CheckBox();
            this.label15 = new System.Windows.Forms.Label();
            this.spinTextBoxAngle = new SpinTextBox();
            this.labelColor = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.fontDialog = new System.Windows.Forms.FontDialog();
            this.checkBoxRotateLabels = new System.Windows.Forms.CheckBox();
            this.checkBoxAllowUpsideDown = new System.Windows.Forms.CheckBox();
            this.groupBox3D1 = new GroupBox3D();
            this.groupBox3D2 = new GroupBox3D();
            this.groupBox3D4 = new GroupBox3D();
            this.groupBox3D5 = new GroupBox3D();
            this.checkBoxFontSizeInPercent = new System.Windows.Forms.CheckBox();
            this.checkBoxAutomaticOffset = new System.Windows.Forms.CheckBox();
            this.groupBox3D3.SuspendLayout();
            this.groupBoxPosition.SuspendLayout();
            this.groupBoxFormat.SuspendLayout();
            this.groupBox3D1.SuspendLayout();
            this.groupBox3D2.SuspendLayout();
            this.groupBox3D4.SuspendLayout();
            this.groupBox3D5.SuspendLayout();
            this.SuspendLayout();
            // 
            // spinTextBoxOffset
            //
            this.spinTextBoxOffset.Increment = 1;
            this.spinTextBoxOffset.Location = new System.Drawing.Point(80, 46);
            this.spinTextBoxOffset.LoopValues = false;
            this.spinTextBoxOffset.Maximum = 100;
            this.spinTextBoxOffset.Minimum = -100;
            this.spinTextBoxOffset.Name = "spinTextBoxOffset";
            this.spinTextBoxOffset.Size = new System.Drawing.Size(56, 20);
            this.spinTextBoxOffset.TabIndex = 4;
            this.spinTextBoxOffset.Value = 0;
            this.spinTextBoxOffset.ValueChanged += new System.EventHandler(this.OnOffsetValueChanged);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.label1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.MidnightBlue;
            this.label1.Location = new System.Drawing.Point(1, 48);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 16);
            this.label1.TabIndex = 3;
            this.label1.Text = "   Offset:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            // 
            // checkBoxShowEndLabels
            // 
            this.checkBoxShowEndLabels.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxShowEndLabels.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxShowEndLabels.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBoxShowEndLabels.Location = new System.Drawing.Point(8, -2);
            this.checkBoxShowEndLabels.Name = "checkBoxShowEndLabels";
            this.checkBoxShowEndLabels.Size = new System.Drawing.Size(264, 24);
            this.checkBoxShowEndLabels.TabIndex = 0;
            this.checkBoxShowEndLabels.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxShowEndLabels.CheckedChanged += new System.EventHandler(this.OnShowEndLabelsCheckedChanged);

            // 
            // checkBoxCheckForIntersections
            // 
            this.checkBoxCheckForIntersections.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxCheckForIntersections.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxCheckForIntersections.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBoxCheckForIntersections.Location = new System.Drawing.Point(8, -2);
            this.checkBoxCheckForIntersections.Name = "checkBoxCheckForIntersections";
            this.checkBoxCheckForIntersections.Size = new System.Drawing.Size(216, 24);
            this.checkBoxCheckForIntersections.TabIndex = 0;
            this.checkBoxCheckForIntersections.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            // 
            // groupBox3D3
            //
            this.groupBox3D3.Controls.AddRange(new System.Windows.Forms.Control[] {
																					  this.radioButtonOutside,
																					  this.radioButtonCross,
																					  this.radioButtonInside,
																					  this.spinTextBoxOffset,
																					  this.label1});
            this.groupBox3D3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.groupBox3D3.ForeColor = System.Drawing.Color.MidnightBlue;
            this.groupBox3D3.Location = new System.Drawing.Point(0, 8);
            this.groupBox3D3.Name = "groupBox3D3";
            this.groupBox3D3.ParentBackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.groupBox3D3.Size = new System.Drawing.Size(280, 72);
            this.groupBox3D3.TabIndex = 0;
            this.groupBox3D3.TabStop = false;
            this.groupBox3D3.Text = "   Position";
            // 
            // radioButtonCross
            // 
            this.radioButtonCross.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.radioButtonCross.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButtonCross.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.radioButtonCross.Location = new System.Drawing.Point(200, 24);
            this.radioButtonCross.Name = "radioButtonCross";
            this.radioButtonCross.Size = new System.Drawing.Size(64, 16);
            this.radioButtonCross.TabIndex = 2;
            this.radioButtonCross.Text = "   Cross";
            this.radioButtonCross.CheckedChanged += new System.EventHandler(this.OnPlacementCross);
            // 
            // radioButtonOutside
            // 
            this.radioButtonOutside.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.radioButtonOutside.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButtonOutside.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.radioButtonOutside.Location = new System.Drawing.Point(104, 24);
            this.radioButtonOutside.Name = "radioButtonOutside";
            this.radioButtonOutside.Size = new System.Drawing.Size(80, 16);
            this.radioButtonOutside.TabIndex = 1;
            this.radioButtonOutside.Text = "   Outside";
            this.radioButtonOutside.CheckedChanged += new System.EventHandler(this.OnPlacementOutside);
            // 
            // radioButtonInside
            // 
            this.radioButtonInside.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.radioButtonInside.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButtonInside.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.radioButtonInside.Location = new System.Drawing.Point(16, 24);
            this.radioButtonInside.Name = "radioButtonInside";
            this.radioButtonInside.Size = new System.Drawing.Size(72, 16);
            this.radioButtonInside.TabIndex = 0;
            this.radioButtonInside.Text = "   Inside";
            this.radioButtonInside.CheckedChanged += new System.EventHandler(this.OnPlacementInside);

            // 
            // groupBoxPosition
            //
            this.groupBoxPosition.Controls.AddRange(new System.Windows.Forms.Control[] {
																							this.spinTextBoxDecimalPlace,
																							this.label16,
																							this.label17,
																							this.comboBoxLabelFormat});
            this.groupBoxPosition.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.groupBoxPosition.ForeColor = System.Drawing.Color.MidnightBlue;
            this.groupBoxPosition.Location = new System.Drawing.Point(0, 83);
            this.groupBoxPosition.Name = "groupBoxPosition";
            this.groupBoxPosition.ParentBackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.groupBoxPosition.Size = new System.Drawing.Size(280, 51);
            this.groupBoxPosition.TabIndex = 1;
            this.groupBoxPosition.TabStop = false;
            this.groupBoxPosition.Text = "   Labels Formatting Method";
            // 
            // spinTextBoxDecimalPlace
            //
            this.spinTextBoxDecimalPlace.Increment = 1;
            this.spinTextBoxDecimalPlace.Location = new System.Drawing.Point(224, 24);
            this.spinTextBoxDecimalPlace.LoopValues = false;
            this.spinTextBoxDecimalPlace.Maximum = 10;
            this.spinTextBoxDecimalPlace.Minimum = 0;
            this.spinTextBoxDecimalPlace.Name = "spinTextBoxDecimalPlace";
            this.spinTextBoxDecimalPlace.Size = new System.Drawing.Size(48, 20);
            this.spinTextBoxDecimalPlace.TabIndex = 3;
            this.spinTextBoxDecimalPlace.Value = 2;
            this.spinTextBoxDecimalPlace.ValueChanged += new System.EventHandler(this.OnDecimalPlacesValueChanged);
            // 
            // label16
            // 
            this.label16.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.label16.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label16.ForeColor = System.Drawing.Color.MidnightBlue;
            this.label16.Location = new System.Drawing.Point(166, 26);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(56, 16);
            this.label16.TabIndex = 2;
            this.label16.Text = "   Interval:";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label17
            // 
            this.label17.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.label17.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label17.ForeColor = System.Drawing.Color.MidnightBlue;
            this.label17.Location = new System.Drawing.Point(16, 26);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(64, 16);
            this.label17.TabIndex = 0;
            this.label17.Text = "   Position";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxLabelFormat
            //
            this.comboBoxLabelFormat.BackColor = System.Drawing.Color.AliceBlue;
            this.comboBoxLabelFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLabelFormat.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.comboBoxLabelFormat.ForeColor = System.Drawing.Color.MidnightBlue;
            this.comboBoxLabelFormat.Items.AddRange(new object[] {
            "   None",
            "   Currency",
		    "   Exponential",
		    "   Fixed",
		    "   General",
		    "   Number",
            "   Percent"});
            this.comboBoxLabelFormat.Location = new System.Drawing.Point(80, 24);
            this.comboBoxLabelFormat.Name = "comboBoxLabelFormat";
            this.comboBoxLabelFormat.Size = new System.Drawing.Size(80, 21);
            this.comboBoxLabelFormat.TabIndex = 1;
            this.comboBoxLabelFormat.SelectedIndexChanged += new System.EventHandler(this.OnLabelFormatChanged);
            // 
            // buttonPropertyFormatting
            // 
            this.buttonPropertyFormatting.BackColor = System.Drawing.SystemColors.Control;
            this.buttonPropertyFormatting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPropertyFormatting.ForeColor = System.Drawing.Color.MidnightBlue;
            this.buttonPropertyFormatting.Location = new System.Drawing.Point(248, 24);
            this.buttonPropertyFormatting.Name = "buttonPropertyFormatting";
            this.buttonPropertyFormatting.Size = new System.Drawing.Size(24, 19);
            this.buttonPropertyFormatting.TabIndex = 15;
            this.buttonPropertyFormatting.Text = "...";
            // 
            // label18
            // 
            this.label18.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.label18.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label18.ForeColor = System.Drawing.Color.MidnightBlue;
            this.label18.Location = new System.Drawing.Point(80, 24);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(168, 19);
            this.label18.TabIndex = 14;
            this.label18.Text = "   Orientation";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonDecimalPlaces
            //
            this.buttonDecimalPlaces.Name = "buttonDecimalPlaces";
            this.buttonDecimalPlaces.TabIndex = 0;
            // 
            // label19
            // 
            this.label19.BackColor = System.Drawing.Color.Black;
            this.label19.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label19.ForeColor = System.Drawing.Color.MidnightBlue;
            this.label19.Location = new System.Drawing.Point(216, 48);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(32, 19);
            this.label19.TabIndex = 6;
            this.label19.Click += new System.EventHandler(this.OnLabelColorClick);
            // 
            // spinTextBoxTickCountingMultiplier
            //
            this.spinTextBoxTickCountingMultiplier.Increment = 1;
            this.spinTextBoxTickCountingMultiplier.Location = new System.Drawing.Point(80, 72);
            this.spinTextBoxTickCountingMultiplier.LoopValues = false;
            this.spinTextBoxTickCountingMultiplier.Maximum = 100;
            this.spinTextBoxTickCountingMultiplier.Minimum = -100;
            this.spinTextBoxTickCountingMultiplier.Name = "spinCountingMultiplier";
            this.spinTextBoxTickCountingMultiplier.Size = new System.Drawing.Size(56, 20);
            this.spinTextBoxTickCountingMultiplier.TabIndex = 16;
            this.spinTextBoxTickCountingMultiplier.Value = -1;
            // 
            // buttonDecimalPlacesInc
            //
            this.buttonDecimalPlacesInc.Name = "buttonDecimalPlacesInc";
            this.buttonDecimalPlacesInc.TabIndex = 0;
            // 
            // groupBoxFormat
            //
            this.groupBoxFormat.Controls.AddRange(new System.Windows.Forms.Control[] {
																						 this.label10,
																						 this.label11,
																						 this.label13,
																						 this.spinTextBoxAngle,
																						 this.labelColor,
																						 this.buttonLabelFont,
																						 this.buttonLableColor,
																						 this.label19});
			this.groupBoxFormat.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBoxFormat.Location = new System.Drawing.Point(0, 137);
			this.groupBoxFormat.Name = "groupBoxFormat";
			this.groupBoxFormat.ParentBackColor = System.Drawing.SystemColors.Window;
			this.groupBoxFormat.Size = new System.Drawing.Size(280, 74);
			this.groupBoxFormat.TabIndex = 2;
			this.groupBoxFormat.TabStop = false;
			this.groupBoxFormat.Text = "   Labels Appearance";
			// 
			// label10
			// 
			this.label10.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label10.Location = new System.Drawing.Point(150, 49);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(64, 16);
			this.label10.TabIndex = 5;
			this.label10.Text = "   Angle:";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label11
			// 
			this.label11.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label11.Location = new System.Drawing.Point(13, 26);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(64, 16);
			this.label11.TabIndex = 0;
			this.label11.Text = "   Font:";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// buttonLableColor
			//
			this.buttonLableColor.BackColor = System.Drawing.SystemColors.Control;
			this.buttonLableColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonLableColor.ForeColor = System.Drawing.Color.MidnightBlue;
			this.buttonLableColor.Location = new System.Drawing.Point(248, 48);
			this.buttonLableColor.Name = "buttonLableColor";
			this.buttonLableColor.Size = new System.Drawing.Size(24, 19);
			this.buttonLableColor.TabIndex = 7;
			this.buttonLableColor.Text = "...";
			this.buttonLableColor.Click += new System.EventHandler(this.OnButtonLabelColorClick);
			// 
			// label12
			// 
			this.label12.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
			this.label12.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label12.ForeColor = System.Drawing.Color.MidnightBlue;
			this.label12.Location = new System.Drawing.Point(8, 26);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(72, 16);
			this.label12.TabIndex = 9;
			this.label12.Text = "   Color:";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label5
			// 
			this.label5.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
			this.label5.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label5.ForeColor = System.Drawing.Color.MidnightBlue;
			this.label5.Location = new System.Drawing.Point(8, 74);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(72, 16);
			this.label5.TabIndex = 11;
			this.label5.Text = "   Color:";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label4
			// 
			this.label4.Name = "label4";
			this.label4.TabIndex = 0;
			// 
			// label15
			// 
			this.label15.Name = "label15";
			this.label15.TabIndex = 0;
			// 
			// buttonLabelFont
			//
			this.buttonLabelFont.BackColor = System.Drawing.SystemColors.Control;
			this.buttonLabelFont.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonLabelFont.ForeColor = System.Drawing.Color.MidnightBlue;
			this.buttonLabelFont.Location = new System.Drawing.Point(248, 24);
			this.buttonLabelFont.Name = "buttonLabelFont";
			this.buttonLabelFont.Size = new System.Drawing.Size(24, 19);
			this.buttonLabelFont.TabIndex = 2;
			this.buttonLabelFont.Text = "...";
			this.buttonLabelFont.Click += new System.EventHandler(this.OnButtonEditFontClick);
			// 
			// label13
			//
			this.label13.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
			this.label13.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label13.ForeColor = System.Drawing.Color.MidnightBlue;
			this.label13.Location = new System.Drawing.Point(80, 23);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(160, 22);
			this.label13.TabIndex = 1;
			this.label13.Text = "   <empty>~   10\r";
			this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label13.Click += new System.EventHandler(this.OnDialogFontButtonClick);
			// 
			// checkBoxUseRangeMinusDifference
			//
			this.checkBoxUseRangeMinusDifference.BackColor = System.Drawing.Color.Transparent;
			this.checkBoxUseRangeMinusDifference.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.checkBoxUseRangeMinusDifference.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.checkBoxUseRangeMinusDifference.Location = new System.Drawing.Point(88, 48);
			this.checkBoxUseRangeMinusDifference.Name = "checkBoxUseRangeMinusDifference";
			this.checkBoxUseRangeMinusDifference.Size = new System.Drawing.Size(184, 16);
			this.checkBoxUseRangeMinusDifference.TabIndex = 17;
			this.checkBoxUseRangeMinusDifference.Text = "   Use Range - Difference";
			// 
			// spinTextBoxAngle
			//
			this.spinTextBoxAngle.Increment = 5;
			this.spinTextBoxAngle.Location = new System.Drawing.Point(80, 48);
			this.spinTextBoxAngle.LoopValues = true;
			this.spinTextBoxAngle.Maximum = 360;
			this.spinTextBoxAngle.Minimum = 0;
			this.spinTextBoxAngle.Name = "spinTextBoxAngle";
			this.spinTextBoxAngle.Size = new System.Drawing.Size(56, 20);
			this.spinTextBoxAngle.TabIndex = 4;
			this.spinTextBoxAngle.Value = 360;
			this.spinTextBoxAngle.ValueChanged += new System.EventHandler(this.OnLabelAngleValueChanged);
			// 
			// labelColor
			// 
			this.labelColor.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
			this.labelColor.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelColor.ForeColor = System.Drawing.Color.MidnightBlue;
			this.labelColor.Location = new System.Drawing.Point(19, 50);
			this.labelColor.Name = "labelColor";
			this.labelColor.Size = new System.Drawing.Size(56, 16);
			this.labelColor.TabIndex = 3;
			this.labelColor.Text = "   Color:";
			this.labelColor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// checkBoxRotateLabels
			//
			this.checkBoxRotateLabels.BackColor = System.Drawing.Color.Transparent;
			this.checkBoxRotateLabels.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.checkBoxRotateLabels.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.checkBoxRotateLabels.Location = new System.Drawing.Point(8, -2);
			this.checkBoxRotateLabels.Name = "checkBoxRotateLabels";
			this.checkBoxRotateLabels.Size = new System.Drawing.Size(264, 24);
			this.checkBoxRotateLabels.TabIndex = 0;
			this.checkBoxRotateLabels.CheckedChanged += new System.EventHandler(this.OnRotateLabelsChanged);
            // 
            // checkBoxAllowUpsideDown
            //
            this.checkBoxAllowUpsideDown.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxAllowUpsideDown.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxAllowUpsideDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBoxAllowUpsideDown.Location = new System.Drawing.Point(8, -2);
            this.checkBoxAllowUpsideDown.Name = "checkBoxAllowUpsideDown";
            this.checkBoxAllowUpsideDown.Size = new System.Drawing.Size(264, 24);
            this.checkBoxAllowUpsideDown.TabIndex = 0;
            this.checkBoxAllowUpsideDown.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxAllowUpsideDown.CheckedChanged += new System.EventHandler(this.OnAllowUpsideDownChanged);
            // 
            // groupBox3D1
            //
            this.groupBox3D1.Controls.AddRange(new System.Windows.Forms.Control[] { this.checkBoxRotateLabels });
            this.groupBox3D1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.groupBox3D1.ForeColor = System.Drawing.Color.MidnightBlue;
            this.groupBox3D1.Location = new System.Drawing.Point(0, 262);
            this.groupBox3D1.Name = "groupBox3D1";
            this.groupBox3D1.ParentBackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.groupBox3D1.Size = new System.Drawing.Size(280, 21);
            this.groupBox3D1.TabIndex = 5;
            this.groupBox3D1.TabStop = false;
            this.groupBox3D1.Text = "   Rotated labels are used when showing circular scales";
            // 
            // groupBox3D2
            //
            this.groupBox3D2.Controls.AddRange(new System.Windows.Forms.Control[] { this.checkBoxAllowUpsideDown });
            this.groupBox3D2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.groupBox3D2.ForeColor = System.Drawing.Color.MidnightBlue;
            this.groupBox3D2.Location = new System.Drawing.Point(0, 286);
            this.groupBox3D2.Name = "groupBox3D2";
            this.groupBox3D2.ParentBackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.groupBox3D2.Size = new System.Drawing.Size(280, 21);
            this.groupBox3D2.TabIndex = 6;
            this.groupBox3D2.TabStop = false;
            this.groupBox3D2.Text = "   Labels upside down is allowed on circular scales";
            // 
            // groupBox3D4
            //
            this.groupBox3D4.Controls.AddRange(new System.Windows.Forms.Control[] { this.checkBoxShowEndLabels });
            this.groupBox3D4.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.groupBox3D4.ForeColor = System.Drawing.Color.MidnightBlue;
            this.groupBox3D4.Location = new System.Drawing.Point(0, 238);
            this.groupBox3D4.Name = "groupBox3D4";
            this.groupBox3D4.ParentBackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.groupBox3D4.Size = new System.Drawing.Size(280, 21);
            this.groupBox3D4.TabIndex = 4;
            this.groupBox3D4.TabStop = false;
            this.groupBox3D4.Text = "   Show end labels";
            // 
            // checkBoxFontSizeInPercent
            //
            this.checkBoxFontSizeInPercent.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxFontSizeInPercent.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxFontSizeInPercent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBoxFontSizeInPercent.Location = new System.Drawing.Point(8, -2);
            this.checkBoxFontSizeInPercent.Name = "checkBoxFontSizeInPercent";
            this.checkBoxFontSizeInPercent.Size = new System.Drawing.Size(264, 24);
            this.checkBoxFontSizeInPercent.TabIndex = 0;
            this.checkBoxFontSizeInPercent.CheckedChanged += new System.EventHandler(this.OnFontSizeInPercentCheckedChanged);
            // 
            // checkBoxAutomaticOffset
            //
            this.checkBoxAutomaticOffset.Name = "checkBoxAutomaticOffset";
            this.checkBoxAutomaticOffset.TabIndex = 0;
            // 
            // groupBox3D5
            // 
            this.groupBox3D5.Controls.AddRange(new System.Windows.Forms.Control[] { this.checkBoxFontSizeInPercent });
            this.groupBox3D5.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.groupBox3D5.ForeColor = System.Drawing.Color.MidnightBlue;
            this.groupBox3D5.Location = new System.Drawing.Point(0, 214);
            this.groupBox3D5.Name = "groupBox3D5";
            this.groupBox3D5.ParentBackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.groupBox3D5.Size = new System.Drawing.Size(280, 21);
            this.groupBox3D5.TabIndex = 3;
            this.groupBox3D5.TabStop = false;
            this.groupBox3D5.Text = "   Font size in percents";
            // 
            // StepScaleLabels
            //
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		   this.groupBox3D1,
																		   this.groupBox3D4,
                                                                           this.groupBox3D3,
																		   this.groupBoxPosition,
																		   this.groupBoxFormat,
																		   this.groupBox3D2,
                                                                           this.groupBox3D5});
            this.ForeColor = System.Drawing.Color.MidnightBlue;
            this.Name = "StepScaleLabels";
            this.Size = new System.Drawing.Size(704, 368);
            this.groupBox3D3.ResumeLayout(false);
            this.groupBoxPosition.ResumeLayout(false);
            this.groupBoxFormat.ResumeLayout(false);
            this.groupBox3D1.ResumeLayout(false);
            this.groupBox3D2.ResumeLayout(false);
            this.groupBox3D4.ResumeLayout(false);
            this.groupBox3D5.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

        #region IWizardControl members

        /// <summary>
        /// The form must be stored before the load, because LoadDataFromGauge reads its selection.
        /// </summary>
        public void SetGaugeControl(Object gaugeContainer, string param, AlriTorForm mainForm)
        {
            _wizardForm = mainForm;
            _gaugeContainer = (GaugeContainer)gaugeContainer;
            LoadDataFromGauge();
        }

        /// <summary>
        /// Only the first selected item is shown; with several scales selected, the controls
        /// reflect that one while edits go to all of them.
        /// </summary>
        public void LoadDataFromGauge()
        {
            _isUpdating = true;
            // An empty or null selection disables the whole page; if the first item is not a
            // ScaleBase, the page stays enabled and the controls keep their previous values.
            if (_wizardForm.selectedItems != null && _wizardForm.selectedItems.Count > 0)
            {
                this.Enabled = true;
                ScaleBase item = _wizardForm.selectedItems[0] as ScaleBase;
                if (item != null)
                {
                    LinearLabelStyle style = GetLinearLabelStyle(item);
                    if (style != null)
                    {
						checkBoxShowEndLabels.Checked = style.ShowEndLabels;

						// The rotate and upside-down rows apply only to circular label styles, so
						// they are hidden for any other style.
						if (style is CircularLabelStyle)
						{
							checkBoxRotateLabels.Checked = ((CircularLabelStyle)style).RotateLabels;
							checkBoxAllowUpsideDown.Checked = ((CircularLabelStyle)style).AllowUpsideDown;
							groupBox3D1.Visible = true;
							groupBox3D2.Visible = true;
						}
						else
						{
							groupBox3D1.Visible = false;
							groupBox3D2.Visible = false;
                        }
                        // Shows the font as name and size, for example "Arial, 10"; the size uses
                        // the current culture's number format.
                        label13.Text = style.Font.Name + ", " + style.Font.Size.ToString();
						checkBoxFontSizeInPercent.Checked = (style.FontUnit == FontUnit.Percent);
						spinTextBoxAngle.Value = style.FontAngle;
                        label19.BackColor = style.TextColor;
						spinTextBoxOffset.Value = style.DistanceFromScale;
						// Any placement other than Inside or Outside selects the Cross button.
						if (style.Placement == Placement.Inside)
                            radioButtonInside.Checked = true;
                        else if (style.Placement == Placement.Outside)
                            radioButtonOutside.Checked = true;
                        else
                            radioButtonCross.Checked = true;

                        // Format strings of one to three characters map by their first letter to
                        // combo indices 1 to 6, and the rest is read as decimal places. For
                        // example, "N2" gives index 5 and 2 places. An unknown letter such as "X2"
                        // clears the selection (-1) but leaves the decimal box enabled. An empty
                        // or longer string shows None with 2 places, disabled.
                        string temp = style.FormatString;
                        comboBoxLabelFormat.SelectedIndex = 0;
                        if (temp.Length > 0 && temp.Length <= 3)
                        {
                            if (temp[0] == 'C')
                                comboBoxLabelFormat.SelectedIndex = 1;
                            else if (temp[0] == 'E')
                                comboBoxLabelFormat.SelectedIndex = 2;
                            else if (temp[0] == 'F')
                                comboBoxLabelFormat.SelectedIndex = 3;
                            else if (temp[0] == 'G')
                                comboBoxLabelFormat.SelectedIndex = 4;
                            else if (temp[0] == 'N')
                                comboBoxLabelFormat.SelectedIndex = 5;
                            else if (temp[0] == 'P')
                                comboBoxLabelFormat.SelectedIndex = 6;
                            else
                                comboBoxLabelFormat.SelectedIndex = -1;
                            if (comboBoxLabelFormat.SelectedIndex != -1)
                            {
                                try
                                {
                                    // A single letter such as "F" makes Substring(1) empty, so
                                    // int.Parse throws; the empty catch then keeps the box's
                                    // previous value.
                                    spinTextBoxDecimalPlace.Value = int.Parse(temp.Substring(1));
                                }
                                catch
                                {
                                }
                            }
                            spinTextBoxDecimalPlace.Enabled = true;
                        }
                        else
                        {
                            comboBoxLabelFormat.SelectedIndex = 0;
                            spinTextBoxDecimalPlace.Value = 2;
                            spinTextBoxDecimalPlace.Enabled = false;
                        }
					}
                }
            }
            else
                this.Enabled = false;
            // Cleared only after every control is set, so later user edits reach the handlers.
            _isUpdating = false;

        }

        /// <summary>
        /// Nothing is released here; the stored form and container references stay set.
        /// </summary>
        public void ReleaseGaugeControl()
        {
        }

        /// <summary>
        /// Returns the LabelStyle of a LinearScale or CircularScale, and null for a null scale or
        /// any other scale type; callers treat null as "skip this scale".
        /// </summary>
        LinearLabelStyle GetLinearLabelStyle(ScaleBase scale)
        {
            LinearLabelStyle style = null;
            if (scale != null)
            {
                if (scale is LinearScale)
                    style = ((LinearScale)scale).LabelStyle;
                else if (scale is CircularScale)
                    style = ((CircularScale)scale).LabelStyle;
            }
            return style;
        }

        /// <summary>
        /// The per-scale handlers share one pattern: return while _isUpdating is set, write to
        /// every selected scale that has a label style, and raise the flag around each write so any
        /// handler reached during it returns early.
        /// </summary>
        private void OnOffsetValueChanged(object sender, EventArgs e)
        {
            if (_wizardForm.selectedItems != null && !_isUpdating)
            {
                foreach (ScaleBase scale in _wizardForm.selectedItems)
                {
                    LinearLabelStyle style = GetLinearLabelStyle(scale);
                    if (style != null)
                    {
                        _isUpdating = true;
                        // The box's range is -100 to 100, set in InitializeComponent; the value is
                        // converted to float for the style.
                        style.DistanceFromScale = (float)spinTextBoxOffset.Value;
                        _isUpdating = false;
                    }
                }
            }
        }

        /// <summary>
        /// Sets Inside placement on every selected scale; the Outside and Cross handlers below
        /// follow the same steps.
        /// </summary>
        private void OnPlacementInside(object sender, EventArgs e)
        {
            if (_wizardForm.selectedItems != null && !_isUpdating)
            {
                foreach (ScaleBase scale in _wizardForm.selectedItems)
                {
                    LinearLabelStyle style = GetLinearLabelStyle(scale);
                    if (style != null)
                    {
                        _isUpdating = true;
                        style.Placement = Placement.Inside;
                        _isUpdating = false;
                    }
                }
            }
        }

        private void OnPlacementOutside(object sender, EventArgs e)
		{
			if (_wizardForm.selectedItems != null && !_isUpdating)
			{
				foreach (ScaleBase scale in _wizardForm.selectedItems)
				{
                    LinearLabelStyle style = GetLinearLabelStyle(scale);
					if (style != null)
					{
						_isUpdating = true;
						style.Placement = Placement.Outside;
						_isUpdating = false;
					}
				}
			}
		}

        private void OnPlacementCross(object sender, EventArgs e)
		{
			if (_wizardForm.selectedItems != null && !_isUpdating)
			{
				foreach (ScaleBase scale in _wizardForm.selectedItems)
				{
                    LinearLabelStyle style = GetLinearLabelStyle(scale);
					if (style != null)
					{
						_isUpdating = true;
						style.Placement = Placement.Cross;
						_isUpdating = false;
					}
				}
			}
		}

        /// <summary>
        /// Index k above 0 picks formats[k - 1] plus the decimal count, so index 3 with 2 places
        /// gives "F2". Index 0, or -1 with nothing selected, writes an empty format and disables
        /// the decimal box. The box's enabled state changes only if at least one selected scale has
        /// a style.
        /// </summary>
        private void OnLabelFormatChanged(object sender, EventArgs e)
		{
			if (_wizardForm.selectedItems != null && !_isUpdating)
			{
				foreach (ScaleBase scale in _wizardForm.selectedItems)
				{
                    LinearLabelStyle style = GetLinearLabelStyle(scale);
					if (style != null)
					{
						_isUpdating = true;
						if (comboBoxLabelFormat.SelectedIndex > 0)
						{
							spinTextBoxDecimalPlace.Enabled = true;
							string[] formats = { "C", "E", "F", "G", "N", "P"};
							string temp = formats[comboBoxLabelFormat.SelectedIndex - 1];
							temp += spinTextBoxDecimalPlace.Value.ToString();
							style.FormatString = temp;
						}
						else
						{
							style.FormatString = string.Empty;
							spinTextBoxDecimalPlace.Enabled = false;
						}
						_isUpdating = false;
					}
                }
            }
        }

        /// <summary>
        /// Rebuilds the whole format string, so changing decimals from 2 to 3 under Number turns
        /// "N2" into "N3"; under None it writes the empty format again.
        /// </summary>
        private void OnDecimalPlacesValueChanged(object sender, EventArgs e)
        {
            OnLabelFormatChanged(sender, EventArgs.Empty);
        }

        /// <summary>
        /// Clicking the font name label acts the same as the font button.
        /// </summary>
        private void OnDialogFontButtonClick(object sender, EventArgs e)
        {
            OnButtonEditFontClick(sender, EventArgs.Empty);
        }

        /// <summary>
        /// The dialog starts from a clone of the first scale's font, and its owner is this
        /// control's grandparent, so the control must sit at least two levels deep. On OK, each
        /// selected scale gets its own clone of the chosen font, and the label text is refreshed.
        /// </summary>
        private void OnButtonEditFontClick(object sender, EventArgs e)
        {
            if (_wizardForm.selectedItems != null && _wizardForm.selectedItems.Count > 0 && !_isUpdating)
            {
                this.Enabled = true;
                ScaleBase item = (ScaleBase)_wizardForm.selectedItems[0];
                if (item != null)
                {
                    LinearLabelStyle style = GetLinearLabelStyle(item);
                    if (style != null)
                    {
                        fontDialog.Font = (Font)style.Font.Clone();
                        if (fontDialog.ShowDialog(this.Parent.Parent) == DialogResult.OK)
                        {
                            foreach (ScaleBase scale in _wizardForm.selectedItems)
                            {
                                LinearLabelStyle currentStyle = GetLinearLabelStyle(scale);
                                if (currentStyle != null)
                                {
                                    _isUpdating = true;
                                    currentStyle.Font = (Font)fontDialog.Font.Clone();
                                    _isUpdating = false;
                                }
                            }
                            label13.Text = fontDialog.Font.Name + ", " + fontDialog.Font.Size.ToString();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Checked stores FontUnit.Percent on every selected scale; unchecked stores
        /// FontUnit.Default.
        /// </summary>
        private void OnFontSizeInPercentCheckedChanged(object sender, EventArgs e)
        {
			if (_wizardForm.selectedItems != null && !_isUpdating)
			{
				foreach (ScaleBase scale in _wizardForm.selectedItems)
				{
                    LinearLabelStyle style = GetLinearLabelStyle(scale);
					if (style != null)
					{
						_isUpdating = true;
						if (checkBoxFontSizeInPercent.Checked)
							style.FontUnit = FontUnit.Percent;
						else
							style.FontUnit = FontUnit.Default;
						_isUpdating = false;
					}
				}
			}
		}

        /// <summary>
        /// The angle box runs from 0 to 360 in steps of 5 and wraps around at the ends; the value
        /// is stored as float.
        /// </summary>
        private void OnLabelAngleValueChanged(object sender, EventArgs e)
		{
			if (_wizardForm.selectedItems != null && !_isUpdating)
			{
				foreach (ScaleBase scale in _wizardForm.selectedItems)
				{
                    LinearLabelStyle style = GetLinearLabelStyle(scale);
					if (style != null)
					{
						_isUpdating = true;
						style.FontAngle = (float)spinTextBoxAngle.Value;
						_isUpdating = false;
					}
				}
			}
		}

        /// <summary>
        /// Clicking the color swatch label acts the same as the color button.
        /// </summary>
        private void OnLabelColorClick(object sender, EventArgs e)
        {
            OnButtonLabelColorClick(sender, EventArgs.Empty);
        }

        /// <summary>
        /// The picker starts from the first scale's text color. On OK, the swatch and every
        /// selected scale's TextColor take the chosen color.
        /// </summary>
        private void OnButtonLabelColorClick(object sender, EventArgs e)
        {
            if (_wizardForm.selectedItems != null && _wizardForm.selectedItems.Count > 0 && !_isUpdating)
            {
                this.Enabled = true;
                ScaleBase item = (ScaleBase)_wizardForm.selectedItems[0];
                if (item != null)
                {
                    LinearLabelStyle style = GetLinearLabelStyle(item);
                    if (style != null)
                    {
                        TranslucentColorPicker picker = new TranslucentColorPicker();
                        picker.color = style.TextColor;
                        if (picker.ShowDialog(this.Parent.Parent) == DialogResult.OK)
                        {
                            label19.BackColor = picker.color;
                            foreach (ScaleBase scale in _wizardForm.selectedItems)
                            {
                                LinearLabelStyle currentStyle = GetLinearLabelStyle(scale);
                                if (currentStyle != null)
                                {
                                    _isUpdating = true;
                                    currentStyle.TextColor = picker.color;
                                    _isUpdating = false;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies the check state to ShowEndLabels of every selected scale's label style.
        /// </summary>
        private void OnShowEndLabelsCheckedChanged(object sender, EventArgs e)
        {
            if (_wizardForm.selectedItems != null && !_isUpdating)
            {
                foreach (ScaleBase scale in _wizardForm.selectedItems)
                {
                    LinearLabelStyle style = GetLinearLabelStyle(scale);
                    if (style != null)
                    {
                        _isUpdating = true;
                        style.ShowEndLabels = checkBoxShowEndLabels.Checked;
                        _isUpdating = false;
                    }
                }
            }
        }

        /// <summary>
        /// The "as CircularLabelStyle" filter turns linear styles into null, so only circular
        /// scales are touched and the later cast cannot fail.
        /// </summary>
        private void OnRotateLabelsChanged(object sender, EventArgs e)
        {
            if (_wizardForm.selectedItems != null && !_isUpdating)
            {
                foreach (ScaleBase scale in _wizardForm.selectedItems)
                {
                    LinearLabelStyle style = GetLinearLabelStyle(scale) as CircularLabelStyle;
                    if (style != null)
                    {
                        _isUpdating = true;
                        ((CircularLabelStyle)style).RotateLabels = checkBoxRotateLabels.Checked;
                        _isUpdating = false;
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same circular-only filter as OnRotateLabelsChanged, writing AllowUpsideDown
        /// instead.
        /// </summary>
        private void OnAllowUpsideDownChanged(object sender, EventArgs e)
        {
            if (_wizardForm.selectedItems != null && !_isUpdating)
            {
                foreach (ScaleBase scale in _wizardForm.selectedItems)
                {
                    LinearLabelStyle style = GetLinearLabelStyle(scale) as CircularLabelStyle;
                    if (style != null)
                    {
                        _isUpdating = true;
                        ((CircularLabelStyle)style).AllowUpsideDown = checkBoxAllowUpsideDown.Checked;
                        _isUpdating = false;
                    }
                }
            }
        }

		/// <summary>
		/// Names ScaleBase as the element type for this step; the handlers cast every selected item
		/// to ScaleBase.
		/// </summary>
		public Type RequireElementSelection
		{
			get
			{
				return typeof(ScaleBase);
			}
		}

		
		/// <summary>
		/// Caption text for the list of selected elements.
		/// </summary>
		public string SelectableElementTitle
		{
			get
			{
				return "   Selected Scales";
			}
		}

		
		/// <summary>
		/// Reports true, so elements may be picked with the mouse while this step is shown.
		/// </summary>
		public bool RequireMouseElementSelection
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Help text for the step; it is virtual, so a derived step can replace it.
		/// </summary>
		public virtual string StepDescription
		{
			get
			{
				return "   This step allows you to format scale labels. Check 'Show End Labels' if you do not want to show label on start and end scale points. Select position of labels relatively to scale. Choose label format. Specify offset between labels and scale. Font is defined by the Font property. Font size can be specified in percent. If this property is checked, the font size will be calculated proportional to gauge size. Font size can be specified in percent. Compare result of changes to displayed labels in gauge designer.";
			}
		}

		/// <summary>
		/// Index i here matches index i in SubStepButtonControlNames: the two tick entries open
		/// StepScaleTickMarks and the two label entries open StepScaleLabels.
		/// </summary>
		public string[] SubStepButtonNames
		{
			get
			{
				return new string[]{"   Ticks Position", "   Ticks Layout", "   Labels Position", "   Label Layout"};
			}
		}

		/// <summary>
		/// Parallel to SubStepButtonNames; both arrays must keep the same length and order.
		/// </summary>
		public string[] SubStepButtonControlNames
		{
			get
			{
                return new string[] { "StepScaleTickMarks", "StepScaleTickMarks", "StepScaleLabels", "StepScaleLabels" };
			}
		}

		/// <summary>
		/// Index into the sub-step arrays reported for this step; it is virtual, so a derived step
		/// can return another index.
		/// </summary>
		public virtual int SubStepButtonIndex
		{
			get
			{
				return 1;
			}
		}

        /// <summary>
        /// Reports true, so the gauge preview stays visible during this step.
        /// </summary>
        public bool IsGaugeControlVisible
        {
            get
            {
                return true;
            }
        }
        #endregion
    }
}
