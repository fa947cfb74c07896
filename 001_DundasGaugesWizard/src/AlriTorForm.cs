/*
 * Runs a multi-step gauge designer: side step buttons open step pages that edit a preview
 * GaugeContainer, and the finished design is written back to a separate target control.
 * SetGaugeControl snapshots the target into a memory stream through its reflected Serializer and
 * loads that snapshot into the preview. Each step button creates its page through CreateStepPage
 * the first time it is clicked, caches the page in its Tag, and LoadNewStepData docks the page
 * beside the preview and rebuilds the substep tabs along the top. Finish and Apply serialize the
 * preview back into the target; Cancel reloads the snapshot only after Apply was used. The
 * borderless window is dragged by its background and clipped to a region traced around its
 * background bitmap.
 */
#region using directives

using System;
using System.Collections;
using System.Collections.Generic;

using System.Drawing;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Drawing2D;

using Unit = System.Web.UI.WebControls.Unit;
using Microsoft.Win32;
using Dundas.Gauges.WinControl;

#endregion

namespace Dundas.Gauges.Wizard
{
	/// <summary>
	/// Wizard form for designing a gauge control.
	/// </summary>
	public partial class AlriTorForm : System.Windows.Forms.Form
	{
		#region Fields

		
		/// <summary>
		/// Gauge elements the current step edits; SetSelectableElements replaces the list and
		/// GetDefaultElement decides whether to keep it when the step changes.
		/// </summary>
		internal System.Collections.ArrayList _selectableElements = null;
		private Button3D _button1;
		private Button3D _button2;
		private Button3D _button3;
		private Button3D _button4;
		private Button3D _button5;
		private Button3D _button6;
		private Button3D _button7;
		private Button3D _button8;
		private Button3D _button9;
		private GroupBox3D _gaugeControlBorder;
		private System.Windows.Forms.ToolTip _toolTip1;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Image size of the target control, read only when SetGaugeControl is called with
		/// loadData; while it is Empty, SetGaugeContainer keeps the preview at its designed size.
		/// </summary>
		internal System.Drawing.Size _gaugeRectangle = System.Drawing.Size.Empty;
		/// <summary>
		/// Captured in the constructor, before any resizing, as the box that SetGaugeContainer fits
		/// the preview into.
		/// </summary>
		private System.Drawing.Point _gaugeContaimerLocation = System.Drawing.Point.Empty;
		private System.Drawing.Size _gaugeContaimerSize = System.Drawing.Size.Empty;
		/// <summary>
		/// Cursor the preview falls back to whenever the mouse is not over a selectable element.
		/// </summary>
		internal System.Windows.Forms.Cursor savedCursor = System.Windows.Forms.Cursors.Default;
		private Button dummyButton;
		internal GroupBox3D _gaugeControlBorders;
		internal GroupBox3D elemBrowserPanel;
		private System.Windows.Forms.Label elementLabel;
		private Button3D _button10;
		private Button3D _prevButton;
		private Button3D _nextButton;
		private Button3D _finishButton;
		private Button3D _saveButton;
		private Button3D _cancelButton;
		private System.Windows.Forms.ImageList smallImageList;
		private GaugeContainer gaugeContainer;
		private System.Windows.Forms.TextBox elementTextBox;
		private System.Windows.Forms.Button elemBrowserButton;
		private GaugeElementBrowser elemBrowser;
		private Text3D elementLabel2;




		/// <summary>
		/// Kept as object and reached only through reflection, so any control type that exposes a
		/// Serializer property can be edited.
		/// </summary>
		internal object GaugeControl = null;

		// designer host
		internal System.ComponentModel.Design.IDesignerHost _designerHost = null;

		// memory stream for gauge control serialization
		internal System.IO.MemoryStream _stream = null;

		// is design data loaded into the wizard
		internal bool _loadDesignData = false;

		// is save button clicked
		internal bool _saveButtonClicked = false;
		internal string AssemblyLocation = string.Empty;
		/// is close button clicked
		internal bool _closeButtonClicked = false;

		// aspect ratio
		internal float _xDivider = 1;
		/// <summary>
		/// Both dividers stay 1 until AlriTorForm_Load sets them to the actual size over the
		/// designed 770 by 450; a 924-pixel-wide form gives an x divider of 1.2.
		/// </summary>
		internal float _yDivider = 1;

		/// <summary>
		/// mouse down to select elements
		/// </summary>
		private bool _waitForElementSelection = false;

		/// <summary>
		/// tab control wizard second demension
		/// </summary>
		private UserControl _extendedTabControlWizard = null;
		/// <summary>
		/// tab control wizard first demension
		/// </summary>
		private string _lastStepName = "";

		/// <summary>
		/// Substep tab i is placed at x = border left + 15 + 95 * (i - 1); with the border at 168,
		/// the third tab starts at 373.
		/// </summary>
		private int _tabButtonWidth = 95;

		/// <summary>
		/// selected button color
		/// </summary>
		internal Color _selectedTabColor = Color.FromArgb(207, 223, 250);
		/// <summary>
		/// unselected button color
		/// </summary>
		internal Color _unselectedTabColor = Color.FromArgb(3, 0, 103);
		/// <summary>
		/// selected tab color
		/// </summary>
		internal Color _backTabColor = Color.FromArgb(207, 223, 250);

		/// <summary>
		/// control under cursor when button MouseDown event occurs
		/// </summary>
		private Button3D _overControlButton = null;
		/// <summary>
		/// control under cursor when button MouseUp event occurs
		/// </summary>
		private Button3D _oldControlButton = null;
		/// <summary>
		/// step buttons
		/// </summary>
		private Button3D[] _stepButtons = null;
        /// <summary>
        /// substep buttons
        /// </summary>
		private Button3D[] _substepButtons = null;

		#endregion

