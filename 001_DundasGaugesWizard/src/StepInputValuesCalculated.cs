/*
 * Edits the calculated values attached to the input value that the wizard has selected.
 * SetGaugeControl stores the wizard form and the gauge container, then calls LoadDataFromGauge,
 * which fills the list view from the first selected element's CalculatedValues and fills the type
 * combo boxes from enum names. Selecting a list item passes the matching CalculatedValue to
 * ShowCalculatedValue, which makes it the object that the spin boxes and combo boxes write to, and
 * UpdateSettingsVisibility shows or hides the settings groups. Add opens a popup list of
 * calculation types that creates a new value, while Delete and Rename change the collection and
 * the list together. The shared initializing flag stops control changes made by code from being
 * written back into the value.
 */
using Dundas.Gauges.WinControl;
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Dundas.Gauges.Wizard
{
	/// <summary>
	/// Wizard step which edits the calculated values of the selected input value.
	/// </summary>
	public class StepInputValuesCalculated : System.Windows.Forms.UserControl, IWizardControl
	{
		#region Fields

		private GroupBox3D groupBoxCalculatedValues; // Calculated values group
		private System.Windows.Forms.Button buttonRename; // Rename button
		private System.Windows.Forms.Button buttonDelete; // Delete button
		private System.Windows.Forms.Button buttonAdd; // Add button
		private System.Windows.Forms.ColumnHeader columnHeaderName; // Column header
		/// <summary>
		/// Hidden until Add is pressed; it is shown over the calculated values group as a popup,
		/// and it closes on the next mouse press or on Return.
		/// </summary>
		private System.Windows.Forms.ListBox listBoxFormulaSelector; // Calculation types list
		private System.Windows.Forms.ListView listViewCalculatedValues; // Calculated values list 

		private SpinTextBox spinTextBoxRefreshRate; // Refresh rate text box 
		private System.Windows.Forms.ComboBox comboBoxRefreshRateType; // Refresh rate type combo box
		// Refresh rate and period labels
		private System.Windows.Forms.Label labelPeriod;
		private System.Windows.Forms.Label labelPeriodType;
		private System.Windows.Forms.Label labelRefreshRate;
		private System.Windows.Forms.Label labelRefreshRateType;

		private SpinTextBox spinTextBoxPeriod; // Calculation period text box
		private System.Windows.Forms.ComboBox comboBoxPeriodType; // Calculation period type combo box
		// Group boxes
		private GroupBox3D groupBoxRefreshRate;
		private GroupBox3D groupBoxPeriod;
		/// <summary>
		/// The linear and rate-of-change groups are moved to the same position when a value is
		/// shown, and each is made visible only when the current value is of its own type.
		/// </summary>
		private GroupBox3D groupBoxLinear;
		private SpinTextBox spinTextBoxMultiplier;
		private System.Windows.Forms.Label labelMultiplier;
		private SpinTextBox spinTextBoxAdder;
		private System.Windows.Forms.Label labelAdder;
		private System.Windows.Forms.Label labelRateOfChangePeriod;
		private System.Windows.Forms.Label labelRateOfChangeType;

		private GroupBox3D groupBoxRateOfChange;
		private SpinTextBox spinTextBoxRateOfChangePeriod;
		private System.Windows.Forms.ComboBox comboBoxRateOfChangeType;
		#endregion Fields

		#region Private member

		// Current calculated value object
		private CalculatedValue currentCalculatedValue = null;

		// Flag showing that control is initializing now
		private bool initializing = false;

		// Reference to the main wizzard class
		private AlriTorForm wizardForm = null;

		// Reference to the gauge container object
		private GaugeContainer gaugeContainerControl = null;
		#endregion

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Only builds the controls; they stay empty until SetGaugeControl supplies the wizard form
		/// and loads the selected input value.
		/// </summary>
		public StepInputValuesCalculated()
		{
			InitializeComponent();
		}

		#region Misc

		/// <summary>
		/// Disposes the components container only on explicit disposal, then lets the base class
		/// release the control itself.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose (disposing);
		}
		
		/// <summary>
		/// Creates and positions every control and hooks up the handlers. The ranges and combo
		/// items set here are replaced in LoadDataFromGauge before any value is shown, and the type
		/// selector starts hidden.
		/// </summary>
		private void InitializeComponent()
		{
			groupBoxCalculatedValues = new GroupBox3D();
			buttonRename = new System.Windows.Forms.Button();
			buttonDelete = new System.Windows.Forms.Button();
			buttonAdd = new System.Windows.Forms.Button();
			listViewCalculatedValues = new System.Windows.Forms.ListView();
			columnHeaderName = new System.Windows.Forms.ColumnHeader();
			groupBoxRefreshRate = new GroupBox3D();
			spinTextBoxRefreshRate = new SpinTextBox();
			labelRefreshRate = new System.Windows.Forms.Label();
			comboBoxRefreshRateType = new System.Windows.Forms.ComboBox();
			labelRefreshRateType = new System.Windows.Forms.Label();
			groupBoxPeriod = new GroupBox3D();
			spinTextBoxPeriod = new SpinTextBox();
			labelPeriod = new System.Windows.Forms.Label();
			comboBoxPeriodType = new System.Windows.Forms.ComboBox();
			labelPeriodType = new System.Windows.Forms.Label();
			groupBoxLinear = new GroupBox3D();
			spinTextBoxAdder = new SpinTextBox();
			spinTextBoxMultiplier = new SpinTextBox();
			labelMultiplier = new System.Windows.Forms.Label();
			labelAdder = new System.Windows.Forms.Label();
			groupBoxRateOfChange = new GroupBox3D();
			spinTextBoxRateOfChangePeriod = new SpinTextBox();
			labelRateOfChangePeriod = new System.Windows.Forms.Label();
			comboBoxRateOfChangeType = new System.Windows.Forms.ComboBox();
			labelRateOfChangeType = new System.Windows.Forms.Label();
			listBoxFormulaSelector = new System.Windows.Forms.ListBox();
			groupBoxCalculatedValues.SuspendLayout();
			groupBoxRefreshRate.SuspendLayout();
			groupBoxPeriod.SuspendLayout();
			groupBoxLinear.SuspendLayout();
			groupBoxRateOfChange.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxCalculatedValues
			// 
			groupBoxCalculatedValues.Controls.AddRange(new System.Windows.Forms.Control[] {
				buttonRename,
				buttonDelete,
				buttonAdd,
				listViewCalculatedValues});
			groupBoxCalculatedValues.Font = new System.Drawing.Font(StringLookup.DecodeString("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒼᓊᓗᓜᒉᒼᓎᓛᓒᓏ"), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			groupBoxCalculatedValues.ForeColor = System.Drawing.Color.MidnightBlue;
			groupBoxCalculatedValues.Location = new System.Drawing.Point(0, 8);
			groupBoxCalculatedValues.Name = StringLookup.DecodeString("ᓐᓛᓘᓞᓙᒫᓘᓡᒬᓊᓕᓌᓞᓕᓊᓝᓎᓍᒿᓊᓕᓞᓎᓜ");
			groupBoxCalculatedValues.ParentBackColor = Color.FromArgb(207, 223, 250);
			groupBoxCalculatedValues.Size = new System.Drawing.Size(280, 93);
			groupBoxCalculatedValues.TabIndex = 0;
			groupBoxCalculatedValues.TabStop = false;
			groupBoxCalculatedValues.Text = StringLookup.DecodeString("ᒬᓊᓕᓌᓞᓕᓊᓝᓎᓍᒉᒿᓊᓕᓞᓎᓜᒣ");
			// 
			// buttonRename
			// 
			buttonRename.BackColor = System.Drawing.SystemColors.Control;
			buttonRename.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			buttonRename.ForeColor = System.Drawing.Color.MidnightBlue;
			buttonRename.Location = new System.Drawing.Point(207, 68);
			buttonRename.Name = StringLookup.DecodeString("ᓋᓞᓝᓝᓘᓗᒻᓎᓗᓊᓖᓎ");
			buttonRename.Size = new System.Drawing.Size(64, 19);
			buttonRename.TabIndex = 3;
			buttonRename.Text = StringLookup.DecodeString("ᒏᒻᓎᓗᓊᓖᓎ");
			buttonRename.Click += new EventHandler(buttonRename_Click);
			// 
			// buttonDelete
			// 
			buttonDelete.BackColor = System.Drawing.SystemColors.Control;
			buttonDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			buttonDelete.ForeColor = System.Drawing.Color.MidnightBlue;
			buttonDelete.Location = new System.Drawing.Point(207, 45);
			buttonDelete.Name = StringLookup.DecodeString("ᓋᓞᓝᓝᓘᓗᒭᓎᓕᓎᓝᓎᒼᓝᓊᓝᓎ");
			buttonDelete.Size = new System.Drawing.Size(64, 19);
			buttonDelete.TabIndex = 2;
			buttonDelete.Text = StringLookup.DecodeString("ᒏᒭᓎᓕᓎᓝᓎ");
			buttonDelete.Click += new EventHandler(buttonDelete_Click);
			// 
			// buttonAdd
			// 
			buttonAdd.BackColor = System.Drawing.SystemColors.Control;
			buttonAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			buttonAdd.ForeColor = System.Drawing.Color.MidnightBlue;
			buttonAdd.Location = new System.Drawing.Point(207, 22);
			buttonAdd.Name = StringLookup.DecodeString("ᓋᓞᓝᓝᓘᓗᒪᓍᓍᒼᓝᓊᓝᓎ");
			buttonAdd.Size = new System.Drawing.Size(64, 19);
			buttonAdd.TabIndex = 1;
			buttonAdd.Text = StringLookup.DecodeString("ᒏᒪᓍᓍ");
			buttonAdd.Click += new EventHandler(buttonAdd_Click);
			// 
			// listViewCalculatedValues
			// 
			listViewCalculatedValues.BackColor = System.Drawing.Color.AliceBlue;
			listViewCalculatedValues.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			listViewCalculatedValues.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				columnHeaderName});
			listViewCalculatedValues.ForeColor = System.Drawing.Color.MidnightBlue;
			listViewCalculatedValues.FullRowSelect = true;
			listViewCalculatedValues.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			listViewCalculatedValues.HideSelection = false;
			listViewCalculatedValues.LabelEdit = true;
			listViewCalculatedValues.Location = new System.Drawing.Point(6, 22);
			listViewCalculatedValues.MultiSelect = false;
			listViewCalculatedValues.Name = StringLookup.DecodeString("ᓕᓒᓜᓝᒿᓒᓎᓠᒬᓊᓕᓌᓞᓕᓊᓝᓎᒿᓊᓕᓞᓎᓜ");
			listViewCalculatedValues.Size = new System.Drawing.Size(194, 64);
			listViewCalculatedValues.TabIndex = 0;
			listViewCalculatedValues.View = System.Windows.Forms.View.List;
			listViewCalculatedValues.AfterLabelEdit += new LabelEditEventHandler(listViewCalculatedValues_AfterLabelEdit);
			listViewCalculatedValues.SelectedIndexChanged += new EventHandler(listViewCalculatedValues_SelectedIndexChanged);
			// 
			// columnHeaderName
			// 
			columnHeaderName.Width = 90;
			// 
			// groupBoxRefreshRate
			// 
			groupBoxRefreshRate.Controls.AddRange(new System.Windows.Forms.Control[] {
				spinTextBoxRefreshRate,
				labelRefreshRate,
				comboBoxRefreshRateType,
				labelRefreshRateType});
			groupBoxRefreshRate.Font = new System.Drawing.Font(StringLookup.DecodeString("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒼᓊᓗᓜᒉᒼᓎᓛᓒᓏ"), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			groupBoxRefreshRate.ForeColor = System.Drawing.Color.MidnightBlue;
			groupBoxRefreshRate.Location = new System.Drawing.Point(0, 106);
			groupBoxRefreshRate.Name = StringLookup.DecodeString("ᓐᓛᓘᓞᓙᒫᓘᓡᒻᓎᓏᓛᓎᓜᓑᒻᓊᓝᓎ");
			groupBoxRefreshRate.ParentBackColor = Color.FromArgb(207, 223, 250);
			groupBoxRefreshRate.Size = new System.Drawing.Size(280, 51);
			groupBoxRefreshRate.TabIndex = 2;
			groupBoxRefreshRate.TabStop = false;
			groupBoxRefreshRate.Text = StringLookup.DecodeString("ᒻᓎᓏᓛᓎᓜᓑᒉᒻᓊᓝᓎᒣ");
			// 
			// spinTextBoxRefreshRate
			// 
			spinTextBoxRefreshRate.BackColor = System.Drawing.Color.AliceBlue;
			spinTextBoxRefreshRate.Font = new System.Drawing.Font(StringLookup.DecodeString("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒼᓊᓗᓜᒉᒼᓎᓛᓒᓏ"), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			spinTextBoxRefreshRate.ForeColor = System.Drawing.Color.MidnightBlue;
			spinTextBoxRefreshRate.Increment = 5d;
			spinTextBoxRefreshRate.Location = new System.Drawing.Point(80, 24);
			spinTextBoxRefreshRate.LoopValues = false;
			spinTextBoxRefreshRate.Maximum = 360d;
			spinTextBoxRefreshRate.Minimum = 0d;
			spinTextBoxRefreshRate.Name = StringLookup.DecodeString("ᓜᓙᓒᓗᒽᓎᓡᓝᒫᓘᓡᒻᓎᓏᓛᓎᓜᓑᒻᓊᓝᓎ");
			spinTextBoxRefreshRate.Size = new System.Drawing.Size(56, 20);
			spinTextBoxRefreshRate.TabIndex = 2;
			spinTextBoxRefreshRate.Value = 0d;
			spinTextBoxRefreshRate.ValueChanged += new EventHandler(spinTextBoxRefreshRate_ValueChanged);
			// 
			// labelRefreshRate
			// 
			labelRefreshRate.Font = new System.Drawing.Font(StringLookup.DecodeString("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒼᓊᓗᓜᒉᒼᓎᓛᓒᓏ"), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			labelRefreshRate.Location = new System.Drawing.Point(1, 26);
			labelRefreshRate.Name = StringLookup.DecodeString("ᓕᓊᓋᓎᓕᒻᓎᓏᓛᓎᓜᓑᒻᓊᓝᓎ");
			labelRefreshRate.Size = new System.Drawing.Size(80, 16);
			labelRefreshRate.TabIndex = 1;
			labelRefreshRate.Text = StringLookup.DecodeString("ᒏᒻᓎᓏᓛᓎᓜᓑᒉᒻᓊᓝᓎᒣ");
			labelRefreshRate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// comboBoxRefreshRateType
			// 
			comboBoxRefreshRateType.BackColor = System.Drawing.Color.AliceBlue;
			comboBoxRefreshRateType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			comboBoxRefreshRateType.Font = new System.Drawing.Font(StringLookup.DecodeString("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒼᓊᓗᓜᒉᒼᓎᓛᓒᓏ"), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			comboBoxRefreshRateType.ForeColor = System.Drawing.Color.MidnightBlue;
			comboBoxRefreshRateType.Items.AddRange(new object[] {
				StringLookup.DecodeString("ᒷᓘᓗᓎ"),
				StringLookup.DecodeString("ᒭᓊᓜᓑ"),
				StringLookup.DecodeString("ᒭᓊᓜᓑᒭᓘᓝ"),
				StringLookup.DecodeString("ᒭᓊᓜᓑᒭᓘᓝᒭᓘᓝ"),
				StringLookup.DecodeString("ᒭᓘᓝ"),
				StringLookup.DecodeString("ᒼᓘᓕᓒᓍ")});
			comboBoxRefreshRateType.Location = new System.Drawing.Point(200, 24);
			comboBoxRefreshRateType.Name = StringLookup.DecodeString("ᓌᓘᓖᓋᓘᒫᓘᓡᒻᓎᓏᓛᓎᓜᓑᒻᓊᓝᓎᒽᓢᓙᓎ");
			comboBoxRefreshRateType.Size = new System.Drawing.Size(72, 21);
			comboBoxRefreshRateType.TabIndex = 4;
			comboBoxRefreshRateType.SelectedIndexChanged += new EventHandler(comboBoxRefreshRateType_SelectedIndexChanged);
			// 
			// labelRefreshRateType
			// 
			labelRefreshRateType.BackColor = System.Drawing.Color.FromArgb(207, 223, 250);
			labelRefreshRateType.Font = new System.Drawing.Font(StringLookup.DecodeString("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒼᓊᓗᓜᒉᒼᓎᓛᓒᓏ"), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			labelRefreshRateType.ForeColor = System.Drawing.Color.MidnightBlue;
			labelRefreshRateType.Location = new System.Drawing.Point(136, 26);
			labelRefreshRateType.Name = StringLookup.DecodeString("ᓕᓊᓋᓎᓕᒻᓎᓏᓛᓎᓜᓑᒾᓗᓒᓝᒽᓢᓙᓎ");
			labelRefreshRateType.Size = new System.Drawing.Size(64, 16);
			labelRefreshRateType.TabIndex = 3;
			labelRefreshRateType.Text = StringLookup.DecodeString("ᒏᒾᓗᓒᓝᒉᒽᓢᓙᓎᒣ");
			labelRefreshRateType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// groupBoxPeriod
			// 
			groupBoxPeriod.Controls.AddRange(new System.Windows.Forms.Control[] {
				spinTextBoxPeriod,
				labelPeriod,
				comboBoxPeriodType,
				labelPeriodType});
			groupBoxPeriod.Font = new System.Drawing.Font(StringLookup.DecodeString("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒼᓊᓗᓜᒉᒼᓎᓛᓒᓏ"), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			groupBoxPeriod.ForeColor = System.Drawing.Color.MidnightBlue;
			groupBoxPeriod.Location = new System.Drawing.Point(0, 162);
			groupBoxPeriod.Name = StringLookup.DecodeString("ᓐᓛᓘᓞᓙᒫᓘᓡᒹᓎᓛᓒᓘᓍ");
			groupBoxPeriod.ParentBackColor = Color.FromArgb(207, 223, 250);
			groupBoxPeriod.Size = new System.Drawing.Size(280, 51);
			groupBoxPeriod.TabIndex = 3;
			groupBoxPeriod.TabStop = false;
			groupBoxPeriod.Text = StringLookup.DecodeString("ᒬᓊᓕᓌᓞᓕᓊᓝᓒᓘᓗᒉᒹᓎᓛᓒᓘᓍᒣ");
			// 
			// spinTextBoxPeriod
			// 
			spinTextBoxPeriod.BackColor = System.Drawing.Color.AliceBlue;
			spinTextBoxPeriod.Font = new System.Drawing.Font(StringLookup.DecodeString("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒼᓊᓗᓜᒉᒼᓎᓛᓒᓏ"), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			spinTextBoxPeriod.ForeColor = System.Drawing.Color.MidnightBlue;
			spinTextBoxPeriod.Increment = 5d;
			spinTextBoxPeriod.Location = new System.Drawing.Point(80, 24);
			spinTextBoxPeriod.LoopValues = false;
			spinTextBoxPeriod.Maximum = 360d;
			spinTextBoxPeriod.Minimum = 0d;
			spinTextBoxPeriod.Name = StringLookup.DecodeString("ᓜᓙᓒᓗᒽᓎᓡᓝᒫᓘᓡᒹᓎᓛᓒᓘᓍ");
			spinTextBoxPeriod.Size = new System.Drawing.Size(56, 20);
			spinTextBoxPeriod.TabIndex = 1;
			spinTextBoxPeriod.Value = 0d;
			spinTextBoxPeriod.ValueChanged += new EventHandler(spinTextBoxPeriod_ValueChanged);
			// 
			// labelPeriod
			// 
			labelPeriod.Font = new System.Drawing.Font(StringLookup.DecodeString("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒼᓊᓗᓜᒉᒼᓎᓛᓒᓏ"), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			labelPeriod.Location = new System.Drawing.Point(1, 26);
			labelPeriod.Name = StringLookup.DecodeString("ᓕᓊᓋᓎᓕᒞ");
			labelPeriod.Size = new System.Drawing.Size(80, 16);
			labelPeriod.TabIndex = 0;
			labelPeriod.Text = StringLookup.DecodeString("ᒏᒹᓎᓛᓒᓘᓍᒣ");
			labelPeriod.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// comboBoxPeriodType
			// 
			comboBoxPeriodType.BackColor = System.Drawing.Color.AliceBlue;
			comboBoxPeriodType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			comboBoxPeriodType.Font = new System.Drawing.Font(StringLookup.DecodeString("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒼᓊᓗᓜᒉᒼᓎᓛᓒᓏ"), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			comboBoxPeriodType.ForeColor = System.Drawing.Color.MidnightBlue;
			comboBoxPeriodType.Items.AddRange(new object[] {
				StringLookup.DecodeString("ᒷᓘᓗᓎ"),
				StringLookup.DecodeString("ᒭᓊᓜᓑ"),
				StringLookup.DecodeString("ᒭᓊᓜᓑᒭᓘᓝ"),
				StringLookup.DecodeString("ᒭᓊᓜᓑᒭᓘᓝᒭᓘᓝ"),
				StringLookup.DecodeString("ᒭᓘᓝ"),
				StringLookup.DecodeString("ᒼᓘᓕᓒᓍ")});
			comboBoxPeriodType.Location = new System.Drawing.Point(200, 24);
			comboBoxPeriodType.Name = StringLookup.DecodeString("ᓌᓘᓖᓋᓘᒫᓘᓡᒹᓎᓛᓒᓘᓍᒽᓢᓙᓎ");
			comboBoxPeriodType.Size = new System.Drawing.Size(72, 21);
			comboBoxPeriodType.TabIndex = 3;
			comboBoxPeriodType.SelectedIndexChanged += new EventHandler(comboBoxPeriodType_SelectedIndexChanged);
			// 
			// labelPeriodType
			// 
			labelPeriodType.BackColor = System.Drawing.Color.FromArgb(207, 223, 250);
			labelPeriodType.Font = new System.Drawing.Font(StringLookup.DecodeString("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒼᓊᓗᓜᒉᒼᓎᓛᓒᓏ"), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			labelPeriodType.ForeColor = System.Drawing.Color.MidnightBlue;
			labelPeriodType.Location = new System.Drawing.Point(136, 26);
			labelPeriodType.Name = StringLookup.DecodeString("ᓕᓊᓋᓎᓕᒟ");
			labelPeriodType.Size = new System.Drawing.Size(64, 16);
			labelPeriodType.TabIndex = 2;
			labelPeriodType.Text = StringLookup.DecodeString("ᒾᓗᓒᓝᒉᒏᒽᓢᓙᓎᒣ");
			labelPeriodType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// groupBoxLinear
			// 
			groupBoxLinear.Controls.AddRange(new System.Windows.Forms.Control[] {
				spinTextBoxAdder,
				spinTextBoxMultiplier,
				labelMultiplier,
				labelAdder});
			groupBoxLinear.Font = new System.Drawing.Font(StringLookup.DecodeString("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒼᓊᓗᓜᒉᒼᓎᓛᓒᓏ"), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			groupBoxLinear.ForeColor = System.Drawing.Color.MidnightBlue;
			groupBoxLinear.Location = new System.Drawing.Point(0, 218);
			groupBoxLinear.Name = StringLookup.DecodeString("ᓐᓛᓘᓞᓙᒫᓘᓡᒵᓒᓗᓎᓊᓛ");
			groupBoxLinear.ParentBackColor = Color.FromArgb(207, 223, 250);
			groupBoxLinear.Size = new System.Drawing.Size(280, 51);
			groupBoxLinear.TabIndex = 4;
			groupBoxLinear.TabStop = false;
			groupBoxLinear.Text = StringLookup.DecodeString("ᒵᓒᓗᓎᓊᓛᒉᒯᓘᓛᓖᓞᓕᓊᒣ");
			// 
			// spinTextBoxAdder
			// 
			spinTextBoxAdder.BackColor = System.Drawing.Color.AliceBlue;
			spinTextBoxAdder.Font = new System.Drawing.Font(StringLookup.DecodeString("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒼᓊᓗᓜᒉᒼᓎᓛᓒᓏ"), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			spinTextBoxAdder.ForeColor = System.Drawing.Color.MidnightBlue;
			spinTextBoxAdder.Increment = 5d;
			spinTextBoxAdder.Location = new System.Drawing.Point(216, 24);
			spinTextBoxAdder.LoopValues = false;
			spinTextBoxAdder.Maximum = 360d;
			spinTextBoxAdder.Minimum = 0d;
			spinTextBoxAdder.Name = StringLookup.DecodeString("ᓜᓙᓒᓗᒽᓎᓡᓝᒫᓘᓡᒪᓍᓍᓎᓗᓍ");
			spinTextBoxAdder.Size = new System.Drawing.Size(56, 20);
			spinTextBoxAdder.TabIndex = 3;
			spinTextBoxAdder.Value = 0d;
			spinTextBoxAdder.ValueChanged += new EventHandler(spinTextBoxAdder_ValueChanged);
			// 
			// spinTextBoxMultiplier
			// 
			spinTextBoxMultiplier.BackColor = System.Drawing.Color.AliceBlue;
			spinTextBoxMultiplier.Font = new System.Drawing.Font(StringLookup.DecodeString("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒼᓊᓗᓜᒉᒼᓎᓛᓒᓏ"), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			spinTextBoxMultiplier.ForeColor = System.Drawing.Color.MidnightBlue;
			spinTextBoxMultiplier.Increment = 5d;
			spinTextBoxMultiplier.Location = new System.Drawing.Point(80, 24);
			spinTextBoxMultiplier.LoopValues = false;
			spinTextBoxMultiplier.Maximum = 360d;
			spinTextBoxMultiplier.Minimum = 0d;
			spinTextBoxMultiplier.Name = StringLookup.DecodeString("ᓜᓙᓒᓗᒽᓎᓡᓝᒫᓘᓡᒶᓞᓕᓝᓒᓙᓕᓒᓎᓛ");
			spinTextBoxMultiplier.Size = new System.Drawing.Size(56, 20);
			spinTextBoxMultiplier.TabIndex = 1;
			spinTextBoxMultiplier.Value = 0d;
			spinTextBoxMultiplier.ValueChanged += new EventHandler(spinTextBoxMultiplier_ValueChanged);
			// 
			// labelMultiplier
			// 
			labelMultiplier.Font = new System.Drawing.Font(StringLookup.DecodeString("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒼᓊᓗᓜᒉᒼᓎᓛᓒᓏ"), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			labelMultiplier.Location = new System.Drawing.Point(1, 26);
			labelMultiplier.Name = StringLookup.DecodeString("ᓕᓊᓋᓎᓕᒚ");
			labelMultiplier.Size = new System.Drawing.Size(80, 16);
			labelMultiplier.TabIndex = 0;
			labelMultiplier.Text = StringLookup.DecodeString("ᒏᒶᓞᓕᓝᓒᓙᓕᓒᓎᓛᒣ");
			labelMultiplier.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelAdder
			// 
			labelAdder.Font = new System.Drawing.Font(StringLookup.DecodeString("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒼᓊᓗᓜᒉᒼᓎᓛᓒᓏ"), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			labelAdder.Location = new System.Drawing.Point(136, 26);
			labelAdder.Name = StringLookup.DecodeString("ᓕᓊᓋᓎᓕᒛ");
			labelAdder.Size = new System.Drawing.Size(80, 16);
			labelAdder.TabIndex = 2;
			labelAdder.Text = StringLookup.DecodeString("ᒪᒏᓍᓍᓎᓗᓍᒣ");
			labelAdder.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// groupBoxRateOfChange
			// 
			groupBoxRateOfChange.Controls.AddRange(new System.Windows.Forms.Control[] {
				spinTextBoxRateOfChangePeriod,
				labelRateOfChangePeriod,
				comboBoxRateOfChangeType,
				labelRateOfChangeType});
			groupBoxRateOfChange.Font = new System.Drawing.Font(StringLookup.DecodeString("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒼᓊᓗᓜᒉᒼᓎᓛᓒᓏ"), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			groupBoxRateOfChange.ForeColor = System.Drawing.Color.MidnightBlue;
			groupBoxRateOfChange.Location = new System.Drawing.Point(0, 274);
			groupBoxRateOfChange.Name = StringLookup.DecodeString("ᓐᓛᓘᓞᓙᒫᓘᓡᒻᓊᓝᓎᒸᓏᒬᓑᓊᓗᓐᓎ");
			groupBoxRateOfChange.ParentBackColor = Color.FromArgb(207, 223, 250);
			groupBoxRateOfChange.Size = new System.Drawing.Size(280, 51);
			groupBoxRateOfChange.TabIndex = 4;
			groupBoxRateOfChange.TabStop = false;
			groupBoxRateOfChange.Text = StringLookup.DecodeString("ᒻᓊᓝᓎᒉᒸᓏᒉᒬᓑᓊᓗᓐᓎᒣ");
			// 
			// spinTextBoxRateOfChangePeriod
			// 
			spinTextBoxRateOfChangePeriod.BackColor = System.Drawing.Color.AliceBlue;
			spinTextBoxRateOfChangePeriod.Font = new System.Drawing.Font(StringLookup.DecodeString("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒼᓊᓗᓜᒉᒼᓎᓛᓒᓏ"), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			spinTextBoxRateOfChangePeriod.ForeColor = System.Drawing.Color.MidnightBlue;
			spinTextBoxRateOfChangePeriod.Increment = 5d;
			spinTextBoxRateOfChangePeriod.Location = new System.Drawing.Point(80, 24);
			spinTextBoxRateOfChangePeriod.LoopValues = false;
			spinTextBoxRateOfChangePeriod.Maximum = 360d;
			spinTextBoxRateOfChangePeriod.Minimum = 0d;
			spinTextBoxRateOfChangePeriod.Name = StringLookup.DecodeString("ᓜᓙᓒᓗᒽᓎᓡᓝᒫᓘᓡᒻᓊᓝᓎᒸᓏᒬᓑᓊᓗᓐᓎᒹᓎᓛᓒᓘᓍ");
			spinTextBoxRateOfChangePeriod.Size = new System.Drawing.Size(56, 20);
			spinTextBoxRateOfChangePeriod.TabIndex = 1;
			spinTextBoxRateOfChangePeriod.Value = 0d;
			spinTextBoxRateOfChangePeriod.ValueChanged += new EventHandler(spinTextBoxRateOfChangePeriod_ValueChanged);
			// 
			// labelRateOfChangePeriod
			// 
			labelRateOfChangePeriod.Font = new System.Drawing.Font(StringLookup.DecodeString("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒼᓊᓗᓜᒉᒼᓎᓛᓒᓏ"), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			labelRateOfChangePeriod.Location = new System.Drawing.Point(1, 26);
			labelRateOfChangePeriod.Name = StringLookup.DecodeString("ᓕᓊᓋᓎᓕᒜ");
			labelRateOfChangePeriod.Size = new System.Drawing.Size(80, 16);
			labelRateOfChangePeriod.TabIndex = 0;
			labelRateOfChangePeriod.Text = StringLookup.DecodeString("ᒏᒹᓎᓛᓒᓘᓍᒣ");
			labelRateOfChangePeriod.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// comboBoxRateOfChangeType
			// 
			comboBoxRateOfChangeType.BackColor = System.Drawing.Color.AliceBlue;
			comboBoxRateOfChangeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			comboBoxRateOfChangeType.Font = new System.Drawing.Font(StringLookup.DecodeString("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒼᓊᓗᓜᒉᒼᓎᓛᓒᓏ"), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			comboBoxRateOfChangeType.ForeColor = System.Drawing.Color.MidnightBlue;
			comboBoxRateOfChangeType.Items.AddRange(new object[] {
				StringLookup.DecodeString("ᒷᓘᓗᓎ"),
				StringLookup.DecodeString("ᒭᓊᓜᓑ"),
				StringLookup.DecodeString("ᒭᓊᓜᓑᒭᓘᓝ"),
				StringLookup.DecodeString("ᒭᓊᓜᓑᒭᓘᓝᒭᓘᓝ"),
				StringLookup.DecodeString("ᒭᓘᓝ"),
				StringLookup.DecodeString("ᒼᓘᓕᓒᓍ")});
			comboBoxRateOfChangeType.Location = new System.Drawing.Point(200, 24);
			comboBoxRateOfChangeType.Name = StringLookup.DecodeString("ᓌᓘᓖᓋᓘᒫᓘᓡᒻᓊᓝᓎᒸᓏᒬᓑᓊᓗᓐᓎᒾᓗᓒᓝᒽᓢᓙᓎ");
			comboBoxRateOfChangeType.Size = new System.Drawing.Size(72, 21);
			comboBoxRateOfChangeType.TabIndex = 3;
			comboBoxRateOfChangeType.SelectedIndexChanged += new EventHandler(comboBoxRateOfChangeType_SelectedIndexChanged);
			// 
			// labelRateOfChangeType
			// 
			labelRateOfChangeType.BackColor = System.Drawing.Color.FromArgb(207, 223, 250);
			labelRateOfChangeType.Font = new System.Drawing.Font(StringLookup.DecodeString("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒼᓊᓗᓜᒉᒼᓎᓛᓒᓏ"), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			labelRateOfChangeType.ForeColor = System.Drawing.Color.MidnightBlue;
			labelRateOfChangeType.Location = new System.Drawing.Point(136, 26);
			labelRateOfChangeType.Name = StringLookup.DecodeString("ᓕᓊᓋᓎᓕᒝ");
			labelRateOfChangeType.Size = new System.Drawing.Size(64, 16);
			labelRateOfChangeType.TabIndex = 2;
			labelRateOfChangeType.Text = StringLookup.DecodeString("ᒾᓗᓒᓝᒉᒏᒽᓢᓙᓎᒣ");
			labelRateOfChangeType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// listBoxFormulaSelector
			// 
			listBoxFormulaSelector.BackColor = System.Drawing.Color.AliceBlue;
			listBoxFormulaSelector.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			listBoxFormulaSelector.ForeColor = System.Drawing.Color.MidnightBlue;
			listBoxFormulaSelector.Items.AddRange(new object[] {
				StringLookup.DecodeString("ᒪᓟᓎᓛᓊᓐᓎ"),
				StringLookup.DecodeString("ᒶᓒᓗᓒᓖᓞᓖ"),
				StringLookup.DecodeString("ᒶᓊᓡᓒᓖᓞᓖ"),
				StringLookup.DecodeString("ᒵᓒᓗᓎᓊᓛᒉᒯᓘᓛᓖᓞᓕᓊ"),
				StringLookup.DecodeString("ᒻᓊᓝᓎᒉᒸᓏᒉᒬᓑᓊᓗᓐᓎ")});
			listBoxFormulaSelector.Location = new System.Drawing.Point(167, 48);
			listBoxFormulaSelector.Name = StringLookup.DecodeString("ᓕᓒᓜᓝᒫᓘᓡᒯᓘᓛᓖᓞᓕᓊᒼᓎᓕᓎᓌᓝᓘᓛ");
			listBoxFormulaSelector.Size = new System.Drawing.Size(104, 80);
			listBoxFormulaSelector.TabIndex = 1;
			listBoxFormulaSelector.Visible = false;
			listBoxFormulaSelector.KeyDown += new KeyEventHandler(listBoxFormulaSelector_KeyDown);
			listBoxFormulaSelector.MouseDown += new MouseEventHandler(listBoxFormulaSelector_MouseDown);
			// 
			// StepInputValuesCalculated
			// 
			this.BackColor = Color.FromArgb(207, 223, 250);
			this.Controls.AddRange(new Control[] {
				listBoxFormulaSelector,
				groupBoxRefreshRate,
				groupBoxCalculatedValues,
				groupBoxPeriod,
				groupBoxLinear,
				groupBoxRateOfChange});
			this.ForeColor = Color.MidnightBlue;
			this.Name = StringLookup.DecodeString("ᒼᓝᓎᓙᒲᓗᓙᓞᓝᒿᓊᓕᓞᓎᓜᒬᓊᓕᓌᓞᓕᓊᓝᓎᓍ");
			this.Size = new Size(488, 368);
			groupBoxCalculatedValues.ResumeLayout(false);
			groupBoxRefreshRate.ResumeLayout(false);
			groupBoxPeriod.ResumeLayout(false);
			groupBoxLinear.ResumeLayout(false);
			groupBoxRateOfChange.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Sets the gauge control to edit.
		/// </summary>
		/// <param name="gaugeContainer">The gauge control to edit.</param>
		/// <param name="param">Additional parameter.</param>
		/// <param name="mainForm">Reference to the main wizard form.</param>
		public void SetGaugeControl(object gaugeContainer, string param, AlriTorForm mainForm)
		{
			// The wizard form must be stored before loading, because LoadDataFromGauge and every
			// handler read the selection from it.
			wizardForm = mainForm;
			// A direct cast, so passing any object other than a GaugeContainer throws
			// InvalidCastException here.
			gaugeContainerControl = (GaugeContainer)gaugeContainer;

			// Load control values from the gauge
			LoadDataFromGauge();
		}

		/// <summary>
		/// Loads control values from the gauge.
		/// </summary>
		public void LoadDataFromGauge()
		{
			// Stays set for the whole load, so value-changed handlers fired while the controls are
			// being refilled leave the calculated value untouched.
			initializing = true;

			// Check for the selected Input Value
			if(wizardForm.SelectedElements != null && wizardForm.SelectedElements.Count > 0)
			{
				// Enable controls
				this.Enabled = true;

				// The first element of SelectedElements is taken as the selected input value;
				// RequireElementSelection asks the wizard for an InputValue before this step
				// opens.
				InputValue inputValue = wizardForm.SelectedElements[0] as InputValue;
				// If the first selected element is not an InputValue, the step stays enabled but
				// its list and combo boxes keep whatever they held before.
				if(inputValue != null)
				{
					// Fill all numeric fields ranges and increment
					spinTextBoxRefreshRate.Maximum = double.PositiveInfinity;
					// Replaces the designer's 0 to 360 range, which stepped by 5, with an open
					// upper bound stepping by 1, so for example 1000 can be entered.
					spinTextBoxRefreshRate.Minimum = 0;
					spinTextBoxRefreshRate.Increment = 1;

					spinTextBoxPeriod.Maximum = double.PositiveInfinity;
					spinTextBoxPeriod.Minimum = 0;
					spinTextBoxPeriod.Increment = 1;

					spinTextBoxMultiplier.Maximum = double.PositiveInfinity;
					spinTextBoxMultiplier.Minimum = 0;
					spinTextBoxMultiplier.Increment = 1;

					spinTextBoxAdder.Maximum = double.PositiveInfinity;
					spinTextBoxAdder.Minimum = 0;
					spinTextBoxAdder.Increment = 1;

					spinTextBoxRateOfChangePeriod.Maximum = double.PositiveInfinity;
					spinTextBoxRateOfChangePeriod.Minimum = 0;
					spinTextBoxRateOfChangePeriod.Increment = 1;

					// Combo boxes
					comboBoxRefreshRateType.Items.Clear();
					// The handlers cast SelectedIndex straight to the enum, so these names must
					// sit in the order of the enum's values, starting at 0 with no gaps;
					// Enum.GetNames returns them sorted by value.
					string[] names = Enum.GetNames(typeof(PeriodType));
					foreach(string s in names)
						comboBoxRefreshRateType.Items.Add(s);
					comboBoxPeriodType.Items.Clear();
					// The period uses DurationType, while the refresh rate and rate-of-change
					// period both use PeriodType.
					names = Enum.GetNames(typeof(DurationType));
					foreach(string s in names)
						comboBoxPeriodType.Items.Add(s);
					comboBoxRateOfChangeType.Items.Clear();
					names = Enum.GetNames(typeof(PeriodType));
					foreach(string s in names)
						comboBoxRateOfChangeType.Items.Add(s);

					// Fill calculated values list
					listViewCalculatedValues.Items.Clear();
					// List position i always stands for CalculatedValues[i]; the delete, rename
					// and select handlers all rely on this to map a list index back to the
					// collection.
					foreach(CalculatedValue cv in inputValue.CalculatedValues)
					{
						listViewCalculatedValues.Items.Add(cv.Name);
					}
					
					// An empty collection is shown as a single placeholder entry, which
					// UpdateSettingsVisibility and the add handler recognise by its text.
					if(listViewCalculatedValues.Items.Count == 0)
						listViewCalculatedValues.Items.Add(StringLookup.DecodeString("ᒑᓗᓘᓗᓎᒒ"));
					// Selecting the first entry leads to ShowCalculatedValue through the selection
					// handler; for the placeholder, the index check in that handler fails, so
					// nothing is shown.
					listViewCalculatedValues.Items[0].Selected = true;
				}
			}
			else
			{
				// With no selection the whole step is disabled, but the settings groups are still
				// hidden below.
				this.Enabled = false;
			}
			
			// Make inputvalue settings groups visible / invisible, accordinly
			UpdateSettingsVisibility();

			initializing = false;
		}

		/// <summary>
		/// Show calculated value properties
		/// </summary>
		/// <param name="value">Value to show.</param>
		private void ShowCalculatedValue(CalculatedValue value)
		{
			// Stored even when null, and every property handler checks it for null before writing.
			currentCalculatedValue = value;
			if(value != null)
			{
				// Common properties
				spinTextBoxRefreshRate.Value = value.RefreshRate;
				// Index and enum value must agree, which relies on LoadDataFromGauge having
				// refilled this combo box from the enum names.
				comboBoxRefreshRateType.SelectedIndex = (int)value.RefreshRateType;
				spinTextBoxPeriod.Value = value.Period;
				comboBoxPeriodType.SelectedIndex = (int)value.PeriodType;

				// Calculation specific properties
				groupBoxLinear.Visible = false;
				// Both type-specific groups are hidden first, so switching from a linear value to
				// any other type does not leave the linear settings showing.
				groupBoxRateOfChange.Visible = false;
			
				CalculatedValueLinear linear = value as CalculatedValueLinear;
				if(linear != null)
				{
					groupBoxLinear.Visible = true;
					spinTextBoxMultiplier.Value = linear.Multiplier;
					spinTextBoxAdder.Value = linear.Adder;
				}
				CalculatedValueRateOfChange rateOfChange = value as CalculatedValueRateOfChange;
				if(rateOfChange != null)
				{
					groupBoxRateOfChange.Visible = true;
					spinTextBoxRateOfChangePeriod.Value = rateOfChange.RateOfChangePeriod;
					comboBoxRateOfChangeType.SelectedIndex = (int)rateOfChange.RateOfChangePeriodType;
				}
			}
		}

		/// <summary>
		/// Make a settings for InputValue group to be visible / invisible, depending on
		/// the selection in calculated values list
		/// </summary>
		private void UpdateSettingsVisibility()
		{
			// Anable editing buttons, when there is a calculated value
			bool edit = true;
			// Editing is off when nothing is selected or when only the placeholder entry is
			// selected.
			if(listViewCalculatedValues.SelectedItems == null || listViewCalculatedValues.SelectedItems.Count == 0 || listViewCalculatedValues.SelectedItems[0].Text == StringLookup.DecodeString("ᒑᓗᓘᓗᓎᒒ")) // Nothing text
				edit = false;

			buttonDelete.Enabled = edit;
			buttonRename.Enabled = edit;
			
			// Settings group
			groupBoxRefreshRate.Visible = edit;
			groupBoxPeriod.Visible = edit;
			// When editing, the rate-of-change group moves onto the linear group's slot; this
			// method does not show either one, as ShowCalculatedValue decides which becomes
			// visible.
			if(edit)
				groupBoxRateOfChange.Location = groupBoxLinear.Location;
			else
			{
				// Without an editable value, both type-specific groups are hidden along with the
				// common ones.
				groupBoxLinear.Visible = false;
				groupBoxRateOfChange.Visible = false;
			}
		}

		/// <summary>
		/// Releases the gauge control.
		/// </summary>
		public void ReleaseGaugeControl()
		{
			
		}

        #endregion

		#region Calculated value list control methods

		/// <summary>
		/// Begin to edit the current calculated value name
		/// </summary>
		private void buttonRename_Click(object sender, EventArgs e)
		{
			// Check for the selected Input Value
			if(wizardForm.SelectedElements != null && wizardForm.SelectedElements.Count > 0)
			{
				InputValue inputValue = wizardForm.SelectedElements[0] as InputValue;
				if(inputValue != null && listViewCalculatedValues.SelectedItems != null && listViewCalculatedValues.SelectedItems.Count > 0)
				{
					// Starts in-place editing; the new name is written to the collection in
					// listViewCalculatedValues_AfterLabelEdit.
					listViewCalculatedValues.SelectedItems[0].BeginEdit();
				}
			}
		}

		/// <summary>
		/// Show the list with the calculation types
		/// </summary>
		private void buttonAdd_Click(object sender, EventArgs e)
		{
			// Brought to the front because it overlaps the calculated values group; capturing the
			// mouse sends the next click, even one outside the list, to its MouseDown handler,
			// which closes it.
			listBoxFormulaSelector.BringToFront();
			listBoxFormulaSelector.Visible = true;
			listBoxFormulaSelector.Focus();
			listBoxFormulaSelector.Capture = true;
		}

		/// <summary>
		/// Removes the selected calcilated value from the input value
		/// </summary>
		private void buttonDelete_Click(object sender, EventArgs e)
		{
			if(wizardForm.SelectedElements != null && wizardForm.SelectedElements.Count > 0)
			{
				InputValue inputValue = wizardForm.SelectedElements[0] as InputValue;
				// The selected index must also lie inside the collection, so selecting the
				// placeholder entry deletes nothing.
				if(inputValue != null && listViewCalculatedValues.SelectedIndices.Count > 0 && listViewCalculatedValues.SelectedIndices[0] >= 0 && listViewCalculatedValues.SelectedIndices[0] < inputValue.CalculatedValues.Count)
				{
					// Remove the selected item
					inputValue.CalculatedValues.RemoveAt(listViewCalculatedValues.SelectedIndices[0]);

					// Update the list items
					int selIndex = listViewCalculatedValues.SelectedIndices[0];
					// The list item is removed at the same index as the collection entry, so list
					// and collection stay aligned.
					listViewCalculatedValues.Items.RemoveAt(selIndex);

					// After deleting the last value, the placeholder keeps the list from being
					// empty and lets selIndex 0 stay valid.
					if(listViewCalculatedValues.Items.Count == 0)
					{
						listViewCalculatedValues.Items.Add(StringLookup.DecodeString("ᒑᓗᓘᓗᓎᒒ")); // Nothing text
					}

					if(selIndex < 0)
						selIndex = 0;
					// Clamps the selection after removal; for example, deleting index 2 of 3
					// leaves 2 items, so selIndex 2 becomes 1 and the new last item is selected.
					if(selIndex >= listViewCalculatedValues.Items.Count)
						selIndex = listViewCalculatedValues.Items.Count - 1;

					listViewCalculatedValues.Items[selIndex].Selected = true;

					UpdateSettingsVisibility();

					// The group title shows a fixed prefix followed by the text of the item now
					// selected, which may be the placeholder.
					groupBoxCalculatedValues.Text = StringLookup.DecodeString("ᒬᓊᓕᓌᓞᓕᓊᓝᓎᓍᒉᒿᓊᓕᓞᓎᓜᒣᒉ") + listViewCalculatedValues.Items[selIndex].Text;
				}

			}		
		}

		/// <summary>
		/// Renames selected calculated value
		/// </summary>
		private void listViewCalculatedValues_AfterLabelEdit(object sender, LabelEditEventArgs e)
		{
			// Check for the selected Input Value
			if(wizardForm.SelectedElements != null && wizardForm.SelectedElements.Count > 0)
			{
				InputValue inputValue = wizardForm.SelectedElements[0] as InputValue;
				if(inputValue != null && listViewCalculatedValues.SelectedIndices[0] >= 0 
					&& listViewCalculatedValues.SelectedIndices[0] < inputValue.CalculatedValues.Count)
				{
					try
					{
						// Update calculated value name
						if(e.Label != null)
						{
							// e.Label is null when the edit is cancelled, so the name is only
							// changed for a real new label.
							inputValue.CalculatedValues[listViewCalculatedValues.SelectedIndices[0]].Name = e.Label;

							groupBoxCalculatedValues.Text = StringLookup.DecodeString("ᒬᓊᓕᓌᓞᓕᓊᓝᓎᓍᒉᒿᓊᓕᓞᓎᓜᒣᒉ") + e.Label;
						}					
					}
					catch
					{
						// If the Name setter throws, the edit is cancelled so the list keeps the
						// old text, and an error box is shown.
						e.CancelEdit = true;
						MessageBox.Show(
							StringLookup.DecodeString("ᒲᓗᓟᓊᓕᓒᓍᒉᓌᓊᓕᓌᓞᓕᓊᓝᓎᓍᒉᓟᓊᓕᓞᓎᒉᓗᓊᓖᓎᒗ"), 
							StringLookup.DecodeString("ᒭᓞᓗᓍᓊᓜᒉᒰᓊᓞᓐᓎᒉᓏᓘᓛᒉᒗᒷᓎᓝ"), 
							MessageBoxButtons.OK, 
							MessageBoxIcon.Hand);
					}
				}
			}		
		}

		/// <summary>
		/// Show a calculated value properties and the settings for it
		/// </summary>
		private void listViewCalculatedValues_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Check for the selected Input Value
			if(wizardForm.SelectedElements != null && wizardForm.SelectedElements.Count > 0)
			{
				InputValue inputValue = wizardForm.SelectedElements[0] as InputValue;
				if(inputValue != null && listViewCalculatedValues.SelectedIndices.Count > 0 && listViewCalculatedValues.SelectedIndices[0] >= 0 
					&& listViewCalculatedValues.SelectedIndices[0] < inputValue.CalculatedValues.Count)
				{
					// Done only when the index maps into the collection, so selecting the
					// placeholder leaves the title and the shown value unchanged.
					groupBoxCalculatedValues.Text = StringLookup.DecodeString("ᒬᓊᓕᓌᓞᓕᓊᓝᓎᓍᒉᒿᓊᓕᓞᓎᓜᒣᒉ") + listViewCalculatedValues.SelectedItems[0].Text;
					// Makes this value the target for all later property edits before the
					// visibility of the groups is updated.
					ShowCalculatedValue(inputValue.CalculatedValues[listViewCalculatedValues.SelectedIndices[0]]);
					UpdateSettingsVisibility();
				}
			}
		}
		#endregion Calculated value list control methods

		#region Calculation type list control methods

		/// <summary>
		/// Add the selected calculation type when return is been pressed
		/// </summary>
		private void listBoxFormulaSelector_KeyDown(object sender, KeyEventArgs e)
		{
			// Return reuses the mouse handler with a null event, which that handler treats as a
			// press inside the list.
			if(e.KeyCode == Keys.Return)
				listBoxFormulaSelector_MouseDown(sender, null);
		}

		/// <summary>
		/// Call calculated value class constructor, add it to the list and make it configurable
		/// </summary>
		private void listBoxFormulaSelector_MouseDown(object sender, MouseEventArgs e)
		{
			// Check if mouse pressed inside the list
			if((e == null || (
				e.X >= 0 && e.X <= listBoxFormulaSelector.Width
				&& e.Y >= 0 && e.Y <= listBoxFormulaSelector.Height))
				&& listBoxFormulaSelector.SelectedIndex >= 0)
			{
				// Check for the selected Input Value
				if(wizardForm.SelectedElements != null && wizardForm.SelectedElements.Count > 0)
				{
					InputValue inputValue = wizardForm.SelectedElements[0] as InputValue;
					if(inputValue != null)
					{
						// Create new CalculatedValue object
						CalculatedValue cv = null;
						// Chosen by comparing the item text against the same strings used to fill
						// the list in InitializeComponent; any other text throws.
						string calculation = (string)listBoxFormulaSelector.Items[listBoxFormulaSelector.SelectedIndex];
						if(calculation == StringLookup.DecodeString("ᒪᓟᓎᓛᓊᓐᓎ"))
							cv = new CalculatedValueAverage();
						else if(calculation == StringLookup.DecodeString("ᒶᓒᓗᓒᓖᓞᓖ"))
							cv = new CalculatedValueMin();
						else if(calculation == StringLookup.DecodeString("ᒶᓊᓡᓒᓖᓞᓖ"))
							cv = new CalculatedValueMax();
						else if(calculation == StringLookup.DecodeString("ᒵᓒᓗᓎᓊᓛᒉᒯᓘᓛᓖᓞᓕᓊ"))
							cv = new CalculatedValueLinear();
						else if(calculation == StringLookup.DecodeString("ᒻᓊᓝᓎᒉᒸᓏᒉᒬᓑᓊᓗᓐᓎ"))
							cv = new CalculatedValueRateOfChange();
						else
							throw new InvalidOperationException(StringLookup.DecodeString("ᒲᓗᓟᓊᓕᓒᓍᒉᓏᓘᓛᓖᓞᓕᓊᒉᓗᓊᓖᓎᒗ"));

						// Add new value to the list
						inputValue.CalculatedValues.Add(cv);

						// Update the list
						if(listViewCalculatedValues.Items.Count > 0 && listViewCalculatedValues.Items[0].Text == StringLookup.DecodeString("ᒑᓗᓘᓗᓎᒒ")) // Nothing text
							listViewCalculatedValues.Items.RemoveAt(0);
						
						// Added at the end of the list, matching Add on the collection, so the new
						// item's index equals its collection index.
						ListViewItem item = listViewCalculatedValues.Items.Add(cv.Name);
						item.Selected = true;
						item.EnsureVisible();

						UpdateSettingsVisibility();
					}
				}
			}

			// Finish the list usage
			listBoxFormulaSelector.Capture = false;
			// Runs on every path, including a click outside the list or with no type chosen, so
			// the popup always closes and releases the mouse.
			listBoxFormulaSelector.Visible = false;
			listViewCalculatedValues.Focus();
		}
		#endregion Calculation type list control methods

		#region Calculated value properties event handlers

		private void spinTextBoxRefreshRate_ValueChanged(object sender, EventArgs e)
		{
			if(currentCalculatedValue != null && !initializing)
			{
				initializing = true;
				// A value of zero or an empty value is stored as 0 and redisplayed as NaN; the
				// flag blocks the nested ValueChanged that this redisplay raises.
				if(double.IsNaN(spinTextBoxRefreshRate.Value) || spinTextBoxRefreshRate.Value == 0)
				{
					currentCalculatedValue.RefreshRate = 0;
					spinTextBoxRefreshRate.Value = Double.NaN;
				}
				else
					currentCalculatedValue.RefreshRate = spinTextBoxRefreshRate.Value;
				initializing = false;
			}
		}

		private void comboBoxRefreshRateType_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Assumes the combo items follow PeriodType's value order, as loaded in
			// LoadDataFromGauge.
			if(currentCalculatedValue != null && !initializing)
				currentCalculatedValue.RefreshRateType = (PeriodType)comboBoxRefreshRateType.SelectedIndex;
		}

		private void spinTextBoxPeriod_ValueChanged(object sender, EventArgs e)
		{
			if(currentCalculatedValue != null && !initializing)
			{
				initializing = true;
				// Same zero-or-NaN rule as the refresh rate; other values are cut to whole numbers
				// by the cast to long, so for example 2.7 is stored as 2.
				if(double.IsNaN(spinTextBoxPeriod.Value) || spinTextBoxPeriod.Value == 0)
				{
					currentCalculatedValue.Period = 0;
					spinTextBoxPeriod.Value = Double.NaN;
				}
				else
					currentCalculatedValue.Period = (long)spinTextBoxPeriod.Value;
				initializing = false;
			}
		}

		private void comboBoxPeriodType_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(currentCalculatedValue != null && !initializing)
				currentCalculatedValue.PeriodType = (DurationType)comboBoxPeriodType.SelectedIndex;
		}

		private void spinTextBoxMultiplier_ValueChanged(object sender, EventArgs e)
		{
			// The cast assumes the current value is linear, which holds while the linear group is
			// the one shown.
			if(currentCalculatedValue != null && !initializing)
				((CalculatedValueLinear)currentCalculatedValue).Multiplier = spinTextBoxMultiplier.Value;
		}

		private void spinTextBoxAdder_ValueChanged(object sender, EventArgs e)
		{
			if(currentCalculatedValue != null && !initializing)
				((CalculatedValueLinear)currentCalculatedValue).Adder = spinTextBoxAdder.Value;
		}

		private void comboBoxRateOfChangeType_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The cast assumes the current value is a rate-of-change value, the only kind for
			// which this group is shown.
			if(currentCalculatedValue != null && !initializing)
				((CalculatedValueRateOfChange)currentCalculatedValue).RateOfChangePeriodType = (PeriodType)comboBoxRateOfChangeType.SelectedIndex;
		}

		private void spinTextBoxRateOfChangePeriod_ValueChanged(object sender, EventArgs e)
		{
			if(currentCalculatedValue != null && !initializing)
			{
				initializing = true;
				// Same zero-or-NaN rule as the refresh rate, with the period cut to a whole number
				// by the cast to long.
				if(double.IsNaN(spinTextBoxRateOfChangePeriod.Value) || spinTextBoxRateOfChangePeriod.Value == 0)
				{
					((CalculatedValueRateOfChange)currentCalculatedValue).RateOfChangePeriod = 0;
					spinTextBoxRateOfChangePeriod.Value = Double.NaN;
				}
				else
					((CalculatedValueRateOfChange)currentCalculatedValue).RateOfChangePeriod = (long)spinTextBoxRateOfChangePeriod.Value;
				initializing = false;
			}
		}
		#endregion Calculated value properties event handlers

		#region IWizardControl members
		
		/// <summary>
		/// Type of element, which must to be selected before entering this step.
		/// </summary>
		public Type RequireElementSelection
		{
			get
			{
				// The wizard asks for an InputValue before this step opens, and LoadDataFromGauge
				// reads it as the first selected element.
				return typeof(InputValue);
			}
		}

		/// <summary>
		/// Selectable element title string
		/// </summary>
		public string SelectableElementTitle
		{
			get
			{
				return StringLookup.DecodeString("ᒼᓎᓕᓎᓌᓝᓎᓍᒉᒿᓊᓕᓞᓎᒣ");
			}
		}

		/// <summary>
		/// Indicates that element selection must be done by the mouse.
		/// </summary>
		public bool RequireMouseElementSelection
		{
			get
			{
				// The element may be picked without clicking on the gauge.
				return false;
			}
		}
		
		/// <summary>
		/// Step description
		/// </summary>
		public virtual string StepDescription
		{
			get
			{
				return StringLookup.DecodeString("ᒼᓎᓝᒉᓐᓊᓞᓐᓎᒉᓌᓊᓕᓌᓞᓕᓊᓝᓎᓍᒉᓟᓊᓕᓞᓎᓜᒉᓊᓝᓝᓛᓒᓋᓞᓝᓎᓜᒗ");
			}
		}

		/// <summary>
		/// Returns sub step button names.
		/// </summary>
		public string[] SubStepButtonNames
		{
			get
			{
				// These names pair by position with SubStepButtonControlNames, so both arrays must
				// keep the same length and order.
				return new string[]{StringLookup.DecodeString("ᒲᓗᓙᓞᓝᒉᒿᓊᓕᓞᓎᓜ"), StringLookup.DecodeString("ᒯᓘᓛᓖᓞᓕᓊᓜ")};
			}
		}

		/// <summary>
		/// Sub step button controls names.
		/// </summary>
		public string[] SubStepButtonControlNames
		{
			get
			{
				return new string[]{StringLookup.DecodeString("ᒼᓝᓎᓙᒲᓗᓙᓞᓝᒿᓊᓕᓞᓎᓜ"), StringLookup.DecodeString("ᒼᓝᓎᓙᒲᓗᓙᓞᓝᒿᓊᓕᓞᓎᓜᒬᓊᓕᓌᓞᓕᓊᓝᓎᓍ")};
			}
		}
		
		/// <summary>
		/// Index of the sub step buttons (0 - Gauge control; 1 - wizard wrapper control).
		/// </summary>
		public virtual int SubStepButtonIndex
		{
			get
			{
				// Index 1 picks the second entry of the two sub step arrays above as the button
				// for this step.
				return 1;
			}
		}

		/// <summary>
		/// Indicates that gauge control is visible (enabled) in current step.
		/// </summary>
		public bool IsGaugeControlVisible
		{
			get
			{
				// The gauge stays visible next to this step while values are edited.
				return true;
			}
		}
		#endregion		
	}
}
