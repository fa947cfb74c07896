/*
 * Wizard step that edits the range elements of a gauge. SetGaugeControl must run first: it stores
 * the main form and gauge, then LoadDataFromGauge fills the combo boxes and spin boxes from the
 * first range in the main form's RangeArray. Each change handler writes the edited value back to
 * every range in that array. The shared updatingGauge flag stops the handlers from writing while
 * the controls are being filled, and is also raised around each write. The interface properties
 * tell the wizard that this step selects RangeBase elements with the mouse and offers two sub-step
 * buttons.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Dundas.Gauges.WinControl;

namespace Dundas.Gauges.Wizard
{
	/// <summary>
	/// Step5.
	/// </summary>
	public class StepRanges : System.Windows.Forms.UserControl, IWizardControl
	{

		/// <summary>
		/// Holds the Placement enum names in declaration order; the selected index is cast directly
		/// to and from Placement, so item positions must match the enum's numeric values.
		/// </summary>
		private System.Windows.Forms.ComboBox											comboBoxPlacement;
		/// <summary>
		/// Offset from the scale, limited by the designer to -100..100 in steps of 1; it is written
		/// to DistanceFromScale.
		/// </summary>
		private Dundas.Gauges.Wizard.SpinTextBox							textEditDistance;
		private System.Windows.Forms.ComboBox											comboBoxScale;
		private System.Windows.Forms.Label												label4;
		private System.Windows.Forms.Label												label5;
		private System.Windows.Forms.Label												label6;
		private System.Windows.Forms.Label												label7;
		private	System.Windows.Forms.Label												label8;
		private GroupBox3D																groupBoxBody;
		private GroupBox3D																groupBoxColor;
		private System.Windows.Forms.Label												labelEndWidth;
		private System.Windows.Forms.Label												labelStartWidth;
		private System.Windows.Forms.Label												labelEndValue;
		private System.Windows.Forms.Label												labelStartValue;
		private Dundas.Gauges.Wizard.SpinTextBox							textEditEndValue;
		private Dundas.Gauges.Wizard.SpinTextBox							textEditStartValue;
		private Dundas.Gauges.Wizard.SpinTextBox							textEditEndWidth;
		private Dundas.Gauges.Wizard.SpinTextBox							textEditStartWidth;
		/// <summary>
		/// True while this control is changing values itself; every change handler returns without
		/// writing to the ranges when it is set.
		/// </summary>
		private bool																	updatingGauge = false;
		/// <summary>
		/// Supplies RangeArray to the loader and to every handler, so SetGaugeControl must be
		/// called before the user edits any field.
		/// </summary>
		private Dundas.Gauges.Wizard.AlriTorForm		mainForm = null;
		private GaugeContainer				gauge = null;

        /// <summary>
        /// The required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

		public StepRanges()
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
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBoxBody = new GroupBox3D();
			this.comboBoxPlacement = new System.Windows.Forms.ComboBox();
			this.textEditDistance = new Dundas.Gauges.Wizard.SpinTextBox();
			this.comboBoxScale = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.groupBoxColor = new GroupBox3D();
			this.label5 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.textEditStartValue = new Dundas.Gauges.Wizard.SpinTextBox();
			this.textEditEndValue = new Dundas.Gauges.Wizard.SpinTextBox();
			this.labelEndWidth = new System.Windows.Forms.Label();
			this.textEditStartWidth = new Dundas.Gauges.Wizard.SpinTextBox();
			this.textEditEndWidth = new Dundas.Gauges.Wizard.SpinTextBox();
			this.labelStartValue = new System.Windows.Forms.Label();
			this.labelStartWidth = new System.Windows.Forms.Label();
			this.labelEndValue = new System.Windows.Forms.Label();
			this.groupBoxBody.SuspendLayout();
			this.groupBoxColor.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxBody
			// 
			this.groupBoxBody.Controls.Add(this.comboBoxPlacement);
			this.groupBoxBody.Controls.Add(this.textEditDistance);
			this.groupBoxBody.Controls.Add(this.comboBoxScale);
			this.groupBoxBody.Controls.Add(this.label4);
			this.groupBoxBody.Controls.Add(this.label6);
			this.groupBoxBody.Controls.Add(this.label8);
			this.groupBoxBody.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBoxBody.ForeColor = System.Drawing.Color.MidnightBlue;
			this.groupBoxBody.Location = new System.Drawing.Point(0, 8);
			this.groupBoxBody.Name = "groupBoxBody";
			this.groupBoxBody.ParentBackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
			this.groupBoxBody.Size = new System.Drawing.Size(280, 100);
			this.groupBoxBody.TabIndex = 0;
			this.groupBoxBody.TabStop = false;
			this.groupBoxBody.Text = "Ranges Body";
			// 
			// comboBoxPlacement
			// 
			this.comboBoxPlacement.BackColor = System.Drawing.Color.AliceBlue;
			this.comboBoxPlacement.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxPlacement.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.comboBoxPlacement.ForeColor = System.Drawing.Color.MidnightBlue;
			this.comboBoxPlacement.Location = new System.Drawing.Point(80, 48);
			this.comboBoxPlacement.Name = "comboBoxPlacement";
			this.comboBoxPlacement.Size = new System.Drawing.Size(72, 21);
			this.comboBoxPlacement.TabIndex = 3;
			this.comboBoxPlacement.SelectedIndexChanged += new System.EventHandler(this.OnComboBoxPlacementChanged);
			// 
			// textEditDistance
			// 
			this.textEditDistance.Increment = 1;
			this.textEditDistance.Location = new System.Drawing.Point(80, 72);
			this.textEditDistance.LoopValues = false;
			this.textEditDistance.Maximum = 100;
			this.textEditDistance.Minimum = -100;
			this.textEditDistance.Name = "textEditDistance";
			this.textEditDistance.Size = new System.Drawing.Size(72, 20);
			this.textEditDistance.TabIndex = 5;
			this.textEditDistance.Value = 0;
			this.textEditDistance.ValueChanged += new System.EventHandler(this.OnEditDistanceChanged);
			// 
			// comboBoxScale
			// 
			this.comboBoxScale.BackColor = System.Drawing.Color.AliceBlue;
			this.comboBoxScale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxScale.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.comboBoxScale.ForeColor = System.Drawing.Color.MidnightBlue;
			this.comboBoxScale.Location = new System.Drawing.Point(80, 24);
			this.comboBoxScale.Name = "comboBoxScale";
			this.comboBoxScale.Size = new System.Drawing.Size(121, 21);
			this.comboBoxScale.TabIndex = 1;
			this.comboBoxScale.SelectedIndexChanged += new System.EventHandler(this.OnComboBoxScaleChanged);
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
			this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label4.ForeColor = System.Drawing.Color.MidnightBlue;
			this.label4.Location = new System.Drawing.Point(8, 51);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(72, 16);
			this.label4.TabIndex = 2;
			this.label4.Text = "Scale   :";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label6
			// 
			this.label6.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
			this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label6.ForeColor = System.Drawing.Color.MidnightBlue;
			this.label6.Location = new System.Drawing.Point(30, 75);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(48, 16);
			this.label6.TabIndex = 4;
			this.label6.Text = "Offset :";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label8
			// 
			this.label8.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
			this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label8.ForeColor = System.Drawing.Color.MidnightBlue;
			this.label8.Location = new System.Drawing.Point(13, 26);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(64, 16);
			this.label8.TabIndex = 0;
			this.label8.Text = "Placement :";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// groupBoxColor
			// 
			this.groupBoxColor.Controls.Add(this.label5);
			this.groupBoxColor.Controls.Add(this.label7);
			this.groupBoxColor.Controls.Add(this.textEditStartValue);
			this.groupBoxColor.Controls.Add(this.textEditEndValue);
			this.groupBoxColor.Controls.Add(this.labelEndWidth);
			this.groupBoxColor.Controls.Add(this.textEditStartWidth);
			this.groupBoxColor.Controls.Add(this.textEditEndWidth);
			this.groupBoxColor.Controls.Add(this.labelStartValue);
			this.groupBoxColor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBoxColor.ForeColor = System.Drawing.Color.MidnightBlue;
			this.groupBoxColor.Location = new System.Drawing.Point(0, 113);
			this.groupBoxColor.Name = "groupBoxColor";
			this.groupBoxColor.ParentBackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
			this.groupBoxColor.Size = new System.Drawing.Size(280, 76);
			this.groupBoxColor.TabIndex = 1;
			this.groupBoxColor.TabStop = false;
			this.groupBoxColor.Text = "Body";
			// 
			// label5
			// 
			this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label5.Location = new System.Drawing.Point(150, 50);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(64, 16);
			this.label5.TabIndex = 6;
			this.label5.Text = "End Width :";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label7
			// 
			this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label7.Location = new System.Drawing.Point(16, 49);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(64, 16);
			this.label7.TabIndex = 4;
			this.label7.Text = "Start Width :";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textEditStartValue
			// 
			this.textEditStartValue.Increment = 10;
			this.textEditStartValue.Location = new System.Drawing.Point(80, 24);
			this.textEditStartValue.LoopValues = false;
			this.textEditStartValue.Maximum = 100;
			this.textEditStartValue.Minimum = 0;
			this.textEditStartValue.Name = "textEditStartValue";
			this.textEditStartValue.Size = new System.Drawing.Size(56, 20);
			this.textEditStartValue.TabIndex = 1;
			this.textEditStartValue.Value = 0;
			this.textEditStartValue.ValueChanged += new System.EventHandler(this.OnStartValueChanged);
			// 
			// textEditEndValue
			// 
			this.textEditEndValue.Increment = 10;
			this.textEditEndValue.Location = new System.Drawing.Point(216, 24);
			this.textEditEndValue.LoopValues = false;
			this.textEditEndValue.Maximum = 1000000;
			this.textEditEndValue.Minimum = -1000000;
			this.textEditEndValue.Name = "textEditEndValue";
			this.textEditEndValue.Size = new System.Drawing.Size(56, 20);
			this.textEditEndValue.TabIndex = 3;
			this.textEditEndValue.Value = 0;
			this.textEditEndValue.ValueChanged += new System.EventHandler(this.OnEndValueChanged);
			// 
			// labelEndWidth
			// 
			this.labelEndWidth.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelEndWidth.Location = new System.Drawing.Point(150, 26);
			this.labelEndWidth.Name = "labelEndWidth";
			this.labelEndWidth.Size = new System.Drawing.Size(64, 16);
			this.labelEndWidth.TabIndex = 2;
			this.labelEndWidth.Text = "End Value :";
			this.labelEndWidth.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textEditStartWidth
			// 
			this.textEditStartWidth.Increment = 1;
			this.textEditStartWidth.Location = new System.Drawing.Point(80, 48);
			this.textEditStartWidth.LoopValues = false;
			this.textEditStartWidth.Maximum = 100;
			this.textEditStartWidth.Minimum = 0;
			this.textEditStartWidth.Name = "textEditStartWidth";
			this.textEditStartWidth.Size = new System.Drawing.Size(56, 20);
			this.textEditStartWidth.TabIndex = 5;
			this.textEditStartWidth.Value = 0;
			this.textEditStartWidth.ValueChanged += new System.EventHandler(this.OnEditStartWidthChanged);
			// 
			// textEditEndWidth
			// 
			this.textEditEndWidth.Increment = 1;
			this.textEditEndWidth.Location = new System.Drawing.Point(216, 48);
			this.textEditEndWidth.LoopValues = false;
			this.textEditEndWidth.Maximum = 100;
			this.textEditEndWidth.Minimum = 0;
			this.textEditEndWidth.Name = "textEditEndWidth";
			this.textEditEndWidth.Size = new System.Drawing.Size(56, 20);
			this.textEditEndWidth.TabIndex = 7;
			this.textEditEndWidth.Value = 0;
			this.textEditEndWidth.ValueChanged += new System.EventHandler(this.OnEditEndWidthChanged);
			// 
			// labelStartValue
			// 
			this.labelStartValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelStartValue.Location = new System.Drawing.Point(16, 26);
			this.labelStartValue.Name = "labelStartValue";
			this.labelStartValue.Size = new System.Drawing.Size(64, 16);
			this.labelStartValue.TabIndex = 0;
			this.labelStartValue.Text = "End Width :";
			this.labelStartValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelStartWidth
			// 
			this.labelStartWidth.Name = "labelStartWidth";
			this.labelStartWidth.TabIndex = 0;
			// 
			// labelEndValue
			// 
			this.labelEndValue.Name = "labelEndValue";
			this.labelEndValue.TabIndex = 0;
			// 
			// StepRanges
			// 
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
			this.Controls.Add(this.groupBoxBody);
			this.Controls.Add(this.groupBoxColor);
			this.ForeColor = System.Drawing.Color.MidnightBlue;
			this.Name = "StepRanges";
			this.Size = new System.Drawing.Size(488, 368);
			this.groupBoxBody.ResumeLayout(false);
			this.groupBoxColor.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region IWizardControl interface

		/// <summary>
		/// Set main form to update the design surface.
		/// </summary>
		/// <param name="gaugeContainer">Gauge control on design surface to update properties.</param>
		/// <param name="param">Control parameter.</param>
		/// <param name="mainForm">Main design form reference.</param>
		public void SetGaugeControl(object gaugeContainer, string param, Dundas.Gauges.Wizard.AlriTorForm mainForm)
		{
			// Assign variables 
			this.mainForm = mainForm;
			// An argument that is not a GaugeContainer makes this cast throw InvalidCastException
			// before anything is loaded.
			this.gauge = (GaugeContainer)gaugeContainer;

			// Arrange property values
			LoadDataFromGauge();
		}

		/// <summary>
		/// Update values from the gauge on the design surface.
		/// </summary>
		public void LoadDataFromGauge()
		{
			// Filling the combo boxes and spin boxes below raises their change events; with the
			// flag set, those events do not push the just-loaded values back onto the ranges.
			updatingGauge = true;

			// Check selected range
			if(this.mainForm.RangeArray!=null && this.mainForm.RangeArray.Count>0)
			{
				// Enable step controls
				this.Enabled=true;

				// Get range instance
				RangeBase range = this.mainForm.RangeArray[0] as RangeBase;

				// Only the first range is displayed, even when several are selected. If it is not
				// a RangeBase, the step stays enabled but the fields keep their previous contents.
				if(range!=null)
				{
					// Placement
					this.comboBoxPlacement.Items.Clear();
					// Enum.GetNames returns the names in the order of their underlying values,
					// which keeps the list index equal to the cast Placement value.
					string[]	names = Enum.GetNames(typeof(Placement));
					foreach(string name in names)
                    {
						this.comboBoxPlacement.Items.Add(name);
					}


					// Scale name
					this.comboBoxScale.Items.Clear();
					// A range that is neither circular nor linear leaves the scale list empty.
					if(range is CircularRange)
					{
						// Returns gauge, let's take scals
						CircularGauge	gauge = ((CircularRange)range).GetGauge() as CircularGauge;
						// The scale names come from the gauge that owns the range, so the list
						// offers only scales on that same gauge.
						foreach(ScaleBase sc in gauge.Scales)
						{
							this.comboBoxScale.Items.Add(sc.Name);
						}
					}
					else if(range is LinearRange)
					{
						// Returns gauge, let's take scals
						LinearGauge	gauge = ((LinearRange)range).GetGauge() as LinearGauge;
						foreach(ScaleBase sc in gauge.Scales)
						{
							this.comboBoxScale.Items.Add(sc.Name);
						}
					}
				
					// Setting Text selects the list entry whose text matches the range's current
					// scale name.
					this.comboBoxScale.Text = range.ScaleName;

					// Distance from scale
					this.textEditDistance.Value = range.DistanceFromScale;

					// Placement
					this.comboBoxPlacement.SelectedIndex = (int)range.Placement;

					// The value limits are widened from the designer's (start value 0..100, end
					// value -1000000..1000000) before the values are assigned, so a range's own
					// start and end values are shown as they are.
					this.textEditStartValue.Minimum = -10000000;
					this.textEditStartValue.Maximum = 10000000;
					this.textEditEndValue.Minimum = -10000000;
					this.textEditEndValue.Maximum = 10000000;

					// Start value
					this.textEditStartValue.Value = range.StartValue;

					// End value
					this.textEditEndValue.Value = range.EndValue;

					// Start width
					this.textEditStartWidth.Value = range.StartWidth;

					// End width
					this.textEditEndWidth.Value = range.EndWidth;		
				}
			}
			else
			{
				// Disable all controls
				this.Enabled=false;
			}
            

			// Cleared last, so later user edits reach the ranges again.
			updatingGauge = false;
		}

		/// <summary>
		/// Call this method when gauge selection has changed 
		/// or wizard closing to release unused wizard control.
		/// </summary>
		public void ReleaseGaugeControl()
		{
		}

		/// <summary>
		/// Name of scale has been changed.
		/// </summary>
		private void OnComboBoxScaleChanged(object sender, System.EventArgs e)
		{	
			// The edit applies to every selected range, not only the one displayed. With three
			// ranges selected, choosing a scale sets ScaleName on all three.
			if(this.mainForm.RangeArray!=null && !this.updatingGauge)
			{
				foreach(RangeBase range in this.mainForm.RangeArray)
				{
					if(range!=null)
					{
						// Raised around the setter so that any of this control's handlers that
						// fire while the range updates skip their own write-back.
						this.updatingGauge=true;

						range.ScaleName = this.comboBoxScale.Text;

						this.updatingGauge=false;
					}
				}
			}
		}

		/// <summary>
		/// Placement of range has been changed.
		/// </summary>
		private void OnComboBoxPlacementChanged(object sender, System.EventArgs e)
		{
			if(this.mainForm.RangeArray!=null && !this.updatingGauge)
			{
				foreach(RangeBase range in this.mainForm.RangeArray)
				{
					if(range!=null)
					{
						this.updatingGauge=true;

						// Assumes the same index-to-enum mapping that LoadDataFromGauge set up
						// from Enum.GetNames.
						range.Placement = (Placement)this.comboBoxPlacement.SelectedIndex;

						this.updatingGauge=false;
					}
				}
			}
		}
		
		/// <summary>
		/// Distance from scale of range has been changed.
		/// </summary>
		private void OnEditDistanceChanged(object sender, System.EventArgs e)
		{
			if(this.mainForm.RangeArray!=null && !this.updatingGauge)
			{
				foreach(RangeBase range in this.mainForm.RangeArray)
				{
					if(range!=null)
					{
						this.updatingGauge=true;

						// The spin box value is converted to float, the type the range property is
						// assigned.
						range.DistanceFromScale = (float)this.textEditDistance.Value;

						this.updatingGauge=false;
					}
				}
			}
		}

		/// <summary>
		/// Start value of range editor has been changed.
		/// </summary>
		private void OnStartValueChanged(object sender, System.EventArgs e)
		{
			if(this.mainForm.RangeArray!=null && !this.updatingGauge)
			{
				foreach(RangeBase range in this.mainForm.RangeArray)
				{
					if(range!=null)
					{
						this.updatingGauge=true;

						// Writes the same start value to every selected range, so their original
						// start values are replaced by this one.
						range.StartValue = (float)this.textEditStartValue.Value;

						this.updatingGauge=false;
					}
				}
			}
		}

		/// <summary>
		/// End value of range editor has been changed.
		/// </summary>
		private void OnEndValueChanged(object sender, System.EventArgs e)
		{
			if(this.mainForm.RangeArray!=null && !this.updatingGauge)
			{
				foreach(RangeBase range in this.mainForm.RangeArray)
				{
					if(range!=null)
					{
						this.updatingGauge=true;

						// Start and end are written independently; nothing here requires the end
						// value to be greater than the start value.
						range.EndValue = (float)this.textEditEndValue.Value;

						this.updatingGauge=false;
					}
				}
			}
		}

		/// <summary>
		/// Start width of range editor has been changed.
		/// </summary>
		private void OnEditStartWidthChanged(object sender, System.EventArgs e)
		{
			if(this.mainForm.RangeArray!=null && !this.updatingGauge)
			{
				foreach(RangeBase range in this.mainForm.RangeArray)
				{
					if(range!=null)
					{
						this.updatingGauge=true;

						// Start width is limited by the designer to 0..100 in steps of 1.
						range.StartWidth = (float)this.textEditStartWidth.Value;

						this.updatingGauge=false;
					}
				}
			}
		}

		/// <summary>
		/// End width of range editor has been changed.
		/// </summary>
		private void OnEditEndWidthChanged(object sender, System.EventArgs e)
		{
			if(this.mainForm.RangeArray!=null && !this.updatingGauge)
			{
				foreach(RangeBase range in this.mainForm.RangeArray)
				{
					if(range!=null)
					{
						this.updatingGauge=true;

						// End width has the same 0..100 limits as start width.
						range.EndWidth = (float)this.textEditEndWidth.Value;

						this.updatingGauge=false;
					}
				}
			}
		}

		#endregion

		#region IWizardControl Properties

		/// <summary>
		/// Returns type of expected selectable element.
		/// </summary>
		/// <returns>Type of expected selectable element or null if selectable object not required.</returns>
		public System.Type RequireElementSelection
		{
			get
			{
				// Tells the wizard which element type the user must select before this step can
				// edit it.
				return typeof(RangeBase);
			}
		}

		/// <summary>
		/// Selectable element type tite.
		/// </summary>
		public string SelectableElementTitle
		{
			get
			{
				// Title shown for the selectable element list.
				return "Ranges";
			}
		}

		/// <summary>
		/// Require tooltip support.
		/// </summary>
		public bool	RequireMouseElementSelection
		{
			get
			{
				// Enables selecting and highlighting ranges by hovering and clicking on the gauge.
				return true;
			}
		}

		/// <summary>
		/// Step description.
		/// </summary>
		public virtual string StepDescription
		{
			get
			{
				// Help text the wizard displays for this step.
				return "Move the mouse cursor over the gauge area to highlight range " + 
					"elements and click on the mouse button to select the range " + 
					"element or select from range item the drop-down list. " +
					"Use \"Gauge\" and \"Range\" tabs to change visual appearance " + 
					"of range elements and their properties.";
			}
		}

		/// <summary>
		/// Returns array of sub-step button names.
		/// </summary>
		public string[]	SubStepButtonNames
		{
			get
			{
				// Button captions, matched by position with SubStepButtonControlNames: "Finish"
				// opens StepRanges and "Defaults" opens StepRangesDefaults.
				return new string[]
						{ 
							"Finish",
							"Defaults"							
						};
			}
		}

		/// <summary>
		/// Sub-step button control names.
		/// </summary>
		public string[]	SubStepButtonControlNames
		{
			get
			{
				// Control names at the same positions as the captions in SubStepButtonNames.
				return new string[]
						{ 
							"StepRanges",
							"StepRangesDefaults"
						};
			}
		}

		/// <summary>
		/// Returns index of substep button from the list for auto selection.
		/// </summary>
		public virtual int SubStepButtonIndex
		{
			get
			{
				// Index 0 auto-selects the first sub-step button, "Finish", which maps to this
				// step.
				return 0;
			}
		}

		/// <summary>
		/// Defines if gauge control can be selected on design surface.
		/// </summary>
		public bool	IsGaugeControlVisible
		{
			get
			{
				// Keeps the gauge on the design surface available for selection during this step.
				return true;
			}
		}

		#endregion
	}
}
