/*
 * Provides a wizard page that edits numeric indicators on a gauge: their style, sign display,
 * digit and decimal counts, decimal point, parent element, and location and size in percent.
 * SetGaugeControl stores the main form and the container, fills the controls from the first
 * selected indicator through LoadDataFromGauge, and subscribes to the container's mouse events;
 * ReleaseGaugeControl removes those subscriptions. Each control's change handler writes its value
 * to every selected indicator. m_disableDataUpdate is raised whenever controls are filled from the
 * gauge, so those fills are not written back. Dragging on the container moves a single selected
 * indicator and refreshes the position and size boxes.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Dundas.Gauges.WinControl;

namespace Dundas.Gauges.Wizard
{
	public partial class StepNumericIndicators : System.Windows.Forms.UserControl, IWizardControl
	{
		// Buildin control variables 
		private Dundas.Gauges.Wizard.GroupBox3D gbNmrcIndcLocation;
		/// <summary>
		/// Index 0 of this list is always "&lt;None&gt;", and choosing it clears the indicator's
		/// parent; every other entry is a parent name supplied by the indicator's object manager.
		/// </summary>
		private System.Windows.Forms.ComboBox isIdntCmbBoxParent;
		private System.Windows.Forms.Label isIdntLabelParent;
		private Dundas.Gauges.Wizard.GroupBox3D gbNmrcIndcSize;
		/// <summary>
		/// The four position and size boxes hold percent values limited to -300..300 in steps of 1,
		/// as the designer code sets them.
		/// </summary>
		private Dundas.Gauges.Wizard.SpinTextBox isIdntTxtBoxPosY;
		private System.Windows.Forms.Label isIdntLabelPosY;
		private Dundas.Gauges.Wizard.SpinTextBox isIdntTxtBoxHeight;
		private System.Windows.Forms.Label isIdntLabelHeight;
		private Dundas.Gauges.Wizard.SpinTextBox isIdntTxtBoxPosX;
		private System.Windows.Forms.Label isIdntLabelPosX;
		private Dundas.Gauges.Wizard.SpinTextBox isIdntTxtBoxWidth;
		private System.Windows.Forms.Label isIdntLabelWidth;
		private System.Windows.Forms.Label isIdntLabelInfo1;
		private System.Windows.Forms.Label isIdntLabelInfo2;
		private System.Windows.Forms.Label isIdntLabelInfo3;
		private System.Windows.Forms.Label isIdntLabelInfo4;
		private Dundas.Gauges.Wizard.GroupBox3D gbNmrcIndcAppearance;
		/// <summary>
		/// The designer fills this list with placeholder items, but LoadDataFromGauge replaces them
		/// with the ShowSign enum names before any value is selected.
		/// </summary>
		private System.Windows.Forms.ComboBox isIdntCmbBoxShowSign;
		private System.Windows.Forms.CheckBox isIdntChckBoxShowDecPoint;
		/// <summary>
		/// Digits is limited to 1..30 and Decimals to 0..30 by the designer settings, so a zero
		/// digit count cannot be entered here.
		/// </summary>
		private Dundas.Gauges.Wizard.SpinTextBox isIdntTxtBoxDigits;
		private Dundas.Gauges.Wizard.SpinTextBox isIdntTxtBoxDecimals;
		/// <summary>
		/// Like the sign list, this list is rebuilt from the NumericIndicatorStyle enum names, so a
		/// selected index is cast straight to the enum value.
		/// </summary>
		private System.Windows.Forms.ComboBox isIdntCmbBoxStyle;
		/// <summary>
		/// InitializeComponent never assigns this container, so it stays null unless other code
		/// sets it, and Dispose skips it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		// Moving cursor position
		private Point m_moveCursorPosition = Point.Empty;

		// Initial indicator location
		private PointF m_initialLocation = PointF.Empty;

		// Disable data update flag
		private bool m_disableDataUpdate = false;

		// Reference to main form
		private AlriTorForm m_form = null;

		// Reference to gauge container
		private GaugeContainer m_gaugeContainer = null;

		/// <summary>
		/// Default constructor
		/// </summary>
		public StepNumericIndicators()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();			
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed child resources are released only on an explicit Dispose; the base call runs
			// in both cases.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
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
			this.gbNmrcIndcLocation = new Dundas.Gauges.Wizard.GroupBox3D();
			this.isIdntCmbBoxParent = new System.Windows.Forms.ComboBox();
			this.isIdntLabelParent = new System.Windows.Forms.Label();
			this.gbNmrcIndcSize = new Dundas.Gauges.Wizard.GroupBox3D();
			this.isIdntTxtBoxPosY = new Dundas.Gauges.Wizard.SpinTextBox();
			this.isIdntLabelPosY = new System.Windows.Forms.Label();
			this.isIdntTxtBoxHeight = new Dundas.Gauges.Wizard.SpinTextBox();
			this.isIdntLabelHeight = new System.Windows.Forms.Label();
			this.isIdntTxtBoxPosX = new Dundas.Gauges.Wizard.SpinTextBox();
			this.isIdntLabelPosX = new System.Windows.Forms.Label();
			this.isIdntTxtBoxWidth = new Dundas.Gauges.Wizard.SpinTextBox();
			this.isIdntLabelWidth = new System.Windows.Forms.Label();
			this.gbNmrcIndcAppearance = new Dundas.Gauges.Wizard.GroupBox3D();
			this.isIdntCmbBoxShowSign = new System.Windows.Forms.ComboBox();
			this.isIdntLabelInfo2 = new System.Windows.Forms.Label();
			this.isIdntChckBoxShowDecPoint = new System.Windows.Forms.CheckBox();
			this.isIdntTxtBoxDigits = new Dundas.Gauges.Wizard.SpinTextBox();
			this.isIdntLabelInfo3 = new System.Windows.Forms.Label();
			this.isIdntTxtBoxDecimals = new Dundas.Gauges.Wizard.SpinTextBox();
			this.isIdntLabelInfo4 = new System.Windows.Forms.Label();
			this.isIdntCmbBoxStyle = new System.Windows.Forms.ComboBox();
			this.isIdntLabelInfo1 = new System.Windows.Forms.Label();
			this.gbNmrcIndcLocation.SuspendLayout();
			this.gbNmrcIndcSize.SuspendLayout();
			this.gbNmrcIndcAppearance.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbNmrcIndcLocation
			// 
			this.gbNmrcIndcLocation.Controls.Add(this.isIdntCmbBoxParent);
			this.gbNmrcIndcLocation.Controls.Add(this.isIdntLabelParent);
			this.gbNmrcIndcLocation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.gbNmrcIndcLocation.ForeColor = System.Drawing.Color.MidnightBlue;
			this.gbNmrcIndcLocation.Location = new System.Drawing.Point(0, 141);
			this.gbNmrcIndcLocation.Name = "gbNmrcIndcLocation";
			this.gbNmrcIndcLocation.ParentBackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
			this.gbNmrcIndcLocation.Size = new System.Drawing.Size(280, 53);
			this.gbNmrcIndcLocation.TabIndex = 1;
			this.gbNmrcIndcLocation.TabStop = false;
			this.gbNmrcIndcLocation.Text = "Parent";
			// 
			// isIdntCmbBoxParent
			// 
			this.isIdntCmbBoxParent.BackColor = System.Drawing.Color.AliceBlue;
			this.isIdntCmbBoxParent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.isIdntCmbBoxParent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.isIdntCmbBoxParent.ForeColor = System.Drawing.Color.MidnightBlue;
			this.isIdntCmbBoxParent.Items.AddRange(new object[] {
																	"<None>",
																	"Gauges",
																	"Ranges",
																	"Scales",
																	"Needles",
																	"Font"});
			this.isIdntCmbBoxParent.Location = new System.Drawing.Point(80, 24);
			this.isIdntCmbBoxParent.Name = "isIdntCmbBoxParent";
			this.isIdntCmbBoxParent.Size = new System.Drawing.Size(192, 21);
			this.isIdntCmbBoxParent.TabIndex = 1;
			this.isIdntCmbBoxParent.SelectedIndexChanged += new System.EventHandler(this.ComboBoxParent_SelectedIndexChanged);
			// 
			// isIdntLabelParent
			// 
			this.isIdntLabelParent.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
			this.isIdntLabelParent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.isIdntLabelParent.ForeColor = System.Drawing.Color.MidnightBlue;
			this.isIdntLabelParent.Location = new System.Drawing.Point(6, 27);
			this.isIdntLabelParent.Name = "isIdntLabelParent";
			this.isIdntLabelParent.Size = new System.Drawing.Size(71, 16);
			this.isIdntLabelParent.TabIndex = 0;
			this.isIdntLabelParent.Text = "Location:";
			this.isIdntLabelParent.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// gbNmrcIndcSize
			// 
			this.gbNmrcIndcSize.Controls.Add(this.isIdntTxtBoxPosY);
			this.gbNmrcIndcSize.Controls.Add(this.isIdntLabelPosY);
			this.gbNmrcIndcSize.Controls.Add(this.isIdntTxtBoxHeight);
			this.gbNmrcIndcSize.Controls.Add(this.isIdntLabelHeight);
			this.gbNmrcIndcSize.Controls.Add(this.isIdntTxtBoxPosX);
			this.gbNmrcIndcSize.Controls.Add(this.isIdntLabelPosX);
			this.gbNmrcIndcSize.Controls.Add(this.isIdntTxtBoxWidth);
			this.gbNmrcIndcSize.Controls.Add(this.isIdntLabelWidth);
			this.gbNmrcIndcSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.gbNmrcIndcSize.ForeColor = System.Drawing.Color.MidnightBlue;
			this.gbNmrcIndcSize.Location = new System.Drawing.Point(0, 199);
			this.gbNmrcIndcSize.Name = "gbNmrcIndcSize";
			this.gbNmrcIndcSize.ParentBackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
			this.gbNmrcIndcSize.Size = new System.Drawing.Size(280, 76);
			this.gbNmrcIndcSize.TabIndex = 2;
			this.gbNmrcIndcSize.TabStop = false;
			this.gbNmrcIndcSize.Text = "Dimensions (in %):";
			// 
			// isIdntTxtBoxPosY
			// 
			this.isIdntTxtBoxPosY.BackColor = System.Drawing.Color.AliceBlue;
			this.isIdntTxtBoxPosY.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.isIdntTxtBoxPosY.ForeColor = System.Drawing.Color.MidnightBlue;
			this.isIdntTxtBoxPosY.Increment = 1;
			this.isIdntTxtBoxPosY.Location = new System.Drawing.Point(80, 48);
			this.isIdntTxtBoxPosY.LoopValues = false;
			this.isIdntTxtBoxPosY.Maximum = 300;
			this.isIdntTxtBoxPosY.Minimum = -300;
			this.isIdntTxtBoxPosY.Name = "isIdntTxtBoxPosY";
			this.isIdntTxtBoxPosY.Size = new System.Drawing.Size(56, 20);
			this.isIdntTxtBoxPosY.TabIndex = 5;
			this.isIdntTxtBoxPosY.Value = 0;
			this.isIdntTxtBoxPosY.ValueChanged += new System.EventHandler(this.isIdntPositionY_ValueChanged);
			// 
			// isIdntLabelPosY
			// 
			this.isIdntLabelPosY.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.isIdntLabelPosY.Location = new System.Drawing.Point(8, 48);
			this.isIdntLabelPosY.Name = "isIdntLabelPosY";
			this.isIdntLabelPosY.Size = new System.Drawing.Size(64, 16);
			this.isIdntLabelPosY.TabIndex = 4;
			this.isIdntLabelPosY.Text = "Top (Y):";
			this.isIdntLabelPosY.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// isIdntTxtBoxWidth
			// 
			this.isIdntTxtBoxWidth.BackColor = System.Drawing.Color.AliceBlue;
			this.isIdntTxtBoxWidth.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.isIdntTxtBoxWidth.ForeColor = System.Drawing.Color.MidnightBlue;
			this.isIdntTxtBoxWidth.Increment = 1;
			this.isIdntTxtBoxWidth.Location = new System.Drawing.Point(216, 24);
			this.isIdntTxtBoxWidth.LoopValues = false;
			this.isIdntTxtBoxWidth.Maximum = 300;
			this.isIdntTxtBoxWidth.Minimum = -300;
			this.isIdntTxtBoxWidth.Name = "isIdntTxtBoxWidth";
			this.isIdntTxtBoxWidth.Size = new System.Drawing.Size(56, 20);
			this.isIdntTxtBoxWidth.TabIndex = 3;
			this.isIdntTxtBoxWidth.Value = 0;
			this.isIdntTxtBoxWidth.ValueChanged += new System.EventHandler(this.isIdntSizeWidth_ValueChanged);
			// 
			// isIdntLabelWidth
			// 
			this.isIdntLabelWidth.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.isIdntLabelWidth.Location = new System.Drawing.Point(144, 24);
			this.isIdntLabelWidth.Name = "isIdntLabelWidth";
			this.isIdntLabelWidth.Size = new System.Drawing.Size(64, 16);
			this.isIdntLabelWidth.TabIndex = 2;
			this.isIdntLabelWidth.Text = "Width (W):";
			this.isIdntLabelWidth.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// isIdntTxtBoxPosX
			// 
			this.isIdntTxtBoxPosX.BackColor = System.Drawing.Color.AliceBlue;
			this.isIdntTxtBoxPosX.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.isIdntTxtBoxPosX.ForeColor = System.Drawing.Color.MidnightBlue;
			this.isIdntTxtBoxPosX.Increment = 1;
			this.isIdntTxtBoxPosX.Location = new System.Drawing.Point(80, 24);
			this.isIdntTxtBoxPosX.LoopValues = false;
			this.isIdntTxtBoxPosX.Maximum = 300;
			this.isIdntTxtBoxPosX.Minimum = -300;
			this.isIdntTxtBoxPosX.Name = "isIdntTxtBoxPosX";
			this.isIdntTxtBoxPosX.Size = new System.Drawing.Size(56, 20);
			this.isIdntTxtBoxPosX.TabIndex = 1;
			this.isIdntTxtBoxPosX.Value = 0;
			this.isIdntTxtBoxPosX.ValueChanged += new System.EventHandler(this.isIdntPositionX_ValueChanged);
			// 
			// isIdntLabelPosX
			// 
			this.isIdntLabelPosX.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.isIdntLabelPosX.Location = new System.Drawing.Point(8, 24);
			this.isIdntLabelPosX.Name = "isIdntLabelPosX";
			this.isIdntLabelPosX.Size = new System.Drawing.Size(64, 16);
			this.isIdntLabelPosX.TabIndex = 0;
			this.isIdntLabelPosX.Text = "Left (X):";
			this.isIdntLabelPosX.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// isIdntTxtBoxHeight
			// 
			this.isIdntTxtBoxHeight.BackColor = System.Drawing.Color.AliceBlue;
			this.isIdntTxtBoxHeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.isIdntTxtBoxHeight.ForeColor = System.Drawing.Color.MidnightBlue;
			this.isIdntTxtBoxHeight.Increment = 1;
			this.isIdntTxtBoxHeight.Location = new System.Drawing.Point(216, 48);
			this.isIdntTxtBoxHeight.LoopValues = false;
			this.isIdntTxtBoxHeight.Maximum = 300;
			this.isIdntTxtBoxHeight.Minimum = -300;
			this.isIdntTxtBoxHeight.Name = "isIdntTxtBoxHeight";
			this.isIdntTxtBoxHeight.Size = new System.Drawing.Size(56, 20);
			this.isIdntTxtBoxHeight.TabIndex = 7;
			this.isIdntTxtBoxHeight.Value = 0;
			this.isIdntTxtBoxHeight.ValueChanged += new System.EventHandler(this.isIdntSizeHeight_ValueChanged);
			// 
			// isIdntLabelHeight
			// 
			this.isIdntLabelHeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.isIdntLabelHeight.Location = new System.Drawing.Point(144, 48);
			this.isIdntLabelHeight.Name = "isIdntLabelHeight";
			this.isIdntLabelHeight.Size = new System.Drawing.Size(64, 16);
			this.isIdntLabelHeight.TabIndex = 6;
			this.isIdntLabelHeight.Text = "Height (H):";
			this.isIdntLabelHeight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// isIdntLabelInfo1
			// 
			this.isIdntLabelInfo1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
			this.isIdntLabelInfo1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.isIdntLabelInfo1.ForeColor = System.Drawing.Color.MidnightBlue;
			this.isIdntLabelInfo1.Location = new System.Drawing.Point(14, 26);
			this.isIdntLabelInfo1.Name = "isIdntLabelInfo1";
			this.isIdntLabelInfo1.Size = new System.Drawing.Size(64, 16);
			this.isIdntLabelInfo1.TabIndex = 0;
			this.isIdntLabelInfo1.Text = "Style:";
			this.isIdntLabelInfo1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// isIdntLabelInfo2
			// 
			this.isIdntLabelInfo2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
			this.isIdntLabelInfo2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.isIdntLabelInfo2.ForeColor = System.Drawing.Color.MidnightBlue;
			this.isIdntLabelInfo2.Location = new System.Drawing.Point(1, 50);
			this.isIdntLabelInfo2.Name = "isIdntLabelInfo2";
			this.isIdntLabelInfo2.Size = new System.Drawing.Size(80, 16);
			this.isIdntLabelInfo2.TabIndex = 2;
			this.isIdntLabelInfo2.Text = "Show Sign:";
			this.isIdntLabelInfo2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// isIdntLabelInfo3
			// 
			this.isIdntLabelInfo3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.isIdntLabelInfo3.Location = new System.Drawing.Point(8, 74);
			this.isIdntLabelInfo3.Name = "isIdntLabelInfo3";
			this.isIdntLabelInfo3.Size = new System.Drawing.Size(72, 16);
			this.isIdntLabelInfo3.TabIndex = 4;
			this.isIdntLabelInfo3.Text = "Digits Count:";
			this.isIdntLabelInfo3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// gbNmrcIndcAppearance
			// 
			this.gbNmrcIndcAppearance.Controls.Add(this.isIdntCmbBoxShowSign);
			this.gbNmrcIndcAppearance.Controls.Add(this.isIdntLabelInfo2);
			this.gbNmrcIndcAppearance.Controls.Add(this.isIdntChckBoxShowDecPoint);
			this.gbNmrcIndcAppearance.Controls.Add(this.isIdntTxtBoxDigits);
			this.gbNmrcIndcAppearance.Controls.Add(this.isIdntLabelInfo3);
			this.gbNmrcIndcAppearance.Controls.Add(this.isIdntTxtBoxDecimals);
			this.gbNmrcIndcAppearance.Controls.Add(this.isIdntLabelInfo4);
			this.gbNmrcIndcAppearance.Controls.Add(this.isIdntCmbBoxStyle);
			this.gbNmrcIndcAppearance.Controls.Add(this.isIdntLabelInfo1);
			this.gbNmrcIndcAppearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.gbNmrcIndcAppearance.ForeColor = System.Drawing.Color.MidnightBlue;
			this.gbNmrcIndcAppearance.Location = new System.Drawing.Point(0, 8);
			this.gbNmrcIndcAppearance.Name = "gbNmrcIndcAppearance";
			this.gbNmrcIndcAppearance.ParentBackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
			this.gbNmrcIndcAppearance.Size = new System.Drawing.Size(280, 128);
			this.gbNmrcIndcAppearance.TabIndex = 0;
			this.gbNmrcIndcAppearance.TabStop = false;
			this.gbNmrcIndcAppearance.Text = "Appearance";
			// 
			// isIdntCmbBoxShowSign
			// 
			this.isIdntCmbBoxShowSign.BackColor = System.Drawing.Color.AliceBlue;
			this.isIdntCmbBoxShowSign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.isIdntCmbBoxShowSign.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.isIdntCmbBoxShowSign.ForeColor = System.Drawing.Color.MidnightBlue;
			this.isIdntCmbBoxShowSign.Items.AddRange(new object[] {
																	  "<None>",
																	  "Gauges",
																	  "Ranges",
																	  "Scales",
																	  "Needles",
																	  "Font"});
			this.isIdntCmbBoxShowSign.Location = new System.Drawing.Point(80, 48);
			this.isIdntCmbBoxShowSign.Name = "isIdntCmbBoxShowSign";
			this.isIdntCmbBoxShowSign.Size = new System.Drawing.Size(104, 21);
			this.isIdntCmbBoxShowSign.TabIndex = 3;
			this.isIdntCmbBoxShowSign.SelectedIndexChanged += new System.EventHandler(this.ComboBoxShowSign_SelectedIndexChanged);
			// 
			// isIdntChckBoxShowDecPoint
			// 
			this.isIdntChckBoxShowDecPoint.BackColor = System.Drawing.Color.Transparent;
			this.isIdntChckBoxShowDecPoint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.isIdntChckBoxShowDecPoint.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.isIdntChckBoxShowDecPoint.Location = new System.Drawing.Point(80, 102);
			this.isIdntChckBoxShowDecPoint.Name = "isIdntChckBoxShowDecPoint";
			this.isIdntChckBoxShowDecPoint.Size = new System.Drawing.Size(136, 16);
			this.isIdntChckBoxShowDecPoint.TabIndex = 8;
			this.isIdntChckBoxShowDecPoint.Text = "Show Decimal Point";
			this.isIdntChckBoxShowDecPoint.CheckedChanged += new System.EventHandler(this.isIdntShowDecPoint_CheckedChanged);
			// 
			// isIdntTxtBoxDigits
			// 
			this.isIdntTxtBoxDigits.BackColor = System.Drawing.Color.AliceBlue;
			this.isIdntTxtBoxDigits.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.isIdntTxtBoxDigits.ForeColor = System.Drawing.Color.MidnightBlue;
			this.isIdntTxtBoxDigits.Increment = 1;
			this.isIdntTxtBoxDigits.Location = new System.Drawing.Point(80, 72);
			this.isIdntTxtBoxDigits.LoopValues = false;
			this.isIdntTxtBoxDigits.Maximum = 30;
			this.isIdntTxtBoxDigits.Minimum = 1;
			this.isIdntTxtBoxDigits.Name = "isIdntTxtBoxDigits";
			this.isIdntTxtBoxDigits.Size = new System.Drawing.Size(56, 20);
			this.isIdntTxtBoxDigits.TabIndex = 5;
			this.isIdntTxtBoxDigits.Value = 1;
			this.isIdntTxtBoxDigits.ValueChanged += new System.EventHandler(this.isIdntDigits_ValueChanged);
			// 
			// isIdntLabelInfo4
			// 
			this.isIdntLabelInfo4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.isIdntLabelInfo4.Location = new System.Drawing.Point(152, 74);
			this.isIdntLabelInfo4.Name = "isIdntLabelInfo4";
			this.isIdntLabelInfo4.Size = new System.Drawing.Size(64, 16);
			this.isIdntLabelInfo4.TabIndex = 6;
			this.isIdntLabelInfo4.Text = "Decimals:";
			this.isIdntLabelInfo4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// isIdntTxtBoxDecimals
			// 
			this.isIdntTxtBoxDecimals.BackColor = System.Drawing.Color.AliceBlue;
			this.isIdntTxtBoxDecimals.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.isIdntTxtBoxDecimals.ForeColor = System.Drawing.Color.MidnightBlue;
			this.isIdntTxtBoxDecimals.Increment = 1;
			this.isIdntTxtBoxDecimals.Location = new System.Drawing.Point(216, 72);
			this.isIdntTxtBoxDecimals.LoopValues = false;
			this.isIdntTxtBoxDecimals.Maximum = 30;
			this.isIdntTxtBoxDecimals.Minimum = 0;
			this.isIdntTxtBoxDecimals.Name = "isIdntTxtBoxDecimals";
			this.isIdntTxtBoxDecimals.Size = new System.Drawing.Size(56, 20);
			this.isIdntTxtBoxDecimals.TabIndex = 7;
			this.isIdntTxtBoxDecimals.Value = 0;
			this.isIdntTxtBoxDecimals.ValueChanged += new System.EventHandler(this.isIdntDecimals_ValueChanged);
			// 
			// isIdntCmbBoxStyle
			// 
			this.isIdntCmbBoxStyle.BackColor = System.Drawing.Color.AliceBlue;
			this.isIdntCmbBoxStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.isIdntCmbBoxStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.isIdntCmbBoxStyle.ForeColor = System.Drawing.Color.MidnightBlue;
			this.isIdntCmbBoxStyle.Items.AddRange(new object[] {
																   "<None>",
																   "Gauges",
																   "Ranges",
																   "Scales",
																   "Needles",
																   "Font"});
			this.isIdntCmbBoxStyle.Location = new System.Drawing.Point(80, 24);
			this.isIdntCmbBoxStyle.Name = "isIdntCmbBoxStyle";
			this.isIdntCmbBoxStyle.Size = new System.Drawing.Size(104, 21);
			this.isIdntCmbBoxStyle.TabIndex = 1;
			this.isIdntCmbBoxStyle.SelectedIndexChanged += new System.EventHandler(this.ComboBoxStyle_SelectedIndexChanged);
			// 
			// StepNumericIndicators
			// 
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
			this.Controls.Add(this.gbNmrcIndcLocation);
			this.Controls.Add(this.gbNmrcIndcSize);
			this.Controls.Add(this.gbNmrcIndcAppearance);
			this.ForeColor = System.Drawing.Color.MidnightBlue;
			this.Name = "StepNumericIndicators";
			this.Size = new System.Drawing.Size(488, 368);
			this.gbNmrcIndcLocation.ResumeLayout(false);
			this.gbNmrcIndcSize.ResumeLayout(false);
			this.gbNmrcIndcAppearance.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion


		#region IWizardControl implementation

		/// <summary>
		/// Set gauge container control
		/// </summary>
		/// <param name="gaugeContainer">Gauge container object</param>
		/// <param name="param">String parameter</param>
		/// <param name="mainForm">Reference to main form</param>
		public void SetGaugeControl(object gaugeContainer, string param, AlriTorForm mainForm)
		{
			// Set main form reference
			m_form = mainForm;

			// Set gauge container reference
			m_gaugeContainer = (GaugeContainer)gaugeContainer;

			// Load controls data from gauge
			LoadDataFromGauge();
			
			// Attach mouse event handlers to gauge container
			m_gaugeContainer.MouseDown += new MouseEventHandler(GaugeContainer_MouseDown);
			// Handlers added here must later be removed from the same container by
			// ReleaseGaugeControl; a second SetGaugeControl without a release in between
			// subscribes each handler again.
			m_gaugeContainer.MouseUp += new MouseEventHandler(GaugeContainer_MouseUp);
			m_gaugeContainer.MouseMove += new MouseEventHandler(GaugeContainer_MouseMove);
		}

		/// <summary>
		/// Load controls data from gauge
		/// </summary>
		public void LoadDataFromGauge()
		{
			// Prevent changes update
			m_disableDataUpdate = true;
			
			// Controls are filled only from the first selected element; the rest of the selection
			// is written to by the change handlers but never read back.
			if(m_form.SelectedElements != null && m_form.SelectedElements.Count > 0)
			{
				// Element(s) selected
				base.Enabled = true;

				// Get selected numeric indicator object
				NumericIndicator selectedNumericIndicator = m_form.SelectedElements[0] as NumericIndicator;
				// If the first selected element is not a NumericIndicator, the page stays enabled
				// and the controls keep their previous values.
				if(selectedNumericIndicator != null)
				{
					// The index-to-enum casts below hold only while the enum values run 0, 1, 2
					// and so on in declaration order, because Enum.GetNames lists names by value.
					this.isIdntCmbBoxStyle.Items.Clear();
					string[] names = Enum.GetNames( typeof(NumericIndicatorStyle) );
					foreach(string name in names)
						this.isIdntCmbBoxStyle.Items.Add(name);
				
					this.isIdntCmbBoxShowSign.Items.Clear();
					names = Enum.GetNames( typeof(ShowSign) );
					foreach(string name in names)
						this.isIdntCmbBoxShowSign.Items.Add(name);
				
					// Clearing the items also resets SelectedIndex to -1, so the parent list has
					// no selection until one is assigned below.
					this.isIdntCmbBoxParent.Items.Clear();
					this.isIdntCmbBoxParent.Items.Add("<None>");

					// Without Common there is no object manager to ask, so only "<None>" is
					// offered.
					if(selectedNumericIndicator.Common != null)
					{
						// Add the parent items available for the indicator
						ArrayList additionalParents = selectedNumericIndicator.Common.ObjectManager.GetParentItems(selectedNumericIndicator);
						// Each item returned by GetParentItems is cast to string; a non-string
						// item would throw here.
						foreach(string additionalParent in additionalParents)
						{
							this.isIdntCmbBoxParent.Items.Add(additionalParent);
						}
					}
					
					// Select indicator parent
					if(selectedNumericIndicator.Parent.Length == 0 || 
						selectedNumericIndicator.ParentObject == null)
					{
						// Parent not specified - select "<None>" 
						this.isIdntCmbBoxParent.SelectedIndex = 0;
					}
					else
					{
						// Get parent item name of the parent object
						string parentName = selectedNumericIndicator.ParentObject.GetParentItemName();
						
						// Select parent object
						int itemIndex = this.isIdntCmbBoxParent.Items.IndexOf(parentName);
						// When the parent name is not in the list, IndexOf returns -1 and no item
						// is selected. Index 0 ("<None>") is also skipped here, because that case
						// was handled above.
						if(itemIndex > 0)
							this.isIdntCmbBoxParent.SelectedIndex = itemIndex;
					}
				
					// General indicators properties
					this.isIdntCmbBoxStyle.SelectedIndex = (int)selectedNumericIndicator.Style;				
					// For example, a ShowSign value of 1 selects the second enum name in the list.
					this.isIdntCmbBoxShowSign.SelectedIndex = (int)selectedNumericIndicator.ShowSign;

					// Numbers format
					this.isIdntTxtBoxDigits.Value = selectedNumericIndicator.Digits;					
					// These spin boxes have fixed ranges (1..30 and 0..30), so the indicator
					// values are expected to fall inside them.
					this.isIdntTxtBoxDecimals.Value = selectedNumericIndicator.Decimals;					
					this.isIdntChckBoxShowDecPoint.Checked = selectedNumericIndicator.ShowDecimalPoint;					

					// General size and position properties
					this.isIdntTxtBoxPosX.Value = selectedNumericIndicator.Location.X;
					// Location and Size are in percent, matching the "Dimensions (in %)" group,
					// and X/Y/Width/Height map one to one onto the four boxes.
					this.isIdntTxtBoxPosY.Value = selectedNumericIndicator.Location.Y;
					this.isIdntTxtBoxWidth.Value = selectedNumericIndicator.Size.Width;
					this.isIdntTxtBoxHeight.Value = selectedNumericIndicator.Size.Height;
				}
			}
			else
				// No elements selected
				base.Enabled = false;
		
			// Enable data update property
			m_disableDataUpdate = false;
		}
		
		/// <summary>
		/// Release gauge container control
		/// </summary>
		public void ReleaseGaugeControl()
		{
			// Remove mouse event handlers from gauge container
			m_gaugeContainer.MouseDown -= new MouseEventHandler(GaugeContainer_MouseDown);
			// Removal works with freshly created delegates because delegate equality compares
			// target and method. m_gaugeContainer must already be set by SetGaugeControl, or this
			// line throws.
			m_gaugeContainer.MouseUp -= new MouseEventHandler(GaugeContainer_MouseUp);
			m_gaugeContainer.MouseMove -= new MouseEventHandler(GaugeContainer_MouseMove);
		}

		/// <summary>
		/// On selected index changed event handler
		/// </summary>
		/// <param name="sender">Event sender</param>
		/// <param name="e">Event arguments</param>
		private void ComboBoxStyle_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Get selected elements
			if(m_form.SelectedElements != null && !m_disableDataUpdate)
			{
				// The foreach casts each selected element to NumericIndicator, so the selection is
				// expected to hold only numeric indicators.
				foreach(NumericIndicator numericIndicator in m_form.SelectedElements)
					if(numericIndicator != null)
					{
						// The flag is raised around the property write so that any control refresh
						// the write triggers is not pushed back to the indicators.
						m_disableDataUpdate = true;
					
						// Update style
						numericIndicator.Style = (NumericIndicatorStyle)this.isIdntCmbBoxStyle.SelectedIndex;		

						m_disableDataUpdate = false;
					}
			}
		}

		/// <summary>
		/// On selected index changed event handler
		/// </summary>
		/// <param name="sender">Event sender</param>
		/// <param name="e">Event arguments</param>
		private void ComboBoxShowSign_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Get selected elements
			if(m_form.SelectedElements != null && !m_disableDataUpdate)
			{
				// Same pattern as the style handler: the selected index is cast to ShowSign and
				// applied to every selected indicator.
				foreach(NumericIndicator numericIndicator in m_form.SelectedElements)
					if(numericIndicator != null)
					{
						m_disableDataUpdate = true;
					
						// Update show sign
						numericIndicator.ShowSign = (ShowSign)this.isIdntCmbBoxShowSign.SelectedIndex;		

						m_disableDataUpdate = false;
					}
			}
		}

		/// <summary>
		/// On value changed event handler
		/// </summary>
		/// <param name="sender">Event sender</param>
		/// <param name="e">Event arguments</param>
		private void isIdntDigits_ValueChanged(object sender, System.EventArgs e)
		{
			// The guard skips the handler while LoadDataFromGauge or the drag code is filling the
			// boxes.
			if(m_form.SelectedElements != null && !m_disableDataUpdate)
			{
				foreach(NumericIndicator numericIndicator in m_form.SelectedElements)
					if(numericIndicator != null)
					{
						m_disableDataUpdate = true;
						// Update digits
						try
						{
							// The Digits setter may reject the value. The catch shows the message
							// and reloads the controls from the gauge.
							numericIndicator.Digits = (int)this.isIdntTxtBoxDigits.Value;
						}
						catch(Exception ex)
						{
							MessageBox.Show(ex.Message, "Digits of Integer");
							// LoadDataFromGauge resets the spin box from the first selected
							// indicator, and the loop then continues. Later indicators therefore
							// receive that reloaded value instead of the rejected one.
							LoadDataFromGauge();
						}

						// This is reset after LoadDataFromGauge, which has already cleared the
						// flag itself, so the final state is the same either way.
						m_disableDataUpdate = false; 
					}
			}
		}


		/// <summary>
		/// On value changed event handler
		/// </summary>
		/// <param name="sender">Event sender</param>
		/// <param name="e">Event arguments</param>
		private void isIdntDecimals_ValueChanged(object sender, System.EventArgs e)
		{
			if(m_form.SelectedElements != null && !m_disableDataUpdate)
			{
				foreach(NumericIndicator numericIndicator in m_form.SelectedElements)
					if(numericIndicator != null)
					{
						m_disableDataUpdate = true;
					
						// Update decimals
						try
						{
							// Same recovery as for Digits: a rejected Decimals value is reported,
							// and the box is reloaded from the first selected indicator.
							numericIndicator.Decimals = (int)this.isIdntTxtBoxDecimals.Value;
						}
						catch(Exception ex)
						{
							MessageBox.Show(ex.Message, "Digits of Integer");
							LoadDataFromGauge();
						}

						m_disableDataUpdate = false; 
					}
			}			
		}

		/// <summary>
		/// On value changed event handler
		/// </summary>
		/// <param name="sender">Event sender</param>
		/// <param name="e">Event arguments</param>
		private void isIdntShowDecPoint_CheckedChanged(object sender, System.EventArgs e)
		{
			if(m_form.SelectedElements != null && !m_disableDataUpdate)
			{
				foreach(NumericIndicator numericIndicator in m_form.SelectedElements)
					if(numericIndicator != null)
					{
						// The checkbox state is copied as is to every selected indicator.
						m_disableDataUpdate = true;
					
						// Update show decimal point
						numericIndicator.ShowDecimalPoint = this.isIdntChckBoxShowDecPoint.Checked;

						m_disableDataUpdate = false; 
					}
			}			
		}

		/// <summary>
		/// On selected index changed event handler
		/// </summary>
		/// <param name="sender">Event sender</param>
		/// <param name="e">Event arguments</param>
		private void ComboBoxParent_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Index 0 means "<None>" and clears the parent. Any other index passes the selected
			// item's text as the new parent name.
			if(m_form.SelectedElements != null && !m_disableDataUpdate)
			{
				foreach(NumericIndicator numericIndicator in m_form.SelectedElements)
					if(numericIndicator != null)
					{
						m_disableDataUpdate = true;
					
						// Update parent name
						if(this.isIdntCmbBoxParent.SelectedIndex == 0)
						{
							// Remove parent
							numericIndicator.Parent = string.Empty;
						}
						else
						{
							// Trying to assign new parent
							try
							{
								// The Parent setter may throw for a parent it cannot accept; the
								// catch-all shows a fixed message and reloads the controls, which
								// resets the parent selection.
								numericIndicator.Parent = (string)this.isIdntCmbBoxParent.SelectedItem;
							}
							catch
							{
								// Show error message
								MessageBox.Show("Locating point must be placed on third character of the parent scale pin or needle cap, also point must be equal to the center of the gauge.",
									"Digits of Integer", MessageBoxButtons.OK, MessageBoxIcon.Error);
								
								// Update data from gauge
								LoadDataFromGauge();
							}
						}
						
						m_disableDataUpdate = false; 
					}
			}			
		}

		/// <summary>
		/// On value changed event handler
		/// </summary>
		/// <param name="sender">Event sender</param>
		/// <param name="e">Event arguments</param>
		private void isIdntPositionX_ValueChanged(object sender, System.EventArgs e)
		{
			if(m_form.SelectedElements != null && !m_disableDataUpdate)
			{
				foreach(NumericIndicator numericIndicator in m_form.SelectedElements)
					if(numericIndicator != null)
					{
						m_disableDataUpdate = true;
					
						// Update location X
						numericIndicator.Location.X = (float)this.isIdntTxtBoxPosX.Value;			

						m_disableDataUpdate = false; 
					}
			}
		}

		/// <summary>
		/// On value changed event handler
		/// </summary>
		/// <param name="sender">Event sender</param>
		/// <param name="e">Event arguments</param>
		private void isIdntPositionY_ValueChanged(object sender, System.EventArgs e)
		{
			if(m_form.SelectedElements != null && !m_disableDataUpdate)
			{
				foreach(NumericIndicator numericIndicator in m_form.SelectedElements)
					if(numericIndicator != null)
					{
						m_disableDataUpdate = true;
					
						// Update location Y
						numericIndicator.Location.Y = (float)this.isIdntTxtBoxPosY.Value;			

						m_disableDataUpdate = false; 
					}
			}
		}

		/// <summary>
		/// On value changed event handler
		/// </summary>
		/// <param name="sender">Event sender</param>
		/// <param name="e">Event arguments</param>
		private void isIdntSizeWidth_ValueChanged(object sender, System.EventArgs e)
		{
			if(m_form.SelectedElements != null && !m_disableDataUpdate)
			{
				foreach(NumericIndicator numericIndicator in m_form.SelectedElements)
					if(numericIndicator != null)
					{
						m_disableDataUpdate = true;
					
						// Update width
						numericIndicator.Size.Width = (float)this.isIdntTxtBoxWidth.Value;

						m_disableDataUpdate = false; 
					}
			}
		}

		/// <summary>
		/// On value changed event handler
		/// </summary>
		/// <param name="sender">Event sender</param>
		/// <param name="e">Event arguments</param>
		private void isIdntSizeHeight_ValueChanged(object sender, System.EventArgs e)
		{
			if(m_form.SelectedElements != null && !m_disableDataUpdate)
			{
				foreach(NumericIndicator numericIndicator in m_form.SelectedElements)
					if(numericIndicator != null)
					{
						m_disableDataUpdate = true;
					
						// Update height
						numericIndicator.Size.Height = (float)this.isIdntTxtBoxHeight.Value;

						m_disableDataUpdate = false; 
					}
			}
		}

		/// <summary>
		/// Mouse up event handler, restores cursors and stops moving.
		/// </summary>
		/// <param name="sender">Event sender</param>
		/// <param name="e">Mouse event arguments</param>
		void GaugeContainer_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Ending a drag restores the hand cursor on the container and the default cursor on
			// the main form.
			m_gaugeContainer.Cursor = System.Windows.Forms.Cursors.Hand;
			m_form.MouseCursor = System.Windows.Forms.Cursors.Default;
			// Resetting the position to Point.Empty is what MouseMove checks, so dragging stops
			// here. A stored position of (0,0) likewise counts as no drag in progress.
			m_moveCursorPosition = Point.Empty;
		}

		/// <summary>
		/// Mouse move event handler, moves the numeric indicator when mouse cursor is dragged.
		/// </summary>
		/// <param name="sender">Event sender</param>
		/// <param name="e">Mouse event arguments</param>
		void GaugeContainer_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Check if mouse is pressed and there are selected elements
			if(!m_moveCursorPosition.IsEmpty &&
				m_form.SelectedElements != null && 
				m_form.SelectedElements.Count == 1 &&
				m_form.SelectedElements[0] != null)
			{
				// Get selected numeric indicator
				NumericIndicator numericIndicator = (NumericIndicator)m_form.SelectedElements[0];
				
				// Get delta values
				int deltaX = e.X - m_moveCursorPosition.X;
				// The delta is measured from the stored press position, not from the previous
				// move, so each move recomputes the location from m_initialLocation. For example,
				// a press at (100,50) and a cursor now at (112,45) give a delta of (12,-5).
				int deltaY = e.Y - m_moveCursorPosition.Y;

				// Get absolute location
				PointF absLocation = m_gaugeContainer.GetAbsPoint(
					numericIndicator.ParentObject, 
					m_initialLocation
					);

				// Set new location
				absLocation.X += deltaX;
				// The pixel delta is added in absolute coordinates, because Location is relative
				// to the parent object. GetRelPoint then converts the sum back into the
				// indicator's relative space.
				absLocation.Y += deltaY;
				
				// Get relative 
				PointF relLocation = m_gaugeContainer.GetRelPoint(numericIndicator.ParentObject, absLocation);

				// Set new indicator location
				numericIndicator.Location.X = relLocation.X;
				// Dragging needs exactly one selected element, and the cast above throws if that
				// element is not a NumericIndicator.
				numericIndicator.Location.Y = relLocation.Y;

				// Disable data update
				m_disableDataUpdate = true;
						
				// Update numeric indicator controls
				this.isIdntTxtBoxPosX.Value = numericIndicator.Location.X;			
				// The flag was raised before these assignments so that the spin boxes'
				// ValueChanged handlers do not write the same values back to the indicator.
				this.isIdntTxtBoxPosY.Value = numericIndicator.Location.Y;			
				this.isIdntTxtBoxWidth.Value = numericIndicator.Size.Width;			
				// Width and height are refreshed as well, although dragging changes only the
				// location.
				this.isIdntTxtBoxHeight.Value = numericIndicator.Size.Height;			

				// Enable data update
				m_disableDataUpdate = false;
			}
		}

		/// <summary>
		/// Gets type of specially required element for current page
		/// </summary>
		public Type RequireElementSelection
		{
			get
			{
				// Only NumericIndicator elements are accepted as the selection for this page.
				return typeof(NumericIndicator);
			}
		}

		/// <summary>
		/// Gets text which describes selectable element type
		/// </summary>
		public string SelectableElementTitle
		{
			get
			{
				return "Numeric indicator(s)";
			}
		}

		/// <summary>
		/// Gets required mouse selected element
		/// </summary>
		public bool RequireMouseElementSelection
		{
			get
			{
				// Returning true tells the wizard that elements for this page must be selected
				// with the mouse.
				return true;
			}
		}

		/// <summary>
		/// Gets step control description
		/// </summary>
		public virtual string StepDescription
		{
			get
			{
                // The description refers to selection with the Selection Tool, which matches
                // RequireMouseElementSelection returning true.
                return "Please select one or more numeric indicator elements using Selection Tool. Content and formatting of the pin elements could be changed on this page but you may also change any other units properties which are not described below. For example you can click on any element of the gauge using Selection Tool and change element properties using Properties Window on the right.";
			}
		}

		/// <summary>
		/// Sub step button names
		/// </summary>
		public string[] SubStepButtonNames
		{
			get
			{
                // A new array is built on every read, so callers may change it without affecting
                // later reads.
                string[] buttonNames = new string[3];
                buttonNames[0] = "Actual Size";
                buttonNames[1] = "Input/Behavior";
                buttonNames[2] = "Zoom In";

                return buttonNames;
			}
		}

		/// <summary>
		/// Sub step button controls names
		/// </summary>
		public string[] SubStepButtonControlNames
		{
			get
			{
                string[] controlNames = new string[3];
                controlNames[0] = "StepNumericIndicators";
                controlNames[1] = "StepNumericIndicatorsInputBehavior";
                // Both arrays hold three entries, and entry 0 names this class itself.
                controlNames[2] = "isIdntZoomInButton_Click";

                return controlNames;				
			}
		}

		/// <summary>
		/// Sub step index which will be selected by default
		/// </summary>
		public virtual int SubStepButtonIndex
		{
			get
			{
				// Index 0 is the entry whose control name is this class.
				return 0;
			}
		}

		/// <summary>
		/// Specifies if wizard gauge control should be visible all the time on this page.
		/// </summary>
		public bool IsGaugeControlVisible
		{
			get
			{
				// The gauge control stays visible on this page because indicators are selected and
				// dragged directly on it.
				return true;
			}
		}
		#endregion

	}
}
