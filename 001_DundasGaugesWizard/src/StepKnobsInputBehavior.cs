/*
 * A wizard step control that edits the value source, scale, dampening, snapping and interactive
 * settings of the Knob elements selected in an AlriTorForm. SetGaugeControl stores the form and
 * the GaugeContainer, then LoadDataFromGauge fills both combo boxes and copies the first selected
 * knob's settings into the controls. Each change handler writes its control's value to every
 * selected knob. The shared m_updateBusy flag is raised while LoadDataFromGauge and the handlers
 * assign values, so handlers raised by those assignments write nothing back. The handlers read
 * m_wizardForm, which only SetGaugeControl assigns.
 */
using Dundas.Gauges.WinControl;
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Dundas.Gauges.Wizard
{
    /// <summary>
    /// StepKnobsInputBehavior class
    /// </summary>
    public class StepKnobsInputBehavior : UserControl, IWizardControl
    {
        private System.Windows.Forms.Label           m_labelValueSource;
        private GroupBox3D          m_groupValue;
        private GroupBox3D          m_groupSnapping;
        /// <summary>
        /// Index 0 holds a fixed entry meaning no source; later entries are input value names, each
        /// followed by its calculated values written as parent name, separator, calculated name.
        /// </summary>
        private System.Windows.Forms.ComboBox m_comboValueSource;
        private System.Windows.Forms.CheckBox m_checkDampening ;
        private System.Windows.Forms.CheckBox        m_checkSnapping;
        /// <summary>
        /// Range 0 to 1,000,000 in steps of 10; enabled only while m_checkSnapping is checked.
        /// </summary>
        private SpinTextBox m_spinSnappingInterval;
        private System.Windows.Forms.Label           m_labelSnappingInterval;
        /// <summary>
        /// Range 0 to 100 in steps of 1; enabled only while m_checkDampening is checked.
        /// </summary>
        private SpinTextBox m_spinDampeningSweepTime;
        private System.Windows.Forms.Label           m_labelDampeningSweepTime;
        private System.Windows.Forms.CheckBox        m_checkInteract;
        private GroupBox3D          m_groupScaleName;
        /// <summary>
        /// Lists the scale names of the gauge that owns the first selected knob.
        /// </summary>
        private System.Windows.Forms.ComboBox m_comboScaleName;
        private System.Windows.Forms.Label           m_labelScaleName;

        /// <summary>
        /// InitializeComponent never assigns this container, so Dispose has nothing to release here
        /// unless other code fills it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;				// Required designer variable



        /// <summary>
        /// Update flag
        /// </summary>
        private bool m_updateBusy = false;

        /// <summary>
        /// Wizard form
        /// </summary>
        private AlriTorForm m_wizardForm = null;

        /// <summary>
        /// Wizard gauge form
        /// </summary>
        private GaugeContainer m_gauge = null;

        /// <summary>
        /// The constructor
        /// </summary>
        public StepKnobsInputBehavior()
        {
            // Call this for the IDE
            InitializeComponent();
        }



        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The container is released only on an explicit Dispose call, where disposing is true,
            // and only if it exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base Control disposal also disposes the child controls added in
            // InitializeComponent.
            base.Dispose( disposing );
        }


        /// <summary>
        /// Initializes the component
        /// </summary>
        private void InitializeComponent()
        {
#pragma warning disable 162
            this.m_groupValue = new GroupBox3D();
            this.m_comboValueSource = new System.Windows.Forms.ComboBox();
            this.m_labelValueSource = new System.Windows.Forms.Label();
            this.m_groupSnapping = new GroupBox3D();
            this.m_checkInteract = new System.Windows.Forms.CheckBox();
            this.m_spinSnappingInterval = new SpinTextBox();
            this.m_labelSnappingInterval = new System.Windows.Forms.Label();
            this.m_spinDampeningSweepTime = new SpinTextBox();
            this.m_labelDampeningSweepTime = new System.Windows.Forms.Label();
            this.m_checkSnapping = new System.Windows.Forms.CheckBox();
            this.m_checkDampening = new System.Windows.Forms.CheckBox();
            this.m_groupScaleName = new GroupBox3D();
            this.m_comboScaleName = new System.Windows.Forms.ComboBox();
            this.m_labelScaleName = new System.Windows.Forms.Label();
            this.m_groupValue.SuspendLayout();
            this.m_groupSnapping.SuspendLayout();
            this.m_groupScaleName.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupValue
            // 
            this.m_groupValue.Controls.AddRange(new System.Windows.Forms.Control[] { this.m_comboValueSource, this.m_labelValueSource });
            this.m_groupValue.Font = new System.Drawing.Font(StringLookup.DecodeString("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒼᓊᓗᓜᒉᒼᓎᓛᓒᓏ"), 8.25f, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))), ((System.Drawing.GraphicsUnit)(System.Drawing.GraphicsUnit.Point)), ((System.Byte)(0)));
            this.m_groupValue.ForeColor = System.Drawing.Color.MidnightBlue;
            this.m_groupValue.Location = new System.Drawing.Point(0, 8);
            this.m_groupValue.Name = StringLookup.DecodeString("ᓐᓛᓘᓞᓙᒫᓘᓡᒴᓗᓘᓋᒲᓗᓙᓞᓝ");
            this.m_groupValue.ParentBackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.m_groupValue.Size = new System.Drawing.Size(280, 53);
            this.m_groupValue.TabIndex = 0;
            this.m_groupValue.TabStop = false;
            this.m_groupValue.Text = StringLookup.DecodeString("ᒲᓗᓙᓞᓝᒉᒿᓊᓕᓞᓎᒉᒼᓘᓞᓛᓌᓎᒣ");
            // 
            // m_comboValueSource
            //
            this.m_comboValueSource.BackColor = System.Drawing.Color.AliceBlue;
            this.m_comboValueSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboValueSource.Font = new System.Drawing.Font(StringLookup.DecodeString("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒼᓊᓗᓜᒉᒼᓎᓛᓒᓏ"), 8.25f, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), ((System.Drawing.GraphicsUnit)(System.Drawing.GraphicsUnit.Point)), ((System.Byte)(0)));
            this.m_comboValueSource.ForeColor = System.Drawing.Color.MidnightBlue;
            this.m_comboValueSource.Location = new System.Drawing.Point(80, 24);
            this.m_comboValueSource.Name = StringLookup.DecodeString("ᓌᓘᓖᓋᓘᒫᓘᓡᒲᓗᓙᓞᓝᒷᓊᓖᓎ");
            this.m_comboValueSource.Size = new System.Drawing.Size(192, 21);
            this.m_comboValueSource.TabIndex = 1;
            this.m_comboValueSource.SelectedIndexChanged += new EventHandler(OnComboValueSource_SelectedIndexChanged);
            // 
            // m_labelValueSource
            // 
            this.m_labelValueSource.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.m_labelValueSource.Font = new System.Drawing.Font(StringLookup.DecodeString("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒼᓊᓗᓜᒉᒼᓎᓛᓒᓏ"), 8.25f, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), ((System.Drawing.GraphicsUnit)(System.Drawing.GraphicsUnit.Point)), ((System.Byte)(0)));
            this.m_labelValueSource.ForeColor = System.Drawing.Color.MidnightBlue;
            this.m_labelValueSource.Location = new System.Drawing.Point(8, 26);
            this.m_labelValueSource.Name = StringLookup.DecodeString("ᓕᓊᓋᓎᓕᒝ");
            this.m_labelValueSource.Size = new System.Drawing.Size(72, 16);
            this.m_labelValueSource.TabIndex = 0;
            this.m_labelValueSource.Text = StringLookup.DecodeString("ᒏᒲᓗᓙᓞᓝᒉᒼᓘᓞᓛᓌᓎᒣ");
            this.m_labelValueSource.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_groupSnapping
            // 
            this.m_groupSnapping.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                           this.m_checkInteract,
                                                                                           this.m_spinSnappingInterval,
                                                                                           this.m_labelSnappingInterval,
                                                                                           this.m_spinDampeningSweepTime,
                                                                                           this.m_labelDampeningSweepTime,
                                                                                           this.m_checkSnapping,
                                                                                           this.m_checkDampening});
            this.m_groupSnapping.Font = new System.Drawing.Font(StringLookup.DecodeString("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒼᓊᓗᓜᒉᒼᓎᓛᓒᓏ"), 8.25f, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))), ((System.Drawing.GraphicsUnit)(System.Drawing.GraphicsUnit.Point)), ((System.Byte)(0)));
            this.m_groupSnapping.ForeColor = System.Drawing.Color.MidnightBlue;
            this.m_groupSnapping.Location = new System.Drawing.Point(0, 66);
            this.m_groupSnapping.Name = StringLookup.DecodeString("ᓐᓛᓘᓞᓙᒫᓘᓡᒫᓎᓑᓊᓟᓒᓘᓛ");
            this.m_groupSnapping.ParentBackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.m_groupSnapping.Size = new System.Drawing.Size(280, 96);
            this.m_groupSnapping.TabIndex = 1;
            this.m_groupSnapping.TabStop = false;
            this.m_groupSnapping.Text = StringLookup.DecodeString("ᒫᓎᓑᓊᓟᓒᓘᓛᒣ");
            // 
            // m_checkInteract
            // 
            this.m_checkInteract.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_checkInteract.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_checkInteract.Font = new System.Drawing.Font(StringLookup.DecodeString("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒼᓊᓗᓜᒉᒼᓎᓛᓒᓏ"), 8.25f, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), ((System.Drawing.GraphicsUnit)(System.Drawing.GraphicsUnit.Point)), ((System.Byte)(0)));
            this.m_checkInteract.Location = new System.Drawing.Point(1, 70);
            this.m_checkInteract.Name = StringLookup.DecodeString("ᓌᓑᓎᓌᓔᒫᓘᓡᒲᓗᓝᓎᓛᓊᓌᓝᓒᓟᓎ");
            this.m_checkInteract.Size = new System.Drawing.Size(90, 16);
            this.m_checkInteract.TabIndex = 6;
            this.m_checkInteract.Text = StringLookup.DecodeString("ᒏᒲᓗᓝᓎᓛᓊᓌᓝᓒᓟᓎᒣ");
            this.m_checkInteract.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_checkInteract.CheckedChanged += new EventHandler(OnCheckInteractCheckedChanged);
            // 
            // m_spinSnappingInterval
            //
            this.m_spinSnappingInterval.BackColor = System.Drawing.Color.AliceBlue;
            this.m_spinSnappingInterval.Font = new System.Drawing.Font(StringLookup.DecodeString("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒼᓊᓗᓜᒉᒼᓎᓛᓒᓏ"), 8.25f, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), ((System.Drawing.GraphicsUnit)(System.Drawing.GraphicsUnit.Point)), ((System.Byte)(0)));
            this.m_spinSnappingInterval.ForeColor = System.Drawing.Color.MidnightBlue;
            this.m_spinSnappingInterval.Increment = 10;
            this.m_spinSnappingInterval.Location = new System.Drawing.Point(216, 48);
            this.m_spinSnappingInterval.LoopValues = false;
            this.m_spinSnappingInterval.Maximum = 1000000;
            this.m_spinSnappingInterval.Minimum = 0;
            this.m_spinSnappingInterval.Name = StringLookup.DecodeString("ᓜᓙᓒᓗᒽᓎᓡᓝᒫᓘᓡᒲᓗᓝᓎᓛᓟᓊᓕ");
            this.m_spinSnappingInterval.Size = new System.Drawing.Size(56, 20);
            this.m_spinSnappingInterval.TabIndex = 5;
            this.m_spinSnappingInterval.Value = 0;
            this.m_spinSnappingInterval.ValueChanged += new EventHandler(OnSpinSnappingInterval_ValueChanged);
            // 
            // m_labelSnappingInterval
            // 
            this.m_labelSnappingInterval.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.m_labelSnappingInterval.Font = new System.Drawing.Font(StringLookup.DecodeString("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒼᓊᓗᓜᒉᒼᓎᓛᓒᓏ"), 8.25f, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), ((System.Drawing.GraphicsUnit)(System.Drawing.GraphicsUnit.Point)), ((System.Byte)(0)));
            this.m_labelSnappingInterval.ForeColor = System.Drawing.Color.MidnightBlue;
            this.m_labelSnappingInterval.Location = new System.Drawing.Point(115, 50);
            this.m_labelSnappingInterval.Name = StringLookup.DecodeString("ᓕᓊᓋᓎᓕᒲᓗᓝᓎᓛᓟᓊᓕ");
            this.m_labelSnappingInterval.Size = new System.Drawing.Size(96, 16);
            this.m_labelSnappingInterval.TabIndex = 4;
            this.m_labelSnappingInterval.Text = StringLookup.DecodeString("ᒲᒏᓗᓝᓎᓛᓟᓊᓕᒣ");
            this.m_labelSnappingInterval.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_spinDampeningSweepTime
            //
            this.m_spinDampeningSweepTime.BackColor = System.Drawing.Color.AliceBlue;
            this.m_spinDampeningSweepTime.Font = new System.Drawing.Font(StringLookup.DecodeString("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒼᓊᓗᓜᒉᒼᓎᓛᓒᓏ"), 8.25f, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), ((System.Drawing.GraphicsUnit)(System.Drawing.GraphicsUnit.Point)), ((System.Byte)(0)));
            this.m_spinDampeningSweepTime.ForeColor = System.Drawing.Color.MidnightBlue;
            this.m_spinDampeningSweepTime.Increment = 1;
            this.m_spinDampeningSweepTime.Location = new System.Drawing.Point(216, 24);
            this.m_spinDampeningSweepTime.LoopValues = false;
            this.m_spinDampeningSweepTime.Maximum = 100;
            this.m_spinDampeningSweepTime.Minimum = 0;
            this.m_spinDampeningSweepTime.Name = StringLookup.DecodeString("ᓜᓙᓒᓗᒽᓎᓡᓝᒫᓘᓡᒼᓠᓎᓎᓙᒽᓒᓖᓎ");
            this.m_spinDampeningSweepTime.Size = new System.Drawing.Size(56, 20);
            this.m_spinDampeningSweepTime.TabIndex = 2;
            this.m_spinDampeningSweepTime.Value = 0;
            this.m_spinDampeningSweepTime.ValueChanged += new EventHandler(OnSpinDampeningSweepTime_ValueChanged);
            // 
            // m_labelDampeningSweepTime
            // 
            this.m_labelDampeningSweepTime.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.m_labelDampeningSweepTime.Font = new System.Drawing.Font(StringLookup.DecodeString("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒼᓊᓗᓜᒉᒼᓎᓛᓒᓏ"), 8.25f, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), ((System.Drawing.GraphicsUnit)(System.Drawing.GraphicsUnit.Point)), ((System.Byte)(0)));
            this.m_labelDampeningSweepTime.ForeColor = System.Drawing.Color.MidnightBlue;
            this.m_labelDampeningSweepTime.Location = new System.Drawing.Point(117, 26);
            this.m_labelDampeningSweepTime.Name = StringLookup.DecodeString("ᓕᓊᓋᓎᓕᒼᓠᓎᓎᓙᒽᓒᓖᓎ");
            this.m_labelDampeningSweepTime.Size = new System.Drawing.Size(96, 16);
            this.m_labelDampeningSweepTime.TabIndex = 1;
            this.m_labelDampeningSweepTime.Text = StringLookup.DecodeString("ᒼᓠᓎᓎᓙᒉᒏᒽᓒᓖᓎᒣ");
            this.m_labelDampeningSweepTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_checkSnapping
            // 
            this.m_checkSnapping.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_checkSnapping.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_checkSnapping.Font = new System.Drawing.Font(StringLookup.DecodeString("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒼᓊᓗᓜᒉᒼᓎᓛᓒᓏ"), 8.25f, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), ((System.Drawing.GraphicsUnit)(System.Drawing.GraphicsUnit.Point)), ((System.Byte)(0)));
            this.m_checkSnapping.Location = new System.Drawing.Point(1, 48);
            this.m_checkSnapping.Name = StringLookup.DecodeString("ᓌᓑᓎᓌᓔᒫᓘᓡᒼᓗᓊᓙᓙᓒᓗᓐ");
            this.m_checkSnapping.Size = new System.Drawing.Size(90, 16);
            this.m_checkSnapping.TabIndex = 3;
            this.m_checkSnapping.Text = StringLookup.DecodeString("ᒏᒼᓗᓊᓙᓙᓒᓗᓐᒣ");
            this.m_checkSnapping.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_checkSnapping.CheckedChanged += new EventHandler(OnCheckSnappingCheckedChanged);
            // 
            // m_checkDampening
            // 
            this.m_checkDampening.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_checkDampening.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_checkDampening.Font = new System.Drawing.Font(StringLookup.DecodeString("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒼᓊᓗᓜᒉᒼᓎᓛᓒᓏ"), 8.25f, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), ((System.Drawing.GraphicsUnit)(System.Drawing.GraphicsUnit.Point)), ((System.Byte)(0)));
            this.m_checkDampening.Location = new System.Drawing.Point(1, 26);
            this.m_checkDampening.Name = StringLookup.DecodeString("ᓌᓑᓎᓌᓔᒫᓘᓡᒭᓊᓖᓙᓎᓗᓗᓒᓗᓐ");
            this.m_checkDampening.Size = new System.Drawing.Size(90, 16);
            this.m_checkDampening.TabIndex = 0;
            this.m_checkDampening.Text = StringLookup.DecodeString("ᒏᒭᓊᓖᓙᓎᓗᓒᓗᓐᒣ");
            this.m_checkDampening.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_checkDampening.CheckedChanged += new EventHandler(OnCheckDampeningCheckedChanged);
            // 
            // m_groupScaleName
            // 
            this.m_groupScaleName.Controls.AddRange(new System.Windows.Forms.Control[] { 
                                                                                            this.m_comboScaleName,
                                                                                            this.m_labelScaleName});
            this.m_groupScaleName.Font = new System.Drawing.Font(StringLookup.DecodeString("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒼᓊᓗᓜᒉᒼᓎᓛᓒᓏ"), 8.25f, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), ((System.Drawing.GraphicsUnit)(System.Drawing.GraphicsUnit.Point)), ((System.Byte)(0)));
            this.m_groupScaleName.ForeColor = System.Drawing.Color.MidnightBlue;
            this.m_groupScaleName.Location = new System.Drawing.Point(0, 168);
            this.m_groupScaleName.Name = StringLookup.DecodeString("ᓐᓛᓘᓞᓙᒫᓘᓡᒹᓘᓒᓗᓝᓎᓛᒼᓌᓊᓕᓎ");
            this.m_groupScaleName.ParentBackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.m_groupScaleName.Size = new System.Drawing.Size(280, 56);
            this.m_groupScaleName.TabIndex = 2;
            this.m_groupScaleName.TabStop = false;
            this.m_groupScaleName.Text = StringLookup.DecodeString("ᒴᓗᓘᓋᒉᒼᓌᓊᓕᓎᒣ");
            // 
            // m_comboScaleName
            //
            this.m_comboScaleName.BackColor = System.Drawing.Color.AliceBlue;
            this.m_comboScaleName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboScaleName.Font = new System.Drawing.Font(StringLookup.DecodeString("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒼᓊᓗᓜᒉᒼᓎᓛᓒᓏ"), 8.25f, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), ((System.Drawing.GraphicsUnit)(System.Drawing.GraphicsUnit.Point)), ((System.Byte)(0)));
            this.m_comboScaleName.ForeColor = System.Drawing.Color.MidnightBlue;
            this.m_comboScaleName.Location = new System.Drawing.Point(80, 24);
            this.m_comboScaleName.Name = StringLookup.DecodeString("ᓌᓘᓖᓋᓘᒫᓘᓡᒼᓌᓊᓕᓎᒷᓊᓖᓎ");
            this.m_comboScaleName.Size = new System.Drawing.Size(121, 21);
            this.m_comboScaleName.TabIndex = 1;
            this.m_comboScaleName.SelectedIndexChanged += new EventHandler(this.OnComboScaleName_SelectedIndexChanged);
            // 
            // m_labelScaleName
            // 
            this.m_labelScaleName.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.m_labelScaleName.Font = new System.Drawing.Font(StringLookup.DecodeString("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒼᓊᓗᓜᒉᒼᓎᓛᓒᓏ"), 8.25f, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), ((System.Drawing.GraphicsUnit)(System.Drawing.GraphicsUnit.Point)), ((System.Byte)(0)));
            this.m_labelScaleName.ForeColor = System.Drawing.Color.MidnightBlue;
            this.m_labelScaleName.Location = new System.Drawing.Point(13, 26);
            this.m_labelScaleName.Name = StringLookup.DecodeString("ᓕᓊᓋᓎᓕᒚ");
            this.m_labelScaleName.Size = new System.Drawing.Size(64, 16);
            this.m_labelScaleName.TabIndex = 0;
            this.m_labelScaleName.Text = StringLookup.DecodeString("ᒼᒏᓌᓊᓕᓎᒣ");
            this.m_labelScaleName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // StepKnobsInputBehavior
            //
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                           this.m_groupScaleName,
                                                                           this.m_groupValue,
                                                                           this.m_groupSnapping});
            this.ForeColor = System.Drawing.Color.MidnightBlue;
            this.Name = StringLookup.DecodeString("ᒼᓝᓎᓙᒴᓗᓘᓋᓜᒲᓗᓙᓞᓝᒫᓎᓑᓊᓟᓒᓘᓛ");
            this.Size = new System.Drawing.Size(488, 368);
            this.m_groupValue.ResumeLayout(false);
            this.m_groupSnapping.ResumeLayout(false);
            this.m_groupScaleName.ResumeLayout(false);
            this.ResumeLayout(false);
