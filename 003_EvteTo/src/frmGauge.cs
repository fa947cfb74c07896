/*
 * Shows one borderless window that hosts a Dundas gauge container loaded from a template file,
 * lets the user bind each gauge pointer or indicator to one data item through its context menu,
 * and copies values from a DataRow onto those bindings. On Load the template is loaded, the
 * container is sized to the form, the menu is built from the EFI entries in Data.xml, and scale
 * ranges are applied from DataRequestItems. Choosing a menu entry rebuilds DataRequestItems from
 * the checked entries, looking up each item's key, minimum and maximum in the owner's ListView1 by
 * display text. UpdateValues then reads each binding's key column from a row and sets the matching
 * pointer or indicator. The menu and the lookups cast Owner to frmMain, so an owning frmMain with
 * a filled ListView1 is needed before Load. Pressing the left button on the gauge and dragging
 * moves the window.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using System.Xml;
using Microsoft.VisualBasic;
using EvteTo;

namespace EvteTo
{
    public class frmGauge : System.Windows.Forms.Form
    {

        #region " Code Added by the Windows Form Designer. "

        #region "from Visual Basic.Net (converted to C#.Net)"

        // Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        #endregion

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmGauge));
            this.GaugeContainer1 = new Dundas.Gauges.WinControl.GaugeContainer();
            this.ContextMenu1 = new System.Windows.Forms.ContextMenu();
            this.mnuResizeGauge = new System.Windows.Forms.MenuItem();
            this.mnuCloseGauge = new System.Windows.Forms.MenuItem();
            this.MenuItem1 = new System.Windows.Forms.MenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.GaugeContainer1)).BeginInit();
            this.SuspendLayout();
            //
            //GaugeContainer1
            //
            this.GaugeContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.GaugeContainer1.BackColor = System.Drawing.Color.White;
            this.GaugeContainer1.BackFrame.Shape = Dundas.Gauges.WinControl.BackFrameShape.Rectangular;
            this.GaugeContainer1.BackFrame.Style = Dundas.Gauges.WinControl.BackFrameStyle.None;

            this.GaugeContainer1.Location = new System.Drawing.Point(0, 0);
            this.GaugeContainer1.Name = "GaugeContainer1";
            this.GaugeContainer1.TabIndex = 0;
            //
            //ContextMenu1
            //
            this.ContextMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuResizeGauge,
            this.mnuCloseGauge,
            this.MenuItem1});
            //
            //mnuResizeGauge
            //
            this.mnuResizeGauge.Index = 0;

            this.mnuResizeGauge.Text = "&Resize Gauge";

            //
            //mnuCloseGauge
            //
            this.mnuCloseGauge.Index = 1;
            this.mnuCloseGauge.Text = "&Close Gauge";

            //
            //MenuItem1
            //
            this.MenuItem1.Index = 2;
            this.MenuItem1.Text = "-";

            //
            //frmGauge
            //
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            // The callers give the window's size in pixels (the preview's or a layout's), so it is not
            // scaled again to the font.
            this.AutoScale = false;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(703, 315);
            this.ContextMenu = this.ContextMenu1;
            this.Controls.Add(this.GaugeContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmGauge";
            this.ShowInTaskbar = false;
            this.Text = "Gauge - Data ";
            ((System.ComponentModel.ISupportInitialize)(this.GaugeContainer1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region Constructors

        /// <summary>
        /// Keeps the designer size of 703 by 315 and leaves GaugeRefreshRate at 0, and sets no
        /// Owner.
        /// </summary>
        public frmGauge(string GaugeTemplateFile)
        {
            // The handler is attached here, before InitializeComponent, so Load always runs
            // frmGauge_Load.
            Load += new EventHandler(frmGauge_Load);
            DataRequestItems = new ArrayList();
            Timer1 = new System.Windows.Forms.Timer();
            blnMoving = false;
            //This call is required by the Windows Form Designer.
            InitializeComponent();

            //Add any initialization after the InitializeComponent() call
            _GaugeTemplateFileName = GaugeTemplateFile;
        }

        /// <summary>
        /// Sets position, size and refresh rate, but leaves StartPosition at its default, so
        /// Windows may choose the shown location instead of Top and Left.
        /// </summary>
        public frmGauge(string GaugeTemplateFile, int Top, int Left, int Height, int width, double RefreshRate)
        {
            Load += new EventHandler(frmGauge_Load);
            DataRequestItems = new ArrayList();
            Timer1 = new System.Windows.Forms.Timer();
            blnMoving = false;
            //This call is required by the Windows Form Designer.
            InitializeComponent();

            //Add any initialization after the InitializeComponent() call
            _GaugeTemplateFileName = GaugeTemplateFile;
            GaugeRefreshRate = RefreshRate;
            this.Top = Top;
            this.Left = Left;
            this.Height = Height;
            this.Width = width;
        }

        /// <summary>
        /// The constructor used for a gauge whose owner and current bindings are known; the owner
        /// gives the ListView that the menu and lookups read.
        /// </summary>
        public frmGauge(string GaugeTemplateFile, int Top, int Left, int Height, int width, double RefreshRate, ArrayList arrDataRequestItems, ref frmMain frmOwner)
        {
            Load += new EventHandler(frmGauge_Load);
            DataRequestItems = new ArrayList();
            Timer1 = new System.Windows.Forms.Timer();
            blnMoving = false;

            // Owner is set before InitializeComponent so that it is already in place when Load
            // builds the menu from ((frmMain)Owner).ListView1.
            this.Owner = frmOwner;
            //This call is required by the Windows Form Designer.
            InitializeComponent();

            //Add any initialization after the InitializeComponent() call
            _GaugeTemplateFileName = GaugeTemplateFile;
            GaugeRefreshRate = RefreshRate;
            // Manual start position makes Windows keep the Top and Left given here.
            this.StartPosition = FormStartPosition.Manual;
            this.Top = Top;
            this.Left = Left;
            this.Height = Height;
            this.Width = width;
            // Stores the caller's ArrayList reference and drops the new one made above, so the
            // caller and this form share one list that CMenuClick clears and refills.
            DataRequestItems = arrDataRequestItems;
        }

        /// <summary>
        /// Used by the designer; _GaugeTemplateFileName stays null, and no owner is set.
        /// </summary>
        public frmGauge()
        {
            Load += new EventHandler(frmGauge_Load);
            DataRequestItems = new ArrayList();
            Timer1 = new System.Windows.Forms.Timer();
            blnMoving = false;
            //This call is required by the Windows Form Designer.
            InitializeComponent();
        }
        //Form overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if ((components != null))
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        private String _GaugeTemplateFileName;
        private System.Windows.Forms.MenuItem _mnuCloseGauge;
        private Dundas.Gauges.WinControl.GaugeContainer _GaugeContainer1;

        private System.Windows.Forms.MenuItem _mnuResizeGauge;

        private System.Windows.Forms.Timer _Timer1;
        private System.Windows.Forms.MenuItem _MenuItem1;
        private System.Windows.Forms.ContextMenu _ContextMenu1;

        /// <summary>
        /// Holds one Globals.GaugeDataItem per bound pointer or indicator. SetGaugeMinMax and
        /// AddDataItems read it at Load, CMenuClick rebuilds it, and UpdateValues uses it to route
        /// row values.
        /// </summary>
        public ArrayList DataRequestItems;

        internal virtual System.Windows.Forms.ContextMenu ContextMenu1
        {
            get
            {
                return _ContextMenu1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_ContextMenu1 != null)
                {
                }
                _ContextMenu1 = value;
                if (_ContextMenu1 != null)
                {
                }
            }
        }

        /// <summary>
        /// The setter moves the Click handler from the old item to the new one, so the assignment
        /// in InitializeComponent is what connects mnuCloseGauge_Click.
        /// </summary>
        internal virtual System.Windows.Forms.MenuItem mnuCloseGauge
        {
            get
            {
                return _mnuCloseGauge;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_mnuCloseGauge != null)
                    _mnuCloseGauge.Click -= mnuCloseGauge_Click;
                _mnuCloseGauge = value;
                if (_mnuCloseGauge != null)
                    _mnuCloseGauge.Click += mnuCloseGauge_Click;
            }
        }

        /// <summary>
        /// Read only in frmGauge_Load, so a new value takes effect only if set before the form
        /// loads.
        /// </summary>
        public String GaugeTemplateFileName
        {
            get { return _GaugeTemplateFileName; }
            set { _GaugeTemplateFileName = value; }
        }
        public System.String GaugeTemplateFile;
        
        /// <summary>
        /// Copied into the container's RefreshRate at Load only; a change after Load does not reach
        /// the container.
        /// </summary>
        public double GaugeRefreshRate;
        /// <summary>
        /// Replacing the container moves the three mouse handlers that drag the borderless window.
        /// </summary>
        internal virtual Dundas.Gauges.WinControl.GaugeContainer GaugeContainer1
        {
            get
            {
                return _GaugeContainer1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_GaugeContainer1 != null)
                {
                    _GaugeContainer1.MouseMove -= GaugeContainer1_MouseMove;
                    _GaugeContainer1.MouseUp -= GaugeContainer1_MouseUp;
                    _GaugeContainer1.MouseDown -= GaugeContainer1_MouseDown;
                }
                _GaugeContainer1 = value;
                if (_GaugeContainer1 != null)
                {
                    _GaugeContainer1.MouseMove += GaugeContainer1_MouseMove;
                    _GaugeContainer1.MouseUp += GaugeContainer1_MouseUp;
                    _GaugeContainer1.MouseDown += GaugeContainer1_MouseDown;
                }
            }
        }

        /// <summary>
        /// As with mnuCloseGauge, assigning the item here connects mnuResizeGauge_Click.
        /// </summary>
        internal virtual System.Windows.Forms.MenuItem mnuResizeGauge
        {
            get
            {
                return _mnuResizeGauge;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_mnuResizeGauge != null)
                    _mnuResizeGauge.Click -= mnuResizeGauge_Click;
                _mnuResizeGauge = value;
                if (_mnuResizeGauge != null)
                    _mnuResizeGauge.Click += mnuResizeGauge_Click;
            }
        }

        private System.Windows.Forms.Timer Timer1
        {
            get
            {
                return _Timer1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_Timer1 != null)
                {
                }
                _Timer1 = value;
                if (_Timer1 != null)
                {
                }
            }
        }

        internal virtual System.Windows.Forms.MenuItem MenuItem1
        {
            get
            {
                return _MenuItem1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_MenuItem1 != null)
                {
                }
                _MenuItem1 = value;
                if (_MenuItem1 != null)
                {
                }
            }
        }

        /// <summary>
        /// The steps run in this order because the menu and the scale ranges name gauges and
        /// pointers that exist only after the template is loaded.
        /// </summary>
        private void frmGauge_Load(object sender, System.EventArgs e)
        {
            GaugeContainer1.Serializer.Load(_GaugeTemplateFileName);
            // Sizing comes after the template load, so the form's size is the last one applied to
            // the container.
            GaugeContainer1.Height = this.Height;
            GaugeContainer1.Width = this.Width;

            GaugeContainer1.RefreshRate = GaugeRefreshRate;
            LoadDataItemsListView();
            // Uses the DataRequestItems given to the constructor, so the gauges start with the
            // ranges of the bindings they already have.
            SetGaugeMinMax();
        }

        /// <summary>
        /// Rebuilds the whole context menu. Each submenu caption, for example "Gauge: G1 / Pointer:
        /// P1", is the key that CMenuClick later passes to FindMenuItem, so both methods must build
        /// captions in the same format.
        /// </summary>
        public void LoadDataItemsListView()
        {
            ListView lst = ((frmMain)Owner).ListView1;

            // Clearing also takes out the designer's resize and close items, which is why they are
            // added back at the end.
            ContextMenu1.MenuItems.Clear();

            // A heading entry with no handler and no sub-entries.
            System.Windows.Forms.MenuItem mnub = ContextMenu1.MenuItems.Add("Data Items...");
            //add linear gauge items
            foreach (Dundas.Gauges.WinControl.LinearGauge lg in GaugeContainer1.LinearGauges)
            {
                foreach (Dundas.Gauges.WinControl.LinearPointer lp in lg.Pointers)
                {
                    mnub = ContextMenu1.MenuItems.Add("Gauge: " + lg.Name + " / Pointer: " + lp.Name);
                    AddDataItems(mnub, lg.Name, lp.Name);
                }
            }

            //add circular gague items
            foreach (Dundas.Gauges.WinControl.CircularGauge circ in GaugeContainer1.CircularGauges)
            {
                foreach (Dundas.Gauges.WinControl.CircularPointer cirp in circ.Pointers)
                {
                    mnub = ContextMenu1.MenuItems.Add("Gauge: " + circ.Name + " / Pointer: " + cirp.Name);
                    AddDataItems(mnub, circ.Name, cirp.Name);
                }
            }

            foreach (Dundas.Gauges.WinControl.StateIndicator stateindicator in GaugeContainer1.StateIndicators)
            {
                mnub = ContextMenu1.MenuItems.Add("State Indicator: " + stateindicator.Name);
                // Indicators have no pointers, so the indicator's own name is passed as the
                // pointer name, matching what CMenuClick stores in GaugePointerName.
                AddDataItems(mnub, stateindicator.Name, stateindicator.Name);
            }

            foreach (Dundas.Gauges.WinControl.NumericIndicator numindicator in GaugeContainer1.NumericIndicators)
            {
                mnub = ContextMenu1.MenuItems.Add("Numeric Indicator: " + numindicator.Name);
                AddDataItems(mnub, numindicator.Name, numindicator.Name);
            }


            mnub = ContextMenu1.MenuItems.Add("-");
            // The items are added back as the same objects, so the Click handlers connected by
            // their property setters stay attached.
            ContextMenu1.MenuItems.Add(mnuResizeGauge);
            ContextMenu1.MenuItems.Add(mnuCloseGauge);
        }

        /// <summary>
        /// Adds one checkable sub-entry per EFI data item under mnu and checks the one already
        /// bound to this gauge and pointer. Data.xml is read from disk again on every call, once
        /// for each submenu.
        /// </summary>
        public void AddDataItems(System.Windows.Forms.MenuItem mnu, string sGaugeName, string sPointerName)
        {
            System.Xml.XmlNodeList m_nodelist;
            var XMLFile = System.Windows.Forms.Application.StartupPath + @"\DataSettings\Data.xml";

            System.Xml.XmlDocument oXMLDocument;
            oXMLDocument = new System.Xml.XmlDocument();
            // With no resolver, the document loads without fetching any external resources it
            // refers to, such as a DTD.
            oXMLDocument.XmlResolver = null;
            oXMLDocument.Load(XMLFile);
            m_nodelist = oXMLDocument.SelectNodes("/EvteToDataLogger/vehicle/ecu/Mode2/DataListItem");
            foreach (XmlNode m_node in m_nodelist)
            {
                // ParentNode.ParentNode of a DataListItem is its ecu element, so only items under
                // an ecu named "EFI" are offered. An element that lacks the name or Display
                // attribute makes GetNamedItem return null, and reading Value then throws.
                if (m_node.ParentNode.ParentNode.Attributes.GetNamedItem("name").Value == "EFI")
                {
                    mnu.MenuItems.Add(m_node.Attributes.GetNamedItem("Display").Value, new EventHandler(CMenuClick));
                    // The entry just added is checked when a binding has the same display text,
                    // gauge name and pointer name. For example, a binding of "Speed" to G1 and P1
                    // checks "Speed" only in the submenu for G1 and P1.
                    foreach (Globals.GaugeDataItem gd in DataRequestItems)
                    {
                        if (gd.DataItem == m_node.Attributes.GetNamedItem("Display").Value & gd.GaugeName == sGaugeName & gd.GaugePointerName == sPointerName)
                            mnu.MenuItems[mnu.MenuItems.Count - 1].Checked = true;
                    }
                }
            }
        }

        /// <summary>
        /// Applies the stored minimum and maximum to the first scale of each bound circular or
        /// linear gauge. Bindings to state and numeric indicators are skipped.
        /// </summary>
        private void SetGaugeMinMax()
        {
            foreach (Globals.GaugeDataItem gd in DataRequestItems)
            {
                switch (gd.GaugeType)
                {
                    case Globals.gType.CircularGauge:
                        GaugeContainer1.CircularGauges[gd.GaugeName].Scales[0].Minimum = gd.Min;
                        GaugeContainer1.CircularGauges[gd.GaugeName].Scales[0].Maximum = gd.Max;
                        break;
                    case Globals.gType.LinearGauge:
                        GaugeContainer1.LinearGauges[gd.GaugeName].Scales[0].Minimum = gd.Min;
                        GaugeContainer1.LinearGauges[gd.GaugeName].Scales[0].Maximum = gd.Max;
                        break;
                }
            
            }
        }

        /// <summary>
        /// Makes the entries of one submenu act like radio buttons that can all be off, then
        /// rebuilds every binding from the checked state of the whole menu. Clicking an unchecked
        /// entry leaves only it checked, and clicking the checked one leaves none.
        /// </summary>
        private void CMenuClick(Object sender, System.EventArgs e)
        {
            var mnu = (System.Windows.Forms.MenuItem)sender;
            bool blnWasChecked = mnu.Checked;

            // mnu.Parent is the submenu of one gauge pointer or indicator, so only that submenu's
            // entries are cleared. Bindings shown in other submenus stay checked.
            foreach (MenuItem mnusibling in mnu.Parent.MenuItems)
                mnusibling.Checked = false;

            if (blnWasChecked)
                mnu.Checked = false;
            else
            {
                mnu.Checked = true;
            }
            //now build the data list for the gauges
            DataRequestItems.Clear();
            foreach (Dundas.Gauges.WinControl.LinearGauge lg in GaugeContainer1.LinearGauges)
            {
                foreach (Dundas.Gauges.WinControl.LinearPointer lp in lg.Pointers)
                {
                    var mnuParent = FindMenuItem("Gauge: " + lg.Name + " / Pointer: " + lp.Name);
                    // FindMenuItem returns null when no top-level caption matches, and reading
                    // MenuItems then throws. The caption here is built in the same format that
                    // LoadDataItemsListView uses.
                    foreach (System.Windows.Forms.MenuItem mnuTest in mnuParent.MenuItems)
                    {
                        if (mnuTest.Checked)
                        {
                            Globals.GaugeDataItem d = new Globals.GaugeDataItem();
                            d.GaugeType = Globals.gType.LinearGauge;
                            d.GaugeName = lg.Name;
                            d.GaugePointerName = lp.Name;
                            d.DataItem = mnuTest.Text;
                            d.DataKey = LookUpDataKey(d.DataItem);
                            d.Min = LookUpMin(d.DataItem);
                            d.Max = LookUpMax(d.DataItem);
                            // The range takes effect on the gauge at once, as well as being stored
                            // for SetGaugeMinMax at the next load.
                            lg.Scales[0].Minimum = d.Min;
                            lg.Scales[0].Maximum= d.Max;
                            DataRequestItems.Add(d);
                            // At most one entry per submenu can be checked after the radio step
                            // above, so the loop stops at the first one.
                            break;
                        }
                    }
                }
            }
            //next, add circular gague items
            foreach (Dundas.Gauges.WinControl.CircularGauge circ in GaugeContainer1.CircularGauges)
            {
                foreach (Dundas.Gauges.WinControl.CircularPointer cirp in circ.Pointers)
                {
                    var mnuParent = FindMenuItem("Gauge: " + circ.Name + " / Pointer: " + cirp.Name);
                    foreach (System.Windows.Forms.MenuItem mnuTest in mnuParent.MenuItems)
                    {
                        if (mnuTest.Checked)
                        {
                            Globals.GaugeDataItem d = new Globals.GaugeDataItem();
                            d.GaugeType = Globals.gType.CircularGauge;
                            d.GaugeName = circ.Name;
                            d.GaugePointerName = cirp.Name;
                            d.DataItem = mnuTest.Text;
                            d.DataKey = LookUpDataKey(d.DataItem);
                            d.Min = LookUpMin(d.DataItem);
                            d.Max = LookUpMax(d.DataItem);
                            circ.Scales[0].Minimum = d.Min;
                            circ.Scales[0].Maximum = d.Max;
                            DataRequestItems.Add(d);
                            break;
                        }
                    }
                }
            }
            foreach (Dundas.Gauges.WinControl.StateIndicator stateindicator in GaugeContainer1.StateIndicators)
            {
                var mnuParent = FindMenuItem("State Indicator: " + stateindicator.Name);
                foreach (System.Windows.Forms.MenuItem mnuTest in mnuParent.MenuItems)
                {
                    if (mnuTest.Checked)
                    {
                        Globals.GaugeDataItem d = new Globals.GaugeDataItem();
                        d.GaugeType = Globals.gType.StateIndicator;
                        d.GaugeName = stateindicator.Name;
                        d.GaugePointerName = stateindicator.Name;
                        d.DataItem = mnuTest.Text;
                        d.DataKey = LookUpDataKey(d.DataItem);
                        d.Min = LookUpMin(d.DataItem);
                        // Minimum and maximum are stored for indicators but are not applied to any
                        // scale.
                        d.Max = LookUpMax(d.DataItem);
                        DataRequestItems.Add(d);
                        break;
                    }
                }
            }


            foreach (Dundas.Gauges.WinControl.NumericIndicator numindicator in GaugeContainer1.NumericIndicators)
            {
                var mnuParent = FindMenuItem("Numeric Indicator: " + numindicator.Name);
                foreach (System.Windows.Forms.MenuItem mnuTest in mnuParent.MenuItems)
                {
                    if (mnuTest.Checked)
                    {
                        Globals.GaugeDataItem d = new Globals.GaugeDataItem();
                        d.GaugeType = Globals.gType.NumericIndicator;
                        d.GaugeName = numindicator.Name;
                        d.GaugePointerName = numindicator.Name;
                        d.DataItem = mnuTest.Text;
                        d.DataKey = LookUpDataKey(d.DataItem);
                        d.Min = LookUpMin(d.DataItem);
                        d.Max = LookUpMax(d.DataItem);
                        DataRequestItems.Add(d);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Searches only the top level of the context menu and returns the first entry whose
        /// caption matches. Two gauges with the same name and pointer name give one caption, so
        /// both read the first matching submenu.
        /// </summary>
        private System.Windows.Forms.MenuItem FindMenuItem(string sName)
        {
            foreach (System.Windows.Forms.MenuItem mnuParent in ContextMenu1.MenuItems)
            {
                if (mnuParent.Text == sName)
                    return mnuParent;
            }
            return null;
        }

        /// <summary>
        /// Scans the owner's ListView1 for the row whose first column equals the display text and
        /// returns that row's Tag as a string. With no match the result stays null. UpdateValues
        /// uses the result as a DataRow column name.
        /// </summary>
        private string LookUpDataKey(string sDisplayText)
        {
            string lookUpDataKeyRet = default(string);
            foreach (ListViewItem lvi in ((frmMain)Owner).ListView1.Items)
            {
                if (lvi.SubItems[0].Text == sDisplayText)
                {
                    lookUpDataKeyRet = Convert.ToString(lvi.Tag);
                    break;
                }
            }
            return lookUpDataKeyRet;
        }

        private double LookUpMin(string sDisplayText)
        {
            double lookUpMinRet = default(double);
            foreach (ListViewItem lvi in ((frmMain)Owner).ListView1.Items)
            {
                if (lvi.SubItems[0].Text == sDisplayText)
                {
                    lookUpMinRet = Convert.ToDouble(lvi.SubItems[5].Text);
                    break;
                }
            }
            return lookUpMinRet;
        }

        /// <summary>
        /// Same as LookUpMin, but reads the seventh column (SubItems[6]).
        /// </summary>
        private double LookUpMax(string sDisplayText)
        {
            double lookUpMaxRet = default(double);
            foreach (ListViewItem lvi in ((frmMain)Owner).ListView1.Items)
            {
                if (lvi.SubItems[0].Text == sDisplayText)
                {
                    lookUpMaxRet = Convert.ToDouble(lvi.SubItems[6].Text);
                    break;
                }
            }
            return lookUpMaxRet;
        }

        /// <summary>
        /// Copies each bound value from the row onto its pointer or indicator. The row is passed by
        /// reference but is never replaced. A DataKey that names no column in the row makes the
        /// DataRow indexer throw.
        /// </summary>
        public void UpdateValues(ref DataRow dr)
        {
            foreach (Globals.GaugeDataItem d in DataRequestItems)
            {
                // Null and DBNull cells are skipped, so that pointer keeps its last value.
                if (dr[d.DataKey] != null && !object.ReferenceEquals(dr[d.DataKey], System.DBNull.Value))
                {
                    switch (d.GaugeType)
                    {
                        case Globals.gType.CircularGauge:
                            GaugeContainer1.CircularGauges[d.GaugeName].Pointers[d.GaugePointerName].Value = Convert.ToDouble(dr[d.DataKey]);
                            break;
                        case Globals.gType.LinearGauge:
                            GaugeContainer1.LinearGauges[d.GaugeName].Pointers[d.GaugePointerName].Value = Convert.ToDouble(dr[d.DataKey]);
                            break;
                        case Globals.gType.StateIndicator:
                            // Indicators are looked up by GaugeName only; GaugePointerName is not
                            // used for them.
                            GaugeContainer1.StateIndicators[d.GaugeName].Value = Convert.ToDouble(dr[d.DataKey]);
                            break;
                        case Globals.gType.NumericIndicator:
                            GaugeContainer1.NumericIndicators[d.GaugeName].Value = Convert.ToDouble(dr[d.DataKey]);
                            break;
                    }

                }

            }
        }

        /// <summary>
        /// True between a left-button press and release on the gauge, while the window follows the
        /// mouse.
        /// </summary>
        Boolean blnMoving;

        /// <summary>
        /// The press point in container coordinates, which the drag keeps under the cursor.
        /// </summary>
        int MouseDownX = 0;

        int MouseDownY = 0;

        private void GaugeContainer1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                blnMoving = true;
                MouseDownX = e.X;
                MouseDownY = e.Y;
            }
        }

        private void GaugeContainer1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
                blnMoving = false;
        }

        /// <summary>
        /// The container sits at 0,0 and moves with the form, so e is always relative to the
        /// current window position, and adding the offset from the press point moves the window by
        /// the mouse's movement. For example, with a press at (10,20), the form at (100,100) and
        /// the mouse now at (15,18), the form moves to (105,98).
        /// </summary>
        private void GaugeContainer1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Timer1.Enabled = false;

            if (blnMoving == true)
            {
                System.Drawing.Point newPosition = default(System.Drawing.Point);
                System.Drawing.Point point = default(System.Drawing.Point);
                point = this.Location;
                newPosition.X = point.X + (e.X - MouseDownX);
                point = this.Location;
                newPosition.Y = point.Y + (e.Y - MouseDownY);
                this.Location = newPosition;
            }
        }

        /// <summary>
        /// Removes this form from Globals.lstGauges and stops Timer1 before disposing, which closes
        /// the window.
        /// </summary>
        private void mnuCloseGauge_Click(System.Object sender, System.EventArgs e)
        {
            Globals.lstGauges.Remove(this);
            Timer1.Enabled = false;
            Dispose();
        }

        private void mnuResizeGauge_Click(System.Object sender, System.EventArgs e)
        {
            // Only shows a message through the Visual Basic MsgBox; the window size does not
            // change.
            Interaction.MsgBox("Sorry, You cant resize a gauge once it is created. This feature will be added later.");
        }
    }
}
