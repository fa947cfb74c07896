/*
 * A wizard step that edits the history duration and value limit of the InputValue elements
 * selected in the main form. SetGaugeControl stores the main form and container, then
 * LoadDataFromGauge fills the duration spin box, the duration-type combo and the limit checkbox
 * and spin box from the first selected element, or disables the whole control when nothing is
 * selected. Each change handler writes the edited value back to the selected elements. The shared
 * flag _isSelectionChangeInProgress is raised while controls are filled in code, so the handlers
 * ignore those programmatic changes. The remaining properties tell the wizard host which element
 * type to select and which sub-step buttons to show.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dundas.Gauges.WinControl;

namespace Dundas.Gauges.Wizard
{
	/// <summary>
	/// Input values step.
	/// </summary>
	public class StepInputValues : System.Windows.Forms.UserControl, IWizardControl
	{
		#region Private Members

		/// <summary>
		/// Flag indicates that selection change is in progress.
		/// </summary>
		private bool _isSelectionChangeInProgress = false;


		/// <summary>
		/// Main form.
		/// </summary>
		private AlriTorForm _mainForm = null;

		/// <summary>
		/// Gauge container.
		/// </summary>
		private GaugeContainer _gaugeContainer = null;

		private System.Windows.Forms.Label lblHistory;
		private GroupBox3D gbHistory;
		private System.Windows.Forms.Label lblHistoryWith;
		/// <summary>
		/// The designer range of 0 to 100 is replaced with an open range each time data is loaded.
		/// </summary>
		private SpinTextBox stbHistoryWith;
		private System.Windows.Forms.ComboBox cmbHistoryType;
		private SpinTextBox stbLimitValuesWith;
        private System.Windows.Forms.CheckBox chbLimitValues;
		/// <summary>
		/// Designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		#endregion		

		#region Constructors and Destructors

		/// <summary>
		/// Default constructors.
		/// </summary>
		public StepInputValues()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Dispose current object.
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose( bool disposing )
		{
			// InitializeComponent never assigns components, so it stays null here and only the
			// base disposal runs.
			if( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}


		#endregion // Constructors and Destructors

        #region Windows Designer Code

        /// <summary>
        /// Initialize all controlls.
        /// </summary>
        private void InitializeComponent()
        {
            this.stbLimitValuesWith = new SpinTextBox();
            this.cmbHistoryType = new System.Windows.Forms.ComboBox();
            this.lblHistory = new System.Windows.Forms.Label();
            this.gbHistory = new GroupBox3D();
            this.chbLimitValues = new System.Windows.Forms.CheckBox();
            this.stbHistoryWith = new SpinTextBox();
            this.lblHistoryWith = new System.Windows.Forms.Label();
            this.gbHistory.SuspendLayout();
            this.SuspendLayout();
            // 
            // stbLimitValuesWith
            // 
            this.stbLimitValuesWith.BackColor = System.Drawing.Color.AliceBlue;
            this.stbLimitValuesWith.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(0)));
            this.stbLimitValuesWith.ForeColor = System.Drawing.Color.MidnightBlue;
            this.stbLimitValuesWith.Increment = 5;
            this.stbLimitValuesWith.Location = new System.Drawing.Point(112, 73);
            this.stbLimitValuesWith.LoopValues = true;
            this.stbLimitValuesWith.Maximum = 360;
            this.stbLimitValuesWith.Minimum = 0;
            this.stbLimitValuesWith.Name = "stbPointWithWishRaster";
            this.stbLimitValuesWith.Size = new System.Drawing.Size(112, 20);
            this.stbLimitValuesWith.TabIndex = 5;
            this.stbLimitValuesWith.Value = 0;
            this.stbLimitValuesWith.ValueChanged += new System.EventHandler(this.OnLimitValuesWithChanged);
            // 
            // cmbHistoryType
            // 
            this.cmbHistoryType.BackColor = System.Drawing.Color.AliceBlue;
            this.cmbHistoryType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHistoryType.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(0)));
            this.cmbHistoryType.ForeColor = System.Drawing.Color.MidnightBlue;
            this.cmbHistoryType.ItemHeight = 13;
            this.cmbHistoryType.Items.AddRange(new object[] {
                                                                "None",
                                                                "Count",
                                                                "Seconds",
                                                                "Minutes",
                                                                "Hours",
                                                                "Days"});
            this.cmbHistoryType.Location = new System.Drawing.Point(112, 48);
            this.cmbHistoryType.Name = "cmbAccuracy";
            this.cmbHistoryType.Size = new System.Drawing.Size(112, 21);
            this.cmbHistoryType.TabIndex = 3;
            this.cmbHistoryType.SelectedIndexChanged += new System.EventHandler(this.OnHistoryTypeChanged);
            // 
            // lblHistory
            // 
            this.lblHistory.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.lblHistory.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(0)));
            this.lblHistory.ForeColor = System.Drawing.Color.MidnightBlue;
            this.lblHistory.Location = new System.Drawing.Point(1, 50);
            this.lblHistory.Name = "lblMode";
            this.lblHistory.Size = new System.Drawing.Size(111, 16);
            this.lblHistory.TabIndex = 2;
            this.lblHistory.Text = "Duration type:";
            this.lblHistory.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gbHistory
            // 
            this.gbHistory.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.gbHistory.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                    this.chbLimitValues,
                                                                                    this.stbHistoryWith,
                                                                                    this.lblHistoryWith,
                                                                                    this.stbLimitValuesWith,
                                                                                    this.cmbHistoryType,
                                                                                    this.lblHistory});
            this.gbHistory.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.World, ((System.Byte)(0)));
            this.gbHistory.ForeColor = System.Drawing.Color.MidnightBlue;
            this.gbHistory.Location = new System.Drawing.Point(0, 8);
            this.gbHistory.Name = "gbBarParameters";
            this.gbHistory.ParentBackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.gbHistory.Size = new System.Drawing.Size(280, 100);
            this.gbHistory.TabIndex = 0;
            this.gbHistory.TabStop = false;
            this.gbHistory.Text = "History duration";
            // 
            // chbLimitValues
            // 
            this.chbLimitValues.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chbLimitValues.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(0)));
            this.chbLimitValues.Location = new System.Drawing.Point(16, 74);
            this.chbLimitValues.Name = "chbLimitValuesWith";
            this.chbLimitValues.Size = new System.Drawing.Size(88, 16);
            this.chbLimitValues.TabIndex = 6;
            this.chbLimitValues.Text = "Limit values:";
            this.chbLimitValues.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chbLimitValues.CheckedChanged += new System.EventHandler(this.OnLimitValuesChanged);
            // 
            // stbHistoryWith
            // 
            this.stbHistoryWith.BackColor = System.Drawing.Color.AliceBlue;
            this.stbHistoryWith.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(0)));
            this.stbHistoryWith.ForeColor = System.Drawing.Color.MidnightBlue;
            this.stbHistoryWith.Increment = 1;
            this.stbHistoryWith.Location = new System.Drawing.Point(112, 24);
            this.stbHistoryWith.LoopValues = false;
            this.stbHistoryWith.Maximum = 100;
            this.stbHistoryWith.Minimum = 0;
            this.stbHistoryWith.Name = "stbHistoryLeft";
            this.stbHistoryWith.Size = new System.Drawing.Size(56, 20);
            this.stbHistoryWith.TabIndex = 1;
            this.stbHistoryWith.Value = 0;
            this.stbHistoryWith.ValueChanged += new System.EventHandler(this.OnHistoryWithChanged);
            // 
            // lblHistoryWith
            // 
            this.lblHistoryWith.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.lblHistoryWith.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(0)));
            this.lblHistoryWith.ForeColor = System.Drawing.Color.MidnightBlue;
            this.lblHistoryWith.Location = new System.Drawing.Point(8, 26);
            this.lblHistoryWith.Name = "lblPointWith";
            this.lblHistoryWith.Size = new System.Drawing.Size(103, 16);
            this.lblHistoryWith.TabIndex = 0;
            this.lblHistoryWith.Text = "Duration:";
            this.lblHistoryWith.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // StepInputValues
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.gbHistory});
            this.ForeColor = System.Drawing.Color.MidnightBlue;
            this.Name = "StepInputValues";
            this.Size = new System.Drawing.Size(488, 368);
            this.gbHistory.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

		#region IWizardControl Interface

        /// <summary>
        /// Set actual gauge container and step patrameters.
        /// </summary>
        /// <param name="gaugeContainer">Gauge container.</param>
        /// <param name="param">Step parameters.</param>
        /// <param name="mainForm">Main form reference.</param>
        public void SetGaugeControl(object gaugeContainer, string param, AlriTorForm mainForm)
        {
            // The main form must be stored first, because LoadDataFromGauge and every handler read
            // _mainForm.SelectedElements.
            _mainForm = mainForm;
            // This is a direct cast: a non-null object of another type throws
            // InvalidCastException.
            _gaugeContainer = (GaugeContainer)gaugeContainer;

            // Fill controll 
            LoadDataFromGauge();
        }

        /// <summary>
        /// Load selected gauge.
        /// </summary>
        public void LoadDataFromGauge()
        {
            // Ignore chaning events
            _isSelectionChangeInProgress = true;

            // Indicates if the gauge input values must be modified
            if (_mainForm.SelectedElements != null &&
                _mainForm.SelectedElements.Count > 0)
            {
                // Enable controll
                this.Enabled = true;

                // Get the selected input value 
                InputValue inputValue = _mainForm.SelectedElements[0] as InputValue;
                // Only the first selected element is read; if it is not an InputValue, the control
                // stays enabled but keeps whatever values it showed before.
                if (inputValue != null)
                {
                    // Edit only fist selected gauge
                    stbHistoryWith.Maximum = double.PositiveInfinity;
                    stbHistoryWith.Minimum = 0;
                    stbHistoryWith.Increment = 1;
                    stbLimitValuesWith.Maximum = double.PositiveInfinity;
                    stbLimitValuesWith.Minimum = double.NegativeInfinity;
                    stbLimitValuesWith.Increment = 100;

                    // The designer's fixed item list is replaced by the DurationType names, which
                    // Enum.GetNames returns in value order.
                    cmbHistoryType.Items.Clear();
                    string[] names = Enum.GetNames(typeof(DurationType));
                    foreach(string name in names)
                        this.cmbHistoryType.Items.Add(name);
                    // Setting these values raises ValueChanged, SelectedIndexChanged and
                    // CheckedChanged, which the raised flag keeps from writing back to the
                    // elements.
                    stbHistoryWith.Value = inputValue.HistoryDepth;
                    // Using the enum value as an index only matches the combo items when
                    // DurationType values run 0, 1, 2 and so on without gaps.
                    this.cmbHistoryType.SelectedIndex = (int)inputValue.HistoryDepthType;
                    this.stbLimitValuesWith.Value = inputValue.ValueLimit;
                    // NaN means no limit. A ValueLimit of NaN leaves the box unchecked and the
                    // limit spin box disabled, while a limit of 50 checks it and enables the spin
                    // box.
                    this.chbLimitValues.Checked = !double.IsNaN(inputValue.ValueLimit);
                    this.stbLimitValuesWith.Enabled = this.chbLimitValues.Checked;
                }
            }
            else
            {
                // Disable controll
                this.Enabled = false;
            }

            // All controll acts
            _isSelectionChangeInProgress = false;
        }

        /// <summary>
        /// Releases container control.
        /// </summary>
        public void ReleaseGaugeControl()
        {
        }
		
		#endregion // IWizardControl Interface

		#region Event Handlers

        /// <summary>
        /// Toggling the checkbox always enables or disables the limit spin box, even during
        /// loading, but it only changes the elements outside loading.
        /// </summary>
        private void OnLimitValuesChanged(object sender, System.EventArgs e)
        {
            this.stbLimitValuesWith.Enabled = this.chbLimitValues.Checked;
            if (_mainForm.SelectedElements != null && !_isSelectionChangeInProgress)
            {
                // The foreach casts each selected element to InputValue.
                foreach (InputValue inputValue in _mainForm.SelectedElements)
                    if (inputValue != null)
                    {
                        // The flag is raised so that resetting the spin box to NaN below does not
                        // run OnLimitValuesWithChanged again.
                        _isSelectionChangeInProgress = true;

                        // Change gauge properties to the new values
                        if (!chbLimitValues.Checked)
                        {
                            // Only unchecking changes the elements. Checking the box writes
                            // nothing; a numeric limit is stored only once the spin box value
                            // changes.
                            inputValue.ValueLimit = double.NaN;
                            stbLimitValuesWith.Value = double.NaN;
                        }
                        _isSelectionChangeInProgress = false;
                    }
            }
        }

        /// <summary>
        /// Copies the duration spin box to HistoryDepth on the selected elements. The cast to long
        /// drops any fraction, so 2.7 is stored as 2.
        /// </summary>
        private void OnHistoryWithChanged(object sender, System.EventArgs e)
        {
            if (_mainForm.SelectedElements != null && !_isSelectionChangeInProgress)
            {
                foreach (InputValue inputValue in _mainForm.SelectedElements)
                    if (inputValue != null)
                    {
                        _isSelectionChangeInProgress = true;

                        // Change gauge properties to the new values
                        inputValue.HistoryDepth = (long)stbHistoryWith.Value;

                        _isSelectionChangeInProgress = false;
                    }
            }
        }

        /// <summary>
        /// The selected combo index is cast straight back to DurationType, so it relies on the same
        /// index order as loading.
        /// </summary>
        private void OnHistoryTypeChanged(object sender, System.EventArgs e)
        {
            if (_mainForm.SelectedElements != null && !_isSelectionChangeInProgress)
            {
                foreach (InputValue inputValue in _mainForm.SelectedElements)
                    if (inputValue != null)
                    {
                        _isSelectionChangeInProgress = true;

                        // Change gauge properties to the new values
                        inputValue.HistoryDepthType = (DurationType)cmbHistoryType.SelectedIndex;

                        _isSelectionChangeInProgress = false;
                    }
            }
        }

        /// <summary>
        /// Copies the limit spin box value to ValueLimit on the selected elements. It does not
        /// check whether the limit checkbox is ticked.
        /// </summary>
        private void OnLimitValuesWithChanged(object sender, System.EventArgs e)
        {
            if (_mainForm.SelectedElements != null && !_isSelectionChangeInProgress)
            {
                foreach (InputValue inputValue in _mainForm.SelectedElements)
                    if (inputValue != null)
                    {
                        _isSelectionChangeInProgress = true;

                        // Change gauge properties to the new values
                        inputValue.ValueLimit = this.stbLimitValuesWith.Value;

                        _isSelectionChangeInProgress = false;
                    }
            }
        }
        #endregion // Event Handlers

		#region IWizardControl Variables, Properties, Events & Methods

        /// <summary>
        /// Get the type of element for selection.
        /// </summary>
        public System.Type RequireElementSelection
        {
            get
            {
                // Reports InputValue as the element type this step edits, matching the casts in
                // the loader and the handlers.
                return typeof(InputValue);
            }
        }

        /// <summary>
        /// Element selectable title.
        /// </summary>
        public string SelectableElementTitle
        {
            get
            {
                return "Value editing";
            }
        }

        /// <summary>
        /// Require mouse selection.
        /// </summary>
        public bool RequireMouseElementSelection
        {
            get
            {
                return false;
            }
        }


        /// <summary>
        /// Description of the step.
        /// </summary>
        public virtual string StepDescription
        {
            get
            {
                return "This step allows you to setup input values.";
            }
        }

        /// <summary>
        /// Get sub step button list name.
        /// </summary>
        public string[] SubStepButtonNames
        {
            get
            {
                // This array pairs by position with SubStepButtonControlNames: "Input values" goes
                // with StepInputValues and "Calculated" with StepInputValuesCalculated.
                return new string[]{"Input values", "Calculated"};
            }
        }

        /// <summary>
        /// Get sub step button control name.
        /// </summary>
        public string[] SubStepButtonControlNames
        {
            get
            {
                return new string[]{"StepInputValues", "StepInputValuesCalculated"};
            }
        }


        /// <summary>
        /// Selected button index.
        /// </summary>
        public virtual int SubStepButtonIndex
        {
            get
            {
                // Index 0 marks the first sub-step button, the one paired with this control, as
                // the current one.
                return 0;
            }
        }

        /// <summary>
        /// Indicates if the gauge control itself is visible to the user.
        /// If a wizard does require this to be visible it should return true
        /// otherwise it should return false
        /// </summary>
        public bool IsGaugeControlVisible
        {
            get
            {
                return true;
            }
        }
		#endregion // IWizardControl Variables, Properties, Events & Methods
    }
}
