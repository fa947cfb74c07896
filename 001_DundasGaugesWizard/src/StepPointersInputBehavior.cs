/*
 * Lets the user edit the input binding, damping, snapping and interactivity of the pointers
 * selected in the wizard. SetGaugeControl stores the main form and gauge container, then calls
 * LoadDataFromGauge. LoadDataFromGauge fills the binding list from the container's input values
 * and copies the first selected pointer's settings into the controls. Each change handler writes
 * its control's value back to every element in the main form's _selectedElements. The shared
 * _updating flag stops handlers from writing to pointers while the controls are being filled and
 * while a handler is already writing.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Dundas.Gauges.WinControl;

namespace Dundas.Gauges.Wizard
{
    /// <summary>
    /// This class represents the 'Pointers Input and Behavior' step.
    /// </summary>
    public class StepPointersInputBehavior : System.Windows.Forms.UserControl, IWizardControl
    {
        #region Controls
        /// <summary>
        /// Also raised around each pointer property write in the change handlers, so a handler
        /// re-entered during that write returns without writing.
        /// </summary>
        private bool _updating = false;				// don't update data automatically when loading default data
        private System.Windows.Forms.Label			label2;
        private System.Windows.Forms.ComboBox		dataBindingComboBox;
        /// <summary>
        /// Set by SetGaugeControl; every handler reads the current selection from its
        /// _selectedElements.
        /// </summary>
        private AlriTorForm				_mainForm = null;
        /// <summary>
        /// Its Values collection supplies the entries of the data binding list.
        /// </summary>
        private GaugeContainer	_gaugeContainer = null;
        private System.Windows.Forms.CheckBox		enableDampeningCheckBox;
        private System.Windows.Forms.CheckBox		enableSnappingCheckBox;
        private Dundas.Gauges.Wizard.SpinTextBox	smoothingTimeInput;
        private System.Windows.Forms.Label	label4;
        private System.Windows.Forms.Label	label5;
        private Dundas.Gauges.Wizard.SpinTextBox	snappingWidthInput;
        private Dundas.Gauges.Wizard.GroupBox3D	groupBox1;
        private Dundas.Gauges.Wizard.GroupBox3D	groupBox2;
        private System.Windows.Forms.CheckBox		interactiveCheckBox;
        private System.ComponentModel.IContainer components;
        #endregion

        #region Constructor

        /// <summary>
        /// Constructor of the class
        /// </summary>
        public StepPointersInputBehavior()
        {
            this.InitializeComponent();
        }

        #endregion

        #region IWizardControl interface implementation

        /// <summary>
        /// Clean up variable allocated.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                // Child components are disposed only on an explicit Dispose; the base class is
                // disposed in both cases.
                if(components != null)
                {
                    components.Dispose();
                }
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
            this.groupBox1 = new Dundas.Gauges.Wizard.GroupBox3D();
            this.dataBindingComboBox = new System.Windows.Forms.ComboBox();


            this.label2 = new System.Windows.Forms.Label();
            this.groupBox2 = new Dundas.Gauges.Wizard.GroupBox3D();
            this.interactiveCheckBox = new System.Windows.Forms.CheckBox();
            this.snappingWidthInput = new Dundas.Gauges.Wizard.SpinTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.smoothingTimeInput = new Dundas.Gauges.Wizard.SpinTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.enableSnappingCheckBox = new System.Windows.Forms.CheckBox();
			this.enableDampeningCheckBox = new System.Windows.Forms.CheckBox();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add( this.dataBindingComboBox );
			this.groupBox1.Controls.Add( this.label2 );
			this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox1.ForeColor = System.Drawing.Color.MidnightBlue;
			this.groupBox1.Location = new System.Drawing.Point( 0, 8 );
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.ParentBackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
			this.groupBox1.Size = new System.Drawing.Size( 280, 53 );
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Pointer Input";
			// 
			// dataBindingComboBox
			// 
			this.dataBindingComboBox.BackColor = System.Drawing.Color.AliceBlue;
			this.dataBindingComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.dataBindingComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataBindingComboBox.ForeColor = System.Drawing.Color.MidnightBlue;
			this.dataBindingComboBox.Location = new System.Drawing.Point( 80, 24 );
			this.dataBindingComboBox.Name = "dataBindingComboBox";
			this.dataBindingComboBox.Size = new System.Drawing.Size(192, 21);
			this.dataBindingComboBox.TabIndex = 1;
			this.dataBindingComboBox.SelectedIndexChanged += new System.EventHandler(this.dataBindingComboBox_SelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.ForeColor = System.Drawing.Color.MidnightBlue;
			this.label2.Location = new System.Drawing.Point( 8, 26 );
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(72, 16);
			this.label2.TabIndex = 0;
			this.label2.Text = "Data Binding:";
			this.label2.TextAlign = ContentAlignment.MiddleRight;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add( this.interactiveCheckBox );
			this.groupBox2.Controls.Add( this.snappingWidthInput );
			this.groupBox2.Controls.Add( this.label4 );
			this.groupBox2.Controls.Add( this.smoothingTimeInput );
			this.groupBox2.Controls.Add( this.label5 );
			this.groupBox2.Controls.Add( this.enableSnappingCheckBox );
			this.groupBox2.Controls.Add( this.enableDampeningCheckBox );

			this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox2.ForeColor = System.Drawing.Color.MidnightBlue;
			this.groupBox2.Location = new System.Drawing.Point( 0, 66 );
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.ParentBackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
			this.groupBox2.Size = new System.Drawing.Size(280, 96);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Pointer Behavior";
			// 
			// interactiveCheckBox
			// 
			this.interactiveCheckBox.CheckAlign = ContentAlignment.MiddleRight;
			this.interactiveCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.interactiveCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.interactiveCheckBox.Location = new System.Drawing.Point(1, 70);
			this.interactiveCheckBox.Name = "interactiveCheckBox";
			this.interactiveCheckBox.Size = new System.Drawing.Size(90, 16);
			this.interactiveCheckBox.TabIndex = 6;
			this.interactiveCheckBox.Text = "Interactive:";
            this.interactiveCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.interactiveCheckBox.CheckedChanged += new System.EventHandler(this.interactiveCheckBox_CheckedChanged);
			// 
			// snappingWidthInput
			// 
			this.snappingWidthInput.BackColor = System.Drawing.Color.AliceBlue;
			this.snappingWidthInput.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.snappingWidthInput.ForeColor = System.Drawing.Color.MidnightBlue;
			this.snappingWidthInput.Increment = 10;
			this.snappingWidthInput.Location = new System.Drawing.Point(216, 48);
			this.snappingWidthInput.LoopValues = false;
			this.snappingWidthInput.Maximum = 1000000;
			this.snappingWidthInput.Minimum = 0;
			this.snappingWidthInput.Name = "snappingWidthInput";
			this.snappingWidthInput.Size = new System.Drawing.Size(56, 20);
			this.snappingWidthInput.TabIndex = 5;
			this.snappingWidthInput.Value = 0;
			this.snappingWidthInput.ValueChanged += new System.EventHandler(this.snappingWidthChanged);
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
			this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label4.ForeColor = System.Drawing.Color.MidnightBlue;
			this.label4.Location = new System.Drawing.Point(115, 50);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(96, 16);
			this.label4.TabIndex = 4;
			this.label4.Text = "Snapping Width:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// smoothingTimeInput
			// 
			this.smoothingTimeInput.BackColor = System.Drawing.Color.AliceBlue;
			this.smoothingTimeInput.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.smoothingTimeInput.ForeColor = System.Drawing.Color.MidnightBlue;
			this.smoothingTimeInput.Increment = 1;
			this.smoothingTimeInput.Location = new System.Drawing.Point(216, 24);
			this.smoothingTimeInput.LoopValues = false;
			this.smoothingTimeInput.Maximum = 100;
			this.smoothingTimeInput.Minimum = 0;
			this.smoothingTimeInput.Name = "smoothingTimeInput";
			this.smoothingTimeInput.Size = new System.Drawing.Size(56, 20);
			this.smoothingTimeInput.TabIndex = 2;
			this.smoothingTimeInput.Value = 0;
			this.smoothingTimeInput.ValueChanged += new System.EventHandler(this.smoothingTimeInput_ValueChanged);
			// 
			// label5
			// 
			this.label5.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
			this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label5.ForeColor = System.Drawing.Color.MidnightBlue;
			this.label5.Location = new System.Drawing.Point(117, 26);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(96, 16);
			this.label5.TabIndex = 1;
            this.label5.Text = "Smoothing Time:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// enableSnappingCheckBox
			// 
			this.enableSnappingCheckBox.CheckAlign = ContentAlignment.MiddleRight;
			this.enableSnappingCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.enableSnappingCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.enableSnappingCheckBox.Location = new System.Drawing.Point(1, 48);
			this.enableSnappingCheckBox.Name = "enableSnappingCheckBox";
			this.enableSnappingCheckBox.Size = new System.Drawing.Size(90, 16);
			this.enableSnappingCheckBox.TabIndex = 3;
			this.enableSnappingCheckBox.Text = "Snapping:";
            this.enableSnappingCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.enableSnappingCheckBox.CheckedChanged += new System.EventHandler(this.enableSnappingCheckBox_CheckedChanged);
			// 
			// enableDampeningCheckBox
			// 
			this.enableDampeningCheckBox.CheckAlign = ContentAlignment.MiddleRight;
			this.enableDampeningCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.enableDampeningCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.enableDampeningCheckBox.Location = new System.Drawing.Point(1, 26);
			this.enableDampeningCheckBox.Name = "enableDampeningCheckBox";
			this.enableDampeningCheckBox.Size = new System.Drawing.Size(90, 16);
			this.enableDampeningCheckBox.TabIndex = 0;
			this.enableDampeningCheckBox.Text = "Damping:";
            this.enableDampeningCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.enableDampeningCheckBox.CheckedChanged += new System.EventHandler(this.enableDampeningCheckBox_CheckedChanged);
			// 
			// StepPointersInputBehavior
			// 
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
			this.Controls.Add( this.groupBox1 );
			this.Controls.Add( this.groupBox2 );
			this.ForeColor = System.Drawing.Color.MidnightBlue;
			this.Name = "StepPointersInputBehavior";
			this.Size = new System.Drawing.Size(488, 368);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Pass the main form and the gauge container to the form.
		/// </summary>
		/// <param name="mainForm">Main form of the wizard.</param>
        /// <param name="param">Parameter of the step.</param>
        /// <param name="gaugeContainer">Gauge container pointer.</param>
        public void SetGaugeControl(object gaugeContainer, string param, AlriTorForm mainForm)
        {
            // Both fields must be set before LoadDataFromGauge runs, because it reads the
            // selection from the main form and the values from the container.
            this._mainForm = mainForm;
			// A container that is not a GaugeContainer makes this cast throw InvalidCastException.
			this._gaugeContainer = (GaugeContainer)gaugeContainer;
            
            this.LoadDataFromGauge();
        }

        /// <summary>
        /// Reads gauge data from children gauge elements.
        /// </summary>
        public void LoadDataFromGauge()
        {
            // The control assignments below raise change events, and this flag makes those
            // handlers skip writing the values back to the pointers.
            this._updating = true;
            // With no selection the whole step is disabled, as the else branch shows.
            if(this._mainForm._selectedElements != null && this._mainForm._selectedElements.Count > 0)
            {
                this.Enabled = true;

                // Only the first selected element drives the displayed values. If it is not a
                // PointerBase, or is a Knob, the controls keep their previous contents but stay
                // enabled.
                PointerBase pointer = this._mainForm._selectedElements[0] as PointerBase;
                if (pointer != null && !(pointer is Knob))
                {
                    // The list is rebuilt on each load. Index 0 is "None", then each input value
                    // name is followed by its calculated values in the form "Input.Calculated".
                    // For example, an input "Speed" with a calculated value "Avg" gives "None",
                    // "Speed", "Speed.Avg".
                    this.dataBindingComboBox.Items.Clear();
                    this.dataBindingComboBox.Items.Add("None");
                    foreach (InputValue inputVal in this._gaugeContainer.Values)
                    {
                        int index = this.dataBindingComboBox.Items.Add(inputVal.Name);
                        foreach (CalculatedValue cValue in inputVal.CalculatedValues)
                        {
                            this.dataBindingComboBox.Items.Add(inputVal.Name + "." + cValue.Name);
                        }
                    }
                    // "None" stays selected when ValueSource is empty or the bound name is not in
                    // the list.
                    this.dataBindingComboBox.SelectedIndex = 0;
                    if (pointer.ValueSource.Length > 0)
                    {
                        // A calculated value's name is prefixed with its parent element's name so
                        // that it matches the "Input.Calculated" entries added above.
                        IValueProvider provider = pointer.ValueBinding.GetProvider();
                        if (provider != null)
                        {
                            string valueName = provider.GetValueProviderName();
                            if (provider is CalculatedValue)
                                valueName = ((CalculatedValue)provider).ParentElement.Name + "." + valueName;
                            int index = this.dataBindingComboBox.Items.IndexOf(valueName);
                            // IndexOf returns -1 for a name not in the list, which leaves "None"
                            // selected.
                            if (index >= 0)
                                this.dataBindingComboBox.SelectedIndex = index;
                        }
                    }
                   
                    // Each assignment raises the control's change event. The handlers see
                    // _updating and write nothing to the pointer, although the checkbox handlers
                    // still update the enabled state of their inputs.
                    this.enableDampeningCheckBox.Checked = pointer.DampeningEnabled;
                    this.enableSnappingCheckBox.Checked = pointer.SnappingEnabled;
                    this.smoothingTimeInput.Value = pointer.DampeningSweepTime;
                    this.snappingWidthInput.Value = pointer.SnappingInterval;
                    this.interactiveCheckBox.Checked = pointer.Interactive;

                    // This is set explicitly because CheckedChanged does not fire when Checked
                    // already holds the same value, so the handler would not refresh these inputs.
                    this.label5.Enabled =  
                        this.enableDampeningCheckBox.Checked;
                    this.smoothingTimeInput.Enabled =  
                        this.enableDampeningCheckBox.Checked;

                    this.label4.Enabled =  
                        this.enableSnappingCheckBox.Checked;
                    this.snappingWidthInput.Enabled =  
                        this.enableSnappingCheckBox.Checked;
                }
            }
            else
                this.Enabled = false;
            // Clearing the flag lets later user edits reach the pointers.
            this._updating = false;
        }

        /// <summary>
        /// Release gauge container.
        /// </summary>
        public void ReleaseGaugeControl()
        {
        }

        /// <summary>
        /// Panel type to require.
        /// </summary>
        public Type RequireElementSelection
        {
            get
            {
                // Only PointerBase elements are offered for selection while this step is shown.
                return typeof(PointerBase);
            }
        }

        /// <summary>
        /// Panel title for element selection.
        /// </summary>
        public string SelectableElementTitle
        {
            get
            {
                return "Pointer Component";
            }
        }

        /// <summary>
        /// Defines whether mouse element selection is always enable or only when the 
        /// form(RequireElementSelection) requires the selection.
        /// </summary>
        public bool RequireMouseElementSelection
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Get the description of the step.
        /// </summary>
        public virtual string StepDescription
        {
            get
            {
                return "This step allows you to control the input, behavior and "+
                    "interactivity of the pointers on your gauge. Select any gauge "+
                    "pointer from the 'Gauge Component' drop down menu, or by clicking "+
                    "it in the gauge to begin adjusting its behavior.";
            }
        }

        /// <summary>
        /// Get the button names to be shown when this step is function.
        /// </summary>
        public string[] SubStepButtonNames
        {
            get
            {
                return new string[] { 
										  "Pointer",
										  "Appearance",
										  "Input Behavior" 
                                      };
            }
        }

        /// <summary>
        /// Get control names of the buttons to be shown when this step is function.
        /// </summary>
        public string[] SubStepButtonControlNames
        {
            get
            {
                // Matches SubStepButtonNames by position, so each button name pairs with the
                // control name at the same index.
                return new string[] { 
                                          "StepPointers",
                                          "StepPointersAppearance",
                                          "StepPointersInputBehavior"};
            }
        }

        /// <summary>
        /// Get index of the table.
        /// </summary>
        public virtual int SubStepButtonIndex
        {
            get
            {
                // Position of this step in SubStepButtonControlNames, where index 2 is
                // "StepPointersInputBehavior".
                return 2;
            }
        }
 
        /// <summary>
        /// Defines whether step is showing gauge control or code editor
        /// </summary>
        public bool IsGaugeControlVisible
        {
            get
            {
                return true;
            }
        }
        #endregion

        /// <summary>
        /// Event handler when databinding value changes.
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event arguments</param>
        private void dataBindingComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Nothing is written while LoadDataFromGauge is filling the controls.
            if(this._mainForm._selectedElements != null && !this._updating)
            {
                foreach(PointerBase pointer in this._mainForm._selectedElements)
				{
					if(pointer != null)
					{
						// The flag is raised only around the property write, so a handler
						// re-entered during the write returns without writing.
						this._updating = true;
                        // Index 0 is "None" and clears the binding with an empty ValueSource. Any
                        // other entry is used as the source name exactly as listed, for example
                        // "Speed.Avg".
                        if (this.dataBindingComboBox.SelectedIndex == 0)
                            pointer.ValueSource = string.Empty;
                        else
                            pointer.ValueSource = this.dataBindingComboBox.Text;
						this._updating = false;
					}
                }
            }	
        }

        /// <summary>
        /// Event handler when enableDampeningCheckBox_CheckedChanged value changes.
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event arguments</param>
        private void enableDampeningCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            // The same guard as the binding handler applies, so loading the controls does not
            // write back to the pointer.
            if(this._mainForm._selectedElements != null && !this._updating)
			{
				foreach(PointerBase pointer in this._mainForm._selectedElements)
				{
					if(pointer != null)
					{
						this._updating = true;
						pointer.DampeningEnabled = this.enableDampeningCheckBox.Checked;
						this._updating = false;
					}
				}
            }
            // These inputs follow the checkbox even while _updating is set, which keeps the step
            // consistent during loading as well as during user edits.
            this.label5.Enabled = this.enableDampeningCheckBox.Checked;
            this.smoothingTimeInput.Enabled = this.enableDampeningCheckBox.Checked;
        }

        /// <summary>
        /// Event handler when smoothingTimeInput_ValueChanged value changes.
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event arguments</param>
        private void smoothingTimeInput_ValueChanged(object sender, System.EventArgs e)
        {
            // Writes the smoothing time to each selected pointer unless the controls are being
            // loaded.
            if(this._mainForm._selectedElements != null && !this._updating)
			{
				foreach(PointerBase pointer in this._mainForm._selectedElements)
				{
					if(pointer != null)
					{
						this._updating = true;
						// The input's range is 0 to 100 in steps of 1, as set in
						// InitializeComponent, and the value is converted to float for
						// DampeningSweepTime.
						pointer.DampeningSweepTime = (float)this.smoothingTimeInput.Value;
						this._updating = false;
					}
				}
            }
        }

        /// <summary>
        /// Event handler when enableSnappingCheckBox_CheckedChanged value changes.
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event arguments</param>
        private void enableSnappingCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            // Applies the snapping state to each selected pointer unless the controls are being
            // loaded.
            if(this._mainForm._selectedElements != null && !this._updating)
			{
				foreach(PointerBase pointer in this._mainForm._selectedElements)
				{
					if(pointer != null)
					{
						this._updating = true;
						pointer.SnappingEnabled = this.enableSnappingCheckBox.Checked;
						this._updating = false;
					}
				}
            }
            // As with damping, the width input and its label are enabled only while snapping is
            // checked.
            this.label4.Enabled = this.enableSnappingCheckBox.Checked;
            this.snappingWidthInput.Enabled = this.enableSnappingCheckBox.Checked;
        }

        /// <summary>
        /// Event handler when snappingWidthInput value changes.
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event arguments</param>
        private void snappingWidthChanged(object sender, System.EventArgs e)
        {
            // Writes the snapping width to each selected pointer unless the controls are being
            // loaded.
            if(this._mainForm._selectedElements != null && !this._updating)
			{
				foreach(PointerBase pointer in this._mainForm._selectedElements)
				{
					if(pointer != null)
					{
						this._updating = true;
						// The input's range is 0 to 1000000 in steps of 10, and the value is
						// converted to float for SnappingInterval.
						pointer.SnappingInterval = (float)this.snappingWidthInput.Value;
						this._updating = false;
					}
				}
            }
        }

        /// <summary>
        /// Event handler when interactiveCheckBox value changes.
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event arguments</param>
        private void interactiveCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            // Sets Interactive on each selected pointer unless the controls are being loaded.
            if(this._mainForm._selectedElements != null && !this._updating)
			{
				foreach(PointerBase pointer in this._mainForm._selectedElements)
				{
					if(pointer != null)
					{
						this._updating = true;
						pointer.Interactive = this.interactiveCheckBox.Checked;
						this._updating = false;
					}
				}
            }
        }
    }
}
