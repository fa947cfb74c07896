/*
 * Builds the main form's data-item list and log table, and runs the form's startup and button
 * handlers. On load, the form checks a serial stored under HKLM\Software\EvteTo, restores window
 * and unit settings from SavedSettings\EvteTo.xml, and sets m_bIsMetric before
 * LoadDataItemsListView first reads it. LoadDataItemsListView fills ListView1 from
 * DataSettings\Data.xml and rebuilds sbLogHeader and Globals.dsLogData so that both follow the
 * same order of items. The handlers toggle options kept in the HKCU registry, read and clear
 * trouble codes over the FTDI link, write log notes to a timestamped CSV, and replay a saved log,
 * using m_bCancelled as the shared stop flag.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using static Microsoft.VisualBasic.Strings;

namespace EvteTo
{
    /// <summary>
    /// EvteTo Main Form - Partial class continuation
    /// </summary>
    public partial class frmMain : Form
    {
        #region Form Methods

        /// <summary>
        /// Rebuilds the list, the CSV header and the log DataTable for one ECU, so that all three
        /// list its items in the same order. Only DataListItem nodes whose grandparent ecu element
        /// has a name attribute equal, by ordinal comparison, to sECU are used. Each of these nodes
        /// must carry every attribute read below, because GetNamedItem returns null for a missing
        /// one and the following .Value throws. Callers catch that exception.
        /// </summary>
        public void LoadDataItemsListView(string sECU, bool IsMetric)
        {
            XMLSettings xml_Settings = new XMLSettings(Application.StartupPath + @"\SavedSettings\EvteTo.xml");
            ListView1.View = View.Details;
            ListView1.Items.Clear();
            ListView1.Columns.Clear();

            var dataFilePath = Application.StartupPath + @"\DataSettings\Data.xml";
            var oDataXML = new System.Xml.XmlDocument();
            // With no resolver set, the XML loader does not fetch external entities or DTDs that
            // Data.xml might refer to.
            oDataXML.XmlResolver = null;

            oDataXML.Load(dataFilePath);

            // The path is vehicle/ecu/Mode2/DataListItem, so ParentNode is Mode2 and
            // ParentNode.ParentNode is the ecu element that the loop tests by name.
            var xmlNodes = oDataXML.SelectNodes(@"/EvteToDataLogger/vehicle/ecu/Mode2/DataListItem");

            sbLogHeader = new StringBuilder();
            // These five fixed columns match the first five columns of dtLog below. Each data item
            // later adds its own LogReference to both.
            sbLogHeader.Append("LogID,LogEntryDate,LogEntryTime,LogEntrySeconds,LogNotes");

            var dtLog = new DataTable("LogData");
            dtLog.Columns.Add("LogID", typeof(int));
            dtLog.Columns.Add("LogEntryDate", typeof(string));
            dtLog.Columns.Add("LogEntryTime", typeof(string));
            dtLog.Columns.Add("LogEntrySeconds", typeof(string));
            dtLog.Columns.Add("LogNotes", typeof(string));

            foreach (System.Xml.XmlNode nodeDataItem in xmlNodes)
            {
                if (String.CompareOrdinal(nodeDataItem.ParentNode.ParentNode.Attributes.GetNamedItem("name").Value, sECU) == 0)
                {
                    var itm = new ListViewItem(nodeDataItem.Attributes.GetNamedItem("Display").Value);
                    itm.SubItems.Add(nodeDataItem.Attributes.GetNamedItem("RequestID").Value);
                    // The metric formula replaces Eval only when the Metric unit system is chosen
                    // and MetricEval is not empty. Otherwise Eval is used even in Metric mode.
                    // MetricUnit and Unit below follow the same rule.
                    if (IsMetric && nodeDataItem.Attributes.GetNamedItem("MetricEval").Value != "")
                        itm.SubItems.Add(nodeDataItem.Attributes.GetNamedItem("MetricEval").Value);
                    else
                        itm.SubItems.Add(nodeDataItem.Attributes.GetNamedItem("Eval").Value);
                    // This blank subitem is the Reading column. It is filled in later, while
                    // logging runs.
                    itm.SubItems.Add("");
                    if (IsMetric && nodeDataItem.Attributes.GetNamedItem("MetricUnit").Value != "")
                        itm.SubItems.Add(nodeDataItem.Attributes.GetNamedItem("MetricUnit").Value);
                    else
                        itm.SubItems.Add(nodeDataItem.Attributes.GetNamedItem("Unit").Value);
                    itm.SubItems.Add(nodeDataItem.Attributes.GetNamedItem("GaugeMin").Value);
                    itm.SubItems.Add(nodeDataItem.Attributes.GetNamedItem("GaugeMax").Value);
                    itm.SubItems.Add(nodeDataItem.Attributes.GetNamedItem("ResponseBytes").Value);
                    // The Tag holds the LogReference, which names this item's CSV header field and
                    // its double-typed DataTable column. A LogReference repeated within one ECU
                    // makes Columns.Add throw DuplicateNameException.
                    itm.Tag = nodeDataItem.Attributes.GetNamedItem("LogReference").Value;
                    sbLogHeader.Append("," + itm.Tag);
                    dtLog.Columns.Add((string)itm.Tag, typeof(double));

                    // The saved key is "<ECU>_<LogReference>" in the DataItems section of
                    // EvteTo.xml. When no value is saved, the item's DataLog attribute is used as
                    // the default, and only an exact "Y" in a case-sensitive comparison checks the
                    // item.
                    if (Operators.ConditionalCompareObjectEqual(
                        xml_Settings.GetSetting("DataItems", sECU + "_" + nodeDataItem.Attributes.GetNamedItem("LogReference").Value, nodeDataItem.Attributes.GetNamedItem("DataLog").Value),
                        "Y", false))
                        itm.Checked = true;
                    else
                        itm.Checked = false;

                    // Items.Count is read before this item is added, so the first, third, fifth
                    // and later odd-numbered rows get the light grey background.
                    if (ListView1.Items.Count % 2 == 0)
                        itm.BackColor = Color.FromArgb(241, 241, 241);

                    ListView1.Items.Add(itm);
                }
            }

            // Only the CSV header ends with a Custom field. dtLog gets no column of that name.
            sbLogHeader.Append(",Custom");

            // The column order here matches the order in which subitems are added above: Display,
            // RequestID, formula, reading, unit, GaugeMin, GaugeMax and ResponseBytes.
            ColumnHeader clm;
            clm = new ColumnHeader { Text = "Display" };
            ListView1.Columns.Add(clm);
            clm = new ColumnHeader { Text = "Request" };
            ListView1.Columns.Add(clm);
            clm = new ColumnHeader { Text = "Function" };
            ListView1.Columns.Add(clm);
            clm = new ColumnHeader { Text = "Reading" };
            ListView1.Columns.Add(clm);
            clm = new ColumnHeader { Text = "Units" };
            ListView1.Columns.Add(clm);
            clm = new ColumnHeader { Text = "Min" };
            ListView1.Columns.Add(clm);
            clm = new ColumnHeader { Text = "Max" };
            ListView1.Columns.Add(clm);
            clm = new ColumnHeader { Text = "ResponseBytes" };
            ListView1.Columns.Add(clm);

            foreach (ColumnHeader clmn in ListView1.Columns)
            {
                // A width of 0 hides Min, Max and ResponseBytes while their values stay in each
                // item. A width of -2 sizes Display, Request and Units to fit their header text.
                if (String.CompareOrdinal(clmn.Text, "Function") == 0)
                    clmn.Width = 100;
                else if (String.CompareOrdinal(clmn.Text, "Min") == 0 || String.CompareOrdinal(clmn.Text, "Max") == 0 || String.CompareOrdinal(clmn.Text, "ResponseBytes") == 0)
                    clmn.Width = 0;
                else if (String.CompareOrdinal(clmn.Text, "Reading") == 0)
                    clmn.Width = 70;
                else
                    clmn.Width = -2;
            }

            // The DataSet is replaced on every call, so a change of ECU discards any rows already
            // in the previous log table.
            Globals.dsLogData = new DataSet();
            Globals.dsLogData.Tables.Add(dtLog);

            this.Refresh();
        }

        private void txtRequest_TextChanged(object sender, EventArgs e)
        {
            // The response box is cleared whenever the request text is not exactly two characters
            // long.
            if (txtRequest.Text.Length != 2)
                txtResponse.Text = "";
        }

        /// <summary>
        /// Writes a string value under HKCU\Software\EvteTo and creates the key first if needed.
        /// Any failure, such as OpenSubKey returning null, is caught and discarded, so the caller
        /// never learns whether the value was saved.
        /// </summary>
        public void SetRegKey(string Item, string Value)
        {
            RegistryKey regKey = null;
            try
            {
                // The options are the user's own, under HKCU\Software\EvteTo, which the user may
                // write without administrator rights.
                regKey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE", true);
                // CreateSubKey opens the key when it already exists, so calling it on every write
                // is harmless and makes the second OpenSubKey find the key.
                regKey.CreateSubKey("EvteTo");
                regKey.Close();

                regKey = Registry.CurrentUser.OpenSubKey(@"Software\EvteTo", true);
                regKey.SetValue(Item, Value);
            }
            catch (Exception exc)
            {
                var ProjectError = exc;
            }
            finally
            {
                if (regKey != null)
                    regKey.Close();
            }
        }

        /// <summary>
        /// Reads a string from HKCU\Software\EvteTo and returns DefaultValue when the value is
        /// absent. On any exception it returns null, which LoadStartUpSettings, comparing ordinally
        /// against "True", treats as an unchecked option.
        /// </summary>
        public string GetRegKey(string Item, string DefaultValue)
        {
            string returnValue = null;
            RegistryKey regKey = null;
            try
            {
                regKey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE", true);
                regKey.CreateSubKey("EvteTo");
                regKey.Close();

                regKey = Registry.CurrentUser.OpenSubKey(@"Software\EvteTo", true);
                returnValue = Convert.ToString(regKey.GetValue(Item, DefaultValue));
            }
            catch (Exception exc)
            {
                var ProjectError = exc;
            }
            finally
            {
                if (regKey != null)
                    regKey.Close();
            }
            return returnValue;
        }

        /// <summary>
        /// Runs the licence check first. When the email is missing or the serial does not match,
        /// the form exits before any settings, hotkeys or data items are loaded. Any exception in
        /// this first block is swallowed and loading goes on to the later blocks.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            RegistryKey regKey = null;
            try
            {
                // These values are kept under HKLM\Software\EvteTo, apart from the per-user
                // options that SetRegKey and GetRegKey keep under HKCU.
                regKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE", true);
                regKey.CreateSubKey("EvteTo");
                regKey.Close();

                regKey = Registry.LocalMachine.OpenSubKey(@"Software\EvteTo", true);
                regKey.SetValue("AppName", "EvteTo");
                // When no Version is stored, the default is 0.9. That is below 1.1, so 0.9 is then
                // written back. A stored value of 1.1 or more is left as it is.
                decimal sVersion = Convert.ToDecimal(regKey.GetValue("Version", 0.9));
                if (Convert.ToDouble(sVersion) < 1.1)
                    regKey.SetValue("Version", 0.9);

                // Spaces and hyphens are removed before an ordinal comparison, so "AB-CD EF" and
                // "ABCDEF" are treated alike. On a mismatch, the stored email and serial are
                // cleared, which makes the next block prompt for both.
                if (String.CompareOrdinal(Replace(Replace(Convert.ToString(regKey.GetValue("Serial", "")), " ", ""), "-", ""), "SERIALPLACEHOLDER") != 0)
                {
                    Interaction.MsgBox("Invalid Serial");
                    regKey.SetValue("EmailAddress", "");
                    regKey.SetValue("Serial", "");
                }

                if (Convert.ToString(regKey.GetValue("EmailAddress", "")) == "")
                {
                    regKey.SetValue("EmailAddress", Interaction.InputBox("Enter Your Email Address as registered with:"));
                    regKey.SetValue("Serial", Interaction.InputBox("Enter Your Serial Number:"));
                }

                // An empty email, including one left blank or cancelled at the prompt, ends the
                // application. The finally block still closes regKey.
                if (Convert.ToString(regKey.GetValue("EmailAddress", "")) == "")
                {
                    Application.Exit();
                    return;
                }

                // The serial is checked again after the prompt. A wrong entry ends the
                // application, but it stays in the registry and is cleared on the next start by
                // the first check.
                if (String.CompareOrdinal(Replace(Replace(Convert.ToString(regKey.GetValue("Serial", "")), " ", ""), "-", ""), "SERIALPLACEHOLDER") != 0)
                {
                    Interaction.MsgBox("Invalid Serial");
                    Application.Exit();
                    return;
                }

                XMLSettings settings = new XMLSettings(Application.StartupPath + @"\SavedSettings\EvteTo.xml");
                this.Top = settings.GetSetting("Forms", "EvteTo_Top", this.Top);
                this.Left = settings.GetSetting("Forms", "EvteTo_Left", this.Left);
                // Width and height default to 719 by 564. Top and left default to the designer's
                // current position.
                this.Width = settings.GetSetting("Forms", "EvteTo_Width", 719);
                this.Height = settings.GetSetting("Forms", "EvteTo_Height", 564);
                // Negative saved values, such as those from a window closed while off-screen, are
                // replaced with fixed on-screen defaults.
                if (this.Top < 0) this.Top = 2;
                if (this.Left < 0) this.Left = 35;
                if (this.Width < 0) this.Width = 719;
                if (this.Height < 0) this.Height = 564;

                SetWideband(Convert.ToString(settings.GetSetting("Settings", "Wideband", "LM1")));
                SetWidebandComPort(Convert.ToString(settings.GetSetting("Settings", "WidebandComPort", "COM1")));
                mnuLoggingColor.Checked = Convert.ToBoolean(Interaction.IIf(Operators.ConditionalCompareObjectEqual(
                    settings.GetSetting("Settings", "LoggingColorChecked", "False"), "True", false), true, false));
                // Only the exact string "Metric" selects metric. Any other or missing value
                // selects Imperial.
                if (Operators.ConditionalCompareObjectEqual(settings.GetSetting("Settings", "MetricImperial", "Imperial"), "Metric", false))
                {
                    mnuMetric.Checked = true;
                    mnuImperial.Checked = false;
                }
                else
                {
                    mnuMetric.Checked = false;
                    mnuImperial.Checked = true;
                }

                // This is set before LoadDataItemsListView runs below, so the first list already
                // uses the metric formulas and units when they are chosen.
                m_bIsMetric = mnuMetric.Checked;

                // Each hotkey is registered with a name, STARTSTOP or one of the SHOWHIDE actions,
                // that identifies it.
                RegisterGlobalHotKey(Keys.Space, MOD_CONTROL, "STARTSTOP");
                RegisterGlobalHotKey(Keys.F1, MOD_CONTROL | MOD_SHIFT, "SHOWHIDEEVTETO");
                RegisterGlobalHotKey(Keys.F2, MOD_CONTROL | MOD_SHIFT, "SHOWHIDEGAUGES");
                RegisterGlobalHotKey(Keys.F3, MOD_CONTROL | MOD_SHIFT, "SHOWHIDEGRAPHS");
            }
            catch (Exception exc)
            {
                var ProjectError = exc;
            }
            finally
            {
                if (regKey != null)
                    regKey.Close();
            }

            // A failure here, or in loading the data items, closes the form, because logging needs
            // both the Evaluator and the list of data items.
            try
            {
                ListView1.BackgroundImage = picListViewBG.Image;
                Evaluator1 = new Evaluator();
                iInterface = frmMain.InterfaceType.FTDI;
            }
            catch (Exception exc)
            {
                System.Windows.Forms.MessageBox.Show(exc.Message);
                Close();
                return;
            }

            try
            {
                // The list is built with whatever text cboECU holds at this point, before an index
                // is selected.
                LoadDataItemsListView(cboECU.Text, m_bIsMetric);
            }
            catch (Exception exc)
            {
                System.Windows.Forms.MessageBox.Show(exc.Message);
                Close();
                return;
            }

            // Setting the index raises cboECU_SelectedIndexChanged when the index changes, and
            // that handler reloads the list for the ECU now selected.
            cboECU.SelectedIndex = 0;

            try
            {
                LoadStartUpSettings();
                // The speed timer ticks once every 1000 ms.
                TimerSpeed.Interval = 1000;
                TimerSpeed.Enabled = true;
            }
            catch (Exception exc)
            {
                System.Windows.Forms.MessageBox.Show(exc.Message);
            }
        }

        /// <summary>
        /// Sends the single command "CA" and then stamps the trouble-code box with the current
        /// 24-hour time. Any failure is logged as an error and also shown in a message box.
        /// </summary>
        private void cmdClearDTC_Click(object sender, EventArgs e)
        {
            try
            {
                SendSingleCommand("CA");
                WriteLog("Clear DTCs Ended.", LogType.Info);
                txtTroubleCodes.Text = @"Updated: " + Strings.Format(DateAndTime.Now, "HH:mm:ss") +
                    "\r\nDiagnostic Trouble Codes Cleared.\r\n";
            }
            catch (Exception exc)
            {
                WriteLog(exc.Message, frmMain.LogType.Err);
                MessageBox.Show(exc.Message);
            }
        }

        private void cmdAddGauge_Click(object sender, EventArgs e)
        {
            try
            {
                var frm = new frmAddNew();
                frm.Owner = this;
                frm.ShowDialog(this);
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
            }
        }

        private void mnuExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Restores the three logging options from HKCU. A missing value defaults to "True", so all
        /// three start checked on first run. Any other stored text, or a null from a failed read,
        /// leaves the option unchecked.
        /// </summary>
        private void LoadStartUpSettings()
        {
            if (String.CompareOrdinal(GetRegKey("LogToFile", "True"), "True") == 0)
                cmdLogToFile.Checked = true;
            else
                cmdLogToFile.Checked = false;

            if (String.CompareOrdinal(GetRegKey("LogDataToScreen", "True"), "True") == 0)
                cmdLogDataToScreen.Checked = true;
            else
                cmdLogDataToScreen.Checked = false;

            if (String.CompareOrdinal(GetRegKey("LoggerFast", "True"), "True") == 0)
                chkLoggerFast.Checked = true;
            else
                chkLoggerFast.Checked = false;
        }

        /// <summary>
        /// Flips the check mark first and then saves the new state as "True" or "False", so that
        /// LoadStartUpSettings restores it on the next start. The next two handlers follow the same
        /// pattern.
        /// </summary>
        private void cmdLogDataToScreen_Click(object sender, EventArgs e)
        {
            cmdLogDataToScreen.Checked = !cmdLogDataToScreen.Checked;
            if (cmdLogDataToScreen.Checked)
                SetRegKey("LogDataToScreen", "True");
            else
                SetRegKey("LogDataToScreen", "False");
        }

        private void cmdLogToFile_Click(object sender, EventArgs e)
        {
            cmdLogToFile.Checked = !cmdLogToFile.Checked;
            if (cmdLogToFile.Checked)
                SetRegKey("LogToFile", "True");
            else
                SetRegKey("LogToFile", "False");
        }

        private void chkLoggerFast_Click(object sender, EventArgs e)
        {
            chkLoggerFast.Checked = !chkLoggerFast.Checked;
            if (chkLoggerFast.Checked)
                SetRegKey("LoggerFast", "True");
            else
                SetRegKey("LoggerFast", "False");
        }

        private void cmdViewLogFiles_Click(object sender, EventArgs e)
        {
            Process.Start(Application.StartupPath + @"\SavedDataLogs\");
        }

        /// <summary>
        /// Opens an EFI session, sends request 3B and then 3C, and waits for a reply after each.
        /// m_intLastResponse holds the reply, which is copied before the next request overwrites
        /// it. When m_bCancelled is set during the start or during either wait, the method returns
        /// at once without ending the session or updating the trouble-code box.
        /// </summary>
        private void cmdRefreshDTC_Click(object sender, EventArgs e)
        {
            int intResponse1;
            int intResponse2;
            try
            {
                txtLog.Text = "";
                m_bCancelled = false;
                StartFTDILogger("EFI");
                if (this.m_bCancelled)
                {
                    return;
                }
                this.SendHex("3B");
                this.WaitForResponse();
                if (this.m_bCancelled)
                {
                    return;
                }
                intResponse1 = this.m_intLastResponse;
                this.SendHex("3C");
                this.WaitForResponse();
                if (this.m_bCancelled)
                {
                    return;
                }
                intResponse2 = this.m_intLastResponse;
                this.EndFTDIDataLogging("");
                this.WriteLog("Check DTCs Ended.", LogType.Info);
                this.txtTroubleCodes.Text = "Updated: " + Strings.Format(DateAndTime.Now, "HH:mm:ss") + "\r\n";
                // When both bytes are zero, one "none present" line is written. Otherwise each set
                // bit of a byte adds one line. For example, intResponse1 = 5 (bits 1 and 4) lists
                // "Oxygen Sensor" and "Intake temperature sensor".
                if (intResponse1 == 0 & intResponse2 == 0)
                {
                    TextBox obj = this.txtTroubleCodes;
                    obj.Text = obj.Text + "No Evo4 Diagnostic Trouble Codes Present.\r\n";
                }
                else
                {
                    if (intResponse1 > 0)
                    {
                        if ((intResponse1 & 1) != 0)
                        {
                            TextBox obj = this.txtTroubleCodes;
                            obj.Text += "Oxygen Sensor\r\n";
                        }
                        if ((intResponse1 & 2) != 0)
                        {
                            TextBox obj = this.txtTroubleCodes;
                            obj.Text += "Intake air flow sensor\r\n";
                        }
                        if ((intResponse1 & 4) != 0)
                        {
                            TextBox obj = this.txtTroubleCodes;
                            obj.Text += "Intake temperature sensor\r\n";
                        }
                        if ((intResponse1 & 8) != 0)
                        {
                            TextBox obj = this.txtTroubleCodes;
                            obj.Text += "Throttle position sensor\r\n";
                        }
                        if ((intResponse1 & 16) != 0)
                        {
                            TextBox obj = this.txtTroubleCodes;
                            obj.Text += "ISC motor position sensor\r\n";
                        }
                        if ((intResponse1 & 32) != 0)
                        {
                            TextBox obj = this.txtTroubleCodes;
                            obj.Text += "Engine coolant temperature sensor\r\n";
                        }
                        if ((intResponse1 & 64) != 0)
                        {
                            TextBox obj = this.txtTroubleCodes;
                            obj.Text += "Crankshaft position sensor\r\n";
                        }
                        if ((intResponse1 & 128) != 0)
                        {
                            TextBox obj = this.txtTroubleCodes;
                            obj.Text += "Camshaft position sensor\r\n";
                        }
                    }
                    // The second byte uses the same bit layout as the first, from bit value 1 up
                    // to 128, for a further eight codes.
                    if (intResponse2 > 0)
                    {
                        if ((intResponse2 & 1) != 0)
                        {
                            TextBox obj = this.txtTroubleCodes;
                            obj.Text += "Vehicle speed sensor\r\n";
                        }
                        if ((intResponse2 & 2) != 0)
                        {
                            TextBox obj = this.txtTroubleCodes;
                            obj.Text += "Barometric pressure sensor\r\n";
                        }
                        if ((intResponse2 & 4) != 0)
                        {
                            TextBox obj = this.txtTroubleCodes;
                            obj.Text += "Knock sensor\r\n";
                        }
                        if ((intResponse2 & 8) != 0)
                        {
                            TextBox obj = this.txtTroubleCodes;
                            obj.Text += "Injector circuit\r\n";
                        }
                        if ((intResponse2 & 16) != 0)
                        {
                            TextBox obj = this.txtTroubleCodes;
                            obj.Text += "Fuel pump relay\r\n";
                        }
                        if ((intResponse2 & 32) != 0)
                        {
                            TextBox obj = this.txtTroubleCodes;
                            obj.Text += "EGR sensor\r\n";
                        }
                        if ((intResponse2 & 64) != 0)
                        {
                            TextBox obj = this.txtTroubleCodes;
                            obj.Text += "Ignition coil\r\n";
                        }
                        if ((intResponse2 & 128) != 0)
                        {
                            TextBox obj = this.txtTroubleCodes;
                            obj.Text += "Ignition circuit\r\n";
                        }
                    }
                }
            }
            catch (InvalidOperationException ex)
            {
                this.WriteLog(ex.Message, frmMain.LogType.Err);
                MessageBox.Show(ex.Message, "EvteTo DataLogger");
                this.ResetStartDataLogger();
            }
            catch (Exception ex)
            {
                this.WriteLog(ex.Message, frmMain.LogType.Err);
                this.ResetStartDataLogger();
            }
        }

        /// <summary>
        /// Rebuilds the list whenever the ECU selection changes. A failure is only shown, and the
        /// form stays open.
        /// </summary>
        private void cboECU_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                LoadDataItemsListView(cboECU.Text, m_bIsMetric);
            }
            catch (Exception exc)
            {
                System.Windows.Forms.MessageBox.Show(exc.Message);
            }
        }

        /// <summary>
        /// The chart form is added to Globals.lstGraphs before it is shown.
        /// </summary>
        private void cmdRealTimeGraph_Click(object sender, EventArgs e)
        {
            var frm = new frmChart();
            Globals.lstGraphs.Add(frm);
            frm.Owner = this;
            frm.Show();
        }

        private void cmdLogNoteToFile_Click(object sender, EventArgs e)
        {
            LogNote();
        }

        /// <summary>
        /// Trims the note text. A blank note only brings up a prompt. Otherwise the note is passed
        /// to WriteLogMain with a leading comma, and the box is cleared for the next note.
        /// Exceptions are caught and discarded.
        /// </summary>
        private void LogNote()
        {
            try
            {
                if (String.CompareOrdinal(Strings.Trim(txtLogNote.Text), "") == 0)
                    MessageBox.Show("Please enter a note before logging.");
                else
                {
                    WriteLogMain("", "," + Strings.Trim(txtLogNote.Text));
                    txtLogNote.Text = "";
                }
            }
            catch(Exception exc)
            {
                var ProjectError = exc;
            }
        }

        /// <summary>
        /// Pressing Enter in the note box logs the note just as the button does.
        /// </summary>
        private void txtLogNote_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                LogNote();
        }

        /// <summary>
        /// Opens a file on the first write, while objLogFile is null. The file is named after the
        /// current time in the form year.month.day_hour.minute.second and opened in append mode.
        /// Later lines go to the same writer.
        /// </summary>
        private void WriteLineToLogFile(string sWriteLine)
        {
            if (objLogFile == null)
            {
                string logFilePath = Application.StartupPath + @"\SavedDataLogs\EvteToDataLog_" + Strings.Format(DateAndTime.Now, "yyyy.MM.dd_HH.mm.ss") + ".csv";
                objLogFile = new StreamWriter(logFilePath, true);
            }

            objLogFile.WriteLine(sWriteLine);
            // Each line is flushed as soon as it is written, so the CSV on disk holds every line
            // written so far even if the program stops before the writer is closed.
            objLogFile.Flush();
        }

        private void cmdStartPlayback_Click(object sender, EventArgs e)
        {
            PlayBackDataLog();
        }

        /// <summary>
        /// The button's caption serves as the playback state. "Start &amp;Playback" starts a
        /// replay, and any other caption requests a stop. While a replay runs, the menu and the
        /// live-logging buttons are disabled, and the three logging options are forced to screen
        /// on, file off and fast on.
        /// </summary>
        private void PlayBackDataLog()
        {
            // These locals are declared outside the try so the finally block can restore them.
            // They start false, so if the try fails before they are captured, all three options
            // end up unchecked.
            bool checkLogDataToScreen = false;
            bool checkLogToFile = false;
            bool checkLogFast = false;
            if (String.CompareOrdinal(cmdStartPlayBack.Text, "Start &Playback") == 0)
            {
                try
                {
                    cmdStartStopDataLogger.Enabled = false;
                    cmdLogNoteToFile.Enabled = false;
                    cmdRefreshDTC.Enabled = false;
                    cmdStartPlayBack.Text = "Stop &Playback";
                    Menu = null;
                    txtLog.Text = "";
                    cmdRefreshDTC.Enabled = false;
                    lbHex.Items.Clear();
                    checkLogDataToScreen = cmdLogDataToScreen.Checked;
                    checkLogToFile = cmdLogToFile.Checked;
                    checkLogFast = chkLoggerFast.Checked;
                    cmdLogDataToScreen.Checked = true;
                    cmdLogToFile.Checked = false;
                    chkLoggerFast.Checked = true;

                    OpenFileDialog fd = new OpenFileDialog();

                    fd.InitialDirectory = System.Windows.Forms.Application.StartupPath + @"\SavedDataLogs\";
                    if (DialogResult.OK == fd.ShowDialog())
                    {
                        // The chosen log is read into Globals.dsPlayback, and m_bPlayBackData
                        // tells LogDataItems to replay it rather than query the ECU.
                        Globals.dsPlayback = DataLogger.ReadDataLogFile(fd.FileName);
                        m_bPlayBackData = true;
                        m_bCancelled = false;
                        LogDataItems(false);
                    }
                }
                catch (ArgumentOutOfRangeException)
                {
                }
                catch (Exception exc)
                {
                    System.Windows.Forms.MessageBox.Show(exc.Message);
                }
                finally
                {
                    // This block also runs when the file dialog is cancelled, so the "ended" line
                    // is logged and every control and option is restored in any case.
                    WriteLog("DataFile Playback ended.", frmMain.LogType.Info);
                    cmdLogDataToScreen.Checked = checkLogDataToScreen;
                    cmdLogToFile.Checked = checkLogToFile;
                    chkLoggerFast.Checked = checkLogFast;
                    m_bPlayBackData = false;
                    cmdStartPlayBack.Text = "Start &Playback";
                    Menu = MainMenu1;
                    cmdRefreshDTC.Enabled = true;
                    cmdStartStopDataLogger.Enabled = true;
                    cmdLogNoteToFile.Enabled = true;
                }
            }
            else
            {
                //Stopping
                m_bCancelled = true;
                cmdStartPlayBack.Text = "&Playback Stopping";
            }
        }
        #endregion
    }
}
