/*
 * Lets a wizard step edit the border, fill and cap or thermometer-background appearance of the
 * pointers selected in the main form. SetGaugeControl must run first: it stores the main form
 * whose m_selectedPointers list every other method reads, then calls LoadDataFromGauge.
 * LoadDataFromGauge copies the first selected pointer's settings into the controls, and each
 * control's event handler writes the new value back to every selected pointer. The m_inUpdate flag
 * is shared by all of these methods, so changes the code makes to controls itself do not echo back
 * into the pointers. The IWizardControl properties describe the step to the hosting wizard.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Dundas.Gauges.WinControl;

namespace Dundas.Gauges.Wizard
{
	/// <summary>
	/// Wizard step that sets the appearance of the selected pointers.
	/// </summary>
	public class StepPointersAppearance : System.Windows.Forms.UserControl, IWizardControl
	{


        #region "Control Variables"

        /// <summary>
        /// Builds three stacked group boxes (border, fill, cap) and wires each control's change or
        /// click event to a handler below; layout is suspended on the groups and the control while
        /// children are added. The list items and the "Border" caption set here are only initial
        /// values: SetupLists replaces every list's items from the gauge enums, and IsCapEnabled
        /// rewrites the cap group's caption when data loads.
        /// </summary>
        private void InitializeComponent()
        {
            this.borderGroup = new Dundas.Gauges.Wizard.GroupBox3D();
            this.borderStyleLabel = new System.Windows.Forms.Label();
            this.borderWidth = new Dundas.Gauges.Wizard.SpinTextBox();
            this.borderWidthLabel = new System.Windows.Forms.Label();
            this.borderColorButton = new System.Windows.Forms.Button();
            this.borderColorPanel = new System.Windows.Forms.Label();
            this.borderColorLabel = new System.Windows.Forms.Label();
            this.borderStyleList = new System.Windows.Forms.ComboBox();
            this.fillGroup = new Dundas.Gauges.Wizard.GroupBox3D();
            this.fillHatchStyleLabel = new System.Windows.Forms.Label();
            this.fillHatchStyleList = new System.Windows.Forms.ComboBox();
            this.fillGradientTypeLabel = new System.Windows.Forms.Label();
            this.fillGradientTypeList = new System.Windows.Forms.ComboBox();
            this.fillGradientEndColorButton = new System.Windows.Forms.Button();
            this.fillGradientEndColorPanel = new System.Windows.Forms.Label();
            this.fillGradientEndColorLabel = new System.Windows.Forms.Label();
            this.shadowOffset = new Dundas.Gauges.Wizard.SpinTextBox();
            this.shadowOffsetLabel = new System.Windows.Forms.Label();
            this.fillColorButton = new System.Windows.Forms.Button();
            this.fillColorPanel = new System.Windows.Forms.Label();
            this.fillColorLabel = new System.Windows.Forms.Label();
            this.capGroup = new Dundas.Gauges.Wizard.GroupBox3D();
            this.capHatchStyleLabel = new System.Windows.Forms.Label();
            this.capHatchStyleList = new System.Windows.Forms.ComboBox();
            this.capGradientTypeLabel = new System.Windows.Forms.Label();
            this.capGradientTypeList = new System.Windows.Forms.ComboBox();
            this.capGradientEndColorButton = new System.Windows.Forms.Button();
            this.capGradientEndColorPanel = new System.Windows.Forms.Label();
            this.capGradientEndColorLabel = new System.Windows.Forms.Label();
            this.capColorButton = new System.Windows.Forms.Button();
            this.capColorPanel = new System.Windows.Forms.Label();
            this.capColorLabel = new System.Windows.Forms.Label();
            this.borderGroup.SuspendLayout();
            this.fillGroup.SuspendLayout();
            this.capGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // borderGroup
            // 
            this.borderGroup.Controls.Add(this.borderStyleLabel);
            this.borderGroup.Controls.Add(this.borderWidth);
            this.borderGroup.Controls.Add(this.borderWidthLabel);
            this.borderGroup.Controls.Add(this.borderColorButton);
            this.borderGroup.Controls.Add(this.borderColorPanel);
            this.borderGroup.Controls.Add(this.borderColorLabel);
            this.borderGroup.Controls.Add(this.borderStyleList);
            this.borderGroup.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.borderGroup.ForeColor = System.Drawing.Color.MidnightBlue;
            this.borderGroup.Location = new System.Drawing.Point(0, 8);
            this.borderGroup.Name = "borderGroup";
            this.borderGroup.ParentBackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.borderGroup.Size = new System.Drawing.Size(280, 75);
            this.borderGroup.TabIndex = 0;
            this.borderGroup.TabStop = false;
            this.borderGroup.Text = "Border";
            // 
            // borderStyleLabel
            // 
            this.borderStyleLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.borderStyleLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.borderStyleLabel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.borderStyleLabel.Location = new System.Drawing.Point(8, 24);
            this.borderStyleLabel.Name = "borderStyleLabel";
            this.borderStyleLabel.Size = new System.Drawing.Size(72, 16);
            this.borderStyleLabel.TabIndex = 0;
            this.borderStyleLabel.Text = "Border &Style:";
            this.borderStyleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // borderWidth
            // 
            this.borderWidth.BackColor = System.Drawing.Color.AliceBlue;
            this.borderWidth.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.borderWidth.ForeColor = System.Drawing.Color.MidnightBlue;
            this.borderWidth.Increment = 1;
            this.borderWidth.Location = new System.Drawing.Point(80, 48);
            this.borderWidth.LoopValues = false;
            this.borderWidth.Maximum = 30;
            this.borderWidth.Minimum = 0;
            this.borderWidth.Name = "borderWidth";
            this.borderWidth.Size = new System.Drawing.Size(56, 20);
            this.borderWidth.TabIndex = 6;
            this.borderWidth.Value = 0;
            this.borderWidth.ValueChanged += new System.EventHandler(this.OnBorderWidthValueChanged);
            // 
            // borderWidthLabel
            // 
            this.borderWidthLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.borderWidthLabel.Location = new System.Drawing.Point(13, 48);
            this.borderWidthLabel.Name = "borderWidthLabel";
            this.borderWidthLabel.Size = new System.Drawing.Size(64, 16);
            this.borderWidthLabel.TabIndex = 5;
            this.borderWidthLabel.Text = "Wid&th:";
            this.borderWidthLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.borderColorButton.Click += new System.EventHandler(this.OnChooseBorderColor);
            // 
            // borderColorPanel
            // 
            this.borderColorPanel.BackColor = System.Drawing.Color.Black;
            this.borderColorPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.borderColorPanel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.borderColorPanel.Location = new System.Drawing.Point(216, 24);
            this.borderColorPanel.Name = "borderColorPanel";
            this.borderColorPanel.Size = new System.Drawing.Size(32, 19);
            this.borderColorPanel.TabIndex = 3;
            this.borderColorPanel.Click += new System.EventHandler(this.OnBorderColorClick);
            // 
            // borderColorLabel
            // 
            this.borderColorLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.borderColorLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.borderColorLabel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.borderColorLabel.Location = new System.Drawing.Point(168, 24);
            this.borderColorLabel.Name = "borderColorLabel";
            this.borderColorLabel.Size = new System.Drawing.Size(48, 16);
            this.borderColorLabel.TabIndex = 2;
            this.borderColorLabel.Text = "Colo&r:";
            this.borderColorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // borderStyleList
            // 
            this.borderStyleList.BackColor = System.Drawing.Color.AliceBlue;
            this.borderStyleList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.borderStyleList.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.borderStyleList.ForeColor = System.Drawing.Color.MidnightBlue;
            this.borderStyleList.Items.AddRange(new object[] {
                                                               "None",
                                                               "Dash",
                                                               "DashDot",
                                                               "DashDotDot",
                                                               "Dot",
                                                               "Solid"});
            this.borderStyleList.Location = new System.Drawing.Point(80, 24);
            this.borderStyleList.Name = "borderStyleList";
            this.borderStyleList.Size = new System.Drawing.Size(88, 21);
            this.borderStyleList.TabIndex = 1;
            this.borderStyleList.SelectedIndexChanged += new System.EventHandler(this.OnBorderStyleChanged);
            // 
            // fillGroup
            // 
            this.fillGroup.Controls.Add(this.fillHatchStyleLabel);
            this.fillGroup.Controls.Add(this.fillHatchStyleList);
            this.fillGroup.Controls.Add(this.fillGradientTypeLabel);
            this.fillGroup.Controls.Add(this.fillGradientTypeList);
            this.fillGroup.Controls.Add(this.fillGradientEndColorButton);
            this.fillGroup.Controls.Add(this.fillGradientEndColorPanel);
            this.fillGroup.Controls.Add(this.fillGradientEndColorLabel);
            this.fillGroup.Controls.Add(this.shadowOffset);
            this.fillGroup.Controls.Add(this.shadowOffsetLabel);
            this.fillGroup.Controls.Add(this.fillColorButton);
            this.fillGroup.Controls.Add(this.fillColorPanel);
            this.fillGroup.Controls.Add(this.fillColorLabel);
            this.fillGroup.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fillGroup.ForeColor = System.Drawing.Color.MidnightBlue;
            this.fillGroup.Location = new System.Drawing.Point(0, 85);
            this.fillGroup.Name = "fillGroup";
            this.fillGroup.ParentBackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.fillGroup.Size = new System.Drawing.Size(280, 123);
            this.fillGroup.TabIndex = 1;
            this.fillGroup.TabStop = false;
            this.fillGroup.Text = "Fill";
            // 
            // fillHatchStyleLabel
            // 
            this.fillHatchStyleLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.fillHatchStyleLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fillHatchStyleLabel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.fillHatchStyleLabel.Location = new System.Drawing.Point(8, 74);
            this.fillHatchStyleLabel.Name = "fillHatchStyleLabel";
            this.fillHatchStyleLabel.Size = new System.Drawing.Size(72, 16);
            this.fillHatchStyleLabel.TabIndex = 8;
            this.fillHatchStyleLabel.Text = "Fill St&yle:";
            this.fillHatchStyleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // fillHatchStyleList
            // 
            this.fillHatchStyleList.BackColor = System.Drawing.Color.AliceBlue;
            this.fillHatchStyleList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fillHatchStyleList.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fillHatchStyleList.ForeColor = System.Drawing.Color.MidnightBlue;
            this.fillHatchStyleList.Items.AddRange(new object[] {
                                                                   "None",
                                                                   "Dash",
                                                                   "DashDot",
                                                                   "DashDotDot",
                                                                   "Dot",
                                                                   "Solid"});
            this.fillHatchStyleList.Location = new System.Drawing.Point(80, 72);
            this.fillHatchStyleList.Name = "fillHatchStyleList";
            this.fillHatchStyleList.Size = new System.Drawing.Size(112, 21);
            this.fillHatchStyleList.TabIndex = 9;
            this.fillHatchStyleList.SelectedIndexChanged += new System.EventHandler(this.OnGradientStyleChanged);
            // 
            // fillGradientTypeLabel
            // 
            this.fillGradientTypeLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.fillGradientTypeLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fillGradientTypeLabel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.fillGradientTypeLabel.Location = new System.Drawing.Point(8, 51);
            this.fillGradientTypeLabel.Name = "fillGradientTypeLabel";
            this.fillGradientTypeLabel.Size = new System.Drawing.Size(72, 16);
            this.fillGradientTypeLabel.TabIndex = 6;
            this.fillGradientTypeLabel.Text = "Gra&dient Style:";
            this.fillGradientTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // fillGradientTypeList
            // 
            this.fillGradientTypeList.BackColor = System.Drawing.Color.AliceBlue;
            this.fillGradientTypeList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fillGradientTypeList.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fillGradientTypeList.ForeColor = System.Drawing.Color.MidnightBlue;
            this.fillGradientTypeList.Items.AddRange(new object[] {
                                                                  "None",
                                                                  "Dash",
                                                                  "DashDot",
                                                                  "DashDotDot",
                                                                  "Dot",
                                                                  "Solid"});
            this.fillGradientTypeList.Location = new System.Drawing.Point(80, 48);
            this.fillGradientTypeList.Name = "fillGradientTypeList";
            this.fillGradientTypeList.Size = new System.Drawing.Size(112, 21);
            this.fillGradientTypeList.TabIndex = 7;
            this.fillGradientTypeList.SelectedIndexChanged += new System.EventHandler(this.OnGradientTypeChanged);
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
            this.fillGradientEndColorButton.Click += new System.EventHandler(this.OnChooseGradientColor);
            // 
            // fillGradientEndColorPanel
            // 
            this.fillGradientEndColorPanel.BackColor = System.Drawing.Color.Black;
            this.fillGradientEndColorPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.fillGradientEndColorPanel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.fillGradientEndColorPanel.Location = new System.Drawing.Point(216, 24);
            this.fillGradientEndColorPanel.Name = "fillGradientEndColorPanel";
            this.fillGradientEndColorPanel.Size = new System.Drawing.Size(32, 19);
            this.fillGradientEndColorPanel.TabIndex = 4;
            this.fillGradientEndColorPanel.Click += new System.EventHandler(this.OnGradientColorClick);
            // 
            // fillGradientEndColorLabel
            // 
            this.fillGradientEndColorLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.fillGradientEndColorLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fillGradientEndColorLabel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.fillGradientEndColorLabel.Location = new System.Drawing.Point(139, 24);
            this.fillGradientEndColorLabel.Name = "fillGradientEndColorLabel";
            this.fillGradientEndColorLabel.Size = new System.Drawing.Size(80, 16);
            this.fillGradientEndColorLabel.TabIndex = 3;
            this.fillGradientEndColorLabel.Text = "&End Color:";
            this.fillGradientEndColorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // shadowOffset
            // 
            this.shadowOffset.BackColor = System.Drawing.Color.AliceBlue;
            this.shadowOffset.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.shadowOffset.ForeColor = System.Drawing.Color.MidnightBlue;
            this.shadowOffset.Increment = 1;
            this.shadowOffset.Location = new System.Drawing.Point(80, 96);
            this.shadowOffset.LoopValues = false;
            this.shadowOffset.Maximum = 20;
            this.shadowOffset.Minimum = -20;
            this.shadowOffset.Name = "shadowOffset";
            this.shadowOffset.Size = new System.Drawing.Size(56, 20);
            this.shadowOffset.TabIndex = 11;
            this.shadowOffset.Value = 0;
            this.shadowOffset.ValueChanged += new System.EventHandler(this.OnShadowOffsetValueChanged);
            // 
            // shadowOffsetLabel
            // 
            this.shadowOffsetLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.shadowOffsetLabel.Location = new System.Drawing.Point(12, 98);
            this.shadowOffsetLabel.Name = "shadowOffsetLabel";
            this.shadowOffsetLabel.Size = new System.Drawing.Size(64, 16);
            this.shadowOffsetLabel.TabIndex = 10;
            this.shadowOffsetLabel.Text = "&Shadow Offset:";
            this.shadowOffsetLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.fillColorButton.Click += new System.EventHandler(this.OnChooseFillColor);
            // 
            // fillColorPanel
            // 
            this.fillColorPanel.BackColor = System.Drawing.Color.Black;
            this.fillColorPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.fillColorPanel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.fillColorPanel.Location = new System.Drawing.Point(80, 25);
            this.fillColorPanel.Name = "fillColorPanel";
            this.fillColorPanel.Size = new System.Drawing.Size(32, 19);
            this.fillColorPanel.TabIndex = 1;
            this.fillColorPanel.Click += new System.EventHandler(this.OnFillColorClick);
            // 
            // fillColorLabel
            // 
            this.fillColorLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.fillColorLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fillColorLabel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.fillColorLabel.Location = new System.Drawing.Point(8, 26);
            this.fillColorLabel.Name = "fillColorLabel";
            this.fillColorLabel.Size = new System.Drawing.Size(72, 16);
            this.fillColorLabel.TabIndex = 0;
            this.fillColorLabel.Text = "Fill Co&lor:";
            this.fillColorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // capGroup
            // 
            this.capGroup.Controls.Add(this.capHatchStyleLabel);
            this.capGroup.Controls.Add(this.capHatchStyleList);
            this.capGroup.Controls.Add(this.capGradientTypeLabel);
            this.capGroup.Controls.Add(this.capGradientTypeList);
            this.capGroup.Controls.Add(this.capGradientEndColorButton);
            this.capGroup.Controls.Add(this.capGradientEndColorPanel);
            this.capGroup.Controls.Add(this.capGradientEndColorLabel);
            this.capGroup.Controls.Add(this.capColorButton);
            this.capGroup.Controls.Add(this.capColorPanel);
            this.capGroup.Controls.Add(this.capColorLabel);
            this.capGroup.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.capGroup.ForeColor = System.Drawing.Color.MidnightBlue;
            this.capGroup.Location = new System.Drawing.Point(0, 210);
            this.capGroup.Name = "capGroup";
            this.capGroup.ParentBackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.capGroup.Size = new System.Drawing.Size(280, 100);
            this.capGroup.TabIndex = 2;
            this.capGroup.TabStop = false;
            this.capGroup.Text = "Border";
            // 
            // capHatchStyleLabel
            // 
            this.capHatchStyleLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.capHatchStyleLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.capHatchStyleLabel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.capHatchStyleLabel.Location = new System.Drawing.Point(8, 74);
            this.capHatchStyleLabel.Name = "capHatchStyleLabel";
            this.capHatchStyleLabel.Size = new System.Drawing.Size(72, 16);
            this.capHatchStyleLabel.TabIndex = 8;
            this.capHatchStyleLabel.Text = "H&atch Style:";
            this.capHatchStyleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // capHatchStyleList
            // 
            this.capHatchStyleList.BackColor = System.Drawing.Color.AliceBlue;
            this.capHatchStyleList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.capHatchStyleList.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.capHatchStyleList.ForeColor = System.Drawing.Color.MidnightBlue;
            this.capHatchStyleList.Items.AddRange(new object[] {
                                                           "None",
                                                           "Dash",
                                                           "DashDot",
                                                           "DashDotDot",
                                                           "Dot",
                                                           "Solid"});
            this.capHatchStyleList.Location = new System.Drawing.Point(80, 72);
            this.capHatchStyleList.Name = "capHatchStyleList";
            this.capHatchStyleList.Size = new System.Drawing.Size(112, 21);
            this.capHatchStyleList.TabIndex = 9;
            this.capHatchStyleList.SelectedIndexChanged += new System.EventHandler(this.OnCapGradientStyleChanged);
            // 
            // capGradientTypeLabel
            // 
            this.capGradientTypeLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.capGradientTypeLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.capGradientTypeLabel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.capGradientTypeLabel.Location = new System.Drawing.Point(8, 51);
            this.capGradientTypeLabel.Name = "capGradientTypeLabel";
            this.capGradientTypeLabel.Size = new System.Drawing.Size(72, 16);
            this.capGradientTypeLabel.TabIndex = 6;
            this.capGradientTypeLabel.Text = "G&radient Style:";
            this.capGradientTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // capGradientTypeList
            // 
            this.capGradientTypeList.BackColor = System.Drawing.Color.AliceBlue;
            this.capGradientTypeList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.capGradientTypeList.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.capGradientTypeList.ForeColor = System.Drawing.Color.MidnightBlue;
            this.capGradientTypeList.Items.AddRange(new object[] {
                                                           "None",
                                                           "Dash",
                                                           "DashDot",
                                                           "DashDotDot",
                                                           "Dot",
                                                           "Solid"});
            this.capGradientTypeList.Location = new System.Drawing.Point(80, 48);
            this.capGradientTypeList.Name = "capGradientTypeList";
            this.capGradientTypeList.Size = new System.Drawing.Size(112, 21);
            this.capGradientTypeList.TabIndex = 7;
            this.capGradientTypeList.SelectedIndexChanged += new System.EventHandler(this.OnGradientTypeChanged_1);
            // 
            // capGradientEndColorButton
            // 
            this.capGradientEndColorButton.BackColor = System.Drawing.SystemColors.Control;
            this.capGradientEndColorButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.capGradientEndColorButton.ForeColor = System.Drawing.Color.MidnightBlue;
            this.capGradientEndColorButton.Location = new System.Drawing.Point(248, 24);
            this.capGradientEndColorButton.Name = "capGradientEndColorButton";
            this.capGradientEndColorButton.Size = new System.Drawing.Size(24, 19);
            this.capGradientEndColorButton.TabIndex = 5;
            this.capGradientEndColorButton.Text = "...";
            this.capGradientEndColorButton.Click += new System.EventHandler(this.OnChooseCapGradientEndColor);
            // 
            // capGradientEndColorPanel
            // 
            this.capGradientEndColorPanel.BackColor = System.Drawing.Color.Black;
            this.capGradientEndColorPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.capGradientEndColorPanel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.capGradientEndColorPanel.Location = new System.Drawing.Point(216, 24);
            this.capGradientEndColorPanel.Name = "capGradientEndColorPanel";
            this.capGradientEndColorPanel.Size = new System.Drawing.Size(32, 19);
            this.capGradientEndColorPanel.TabIndex = 4;
            this.capGradientEndColorPanel.Click += new System.EventHandler(this.OnCapGradientEndColor);
            // 
            // capGradientEndColorLabel
            // 
            this.capGradientEndColorLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.capGradientEndColorLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.capGradientEndColorLabel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.capGradientEndColorLabel.Location = new System.Drawing.Point(139, 24);
            this.capGradientEndColorLabel.Name = "capGradientEndColorLabel";
            this.capGradientEndColorLabel.Size = new System.Drawing.Size(80, 16);
            this.capGradientEndColorLabel.TabIndex = 3;
            this.capGradientEndColorLabel.Text = "E&nd Color:";
            this.capGradientEndColorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // capColorButton
            // 
            this.capColorButton.BackColor = System.Drawing.SystemColors.Control;
            this.capColorButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.capColorButton.ForeColor = System.Drawing.Color.MidnightBlue;
            this.capColorButton.Location = new System.Drawing.Point(112, 25);
            this.capColorButton.Name = "capColorButton";
            this.capColorButton.Size = new System.Drawing.Size(24, 19);
            this.capColorButton.TabIndex = 2;
            this.capColorButton.Text = "...";
            this.capColorButton.Click += new System.EventHandler(this.OnChooseCapColor);
            // 
            // capColorPanel
            // 
            this.capColorPanel.BackColor = System.Drawing.Color.Black;
            this.capColorPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.capColorPanel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.capColorPanel.Location = new System.Drawing.Point(80, 25);
            this.capColorPanel.Name = "capColorPanel";
            this.capColorPanel.Size = new System.Drawing.Size(32, 19);
            this.capColorPanel.TabIndex = 1;
            this.capColorPanel.Click += new System.EventHandler(this.OnCapColorClick);
            // 
            // capColorLabel
            // 
            this.capColorLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.capColorLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.capColorLabel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.capColorLabel.Location = new System.Drawing.Point(8, 26);
            this.capColorLabel.Name = "capColorLabel";
            this.capColorLabel.Size = new System.Drawing.Size(72, 16);
            this.capColorLabel.TabIndex = 0;
            this.capColorLabel.Text = "F&ill Color:";
            this.capColorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // StepPointersAppearance
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.Controls.Add(this.borderGroup);
            this.Controls.Add(this.fillGroup);
            this.Controls.Add(this.capGroup);
            this.ForeColor = System.Drawing.Color.MidnightBlue;
            this.Name = "aox_Font/apaoClient";
            this.Size = new System.Drawing.Size(592, 368);
            this.borderGroup.ResumeLayout(false);
            this.fillGroup.ResumeLayout(false);
            this.capGroup.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region "Initialization"

        /// <summary>
        /// Default constructor
        /// </summary>
		public StepPointersAppearance()
		{
			// Only creates and wires the controls; no pointer data is shown until SetGaugeControl
			// supplies the main form.
			InitializeComponent();
		}

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on an explicit dispose and only when one was
            // created.
            if (disposing && components != null)
            {
                // Disposes the components held by the designer container.
                components.Dispose();
            }
            // Base disposal still runs on every path, including finalizer-driven calls where
            // disposing is false.
            base.Dispose(disposing);
        }

        #endregion
     
        #region "Utility methods"

        /// <summary>
        /// Set connection to gauge
        /// </summary>
        public void SetGaugeControl(object gaugeContainer, string param, Dundas.Gauges.Wizard.AlriTorForm mainForm)
        {
            // Must be stored before LoadDataFromGauge, which reads the selection list from this
            // form.
            m_mainForm = mainForm;
            // The explicit cast requires a GaugeContainer; any other object throws
            // InvalidCastException here.
            m_gaugeContainer = (GaugeContainer)gaugeContainer;

            // Fills the controls immediately so the step opens showing the current selection.
            LoadDataFromGauge();
        }

        /// <summary>
        /// This function loads data from gauge
        /// </summary>
        public void LoadDataFromGauge()
        {
            // Raised for the whole load so that setting SelectedIndex and Value below, which fires
            // the change handlers, does not write the same values back to the pointers.
            m_inUpdate = true;

            // With an empty or missing selection the whole step is disabled rather than showing
            // stale values.
            if (m_mainForm.m_selectedPointers != null && m_mainForm.m_selectedPointers.Count > 0)
            {
                Enabled = true;

                // Only the first selected pointer is displayed; when several are selected, the
                // others are overwritten by the next edit, not shown.
                PointerBase pointer = m_mainForm.m_selectedPointers[0] as PointerBase;

                // The 'as' cast yields null for an element that is not a PointerBase, in which
                // case the controls keep their previous contents.
                if (pointer != null)
                {
                    // Lists must be refilled before any SelectedIndex is set, because the indexes
                    // below refer to enum order, not to the designer's initial items.
                    SetupLists(pointer);

                    // Border settings
                    borderStyleList.SelectedIndex = (int)pointer.BorderStyle;
                    // Feeds the pointer value into the spin box, which the designer configured for
                    // 0 to 30.
                    borderWidth.Value = pointer.BorderWidth;
                    // The colour is shown as the background of a Label used as a swatch.
                    borderColorPanel.BackColor = pointer.BorderColor;

                    // Fill settings
                    fillColorPanel.BackColor = pointer.FillColor;
                    // Gradient end colour has its own swatch in the fill group.
                    fillGradientEndColorPanel.BackColor = pointer.FillGradientEndColor;
                    // The enum value is used directly as the list index, which holds because
                    // SetupLists adds names in Enum.GetNames order (sorted by value) and assumes
                    // the values run 0, 1, 2 and so on.
                    fillGradientTypeList.SelectedIndex = (int)pointer.FillGradientType;
                    // Same index-equals-value mapping as the gradient list, using GaugeHatchStyle.
                    fillHatchStyleList.SelectedIndex = (int)pointer.FillHatchStyle;
                    // The spin box accepts -20 to 20 as configured in InitializeComponent.
                    shadowOffset.Value = pointer.ShadowOffset;

                    // Circular or linear pointer
                    if (pointer is CircularPointer)
                    {
                        // For circular pointers the third group edits the cap's fill.
                        capColorPanel.BackColor = ((CircularPointer)pointer).CapFillColor;
                        // Cap gradient end colour, read from the same circular pointer.
                        capGradientEndColorPanel.BackColor = ((CircularPointer)pointer).CapFillGradientEndColor;
                        // Cap gradient type, using the same index-equals-value mapping as the fill
                        // lists.
                        capGradientTypeList.SelectedIndex = (int)((CircularPointer)pointer).CapFillGradientType;
                        // Cap hatch style, using the same mapping.
                        capHatchStyleList.SelectedIndex = (int)((CircularPointer)pointer).CapFillHatchStyle;
                    }
                    else
                    {
                        // Any pointer that is not circular is treated as a LinearPointer, and the
                        // same controls then edit the thermometer background.
                        capColorPanel.BackColor = ((LinearPointer)pointer).ThermometerBackColor;
                        // Thermometer background gradient end colour.
                        capGradientEndColorPanel.BackColor = ((LinearPointer)pointer).ThermometerBackGradientEndColor;
                        // Thermometer background gradient type.
                        capGradientTypeList.SelectedIndex = (int)((LinearPointer)pointer).ThermometerBackGradientType;
                        // Thermometer background hatch style.
                        capHatchStyleList.SelectedIndex = (int)((LinearPointer)pointer).ThermometerBackHatchStyle;
                    }

                    // Fields are filled even when the group will be hidden, so they are current if
                    // the pointer type later makes it visible.
                    capGroup.Visible = IsCapEnabled(pointer);
                }
            }
            else
            {
                // No selection leaves every control inert until the next load.
                Enabled = false;
            }

            // Cleared so later user edits reach the pointers again.
            m_inUpdate = false;
        }

        /// <summary>
        /// Returns true if the cap or thermometer settings should be shown.
        /// </summary>
        /// <param name="pointer">Pointer to check.</param>
        /// <returns>True/False.</returns>
        bool IsCapEnabled(PointerBase pointer)
        {
            // Decides group visibility and also sets the group caption as a side effect, so it
            // must run after the lists are loaded and before the step is shown.
            if (pointer is CircularPointer)
            {
                // A circular pointer qualifies only as a visible-cap needle; for example, a needle
                // with CapVisible false returns false and the group is hidden.
                if (((CircularPointer)pointer).Type == CircularPointerType.Needle && ((CircularPointer)pointer).CapVisible)
                {
                    // Restores the caption in case a thermometer was shown earlier.
                    capGroup.Text = "Border";
                    // The group is shown for this needle.
                    return true;
                }
            }
            else if (((LinearPointer)pointer).Type == LinearPointerType.Thermometer)
            {
                // The same group is relabelled when it edits a thermometer's background.
                capGroup.Text = "Thermometer Border";
                // The group is shown for this thermometer.
                return true;
            }
            // Every other circular or linear pointer type hides the group.
            return false;
        }

        /// <summary>
        /// Fills the list boxes with values.
        /// </summary>
        /// <param name="pointer">Pointer to configure.</param>
        void SetupLists(PointerBase pointer)
        {
            // Clearing first keeps repeated loads from appending duplicate entries.
            borderStyleList.Items.Clear();
            // Border styles come from GaugeDashStyle, so list index i matches that enum's i-th
            // name.
            string[] list = Enum.GetNames(typeof (GaugeDashStyle));
            foreach (string item in list)
                borderStyleList.Items.Add(item);

            // Fill and cap lists are cleared together because they share one enum and are filled
            // in the same loop.
            fillGradientTypeList.Items.Clear();
            // Cap gradient list, filled in the same loop as the fill list.
            capGradientTypeList.Items.Clear();
            // Both gradient lists get GradientType names in identical order.
            list = Enum.GetNames(typeof (GradientType));
            // Each name is added to both lists so they keep the same indexes.
            foreach (string item in list)
            {
                // Fill gradient list entry.
                fillGradientTypeList.Items.Add(item);
                // Matching cap gradient list entry.
                capGradientTypeList.Items.Add(item);
            }

            // Hatch lists are refilled as a pair, like the gradient lists.
            fillHatchStyleList.Items.Clear();
            // Cap hatch list, filled in the same loop as the fill hatch list.
            capHatchStyleList.Items.Clear();
            // Both hatch lists get GaugeHatchStyle names.
            list = Enum.GetNames(typeof (GaugeHatchStyle));
            // Each name is added to both lists so they keep the same indexes.
            foreach (string item in list)
            {
                // Fill hatch list entry.
                fillHatchStyleList.Items.Add(item);
                // Matching cap hatch list entry.
                capHatchStyleList.Items.Add(item);
            }
        }


        /// <summary>
        /// Release connections
        /// </summary>
        public void ReleaseGaugeControl()
        {
        }

        #endregion

        #region "Control events"

        /// <summary>
        /// Border style changed
        /// </summary>
        private void OnBorderStyleChanged(object sender, System.EventArgs e)
        {
            // Skips writes during programmatic updates; unlike the colour handlers there is no
            // count check, so an empty list just loops zero times.
            if (m_mainForm.m_selectedPointers != null && !m_inUpdate)
            {
                // Applies the one chosen style to every selected pointer.
                foreach (PointerBase pointer in m_mainForm.m_selectedPointers)
                {
                    // Null entries in the selection are skipped.
                    if (pointer != null)
                    {
                        // Held only around the property set; other handlers check the flag, so
                        // anything the set triggers does not loop back.
                        m_inUpdate = true;

                        // Index-to-enum cast mirrors the mapping built by SetupLists.
                        pointer.BorderStyle = (GaugeDashStyle)borderStyleList.SelectedIndex;

                        // Cleared after each pointer so the next one can be written.
                        m_inUpdate = false;
                    }
                }
            }
        }

        /// <summary>
        /// Choose border color.
        /// </summary>
        private void OnBorderColorClick(object sender, System.EventArgs e)
        {
            // Clicking the swatch behaves exactly like clicking the "..." button beside it.
            OnChooseBorderColor(sender, EventArgs.Empty);
        }

        /// <summary>
        /// Choose border color.
        /// </summary>
        private void OnChooseBorderColor(object sender, System.EventArgs e)
        {
            // Requires at least one selected pointer, since the dialog is seeded from the first
            // one.
            if (m_mainForm.m_selectedPointers != null && m_mainForm.m_selectedPointers.Count > 0 && !m_inUpdate)
            {
                // Re-enables the step while a selection exists.
                Enabled = true;

                // Uses a direct cast, so a selected element that is not a PointerBase throws here.
                PointerBase pointer = (PointerBase)m_mainForm.m_selectedPointers[0];

                // Only a non-null first pointer opens the dialog.
                if (pointer != null)
                {
                    // A fresh picker is created on each click, starting from the first pointer's
                    // current border colour.
                    TranslucentColorPicker colorDialog = new TranslucentColorPicker();
                    colorDialog.color = pointer.BorderColor;

                    // The dialog is owned by the control two levels up; a cancel leaves both the
                    // swatch and the pointers unchanged.
                    if (colorDialog.ShowDialog(this.Parent.Parent) == DialogResult.OK)
                    {
                        // The swatch is updated once, then the colour is copied to every selected
                        // pointer.
                        borderColorPanel.BackColor = colorDialog.color;

                        // The same chosen colour goes to each selected pointer.
                        foreach (PointerBase tempPointer in m_mainForm.m_selectedPointers)
                        {
                            // Raised around each write so change handlers stay silent.
                            m_inUpdate = true;

                            // Writes the chosen border colour.
                            tempPointer.BorderColor = colorDialog.color;

                            // Cleared after each pointer.
                            m_inUpdate = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Called when the border width changes
        /// </summary>
        private void OnBorderWidthValueChanged(object sender, System.EventArgs e)
        {
            // Runs on every spin step as well as on typed values, unless a load is in progress.
            if (m_mainForm.m_selectedPointers != null && !m_inUpdate)
            {
                // Each selected pointer gets the same width.
                foreach (PointerBase pointer in m_mainForm.m_selectedPointers)
                {
                    // Null entries in the selection are skipped.
                    if (pointer != null)
                    {
                        // Raised around the write.
                        m_inUpdate = true;

                        // The spin box value is cast to int before it is assigned.
                        pointer.BorderWidth = (int)borderWidth.Value;

                        // Cleared after each pointer.
                        m_inUpdate = false;
                    }
                }
            }
        }

        /// <summary>
        /// Chooses fill color.
        /// </summary>
        private void OnFillColorClick(object sender, System.EventArgs e)
        {
            // Swatch click is routed to the button handler.
            OnChooseFillColor(sender, EventArgs.Empty);
        }

        /// <summary>
        /// Chooses fill color.
        /// </summary>
        private void OnChooseFillColor(object sender, System.EventArgs e)
        {
            // Same precondition as the border colour: the dialog is seeded from the first pointer.
            if (m_mainForm.m_selectedPointers != null && m_mainForm.m_selectedPointers.Count > 0 && !m_inUpdate)
            {
                // Re-enables the step while a selection exists.
                Enabled = true;

                // Direct cast of the first selected element.
                PointerBase pointer = (PointerBase)m_mainForm.m_selectedPointers[0];

                // Only a non-null first pointer opens the dialog.
                if (pointer != null)
                {
                    // A fresh picker seeded with the current fill colour.
                    TranslucentColorPicker colorDialog = new TranslucentColorPicker();
                    colorDialog.color = pointer.FillColor;

                    // Nothing changes unless the dialog returns OK.
                    if (colorDialog.ShowDialog(this.Parent.Parent) == DialogResult.OK)
                    {
                        // Updates the swatch once before applying the colour.
                        fillColorPanel.BackColor = colorDialog.color;

                        // The chosen fill colour goes to each selected pointer.
                        foreach (PointerBase tempPointer in m_mainForm.m_selectedPointers)
                        {
                            // Raised around the write.
                            m_inUpdate = true;

                            // Writes the chosen fill colour.
                            tempPointer.FillColor = colorDialog.color;

                            // Cleared after each pointer.
                            m_inUpdate = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Chooses gradient color.
        /// </summary>
        private void OnGradientColorClick(object sender, System.EventArgs e)
        {
            // Swatch click is routed to the button handler.
            OnChooseGradientColor(sender, EventArgs.Empty);
        }
        
        /// <summary>
        /// Chooses gradient color.
        /// </summary>
        private void OnChooseGradientColor(object sender, System.EventArgs e)
        {
            // Same pattern as the fill colour, acting on the gradient end colour.
            if (m_mainForm.m_selectedPointers != null && m_mainForm.m_selectedPointers.Count > 0 && !m_inUpdate)
            {
                // Re-enables the step while a selection exists.
                Enabled = true;

                // Direct cast of the first selected element.
                PointerBase pointer = (PointerBase)m_mainForm.m_selectedPointers[0];

                // Only a non-null first pointer opens the dialog.
                if (pointer != null)
                {
                    // Picker seeded with the current gradient end colour.
                    TranslucentColorPicker colorDialog = new TranslucentColorPicker();
                    colorDialog.color = pointer.FillGradientEndColor;

                    // Nothing changes unless the dialog returns OK.
                    if (colorDialog.ShowDialog(this.Parent.Parent) == DialogResult.OK)
                    {
                        // Updates the end-colour swatch.
                        fillGradientEndColorPanel.BackColor = colorDialog.color;

                        // The chosen end colour goes to each selected pointer.
                        foreach (PointerBase tempPointer in m_mainForm.m_selectedPointers)
                        {
                            // Raised around the write.
                            m_inUpdate = true;

                            // Writes the chosen gradient end colour.
                            tempPointer.FillGradientEndColor = colorDialog.color;

                            // Cleared after each pointer.
                            m_inUpdate = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Changes the gradient type.
        /// </summary>
        private void OnGradientTypeChanged(object sender, System.EventArgs e)
        {
            // A gradient and a hatch are kept mutually exclusive: choosing one resets the other to
            // None.
            if (m_mainForm.m_selectedPointers != null && !m_inUpdate)
            {
                // Each selected pointer gets the chosen gradient.
                foreach (PointerBase pointer in m_mainForm.m_selectedPointers)
                {
                    // Null entries in the selection are skipped.
                    if (pointer != null)
                    {
                        // Must be set before changing the hatch list below; otherwise that change
                        // fires OnGradientStyleChanged, which would reset the gradient just chosen
                        // back to None.
                        m_inUpdate = true;

                        // Writes the chosen gradient type using the SetupLists index mapping.
                        pointer.FillGradientType = (GradientType)fillGradientTypeList.SelectedIndex;
                        // Index 0 is shown in the hatch list to match the None value written on
                        // the next line.
                        fillHatchStyleList.SelectedIndex = 0;
                        // Clears the hatch so the gradient is the active fill.
                        pointer.FillHatchStyle = GaugeHatchStyle.None;

                        // Cleared after each pointer.
                        m_inUpdate = false;
                    }
                }
            }
        }

        /// <summary>
        /// Changes the hatch style.
        /// </summary>
        private void OnGradientStyleChanged(object sender, System.EventArgs e)
        {
            // Mirror of OnGradientTypeChanged: choosing a hatch resets the gradient type.
            if (m_mainForm.m_selectedPointers != null && !m_inUpdate)
            {
                // Each selected pointer gets the chosen hatch.
                foreach (PointerBase pointer in m_mainForm.m_selectedPointers)
                {
                    // Null entries in the selection are skipped.
                    if (pointer != null)
                    {
                        // Keeps the gradient list change below from re-entering
                        // OnGradientTypeChanged.
                        m_inUpdate = true;

                        // Writes the chosen hatch style.
                        pointer.FillHatchStyle = (GaugeHatchStyle)fillHatchStyleList.SelectedIndex;
                        // Index 0 in the gradient list is paired with the None value set next.
                        fillGradientTypeList.SelectedIndex = 0;
                        // Clears the gradient so the hatch is the active fill.
                        pointer.FillGradientType = GradientType.None;

                        // Cleared after each pointer.
                        m_inUpdate = false;
                    }
                }
            }
        }

        /// <summary>
        /// Shadow offset value changed
        /// </summary>
        private void OnShadowOffsetValueChanged(object sender, System.EventArgs e)
        {
            // Writes the shadow offset, which may be negative, to every selected pointer.
            if (m_mainForm.m_selectedPointers != null && !m_inUpdate)
            {
                // Each selected pointer gets the same offset.
                foreach (PointerBase pointer in m_mainForm.m_selectedPointers)
                {
                    // Null entries in the selection are skipped.
                    if (pointer != null)
                    {
                        // Raised around the write.
                        m_inUpdate = true;

                        // The spin box value is cast to int before it is assigned.
                        pointer.ShadowOffset = (int)shadowOffset.Value;

                        // Cleared after each pointer.
                        m_inUpdate = false;
                    }
                }
            }
        }

        /// <summary>
        /// Chooses Cap color.
        /// </summary>
        private void OnCapColorClick(object sender, System.EventArgs e)
        {
            // Swatch click is routed to the button handler.
            OnChooseCapColor(sender, EventArgs.Empty);
        }

        /// <summary>
        /// Chooses Cap color.
        /// </summary>
        private void OnChooseCapColor(object sender, System.EventArgs e)
        {
            // The first selected pointer's type chooses which property pair is edited: cap fill
            // for circular, thermometer background for linear.
            if (m_mainForm.m_selectedPointers != null && m_mainForm.m_selectedPointers.Count > 0 && !m_inUpdate)
            {
                // The 'as' cast returns null for a linear pointer, which selects the else branch.
                CircularPointer pointer = m_mainForm.m_selectedPointers[0] as CircularPointer;
                // Circular branch.
                if (pointer != null)
                {
                    // Picker seeded from the cap fill colour.
                    TranslucentColorPicker colorDialog = new TranslucentColorPicker();
                    colorDialog.color = pointer.CapFillColor;

                    // Nothing changes unless the dialog returns OK.
                    if (colorDialog.ShowDialog(this.Parent.Parent) == DialogResult.OK)
                    {
                        // Updates the swatch before writing to the pointers.
                        capColorPanel.BackColor = colorDialog.color;

                        // Each element is cast to CircularPointer as it is enumerated, so this
                        // loop expects every selected pointer to be circular.
                        foreach (CircularPointer tempPointer in m_mainForm.m_selectedPointers)
                        {
                            // Raised around the write.
                            m_inUpdate = true;

                            // Writes the chosen cap fill colour.
                            tempPointer.CapFillColor = colorDialog.color;

                            // Cleared after each pointer.
                            m_inUpdate = false;
                        }
                    }
                }
                else
                {
                    // Linear branch: the same swatch and button edit the thermometer background
                    // colour.
                    LinearPointer linearPointer = m_mainForm.m_selectedPointers[0] as LinearPointer;

                    // Only a linear first pointer opens the dialog here.
                    if (linearPointer != null)
                    {
                        // Picker seeded from the thermometer background colour.
                        TranslucentColorPicker colorDialog = new TranslucentColorPicker();
                        colorDialog.color = linearPointer.ThermometerBackColor;

                        // Nothing changes unless the dialog returns OK.
                        if (colorDialog.ShowDialog(this.Parent.Parent) == DialogResult.OK)
                        {
                            // Updates the swatch before writing to the pointers.
                            capColorPanel.BackColor = colorDialog.color;

                            // Each element is cast to LinearPointer as it is enumerated.
                            foreach (LinearPointer tempPointer in m_mainForm.m_selectedPointers)
                            {
                                // Raised around the write.
                                m_inUpdate = true;

                                // Writes the chosen thermometer background colour.
                                tempPointer.ThermometerBackColor = colorDialog.color;

                                // Cleared after each pointer.
                                m_inUpdate = false;
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Chooses Cap gradient end color.
        /// </summary>
        private void OnCapGradientEndColor(object sender, System.EventArgs e)
        {
            // Swatch click is routed to the button handler.
            OnChooseCapGradientEndColor(sender, EventArgs.Empty);
        }

        /// <summary>
        /// Chooses Cap gradient end color.
        /// </summary>
        private void OnChooseCapGradientEndColor(object sender, System.EventArgs e)
        {
            // Same type split as OnChooseCapColor, acting on the gradient end colours.
            if (m_mainForm.m_selectedPointers != null && m_mainForm.m_selectedPointers.Count > 0 && !m_inUpdate)
            {
                // The 'as' cast returns null for a linear pointer, which selects the else branch.
                CircularPointer pointer = m_mainForm.m_selectedPointers[0] as CircularPointer;
                // Circular branch.
                if (pointer != null)
                {
                    // Picker seeded from the cap gradient end colour.
                    TranslucentColorPicker colorDialog = new TranslucentColorPicker();
                    colorDialog.color = pointer.CapFillGradientEndColor;

                    // Nothing changes unless the dialog returns OK.
                    if (colorDialog.ShowDialog(this.Parent.Parent) == DialogResult.OK)
                    {
                        // Updates the end-colour swatch.
                        capGradientEndColorPanel.BackColor = colorDialog.color;

                        // Each element is cast to CircularPointer as it is enumerated.
                        foreach (CircularPointer tempPointer in m_mainForm.m_selectedPointers)
                        {
                            // Raised around the write.
                            m_inUpdate = true;

                            // Writes the chosen cap gradient end colour.
                            tempPointer.CapFillGradientEndColor = colorDialog.color;

                            // Cleared after each pointer.
                            m_inUpdate = false;
                        }
                    }
                }
                else
                {
                    // Linear branch for the thermometer background end colour.
                    LinearPointer linearPointer = m_mainForm.m_selectedPointers[0] as LinearPointer;

                    // Only a linear first pointer opens the dialog here.
                    if (linearPointer != null)
                    {
                        // Picker seeded from the thermometer background end colour.
                        TranslucentColorPicker colorDialog = new TranslucentColorPicker();
                        colorDialog.color = linearPointer.ThermometerBackGradientEndColor;

                        // Nothing changes unless the dialog returns OK.
                        if (colorDialog.ShowDialog(this.Parent.Parent) == DialogResult.OK)
                        {
                            // Updates the end-colour swatch.
                            capGradientEndColorPanel.BackColor = colorDialog.color;

                            // Each element is cast to LinearPointer as it is enumerated.
                            foreach (LinearPointer tempPointer in m_mainForm.m_selectedPointers)
                            {
                                // Raised around the write.
                                m_inUpdate = true;

                                // Writes the chosen thermometer background end colour.
                                tempPointer.ThermometerBackGradientEndColor = colorDialog.color;

                                // Cleared after each pointer.
                                m_inUpdate = false;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Changes the cap gradient type.
        /// </summary>
        private void OnGradientTypeChanged_1(object sender, System.EventArgs e)
        {
            // Cap counterpart of OnGradientTypeChanged; the type is checked for each pointer, not
            // just the first.
            if (m_mainForm.m_selectedPointers != null && !m_inUpdate)
            {
                // Each selected pointer gets the chosen cap or thermometer gradient.
                foreach (PointerBase pointer in m_mainForm.m_selectedPointers)
                {
                    // Null entries in the selection are skipped.
                    if (pointer != null)
                    {
                        // Raised before the hatch list reset so OnCapGradientStyleChanged does not
                        // undo this gradient.
                        m_inUpdate = true;
                        // Circular pointers take the cap properties; all others are cast to
                        // LinearPointer and take the thermometer background ones.
                        if (pointer is CircularPointer)
                        {
                            ((CircularPointer)pointer).CapFillGradientType =
                                (GradientType)capGradientTypeList.SelectedIndex;
                            ((CircularPointer)pointer).CapFillHatchStyle =
                                GaugeHatchStyle.None;
                        }
                        else
                        {
                            ((LinearPointer)pointer).ThermometerBackGradientType =
                                (GradientType)capGradientTypeList.SelectedIndex;
                            ((LinearPointer)pointer).ThermometerBackHatchStyle =
                                GaugeHatchStyle.None;
                        }
                        // Reset inside the loop, so it repeats for each pointer; it shows None to
                        // match the hatch just cleared.
                        capHatchStyleList.SelectedIndex = 0;
                        // Cleared after each pointer.
                        m_inUpdate = false;
                    }
                }
            }
        }

        /// <summary>
        /// Changes the cap hatch style.
        /// </summary>
        private void OnCapGradientStyleChanged(object sender, System.EventArgs e)
        {
            // Cap counterpart of OnGradientStyleChanged: a chosen hatch clears the gradient type.
            if (m_mainForm.m_selectedPointers != null && !m_inUpdate)
            {
                // Each selected pointer gets the chosen cap or thermometer hatch.
                foreach (PointerBase pointer in m_mainForm.m_selectedPointers)
                {
                    // Null entries in the selection are skipped.
                    if (pointer != null)
                    {
                        // Raised so the gradient list reset below stays silent.
                        m_inUpdate = true;

                        // The same circular/linear split as the cap gradient handler.
                        if (pointer is CircularPointer)
                        {
                            ((CircularPointer)pointer).CapFillHatchStyle =
                                (GaugeHatchStyle)capHatchStyleList.SelectedIndex;
                            ((CircularPointer)pointer).CapFillGradientType =
                                GradientType.None;
                        }
                        else
                        {
                            ((LinearPointer)pointer).ThermometerBackHatchStyle =
                                (GaugeHatchStyle)capHatchStyleList.SelectedIndex;
                            ((LinearPointer)pointer).ThermometerBackGradientType =
                                GradientType.None;
                        }

                        // Shows index 0 in the gradient list, matching the None value written
                        // above.
                        capGradientTypeList.SelectedIndex = 0;

                        // Cleared after each pointer.
                        m_inUpdate = false;
                    }
                }
            }
        }

        #endregion

        #region IWizardControl Members

        /// <summary>
        /// Element Type.
        /// </summary>
        public Type RequireElementSelection
        {
            // Reports PointerBase as the element type this step works on.
            get
            {
                // PointerBase covers both circular and linear pointers, which the cap handlers
                // tell apart.
                return typeof( PointerBase );
            }
        }

        /// <summary>
        /// Selectable element title.
        /// </summary>
        public string SelectableElementTitle
        {
            // Caption text for the selectable elements.
            get
            {
                // Fixed caption string.
                return "Pointers";
            }
        }

		/// <summary>
		/// Element selection requires mouse.
		/// </summary>
		public bool RequireMouseElementSelection
		{
			// This step asks for elements to be picked with the mouse.
			get
			{
                // Always true for this step.
                return true;
			}
		}
		
		/// <summary>
		/// Wizard step description.
		/// </summary>
		public virtual string StepDescription
		{
			// Text shown as the step's description.
			get
			{
                // Fixed description string.
                return "Select or set the pointer appearance.";
			}
		}

		/// <summary>
		/// Sub step buttons names.
		/// </summary>
		public string[] SubStepButtonNames
		{
			// Button captions that run parallel to SubStepButtonControlNames.
			get
			{
				// A new array is returned on each get, so callers may modify it freely.
				return new string[] {
                    "Pointer",
                    "Appearance",
                    "Input Behavior"};
			}
		}

		/// <summary>
		/// Sub step buttons tab page control name.
		/// </summary>
		public string[] SubStepButtonControlNames
		{
			// Control names matching the captions by position: "Appearance" pairs with
			// "StepPointersAppearance".
			get
			{
				// Entry 1 is this class, consistent with SubStepButtonIndex.
				return new string[] {
					"StepPointers",
					"StepPointersAppearance",
					"StepPointersInputBehavior"};
			}
		}

		/// <summary>
		/// Sub step button index.
		/// </summary>
		public virtual int SubStepButtonIndex
		{
			// Position of this step among the sub-step buttons.
			get
			{
				// Index 1 selects "Appearance" in SubStepButtonNames and "StepPointersAppearance"
				// in SubStepButtonControlNames.
				return 1;
			}
		}

        /// <summary>
        /// Whether the gauge control is displayed for this step.
        /// </summary>
        public bool IsGaugeControlVisible
        {
            // The gauge stays visible while this step is shown.
            get
            {
                 // Always true for this step.
                 return true;
            }
        }

        #endregion

        /// <summary>
        /// Designer container released in Dispose when non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// True while code, not the user, is changing controls or pointer properties; every change
        /// handler returns early while it is set.
        /// </summary>
        private bool m_inUpdate = false;
        /// <summary>
        /// Main wizard form whose m_selectedPointers list all loads and edits go through; it stays
        /// null until SetGaugeControl runs.
        /// </summary>
        private AlriTorForm m_mainForm = null;
        /// <summary>
        /// Gauge container cast from the object passed to SetGaugeControl.
        /// </summary>
        private GaugeContainer m_gaugeContainer = null;

        /// <summary>
        /// Border group: style list, width spin box and colour swatch with its button.
        /// </summary>
        private GroupBox3D borderGroup;
        private System.Windows.Forms.Label borderStyleLabel;
        private SpinTextBox borderWidth;
        private System.Windows.Forms.Label borderWidthLabel;
        private System.Windows.Forms.Button borderColorButton;
        /// <summary>
        /// Label whose BackColor displays the border colour; clicking it opens the colour picker.
        /// </summary>
        private System.Windows.Forms.Label borderColorPanel;
        private System.Windows.Forms.Label borderColorLabel;
        private System.Windows.Forms.ComboBox borderStyleList;
        /// <summary>
        /// Fill group: fill and end colours, gradient type, hatch style and shadow offset.
        /// </summary>
        private GroupBox3D fillGroup;
        private System.Windows.Forms.Label fillHatchStyleLabel;
        private System.Windows.Forms.ComboBox fillHatchStyleList;
        private System.Windows.Forms.Label fillGradientTypeLabel;
        private System.Windows.Forms.ComboBox fillGradientTypeList;
        private System.Windows.Forms.Button fillGradientEndColorButton;
        /// <summary>
        /// Swatch label for the fill gradient end colour.
        /// </summary>
        private System.Windows.Forms.Label fillGradientEndColorPanel;
        private System.Windows.Forms.Label fillGradientEndColorLabel;
        /// <summary>
        /// Spin box limited to -20 to 20 in InitializeComponent.
        /// </summary>
        private SpinTextBox shadowOffset;
        private System.Windows.Forms.Label shadowOffsetLabel;
        private System.Windows.Forms.Button fillColorButton;
        /// <summary>
        /// Swatch label for the fill colour.
        /// </summary>
        private System.Windows.Forms.Label fillColorPanel;
        private System.Windows.Forms.Label fillColorLabel;
        /// <summary>
        /// Third group, shown only when IsCapEnabled returns true; it edits cap fill for circular
        /// needles or thermometer background for linear pointers.
        /// </summary>
        private GroupBox3D capGroup;
        private System.Windows.Forms.Label capHatchStyleLabel;
        private System.Windows.Forms.ComboBox capHatchStyleList;
        private System.Windows.Forms.Label capGradientTypeLabel;
        private System.Windows.Forms.ComboBox capGradientTypeList;
        private System.Windows.Forms.Button capGradientEndColorButton;
        /// <summary>
        /// Swatch label for the cap or thermometer gradient end colour.
        /// </summary>
        private System.Windows.Forms.Label capGradientEndColorPanel;
        private System.Windows.Forms.Label capGradientEndColorLabel;
        private System.Windows.Forms.Button capColorButton;
        /// <summary>
        /// Swatch label for the cap fill or thermometer background colour.
        /// </summary>
        private System.Windows.Forms.Label capColorPanel;
        private System.Windows.Forms.Label capColorLabel;
    }
}
