/*
 * Edits the border, fill, shadow and cap fill of the knobs selected in the wizard. SetGaugeControl
 * stores the main form and container, then LoadDataFromGauge rebuilds the combo lists from enum
 * names and fills the controls from the first selected knob while changingProgramaticaly is
 * raised. Event handlers ignore changes while that flag is set and otherwise write the new value
 * to every selected knob, and color pickers start from the first knob's color. Gradient and hatch
 * choices exclude each other for both knob fill and cap fill. The properties mark this as the
 * third of three knob sub-steps, editing Knob elements picked with the mouse.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dundas.Gauges;
using Dundas.Gauges.WinControl;



namespace Dundas.Gauges.Wizard
{
	/// <summary>
	/// User control which controls and knob elements border, fill and shodow style.
	/// </summary>
	public class StepKnobsAppearance : System.Windows.Forms.UserControl, IWizardControl
	{

		#region Fields


		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.ComboBox comboKnobStyle;
		private Dundas.Gauges.Wizard.GroupBox3D groupBorder;
		private Dundas.Gauges.Wizard.GroupBox3D groupBox3DFill;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label label32;
		/// <summary>
		/// Each "..." button and the black label beside it form a color swatch pair (label15 here;
		/// label18, labelFillKnobEndColor, label31 and labelCapFillEndColor in the fill groups).
		/// The label's BackColor shows the current color, and clicking either one opens the same
		/// picker.
		/// </summary>
		private System.Windows.Forms.Button buttonBorderColor;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.ComboBox comboHatchStyleKnobFill;
		private System.Windows.Forms.ComboBox comboKnobFillGradientStyle;
		private System.Windows.Forms.Button buttonFillKnobEndColor;
		private System.Windows.Forms.Label labelFillKnobEndColor;
		private System.Windows.Forms.Button buttonFillKnobStartColor;
		private System.Windows.Forms.Label label18;
		private SpinTextBox textBorderWidth;
		private SpinTextBox knobFillShadowOffset;
		private System.Windows.Forms.Label labelCapFillEndColor;
		private System.Windows.Forms.Button buttonCapFillStartColor;
		private System.Windows.Forms.Label label31;
		private GroupBox3D groupCapFill;
		private System.Windows.Forms.ComboBox comboCapFillHatchStyle;
		private System.Windows.Forms.ComboBox comboCapFillGradientStyle;
		private System.Windows.Forms.Button buttonCapFillEndColor;

		/// <summary>
		/// Indicates if changes are made programmaticaly, controled in methods that
		/// make changes and in methods executed after actions that are performed by user.
		/// </summary>
		private bool changingProgramaticaly = false;

		/// <summary>
		/// Reference to class that help with moving between panes in Wizard form
		/// also provides the access to common objects that are used between wizard steps.
		/// </summary>
		private AlriTorForm MainForm = null;

		/// <summary>
		/// Reference to main gauge container that is edited in the wizard.
		/// </summary>
		private GaugeContainer gaugeContainer = null;

		private System.ComponentModel.IContainer components;

		#endregion Fields

		public StepKnobsAppearance()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// Base disposal runs on both the disposing and the finalizer path and releases the
			// child controls added in InitializeComponent.
			base.Dispose( disposing );
		}


		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBorder = new GroupBox3D();
			this.label11 = new System.Windows.Forms.Label();
			this.textBorderWidth = new SpinTextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.buttonBorderColor = new System.Windows.Forms.Button();
			this.label15 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.comboKnobStyle = new System.Windows.Forms.ComboBox();
			this.groupBox3DFill = new GroupBox3D();
			this.label14 = new System.Windows.Forms.Label();
			this.comboHatchStyleKnobFill = new System.Windows.Forms.ComboBox();
			this.label13 = new System.Windows.Forms.Label();
			this.comboKnobFillGradientStyle = new System.Windows.Forms.ComboBox();
			this.buttonFillKnobEndColor = new System.Windows.Forms.Button();
			this.labelFillKnobEndColor = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.knobFillShadowOffset = new SpinTextBox();
			this.label21 = new System.Windows.Forms.Label();
			this.buttonFillKnobStartColor = new System.Windows.Forms.Button();
			this.label18 = new System.Windows.Forms.Label();
			this.label25 = new System.Windows.Forms.Label();
			this.groupCapFill = new GroupBox3D();
			this.label27 = new System.Windows.Forms.Label();
			this.comboCapFillHatchStyle = new System.Windows.Forms.ComboBox();
			this.label29 = new System.Windows.Forms.Label();
			this.comboCapFillGradientStyle = new System.Windows.Forms.ComboBox();
			this.buttonCapFillEndColor = new System.Windows.Forms.Button();
			this.labelCapFillEndColor = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			this.buttonCapFillStartColor = new System.Windows.Forms.Button();
			this.label31 = new System.Windows.Forms.Label();
			this.label32 = new System.Windows.Forms.Label();
			this.groupBorder.SuspendLayout();
			this.groupBox3DFill.SuspendLayout();
			this.groupCapFill.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBorder
			// 
			this.groupBorder.Controls.AddRange(new System.Windows.Forms.Control[] {
																					  this.label11,
																					  this.textBorderWidth,
																					  this.label12,
																					  this.buttonBorderColor,
																					  this.label15,
																					  this.label16,
																					  this.comboKnobStyle});
			this.groupBorder.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBorder.ForeColor = System.Drawing.Color.MidnightBlue;
			this.groupBorder.Location = new System.Drawing.Point(0, 8);
			this.groupBorder.Name = "groupBorder";
			this.groupBorder.ParentBackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
			this.groupBorder.Size = new System.Drawing.Size(280, 75);
			this.groupBorder.TabIndex = 0;
			this.groupBorder.TabStop = false;
			this.groupBorder.Text = "Border";
			// 
			// label11
			// 
			this.label11.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
			this.label11.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label11.ForeColor = System.Drawing.Color.MidnightBlue;
			this.label11.Location = new System.Drawing.Point(8, 24);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(72, 16);
			this.label11.TabIndex = 0;
			this.label11.Text = "Pointer style:";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBorderWidth
			// 
			this.textBorderWidth.BackColor = System.Drawing.Color.AliceBlue;
			this.textBorderWidth.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.textBorderWidth.ForeColor = System.Drawing.Color.MidnightBlue;
			this.textBorderWidth.Increment = 1;
			this.textBorderWidth.Location = new System.Drawing.Point(80, 48);
			this.textBorderWidth.LoopValues = false;
			this.textBorderWidth.Maximum = 30;
			this.textBorderWidth.Minimum = 0;
			this.textBorderWidth.Name = "textBorderWidth";
			this.textBorderWidth.Size = new System.Drawing.Size(56, 20);
			this.textBorderWidth.TabIndex = 6;
			this.textBorderWidth.Value = 0;
			this.textBorderWidth.ValueChanged += new System.EventHandler(this.OnBorderWidthValueChanged);
			// 
			// label12
			// 
			this.label12.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label12.Location = new System.Drawing.Point(13, 48);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(64, 16);
			this.label12.TabIndex = 5;
			this.label12.Text = "Width:";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// buttonBorderColor
			// 
			this.buttonBorderColor.BackColor = System.Drawing.SystemColors.Control;
			this.buttonBorderColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonBorderColor.ForeColor = System.Drawing.Color.MidnightBlue;
			this.buttonBorderColor.Location = new System.Drawing.Point(248, 24);
			this.buttonBorderColor.Name = "buttonBorderColor";
			this.buttonBorderColor.Size = new System.Drawing.Size(24, 19);
			this.buttonBorderColor.TabIndex = 4;
			this.buttonBorderColor.Text = "...";
			this.buttonBorderColor.Click += new System.EventHandler(this.buttonBorderColor_Click);
			// 
			// label15
			// 
			this.label15.BackColor = System.Drawing.Color.Black;
			this.label15.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label15.ForeColor = System.Drawing.Color.MidnightBlue;
			this.label15.Location = new System.Drawing.Point(216, 24);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(32, 19);
			this.label15.TabIndex = 3;
			this.label15.Click += new System.EventHandler(this.label15_Click);
			// 
			// label16
			// 
			this.label16.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
			this.label16.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label16.ForeColor = System.Drawing.Color.MidnightBlue;
			this.label16.Location = new System.Drawing.Point(168, 24);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(48, 16);
			this.label16.TabIndex = 2;
			this.label16.Text = "Color:";
			this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// comboKnobStyle
			// 
			this.comboKnobStyle.BackColor = System.Drawing.Color.AliceBlue;
			this.comboKnobStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboKnobStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.comboKnobStyle.ForeColor = System.Drawing.Color.MidnightBlue;
			this.comboKnobStyle.Items.AddRange(new object[] {
																"Solid",
																"Dot",
																"Dash",
																"DashDot",
																"DashDotDot",
																"None"});
			this.comboKnobStyle.Location = new System.Drawing.Point(80, 24);
			this.comboKnobStyle.Name = "comboKnobStyle";
			this.comboKnobStyle.Size = new System.Drawing.Size(88, 21);
			this.comboKnobStyle.TabIndex = 1;
			this.comboKnobStyle.SelectedIndexChanged += new System.EventHandler(this.comboKnobStyle_SelectedIndexChanged);
			// 
			// groupBox3DFill
			// 
			this.groupBox3DFill.Controls.AddRange(new System.Windows.Forms.Control[] {
																						 this.label14,
																						 this.comboHatchStyleKnobFill,
																						 this.label13,
																						 this.comboKnobFillGradientStyle,
																						 this.buttonFillKnobEndColor,
																						 this.labelFillKnobEndColor,
																						 this.label17,
																						 this.knobFillShadowOffset,
																						 this.label21,
																						 this.buttonFillKnobStartColor,
																						 this.label18,
																						 this.label25});
			this.groupBox3DFill.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox3DFill.ForeColor = System.Drawing.Color.MidnightBlue;
			this.groupBox3DFill.Location = new System.Drawing.Point(0, 85);
			this.groupBox3DFill.Name = "groupBox3DFill";
			this.groupBox3DFill.ParentBackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
			this.groupBox3DFill.Size = new System.Drawing.Size(280, 123);
			this.groupBox3DFill.TabIndex = 1;
			this.groupBox3DFill.TabStop = false;
			this.groupBox3DFill.Text = "Fill";
			// 
			// label14
			// 
			this.label14.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
			this.label14.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label14.ForeColor = System.Drawing.Color.MidnightBlue;
			this.label14.Location = new System.Drawing.Point(8, 74);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(72, 16);
			this.label14.TabIndex = 8;
			this.label14.Text = "Hatch style:";
			this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// comboHatchStyleKnobFill
			// 
			this.comboHatchStyleKnobFill.BackColor = System.Drawing.Color.AliceBlue;
			this.comboHatchStyleKnobFill.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboHatchStyleKnobFill.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.comboHatchStyleKnobFill.ForeColor = System.Drawing.Color.MidnightBlue;
			this.comboHatchStyleKnobFill.Items.AddRange(new object[] {
																		 "Solid",
																		 "Dot",
																		 "Dash",
																		 "DashDot",
																		 "DashDotDot",
																		 "None"});
			this.comboHatchStyleKnobFill.Location = new System.Drawing.Point(80, 72);
			this.comboHatchStyleKnobFill.Name = "comboHatchStyleKnobFill";
			this.comboHatchStyleKnobFill.Size = new System.Drawing.Size(112, 21);
			this.comboHatchStyleKnobFill.TabIndex = 9;
			this.comboHatchStyleKnobFill.SelectedIndexChanged += new System.EventHandler(this.comboHatchStyleKnobFill_SelectedIndexChanged);
			// 
			// label13
			// 
			this.label13.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
			this.label13.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label13.ForeColor = System.Drawing.Color.MidnightBlue;
			this.label13.Location = new System.Drawing.Point(8, 51);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(72, 16);
			this.label13.TabIndex = 6;
			this.label13.Text = "Gradient style:";
			this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// comboKnobFillGradientStyle
			// 
			this.comboKnobFillGradientStyle.BackColor = System.Drawing.Color.AliceBlue;
			this.comboKnobFillGradientStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboKnobFillGradientStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.comboKnobFillGradientStyle.ForeColor = System.Drawing.Color.MidnightBlue;
			this.comboKnobFillGradientStyle.Items.AddRange(new object[] {
																			"Solid",
																			"Dot",
																			"Dash",
																			"DashDot",
																			"DashDotDot",
																			"None"});
			this.comboKnobFillGradientStyle.Location = new System.Drawing.Point(80, 48);
			this.comboKnobFillGradientStyle.Name = "comboKnobFillGradientStyle";
			this.comboKnobFillGradientStyle.Size = new System.Drawing.Size(112, 21);
			this.comboKnobFillGradientStyle.TabIndex = 7;
			this.comboKnobFillGradientStyle.SelectedIndexChanged += new System.EventHandler(this.parentGauge_BackSecondaryColor_SelectedIndexChanged);
			// 
			// buttonFillKnobEndColor
			// 
			this.buttonFillKnobEndColor.BackColor = System.Drawing.SystemColors.Control;
			this.buttonFillKnobEndColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonFillKnobEndColor.ForeColor = System.Drawing.Color.MidnightBlue;
			this.buttonFillKnobEndColor.Location = new System.Drawing.Point(248, 24);
			this.buttonFillKnobEndColor.Name = "buttonFillKnobEndColor";
			this.buttonFillKnobEndColor.Size = new System.Drawing.Size(24, 19);
			this.buttonFillKnobEndColor.TabIndex = 5;
			this.buttonFillKnobEndColor.Text = "...";
			this.buttonFillKnobEndColor.Click += new System.EventHandler(this.buttonTextShapeColor_Click);
			// 
			// labelFillKnobEndColor
			// 
			this.labelFillKnobEndColor.BackColor = System.Drawing.Color.Black;
			this.labelFillKnobEndColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelFillKnobEndColor.ForeColor = System.Drawing.Color.MidnightBlue;
			this.labelFillKnobEndColor.Location = new System.Drawing.Point(216, 24);
			this.labelFillKnobEndColor.Name = "labelFillKnobEndColor";
			this.labelFillKnobEndColor.Size = new System.Drawing.Size(32, 19);
			this.labelFillKnobEndColor.TabIndex = 4;
			this.labelFillKnobEndColor.Click += new System.EventHandler(this.labelFillKnobEndColor_Click);
			// 
			// label17
			// 
			this.label17.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
			this.label17.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label17.ForeColor = System.Drawing.Color.MidnightBlue;
			this.label17.Location = new System.Drawing.Point(139, 24);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(80, 16);
			this.label17.TabIndex = 3;
			this.label17.Text = "End color:";
			this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// knobFillShadowOffset
			// 
			this.knobFillShadowOffset.BackColor = System.Drawing.Color.AliceBlue;
			this.knobFillShadowOffset.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.knobFillShadowOffset.ForeColor = System.Drawing.Color.MidnightBlue;
			this.knobFillShadowOffset.Increment = 1;
			this.knobFillShadowOffset.Location = new System.Drawing.Point(80, 96);
			this.knobFillShadowOffset.LoopValues = false;
			this.knobFillShadowOffset.Maximum = 20;
			this.knobFillShadowOffset.Minimum = -20;
			this.knobFillShadowOffset.Name = "knobFillShadowOffset";
			this.knobFillShadowOffset.Size = new System.Drawing.Size(56, 20);
			this.knobFillShadowOffset.TabIndex = 11;
			this.knobFillShadowOffset.Value = 0;
			this.knobFillShadowOffset.ValueChanged += new System.EventHandler(this.OnShadowOffsetValueChanged);
			// 
			// label21
			// 
			this.label21.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label21.Location = new System.Drawing.Point(12, 98);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(64, 16);
			this.label21.TabIndex = 10;
			this.label21.Text = "Offset:";
			this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// buttonFillKnobStartColor
			// 
			this.buttonFillKnobStartColor.BackColor = System.Drawing.SystemColors.Control;
			this.buttonFillKnobStartColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonFillKnobStartColor.ForeColor = System.Drawing.Color.MidnightBlue;
			this.buttonFillKnobStartColor.Location = new System.Drawing.Point(112, 25);
			this.buttonFillKnobStartColor.Name = "buttonFillKnobStartColor";
			this.buttonFillKnobStartColor.Size = new System.Drawing.Size(24, 19);
			this.buttonFillKnobStartColor.TabIndex = 2;
			this.buttonFillKnobStartColor.Text = "...";
			this.buttonFillKnobStartColor.Click += new System.EventHandler(this.buttonFillKnobStartColor_Click);
			// 
			// label18
			// 
			this.label18.BackColor = System.Drawing.Color.Black;
			this.label18.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label18.ForeColor = System.Drawing.Color.MidnightBlue;
			this.label18.Location = new System.Drawing.Point(80, 25);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(32, 19);
			this.label18.TabIndex = 1;
			this.label18.Click += new System.EventHandler(this.label18_Click);
			// 
			// label25
			// 
			this.label25.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
			this.label25.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label25.ForeColor = System.Drawing.Color.MidnightBlue;
			this.label25.Location = new System.Drawing.Point(8, 26);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(72, 16);
			this.label25.TabIndex = 0;
			this.label25.Text = "Start color:";
			this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// groupCapFill
			// 
			this.groupCapFill.Controls.AddRange(new System.Windows.Forms.Control[] {
																					   this.label27,
																					   this.comboCapFillHatchStyle,
																					   this.label29,
																					   this.comboCapFillGradientStyle,
																					   this.buttonCapFillEndColor,
																					   this.labelCapFillEndColor,
																					   this.label22,
																					   this.buttonCapFillStartColor,
																					   this.label31,
																					   this.label32});
			this.groupCapFill.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupCapFill.ForeColor = System.Drawing.Color.MidnightBlue;
			this.groupCapFill.Location = new System.Drawing.Point(0, 210);
			this.groupCapFill.Name = "groupCapFill";
			this.groupCapFill.ParentBackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
			this.groupCapFill.Size = new System.Drawing.Size(280, 100);
			this.groupCapFill.TabIndex = 2;
			this.groupCapFill.TabStop = false;
			this.groupCapFill.Text = "Cap fill";
			// 
			// label27
			// 
			this.label27.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
			this.label27.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label27.ForeColor = System.Drawing.Color.MidnightBlue;
			this.label27.Location = new System.Drawing.Point(8, 74);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(72, 16);
			this.label27.TabIndex = 8;
			this.label27.Text = "Hatch style:";
			this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// comboCapFillHatchStyle
			// 
			this.comboCapFillHatchStyle.BackColor = System.Drawing.Color.AliceBlue;
			this.comboCapFillHatchStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboCapFillHatchStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.comboCapFillHatchStyle.ForeColor = System.Drawing.Color.MidnightBlue;
			this.comboCapFillHatchStyle.Items.AddRange(new object[] {
																		"Solid",
																		"Dot",
																		"Dash",
																		"DashDot",
																		"DashDotDot",
																		"None"});
			this.comboCapFillHatchStyle.Location = new System.Drawing.Point(80, 72);
			this.comboCapFillHatchStyle.Name = "comboCapFillHatchStyle";
			this.comboCapFillHatchStyle.Size = new System.Drawing.Size(112, 21);
			this.comboCapFillHatchStyle.TabIndex = 9;
			this.comboCapFillHatchStyle.SelectedIndexChanged += new System.EventHandler(this.comboCapFillHatchStyle_SelectedIndexChanged);
			// 
			// label29
			// 
			this.label29.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
			this.label29.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label29.ForeColor = System.Drawing.Color.MidnightBlue;
			this.label29.Location = new System.Drawing.Point(8, 51);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(72, 16);
			this.label29.TabIndex = 6;
			this.label29.Text = "Gradient style:";
			this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// comboCapFillGradientStyle
			// 
			this.comboCapFillGradientStyle.BackColor = System.Drawing.Color.AliceBlue;
			this.comboCapFillGradientStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboCapFillGradientStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.comboCapFillGradientStyle.ForeColor = System.Drawing.Color.MidnightBlue;
			this.comboCapFillGradientStyle.Items.AddRange(new object[] {
																		   "Solid",
																		   "Dot",
																		   "Dash",
																		   "DashDot",
																		   "DashDotDot",
																		   "None"});
			this.comboCapFillGradientStyle.Location = new System.Drawing.Point(80, 48);
			this.comboCapFillGradientStyle.Name = "comboCapFillGradientStyle";
			this.comboCapFillGradientStyle.Size = new System.Drawing.Size(112, 21);
			this.comboCapFillGradientStyle.TabIndex = 7;
			this.comboCapFillGradientStyle.SelectedIndexChanged += new System.EventHandler(this.comboCapFillGradientStyle_SelectedIndexChanged);
			// 
			// buttonCapFillEndColor
			// 
			this.buttonCapFillEndColor.BackColor = System.Drawing.SystemColors.Control;
			this.buttonCapFillEndColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonCapFillEndColor.ForeColor = System.Drawing.Color.MidnightBlue;
			this.buttonCapFillEndColor.Location = new System.Drawing.Point(248, 24);
			this.buttonCapFillEndColor.Name = "buttonCapFillEndColor";
			this.buttonCapFillEndColor.Size = new System.Drawing.Size(24, 19);
			this.buttonCapFillEndColor.TabIndex = 5;
			this.buttonCapFillEndColor.Text = "...";
			this.buttonCapFillEndColor.Click += new System.EventHandler(this.buttonStartFont_Click);
			// 
			// labelCapFillEndColor
			// 
			this.labelCapFillEndColor.BackColor = System.Drawing.Color.Black;
			this.labelCapFillEndColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelCapFillEndColor.ForeColor = System.Drawing.Color.MidnightBlue;
			this.labelCapFillEndColor.Location = new System.Drawing.Point(216, 24);
			this.labelCapFillEndColor.Name = "labelCapFillEndColor";
			this.labelCapFillEndColor.Size = new System.Drawing.Size(32, 19);
			this.labelCapFillEndColor.TabIndex = 4;
			this.labelCapFillEndColor.Click += new System.EventHandler(this.labelCapFillEndColor_Click);
			// 
			// label22
			// 
			this.label22.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
			this.label22.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label22.ForeColor = System.Drawing.Color.MidnightBlue;
			this.label22.Location = new System.Drawing.Point(139, 24);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(80, 16);
			this.label22.TabIndex = 3;
			this.label22.Text = "End color:";
			this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// buttonCapFillStartColor
			// 
			this.buttonCapFillStartColor.BackColor = System.Drawing.SystemColors.Control;
			this.buttonCapFillStartColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonCapFillStartColor.ForeColor = System.Drawing.Color.MidnightBlue;
			this.buttonCapFillStartColor.Location = new System.Drawing.Point(112, 25);
			this.buttonCapFillStartColor.Name = "buttonCapFillStartColor";
			this.buttonCapFillStartColor.Size = new System.Drawing.Size(24, 19);
			this.buttonCapFillStartColor.TabIndex = 2;
			this.buttonCapFillStartColor.Text = "...";
			this.buttonCapFillStartColor.Click += new System.EventHandler(this.textShapeColor_Click);
			// 
			// label31
			// 
			this.label31.BackColor = System.Drawing.Color.Black;
			this.label31.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label31.ForeColor = System.Drawing.Color.MidnightBlue;
			this.label31.Location = new System.Drawing.Point(80, 25);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(32, 19);
			this.label31.TabIndex = 1;
			this.label31.Click += new System.EventHandler(this.label31_Click);
			// 
			// label32
			// 
			this.label32.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
			this.label32.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label32.ForeColor = System.Drawing.Color.MidnightBlue;
			this.label32.Location = new System.Drawing.Point(8, 26);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(72, 16);
			this.label32.TabIndex = 0;
			this.label32.Text = "Start color:";
			this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// StepKnobsAppearance
			// 
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.groupBorder,
																		  this.groupBox3DFill,
																		  this.groupCapFill});
			this.ForeColor = System.Drawing.Color.MidnightBlue;
			this.Name = "StepKnobsAppearance";
			this.Size = new System.Drawing.Size(592, 368);
			this.groupBorder.ResumeLayout(false);
			this.groupBox3DFill.ResumeLayout(false);
			this.groupCapFill.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Region IWizardControl implementation

		/// <summary>
		/// This is the entry point for showing the step. The first argument must be a
		/// GaugeContainer, or the cast throws InvalidCastException. mainForm must be non-null,
		/// because LoadDataFromGauge and every handler read its m_activeGaugeElementsList.
		/// </summary>
		public void SetGaugeControl( object gaugeContainer, string param, AlriTorForm mainForm)
		{
			this.MainForm = mainForm;
			this.gaugeContainer = (GaugeContainer)gaugeContainer;
			// initializes control values from gauge
			LoadDataFromGauge();
		}

		/// <summary>
		/// Loads gauge element attributes from gauge and initializes control display.
		/// </summary>
		public void LoadDataFromGauge()
		{
			// The flag stays raised for the whole load. Clearing items and assigning SelectedIndex
			// or Value fire the controls' change events, and the flag stops those handlers from
			// writing the values just read back into the knobs. It is lowered only at the end.
			this.changingProgramaticaly = true;
			// A null or empty selection disables the whole step. Otherwise only the first selected
			// element feeds the display, even when several knobs are selected.
			if(this.MainForm.m_activeGaugeElementsList != null && this.MainForm.m_activeGaugeElementsList.Count > 0)
			{
				// Enabling (maybe it was disable) the control.
				this.Enabled = true;

				// Getting opperated element
				Knob gaugeElement = this.MainForm.m_activeGaugeElementsList[0] as Knob;

				// If the first element is not a Knob, the as-cast gives null. The controls then
				// keep whatever they showed before, while the step stays enabled.
				if(gaugeElement != null)
				{
					// The items are rebuilt before any SelectedIndex is assigned, so each combo
					// holds the enum names that the integer casts below index into. This replaces
					// the items the designer put in.
					SetupColorButtons(gaugeElement);

					// The enum value is used directly as the list index: a border style with value
					// 2 selects the third name. This works while the enum's values run 0, 1, 2 and
					// so on in the order Enum.GetNames returns them.
					this.comboKnobStyle.SelectedIndex = (int)gaugeElement.BorderStyle;

					this.textBorderWidth.Value = gaugeElement.BorderWidth;
					
					this.label15.BackColor = gaugeElement.BorderColor;

					this.label18.BackColor = gaugeElement.FillColor;
					this.labelFillKnobEndColor.BackColor = gaugeElement.FillGradientEndColor;
			
					this.comboKnobFillGradientStyle.SelectedIndex = (int)gaugeElement.FillGradientType;
						this.comboHatchStyleKnobFill .SelectedIndex = (int)gaugeElement.FillHatchStyle;

					this.knobFillShadowOffset.Value = gaugeElement.ShadowOffset; 
		
					if(gaugeElement != null)
					{
						this.label31.BackColor = gaugeElement.CapFillColor;
						this.labelCapFillEndColor.BackColor = gaugeElement.CapFillGradientEndColor;

						this.comboCapFillGradientStyle.SelectedIndex = (int)gaugeElement.CapFillGradientType;
						this.comboCapFillHatchStyle.SelectedIndex = (int)gaugeElement.CapFillHatchStyle;
					}
		
					
					// The cap group is shown only for knobs whose cap is visible. Its controls are
					// loaded from the knob either way.
					this.groupCapFill.Visible = SetKnobCap(gaugeElement);
				}
			}
			else
			{
				// Disabling control.
				this.Enabled = false;
			}
			this.changingProgramaticaly = false;
		}

		/// <summary>
		/// Sets visibility of cap related controls.
		/// </summary>
		private bool SetKnobCap(Knob gaugeElement)
		{
			// Returns false for a null knob or a hidden cap. The group title is re-set only on the
			// true path.
			if(gaugeElement != null && gaugeElement.CapVisible)
			{
				this.groupCapFill.Text = "Cap fill";
				return true;
			}

			return false;
		}

		/// <summary>
		/// Sets combo boxes items to reflect enumerations in Knob object
		/// </summary>
		private void SetupColorButtons(Knob gaugeElement)
		{
			// Enum.GetNames returns names ordered by underlying value, which lets the handlers map
			// SelectedIndex back to an enum value with a plain cast.
			this.comboKnobStyle.Items.Clear();
			string[] gaugeDashStyles = System.Enum.GetNames(typeof(GaugeDashStyle));
			foreach(string gaugeDashStyle in gaugeDashStyles)
				this.comboKnobStyle.Items.Add(gaugeDashStyle);

			this.comboKnobFillGradientStyle.Items.Clear();
			this.comboCapFillGradientStyle.Items.Clear();
			// The knob fill and cap fill combos get the same gradient names, and below the same
			// hatch names, so an index means the same value in both.
			string[] gradientTypes = System.Enum.GetNames(typeof(GradientType));
			foreach(string gradientType in gradientTypes)
			{
				this.comboKnobFillGradientStyle.Items.Add(gradientType);
				this.comboCapFillGradientStyle.Items.Add(gradientType);
			}

			this.comboHatchStyleKnobFill.Items.Clear();
			this.comboCapFillHatchStyle.Items.Clear();
			string[] hatchStyles = System.Enum.GetNames(typeof(GaugeHatchStyle));
			foreach(string hatchStyle in hatchStyles)
			{
				this.comboHatchStyleKnobFill.Items.Add(hatchStyle);
				this.comboCapFillHatchStyle.Items.Add(hatchStyle);
			}
		}

		public void ReleaseGaugeControl()
		{}


		private void comboKnobStyle_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The combo and spin handlers share this pattern. They do nothing while a programmatic
			// load runs; otherwise they apply the control's current value to every selected knob,
			// not only the one shown. The flag is raised around each write so any change event
			// fired meanwhile returns early.
			if(this.MainForm.m_activeGaugeElementsList != null && !this.changingProgramaticaly)
			{
				foreach(Knob gaugeElement in this.MainForm.m_activeGaugeElementsList)
				{
					if(gaugeElement != null)
					{
						this.changingProgramaticaly = true;
						gaugeElement.BorderStyle = (GaugeDashStyle)this.comboKnobStyle.SelectedIndex;
						this.changingProgramaticaly = false;
					}
				}
			}
		}

		/// <summary>
		/// Clicking the swatch acts like clicking its "..." button; the sender is passed on
		/// unchanged.
		/// </summary>
		private void label15_Click(object sender, System.EventArgs e)
		{
			this.buttonBorderColor_Click(sender,System.EventArgs.Empty);
		}

		private void buttonBorderColor_Click(object sender, System.EventArgs e)
		{
			// The selection must be non-empty. The dialog is seeded with the first knob's border
			// color, and on OK the chosen color goes to the swatch and to every selected knob.
			// Cancel leaves both untouched.
			if(this.MainForm.m_activeGaugeElementsList != null && this.MainForm.m_activeGaugeElementsList.Count > 0 && !this.changingProgramaticaly)
			{
				// Enabling (maybe it was disable) the control.
				this.Enabled = true;
				
                // Getting opperated element
                Knob gaugeElement = (Knob)this.MainForm.m_activeGaugeElementsList[0];

                if(gaugeElement != null)
                {
                    TranslucentColorPicker picker = new TranslucentColorPicker();
                    picker.color = gaugeElement.BorderColor;
                    // The dialog's owner is taken from Parent.Parent, so this step needs a
                    // non-null Parent when the picker opens, or the property read throws
                    // NullReferenceException.
                    if(picker.ShowDialog(this.Parent.Parent) == DialogResult.OK)
                    {
                        this.label15.BackColor = picker.color;
                        foreach(Knob gaugeElementToChange in this.MainForm.m_activeGaugeElementsList)
                        {
                            this.changingProgramaticaly = true;
                            gaugeElementToChange.BorderColor = picker.color;
                            this.changingProgramaticaly = false;
                        }
                    }
                }
			}
		}


		private void OnBorderWidthValueChanged(object sender, System.EventArgs e)
		{
			if(this.MainForm.m_activeGaugeElementsList != null && !this.changingProgramaticaly)
			{
				foreach(Knob gaugeElement in this.MainForm.m_activeGaugeElementsList)
				{
					if(gaugeElement != null)
					{
						this.changingProgramaticaly = true;
						// The designer limits this spin box to 0 through 30, and Value is cast to
						// int before it is written.
						gaugeElement.BorderWidth = (int)this.textBorderWidth.Value;
						this.changingProgramaticaly = false;
					}
				}
			}
		}

		private void label18_Click(object sender, System.EventArgs e)
		{
			this.buttonFillKnobStartColor_Click(sender,System.EventArgs.Empty);
		}

		/// <summary>
		/// This follows the same seed-from-first, apply-to-all picker flow as the border color,
		/// applied to FillColor with label18 as the swatch.
		/// </summary>
		private void buttonFillKnobStartColor_Click(object sender, System.EventArgs e)
{
    if(this.MainForm.m_activeGaugeElementsList != null && this.MainForm.m_activeGaugeElementsList.Count > 0 && !this.changingProgramaticaly)
    {
        // Enabling (maybe it was disable) the control.
        this.Enabled = true;
				
        // Getting opperated element
        Knob gaugeElement = (Knob)this.MainForm.m_activeGaugeElementsList[0];

        if(gaugeElement != null)
        {
            TranslucentColorPicker picker = new TranslucentColorPicker();
            picker.color = gaugeElement.FillColor;
            if(picker.ShowDialog(this.Parent.Parent) == DialogResult.OK)
            {
                this.label18.BackColor = picker.color;
                foreach(Knob gaugeElementToChange in this.MainForm.m_activeGaugeElementsList)
                {
                    this.changingProgramaticaly = true;
                    gaugeElementToChange.FillColor = picker.color;
                    this.changingProgramaticaly = false;
                }
            }
        }
    }
}

		private void labelFillKnobEndColor_Click(object sender, System.EventArgs e)
		{
			this.buttonTextShapeColor_Click(sender,System.EventArgs.Empty);
		}

		/// <summary>
		/// This is the picker for the fill gradient end color, reached from buttonFillKnobEndColor
		/// and from its swatch labelFillKnobEndColor.
		/// </summary>
		private void buttonTextShapeColor_Click(object sender, System.EventArgs e)
{
    if(this.MainForm.m_activeGaugeElementsList != null && this.MainForm.m_activeGaugeElementsList.Count > 0 && !this.changingProgramaticaly)
    {
        // Enabling (maybe it was disable) the control.
        this.Enabled = true;
				
        // Getting opperated element
        Knob gaugeElement = (Knob)this.MainForm.m_activeGaugeElementsList[0];

        if(gaugeElement != null)
        {
            TranslucentColorPicker picker = new TranslucentColorPicker();
            picker.color = gaugeElement.FillGradientEndColor;
            if(picker.ShowDialog(this.Parent.Parent) == DialogResult.OK)
            {
                this.labelFillKnobEndColor.BackColor = picker.color;
                foreach(Knob gaugeElementToChange in this.MainForm.m_activeGaugeElementsList)
                {
                    this.changingProgramaticaly = true;
                    gaugeElementToChange.FillGradientEndColor = picker.color;
                    this.changingProgramaticaly = false;
                }
            }
        }
    }
}

		/// <summary>
		/// Choosing a gradient clears the hatch. The hatch combo moves to its first entry, and each
		/// knob's FillHatchStyle is set to None directly, because with the flag raised the hatch
		/// combo's own handler returns without writing. The combo reset sits inside the loop, so it
		/// repeats once per knob with the same result.
		/// </summary>
		private void parentGauge_BackSecondaryColor_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(this.MainForm.m_activeGaugeElementsList != null && !this.changingProgramaticaly)
			{
				foreach(Knob gaugeElement in this.MainForm.m_activeGaugeElementsList)
				{
					if(gaugeElement != null)
					{
						this.changingProgramaticaly = true;
						gaugeElement.FillGradientType = (GradientType)this.comboKnobFillGradientStyle.SelectedIndex;
						this.comboHatchStyleKnobFill.SelectedIndex = 0;
						gaugeElement.FillHatchStyle = GaugeHatchStyle.None;
						this.changingProgramaticaly = false;
					}
				}
			}
		}

		/// <summary>
		/// This mirrors the gradient handler. A hatch choice sets FillGradientType to None and
		/// moves the gradient combo to its first entry, and the raised flag stops that combo's
		/// handler from overwriting the hatch just set.
		/// </summary>
		private void comboHatchStyleKnobFill_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(this.MainForm.m_activeGaugeElementsList != null && !this.changingProgramaticaly)
			{
				foreach(Knob gaugeElement in this.MainForm.m_activeGaugeElementsList)
				{
					if(gaugeElement != null)
					{
						this.changingProgramaticaly = true;
						gaugeElement.FillHatchStyle = (GaugeHatchStyle)this.comboHatchStyleKnobFill.SelectedIndex;
						this.comboKnobFillGradientStyle.SelectedIndex = 0;
						gaugeElement.FillGradientType = GradientType.None;
						this.changingProgramaticaly = false;
					}
				}
			}
		}

		private void OnShadowOffsetValueChanged(object sender, System.EventArgs e)
		{
			if(this.MainForm.m_activeGaugeElementsList != null && !this.changingProgramaticaly)
			{
				foreach(Knob gaugeElement in this.MainForm.m_activeGaugeElementsList)
				{
					if(gaugeElement != null)
					{
						this.changingProgramaticaly = true;
						// The designer limits are -20 to 20, so negative offsets are accepted.
						// Value is cast to int before ShadowOffset is written.
						gaugeElement.ShadowOffset = (int)this.knobFillShadowOffset.Value;
						this.changingProgramaticaly = false;
					}
				}
			}
		}

		private void label31_Click(object sender, System.EventArgs e)
		{
			this.textShapeColor_Click(sender,System.EventArgs.Empty);
		}

		/// <summary>
		/// This is the cap start color picker. Unlike the knob fill pickers, it leaves Enabled
		/// alone and uses an as-cast, so a first element that is not a Knob simply skips the
		/// dialog.
		/// </summary>
		private void textShapeColor_Click(object sender, System.EventArgs e)
		{
			if(this.MainForm.m_activeGaugeElementsList != null && this.MainForm.m_activeGaugeElementsList.Count > 0 && !this.changingProgramaticaly)
			{
				// Getting opperated element
				Knob gaugeElement = this.MainForm.m_activeGaugeElementsList[0] as Knob;

				if(gaugeElement != null)
				{
					TranslucentColorPicker picker = new TranslucentColorPicker();
					picker.color = gaugeElement.CapFillColor;
					if(picker.ShowDialog(this.Parent.Parent) == DialogResult.OK)
					{
						this.label31.BackColor = picker.color;
						foreach(Knob gaugeElementToChange in this.MainForm.m_activeGaugeElementsList)
						{
							this.changingProgramaticaly = true;
							gaugeElementToChange.CapFillColor = picker.color;
							this.changingProgramaticaly = false;
						}
					}
				}
			}
		}

		private void labelCapFillEndColor_Click(object sender, System.EventArgs e)
		{
			this.buttonStartFont_Click(sender,System.EventArgs.Empty);
		}

		/// <summary>
		/// This is the cap gradient end color, reached from buttonCapFillEndColor and from the
		/// labelCapFillEndColor swatch. It uses the same seed-from-first, apply-to-all flow.
		/// </summary>
		private void buttonStartFont_Click(object sender, System.EventArgs e)
		{
			if(this.MainForm.m_activeGaugeElementsList != null && this.MainForm.m_activeGaugeElementsList.Count > 0 && !this.changingProgramaticaly)
			{
				// Getting opperated element
				Knob gaugeElement = this.MainForm.m_activeGaugeElementsList[0] as Knob;

				if(gaugeElement != null)
				{
					TranslucentColorPicker picker = new TranslucentColorPicker();
					picker.color = gaugeElement.CapFillGradientEndColor;
					if(picker.ShowDialog(this.Parent.Parent) == DialogResult.OK)
					{
						this.labelCapFillEndColor.BackColor = picker.color;
						foreach(Knob gaugeElementToChange in this.MainForm.m_activeGaugeElementsList)
						{
							this.changingProgramaticaly = true;
							gaugeElementToChange.CapFillGradientEndColor = picker.color;
							this.changingProgramaticaly = false;
						}
					}
				}
			}
		}


		/// <summary>
		/// Cap gradient and cap hatch stay exclusive the same way as the knob fill. Setting one
		/// writes None to the other on the knob and resets the other combo to its first entry under
		/// the raised flag.
		/// </summary>
		private void comboCapFillGradientStyle_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(this.MainForm.m_activeGaugeElementsList != null && !this.changingProgramaticaly)
			{
				foreach(Knob gaugeElement in this.MainForm.m_activeGaugeElementsList)
				{
					if(gaugeElement != null)
					{
						this.changingProgramaticaly = true;

						Knob knob = gaugeElement as Knob;
						if(knob != null)
                        {
                            knob.CapFillGradientType = (GradientType)this.comboCapFillGradientStyle.SelectedIndex;
                            knob.CapFillHatchStyle = GaugeHatchStyle.None;
                        }
						
						this.comboCapFillHatchStyle.SelectedIndex = 0;
						
						this.changingProgramaticaly = false;
					}
				}
			}
		}

		/// <summary>
		/// A cap hatch choice writes GradientType.None to the cap gradient and moves the cap
		/// gradient combo to its first entry while the flag suppresses that combo's handler.
		/// </summary>
		private void comboCapFillHatchStyle_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(this.MainForm.m_activeGaugeElementsList != null && !this.changingProgramaticaly)
			{
				foreach(Knob gaugeElement in this.MainForm.m_activeGaugeElementsList)
				{
					if(gaugeElement != null)
					{
						this.changingProgramaticaly = true;
						
						Knob knob = gaugeElement as Knob;
						if(knob != null)
                        {
                            knob.CapFillHatchStyle = (GaugeHatchStyle)this.comboCapFillHatchStyle.SelectedIndex;
                            knob.CapFillGradientType = GradientType.None;
                        }
						
						this.comboCapFillGradientStyle.SelectedIndex = 0;

						this.changingProgramaticaly = false;
					}
				}
			}
		}


		#endregion Region IWizardControl implementation

		#region Properties


		/// <summary>
		/// This declares Knob as the element type this step edits, which matches the Knob casts
		/// used throughout the handlers.
		/// </summary>
		public System.Type RequireElementSelection
		{
			get
			{
				return typeof(Knob);
			}
		}

		public string SelectableElementTitle
		{
			get{return "Select knob";}
		}

		public bool RequireMouseElementSelection
		{
			get{return true;}
		}

		public virtual string StepDescription
		{
			get{return "Here knob appearance - border, background, shadows - can be adjusted.";}
		}
	
		/// <summary>
		/// This array runs parallel to SubStepButtonControlNames: the caption at index i belongs to
		/// the control name at index i, so "Appearance" pairs with "StepKnobsAppearance". A new
		/// array is built on every read.
		/// </summary>
		public string[] SubStepButtonNames
		{
			get
			{
				// Create array of names for buttons on the lower
				// part of the wizard control
				string[] subSteps = {"Knobs","Input/Behavior","Appearance"};
				return subSteps;
			}
		}

		public string[] SubStepButtonControlNames
		{
			get
			{
				// Create array of names for buttons on the lower
				// part of the wizard control
				string[] subStepsControlNames = 
					{
						"StepKnobs",
						"StepKnobsInputBehavior",
						"StepKnobsAppearance"
					};
				return subStepsControlNames;
			}
		}

		/// <summary>
		/// Index 2 is this step's own entry in both sub-step arrays, the third of three.
		/// </summary>
		public virtual int SubStepButtonIndex
		{
			get{return 2;}
		}

		public bool IsGaugeControlVisible
		{
			get{return true;}
		}


		#endregion Properties
	}
}
