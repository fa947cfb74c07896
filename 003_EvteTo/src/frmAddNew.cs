/*
 * A dialog for creating a gauge widget from a saved XML gauge template. On load it fills a combo
 * box with the template files in the GaugeTemplates folder under the startup path. Choosing one
 * loads it into the preview GaugeContainer1 and rebuilds the preview's right-click menu, with one
 * submenu of data items for each gauge pointer and indicator. The user checks at most one data
 * item per submenu. The Add button then turns each checked item into a GaugeDataItem, using values
 * looked up in the owning frmMain's ListView1, and opens a frmGauge that is registered in
 * Globals.lstGauges. Templates can also be created or edited through the gauge wizard and saved
 * back into the same folder.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Dundas.Gauges.WinControl;
using Dundas.Gauges.Wizard;

namespace EvteTo
{
    /// <summary>
    /// The form's Owner must be a frmMain: the data-item lookups and the menu rebuild cast Owner to
    /// frmMain and read its ListView1, so the form has to be shown with that owner set.
    /// </summary>
    public class frmAddNew : System.Windows.Forms.Form
    {
        /// <summary>
        /// Wires the Load handler and then builds the controls; the template list is first filled
        /// when Load fires.
        /// </summary>
        public frmAddNew()
        {
            // Subscribing before InitializeComponent is harmless, because Load is only raised once
            // the form is shown.
            this.Load += new System.EventHandler(this.frmAddNew_Load);
            this.InitializeComponent();
        }
#region " Windows Form Designer generated code "
        //Form overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            // Only a disposing call releases the designer's component container; the finalizer
            // path goes straight to the base class.
            if (disposing)
            {
                if (!(components == null))
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
		private System.Windows.Forms.Label _Label3;

		internal virtual System.Windows.Forms.Label Label3
        {
			get { return _Label3; }
			set { _Label3 = value; }
		}

		/// <summary>
		/// Backing field for the wiz property, whose setter moves the Closed handler from the old
		/// wizard to the new one.
		/// </summary>
		private Dundas.Gauges.Wizard.DundasGaugeWizardForm _wiz;

		private System.Windows.Forms.Label _lblTemplate;

		internal virtual System.Windows.Forms.Label lblTemplate
        {
			get { return _lblTemplate; }
			set {
				if (_lblTemplate != null) {
				}
				_lblTemplate = value;
				if (_lblTemplate != null) {
				}
			}
		}

		private System.Windows.Forms.Label _lblRefreshRate;

		internal virtual System.Windows.Forms.Label lblRefreshRate
        {
			get { return _lblRefreshRate; }
			set {
				if (_lblRefreshRate != null) {
				}
				_lblRefreshRate = value;
				if (_lblRefreshRate != null) {
				}
			}
		}

		private System.Windows.Forms.Button _cmdAdd;

		/// <summary>
		/// Every control property with a handler follows the same pattern: detach the handler from
		/// the old control, store the new one, attach the handler to it. Assigning a control in
		/// InitializeComponent is therefore what wires its events.
		/// </summary>
		internal virtual System.Windows.Forms.Button cmdAdd
        {
			get { return _cmdAdd; }
			set {
				if (_cmdAdd != null) {
					_cmdAdd.Click -= cmdAdd_Click;
				}
				_cmdAdd = value;
				if (_cmdAdd != null) {
					_cmdAdd.Click += cmdAdd_Click;
				}
			}
		}

		private System.Windows.Forms.Button _cmdCancel;

		internal virtual System.Windows.Forms.Button cmdCancel
        {
			get { return _cmdCancel; }
			set {
				if (_cmdCancel != null) {
					_cmdCancel.Click -= cmdCancel_Click;
				}
				_cmdCancel = value;
				if (_cmdCancel != null) {
					_cmdCancel.Click += cmdCancel_Click;
				}
			}
		}

		private System.Windows.Forms.ComboBox _cboTemplates;

		/// <summary>
		/// Hooks SelectedIndexChanged, so setting SelectedIndex in code also loads the template
		/// preview.
		/// </summary>
		internal virtual System.Windows.Forms.ComboBox cboTemplates
        {
			get { return _cboTemplates; }
			set {
				if (_cboTemplates != null) {
					_cboTemplates.SelectedIndexChanged -= cboTemplates_SelectedIndexChanged;
				}
				_cboTemplates = value;
				if (_cboTemplates != null) {
					_cboTemplates.SelectedIndexChanged += cboTemplates_SelectedIndexChanged;
				}
			}
		}

		private System.Windows.Forms.LinkLabel _cmdCreateNewTemplate;

		internal virtual System.Windows.Forms.LinkLabel cmdCreateNewTemplate
        {
			get { return _cmdCreateNewTemplate; }
			set {
				if (_cmdCreateNewTemplate != null) {
					_cmdCreateNewTemplate.LinkClicked -= cmdCreateNewTemplate_LinkClicked;
				}
				_cmdCreateNewTemplate = value;
				if (_cmdCreateNewTemplate != null) {
					_cmdCreateNewTemplate.LinkClicked += cmdCreateNewTemplate_LinkClicked;
				}
			}
		}

		private System.Windows.Forms.GroupBox _groupboxTemplatePreview;

		internal virtual System.Windows.Forms.GroupBox groupboxTemplatePreview
        {
			get { return _groupboxTemplatePreview; }
			set {
				if (_groupboxTemplatePreview != null) {
				}
				_groupboxTemplatePreview = value;
				if (_groupboxTemplatePreview != null) {
				}
			}
		}

		private System.Windows.Forms.LinkLabel _cmdEditTemplate;

		internal virtual System.Windows.Forms.LinkLabel cmdEditTemplate
        {
			get { return _cmdEditTemplate; }
			set {
				if (_cmdEditTemplate != null) {
					_cmdEditTemplate.LinkClicked -= cmdEditTemplate_LinkClicked;
				}
				_cmdEditTemplate = value;
				if (_cmdEditTemplate != null) {
					_cmdEditTemplate.LinkClicked += cmdEditTemplate_LinkClicked;
				}
			}
		}

		private System.Windows.Forms.Label _Label1;

		internal virtual System.Windows.Forms.Label Label1
        {
			get { return _Label1; }
			set {
				if (_Label1 != null) {
				}
				_Label1 = value;
				if (_Label1 != null) {
				}
			}
		}

		private System.Windows.Forms.ContextMenu _ContextMenu1;

		internal virtual System.Windows.Forms.ContextMenu ContextMenu1
        {
			get { return _ContextMenu1; }
			set {
				if (_ContextMenu1 != null) {
				}
				_ContextMenu1 = value;
				if (_ContextMenu1 != null) {
				}
			}
		}

		private System.Windows.Forms.TextBox _txtZoom;

		internal virtual System.Windows.Forms.TextBox txtZoom
        {
			get { return _txtZoom; }
			set {
				if (_txtZoom != null) {
				}
				_txtZoom = value;
				if (_txtZoom != null) {
				}
			}
		}

		private System.Windows.Forms.Label _Label2;

		internal virtual System.Windows.Forms.Label Label2
        {
			get { return _Label2; }
			set {
				if (_Label2 != null) {
				}
				_Label2 = value;
				if (_Label2 != null) {
				}
			}
		}

		private System.Windows.Forms.LinkLabel _cmdOpenFolder;

		internal virtual System.Windows.Forms.LinkLabel cmdOpenFolder
        {
			get { return _cmdOpenFolder; }
			set {
				if (_cmdOpenFolder != null) {
					_cmdOpenFolder.LinkClicked -= cmdOpenFolder_LinkClicked;
				}
				_cmdOpenFolder = value;
				if (_cmdOpenFolder != null) {
					_cmdOpenFolder.LinkClicked += cmdOpenFolder_LinkClicked;
				}
			}
		}

		private Dundas.Gauges.WinControl.GaugeContainer _GaugeContainer1;

		internal virtual Dundas.Gauges.WinControl.GaugeContainer GaugeContainer1
        {
			get { return _GaugeContainer1; }
			set {
				if (_GaugeContainer1 != null) {
				}
				_GaugeContainer1 = value;
				if (_GaugeContainer1 != null) {
				}
			}
		}

		private System.Windows.Forms.TextBox _txtRefreshRate;

		internal virtual System.Windows.Forms.TextBox txtRefreshRate
        {
			get { return _txtRefreshRate; }
			set {
				if (_txtRefreshRate != null) {
				}
				_txtRefreshRate = value;
				if (_txtRefreshRate != null) {
				}
			}
		}

		private System.Windows.Forms.MenuItem _MenuItem1;

		internal virtual System.Windows.Forms.MenuItem MenuItem1
        {
			get { return _MenuItem1; }
			set {
				if (_MenuItem1 != null) {
				}
				_MenuItem1 = value;
				if (_MenuItem1 != null) {
				}
			}
		}

		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Creates the controls through their properties, so event handlers are attached as they
		/// are assigned. The preview container gets ContextMenu1 and one input value named
		/// "Default". The zoom box and its two labels start hidden. Layout is suspended and
		/// ISupportInitialize is bracketed so that the settings apply together.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            Dundas.Gauges.WinControl.InputValue inputValue1 = new Dundas.Gauges.WinControl.InputValue();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAddNew));
            this.cboTemplates = new System.Windows.Forms.ComboBox();
            this.lblTemplate = new System.Windows.Forms.Label();
            this.cmdAdd = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdCreateNewTemplate = new System.Windows.Forms.LinkLabel();
            this.groupboxTemplatePreview = new System.Windows.Forms.GroupBox();
            this.GaugeContainer1 = new Dundas.Gauges.WinControl.GaugeContainer();
            this.ContextMenu1 = new System.Windows.Forms.ContextMenu();
            this.MenuItem1 = new System.Windows.Forms.MenuItem();
            this.cmdEditTemplate = new System.Windows.Forms.LinkLabel();
            this.cmdOpenFolder = new System.Windows.Forms.LinkLabel();
            this.Label1 = new System.Windows.Forms.Label();
            this.txtZoom = new System.Windows.Forms.TextBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.txtRefreshRate = new System.Windows.Forms.TextBox();
            this.lblRefreshRate = new System.Windows.Forms.Label();
            this.Label3 = new System.Windows.Forms.Label();
            this.groupboxTemplatePreview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) this.GaugeContainer1).BeginInit();
            this.SuspendLayout();
            //
            //cboTemplates
            //
            this.cboTemplates.ItemHeight = 13;
            this.cboTemplates.Location = new System.Drawing.Point(9, 24);
            this.cboTemplates.MaxDropDownItems = 25;
            this.cboTemplates.Name = "cboTemplates";
            this.cboTemplates.Size = new System.Drawing.Size(256, 21);
            this.cboTemplates.TabIndex = 0;
            //
            //lblTemplate
            //
            this.lblTemplate.Location = new System.Drawing.Point(6, 6);
            this.lblTemplate.Name = "lblTemplate";
            this.lblTemplate.Size = new System.Drawing.Size(139, 21);
            this.lblTemplate.TabIndex = 3;
            this.lblTemplate.Text = "Select a Saved Template:";
            //
            //cmdAdd
            //
            this.cmdAdd.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cmdAdd.Location = new System.Drawing.Point(6, 425);
            this.cmdAdd.Name = "cmdAdd";
            this.cmdAdd.Size = new System.Drawing.Size(380, 24);
            this.cmdAdd.TabIndex = 6;
            this.cmdAdd.Text = "Create &New Widget";
            //
            //cmdCancel
            //
            this.cmdCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.cmdCancel.Location = new System.Drawing.Point(390, 425);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(95, 24);
            this.cmdCancel.TabIndex = 7;
            this.cmdCancel.Text = "&Close";
            //
            //cmdCreateNewTemplate
            //
            this.cmdCreateNewTemplate.Location = new System.Drawing.Point(137, 48);
            this.cmdCreateNewTemplate.Name = "cmdCreateNewTemplate";
            this.cmdCreateNewTemplate.Size = new System.Drawing.Size(129, 16);
            this.cmdCreateNewTemplate.TabIndex = 8;
            this.cmdCreateNewTemplate.TabStop = true;
            this.cmdCreateNewTemplate.Text = "Create New Template";
            this.cmdCreateNewTemplate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            //groupboxTemplatePreview
            //
            this.groupboxTemplatePreview.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Top 
                        | System.Windows.Forms.AnchorStyles.Right 
                        | System.Windows.Forms.AnchorStyles.Bottom;
            this.groupboxTemplatePreview.BackColor = System.Drawing.SystemColors.Control;
            this.groupboxTemplatePreview.Controls.Add(this.GaugeContainer1);
            this.groupboxTemplatePreview.Location = new System.Drawing.Point(7, 68);
            this.groupboxTemplatePreview.Name = "groupboxTemplatePreview";
            this.groupboxTemplatePreview.Size = new System.Drawing.Size(479, 352);
            this.groupboxTemplatePreview.TabIndex = 9;
            this.groupboxTemplatePreview.TabStop = false;
            this.groupboxTemplatePreview.Text = "Template Preview - Right-click to set Data Items:";
            //
            //GaugeContainer1
            //
            this.GaugeContainer1.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Top 
                        | System.Windows.Forms.AnchorStyles.Right 
                        | System.Windows.Forms.AnchorStyles.Bottom;
            this.GaugeContainer1.BackColor = System.Drawing.SystemColors.Control;
            //
            //GaugeContainer1.BackFrame
            //
            this.GaugeContainer1.BackFrame.Shape = Dundas.Gauges.WinControl.BackFrameShape.Rectangular;
            this.GaugeContainer1.BackFrame.Style = Dundas.Gauges.WinControl.BackFrameStyle.None;
            this.GaugeContainer1.ContextMenu = this.ContextMenu1;
            this.GaugeContainer1.Location = new System.Drawing.Point(6, 15);
            this.GaugeContainer1.Name = "GaugeContainer1";
            this.GaugeContainer1.Size = new System.Drawing.Size(462, 327);
            this.GaugeContainer1.TabIndex = 1;
            inputValue1.Name = "Default";
            this.GaugeContainer1.Values.Add(inputValue1);
            //
            //ContextMenu1
            //
            this.ContextMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {this.MenuItem1});
            //
            //MenuItem1
            //
            this.MenuItem1.Index = 0;
            this.MenuItem1.Text = "Select a Template first...";
            //
            //cmdEditTemplate
            //
            this.cmdEditTemplate.Location = new System.Drawing.Point(72, 48);
            this.cmdEditTemplate.Name = "cmdEditTemplate";
            this.cmdEditTemplate.Size = new System.Drawing.Size(76, 15);
            this.cmdEditTemplate.TabIndex = 10;
            this.cmdEditTemplate.TabStop = true;
            this.cmdEditTemplate.Text = "Edit Template";
            this.cmdEditTemplate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            //cmdOpenFolder
            //
            this.cmdOpenFolder.Location = new System.Drawing.Point(8, 49);
            this.cmdOpenFolder.Name = "cmdOpenFolder";
            this.cmdOpenFolder.Size = new System.Drawing.Size(69, 13);
            this.cmdOpenFolder.TabIndex = 12;
            this.cmdOpenFolder.TabStop = true;
            this.cmdOpenFolder.Text = "Open Folder";
            //
            //Label1
            //
            this.Label1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.Label1.Location = new System.Drawing.Point(401, 3);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(50, 17);
            this.Label1.TabIndex = 17;
            this.Label1.Text = "Zoom";
            this.Label1.Visible = false;
            //
            //txtZoom
            //
            this.txtZoom.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.txtZoom.Location = new System.Drawing.Point(404, 17);
            this.txtZoom.Name = "txtZoom";
            this.txtZoom.Size = new System.Drawing.Size(38, 20);
            this.txtZoom.TabIndex = 18;
            this.txtZoom.Text = "100";
            this.txtZoom.Visible = false;
            //
            //Label2
            //
            this.Label2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.Label2.Location = new System.Drawing.Point(448, 20);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(18, 17);
            this.Label2.TabIndex = 19;
            this.Label2.Text = "%";
            this.Label2.Visible = false;
            //
            //txtRefreshRate
            //
            this.txtRefreshRate.Location = new System.Drawing.Point(288, 26);
            this.txtRefreshRate.Name = "txtRefreshRate";
            this.txtRefreshRate.Size = new System.Drawing.Size(32, 20);
            this.txtRefreshRate.TabIndex = 22;
            this.txtRefreshRate.Text = "0.0";
            //
            //lblRefreshRate
            //
            this.lblRefreshRate.Location = new System.Drawing.Point(285, 6);
            this.lblRefreshRate.Name = "lblRefreshRate";
            this.lblRefreshRate.Size = new System.Drawing.Size(113, 15);
            this.lblRefreshRate.TabIndex = 23;
            this.lblRefreshRate.Text = "Gauge Refresh Rate:";
            //
            //Label3
            //
            this.Label3.Location = new System.Drawing.Point(324, 31);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(104, 28);
            this.Label3.TabIndex = 24;
            this.Label3.Text = "sec. (0 is realtime)";
            //
            //frmAddNew
            //
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(492, 454);
            this.Controls.Add(this.lblRefreshRate);
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.txtRefreshRate);
            this.Controls.Add(this.txtZoom);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.cmdOpenFolder);
            this.Controls.Add(this.cmdEditTemplate);
            this.Controls.Add(this.groupboxTemplatePreview);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdAdd);
            this.Controls.Add(this.cboTemplates);
            this.Controls.Add(this.lblTemplate);
            this.Controls.Add(this.cmdCreateNewTemplate);
            this.Icon = ((System.Drawing.Icon) (resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAddNew";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Add New Gauge Widget - Resize the form to adjust Gauge Widget size";
this.groupboxTemplatePreview.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) this.GaugeContainer1).EndInit();
            this.ResumeLayout(false);

        }
#endregion

        private void frmAddNew_Load(object sender, System.EventArgs e)
        {
            // Preselects the template whose file name, without extension, is exactly "BlueData",
            // if such a file exists.
            this.LoadFieldData(sSelectedGaugeName: "BlueData");
        }
        /// <summary>
        /// Only refills the template combo; the default argument lets callers reload the list
        /// without preselecting anything.
        /// </summary>
        public void LoadFieldData(string sSelectedGaugeName = "")
        {
            this.LoadTemplateCombo(sSelectedGaugeName);
        }

        /// <summary>
        /// Lists every *.xml file in GaugeTemplates by its name without extension. The entry whose
        /// name matches sSelectedGaugeName ordinally, so case-sensitively, becomes the selection.
        /// Directory.GetFiles throws if the folder does not exist.
        /// </summary>
        public void LoadTemplateCombo(string sSelectedGaugeName)
        {
            string[] FileList;
            // List of files
            string FilePath; // File name (w/o path)
            int i;

            // Clearing first resets SelectedIndex to -1, so a later match always changes the index
            // and raises SelectedIndexChanged.
            cboTemplates.Items.Clear();

            // Get a list of saved examples
            FileList = Directory.GetFiles(Application.StartupPath + Path.DirectorySeparatorChar + "GaugeTemplates" + Path.DirectorySeparatorChar, "*.xml");

            // List a shortened form of the path
            for (i = 0; i < FileList.Length; i++)
            {
                FilePath = FileList[i];
                // Example: with sSelectedGaugeName "BlueData", the file BlueData.xml matches and
                // is selected, but bluedata.xml would not match.
                if (String.CompareOrdinal(Path.GetFileNameWithoutExtension(FilePath), sSelectedGaugeName) == 0)
                {
                    // Items.Add returns the new item's index, so the entry is selected as it is
                    // added, which loads its preview.
                    cboTemplates.SelectedIndex = this.cboTemplates.Items.Add(Path.GetFileNameWithoutExtension(FilePath));
                }
                else
                {
                    cboTemplates.Items.Add(Path.GetFileNameWithoutExtension(FilePath));
                }
            }
        }

        public void LoadDataItemsListView()
        {
            // Casts the owner to frmMain; any other kind of owner makes this cast throw.
            System.Windows.Forms.ListView lvw = ((frmMain)this.Owner).ListView1;
            System.Windows.Forms.MenuItem mnuRightClick;

            // Rebuilding clears every earlier check mark, so data item choices are lost whenever a
            // template is loaded or saved.
            ContextMenu1.MenuItems.Clear();
            mnuRightClick = ContextMenu1.MenuItems.Add("Set Data Items...");
            mnuRightClick = ContextMenu1.MenuItems.Add("-");

            // Loop Through ALL Gauge Pointers...
            foreach (LinearGauge gauView in this.GaugeContainer1.LinearGauges)
            {
                foreach (LinearPointer ptrView in gauView.Pointers)
                {
                    // This text is the key FindMenuItem searches for later. For example, gauge
                    // "Gauge1" with pointer "Default" gives "Gauge: Gauge1 / Pointer: Default", so
                    // the format must stay identical in CMenuClick and cmdAdd_Click.
                    mnuRightClick = ContextMenu1.MenuItems.Add("Gauge: " + gauView.Name + " / Pointer: " + ptrView.Name);
                    this.AddDataItems(mnuRightClick);
                }
            }

            foreach (CircularGauge cirView in this.GaugeContainer1.CircularGauges)
            {
                foreach (CircularPointer cirPtr in cirView.Pointers)
                {
                    mnuRightClick = ContextMenu1.MenuItems.Add("Gauge: " + cirView.Name + " / Pointer: " + cirPtr.Name);
                    this.AddDataItems(mnuRightClick);
                }
            }

            // Indicators have no pointers, so each state and numeric indicator gets a single
            // submenu keyed by its own name.
            foreach (StateIndicator cirView in this.GaugeContainer1.StateIndicators)
            {
                mnuRightClick = ContextMenu1.MenuItems.Add("State Indicator: " + cirView.Name);
                this.AddDataItems(mnuRightClick);
            }

            foreach (NumericIndicator cirView in this.GaugeContainer1.NumericIndicators)
            {
                mnuRightClick = ContextMenu1.MenuItems.Add("Numeric Indicator: " + cirView.Name);
                this.AddDataItems(mnuRightClick);
            }
        }

        /// <summary>
        /// Fills one submenu with the data items of the ECU named "EFI" from DataSettings/Data.xml.
        /// The file is read again for every submenu, so its contents at the time of each call
        /// decide the entries. Every added item is handled by CMenuClick.
        /// </summary>
        public void AddDataItems(System.Windows.Forms.MenuItem mnu)
        {
            XmlDocument srcDoc = new XmlDocument();
            string sDataFile;
            sDataFile = Application.StartupPath + Path.DirectorySeparatorChar + "DataSettings" + Path.DirectorySeparatorChar + "Data.xml";
            // Load and SelectNodes are invoked through VB late binding on the XmlDocument; a
            // missing or malformed file surfaces here as the loader's exception.
            NewLateBinding.LateCall(srcDoc, null, "Load", new object[] { sDataFile }, null, null, null, true);
            XmlNodeList nodes = (XmlNodeList) NewLateBinding.LateGet(srcDoc, null, "SelectNodes", 
                new object[] { "/EvteToDataLogger/vehicle/ecu/Mode2/DataListItem" }, null, null, null);
            foreach (XmlNode node in nodes)
            {
                // A DataListItem's parent is Mode2 and its grandparent is the ecu element, whose
                // "name" attribute must be exactly "EFI".
                if (String.CompareOrdinal(node.ParentNode.ParentNode.Attributes.GetNamedItem("name").Value, "EFI") == 0)  
                {
                    // The entry's text is the item's "Display" attribute; the LookUp methods later
                    // match this text against column 0 of the owner's list.
                    mnu.MenuItems.Add(node.Attributes.GetNamedItem("Display").Value, new System.EventHandler(this.CMenuClick));
                }
            }
        }

        /// <summary>
        /// Gives each submenu radio-button behaviour: unchecks every sibling, then marks the
        /// clicked item, or leaves it cleared if it was the checked one. Each linear and circular
        /// gauge is then rescaled to its checked item's range.
        /// </summary>
        private void CMenuClick(System.Object sender, System.EventArgs e)
        {
            // Get the MenuItem that was clicked.
            System.Windows.Forms.MenuItem mnu = (System.Windows.Forms.MenuItem) sender;
            bool blnWasChecked = mnu.Checked;
            // Remove Check from each Parent's mItems
            foreach (System.Windows.Forms.MenuItem mnuItemView in mnu.Parent.MenuItems)
            {
                mnuItemView.Checked = false;
            }
            // The loop above has just unchecked mnu, so its state from before the click decides:
            // a selection can be moved to another item or cleared.
            if (blnWasChecked == true)
                mnu.Checked = false;
            else
            {
                mnu.Checked = true;
            }

            // Loop Through ALL Gauge Pointers...
            foreach (LinearGauge gauView in this.GaugeContainer1.LinearGauges)
            {
                foreach (LinearPointer ptrView in gauView.Pointers)
                {
                    System.Windows.Forms.MenuItem mnuRightClick;
                    // Finds the submenu built for this pointer by its exact text.
                    mnuRightClick = this.FindMenuItem("Gauge: " + gauView.Name + " / Pointer: " + ptrView.Name);

                    // Change Dropdown for this Gauge
                    foreach (System.Windows.Forms.MenuItem mnuItm in mnuRightClick.MenuItems)
                    {
                        if (mnuItm.Checked == true)
                        {
                            // Only the first scale of the gauge is rescaled. If no item in the
                            // submenu is checked, the scale keeps whatever range it had before.
                            gauView.Scales[0].Minimum = this.LookUpMin(mnuItm.Text);
                            gauView.Scales[0].Maximum = this.LookUpMax(mnuItm.Text);
                            break;
                        }
                    }
                }
            }

            foreach (CircularGauge cirView in this.GaugeContainer1.CircularGauges)
            {
                foreach (CircularPointer cirPtr in cirView.Pointers)
                {
                    System.Windows.Forms.MenuItem mnuRightClick;
                    mnuRightClick = this.FindMenuItem("Gauge: " + cirView.Name + " / Pointer: " + cirPtr.Name);

                    // Change Dropdown for this Gauge
                    foreach (System.Windows.Forms.MenuItem mnuItm in mnuRightClick.MenuItems)
                    {
                        if (mnuItm.Checked == true)
                        {
                            cirView.Scales[0].Minimum = this.LookUpMin(mnuItm.Text);
                            cirView.Scales[0].Maximum = this.LookUpMax(mnuItm.Text);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Validates the template selection and the refresh rate, then builds a frmGauge from the
        /// template file at the preview's current size. For each pointer or indicator with a
        /// checked data item it adds one GaugeDataItem. The new gauge is registered and shown only
        /// if at least one item was chosen.
        /// </summary>
        private void cmdAdd_Click(System.Object sender, System.EventArgs e)
        {
            // Refresh-rate validation is reached only once a template is selected; each failure
            // shows a message, focuses the field and stops.
            if (Information.IsNothing(cboTemplates.SelectedItem) == true)
            {
                System.Windows.Forms.MessageBox.Show("Please select a Graph Template to create a widget.");
                cboTemplates.Focus();
            }
            else if (!Information.IsNumeric(this.txtRefreshRate.Text))
            {
                MessageBox.Show("Refresh Rate must be a number", "Add New Gauge Widget", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtRefreshRate.Focus();
            }
            else
            {
                bool bDataSelected = false;
                bool bEFI = false;
                System.Windows.Forms.MenuItem mnuRightClick;
                // The template path is rebuilt from the combo text. The two zeros, the preview's
                // height and width, and the parsed refresh rate are passed as given; the default
                // text "0.0" parses to 0, which the form's label shows as realtime.
                frmGauge frmG = new frmGauge(Application.StartupPath + Path.DirectorySeparatorChar + "GaugeTemplates" + Path.DirectorySeparatorChar + cboTemplates.Text + ".xml", 0, 0, this.GaugeContainer1.Height, this.GaugeContainer1.Width, Conversions.ToDouble(this.txtRefreshRate.Text));
                // Loop Through APPROPRIATE Gauge Pointers...
                foreach (LinearGauge gauView in this.GaugeContainer1.LinearGauges)
                {
                    foreach (LinearPointer ptrView in gauView.Pointers)
                    {
                        mnuRightClick = this.FindMenuItem("Gauge: " + gauView.Name + " / Pointer: " + ptrView.Name);
                        foreach (System.Windows.Forms.MenuItem mnuItm in mnuRightClick.MenuItems)
                        {
                            // Radio behaviour from CMenuClick leaves at most one item checked; the
                            // break keeps only the first checked one in any case.
                            if (mnuItm.Checked == true)
                            {
                                EvteTo.Globals.GaugeDataItem GDI = default(EvteTo.Globals.GaugeDataItem);

                                GDI.GaugeType = EvteTo.Globals.gType.LinearGauge;
                                GDI.GaugeName = gauView.Name;
                                GDI.GaugePointerName = ptrView.Name;

                                GDI.DataItem = mnuItm.Text;
                                // The key, minimum and maximum all come from the owner's ListView
                                // row whose first column equals the menu text; with no such row
                                // the key is null and both limits are 0.
                                GDI.DataKey = this.LookUpDataKey(GDI.DataItem);
                                GDI.Min = this.LookUpMin(GDI.DataItem);
                                GDI.Max = this.LookUpMax(GDI.DataItem);

                                // Override with Max/Min
                                gauView.Scales[0].Minimum = GDI.Min;
                                // These range changes apply to the preview container on this form.
                                gauView.Scales[0].Maximum = GDI.Max;

                                frmG.DataRequestItems.Add(GDI);
                                bDataSelected = true;
                                break;
                            }
                        }
                    }
                }

                foreach (CircularGauge cirView in this.GaugeContainer1.CircularGauges)
                {
                    foreach (CircularPointer cirPtr in cirView.Pointers)
                    {
                        mnuRightClick = this.FindMenuItem("Gauge: " + cirView.Name + " / Pointer: " + cirPtr.Name);
                        foreach (System.Windows.Forms.MenuItem mnuItm in mnuRightClick.MenuItems)
                        {
                            if (mnuItm.Checked == true)
                            {
                                EvteTo.Globals.GaugeDataItem GDI = default(EvteTo.Globals.GaugeDataItem);

                                GDI.GaugeType = EvteTo.Globals.gType.CircularGauge;
                                GDI.GaugeName = cirView.Name;
                                GDI.GaugePointerName = cirPtr.Name;

                                GDI.DataItem = mnuItm.Text;
                                GDI.DataKey = this.LookUpDataKey(GDI.DataItem);
                                GDI.Min = this.LookUpMin(GDI.DataItem);
                                GDI.Max = this.LookUpMax(GDI.DataItem);

                                // Override with Max/Min
                                cirView.Scales[0].Minimum = GDI.Min;
                                cirView.Scales[0].Maximum = GDI.Max;

                                frmG.DataRequestItems.Add(GDI);

                                bDataSelected = true;
                                break;
                            }
                        }
                    }
                }

                foreach (StateIndicator cirView in this.GaugeContainer1.StateIndicators)
                {
                    mnuRightClick = this.FindMenuItem("State Indicator: " + cirView.Name);
                    foreach (System.Windows.Forms.MenuItem mnuItm in mnuRightClick.MenuItems)
                    {
                        if (mnuItm.Checked == true)
                        {
                            EvteTo.Globals.GaugeDataItem GDI = default(EvteTo.Globals.GaugeDataItem);

                            GDI.GaugeType = EvteTo.Globals.gType.StateIndicator;
                            GDI.GaugeName = cirView.Name;
                            // Indicators have no pointer, so the indicator's own name also fills
                            // the pointer-name field. Their scales are not changed.
                            GDI.GaugePointerName = cirView.Name;

                            GDI.DataItem = mnuItm.Text;
                            GDI.DataKey = this.LookUpDataKey(GDI.DataItem);
                            GDI.Min = this.LookUpMin(GDI.DataItem);
                            GDI.Max = this.LookUpMax(GDI.DataItem);

                            frmG.DataRequestItems.Add(GDI);
                            bDataSelected = true;
                            break;
                        }
                    }
                }

                foreach (NumericIndicator cirView in this.GaugeContainer1.NumericIndicators)
                {
                    mnuRightClick = this.FindMenuItem("Numeric Indicator: " + cirView.Name);
                    foreach (System.Windows.Forms.MenuItem mnuItm in mnuRightClick.MenuItems)
                    {
                        if (mnuItm.Checked == true)
                        {
                            EvteTo.Globals.GaugeDataItem GDI = default(EvteTo.Globals.GaugeDataItem);

                            GDI.GaugeType = EvteTo.Globals.gType.NumericIndicator;
                            GDI.GaugeName = cirView.Name;
                            GDI.GaugePointerName = cirView.Name;

                            GDI.DataItem = mnuItm.Text;
                            GDI.DataKey = this.LookUpDataKey(GDI.DataItem);
                            GDI.Min = this.LookUpMin(GDI.DataItem);
                            GDI.Max = this.LookUpMax(GDI.DataItem);

                            frmG.DataRequestItems.Add(GDI);
                            bDataSelected = true;
                            break;
                        }
                    }
                }
                // Let user know that NO Gauge Pointers / Values are viewing Data Items to be updated
                if (bDataSelected == false)
                {
                    // Returning here drops frmG: it was never added to lstGauges or shown.
                    MessageBox.Show("Please select at least one data item for your gauge." + Constants.vbCrLf + "Use the right mouse button to select a data item for each gauge pointer listed.", "Add New Gauge Widget", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Registered in the global gauge list before it is shown, with the same owner as
                // this dialog.
                EvteTo.Globals.lstGauges.Add(frmG);
                frmG.Owner = this.Owner;
                frmG.Show();
            }
        }

        /// <summary>
        /// Returns the first top-level context menu item whose text matches sName ordinally;
        /// submenu entries are not searched.
        /// </summary>
        private MenuItem FindMenuItem(string sName)
        {
            foreach (System.Windows.Forms.MenuItem mnuItView in ContextMenu1.MenuItems)
            {
                if (String.CompareOrdinal(mnuItView.Text, sName) == 0)
                    return mnuItView;
            }
            // With no match the result is null.
            return default(System.Windows.Forms.MenuItem);
        }

        /// <summary>
        /// Returns the Tag of the first ListView1 row whose column 0 text equals sDisplayText
        /// ordinally, converted to a string, or null when no row matches.
        /// </summary>
        private string LookUpDataKey(string sDisplayText)
        {
            string strReturn = default(string);
            foreach (System.Windows.Forms.ListViewItem lviDataView in ((frmMain)this.Owner).ListView1.Items)
            {
                if (String.CompareOrdinal(lviDataView.SubItems[0].Text, sDisplayText) == 0)
                {
                    strReturn = Conversions.ToString(lviDataView.Tag);
                    break;
                }
            }
            return strReturn;
        }

        /// <summary>
        /// Same row search as LookUpDataKey; returns column 5 as a double, or 0 when no row
        /// matches.
        /// </summary>
        private double LookUpMin(string sDisplayText)
        {
            double dblReturn = default(double);
            foreach (System.Windows.Forms.ListViewItem lviDataView in ((frmMain)this.Owner).ListView1.Items)
            {
                if (String.CompareOrdinal(lviDataView.SubItems[0].Text, sDisplayText) == 0)
                {
                    dblReturn = Conversions.ToDouble(lviDataView.SubItems[5].Text);
                    break;
                }
            }
            return dblReturn;
        }

        private double LookUpMax(string sDisplayText)
        {
            double dblReturn = default(double);
            foreach (System.Windows.Forms.ListViewItem lviDataView in ((frmMain)this.Owner).ListView1.Items)
            {
                if (String.CompareOrdinal(lviDataView.SubItems[0].Text, sDisplayText) == 0)
                {
                    // Column 6 holds the maximum, read the same way as the minimum in column 5.
                    dblReturn = Conversions.ToDouble(lviDataView.SubItems[6].Text);
                    break;
                }
            }
            return dblReturn;
        }

        private void cmdCancel_Click(System.Object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Fires both on user choice and when LoadTemplateCombo selects an entry. It loads the
        /// template into the preview, sizes it to the group box and rebuilds the data item menu.
        /// </summary>
        private void cboTemplates_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (!Information.IsNothing(cboTemplates.SelectedItem) == true)
            {
                GaugeContainer1.Serializer.Load(Application.StartupPath + Path.DirectorySeparatorChar + "GaugeTemplates" + Path.DirectorySeparatorChar + cboTemplates.Text + ".xml");

                // The 20 and 12 pixel margins keep the container inside the group box. For
                // example, with a 479 by 352 box the container becomes 467 wide and 332 high.
                this.GaugeContainer1.Height = this.groupboxTemplatePreview.Height - 20;
                this.GaugeContainer1.Width = this.groupboxTemplatePreview.Width - 12;
                this.GaugeContainer1.Visible = true;
                // The menu must be rebuilt after loading, because the pointer and indicator names
                // come from the template just loaded.
                this.LoadDataItemsListView();
            }
        }

		/// <summary>
		/// Whichever wizard was opened last is the one whose Closed event is handled.
		/// </summary>
		private Dundas.Gauges.Wizard.DundasGaugeWizardForm wiz
        {
			get { return _wiz; }
			set {
				if (_wiz != null) {
					_wiz.Closed -= wiz_Closed;
				}
				_wiz = value;
				if (_wiz != null) {
					_wiz.Closed += wiz_Closed;
				}
			}
		}

		/// <summary>
		/// Opens the wizard on the preview container itself, with false as the second argument, so
		/// its changes show directly in the preview.
		/// </summary>
		private void cmdCreateNewTemplate_LinkClicked(System.Object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Load the Gauge files...
            wiz = new Dundas.Gauges.Wizard.DundasGaugeWizardForm();
            // Edit mode passes true here instead.
            wiz.SetGaugeControl(this.GaugeContainer1, false);
            wiz.Show();
        }

        /// <summary>
        /// Runs after the wizard closes, whether it was opened to create or to edit a template. It
        /// repeats the save dialog until the user saves or confirms cancelling, so closing the save
        /// dialog once does not abandon the template.
        /// </summary>
        private void wiz_Closed(object sender, System.EventArgs e)
        {
            // ....once have something valid from wizard, prompt user to save it. (Ask user SHOW - "Save this template for future use?")
            while (true)
	        {
		        System.Windows.Forms.SaveFileDialog sd = new System.Windows.Forms.SaveFileDialog();
                sd.Title = "Save Gauge Template As...";
                sd.InitialDirectory = Application.StartupPath + Path.DirectorySeparatorChar + "GaugeTemplates" + Path.DirectorySeparatorChar;
                sd.Filter = "Gauge Templates (*.xml)|*.xml";
                sd.OverwritePrompt = true;

                if (sd.ShowDialog() == DialogResult.OK)
                {
			        // Only the chosen file name is kept: the file is always written to
			        // GaugeTemplates with an .xml extension, whichever folder was picked in the
			        // dialog.
			        GaugeContainer1.Serializer.Save(Application.StartupPath + Path.DirectorySeparatorChar + "GaugeTemplates" + Path.DirectorySeparatorChar + Path.GetFileNameWithoutExtension(sd.FileName) + ".xml");
			        // Reloading the list selects the saved template, which reloads the preview
			        // from disk and rebuilds the menu.
			        this.LoadTemplateCombo(sSelectedGaugeName: Path.GetFileNameWithoutExtension(sd.FileName));
                    // Rebuilds the menu again from the container's current gauges, clearing any
                    // check marks.
                    this.LoadDataItemsListView();
                    break;
		        }
                else
                {
                    // Answering No loops back to a new save dialog.
                    if (MessageBox.Show("Are you sure you wish to cancel this template?", "Cancel template", System.Windows.Forms.MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {                        
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Editing needs a selected template, since the wizard works on the preview currently
        /// loaded from it.
        /// </summary>
        private void cmdEditTemplate_LinkClicked(System.Object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            if (Information.IsNothing(cboTemplates.SelectedItem) == true)
            {
                System.Windows.Forms.MessageBox.Show("Please select a Template to edit.");
                cboTemplates.Focus();
            }
            else
            {
                // Load the Gauge files...
                wiz = new Dundas.Gauges.Wizard.DundasGaugeWizardForm();
                wiz.SetGaugeControl(this.GaugeContainer1, true);
                wiz.Show();
            }
        }

        /// <summary>
        /// Passing a folder path to Process.Start opens it in the system shell.
        /// </summary>
        private void cmdOpenFolder_LinkClicked(System.Object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(Application.StartupPath + Path.DirectorySeparatorChar + "GaugeTemplates" + Path.DirectorySeparatorChar);
        }
    }
}
