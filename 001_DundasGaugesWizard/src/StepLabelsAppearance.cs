/*
 * Shows and edits the text, border and background appearance of the gauge labels selected in the
 * parent wizard form. SetGaugeControl stores the form and container, then LoadDataFromGauge copies
 * the first selected GaugeLabel's properties into the page's controls. Each control's event
 * handler writes the new value back to every selected label, so the first label seeds the page and
 * the whole selection receives the edit. The shared updateFlag is raised while the page fills its
 * own controls and while a handler writes, so change events raised by those programmatic updates
 * neither write back nor cascade into other handlers. The IWizardControl properties tell the
 * wizard that this page works on GaugeLabel elements picked with the mouse and is the second of
 * two sub-steps.
 */
namespace Dundas.Gauges.Wizard
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Dundas.Gauges.WinControl;

    /// <summary>
    /// Wizard step that edits the appearance of gauge labels.
    /// </summary>
    public class StepLabelsAppearance : UserControl, IWizardControl
    {
        /// <summary>
        /// A flag that specifies whether controls should stop firing event.
        /// </summary>
        private bool updateFlag = false;

        /// <summary>
        /// Contains reference to the <see cref="AlriTorForm"/> parent form.
        /// </summary>
        private AlriTorForm mainForm = null;

        /// <summary>
        /// Contains reference to the gauge wizard container.
        /// </summary>
        private GaugeContainer gaugeContainer = null;

        #region Controls

        /// <summary>
        /// A "Background Color Menu" button.
        /// </summary>
        private System.Windows.Forms.Button BackMenuButton;

        /// <summary>
        /// A "Background Color" indicator.
        /// </summary>
        private System.Windows.Forms.Label BackColorPanel;

        /// <summary>
        /// A "Background" label.
        /// </summary>
        private System.Windows.Forms.Label BackLabel;

        /// <summary>
        /// A "Text And Font" group box.
        /// </summary>
        private GroupBox3D groupBox3D1;

        /// <summary>
        /// A "Border Width Numeric Up Down Button" Label.
        /// </summary>
        private Label BorderWidthLabel;

        /// <summary>
        /// A "Border Width Numeric Up Down Button" indicator.
        /// </summary>
        private SpinTextBox BorderWidthSpin;

        /// <summary>
        /// A "Border Color Menu" buttton.
        /// </summary>
        private System.Windows.Forms.Button BorderColorButton;

        /// <summary>
        /// A "Border Color" label.
        /// </summary>
        private System.Windows.Forms.Label BorderColorLabel;

        /// <summary>
        /// A "Border Color" indicator.
        /// </summary>
        private System.Windows.Forms.Label BorderColorPanel;

        /// <summary>
        /// A "Border" group box.
        /// </summary>
        private GroupBox3D groupBox3;

        /// <summary>
        /// A "Background" group box.
        /// </summary>
        private GroupBox3D groupBox4;

        /// <summary>
        /// A "Background Hatch Style" menu button.
        /// </summary>
        private System.Windows.Forms.ComboBox backHatchStyle
            ;
        /// <summary>
        /// A "Background Gradient" label.
        /// </summary>
        private System.Windows.Forms.Label backGradientLabel;

        /// <summary>
        /// A "Background Gradient Style" Menu button.
        /// </summary>
        private System.Windows.Forms.ComboBox backGradientType
            ;
        /// <summary>
        /// A "Background Hatch Style" label.
        /// </summary>
        private System.Windows.Forms.Label backHatchStyleLabel;

        /// <summary>
        /// A "Background End Color Menu" button.
        /// </summary>
        private System.Windows.Forms.Button backEndColorButton;

        /// <summary>
        /// A "Background End Color" indicator.
        /// </summary>
        private System.Windows.Forms.Label BackEndColorPanel;

        /// <summary>
        /// A "Background End Gradient Color" Label.
        /// </summary>
        private System.Windows.Forms.Label BackEndColorLabel;

        /// <summary>
        /// A "Background Shadow Offest" Label.
        /// </summary>
        private System.Windows.Forms.Label BackShadowOffsetLabel;

        /// <summary>
        /// A "Background Shadow Offset" indicator.
        /// </summary>
        private SpinTextBox BackShadowOffsetSpin;

        /// <summary>
        /// A font dialog.
        /// </summary>
        private System.Windows.Forms.FontDialog fontDialog1;

        /// <summary>
        /// A "Border Style" Menu button.
        /// </summary>
        private System.Windows.Forms.ComboBox borderStyle;

        /// <summary>
        /// A "Border Style" label.
        /// </summary>
        private System.Windows.Forms.Label borderStyleLabel;
        /// <summary>
        /// Caption placed beside the text color swatch; it is static text and no handler reads or
        /// changes it.
        /// </summary>
        private System.Windows.Forms.Label FontPreviewLabel;
        private System.Windows.Forms.Label FontLabel;
        private System.Windows.Forms.Button FontChangeButton;
        /// <summary>
        /// Shows the current font as "name,size", for example "Tahoma,8.25", and opens the font
        /// dialog when clicked, so it doubles as a second font button.
        /// </summary>
        private System.Windows.Forms.Label FontSizeLabel;
        private System.Windows.Forms.Label TextColorLabel;
        /// <summary>
        /// Swatch whose BackColor mirrors the label's TextColor; clicking it runs the same picker
        /// as TextColorButton.
        /// </summary>
        private System.Windows.Forms.Label TextColorPanel;
        private System.Windows.Forms.Button TextColorButton;
        private System.Windows.Forms.Label TextShadowOffsetLabel;
        /// <summary>
        /// Text shadow offset, limited by the designer to -20..20 in steps of 1 and written to
        /// TextShadowOffset of every selected label.
        /// </summary>
        private SpinTextBox TextShadowOffsetSpin;
        /// <summary>
        /// Lists the FontUnit names once UpdateComboboxes has run; the selected index is cast
        /// straight to FontUnit, so list position and enum value must stay aligned.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox1;
        /// <summary>
        /// Checked means ResizeMode.AutoFit and unchecked means ResizeMode.None; it also drives
        /// which font controls UpdateTextFontControls enables.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxAutoFit;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #endregion

        /// <summary>
        /// Default constructor.
        /// </summary>
        public StepLabelsAppearance()
        {
            // Builds the child controls only; no label data is shown until SetGaugeControl
            // supplies the form that holds the selection.
            InitializeComponent();
        }

        /// <summary>
        /// Releases the resources used by this control.
        /// </summary>
        /// <param name="disposing">If true, releases both managed and unmanaged resources; otherwise, releases only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container's components only on an explicit Dispose, not during
            // finalization, before the base class releases the child controls.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initializes the controls on the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox3D1 = new GroupBox3D();
            this.checkBoxAutoFit = new System.Windows.Forms.CheckBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.TextShadowOffsetSpin = new SpinTextBox();
            this.FontPreviewLabel = new System.Windows.Forms.Label();
            this.FontLabel = new System.Windows.Forms.Label();
            this.FontSizeLabel = new System.Windows.Forms.Label();
            this.TextColorLabel = new System.Windows.Forms.Label();
            this.FontChangeButton = new System.Windows.Forms.Button();
            this.TextColorButton = new System.Windows.Forms.Button();
            this.TextColorPanel = new System.Windows.Forms.Label();
            this.TextShadowOffsetLabel = new System.Windows.Forms.Label();
            this.groupBox3 = new GroupBox3D();
            this.borderStyleLabel = new System.Windows.Forms.Label();
            this.BorderWidthSpin = new SpinTextBox();
            this.BorderWidthLabel = new System.Windows.Forms.Label();
            this.BorderColorButton = new System.Windows.Forms.Button();
            this.BorderColorPanel = new System.Windows.Forms.Label();
            this.BorderColorLabel = new System.Windows.Forms.Label();
            this.borderStyle = new System.Windows.Forms.ComboBox();
            this.groupBox4 = new GroupBox3D();
            this.backHatchStyleLabel = new System.Windows.Forms.Label();
            this.backHatchStyle = new System.Windows.Forms.ComboBox();
            this.backGradientLabel = new System.Windows.Forms.Label();
            this.backGradientType = new System.Windows.Forms.ComboBox();
            this.backEndColorButton = new System.Windows.Forms.Button();
            this.BackEndColorPanel = new System.Windows.Forms.Label();
            this.BackEndColorLabel = new System.Windows.Forms.Label();
            this.BackShadowOffsetSpin = new SpinTextBox();
            this.BackShadowOffsetLabel = new System.Windows.Forms.Label();
            this.BackMenuButton = new System.Windows.Forms.Button();
            this.BackColorPanel = new System.Windows.Forms.Label();
            this.BackLabel = new System.Windows.Forms.Label();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.groupBox3D1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox3D1
            // 
            this.groupBox3D1.Controls.Add(this.checkBoxAutoFit);
            this.groupBox3D1.Controls.Add(this.comboBox1);
            this.groupBox3D1.Controls.Add(this.TextShadowOffsetSpin);
            this.groupBox3D1.Controls.Add(this.FontPreviewLabel);
            this.groupBox3D1.Controls.Add(this.FontLabel);
            this.groupBox3D1.Controls.Add(this.FontSizeLabel);
            this.groupBox3D1.Controls.Add(this.TextColorLabel);
            this.groupBox3D1.Controls.Add(this.FontChangeButton);
            this.groupBox3D1.Controls.Add(this.TextColorButton);
            this.groupBox3D1.Controls.Add(this.TextColorPanel);
            this.groupBox3D1.Controls.Add(this.TextShadowOffsetLabel);
            this.groupBox3D1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.groupBox3D1.Location = new System.Drawing.Point(0, 8);
            this.groupBox3D1.Name = "groupBox3D1";
            this.groupBox3D1.ParentBackColor = System.Drawing.SystemColors.Window;
            this.groupBox3D1.Size = new System.Drawing.Size(280, 99);
            this.groupBox3D1.TabIndex = 0;
            this.groupBox3D1.TabStop = false;
            this.groupBox3D1.Text = "Text Color and Font";
            // 
            // checkBoxAutoFit
            // 
            this.checkBoxAutoFit.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxAutoFit.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxAutoFit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBoxAutoFit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.checkBoxAutoFit.Location = new System.Drawing.Point(1, 26);
            this.checkBoxAutoFit.Name = "checkBoxAutoFit";
            this.checkBoxAutoFit.Size = new System.Drawing.Size(90, 16);
            this.checkBoxAutoFit.TabIndex = 0;
            this.checkBoxAutoFit.Text = "Auto Font Size";
            this.checkBoxAutoFit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxAutoFit.CheckedChanged += new System.EventHandler(this.AutoFitChanged);
            // 
            // comboBox1
            // 
            this.comboBox1.BackColor = System.Drawing.Color.AliceBlue;
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.comboBox1.ForeColor = System.Drawing.Color.MidnightBlue;
            this.comboBox1.Location = new System.Drawing.Point(184, 24);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(88, 21);
            this.comboBox1.TabIndex = 2;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // TextShadowOffsetSpin
            // 
            this.TextShadowOffsetSpin.BackColor = System.Drawing.Color.AliceBlue;
            this.TextShadowOffsetSpin.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.TextShadowOffsetSpin.ForeColor = System.Drawing.Color.MidnightBlue;
            this.TextShadowOffsetSpin.Increment = 1;
            this.TextShadowOffsetSpin.Location = new System.Drawing.Point(216, 72);
            this.TextShadowOffsetSpin.LoopValues = false;
            this.TextShadowOffsetSpin.Maximum = 20;
            this.TextShadowOffsetSpin.Minimum = -20;
            this.TextShadowOffsetSpin.Name = "TextShadowOffsetSpin";
            this.TextShadowOffsetSpin.Size = new System.Drawing.Size(56, 20);
            this.TextShadowOffsetSpin.TabIndex = 10;
            this.TextShadowOffsetSpin.Value = 0;
            this.TextShadowOffsetSpin.ValueChanged += new System.EventHandler(this.TextShadowOffsetSpin_ValueChanged);
            // 
            // FontPreviewLabel
            // 
            this.FontPreviewLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.FontPreviewLabel.Location = new System.Drawing.Point(13, 74);
            this.FontPreviewLabel.Name = "FontPreviewLabel";
            this.FontPreviewLabel.Size = new System.Drawing.Size(64, 16);
            this.FontPreviewLabel.TabIndex = 6;
            this.FontPreviewLabel.Text = "Text Preview";
            this.FontPreviewLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FontLabel
            // 
            this.FontLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.FontLabel.Location = new System.Drawing.Point(10, 49);
            this.FontLabel.Name = "FontLabel";
            this.FontLabel.Size = new System.Drawing.Size(64, 16);
            this.FontLabel.TabIndex = 3;
            this.FontLabel.Text = "Text Font";
            this.FontLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FontSizeLabel
            // 
            this.FontSizeLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.FontSizeLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.FontSizeLabel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.FontSizeLabel.Location = new System.Drawing.Point(80, 46);
            this.FontSizeLabel.Name = "FontSizeLabel";
            this.FontSizeLabel.Size = new System.Drawing.Size(160, 22);
            this.FontSizeLabel.TabIndex = 4;
            this.FontSizeLabel.Text = "Text Font Size";
            this.FontSizeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.FontSizeLabel.Click += new System.EventHandler(this.FontSizeLabel_Clicked);
            // 
            // TextColorLabel
            // 
            this.TextColorLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.TextColorLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.TextColorLabel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.TextColorLabel.Location = new System.Drawing.Point(112, 26);
            this.TextColorLabel.Name = "TextColorLabel";
            this.TextColorLabel.Size = new System.Drawing.Size(72, 16);
            this.TextColorLabel.TabIndex = 1;
            this.TextColorLabel.Text = "Text Color";
            this.TextColorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FontChangeButton
            // 
            this.FontChangeButton.BackColor = System.Drawing.SystemColors.Control;
            this.FontChangeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.FontChangeButton.ForeColor = System.Drawing.Color.MidnightBlue;
            this.FontChangeButton.Location = new System.Drawing.Point(248, 48);
            this.FontChangeButton.Name = "FontChangeButton";
            this.FontChangeButton.Size = new System.Drawing.Size(24, 19);
            this.FontChangeButton.TabIndex = 5;
            this.FontChangeButton.Text = "...";
            this.FontChangeButton.Click += new System.EventHandler(this.FontChangeButtonClick);
            // 
            // TextColorButton
            // 
            this.TextColorButton.BackColor = System.Drawing.SystemColors.Control;
            this.TextColorButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TextColorButton.ForeColor = System.Drawing.Color.MidnightBlue;
            this.TextColorButton.Location = new System.Drawing.Point(112, 72);
            this.TextColorButton.Name = "TextColorButton";
            this.TextColorButton.Size = new System.Drawing.Size(24, 19);
            this.TextColorButton.TabIndex = 8;
            this.TextColorButton.Text = "...";
            this.TextColorButton.Click += new System.EventHandler(this.TextColorButton_click);
            // 
            // TextColorPanel
            // 
            this.TextColorPanel.BackColor = System.Drawing.Color.Black;
            this.TextColorPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.TextColorPanel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.TextColorPanel.Location = new System.Drawing.Point(80, 72);
            this.TextColorPanel.Name = "TextColorPanel";
            this.TextColorPanel.Size = new System.Drawing.Size(32, 19);
            this.TextColorPanel.TabIndex = 7;
            this.TextColorPanel.Click += new System.EventHandler(this.TextColor_Clicked);
            // 
            // TextShadowOffsetLabel
            // 
            this.TextShadowOffsetLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.TextShadowOffsetLabel.Location = new System.Drawing.Point(136, 74);
            this.TextShadowOffsetLabel.Name = "TextShadowOffsetLabel";
            this.TextShadowOffsetLabel.Size = new System.Drawing.Size(80, 16);
            this.TextShadowOffsetLabel.TabIndex = 9;
            this.TextShadowOffsetLabel.Text = "Shadow Offset";
            this.TextShadowOffsetLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.borderStyleLabel);
            this.groupBox3.Controls.Add(this.BorderWidthSpin);
            this.groupBox3.Controls.Add(this.BorderWidthLabel);
            this.groupBox3.Controls.Add(this.BorderColorButton);
            this.groupBox3.Controls.Add(this.BorderColorPanel);
            this.groupBox3.Controls.Add(this.BorderColorLabel);
            this.groupBox3.Controls.Add(this.borderStyle);
            this.groupBox3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.groupBox3.ForeColor = System.Drawing.Color.MidnightBlue;
            this.groupBox3.Location = new System.Drawing.Point(0, 110);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.ParentBackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.groupBox3.Size = new System.Drawing.Size(280, 75);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Border Color and Style";
            // 
            // borderStyleLabel
            // 
            this.borderStyleLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.borderStyleLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.borderStyleLabel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.borderStyleLabel.Location = new System.Drawing.Point(8, 26);
            this.borderStyleLabel.Name = "borderStyleLabel";
            this.borderStyleLabel.Size = new System.Drawing.Size(72, 16);
            this.borderStyleLabel.TabIndex = 0;
            this.borderStyleLabel.Text = "Border Style";
            this.borderStyleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // BorderWidthSpin
            // 
            this.BorderWidthSpin.BackColor = System.Drawing.Color.AliceBlue;
            this.BorderWidthSpin.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.BorderWidthSpin.ForeColor = System.Drawing.Color.MidnightBlue;
            this.BorderWidthSpin.Increment = 1;
            this.BorderWidthSpin.Location = new System.Drawing.Point(80, 48);
            this.BorderWidthSpin.LoopValues = false;
            this.BorderWidthSpin.Maximum = 30;
            this.BorderWidthSpin.Minimum = 0;
            this.BorderWidthSpin.Name = "BorderWidthSpin";
            this.BorderWidthSpin.Size = new System.Drawing.Size(56, 20);
            this.BorderWidthSpin.TabIndex = 6;
            this.BorderWidthSpin.Value = 0;
            this.BorderWidthSpin.ValueChanged += new System.EventHandler(this.BorderWidthSpin_ValueChanged);
            // 
            // BorderWidthLabel
            // 
            this.BorderWidthLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.BorderWidthLabel.Location = new System.Drawing.Point(13, 50);
            this.BorderWidthLabel.Name = "BorderWidthLabel";
            this.BorderWidthLabel.Size = new System.Drawing.Size(64, 16);
            this.BorderWidthLabel.TabIndex = 5;
            this.BorderWidthLabel.Text = "Border Width";
            this.BorderWidthLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // BorderColorButton
            // 
            this.BorderColorButton.BackColor = System.Drawing.SystemColors.Control;
            this.BorderColorButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BorderColorButton.ForeColor = System.Drawing.Color.MidnightBlue;
            this.BorderColorButton.Location = new System.Drawing.Point(248, 24);
            this.BorderColorButton.Name = "BorderColorButton";
            this.BorderColorButton.Size = new System.Drawing.Size(24, 19);
            this.BorderColorButton.TabIndex = 4;
            this.BorderColorButton.Text = "...";
            this.BorderColorButton.Click += new System.EventHandler(this.BorderColorButtonClick);
            // 
            // BorderColorPanel
            // 
            this.BorderColorPanel.BackColor = System.Drawing.Color.Black;
            this.BorderColorPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.BorderColorPanel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.BorderColorPanel.Location = new System.Drawing.Point(216, 24);
            this.BorderColorPanel.Name = "BorderColorPanel";
            this.BorderColorPanel.Size = new System.Drawing.Size(32, 19);
            this.BorderColorPanel.TabIndex = 3;
            this.BorderColorPanel.Click += new System.EventHandler(this.BorderColor_Clicked);
            // 
            // BorderColorLabel
            // 
            this.BorderColorLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.BorderColorLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.BorderColorLabel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.BorderColorLabel.Location = new System.Drawing.Point(168, 26);
            this.BorderColorLabel.Name = "BorderColorLabel";
            this.BorderColorLabel.Size = new System.Drawing.Size(48, 16);
            this.BorderColorLabel.TabIndex = 2;
            this.BorderColorLabel.Text = "Line Color";
            this.BorderColorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // borderStyle
            // 
            this.borderStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.borderStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.borderStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.borderStyle.ForeColor = System.Drawing.Color.MidnightBlue;
            this.borderStyle.Items.AddRange(new object[] {
            "None",
            "Solid",
            "DashLineSpace",
            "DashLineSpaceDash",
            "DashLineSpaceDashDash",
            "DashDotted"});
            this.borderStyle.Location = new System.Drawing.Point(80, 24);
            this.borderStyle.Name = "borderStyle";
            this.borderStyle.Size = new System.Drawing.Size(88, 21);
            this.borderStyle.TabIndex = 1;
            this.borderStyle.SelectedIndexChanged += new System.EventHandler(this.BorderStyleClicked);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.backHatchStyleLabel);
            this.groupBox4.Controls.Add(this.backHatchStyle);
            this.groupBox4.Controls.Add(this.backGradientLabel);
            this.groupBox4.Controls.Add(this.backGradientType);
            this.groupBox4.Controls.Add(this.backEndColorButton);
            this.groupBox4.Controls.Add(this.BackEndColorPanel);
            this.groupBox4.Controls.Add(this.BackEndColorLabel);
            this.groupBox4.Controls.Add(this.BackShadowOffsetSpin);
            this.groupBox4.Controls.Add(this.BackShadowOffsetLabel);
            this.groupBox4.Controls.Add(this.BackMenuButton);
            this.groupBox4.Controls.Add(this.BackColorPanel);
            this.groupBox4.Controls.Add(this.BackLabel);
            this.groupBox4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.groupBox4.ForeColor = System.Drawing.Color.MidnightBlue;
            this.groupBox4.Location = new System.Drawing.Point(0, 188);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.ParentBackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.groupBox4.Size = new System.Drawing.Size(280, 122);
            this.groupBox4.TabIndex = 2;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Background Color and Style";
            // 
            // backHatchStyleLabel
            // 
            this.backHatchStyleLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.backHatchStyleLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.backHatchStyleLabel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.backHatchStyleLabel.Location = new System.Drawing.Point(4, 74);
            this.backHatchStyleLabel.Name = "backHatchStyleLabel";
            this.backHatchStyleLabel.Size = new System.Drawing.Size(72, 16);
            this.backHatchStyleLabel.TabIndex = 8;
            this.backHatchStyleLabel.Text = "Back Hatch";
            this.backHatchStyleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // backHatchStyle
            // 
            this.backHatchStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.backHatchStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.backHatchStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.backHatchStyle.ForeColor = System.Drawing.Color.MidnightBlue;
            this.backHatchStyle.Items.AddRange(new object[] {
            "None",
            "Solid",
            "DashLineSpace",
            "DashLineSpaceDash",
            "DashLineSpaceDashDash",
            "DashDotted"});
            this.backHatchStyle.Location = new System.Drawing.Point(80, 72);
            this.backHatchStyle.Name = "backHatchStyle";
            this.backHatchStyle.Size = new System.Drawing.Size(112, 21);
            this.backHatchStyle.TabIndex = 9;
            this.backHatchStyle.SelectedIndexChanged += new System.EventHandler(this.BackHatchChanged);
            // 
            // backGradientLabel
            // 
            this.backGradientLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.backGradientLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.backGradientLabel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.backGradientLabel.Location = new System.Drawing.Point(6, 51);
            this.backGradientLabel.Name = "backGradientLabel";
            this.backGradientLabel.Size = new System.Drawing.Size(72, 16);
            this.backGradientLabel.TabIndex = 6;
            this.backGradientLabel.Text = "Back Gradient";
            this.backGradientLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // backGradientType
            // 
            this.backGradientType.BackColor = System.Drawing.Color.AliceBlue;
            this.backGradientType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.backGradientType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.backGradientType.ForeColor = System.Drawing.Color.MidnightBlue;
            this.backGradientType.Items.AddRange(new object[] {
            "None",
            "Solid",
            "DashLineSpace",
            "DashLineSpaceDash",
            "DashLineSpaceDashDash",
            "DashDotted"});
            this.backGradientType.Location = new System.Drawing.Point(80, 48);
            this.backGradientType.Name = "backGradientType";
            this.backGradientType.Size = new System.Drawing.Size(112, 21);
            this.backGradientType.TabIndex = 7;
            this.backGradientType.SelectedIndexChanged += new System.EventHandler(this.BackGradientChanged);
            // 
            // backEndColorButton
            // 
            this.backEndColorButton.BackColor = System.Drawing.SystemColors.Control;
            this.backEndColorButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.backEndColorButton.ForeColor = System.Drawing.Color.MidnightBlue;
            this.backEndColorButton.Location = new System.Drawing.Point(248, 24);
            this.backEndColorButton.Name = "backEndColorButton";
            this.backEndColorButton.Size = new System.Drawing.Size(24, 19);
            this.backEndColorButton.TabIndex = 5;
            this.backEndColorButton.Text = "...";
            this.backEndColorButton.Click += new System.EventHandler(this.BackEndColorButtonClick);
            // 
            // BackEndColorPanel
            // 
            this.BackEndColorPanel.BackColor = System.Drawing.Color.Black;
            this.BackEndColorPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.BackEndColorPanel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.BackEndColorPanel.Location = new System.Drawing.Point(216, 24);
            this.BackEndColorPanel.Name = "BackEndColorPanel";
            this.BackEndColorPanel.Size = new System.Drawing.Size(32, 19);
            this.BackEndColorPanel.TabIndex = 4;
            this.BackEndColorPanel.Click += new System.EventHandler(this.BackEndColor_Clicked);
            // 
            // BackEndColorLabel
            // 
            this.BackEndColorLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.BackEndColorLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.BackEndColorLabel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.BackEndColorLabel.Location = new System.Drawing.Point(139, 25);
            this.BackEndColorLabel.Name = "BackEndColorLabel";
            this.BackEndColorLabel.Size = new System.Drawing.Size(80, 16);
            this.BackEndColorLabel.TabIndex = 3;
            this.BackEndColorLabel.Text = "Back End Color";
            this.BackEndColorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // BackShadowOffsetSpin
            // 
            this.BackShadowOffsetSpin.BackColor = System.Drawing.Color.AliceBlue;
            this.BackShadowOffsetSpin.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.BackShadowOffsetSpin.ForeColor = System.Drawing.Color.MidnightBlue;
            this.BackShadowOffsetSpin.Increment = 1;
            this.BackShadowOffsetSpin.Location = new System.Drawing.Point(80, 96);
            this.BackShadowOffsetSpin.LoopValues = false;
            this.BackShadowOffsetSpin.Maximum = 20;
            this.BackShadowOffsetSpin.Minimum = -20;
            this.BackShadowOffsetSpin.Name = "BackShadowOffsetSpin";
            this.BackShadowOffsetSpin.Size = new System.Drawing.Size(56, 20);
            this.BackShadowOffsetSpin.TabIndex = 11;
            this.BackShadowOffsetSpin.Value = 0;
            this.BackShadowOffsetSpin.ValueChanged += new System.EventHandler(this.BackShadowOffsetSpin_ValueChanged);
            // 
            // BackShadowOffsetLabel
            // 
            this.BackShadowOffsetLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.BackShadowOffsetLabel.Location = new System.Drawing.Point(13, 98);
            this.BackShadowOffsetLabel.Name = "BackShadowOffsetLabel";
            this.BackShadowOffsetLabel.Size = new System.Drawing.Size(64, 16);
            this.BackShadowOffsetLabel.TabIndex = 10;
            this.BackShadowOffsetLabel.Text = "Back Shadow";
            this.BackShadowOffsetLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // BackMenuButton
            // 
            this.BackMenuButton.BackColor = System.Drawing.SystemColors.Control;
            this.BackMenuButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BackMenuButton.ForeColor = System.Drawing.Color.MidnightBlue;
            this.BackMenuButton.Location = new System.Drawing.Point(112, 25);
            this.BackMenuButton.Name = "BackMenuButton";
            this.BackMenuButton.Size = new System.Drawing.Size(24, 19);
            this.BackMenuButton.TabIndex = 2;
            this.BackMenuButton.Text = "...";
            this.BackMenuButton.Click += new System.EventHandler(this.BackColorButtonClick);
            // 
            // BackColorPanel
            // 
            this.BackColorPanel.BackColor = System.Drawing.Color.Black;
            this.BackColorPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.BackColorPanel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.BackColorPanel.Location = new System.Drawing.Point(80, 25);
            this.BackColorPanel.Name = "BackColorPanel";
            this.BackColorPanel.Size = new System.Drawing.Size(32, 19);
            this.BackColorPanel.TabIndex = 1;
            this.BackColorPanel.Click += new System.EventHandler(this.BackColor_Clicked);
            // 
            // BackLabel
            // 
            this.BackLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.BackLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.BackLabel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.BackLabel.Location = new System.Drawing.Point(8, 26);
            this.BackLabel.Name = "BackLabel";
            this.BackLabel.Size = new System.Drawing.Size(72, 16);
            this.BackLabel.TabIndex = 0;
            this.BackLabel.Text = "Background Color";
            this.BackLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // StepLabelsAppearance
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3D1);
            this.ForeColor = System.Drawing.Color.MidnightBlue;
            this.Name = "StepLabelsAppearance";
            this.Size = new System.Drawing.Size(584, 368);
            this.groupBox3D1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #region Public methods

        /// <summary>
        /// Sets the gauge control.
        /// </summary>
        /// <param name="gaugeContainer">A <see cref="GaugeContainer"/> object.</param>
        /// <param name="param">An optional parameter.</param>
        /// <param name="mainForm">A <see cref="AlriTorForm"/> object.</param>
        public void SetGaugeControl(object gaugeContainer, string param, AlriTorForm mainForm)
        {
            // mainForm must be set before LoadDataFromGauge runs, because every handler and the
            // load step dereference mainForm.selectedElements without a null check on mainForm.
            this.mainForm = mainForm;
            // A direct cast, so an argument that is not a GaugeContainer throws
            // InvalidCastException here, before any data is loaded.
            this.gaugeContainer = (GaugeContainer)gaugeContainer;

            // Fills the controls from the current selection right away, so the page is in sync as
            // soon as the wizard hands it the gauge.
            this.LoadDataFromGauge();
        }

        /// <summary>
        /// Loads the gauge control data from the currently selected element.
        /// </summary>
        public void LoadDataFromGauge()
        {
            // Raised before any control is touched: setting Checked, SelectedIndex or Value below
            // fires the change handlers, and those return early while the flag is up, so loading
            // never writes back to the labels.
            updateFlag = true;
            
            // An empty or missing selection disables the whole page instead of showing stale
            // values from an earlier selection.
            if ((mainForm.selectedElements != null) && (mainForm.selectedElements.Count > 0))
            {
                this.Enabled = true;
                

                // Only the first selected element supplies the displayed values; if it is not a
                // GaugeLabel the page stays enabled but keeps whatever the controls showed before.
                GaugeLabel label = mainForm.selectedElements[0] as GaugeLabel;
                if (label != null)
                {
                    // Refills the four combo boxes from the enum names before their SelectedIndex
                    // is set, replacing the designer's placeholder items so the index ranges match
                    // the enums.
                    UpdateComboboxes();
                    
                    // Only AutoFit counts as checked; any other ResizeMode value leaves the box
                    // cleared.
                    checkBoxAutoFit.Checked = (label.ResizeMode == ResizeMode.AutoFit);
                    // Font.Size.ToString follows the current culture, so a 8.25 point Tahoma reads
                    // "Tahoma,8.25" or, with a comma decimal separator, "Tahoma,8,25".
                    FontSizeLabel.Text = label.Font.Name + "," + label.Font.Size.ToString();
                    // Index equals the enum value only while the enum values run 0, 1, 2 and so
                    // on; Enum.GetNames lists names in value order, so the two stay aligned in
                    // that case.
                    comboBox1.SelectedIndex = (int)label.FontUnit;
                    TextColorPanel.BackColor = label.TextColor;
                    // The label's offset is assigned as is, so a value outside the spin box's
                    // -20..20 range depends on how SpinTextBox treats out-of-range values.
                    TextShadowOffsetSpin.Value = label.TextShadowOffset;
                    borderStyle.SelectedIndex = (int)label.BorderStyle;
                    BorderColorPanel.BackColor = label.BorderColor;
                    BorderWidthSpin.Value = label.BorderWidth;
                    BackColorPanel.BackColor = label.BackColor;
                    BackEndColorPanel.BackColor = label.BackGradientEndColor;
                    backGradientType.SelectedIndex = (int)label.BackGradientType;
                    backHatchStyle.SelectedIndex = (int)label.BackHatchStyle;
                    BackShadowOffsetSpin.Value = label.BackShadowOffset;

                    // This will enable/disable colors
                    UpdateTextFontControls();
                }
                
            }
            else
            {
                // Disabling the UserControl also disables every child control, so no handler can
                // fire on an empty selection.
                this.Enabled = false;
            }
        
            // Lowered only after every control holds the label's values, so later user edits reach
            // the labels again.
            updateFlag = false;
        }

        /// <summary>
        /// Updates the controls which contain the enabled/disabled properties of different controls.
        /// </summary>
        private void UpdateTextFontControls()
        {
            // Font and color properties
            comboBox1.Enabled = !checkBoxAutoFit.Checked;
            // AutoFit sizes the font itself, so the unit list and font button are turned off while
            // it is checked; the three captions below are only greyed with SlateGray and return to
            // MidnightBlue when it is unchecked.
            FontChangeButton.Enabled = !checkBoxAutoFit.Checked;
            TextColorLabel.ForeColor = checkBoxAutoFit.Checked ? Color.SlateGray : Color.MidnightBlue;
            FontSizeLabel.ForeColor = checkBoxAutoFit.Checked ? Color.SlateGray : Color.MidnightBlue;
            FontLabel.ForeColor = checkBoxAutoFit.Checked ? Color.SlateGray : Color.MidnightBlue;
        }

        /// <summary>
        /// Updates the contents of all the combo boxes.
        /// </summary>
        private void UpdateComboboxes()
        {
            // Clearing first keeps repeated loads from appending a second copy of every name.
            borderStyle.Items.Clear();
            // Item positions follow Enum.GetNames order, which is ascending value order, and the
            // handlers rely on that when casting SelectedIndex back to the enum.
            string[] lineNames = System.Enum.GetNames(typeof(GaugeDashStyle));
            foreach (string value in lineNames) borderStyle.Items.Add(value);

            // Gradient names replace the placeholder dash style names that the designer put in
            // this list.
            backGradientType.Items.Clear();
            lineNames = System.Enum.GetNames(typeof(GradientType));
            foreach (string value in lineNames) backGradientType.Items.Add(value);

            backHatchStyle.Items.Clear();
            lineNames = System.Enum.GetNames(typeof(GaugeHatchStyle));
            foreach (string value in lineNames) backHatchStyle.Items.Add(value);

            // comboBox1 starts empty in the designer, so it has no items until this runs.
            comboBox1.Items.Clear();
            lineNames = System.Enum.GetNames(typeof(FontUnit));
            foreach (string value in lineNames) comboBox1.Items.Add(value);            
        }
        
        /// <summary>
        /// Releases the gauge control and cleans the internal resources.
        /// </summary>
        public void ReleaseGaugeControl()
        {
        }

        #endregion

        #region Controls And Events

        /// <summary>
        /// Fired when user clicks checkbox to change AutoFit state.
        /// </summary>
        /// <param name="sender">Reference to the object which fired the event.</param>
        /// <param name="e">Contains event data.</param>
        private void AutoFitChanged(object sender, System.EventArgs e)
        {
            // Skipped while the page itself is loading or another handler is writing, so only a
            // user change reaches the labels.
            if (mainForm.selectedElements != null && !updateFlag)
            {
                // Applies to every selected element, not just the first one that seeded the page.
                foreach (GaugeLabel label in mainForm.selectedElements)
                {
                    if (label != null)
                    {
                        // Raised around each write so that any change event raised while the label
                        // updates cannot run another handler and write back.
                        updateFlag = true;
                        if (checkBoxAutoFit.Checked)
                            label.ResizeMode = ResizeMode.AutoFit;
                        else
                            label.ResizeMode = ResizeMode.None;
                            
                        // Called once per label although the result depends only on the checkbox;
                        // with an empty selection it is not called and the font controls keep
                        // their previous state.
                        this.UpdateTextFontControls();

                        updateFlag = false;
                    }
                }
            }
        }

        /// <summary>
        /// Fired when the font unit selection changes.
        /// </summary>
        /// <param name="sender">Reference to the object which fired the event.</param>
        /// <param name="e">Contains event data.</param>
        private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (mainForm.selectedElements != null && !updateFlag)
            {
                foreach (GaugeLabel label in mainForm.selectedElements)
                {
                    if (label != null)
                    {
                        updateFlag = true;
                        // A SelectedIndex of -1, such as while the list is empty, would be cast to
                        // FontUnit value -1.
                        label.FontUnit = (FontUnit)comboBox1.SelectedIndex;
                        updateFlag = false;
                    }
                }
            }
        }

        
        /// <summary>
        /// Fired when the font label is clicked.
        /// </summary>
        /// <param name="sender">Reference to the object which fired the event.</param>
        /// <param name="e">Contains event data.</param>
        private void FontSizeLabel_Clicked(object sender, System.EventArgs e)
        {
            // Clicking the font text label behaves exactly like pressing the "..." font button.
            FontChangeButtonClick(sender, System.EventArgs.Empty);
        }
        /// <summary>
        /// Fired when FontChange button click.
        /// </summary>
        /// <param name="sender">Reference to the object which fired the event.</param>
        /// <param name="e">Contains event data.</param>
        private void FontChangeButtonClick(object sender, EventArgs e)
        {
            // Requires at least one element because the dialog is seeded from element 0; the flag
            // check stops the dialog from opening during a load.
            if (mainForm.selectedElements != null && mainForm.selectedElements.Count > 0 && !updateFlag)
            {
                GaugeLabel firstLabel = mainForm.selectedElements[0] as GaugeLabel;
                if (firstLabel != null)
                {
                    // The dialog gets a copy of the first label's font, so changes made in the
                    // dialog never touch that label unless the user confirms.
                    fontDialog1.Font = (Font)firstLabel.Font.Clone(); //Pass the current font to the dialog
                    
                    // The owner is the control's grandparent, so the page must sit at least two
                    // levels deep or base.Parent.Parent throws NullReferenceException.
                    if (fontDialog1.ShowDialog(base.Parent.Parent) == DialogResult.OK)
                    {
                        foreach (GaugeLabel label in mainForm.selectedElements)
                        {
                            if (label != null)
                            {
                                updateFlag = true;
                                // Each label gets its own clone rather than one shared Font
                                // instance, so disposing one label's font cannot affect another.
                                label.Font = (Font)fontDialog1.Font.Clone();
                                updateFlag = false;
                            }
                        }

                        // Refreshed from the dialog instead of a label, so the text updates even
                        // if no element in the selection was a GaugeLabel.
                        FontSizeLabel.Text = fontDialog1.Font.Name + "," + fontDialog1.Font.Size.ToString();
                    }
                }
            }
        }

      
        /// <summary>
        /// Fired when TextColor panel click.
        /// </summary>
        /// <param name="sender">Reference to the object which fired the event.</param>
        /// <param name="e">Contains event data.</param>
        private void TextColor_Clicked(object sender, System.EventArgs e)
        {
            // The swatch forwards to the button handler so both open the same picker with the same
            // rules.
            this.TextColorButton_click(sender, System.EventArgs.Empty);
        }
        /// <summary>
        /// Fired when TextColor button click.
        /// </summary>
        /// <param name="sender">Reference to the object which fired the event.</param>
        /// <param name="e">Contains event data.</param>
        private void TextColorButton_click(object sender, EventArgs e)
        {
            if (mainForm.selectedElements != null && mainForm.selectedElements.Count > 0 && !updateFlag)
            {
                GaugeLabel firstLabel = mainForm.selectedElements[0] as GaugeLabel;
                if (firstLabel != null)
                {
                    // A new picker per click, seeded with the first label's text color; Cancel
                    // leaves both the swatch and the labels unchanged.
                    TranslucentColorPicker colorDialog = new TranslucentColorPicker();
                    colorDialog.color = firstLabel.TextColor;

                    // On OK the swatch is repainted first and then the chosen color is copied to
                    // every selected label.
                    if (colorDialog.ShowDialog(base.Parent.Parent) == DialogResult.OK)
                    {
                        //First draw dialog panel
                        TextColorPanel.BackColor = colorDialog.color;

                        //Apply color to the currently selected elements
                        foreach (GaugeLabel label in mainForm.selectedElements)
                        {
                            if (label != null)
                            {
                                updateFlag = true;
                                // Every label gets the same color value, so labels that differed
                                // before all end up with the first label's edited color.
                                label.TextColor = colorDialog.color;
                                updateFlag = false;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fired when TextShadowOffset changed.
        /// </summary>
        /// <param name="sender">Reference to the object which fired the event.</param>
        /// <param name="e">Contains event data.</param>
        private void TextShadowOffsetSpin_ValueChanged(object sender, System.EventArgs e)
        {
            if (mainForm.selectedElements != null && !updateFlag)
            {
                foreach (GaugeLabel label in mainForm.selectedElements)
                {
                    if (label != null)
                    {
                        updateFlag = true;
                        // The spin value is truncated to int; with the designer limits the written
                        // offset stays between -20 and 20.
                        label.TextShadowOffset = (int)TextShadowOffsetSpin.Value;
                        updateFlag = false;
                    }
                }
            }
        }

        
        /// <summary>
        /// Fires when a combobox selection changed.
        /// </summary>
        /// <param name="sender">Reference to the object which fired the event.</param>
        /// <param name="e">Contains event data.</param>
        private void BorderStyleClicked(object sender, System.EventArgs e)
        {
            if (mainForm.selectedElements != null && !updateFlag)
            {
                foreach (GaugeLabel label in mainForm.selectedElements)
                {
                    if (label != null)
                    {
                        updateFlag = true;
                        // The selected index is cast straight to GaugeDashStyle, which matches
                        // only while the list holds the enum names in value order as
                        // UpdateComboboxes fills it.
                        label.BorderStyle = (GaugeDashStyle)borderStyle.SelectedIndex;
                        updateFlag = false;
                    }
                }
            }
        }

         /// <summary>
         /// Fired when border color panel clicked.
         /// </summary>
         /// <param name="sender">Reference to the object which fired the event.</param>
         /// <param name="e">Contains event data.</param>
        private void BorderColor_Clicked(object sender, System.EventArgs e)
        {
            // The border swatch forwards to the button handler so both paths open the same picker.
            BorderColorButtonClick(sender, System.EventArgs.Empty);
        }
        /// <summary>
        /// Fired when border color button clicked.
        /// </summary>
        /// <param name="sender">Reference to the object which fired the event.</param>
        /// <param name="e">Contains event data.</param>
        private void BorderColorButtonClick(object sender, EventArgs e)
        {
            if (mainForm.selectedElements != null && mainForm.selectedElements.Count > 0 && !updateFlag)
            {
                GaugeLabel firstLabel = mainForm.selectedElements[0] as GaugeLabel;
                if (firstLabel != null)
                {
                    TranslucentColorPicker colorDialog = new TranslucentColorPicker();
                    // The picker starts from the first label's border color; on OK the swatch and
                    // every selected label take the new color.
                    colorDialog.color = firstLabel.BorderColor;

                    if (colorDialog.ShowDialog(base.Parent.Parent) == DialogResult.OK)
                    {
                        //First draw dialog panel
                         BorderColorPanel.BackColor = colorDialog.color;

                        //Apply color to the currently selected elements
                        foreach (GaugeLabel label in mainForm.selectedElements)
                        {
                            if (label != null)
                            {
                                updateFlag = true;
                                label.BorderColor = colorDialog.color;
                                updateFlag = false;
                            }
                        }
                     }
                }
            }
            
               }

         /// <summary>
         /// Fired when border width changed.
         /// </summary>
         /// <param name="sender">Reference to the object which fired the event.</param>
         /// <param name="e">Contains event data.</param>
        private void BorderWidthSpin_ValueChanged(object sender, System.EventArgs e)
        {
            if (mainForm.selectedElements != null && !updateFlag)
            {
                foreach (GaugeLabel label in mainForm.selectedElements)
                {
                    if (label != null)
                    {
                        updateFlag = true;
                        // Width is limited to 0..30 by the designer and written to every selected
                        // label as an int.
                        label.BorderWidth = (int)BorderWidthSpin.Value;
                        updateFlag = false;
                    }
                }
            }
        }

         /// <summary>
         /// Fired when back color panel clicked.
         /// </summary>
         /// <param name="sender">Reference to the object which fired the event.</param>
         /// <param name="e">Contains event data.</param>
        private void BackColor_Clicked(object sender, System.EventArgs e)
        {
            // The background swatch forwards to the button handler so both paths open the same
            // picker.
            BackColorButtonClick(sender, System.EventArgs.Empty);
        }
        /// <summary>
        /// Fired when back color button clicked.
        /// </summary>
        /// <param name="sender">Reference to the object which fired the event.</param>
        /// <param name="e">Contains event data.</param>
        private void BackColorButtonClick(object sender, EventArgs e)
        {
            if (mainForm.selectedElements != null && mainForm.selectedElements.Count > 0 && !updateFlag)
            {
                GaugeLabel firstLabel = mainForm.selectedElements[0] as GaugeLabel;
                if (firstLabel != null)
                {
                    TranslucentColorPicker colorDialog = new TranslucentColorPicker();
                    // Seeded from the first label's BackColor, which is the start color of the
                    // background and the solid fill when no gradient or hatch applies.
                    colorDialog.color = firstLabel.BackColor;

                    if (colorDialog.ShowDialog(base.Parent.Parent) == DialogResult.OK)
                    {
                        //First draw dialog panel
                        BackColorPanel.BackColor = colorDialog.color;

                        //Apply color to the currently selected elements
                        foreach (GaugeLabel label in mainForm.selectedElements)
                        {
                            if (label != null)
                            {
                                updateFlag = true;
                                label.BackColor = colorDialog.color;
                                updateFlag = false;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fired when back color-end panel clicked.
        /// </summary>
        /// <param name="sender">Reference to the object which fired the event.</param>
        /// <param name="e">Contains event data.</param>
        private void BackEndColor_Clicked(object sender, System.EventArgs e)
        {
            // The end color swatch forwards to the button handler so both paths open the same
            // picker.
            BackEndColorButtonClick(sender, System.EventArgs.Empty);
        }
        /// <summary>
        /// Fired when back color-end button clicked.
        /// </summary>
        /// <param name="sender">Reference to the object which fired the event.</param>
        /// <param name="e">Contains event data.</param>
        private void BackEndColorButtonClick(object sender, EventArgs e)
        {
            if (mainForm.selectedElements != null && mainForm.selectedElements.Count > 0 && !updateFlag)
            {
                GaugeLabel firstLabel = mainForm.selectedElements[0] as GaugeLabel;
                if (firstLabel != null)
                {
                    TranslucentColorPicker colorDialog = new TranslucentColorPicker();
                    // Seeded from the first label's gradient end color; it changes only the second
                    // color of the background gradient.
                    colorDialog.color = firstLabel.BackGradientEndColor;

                    if (colorDialog.ShowDialog(base.Parent.Parent) == DialogResult.OK)
                    {
                        //First draw dialog panel
                        BackEndColorPanel.BackColor = colorDialog.color;

                        //Apply color to the currently selected elements
                        foreach (GaugeLabel label in mainForm.selectedElements)
                        {
                            if (label != null)
                            {
                                updateFlag = true;
                                label.BackGradientEndColor = colorDialog.color;
                                updateFlag = false;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fired when back gradient type changed.
        /// </summary>
        /// <param name="sender">Reference to the object which fired the event.</param>
        /// <param name="e">Contains event data.</param>
        private void BackGradientChanged(object sender, System.EventArgs e)
        {
            if (mainForm.selectedElements != null && !updateFlag)
            {
                foreach (GaugeLabel label in mainForm.selectedElements)
                {
                    if (label != null)
                    {
                        updateFlag = true;
                        // Gradient and hatch are made mutually exclusive: choosing a gradient
                        // writes it and then clears the hatch on the same label.
                        label.BackGradientType = (GradientType)backGradientType.SelectedIndex;
                        // Setting this index fires BackHatchChanged, but updateFlag is still
                        // raised so that handler returns at once and does not undo the gradient
                        // just written.
                        backHatchStyle.SelectedIndex = 0;
                        // The hatch is cleared on the label directly because the suppressed
                        // BackHatchChanged never writes it; GaugeHatchStyle.None is assumed to sit
                        // at index 0.
                        label.BackHatchStyle = GaugeHatchStyle.None;
                        updateFlag = false;
                    }
                }
            }
        }

        /// <summary>
        /// Fired when back hatch type changed.
        /// </summary>
        /// <param name="sender">Reference to the object which fired the event.</param>
        /// <param name="e">Contains event data.</param>
        private void BackHatchChanged(object sender, System.EventArgs e)
        {
            if (mainForm.selectedElements != null && !updateFlag)
            {
                foreach (GaugeLabel label in mainForm.selectedElements)
                {
                    if (label != null)
                    {
                        updateFlag = true;
                        // Mirror of BackGradientChanged: picking a hatch writes it and then resets
                        // the gradient so the two fills never combine.
                        label.BackHatchStyle = (GaugeHatchStyle)backHatchStyle.SelectedIndex;
                        // Fires BackGradientChanged, which is ignored because updateFlag is up;
                        // without the flag that handler would clear the hatch just chosen.
                        backGradientType.SelectedIndex = 0;
                        label.BackGradientType = GradientType.None;
                        updateFlag = false;
                    }
                }
            }
        }

        /// <summary>
        /// Fired when back shadow offest value changed.
        /// </summary>
        /// <param name="sender">Reference to the object which fired the event.</param>
        /// <param name="e">Contains event data.</param>
        private void BackShadowOffsetSpin_ValueChanged(object sender, System.EventArgs e)
        {
            if (mainForm.selectedElements != null && !updateFlag)
            {
                foreach (GaugeLabel label in mainForm.selectedElements)
                {
                    if (label != null)
                    {
                        updateFlag = true;
                        // Same pattern as the text shadow: the -20..20 spin value is truncated to
                        // int and written to every selected label.
                        label.BackShadowOffset = (int)BackShadowOffsetSpin.Value;
                        updateFlag = false;
                    }
                }
            }
        }

        #endregion // Control Events

        #region IWizardControl Members

        /// <summary>
        /// Type of gauge element this step uses.
        /// </summary>
        public System.Type RequireElementSelection
        {
            // The wizard uses this type to know which kind of gauge element the user may select
            // while this page is shown.
            get
            {
                // Return label since this step handles GaugeLabels.
                return typeof(GaugeLabel);
            }
        }

        /// <summary>
        /// Title of selectable type of element.
        /// </summary>
        public string SelectableElementTitle
        {
            // Caption for the kind of element this page edits.
            get
            {
                // This step is for gauge labels.
                return "Gauge Labels";
            }
        }

        /// <summary>
        /// Returns true if this step requires selecting element by mouse.
        /// </summary>
        public bool RequireMouseElementSelection
        {
            get
            {
                // True tells the wizard that elements for this page are picked by clicking them on
                // the gauge.
                return true;
            }
        }

        /// <summary>
        /// Returns display name to this wizard.
        /// </summary>
        public virtual string StepDescription
        {
            get
            {
                // Virtual, so a derived page can supply a different caption.
                return "Appearance step";
            }
        }

        /// <summary>
        /// Sub step buttons names.
        /// </summary>
        public string[] SubStepButtonNames
        {
            get
            {
                // Parallel to SubStepButtonControlNames: position 0 is the preview page and
                // position 1 is this appearance page.
                return new string[]{"Preview Image",
                                        "Appereance"};
            }
        }

        /// <summary>
        /// Sub step buttons controls.
        /// Usually those are tab page controls but not a requirement.
        /// </summary>
        public string[] SubStepButtonControlNames
        {
            get
            {
                // Each entry names the control shown for the button at the same position in
                // SubStepButtonNames, so both arrays must keep the same length and order.
                return new string[] { "StepLabels", "StepLabelsAppearance" };
            }
        }

        /// <summary>
        /// Returns button index which will always get clicked when step loads.
        /// </summary>
        public virtual int SubStepButtonIndex
        {
            get
            {
                // Index 1 selects the second sub-step button, which maps to
                // "StepLabelsAppearance", this page.
                return 1;
            }
        }

        /// <summary>
        /// Sets if gauge control should be visible in current step.
        /// </summary>
        public bool IsGaugeControlVisible
        {
            get
            {
                // The gauge stays visible on this step so the user can select labels and watch the
                // edits take effect.
                return true;
            }
        }
        #endregion
    }
}
