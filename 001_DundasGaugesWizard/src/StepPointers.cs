/*
 * Edits the pointers currently selected on a gauge as one wizard step. SetGaugeControl stores the
 * shared main form and gauge container, then LoadDataFromGauge copies the first selected pointer
 * into the controls. It first calls LoadPointerData to fill the shape, bar start, scale and
 * placement lists, then LoadPointerStyles to fill the style list and show one option panel. Each
 * change handler then writes its control's value to every selected pointer. The blnSettingValues
 * flag is shared by all of them: while it is set, handlers return without writing, so values
 * loaded from the gauge are not pushed back onto it.
 */
#region Using directives

using System; 
using System.Drawing; 
using System.Windows.Forms; 
using System.ComponentModel;
using System.Drawing.Design;
using System.Reflection;
using Dundas.Gauges.WinControl;
using System.Drawing.Drawing2D;

#endregion

namespace Dundas.Gauges.Wizard
{
	/// <summary>
	/// StepPointers user control.
	/// </summary>
	public class StepPointers : System.Windows.Forms.UserControl,IWizardControl
	{
		#region class constructor

		/// <summary>
		///	Default constructor
		/// </summary>
		public StepPointers()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
		/// <summary>
		///clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Contained components are released only on an explicit dispose; a finalizer call
			// (disposing false) goes straight to the base class.
			if( disposing )
			{
				// InitializeComponent here never creates components, so it stays null and this
				// check skips it.
				if(components != null)
					components.Dispose();
			}
			// The base call runs in both cases and releases the control's own handle and child
			// controls.
			base.Dispose( disposing );
		}
		#endregion

		#region Component Designer generated code
		
