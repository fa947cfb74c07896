using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace EvteTo
{
	public partial class frmDataLogger : Form
	{
		private void OpenComPort()
		{
			moRS232 = new Rs232();
			try {
				// DEFAULT COMPORT
				moRS232.Port = miComPort;

				// BAUD RATE
				moRS232.BaudRate = int.Parse(txtBaudrate.Text);

				// DATA BIT
				moRS232.DataBit = 8;

				// STOP BIT
				moRS232.StopBit = Rs232.DataStopBit.StopBit_1;

				// PARITY
				moRS232.Parity = Rs232.DataParity.Parity_None;

				// TIMEOUT
				moRS232.Timeout = int.Parse(txtTimeout.Text);

				moRS232.Open();
			} catch (Exception ex) {
				MessageBox.Show(ex.Message, "Connection Error", MessageBoxButtons.OK);
			}
		}

		private void StartStopDataLogger()
		{
			try {
				

				// The button caption doubles as the logger state, so the "&Start DataLogger" text
				// has to match exactly the text that ResetStartDataLogger sets.
				if (StringType.StrCmp(cmdStartStopDataLogger.Text, "&Start DataLogger", false) == 0) {
				    cmdStartStopDataLogger.Text = "&Stop Datalogger";
				    if (mnuLoggingColor.Checked)
				        SetLoggingStatusColour(Color.Yellow);

					// DISABLE MENU
					this.Menu = null;
					cmdRefreshDTC.Enabled = false;
					txtLog.Text = "";

					m_bCancelled = false;
					lbHex.Items.Clear();

					// INTERFACE
					if (optFTDI.Checked)
						iInterface = frmDataLogger.InterfaceType.FTDI;

					// Check To See If The Logging Should Use Wideband Logging
					bool bWide = false;
					foreach (ListViewItem lvItem in ListView1.Items) {
						if (lvItem.Checked & ObjectType.ObjTst(lvItem.Tag, "WideBandAF", false) != 0) {
							bWide = true;
							break;
						}
					}

					// Without a checked WideBandAF item, logging needs no serial port. With one,
					// FTDI mode opens the device first, and any other mode runs the RS232 loop,
					// which blocks until cancelled.
					if (bWide == false) {
						CreateLogFile();
					    if (mnuLoggingColor.Checked)
					        SetLoggingStatusColour(Color.FromArgb(68, 204, 68));
						LogDataItems(true);
					} else {
						if (iInterface == frmDataLogger.InterfaceType.FTDI) {
							StartFTDILogger(cboECU.Text);
							// The FTDI device is started before the log file is created, so a
							// failed start throws before any empty file is left behind.
							CreateLogFile();
						    if (mnuLoggingColor.Checked)
						        SetLoggingStatusColour(Color.FromArgb(68, 204, 68));
							LogDataItems(false);
						} else {
							StartRS232Logger();
						}
					}

					// This runs only after the logging call returns, which means after the session
					// has ended, and it restores the UI and closes the file.
					ResetStartDataLogger();
				} else {
					// Stopping only sets the flag. The running loop sees it on its next DoEvents
					// pass and then resets the UI itself.
					m_bCancelled = true;
					cmdStartStopDataLogger.Text = "Closing DataLogger";
				}
			} catch (InvalidOperationException exc) {
				WriteLog(exc.Message, frmDataLogger.LogType.Err);
				MessageBox.Show(exc.Message, "EvteTo DataLogger");

				ResetStartDataLogger();
			} catch (Exception ex) {
				WriteLog(ex.Message, frmDataLogger.LogType.Err);
				// WE HANDLE THE FTDI LISTENER EXIT HERE
				
				ResetStartDataLogger();
			}
			
		}

		private void SetLoggingStatusColour(Color c)
		{
			lbHex.BackColor = c;
			txtLog.BackColor = c;
		}

		private void cmdStartStopDataLogger_Click(object sender, EventArgs e)
		{
			StartStopDataLogger();
		}


		// Create Log File
		public void CreateLogFile()
		{
			if (cmdLogToFile.Checked) {
				// SETUP FILE
				string sLogFile = Application.StartupPath + "\\SavedDataLogs\\EvteToDataLog_" + Strings.Format(DateAndTime.Now, "yyyy.MM.dd_HH.mm.ss") + ".csv";

				// TEST AND CREATE
				objLogFile = new StreamWriter(sLogFile, true);

				objLogFile.WriteLine(sbLogHeader.ToString());
				objLogFile.Flush();
			}
		}

		public void ResetStartDataLogger()
		{
			cmdStartStopDataLogger.Text = "&Start DataLogger";
		    SetLoggingStatusColour(Color.FromName("Window"));
			this.Menu = MainMenu1;
			cmdRefreshDTC.Enabled = true;

			WriteLog("Datalogger Ended.", frmDataLogger.LogType.Info);
			Application.DoEvents();

			// CLOSE LOG FILE
			try {
				// The close is wrapped because objLogFile may be null when logging to file was
				// off.
				objLogFile.Close();
				objLogFile = null;
			} catch (Exception) {
			}

			// CLOSE FTDI COMPORT
			// Needed to release the serial port on close i.e. allow serial port to be dynamically reopened (COM5)
			try {
				FTDI_FTD2XX.FT_Status = FTDI_FTD2XX.FT_Close(FTDI_FTD2XX.FT_Handle);
			} catch (Exception) {
			}
		}

		public void SendHex(string sHexString)
		{
			int iBytesWritten = 0;
			// NEEDED FOR FT_WRITE BUT NOT CURRENTLY USED
			if (iInterface == frmDataLogger.InterfaceType.FTDI) {
				string vWrite = StringType.FromChar(Strings.Chr(HexToDec(sHexString)));
				FTDI_FTD2XX.FT_Status = FTDI_FTD2XX.FT_Write_String(FTDI_FTD2XX.FT_Handle, ref vWrite, 1, ref iBytesWritten);

				if (FTDI_FTD2XX.FT_Status != FTDI_FTD2XX.FT_OK)
					throw new ApplicationException("Write command error. FT_Status = " + FTDI_FTD2XX.FT_Status.ToString());
			} else {
				// COMPORT
				moRS232.Write(StringType.FromChar(Strings.Chr(HexToDec(sHexString))));
			}
		}

		public void SendSingleCommand(string sHexString)
		{
			// While a logging session is running, the command is only placed in txtRequest for the
			// logging loop to send, so the port is not opened a second time.
			if (StringType.StrCmp(cmdStartStopDataLogger.Text, "&Start DataLogger", false) != 0) {
				// KEEP CURRENT DATALOGGING JIC :-)
				chkCont.Checked = false;
				txtRequest.Text = sHexString;
				txtResponse.Text = "";
			} else {
				// SEND OUTPUT TEST
				m_bCancelled = false;
				txtLog.Text = "";
				StartFTDILogger("EFI");
				SendHex(sHexString);

				WaitForResponse();
				
				EndFTDIDataLogging("");
			}
		}

		// Log DataItems
		public void WriteLogMain(string sLogEntry, string sNotes = ",")
		{
			if (objLogFile == null) {
				return;
			}

			// The counter is checked, so overflow throws instead of wrapping to negative row
			// numbers.
			lCounter = checked(lCounter + 1L);
			// sNotes defaults to a comma so that the time column and the entry stay separate
			// fields in the CSV row.
			objLogFile.WriteLine(StringType.FromLong(lCounter) + "," + Strings.Format(DateAndTime.Now, "yyyy-MM-dd") + "," + Strings.Format(DateAndTime.Now, "HH:mm:ss.fffff") + sNotes + sLogEntry);
			objLogFile.Flush();
		}

		// Log
		public void WriteLog(string sLogEntry, frmDataLogger.LogType lType = frmDataLogger.LogType.Info)
		{
			switch (lType) {
			
				case frmDataLogger.LogType.Info:
					sLogEntry = "Info: " + sLogEntry;
					break;
				case frmDataLogger.LogType.Request:
					sLogEntry = "Request: " + sLogEntry;
					break;
				case frmDataLogger.LogType.Response:
					sLogEntry = "Response: " + sLogEntry;
					break;
				case frmDataLogger.LogType.Err:
					sLogEntry = "Error: " + sLogEntry;
					break;
				// Debug entries are dropped without being shown.
				case frmDataLogger.LogType.Debug:
					return;
			}

			txtLog.Text += sLogEntry + "\r\n";
			// DoEvents keeps the form repainting and lets the stop button be clicked during long
			// blocking loops.
			Application.DoEvents();
		}

		private void SendInitAt5Baud(string sHexString)
		{
			WriteLog("Initialising At 5 baud 0x" + sHexString + "...", frmDataLogger.LogType.Info);
			TimerWait(1L);

			if (iInterface == frmDataLogger.InterfaceType.FTDI) {
				FTDI_FTD2XX.FT_SetBreakOn(FTDI_FTD2XX.FT_Handle);
				// The line is held in break for 1800 ms between break on and break off, and
				// TimerWait is used because Thread.Sleep alone is not precise enough for this
				// timing.
				TimerWait(1800L);
				FTDI_FTD2XX.FT_SetBreakOff(FTDI_FTD2XX.FT_Handle);
			} else {
				moRS232.SetBreak();
				TimerWait(1800L);
				moRS232.ClearBreak();
			}
			// The receive count is reset after the break so that bytes counted before
			// initialisation are not carried into the session.
			m_ByteRecvCount = 0;

			WriteLog("Initialisation Complete...", frmDataLogger.LogType.Info);
		}

		private void StartRS232Logger()
		{
			if (moRS232 == null || !moRS232.IsOpen)
				OpenComPort();

			// PURGE BUFFERS
			moRS232.PurgeBuffer(Rs232.PurgeBuffers.RXClear | Rs232.PurgeBuffers.TxClear);

			m_bCancelled = false;

			// TURN OFF COM EVENT THREAD, LOOP LISTENER
			moRS232.DisableEvents();
			iInterface = frmDataLogger.InterfaceType.ComPort;
			
		    while (!m_bCancelled) {
		        Application.DoEvents();
		        GetResponseB(4);
		    }
			WriteLog("DataLogging Ended", frmDataLogger.LogType.Info);
			cmdStartStopDataLogger.Text = "&Start DataLogger";
			
		}

		// /* DATALOGGER */
		public void WaitForResponse()
		{
			GetResponse(2);
		}

		// CONVERT HEX STRING TO NUMERIC
		public int HexToDec(string sHex)
		{
			// Digits are read from the rightmost end with a place value that grows by 16 each
			// step, so "1A" gives 10*1 + 1*16 = 26.
			int v = 1;
			int uValue;
			int sum = 0;
			for (int i = Strings.Len(sHex); i >= 1; i += -1) {
				string uSelection = Strings.UCase(Strings.Mid(sHex, i, 1));
				if (StringType.StrCmp(uSelection, "A", false) == 0) {
					uValue = 10;
				} else if (StringType.StrCmp(uSelection, "B", false) == 0) {
					uValue = 11;
				} else if (StringType.StrCmp(uSelection, "C", false) == 0) {
					uValue = 12;
				} else if (StringType.StrCmp(uSelection, "D", false) == 0) {
					uValue = 13;
				} else if (StringType.StrCmp(uSelection, "E", false) == 0) {
					uValue = 14;
				} else if (StringType.StrCmp(uSelection, "F", false) == 0) {
					uValue = 15;
				} else {
					if (Strings.Asc(Strings.Mid(sHex, i, 1)) > 47 & Strings.Asc(Strings.Mid(sHex, i, 1)) < 58) {
						uValue = IntegerType.FromString(Strings.Mid(sHex, i, 1));
					} else {
						// Any character outside 0-9 and A-F makes the whole result 0, so "G1" and
						// "" both return 0 and SendHex then writes a zero byte.
						return 0;
					}
				}
				// The checked arithmetic throws OverflowException once the place value passes the
				// int range, which happens after eight hex digits.
				uValue = checked(uValue * v);
				sum = checked(sum + uValue);
				v = checked(v * 16);
			}
			return sum;
		}

		public void Sleep(int milliseconds)
		{
			System.Threading.Thread.Sleep(milliseconds);
		}

		public void TimerWait(long milliseconds)
		{
			bool pcErr = default;
			
			// The Starting Performance Count Value
			long liPerfStart = default;

			// The Current Performance Count Value
			long liPerfEnd = default;
			long liPerfAct = default;
			
			// The Millisecond Value
			long msTimer = default;
			
			// Get The Timer Frequency
			if (m_liPerfFreq == 0) {
				pcErr = QueryPerformanceFrequency(ref m_liPerfFreq);
				if (!pcErr) {
					MessageBox.Show("TimerWait failed on call to QueryPerformanceFrequency");
					return;
				}
			}

			// This turns milliseconds into performance counter ticks. With a 10,000,000 Hz
			// counter, 1800 ms is 18,000,000,000 ticks before the division by 1000 gives
			// 18,000,000.
			msTimer = checked(m_liPerfFreq * milliseconds); // Calibrate To The Users Hardware
			msTimer = checked((long)Math.Round(msTimer/1000d));

			// Get The Starting Position
			pcErr = QueryPerformanceCounter(ref liPerfStart);

			if (!pcErr) {
				MessageBox.Show("TimerWait failed on call to QueryPerformanceCounter");
				return;
			} else {
				liPerfEnd = 0L;
				// The loop sleeps 1 ms while at least 5 ticks remain and spins for the final few
				// ticks, so the wait ends close to the target and not at the next scheduler slice.
				while (liPerfEnd < msTimer) {
					if (checked(msTimer - liPerfEnd) < 5) {
						// wait until exactly..
					} else {
						// wait within 5ms..
						System.Threading.Thread.Sleep(1);
					}
					// Get The Current Position
					pcErr = QueryPerformanceCounter(ref liPerfAct);
					
					// Calculate The Cycles Done
					if (!pcErr) {
						MessageBox.Show("TimerWait failed on call to QueryPerformanceCounter");
						break;
					} else {
						liPerfEnd = checked(liPerfAct - liPerfStart);
					}
				}
			}
			
		}

		public bool IsTimeout(int iSeconds = -1)
		{
			bool IsTimeout = default;
			// Called with no argument, this only records the start time and returns false. A later
			// call with a number of seconds compares against that stored time.
			if ((iSeconds == -1)) {
				m_StartTime = DateTime.Now;
			} else if (DateAndTime.DateDiff(DateInterval.Second, m_StartTime, DateTime.Now, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1) > iSeconds) {
				IsTimeout = true;
			} else {
				IsTimeout = false;
			}
			return IsTimeout;
		}

		private void Form1_Closing(object sender, CancelEventArgs e)
		{
			try {
				if (moRS232 != null) {
					moRS232.DisableEvents();
					if (moRS232.IsOpen) moRS232.Close();
				}

				// Save Form Position & Size
				XMLSettings myXML = new XMLSettings(Application.StartupPath + "\\SavedSettings\\EvteTo.xml");

				// SAVE POSITION
				myXML.SaveSetting("Forms", "EvteTo_Top", this.Top);
				myXML.SaveSetting("Forms", "EvteTo_Left", this.Left);
				myXML.SaveSetting("Forms", "EvteTo_Width", this.Width);
				myXML.SaveSetting("Forms", "EvteTo_Height", this.Height);
				myXML.SaveSetting("Settings", "LoggingColorChecked", mnuLoggingColor.Checked.ToString());

				// ' SAVE ERROR LOG
				string sErrFile;
				if (Globals.bIsErrorLog)
					sErrFile = Application.StartupPath + "\\EvteToErrorLog_" + Strings.Format(DateAndTime.Now, "yyyy.MM.dd") + ".csv";
			} catch (Exception) {
				
			}
		}

		// TOGGLE DTR LINE
		public object ToggleDTRLine()
		{
			// Reset Line
			FTDI_FTD2XX.FT_Status = FTDI_FTD2XX.FT_ClrDtr(FTDI_FTD2XX.FT_Handle);
			FTDI_FTD2XX.FT_Status = FTDI_FTD2XX.FT_SetDtr(FTDI_FTD2XX.FT_Handle);

			return null;
		}

		private void GetResponseBB(int BytesToRead)
		{
			// CHECK QUEUE, READS UNTIL TIMEOUT
			int iEventCounter = 0;
			byte[] vEventStatus;
			int BytesReceived = default;

			// Event Handling
			// Workaround  For USB Device On Remote Desktop
			// Bug In FTDI FT2232 DLL
			// MUST BE INITIALISED OR NOTIFY WILL OCCUR AT POINT OF READ ANYWAYS
			vEventStatus = new byte[256];
			int Param1 = 0;
			byte Param2 = 0;
			byte Param3 = 0;
			string Param4 = "";
			int EventHandle = FTDI_FTD2XX.CreateEvent(Param1, Param2, Param3, ref Param4);

			iEventCounter = FTDI_FTD2XX.FT_EVENT_RXCHAR;
			FTDI_FTD2XX.FT_Status = FTDI_FTD2XX.FT_GetQueueStatus(FTDI_FTD2XX.FT_Handle, ref FTDI_FTD2XX.FT_RxQ_Bytes);

			if (FTDI_FTD2XX.FT_Status != FTDI_FTD2XX.FT_OK)
				throw new ApplicationException("FTDI bytes waiting to be read Error - " + StringType.FromInteger(FTDI_FTD2XX.FT_Status));
			// Event waiting only happens when the queue is short. Each wait lasts at most 10 ms
			// before the queue is checked again, so a silent device loops here until cancelled.
			if (FTDI_FTD2XX.FT_RxQ_Bytes < BytesToRead)
				// Set Event Notification
				do {
					// Workaround For USB Device On Remote Desktop
					// Bug In FTDI FT2232 DLL
					FTDI_FTD2XX.FT_Status = FTDI_FTD2XX.FT_SetEventNotification(FTDI_FTD2XX.FT_Handle, iEventCounter, EventHandle);

					FTDI_FTD2XX.WaitForSingleObject(EventHandle, 10);
					Application.DoEvents();
					if (m_bCancelled)
						throw new ApplicationException("FTDI Read Timeout");
					FTDI_FTD2XX.FT_Status = FTDI_FTD2XX.FT_GetQueueStatus(FTDI_FTD2XX.FT_Handle, ref FTDI_FTD2XX.FT_RxQ_Bytes);
					if (FTDI_FTD2XX.FT_Status != FTDI_FTD2XX.FT_OK)
						throw new ApplicationException("FTDI bytes waiting to be read Error - " + StringType.FromInteger(FTDI_FTD2XX.FT_Status));
				} while (FTDI_FTD2XX.FT_RxQ_Bytes < BytesToRead);

			FTDI_FTD2XX.FT_Status = FTDI_FTD2XX.FT_Read_Bytes(FTDI_FTD2XX.FT_Handle, ref vEventStatus[0], BytesToRead, ref BytesReceived);
			if (FTDI_FTD2XX.FT_Status == FTDI_FTD2XX.FT_OK) {
				if (BytesReceived == BytesToRead) {
					try {
						int loopTo = checked(BytesReceived - 1);
						for (int i = 0; i <= loopTo; i++) {
							// THIS ASSUMES THAT THE FIRST OBSERVATION THAT THE CALLER
							// EXPECTS IS THE SECOND BYTE. THIS IS THE CASE FOR ALL
							// COMMAND/RESPONSE APPLICATIONS USING KWP(THE FIRST BYTE IS
							// THE CAN ECHO).

							if (i == 1)
								m_intLastResponse = Convert.ToInt32(vEventStatus[i]);
						}
					} catch (Exception) {
						WriteLog("LastResponse Error iBytesReceived: " + StringType.FromInteger(BytesReceived), frmDataLogger.LogType.Err);
						m_bCancelled = true;
					}
				} else {
					throw new ApplicationException("FTDI Read Timeout");
				}
			} else {
				throw new ApplicationException("FTDI Read Error");
			}
		}

		private void GetResponse(int BytesToRead)
		{
			int iBytesReceived = 0;
			byte[] vEventStatus;
			vEventStatus = new byte[256];
			FTDI_FTD2XX.FT_Status = FTDI_FTD2XX.FT_Read_Bytes(FTDI_FTD2XX.FT_Handle, ref vEventStatus[0], BytesToRead, ref iBytesReceived);
			if (FTDI_FTD2XX.FT_Status == FTDI_FTD2XX.FT_OK) {
				if (iBytesReceived == BytesToRead) {
					int loopTo = checked(iBytesReceived - 1);
					for (int i = 0; i <= loopTo; i++) {
						// THIS ASSUMES THAT THE FIRST OBSERVATION THAT THE CALLER
						// EXPECTS IS THE SECOND BYTE. THIS IS THE CASE FOR ALL
						// COMMAND/RESPONSE APPLICATIONS USING KWP(THE FIRST BYTE IS
						// THE CAN ECHO).
						m_sLastResponse = vEventStatus[i].ToString("X2");

						if (i == 1)
							m_intLastResponse = Convert.ToInt32(vEventStatus[i]);
					}
				} else {
					// A short read throws only while logging is active. Once cancelled, it sets
					// the flags quietly so the stop path can finish.
					if (!m_bCancelled)
						throw new ApplicationException("FTDI Read Timeout");

					m_bCancelled = true;
					m_bInitTimeout = true;
				}
			} else {
				if (!m_bCancelled)
					throw new ApplicationException("FTDI Read Error");

				m_bCancelled = true; // NO POINT CONTINUING
			}
		}

		private void GetResponseB(int BytesToRead)
		{
			// Virtual Serial Ports(clone) do not support timeouts
			// www.ftdichip.com/Support/SoftwareExamples/FT_COM.htm has good notes
			// From notes: Timeouts on read calls are not supported when using virtual serial ports - custom error behaviour is required

			// use queue status for virtual serial port
			WriteLog("GetResponse Start", frmDataLogger.LogType.Debug);

			byte[] bytFTDI;
			int iBytesReceived = default;
			try {
				if (iInterface == frmDataLogger.InterfaceType.FTDI) {
					// CLEAR JIC
					FTDI_FTD2XX.FT_RxQ_Bytes = 0;

					// START TIMER
					IsTimeout();
				   
					// WAIT FOR SUFFICIENT DATA FROM THE FTDI PORT OR TIMEOUT
					do {
						Application.DoEvents();
						WriteLog("Response Get QueueStatus", frmDataLogger.LogType.Debug);
						// NOTE: USB to SERIAL chips can still be open even if USB port lost; status = FT_OTHER_ERROR
						FTDI_FTD2XX.FT_Status = FTDI_FTD2XX.FT_GetQueueStatus(FTDI_FTD2XX.FT_Handle, ref FTDI_FTD2XX.FT_RxQ_Bytes);
						WriteLog("Response End QueueStatus RxBytes: " + StringType.FromInteger(FTDI_FTD2XX.FT_RxQ_Bytes), frmDataLogger.LogType.Debug);

						if (FTDI_FTD2XX.FT_Status != FTDI_FTD2XX.FT_OK)
							throw new ApplicationException("FTDI Read Error");
						WriteLog("Response End QueueStatus End StatusOK", frmDataLogger.LogType.Debug);
						if (FTDI_FTD2XX.FT_RxQ_Bytes >= BytesToRead) {
							WriteLog("Response Enough Bytes found - " + StringType.FromInteger(FTDI_FTD2XX.FT_RxQ_Bytes), frmDataLogger.LogType.Debug);
						}
					} while (!(FTDI_FTD2XX.FT_RxQ_Bytes >= BytesToRead | m_bCancelled | m_bInitTimeout));
					// A missed read counts toward m_bTimeoutCount and sets the last response to 0,
					// so callers see 0 and not a stale value.
					if (m_bCancelled | m_bInitTimeout) {
						// NO DATA RECEIVED
						m_bTimeoutCount = checked(m_bTimeoutCount + 1);
						m_intLastResponse = 0;
						return;
					}

					// READ DATA
					bytFTDI = new byte[checked(FTDI_FTD2XX.FT_RxQ_Bytes - 1 + 1)];
					FTDI_FTD2XX.FT_Status = FTDI_FTD2XX.FT_Read_Bytes(FTDI_FTD2XX.FT_Handle, ref bytFTDI[0], ((Array)bytFTDI).Length, ref iBytesReceived);
					if (FTDI_FTD2XX.FT_Status != FTDI_FTD2XX.FT_OK)
						throw new ApplicationException("FTDI FT_Read_Bytes Error - " + StringType.FromInteger(FTDI_FTD2XX.FT_Status));
				} else {
					// COMPORT
					moRS232.Read(BytesToRead);
					bytFTDI = moRS232.InputStream;
					iBytesReceived = ((Array)bytFTDI).Length;
				}
				int loopTo = checked(iBytesReceived - 1);
				for (int i = 0; i <= loopTo; i++) {
					// THIS ASSUMES THAT THE FIRST OBSERVATION THAT THE CALLER
					// EXPECTS IS THE SECOND BYTE. THIS IS THE CASE FOR ALL
					// COMMAND/RESPONSE APPLICATIONS USING KWP(THE FIRST BYTE IS
					// THE CAN ECHO).

					if (i == 1) {
						m_intLastResponse = Convert.ToInt32(bytFTDI[i]);
						// RESET TIMEOUT
						m_bTimeoutCount = 0;
					}
				}

				WriteLog("Response End", frmDataLogger.LogType.Debug);
			} catch (Exception ex) {
				WriteLog(ex.Message, frmDataLogger.LogType.Info);
				// Any failure ends the FTDI wait loop on later calls, because m_bInitTimeout stays
				// set until something else clears it.
				m_bInitTimeout = true;
			}
		}

		private void btnExit_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void optCom1_CheckedChanged(object sender, EventArgs e)
		{
			if (sender == optCom1) {
				// The same handler serves both options, and any sender other than optCom1 selects
				// port 2.
				miComPort = 1;
			} else {
				miComPort = 2;
			}
		}

		public void EnsureWideBandComPortOpen(int iBaudRate)
		{
			if (moRS232 == null || !moRS232.IsOpen)
				OpenWideBandComPort(iBaudRate);
			else if (moRS232.BaudRate != iBaudRate) {
				moRS232.Close();
				OpenWideBandComPort(iBaudRate);
			}
		}

		private void OpenWideBandComPort(int iBaudRate)
		{
			try {
				// START COMM
				moRS232 = new Rs232();

				Rs232 oRS232 = moRS232;
				if (wdCom1.Checked) {
					oRS232.Port = 1;
				} else if (wdCom2.Checked) {
					oRS232.Port = 2;
				} else if (wdCom3.Checked) {
					oRS232.Port = 3;
				} else if (wdCom4.Checked) {
					oRS232.Port = 4;
				} else if (wdCom5.Checked) {
					oRS232.Port = 5;
				} else if (wdCom6.Checked) {
					oRS232.Port = 6;
				} else if (wdCom7.Checked) {
					oRS232.Port = 7;
				} else if (wdCom8.Checked) {
					oRS232.Port = 8;
				} else if (wdCom9.Checked) {
					oRS232.Port = 9;
				}

				// INIT AT CURRENT BAUD RATE
				oRS232.BaudRate = iBaudRate;

				// DATA BIT
				oRS232.DataBit = 8;

				// STOP BIT
				oRS232.StopBit = Rs232.DataStopBit.StopBit_1;

				// PARITY
				oRS232.Parity = Rs232.DataParity.Parity_None;

				// TIMEOUT
				oRS232.Timeout = int.Parse(txtTimeout.Text);
				// Clearing the local alias does not affect moRS232, which is still the object
				// opened next.
				oRS232 = null;

				moRS232.Open();
				moRS232.EnableEvents();
			} catch (Exception ex) {
				MessageBox.Show(ex.Message, "Connection Error", MessageBoxButtons.OK);
			}
		}

		private void moRS232_CommEvent(Rs232 source, Rs232.EventMasks Mask)
		{
			// GRAB DATA
			Debug.Assert(!this.InvokeRequired);
			if ((Mask & Rs232.EventMasks.RXChar) > 0) {
				// The data is appended, so wideband bytes build up in m_bytWideBandInput until
				// some other code consumes them.
				m_bytWideBandInput = Globals.ConcatBytes(m_bytWideBandInput, moRS232.InputStream);
			}
		}

		private void lbHex_DoubleClick(object sender, EventArgs e)
		{
			lbHex.Items.Clear();
		}
	}
}