		public AlriTorForm()
		{
			InitializeComponent();

			// Array order is the step order used by NavigateGaugeWizard and by the Prev/Next
			// enabling, and it follows the "Step n" captions, not the field numbering.
			_stepButtons = new Button3D[]
			{
				_button1,
				_button5,
				_button4,
				_button8,
				_button9,
				_button10,
				_button2,
				_button3,
				_button7,
				_button6
			};
			// Each Tag holds a page name until the first click, when TabSelected_MouseDown
			// replaces it with the created page control; a name with a comma also supplies a
			// parameter.
			this._button1.Tag = "StepPage1";
			this._button5.Tag = "StepPage2";
			this._button4.Tag = "StepPage3";
			this._button8.Tag = "StepPage4";
			this._button9.Tag = "StepPage5";
			this._button10.Tag = "StepPage6";
			this._button2.Tag = "StepPage7";
			this._button3.Tag = "StepPage8";
			this._button7.Tag = "StepPage9";
			this._button6.Tag = "StepPage10";

			// Recorded before SetGaugeContainer can move or shrink the preview, so later aspect
			// fits always start from the designed box.
			_gaugeContaimerLocation = gaugeContainer.Location;
			_gaugeContaimerSize = gaugeContainer.Size;
			// _aspCtrl is static and starts true, so the preview is white until SetGaugeControl
			// finds that the target has no IsAspGauge property.
			gaugeContainer.BackColor = _aspCtrl ? Color.White : System.Drawing.SystemColors.Control;

			// An AutoScaleWizard value of 0 turns AutoScale off. OpenSubKey returns null for a
			// missing key, and the resulting exception, like any other failure here, is swallowed
			// and leaves AutoScale unchanged.
			try
			{
				string keyName = _aspCtrl ? @"SOFTWARE\Example\GaugeWizard\WebControl" : @"SOFTWARE\Example\GaugeWizard\WinControl";
				RegistryKey key = Registry.LocalMachine.OpenSubKey(keyName);
				if (key.GetValue("AutoScaleWizard") != null && (int)key.GetValue("AutoScaleWizard") == 0)
					this.AutoScale = false;
			}
			catch
			{}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Runs the form on its own with no target control, so GaugeControl stays null and the save
		/// paths in SaveGaugeControl do nothing.
		/// </summary>
		[STAThread]
		private static void Main()
		{
			Application.Run(new AlriTorForm());
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Builds the layout for the designed 770 by 450 client size. The preview starts with one
		/// circular gauge that holds a pointer, a range and a scale, each named "Default". Every
		/// step button's Click goes to TabSelected_MouseDown, and Finish and Cancel carry OK and
		/// Cancel dialog results.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AlriTorForm));
			CircularGauge circularGauge1 = new CircularGauge();
			CircularPointer circularPointer1 = new CircularPointer();
			CircularRange circularRange1 = new CircularRange();
			CircularScale circularScale1 = new CircularScale();
			this.smallImageList = new System.Windows.Forms.ImageList(this.components);
			this._button1 = new Button3D();
			this._button2 = new Button3D();
			this._button3 = new Button3D();
			this._button4 = new Button3D();
			this._button5 = new Button3D();
			this._button6 = new Button3D();
			this._button7 = new Button3D();
			this._gaugeControlBorder = new GroupBox3D();
			this.elemBrowser = new GaugeElementBrowser();
			this.dummyButton = new System.Windows.Forms.Button();
			this._gaugeControlBorders = new GroupBox3D();
			this.gaugeContainer = new GaugeContainer();
			this.elementLabel2 = new Text3D();
			this.elemBrowserPanel = new GroupBox3D();
			this.elementLabel = new System.Windows.Forms.Label();
			this.elementTextBox = new System.Windows.Forms.TextBox();
			this.elemBrowserButton = new System.Windows.Forms.Button();
			this._toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this._button8 = new Button3D();
			this._prevButton = new Button3D();
			this._button10 = new Button3D();
			this._nextButton = new Button3D();
			this._finishButton = new Button3D();
			this._saveButton = new Button3D();
			this._cancelButton = new Button3D();
			this._button9 = new Button3D();
			this._gaugeControlBorder.SuspendLayout();
			this._gaugeControlBorders.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gaugeContainer)).BeginInit();
			this.elemBrowserPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// smallImageList
			// 
			this.smallImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.smallImageList.ImageSize = new System.Drawing.Size(30, 30);
			this.smallImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("smallImageList.ImageStream")));
			this.smallImageList.TransparentColor = System.Drawing.Color.FromArgb(132, 157, 206);
			// 
			// _button1
			// 
			this._button1.BackColor = System.Drawing.Color.FromArgb(207, 223, 250);
			this._button1.BackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("_button1.BackgroundImage")));
			this._button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._button1.ForeColor = System.Drawing.Color.MidnightBlue;
			this._button1.Location = new System.Drawing.Point(40, 101);
			this._button1.Name = "_button1";
			this._button1.ParentBackColor = System.Drawing.Color.LightSteelBlue;
			this._button1.Size = new System.Drawing.Size(136, 25);
			this._button1.TabIndex = 0;
			this._button1.Text = "Step 1";
			this._button1.Click += new System.EventHandler(this.TabSelected_MouseDown);
			// 
			// _button2
			// 
			this._button2.BackColor = System.Drawing.Color.FromArgb(3, 0, 103);
			this._button2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._button2.ForeColor = System.Drawing.Color.White;
			this._button2.Location = new System.Drawing.Point(32, 251);
			this._button2.Name = "_button2";
			this._button2.ParentBackColor = System.Drawing.Color.LightSteelBlue;
			this._button2.Size = new System.Drawing.Size(136, 25);
			this._button2.TabIndex = 5;
			this._button2.Text = "Step 7";
			this._button2.Click += new System.EventHandler(this.TabSelected_MouseDown);
			// 
			// _button3
			// 
			this._button3.BackColor = System.Drawing.Color.FromArgb(3, 0, 103);
			this._button3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._button3.ForeColor = System.Drawing.Color.White;
			this._button3.Location = new System.Drawing.Point(32, 276);
			this._button3.Name = "_button3";
			this._button3.ParentBackColor = System.Drawing.Color.LightSteelBlue;
			this._button3.Size = new System.Drawing.Size(136, 25);
			this._button3.TabIndex = 6;
			this._button3.Text = "Step 8";
			this._button3.Click += new System.EventHandler(this.TabSelected_MouseDown);
			// 
			// _button4
			// 
			this._button4.BackColor = System.Drawing.Color.FromArgb(3, 0, 103);
			this._button4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._button4.ForeColor = System.Drawing.Color.White;
			this._button4.Location = new System.Drawing.Point(32, 151);
			this._button4.Name = "_button4";
			this._button4.ParentBackColor = System.Drawing.Color.LightSteelBlue;
			this._button4.Size = new System.Drawing.Size(136, 25);
			this._button4.TabIndex = 2;
			this._button4.Text = "Step 3";
			this._button4.Click += new System.EventHandler(this.TabSelected_MouseDown);
			// 
			// _button5
			// 
			this._button5.BackColor = System.Drawing.Color.FromArgb(3, 0, 103);
			this._button5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._button5.ForeColor = System.Drawing.Color.White;
			this._button5.Location = new System.Drawing.Point(32, 126);
			this._button5.Name = "_button5";
			this._button5.ParentBackColor = System.Drawing.Color.LightSteelBlue;
			this._button5.Size = new System.Drawing.Size(136, 25);
			this._button5.TabIndex = 1;
			this._button5.Text = "Step 2";
			this._button5.Click += new System.EventHandler(this.TabSelected_MouseDown);
			// 
			// _button6
			// 
			this._button6.BackColor = System.Drawing.Color.FromArgb(3, 0, 103);
			this._button6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._button6.ForeColor = System.Drawing.Color.White;
			this._button6.Location = new System.Drawing.Point(32, 326);
			this._button6.Name = "_button6";
			this._button6.ParentBackColor = System.Drawing.Color.LightSteelBlue;
			this._button6.Size = new System.Drawing.Size(136, 25);
			this._button6.TabIndex = 8;
			this._button6.Text = "Step 10";
			this._button6.Click += new System.EventHandler(this.TabSelected_MouseDown);
			// 
			// _button7
			// 
			this._button7.BackColor = System.Drawing.Color.FromArgb(3, 0, 103);
			this._button7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._button7.ForeColor = System.Drawing.Color.White;
			this._button7.Location = new System.Drawing.Point(32, 301);
			this._button7.Name = "_button7";
			this._button7.ParentBackColor = System.Drawing.Color.LightSteelBlue;
			this._button7.Size = new System.Drawing.Size(136, 25);
			this._button7.TabIndex = 7;
			this._button7.Text = "Step 9";
			this._button7.Click += new System.EventHandler(this.TabSelected_MouseDown);
			// 
			// _gaugeControlBorder
			// 
			this._gaugeControlBorder.BackColor = System.Drawing.Color.FromArgb(207, 223, 250);
			this._gaugeControlBorder.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.elemBrowser,
				this.dummyButton,
				this._gaugeControlBorders,
				this.elementLabel2,
				this.elemBrowserPanel});
			this._gaugeControlBorder.ForeColor = System.Drawing.Color.MidnightBlue;
			this._gaugeControlBorder.Location = new System.Drawing.Point(168, 42);
			this._gaugeControlBorder.Name = "_gaugeControlBorder";
			this._gaugeControlBorder.ParentBackColor = System.Drawing.Color.CornflowerBlue;
			this._gaugeControlBorder.Size = new System.Drawing.Size(576, 360);
			this._gaugeControlBorder.TabIndex = 10;
			this._gaugeControlBorder.TabStop = false;
			this._gaugeControlBorder.MouseDown += new System.Windows.Forms.MouseEventHandler(this.AlriTorForm_MouseDown);
			// 
			// elemBrowser
			// 
			this.elemBrowser.BackColor = System.Drawing.Color.AliceBlue;
			this.elemBrowser.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.elemBrowser.ForeColor = System.Drawing.Color.MidnightBlue;
			this.elemBrowser.Location = new System.Drawing.Point(336, 75);
			this.elemBrowser.Name = "elemBrowser";
			this.elemBrowser.Size = new System.Drawing.Size(224, 237);
			this.elemBrowser.TabIndex = 4;
			this.elemBrowser.Visible = false;
			// 
			// dummyButton
			// 
			this.dummyButton.BackColor = System.Drawing.Color.FromArgb(3, 55, 203);
			this.dummyButton.Enabled = false;
			this.dummyButton.Location = new System.Drawing.Point(3, 39);
			this.dummyButton.Name = "dummyButton";
			this.dummyButton.Size = new System.Drawing.Size(568, 4);
			this.dummyButton.TabIndex = 1;
			// 
			// _gaugeControlBorders
			// 
			this._gaugeControlBorders.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this._gaugeControlBorders.BackColor = System.Drawing.Color.FromArgb(207, 223, 250);
			this._gaugeControlBorders.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.gaugeContainer});
			this._gaugeControlBorders.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._gaugeControlBorders.ForeColor = System.Drawing.Color.MidnightBlue;
			this._gaugeControlBorders.Location = new System.Drawing.Point(296, 80);
			this._gaugeControlBorders.Name = "_gaugeControlBorders";
			this._gaugeControlBorders.ParentBackColor = System.Drawing.Color.FromArgb(207, 223, 250);
			this._gaugeControlBorders.Size = new System.Drawing.Size(272, 272);
			this._gaugeControlBorders.TabIndex = 3;
			this._gaugeControlBorders.TabStop = false;
			this._gaugeControlBorders.Text = "Gauge";
			// 
			// gaugeContainer
			// 
			this.gaugeContainer.BackColor = System.Drawing.Color.FromArgb(207, 223, 250);
			this.gaugeContainer.BackFrame.FrameWidth = 1F;
			this.gaugeContainer.BackFrame.Shape = BackFrameShape.Rectangular;
			this.gaugeContainer.BackFrame.Style = BackFrameStyle.Edged;
			circularGauge1.BackFrame.Shape = BackFrameShape.Circular;
			circularGauge1.BackFrame.Style = BackFrameStyle.Edged;
			circularGauge1.Location.X = 0F;
			circularGauge1.Location.Y = 0F;
			circularGauge1.Name = "Default";
			circularGauge1.PivotPoint.X = 50F;
			circularGauge1.PivotPoint.Y = 50F;
			circularPointer1.Name = "Default";
			circularGauge1.Pointers.Add(circularPointer1);
			circularRange1.Name = "Default";
			circularGauge1.Ranges.Add(circularRange1);
			circularScale1.MaximumPin.Length = 3F;
			circularScale1.MinimumPin.Length = 3F;
			circularScale1.Name = "Default";
			circularGauge1.Scales.Add(circularScale1);
			circularGauge1.Size.Height = 100F;
			circularGauge1.Size.Width = 100F;
			this.gaugeContainer.CircularGauges.Add(circularGauge1);
			this.gaugeContainer.Location = new System.Drawing.Point(8, 22);
			this.gaugeContainer.Name = "gaugeContainer";
			this.gaugeContainer.Size = new System.Drawing.Size(256, 240);
			this.gaugeContainer.TabIndex = 4;
			this.gaugeContainer.MouseDown += new System.Windows.Forms.MouseEventHandler(this._gaugeContainer_MouseDownByOverlay);
			this.gaugeContainer.MouseMove += new System.Windows.Forms.MouseEventHandler(this._gaugeContainer_MouseMoveByOverlay);
			// 
			// elementLabel2
			// 
			this.elementLabel2.BackColor = System.Drawing.Color.FromArgb(207, 223, 250);
			this.elementLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.elementLabel2.ForeColor = System.Drawing.Color.MidnightBlue;
			this.elementLabel2.Location = new System.Drawing.Point(8, 2);
			this.elementLabel2.Name = "elementLabel2";
			this.elementLabel2.Size = new System.Drawing.Size(560, 37);
			this.elementLabel2.TabIndex = 0;
			this.elementLabel2.Text = "Wizard step description.";
			this.elementLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// elemBrowserPanel
			// 
			this.elemBrowserPanel.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.elemBrowserPanel.BackColor = System.Drawing.Color.FromArgb(207, 223, 250);
			this.elemBrowserPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.elementLabel,
				this.elementTextBox,
				this.elemBrowserButton});
			this.elemBrowserPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.elemBrowserPanel.ForeColor = System.Drawing.Color.MidnightBlue;
			this.elemBrowserPanel.Location = new System.Drawing.Point(296, 51);
			this.elemBrowserPanel.Name = "elemBrowserPanel";
			this.elemBrowserPanel.ParentBackColor = System.Drawing.Color.FromArgb(207, 223, 250);
			this.elemBrowserPanel.Size = new System.Drawing.Size(272, 27);
			this.elemBrowserPanel.TabIndex = 2;
			this.elemBrowserPanel.TabStop = false;
			this.elemBrowserPanel.Text = "";
			// 
			// elementLabel
			// 
			this.elementLabel.BackColor = System.Drawing.Color.Transparent;
			this.elementLabel.Location = new System.Drawing.Point(8, 5);
			this.elementLabel.Name = "elementLabel";
			this.elementLabel.Size = new System.Drawing.Size(112, 16);
			this.elementLabel.TabIndex = 0;
			this.elementLabel.Text = "Selected element:";
			this.elementLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this._toolTip1.SetToolTip(this.elementLabel, "Currently selected gauge element.");
			// 
			// elementTextBox
			// 
			this.elementTextBox.BackColor = System.Drawing.Color.AliceBlue;
			this.elementTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.elementTextBox.ForeColor = System.Drawing.Color.MidnightBlue;
			this.elementTextBox.Location = new System.Drawing.Point(128, 3);
			this.elementTextBox.Name = "elementTextBox";
			this.elementTextBox.ReadOnly = true;
			this.elementTextBox.Size = new System.Drawing.Size(120, 20);
			this.elementTextBox.TabIndex = 4;
			this.elementTextBox.Text = "";
			this._toolTip1.SetToolTip(this.elementTextBox, "Currently selected gauge element.");
			this.elementTextBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.elementTextBox_MouseDown);
			// 
			// elemBrowserButton
			// 
			this.elemBrowserButton.BackColor = System.Drawing.SystemColors.Control;
			this.elemBrowserButton.Image = ((System.Drawing.Bitmap)(resources.GetObject("elemBrowserButton.Image")));
			this.elemBrowserButton.Location = new System.Drawing.Point(248, 3);
			this.elemBrowserButton.Name = "elemBrowserButton";
			this.elemBrowserButton.Size = new System.Drawing.Size(17, 19);
			this.elemBrowserButton.TabIndex = 0;
			this._toolTip1.SetToolTip(this.elemBrowserButton, "Opens the gauge element browser.");
			this.elemBrowserButton.Click += new System.EventHandler(this.elemBrowserButton_Click);
			// 
			// _button8
			// 
			this._button8.BackColor = System.Drawing.Color.FromArgb(3, 0, 103);
			this._button8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._button8.ForeColor = System.Drawing.Color.White;
			this._button8.Location = new System.Drawing.Point(32, 176);
			this._button8.Name = "_button8";
			this._button8.ParentBackColor = System.Drawing.Color.LightSteelBlue;
			this._button8.Size = new System.Drawing.Size(136, 25);
			this._button8.TabIndex = 3;
			this._button8.Text = "Step 4";
			this._button8.Click += new System.EventHandler(this.TabSelected_MouseDown);
			// 
			// _prevButton
			// 
			this._prevButton.BackColor = System.Drawing.Color.FromArgb(3, 0, 103);
			this._prevButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._prevButton.ForeColor = System.Drawing.Color.White;
			this._prevButton.Image = ((System.Drawing.Bitmap)(resources.GetObject("_prevButton.Image")));
			this._prevButton.Location = new System.Drawing.Point(232, 410);
			this._prevButton.Name = "_prevButton";
			this._prevButton.ParentBackColor = System.Drawing.Color.LightSteelBlue;
			this._prevButton.Size = new System.Drawing.Size(72, 24);
			this._prevButton.TabIndex = 11;
			this._prevButton.Text = "Previous";
			this._prevButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this._prevButton.Click += new System.EventHandler(this.PrevButton_Click);
			// 
			// _button10
			// 
			this._button10.BackColor = System.Drawing.Color.FromArgb(3, 0, 103);
			this._button10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._button10.ForeColor = System.Drawing.Color.White;
			this._button10.Location = new System.Drawing.Point(32, 226);
			this._button10.Name = "_button10";
			this._button10.ParentBackColor = System.Drawing.Color.LightSteelBlue;
			this._button10.Size = new System.Drawing.Size(136, 25);
			this._button10.TabIndex = 4;
			this._button10.Text = "Step 6";
			this._button10.Click += new System.EventHandler(this.TabSelected_MouseDown);
			// 
			// _nextButton
			// 
			this._nextButton.BackColor = System.Drawing.Color.FromArgb(3, 0, 103);
			this._nextButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._nextButton.ForeColor = System.Drawing.Color.White;
			this._nextButton.Image = ((System.Drawing.Bitmap)(resources.GetObject("_nextButton.Image")));
			this._nextButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this._nextButton.Location = new System.Drawing.Point(306, 410);
			this._nextButton.Name = "_nextButton";
			this._nextButton.ParentBackColor = System.Drawing.Color.LightSteelBlue;
			this._nextButton.Size = new System.Drawing.Size(68, 24);
			this._nextButton.TabIndex = 12;
			this._nextButton.Text = "Next";
			this._nextButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this._nextButton.Click += new System.EventHandler(this.NextButton_Click);
			// 
			// _finishButton
			// 
			this._finishButton.BackColor = System.Drawing.Color.FromArgb(3, 0, 103);
			this._finishButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this._finishButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._finishButton.ForeColor = System.Drawing.Color.White;
			this._finishButton.Image = ((System.Drawing.Bitmap)(resources.GetObject("_finishButton.Image")));
			this._finishButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this._finishButton.Location = new System.Drawing.Point(594, 410);
			this._finishButton.Name = "_finishButton";
			this._finishButton.ParentBackColor = System.Drawing.Color.White;
			this._finishButton.Size = new System.Drawing.Size(76, 24);
			this._finishButton.TabIndex = 0;
			this._finishButton.Text = "Finish";
			this._finishButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this._finishButton.Click += new System.EventHandler(this.FinishButton_Click);
			// 
			// _saveButton
			// 
			this._saveButton.BackColor = System.Drawing.Color.FromArgb(3, 0, 103);
			this._saveButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._saveButton.ForeColor = System.Drawing.Color.White;
			this._saveButton.Image = ((System.Drawing.Bitmap)(resources.GetObject("_saveButton.Image")));
			this._saveButton.Location = new System.Drawing.Point(406, 410);
			this._saveButton.Name = "_saveButton";
			this._saveButton.ParentBackColor = System.Drawing.Color.LightSteelBlue;
			this._saveButton.Size = new System.Drawing.Size(75, 24);
			this._saveButton.TabIndex = 13;
			this._saveButton.Text = "Apply";
			this._saveButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this._saveButton.Click += new System.EventHandler(this.SaveButton_Click);
			// 
			// _cancelButton
			// 
			this._cancelButton.BackColor = System.Drawing.Color.FromArgb(3, 0, 103);
			this._cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this._cancelButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._cancelButton.ForeColor = System.Drawing.Color.White;
			this._cancelButton.Image = ((System.Drawing.Bitmap)(resources.GetObject("_cancelButton.Image")));
			this._cancelButton.Location = new System.Drawing.Point(510, 410);
			this._cancelButton.Name = "_cancelButton";
			this._cancelButton.ParentBackColor = System.Drawing.Color.White;
			this._cancelButton.Size = new System.Drawing.Size(81, 24);
			this._cancelButton.TabIndex = 14;
			this._cancelButton.Text = "Cancel";
			this._cancelButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this._cancelButton.Click += new System.EventHandler(this._closeWithoutSave_Click);
			// 
			// _button9
			// 
			this._button9.BackColor = System.Drawing.Color.FromArgb(3, 0, 103);
			this._button9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._button9.ForeColor = System.Drawing.Color.White;
			this._button9.Location = new System.Drawing.Point(32, 201);
			this._button9.Name = "_button9";
			this._button9.ParentBackColor = System.Drawing.Color.LightSteelBlue;
			this._button9.Size = new System.Drawing.Size(136, 25);
			this._button9.TabIndex = 15;
			this._button9.Text = "Step 5";
			this._button9.Click += new System.EventHandler(this.TabSelected_MouseDown);
			// 
			// AlriTorForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.FromArgb(3, 0, 103);
			this.BackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("$this.BackgroundImage")));
			this.CancelButton = this._cancelButton;
			this.ClientSize = new System.Drawing.Size(770, 450);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this._button9,
				this._saveButton,
				this._finishButton,
				this._nextButton,
				this._button10,
				this._prevButton,
				this._button1,
				this._button8,
				this._button7,
				this._button6,
				this._button5,
				this._button3,
				this._button2,
				this._button4,
				this._gaugeControlBorder,
				this._cancelButton});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "AlriTorForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Gauge Wizard";
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this._panel_MouseDown);
			this.Load += new System.EventHandler(this.AlriTorForm_Load);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this._panel_MouseUp);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this._panel_MouseMove);
			this._gaugeControlBorder.ResumeLayout(false);
			this._gaugeControlBorders.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gaugeContainer)).EndInit();
			this.elemBrowserPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		#region Properties

		/// <summary>
		/// Set gauge control to Wizard - new control or control switch
		/// </summary>
		/// <param name="gaugeControl"></param>
		/// <param name="loadData"></param>
		public void SetGaugeControl(object gaugeControl, bool loadData)
		{	
			// Same as the three-argument overload with no designer host.
			SetGaugeControl(gaugeControl, loadData, null);
		}
		/// <summary>
		/// Binds the target control and, with loadData set, copies its design into the preview.
		/// Only the presence of an IsAspGauge property, not its value, marks a web target. The
		/// target's serializer is given the same content filters used when saving, then writes into
		/// _stream, which stays as the snapshot that Cancel restores. With loadData, the image size
		/// is read from ImageSizeRectangle or, failing that, from the width and height Units, whose
		/// pixel values are truncated (300.7 becomes 300). The preview's own Size is saved and
		/// restored around Load so the wizard layout keeps its pixel size, and the stream is
		/// rewound for later reuse. Any failure silently ends the remaining steps.
		/// </summary>
		public void SetGaugeControl(object gaugeControl, bool loadData, System.ComponentModel.Design.IDesignerHost designerHost)
		{	
			_designerHost = designerHost;
			this.GaugeControl = gaugeControl;
			_loadDesignData = loadData;
			//set aspxControl if it is
			if (this.GaugeControl != null)
			{
				_aspCtrl = false;
				PropertyInfo ps = this.GaugeControl.GetType().GetProperty("IsAspGauge");
				if (ps != null)
					_aspCtrl = true;
			}
			gaugeContainer.BackColor = _aspCtrl ? Color.White : System.Drawing.SystemColors.Control;


			//serialization
			if (this.GaugeControl != null)
			{
				try
				{
					PropertyInfo pInfo = this.GaugeControl.GetType().GetProperty("Serializer");
					if (pInfo != null)
					{
						object serializer = pInfo.GetValue(this.GaugeControl, null);
						if (serializer != null)
						{
							PropertyInfo sInfo = serializer.GetType().GetProperty("SerializableContent");
							sInfo.SetValue(serializer, AllContent, null);
							PropertyInfo sInfo1 = serializer.GetType().GetProperty("NonSerializableContent");
							sInfo1.SetValue(serializer, GetNonSerializableContent(), null);
							_stream = new MemoryStream();
							System.Reflection.MethodInfo info = serializer.GetType().GetMethod("Save", new Type[]{typeof(System.IO.Stream)});																			    
							info.Invoke(serializer, new object[]{_stream});
						}
					}

					if (loadData)
					{
						PropertyInfo pInfoR = this.GaugeControl.GetType().GetProperty("ImageSizeRectangle");
						if (pInfoR!=null)
							this._gaugeRectangle = (System.Drawing.Size)pInfoR.GetValue(this.GaugeControl, null);
						else
						{
                            // get image width texts
							PropertyInfo pInfoRw = this.GaugeControl.GetType().GetProperty("ImageSizeWidth");
							if (pInfoRw!=null)
							{
								Unit width = (Unit)pInfoRw.GetValue(this.GaugeControl, null);
								this._gaugeRectangle.Width = (int)width.Value;
							}
							// get image height texts
							PropertyInfo pInfoRh = this.GaugeControl.GetType().GetProperty("ImageSizeHeight");
							if (pInfoRh!=null)
							{
								Unit height = (Unit)pInfoRh.GetValue(this.GaugeControl, null);
								this._gaugeRectangle.Height = (int)height.Value;
							}
						}
					}

                    // load data to current process.
                    if (_stream != null)
                    {
                        if (loadData)
                        {
                            Size tempSize = gaugeContainer.Size;
                            _stream.Seek(0, SeekOrigin.Begin);
                            gaugeContainer.Serializer.Load(_stream);
                            gaugeContainer.Size = tempSize;
                            _stream.Seek(0, SeekOrigin.Begin);
                            SetGaugeContainer(gaugeContainer, _gaugeContaimerLocation, _gaugeContaimerSize);
                        }
                    }
                }
				catch
				{}
			}

		}
		/// <summary>
		/// Property names the target serializer must skip, passed through ContainerOnly.
		/// SetGaugeControl and the write-back in SaveGaugeControl both use it, so snapshot and
		/// restore see the same content.
		/// </summary>
		static internal string GetNonSerializableContent()
		{
			return ContainerOnly("AntiAliasingQuality,AntiAliasing,RenderHiQuality,GraphicsType,BorderSkin,BackGradientEndColor,TextAntiAliasingQuality,ImageLocation,ImageType,Size,Name,ImeMode,TabIndex,TabStop,Visible,ImageSizeViewState,ImageSizeWidth,ImageSizeHeight,ImageSizeRectangle,ImageSizeUnit,ToolTip,Cursor,Parent,Enabled,Font,ForeColor,ImageMap,ImageStorageMode,SerializeAsBase64,SerializeAsCompress,SerializeAsEncrypt,BackHatchStyle,BackFrames,AllowUserOverride,ImageUrl");
		}


		/// <summary>
		/// Fits the gauge inside the given box with the target's width-to-height ratio and centres
		/// it on the shorter side. For a 256x240 box at (8,22) and a 400x200 target, the ratio is
		/// 2, the height becomes 128 and Y moves by 56 to 78. A 200x400 target gives width 120 and
		/// X 76. A ratio of exactly 1 takes the else branch, so the width becomes equal to the
		/// height.
		/// </summary>
		internal void SetGaugeContainer(GaugeContainer gauge, Point point, Size size)
		{
			Size localSize = size;
			Point localPoint = point;
			if (!_gaugeRectangle.IsEmpty)
			{
				//dimension relation
				float relation = (float)_gaugeRectangle.Width/(float)_gaugeRectangle.Height;

				// change width or height keeping relation
				if (relation>1)
				{
					localPoint.Y += (int)((localSize.Height - localSize.Width/relation)/ 2);
					localSize.Height = (int)(localSize.Width / relation);
				}
				else
				{
					localPoint.X += (int)((localSize.Width - localSize.Height * relation)/ 2);
					localSize.Width = (int)(localSize.Height*relation);
				}
			}
			gauge.Location = localPoint;
			gauge.Size = localSize;
		}

		/// <summary>
		/// save data to imaging gauge control
		/// </summary>
		/// <param name="saveOrLoadData">true to restore the data read from the gauge control, false to save the designed data</param>
		internal void SaveGaugeControl(bool saveOrLoadData)
		{
			// Writes either the preview's design or the original snapshot into the target.
			if (GaugeControl != null)
			{
				try
				{
					MemoryStream stream = null;
					// The Cancel path restores only after Apply, because before that the target
					// has not been touched. It reuses _stream, which SetGaugeControl filled.
					if (saveOrLoadData)
					{
						if (!_saveButtonClicked)
							return;
						stream = _stream;
						stream.Seek(0, SeekOrigin.Begin);
					}
					else
					{
						
						// The preview is serialized with a longer exclusion list than the
						// target's, which also leaves out Events, GaugeMaps and HelpProvider.
						stream = new MemoryStream();

						gaugeContainer.Serializer.SerializableContent = AllContent;
						gaugeContainer.Serializer.NonSerializableContent = ContainerOnly(
							"Events,GaugeMaps,AntiAliasingQuality,AntiAliasing," +
							"RenderHiQuality,GraphicsType,BorderSkin,BackGradientEndColor," +
							"TextAntiAliasingQuality,ImageLocation,ImageType,Size,Name,ImeMode," +
							"TabIndex,TabStop,Visible,ImageSizeViewState,ImageSizeWidth," +
							"ImageSizeHeight,ImageSizeRectangle,ImageSizeUnit,ToolTip,Cursor," +
							"Parent,Enabled,Font,ForeColor,ImageMap,ImageStorageMode," +
							"SerializeAsBase64,SerializeAsCompress,SerializeAsEncrypt," +
							"BackHatchStyle,BackFrames,AllowUserOverride,ImageUrl," +
                            "HelpProvider");

						gaugeContainer.Serializer.Save(stream);
						stream.Seek(0, SeekOrigin.Begin);
					}
					if (stream != null && stream.CanRead)
					{
							PropertyInfo pInfo = this.GaugeControl.GetType().GetProperty("Serializer");
							if (pInfo != null)
							{
								object serializer = pInfo.GetValue(this.GaugeControl, null);
								if (serializer != null)
								{
									PropertyInfo sInfo = serializer.GetType().GetProperty("SerializableContent");
									sInfo.SetValue(serializer, AllContent, null);
									PropertyInfo sInfo1 = serializer.GetType().GetProperty("NonSerializableContent");
									sInfo1.SetValue(serializer, GetNonSerializableContent(), null);
									try
									{
										// SetCenterX runs before Load, and LoadRulers, LoadLabels
										// and LoadLegends run after it. Each is optional: a
										// missing method makes GetMethod return null, and the
										// invoke failure is caught on its own so the other steps
										// still run.
										MethodInfo info2 = this.GaugeControl.GetType().GetMethod("SetCenterX", new Type[0]);
										info2.Invoke(this.GaugeControl, null);
									}
									catch {}

									System.Reflection.MethodInfo info = serializer.GetType().GetMethod("Load", new Type[]{typeof(System.IO.Stream)});	
									info.Invoke(serializer, new object[]{stream});
									try
									{
										MethodInfo info1 = this.GaugeControl.GetType().GetMethod("LoadRulers", new Type[0]);
										info1.Invoke(this.GaugeControl, null);
									}
									catch {}
									try
									{
										MethodInfo info2 = this.GaugeControl.GetType().GetMethod("LoadLabels", new Type[0]);
										info2.Invoke(this.GaugeControl, null);
									}
									catch {}
									try
									{
										MethodInfo info3 = this.GaugeControl.GetType().GetMethod("LoadLegends", new Type[0]);
										info3.Invoke(this.GaugeControl, null);
									}
									catch {}

								}
							}
						// close stream
						stream.Close();

						// raise back color changed event to refresh gauge container
						this.OnBackColorChanged(new EventArgs());
					}
				}
				catch
				{}
			}
		}

		/// <summary>
		/// should AspControl or WinControl code to be invoked
		/// </summary>
		public bool AspGauge
		{
			// The setter writes a static field, so it affects every instance of the form and the
			// next SetGaugeControl can override it.
			set {_aspCtrl = value;}
		}

		/// <summary>
		/// Rebuilds the substep tabs along the top of the work area. Stepping i back after each
		/// RemoveAt keeps the scan from skipping the control that moves into the freed index. Null
		/// arrays leave no tabs, and arrays of different lengths throw.
		/// </summary>
		internal void LoadTabButtons(string[] steps, string[] stepLabels, int selectedIndex)
		{
			// remove substeps
			for (int i = 0; i < Controls.Count; i++)
				if (Controls[i] is Button3D)
				{
					Button3D btn = (Button3D)Controls[i];
					if (btn.tabControlStyle)
					{
						Controls.RemoveAt(i);
						btn.Dispose();
						i--;
					}
				}

			//load substeps
			if (steps == null || stepLabels == null)
				return;

			if (steps.Length != stepLabels.Length)
				throw new InvalidOperationException("SubStepButtonNames and SubStepButtonControlNames should have same lengths.");

			_substepButtons = new Button3D[steps.Length];

			for (int i = 1; i<=steps.Length; i++)
			{
				//Create a new button
				Button3D btn = new Button3D();
				// Tabs sit 20 pixels above the border and are laid side by side at the fixed
				// width.
				btn.Location = new Point(this._gaugeControlBorder.Location.X + 15 + _tabButtonWidth*(i-1), this._gaugeControlBorder.Location.Y-20);
				btn.Size = new System.Drawing.Size(_tabButtonWidth, 20);
				btn.Name = "Tab" + i.ToString();
				btn.TabIndex = i + 100;
				btn.Click += new EventHandler(TabSelected_Click);

				//Draw button
				float r = btn.Height / 2;
				// r is 10 for a 20-pixel tab, through integer division. The array rounds the
				// leading and trailing entries and leaves the middle four square.
				btn.buttonRadius = new float[] {r, r, r, 0, 0, 0, 0, r, r};

				btn.tabControlStyle = true;
				btn.Text = steps[i-1];
				btn.Tag = stepLabels[i-1];

				btn.BackColor = _unselectedTabColor;
				btn.ForeColor = Color.White;

				// refresh
				if( i == selectedIndex + 1)
				{
					btn.selectedTabStyle = true;
					btn.BackColor = this._selectedTabColor;
					btn.ForeColor = Color.MidnightBlue;
					btn.Size = new System.Drawing.Size(this._tabButtonWidth, 21);
					this._oldControlButton = btn;
				}


				// finish
				this.Controls.Add(btn);
				// Index 0 puts the tab in front of every other child, so it overlaps the border's
				// top edge.
				this.Controls.SetChildIndex(btn, 0);
				_substepButtons[i-1] = btn;
			}
		}

        /// <summary>
        /// Check if two wizard controls are the same.
        /// </summary>
        /// <param name="wc1">A wizard.</param>
        /// <param name="wc2">Another wizard.</param>
        /// <returns>True if same, false if not.</returns>
		private bool CompareWizardControls(IWizardControl wc1, IWizardControl wc2)
		{
			// Returns false whenever any array is null, so a step without substeps always causes
			// the tabs to reload. Strings are compared by value.
			bool ret = true;
            if (null == wc1.SubStepButtonNames || null == wc2.SubStepButtonNames ||
                null == wc1.SubStepButtonControlNames || null == wc2.SubStepButtonControlNames)
                return false;
            if (wc1.SubStepButtonNames.Length != wc2.SubStepButtonNames.Length || 
                wc1.SubStepButtonControlNames.Length != wc2.SubStepButtonControlNames.Length)
                return false;
			for(int i=0; i<wc1.SubStepButtonNames.Length;i++)
				if(wc1.SubStepButtonNames[i]!=wc2.SubStepButtonNames[i])
					ret=false;

			for(int i=0; i<wc1.SubStepButtonControlNames.Length;i++)
				if(wc1.SubStepButtonControlNames[i]!=wc2.SubStepButtonControlNames[i])
					ret=false;
			return ret;
		}

		/// <summary>
		/// Installs a step page as the single control named "WizardStep". The page is placed and
		/// sized inside the border, and any existing step is found. If the existing step has the
		/// same type, that instance is kept and the passed one is dropped; otherwise the old step
		/// is removed. Either way the old step releases the gauge. The page then receives the
		/// preview and the element panel is laid out.
		/// </summary>
		private void LoadNewStepData(UserControl control, string stepName)
		{

			if (control == null)
				return;
			bool controlLoaded = false;
			//Set tab page color
			control.BackColor = this._backTabColor;

			// control location and name
			Point pos = new Point(this._gaugeControlBorder.Location.X + (int)(10*this._xDivider), this._gaugeControlBorder.Location.Y + (int)(43*this._yDivider));
			control.Location = pos;
			control.Name = "WizardStep";

			// control size
			int relatValue = (int)(15 * _xDivider);
			// When the preview is shown, the page leaves room for it: 15 + 272 + 4 = 291, so the
			// page is 576 - 291 = 285 wide and 360 - 47 = 313 high.
			if (((IWizardControl)control).IsGaugeControlVisible)
				relatValue = relatValue + this._gaugeControlBorders.Size.Width + (int)(4 * this._xDivider);
			control.Size = new System.Drawing.Size(_gaugeControlBorder.Size.Width - relatValue, _gaugeControlBorder.Size.Height - (int)(47 * this._yDivider));
			control.TabIndex = 81;

			// remove old extended step
			bool reloadTabs = true;
			int iter = 0;
			// Only the first "WizardStep" control is examined. iter tracks its index so RemoveAt
			// drops exactly that control.
			foreach (Control contr in this.Controls)
			{
				if (contr.Name == "WizardStep")
				{
					if (CompareWizardControls((IWizardControl)control, (IWizardControl)contr))
						reloadTabs = false;
					if (control.GetType() == contr.GetType() || contr.GetType() == control.GetType())
					{
						controlLoaded = true;
						control = (UserControl)contr;
					}
					else
						this.Controls.RemoveAt(iter);

					((IWizardControl)contr).ReleaseGaugeControl();
					break;
				}
				iter++;
			}

			// reload the tab buttons when the substeps differ
			if(reloadTabs == true)
				LoadTabButtons(((IWizardControl)control).SubStepButtonNames , ((IWizardControl)control).SubStepButtonControlNames, ((IWizardControl)control).SubStepButtonIndex);


			IWizardControl newStr = (IWizardControl)control;
			// setting gauge control
			newStr.SetGaugeControl(gaugeContainer, stepName, this);

			this._extendedTabControlWizard = control;

			// The preview must be refitted and the default element chosen before the element panel
			// reads the step's selection settings.
			this._gaugeControlBorders.Visible = ((IWizardControl)control).IsGaugeControlVisible;
			this.SetGaugeContainer(gaugeContainer, _gaugeContaimerLocation, _gaugeContaimerSize);
			GetDefaultElement(newStr.RequireElementSelection);
			// visible
			if (this._gaugeControlBorders.Visible)
			{
				bool elemBrowserSelectedElementPanelVisible = (!(newStr.RequireElementSelection == null));
				this.elemBrowserPanel.Visible = elemBrowserSelectedElementPanelVisible;
				this.elementLabel.Text = newStr.SelectableElementTitle;

				this._waitForElementSelection = false;
				if (elemBrowserSelectedElementPanelVisible && newStr.RequireMouseElementSelection)
					this._waitForElementSelection = true;
			}

			// resize and move gauge containers
			if (this.elemBrowserPanel.Visible)
			{
				// Moves the preview frame to 5 pixels below the element panel: a panel bottom of
				// 78 and a frame top of 80 give a move of 3, so the frame becomes 269 high at top
				// 83.
				int heightMove = this.elemBrowserPanel.Bottom + 5 - this._gaugeControlBorders.Top;
				this._gaugeControlBorders.Height -= heightMove;
				this._gaugeControlBorders.Top = this.elemBrowserPanel.Bottom + 5;
			}
			else
			{
				// Without the panel, the frame grows upward to take the panel's top as its own and
				// gains that much height.
				int heightMove = this._gaugeControlBorders.Top - this.elemBrowserPanel.Top;
				this._gaugeControlBorders.Height += heightMove;
				this._gaugeControlBorders.Top = this.elemBrowserPanel.Top;
			}

			this.elementLabel2.Text = newStr.StepDescription;


				// The tab chosen by the step is highlighted; an index past the tab array is
				// ignored.
				if (_substepButtons != null && newStr.SubStepButtonIndex< _substepButtons.Length)
					TabSelected((_substepButtons[newStr.SubStepButtonIndex]));

			// Repaints the 3-pixel strip at the top of the border where the tabs meet it.
			Rectangle rec = new Rectangle(this._gaugeControlBorder.Location.X, this._gaugeControlBorder.Location.Y, this._gaugeControlBorder.Size.Width, 3);
			this.Invalidate(rec);			
			if (controlLoaded == false)
			{
				this.Controls.Add(control);
				// Index 1 keeps the page behind the frontmost control.
				this.Controls.SetChildIndex(control, 1);
			}


			this._extendedTabControlWizard = control;
			this._lastStepName = stepName;
		}

		/// <summary>
		/// Each link handler hides the element browser and then runs the same action as the
		/// matching bottom button.
		/// </summary>
		private void LinkLabel3_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			this.elemBrowser.Visible = false;
			NextButton_Click(sender, null);
		}
		private void LinkLabel4_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			this.elemBrowser.Visible = false;
			PrevButton_Click(sender, null);
		}
		private void LinkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			this.elemBrowser.Visible = false;
			SaveButton_Click(sender, null);
		}
		private void LinkLabel2_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			this.elemBrowser.Visible = false;
			this._finishButton.PerformClick();
		}
		private void LinkLabel5_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			this.elemBrowser.Visible = false;
			this._cancelButton.PerformClick();
		}
		/// <summary>
		/// Writes the preview into the target before closing; the button's OK dialog result is what
		/// the caller sees.
		/// </summary>
		private void FinishButton_Click(object sender, System.EventArgs e)
		{
			this.elemBrowser.Visible = false;
			SaveGaugeControl(false);
			this.Close();
		}
		/// <summary>
		/// Setting the flag after writing makes a later Cancel restore the original snapshot, which
		/// undoes this Apply.
		/// </summary>
		private void SaveButton_Click(object sender, System.EventArgs e)
		{
			this.elemBrowser.Visible = false;
			SaveGaugeControl(false);
			this._saveButtonClicked = true;
		}
		private void _closeWithoutSave_Click(object sender, System.EventArgs e)
		{
			SaveGaugeControl(true);
			this.Close();
		}
		private void NextButton_Click(object sender, System.EventArgs e)
		{
			this.elemBrowser.Visible = false;
			NavigateGaugeWizard(true);
		}
		private void PrevButton_Click(object sender, System.EventArgs e)
		{
			this.elemBrowser.Visible = false;
			NavigateGaugeWizard(false);
		}



		/// <summary>
		/// Finds the current step's index by button Name and moves one step. A move past either end
		/// is ignored: from Step 10, at index 9, Next gives 10, which fails the bound check.
		/// </summary>
		internal void NavigateGaugeWizard(bool next)
		{

			int position = 0;
			foreach (Button3D button in this._stepButtons)
			{
				if (button.Name == this._overControlButton.Name)
				{
					break;
				}
				position++;
			}

			position += (next) ? 1:-1;

			if (position <this._stepButtons.Length && position >=0)
				TabSelected_MouseDown (_stepButtons[position], null);
		}
		/// <summary>
		/// Switches to a side step. Clicking the already selected step only refreshes Prev and
		/// Next. On the first click the Tag string is split, so "StepPage3,x" gives the page name
		/// "StepPage3" and param "x". A comma at index 0 is not treated as a separator.
		/// </summary>
		private void TabSelected_MouseDown (object sender, System.EventArgs e)
		{
			this.elemBrowser.Visible = false;

			Button3D btn = (Button3D)sender;
			if (btn != this._overControlButton)
			{
				this.elemBrowser.elementTreeView.Nodes.Clear();

				if (btn.Tag is string)
				{
					UserControl wizardStepControl = null;
					string stepName = (string)btn.Tag;
					if (stepName.IndexOf(',')>0)
					{
						string[] str = stepName.Split(',');
						btn.Tag = str[0];
						btn.param = str[1];
					}

					wizardStepControl	 = CreateStepPage((string)btn.Tag);
					btn.Tag = wizardStepControl;
				}
				// Highlighting must happen first, because LoadNewStepData and NavigateGaugeWizard
				// read _overControlButton.
				this.int_StepButton_Click(btn);
				this.LoadNewStepData((UserControl)btn.Tag, btn.param);
			}

			// refresh - for the safe
			int position = 0;
			foreach (Button3D button in this._stepButtons)
			{
				if (button.Name == this._overControlButton.Name)
				{
					break;
				}
				position++;
			}
			// Prev is disabled on the first step and Next on the last, judged by position in
			// _stepButtons.
			this._prevButton.Enabled = ((position >0 )? true:false);
			this._nextButton.Enabled = ((position +1 <this._stepButtons.Length) ? true:false);
		}
		/// <summary>
		/// Switches substeps with the same lazy page creation. LoadNewStepData, not this handler,
		/// moves the tab highlight, using the page's SubStepButtonIndex.
		/// </summary>
		private void TabSelected_Click(object sender, System.EventArgs e)
		{
			Button3D btn = (Button3D)sender;
			if (btn != this._oldControlButton)
			{
				if (btn.Tag is string)
				{
					UserControl wizardStepControl = null;
					string stepName = (string)btn.Tag;
					if (stepName.IndexOf(',')>0)
					{
						string[] str = stepName.Split(',');
						btn.Tag = str[0];
						btn.param = str[1];
					}

					wizardStepControl	 = CreateStepPage((string)btn.Tag);
					btn.Tag = wizardStepControl;
				}
				this.LoadNewStepData((UserControl)btn.Tag, btn.param);
			}
		}
		// MouseDown event handler that closes all smal control forms
		private void AlriTorForm_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.elemBrowser.Visible = false;
		}
		//Method for moving a wizard form when under the cursor is a panel
		Point movingStartPoint = Point.Empty;
		private void _panel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Moving focus to the disabled strip button keeps the focus off the step controls
			// while the form is dragged.
			this.dummyButton.Select();
			if (	e.Button == System.Windows.Forms.MouseButtons.Left)
				movingStartPoint = new Point(e.X, e.Y);
		}

		private void _panel_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			movingStartPoint = Point.Empty;
		}
	
		/// <summary>
		/// The form moves by the mouse offset from the press point: a press at (100,50) and a move
		/// to (110,45) shift it by +10 and -5. The point is relative to the form, so it stays valid
		/// as the form moves.
		/// </summary>
		private void _panel_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (movingStartPoint.IsEmpty == false)
			{
				Point currentPos = new Point(this.Location.X, this.Location.Y);
				currentPos.X -= movingStartPoint.X - e.X;
				currentPos.Y -= movingStartPoint.Y - e.Y;
				this.Location = currentPos;
			}
		}

		// for selecting gauge control elements
		private void _gaugeContainer_MouseDownByOverlay(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.elemBrowser.Visible = false;
			// A hit counts when its type equals the required type or its direct base type. When
			// pointers are required, knobs are excluded. A hit selects only that one element.
			if (_waitForElementSelection)
			{
				HitTestResult hit = this.gaugeContainer.HitTest(e.X, e.Y);
				if (hit != null && hit.Object != null)
				{
					Type requiredType = ((IWizardControl)_extendedTabControlWizard).RequireElementSelection;
                    if (typeof(PointerBase) != requiredType || !(hit.Object is Knob))
                    {
						if (hit.Object.GetType() == requiredType || hit.Object.GetType().BaseType == requiredType)
						{
							ArrayList selectableElements = new ArrayList();
							selectableElements.Add(hit.Object);
							SetSelectableElements(selectableElements);
						}
					}
				}
			}
		}
		private void _gaugeContainer_MouseMoveByOverlay(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Cursor tempCursor = this.savedCursor;
			// Shows a hand over elements that qualify under the same rules as the click, unless
			// the saved cursor is NoMove2D.
			if (_waitForElementSelection && ((IWizardControl)this._extendedTabControlWizard).RequireMouseElementSelection)
			{
				HitTestResult hit = this.gaugeContainer.HitTest(e.X, e.Y);
				if (hit != null && hit.Object != null)
				{
					Type requiredType = ((IWizardControl)_extendedTabControlWizard).RequireElementSelection;
                    if (typeof(PointerBase) != requiredType || !(hit.Object is Knob))
					{
						if (hit.Object.GetType() == requiredType || hit.Object.GetType().BaseType == requiredType)
						{
							if(tempCursor != Cursors.NoMove2D)
								tempCursor = Cursors.Hand;
						}
					}
				}
			}
			if(this.gaugeContainer.Cursor != tempCursor)
				this.gaugeContainer.Cursor = tempCursor;
		}

		internal void SetSelectableElements(ArrayList selectableElements)
		{
			this._selectableElements = selectableElements;
			// Joins element names with ", ". Elements that are not NamedElement add an empty name,
			// so a single unnamed element shows "(no elements)".
			string elements = "";
			int i = 0;
			foreach (object element in this._selectableElements)
			{
				string elementName = "";
				if (element is NamedElement)
				{
					elementName = ((NamedElement) element).Name;
				}
				if(i == 0)
					elements = elementName;
				else
					elements = elements + ", " + elementName;
				i++;
			}
			if (elements.Length > 0)
				this.elementTextBox.Text = elements;
			else
				this.elementTextBox.Text = "(no elements)";
			// The current step then reloads its fields from the new selection.
			if(this._extendedTabControlWizard != null)
				((IWizardControl)this._extendedTabControlWizard).LoadDataFromGauge();
		}

		internal ArrayList GetDefaultElement(Type type)
		{
			// A null type clears the selection without updating the text box. Otherwise the
			// current selection is kept while its first element is of the type or a subclass,
			// unless it is a knob and pointers are required; in that case the browser's default
			// replaces it.
			if (type == null)
				this._selectableElements = new ArrayList();
			else if (this._selectableElements == null ||
				this._selectableElements.Count == 0 ||
				(this._selectableElements[0].GetType() != type &&
				this._selectableElements[0].GetType().IsSubclassOf(type) == false) ||
				(this._selectableElements[0].GetType() == typeof(Knob) &&
				type == typeof(PointerBase))
				)
			{
				this._selectableElements = this.elemBrowser.GetDefaultElement(this.gaugeContainer, type);
				SetSelectableElements(this._selectableElements);
			}
			return this._selectableElements;
		}

		private void elemBrowserButton_Click(object sender, EventArgs e)
		{
			// Toggles the browser, which offers only elements of the step's required type.
			if (elemBrowser.Visible)
				elemBrowser.HideBrowser();
			else
				elemBrowser.ShowBrowser(this.gaugeContainer, ((IWizardControl) this._extendedTabControlWizard).RequireElementSelection, this._selectableElements);
		}

		private void elementTextBox_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			elemBrowserButton_Click(sender, System.EventArgs.Empty);
		}
		static internal string _editedBy = "";
		/// <summary>
		/// This field is static and shared, so setting it on one form affects all of them; Load
		/// resets the other two statics.
		/// </summary>
		static internal bool _aspCtrl = true;
		static internal MemoryStream _sharedStream = new MemoryStream();

		private void AlriTorForm_Load(object sender, System.EventArgs e)
		{
			// aspect ratio
			_xDivider = this.Width / 770f;
			_yDivider = this.Height / 450f;
			try
			{
				if (_xDivider != 1f || _yDivider != 1f)
				{
					// When scaled, the selected step's image is dropped and the background is
					// stretched to the new size before the region is traced from it.
					this._button1.BackgroundImage = null;

					Matrix x = new Matrix();
					x.Scale(_xDivider, _yDivider);

					int width = this.Width;
					int height = this.Height;

					System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(this.BackgroundImage, width, height);
					this.BackgroundImage = bitmap;
				}
				this.Region = RoundedKitFormRegion();
			}
			catch
			{}

			_editedBy = "";
			_sharedStream = new MemoryStream();

			// For a 24-pixel button the corner radius is 8. The arrays round only the outer ends
			// of the paired bottom buttons.
			float wu = this._prevButton.Height/3f;
			this._prevButton.buttonRadius = new float[]{0,0,0, 0,0,wu,wu, 0,0};
			this._nextButton.buttonRadius = new float[]{0,0,0, wu,wu,0,0, 0,0};
			float[] rightb = new float[]{0,0,0, wu,wu,wu,wu, 0,0};
			this._saveButton.buttonRadius = rightb;
			this._finishButton.buttonRadius = new float[]{0,0,0, wu,wu,0,0, 0,0};
			this._cancelButton.buttonRadius = new float[]{0,0,0, 0,0,wu,wu, 0,0};

			// A 25-pixel step button gets radius 10 on every entry.
			wu = this._button1.Height / 2.5f;
			float[] fullRounded =  new float[]{wu,wu,wu, wu,wu,wu,wu, wu,wu};

			this._button1.buttonRadius = fullRounded;
			this._button2.buttonRadius = fullRounded;
			this._button3.buttonRadius = fullRounded;
			this._button4.buttonRadius = fullRounded;
			this._button5.buttonRadius = fullRounded;
			this._button6.buttonRadius = fullRounded;
			this._button7.buttonRadius = fullRounded;
			this._button8.buttonRadius = fullRounded;
			this._button9.buttonRadius = fullRounded;
			this._button10.buttonRadius = fullRounded;
		
			// Opens Step 1, which also sets _overControlButton before Prev or Next can be used.
			this.TabSelected_MouseDown(this._button1, null);

		}
		/// <summary>
		/// Traces the outline of the background bitmap. The corner pixel's colour counts as
		/// outside. A diagonal walk from (1,1) finds the first inside pixel, then the edge is
		/// followed until it returns there, and a line is added only where the direction changes.
		/// </summary>
		private Region RoundedKitFormRegion()
		{
			// creates graphics path from background bitmap transparency
			GraphicsPath path = new GraphicsPath();

			Bitmap bitmap = (this.BackgroundImage as Bitmap);
			if (bitmap != null)
			{
				// extrems
				Color extremColor = bitmap.GetPixel(0,0);

				int x = 1;
				int y = 1;

				while (bitmap.GetPixel(x,y) == extremColor &&
					x < bitmap.Height && x < bitmap.Width)
				{ x++; y++; }

				int xStart = x;
				int yStart = y;
				int xLast = x;
				int yLast = y;
				// Heading 3 is down-right, matching the diagonal that found the start.
				int heading = 3;
				do
				{
					int xLastCalc = x;
					int yLastCalc = y;
					int heading2 = CeckNextColorOfPath(bitmap, extremColor, heading, ref x, ref y);
					if (heading2 != heading)
					{
						heading = heading2;
						path.AddLine(xLast, yLast, xLastCalc, yLastCalc);
						xLast = xLastCalc;
						yLast = yLastCalc;
					}
				}while (x != xStart || y!=yStart);
			}
			path.CloseAllFigures();
			return new Region(path);
		}

		private int CeckNextColorOfPath(Bitmap bitmap, Color extremColor, int heading, ref int x, ref int y)
		{
			// Starts checking two steps counter-clockwise (heading + 6, modulo 8) and turns
			// clockwise until a neighbour is not the outside colour; from heading 3 it tries 1,
			// then 2, then 3.
			int heading1 = heading + 6;
			if (heading1 > 7)
				heading1 -= 8;
			bool end = false;
			while (!end)
			{
				int xTry = x;
				int yTry = y;
				this.CheckDirection(heading1, 1, ref xTry, ref yTry);

				if(bitmap.GetPixel(xTry, yTry) == extremColor)
				{
					heading1 ++;
					if (heading1 > 7)
						heading1 -= 8;
				}
				else
				{
					end = true;
					break;
				}
			}
			this.CheckDirection(heading1, 1, ref x, ref y);
			return heading1;
		}
		/// <summary>
		/// Headings run clockwise from 0, which is up, in 45-degree steps; y grows downward.
		/// </summary>
		private void CheckDirection(int head, int step, ref int xPoint, ref int yPoint)
		{
			if (head == 0)
				yPoint -= step;
			else if (head == 1)
			{
				yPoint -= step;
				xPoint += step;
			}
			else if (head == 2)
				xPoint += step;
			else if (head == 3)
			{
				yPoint += step;
				xPoint += step;
			}
			else if (head == 4)
				yPoint += step;
			else if (head == 5)
			{
				yPoint += step;
				xPoint -= step;
			}
			else if (head == 6)
				xPoint -= step;
			else if (head == 7)
			{
				yPoint -= step;
				xPoint -= step;
			}
		}

		/// <summary>
		/// The one step button that has a background image passes that image to the new selection,
		/// and the two buttons swap corner radii. The selected button is offset to x 40 while the
		/// others return to 32.
		/// </summary>
		private void int_StepButton_Click(Button3D selectedButton)
		{
			System.Drawing.Image saveImage = null;

			foreach (Button3D ctrl in this._stepButtons)
			{
				if (ctrl.BackgroundImage !=null)
				{
					saveImage = ctrl.BackgroundImage;
					ctrl.BackgroundImage = null;

					// also 
					float[] saveFl = ctrl.buttonRadius;
					ctrl.buttonRadius = selectedButton.buttonRadius;
					selectedButton.buttonRadius = saveFl;
					this.Invalidate(ctrl.Region, false);
				}
				ctrl.Location = new Point(32, ctrl.Location.Y);
				ctrl.BackColor = this._unselectedTabColor;
				ctrl.ForeColor = Color.White;
			}
			this._overControlButton = selectedButton;
			this._overControlButton.BackColor = this._selectedTabColor;
			this._overControlButton.ForeColor = Color.MidnightBlue;
			this._overControlButton.BackgroundImage = saveImage;
			this.Invalidate(this._overControlButton.Region, false);
			this._overControlButton.Location = new Point(40, this._overControlButton.Location.Y);
			this.Update();
		}

		/// <summary>
		/// Resets every substep tab, then marks the chosen one; it is one pixel taller so it covers
		/// the border's top edge.
		/// </summary>
		private void TabSelected(Button3D selectedButton)
		{
			foreach (Button3D ctrl in this._substepButtons)
			{
				ctrl.Size = new System.Drawing.Size(_tabButtonWidth, 20);
				ctrl.BackColor = this._unselectedTabColor;
				ctrl.selectedTabStyle = false;
				ctrl.ForeColor = Color.White;
			}

			this._oldControlButton = selectedButton;
			this._oldControlButton.BackColor = this._selectedTabColor;
			this._oldControlButton.ForeColor = Color.MidnightBlue;
			this._oldControlButton.selectedTabStyle = true;
			this.Invalidate(this._oldControlButton.Region, false);
			this._oldControlButton.Size = new System.Drawing.Size(_tabButtonWidth, 21);

			Rectangle rec = new Rectangle(0, 0, this._gaugeControlBorder.Size.Width, 3);
			this._gaugeControlBorder.Invalidate(rec);

			this.Update();
		}

		#endregion
	}
}