#pragma warning restore 162
        }


        #region IWizardControl interface implementation

        /// <summary>
        /// This method will be called after load, allowing the gauge control to load the data from the gauge.
        /// It may also be called after the gauge and/or selection have changed, so it needs to be able to
        /// handle changes to either and reset the control information.
        /// <param name="gaugeContainer">	The current gauge</param>
        /// <param name="param">           An extra param for user code</param>
        /// <param name="mainForm">	The wizard form</param>
        /// </summary>
        public void SetGaugeControl(object gaugeContainer, string param, AlriTorForm mainForm)
        {
            // Sets main wizard form
            m_wizardForm = mainForm;

            // Converts container to GaugeContainer 
            m_gauge = (GaugeContainer)gaugeContainer;

            // Reloads control data
            LoadDataFromGauge();
        }


        /// <summary>
        /// Loads the control data from the first selected knob.
        /// </summary>
        public void LoadDataFromGauge()
        {
            // Locks form updating
            m_updateBusy = true;

            // A null or empty selection disables the whole step. A selection whose first element
            // is not a Knob keeps the step enabled, and the controls keep whatever they last
            // showed.
            if (m_wizardForm.SelectedElements != null && m_wizardForm.SelectedElements.Count > 0)
            {
                // Enables whole step
                this.Enabled = true;

                // Gets the first selected knob
                Knob knob = m_wizardForm.SelectedElements[0] as Knob;
                if (knob != null)
                {
                    // Loads data -> Value source
                    m_comboValueSource.Items.Clear();
                    // This entry must stay at index 0, because the value source handler treats
                    // index 0 as clearing the knob's ValueSource.
                    m_comboValueSource.Items.Add(StringLookup.DecodeString("ᒷᓘᓗᓎ"));

                    int index;
                    // Example: values A, with calculated values B and C, and D give the items
                    // [none, A, A+B, A+C, D], where + is the separator string also used at 379.
                    foreach (InputValue value in m_gauge.Values)
                    {
                        index = m_comboValueSource.Items.Add(value.Name);

                        foreach (CalculatedValue calValue in value.CalculatedValues)
                            m_comboValueSource.Items.Add(value.Name + StringLookup.DecodeString("ᒗ") + calValue.Name);
                    }

                    // Loads data -> Scale Name
                    m_comboScaleName.Items.Clear();
                    // Only the first knob's gauge is read, so the scale list fits that knob even
                    // when several knobs are selected.
                    CircularGauge cg = knob.GetGauge();
                    foreach (ScaleBase scale in cg.Scales)						
                        m_comboScaleName.Items.Add(scale.Name);

                    // Checks scale name (in case there's no scale)
                    m_comboScaleName.Text = knob.ScaleName;

                    // Loads data -> Value source
                    m_comboValueSource.SelectedIndex = 0;
                    // Index 0 stays selected when ValueSource is empty, when the pointer has no
                    // provider, or when the provider's name matches no combo entry.
                    if (knob.ValueSource.Length > 0)
                    {

                        // The name is rebuilt from the provider, not taken from ValueSource. For a
                        // CalculatedValue it gets the parent name and separator prefix, so it
                        // matches the combo format built above.
                        IValueProvider provider = knob.PointerProperties.GetProvider();
                        if (provider != null)
                        {
                            string valueName = provider.GetValueProviderName();
                            if (provider is CalculatedValue)
                            valueName = ((CalculatedValue)provider).ParentElement.Name + StringLookup.DecodeString("ᒗ") + valueName;

                            // ObjectCollection.IndexOf compares the items with Equals, so the
                            // match is an exact, case-sensitive string comparison.
                            int valueIndex = m_comboValueSource.Items.IndexOf(valueName);
                            if (valueIndex >= 0)
                                m_comboValueSource.SelectedIndex = valueIndex;
                        }
                    }

                    // Loads data -> Behavior
                    m_checkDampening.Checked = knob.DampeningEnabled;
                    m_checkSnapping.Checked = knob.SnappingEnabled;
                    // These assignments would normally raise ValueChanged, but m_updateBusy is
                    // still true, so the handlers do not copy the values back to the knobs.
                    m_spinDampeningSweepTime.Value = knob.DampeningSweepTime;
                    m_spinSnappingInterval.Value = knob.SnappingInterval;
                    m_checkInteract.Checked = knob.Interactive;
                    
                    // Enables
                    m_labelDampeningSweepTime.Enabled = m_checkDampening.Checked;
                    // If Checked already held the loaded value, no CheckedChanged event fires, so
                    // the enable state is also set here directly.
                    m_spinDampeningSweepTime.Enabled = m_checkDampening.Checked;
                    m_labelSnappingInterval.Enabled = m_checkSnapping.Checked;
                    m_spinSnappingInterval.Enabled = m_checkSnapping.Checked;
                }
            }
            else
            {
                // Only the enabled state changes. The combo items and control values from an
                // earlier load remain.
                this.Enabled = false;
            }

            // Releases form updating
            m_updateBusy = false;
       }

        /// <summary>
        /// This method is called to cleanly free up the control before it goes. Just in case it needs to store data
        /// (usually storing user preferences) before deleting the control.
        /// </summary>
        public void ReleaseGaugeControl()
        {
        }
        #endregion

        #region Control Event Handlers

        /// <summary>
        /// Combobox: Value source changed
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event information</param>
        /// </summary>
        private void OnComboValueSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Checks if property is changing by software
            if (m_wizardForm.SelectedElements != null && !m_updateBusy)
            {
                // Goes through all selected elements
                foreach (Knob knob in m_wizardForm.SelectedElements)
                {
                    // Null entries are skipped. The flag is raised around each write so that any
                    // handler re-entered during the property set does nothing.
                    if (knob != null)
                    {
                        // Locks updating property
                        m_updateBusy = true;

                        // Setting value source
                        if (m_comboValueSource.SelectedIndex == 0)
                            knob.ValueSource = string.Empty;
                        else
                            knob.ValueSource = m_comboValueSource.Text;

                        // Unlocks property changed flag
                        m_updateBusy = false;
                    }
                }
            }
        }


        /// <summary>
        /// Checkbox: Dampening checked changed
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event information</param>
        /// </summary>
        private void OnCheckDampeningCheckedChanged(object sender, EventArgs e)
        {
            // Checks if property is changing by software
            if (m_wizardForm.SelectedElements != null && !m_updateBusy)
            {
                // Goes through all selected elements
                foreach (Knob knob in m_wizardForm.SelectedElements)
                {
                    // Every selected knob gets the same dampening state, even if the knobs
                    // differed before.
                    if (knob != null)
                    {
                        // Locks updating property
                        m_updateBusy = true;

                        // Setting dampening
                        knob.DampeningEnabled = m_checkDampening.Checked;

                        // Unlocks property changed flag
                        m_updateBusy = false;
                    }
                }
            }

            // Enables
            m_labelDampeningSweepTime.Enabled = m_checkDampening.Checked;
            // These two lines sit outside the busy check, so they also run when LoadDataFromGauge
            // sets the checkbox, keeping the label and spinner in step with it.
            m_spinDampeningSweepTime.Enabled = m_checkDampening.Checked;
        }


        /// <summary>
        /// Spinner: Dampening sweep time changed
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event information</param>
        /// </summary>
        private void OnSpinDampeningSweepTime_ValueChanged(object sender, EventArgs e)
        {
            // Checks if property is changing by software
            if (m_wizardForm.SelectedElements != null && !m_updateBusy)
            {
                // Goes through all selected elements
                foreach (Knob knob in m_wizardForm.SelectedElements)
                {
                    // The spinner value is converted to float and applied to each selected knob.
                    if (knob != null)
                    {
                        // Locks updating property
                        m_updateBusy = true;

                        // Setting dampening sweep time
                        knob.DampeningSweepTime = (float)m_spinDampeningSweepTime.Value;

                        // Unlocks property changed flag
                        m_updateBusy = false;
                    }
                }
            }
        }

        /// <summary>
        /// Checkbox: Snapping checked changed
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event information</param>
        /// </summary>
        private void OnCheckSnappingCheckedChanged(object sender, EventArgs e)
        {
            // Checks if property is changing by software
            if (m_wizardForm.SelectedElements != null && !m_updateBusy)
            {
                // Goes through all selected elements
                foreach (Knob knob in m_wizardForm.SelectedElements)
                {
                    // As with dampening, this one checkbox state overwrites the snapping flag of
                    // every selected knob.
                    if (knob != null)
                    {
                        // Locks updating property
                        m_updateBusy = true;

                        // Setting snapping
                        knob.SnappingEnabled = m_checkSnapping.Checked;

                        // Unlocks property changed flag
                        m_updateBusy = false;
                    }
                }
            }

            // Enables
            m_labelSnappingInterval.Enabled = m_checkSnapping.Checked;
            // Runs regardless of m_updateBusy, so the interval controls follow the checkbox both
            // during loading and when the user changes it.
            m_spinSnappingInterval.Enabled = m_checkSnapping.Checked;
        }


        /// <summary>
        /// Spinner: Snapping interval changed
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event information</param>
        /// </summary>
        private void OnSpinSnappingInterval_ValueChanged(object sender, EventArgs e)
        {
            // Checks if property is changing by software
            if (m_wizardForm.SelectedElements != null && !m_updateBusy)
            {
                // Goes through all selected elements
                foreach (Knob knob in m_wizardForm.SelectedElements)
                {
                    // The spinner value is converted to float for SnappingInterval. The spinner's
                    // Minimum of 0 keeps negative intervals out through this control.
                    if (knob != null)
                    {
                        // Locks updating property
                        m_updateBusy = true;

                        // Setting snapping interval
                        knob.SnappingInterval = (float)m_spinSnappingInterval.Value;

                        // Unlocks property changed flag
                        m_updateBusy = false;
                    }
                }
            }
        }


        /// <summary>
        /// Checkbox: Interact checked changed
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event information</param>
        /// </summary>
        private void OnCheckInteractCheckedChanged(object sender, EventArgs e)
        {
            // Checks if property is changing by software
            if (m_wizardForm.SelectedElements != null && !m_updateBusy)
            {
                // Goes through all selected elements
                foreach (Knob knob in m_wizardForm.SelectedElements)
                {
                    // The single checkbox state is written to every selected knob.
                    if (knob != null)
                    {
                        // Locks updating property
                        m_updateBusy = true;

                        // Setting interaction state
                        knob.Interactive = m_checkInteract.Checked;

                        // Unlocks property changed flag
                        m_updateBusy = false;
                    }
                }
            }
        }


        /// <summary>
		/// Combobox: Scale name changed
		/// <param name="sender">Event sender</param>
		/// <param name="e">Event information</param>
		/// </summary>
		private void OnComboScaleName_SelectedIndexChanged(object sender, EventArgs e)
        {
	        // Checks if property is changing by software
	        if( m_wizardForm.SelectedElements != null && !m_updateBusy )
	        {
		        // Goes through all selected elements
                foreach (Knob knob in m_wizardForm.SelectedElements)
				{
					// Null entries are skipped, as in the other handlers.
					if( knob != null )
					{
                        // Locks updating property
                        m_updateBusy = true;

                        // The combo uses DropDownList style, so its Text is one of the scale names
                        // loaded from the first knob's gauge. That name is applied to every
                        // selected knob.
                        knob.ScaleName = m_comboScaleName.Text;

                        // Unlocks property changed flag
                        m_updateBusy = false;
					}
				}
	        }
        }


        #endregion

        /// <summary>
        /// Gets the type of the required selectable element.
        /// </summary>
        public Type RequireElementSelection
        {
            get
            {
                // Reports Knob as the element type this step works on.
                return typeof(Knob);
            }
        }

        /// <summary>
        /// Label for the element selector. Set this to something descriptive of what the step asked for.
        /// </summary>
        public string SelectableElementTitle
        {
            get
            {
                // Returns a fixed string decoded through StringLookup on each get.
                return StringLookup.DecodeString("ᒼᓎᓕᓎᓌᓝᓎᓍᒉᒴᓗᓘᓋᒣ");
            }
        }

        #region IWizardControl Interface implementation - Substeps

        /// <summary>
        /// Returns true if this step requires mouse element selection, otherwise false.
        /// </summary>
        public bool RequireMouseElementSelection
        {
            get
            {
                // This step always asks for elements to be picked with the mouse.
                return true;
            }
        }


        /// <summary>
        /// The instructions displayed on the top right of a wizard step when this control is loaded.
        /// </summary>
        public virtual string StepDescription
        {
            get
            {
                // The description is decoded from a fixed string on every read.
                return StringLookup.DecodeString("ᒼᓎᓝᒉᓔᓗᓘᓋᒉᓒᓗᓙᓞᓝᒉᓟᓊᓕᓞᓎᒉᓜᓘᓞᓛᓌᓎᒉᓊᓗᓍᒉᓋᓎᓑᓊᓟᓒᓘᓛᒉᓕᓒᓔᓎᒉᓜᓗᓊᓙᓙᓒᓗᓐᒉᓊᓗᓍᒉᓍᓊᓖᓙᓎᓗᓒᓗᓐᒗ");
            }
        }

        /// <summary>
        /// Gets a list of the sub step button names to display upon loading this control.
        /// </summary>
        public string[] SubStepButtonNames
        {
            get
            {
                // A new three-element array is built on each get. Entries pair by index with
                // SubStepButtonControlNames, so the two arrays must keep the same order and
                // length.
                string[] substepNames = {
                                             StringLookup.DecodeString("ᒽᓢᓙᓎᒘᒼᓌᓊᓕᓎ"), 
                                             StringLookup.DecodeString("ᒲᓗᓙᓞᓝᒘᒫᓎᓑᓊᓟᓒᓘᓛ"), 
                                             StringLookup.DecodeString("ᒪᓙᓙᓎᓊᓛᓊᓗᓌᓎ")
                                         };
                return substepNames;
            }
        }

        /// <summary>
        /// Gets a list of the control names belonging to the sub step buttons.
        /// </summary>
        public string[] SubStepButtonControlNames
        {
            get
            {
                // Same length and order as SubStepButtonNames, so index i of one array names the
                // control behind button i of the other.
                string[] substepNames = {
                                             StringLookup.DecodeString("ᒼᓝᓎᓙᒴᓗᓘᓋᓜ"), 
                                             StringLookup.DecodeString("ᒼᓝᓎᓙᒴᓗᓘᓋᓜᒲᓗᓙᓞᓝᒫᓎᓑᓊᓟᓒᓘᓛ"), 
                                             StringLookup.DecodeString("ᒼᓝᓎᓙᒴᓗᓘᓋᓜᒪᓙᓙᓎᓊᓛᓊᓗᓌᓎ")
                                         };
                return substepNames;
            }
        }

        /// <summary>
        /// The index of the sub step button to display when this step is loaded.
        /// </summary>
        public virtual int SubStepButtonIndex
        {
            get
            {
                // Zero-based, so 1 selects the second entry of both sub step arrays.
                return 1;
            }
        }
        /// <summary>
        /// Gets a bool indicating whether or not the gauge control should display the gauge or not. Default is true for
        /// show the gauge.
        /// </summary>
        public bool IsGaugeControlVisible
        {
            get
            {
                // The gauge stays visible for this step in every case.
                return true;
            }
        }
        #endregion

    }
}
