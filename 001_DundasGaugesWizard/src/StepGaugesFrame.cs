/*
 * Implements a wizard step that edits a gauge back frame's shape, style, width, shadow, glass
 * effect, border, background and frame fill. SetGaugeControl records the main form, the container
 * and the mode, then calls LoadDataFromGauge. That method copies the values of one BackFrame into
 * the controls. After that, each control's handler writes the new value to every frame that
 * GetElements returns. In single mode that is the container's own BackFrame; otherwise it is the
 * BackFrame of each selected GaugeBase. The shared _EnableChangedEvents flag keeps loads and
 * chained writes from looping back into the handlers.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Xml.Serialization;
using Dundas.Gauges.WinControl;

namespace Dundas.Gauges.Wizard
{
	/// <summary>
	/// Wizard step used to set the gauge frame, border and background.
	/// </summary>
	public class StepGaugesFrame : System.Windows.Forms.UserControl, IWizardControl
	{
		private GroupBox3D _groupBoxBorder;
		private SpinTextBox _borderW;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Button _borderColorButton;
		private System.Windows.Forms.Label _borderColor;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.ComboBox _backgHtCombo;
		private System.Windows.Forms.Label _backgroundHtLabel2;
		private System.Windows.Forms.ComboBox _backgGrCombo;
		private System.Windows.Forms.Button _backgColorEndButton;
		private System.Windows.Forms.Label _backgGrLabel;
		private System.Windows.Forms.Label _backgroundGrLabel;
		private System.Windows.Forms.Button _backgColorButton;
		private System.Windows.Forms.Label _backgColorLabel;
		private System.Windows.Forms.Label _backgColorEndLabel;
		private System.Windows.Forms.Label _backgroundHtLabel;
		private GroupBox3D _groupBoxBackground;
		private GroupBox3D _groupBoxFrame;
		private System.Windows.Forms.ComboBox _frameHtCombo;
		private System.Windows.Forms.ComboBox _frameGrCombo;
		private System.Windows.Forms.Button _frameColorEndButton;
		private System.Windows.Forms.Label _frameGrLabel;
		private System.Windows.Forms.Button _frameColorButton;
		private System.Windows.Forms.Label _frameColorLabel;
		private System.Windows.Forms.Label _frameColorEndLabel;
		private System.Windows.Forms.Label _frameHtLabel;
		private System.Windows.Forms.Label _frameGrLabel2;
		private System.Windows.Forms.Label _frameHtLabel2;
		private GroupBox3D _groupBoxElementAppearance;
		private System.Windows.Forms.CheckBox _glassEffect;
		private SpinTextBox _shadowOffset;
		private SpinTextBox _frameWidth;
		private System.Windows.Forms.ComboBox _shapeComboBox;
		private System.Windows.Forms.ComboBox _styleComboBox;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label label21;
		/// <summary>
		/// Despite the name, true means "suppress": the value handlers act only while it is false.
		/// LoadDataFromGauge holds it true while filling the controls, and the handlers hold it
		/// true around their own writes, so setting a combo from code never writes back to the
		/// frames.
		/// </summary>
		private bool _EnableChangedEvents = false;
		/// <summary>
		/// True when the step was opened with the "GaugeFrame" parameter; the step then edits the
		/// container's own BackFrame instead of the selected gauges' frames.
		/// </summary>
		private bool m_AcitveInSingleMode = false;
		/// <summary>
		/// Source of SelectedGaugeElements, which drives both loading and editing outside single
		/// mode.
		/// </summary>
		private AlriTorForm m_MainForm = null;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Container whose BackFrame is edited in single mode.
        /// </summary>
        private GaugeContainer m_Gauge = null;
		
		/// <summary>
		/// Constructor.
		/// </summary>
		public StepGaugesFrame()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
				components.Dispose();
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this._groupBoxBorder = new GroupBox3D();
            this._borderW = new SpinTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this._borderColorButton = new System.Windows.Forms.Button();
            this._borderColor = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this._groupBoxBackground = new GroupBox3D();
            this._backgHtCombo = new System.Windows.Forms.ComboBox();
            this._backgGrCombo = new System.Windows.Forms.ComboBox();
            this._backgColorEndButton = new System.Windows.Forms.Button();
            this._backgColorButton = new System.Windows.Forms.Button();
            this._backgGrLabel = new System.Windows.Forms.Label();
            this._backgColorEndLabel = new System.Windows.Forms.Label();
            this._backgColorLabel = new System.Windows.Forms.Label();
            this._backgroundHtLabel = new System.Windows.Forms.Label();
            this._backgroundGrLabel = new System.Windows.Forms.Label();
            this._backgroundHtLabel2 = new System.Windows.Forms.Label();
            this._groupBoxFrame = new GroupBox3D();
            this._frameHtCombo = new System.Windows.Forms.ComboBox();
            this._frameGrCombo = new System.Windows.Forms.ComboBox();
            this._frameColorEndButton = new System.Windows.Forms.Button();
            this._frameColorButton = new System.Windows.Forms.Button();
            this._frameGrLabel = new System.Windows.Forms.Label();
            this._frameColorEndLabel = new System.Windows.Forms.Label();
            this._frameColorLabel = new System.Windows.Forms.Label();
            this._frameHtLabel = new System.Windows.Forms.Label();
            this._frameGrLabel2 = new System.Windows.Forms.Label();
            this._frameHtLabel2 = new System.Windows.Forms.Label();
            this._groupBoxElementAppearance = new GroupBox3D();
            this._glassEffect = new System.Windows.Forms.CheckBox();
            this._shadowOffset = new SpinTextBox();
            this._frameWidth = new SpinTextBox();
            this._shapeComboBox = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this._styleComboBox = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this._groupBoxBorder.SuspendLayout();
            this._groupBoxBackground.SuspendLayout();
            this._groupBoxFrame.SuspendLayout();
            this._groupBoxElementAppearance.SuspendLayout();
            this.SuspendLayout();
            // 
            // _groupBoxBorder
            // 
            this._groupBoxBorder.Controls.Add(this._borderW);
            this._groupBoxBorder.Controls.Add(this.label7);
            this._groupBoxBorder.Controls.Add(this._borderColorButton);
            this._groupBoxBorder.Controls.Add(this._borderColor);
            this._groupBoxBorder.Controls.Add(this.label10);
            this._groupBoxBorder.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this._groupBoxBorder.ForeColor = System.Drawing.Color.MidnightBlue;
            this._groupBoxBorder.Location = new System.Drawing.Point(0, 105);
            this._groupBoxBorder.Name = "_groupBoxBorder";
            this._groupBoxBorder.ParentBackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this._groupBoxBorder.Size = new System.Drawing.Size(280, 51);
            this._groupBoxBorder.TabIndex = 1;
            this._groupBoxBorder.TabStop = false;
            this._groupBoxBorder.Text = "Border";
            // 
            // _borderW
            // 
            this._borderW.BackColor = System.Drawing.Color.AliceBlue;
            this._borderW.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this._borderW.ForeColor = System.Drawing.Color.MidnightBlue;
            this._borderW.Increment = 1;
            this._borderW.Location = new System.Drawing.Point(80, 24);
            this._borderW.LoopValues = false;
            this._borderW.Maximum = 30;
            this._borderW.Minimum = 0;
            this._borderW.Name = "_borderW";
            this._borderW.Size = new System.Drawing.Size(56, 20);
            this._borderW.TabIndex = 1;
            this._borderW.Value = 0;
            this._borderW.ValueChanged += new System.EventHandler(this.OnBorderW);
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label7.Location = new System.Drawing.Point(10, 26);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(64, 16);
            this.label7.TabIndex = 0;
            this.label7.Text = "Width:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _borderColorButton
            // 
            this._borderColorButton.BackColor = System.Drawing.SystemColors.Control;
            this._borderColorButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._borderColorButton.ForeColor = System.Drawing.Color.MidnightBlue;
            this._borderColorButton.Location = new System.Drawing.Point(248, 24);
            this._borderColorButton.Name = "_borderColorButton";
            this._borderColorButton.Size = new System.Drawing.Size(24, 19);
            this._borderColorButton.TabIndex = 4;
            this._borderColorButton.Text = "...";
            this._borderColorButton.Click += new System.EventHandler(this.OnBorderColor);
            // 
            // _borderColor
            // 
            this._borderColor.BackColor = System.Drawing.Color.Black;
            this._borderColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._borderColor.ForeColor = System.Drawing.Color.MidnightBlue;
            this._borderColor.Location = new System.Drawing.Point(216, 24);
            this._borderColor.Name = "_borderColor";
            this._borderColor.Size = new System.Drawing.Size(32, 19);
            this._borderColor.TabIndex = 3;
            this._borderColor.Click += new System.EventHandler(this.OnBorderColorLabel);
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.label10.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label10.ForeColor = System.Drawing.Color.MidnightBlue;
            this.label10.Location = new System.Drawing.Point(168, 26);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(48, 16);
            this.label10.TabIndex = 2;
            this.label10.Text = "Color:";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _groupBoxBackground
            // 
            this._groupBoxBackground.Controls.Add(this._backgHtCombo);
            this._groupBoxBackground.Controls.Add(this._backgGrCombo);
            this._groupBoxBackground.Controls.Add(this._backgColorEndButton);
            this._groupBoxBackground.Controls.Add(this._backgGrLabel);
            this._groupBoxBackground.Controls.Add(this._backgColorEndLabel);
            this._groupBoxBackground.Controls.Add(this._backgColorButton);
            this._groupBoxBackground.Controls.Add(this._backgColorLabel);
            this._groupBoxBackground.Controls.Add(this._backgroundHtLabel);
            this._groupBoxBackground.Controls.Add(this._backgroundGrLabel);
            this._groupBoxBackground.Controls.Add(this._backgroundHtLabel2);
            this._groupBoxBackground.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this._groupBoxBackground.ForeColor = System.Drawing.Color.MidnightBlue;
            this._groupBoxBackground.Location = new System.Drawing.Point(0, 158);
            this._groupBoxBackground.Name = "_groupBoxBackground";
            this._groupBoxBackground.ParentBackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this._groupBoxBackground.Size = new System.Drawing.Size(280, 75);
            this._groupBoxBackground.TabIndex = 2;
            this._groupBoxBackground.TabStop = false;
            this._groupBoxBackground.Text = "Background";
            // 
            // _backgHtCombo
            // 
            this._backgHtCombo.BackColor = System.Drawing.Color.AliceBlue;
            this._backgHtCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._backgHtCombo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this._backgHtCombo.ForeColor = System.Drawing.Color.MidnightBlue;
            this._backgHtCombo.Items.AddRange(new object[] {
                                "None",
                                "DiagonalLeft",
                                "DiagonalRight",
                                "LargeConfetti",
                                "SmallConfetti",
                                "Sphere"});
            this._backgHtCombo.Location = new System.Drawing.Point(200, 48);
            this._backgHtCombo.Name = "_backgHtCombo";
            this._backgHtCombo.Size = new System.Drawing.Size(72, 21);
            this._backgHtCombo.TabIndex = 9;
            this._backgHtCombo.SelectedIndexChanged += new System.EventHandler(this.OnBackgHtCombo);
            // 
            // _backgGrCombo
            // 
            this._backgGrCombo.BackColor = System.Drawing.Color.AliceBlue;
            this._backgGrCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._backgGrCombo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this._backgGrCombo.ForeColor = System.Drawing.Color.MidnightBlue;
            this._backgGrCombo.Items.AddRange(new object[] {
                                "None",
                                "Top",
                                "Bottom",
                                "Left",
                                "Right",
                                "Center"});
            this._backgGrCombo.Location = new System.Drawing.Point(200, 24);
            this._backgGrCombo.Name = "_backgGrCombo";
            this._backgGrCombo.Size = new System.Drawing.Size(72, 21);
            this._backgGrCombo.TabIndex = 4;
            this._backgGrCombo.SelectedIndexChanged += new System.EventHandler(this.OnBackgGrCombo);
            // 
            // _backgColorEndButton
            // 
            this._backgColorEndButton.BackColor = System.Drawing.SystemColors.Control;
            this._backgColorEndButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._backgColorEndButton.ForeColor = System.Drawing.Color.MidnightBlue;
            this._backgColorEndButton.Location = new System.Drawing.Point(112, 48);
            this._backgColorEndButton.Name = "_backgColorEndButton";
            this._backgColorEndButton.Size = new System.Drawing.Size(24, 19);
            this._backgColorEndButton.TabIndex = 7;
            this._backgColorEndButton.Text = "...";
            this._backgColorEndButton.Click += new System.EventHandler(this.OnBackgEndColor);
            // 
            // _backgColorButton
            // 
            this._backgColorButton.BackColor = System.Drawing.SystemColors.Control;
            this._backgColorButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._backgColorButton.ForeColor = System.Drawing.Color.MidnightBlue;
            this._backgColorButton.Location = new System.Drawing.Point(112, 25);
            this._backgColorButton.Name = "_backgColorButton";
            this._backgColorButton.Size = new System.Drawing.Size(24, 19);
            this._backgColorButton.TabIndex = 2;
            this._backgColorButton.Text = "...";
            this._backgColorButton.Click += new System.EventHandler(this.OnBackgColor);
            // 
            // _backgGrLabel
            // 
            this._backgGrLabel.BackColor = System.Drawing.Color.Black;
            this._backgGrLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._backgGrLabel.ForeColor = System.Drawing.Color.MidnightBlue;
            this._backgGrLabel.Location = new System.Drawing.Point(80, 48);
            this._backgGrLabel.Name = "_backgGrLabel";
            this._backgGrLabel.Size = new System.Drawing.Size(32, 19);
            this._backgGrLabel.TabIndex = 6;
            this._backgGrLabel.Click += new System.EventHandler(this.OnBackgEndColorLabel);
            // 
            // _backgColorEndLabel
            // 
            this._backgColorEndLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this._backgColorEndLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this._backgColorEndLabel.ForeColor = System.Drawing.Color.MidnightBlue;
            this._backgColorEndLabel.Location = new System.Drawing.Point(1, 50);
            this._backgColorEndLabel.Name = "_backgColorEndLabel";
            this._backgColorEndLabel.Size = new System.Drawing.Size(80, 16);
            this._backgColorEndLabel.TabIndex = 5;
            this._backgColorEndLabel.Text = "End Color:";
            this._backgColorEndLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _backgColorLabel
            // 
            this._backgColorLabel.BackColor = System.Drawing.Color.Black;
            this._backgColorLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._backgColorLabel.ForeColor = System.Drawing.Color.MidnightBlue;
            this._backgColorLabel.Location = new System.Drawing.Point(80, 25);
            this._backgColorLabel.Name = "_backgColorLabel";
            this._backgColorLabel.Size = new System.Drawing.Size(32, 19);
            this._backgColorLabel.TabIndex = 1;
            this._backgColorLabel.Click += new System.EventHandler(this.OnBackgColorLabel);
            // 
            // _backgroundHtLabel
            // 
            this._backgroundHtLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this._backgroundHtLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this._backgroundHtLabel.ForeColor = System.Drawing.Color.MidnightBlue;
            this._backgroundHtLabel.Location = new System.Drawing.Point(9, 26);
            this._backgroundHtLabel.Name = "_backgroundHtLabel";
            this._backgroundHtLabel.Size = new System.Drawing.Size(72, 16);
            this._backgroundHtLabel.TabIndex = 0;
            this._backgroundHtLabel.Text = "Hatch Style:";
            this._backgroundHtLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _backgroundGrLabel
            // 
            this._backgroundGrLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this._backgroundGrLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this._backgroundGrLabel.ForeColor = System.Drawing.Color.MidnightBlue;
            this._backgroundGrLabel.Location = new System.Drawing.Point(125, 50);
            this._backgroundGrLabel.Name = "_backgroundGrLabel";
            this._backgroundGrLabel.Size = new System.Drawing.Size(72, 16);
            this._backgroundGrLabel.TabIndex = 8;
            this._backgroundGrLabel.Text = "Grad Style:";
            this._backgroundGrLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _backgroundHtLabel2
            // 
            this._backgroundHtLabel2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this._backgroundHtLabel2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this._backgroundHtLabel2.ForeColor = System.Drawing.Color.MidnightBlue;
            this._backgroundHtLabel2.Location = new System.Drawing.Point(126, 26);
            this._backgroundHtLabel2.Name = "_backgroundHtLabel2";
            this._backgroundHtLabel2.Size = new System.Drawing.Size(72, 16);
            this._backgroundHtLabel2.TabIndex = 3;
            this._backgroundHtLabel2.Text = "Gradient:";
            this._backgroundHtLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _groupBoxFrame
            // 
            this._groupBoxFrame.Controls.Add(this._frameHtCombo);
            this._groupBoxFrame.Controls.Add(this._frameGrCombo);
            this._groupBoxFrame.Controls.Add(this._frameColorEndButton);
            this._groupBoxFrame.Controls.Add(this._frameGrLabel);
            this._groupBoxFrame.Controls.Add(this._frameColorEndLabel);
            this._groupBoxFrame.Controls.Add(this._frameColorButton);
            this._groupBoxFrame.Controls.Add(this._frameColorLabel);
            this._groupBoxFrame.Controls.Add(this._frameHtLabel);
            this._groupBoxFrame.Controls.Add(this._frameGrLabel2);
            this._groupBoxFrame.Controls.Add(this._frameHtLabel2);
            this._groupBoxFrame.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this._groupBoxFrame.ForeColor = System.Drawing.Color.MidnightBlue;
            this._groupBoxFrame.Location = new System.Drawing.Point(0, 235);
            this._groupBoxFrame.Name = "_groupBoxFrame";
            this._groupBoxFrame.ParentBackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this._groupBoxFrame.Size = new System.Drawing.Size(280, 75);
            this._groupBoxFrame.TabIndex = 3;
            this._groupBoxFrame.TabStop = false;
            this._groupBoxFrame.Text = "Frame";
            // 
            // _frameHtCombo
            // 
            this._frameHtCombo.BackColor = System.Drawing.Color.AliceBlue;
            this._frameHtCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._frameHtCombo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this._frameHtCombo.ForeColor = System.Drawing.Color.MidnightBlue;
            this._frameHtCombo.Items.AddRange(new object[] {
                                "None",
                                "DiagonalLeft",
                                "DiagonalRight",
                                "LargeConfetti",
                                "SmallConfetti",
                                "Sphere"});
            this._frameHtCombo.Location = new System.Drawing.Point(200, 48);
            this._frameHtCombo.Name = "_frameHtCombo";
            this._frameHtCombo.Size = new System.Drawing.Size(72, 21);
            this._frameHtCombo.TabIndex = 9;
            this._frameHtCombo.SelectedIndexChanged += new System.EventHandler(this.OnFrameHtCombo);
            // 
            // _frameGrCombo
            // 
            this._frameGrCombo.BackColor = System.Drawing.Color.AliceBlue;
            this._frameGrCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._frameGrCombo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this._frameGrCombo.ForeColor = System.Drawing.Color.MidnightBlue;
            this._frameGrCombo.Items.AddRange(new object[] {
                                "None",
                                "Top",
                                "Bottom",
                                "Left",
                                "Right",
                                "Center"});
            this._frameGrCombo.Location = new System.Drawing.Point(200, 24);
            this._frameGrCombo.Name = "_frameGrCombo";
            this._frameGrCombo.Size = new System.Drawing.Size(72, 21);
            this._frameGrCombo.TabIndex = 4;
            this._frameGrCombo.SelectedIndexChanged += new System.EventHandler(this.OnFrameGrCombo);
            // 
            // _frameColorEndButton
            // 
            this._frameColorEndButton.BackColor = System.Drawing.SystemColors.Control;
            this._frameColorEndButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._frameColorEndButton.ForeColor = System.Drawing.Color.MidnightBlue;
            this._frameColorEndButton.Location = new System.Drawing.Point(112, 48);
            this._frameColorEndButton.Name = "_frameColorEndButton";
            this._frameColorEndButton.Size = new System.Drawing.Size(24, 19);
            this._frameColorEndButton.TabIndex = 7;
            this._frameColorEndButton.Text = "...";
            this._frameColorEndButton.Click += new System.EventHandler(this.OnFrameEndColor);
            // 
            // _frameColorButton
            // 
            this._frameColorButton.BackColor = System.Drawing.SystemColors.Control;
            this._frameColorButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._frameColorButton.ForeColor = System.Drawing.Color.MidnightBlue;
            this._frameColorButton.Location = new System.Drawing.Point(112, 25);
            this._frameColorButton.Name = "_frameColorButton";
            this._frameColorButton.Size = new System.Drawing.Size(24, 19);
            this._frameColorButton.TabIndex = 2;
            this._frameColorButton.Text = "...";
            this._frameColorButton.Click += new System.EventHandler(this.OnFrameColor);
            // 
            // _frameGrLabel
            // 
            this._frameGrLabel.BackColor = System.Drawing.Color.Black;
            this._frameGrLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._frameGrLabel.ForeColor = System.Drawing.Color.MidnightBlue;
            this._frameGrLabel.Location = new System.Drawing.Point(80, 48);
            this._frameGrLabel.Name = "_frameGrLabel";
            this._frameGrLabel.Size = new System.Drawing.Size(32, 19);
            this._frameGrLabel.TabIndex = 6;
            this._frameGrLabel.Click += new System.EventHandler(this.OnFrameEndColorLabel);
            // 
            // _frameColorEndLabel
            // 
            this._frameColorEndLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this._frameColorEndLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this._frameColorEndLabel.ForeColor = System.Drawing.Color.MidnightBlue;
            this._frameColorEndLabel.Location = new System.Drawing.Point(1, 49);
            this._frameColorEndLabel.Name = "_frameColorEndLabel";
            this._frameColorEndLabel.Size = new System.Drawing.Size(80, 16);
            this._frameColorEndLabel.TabIndex = 5;
            this._frameColorEndLabel.Text = "End Color:";
            this._frameColorEndLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _frameColorLabel
            // 
            this._frameColorLabel.BackColor = System.Drawing.Color.Black;
            this._frameColorLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._frameColorLabel.ForeColor = System.Drawing.Color.MidnightBlue;
            this._frameColorLabel.Location = new System.Drawing.Point(80, 25);
            this._frameColorLabel.Name = "_frameColorLabel";
            this._frameColorLabel.Size = new System.Drawing.Size(32, 19);
            this._frameColorLabel.TabIndex = 1;
            this._frameColorLabel.Click += new System.EventHandler(this.OnFrameColorLabel);
            // 
            // _frameHtLabel
            // 
            this._frameHtLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this._frameHtLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this._frameHtLabel.ForeColor = System.Drawing.Color.MidnightBlue;
            this._frameHtLabel.Location = new System.Drawing.Point(9, 26);
            this._frameHtLabel.Name = "_frameHtLabel";
            this._frameHtLabel.Size = new System.Drawing.Size(72, 16);
            this._frameHtLabel.TabIndex = 0;
            this._frameHtLabel.Text = "Hatch Style:";
            this._frameHtLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _frameGrLabel2
            // 
            this._frameGrLabel2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this._frameGrLabel2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this._frameGrLabel2.ForeColor = System.Drawing.Color.MidnightBlue;
            this._frameGrLabel2.Location = new System.Drawing.Point(125, 50);
            this._frameGrLabel2.Name = "_frameGrLabel2";
            this._frameGrLabel2.Size = new System.Drawing.Size(72, 16);
            this._frameGrLabel2.TabIndex = 8;
            this._frameGrLabel2.Text = "Grad Style:";
            this._frameGrLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _frameHtLabel2
            // 
            this._frameHtLabel2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this._frameHtLabel2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this._frameHtLabel2.ForeColor = System.Drawing.Color.MidnightBlue;
            this._frameHtLabel2.Location = new System.Drawing.Point(126, 26);
            this._frameHtLabel2.Name = "_frameHtLabel2";
            this._frameHtLabel2.Size = new System.Drawing.Size(72, 16);
            this._frameHtLabel2.TabIndex = 3;
            this._frameHtLabel2.Text = "Frame Style:";
            this._frameHtLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _groupBoxElementAppearance
            // 
            this._groupBoxElementAppearance.Controls.Add(this._glassEffect);
            this._groupBoxElementAppearance.Controls.Add(this._shadowOffset);
            this._groupBoxElementAppearance.Controls.Add(this._frameWidth);
            this._groupBoxElementAppearance.Controls.Add(this._styleComboBox);
            this._groupBoxElementAppearance.Controls.Add(this.label21);
            this._groupBoxElementAppearance.Controls.Add(this._shapeComboBox);
            this._groupBoxElementAppearance.Controls.Add(this.label20);
            this._groupBoxElementAppearance.Controls.Add(this.label22);
            this._groupBoxElementAppearance.Controls.Add(this.label1);
            this._groupBoxElementAppearance.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this._groupBoxElementAppearance.ForeColor = System.Drawing.Color.MidnightBlue;
            this._groupBoxElementAppearance.Location = new System.Drawing.Point(0, 8);
            this._groupBoxElementAppearance.Name = "_groupBoxElementAppearance";
            this._groupBoxElementAppearance.ParentBackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this._groupBoxElementAppearance.Size = new System.Drawing.Size(280, 95);
            this._groupBoxElementAppearance.TabIndex = 0;
            this._groupBoxElementAppearance.TabStop = false;
            this._groupBoxElementAppearance.Text = "Element Appearance";
            // 
            // _glassEffect
            // 
            this._glassEffect.BackColor = System.Drawing.Color.Transparent;
            this._glassEffect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._glassEffect.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this._glassEffect.Location = new System.Drawing.Point(56, 74);
            this._glassEffect.Name = "_glassEffect";
            this._glassEffect.Size = new System.Drawing.Size(117, 16);
            this._glassEffect.TabIndex = 8;
            this._glassEffect.Text = "Simple Glass Effect";
            this._glassEffect.CheckedChanged += new System.EventHandler(this.OnOpaqueEffect);
            // 
            // _shadowOffset
            // 
            this._shadowOffset.BackColor = System.Drawing.Color.AliceBlue;
            this._shadowOffset.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this._shadowOffset.ForeColor = System.Drawing.Color.MidnightBlue;
            this._shadowOffset.Increment = 1;
            this._shadowOffset.Location = new System.Drawing.Point(216, 48);
            this._shadowOffset.LoopValues = false;
            this._shadowOffset.Maximum = 30;
            this._shadowOffset.Minimum = 0;
            this._shadowOffset.Name = "_shadowOffset";
            this._shadowOffset.Size = new System.Drawing.Size(56, 20);
            this._shadowOffset.TabIndex = 7;
            this._shadowOffset.Value = 0;
            this._shadowOffset.ValueChanged += new System.EventHandler(this.OnShadowOffset);
            // 
            // _frameWidth
            // 
            this._frameWidth.BackColor = System.Drawing.Color.AliceBlue;
            this._frameWidth.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this._frameWidth.ForeColor = System.Drawing.Color.MidnightBlue;
            this._frameWidth.Increment = 1;
            this._frameWidth.Location = new System.Drawing.Point(216, 24);
            this._frameWidth.LoopValues = false;
            this._frameWidth.Maximum = 30;
            this._frameWidth.Minimum = 0;
            this._frameWidth.Name = "_frameWidth";
            this._frameWidth.Size = new System.Drawing.Size(56, 20);
            this._frameWidth.TabIndex = 3;
            this._frameWidth.Value = 0;
            this._frameWidth.ValueChanged += new System.EventHandler(this.OnFrameWidth);
            // 
            // _shapeComboBox
            // 
            this._shapeComboBox.BackColor = System.Drawing.Color.AliceBlue;
            this._shapeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._shapeComboBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this._shapeComboBox.ForeColor = System.Drawing.Color.MidnightBlue;
            this._shapeComboBox.Items.AddRange(new object[] {
                                "None",
                                "Circular",
                                "Rectangular",
                                "Round",
                                "Octagon",
                                "Hexagon"});
            this._shapeComboBox.Location = new System.Drawing.Point(56, 24);
            this._shapeComboBox.Name = "_shapeComboBox";
            this._shapeComboBox.Size = new System.Drawing.Size(104, 21);
            this._shapeComboBox.TabIndex = 1;
            this._shapeComboBox.SelectedIndexChanged += new System.EventHandler(this.OnShapeComboBox);
            // 
            // label21
            // 
            this.label21.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.label21.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label21.ForeColor = System.Drawing.Color.MidnightBlue;
            this.label21.Location = new System.Drawing.Point(8, 26);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(48, 16);
            this.label21.TabIndex = 0;
            this.label21.Text = "Shape:";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _styleComboBox
            // 
            this._styleComboBox.BackColor = System.Drawing.Color.AliceBlue;
            this._styleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._styleComboBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this._styleComboBox.ForeColor = System.Drawing.Color.MidnightBlue;
            this._styleComboBox.Items.AddRange(new object[] {
                                "Standard",
                                "Colored",
                                "Custom",
                                "CustomSmall",
                                "Simple",
                                "Composite"});
            this._styleComboBox.Location = new System.Drawing.Point(56, 48);
            this._styleComboBox.Name = "_styleComboBox";
            this._styleComboBox.Size = new System.Drawing.Size(104, 21);
            this._styleComboBox.TabIndex = 5;
            this._styleComboBox.SelectedIndexChanged += new System.EventHandler(this.OnStyleComboBox);
            // 
            // label20
            // 
            this.label20.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.label20.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label20.ForeColor = System.Drawing.Color.MidnightBlue;
            this.label20.Location = new System.Drawing.Point(8, 50);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(48, 16);
            this.label20.TabIndex = 4;
            this.label20.Text = "Style:";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label22
            // 
            this.label22.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label22.Location = new System.Drawing.Point(149, 26);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(64, 16);
            this.label22.TabIndex = 2;
            this.label22.Text = "Frame Width:";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label1.Location = new System.Drawing.Point(149, 50);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 16);
            this.label1.TabIndex = 6;
            this.label1.Text = "Shadow Offset:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // StepGaugesFrame
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.Controls.Add(this._groupBoxBackground);
            this.Controls.Add(this._groupBoxBorder);
            this.Controls.Add(this._groupBoxFrame);
            this.Controls.Add(this._groupBoxElementAppearance);
            this.ForeColor = System.Drawing.Color.MidnightBlue;
            this.Name = "StepGaugesFrame";
            this.Size = new System.Drawing.Size(488, 368);
            this._groupBoxBorder.ResumeLayout(false);
            this._groupBoxBackground.ResumeLayout(false);
            this._groupBoxFrame.ResumeLayout(false);
            this._groupBoxElementAppearance.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		#region IWizardControl implementation

		/// <summary>
		/// Initializes the IWizardControl elements.
		/// </summary>
		/// <param name="gaugeContainer">Datasource used for wizard.</param>
		/// <param name="param">Wizard task mandatory parameter.</param>
		/// <param name="mainForm">Wizard parent form.</param>
		public void SetGaugeControl(object gaugeContainer, string param, AlriTorForm mainForm)
		{
			this.m_MainForm	= mainForm;
			this.m_Gauge	= (GaugeContainer)gaugeContainer;
			// The comparison is exact and case-sensitive; any other parameter, including null,
			// selects multi-gauge mode.
			this.m_AcitveInSingleMode = (param == "GaugeFrame");

			// Fills the controls immediately, so the step shows current values as soon as it is
			// attached.
			LoadDataFromGauge();
		}

		/// <summary>
		/// Initializes all IWizardControl elements.
		/// </summary>
		public void LoadDataFromGauge()
		{
			// Blocks the handlers for the whole load, because each SelectedIndex, Value or Checked
			// assignment below raises a change event.
			this._EnableChangedEvents = true;
			BackFrame selectedBackFrame = null;
			if(this.m_AcitveInSingleMode)
			{
				selectedBackFrame = this.m_Gauge.BackFrame;
			}
			else
			{
				// With several gauges selected, only the first one's values are shown; later edits
				// still go to every selected gauge.
				if(this.m_MainForm.SelectedGaugeElements != null &&
					this.m_MainForm.SelectedGaugeElements.Count > 0)
				{
					this.Enabled = true;
					// If the first selected element is not a GaugeBase, nothing is loaded even
					// when later elements are gauges.
					GaugeBase gbse = this.m_MainForm.SelectedGaugeElements[0] as GaugeBase;
					if(gbse != null)
						selectedBackFrame = gbse.BackFrame;
				}
			}

			if(selectedBackFrame != null)
			{
				// Must run before the SelectedIndex assignments below: it replaces the designer's
				// fixed item lists with enum names, so each index lines up with an enum value.
				FillComboBoxes(selectedBackFrame);
				// The combo index is the enum's integer value. This relies on Enum.GetNames
				// listing names in value order and on the values running 0, 1, 2 and so on, so
				// that value 2 lands on the third item.
				this._shapeComboBox.SelectedIndex	= (int)selectedBackFrame.Shape;
				this._styleComboBox.SelectedIndex	= (int)selectedBackFrame.Style;
				this._frameWidth.Value				= selectedBackFrame.FrameWidth;
				this._shadowOffset.Value			= selectedBackFrame.ShadowOffset;
				// Only GlassEffect.Simple shows as checked; any other value shows unchecked.
				this._glassEffect.Checked			= (selectedBackFrame.GlassEffect == GlassEffect.Simple);

				this._borderW.Value					= selectedBackFrame.BorderWidth;
				this._borderColor.BackColor			= selectedBackFrame.BorderColor;
	

				this._backgColorLabel.BackColor		= selectedBackFrame.BackColor;

				this._backgGrLabel.BackColor		= selectedBackFrame.BackGradientEndColor;
				// Both the gradient and the hatch combo are set here while events are blocked, so
				// the mutual clearing in the gradient and hatch handlers does not run during a
				// load.
				this._backgGrCombo.SelectedIndex	= (int)selectedBackFrame.BackGradientType;
				this._backgHtCombo.SelectedIndex	= (int)selectedBackFrame.BackHatchStyle;
	

				this._frameColorLabel.BackColor		= selectedBackFrame.FrameColor;

				this._frameGrLabel.BackColor		= selectedBackFrame.FrameGradientEndColor;
				this._frameGrCombo.SelectedIndex	= (int)selectedBackFrame.FrameGradientType;
				this._frameHtCombo.SelectedIndex	= (int)selectedBackFrame.FrameHatchStyle;
            }
            // The whole step is disabled when no frame was found, for example when the selection
            // is empty or its first item is not a GaugeBase.
            this.Enabled = !(selectedBackFrame == null);
            // From here on, user edits reach the handlers.
            this._EnableChangedEvents			= false;
		}

		/// <summary>
		/// Returns the frames that edits apply to. In single mode that is one entry, the
		/// container's BackFrame. Otherwise there is one entry per non-null GaugeBase in the
		/// selection; with two gauges and one other element selected, the list has two entries. The
		/// list is empty when there is no selection.
		/// </summary>
		private ArrayList GetElements()
		{
			ArrayList bframes = new ArrayList();
			if(this.m_AcitveInSingleMode)
			{
				bframes.Add(this.m_Gauge.BackFrame);
			}
			else
			{
				if(this.m_MainForm.SelectedGaugeElements != null &&
					this.m_MainForm.SelectedGaugeElements.Count > 0)
				{
					foreach(object obj in this.m_MainForm.SelectedGaugeElements)
						if(obj != null && obj is GaugeBase)
							bframes.Add(((GaugeBase)obj).BackFrame);
				}
			}

			return bframes;
		}

		private void FillComboBoxes(BackFrame selectedBackFrame)
		{
			// Shape
			this._shapeComboBox.Items.Clear();
			// Enum names become the item text, so the lists always track the enum types rather
			// than the designer's strings.
			string[] enumNames	= System.Enum.GetNames(typeof(BackFrameShape));
			foreach(string name in enumNames)
				this._shapeComboBox.Items.Add(name);

			// Style
			this._styleComboBox.Items.Clear();
			enumNames	= System.Enum.GetNames(typeof(BackFrameStyle));
			foreach(string name in enumNames)
				this._styleComboBox.Items.Add(name);

			this._backgGrCombo.Items.Clear();
			this._frameGrCombo.Items.Clear();
			// The background and frame combos get identical lists, so one index means the same
			// GradientType in both.
			enumNames	= System.Enum.GetNames(typeof(GradientType));
			foreach(string name in enumNames)
			{
				this._backgGrCombo.Items.Add(name);
				this._frameGrCombo.Items.Add(name);
			}

			this._backgHtCombo.Items.Clear();
			this._frameHtCombo.Items.Clear();
			enumNames	= System.Enum.GetNames(typeof(GaugeHatchStyle));
			foreach(string name in enumNames)
			{
				this._backgHtCombo.Items.Add(name);
				this._frameHtCombo.Items.Add(name);
			}
		}

		/// <summary>
		/// Called before control is removed from the wizard view.
		/// </summary>
		public void ReleaseGaugeControl()
		{
		}

		/// <summary>
		/// Writes the chosen shape to every target frame. It acts only when the main form has a
		/// selection list and no load or chained write is in progress; that gate applies in single
		/// mode as well.
		/// </summary>
		private void OnShapeComboBox(object sender, System.EventArgs e)
		{
			if(this.m_MainForm.SelectedGaugeElements != null &&
				!this._EnableChangedEvents)
			{
				ArrayList bframes = GetElements();
				foreach(BackFrame bf in bframes)
				{
					this._EnableChangedEvents = true;
					// The combo index is cast straight to the enum, which works because the item
					// order matches the enum values.
					bf.Shape	= (BackFrameShape)this._shapeComboBox.SelectedIndex;
					this._EnableChangedEvents = false;
				}
			}
		}

		private void OnStyleComboBox(object sender, System.EventArgs e)
		{
			if(this.m_MainForm.SelectedGaugeElements != null &&
				!this._EnableChangedEvents)
			{
				ArrayList bframes = GetElements();
				foreach(BackFrame bf in bframes)
				{
					this._EnableChangedEvents = true;
					bf.Style	= (BackFrameStyle)this._styleComboBox.SelectedIndex;
					this._EnableChangedEvents = false;
				}
			}
		}

		/// <summary>
		/// Applies the spin box value to every target frame as a float.
		/// </summary>
		private void OnFrameWidth(object sender, System.EventArgs e)
		{
			if(this.m_MainForm.SelectedGaugeElements != null &&
				!this._EnableChangedEvents)
			{
				ArrayList bframes = GetElements();
				foreach(BackFrame bf in bframes)
				{
					this._EnableChangedEvents = true;
					bf.FrameWidth	= (float)this._frameWidth.Value;
					this._EnableChangedEvents = false;
				}
			}
		}
		
		private void OnShadowOffset(object sender, System.EventArgs e)
		{
			if(this.m_MainForm.SelectedGaugeElements != null &&
				!this._EnableChangedEvents)
			{
				ArrayList bframes = GetElements();
				foreach(BackFrame bf in bframes)
				{
					this._EnableChangedEvents = true;
					bf.ShadowOffset	= (int)this._shadowOffset.Value;
					this._EnableChangedEvents = false;
				}
			}
		}

		/// <summary>
		/// The checkbox sets only two states: checked gives GlassEffect.Simple and unchecked gives
		/// GlassEffect.None.
		/// </summary>
		private void OnOpaqueEffect(object sender, System.EventArgs e)
		{
			if(this.m_MainForm.SelectedGaugeElements != null &&
				!this._EnableChangedEvents)
			{
				ArrayList bframes = GetElements();
				foreach(BackFrame bf in bframes)
				{
					this._EnableChangedEvents = true;
					if(this._glassEffect.Checked)
						bf.GlassEffect	= GlassEffect.Simple;
					else
						bf.GlassEffect	= GlassEffect.None;
					this._EnableChangedEvents = false;
				}
			}
		}

		private void OnBorderW(object sender, System.EventArgs e)
		{
			if(this.m_MainForm.SelectedGaugeElements != null &&
				!this._EnableChangedEvents)
			{
				ArrayList bframes = GetElements();
				foreach(BackFrame bf in bframes)
				{
					this._EnableChangedEvents = true;
					bf.BorderWidth	= (int)this._borderW.Value;
					this._EnableChangedEvents = false;
				}
			}
		}

		/// <summary>
		/// A click on the colour swatch does the same as a click on its "..." button.
		/// </summary>
		private void OnBorderColorLabel(object sender, System.EventArgs e)
		{
			OnBorderColor(sender, EventArgs.Empty);
		}

		/// <summary>
		/// The colour handlers skip the _EnableChangedEvents gate. They act only when GetElements
		/// returns at least one frame; with an empty list no dialog opens.
		/// </summary>
		private void OnBorderColor(object sender, System.EventArgs e)
		{
			ArrayList bframes = GetElements();
			if(bframes.Count >= 1)
			{
				TranslucentColorPicker	dlg	= new TranslucentColorPicker();
				// The picker opens on the first target frame's colour, matching what
				// LoadDataFromGauge displayed.
				dlg.color = ((BackFrame)bframes[0]).BorderColor;
				// The dialog's owner is the control two levels up the parent chain. If the user
				// cancels, neither the swatch nor any frame changes.
				if(dlg.ShowDialog(this.Parent.Parent) == DialogResult.OK)
				{
					// The swatch is updated once; the loop then writes the same colour to every
					// frame.
					this._borderColor.BackColor = dlg.color;
					foreach(BackFrame bf in bframes)
					{
						this._EnableChangedEvents	= true;
						bf.BorderColor				= dlg.color;
						this._EnableChangedEvents = false;
					}
				}
			}
		}

        private void OnBackgColorLabel(object sender, System.EventArgs e)
        {
            OnBackgColor(sender, EventArgs.Empty);
        }

		/// <summary>
		/// Background colour counterpart of OnBorderColor: same seeding from the first frame, same
		/// OK-only update of the swatch and all frames.
		/// </summary>
		private void OnBackgColor(object sender, System.EventArgs e)
		{
			ArrayList bframes = GetElements();
			if(bframes.Count >= 1)
			{
				TranslucentColorPicker	dlg	= new TranslucentColorPicker();
				dlg.color = ((BackFrame)bframes[0]).BackColor;
				if(dlg.ShowDialog(this.Parent.Parent) == DialogResult.OK)
				{
					this._backgColorLabel.BackColor = dlg.color;
					foreach(BackFrame bf in bframes)
					{
						this._EnableChangedEvents	= true;
						bf.BackColor				= dlg.color;
						this._EnableChangedEvents = false;
					}
				}
			}
		}

        private void OnBackgEndColorLabel(object sender, System.EventArgs e)
        {
            OnBackgEndColor(sender, EventArgs.Empty);
        }

		/// <summary>
		/// Edits the background gradient end colour in the same way as OnBorderColor.
		/// </summary>
		private void OnBackgEndColor(object sender, System.EventArgs e)
		{
			ArrayList bframes = GetElements();
			if(bframes.Count >= 1)
			{
				TranslucentColorPicker	dlg	= new TranslucentColorPicker();
				dlg.color = ((BackFrame)bframes[0]).BackGradientEndColor;
				if(dlg.ShowDialog(this.Parent.Parent) == DialogResult.OK)
				{
					this._backgGrLabel.BackColor = dlg.color;
					foreach(BackFrame bf in bframes)
					{
						this._EnableChangedEvents	= true;
						bf.BackGradientEndColor		= dlg.color;
						this._EnableChangedEvents = false;
					}
				}
			}
		}
		
		/// <summary>
		/// Gradient and hatch are mutually exclusive. Choosing a gradient type clears each frame's
		/// hatch to None and moves the hatch combo to its first item. That combo change raises
		/// OnBackgHtCombo, which returns at once because the flag is true at that moment.
		/// </summary>
		private void OnBackgGrCombo(object sender, System.EventArgs e)
		{
			if(this.m_MainForm.SelectedGaugeElements != null &&
				!this._EnableChangedEvents)
			{
				ArrayList bframes = GetElements();
				foreach(BackFrame bf in bframes)
				{
					this._EnableChangedEvents	= true;
					bf.BackGradientType			= (GradientType)this._backgGrCombo.SelectedIndex;
					bf.BackHatchStyle			= GaugeHatchStyle.None;
					// Without the flag set above, this line would run the hatch handler, which
					// would reset the gradient this handler just applied.
					this._backgHtCombo.SelectedIndex = 0;
					this._EnableChangedEvents = false;
				}
			}
		}

		/// <summary>
		/// Mirror of OnBackgGrCombo: choosing a hatch style clears each frame's BackGradientType
		/// and moves the gradient combo to its first item without re-entering its handler.
		/// </summary>
		private void OnBackgHtCombo(object sender, System.EventArgs e)
		{
			if(this.m_MainForm.SelectedGaugeElements != null &&
				!this._EnableChangedEvents)
			{
				ArrayList bframes = GetElements();
				foreach(BackFrame bf in bframes)
				{
					this._EnableChangedEvents = true;
					bf.BackHatchStyle	= (GaugeHatchStyle)this._backgHtCombo.SelectedIndex;
					bf.BackGradientType	= GradientType.None;
					this._backgGrCombo.SelectedIndex = 0;
					this._EnableChangedEvents = false;
				}
			}
		}

		private void OnFrameColorLabel(object sender, System.EventArgs e)
		{
			OnFrameColor(sender, EventArgs.Empty);
		}

		/// <summary>
		/// Frame colour counterpart of OnBorderColor, seeded from the first target frame's
		/// FrameColor.
		/// </summary>
		private void OnFrameColor(object sender, System.EventArgs e)
		{
			ArrayList bframes = GetElements();
			if(bframes.Count >= 1)
			{
				TranslucentColorPicker	dlg	= new TranslucentColorPicker();
				dlg.color = ((BackFrame)bframes[0]).FrameColor;
				if(dlg.ShowDialog(this.Parent.Parent) == DialogResult.OK)
				{
					this._frameColorLabel.BackColor = dlg.color;
					foreach(BackFrame bf in bframes)
					{
						this._EnableChangedEvents	= true;
						bf.FrameColor				= dlg.color;
						this._EnableChangedEvents = false;
					}
				}
			}
		}

        private void OnFrameEndColorLabel(object sender, System.EventArgs e)
        {
            OnFrameEndColor(sender, EventArgs.Empty);
        }

		/// <summary>
		/// Edits the frame gradient end colour in the same way as OnBorderColor.
		/// </summary>
		private void OnFrameEndColor(object sender, System.EventArgs e)
		{
			ArrayList bframes = GetElements();
			if(bframes.Count >= 1)
			{
				TranslucentColorPicker	dlg	= new TranslucentColorPicker();
				dlg.color = ((BackFrame)bframes[0]).FrameGradientEndColor;
				if(dlg.ShowDialog(this.Parent.Parent) == DialogResult.OK)
				{
					this._frameGrLabel.BackColor = dlg.color;
					foreach(BackFrame bf in bframes)
					{
						this._EnableChangedEvents	= true;
						bf.FrameGradientEndColor	= dlg.color;
						this._EnableChangedEvents = false;
					}
				}
			}
		}
		
		/// <summary>
		/// Same exclusion as OnBackgGrCombo, applied to the frame fill: a gradient choice clears
		/// FrameHatchStyle and resets the frame hatch combo.
		/// </summary>
		private void OnFrameGrCombo(object sender, System.EventArgs e)
		{
			if(this.m_MainForm.SelectedGaugeElements != null &&
				!this._EnableChangedEvents)
			{
				ArrayList bframes = GetElements();
				foreach(BackFrame bf in bframes)
				{
					this._EnableChangedEvents = true;
					bf.FrameGradientType		= (GradientType)this._frameGrCombo.SelectedIndex;
					bf.FrameHatchStyle			= GaugeHatchStyle.None;
					this._frameHtCombo.SelectedIndex = 0;
					this._EnableChangedEvents = false;
				}
			}
		}

		/// <summary>
		/// Choosing a frame hatch style clears FrameGradientType and resets the frame gradient
		/// combo; the flag keeps OnFrameGrCombo from undoing it.
		/// </summary>
		private void OnFrameHtCombo(object sender, System.EventArgs e)
		{
			if(this.m_MainForm.SelectedGaugeElements != null &&
				!this._EnableChangedEvents)
			{
				ArrayList bframes = GetElements();
				foreach(BackFrame bf in bframes)
				{
					this._EnableChangedEvents = true;
					bf.FrameHatchStyle			= (GaugeHatchStyle)this._frameHtCombo.SelectedIndex;
					bf.FrameGradientType		= GradientType.None;
					this._frameGrCombo.SelectedIndex = 0;
					this._EnableChangedEvents = false;
				}
			}
		}

		/// <summary>
		/// Type of elements selected in this step
		/// </summary>
		public System.Type	RequireElementSelection
		{
			// In single mode no element selection is needed, so null is returned; otherwise the
			// wizard is asked to let the user select GaugeBase elements.
			get{ return (this.m_AcitveInSingleMode) ? null : typeof(GaugeBase);}
		}
		
		/// <summary>
		/// User friendly name for type of selectable elements
		/// </summary>
		public string	SelectableElementTitle
		{
			get{return "Gauges";}
		}

		/// <summary>
		/// Indicates should be step interacts with user selections
		/// </summary>
		public bool	RequireMouseElementSelection
		{
			// Mouse selection on the preview is used only in multi-gauge mode.
			get{ return (this.m_AcitveInSingleMode) ? false : true; }
		}


		/// <summary>
		/// Step description.
		/// </summary>
		public virtual string	StepDescription
		{
			get
			{
				// The two texts differ only in the possessive form: singular in single mode,
				// plural otherwise.
				if(this.m_AcitveInSingleMode)
					return "Select the gauge's border, background and frame attributes.";
				else
					return "Select the gauges's border, background and frame attributes.";
			}
		}
		
		/// <summary>
		/// This control supports sub step.
		/// </summary>
		public string[]	SubStepButtonNames
		{
			get
			{
				// Paired by index with SubStepButtonControlNames: "Gauges" opens StepGauges and
				// "Frame" opens this step.
				return new string[]{"Gauges", "Frame"};
			}
		}
		/// <summary>
		/// Names of the control from which sub-step are activated.
		/// </summary>
		public string[]	SubStepButtonControlNames
		{
			get
			{
				return new string[]{"StepGauges", "StepGaugesFrame"};
			}
		}

		/// <summary>
		/// Default active sub-step.
		/// </summary>
		public virtual int	SubStepButtonIndex
		{
			get
			{
				// This is an index into SubStepButtonNames: 1 is "Frame".
				return 1;
			}
		}

		/// <summary>
		/// Does this step require gauge view in the wizard.
		/// </summary>
		public bool IsGaugeControlVisible
		{
			get
			{
				// The gauge preview always stays visible, so frame edits show up right away.
				return true;
			}
		}
		#endregion
	}
}
