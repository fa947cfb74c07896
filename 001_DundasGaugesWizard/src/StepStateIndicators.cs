/*
 * Provides a wizard page that shows the first selected state indicator's style, angle, shadow
 * offset, parent, position, size and value source in form controls, and writes each edit back to
 * every selected state indicator. SetGaugeControl stores the main form and gauge container, fills
 * the controls through LoadDataFromGauge, and hooks the gauge's mouse events; ReleaseGaugeControl
 * later unhooks them. The shared _updating flag is raised while code sets control values itself,
 * so the change handlers skip writing those values back. While ptMouseDown is non-empty, a mouse
 * move on the gauge drags the single selected indicator and refreshes the position boxes.
 */
namespace Dundas.Gauges.Wizard
{
	#region Used namespaces.
	
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Dundas.Gauges.WinControl;

	#endregion

	// *************************************************************
	//  Class : StepStateIndicators
	//
	/// <summary>
	/// Creating GaugeContainer State Indicatores and position first step.
	/// </summary>
	// *************************************************************
	public partial class StepStateIndicators : UserControl, IWizardControl
    {
        #region Fields
        
        // Group box 'Object'.
        private Dundas.Gauges.Wizard.GroupBox3D		groupBoxObjects;
        /// <summary>
        /// The designer item list is replaced on each load by "(none)" followed by the names the
        /// gauge reports as possible parents.
        /// </summary>
        private System.Windows.Forms.ComboBox		comboBoxStateIndicatorParent;
        private System.Windows.Forms.Label			labelStateIndicatorParent;
        
        // Group box 'Position'.
        private GroupBox3D							groupBoxPosition;
        /// <summary>
        /// The X, Y, width and height boxes all range from -300 to 300 in steps of 1 and stop at
        /// the ends instead of wrapping.
        /// </summary>
        private SpinTextBox							textBoxY;
        private System.Windows.Forms.Label			labelY;
        private SpinTextBox							textBoxH;
        private System.Windows.Forms.Label			labelH;
        private SpinTextBox							textBoxX;
        private System.Windows.Forms.Label			labelX;
        private SpinTextBox							textBoxW;
        private System.Windows.Forms.Label			labelW;
        
        // Group box 'Appearance'.
        private GroupBox3D							groupBoxAppearance;
        /// <summary>
        /// The shadow offset ranges from -20 to 20 in steps of 1.
        /// </summary>
        private SpinTextBox							shadowOffsetTextBox;
        private System.Windows.Forms.Label			labelStateIndicatorShadowOffset;
        /// <summary>
        /// The angle steps by 5 between 0 and 360 and wraps around at the ends.
        /// </summary>
        private SpinTextBox							angleTextBox;
        private System.Windows.Forms.Label			labelStateIndicatorAngle;
        /// <summary>
        /// The designer items are replaced on load by the names of the StateIndicatorStyle enum.
        /// </summary>
        private System.Windows.Forms.ComboBox		comboBoxStateIndicatorStyle;
        private System.Windows.Forms.Label			labelStateIndicatorStyle;
        						
        // Group box 'Value'.
        private GroupBox3D							groupBoxValue;
        private System.Windows.Forms.ComboBox		comboBoxStateIndicatorValue;
        private System.Windows.Forms.Label			labelStateIndicatorValue;
        
		// Required designer variable.
        private System.ComponentModel.IContainer	components = null;

        
        /// <summary>
        /// Point.Empty means no drag is in progress, and MouseMove does nothing then.
        /// </summary>
        private System.Drawing.Point				ptMouseDown = System.Drawing.Point.Empty;
		
		// Indicators position when user clicks on the indicator on the gauge. 
		private PointF								pointStartPosition = Point.Empty;

		// Used to disable change events when working with UI.
        private bool                                _updating = false;

		// Main form.
		private AlriTorForm				alriTorForm = null;
		private GaugeContainer						gaugeContainer = null;

        #endregion

		#region Constructors and Destructors.
        
        public StepStateIndicators()
        {
            // Required for Windows Form Designer support
            this.InitializeComponent();
        }

