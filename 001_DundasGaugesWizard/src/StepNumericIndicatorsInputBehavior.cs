/*
 * Wizard page that edits how the selected numeric indicators get and filter their value: which
 * input or calculated value feeds them, dampening and snapping, and optional maximum and minimum
 * limits. SetGaugeControl stores the main form and gauge container, then calls LoadDataFromGauge,
 * which fills the controls from the first selected element. After that, each control event writes
 * its new setting to every element in the main form's selection. The shared m_blockUpdates flag is
 * raised while loading and around each write, so control events raised in the meantime do not
 * write back to the elements.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dundas.Gauges.WinControl;

namespace Dundas.Gauges.Wizard
{
	/// <summary>
	/// Wizard step that sets the input value source and behavior of numeric indicators.
	/// </summary>
	public class StepNumericIndicatorsInputBehavior : UserControl, IWizardControl
	{

		#region Wizard Base Class Properties

		/// <summary>
		/// Gets a value indicating whether user must select element to use this step.
		/// </summary>
		public Type RequireElementSelection
		{
			get { return typeof(NumericIndicator); }
		}

		/// <summary>
		/// If RequireElementSelection is not set to NONE, this property defines selectable element title.
		/// </summary>
		public string SelectableElementTitle
		{
			get { return StringLookup.DecodeString("ᒼᓎᓕᓎᓌᓝᓎᓍᒉᒲᓗᓍᓒᓌᓊᓝᓘᓛᒣ"); }
		}

		/// <summary>
		/// When this property is set to TRUE, selectable elements can be selected using mouse.
		/// </summary>
		public bool RequireMouseElementSelection
		{
			get { return true; }
		}

		/// <summary>
		/// Gets the step/page description.
		/// </summary>
		public virtual string StepDescription
		{
			get { return StringLookup.DecodeString("ᒼᓎᓝᒉᓗᓞᓖᓎᓛᓒᓌᒉᓒᓗᓍᓒᓌᓊᓝᓘᓛᒉᓒᓗᓙᓞᓝᒉᓟᓊᓕᓞᓎᒉᓜᓘᓞᓛᓌᓎᒉᓊᓗᓍᒉᓋᓎᓑᓊᓟᓒᓘᓛᒉᓊᓝᓝᓛᓒᓋᓞᓝᓎᓜᒗ"); }
		}

		/// <summary>
		/// Gets step/page button names
		/// </summary>
		public string[] SubStepButtonNames
		{
			get
			{
				// Three entries, listed in the same order as SubStepButtonControlNames;
				// SubStepButtonIndex counts into this order.
				return new string[] { 
									StringLookup.DecodeString("ᒼᓝᓢᓕᓎᒘᒹᓘᓜᓒᓝᓒᓘᓗ"),
									StringLookup.DecodeString("ᒲᓗᓙᓞᓝᒘᒫᓎᓑᓊᓟᓒᓘᓛ"),
									StringLookup.DecodeString("ᒪᓙᓙᓎᓊᓛᓊᓗᓌᓎ") };
			}
		}

		/// <summary>
		/// Gets step/page buttons control name
		/// </summary>
		public string[] SubStepButtonControlNames
		{
			get
			{
				return new string[] { 
									StringLookup.DecodeString("ᒼᓝᓎᓙᒷᓞᓖᓎᓛᓒᓌᒲᓗᓍᓒᓌᓊᓝᓘᓛᓜ"),
									StringLookup.DecodeString("ᒼᓝᓎᓙᒷᓞᓖᓎᓛᓒᓌᒲᓗᓍᓒᓌᓊᓝᓘᓛᓜᒲᓗᓙᓞᓝᒫᓎᓑᓊᓟᓒᓘᓛ"),
									StringLookup.DecodeString("ᒼᓝᓎᓙᒷᓞᓖᓎᓛᓒᓌᒲᓗᓍᓒᓌᓊᓝᓘᓛᓜᒪᓙᓙᓎᓊᓛᓊᓗᓌᓎ") };
			}
		}

		/// <summary>
		/// Gets the selected step/page button index.
		/// </summary>
		public virtual int SubStepButtonIndex
		{
			get
			{ 
				// Index 1 is the second of the three sub-step entries in both name arrays.
				return 1;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the gauge control should be visible on the next wizard step.
		/// </summary>
		public bool IsGaugeControlVisible
		{
			get { return true; }
		}

		#endregion

		#region Private Accessors

		private GroupBox3D dataGroup;
		private ComboBox valueComboBox;
		private Label valueLabel;
		private GroupBox3D snappingGroup;
		private SpinTextBox snappingIntervalTextBox;
		private Label snappingIntervalLabel;
		private SpinTextBox dampeningTimeTextBox;
		private Label dampeningTimeLabel;
		private CheckBox snappingCheckBox;
		private CheckBox dampeningCheckBox;
		private SpinTextBox minimumTextBox;
		private SpinTextBox maximumTextBox;
		private CheckBox minimumCheckBox;
		private CheckBox maximumCheckBox;
		private GroupBox3D maximumGroup;
		private IContainer components;
		/// <summary>
		/// While true, every handler skips its write to the elements; LoadDataFromGauge and each
		/// write raise it so control changes made by code are not pushed back.
		/// </summary>
		private bool m_blockUpdates = false;
		/// <summary>
		/// Assigned only in SetGaugeControl; the loader and the handlers dereference it without a
		/// null check, so that call has to come before any use of the page.
		/// </summary>
		private AlriTorForm mainForm_ = null;
		private GaugeContainer gaugeContainer_ = null;
		#endregion

		#region Constructors and Initializations
		/// <summary>
		/// Constructor.
		/// </summary>
		public StepNumericIndicatorsInputBehavior()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		/// <summary>
		/// Builds three groups: the value source list, the dampening and snapping toggles with
		/// their spin boxes, and the maximum and minimum toggles with their spin boxes. Each
		/// editable control's change event is wired here to its handler, and the 0 to 100 range of
		/// the limit boxes is widened later in LoadDataFromGauge.
		/// </summary>
		private void InitializeComponent()
		{
			this.dataGroup = new GroupBox3D();
			this.valueComboBox = new ComboBox();
			this.valueLabel = new Label();
			this.snappingGroup = new GroupBox3D();
			this.snappingIntervalTextBox = new SpinTextBox();
			this.snappingIntervalLabel = new Label();
			this.dampeningTimeTextBox = new SpinTextBox();
			this.dampeningTimeLabel = new Label();
			this.snappingCheckBox = new CheckBox();
			this.dampeningCheckBox = new CheckBox();
			this.maximumGroup = new GroupBox3D();
			this.minimumTextBox = new SpinTextBox();
			this.maximumTextBox = new SpinTextBox();
			this.minimumCheckBox = new CheckBox();
			this.maximumCheckBox = new CheckBox();
			this.dataGroup.SuspendLayout();
			this.snappingGroup.SuspendLayout();
			this.maximumGroup.SuspendLayout();
			this.SuspendLayout();
			// 
			// dataGroup
			// 
			this.dataGroup.Controls.Add(this.valueComboBox);
			this.dataGroup.Controls.Add(this.valueLabel);
			this.dataGroup.Font = new Font(StringLookup.DecodeString("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒼᓊᓗᓜᒉᒼᓎᓛᓒᓏ"), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.dataGroup.ForeColor = Color.MidnightBlue;
			this.dataGroup.Location = new Point(0, 8);
			this.dataGroup.Name = StringLookup.DecodeString("ᓐᓛᓘᓞᓙᒫᓘᓡᒹᓘᓒᓗᓝᓎᓛᒲᓗᓙᓞᓝ");
			this.dataGroup.ParentBackColor = Color.FromArgb(207, 223, 250);
			this.dataGroup.Size = new Size(280, 53);
			this.dataGroup.TabIndex = 0;
			this.dataGroup.TabStop = false;
			this.dataGroup.Text = StringLookup.DecodeString("ᒲᓗᓙᓞᓝᒉᒿᓊᓕᓞᓎᒉᒼᓘᓞᓛᓌᓎᒣ");
			// 
			// valueComboBox
			// 
			this.valueComboBox.BackColor = Color.AliceBlue;
			this.valueComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.valueComboBox.Font = new Font(StringLookup.DecodeString("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒼᓊᓗᓜᒉᒼᓎᓛᓒᓏ"), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.valueComboBox.ForeColor = Color.MidnightBlue;
			this.valueComboBox.Location = new Point(80, 24);
			this.valueComboBox.Name = StringLookup.DecodeString("ᓌᓘᓖᓋᓘᒫᓘᓡᒲᓗᓙᓞᓝᒷᓊᓖᓎ");
			this.valueComboBox.Size = new Size(192, 21);
			this.valueComboBox.TabIndex = 1;
			this.valueComboBox.SelectedIndexChanged += new EventHandler(this.valueComboBox_SelectedIndexChanged);
			// 
			// valueLabel
			// 
			this.valueLabel.BackColor = Color.FromArgb(207, 223, 250);
			this.valueLabel.Font = new Font(StringLookup.DecodeString("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒼᓊᓗᓜᒉᒼᓎᓛᓒᓏ"), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.valueLabel.ForeColor = Color.MidnightBlue;
			this.valueLabel.Location = new Point(8, 26);
			this.valueLabel.Name = StringLookup.DecodeString("ᓕᓊᓋᓎᓕᒝ");
			this.valueLabel.Size = new Size(72, 16);
			this.valueLabel.TabIndex = 0;
			this.valueLabel.Text = StringLookup.DecodeString("ᒏᒲᓗᓙᓞᓝᒉᒼᓘᓞᓛᓌᓎᒣ");
			this.valueLabel.TextAlign = ContentAlignment.MiddleRight;
			// 
			// snappingGroup
			// 
			this.snappingGroup.Controls.Add(this.snappingIntervalTextBox);
			this.snappingGroup.Controls.Add(this.snappingIntervalLabel);
			this.snappingGroup.Controls.Add(this.dampeningTimeTextBox);
			this.snappingGroup.Controls.Add(this.dampeningTimeLabel);
			this.snappingGroup.Controls.Add(this.snappingCheckBox);
			this.snappingGroup.Controls.Add(this.dampeningCheckBox);
			this.snappingGroup.Font = new Font(StringLookup.DecodeString("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒼᓊᓗᓜᒉᒼᓎᓛᓒᓏ"), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.snappingGroup.ForeColor = Color.MidnightBlue;
			this.snappingGroup.Location = new Point(0, 66);
			this.snappingGroup.Name = StringLookup.DecodeString("ᓐᓛᓘᓞᓙᒫᓘᓡᒫᓎᓑᓊᓟᓒᓘᓛ");
			this.snappingGroup.ParentBackColor = Color.FromArgb(207, 223, 250);
			this.snappingGroup.Size = new Size(280, 76);
			this.snappingGroup.TabIndex = 1;
			this.snappingGroup.TabStop = false;
			this.snappingGroup.Text = StringLookup.DecodeString("ᒫᓎᓑᓊᓟᓒᓘᓛᒣ");
			// 
			// snappingIntervalTextBox
			// 
			this.snappingIntervalTextBox.BackColor = Color.AliceBlue;
			this.snappingIntervalTextBox.Font = new Font(StringLookup.DecodeString("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒼᓊᓗᓜᒉᒼᓎᓛᓒᓏ"), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.snappingIntervalTextBox.ForeColor = Color.MidnightBlue;
			this.snappingIntervalTextBox.Increment = 10;
			this.snappingIntervalTextBox.Location = new Point(216, 48);
			this.snappingIntervalTextBox.LoopValues = false;
			this.snappingIntervalTextBox.Maximum = 1000000;
			this.snappingIntervalTextBox.Minimum = 0;
			this.snappingIntervalTextBox.Name = StringLookup.DecodeString("ᓜᓙᓒᓗᒽᓎᓡᓝᒫᓘᓡᒲᓗᓝᓎᓛᓟᓊᓕ");
			this.snappingIntervalTextBox.Size = new Size(56, 20);
			this.snappingIntervalTextBox.TabIndex = 5;
			this.snappingIntervalTextBox.Value = 0;
			this.snappingIntervalTextBox.ValueChanged += new EventHandler(this.snappingIntervalTextBox_ValueChanged);
			// 
			// snappingIntervalLabel
			// 
			this.snappingIntervalLabel.BackColor = Color.FromArgb(207, 223, 250);
			this.snappingIntervalLabel.Font = new Font(StringLookup.DecodeString("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒼᓊᓗᓜᒉᒼᓎᓛᓒᓏ"), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.snappingIntervalLabel.ForeColor = Color.MidnightBlue;
			this.snappingIntervalLabel.Location = new Point(115, 50);
			this.snappingIntervalLabel.Name = StringLookup.DecodeString("ᓕᓊᓋᓎᓕᒲᓗᓝᓎᓛᓟᓊᓕ");
			this.snappingIntervalLabel.Size = new Size(96, 16);
			this.snappingIntervalLabel.TabIndex = 4;
			this.snappingIntervalLabel.Text = StringLookup.DecodeString("ᒲᒏᓗᓝᓎᓛᓟᓊᓕᒣ");
			this.snappingIntervalLabel.TextAlign = ContentAlignment.MiddleRight;
			// 
			// dampeningTimeTextBox
			// 
			this.dampeningTimeTextBox.BackColor = Color.AliceBlue;
			this.dampeningTimeTextBox.Font = new Font(StringLookup.DecodeString("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒼᓊᓗᓜᒉᒼᓎᓛᓒᓏ"), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.dampeningTimeTextBox.ForeColor = Color.MidnightBlue;
			this.dampeningTimeTextBox.Increment = 1;
			this.dampeningTimeTextBox.Location = new Point(216, 24);
			this.dampeningTimeTextBox.LoopValues = false;
			this.dampeningTimeTextBox.Maximum = 100;
			this.dampeningTimeTextBox.Minimum = 0;
			this.dampeningTimeTextBox.Name = StringLookup.DecodeString("ᓜᓙᓒᓗᒽᓎᓡᓝᒫᓘᓡᒼᓠᓎᓎᓙᒽᓒᓖᓎ");
			this.dampeningTimeTextBox.Size = new Size(56, 20);
			this.dampeningTimeTextBox.TabIndex = 2;
			this.dampeningTimeTextBox.Value = 0;
			this.dampeningTimeTextBox.ValueChanged += new EventHandler(this.dampeningTimeTextBox_ValueChanged);
			// 
			// dampeningTimeLabel
			// 
			this.dampeningTimeLabel.BackColor = Color.FromArgb(207, 223, 250);
			this.dampeningTimeLabel.Font = new Font(StringLookup.DecodeString("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒼᓊᓗᓜᒉᒼᓎᓛᓒᓏ"), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.dampeningTimeLabel.ForeColor = Color.MidnightBlue;
			this.dampeningTimeLabel.Location = new Point(117, 26);
			this.dampeningTimeLabel.Name = StringLookup.DecodeString("ᓕᓊᓋᓎᓕᒼᓠᓎᓎᓙᒽᓒᓖᓎ");
			this.dampeningTimeLabel.Size = new Size(96, 16);
			this.dampeningTimeLabel.TabIndex = 1;
			this.dampeningTimeLabel.Text = StringLookup.DecodeString("ᒼᓠᓎᓎᓙᒉᒏᒽᓒᓖᓎᒣ");
			this.dampeningTimeLabel.TextAlign = ContentAlignment.MiddleRight;
			// 
			// snappingCheckBox
			// 
			this.snappingCheckBox.CheckAlign = ContentAlignment.MiddleRight;
			this.snappingCheckBox.FlatStyle = FlatStyle.Flat;
			this.snappingCheckBox.Font = new Font(StringLookup.DecodeString("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒼᓊᓗᓜᒉᒼᓎᓛᓒᓏ"), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.snappingCheckBox.Location = new Point(1, 48);
			this.snappingCheckBox.Name = StringLookup.DecodeString("ᓌᓑᓎᓌᓔᒫᓘᓡᒼᓗᓊᓙᓙᓒᓗᓐ");
			this.snappingCheckBox.Size = new Size(90, 16);
			this.snappingCheckBox.TabIndex = 3;
			this.snappingCheckBox.Text = StringLookup.DecodeString("ᒏᒼᓗᓊᓙᓙᓒᓗᓐᒣ");
			this.snappingCheckBox.TextAlign = ContentAlignment.MiddleRight;
			this.snappingCheckBox.CheckedChanged += new EventHandler(this.snappingCheckBox_CheckedChanged);
			// 
			// dampeningCheckBox
			// 
			this.dampeningCheckBox.CheckAlign = ContentAlignment.MiddleRight;
			this.dampeningCheckBox.FlatStyle = FlatStyle.Flat;
			this.dampeningCheckBox.Font = new Font(StringLookup.DecodeString("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒼᓊᓗᓜᒉᒼᓎᓛᓒᓏ"), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.dampeningCheckBox.Location = new Point(1, 26);
			this.dampeningCheckBox.Name = StringLookup.DecodeString("ᓌᓑᓎᓌᓔᒫᓘᓡᒭᓊᓖᓙᓎᓗᓗᓒᓗᓐ");
			this.dampeningCheckBox.Size = new Size(90, 16);
			this.dampeningCheckBox.TabIndex = 0;
			this.dampeningCheckBox.Text = StringLookup.DecodeString("ᒏᒭᓊᓖᓙᓎᓗᓒᓗᓐᒣ");
			this.dampeningCheckBox.TextAlign = ContentAlignment.MiddleRight;
			this.dampeningCheckBox.CheckedChanged += new EventHandler(this.dampeningCheckBox_CheckedChanged);
			// 
			// maximumGroup
			// 
			this.maximumGroup.Controls.Add(this.minimumTextBox);
			this.maximumGroup.Controls.Add(this.maximumTextBox);
			this.maximumGroup.Controls.Add(this.minimumCheckBox);
			this.maximumGroup.Controls.Add(this.maximumCheckBox);
			this.maximumGroup.Font = new Font(StringLookup.DecodeString("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒼᓊᓗᓜᒉᒼᓎᓛᓒᓏ"), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.maximumGroup.ForeColor = Color.MidnightBlue;
			this.maximumGroup.Location = new Point(0, 147);
			this.maximumGroup.Name = StringLookup.DecodeString("ᓐᓛᓘᓞᓙᒫᓘᓡᒲᓗᓙᓞᓝᒿᓊᓕᓞᓎᒵᓒᓖᓒᓝᓊᓝᓒᓘᓗ");
			this.maximumGroup.ParentBackColor = Color.FromArgb(207, 223, 250);
			this.maximumGroup.Size = new Size(280, 77);
			this.maximumGroup.TabIndex = 2;
			this.maximumGroup.TabStop = false;
			this.maximumGroup.Text = StringLookup.DecodeString("ᒲᓗᓙᓞᓝᒉᒿᓊᓕᓞᓎᒉᒵᓒᓖᓒᓝᓊᓝᓒᓘᓗᓜᒣ");
			// 
			// minimumTextBox
			// 
			this.minimumTextBox.BackColor = Color.AliceBlue;
			this.minimumTextBox.Font = new Font(StringLookup.DecodeString("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒼᓊᓗᓜᒉᒼᓎᓛᓒᓏ"), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.minimumTextBox.ForeColor = Color.MidnightBlue;
			this.minimumTextBox.Increment = 10;
			this.minimumTextBox.Location = new Point(184, 48);
			this.minimumTextBox.LoopValues = false;
			this.minimumTextBox.Maximum = 100;
			this.minimumTextBox.Minimum = 0;
			this.minimumTextBox.Name = StringLookup.DecodeString("ᓜᓙᓒᓗᒽᓎᓡᓝᒫᓘᓡᒶᓒᓗᒵᓒᓖᓒᓝ");
			this.minimumTextBox.Size = new Size(88, 20);
			this.minimumTextBox.TabIndex = 3;
			this.minimumTextBox.Value = 0;
			this.minimumTextBox.ValueChanged += new EventHandler(this.minimumTextBox_ValueChanged);
			// 
			// maximumTextBox
			// 
			this.maximumTextBox.BackColor = Color.AliceBlue;
			this.maximumTextBox.Font = new Font(StringLookup.DecodeString("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒼᓊᓗᓜᒉᒼᓎᓛᓒᓏ"), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.maximumTextBox.ForeColor = Color.MidnightBlue;
			this.maximumTextBox.Increment = 10;
			this.maximumTextBox.Location = new Point(184, 24);
			this.maximumTextBox.LoopValues = false;
			this.maximumTextBox.Maximum = 100;
			this.maximumTextBox.Minimum = 0;
			this.maximumTextBox.Name = StringLookup.DecodeString("ᓜᓙᓒᓗᒽᓎᓡᓝᒫᓘᓡᒶᓊᓡᒵᓒᓖᓒᓝ");
			this.maximumTextBox.Size = new Size(88, 20);
			this.maximumTextBox.TabIndex = 1;
			this.maximumTextBox.Value = 0;
			this.maximumTextBox.ValueChanged += new EventHandler(this.maximumTextBox_ValueChanged);
			// 
			// minimumCheckBox
			// 
			this.minimumCheckBox.FlatStyle = FlatStyle.Flat;
			this.minimumCheckBox.Font = new Font(StringLookup.DecodeString("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒼᓊᓗᓜᒉᒼᓎᓛᓒᓏ"), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.minimumCheckBox.Location = new Point(16, 50);
			this.minimumCheckBox.Name = StringLookup.DecodeString("ᓌᓑᓎᓌᓔᒫᓘᓡᒵᓒᓖᓒᓝᒶᓒᓗ");
			this.minimumCheckBox.Size = new Size(168, 16);
			this.minimumCheckBox.TabIndex = 2;
			this.minimumCheckBox.Text = StringLookup.DecodeString("ᒏᒵᓒᓖᓒᓝᒉᒶᓒᓗᓒᓖᓞᓖᒉᒲᓗᓙᓞᓝᒉᒉᒿᓊᓕᓞᓎᒣ");
			this.minimumCheckBox.CheckedChanged += new EventHandler(this.minimumCheckBox_CheckedChanged);
			// 
			// maximumCheckBox
			// 
			this.maximumCheckBox.FlatStyle = FlatStyle.Flat;
			this.maximumCheckBox.Font = new Font(StringLookup.DecodeString("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒼᓊᓗᓜᒉᒼᓎᓛᓒᓏ"), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.maximumCheckBox.Location = new Point(16, 26);
			this.maximumCheckBox.Name = StringLookup.DecodeString("ᓌᓑᓎᓌᓔᒫᓘᓡᒵᓒᓖᓒᓝᒶᓊᓡ");
			this.maximumCheckBox.Size = new Size(168, 16);
			this.maximumCheckBox.TabIndex = 0;
			this.maximumCheckBox.Text = StringLookup.DecodeString("ᒵᓒᓖᓒᓝᒉᒏᒶᓊᓡᓒᓖᓞᓖᒉᒲᓗᓙᓞᓝᒉᒉᒿᓊᓕᓞᓎᒣ");
			this.maximumCheckBox.CheckedChanged += new EventHandler(this.maximumCheckBox_CheckedChanged);
			// 
			// StepNumericIndicatorsInputBehavior
			// 
			this.BackColor = Color.FromArgb(207, 223, 250);
			this.Controls.Add(this.dataGroup);
			this.Controls.Add(this.snappingGroup);
			this.Controls.Add(this.maximumGroup);
			this.ForeColor = Color.MidnightBlue;
			this.Name = StringLookup.DecodeString("ᒼᓝᓎᓙᒷᓞᓖᓎᓛᓒᓌᒲᓗᓍᓒᓌᓊᓝᓘᓛᓜᒲᓗᓙᓞᓝᒫᓎᓑᓊᓟᓒᓘᓛ");
			this.Size = new Size(488, 368);
			this.dataGroup.ResumeLayout(false);
			this.snappingGroup.ResumeLayout(false);
			this.maximumGroup.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion

		#region Windows Form Designer reserved methods

		/// <summary>
		/// Set Gauge Control
		/// </summary>
		/// <param name="gaugeContainer">Gauge Container</param>
		/// <param name="param">Parameters</param>
		/// <param name="mainForm">Main Form</param>
		public void SetGaugeControl(object gaugeContainer, string param, AlriTorForm mainForm)
		{
			mainForm_ = mainForm;
			// The direct cast throws InvalidCastException if the object is not a GaugeContainer;
			// its Values collection supplies the source list.
			gaugeContainer_ = (GaugeContainer)gaugeContainer;
			LoadDataFromGauge();
		}

		/// <summary>
		/// Load Data From Gauge
		/// </summary>
		public void LoadDataFromGauge()
		{
			// Raised before any control is touched, because setting Checked, Value or
			// SelectedIndex below fires the handlers.
			m_blockUpdates = true;
			if(mainForm_.SelectedElements != null && mainForm_.SelectedElements.Count > 0)
			{
				this.Enabled = true;
				// Only the first selected element is shown; if it is not a NumericIndicator the
				// page stays enabled but its controls keep their old contents.
				NumericIndicator selectedElement = mainForm_.SelectedElements[0] as NumericIndicator;
				if (selectedElement!=null)
				{
					// Update maximum and minimum values limits
					maximumTextBox.Maximum = double.PositiveInfinity;
					// Both limit boxes get an unbounded range before values are assigned, so an
					// element limit of positive or negative infinity falls inside it.
					maximumTextBox.Minimum = double.NegativeInfinity;
					maximumTextBox.Increment = 100;
					minimumTextBox.Maximum = double.PositiveInfinity;
					minimumTextBox.Minimum = double.NegativeInfinity;
					minimumTextBox.Increment = 100;
					
					// Fill data source combo-box
					valueComboBox.Items.Clear();
					// This fixed first entry is index 0, which the combo handler turns into an
					// empty ValueSource.
					valueComboBox.Items.Add(StringLookup.DecodeString("ᒷᓘᓗᓎ"));
					// Each input value is listed by name, followed by one entry per calculated
					// value made of the input name, the separator string and the calculated
					// value's name.
					foreach(InputValue inputValue in gaugeContainer_.Values)
					{
						int valueIndex = valueComboBox.Items.Add(inputValue.Name);
						foreach(CalculatedValue calcValue in inputValue.CalculatedValues)
							valueComboBox.Items.Add(inputValue.Name + StringLookup.DecodeString("ᒗ") + calcValue.Name);
					}
					valueComboBox.SelectedIndex = 0;
					if(selectedElement.ValueSource.Length > 0)
					{
						IValueProvider valueProvider = selectedElement.ValueLinkSupport.GetProvider();
						if (valueProvider != null)
						{
							// Check if we have calculated data source value
							string valueProviderName = valueProvider.GetValueProviderName();
							// A calculated provider gets its parent's name and the same separator
							// prepended, so the text matches the joined entries built above.
							if(valueProvider is CalculatedValue)
								valueProviderName = ((CalculatedValue)valueProvider).ParentElement.Name + StringLookup.DecodeString("ᒗ") + valueProviderName;
				
							// Select item
							int itemIndex = valueComboBox.Items.IndexOf(valueProviderName);
							// If no entry matches, the selection stays on index 0.
							if(itemIndex >= 0)
								valueComboBox.SelectedIndex = itemIndex;
						}
					}
					// Checked is set before the value boxes are filled; the enabled states are set
					// explicitly below rather than relying on the handlers.
					dampeningCheckBox.Checked = selectedElement.DampeningEnabled;
					snappingCheckBox.Checked = selectedElement.SnappingEnabled;
					dampeningTimeTextBox.Value = selectedElement.DampeningSweepTime;
					snappingIntervalTextBox.Value = selectedElement.SnappingInterval;

					// An infinite limit means no limit: for example Maximum of positive infinity
					// leaves the box unchecked, while Maximum 200 checks it and shows 200.
					maximumCheckBox.Checked = !double.IsPositiveInfinity(selectedElement.Maximum);
					minimumCheckBox.Checked = !double.IsNegativeInfinity(selectedElement.Minimum);
					maximumTextBox.Value = selectedElement.Maximum;
					minimumTextBox.Value = selectedElement.Minimum;
					
					// Enable/disable elements
					dampeningTimeLabel.Enabled = dampeningCheckBox.Checked;
					// Each spin box is usable only while its toggle is checked.
					dampeningTimeTextBox.Enabled = dampeningCheckBox.Checked;
					snappingIntervalLabel.Enabled = snappingCheckBox.Checked;
					snappingIntervalTextBox.Enabled = snappingCheckBox.Checked;
					maximumTextBox.Enabled = maximumCheckBox.Checked;
					minimumTextBox.Enabled = minimumCheckBox.Checked;
				}
			}
			else
				this.Enabled = false;

			// Lowered only at the end, after every control has been assigned.
			m_blockUpdates = false;
		}

		/// <summary>
		/// Release the reference toward Gauge control
		/// </summary>
		public void ReleaseGaugeControl()
		{
		}

		private void valueComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Update data source value
			if(mainForm_.SelectedElements != null && !m_blockUpdates)
			{
				// The foreach casts each selected element to NumericIndicator, so a selection
				// holding another element type throws here.
				foreach (NumericIndicator selectedElement in mainForm_.SelectedElements)
				{
					if (selectedElement!=null)
					{
						m_blockUpdates = true;
						// Index 0 clears the source; any other entry's text is stored as is, for a
						// calculated value in the joined parent and separator form.
						if (valueComboBox.SelectedIndex==0)
							selectedElement.ValueSource = String.Empty;
						else
							selectedElement.ValueSource = valueComboBox.Text;
						m_blockUpdates = false;
					}
				}
			}
		}

		private void dampeningCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			// Update dampening checkbox
			if(mainForm_.SelectedElements != null && !m_blockUpdates)
			{
				foreach (NumericIndicator selectedElement in mainForm_.SelectedElements)
				{
					if (selectedElement!=null)
					{
						// Update Gauge
						m_blockUpdates = true;
						// The same setting is written to every selected element, not only the
						// first one shown.
						selectedElement.DampeningEnabled = dampeningCheckBox.Checked;
						m_blockUpdates = false;
					}
				}
			}

			// Enable/disable elements
			dampeningTimeLabel.Enabled = dampeningCheckBox.Checked;
			// Runs outside the guard, so the time box follows the toggle even while loading.
			dampeningTimeTextBox.Enabled = dampeningCheckBox.Checked;
		}

		private void dampeningTimeTextBox_ValueChanged(object sender, System.EventArgs e)
		{
			// Update dampening time textbox
			if(mainForm_.SelectedElements != null && !m_blockUpdates)
			{
				foreach (NumericIndicator selectedElement in mainForm_.SelectedElements)
				{
					if (selectedElement!=null)
					{
						// Update Gauge
						m_blockUpdates = true;
						// The spin box value is narrowed to float for the element property.
						selectedElement.DampeningSweepTime = (float)dampeningTimeTextBox.Value;
						m_blockUpdates = false;
					}
				}	
			}
		}

		private void snappingCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			// Update snapping checkbox
			if(mainForm_.SelectedElements != null && !m_blockUpdates)
			{
				foreach (NumericIndicator selectedElement in mainForm_.SelectedElements)
				{
					if (selectedElement!=null)
					{
						// Update Gauge
						m_blockUpdates = true;
						selectedElement.SnappingEnabled = snappingCheckBox.Checked;
						m_blockUpdates = false;
					}
				}
			}

			// Enable/disable elements
			snappingIntervalLabel.Enabled = snappingCheckBox.Checked;
			// As with dampening, enabling happens even while updates are blocked.
			snappingIntervalTextBox.Enabled = snappingCheckBox.Checked;
		}

		private void snappingIntervalTextBox_ValueChanged(object sender, System.EventArgs e)
		{
			// Update snapping interval textbox
			if(mainForm_.SelectedElements != null && !m_blockUpdates)
			{
				foreach (NumericIndicator selectedElement in mainForm_.SelectedElements)
				{
					if (selectedElement!=null)
					{
						// Update Gauge
						m_blockUpdates = true;
						selectedElement.SnappingInterval = (float)snappingIntervalTextBox.Value;
						m_blockUpdates = false;
					}
				}
			}
		}

		private void maximumCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			// Update maximum checkbox
			if(mainForm_.SelectedElements != null && !m_blockUpdates)
			{
				foreach (NumericIndicator selectedElement in mainForm_.SelectedElements)
				{
					if (selectedElement!=null)
					{
						// Update maximum value
						m_blockUpdates = true;
						// Checked copies the current box value; unchecked stores positive
						// infinity, which LoadDataFromGauge reads back as unchecked.
						if(maximumCheckBox.Checked)
							selectedElement.Maximum = maximumTextBox.Value;
						else
							selectedElement.Maximum = double.PositiveInfinity;
						// Enabled states are updated inside the loop and guard, so they change
						// only when at least one element is written.
						maximumTextBox.Enabled = maximumCheckBox.Checked;
						minimumTextBox.Enabled = minimumCheckBox.Checked;
						m_blockUpdates = false;
					}
				}
			}
		}

		private void minimumCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			// Update minimum checkbox
			if(mainForm_.SelectedElements != null && !m_blockUpdates)
			{
				foreach (NumericIndicator selectedElement in mainForm_.SelectedElements)
				{
					if (selectedElement!=null)
					{
						// Update minimum value
						m_blockUpdates = true;
						// Mirrors the maximum case with negative infinity as the no-limit value.
						if(minimumCheckBox.Checked)
							selectedElement.Minimum = minimumTextBox.Value;
						else
							selectedElement.Minimum = double.NegativeInfinity;
						maximumTextBox.Enabled = maximumCheckBox.Checked;
						minimumTextBox.Enabled = minimumCheckBox.Checked;
						m_blockUpdates = false;
					}
				}
			}
		}

		private void maximumTextBox_ValueChanged(object sender, System.EventArgs e)
		{
			// Update maximum textbox
			if(mainForm_.SelectedElements != null && !m_blockUpdates)
			{
				foreach (NumericIndicator selectedElement in mainForm_.SelectedElements)
				{
					if (selectedElement!=null)
					{
						// Update Gauge
						m_blockUpdates = true;
						// The box is enabled only while its toggle is checked, so the value is
						// written without looking at the toggle.
						selectedElement.Maximum = maximumTextBox.Value;
						m_blockUpdates = false;
					}
				}
			}
		}

		private void minimumTextBox_ValueChanged(object sender, System.EventArgs e)
		{
			// Update minimum textbox
			if(mainForm_.SelectedElements != null && !m_blockUpdates)
			{
                foreach (NumericIndicator selectedElement in mainForm_.SelectedElements)
                {
                    if (selectedElement != null)
                    {
                        // Update Gauge
                        m_blockUpdates = true;
                        // Same rule as maximum: a user edit of the box sets Minimum directly on
                        // every selected element.
                        selectedElement.Minimum = minimumTextBox.Value;
                        m_blockUpdates = false;
                    }
                }
			}
		}

		#endregion Windows Form Designer reserved methods
	}
}
