/*
 * Edits the look of state indicators chosen in the gauge wizard's main form. The host calls
 * SetGaugeControl, which stores the main form and fills every control from the first selected
 * element through LoadDataFromGauge. LoadDataFromGauge first rebuilds the combo boxes from enum
 * names, so that a list index and an enum value can be cast into each other. After loading, each
 * control's change handler writes its value to every selected element. The handlersSet flag is
 * held true while the code itself sets controls or element properties, so the change events those
 * writes raise do not loop back into the handlers. The IWizardControl members report the element
 * type this step edits, its description text and its sub-step buttons.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Design;
using Dundas.Gauges.WinControl;

namespace Dundas.Gauges.Wizard
{
    #region Class StepStateIndicatorAppearance
    /// <summary>
    /// Wizard step used for the appearance of state indicators
    /// </summary>
    public class StepStateIndicatorAppearance : System.Windows.Forms.UserControl, IWizardControl
	{
        #region Fields

        // gauge container
        private bool handlersSet = false;
        /// <summary>
        /// Main wizard form whose selectedElements list supplies every indicator this step reads
        /// and edits. Every handler dereferences it, so SetGaugeControl must run before any handler
        /// does.
        /// </summary>
        private AlriTorForm  gaugeMainForm = null;
        private GaugeContainer gaugeContainer = null;

        // Controls used in form
        private GroupBox3D border3DGroupBox;
        private System.Windows.Forms.Label borderStyleLabel;
        /// <summary>
        /// Border width spinner, limited to 0..30 in InitializeComponent; its value is written to
        /// BorderWidth as an int.
        /// </summary>
        private SpinTextBox borderWidthNumericUpDown;
        private System.Windows.Forms.Label borderWidthLabel;
        /// <summary>
        /// Opens the colour picker; the swatch label beside it shows the current colour by its
        /// BackColor, and clicking the swatch runs the same code.
        /// </summary>
        private System.Windows.Forms.Button borderColorButton;
        private System.Windows.Forms.Label borderColorLabel;
        private System.Windows.Forms.Label borderShowLabel;
        /// <summary>
        /// Its designer items are replaced in fillAllComboBox by the GaugeDashStyle names, and the
        /// selected index is cast straight to GaugeDashStyle.
        /// </summary>
        private System.Windows.Forms.ComboBox borderStyleComboBox;
        private GroupBox3D fill3DGroupBox;
        private System.Windows.Forms.Label fillHatchStyleLabel;
        /// <summary>
        /// Refilled with GaugeHatchStyle names; choosing a hatch also resets the gradient type list
        /// and the element's gradient.
        /// </summary>
        private System.Windows.Forms.ComboBox fillHatchStyleComboBox;
        private System.Windows.Forms.Label fillGradientTypeLabel;
        /// <summary>
        /// Refilled with GradientType names; choosing a gradient also resets the hatch list and the
        /// element's hatch style.
        /// </summary>
        private System.Windows.Forms.ComboBox fillGradientTypeComboBox;
        private System.Windows.Forms.Button fillGradientEndColorButton;
        private System.Windows.Forms.Label fillGradientEndColorLabel;
        private System.Windows.Forms.Label fillGradientEndColorShowLabel;
        /// <summary>
        /// Shadow offset spinner, range -20..20, written to ShadowOffset as an int.
        /// </summary>
        private SpinTextBox fillShadowOffsetNumericUpDown;
        private System.Windows.Forms.Label fillShadowOffsetLabel;
        private System.Windows.Forms.Button fillColorButton;
        private System.Windows.Forms.Label fillColorLabel;
        private System.Windows.Forms.Label fillColorShowLabel;
        /// <summary>
        /// Checked maps to ResizeMode.AutoFit; the Checked state also decides, through
        /// setFontDependenceProperties, whether the manual font controls can be used.
        /// </summary>
        private System.Windows.Forms.CheckBox resizeModeCheckBox;
        /// <summary>
        /// Refilled with FontUnit names; the index is cast straight to FontUnit.
        /// </summary>
        private System.Windows.Forms.ComboBox fontUnitComboBox;
        private System.Windows.Forms.Label fontUnitLabel;
        /// <summary>
        /// Shows the font as "Name, Size"; clicking it opens the font dialog.
        /// </summary>
        private System.Windows.Forms.Label fontLabel;
        private System.Windows.Forms.Label fontUnitCaptionLabel;
        private System.Windows.Forms.Button fontButton;
        /// <summary>
        /// One dialog is reused for every font edit and is seeded each time with a clone of the
        /// first element's font.
        /// </summary>
        private System.Windows.Forms.FontDialog fontDialog;
        private System.Windows.Forms.Label customPropLabel;
        /// <summary>
        /// This swatch sits in the Text group, but it reads and writes the indicator's FillColor,
        /// the same property as the Fill group's swatch.
        /// </summary>
        private System.Windows.Forms.Button customPropButton;
        private System.Windows.Forms.Label customPropShowLabel;
        /// <summary>
        /// Text group, shown only for Text style indicators; LoadDataFromGauge then moves it to the
        /// border group's position.
        /// </summary>
        private GroupBox3D gauge3DGroupBox;
        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null unless other code
        /// sets it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        #endregion
        #region Constructors and Destructors
        /// <summary>
        /// Step constructor.
        /// </summary>
		public StepStateIndicatorAppearance()
		{
			// This call is required by the WinForm Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// This null check stops Dispose(true) from throwing NullReferenceException while
				// components is still unassigned.
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Runs on both the disposing and the finalizer path, so the base control always
			// releases its own resources.
			base.Dispose(disposing);
		}

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.border3DGroupBox = new GroupBox3D();
            this.borderStyleLabel = new System.Windows.Forms.Label();
            this.borderWidthNumericUpDown = new SpinTextBox();
            this.borderWidthLabel = new System.Windows.Forms.Label();
            this.borderColorButton = new System.Windows.Forms.Button();
            this.borderColorLabel = new System.Windows.Forms.Label();
            this.borderShowLabel = new System.Windows.Forms.Label();
            this.borderStyleComboBox = new System.Windows.Forms.ComboBox();
            this.fill3DGroupBox = new GroupBox3D();
            this.fillHatchStyleLabel = new System.Windows.Forms.Label();
            this.fillHatchStyleComboBox = new System.Windows.Forms.ComboBox();
            this.fillGradientTypeLabel = new System.Windows.Forms.Label();
            this.fillGradientTypeComboBox = new System.Windows.Forms.ComboBox();
            this.fillGradientEndColorButton = new System.Windows.Forms.Button();
            this.fillGradientEndColorLabel = new System.Windows.Forms.Label();
            this.fillGradientEndColorShowLabel = new System.Windows.Forms.Label();
            this.fillShadowOffsetNumericUpDown = new SpinTextBox();
            this.fillShadowOffsetLabel = new System.Windows.Forms.Label();
            this.fillColorButton = new System.Windows.Forms.Button();
            this.fillColorLabel = new System.Windows.Forms.Label();
            this.fillColorShowLabel = new System.Windows.Forms.Label();
            this.gauge3DGroupBox = new GroupBox3D();
            this.customPropLabel = new System.Windows.Forms.Label();
            this.customPropButton = new System.Windows.Forms.Button();
            this.customPropShowLabel = new System.Windows.Forms.Label();
            this.fontUnitComboBox = new System.Windows.Forms.ComboBox();
            this.fontUnitLabel = new System.Windows.Forms.Label();
            this.fontLabel = new System.Windows.Forms.Label();
            this.fontUnitCaptionLabel = new System.Windows.Forms.Label();
            this.fontButton = new System.Windows.Forms.Button();
            this.resizeModeCheckBox = new System.Windows.Forms.CheckBox();
            this.fontDialog = new System.Windows.Forms.FontDialog();
            this.border3DGroupBox.SuspendLayout();
            this.fill3DGroupBox.SuspendLayout();
            this.gauge3DGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // border3DGroupBox
            // 
            this.border3DGroupBox.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                            this.borderStyleLabel,
                                                                                            this.borderWidthNumericUpDown,
                                                                                            this.borderWidthLabel,
                                                                                            this.borderColorButton,
                                                                                            this.borderColorLabel,
                                                                                            this.borderShowLabel,
                                                                                            this.borderStyleComboBox});
            this.border3DGroupBox.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.border3DGroupBox.ForeColor = System.Drawing.Color.MidnightBlue;
            this.border3DGroupBox.Location = new System.Drawing.Point(0, 8);
            this.border3DGroupBox.Name = "border3DGroupBox";
            this.border3DGroupBox.ParentBackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.border3DGroupBox.Size = new System.Drawing.Size(280, 75);
            this.border3DGroupBox.TabIndex = 0;
            this.border3DGroupBox.TabStop = false;
            this.border3DGroupBox.Text = "Border";
            // 
            // borderStyleLabel
            // 
            this.borderStyleLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.borderStyleLabel.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.borderStyleLabel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.borderStyleLabel.Location = new System.Drawing.Point(8, 24);
            this.borderStyleLabel.Name = "borderStyleLabel";
            this.borderStyleLabel.Size = new System.Drawing.Size(72, 16);
            this.borderStyleLabel.TabIndex = 0;
            this.borderStyleLabel.Text = "Border Style:";
            this.borderStyleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // borderWidthNumericUpDown
            // 
            this.borderWidthNumericUpDown.BackColor = System.Drawing.Color.AliceBlue;
            this.borderWidthNumericUpDown.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.borderWidthNumericUpDown.ForeColor = System.Drawing.Color.MidnightBlue;
            this.borderWidthNumericUpDown.Increment = 1;
            this.borderWidthNumericUpDown.Location = new System.Drawing.Point(80, 48);
            this.borderWidthNumericUpDown.LoopValues = false;
            this.borderWidthNumericUpDown.Maximum = 30;
            this.borderWidthNumericUpDown.Minimum = 0;
            this.borderWidthNumericUpDown.Name = "borderWidthNumericUpDown";
            this.borderWidthNumericUpDown.Size = new System.Drawing.Size(56, 20);
            this.borderWidthNumericUpDown.TabIndex = 6;
            this.borderWidthNumericUpDown.Value = 0;
            this.borderWidthNumericUpDown.ValueChanged += new EventHandler(this.OnBorderWidthNumericUpDownValueChanged);
            // 
            // borderWidthLabel
            // 
            this.borderWidthLabel.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.borderWidthLabel.Location = new System.Drawing.Point(13, 48);
            this.borderWidthLabel.Name = "borderWidthLabel";
            this.borderWidthLabel.Size = new System.Drawing.Size(64, 16);
            this.borderWidthLabel.TabIndex = 5;
            this.borderWidthLabel.Text = "Width:";
            this.borderWidthLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // borderColorButton
            // 
            this.borderColorButton.BackColor = System.Drawing.SystemColors.Control;
            this.borderColorButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.borderColorButton.ForeColor = System.Drawing.Color.MidnightBlue;
            this.borderColorButton.Location = new System.Drawing.Point(248, 24);
            this.borderColorButton.Name = "borderColorButton";
            this.borderColorButton.Size = new System.Drawing.Size(24, 19);
            this.borderColorButton.TabIndex = 4;
            this.borderColorButton.Text = "...";
            this.borderColorButton.Click += new System.EventHandler(this.OnBorderColorButtonClick);
            // 
            // borderColorLabel
            // 
            this.borderColorLabel.BackColor = System.Drawing.Color.Black;
            this.borderColorLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.borderColorLabel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.borderColorLabel.Location = new System.Drawing.Point(216, 24);
            this.borderColorLabel.Name = "borderColorLabel";
            this.borderColorLabel.Size = new System.Drawing.Size(32, 19);
            this.borderColorLabel.TabIndex = 3;
            this.borderColorLabel.Click += new System.EventHandler(this.OnBorderColorLabelClick);
            // 
            // borderShowLabel
            // 
            this.borderShowLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.borderShowLabel.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.borderShowLabel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.borderShowLabel.Location = new System.Drawing.Point(168, 24);
            this.borderShowLabel.Name = "borderShowLabel";
            this.borderShowLabel.Size = new System.Drawing.Size(48, 16);
            this.borderShowLabel.TabIndex = 2;
            this.borderShowLabel.Text = "Show:";
            this.borderShowLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // borderStyleComboBox
            // 
            this.borderStyleComboBox.BackColor = System.Drawing.Color.AliceBlue;
            this.borderStyleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.borderStyleComboBox.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.borderStyleComboBox.ForeColor = System.Drawing.Color.MidnightBlue;
            this.borderStyleComboBox.Items.AddRange(new object[] {
                                                                     "Solid",
                                                                     "Dash",
                                                                     "DashDot",
                                                                     "DashDotDot",
                                                                     "Dot",
                                                                     "None"});
            this.borderStyleComboBox.Location = new System.Drawing.Point(80, 24);
            this.borderStyleComboBox.Name = "borderStyleComboBox";
            this.borderStyleComboBox.Size = new System.Drawing.Size(88, 21);
            this.borderStyleComboBox.TabIndex = 1;
            this.borderStyleComboBox.SelectedIndexChanged += new EventHandler(this.OnBorderStyleComboBoxSelectedIndexChanged);
            // 
            // fill3DGroupBox
            // 
            this.fill3DGroupBox.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                          this.fillHatchStyleLabel,
                                                                                          this.fillHatchStyleComboBox,
                                                                                          this.fillGradientTypeLabel,
                                                                                          this.fillGradientTypeComboBox,
                                                                                          this.fillGradientEndColorButton,
                                                                                          this.fillGradientEndColorLabel,
                                                                                          this.fillGradientEndColorShowLabel,
                                                                                          this.fillShadowOffsetNumericUpDown,
                                                                                          this.fillShadowOffsetLabel,
                                                                                          this.fillColorButton,
                                                                                          this.fillColorLabel,
                                                                                          this.fillColorShowLabel});
            this.fill3DGroupBox.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.fill3DGroupBox.ForeColor = System.Drawing.Color.MidnightBlue;
            this.fill3DGroupBox.Location = new System.Drawing.Point(0, 88);
            this.fill3DGroupBox.Name = "fill3DGroupBox";
            this.fill3DGroupBox.ParentBackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.fill3DGroupBox.Size = new System.Drawing.Size(280, 123);
            this.fill3DGroupBox.TabIndex = 1;
            this.fill3DGroupBox.TabStop = false;
            this.fill3DGroupBox.Text = "Fill";
            // 
            // fillHatchStyleLabel
            // 
            this.fillHatchStyleLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.fillHatchStyleLabel.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.fillHatchStyleLabel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.fillHatchStyleLabel.Location = new System.Drawing.Point(8, 74);
            this.fillHatchStyleLabel.Name = "fillHatchStyleLabel";
            this.fillHatchStyleLabel.Size = new System.Drawing.Size(72, 16);
            this.fillHatchStyleLabel.TabIndex = 8;
            this.fillHatchStyleLabel.Text = "Hatch Style:";
            this.fillHatchStyleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // fillHatchStyleComboBox
            // 
            this.fillHatchStyleComboBox.BackColor = System.Drawing.Color.AliceBlue;
            this.fillHatchStyleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fillHatchStyleComboBox.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.fillHatchStyleComboBox.ForeColor = System.Drawing.Color.MidnightBlue;
            this.fillHatchStyleComboBox.Items.AddRange(new object[] {
                                                                        "Solid",
                                                                        "Dash",
                                                                        "DashDot",
                                                                        "DashDotDot",
                                                                        "Dot",
                                                                        "None"});
            this.fillHatchStyleComboBox.Location = new System.Drawing.Point(80, 72);
            this.fillHatchStyleComboBox.Name = "fillHatchStyleComboBox";
            this.fillHatchStyleComboBox.Size = new System.Drawing.Size(112, 21);
            this.fillHatchStyleComboBox.TabIndex = 9;
            this.fillHatchStyleComboBox.SelectedIndexChanged += new EventHandler(this.OnFillHatchStyleComboBoxSelectedIndexChanged);
            // 
            // fillGradientTypeLabel
            // 
            this.fillGradientTypeLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.fillGradientTypeLabel.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.fillGradientTypeLabel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.fillGradientTypeLabel.Location = new System.Drawing.Point(8, 51);
            this.fillGradientTypeLabel.Name = "fillGradientTypeLabel";
            this.fillGradientTypeLabel.Size = new System.Drawing.Size(72, 16);
            this.fillGradientTypeLabel.TabIndex = 6;
            this.fillGradientTypeLabel.Text = "Gradient Type:";
            this.fillGradientTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // fillGradientTypeComboBox
            // 
            this.fillGradientTypeComboBox.BackColor = System.Drawing.Color.AliceBlue;
            this.fillGradientTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fillGradientTypeComboBox.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.fillGradientTypeComboBox.ForeColor = System.Drawing.Color.MidnightBlue;
            this.fillGradientTypeComboBox.Items.AddRange(new object[] {
                                                                          "Solid",
                                                                          "Dash",
                                                                          "DashDot",
                                                                          "DashDotDot",
                                                                          "Dot",
                                                                          "None"});
            this.fillGradientTypeComboBox.Location = new System.Drawing.Point(80, 48);
            this.fillGradientTypeComboBox.Name = "fillGradientTypeComboBox";
            this.fillGradientTypeComboBox.Size = new System.Drawing.Size(112, 21);
            this.fillGradientTypeComboBox.TabIndex = 7;
            this.fillGradientTypeComboBox.SelectedIndexChanged += new EventHandler(this.OnFillGradientTypeComboBoxSelectedIndexChanged);
            // 
            // fillGradientEndColorButton
            // 
            this.fillGradientEndColorButton.BackColor = System.Drawing.SystemColors.Control;
            this.fillGradientEndColorButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.fillGradientEndColorButton.ForeColor = System.Drawing.Color.MidnightBlue;
            this.fillGradientEndColorButton.Location = new System.Drawing.Point(248, 24);
            this.fillGradientEndColorButton.Name = "fillGradientEndColorButton";
            this.fillGradientEndColorButton.Size = new System.Drawing.Size(24, 19);
            this.fillGradientEndColorButton.TabIndex = 5;
            this.fillGradientEndColorButton.Text = "...";
            this.fillGradientEndColorButton.Click += new System.EventHandler(this.OnFillGradientEndColorButtonClick);
            // 
            // fillGradientEndColorLabel
            // 
            this.fillGradientEndColorLabel.BackColor = System.Drawing.Color.Black;
            this.fillGradientEndColorLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.fillGradientEndColorLabel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.fillGradientEndColorLabel.Location = new System.Drawing.Point(216, 24);
            this.fillGradientEndColorLabel.Name = "fillGradientEndColorLabel";
            this.fillGradientEndColorLabel.Size = new System.Drawing.Size(32, 19);
            this.fillGradientEndColorLabel.TabIndex = 4;
            this.fillGradientEndColorLabel.Click += new System.EventHandler(this.OnFillGradientEndColorLabelClick);
            // 
            // fillGradientEndColorShowLabel
            // 
            this.fillGradientEndColorShowLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.fillGradientEndColorShowLabel.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.fillGradientEndColorShowLabel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.fillGradientEndColorShowLabel.Location = new System.Drawing.Point(139, 24);
            this.fillGradientEndColorShowLabel.Name = "fillGradientEndColorShowLabel";
            this.fillGradientEndColorShowLabel.Size = new System.Drawing.Size(80, 16);
            this.fillGradientEndColorShowLabel.TabIndex = 3;
            this.fillGradientEndColorShowLabel.Text = "End Color:";
            this.fillGradientEndColorShowLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // fillShadowOffsetNumericUpDown
            // 
            this.fillShadowOffsetNumericUpDown.BackColor = System.Drawing.Color.AliceBlue;
            this.fillShadowOffsetNumericUpDown.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.fillShadowOffsetNumericUpDown.ForeColor = System.Drawing.Color.MidnightBlue;
            this.fillShadowOffsetNumericUpDown.Increment = 1;
            this.fillShadowOffsetNumericUpDown.Location = new System.Drawing.Point(80, 96);
            this.fillShadowOffsetNumericUpDown.LoopValues = false;
            this.fillShadowOffsetNumericUpDown.Maximum = 20;
            this.fillShadowOffsetNumericUpDown.Minimum = -20;
            this.fillShadowOffsetNumericUpDown.Name = "fillShadowOffsetNumericUpDown";
            this.fillShadowOffsetNumericUpDown.Size = new System.Drawing.Size(56, 20);
            this.fillShadowOffsetNumericUpDown.TabIndex = 11;
            this.fillShadowOffsetNumericUpDown.Value = 0;
            this.fillShadowOffsetNumericUpDown.ValueChanged += new EventHandler(this.OnFillShadowOffsetNumericUpDownValueChanged);
            // 
            // fillShadowOffsetLabel
            // 
            this.fillShadowOffsetLabel.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.fillShadowOffsetLabel.Location = new System.Drawing.Point(12, 98);
            this.fillShadowOffsetLabel.Name = "fillShadowOffsetLabel";
            this.fillShadowOffsetLabel.Size = new System.Drawing.Size(64, 16);
            this.fillShadowOffsetLabel.TabIndex = 10;
            this.fillShadowOffsetLabel.Text = "Offset:";
            this.fillShadowOffsetLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // fillColorButton
            // 
            this.fillColorButton.BackColor = System.Drawing.SystemColors.Control;
            this.fillColorButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.fillColorButton.ForeColor = System.Drawing.Color.MidnightBlue;
            this.fillColorButton.Location = new System.Drawing.Point(112, 25);
            this.fillColorButton.Name = "fillColorButton";
            this.fillColorButton.Size = new System.Drawing.Size(24, 19);
            this.fillColorButton.TabIndex = 2;
            this.fillColorButton.Text = "...";
            this.fillColorButton.Click += new System.EventHandler(this.OnFillColorButtonClick);
            // 
            // fillColorLabel
            // 
            this.fillColorLabel.BackColor = System.Drawing.Color.Black;
            this.fillColorLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.fillColorLabel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.fillColorLabel.Location = new System.Drawing.Point(80, 25);
            this.fillColorLabel.Name = "fillColorLabel";
            this.fillColorLabel.Size = new System.Drawing.Size(32, 19);
            this.fillColorLabel.TabIndex = 1;
            this.fillColorLabel.Click += new System.EventHandler(this.OnFillColorLabelClick);
            // 
            // fillColorShowLabel
            // 
            this.fillColorShowLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.fillColorShowLabel.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.fillColorShowLabel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.fillColorShowLabel.Location = new System.Drawing.Point(8, 26);
            this.fillColorShowLabel.Name = "fillColorShowLabel";
            this.fillColorShowLabel.Size = new System.Drawing.Size(72, 16);
            this.fillColorShowLabel.TabIndex = 0;
            this.fillColorShowLabel.Text = "Fill Color:";
            this.fillColorShowLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gauge3DGroupBox
            // 
            this.gauge3DGroupBox.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                           this.customPropButton,
                                                                                           this.customPropLabel,
                                                                                           this.customPropShowLabel,
                                                                                           this.resizeModeCheckBox,
                                                                                           this.fontUnitComboBox,
                                                                                           this.fontUnitLabel,
                                                                                           this.fontLabel,
                                                                                           this.fontUnitCaptionLabel,
                                                                                           this.fontButton});
            this.gauge3DGroupBox.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.gauge3DGroupBox.Location = new System.Drawing.Point(0, 216);
            this.gauge3DGroupBox.Name = "gauge3DGroupBox";
            this.gauge3DGroupBox.ParentBackColor = System.Drawing.SystemColors.Window;
            this.gauge3DGroupBox.Size = new System.Drawing.Size(280, 100);
            this.gauge3DGroupBox.TabIndex = 2;
            this.gauge3DGroupBox.TabStop = false;
            this.gauge3DGroupBox.Text = "Text";
            // 
            // customPropButton
            // 
            this.customPropButton.BackColor = System.Drawing.SystemColors.Control;
            this.customPropButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.customPropButton.ForeColor = System.Drawing.Color.MidnightBlue;
            this.customPropButton.Location = new System.Drawing.Point(112, 72);
            this.customPropButton.Name = "customPropButton";
            this.customPropButton.Size = new System.Drawing.Size(24, 19);
            this.customPropButton.TabIndex = 8;
            this.customPropButton.Text = "...";
            this.customPropButton.Click += new System.EventHandler(this.OnCustomPropButtonClick);
            // 
            // customPropLabel
            // 
            this.customPropLabel.BackColor = System.Drawing.Color.Black;
            this.customPropLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.customPropLabel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.customPropLabel.Location = new System.Drawing.Point(80, 72);
            this.customPropLabel.Name = "customPropLabel";
            this.customPropLabel.Size = new System.Drawing.Size(32, 19);
            this.customPropLabel.TabIndex = 7;
            this.customPropLabel.Click += new System.EventHandler(this.OnCustomPropLabelClick);
            // 
            // customPropShowLabel
            // 
            this.customPropShowLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.customPropShowLabel.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.customPropShowLabel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.customPropShowLabel.Location = new System.Drawing.Point(7, 72);
            this.customPropShowLabel.Name = "customPropShowLabel";
            this.customPropShowLabel.Size = new System.Drawing.Size(72, 16);
            this.customPropShowLabel.TabIndex = 6;
            this.customPropShowLabel.Text = "Font Color:";
            this.customPropShowLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // fontUnitComboBox
            // 
            this.fontUnitComboBox.BackColor = System.Drawing.Color.AliceBlue;
            this.fontUnitComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fontUnitComboBox.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.fontUnitComboBox.ForeColor = System.Drawing.Color.MidnightBlue;
            this.fontUnitComboBox.Location = new System.Drawing.Point(184, 23);
            this.fontUnitComboBox.Name = "fontUnitComboBox";
            this.fontUnitComboBox.Size = new System.Drawing.Size(88, 21);
            this.fontUnitComboBox.TabIndex = 2;
            this.fontUnitComboBox.SelectedIndexChanged += new EventHandler(this.OnFontUnitComboBoxSelectedIndexChanged);
            // 
            // fontUnitLabel
            // 
            this.fontUnitLabel.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.fontUnitLabel.Location = new System.Drawing.Point(10, 48);
            this.fontUnitLabel.Name = "fontUnitLabel";
            this.fontUnitLabel.Size = new System.Drawing.Size(64, 16);
            this.fontUnitLabel.TabIndex = 3;
            this.fontUnitLabel.Text = "Font Unit:";
            this.fontUnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // fontLabel
            // 
            this.fontLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.fontLabel.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.fontLabel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.fontLabel.Location = new System.Drawing.Point(80, 45);
            this.fontLabel.Name = "fontLabel";
            this.fontLabel.Size = new System.Drawing.Size(160, 22);
            this.fontLabel.TabIndex = 4;
            this.fontLabel.Text = "Arial Unicode MS, 8.25 pt";
            this.fontLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.fontLabel.Click += new System.EventHandler(this.OnFontLabelClick);
            // 
            // fontUnitCaptionLabel
            // 
            this.fontUnitCaptionLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.fontUnitCaptionLabel.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.fontUnitCaptionLabel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.fontUnitCaptionLabel.Location = new System.Drawing.Point(112, 25);
            this.fontUnitCaptionLabel.Name = "fontUnitCaptionLabel";
            this.fontUnitCaptionLabel.Size = new System.Drawing.Size(72, 16);
            this.fontUnitCaptionLabel.TabIndex = 1;
            this.fontUnitCaptionLabel.Text = "Unit:";
            this.fontUnitCaptionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // fontButton
            // 
            this.fontButton.BackColor = System.Drawing.SystemColors.Control;
            this.fontButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.fontButton.ForeColor = System.Drawing.Color.MidnightBlue;
            this.fontButton.Location = new System.Drawing.Point(248, 47);
            this.fontButton.Name = "fontButton";
            this.fontButton.Size = new System.Drawing.Size(24, 19);
            this.fontButton.TabIndex = 5;
            this.fontButton.Text = "...";
            this.fontButton.Click += new System.EventHandler(this.OnFontButtonClick);
            // 
            // resizeModeCheckBox
            // 
            this.resizeModeCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.resizeModeCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.resizeModeCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.resizeModeCheckBox.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.resizeModeCheckBox.Location = new System.Drawing.Point(1, 25);
            this.resizeModeCheckBox.Name = "resizeModeCheckBox";
            this.resizeModeCheckBox.Size = new System.Drawing.Size(95, 16);
            this.resizeModeCheckBox.TabIndex = 0;
            this.resizeModeCheckBox.Text = "Resize To Fit:";
            this.resizeModeCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.resizeModeCheckBox.CheckedChanged += new EventHandler(this.OnResizeModeCheckBoxCheckedChanged);
            // 
            // StepStateIndicatorAppearance
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.gauge3DGroupBox,
                                                                          this.border3DGroupBox,
                                                                          this.fill3DGroupBox});
            this.ForeColor = System.Drawing.Color.MidnightBlue;
            this.Name = "StepStateIndicatorAppearance";
            this.Size = new System.Drawing.Size(488, 368);
            this.border3DGroupBox.ResumeLayout(false);
            this.fill3DGroupBox.ResumeLayout(false);
            this.gauge3DGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
        #region Event Handlers

        /// <summary>
        /// Sets gauge control to wizard step
        /// </summary>
        /// <param name="gaugeContainer">Gauge container</param>
        /// <param name="param">Additional parameters. Not used.</param>
        /// <param name="mainForm">Main form of the gauge wizard</param>
        public void SetGaugeControl( object gaugeContainer,  string param, AlriTorForm mainForm)
		{
			// Stored before loading, because LoadDataFromGauge reads selectedElements from this
			// form.
			this.gaugeMainForm = mainForm;
			// A direct cast: an argument that is not a GaugeContainer throws InvalidCastException
			// here, before any data is loaded. The param argument is ignored.
			this.gaugeContainer = (GaugeContainer)gaugeContainer;

			// Load step data from component
			this.LoadDataFromGauge();
		}

        /// <summary>
        /// Load step data from the gauge component
        /// </summary>
        public void LoadDataFromGauge()
        {
            // The flag is raised first, so each SelectedIndex, Value and Checked assignment below
            // fires a change handler that returns at once. Without it, the values just read would
            // be written back to every selected element.
            this.handlersSet = true;
			// With a null or empty selection the whole step is disabled. Otherwise only the first
			// selected element supplies the values shown.
			if( this.gaugeMainForm.selectedElements != null && this.gaugeMainForm.selectedElements.Count > 0 )
			{
				this.Enabled = true;
				// The as cast yields null for a first element of any other type; the step then
				// stays enabled but the controls keep their previous values.
				StateIndicator stateIndicator = this.gaugeMainForm.selectedElements[0] as StateIndicator;
				if( stateIndicator != null )
				{
					// Text/Graphic/Shape
                    this.fill3DGroupBox.Visible = (stateIndicator.Style != StateIndicatorStyle.Text);
                    // The border and fill groups apply to non-Text styles; a Text style indicator
                    // shows only the Text group.
                    this.border3DGroupBox.Visible = (stateIndicator.Style != StateIndicatorStyle.Text);
                    this.gauge3DGroupBox.Visible = (stateIndicator.Style == StateIndicatorStyle.Text);
                    // Moving the Text group to the border group's position (0, 8) puts it at the
                    // top while the other two are hidden. The lists are then refilled before any
                    // SelectedIndex is set, because the indexes assigned below are enum values and
                    // need the enum-name lists.
                    this.gauge3DGroupBox.Location = this.border3DGroupBox.Location;
                    // Adding combobox items
                    this.fillAllComboBox();

					// Border style
					this.borderStyleComboBox.SelectedIndex = (int)stateIndicator.BorderStyle;

					// Border width
					this.borderWidthNumericUpDown.Value = stateIndicator.BorderWidth;

					// Border color
					this.borderColorLabel.BackColor = stateIndicator.BorderColor;


					// Fill color
					this.customPropLabel.BackColor = stateIndicator.FillColor;
					// Both FillColor swatches are loaded, so the Fill group and the Text group
					// start out showing the same colour.
					this.fillColorLabel.BackColor = stateIndicator.FillColor;

					// Fill gradient end color
					this.fillGradientEndColorLabel.BackColor = stateIndicator.FillGradientEndColor;

					// Fill gradient type
					this.fillGradientTypeComboBox.SelectedIndex = (int)stateIndicator.FillGradientType;

					// Fill hatch style
					this.fillHatchStyleComboBox.SelectedIndex = (int)stateIndicator.FillHatchStyle;

					// Fill shadow offset
					this.fillShadowOffsetNumericUpDown.Value = stateIndicator.ShadowOffset;

					// Resize fit
					this.resizeModeCheckBox.Checked = stateIndicator.ResizeMode == ResizeMode.AutoFit;

					// Font
					this.fontLabel.Text = stateIndicator.Font.Name + ", " + stateIndicator.Font.Size.ToString();

                    // Font Unit
                    this.fontUnitComboBox.SelectedIndex = (int)stateIndicator.FontUnit;

					// Applies the font-control state for the Checked value just loaded. For
					// example, an element with ResizeMode.AutoFit gives Checked true, which
					// disables the unit list and the font button.
					this.setFontDependenceProperties();
				}		
			}
			else
			{
				// Reached when selectedElements is null or empty; disabling the control also
				// blocks input to every child control.
				this.Enabled = false;
			}
            // The guard is lowered only after all controls hold the element's values, so user
            // edits from here on reach the elements.
            this.handlersSet = false;
        }
        /// <summary>
        /// Manual font settings are used only when Resize To Fit is off. Checked disables the unit
        /// list and the font button and turns the three font labels SlateGray; unchecked enables
        /// them and restores MidnightBlue.
        /// </summary>
        private void setFontDependenceProperties()
        {
            this.fontUnitComboBox.Enabled = !this.resizeModeCheckBox.Checked;
            this.fontButton.Enabled = !this.resizeModeCheckBox.Checked;
            this.fontUnitLabel.ForeColor = this.resizeModeCheckBox.Checked ? Color.SlateGray : Color.MidnightBlue;
            this.fontLabel.ForeColor = this.resizeModeCheckBox.Checked ? Color.SlateGray : Color.MidnightBlue;
            this.fontUnitCaptionLabel.ForeColor = this.resizeModeCheckBox.Checked ? Color.SlateGray : Color.MidnightBlue;
        }
        /// <summary>
        /// Enum.GetNames returns names ordered by underlying value, so list index i holds the name
        /// of value i as long as an enum's values run 0, 1, 2 and so on without gaps. Every direct
        /// cast between SelectedIndex and an enum in this class relies on that.
        /// </summary>
        private void fillAllComboBox()
        {
            // Each list is cleared before it is filled, so repeated loads do not add the names a
            // second time.
            this.borderStyleComboBox.Items.Clear();
            string[] names = System.Enum.GetNames(typeof(GaugeDashStyle));
            foreach (string name in names) this.borderStyleComboBox.Items.Add(name);
            this.fillGradientTypeComboBox.Items.Clear();
            names = System.Enum.GetNames(typeof(GradientType));
            foreach (string name in names) this.fillGradientTypeComboBox.Items.Add(name);
            this.fillHatchStyleComboBox.Items.Clear();
            names = System.Enum.GetNames(typeof(GaugeHatchStyle));
            foreach (string name in names) this.fillHatchStyleComboBox.Items.Add(name);
            this.fontUnitComboBox.Items.Clear();
            names = System.Enum.GetNames(typeof(FontUnit));
            foreach (string name in names) this.fontUnitComboBox.Items.Add(name);
        }

        /// <summary>
        /// Release gauge control from wizard step
        /// </summary>
		public void ReleaseGaugeControl()
		{
		}

        /// <summary>
        /// Selected index changed Event Handler
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">Event args</param>
		private void OnBorderStyleComboBoxSelectedIndexChanged(object sender, System.EventArgs e)
		{
			// update component
			if( this.gaugeMainForm.selectedElements != null && !this.handlersSet)
			{
				// The foreach casts each entry to StateIndicator, so a selected element of another
				// type throws InvalidCastException; null entries are skipped.
				foreach( StateIndicator index in this.gaugeMainForm.selectedElements )
					if( index != null )
					{
                        // The guard is held only around the property write, so a change event
                        // raised while the element updates is ignored. It is cleared again before
                        // the next element.
                        this.handlersSet = true;
						// The index is cast directly; for example, index 0 becomes the
						// GaugeDashStyle whose value is 0.
						index.BorderStyle = (GaugeDashStyle)this.borderStyleComboBox.SelectedIndex;
                        this.handlersSet = false;
					}
			}
		}
        /// <summary>
        /// Mouse click Event Handler
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">Event args</param>
        private void OnBorderColorLabelClick(object sender, EventArgs e)
        {
            // Clicking the swatch does exactly what clicking the button does.
            this.OnBorderColorButtonClick(sender, EventArgs.Empty);
        }
        /// <summary>
        /// Mouse click Event Handler
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">Event args</param>
        private void OnBorderColorButtonClick(object sender, System.EventArgs e)
        {
            // Is selected object not null
            if (this.gaugeMainForm.selectedElements != null && this.gaugeMainForm.selectedElements.Count > 0 && !this.handlersSet)
            {
                this.Enabled = true;
                // A direct cast: a first element of another type throws InvalidCastException,
                // while a null first entry skips the picker.
                StateIndicator selectedElement = (StateIndicator)this.gaugeMainForm.selectedElements[0];
                if (selectedElement != null)
                {
                    // A new picker is made for each click and seeded with the first element's
                    // border colour, so pressing OK without a change keeps that colour.
                    TranslucentColorPicker colorDialog = new TranslucentColorPicker();
                    colorDialog.color = selectedElement.BorderColor;
                    // The dialog's owner is the control two levels up. This step must have a
                    // parent when clicked, because Parent.Parent is dereferenced.
                    if (colorDialog.ShowDialog(this.Parent.Parent) == DialogResult.OK)
                    {
                        // The swatch is updated once, and then every selected element receives the
                        // same chosen colour.
                        this.borderColorLabel.BackColor = colorDialog.color;
                        foreach (StateIndicator element in this.gaugeMainForm.selectedElements)
                        {
                            this.handlersSet = true;
                            element.BorderColor = colorDialog.color;
                            this.handlersSet = false;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Value changed Event Handler
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">Event args</param>
		private void OnBorderWidthNumericUpDownValueChanged(object sender, System.EventArgs e)
		{
			// Skipped while the spinner is being loaded, because LoadDataFromGauge holds
			// handlersSet true.
			if( this.gaugeMainForm.selectedElements != null && !this.handlersSet)
			{
				foreach( StateIndicator index in this.gaugeMainForm.selectedElements )
					if( index != null )
					{
                        this.handlersSet = true;
						// SpinTextBox.Value is cast to int; the designer range of 0..30 bounds
						// what the user can enter.
						index.BorderWidth = (int)this.borderWidthNumericUpDown.Value;
                        this.handlersSet = false;
					}
			}
		}
        /// <summary>
        /// Mouse click Event Handler
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">Event args</param>
        private void OnFillColorLabelClick(object sender, EventArgs e)
        {
            // Forwards to the button handler, so the swatch and the button share one code path.
            this.OnFillColorButtonClick(sender, EventArgs.Empty);
        }

        /// <summary>
        /// Mouse click Event Handler
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">Event args</param>
        private void OnFillColorButtonClick(object sender, System.EventArgs e)
        {
            // Is selected object not null
            if (this.gaugeMainForm.selectedElements != null && this.gaugeMainForm.selectedElements.Count > 0 && !this.handlersSet)
            {
                this.Enabled = true;
                StateIndicator selectedElement = (StateIndicator)this.gaugeMainForm.selectedElements[0];
                if (selectedElement != null)
                {
                    TranslucentColorPicker colorDialog = new TranslucentColorPicker();
                    // The picker opens on the first element's FillColor.
                    colorDialog.color = selectedElement.FillColor;
                    if (colorDialog.ShowDialog(this.Parent.Parent) == DialogResult.OK)
                    {
                        // Only the Fill group swatch is repainted here; the elements then all take
                        // the chosen colour.
                        this.fillColorLabel.BackColor = colorDialog.color;
                        foreach (StateIndicator element in this.gaugeMainForm.selectedElements)
                        {
                            this.handlersSet = true;
                            element.FillColor = colorDialog.color;
                            this.handlersSet = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Mouse click Event Handler
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">Event args</param>
        private void OnFillGradientEndColorLabelClick(object sender, EventArgs e)
        {
            // Forwards to the button handler for the gradient end colour.
            this.OnFillGradientEndColorButtonClick(sender, EventArgs.Empty);
        }
        /// <summary>
        /// Mouse click Event Handler
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">Event args</param>
        private void OnFillGradientEndColorButtonClick(object sender, System.EventArgs e)
        {
            // Is selected object not null
            if (this.gaugeMainForm.selectedElements != null && this.gaugeMainForm.selectedElements.Count > 0 && !this.handlersSet)
            {
                this.Enabled = true;
                StateIndicator selectedElement = (StateIndicator)this.gaugeMainForm.selectedElements[0];
                if (selectedElement != null)
                {
                    TranslucentColorPicker colorDialog = new TranslucentColorPicker();
                    // The picker opens on the first element's FillGradientEndColor.
                    colorDialog.color = selectedElement.FillGradientEndColor;
                    if (colorDialog.ShowDialog(this.Parent.Parent) == DialogResult.OK)
                    {
                        this.fillGradientEndColorLabel.BackColor = colorDialog.color;
                        foreach (StateIndicator element in this.gaugeMainForm.selectedElements)
                        {
                            this.handlersSet = true;
                            element.FillGradientEndColor = colorDialog.color;
                            this.handlersSet = false;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Selected index changed Event Handler
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">Event args</param>
		private void OnFillGradientTypeComboBoxSelectedIndexChanged(object sender, System.EventArgs e)
		{
			// update component
			if( this.gaugeMainForm.selectedElements != null && !this.handlersSet)
			{
				foreach( StateIndicator index in this.gaugeMainForm.selectedElements )
					if( index != null )
					{
                        this.handlersSet = true;
						// The gradient type is written first; the hatch is then cleared on both
						// the list and the element.
						index.FillGradientType = (GradientType)this.fillGradientTypeComboBox.SelectedIndex;
						// This assignment raises the hatch list's SelectedIndexChanged. Because
						// handlersSet is true, that handler returns, so it cannot reset the
						// gradient just chosen.
						this.fillHatchStyleComboBox.SelectedIndex = 0;
						// With the hatch forced to None, the chosen gradient is the only pattern
						// on the element. For example, picking a gradient makes the hatch list
						// show entry 0 and sets the element's hatch to None.
						index.FillHatchStyle = GaugeHatchStyle.None;
						this.handlersSet = false;
					}
			}
		}
        /// <summary>
        /// Selected index changed Event Handler
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">Event args</param>
		private void OnFillHatchStyleComboBoxSelectedIndexChanged(object sender, System.EventArgs e)
		{
			// update component
			if( this.gaugeMainForm.selectedElements != null && !this.handlersSet)
			{
				foreach( StateIndicator index in this.gaugeMainForm.selectedElements )
					if( index != null )
					{
                        this.handlersSet = true;
						// The hatch is written first; the gradient is then cleared, mirroring the
						// gradient handler.
						index.FillHatchStyle = (GaugeHatchStyle)this.fillHatchStyleComboBox.SelectedIndex;
						// The guard makes the gradient list's own handler return, so it does not
						// wipe the hatch just written.
						this.fillGradientTypeComboBox.SelectedIndex = 0;
						index.FillGradientType = GradientType.None;
                        this.handlersSet = false;
					}
			}
		}
        /// <summary>
        /// Value changed Event Handler
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">Event args</param>
		private void OnFillShadowOffsetNumericUpDownValueChanged(object sender, System.EventArgs e)
		{
			if( this.gaugeMainForm.selectedElements != null && !this.handlersSet)
			{
				foreach( StateIndicator index in this.gaugeMainForm.selectedElements )
					if( index != null )
					{
                        // Written per element with a value in -20..20.
                        this.handlersSet = true;
						index.ShadowOffset = (int)this.fillShadowOffsetNumericUpDown.Value;
                        this.handlersSet = false;
					}
			}
		}

        /// <summary>
        /// Checked changed Event Handler
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">Event args</param>
		private void OnResizeModeCheckBoxCheckedChanged(object sender, System.EventArgs e)
		{
			// update component
			if( this.gaugeMainForm.selectedElements != null && !this.handlersSet)
			{
				foreach( StateIndicator index in this.gaugeMainForm.selectedElements )
					if( index != null )
					{
                        this.handlersSet = true;
						// Checked gives AutoFit and unchecked gives None, so any other ResizeMode
						// an element had is replaced by one of these two.
						index.ResizeMode = this.resizeModeCheckBox.Checked ? ResizeMode.AutoFit : ResizeMode.None;
                        // Re-applies the enabled and greyed state of the font controls as soon as
                        // the mode changes.
                        this.setFontDependenceProperties();
                        this.handlersSet = false;
					}
			}
		}
        /// <summary>
        /// Selected index changed Event Handler
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">Event args</param>
        private void OnFontUnitComboBoxSelectedIndexChanged(object sender, System.EventArgs e)
        {
            // update component
            if (this.gaugeMainForm.selectedElements != null && !this.handlersSet)
            {
                foreach (StateIndicator index in this.gaugeMainForm.selectedElements)
                    if (index != null)
                    {
                        this.handlersSet = true;
                        // The index is cast straight to FontUnit, which relies on the order set up
                        // in fillAllComboBox.
                        index.FontUnit = (FontUnit)this.fontUnitComboBox.SelectedIndex;
                        this.handlersSet = false;
                    }
            }
        }
        /// <summary>
        /// Mouse click Event Handler
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">Event args</param>
        private void OnFontLabelClick(object sender, EventArgs e)
        {
            // Clicking the font label opens the same dialog as the button.
            this.OnFontButtonClick(sender, EventArgs.Empty);
        }

        /// <summary>
        /// Mouse click Event Handler
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">Event args</param>
		private void OnFontButtonClick(object sender, System.EventArgs e)
		{
			// Is selected object not null
			if( this.gaugeMainForm.selectedElements != null && this.gaugeMainForm.selectedElements.Count > 0 && !this.handlersSet)
			{
                // Uses as with a null check, so a first element of another type makes the click do
                // nothing instead of throwing.
                StateIndicator selectedElement = this.gaugeMainForm.selectedElements[0] as StateIndicator;
                if (selectedElement != null)
                {
                    // The dialog gets a clone, so changes made in the dialog leave the element's
                    // own Font object untouched.
                    this.fontDialog.Font = (Font)selectedElement.Font.Clone();
                    // Owned by the control two levels up, as with the colour pickers; Cancel
                    // leaves every element unchanged.
                    if (this.fontDialog.ShowDialog(this.Parent.Parent) == DialogResult.OK)
                    {
                        // Apply the font to all selected elements
                        foreach (StateIndicator element in this.gaugeMainForm.selectedElements)
                        {
                            // This loop also skips null entries before writing.
                            if (element != null)
                            {
                                this.handlersSet = true;
                                // Each element receives its own clone rather than one shared Font
                                // instance.
                                element.Font = (Font)this.fontDialog.Font.Clone();
                                this.handlersSet = false;
                            }
                        }

                        // Update label
                        this.fontLabel.Text = this.fontDialog.Font.Name + ", " + this.fontDialog.Font.Size.ToString();
                    }
                }
			}
		}
        /// <summary>
        /// Mouse click Event Handler
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">Event args</param>
        private void OnCustomPropLabelClick(object sender, EventArgs e)
        {
            // Forwards to the Text group's colour button handler.
            this.OnCustomPropButtonClick(sender, EventArgs.Empty);
        }

        /// <summary>
        /// Mouse click Event Handler
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">Event args</param>
        private void OnCustomPropButtonClick(object sender, System.EventArgs e)
        {
            // Is selected object not null
            if (this.gaugeMainForm.selectedElements != null && this.gaugeMainForm.selectedElements.Count > 0 && !this.handlersSet)
            {
                this.Enabled = true;
                StateIndicator selectedElement = (StateIndicator)this.gaugeMainForm.selectedElements[0];
                if (selectedElement != null)
                {
                    TranslucentColorPicker colorDialog = new TranslucentColorPicker();
                    // Seeded with FillColor, the property this Text group swatch stands for.
                    colorDialog.color = selectedElement.FillColor;
                    if (colorDialog.ShowDialog(this.Parent.Parent) == DialogResult.OK)
                    {
                        // Only this swatch is repainted; every selected element then receives the
                        // colour as its FillColor.
                        this.customPropLabel.BackColor = colorDialog.color;
                        foreach (StateIndicator element in this.gaugeMainForm.selectedElements)
                        {
                            this.handlersSet = true;
                            element.FillColor = colorDialog.color;
                            this.handlersSet = false;
                        }
                    }
                }
            }
        }
        #endregion // Event Handlers

        #region IWizardControl interface implementation

        /// <summary>
        /// Describes what kind of Gauge Peice must be selected to enable this step 
        /// </summary>
        public System.Type RequireElementSelection
        {
            get
            {
                // Reports StateIndicator as the element type this step works on; the handlers cast
                // selected elements to this type.
                return typeof(StateIndicator);
            }
        }

        /// <summary>
        /// Title of the Peice that is perticularly selected. Like 'Select a Range'
        /// </summary>
        public string SelectableElementTitle
        {
            get
            {
                // Caption text for the element this step needs to have chosen.
                return "Select a State";
            }
        }

        /// <summary>
        /// Does this step require a mouse selection.
        /// </summary>
        public bool RequireMouseElementSelection
        {
            get
            {
                // Returns true in every case.
                return true;
            }
        }


        /// <summary>
        /// Description of this step. It appears at the instruction text box top.
        /// </summary>
        public virtual string StepDescription
        {
            get
            {
                // Tabs and Environment.NewLine pairs lay out the text as a heading and separate
                // paragraphs.
                return "\t\t\tStep 2" +
                       Environment.NewLine + Environment.NewLine +
                       "Set the appearance of the state indicator." +
                       Environment.NewLine + Environment.NewLine +
                       "You can set border and fill parameters of the State Indicator object and also background image." +
                       Environment.NewLine + Environment.NewLine +
                       "Please use < Back and Next > buttons to configure state indicator.";
            }
        }

        /// <summary>
        /// Collection of buttons to display in sub step.
        /// </summary>
        public string[] SubStepButtonNames
        {
            get
            {
                // Button captions that match SubStepButtonControlNames entry for entry; both
                // arrays have three items.
                string[] buttonNames = new string[3]{"State Indicator",
														"States",
														"Appearance"};
                // A new array is built on each read, so a caller that changes it does not affect
                // later reads.
                return buttonNames;
            }
        }

        /// <summary>
        /// Control names of buttons displayed in sub step.
        /// </summary>
        public string[] SubStepButtonControlNames
        {
            get
            {
                // Each name must match a step control's name for the matching button to load it.
                // Entry 2 names this step.
                string[] buttonControlNames = new string[3]{"StepStateIndicators",
															   "StepStateIndicatorStates",
															   "StepStateIndicatorAppearance"};

                // A fresh array on each read, in the same order as the captions.
                return buttonControlNames;
            }
        }

        /// <summary>
        /// Index of button of which signed step will be loaded.
        /// Standard subStep part of next step is the same. So the index doesn't 
        /// need to be changed usually.
        /// </summary>
        public virtual int SubStepButtonIndex
        {
            get
            {
                // Index 2 is "Appearance", which marks this step's button as the current one.
                return 2;
            }
        }

        /// <summary>
        /// Returns true in every case, keeping the gauge shown while this step is active.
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
    #endregion
}