		/// <summary>
		/// InitializeComponent.
		/// </summary>
		private void InitializeComponent()
		{
			this.gbxPointer = new Dundas.Gauges.Wizard.GroupBox3D();
			this.pnlThermometerOption = new System.Windows.Forms.Panel();
			this.nudThermometerBulbSize = new SpinTextBox();
			this.lblBulbSize = new System.Windows.Forms.Label();
			this.nudThermometerBulbOffset = new SpinTextBox();
			this.lblBulbOffset = new System.Windows.Forms.Label();
			this.nudWidth = new SpinTextBox();
			this.lblWidth = new System.Windows.Forms.Label();
			this.pnlBarOption = new System.Windows.Forms.Panel();
			this.lblBarStart = new System.Windows.Forms.Label();
			this.cbxBarStart = new System.Windows.Forms.ComboBox();
			this.pnlNeedleOption = new System.Windows.Forms.Panel();
			this.chkCapReflection = new System.Windows.Forms.CheckBox();
			this.nudCapSize = new SpinTextBox();
			this.chkShowCap = new System.Windows.Forms.CheckBox();
			this.lblCapSize = new System.Windows.Forms.Label();
			this.chkShowCapOnTop = new System.Windows.Forms.CheckBox();
			this.cbxStyle = new System.Windows.Forms.ComboBox();
			this.lblStyle = new System.Windows.Forms.Label();
			this.cbxPointerShape = new System.Windows.Forms.ComboBox();
			this.lblPointerShape = new System.Windows.Forms.Label();
			this.pnlMarkerOption = new System.Windows.Forms.Panel();
			this.nudMarkerLength = new SpinTextBox();
			this.lblMarkerLength = new System.Windows.Forms.Label();
			this.nudThickness = new SpinTextBox();
			this.gbxDistanceFromScale = new Dundas.Gauges.Wizard.GroupBox3D();
			this.cbxPlacement = new System.Windows.Forms.ComboBox();
			this.nudDistance = new SpinTextBox();
			this.cbxScaleName = new System.Windows.Forms.ComboBox();
			this.lblPlacement = new System.Windows.Forms.Label();
			this.lblDistance = new System.Windows.Forms.Label();
			this.lblScaleName = new System.Windows.Forms.Label();
			this.gbxPointer.SuspendLayout();
			this.pnlThermometerOption.SuspendLayout();
			this.pnlBarOption.SuspendLayout();
			this.pnlNeedleOption.SuspendLayout();
			this.pnlMarkerOption.SuspendLayout();
			this.gbxDistanceFromScale.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbxPointer
			// 
			this.gbxPointer.Controls.Add(this.pnlThermometerOption);
			this.gbxPointer.Controls.Add(this.nudWidth);
			this.gbxPointer.Controls.Add(this.lblWidth);
			this.gbxPointer.Controls.Add(this.pnlBarOption);
			this.gbxPointer.Controls.Add(this.pnlNeedleOption);
			this.gbxPointer.Controls.Add(this.cbxStyle);
			this.gbxPointer.Controls.Add(this.lblStyle);
			this.gbxPointer.Controls.Add(this.cbxPointerShape);
			this.gbxPointer.Controls.Add(this.lblPointerShape);
			this.gbxPointer.Controls.Add(this.pnlMarkerOption);
			this.gbxPointer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.gbxPointer.ForeColor = System.Drawing.Color.MidnightBlue;
			this.gbxPointer.Location = new System.Drawing.Point(0, 8);
			this.gbxPointer.Name = "gbxPointer";
			this.gbxPointer.ParentBackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
			this.gbxPointer.Size = new System.Drawing.Size(512, 146);
			this.gbxPointer.TabIndex = 0;
			this.gbxPointer.TabStop = false;
			this.gbxPointer.Text = "Pointer Details";
			// 
			// pnlThermometerOption
			// 
			this.pnlThermometerOption.Controls.Add(this.nudThermometerBulbSize);
			this.pnlThermometerOption.Controls.Add(this.lblBulbSize);
			this.pnlThermometerOption.Controls.Add(this.nudThermometerBulbOffset);
			this.pnlThermometerOption.Controls.Add(this.lblBulbOffset);
			this.pnlThermometerOption.Location = new System.Drawing.Point(288, 96);
			this.pnlThermometerOption.Name = "pnlThermometerOption";
			this.pnlThermometerOption.Size = new System.Drawing.Size(200, 44);
			this.pnlThermometerOption.TabIndex = 9;
			// 
			// nudThermometerBulbSize
			// 
			this.nudThermometerBulbSize.BackColor = System.Drawing.Color.AliceBlue;
			this.nudThermometerBulbSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.nudThermometerBulbSize.ForeColor = System.Drawing.Color.MidnightBlue;
			this.nudThermometerBulbSize.Increment = 1;
			this.nudThermometerBulbSize.Location = new System.Drawing.Point(80, 24);
			this.nudThermometerBulbSize.LoopValues = false;
			this.nudThermometerBulbSize.Maximum = 100;
			this.nudThermometerBulbSize.Minimum = 0;
			this.nudThermometerBulbSize.Name = "nudThermometerBulbSize";
			this.nudThermometerBulbSize.Size = new System.Drawing.Size(56, 20);
			this.nudThermometerBulbSize.TabIndex = 6;
			this.nudThermometerBulbSize.Value = 0;
			this.nudThermometerBulbSize.ValueChanged += new System.EventHandler(this.nudThermometerBulbSize_ValueChanged);
			// 
			// lblBulbSize
			// 
			this.lblBulbSize.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
			this.lblBulbSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblBulbSize.ForeColor = System.Drawing.Color.MidnightBlue;
			this.lblBulbSize.Location = new System.Drawing.Point(8, 26);
			this.lblBulbSize.Name = "lblSize";
			this.lblBulbSize.Size = new System.Drawing.Size(72, 16);
			this.lblBulbSize.TabIndex = 5;
			this.lblBulbSize.Text = "Bulb Size: ";
			this.lblBulbSize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// nudThermometerBulbOffset
			// 
			this.nudThermometerBulbOffset.BackColor = System.Drawing.Color.AliceBlue;
			this.nudThermometerBulbOffset.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.nudThermometerBulbOffset.ForeColor = System.Drawing.Color.MidnightBlue;
			this.nudThermometerBulbOffset.Increment = 1;
			this.nudThermometerBulbOffset.Location = new System.Drawing.Point(80, 0);
			this.nudThermometerBulbOffset.LoopValues = false;
			this.nudThermometerBulbOffset.Maximum = 100;
			this.nudThermometerBulbOffset.Minimum = 0;
			this.nudThermometerBulbOffset.Name = "nudThermometerBulbOffset";
			this.nudThermometerBulbOffset.Size = new System.Drawing.Size(56, 20);
			this.nudThermometerBulbOffset.TabIndex = 4;
			this.nudThermometerBulbOffset.Value = 0;
			this.nudThermometerBulbOffset.ValueChanged += new System.EventHandler(this.nudThermometerBulbOffset_ValueChanged);
			// 
			// lblBulbOffset
			// 
			this.lblBulbOffset.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
			this.lblBulbOffset.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblBulbOffset.ForeColor = System.Drawing.Color.MidnightBlue;
			this.lblBulbOffset.Location = new System.Drawing.Point(8, 2);
			this.lblBulbOffset.Name = "lblOffset";
			this.lblBulbOffset.Size = new System.Drawing.Size(72, 16);
			this.lblBulbOffset.TabIndex = 3;
			this.lblBulbOffset.Text = "Bulb Offset: ";
			this.lblBulbOffset.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// nudWidth
			// 
			this.nudWidth.BackColor = System.Drawing.Color.AliceBlue;
			this.nudWidth.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.nudWidth.ForeColor = System.Drawing.Color.MidnightBlue;
			this.nudWidth.Increment = 1;
			this.nudWidth.Location = new System.Drawing.Point(80, 72);
			this.nudWidth.LoopValues = false;
			this.nudWidth.Maximum = 100;
			this.nudWidth.Minimum = 0;
			this.nudWidth.Name = "nudWidth";
			this.nudWidth.Size = new System.Drawing.Size(56, 20);
			this.nudWidth.TabIndex = 5;
			this.nudWidth.Value = 0;
			this.nudWidth.ValueChanged += new System.EventHandler(this.nudWidth_ValueChanged);
			// 
			// lblWidth
			// 
			this.lblWidth.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
			this.lblWidth.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblWidth.ForeColor = System.Drawing.Color.MidnightBlue;
			this.lblWidth.Location = new System.Drawing.Point(18, 74);
			this.lblWidth.Name = "lblWidth";
			this.lblWidth.Size = new System.Drawing.Size(56, 16);
			this.lblWidth.TabIndex = 4;
			this.lblWidth.Text = "Width: ";
			this.lblWidth.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// pnlBarOption
			// 
			this.pnlBarOption.Controls.Add(this.lblBarStart);
			this.pnlBarOption.Controls.Add(this.cbxBarStart);
			this.pnlBarOption.Location = new System.Drawing.Point(1, 153);
			this.pnlBarOption.Name = "pnlBarOption";
			this.pnlBarOption.Size = new System.Drawing.Size(276, 23);
			this.pnlBarOption.TabIndex = 7;
			// 
			// lblBarStart
			// 
			this.lblBarStart.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
			this.lblBarStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblBarStart.ForeColor = System.Drawing.Color.MidnightBlue;
			this.lblBarStart.Location = new System.Drawing.Point(3, 2);
			this.lblBarStart.Name = "lblBarStart";
			this.lblBarStart.Size = new System.Drawing.Size(72, 16);
			this.lblBarStart.TabIndex = 0;
			this.lblBarStart.Text = "Bar Start Type: ";
			this.lblBarStart.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbxBarStart
			// 
			this.cbxBarStart.BackColor = System.Drawing.Color.AliceBlue;
			this.cbxBarStart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxBarStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cbxBarStart.ForeColor = System.Drawing.Color.MidnightBlue;
			this.cbxBarStart.Location = new System.Drawing.Point(79, 0);
			this.cbxBarStart.Name = "cbxBarStart";
			this.cbxBarStart.Size = new System.Drawing.Size(121, 21);
			this.cbxBarStart.TabIndex = 1;
			this.cbxBarStart.SelectedIndexChanged += new System.EventHandler(this.cbxBarStart_SelectedIndexChanged);
			// 
			// pnlNeedleOption
			// 
			this.pnlNeedleOption.Controls.Add(this.chkCapReflection);
			this.pnlNeedleOption.Controls.Add(this.nudCapSize);
			this.pnlNeedleOption.Controls.Add(this.chkShowCap);
			this.pnlNeedleOption.Controls.Add(this.lblCapSize);
			this.pnlNeedleOption.Controls.Add(this.chkShowCapOnTop);
			this.pnlNeedleOption.Location = new System.Drawing.Point(1, 96);
			this.pnlNeedleOption.Name = "pnlNeedleOption";
			this.pnlNeedleOption.Size = new System.Drawing.Size(276, 44);
			this.pnlNeedleOption.TabIndex = 6;
			// 
			// chkCapReflection
			// 
			this.chkCapReflection.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
			this.chkCapReflection.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkCapReflection.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkCapReflection.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.chkCapReflection.Location = new System.Drawing.Point(144, 2);
			this.chkCapReflection.Name = "chkCapReflection";
			this.chkCapReflection.Size = new System.Drawing.Size(120, 16);
			this.chkCapReflection.TabIndex = 3;
			this.chkCapReflection.Text = "Cap Reflection: ";
			this.chkCapReflection.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkCapReflection.CheckedChanged += new System.EventHandler(this.chkCapReflection_CheckedChanged);
			// 
			// nudCapSize
			// 
			this.nudCapSize.BackColor = System.Drawing.Color.AliceBlue;
			this.nudCapSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.nudCapSize.ForeColor = System.Drawing.Color.MidnightBlue;
			this.nudCapSize.Increment = 1;
			this.nudCapSize.Location = new System.Drawing.Point(79, 22);
			this.nudCapSize.LoopValues = false;
			this.nudCapSize.Maximum = 100;
			this.nudCapSize.Minimum = 0;
			this.nudCapSize.Name = "nudCapSize";
			this.nudCapSize.Size = new System.Drawing.Size(56, 20);
			this.nudCapSize.TabIndex = 2;
			this.nudCapSize.Value = 0;
			this.nudCapSize.ValueChanged += new System.EventHandler(this.nudCapSize_ValueChanged);
			// 
			// chkShowCap
			// 
			this.chkShowCap.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkShowCap.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkShowCap.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.chkShowCap.Location = new System.Drawing.Point(0, 2);
			this.chkShowCap.Name = "chkShowCap";
			this.chkShowCap.Size = new System.Drawing.Size(90, 16);
			this.chkShowCap.TabIndex = 0;
			this.chkShowCap.Text = "Show Cap: ";
			this.chkShowCap.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkShowCap.CheckedChanged += new System.EventHandler(this.chkShowCap_CheckedChanged);
			// 
			// lblCapSize
			// 
			this.lblCapSize.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
			this.lblCapSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblCapSize.ForeColor = System.Drawing.Color.MidnightBlue;
			this.lblCapSize.Location = new System.Drawing.Point(6, 24);
			this.lblCapSize.Name = "lblCapSize";
			this.lblCapSize.Size = new System.Drawing.Size(72, 16);
			this.lblCapSize.TabIndex = 1;
			this.lblCapSize.Text = "Cap Size: ";
			this.lblCapSize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// chkShowCapOnTop
			// 
			this.chkShowCapOnTop.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
			this.chkShowCapOnTop.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkShowCapOnTop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkShowCapOnTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.chkShowCapOnTop.Location = new System.Drawing.Point(152, 26);
			this.chkShowCapOnTop.Name = "chkShowCapOnTop";
			this.chkShowCapOnTop.Size = new System.Drawing.Size(112, 16);
			this.chkShowCapOnTop.TabIndex = 4;
			this.chkShowCapOnTop.Text = "Show Cap On Top: ";
			this.chkShowCapOnTop.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkShowCapOnTop.CheckedChanged += new System.EventHandler(this.chkShowCapOnTop_CheckedChanged);
			// 
			// cbxStyle
			// 
			this.cbxStyle.BackColor = System.Drawing.Color.AliceBlue;
			this.cbxStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cbxStyle.ForeColor = System.Drawing.Color.MidnightBlue;
			this.cbxStyle.Location = new System.Drawing.Point(80, 48);
			this.cbxStyle.Name = "cbxStyle";
			this.cbxStyle.Size = new System.Drawing.Size(121, 21);
			this.cbxStyle.TabIndex = 3;
			this.cbxStyle.SelectedIndexChanged += new System.EventHandler(this.cbxStyle_SelectedIndexChanged);
			// 
			// lblStyle
			// 
			this.lblStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
			this.lblStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblStyle.ForeColor = System.Drawing.Color.MidnightBlue;
			this.lblStyle.Location = new System.Drawing.Point(18, 50);
			this.lblStyle.Name = "lblStyle";
			this.lblStyle.Size = new System.Drawing.Size(56, 16);
			this.lblStyle.TabIndex = 2;
			this.lblStyle.Text = "Style:";
			this.lblStyle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbxPointerShape
			// 
			this.cbxPointerShape.BackColor = System.Drawing.Color.AliceBlue;
			this.cbxPointerShape.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxPointerShape.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cbxPointerShape.ForeColor = System.Drawing.Color.MidnightBlue;
			this.cbxPointerShape.Location = new System.Drawing.Point(80, 24);
			this.cbxPointerShape.Name = "cbxPointerShape";
			this.cbxPointerShape.Size = new System.Drawing.Size(121, 21);
			this.cbxPointerShape.TabIndex = 1;
			this.cbxPointerShape.SelectedIndexChanged += new System.EventHandler(this.cbxPointerShape_SelectedIndexChanged);
			// 
			// lblPointerShape
			// 
			this.lblPointerShape.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
			this.lblPointerShape.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblPointerShape.ForeColor = System.Drawing.Color.MidnightBlue;
			this.lblPointerShape.Location = new System.Drawing.Point(25, 27);
			this.lblPointerShape.Name = "lblPointerShape";
			this.lblPointerShape.Size = new System.Drawing.Size(48, 16);
			this.lblPointerShape.TabIndex = 0;
			this.lblPointerShape.Text = "Shape: ";
			this.lblPointerShape.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// pnlMarkerOption
			// 
			this.pnlMarkerOption.Controls.Add(this.nudMarkerLength);
			this.pnlMarkerOption.Controls.Add(this.lblMarkerLength);
			this.pnlMarkerOption.Location = new System.Drawing.Point(8, 176);
			this.pnlMarkerOption.Name = "pnlMarkerOption";
			this.pnlMarkerOption.Size = new System.Drawing.Size(276, 24);
			this.pnlMarkerOption.TabIndex = 8;
			// 
			// nudMarkerLength
			// 
			this.nudMarkerLength.BackColor = System.Drawing.Color.AliceBlue;
			this.nudMarkerLength.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.nudMarkerLength.ForeColor = System.Drawing.Color.MidnightBlue;
			this.nudMarkerLength.Increment = 1;
			this.nudMarkerLength.Location = new System.Drawing.Point(79, 0);
			this.nudMarkerLength.LoopValues = false;
			this.nudMarkerLength.Maximum = 100;
			this.nudMarkerLength.Minimum = 0;
			this.nudMarkerLength.Name = "nudMarkerLength";
			this.nudMarkerLength.Size = new System.Drawing.Size(56, 20);
			this.nudMarkerLength.TabIndex = 1;
			this.nudMarkerLength.Value = 0;
			this.nudMarkerLength.ValueChanged += new System.EventHandler(this.nudMarkerLength_ValueChanged);
			// 
			// lblMarkerLength
			// 
			this.lblMarkerLength.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
			this.lblMarkerLength.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblMarkerLength.ForeColor = System.Drawing.Color.MidnightBlue;
			this.lblMarkerLength.Location = new System.Drawing.Point(-5, 2);
			this.lblMarkerLength.Name = "lblMarkerLength";
			this.lblMarkerLength.Size = new System.Drawing.Size(84, 16);
			this.lblMarkerLength.TabIndex = 0;
			this.lblMarkerLength.Text = "Marker Length: ";
			this.lblMarkerLength.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// nudThickness
			// 
			this.nudThickness.Increment = 10;
			this.nudThickness.LoopValues = false;
			this.nudThickness.Maximum = 100;
			this.nudThickness.Minimum = 0;
			this.nudThickness.Name = "nudThickness";
			this.nudThickness.Size = new System.Drawing.Size(200, 20);
			this.nudThickness.TabIndex = 0;
			this.nudThickness.Value = 0;
			// 
			// gbxDistanceFromScale
			// 
			this.gbxDistanceFromScale.Controls.Add(this.cbxPlacement);
			this.gbxDistanceFromScale.Controls.Add(this.nudDistance);
			this.gbxDistanceFromScale.Controls.Add(this.cbxScaleName);
			this.gbxDistanceFromScale.Controls.Add(this.lblPlacement);
			this.gbxDistanceFromScale.Controls.Add(this.lblDistance);
			this.gbxDistanceFromScale.Controls.Add(this.lblScaleName);
			this.gbxDistanceFromScale.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.gbxDistanceFromScale.ForeColor = System.Drawing.Color.MidnightBlue;
			this.gbxDistanceFromScale.Location = new System.Drawing.Point(0, 159);
			this.gbxDistanceFromScale.Name = "GroupBox1";
			this.gbxDistanceFromScale.ParentBackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
			this.gbxDistanceFromScale.Size = new System.Drawing.Size(280, 101);
			this.gbxDistanceFromScale.TabIndex = 1;
			this.gbxDistanceFromScale.TabStop = false;
			this.gbxDistanceFromScale.Text = "Distance From Scale";
			// 
			// cbxPlacement
			// 
			this.cbxPlacement.BackColor = System.Drawing.Color.AliceBlue;
			this.cbxPlacement.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxPlacement.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cbxPlacement.ForeColor = System.Drawing.Color.MidnightBlue;
			this.cbxPlacement.Location = new System.Drawing.Point(80, 48);
			this.cbxPlacement.Name = "cbxPlacement";
			this.cbxPlacement.Size = new System.Drawing.Size(72, 21);
			this.cbxPlacement.TabIndex = 3;
			this.cbxPlacement.SelectedIndexChanged += new System.EventHandler(this.cbxPlacement_SelectedIndexChanged);
			//
			// nudDistance
			// 
			this.nudDistance.Increment = 1;
			this.nudDistance.Location = new System.Drawing.Point(80, 72);
			this.nudDistance.LoopValues = false;
			this.nudDistance.Maximum = 100;
			this.nudDistance.Minimum = -100;
			this.nudDistance.Name = "nudDistance";
			this.nudDistance.Size = new System.Drawing.Size(72, 20);
			this.nudDistance.TabIndex = 5;
			this.nudDistance.Value = 0;
			this.nudDistance.ValueChanged += new System.EventHandler(this.nudDistance_ValueChanged);
			// 
			// cbxScaleName
			// 
			this.cbxScaleName.BackColor = System.Drawing.Color.AliceBlue;
			this.cbxScaleName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxScaleName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cbxScaleName.ForeColor = System.Drawing.Color.MidnightBlue;
			this.cbxScaleName.Location = new System.Drawing.Point(80, 24);
			this.cbxScaleName.Name = "cbxScaleName";
			this.cbxScaleName.Size = new System.Drawing.Size(121, 21);
			this.cbxScaleName.TabIndex = 1;
			this.cbxScaleName.SelectedIndexChanged += new System.EventHandler(this.cbxScaleName_SelectedIndexChanged);
			// 
			// lblPlacement
			// 
			this.lblPlacement.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
			this.lblPlacement.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblPlacement.ForeColor = System.Drawing.Color.MidnightBlue;
			this.lblPlacement.Location = new System.Drawing.Point(8, 51);
			this.lblPlacement.Name = "lblPlacement";
			this.lblPlacement.Size = new System.Drawing.Size(72, 16);
			this.lblPlacement.TabIndex = 2;
			this.lblPlacement.Text = "Placement: ";
			this.lblPlacement.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblDistance
			// 
			this.lblDistance.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
			this.lblDistance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblDistance.ForeColor = System.Drawing.Color.MidnightBlue;
			this.lblDistance.Location = new System.Drawing.Point(30, 75);
			this.lblDistance.Name = "lblDistance";
			this.lblDistance.Size = new System.Drawing.Size(48, 16);
			this.lblDistance.TabIndex = 4;
			this.lblDistance.Text = "Distance:";
			this.lblDistance.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblScaleName
			// 
			this.lblScaleName.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
			this.lblScaleName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblScaleName.ForeColor = System.Drawing.Color.MidnightBlue;
			this.lblScaleName.Location = new System.Drawing.Point(13, 26);
			this.lblScaleName.Name = "lblScaleName";
			this.lblScaleName.Size = new System.Drawing.Size(64, 16);
			this.lblScaleName.TabIndex = 0;
			this.lblScaleName.Text = "Scale Name: ";
			this.lblScaleName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// StepPointers
			// 
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
			this.Controls.Add(this.gbxPointer);
			this.Controls.Add(this.gbxDistanceFromScale);
			this.ForeColor = System.Drawing.Color.MidnightBlue;
			this.Name = "StepPointers";
			this.Size = new System.Drawing.Size(552, 368);
			this.gbxPointer.ResumeLayout(false);
			this.pnlThermometerOption.ResumeLayout(false);
			this.pnlBarOption.ResumeLayout(false);
			this.pnlNeedleOption.ResumeLayout(false);
			this.pnlMarkerOption.ResumeLayout(false);
			this.gbxDistanceFromScale.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region IWizardControl Members
		
		/// <summary>
		/// Initialize controls, method called once.
		/// </summary>
		/// <param name="gaugeContainer">hCustomizer.</param>
		/// <param name="param">pParam.</param>
		/// <param name="mainForm">mainForm.</param>
		public  void SetGaugeControl(object gaugeContainer, string param, AlriTorForm mainForm)
		{		
			// mainForm must be set before LoadDataFromGauge reads SelectedElements; every change
			// handler also dereferences it, so this method has to run before the user can edit
			// anything.
			this.mainForm = mainForm;
			// The container arrives as object, and the cast throws InvalidCastException if it is
			// anything other than a GaugeContainer.
			this.gaugeControl = (GaugeContainer)gaugeContainer;
			LoadDataFromGauge();
		}
		/// <summary>
		/// Load values form current selected elements to all controls.
		/// </summary>
		public void LoadDataFromGauge()
		{				
			// Flag is set to indicates the set values comes from outside. 
			// The set value actions do not have to affect selected elements.
			this.blnSettingValues = true;
			// Check if any element is selected.
			if (this.mainForm.SelectedElements != null && this.mainForm.SelectedElements.Count > 0)
			{
				// With a null or empty selection the else branch disables the whole step, so no
				// handler can fire against an empty list.
				this.Enabled = true;
				
				// Only the first selected element drives what is shown, even when several are
				// selected. A Knob, or an element that is not a PointerBase, leaves the step
				// enabled but with its controls unloaded.
				PointerBase curPointer = this.mainForm.SelectedElements[0] as PointerBase;
				if ( curPointer != null && !(curPointer is Knob))
				{
					// The lists must be filled before any SelectedIndex below is set, because an
					// index only makes sense against a list that has already been populated.
					this.LoadPointerData(curPointer);
				
					// Set pointer shape.
					if ( curPointer is CircularPointer )
						this.cbxPointerShape.SelectedIndex = (int)((CircularPointer)curPointer).Type;
					else if ( curPointer is LinearPointer )
						this.cbxPointerShape.SelectedIndex = (int)((LinearPointer)curPointer).Type;
				
					// The style list depends on the shape chosen just above, so this call has to
					// come after the shape index is set. The index-from-enum casts assume the enum
					// values run 0, 1, 2 and so on, because Enum.GetNames lists names in value
					// order. For example, an enum value of 1 selects the second name in the list.
					this.LoadPointerStyles(curPointer);
					// The shape is matched by its displayed enum name. Needle is read through
					// CircularPointer and Thermometer through LinearPointer, so each branch relies
					// on the shape name matching the pointer's class.
					if ((string)this.cbxPointerShape.SelectedItem == "Needle")
						this.cbxStyle.SelectedIndex = (int)((CircularPointer)curPointer).NeedleStyle;
					else if ((string)this.cbxPointerShape.SelectedItem == "Bar")
						this.cbxStyle.SelectedIndex = (int)curPointer.GetBarStyle();
					else if ((string)this.cbxPointerShape.SelectedItem == "Marker")
						this.cbxStyle.SelectedIndex = (int)curPointer.MarkerStyle;
					else if ((string)this.cbxPointerShape.SelectedItem == "Thermometer")
						this.cbxStyle.SelectedIndex = (int)((LinearPointer)curPointer).ThermometerStyle;
					// Fill needle option's data.
					if ( curPointer is CircularPointer )
					{
						// This block fills the needle panel. The cap sub-controls are enabled only
						// while Show Cap is checked, and the Cap Size label is greyed to match,
						// the same rule chkShowCap_CheckedChanged applies later.
						this.cbxPlacement.SelectedIndex = (int)((CircularPointer)curPointer).Placement;
						this.chkShowCap.Checked = ((CircularPointer)curPointer).CapVisible;
						this.chkShowCapOnTop.Checked = ((CircularPointer)curPointer).CapOnTop;
						this.chkCapReflection.Checked = ((CircularPointer)curPointer).CapReflection;
						this.nudCapSize.Value = ((CircularPointer)curPointer).CapWidth;
						this.nudCapSize.Enabled = this.chkShowCap.Checked;
						this.chkShowCapOnTop.Enabled = this.chkShowCap.Checked;
						this.chkCapReflection.Enabled = this.chkShowCap.Checked;
						this.lblCapSize.ForeColor = this.chkShowCap.Checked? Color.MidnightBlue : Color.SlateGray;
					}
					else
					{
						// Fill thermometer option's data.
						this.cbxPlacement.SelectedIndex = (int)((LinearPointer)curPointer).Placement;
						// Bulb offset and size exist only on linear pointers, so they are loaded
						// here and not in the circular branch.
						this.nudThermometerBulbOffset.Value = ((LinearPointer)curPointer).ThermometerBulbOffset;
						this.nudThermometerBulbSize.Value = ((LinearPointer)curPointer).ThermometerBulbSize;
					}
					// The remaining values are common to both pointer classes and are loaded
					// whatever the shape.
					this.cbxBarStart.SelectedIndex = (int)curPointer.BarStart;
					this.nudMarkerLength.Value = curPointer.MarkerLength;
					this.nudWidth.Value = curPointer.Width;
					// The scale is chosen by matching its name text against the list filled from
					// the owning gauge's scales.
					this.cbxScaleName.Text = curPointer.ScaleName;
					this.nudDistance.Value = curPointer.DistanceFromScale;
				}
			}
			else
				this.Enabled = false;
			// The flag is cleared only after every control is filled, so the change events raised
			// while loading above did not write to the gauge.
			this.blnSettingValues = false;
		}
		/// <summary>
		/// Load pointer data to show in dialog.
		/// </summary>
		/// <param name="pTheGauge">hPoiner.</param>
		private void LoadPointerData(PointerBase pTheGauge)
		{		
			//
			// Load pointer names into comboBoxShape.
			//
			this.cbxPointerShape.Items.Clear();
			// Circular and linear pointers offer different shape sets, so the shape list is
			// rebuilt from whichever enum matches this pointer. A null argument fails the is test
			// and gets the linear names.
			Type opType = (pTheGauge is CircularPointer)? typeof(CircularPointerType): typeof(LinearPointerType);
			string[]names = Enum.GetNames(opType);
			foreach(string name in names)
				this.cbxPointerShape.Items.Add(name);			
			//
			// Load bar start type into comboBoxBarStart
			//
			this.cbxBarStart.Items.Clear();
			// Each list is cleared before it is filled, so calling this again on a new selection
			// gives no duplicate entries.
			names = Enum.GetNames(typeof(BarStart));
			foreach(string name in names)
				this.cbxBarStart.Items.Add(name);						
			//
			// Load ScaleName
			//
			this.cbxScaleName.Items.Clear();
			// For a null pointer, the scale list is left empty.
			if ( pTheGauge != null )
			{
				if ( pTheGauge is CircularPointer )
				{					
					// Scale names come from the gauge that owns the pointer, so only that gauge's
					// scales can be chosen.
					CircularGauge gauge = ((CircularPointer)pTheGauge).GetGauge();
					foreach(ScaleBase scale in gauge.Scales)
						this.cbxScaleName.Items.Add(scale.Name);
				}
				else if ( pTheGauge is LinearPointer )
				{
					LinearGauge gauge = ((LinearPointer)pTheGauge).GetGauge();
					foreach(ScaleBase scale in gauge.Scales)
						this.cbxScaleName.Items.Add(scale.Name);
				}
			}
			//
			// Load Placement
			//
			this.cbxPlacement.Items.Clear();
			// Placement uses one enum for both pointer classes, so the handler can convert the
			// index straight back to Placement.
			names = Enum.GetNames(typeof(Placement));
			foreach(string name in names)
				this.cbxPlacement.Items.Add(name);
		}

		/// <summary>
		/// Load pointer style type into comboBoxStyle.
		/// </summary>
		/// <param name="pTheGauge">hPointers.</param>
		private void LoadPointerStyles(PointerBase pTheGauge)
		{			
			//
			// Load pointer style into comboBoxStyle.
			//
			this.cbxStyle.Items.Clear();
			// When no shape is selected, the style list is left empty and the option panels keep
			// whatever visibility they had.
			Type opType = null;
			if ( this.cbxPointerShape.SelectedIndex >= 0 )
			{
				bool blnNeedleOptionFlag = false;
				bool blnBarOptionFlag = false;
				bool blnMarkerOptionFlag = false;
				bool blnThermometerOptionFlag = false;
				//
				// Set the option panel of the selected shape visible.
				//
				#region Set up option panel
				if ((string)this.cbxPointerShape.SelectedItem == "Needle")
				{
					// Each shape sets exactly one panel flag and names the enum that supplies its
					// styles.
					blnNeedleOptionFlag = true;
					opType = typeof(NeedleStyle);
				}
				else if ((string)this.cbxPointerShape.SelectedItem == "Bar")
				{
					blnBarOptionFlag = true;
					opType = typeof(BarStyle);
				}
				else if ((string)this.cbxPointerShape.SelectedItem == "Marker")
				{
					blnMarkerOptionFlag = true;
					opType = typeof(MarkerStyle);
				}
				else if ((string)this.cbxPointerShape.SelectedItem == "Thermometer")
				{
					blnThermometerOptionFlag = true;
					opType = typeof(ThermometerStyle);
				}
				else
				{
					// A shape name outside these four stops the load with an exception instead of
					// leaving the style list empty.
					throw new InvalidOperationException("Pointers can only be of type \"bar\", \"needle\", \"marker\" or \"thermometer\".");
				}
				string[] names = Enum.GetNames(opType);
				foreach(string name in names)
					this.cbxStyle.Items.Add(name);							
				
				// The pointer group box is narrowed to the lower group box's width of 280. The
				// designer places the thermometer panel at x 288, and this line together with the
				// moves below keeps it inside that width.
				this.gbxPointer.Width = this.gbxDistanceFromScale.Width;
				// All four option panels are stacked at the needle panel's position (1, 96),
				// instead of the designer spots such as (1, 153) for bar and (8, 176) for marker,
				// so they share one slot.
				this.pnlBarOption.Location = this.pnlNeedleOption.Location;
				this.pnlMarkerOption.Location = this.pnlNeedleOption.Location;
				this.pnlThermometerOption.Location = this.pnlNeedleOption.Location;
				
				// Exactly one panel ends up visible, because only one flag was set above.
				this.pnlNeedleOption.Visible = blnNeedleOptionFlag;
				this.pnlBarOption.Visible = blnBarOptionFlag;
				this.pnlMarkerOption.Visible = blnMarkerOptionFlag;
				this.pnlThermometerOption.Visible = blnThermometerOptionFlag;
				#endregion
			}
		}


		/// <summary>
		/// ReleaseGaugeControl.
		/// </summary>
		public void ReleaseGaugeControl()
		{
		}
		/// <summary>
		/// Set thermometer bulb offset.
		/// Handle nudThermometerBulbOffset.ValueChanged event.
		/// </summary>
		private void nudThermometerBulbOffset_ValueChanged(object sender, System.EventArgs e)
		{
			// Every handler below follows the same pattern. It needs a selection list, returns
			// while values are being loaded, and applies the new value to each selected pointer.
			// The flag is raised around each assignment, so any of this control's handlers reached
			// during the write return without writing.
			if ( this.mainForm.SelectedElements != null )
			{
				if ( this.blnSettingValues == false )
				{
					foreach ( PointerBase curUIElement in this.mainForm.SelectedElements )
					{
						// Circular pointers in a mixed selection are skipped, because bulb
						// settings exist only on linear pointers.
						if ( curUIElement != null && curUIElement is LinearPointer )
						{
							this.blnSettingValues = true;
							((LinearPointer)curUIElement).ThermometerBulbOffset = (float)this.nudThermometerBulbOffset.Value;
							this.blnSettingValues = false;
						}
					}
				}
			}
		}

		/// <summary>
		/// Set thermometer bulb size.
		/// Handle nudThermometerBulbSize.ValueChanged event.
		/// </summary>
		private void nudThermometerBulbSize_ValueChanged(object sender, System.EventArgs e)
		{
			if ( this.mainForm.SelectedElements != null )
			{
				if ( this.blnSettingValues == false )
				{
					foreach ( PointerBase curUIElement in this.mainForm.SelectedElements )
					{
						// As with the bulb offset, only linear pointers receive the bulb size.
						if ( curUIElement != null && curUIElement is LinearPointer )
						{
							this.blnSettingValues = true;
							((LinearPointer)curUIElement).ThermometerBulbSize = (float)this.nudThermometerBulbSize.Value;
							this.blnSettingValues = false;
						}
					}
				}
			}
		}
		/// <summary>
		/// Set pointer shape.
		/// Handle comboBoxShape.SelectedIndexChanged event.
		/// </summary>
		private void cbxPointerShape_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Check if the selection is initialized.
			if ( this.mainForm.SelectedElements != null )
			{
				// When values are loaded from the gauge, the style list and panels are rebuilt by
				// LoadDataFromGauge itself, so this handler does nothing then.
				if ( this.blnSettingValues == false )
				{														
					if ( this.mainForm.SelectedElements.Count > 0 )
					{						
						// The style list is rebuilt for the new shape before any style index is
						// set, because the old list may hold a different number of names.
						this.LoadPointerStyles(this.mainForm.SelectedElements[0] as PointerBase);
						
						// The flag is still clear here, so setting cbxStyle.SelectedIndex below
						// fires cbxStyle_SelectedIndexChanged. That handler writes the first
						// pointer's current style to every selected pointer before their Type
						// changes in the loop further down.
						PointerBase firstPointer = (PointerBase)this.mainForm.SelectedElements[0];
						if ((string)this.cbxPointerShape.SelectedItem == "Needle")
							this.cbxStyle.SelectedIndex = (int)((CircularPointer)firstPointer).NeedleStyle;
						else if ((string)this.cbxPointerShape.SelectedItem == "Bar")
							this.cbxStyle.SelectedIndex = (int)firstPointer.GetBarStyle();
						else if ((string)this.cbxPointerShape.SelectedItem == "Marker")
							this.cbxStyle.SelectedIndex = (int)firstPointer.MarkerStyle;
						else if ((string)this.cbxPointerShape.SelectedItem == "Thermometer")
						{
							// For a thermometer, the placement is forced to index 2 of the
							// Placement names. Because the flag is clear, that change also fires
							// cbxPlacement_SelectedIndexChanged and is written to all selected
							// pointers.
							this.cbxStyle.SelectedIndex = (int)((LinearPointer)firstPointer).ThermometerStyle;
							if ( this.cbxPlacement.SelectedIndex != 2 )
								this.cbxPlacement.SelectedIndex = 2;
						}
					}
								
				
					// The shape index is applied to every selected pointer after the style work
					// above. It is cast to the enum of each pointer's own class, so the same index
					// can mean different shapes in a mixed selection.
					foreach ( PointerBase curUIElement in this.mainForm.SelectedElements )
					{
						if ( curUIElement != null )
						{
							this.blnSettingValues = true;
							if (  curUIElement is CircularPointer )
							{
								((CircularPointer)curUIElement).Type = (CircularPointerType)this.cbxPointerShape.SelectedIndex;
							}
							else if ( curUIElement is LinearPointer )
							{
								((LinearPointer)curUIElement).Type = (LinearPointerType)this.cbxPointerShape.SelectedIndex;
							}
							this.blnSettingValues = false;
						}
					}

				}
			}
		}
		/// <summary>
		/// Set chart element style.
		/// Handle comboBoxStyle.SelectedIndexChanged event.
		/// </summary>
		private void cbxStyle_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Check if the selection is initialized.
			if ( this.mainForm.SelectedElements != null )
			{
				// The combined shape and style decide which property is written. For example, with
				// shape Bar and style index 1, each selected pointer gets
				// SetBarStyle((BarStyle)1).
				if ( this.blnSettingValues == false )
				{					
					foreach ( PointerBase curUIElement in this.mainForm.SelectedElements )
					{
						if ( curUIElement != null )
						{
							// The Needle style is written only to circular pointers. A Thermometer
							// style is written through a LinearPointer cast on every selected
							// pointer.
							this.blnSettingValues = true;
							// Set needle style from combobox's value.
							if ( (string)this.cbxPointerShape.SelectedItem == "Needle" && curUIElement is CircularPointer )
								((CircularPointer)curUIElement).NeedleStyle = (NeedleStyle)this.cbxStyle.SelectedIndex;
							// Set pointer's bar style from combobox's value.
							else if ( (string)this.cbxPointerShape.SelectedItem == "Bar" )
								curUIElement.SetBarStyle((BarStyle)this.cbxStyle.SelectedIndex);
							// Set pointer's marker's style from combobox's value.
							else if ( (string)this.cbxPointerShape.SelectedItem == "Marker" )
								curUIElement.MarkerStyle = (MarkerStyle)this.cbxStyle.SelectedIndex;
							else if ( (string)this.cbxPointerShape.SelectedItem == "Thermometer" )
								((LinearPointer)curUIElement).ThermometerStyle = (ThermometerStyle)this.cbxStyle.SelectedIndex;
							this.blnSettingValues = false;
						}
					}
				}
			}
		}
		/// <summary>
		/// Set chart element cap visible.
		/// Handle checkBoxCapVisible.CheckedChanged event.
		/// </summary>
		private void chkShowCap_CheckedChanged(object sender, System.EventArgs e)
		{
			// Check if the selection is initialized.
			if ( this.mainForm.SelectedElements != null )
			{
				// The cap options apply only to circular pointers, and linear pointers in the
				// selection are left untouched.
				if ( this.blnSettingValues == false )
				{					
					foreach ( PointerBase curUIElement in this.mainForm.SelectedElements )
					{
						// Handle circular pointers only.
						if ( curUIElement != null && curUIElement is CircularPointer )
						{
							this.blnSettingValues = true;							
							((CircularPointer)curUIElement).CapVisible = this.chkShowCap.Checked;
							// The dependent controls are enabled or greyed inside the loop, so
							// they change only when at least one circular pointer is selected.
							// With only linear pointers selected, the checkbox flips but these
							// controls keep their old state.
							this.nudCapSize.Enabled = this.chkShowCap.Checked;
							this.chkShowCapOnTop.Enabled = this.chkShowCap.Checked;
							this.chkCapReflection.Enabled = this.chkShowCap.Checked;
							this.lblCapSize.ForeColor = this.chkShowCap.Checked? Color.MidnightBlue : Color.SlateGray;
							this.blnSettingValues = false;
						}
					}
				}
			}
		}
		/// <summary>
		/// Set chart element cap on top option.
		/// Handle checkBoxShowCapOnTop.CheckedChanged event.
		/// </summary>
		private void chkShowCapOnTop_CheckedChanged(object sender, System.EventArgs e)
		{
			// Check if the selection is initialized.
			if ( this.mainForm.SelectedElements != null )
			{
				// Cap On Top is written only to circular pointers.
				if ( this.blnSettingValues == false )
				{
					foreach ( PointerBase curUIElement in this.mainForm.SelectedElements )
					{
						// Handle circular pointers only.
						if ( curUIElement != null && curUIElement is CircularPointer )
						{
							this.blnSettingValues = true;							
							((CircularPointer)curUIElement).CapOnTop = this.chkShowCapOnTop.Checked;
							this.blnSettingValues = false;
						}
					}
				}
			}
		}
		/// <summary>
		/// Set chart element cap reflection option.
		/// Handle checkBoxCapReflection.CheckedChanged event.
		/// </summary>
		private void chkCapReflection_CheckedChanged(object sender, System.EventArgs e)
		{
			// Check if the selection is initialized.
			if ( this.mainForm.SelectedElements != null )
			{
				// Cap Reflection is written only to circular pointers.
				if ( this.blnSettingValues == false )
				{
					foreach ( PointerBase curUIElement in this.mainForm.SelectedElements )
					{
						// Handle circular pointers only.
						if ( curUIElement != null && curUIElement is CircularPointer )
						{
							this.blnSettingValues = true;							
							((CircularPointer)curUIElement).CapReflection = this.chkCapReflection.Checked;
							this.blnSettingValues = false;
						}
					}
				}
			}
		}
		/// <summary>
		/// Set chart element cap size.
		/// Handle nudCapSize.ValueChanged event.
		/// </summary>
		private void nudCapSize_ValueChanged(object sender, System.EventArgs e)
		{
			// Check if the selection is initialized.
			if ( this.mainForm.SelectedElements != null )
			{
				// The spin value is written as CapWidth, the same property LoadDataFromGauge reads
				// into this control.
				if ( this.blnSettingValues == false )
				{
					foreach ( PointerBase curUIElement in this.mainForm.SelectedElements )
					{
						// Handle circular pointers only.
						if ( curUIElement != null && curUIElement is CircularPointer )
						{
							this.blnSettingValues = true;
							((CircularPointer)curUIElement).CapWidth = (float)this.nudCapSize.Value;
							this.blnSettingValues = false;
						}
					}
				}
			}
		}
		/// <summary>
		/// Set bar start type.
		/// Handle comboBoxBarStart.SelectedIndexChanged event.
		/// </summary>
		private void cbxBarStart_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Check if the selection is initialized.
			if ( this.mainForm.SelectedElements != null )
			{
				// Bar start applies to every pointer class. It converts the list index straight
				// back to the BarStart enum, which relies on the same value-order rule as the
				// loading code.
				if ( this.blnSettingValues == false )
				{
					foreach ( PointerBase curUIElement in this.mainForm.SelectedElements )
					{
						// Handle chart elements.
						if ( curUIElement != null )
						{
							this.blnSettingValues = true;
							curUIElement.BarStart = (BarStart)this.cbxBarStart.SelectedIndex;
							this.blnSettingValues = false;
						}
					}
				}
			}
		}
		/// <summary>
		/// Set Marker's Length.
		/// Handle nudMarkerLength.ValueChanged event.
		/// </summary>
		private void nudMarkerLength_ValueChanged(object sender, System.EventArgs e)
		{
			// Marker length is written to every selected pointer, whatever its current shape.
			if ( this.mainForm.SelectedElements != null )
			{
				if ( this.blnSettingValues == false )
				{
					foreach ( PointerBase curUIElement in this.mainForm.SelectedElements )
					{
						if ( curUIElement != null )
						{
							this.blnSettingValues = true;							
							curUIElement.MarkerLength = (float)this.nudMarkerLength.Value;
							this.blnSettingValues = false;
						}
					}
				}
			}
		}
		/// <summary>
		/// Set pointer width.
		/// Handle nudWidth.ValueChanged event.
		/// </summary>
		private void nudWidth_ValueChanged(object sender, System.EventArgs e)
		{
			// Width is shared by all pointer classes, so no class check is made.
			if ( this.mainForm.SelectedElements != null )
			{
				if ( this.blnSettingValues == false )
				{
					foreach ( PointerBase curUIElement in this.mainForm.SelectedElements )
					{
						if ( curUIElement != null )
						{
							this.blnSettingValues = true;
							curUIElement.Width = (float)this.nudWidth.Value;
							this.blnSettingValues = false;
						}
					}
				}
			}
		}
		/// <summary>
		/// The scale is assigned by its displayed name, so the pointer is linked to the scale whose
		/// Name matches the chosen text.
		/// </summary>
		private void cbxScaleName_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if ( this.mainForm.SelectedElements != null )
			{
				if ( this.blnSettingValues == false )
				{
					foreach ( PointerBase curUIElement in this.mainForm.SelectedElements )
					{
						if ( curUIElement != null )
						{
							this.blnSettingValues = true;
							curUIElement.ScaleName = this.cbxScaleName.Text;
							this.blnSettingValues = false;
						}
					}
				}
			}
		}
		/// <summary>
		/// Placement is written through the concrete class, because each class exposes its own
		/// Placement property.
		/// </summary>
		private void cbxPlacement_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if ( this.mainForm.SelectedElements != null )
			{
				if ( this.blnSettingValues == false )
				{
					foreach ( PointerBase curUIElement in this.mainForm.SelectedElements )
					{
						if ( curUIElement != null )
						{
							this.blnSettingValues = true;
							// Any pointer that is not circular goes through the LinearPointer
							// cast.
							if ( curUIElement is CircularPointer )
							{
								((CircularPointer)curUIElement).Placement = (Placement)this.cbxPlacement.SelectedIndex;
							}
							else
								((LinearPointer)curUIElement).Placement = (Placement)this.cbxPlacement.SelectedIndex;
							this.blnSettingValues = false;
						}
					}
				}
			}
		}
		/// <summary>
		/// Distance may be negative, because the spin box range runs from -100 to 100, unlike the 0
		/// to 100 of the other spin boxes here.
		/// </summary>
		private void nudDistance_ValueChanged(object sender, System.EventArgs e)
		{
			if ( this.mainForm.SelectedElements != null )
			{
				if ( this.blnSettingValues == false )
				{
					foreach ( PointerBase curUIElement in this.mainForm.SelectedElements )
					{
						if ( curUIElement != null )
						{
							this.blnSettingValues = true;
							curUIElement.DistanceFromScale = (float)this.nudDistance.Value;
							this.blnSettingValues = false;
						}
					}
				}
			}
		}
		/// <summary>
		/// Require ceratain selectable element type.
		/// </summary>
		public System.Type RequireElementSelection
		{
			// The main form uses this type to decide which clicked elements count as a selection
			// for this step.
			get
			{
				return typeof(PointerBase);
			}
		}
		/// <summary>
		/// Require ceratain selectable element title.
		/// </summary>
		public string SelectableElementTitle
		{
			// This title names the kind of element the step works on.
			get
			{
				return "Pointer";
			}
		}
		/// <summary>
		/// Can select uiels with mouse.
		/// </summary>
		public bool RequireMouseElementSelection
		{
			// Returning true lets the user pick pointers by clicking on the gauge.
			get
			{
				return true;
			}
		}
		/// <summary>
		/// Wizard step description.
		/// </summary>
		public virtual string StepDescription
		{
			get
			{
				return "Please select a pointer from the gauge and enter its data below. This step will only be accessible if a pointer is selected.";
			}
		}
		/// <summary>
		/// Wizard step sub step buttons tooltips.
		/// </summary>
		public string[]SubStepButtonNames
		{
			get
			{
				// These labels line up by position with SubStepButtonControlNames, so entry i of
				// one describes entry i of the other.
				return new string[]{"Pointer", "Appearance", "Input Behavior"};
			}
		}
		/// <summary>
		/// Wizard step sub step button control names.
		/// </summary>
		public string[]SubStepButtonControlNames
		{
			get
			{
				// The first name is this control itself, matching the index 0 returned by
				// SubStepButtonIndex.
				return new string[]{"StepPointers", "StepPointersAppearance", "StepPointersInputBehavior"};
			}
		}

		/// <summary>
		/// Wizard step sub step button initial selection index.
		/// </summary>
		public virtual int SubStepButtonIndex
		{
			// Index 0 makes this step the initially selected sub-step.
			get
			{
				return 0;
			}
		}
		/// <summary>
		/// This step is gauge control visible.
		/// </summary>
		public bool IsGaugeControlVisible
		{
			// The gauge stays visible while this step is shown, so the user can click pointers on
			// it.
			get
			{
				return true;
			}
		}

		#endregion

		#region Class Memeber Declarations

		/// <summary>
		/// The upper group holds shape, style, width and the stacked option panels; the lower group
		/// holds scale, placement and distance.
		/// </summary>
		private Dundas.Gauges.Wizard.GroupBox3D gbxPointer;
		private System.Windows.Forms.Label lblPointerShape;
		private System.Windows.Forms.Label lblStyle;
		private SpinTextBox nudThickness;
		private SpinTextBox nudCapSize;
		private System.Windows.Forms.CheckBox chkShowCap;
		private System.Windows.Forms.CheckBox chkShowCapOnTop;
		private System.Windows.Forms.ComboBox cbxStyle;
		private System.Windows.Forms.ComboBox cbxPointerShape;
		/// <summary>
		/// Only one of the four option panels is visible at a time, chosen in LoadPointerStyles.
		/// </summary>
		private System.Windows.Forms.Panel pnlNeedleOption;
		private System.Windows.Forms.Panel pnlBarOption;
		private System.Windows.Forms.Panel pnlMarkerOption;
		private System.Windows.Forms.Label lblBarStart;
		private System.Windows.Forms.Label lblMarkerLength;
		private SpinTextBox nudMarkerLength;
		private System.Windows.Forms.ComboBox cbxBarStart;
		private SpinTextBox nudWidth;
		private System.Windows.Forms.Label lblWidth;
		private Dundas.Gauges.Wizard.GroupBox3D gbxDistanceFromScale;
		private System.Windows.Forms.Label lblScaleName;
		private SpinTextBox nudDistance;
		private System.Windows.Forms.Label lblDistance;
		private System.Windows.Forms.Label lblPlacement;
		private System.Windows.Forms.ComboBox cbxPlacement;
		private System.Windows.Forms.ComboBox cbxScaleName;
		/// <summary>
		/// This label is greyed with SlateGray whenever Show Cap is unchecked.
		/// </summary>
		private System.Windows.Forms.Label lblCapSize;
		private System.Windows.Forms.Panel pnlThermometerOption;
		private SpinTextBox nudThermometerBulbOffset;
		private System.Windows.Forms.Label lblBulbOffset;
		private SpinTextBox nudThermometerBulbSize;
		private System.Windows.Forms.Label lblBulbSize;
		/// <summary>
		/// Cap Reflection is enabled only while Show Cap is checked.
		/// </summary>
		private System.Windows.Forms.CheckBox chkCapReflection;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		// Flag indicates Set value affect selected elements or not.
		private bool blnSettingValues = false; 

		// MainForm keeps shared data.
		private AlriTorForm mainForm = null;
		// GaugeControl which shared by all wizard steps
		private GaugeContainer gaugeControl = null; 

		#endregion

	} // End of class StepPointers.
} // End of namesapce Dundas.Gauges.Wizard.
