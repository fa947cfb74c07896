/*
 * A wizard step panel that shows and edits the text, alignment, angle, parent, location and size
 * of the gauge labels currently selected in the main wizard form, and lets the user drag a single
 * selected label across the gauge. SetGaugeControl stores the wizard form and gauge container,
 * fills the controls from the first selected label through LoadDataFromGauge, and subscribes to
 * the container's mouse events, which ReleaseGaugeControl removes again. Each control's change
 * handler writes the new value to every selected label. The shared isFormLoading flag stops those
 * handlers while the controls are being filled by code. Mouse down records the press point and the
 * label's start location; mouse move turns the pixel offset into the label's new parent-relative
 * location and refreshes the size spin boxes.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Dundas.Gauges.WinControl;

namespace Dundas.Gauges.Wizard
{
	/// <summary>
	/// Summary description for StepLabels.
	/// </summary>
	public class StepLabels : System.Windows.Forms.UserControl, IWizardControl
	{
		/// <summary>
		/// Group holding the X, Y, width and height spin boxes; the designer gives each of them a
		/// range of -300 to 300 with a step of 1.
		/// </summary>
		private GroupBox3D groupTransformPRS;
		private SpinTextBox spinLabelBoundsY;
		private System.Windows.Forms.Label lblY;
		private SpinTextBox spinLabelBoundsH;
		private System.Windows.Forms.Label lblH;
		private SpinTextBox spinLabelBoundsX;
		private System.Windows.Forms.Label lblX;
		private SpinTextBox spinLabelBoundsW;
		private System.Windows.Forms.Label lblW;
		private GroupBox3D groupOther;
		/// <summary>
		/// Parent choices; index 0 is always "(none)", which the parent handler maps to an empty
		/// parent string.
		/// </summary>
		private System.Windows.Forms.ComboBox comboLabelParent;
		private System.Windows.Forms.Label lblLabelParent;
		private GroupBox3D groupRotation;
		private System.Windows.Forms.Label lblAngle;
		private System.Windows.Forms.Label lblLabelAlignment;
		private System.Windows.Forms.Label lblLabelText;
		private System.Windows.Forms.TextBox txtLabelText;
		/// <summary>
		/// Angle spin box with a range of 0 to 360, a step of 5 and looping values.
		/// </summary>
		private SpinTextBox spinLabelAngle;
		private System.Windows.Forms.ComboBox comboLabelAlignment;

		/// <summary>
		/// Designer component container; it stays null unless the designer adds non-control
		/// components, so Dispose checks it before use.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        // Current local fixed origin for absolute coordinates
        private Point							currentFixedOrigin = Point.Empty;
        // Mouse position where the gauge label was first clicked
        private PointF                          currentMouseClickPosition = Point.Empty;
        // Indicates that form is loading the data now
        private bool                            isFormLoading = false;
        // Refference to the main wizard form
        private AlriTorForm           alriTorForm = null;
        // Gauge Container control
        private GaugeContainer                  gaugeContainer = null;

		#region Construction, clean up and initialization
		/// <summary>
		/// StepLabels class constructor
		/// </summary>
		public StepLabels()
		{
			// Builds the child controls and wires every change handler; the handlers use
			// alriTorForm without a null check, so SetGaugeControl must run before the user can
			// edit anything.
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Child controls are not disposed here; the base Control.Dispose call below
				// disposes the controls in the Controls collection.
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.groupTransformPRS = new Dundas.Gauges.Wizard.GroupBox3D();
            this.spinLabelBoundsY = new Dundas.Gauges.Wizard.SpinTextBox();
            this.lblY = new System.Windows.Forms.Label();
            this.spinLabelBoundsH = new Dundas.Gauges.Wizard.SpinTextBox();
            this.lblH = new System.Windows.Forms.Label();
            this.spinLabelBoundsX = new Dundas.Gauges.Wizard.SpinTextBox();
            this.lblX = new System.Windows.Forms.Label();
            this.spinLabelBoundsW = new Dundas.Gauges.Wizard.SpinTextBox();
            this.lblW = new System.Windows.Forms.Label();
            this.groupOther = new Dundas.Gauges.Wizard.GroupBox3D();
            this.comboLabelParent = new System.Windows.Forms.ComboBox();
            this.lblLabelParent = new System.Windows.Forms.Label();
            this.groupRotation = new Dundas.Gauges.Wizard.GroupBox3D();
            this.comboLabelAlignment = new System.Windows.Forms.ComboBox();
            this.txtLabelText = new System.Windows.Forms.TextBox();
            this.spinLabelAngle = new Dundas.Gauges.Wizard.SpinTextBox();
            this.lblAngle = new System.Windows.Forms.Label();
            this.lblLabelAlignment = new System.Windows.Forms.Label();
            this.lblLabelText = new System.Windows.Forms.Label();
            this.groupTransformPRS.SuspendLayout();
            this.groupOther.SuspendLayout();
            this.groupRotation.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupTransformPRS
            // 
            this.groupTransformPRS.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.spinLabelBoundsY,
            this.lblY,
            this.spinLabelBoundsH,
            this.lblH,
            this.spinLabelBoundsX,
            this.lblX,
            this.spinLabelBoundsW,
            this.lblW});
            this.groupTransformPRS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.groupTransformPRS.ForeColor = System.Drawing.Color.MidnightBlue;
            this.groupTransformPRS.Location = new System.Drawing.Point(0, 170);
            this.groupTransformPRS.Name = "groupTransformPRS";
            this.groupTransformPRS.ParentBackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.groupTransformPRS.Size = new System.Drawing.Size(280, 76);
            this.groupTransformPRS.TabIndex = 2;
            this.groupTransformPRS.TabStop = false;
            this.groupTransformPRS.Text = "Label size";
            // 
            // spinLabelBoundsY
            // 
            this.spinLabelBoundsY.BackColor = System.Drawing.Color.AliceBlue;
            this.spinLabelBoundsY.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.spinLabelBoundsY.ForeColor = System.Drawing.Color.MidnightBlue;
            this.spinLabelBoundsY.Increment = 1;
            this.spinLabelBoundsY.Location = new System.Drawing.Point(80, 48);
            this.spinLabelBoundsY.LoopValues = false;
            this.spinLabelBoundsY.Maximum = 300;
            this.spinLabelBoundsY.Minimum = -300;
            this.spinLabelBoundsY.Name = "spinLabelBoundsY";
            this.spinLabelBoundsY.Size = new System.Drawing.Size(56, 20);
            this.spinLabelBoundsY.TabIndex = 5;
            this.spinLabelBoundsY.Value = 0;
            this.spinLabelBoundsY.ValueChanged += new System.EventHandler(this.spinLabelBoundsY_ValueChanged);
            // 
            // lblY
            // 
            this.lblY.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblY.Location = new System.Drawing.Point(8, 48);
            this.lblY.Name = "lblY";
            this.lblY.Size = new System.Drawing.Size(64, 16);
            this.lblY.TabIndex = 4;
            this.lblY.Text = "Y (top):";
            this.lblY.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // spinLabelBoundsH
            // 
            this.spinLabelBoundsH.BackColor = System.Drawing.Color.AliceBlue;
            this.spinLabelBoundsH.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.spinLabelBoundsH.ForeColor = System.Drawing.Color.MidnightBlue;
            this.spinLabelBoundsH.Increment = 1;
            this.spinLabelBoundsH.Location = new System.Drawing.Point(216, 48);
            this.spinLabelBoundsH.LoopValues = false;
            this.spinLabelBoundsH.Maximum = 300;
            this.spinLabelBoundsH.Minimum = -300;
            this.spinLabelBoundsH.Name = "spinLabelBoundsH";
            this.spinLabelBoundsH.Size = new System.Drawing.Size(56, 20);
            this.spinLabelBoundsH.TabIndex = 7;
            this.spinLabelBoundsH.Value = 0;
            this.spinLabelBoundsH.ValueChanged += new System.EventHandler(this.spinLabelBoundsH_ValueChanged);
            // 
            // lblH
            // 
            this.lblH.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblH.Location = new System.Drawing.Point(144, 48);
            this.lblH.Name = "lblH";
            this.lblH.Size = new System.Drawing.Size(64, 16);
            this.lblH.TabIndex = 6;
            this.lblH.Text = "Height:";
            this.lblH.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // spinLabelBoundsX
            // 
            this.spinLabelBoundsX.BackColor = System.Drawing.Color.AliceBlue;
            this.spinLabelBoundsX.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.spinLabelBoundsX.ForeColor = System.Drawing.Color.MidnightBlue;
            this.spinLabelBoundsX.Increment = 1;
            this.spinLabelBoundsX.Location = new System.Drawing.Point(80, 24);
            this.spinLabelBoundsX.LoopValues = false;
            this.spinLabelBoundsX.Maximum = 300;
            this.spinLabelBoundsX.Minimum = -300;
            this.spinLabelBoundsX.Name = "spinLabelBoundsX";
            this.spinLabelBoundsX.Size = new System.Drawing.Size(56, 20);
            this.spinLabelBoundsX.TabIndex = 1;
            this.spinLabelBoundsX.Value = 0;
            this.spinLabelBoundsX.ValueChanged += new System.EventHandler(this.spinLabelBoundsX_ValueChanged);
            // 
            // lblX
            // 
            this.lblX.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblX.Location = new System.Drawing.Point(8, 24);
            this.lblX.Name = "lblX";
            this.lblX.Size = new System.Drawing.Size(64, 16);
            this.lblX.TabIndex = 0;
            this.lblX.Text = "X (left):";
            this.lblX.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // spinLabelBoundsW
            // 
            this.spinLabelBoundsW.BackColor = System.Drawing.Color.AliceBlue;
            this.spinLabelBoundsW.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.spinLabelBoundsW.ForeColor = System.Drawing.Color.MidnightBlue;
            this.spinLabelBoundsW.Increment = 1;
            this.spinLabelBoundsW.Location = new System.Drawing.Point(216, 24);
            this.spinLabelBoundsW.LoopValues = false;
            this.spinLabelBoundsW.Maximum = 300;
            this.spinLabelBoundsW.Minimum = -300;
            this.spinLabelBoundsW.Name = "spinLabelBoundsW";
            this.spinLabelBoundsW.Size = new System.Drawing.Size(56, 20);
            this.spinLabelBoundsW.TabIndex = 3;
            this.spinLabelBoundsW.Value = 0;
            this.spinLabelBoundsW.ValueChanged += new System.EventHandler(this.spinLabelBoundsW_ValueChanged);
            // 
            // lblW
            // 
            this.lblW.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblW.Location = new System.Drawing.Point(144, 24);
            this.lblW.Name = "lblW";
            this.lblW.Size = new System.Drawing.Size(64, 16);
            this.lblW.TabIndex = 2;
            this.lblW.Text = "Width:";
            this.lblW.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupOther
            // 
            this.groupOther.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.comboLabelParent,
            this.lblLabelParent});
            this.groupOther.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.groupOther.ForeColor = System.Drawing.Color.MidnightBlue;
            this.groupOther.Location = new System.Drawing.Point(0, 112);
            this.groupOther.Name = "groupOther";
            this.groupOther.ParentBackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.groupOther.Size = new System.Drawing.Size(280, 53);
            this.groupOther.TabIndex = 1;
            this.groupOther.TabStop = false;
            this.groupOther.Text = "Other settings";
            // 
            // comboLabelParent
            // 
            this.comboLabelParent.BackColor = System.Drawing.Color.AliceBlue;
            this.comboLabelParent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboLabelParent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.comboLabelParent.ForeColor = System.Drawing.Color.MidnightBlue;
            this.comboLabelParent.Items.AddRange(new object[] {
            "(none)",
            "gauge",
            "range",
            "rangeBar",
            "scale",
            "label"});
            this.comboLabelParent.Location = new System.Drawing.Point(80, 24);
            this.comboLabelParent.Name = "comboLabelParent";
            this.comboLabelParent.Size = new System.Drawing.Size(192, 21);
            this.comboLabelParent.TabIndex = 1;
            this.comboLabelParent.SelectedIndexChanged += new System.EventHandler(this.comboLabelParent_SelectedIndexChanged);
            // 
            // lblLabelParent
            // 
            this.lblLabelParent.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.lblLabelParent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblLabelParent.ForeColor = System.Drawing.Color.MidnightBlue;
            this.lblLabelParent.Location = new System.Drawing.Point(6, 27);
            this.lblLabelParent.Name = "lblLabelParent";
            this.lblLabelParent.Size = new System.Drawing.Size(71, 16);
            this.lblLabelParent.TabIndex = 0;
            this.lblLabelParent.Text = "Parent:";
            this.lblLabelParent.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupRotation
            // 
            this.groupRotation.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.spinLabelAngle,
            this.lblAngle,
            this.txtLabelText,
            this.lblLabelText,
            this.comboLabelAlignment,
            this.lblLabelAlignment});
            this.groupRotation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.groupRotation.ForeColor = System.Drawing.Color.MidnightBlue;
            this.groupRotation.Location = new System.Drawing.Point(0, 8);
            this.groupRotation.Name = "groupRotation";
            this.groupRotation.ParentBackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.groupRotation.Size = new System.Drawing.Size(280, 99);
            this.groupRotation.TabIndex = 0;
            this.groupRotation.TabStop = false;
            this.groupRotation.Text = "Text";
            // 
            // comboLabelAlignment
            // 
            this.comboLabelAlignment.BackColor = System.Drawing.Color.AliceBlue;
            this.comboLabelAlignment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboLabelAlignment.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.comboLabelAlignment.ForeColor = System.Drawing.Color.MidnightBlue;
            this.comboLabelAlignment.Location = new System.Drawing.Point(80, 48);
            this.comboLabelAlignment.Name = "comboLabelAlignment";
            this.comboLabelAlignment.Size = new System.Drawing.Size(128, 21);
            this.comboLabelAlignment.TabIndex = 3;
            this.comboLabelAlignment.SelectedIndexChanged += new System.EventHandler(this.comboLabelAlignment_SelectedIndexChanged);
            // 
            // txtLabelText
            // 
            this.txtLabelText.BackColor = System.Drawing.Color.AliceBlue;
            this.txtLabelText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLabelText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.txtLabelText.ForeColor = System.Drawing.Color.MidnightBlue;
            this.txtLabelText.Location = new System.Drawing.Point(80, 24);
            this.txtLabelText.Name = "txtLabelText";
            this.txtLabelText.Size = new System.Drawing.Size(192, 20);
            this.txtLabelText.TabIndex = 1;
            this.txtLabelText.Text = "";
            this.txtLabelText.TextChanged += new System.EventHandler(this.txtLabelText_TextChanged);
            // 
            // spinLabelAngle
            // 
            this.spinLabelAngle.BackColor = System.Drawing.Color.AliceBlue;
            this.spinLabelAngle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.spinLabelAngle.ForeColor = System.Drawing.Color.MidnightBlue;
            this.spinLabelAngle.Increment = 5;
            this.spinLabelAngle.Location = new System.Drawing.Point(80, 72);
            this.spinLabelAngle.LoopValues = true;
            this.spinLabelAngle.Maximum = 360;
            this.spinLabelAngle.Minimum = 0;
            this.spinLabelAngle.Name = "spinLabelAngle";
            this.spinLabelAngle.Size = new System.Drawing.Size(56, 20);
            this.spinLabelAngle.TabIndex = 4;
            this.spinLabelAngle.Value = 0;
            this.spinLabelAngle.ValueChanged += new System.EventHandler(this.spinLabelAngle_ValueChanged);
            // 
            // lblAngle
            // 
            this.lblAngle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblAngle.Location = new System.Drawing.Point(14, 74);
            this.lblAngle.Name = "lblAngle";
            this.lblAngle.Size = new System.Drawing.Size(64, 16);
            this.lblAngle.TabIndex = 4;
            this.lblAngle.Text = "Angle:";
            this.lblAngle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblLabelAlignment
            // 
            this.lblLabelAlignment.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.lblLabelAlignment.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblLabelAlignment.ForeColor = System.Drawing.Color.MidnightBlue;
            this.lblLabelAlignment.Location = new System.Drawing.Point(8, 50);
            this.lblLabelAlignment.Name = "lblLabelAlignment";
            this.lblLabelAlignment.Size = new System.Drawing.Size(71, 16);
            this.lblLabelAlignment.TabIndex = 2;
            this.lblLabelAlignment.Text = "Alignment:";
            this.lblLabelAlignment.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblLabelText
            // 
            this.lblLabelText.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.lblLabelText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblLabelText.ForeColor = System.Drawing.Color.MidnightBlue;
            this.lblLabelText.Location = new System.Drawing.Point(7, 26);
            this.lblLabelText.Name = "lblLabelText";
            this.lblLabelText.Size = new System.Drawing.Size(71, 16);
            this.lblLabelText.TabIndex = 0;
            this.lblLabelText.Text = "Text:";
            this.lblLabelText.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // StepLabels
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(207)), ((System.Byte)(223)), ((System.Byte)(250)));
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.groupOther,
            this.groupTransformPRS,
            this.groupRotation});
            this.ForeColor = System.Drawing.Color.MidnightBlue;
            this.Name = "StepLabels";
            this.Size = new System.Drawing.Size(488, 368);
            this.groupTransformPRS.ResumeLayout(false);
            this.groupOther.ResumeLayout(false);
            this.groupRotation.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

        #region Interface Methods Implementation
        /// <summary>
        /// Sets the graphical control representing the gauge.
        /// This method is defined in the IWizardControl interface.
        /// </summary>
        /// <param name="gaugeContainer">Gauge container control.</param>
        /// <param name="param">This paramemter is not used in this class.</param>
        /// <param name="mainForm">The main wizard form.</param> 
        public void SetGaugeControl( object gaugeContainer, string param, AlriTorForm mainForm)
        {
            // Set the form for referrence
            this.alriTorForm = mainForm;

            // The cast throws InvalidCastException if anything other than a GaugeContainer is
            // passed; the param argument is ignored.
            this.gaugeContainer = (GaugeContainer)gaugeContainer;

            // Load data from the Gauge.
            this.LoadDataFromGauge();

            // Subscribe form mouse events
            this.gaugeContainer.MouseDown += new MouseEventHandler(gaugeContainer_MouseDown);
            // These subscriptions must be matched by ReleaseGaugeControl; if this method runs
            // twice without a release, each mouse event reaches the handlers twice.
            this.gaugeContainer.MouseUp += new MouseEventHandler(gaugeContainer_MouseUp);
            this.gaugeContainer.MouseMove += new MouseEventHandler(gaugeContainer_MouseMove);
        }

        /// <summary>
        /// This method is used to loads all the data from the current object.
        /// This method is defined in the IWizardControl interface.
        /// </summary>
        public void LoadDataFromGauge()
        {
            // Raised first so that assigning values to the controls below does not trigger
            // handlers that would write the same values back to the labels.
            this.isFormLoading = true;
            // With no selected labels the whole panel is disabled and the controls keep whatever
            // values they showed before.
            if(this.alriTorForm.gaugeLabels != null && this.alriTorForm.gaugeLabels.Count > 0)
            {
                this.Enabled = true;
                // Only the first selected label fills the controls; if it is not a GaugeLabel the
                // panel is enabled but keeps its old values.
                GaugeLabel label = this.alriTorForm.gaugeLabels[0] as GaugeLabel;
                if(label != null)
                {
                    // Fill parent alignment combo box
                    string[] alignmentNames = Enum.GetNames(typeof(System.Drawing.ContentAlignment));
                    // The alignment list is rebuilt from ContentAlignment's names, so SelectedItem
                    // can later be matched by the enum value's ToString and parsed back in the
                    // alignment handler.
                    this.comboLabelAlignment.Items.Clear();
                    foreach(string itemName in alignmentNames)
                        this.comboLabelAlignment.Items.Add(itemName);

					// The parent list is rebuilt on each load because the possible parents depend
					// on the label being shown.
					this.comboLabelParent.Items.Clear();
					this.comboLabelParent.Items.Add("(none)");
					
					// Fill Parent combo box
					if (label.Common != null)
					{
						ArrayList list = label.Common.GetParentNames().GetPossibleParents(label);
						foreach(string itemName in list)
							this.comboLabelParent.Items.Add(itemName);
					}

                    // Select label parent
                    if((label.Parent.Length == 0) || (label.ParentObject == null))
                        this.comboLabelParent.SelectedIndex = 0;
                    else
                    {
                        string parentName = label.ParentObject.GetName();
                        int itemIdx = this.comboLabelParent.Items.IndexOf(parentName);
                        // IndexOf returns -1 when the parent's name is not in the list; that case
                        // and index 0 leave the selection untouched by this code.
                        if(itemIdx > 0)
                            this.comboLabelParent.SelectedIndex = itemIdx;
                    }

                    // Set label's text and its alignment
                    this.txtLabelText.Text = label.Text;
                    // A TextAlignment whose name is not one of the listed items leaves no
                    // alignment selected.
                    this.comboLabelAlignment.SelectedItem = label.TextAlignment.ToString();

                    // Set position and dimensions of the label
                    this.spinLabelAngle.Value = label.Angle;
                    // The spin boxes show Location and Size here, but the drag code fills them
                    // from GetBounds instead.
                    this.spinLabelBoundsX.Value = label.Location.X;
                    this.spinLabelBoundsY.Value = label.Location.Y;
                    this.spinLabelBoundsW.Value = label.Size.Width;
                    this.spinLabelBoundsH.Value = label.Size.Height;
                }
            }
            else
                this.Enabled = false;
            // Cleared at the end, so handlers raised by later user edits write to the labels
            // again.
            this.isFormLoading = false;
        }

        /// <summary>
        /// This method releases the control set using the SetGaugeControl method.
        /// This method is defined in the IWizardControl interface.
        /// </summary>
        public void ReleaseGaugeControl()
        {
            // De-subscribe from the gauge container events
            this.gaugeContainer.MouseDown -= new MouseEventHandler(gaugeContainer_MouseDown);
            // Removing with new delegates works because delegates to the same method on the same
            // instance compare equal.
            this.gaugeContainer.MouseUp -= new MouseEventHandler(gaugeContainer_MouseUp);
            this.gaugeContainer.MouseMove -= new MouseEventHandler(gaugeContainer_MouseMove);
        }
        #endregion

		#region Data setting methods
        /// <summary>
        /// Copies the whole text box into every selected label on each keystroke, so all selected
        /// labels end up with identical text.
        /// </summary>
        private void txtLabelText_TextChanged(object sender, System.EventArgs e)
        {
            // Change text for all selected gauge labels
            if((alriTorForm.gaugeLabels != null) && !this.isFormLoading)
                foreach(GaugeLabel label in alriTorForm.gaugeLabels)
                    if(label != null)
                    {
                        // The flag is raised around the assignment so that any handler of this
                        // panel raised while the label changes skips its own write.
                        this.isFormLoading = true;
                        label.Text = this.txtLabelText.Text;
                        this.isFormLoading = false;
                    }
        }

        /// <summary>
        /// Every selected label gets the same alignment; Enum.Parse ignores case and takes the name
        /// that LoadDataFromGauge put in the list.
        /// </summary>
        private void comboLabelAlignment_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Change text alignment for all selected gauge labels
            if((alriTorForm.gaugeLabels != null) && !this.isFormLoading)
                foreach(GaugeLabel label in alriTorForm.gaugeLabels)
                    if(label != null)
                    {
                        this.isFormLoading = true;
                        label.TextAlignment = (ContentAlignment)Enum.Parse(
                            typeof(ContentAlignment),
                            (string)this.comboLabelAlignment.SelectedItem,
                            true );
                        this.isFormLoading = false;
                    }
        }

        private void spinLabelAngle_ValueChanged(object sender, System.EventArgs e)
        {
            // Change angle for all selected gauge labels
            if((alriTorForm.gaugeLabels != null) && !this.isFormLoading)
                foreach(GaugeLabel label in alriTorForm.gaugeLabels)
                    if(label != null)
                    {
                        this.isFormLoading = true;
                        // The spin value is cast to float; for example 365 cannot be entered
                        // because the spin box loops within 0 to 360.
                        label.Angle = (float)this.spinLabelAngle.Value;
                        this.isFormLoading = false;
                    }
        }

        private void comboLabelParent_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Each selected label is re-parented in turn; when one fails, the loop still goes on
            // to the remaining labels.
            if((alriTorForm.gaugeLabels != null) && !this.isFormLoading)
            {
                foreach(GaugeLabel label in alriTorForm.gaugeLabels)
                {
                    if(label != null)
                    {
                        this.isFormLoading = true;
						if(this.comboLabelParent.SelectedIndex == 0)
						{
							// Index 0 is "(none)", so the label gets an empty parent string.
							label.Parent = string.Empty;
						}
						else
						{
							try
							{
								// The parent is set by the item's display text, the same name that
								// GetPossibleParents returned.
								label.Parent = this.comboLabelParent.Text;
							}
							catch(Exception)
							{
								// Any exception from the parent assignment shows this message and
								// then reloads the panel from the first label, which restores the
								// combo box to that label's actual parent.
								MessageBox.Show(
									"Unfortunately the Anchoring to Label it not supported.\n"+
									"The solution is to use a DisplayGroup to achieve the same effect.\n"+
									"Please add both gauges onto the same DisplayGroup and Anchor gauge, not the gauge label.",
									"Invalid operation",
									MessageBoxButtons.OK,
									MessageBoxIcon.Error);
								// LoadDataFromGauge clears isFormLoading when it ends; the line
								// after the catch clears it again, so the reload cannot leave
								// handlers blocked.
								this.LoadDataFromGauge();
							}
						}
                        this.isFormLoading = false;
                    }
                }
            }
        }

        private void spinLabelBoundsX_ValueChanged(object sender, System.EventArgs e)
        {
            // Change X position for all selected gauge labels
            if((alriTorForm.gaugeLabels != null) && !this.isFormLoading)
                foreach(GaugeLabel label in alriTorForm.gaugeLabels)
                    if(label != null)
                    {
                        this.isFormLoading = true;
                        // Assigning to Location.X compiles only because Location is a reference
                        // type, so this changes the label's own location object in place.
                        label.Location.X = (float)this.spinLabelBoundsX.Value;
                        this.isFormLoading = false;
                    }
        }

        private void spinLabelBoundsY_ValueChanged(object sender, System.EventArgs e)
        {
            // Change Y position for all selected gauge labels
            if((alriTorForm.gaugeLabels != null) && !this.isFormLoading)
                foreach(GaugeLabel label in alriTorForm.gaugeLabels)
                    if(label != null)
                    {
                        this.isFormLoading = true;
                        label.Location.Y = (float)this.spinLabelBoundsY.Value;
                        this.isFormLoading = false;
                    }
        }

        private void spinLabelBoundsW_ValueChanged(object sender, System.EventArgs e)
        {
            // Change width for all selected gauge labels
            if((alriTorForm.gaugeLabels != null) && !this.isFormLoading)
                foreach(GaugeLabel label in alriTorForm.gaugeLabels)
                    if(label != null)
                    {
                        this.isFormLoading = true;
                        // Size is likewise a reference type, so the width is changed in place and
                        // the height is kept.
                        label.Size.Width = (float)this.spinLabelBoundsW.Value;
                        this.isFormLoading = false;
                    }
        }

        private void spinLabelBoundsH_ValueChanged(object sender, System.EventArgs e)
        {
            // Change height for all selected gauge labels
            if((alriTorForm.gaugeLabels != null) && !this.isFormLoading)
                foreach(GaugeLabel label in alriTorForm.gaugeLabels)
                    if(label != null)
                    {
                        this.isFormLoading = true;
                        label.Size.Height = (float)this.spinLabelBoundsH.Value;
                        this.isFormLoading = false;
                    }
        }
        #endregion

        #region Mouse Events
        // Occurs when mouse button is released above the gauge control
        private void gaugeContainer_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing the button ends any drag; with the origin empty again, MouseMove stops
            // moving the label.
            this.gaugeContainer.Cursor = Cursors.Hand;
            this.alriTorForm.currentMouseCursor = Cursors.Default;

            // Reset mouse click position
            this.currentFixedOrigin = Point.Empty;
        }


        // Occurs when the mouse selector is moving above the gauge control
        private void gaugeContainer_MouseMove(object sender, MouseEventArgs e)
        {

            // Move the single selected label
            if(!(this.currentFixedOrigin.IsEmpty) && (alriTorForm.gaugeLabels != null) &&
                (alriTorForm.gaugeLabels.Count == 1) && (alriTorForm.gaugeLabels[0] != null))
            {
                // A drag moves a label only when exactly one label is selected and a press has
                // recorded an origin.
                GaugeLabel label = (GaugeLabel)alriTorForm.gaugeLabels[0];

                // Calculate the change in position
                int deltaX = e.X - this.currentFixedOrigin.X;
                // The offset is measured from the press point, not from the last move. For
                // example, a press at (100, 50) and a move to (110, 45) give (10, -5).
                int deltaY = e.Y - this.currentFixedOrigin.Y;

                // Set new position
                PointF absPointF = this.gaugeContainer.GetAbsPoint(label.ParentObject, this.currentMouseClickPosition);
                absPointF.X += deltaX;
                absPointF.Y += deltaY;

                PointF relative = this.gaugeContainer.GetRelPoint(label.ParentObject, absPointF);

                // Both coordinates are written directly; the spin handlers are not involved,
                // because the spin boxes are refreshed only afterwards, under the flag.
                label.Location.X = relative.X;
                label.Location.Y = relative.Y;

                // Update parameters controls
                this.isFormLoading = true;
                // The flag is raised before these assignments so the spin ValueChanged handlers do
                // not write the bounds back into Location and Size.
                this.spinLabelBoundsX.Value = ((GaugeLabel)alriTorForm.gaugeLabels[0]).GetBounds().X;
                this.spinLabelBoundsY.Value = ((GaugeLabel)alriTorForm.gaugeLabels[0]).GetBounds().Y;
                this.spinLabelBoundsW.Value = ((GaugeLabel)alriTorForm.gaugeLabels[0]).GetBounds().Width;
                this.spinLabelBoundsH.Value = ((GaugeLabel)alriTorForm.gaugeLabels[0]).GetBounds().Height;
                this.isFormLoading = false;
            }
        }

        // Occurs when mouse button is pressed down
        private void gaugeContainer_MouseDown(object sender, MouseEventArgs e)
        {
            // Reset mouse click position
            this.currentFixedOrigin = Point.Empty;

            // Remember where the drag of the single selected label starts when it is pressed
            GaugeLabel label = StepGauges.StartDrag<GaugeLabel>(this.alriTorForm, this.gaugeContainer, e);
            // StartDrag returns null when no label is hit; the origin then stays empty, so
            // MouseMove does nothing. A press at pixel (0, 0) also yields an empty origin and
            // starts no drag.
            if(label != null)
            {
                this.currentFixedOrigin = new Point(e.X, e.Y);
                // The start location is copied into a new PointF, so later changes to
                // label.Location during the drag do not move this reference point.
                this.currentMouseClickPosition = new PointF(label.Location.X, label.Location.Y);
            }
        }
        #endregion

        #region IWizardControl Interface members

        /// <summary>
        /// Returns which type of element is required to be selected for this
        /// control to be enabled. This property is defined in the IWizardControl interface.
        /// </summary>
        public Type RequireElementSelection
        {
            get
            {
                // Only GaugeLabel selections match this step.
                return typeof(GaugeLabel);
            }
        }

        /// <summary>
        /// Returns a string describing which type of element is required to be selected for
        /// this control to be enabled. This property is defined in the IWizardControl interface.
        /// </summary>
        public string SelectableElementTitle
        {
            get
            {
                // The \n splits the prompt into two lines where the text is shown with line
                // breaks.
                return "Please select the label element and click the marker\nbutton to add marker to Gauge Label.";
            }
        }

        
		/// <summary>
		/// Indicates whether the Gauge Container control requires a mouse selection and its position.
		/// This property is defined in the IWizardControl interface.
		/// </summary>
		public bool RequireMouseElementSelection
        {
            get
            {
                // Always true, so this step always asks the container for mouse selection and
                // position.
                return true;
            }
        }

        /// <summary>
        /// Returns a description of the Step. This property is defined in the IWizardControl interface.
        /// </summary>
        public virtual string StepDescription
        {
            get
            {
                // The parts are string literals joined at compile time into one description with
                // three line breaks.
                return "This step deals with the settings of the appearance of labels.\nClick on a label with the mouse to select it and select it " +
                    "to show it's current settings. You can modify these settings, which are applied instantly to the gauge.\n" +
                    "To select multiple labels you can use a range selection (by clicking the left mouse button and dragging) " +
                    "or by using the Ctrl key combined with individual mouse clicks.";
			}
        }

        /// <summary>
        /// Array of Sub-Step Button's descriptions.
        /// This property is defined in the IWizardControl interface.
        /// </summary>
        public string[] SubStepButtonNames
        {
            get
            {
                // A new array is built on each get, so a caller that changes it does not affect
                // later results.
                string[] names = {"Recent Labels", "Adjust Labels"};
                return names;
            }
        }

        /// <summary>
        /// Array of Sub-Step controls name.
        /// This property is defined in the IWizardControl interface.
        /// </summary>
        public string[] SubStepButtonControlNames
        {
            get
            {
                // These names pair by index with SubStepButtonNames; "StepLabels" is this control.
                string[] names = {"StepLabels", "StepLabelsAppearance"};
                // Also a fresh array on each get, matched by index to SubStepButtonNames.
                return names;
            }
        }

        /// <summary>
        /// Defines what Sub-Step button is active in this Step.
        /// This property is defined in the IWizardControl interface.
        /// </summary>
        public virtual int SubStepButtonIndex
        {
            get
            {
                // Index 0 marks the first sub-step button as active, which corresponds to
                // "StepLabels" in the control names.
                return 0;
            }
        }

        /// <summary>
        /// Returns true if this step needs to show the Gauge Control to user.
        /// This property is defined in the IWizardControl interface.
        /// </summary>
        public bool IsGaugeControlVisible
        {
            get
            {
                // Always true, so the gauge stays visible while this step is shown.
                return true;
            }
        }
		#endregion
	}
}
