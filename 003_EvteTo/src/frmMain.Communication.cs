/*
 * Runs serial communication with an ECU, and with a wideband sensor on a second COM port, over
 * either the Rs232 wrapper or the FTDI FTD2XX driver, picked per session through iInterface.
 * StartStopDataLogger uses the start/stop button caption as its on/off state. On start it prepares
 * the UI and then logs without the ECU, runs the FTDI logger or runs the RS232 polling loop. On
 * stop it only sets m_bCancelled, which the polling loops check between DoEvents calls. moRS232,
 * iInterface, m_bCancelled, m_bInitTimeout, m_intLastResponse and objLogFile are shared by every
 * method here, and ResetStartDataLogger restores the UI and closes every handle once a session
 * ends. SendHex writes one byte per call, and the GetResponse variants read replies and keep the
 * second byte received in m_intLastResponse.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
namespace EvteTo
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Replaces moRS232 with a new Rs232 each call, set to 8 data bits, one stop bit and no
        /// parity, taking the port from miComPort and the baud and timeout from the text boxes. A
        /// non-numeric text box makes int.Parse throw; that error and an Open failure are only
        /// shown in a message box, and the method returns normally with the port left closed.
        /// </summary>
        private void OpenComPort()
        {
            moRS232 = new Rs232();

            try
            {
                Rs232 tempRefParam = moRS232;
                tempRefParam.Port = miComPort;
                tempRefParam.BaudRate = int.Parse(txtBaudrate.Text); // 9600
                tempRefParam.DataBit = 8; // 8
                tempRefParam.StopBit = Rs232.DataStopBit.StopBit_1;
                tempRefParam.Parity = Rs232.DataParity.Parity_None;
                tempRefParam.Timeout = int.Parse(txtTimeout.Text);
                moRS232.Open();
                return;
            }
            catch (Exception se)
            {
                // SetProjectError/ClearProjectError record and then clear the exception in the
                // Visual Basic Err state; the same pair wraps every catch in this file.
                ProjectData.SetProjectError(se);
                var ex = se;
                MessageBox.Show(ex.Message, "Connection Error", MessageBoxButtons.OK);
                ProjectData.ClearProjectError();
            }
        }

        private void StartStopDataLogger()
        {
            bool bSelected = default;
            try
            {
                if (Operators.CompareString(cmdStartStopDataLogger.Text, "&Start DataLogger", false) == 0)
                {
                    CheckDependantDataItems();
                    cmdStartStopDataLogger.Text = "&Stop Datalogger";

                    if (mnuLoggingColor.Checked)
                        SetLoggingStatusColour(Color.Yellow);

                    // Removing the main menu blocks menu commands during a session;
                    // ResetStartDataLogger puts MainMenu1 back.
                    Menu = null;

                    cmdRefreshDTC.Enabled = false;

                    txtLog.Text = "";

                    m_bCancelled = false;

                    lbHex.Items.Clear();

                    if (optFTDI.Checked)
                        iInterface = InterfaceType.FTDI;
                    else
                        iInterface = InterfaceType.ComPort;

                    // Check if any Data Items have been selected to prevent errors
                    foreach (ListViewItem lvi in ListView1.Items)
                    {
                        // Items tagged "WideBandAF" do not count as ECU selections. For example,
                        // if only WideBandAF is checked, bSelected stays false and the session
                        // runs without contacting the ECU.
                        if (lvi.Checked & !Operators.ConditionalCompareObjectEqual(lvi.Tag, "WideBandAF", false))
                        {
                            bSelected = true;
                            break;
                        }
                    }
                    if (!bSelected)
                    {
                        // With no ECU item checked, the log file is still created and LogDataItems
                        // runs with true; the FTDI and RS232 loggers are not started.
                        CreateLogFile();

                        if (mnuLoggingColor.Checked)
                            SetLoggingStatusColour(Color.FromArgb(68, 204, 68));

                        LogDataItems(true);
                    }
                    else
                    {
                        if (iInterface == InterfaceType.FTDI) // ** FTDI Selected **
                        {
                            // The FTDI path opens the device for the ECU named in cboECU before
                            // the log file is created, so a failure there throws before any file
                            // exists.
                            StartFTDILogger(cboECU.Text);

                            CreateLogFile();

                            if (mnuLoggingColor.Checked)
                                SetLoggingStatusColour(Color.FromArgb(68, 204, 68));

                            LogDataItems(false);
                        }
                        else // ** Button Use RS232 **
                        {
                            // The RS232 path blocks in StartRS232Logger until cancelled, and this
                            // branch creates no log file.
                            StartRS232Logger();
                        }
                    }

                    // Runs once the chosen logging call returns. For the RS232 loop that happens
                    // only after a stop click or form close sets m_bCancelled.
                    ResetStartDataLogger();
                }
                else // ** BUTTON SAYS STOP **
                {
                    // The stop click arrives re-entrantly, through the DoEvents calls of the
                    // session still running on this same thread. It only raises the flag, and the
                    // start call lower on the stack performs the reset.
                    m_bCancelled = true;
                    cmdStartStopDataLogger.Text = "Closing DataLogger";
                }
                return;
            }
            catch (InvalidOperationException inex)
            {
                // An InvalidOperationException is also shown in a message box; every other
                // exception is only written to txtLog. Both paths reset the UI.
                ProjectData.SetProjectError(inex);
                var ex = inex;
                WriteLog(ex.Message, LogType.Err);
                MessageBox.Show(ex.Message, "EvteTo DataLogger");
                ResetStartDataLogger();
                ProjectData.ClearProjectError();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                WriteLog(ex.Message, LogType.Err);
                ResetStartDataLogger();
                ProjectData.ClearProjectError();
            }
        }

        // * Set the background colour of the Data Box and Communication notification box *
        private void SetLoggingStatusColour(Color c)
        {
            lbHex.BackColor = c;
            txtLog.BackColor = c;
        }

        private void cmdStartStopDataLogger_Click(object sender, EventArgs e)
        {
            StartStopDataLogger();
        }

        /// <summary>
        /// Runs only when logging to file is enabled. The name is built from the current time as
        /// EvteToDataLog_yyyy.MM.dd_HH.mm.ss.csv inside SavedDataLogs under the startup folder, and
        /// the file is opened in append mode. If that folder does not exist, the StreamWriter
        /// constructor throws to the caller.
        /// </summary>
        public void CreateLogFile()
        {
            if (cmdLogToFile.Checked)
            {
                string sFilePath = Application.StartupPath + @"\SavedDataLogs\EvteToDataLog_" + Strings.Format(DateAndTime.Now, "yyyy.MM.dd_HH.mm.ss") + ".csv";
                objLogFile = new StreamWriter(sFilePath, true);
                // The header from sbLogHeader is written and flushed first, so a crash later still
                // leaves a headed CSV file.
                objLogFile.WriteLine(sbLogHeader.ToString());
                objLogFile.Flush();
            }
        }

        /// <summary>
        /// Each cleanup step has its own try block, so one failing step does not skip the rest. For
        /// example, objLogFile is null when file logging was off; the NullReferenceException is
        /// swallowed and the port and FTDI handles are still closed.
        /// </summary>
        public void ResetStartDataLogger()
        {
            cmdStartStopDataLogger.Text = "&Start DataLogger";
            SetLoggingStatusColour(Color.FromName("Window"));
            Menu = MainMenu1;
            cmdRefreshDTC.Enabled = true;
            WriteLog("Datalogger Ended.", LogType.Info);
            // Pumps messages so the restored caption and colour paint before the handles are
            // closed.
            Application.DoEvents();

            try
            {
                Globals.objWideBandLog.Close();
                Globals.objWideBandLog = null;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }

            try
            {
                objLogFile.Close();
                objLogFile = null;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
            try
            {
                if ((moRS232 != null))
                {
                    if (moRS232.IsOpen)
                        moRS232.Close();
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
            try
            {
                // ** FTDI **
                FTDI_FTD2XX.FT_Status = FTDI_FTD2XX.FT_Close(FTDI_FTD2XX.FT_Handle);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Converts the hex text to a number and sends the matching single character. For example,
        /// "1F" becomes 31 and goes out as one character. Text that is not valid hex makes HexToDec
        /// return 0, so Chr(0) is sent.
        /// </summary>
        public void SendHex(string sHexString)
        {
            int iBytesWritten = default;
            if (iInterface == InterfaceType.FTDI) // ** FTDI Driver USB **
            {
                int iHandle = FTDI_FTD2XX.FT_Handle;
                string hexVal = StringType.FromChar(Strings.Chr(HexToDec(sHexString)));
                // Exactly one character is written; any non-OK FTDI status throws and leaves the
                // decision to the caller.
                FTDI_FTD2XX.FT_Status = FTDI_FTD2XX.FT_Write_String(iHandle, ref hexVal, 1, ref iBytesWritten);
                if (FTDI_FTD2XX.FT_Status != FTDI_FTD2XX.FT_OK)
                    throw new ApplicationException("Write command error. FT_Status = " + FTDI_FTD2XX.FT_Status.ToString());
            }
            else // ** COMPORT INTERFACE
            {
                moRS232.Write(StringType.FromChar(Strings.Chr(HexToDec(sHexString))));
            }
        }
        // Manually modified button function to send a single command to the ECU
        public void SendSingleCommand(string sHexString)
        {
            // Run unscheduled data gathering command during external Datalogging session
            if (Operators.CompareString(cmdStartStopDataLogger.Text, "&Start DataLogger", false) != 0)
            {
                // While a session is running, the command is not sent from here. It is placed in
                // txtRequest with txtResponse cleared and continuous mode turned off, and the
                // method returns.
                chkCont.Checked = false;
                txtRequest.Text = sHexString;
                txtResponse.Text = "";
                return;
            }

            // ** Start datalogging for external data requests **
            m_bCancelled = false;
            txtLog.Text = "";
            // With no session running, this performs a full exchange: open the FTDI device for
            // "EFI", send one byte, read two bytes and close the logging session.
            StartFTDILogger("EFI");
            SendHex(sHexString);
            WaitForResponse();
            EndFTDIDataLogging("");
        }
        /// <summary>
        /// Does nothing when no log file is open. Each row is counter, date, time, notes and entry.
        /// With the default sNotes of "," the notes column is empty; for example, the first row
        /// looks like "1,yyyy-MM-dd,HH:mm:ss.fffff,,entry". lCounter is never reset here.
        /// </summary>
        public void WriteLogMain(string sLogEntry, string sNotes = ",")
        {
            if (objLogFile is null)
                return;
            lCounter += 1L;
            objLogFile.WriteLine(StringType.FromLong(lCounter) + "," + Strings.Format(DateAndTime.Now, "yyyy-MM-dd") + "," + Strings.Format(DateAndTime.Now, "HH:mm:ss.fffff") + "," + sNotes + sLogEntry);
            objLogFile.Flush();
        }
        public void WriteLog(string sLogEntry, LogType lType = LogType.Info)
        {
            // Debug entries are dropped without being shown. Info, Request, Response and Err get a
            // prefix, and any other LogType value is appended with no prefix.
            switch (lType)
            {
                case LogType.Info:
                    {
                        sLogEntry = "Info: " + sLogEntry;
                        break;
                    }

                case LogType.Request:
                    {
                        sLogEntry = "Request: " + sLogEntry;
                        break;
                    }

                case LogType.Response:
                    {
                        sLogEntry = "Response: " + sLogEntry;
                        break;
                    }

                case LogType.Err:
                    {
                        sLogEntry = "Error: " + sLogEntry;
                        break;
                    }

                case LogType.Debug:
                    {
                        return;
                    }
            }
            txtLog.Text = txtLog.Text + sLogEntry + "\r\n";
            // Pumping messages here repaints txtLog, and it also lets a stop click or form close
            // run in the middle of the calling loop.
            Application.DoEvents();
        }
        /// <summary>
        /// Holds the line in the break state for about 1800 ms using TimerWait on whichever
        /// interface is active, then releases it and sets m_ByteRecvCount to zero. sHexString
        /// appears only in the log text.
        /// </summary>
        private void SendInitAt5Baud(string sHexString)
        {
            WriteLog("Initialising At 5 baud 0x" + sHexString + "...", LogType.Info);
            TimerWait(1L);
            if (iInterface == InterfaceType.FTDI)
            {
                // ** FTDI Driver **
                FTDI_FTD2XX.FT_SetBreakOn(FTDI_FTD2XX.FT_Handle);
                TimerWait(1800L);
                FTDI_FTD2XX.FT_SetBreakOff(FTDI_FTD2XX.FT_Handle);
            }
            else
            {
                // ** COM Interface
                moRS232.SetBreak();
                TimerWait(1800L);
                moRS232.ClearBreak();
            }
            m_ByteRecvCount = 0;
            WriteLog("Initialisation Complete...", LogType.Info);
        }
        /// <summary>
        /// Opens the COM port if needed and purges both buffers. It calls DisableEvents and then
        /// polls synchronously, reading 4 bytes per pass until m_bCancelled is set.
        /// </summary>
        private void StartRS232Logger()
        {
            if (moRS232 is null || !moRS232.IsOpen)
                OpenComPort();
            moRS232.PurgeBuffer(Rs232.PurgeBuffers.RXClear | Rs232.PurgeBuffers.TxClear);
            m_bCancelled = false;
            moRS232.DisableEvents();
            iInterface = InterfaceType.ComPort;
            while (!m_bCancelled) // ** If cancelled the logging loop will exit
            {
                Application.DoEvents();
                // Errors inside GetResponseB set m_bInitTimeout rather than m_bCancelled, so the
                // loop keeps polling after a failed read.
                GetResponseB(4);
            }
            WriteLog("DataLogging Ended", LogType.Info);
            // Restores the caption before returning to StartStopDataLogger, which then runs
            // ResetStartDataLogger.
            cmdStartStopDataLogger.Text = "&Start DataLogger";
        }
        // Slight delay for reads / writes to the ecu.
        public void WaitForResponse()
        {
            // Reads exactly two bytes through GetResponse, which always uses the FTDI driver,
            // whatever iInterface is.
            GetResponse(2);
        }
        /// <summary>
        /// Walks the string from right to left, multiplying the place value by 16 at each step. For
        /// example, "1F" gives 15*1 + 1*16 = 31. Lower case is accepted through UCase, an empty
        /// string returns 0, and any other character, such as the G in "1G", returns 0 at once.
        /// </summary>
        public int HexToDec(string sHex)
        {
            int multiplier = 1, hexVal, answer = 0;
            for (int i = Strings.Len(sHex); i >= 1; i += -1)
            {
                string ch = Strings.UCase(Strings.Mid(sHex, i, 1));
                if (Operators.CompareString(ch, "A", false) == 0)
                    hexVal = 10;
                else if (Operators.CompareString(ch, "B", false) == 0)
                    hexVal = 11;
                else if (Operators.CompareString(ch, "C", false) == 0)
                    hexVal = 12;
                else if (Operators.CompareString(ch, "D", false) == 0)
                    hexVal = 13;
                else if (Operators.CompareString(ch, "E", false) == 0)
                    hexVal = 14;
                else if (Operators.CompareString(ch, "F", false) == 0)
                    hexVal = 15;
                else if (Strings.Asc(Strings.Mid(sHex, i, 1)) >= '0' & Strings.Asc(Strings.Mid(sHex, i, 1)) < ':')
                    hexVal = IntegerType.FromString(Strings.Mid(sHex, i, 1));
                else
                {
                    return 0;
                }
                hexVal = hexVal * multiplier;
                answer = answer + hexVal;
                multiplier = multiplier * 16;
            }
            return answer;
        }
        public void Sleep(int milliseconds)
        {
            System.Threading.Thread.Sleep(milliseconds);
        }
        /// <summary>
        /// Busy-waits using the Windows performance counter. The counter frequency is looked up on
        /// the first call and kept in m_liPerfFreq. If a counter call fails, a message box is shown
        /// and the wait ends early or is skipped.
        /// </summary>
        public void TimerWait(long milliseconds)
        {
            bool blnRetVal;
            if (m_liPerfFreq == 0L)
            {
                blnRetVal = QueryPerformanceFrequency(ref m_liPerfFreq);
                if (!blnRetVal)
                {
                    MessageBox.Show("TimerWait failed on call to QueryPerformanceFrequency");
                    return;
                }
            }

            // ***
            // *** Get the # of ticks
            // ***
            long endTimer = default, i64Ticks, startTimer = default;
            // Multiplying before dividing keeps precision for short waits. For example, at a
            // frequency of 10,000,000 ticks per second, 1800 ms becomes 18,000,000,000 / 1000 =
            // 18,000,000 ticks.
            long lngTicksToWait = m_liPerfFreq * milliseconds;
            lngTicksToWait = (long)Math.Round(lngTicksToWait / (double)1000);
            blnRetVal = QueryPerformanceCounter(ref startTimer);
            if (!blnRetVal)
                MessageBox.Show("TimerWait failed on call to QueryPerformanceCounter");
            else
            {
                i64Ticks = 0L;
                while (i64Ticks < lngTicksToWait)
                {
                    // The thread sleeps 1 ms at a time while 5 or more ticks remain, then spins
                    // for the last few ticks so the wait does not overshoot by a whole sleep
                    // slice.
                    if (lngTicksToWait - i64Ticks < 5)
                    {
                               // just kill some time.
                    }
                    else
                    {
                        // Don't want to take up 100% of CPU time nor do we want to
                        // fail to receive messages.. so Sleep
                        System.Threading.Thread.Sleep(1);
                    }

                    blnRetVal = QueryPerformanceCounter(ref endTimer);
                    if (blnRetVal == false)
                    {
                        MessageBox.Show("TimerWait failed on call to QueryPerformanceCounter");
                        break;
                    }
                    else
                    {
                        i64Ticks = endTimer - startTimer;
                    }
                }
            }
        }
        /// <summary>
        /// A call with -1 (the default) restarts the clock and returns false. Any other value
        /// returns true once DateDiff in seconds since the last reset is greater than iSeconds.
        /// </summary>
        public bool IsTimeout(int iSeconds = -1)
        {
            bool _IsTimeout = default;
            if (iSeconds == -1) // reset
                m_StartTime = DateTime.Now;
            else if (DateAndTime.DateDiff(DateInterval.Second, m_StartTime, DateTime.Now, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1) > iSeconds)
                _IsTimeout = true;
            else
            {
                _IsTimeout = false;
            }
            return _IsTimeout;
        }
        private void Form1_Closing(object sender, CancelEventArgs e)
        {
            try
            {
                // Cancels any running loop and pumps messages so it can see the flag before the
                // port is closed under it.
                m_bCancelled = true;
                Application.DoEvents();
                if (moRS232 != null)
                {
                    moRS232.DisableEvents();
                    if (moRS232.IsOpen)
                        moRS232.Close();
                }

                // Saves window position and size, the menu options, the wideband choice and each
                // data item's checked state to SavedSettings\EvteTo.xml under the startup folder.
                XMLSettings settings = new XMLSettings(Application.StartupPath + @"\SavedSettings\EvteTo.xml");
                settings.SaveSetting("Forms", "EvteTo_Top", Top);
                settings.SaveSetting("Forms", "EvteTo_Left", Left);
                settings.SaveSetting("Forms", "EvteTo_Width", Width);
                settings.SaveSetting("Forms", "EvteTo_Height", Height);
                settings.SaveSetting("Settings", "LoggingColorChecked", mnuLoggingColor.Checked.ToString());
                settings.SaveSetting("Settings", "Wideband", GetWideband());
                settings.SaveSetting("Settings", "WidebandComPort", GetWidebandComPort());
                if (mnuMetric.Checked)
                    settings.SaveSetting("Settings", "MetricImperial", "Metric");
                else
                {
                    settings.SaveSetting("Settings", "MetricImperial", "Imperial");
                }

                // Keys are the ECU name, an underscore and the item Tag, so each ECU keeps its own
                // selections. An exception from any save ends the rest of the saving without a
                // message.
                foreach (ListViewItem lvi in ListView1.Items)
                {
                    if (lvi.Checked)
                        settings.SaveSetting("DataItems", cboECU.Text + "_" + lvi.Tag, "Y");
                    else
                    {
                        settings.SaveSetting("DataItems", cboECU.Text + "_" + lvi.Tag, "N");
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }
        /// <summary>
        /// Pulses DTR low and then high on the FTDI device. Only the status of the second call is
        /// kept, and the method always returns null.
        /// </summary>
        public object ToggleDTRLine()
        {
            FTDI_FTD2XX.FT_Status = FTDI_FTD2XX.FT_ClrDtr(FTDI_FTD2XX.FT_Handle);
            FTDI_FTD2XX.FT_Status = FTDI_FTD2XX.FT_SetDtr(FTDI_FTD2XX.FT_Handle);
            return null;
        }
        /// <summary>
        /// Waits with an event instead of busy polling. Each pass re-arms FTDI notification on a
        /// Win32 event, waits at most 10 ms and pumps messages, and it throws when the session is
        /// cancelled. After that it reads exactly BytesToRead bytes, and a short read throws.
        /// </summary>
        private void GetResponseBB(int BytesToRead)
        {
            int iBytesReceived = default;
            byte[] bytBuffer = new byte[256];
            string sEventName = "";
            int iEventHandle = FTDI_FTD2XX.CreateEvent(0, 0, 0, ref sEventName);
            int iEventMask = 1;

            FTDI_FTD2XX.FT_Status = FTDI_FTD2XX.FT_GetQueueStatus(FTDI_FTD2XX.FT_Handle, ref FTDI_FTD2XX.FT_RxQ_Bytes);
            if (FTDI_FTD2XX.FT_Status != FTDI_FTD2XX.FT_OK)
                throw new ApplicationException("FTDI bytes waiting to be read Error - " + StringType.FromInteger(FTDI_FTD2XX.FT_Status));

            // ** Wait until enough bytes are queued **
            while (FTDI_FTD2XX.FT_RxQ_Bytes < BytesToRead)
            {
                FTDI_FTD2XX.FT_Status = FTDI_FTD2XX.FT_SetEventNotification(FTDI_FTD2XX.FT_Handle, iEventMask, iEventHandle);
                FTDI_FTD2XX.WaitForSingleObject(iEventHandle, 10);
                Application.DoEvents();
                if (m_bCancelled)
                    throw new ApplicationException("FTDI Read Timeout");
                FTDI_FTD2XX.FT_Status = FTDI_FTD2XX.FT_GetQueueStatus(FTDI_FTD2XX.FT_Handle, ref FTDI_FTD2XX.FT_RxQ_Bytes);
                if (FTDI_FTD2XX.FT_Status != FTDI_FTD2XX.FT_OK)
                    throw new ApplicationException("FTDI bytes waiting to be read Error - " + StringType.FromInteger(FTDI_FTD2XX.FT_Status));
            }

            FTDI_FTD2XX.FT_Status = FTDI_FTD2XX.FT_Read_Bytes(FTDI_FTD2XX.FT_Handle, ref bytBuffer[0], BytesToRead, ref iBytesReceived);
            if (FTDI_FTD2XX.FT_Status != FTDI_FTD2XX.FT_OK)
                throw new ApplicationException("FTDI Read Error");
            if (iBytesReceived != BytesToRead)
                throw new ApplicationException("FTDI Read Timeout");

            try
            {
                // Only the second byte is used. If fewer than two bytes arrive, m_intLastResponse
                // keeps its previous value.
                for (int i = 0; i <= iBytesReceived - 1; i++)
                {
                    if (i == 1)
                        m_intLastResponse = Convert.ToInt32(bytBuffer[i]);
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                WriteLog("LastResponse Error iBytesReceived: " + StringType.FromInteger(iBytesReceived), LogType.Err);
                m_bCancelled = true;
                ProjectData.ClearProjectError();
            }
        }
        /// <summary>
        /// Performs one blocking FTDI read of BytesToRead bytes, limited by the driver timeout.
        /// During an active session, errors throw. Once the session is cancelled, they only set
        /// flags, and a short read also sets m_bInitTimeout.
        /// </summary>
        private void GetResponse(int BytesToRead)
        {
            int iBytesReceived = default;
            byte[] bytBuffer = new byte[256];
            FTDI_FTD2XX.FT_Status = FTDI_FTD2XX.FT_Read_Bytes(FTDI_FTD2XX.FT_Handle, ref bytBuffer[0], BytesToRead, ref iBytesReceived);
            if (FTDI_FTD2XX.FT_Status != FTDI_FTD2XX.FT_OK)
            {
                if (!m_bCancelled)
                    throw new ApplicationException("FTDI Read Error");
                m_bCancelled = true;
            }
            else if (iBytesReceived != BytesToRead)
            {
                if (!m_bCancelled)
                    throw new ApplicationException("FTDI Read Timeout");
                m_bCancelled = true;
                m_bInitTimeout = true;
            }
            else
            {
                for (int i = 0; i <= iBytesReceived - 1; i++)
                {
                    // m_sLastResponse ends up holding the last byte in two-digit hex. For example,
                    // bytes 0x12 and 0xAB give "AB" and set m_intLastResponse to 171.
                    m_sLastResponse = bytBuffer[i].ToString("X2");
                    if (i == 1)
                        m_intLastResponse = Convert.ToInt32(bytBuffer[i]);
                }
            }
        }
        /// <summary>
        /// Reads one reply for the polling loop. For FTDI it spins, pumping messages, until the
        /// queue holds BytesToRead bytes or m_bCancelled or m_bInitTimeout is set. For the COM port
        /// it reads BytesToRead bytes and takes the InputStream buffer.
        /// </summary>
        private void GetResponseB(int BytesToRead)
        {
            WriteLog("GetResponse Start", LogType.Debug);
            byte[] bytBuffer;
            int iBytesReceived = default;
            try
            {
                if (iInterface == InterfaceType.FTDI)
                {
                    FTDI_FTD2XX.FT_RxQ_Bytes = 0;
                    IsTimeout(-1);
                    do
                    {
                        Application.DoEvents();
                        WriteLog("Response Get QueueStatus", LogType.Debug);
                        FTDI_FTD2XX.FT_Status = FTDI_FTD2XX.FT_GetQueueStatus(FTDI_FTD2XX.FT_Handle, ref FTDI_FTD2XX.FT_RxQ_Bytes);
                        WriteLog("Response End QueueStatus RxBytes: " + StringType.FromInteger(FTDI_FTD2XX.FT_RxQ_Bytes), LogType.Debug);
                        if (FTDI_FTD2XX.FT_Status != FTDI_FTD2XX.FT_OK)
                            throw new ApplicationException("FTDI Read Error");
                        WriteLog("Response End QueueStatus End StatusOK", LogType.Debug);
                        if (FTDI_FTD2XX.FT_RxQ_Bytes >= BytesToRead)
                            WriteLog("Response Enough Bytes found - " + StringType.FromInteger(FTDI_FTD2XX.FT_RxQ_Bytes), LogType.Debug);
                    }
                    while (!(FTDI_FTD2XX.FT_RxQ_Bytes >= BytesToRead | m_bCancelled | m_bInitTimeout));

                    // A cancelled or timed-out poll counts one more timeout in m_bTimeoutCount and
                    // zeroes the last response. This method never clears m_bInitTimeout, so later
                    // FTDI calls leave the polling loop at once while it stays set.
                    if (m_bCancelled | m_bInitTimeout)
                    {
                        m_bTimeoutCount += 1;
                        m_intLastResponse = 0;
                        return;
                    }

                    // Everything queued is read, not just the amount requested. For example, 6
                    // queued bytes with BytesToRead 4 reads all 6, and byte index 1 is still the
                    // one kept.
                    bytBuffer = new byte[FTDI_FTD2XX.FT_RxQ_Bytes];
                    FTDI_FTD2XX.FT_Status = FTDI_FTD2XX.FT_Read_Bytes(FTDI_FTD2XX.FT_Handle, ref bytBuffer[0], bytBuffer.Length, ref iBytesReceived);
                    if (FTDI_FTD2XX.FT_Status != FTDI_FTD2XX.FT_OK)
                        throw new ApplicationException("FTDI FT_Read_Bytes Error - " + StringType.FromInteger(FTDI_FTD2XX.FT_Status));
                }
                else
                {
                    // ** COMPORT INTERFACE
                    moRS232.Read(BytesToRead);
                    bytBuffer = moRS232.InputStream;
                    iBytesReceived = bytBuffer.Length;
                }

                for (int i = 0; i <= iBytesReceived - 1; i++)
                {
                    if (i == 1)
                    {
                        m_intLastResponse = Convert.ToInt32(bytBuffer[i]);
                        // A reply with at least two bytes counts as success and clears the run of
                        // timeouts.
                        m_bTimeoutCount = 0;
                    }
                }
                WriteLog("Response End", LogType.Debug);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                // Failures are logged as Info, not Err, and set m_bInitTimeout instead of stopping
                // the session.
                WriteLog(ex.Message, LogType.Info);
                m_bInitTimeout = true;
                ProjectData.ClearProjectError();
            }
        }
        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void optCom1_CheckedChanged(object sender, EventArgs e)
        {
            // Any sender other than optCom1 selects port 2.
            if (sender == optCom1)
                miComPort = 1;
            else
            {
                miComPort = 2;
            }
        }
        /// <summary>
        /// Reuses moRS232, the field the ECU logger also uses. It returns true when the port had to
        /// be opened, either because it was closed or because it was open at another baud rate, and
        /// false when it was already open at iBaudRate.
        /// </summary>
        public bool WideBandComPortOpen(int iBaudRate)
        {
            if (moRS232 is null || !moRS232.IsOpen)
            {
                OpenWideBandComPort(iBaudRate);
                return true;
            }
            else if (moRS232.BaudRate != iBaudRate)
            {
                moRS232.Close();
                OpenWideBandComPort(iBaudRate);
                return true;
            }
            else
            {
                return false;
            }
        }
        private void OpenWideBandComPort(int iBaudRate)
        {
            moRS232 = new Rs232();

            Rs232 tempRefParam = moRS232;
            // The first checked wdCom option from 1 to 9 sets the port; if none is checked, Port
            // keeps whatever value the new Rs232 starts with.
            if (wdCom1.Checked)
                tempRefParam.Port = 1;
            else if (wdCom2.Checked)
                tempRefParam.Port = 2;
            else if (wdCom3.Checked)
                tempRefParam.Port = 3;
            else if (wdCom4.Checked)
                tempRefParam.Port = 4;
            else if (wdCom5.Checked)
                tempRefParam.Port = 5;
            else if (wdCom6.Checked)
                tempRefParam.Port = 6;
            else if (wdCom7.Checked)
                tempRefParam.Port = 7;
            else if (wdCom8.Checked)
                tempRefParam.Port = 8;
            else if (wdCom9.Checked)
                tempRefParam.Port = 9;
            tempRefParam.BaudRate = iBaudRate;
            tempRefParam.DataBit = 8;
            tempRefParam.StopBit = Rs232.DataStopBit.StopBit_1;
            tempRefParam.Parity = Rs232.DataParity.Parity_None;
            tempRefParam.Timeout = int.Parse(txtTimeout.Text);
            moRS232.Open();
            // Clears the input buffer on open so bytes left over from before the open are dropped.
            moRS232.ClearInputBuffer();
        }
        private void moRS232_CommEvent(Rs232 source, Rs232.EventMasks Mask)
        {
            // Asserts that the event is delivered on the UI thread, because it updates form state
            // without Invoke.
            Debug.Assert(!InvokeRequired);
            // Each received chunk is appended to m_bytWideBandInput, which grows until other code
            // consumes it.
            if ((Mask & Rs232.EventMasks.RXData) > 0)
                m_bytWideBandInput = Globals.ConcatBytes(m_bytWideBandInput, moRS232.InputStream);
        }
        private void lbHex_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking the hex list clears it.
            lbHex.Items.Clear();
        }
    }
}