        // -----------------------------------------------------------
        /// <summary>
        /// Clean memory from objects and call base objects class.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose( bool disposing )
        {
            // Owned components are released only on an explicit dispose.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #endregion

		#region Methods

		/// <summary>
		/// Initialize the user control.
		/// </summary>
		private void InitializeComponent()
        {
			
			this.groupBoxObjects				= new Dundas.Gauges.Wizard.GroupBox3D();
			this.comboBoxStateIndicatorParent	= new System.Windows.Forms.ComboBox();
			this.labelStateIndicatorParent		= new System.Windows.Forms.Label();
			this.groupBoxPosition				= new GroupBox3D();
			this.textBoxY						= new SpinTextBox();
			this.labelY							= new System.Windows.Forms.Label();
			this.textBoxH						= new SpinTextBox();
			this.labelH							= new System.Windows.Forms.Label();
			this.textBoxX						= new SpinTextBox();
			this.labelX							= new System.Windows.Forms.Label();
			this.textBoxW						= new SpinTextBox();
			this.labelW							= new System.Windows.Forms.Label();
			this.groupBoxAppearance				= new GroupBox3D();
			this.shadowOffsetTextBox			= new SpinTextBox();
			this.labelStateIndicatorShadowOffset= new System.Windows.Forms.Label();
			this.angleTextBox					= new SpinTextBox();
			this.labelStateIndicatorAngle		= new System.Windows.Forms.Label();
			this.comboBoxStateIndicatorStyle	= new System.Windows.Forms.ComboBox();
			this.labelStateIndicatorStyle		= new System.Windows.Forms.Label();
			this.groupBoxValue					= new GroupBox3D();
			this.comboBoxStateIndicatorValue	= new System.Windows.Forms.ComboBox();
			this.labelStateIndicatorValue		= new System.Windows.Forms.Label();
			this.groupBoxObjects.SuspendLayout();
			this.groupBoxPosition.SuspendLayout();
			this.groupBoxAppearance.SuspendLayout();
			this.groupBoxValue.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxObjects
			// 
			this.groupBoxObjects.Controls.AddRange(new System.Windows.Forms.Control[] {this.comboBoxStateIndicatorParent,
																						  this.labelStateIndicatorParent});
			this.groupBoxObjects.Font				= new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBoxObjects.ForeColor			= System.Drawing.Color.MidnightBlue;
			this.groupBoxObjects.Location			= new System.Drawing.Point(0, 88);
			this.groupBoxObjects.Name				= "groupBoxObjects";
			this.groupBoxObjects.ParentBackColor	= System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
			this.groupBoxObjects.Size				= new System.Drawing.Size(280, 53);
			this.groupBoxObjects.TabIndex			= 1;
			this.groupBoxObjects.TabStop			= false;
			this.groupBoxObjects.Text				= "Objects";
			// 
			// comboBoxStateIndicatorParent
			// 
			this.comboBoxStateIndicatorParent.BackColor			= System.Drawing.Color.AliceBlue;
			this.comboBoxStateIndicatorParent.DropDownStyle		= System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxStateIndicatorParent.Font				= new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.comboBoxStateIndicatorParent.ForeColor			= System.Drawing.Color.MidnightBlue;
			this.comboBoxStateIndicatorParent.Items.AddRange(new System.Object[] {
																					 "(none)",
																					 "Axis",
																					 "AxisLabel",
																					 "AxisSets",
																					 "Scale",
																					 "Border"});
			this.comboBoxStateIndicatorParent.Location				= new System.Drawing.Point(80, 24);
			this.comboBoxStateIndicatorParent.Name					= "comboBoxStateIndicatorParent";
			this.comboBoxStateIndicatorParent.Size					= new System.Drawing.Size(192, 21);
			this.comboBoxStateIndicatorParent.TabIndex				= 1;
			this.comboBoxStateIndicatorParent.SelectedIndexChanged	+= new System.EventHandler(this.stateIndicatorParentChanged);
			// 
			// labelStateIndicatorParent
			// 
			this.labelStateIndicatorParent.BackColor	= System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
			this.labelStateIndicatorParent.Font			= new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelStateIndicatorParent.ForeColor	= System.Drawing.Color.MidnightBlue;
			this.labelStateIndicatorParent.Location		= new System.Drawing.Point(6, 27);
			this.labelStateIndicatorParent.Name			= "labelStateIndicatorParent";
			this.labelStateIndicatorParent.Size			= new System.Drawing.Size(71, 16);
			this.labelStateIndicatorParent.TabIndex		= 0;
			this.labelStateIndicatorParent.Text			= "Parent :";
			this.labelStateIndicatorParent.TextAlign	= System.Drawing.ContentAlignment.MiddleRight;
			// 
			// groupBoxPosition
			// 
			this.groupBoxPosition.Controls.AddRange(new System.Windows.Forms.Control[] {this.textBoxY,
																						   this.labelY,
																						   this.textBoxH,
																						   this.labelH,
																						   this.textBoxX,
																						   this.labelX,
																						   this.textBoxW,
																						   this.labelW});
			this.groupBoxPosition.Font				= new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBoxPosition.ForeColor			= System.Drawing.Color.MidnightBlue;
			this.groupBoxPosition.Location			= new System.Drawing.Point(0, 146);
			this.groupBoxPosition.Name				= "groupBoxPosition";
			this.groupBoxPosition.ParentBackColor	= System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
			this.groupBoxPosition.Size				= new System.Drawing.Size(280, 76);
			this.groupBoxPosition.TabIndex			= 2;
			this.groupBoxPosition.TabStop			= false;
			this.groupBoxPosition.Text				= "Position";
			// 
			// textBoxY
			// 
			this.textBoxY.BackColor		= System.Drawing.Color.AliceBlue;
			this.textBoxY.Font			= new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.textBoxY.ForeColor		= System.Drawing.Color.MidnightBlue;
			this.textBoxY.Increment		= 1;
			this.textBoxY.Location		= new System.Drawing.Point(80, 48);
			this.textBoxY.LoopValues	= false;
			this.textBoxY.Maximum		= 300;
			this.textBoxY.Minimum		= -300;
			this.textBoxY.Name			= "textBoxY";
			this.textBoxY.Size			= new System.Drawing.Size(56, 20);
			this.textBoxY.TabIndex		= 5;
			this.textBoxY.Value			= 0;
			this.textBoxY.ValueChanged	+= new System.EventHandler(this.textBoxY_ValueChanged);
			// 
			// labelY
			// 
			this.labelY.Font		= new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelY.Location	= new System.Drawing.Point(8, 48);
			this.labelY.Name		= "labelY";
			this.labelY.Size		= new System.Drawing.Size(64, 16);
			this.labelY.TabIndex	= 4;
			this.labelY.Text		= "Y Position :";
			this.labelY.TextAlign	= System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBoxH
			// 
			this.textBoxH.BackColor		= System.Drawing.Color.AliceBlue;
			this.textBoxH.Font			= new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.textBoxH.ForeColor		= System.Drawing.Color.MidnightBlue;
			this.textBoxH.Increment		= 1;
			this.textBoxH.Location		= new System.Drawing.Point(216, 48);
			this.textBoxH.LoopValues	= false;
			this.textBoxH.Maximum		= 300;
			this.textBoxH.Minimum		= -300;
			this.textBoxH.Name			= "textBoxH";
			this.textBoxH.Size			= new System.Drawing.Size(56, 20);
			this.textBoxH.TabIndex		= 7;
			this.textBoxH.Value			= 0;
			this.textBoxH.ValueChanged	+= new System.EventHandler(this.textBoxH_ValueChanged);
			// 
			// labelH
			// 
			this.labelH.Font		= new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelH.Location	= new System.Drawing.Point(144, 48);
			this.labelH.Name		= "labelH";
			this.labelH.Size		= new System.Drawing.Size(64, 16);
			this.labelH.TabIndex	= 6;
			this.labelH.Text		= "Height :";
			this.labelH.TextAlign	= System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBoxX
			// 
			this.textBoxX.BackColor		= System.Drawing.Color.AliceBlue;
			this.textBoxX.Font			= new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.textBoxX.ForeColor		= System.Drawing.Color.MidnightBlue;
			this.textBoxX.Increment		= 1;
			this.textBoxX.Location		= new System.Drawing.Point(80, 24);
			this.textBoxX.LoopValues	= false;
			this.textBoxX.Maximum		= 300;
			this.textBoxX.Minimum		= -300;
			this.textBoxX.Name			= "textBoxX";
			this.textBoxX.Size			= new System.Drawing.Size(56, 20);
			this.textBoxX.TabIndex		= 1;
			this.textBoxX.Value			= 0;
			this.textBoxX.ValueChanged	+= new System.EventHandler(this.textBoxX_ValueChanged);
			// 
			// labelX
			// 
			this.labelX.Font		= new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelX.Location	= new System.Drawing.Point(8, 24);
			this.labelX.Name		= "labelX";
			this.labelX.Size		= new System.Drawing.Size(64, 16);
			this.labelX.TabIndex	= 0;
			this.labelX.Text		= "X Position :";
			this.labelX.TextAlign	= System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBoxW
			// 
			this.textBoxW.BackColor		= System.Drawing.Color.AliceBlue;
			this.textBoxW.Font			= new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.textBoxW.ForeColor		= System.Drawing.Color.MidnightBlue;
			this.textBoxW.Increment		= 1;
			this.textBoxW.Location		= new System.Drawing.Point(216, 24);
			this.textBoxW.LoopValues	= false;
			this.textBoxW.Maximum		= 300;
			this.textBoxW.Minimum		= -300;
			this.textBoxW.Name			= "textBoxW";
			this.textBoxW.Size			= new System.Drawing.Size(56, 20);
			this.textBoxW.TabIndex		= 3;
			this.textBoxW.Value			= 0;
			this.textBoxW.ValueChanged	+= new System.EventHandler(this.textBoxW_ValueChanged);
			// 
			// labelW
			// 
			this.labelW.Font		= new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelW.Location	= new System.Drawing.Point(144, 24);
			this.labelW.Name		= "labelW";
			this.labelW.Size		= new System.Drawing.Size(64, 16);
			this.labelW.TabIndex	= 2;
			this.labelW.Text		= "Width :";
			this.labelW.TextAlign	= System.Drawing.ContentAlignment.MiddleRight;
			// 
			// groupBoxAppearance
			// 
			this.groupBoxAppearance.Controls.AddRange(new System.Windows.Forms.Control[] {this.shadowOffsetTextBox,
																							 this.labelStateIndicatorShadowOffset,
																							 this.angleTextBox,
																							 this.labelStateIndicatorAngle,
																							 this.comboBoxStateIndicatorStyle,
																							 this.labelStateIndicatorStyle});
			this.groupBoxAppearance.Font		= new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBoxAppearance.ForeColor	= System.Drawing.Color.MidnightBlue;
			this.groupBoxAppearance.Location	= new System.Drawing.Point(0, 8);
			this.groupBoxAppearance.Name		= "groupBoxAppearance";
			this.groupBoxAppearance.ParentBackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
			this.groupBoxAppearance.Size		= new System.Drawing.Size(280, 75);
			this.groupBoxAppearance.TabIndex	= 0;
			this.groupBoxAppearance.TabStop		= false;
			this.groupBoxAppearance.Text		= "Appearance";
			// 
			// shadowOffsetTextBox
			// 
			this.shadowOffsetTextBox.BackColor	= System.Drawing.Color.AliceBlue;
			this.shadowOffsetTextBox.Font		= new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.shadowOffsetTextBox.ForeColor	= System.Drawing.Color.MidnightBlue;
			this.shadowOffsetTextBox.Increment	= 1;
			this.shadowOffsetTextBox.Location	= new System.Drawing.Point(216, 48);
			this.shadowOffsetTextBox.LoopValues = false;
			this.shadowOffsetTextBox.Maximum	= 20;
			this.shadowOffsetTextBox.Minimum	= -20;
			this.shadowOffsetTextBox.Name		= "shadowOffsetTextBox";
			this.shadowOffsetTextBox.Size		= new System.Drawing.Size(56, 20);
			this.shadowOffsetTextBox.TabIndex	= 5;
			this.shadowOffsetTextBox.Value		= 0;
			this.shadowOffsetTextBox.ValueChanged += new System.EventHandler(this.shadowOffsetTextBox_ValueChanged);
			// 
			// labelStateIndicatorShadowOffset
			// 
			this.labelStateIndicatorShadowOffset.Font		= new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelStateIndicatorShadowOffset.Location	= new System.Drawing.Point(152, 49);
			this.labelStateIndicatorShadowOffset.Name		= "labelStateIndicatorShadowOffset";
			this.labelStateIndicatorShadowOffset.Size		= new System.Drawing.Size(64, 16);
			this.labelStateIndicatorShadowOffset.TabIndex	= 4;
			this.labelStateIndicatorShadowOffset.Text		= "Shadow Offset :";
			this.labelStateIndicatorShadowOffset.TextAlign	= System.Drawing.ContentAlignment.MiddleRight;
			// 
			// angleTextBox
			// 
			this.angleTextBox.BackColor		= System.Drawing.Color.AliceBlue;
			this.angleTextBox.Font			= new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.angleTextBox.ForeColor		= System.Drawing.Color.MidnightBlue;
			this.angleTextBox.Increment		= 5;
			this.angleTextBox.Location		= new System.Drawing.Point(80, 48);
			this.angleTextBox.LoopValues	= true;
			this.angleTextBox.Maximum		= 360;
			this.angleTextBox.Minimum		= 0;
			this.angleTextBox.Name			= "angleTextBox";
			this.angleTextBox.Size			= new System.Drawing.Size(56, 20);
			this.angleTextBox.TabIndex		= 3;
			this.angleTextBox.Value			= 0;
			this.angleTextBox.ValueChanged	+= new System.EventHandler(this.angleTextBox_ValueChanged);
			// 
			// labelStateIndicatorAngle
			// 
			this.labelStateIndicatorAngle.Font		= new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelStateIndicatorAngle.Location	= new System.Drawing.Point(22, 49);
			this.labelStateIndicatorAngle.Name		= "labelStateIndicatorAngle";
			this.labelStateIndicatorAngle.Size		= new System.Drawing.Size(56, 16);
			this.labelStateIndicatorAngle.TabIndex	= 2;
			this.labelStateIndicatorAngle.Text		= "Angle (°) :";
			this.labelStateIndicatorAngle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// comboBoxStateIndicatorStyle
			// 
			this.comboBoxStateIndicatorStyle.BackColor	= System.Drawing.Color.AliceBlue;
			this.comboBoxStateIndicatorStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxStateIndicatorStyle.Font		= new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.comboBoxStateIndicatorStyle.ForeColor	= System.Drawing.Color.MidnightBlue;
			this.comboBoxStateIndicatorStyle.Items.AddRange(new System.Object[] {
																					"(none)",
																					"Axis",
																					"AxisLabel",
																					"AxisSets",
																					"Scale",
																					"Border"});
			this.comboBoxStateIndicatorStyle.Location	= new System.Drawing.Point(80, 24);
			this.comboBoxStateIndicatorStyle.Name		= "comboBoxStateIndicatorStyle";
			this.comboBoxStateIndicatorStyle.Size		= new System.Drawing.Size(192, 21);
			this.comboBoxStateIndicatorStyle.TabIndex	= 1;
			this.comboBoxStateIndicatorStyle.SelectedIndexChanged += new System.EventHandler(this.comboBoxStateIndicatorStyle_SelectedIndexChanged);
			// 
			// labelStateIndicatorStyle
			// 
			this.labelStateIndicatorStyle.BackColor		= System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
			this.labelStateIndicatorStyle.Font			= new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelStateIndicatorStyle.ForeColor		= System.Drawing.Color.MidnightBlue;
			this.labelStateIndicatorStyle.Location		= new System.Drawing.Point(14, 26);
			this.labelStateIndicatorStyle.Name			= "labelStateIndicatorStyle";
			this.labelStateIndicatorStyle.Size			= new System.Drawing.Size(64, 16);
			this.labelStateIndicatorStyle.TabIndex		= 0;
			this.labelStateIndicatorStyle.Text			= "Style :";
			this.labelStateIndicatorStyle.TextAlign		= System.Drawing.ContentAlignment.MiddleRight;
			// 
			// groupBoxValue
			// 
			this.groupBoxValue.Controls.AddRange(new System.Windows.Forms.Control[] {this.comboBoxStateIndicatorValue,
																						this.labelStateIndicatorValue});
			this.groupBoxValue.Font				= new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBoxValue.ForeColor		= System.Drawing.Color.MidnightBlue;
			this.groupBoxValue.Location			= new System.Drawing.Point(0, 227);
			this.groupBoxValue.Name				= "groupBoxValue";
			this.groupBoxValue.ParentBackColor	= System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
			this.groupBoxValue.Size				= new System.Drawing.Size(280, 53);
			this.groupBoxValue.TabIndex			= 3;
			this.groupBoxValue.TabStop			= false;
			this.groupBoxValue.Text				= "Source Value";
			// 
			// comboBoxStateIndicatorValue
			// 
			this.comboBoxStateIndicatorValue.BackColor		= System.Drawing.Color.AliceBlue;
			this.comboBoxStateIndicatorValue.DropDownStyle	= System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxStateIndicatorValue.Font			= new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.comboBoxStateIndicatorValue.ForeColor		= System.Drawing.Color.MidnightBlue;
			this.comboBoxStateIndicatorValue.Location		= new System.Drawing.Point(80, 24);
			this.comboBoxStateIndicatorValue.Name			= "comboBoxStateIndicatorValue";
			this.comboBoxStateIndicatorValue.Size			= new System.Drawing.Size(192, 21);
			this.comboBoxStateIndicatorValue.TabIndex		= 1;
			this.comboBoxStateIndicatorValue.SelectedIndexChanged += new System.EventHandler(this.comboBoxStateIndicatorValue_SelectedIndexChanged);
			// 
			// labelStateIndicatorValue
			// 
			this.labelStateIndicatorValue.BackColor		= System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
			this.labelStateIndicatorValue.Font			= new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelStateIndicatorValue.ForeColor		= System.Drawing.Color.MidnightBlue;
			this.labelStateIndicatorValue.Location		= new System.Drawing.Point(8, 26);
			this.labelStateIndicatorValue.Name			= "labelStateIndicatorValue";
			this.labelStateIndicatorValue.Size			= new System.Drawing.Size(72, 16);
			this.labelStateIndicatorValue.TabIndex		= 0;
			this.labelStateIndicatorValue.Text			= "Source Value :";
			this.labelStateIndicatorValue.TextAlign		= System.Drawing.ContentAlignment.MiddleRight;
			// 
			// StepStateIndicators
			// 
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
			this.Controls.AddRange(new System.Windows.Forms.Control[] {this.groupBoxValue,
																		  this.groupBoxObjects,
																		  this.groupBoxPosition,
																		  this.groupBoxAppearance});
			this.ForeColor = System.Drawing.Color.MidnightBlue;
			this.Name = "StepStateIndicators";
			this.Size = new System.Drawing.Size(696, 368);
			this.groupBoxObjects.ResumeLayout(false);
			this.groupBoxPosition.ResumeLayout(false);
			this.groupBoxAppearance.ResumeLayout(false);
			this.groupBoxValue.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Loades the values for the current step from the Gauge.
		/// </summary>
		public void SetGaugeControl( object gaugeContainer, string param, AlriTorForm mainForm)
		{
			// The form must be stored before LoadDataFromGauge runs, because that method reads the
			// form's selection. The cast throws if the object is not a GaugeContainer.
			this.alriTorForm = mainForm;
			this.gaugeContainer = (GaugeContainer)gaugeContainer;

			// Loading the data from the gauge.
			LoadDataFromGauge();

			// Each call adds another subscription and ReleaseGaugeControl removes one set, so the
			// two calls should be paired.
			this.gaugeContainer.MouseDown	+= new MouseEventHandler(gaugeContainer_MouseDown);
			this.gaugeContainer.MouseUp		+= new MouseEventHandler(gaugeContainer_MouseUp);
			this.gaugeContainer.MouseMove	+= new MouseEventHandler(gaugeContainer_MouseMove);
		}


		/// <summary>
		/// Loades the values for the current step from the Gauge.
		/// </summary>
		public void LoadDataFromGauge()
		{
			// The flag stays raised for the whole load, so setting combo indexes and spin values
			// here does not make the handlers write back to the selection.
			_updating = true;

			// With no selection the page is disabled. Otherwise only the first element is read,
			// and if it is not a StateIndicator the page stays enabled but unchanged.
			if ( this.alriTorForm.seletedElements != null && 
				this.alriTorForm.seletedElements.Count > 0)
			{
				this.Enabled = true;

				// Casting to see wich type of object is selected.
				StateIndicator si = this.alriTorForm.seletedElements[0] as StateIndicator;
            
				if (si != null) 
				{
					this.comboBoxStateIndicatorStyle.Items.Clear();
					// Items are rebuilt from the enum names, and the style index set below is the
					// style's integer value. The two line up only while the enum values run
					// contiguously from zero.
					string[] indicatorStyles = Enum.GetNames(typeof(StateIndicatorStyle));
					foreach(string s in indicatorStyles)
						this.comboBoxStateIndicatorStyle.Items.Add(s);
                
					this.comboBoxStateIndicatorParent.Items.Clear();
					this.comboBoxStateIndicatorParent.Items.Add("(none)");

					// Getting the all possible parent state indicator can have.
					if (si.Common != null)
					{
						// Getting the Gauge objects collection.
						ArrayList stateIndicatorsList = si.Common.GetSortedIndexArray( si );
						// Each returned entry is added as a parent name string, after "(none)" at
						// index 0.
						foreach(string n in stateIndicatorsList)
							this.comboBoxStateIndicatorParent.Items.Add(n);
					}
							
					// An empty parent name or an unresolved parent object both show "(none)". A
					// name that is not found gives -1 and is not applied, so the selection is left
					// unchanged.
					if (si.Parent.Length == 0 || si.ParentObject == null)
						this.comboBoxStateIndicatorParent.SelectedIndex = 0;
					else
					{
						// Matching uses the parent name, which is the same text assigned from
						// the combo items when the parent is changed.
						string parent = si.Parent;
						int index = this.comboBoxStateIndicatorParent.Items.IndexOf(parent);
						if (index > 0)
							this.comboBoxStateIndicatorParent.SelectedIndex = index;
					}

					this.comboBoxStateIndicatorStyle.SelectedIndex	= (int)si.Style;
					this.angleTextBox.Value					= si.Angle;
					this.shadowOffsetTextBox.Value			= si.ShadowOffset;
                
					// Position and size are shown from the indicator's Location and Size. Values
					// outside ±300 depend on how the spin box treats them.
					this.textBoxX.Value						= si.Location.X;
					this.textBoxY.Value						= si.Location.Y;
					this.textBoxW.Value						= si.Size.Width;
					this.textBoxH.Value						= si.Size.Height;

					this.comboBoxStateIndicatorValue.Items.Clear();
					this.comboBoxStateIndicatorValue.Items.Add("(none)");
	
					// Each input is listed followed by its calculated values as "input.calc". For
					// example, input "Speed" with calculated value "Avg" gives "(none)", "Speed",
					// "Speed.Avg".
					foreach(InputValue input in gaugeContainer.Values)
					{
						int index = comboBoxStateIndicatorValue.Items.Add(input.Name);
						foreach(CalculatedValue calc in input.CalculatedValues)
							this.comboBoxStateIndicatorValue.Items.Add(input.Name + "." + calc.Name);
					}

					// Selecting the right one.
					this.comboBoxStateIndicatorValue.SelectedIndex = 0;

					// The combo starts at "(none)" and moves only when the provider name matches
					// an item. A CalculatedValue is looked up with its parent's name as prefix,
					// such as "Speed.Avg".
					if (si.ValueSource.Length > 0)
					{
						IValueProvider valueProvider = si.ValueLinkSupport.GetProvider();
						if (valueProvider != null)
						{
							string valueProviderName = valueProvider.GetValueProviderName();

							// Check if CalculatedValue
							if( valueProvider is CalculatedValue)
								valueProviderName = ((CalculatedValue)valueProvider).ParentElement.Name + "." + valueProviderName;

							int index = this.comboBoxStateIndicatorValue.Items.IndexOf(valueProviderName);
							if (index >= 0)
								this.comboBoxStateIndicatorValue.SelectedIndex = index;
						}
					}

				}
			}
			else
				this.Enabled = false;
			_updating = false;
		}


		#endregion
	

		#region Gauge Event Handlers.
		/// <summary>
		/// Releases the Gauge control.
		/// </summary>
		public void ReleaseGaugeControl()
		{
			// Removing Gauge mouse event association with its handler.
			this.gaugeContainer.MouseDown	-= new MouseEventHandler(gaugeContainer_MouseDown);
			this.gaugeContainer.MouseUp		-= new MouseEventHandler(gaugeContainer_MouseUp);
			this.gaugeContainer.MouseMove	-= new MouseEventHandler(gaugeContainer_MouseMove);
		}

		#endregion

		#region Event Handlers

		private void comboBoxStateIndicatorStyle_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Every element in the selection must be a StateIndicator or null, because the foreach
			// cast throws on any other type. The flag is raised around each assignment so that
			// control changes caused by the setter do not re-enter the handlers. The handlers
			// below follow the same pattern.
			if (this.alriTorForm.seletedElements != null && !_updating)
			{
				foreach(StateIndicator si in this.alriTorForm.seletedElements)
				{
					if (si != null)
					{
						_updating = true;
						si.Style = (StateIndicatorStyle)this.comboBoxStateIndicatorStyle.SelectedIndex;
						_updating = false;
					}
				}
			}
		}

		private void angleTextBox_ValueChanged(object sender, EventArgs e)
		{
			if (this.alriTorForm.seletedElements != null && !_updating)
			{
				foreach(StateIndicator si in this.alriTorForm.seletedElements)
				{
					if (si != null)
					{
						_updating = true;
						si.Angle = (float)this.angleTextBox.Value;
						_updating = false;
					}
				}
			}
		}

		private void shadowOffsetTextBox_ValueChanged(object sender, EventArgs e)
		{
			if (this.alriTorForm.seletedElements != null && !_updating)
			{
				foreach(StateIndicator si in this.alriTorForm.seletedElements)
				{
					if (si != null)
					{
						_updating = true;
						si.ShadowOffset = (int)this.shadowOffsetTextBox.Value;
						_updating = false;
					}
				}
			}
		}

		private void stateIndicatorParentChanged(object sender, EventArgs e) 
		{
			if (this.alriTorForm.seletedElements != null && !_updating)
			{
				foreach(StateIndicator si in this.alriTorForm.seletedElements)
				{
					if (si != null)
					{
						_updating = true;

						// Index 0 is "(none)" and clears the parent. Any other item passes its
						// name, and if the setter throws, the user sees an error and the page
						// reloads from the first selected indicator.
						if (comboBoxStateIndicatorParent.SelectedIndex == 0)
							si.Parent = string.Empty;
						else
						{
							try
							{
								si.Parent = (string)comboBoxStateIndicatorParent.SelectedItem;
							}
							catch
							{
								MessageBox.Show(	
									"Can't find parent object with such name." + Environment.NewLine +
									"Please use 'Manage Objects' to create objects required for selected state indicator.",
									"Add Gauge Wizard", MessageBoxButtons.OK, MessageBoxIcon.Error);

								// The reload ends with the flag cleared, and the loop then goes on
								// to any remaining selected indicators with the same name.
								LoadDataFromGauge();
							}
						}
						_updating = false;
					}
				}
			}
		}

		private void textBoxX_ValueChanged(object sender, EventArgs e)
		{
			if (this.alriTorForm.seletedElements != null && !_updating)
			{
				foreach(StateIndicator si in this.alriTorForm.seletedElements)
				{
					if (si != null)
					{
						_updating = true;
						// X and Y are edited separately, so changing one leaves the other
						// coordinate as it was.
						si.Location.X = (float)this.textBoxX.Value;
						_updating = false;
					}
				}
			}
		}

		private void textBoxY_ValueChanged(object sender, EventArgs e)
		{
			if (this.alriTorForm.seletedElements != null && !_updating)
			{
				foreach(StateIndicator si in this.alriTorForm.seletedElements)
				{
					if (si != null)
					{
						_updating = true;
						si.Location.Y = (float)this.textBoxY.Value;
						_updating = false;
					}
				}
			}
		}

		private void textBoxW_ValueChanged(object sender, EventArgs e)
		{
			if (this.alriTorForm.seletedElements != null && !_updating)
			{
				foreach(StateIndicator si in this.alriTorForm.seletedElements)
				{
					if (si != null)
					{
						_updating = true;
						// Width and height are edited separately, in the same units the size boxes
						// show.
						si.Size.Width = (float)this.textBoxW.Value;
						_updating = false;
					}
				}
			}
		}

		private void textBoxH_ValueChanged(object sender, EventArgs e)
		{
			if (this.alriTorForm.seletedElements != null && !_updating)
			{
				foreach(StateIndicator si in this.alriTorForm.seletedElements)
				{
					if (si != null)
					{
						_updating = true;
						si.Size.Height = (float)this.textBoxH.Value;
						_updating = false;
					}
				}
			}
		}

		private void comboBoxStateIndicatorValue_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.alriTorForm.seletedElements != null && !_updating)
			{
				foreach(StateIndicator si in this.alriTorForm.seletedElements)
				{
					if (si != null)
					{
						_updating = true;
						// Index 0 clears the source. Otherwise the shown text, such as "Speed" or
						// "Speed.Avg", becomes the source name, in the same format
						// LoadDataFromGauge matches against.
						if (comboBoxStateIndicatorValue.SelectedIndex == 0)
							si.ValueSource = string.Empty;
						else
							si.ValueSource = comboBoxStateIndicatorValue.Text;
						_updating = false;
					}
				}
			}
		}

		#endregion

	    #region Mouse event handlers 
        private void gaugeContainer_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Releasing the mouse ends any drag: the gauge cursor goes back to the hand, the
            // form's cursor is reset, and the press point is cleared.
            this.gaugeContainer.Cursor	= System.Windows.Forms.Cursors.Hand;
            this.alriTorForm.selectedCursor = Cursors.Default;
            this.ptMouseDown = System.Drawing.Point.Empty;
        }

        private void gaugeContainer_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // A drag only acts when exactly one non-null element is selected, and that element is
            // cast to StateIndicator.
            if (!this.ptMouseDown.IsEmpty )
            {
                if( this.alriTorForm.seletedElements != null && this.alriTorForm.seletedElements.Count == 1 
					&& this.alriTorForm.seletedElements[0] != null )
                {
                    StateIndicator si = (StateIndicator)this.alriTorForm.seletedElements[0];
                    // The offset is measured from the press point rather than from the last move,
                    // and it is added to the fixed start position, so repeated moves do not
                    // accumulate error. For example, a start that maps to absolute (100, 150) with
                    // the mouse moved 10 right and 5 up gives (110, 145). GetRelPoint then
                    // converts that back relative to the parent object.
                    int dx = e.X - this.ptMouseDown.X;
                    int dy = e.Y - this.ptMouseDown.Y;

					// Get absolute state indicator position.
					PointF absPoint = gaugeContainer.GetAbsPoint(si.ParentObject, this.pointStartPosition);
					absPoint.X += dx;
					absPoint.Y += dy;

					// Getting percentage values and assigning.
					PointF newPosition = gaugeContainer.GetRelPoint(si.ParentObject, absPoint);

					si.Location.X = newPosition.X;
                    si.Location.Y = newPosition.Y;

                    // The boxes are refreshed under the flag so that their ValueChanged handlers
                    // do not write the values back onto the indicator.
                    _updating = true;
                    this.textBoxX.Value = si.GetFloat().X;
                    this.textBoxY.Value = si.GetFloat().Y;
                    this.textBoxW.Value = si.GetFloat().Width;
                    this.textBoxH.Value = si.GetFloat().Height;
                    _updating = false;
                }
            }
        }
	    #endregion

		#region Step - Used To Describe The Step

		/// <summary>
		/// Gets type which must be equal or devirated from the element
		/// user has to select with the mouse.
		/// </summary>
		public Type RequireElementSelection
		{
			// Only elements of this type, or derived from it, can be picked for this step.
			get { return typeof(StateIndicator);}
		}

		/// <summary>
		/// Gets element title without the word Element.
		/// </summary>
		/// <returns>Element title</returns>
		public string SelectableElementTitle
		{
			get { return "State Indicator"; }
		}

		/// <summary>
		/// Gets if mouse button selection could be used.
		/// </summary>
		public bool RequireMouseElementSelection
		{
			// Mouse selection of elements on the gauge is enabled for this step.
			get { return true; }
		}

		/// <summary>
		/// Gets the name of the step.
		/// </summary>
		public virtual string StepDescription
		{
			get { return "State indicator before was created with default properties. This step allows you to change all necessary state indicator properties. On the gauge, different state indicator styles are shown. Simply select the image which is most similar to the state indicator you are trying to build."; }
		}

		/// <summary>
		/// Gets The Description Of Sub Step Buttons.
		/// </summary>
		public string[] SubStepButtonNames
		{
			get
			{
				// This array is parallel to SubStepButtonControlNames: the button at each position
				// opens the control named at the same position.
				return new string[] { "State Indicator", "States", "Appearance" };
			}
		}

		/// <summary>
		/// Gets sub step control name
		/// </summary>
		public string[] SubStepButtonControlNames
		{
			// Each sub-step button opens its own page: this step control, then its states page,
			// then its appearance page.
			get 
			{ 
				// Each sub-step button opens its own page: this step control, its states, its appearance.
				return new string[] {
										"StepStateIndicators",
										"StepStateIndicatorStates",
										"StepStateIndicatorAppearance"
									}; 
			}
		}

		/// <summary>
		/// Gets selected sub step button index.
		/// </summary>
		public virtual int SubStepButtonIndex
		{
			// Index 0 marks the first button, whose control name is this step's own.
			get { return 0; }
		}

		/// <summary>
		/// Gets if user control shows the gauge on the screen.</summary>
		public bool IsGaugeControlVisible
		{
			get
			{
				// The gauge stays visible while this step is shown.
				return true;
			}
		}

		#endregion
	}
}
