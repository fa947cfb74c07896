/*
 * Runs a data-logging session over an FTDI USB serial cable. StartFTDILogger opens and configures
 * the first device and performs the connection handshake. LogDataItems then loops, taking each
 * checked list item from one of three sources: the ECU, a wideband meter on a separate serial
 * port, or a playback table. EndFTDIDataLogging closes the handle. Each cycle builds one DataRow
 * in Globals.dsLogData, can write one CSV line to objLogFile, and passes the row to every chart
 * and gauge in the global lists. Live ECU values go through Eval, which rewrites a per-item
 * expression using the last ECU response and fields already filled in the same row.
 * TimerSpeed_Tick turns the running item count into the rate shown on the label.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.IO;
using System.Text;
using System.Threading;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace EvteTo
{
	public partial class frmMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// Works only with device index 0, so with several cables attached the first one reported
		/// is used. Each FTDI call stores its result in the shared FT_Status, and any non-zero
		/// status stops setup with an exception naming the step that failed. The handle opened here
		/// stays in FTDI_FTD2XX.FT_Handle for the logging loop and for EndFTDIDataLogging. sInitECU
		/// selects an extra exchange for "EFI" or "AYC"; any other value gets only the common one.
		/// </summary>
		public void StartFTDILogger(string sInitECU)
		{
			Byte LatencyTimer = 0;
			int DeviceCount = 0;
			int DeviceIndex = 0;
			int intTryCount;
			string Buffer;
			string sDevices = "\0";
			bool bReconnected = false;
			// A non-zero status means enumeration failed. Note that a zero DeviceCount does not
			// cause this throw by itself.
			FTDI_FTD2XX.FT_Status = FTDI_FTD2XX.FT_GetNumberOfDevices(ref DeviceCount, ref sDevices, int.MinValue);
			if (FTDI_FTD2XX.FT_Status != 0)
			{
				throw new ApplicationException("No FTDI Devices Found");
			}
			Buffer = Strings.Space(0x10);
			FTDI_FTD2XX.FT_Status = FTDI_FTD2XX.FT_GetDeviceString(DeviceIndex, ref Buffer, 0x40000001);
			if (FTDI_FTD2XX.FT_Status != 0)
			{
				throw new InvalidOperationException("USB Cable Device Not Responding");
			}
			// The driver fills the padded buffer and ends the text with a NUL. Only the characters
			// before the first NUL are kept as the serial number.
			FTDI_FTD2XX.FT_Serial_Number = Strings.Left(Buffer, checked(Strings.InStr(1, Buffer, "\0", CompareMethod.Binary) - 1));
			Buffer = Strings.Space(0x40);
			FTDI_FTD2XX.FT_Status = FTDI_FTD2XX.FT_GetDeviceString(DeviceIndex, ref Buffer, 0x40000002);
			if (FTDI_FTD2XX.FT_Status != 0)
			{
				throw new ApplicationException("FTDI Device Description Not Found");
			}
			FTDI_FTD2XX.FT_Description = Strings.Left(Buffer, checked(Strings.InStr(1, Buffer, "\0", CompareMethod.Binary) - 1));
			// The device is opened by the description string just read, not by index or serial
			// number.
			FTDI_FTD2XX.FT_Status = FTDI_FTD2XX.FT_OpenByDescription(ref FTDI_FTD2XX.FT_Description, 2, ref FTDI_FTD2XX.FT_Handle);
			if (FTDI_FTD2XX.FT_Status != 0)
			{
				throw new ApplicationException("FTDI Device Found but Failed to open.");
			}
			FTDI_FTD2XX.FT_Status = FTDI_FTD2XX.FT_ResetDevice(FTDI_FTD2XX.FT_Handle);
			if (FTDI_FTD2XX.FT_Status != 0)
			{
				throw new ApplicationException("FTDI Device Found but failed to reset");
			}
			FTDI_FTD2XX.FT_Status = FTDI_FTD2XX.FT_Purge(FTDI_FTD2XX.FT_Handle, 3);
			if (FTDI_FTD2XX.FT_Status != 0)
			{
				throw new ApplicationException("FTDI Device Found but failed to purge");
			}
			// The baud rate comes straight from the form's text box, which must parse as an
			// integer. The same box also sets the wideband port speed when wdLog is chosen.
			FTDI_FTD2XX.FT_Status = FTDI_FTD2XX.FT_SetBaudRate(FTDI_FTD2XX.FT_Handle, IntegerType.FromString(this.txtBaudrate.Text));
			if (FTDI_FTD2XX.FT_Status != 0)
			{
				throw new ApplicationException("FTDI Device Found, but failed to set baudrate - " + this.txtBaudrate.Text);
			}
			FTDI_FTD2XX.FT_Status = FTDI_FTD2XX.FT_SetDataCharacteristics(FTDI_FTD2XX.FT_Handle, 8, 0, 0);
			if (FTDI_FTD2XX.FT_Status != 0)
			{
				throw new ApplicationException("FTDI Device Found, but failed to set Data Characteristics");
			}
			FTDI_FTD2XX.FT_Status = FTDI_FTD2XX.FT_SetFlowControl(FTDI_FTD2XX.FT_Handle, 0, 0, 0);
			if (FTDI_FTD2XX.FT_Status != 0)
			{
				throw new ApplicationException("FTDI Device Found, but failed to set Flow Control");
			}
			// The single txtTimeout value is used for both the read and the write timeout.
			FTDI_FTD2XX.FT_Status = FTDI_FTD2XX.FT_SetTimeouts(FTDI_FTD2XX.FT_Handle, int.Parse(this.txtTimeout.Text), int.Parse(this.txtTimeout.Text));
			if (FTDI_FTD2XX.FT_Status != 0)
			{
				throw new ApplicationException("FTDI Device Found, but failed to set Timeouts");
			}
			FTDI_FTD2XX.FT_Status = FTDI_FTD2XX.FT_GetLatencyTimer(FTDI_FTD2XX.FT_Handle, ref LatencyTimer);
			if (FTDI_FTD2XX.FT_Status != 0)
			{
				throw new ApplicationException("FTDI Device Found, but failed to get latency timer");
			}
			// The latency timer is forced to 1 whatever value was read just before. Low latency
			// matters here because every request waits for a single small reply.
			FTDI_FTD2XX.FT_Status = FTDI_FTD2XX.FT_SetLatencyTimer(FTDI_FTD2XX.FT_Handle, 1);
			if (FTDI_FTD2XX.FT_Status != 0)
			{
				throw new ApplicationException("FTDI Device Found, but failed to set latency timer");
			}
			intTryCount = 1;
			// After an earlier successful session, a short "17" exchange is tried first. If it
			// answers, the slow init below is skipped. Any failure is swallowed and falls through
			// to the full init.
			if (this.m_bConnectedSometime)
			{
				try
				{
					this.SendHex("17");
					this.GetResponse(2);
					this.WriteLog("Connection successful...", frmMain.LogType.Info);
					bReconnected = true;
				}
				catch (Exception exception)
				{
					ProjectData.SetProjectError(exception);
					ProjectData.ClearProjectError();
				}
			}
			if (!bReconnected)
			{
				// Sends the init and waits for its reply. A timeout retries while intTryCount is
				// at most 3, so there are up to four attempts in all: counts 1, 2 and 3 retry, and
				// count 4 breaks out. There is a 150 ms pause between attempts.
				while (true)
				{
					this.m_bInitTimeout = false;
					this.SendInitAt5Baud("00");
					if (intTryCount == 1)
					{
						this.WriteLog("Waiting for INIT Response...", frmMain.LogType.Info);
					}
					else
					{
						this.WriteLog("Waiting for INIT Response... Retry " + intTryCount.ToString(), frmMain.LogType.Info);
					}
					this.GetResponse(4);
					// The loop exits as soon as a reply arrives, with m_bInitTimeout false, or
					// after the fourth timeout.
					if (!(this.m_bInitTimeout & intTryCount <= 3))
					{
						break;
					}
					intTryCount = checked(intTryCount + 1);
					this.Sleep(150);
				}
				if (!this.m_bInitTimeout)
				{
					this.WriteLog("Connection successful...", frmMain.LogType.Info);
					this.m_bConnectedSometime = true;
					this.txtLogNote.Focus();
				}
				else
				{
					Interaction.MsgBox("Initialisation Timed Out, Turn the car off/on and try again.", MsgBoxStyle.OkOnly, null);
					// Setting m_bCancelled here also keeps LogDataItems from running its loop
					// until the flag is cleared elsewhere.
					this.m_bCancelled = true;
					return;
				}
				this.Sleep(150);
			}
			// Each step of the closing sequence sends one byte and waits for its answer before
			// sending the next. Both named ECUs get the same FE/FF pairs ahead of the three FD
			// exchanges.
			if (!this.m_bCancelled)
			{
				if (string.Equals(sInitECU, "EFI"))
				{
					this.SendHex("FE");
					this.WaitForResponse();
					this.SendHex("FF");
					this.WaitForResponse();
					this.SendHex("FE");
					this.WaitForResponse();
					this.SendHex("FF");
					this.WaitForResponse();
				}
				else if (string.Equals(sInitECU, "AYC"))
				{
					this.SendHex("FE");
					this.WaitForResponse();
					this.SendHex("FF");
					this.WaitForResponse();
					this.SendHex("FE");
					this.WaitForResponse();
					this.SendHex("FF");
					this.WaitForResponse();
				}
				this.SendHex("FD");
				this.WaitForResponse();
				this.SendHex("FD");
				this.WaitForResponse();
				this.SendHex("FD");
				this.WaitForResponse();
			}
		}

		/// <summary>
		/// Each pass of the outer loop is one log cycle and produces one row. The loop ends only
		/// when m_bCancelled becomes true, or by exception. Running out of playback rows throws
		/// ArgumentOutOfRangeException, so callers must treat that exception as the normal end of
		/// playback. The value -999 means "no value" and -998 means "wideband read failed"; neither
		/// value is ever stored in the row or the file.
		/// </summary>
		public void LogDataItems(bool IsWideBandOnly = false)
		{
			// lCounter only advances when logging to file. With cmdLogToFile unchecked, every row
			// gets LogID 0.
			this.lCounter = 0;
			// This start time is taken once and anchors both the elapsed-seconds column and the
			// playback schedule.
			DateTime Now = DateAndTime.Now;
			DateTime entryShouldOccur = new DateTime();
			DateTime entryOccursAt = new DateTime();
			DataRow playBackData = null;
			int playbackIndex = 0;
			string sLogDate = null;
			string sLogTime = null;
			string sWideBandInput = null;
			double dblValue = 0;
			TimeSpan logTime;
			IEnumerator enumerator = null;
			IEnumerator enumerator1 = null;
			IEnumerator enumerator2 = null;
			while (!this.m_bCancelled)
			{
				this.sbLogEntry = new StringBuilder();
				DataRow NewRow = Globals.dsLogData.Tables[0].NewRow();
				if (this.m_bPlayBackData)
				{
					try
					{
						// Reading past the last row throws, which is caught and turned into a null
						// row and then the "PlayBack File complete." exception.
						playBackData = Globals.dsPlayback.Tables[0].Rows[playbackIndex];
						playbackIndex = checked(playbackIndex + 1);
					}
					catch (Exception exception)
					{
						ProjectData.SetProjectError(exception);
						playBackData = null;
						ProjectData.ClearProjectError();
					}
					if (playBackData == null)
					{
						throw new ArgumentOutOfRangeException("PlayBack File complete.");
					}
					// A new DateTime equals DateTime.MinValue, so this runs only on the first row.
					// It records that row's LogEntryTime as the base time.
					if (DateTime.Compare(entryShouldOccur, DateTime.MinValue) == 0)
					{
						entryShouldOccur = DateType.FromObject(playBackData["LogEntryTime"]);
					}
					// Replays rows at their recorded spacing by working in OLE Automation day
					// units. For example, if the first row was logged at 10:00:00.000 and this row
					// at 10:00:00.250, then entryOccursAt is the loop start plus 0.25 s. The busy
					// wait below holds until that moment arrives.
					entryOccursAt = DateTime.FromOADate(Now.ToOADate() + DateType.FromObject(playBackData["LogEntryTime"]).ToOADate() - entryShouldOccur.ToOADate());
					while (DateTime.Compare(entryOccursAt, DateAndTime.Now) > 0)
					{
						Thread.Sleep(1);
					}
				}
				try
				{
					// Items are read in list order. This matters because Eval can refer to [Field]
					// values, and those come only from items earlier in this same cycle's row.
					enumerator = this.ListView1.Items.GetEnumerator();
					while (enumerator.MoveNext())
					{
						ListViewItem lvi = (ListViewItem)enumerator.Current;
						if (lvi.Checked & !this.m_bCancelled)
						{
							dblValue = -999;
							if (this.m_bPlayBackData)
							{
								if (playBackData == null)
								{
									throw new ArgumentOutOfRangeException("PlayBack File complete.");
								}
								try
								{
									// The playback column is named by the item's Tag. A missing
									// column, a DBNull value or a non-numeric value all leave the
									// value at -999.
									object objValue = playBackData[StringType.FromObject(lvi.Tag)];
									if (!Information.IsDBNull(objValue))
									{
										dblValue = DoubleType.FromObject(objValue);
									}
									else
									{
										dblValue = -999;
									}
								}
								catch (Exception exception)
								{
									ProjectData.SetProjectError(exception);
									dblValue = -999;
									ProjectData.ClearProjectError();
								}
							}
							else if (string.Equals(lvi.SubItems[1].Text, "WDB"))
							{
								if (this.wdAEM.Checked)
								{
									// The port is opened, or checked, at a fixed speed for each
									// meter type. A true result sets -998, but a frame parsed
									// later in the same pass overwrites it.
									if (this.WideBandComPortOpen(9600))
									{
										dblValue = -998;
									}
									try
									{
										int intBytes = this.moRS232.InBufferCount;
										if (intBytes > 0)
										{
											this.moRS232.Read(intBytes);
											sWideBandInput += this.moRS232.InputStreamString;
										}
										// Needs a newline past position 0. The number is parsed
										// from the text between the last two newlines, so it is
										// the most recent complete line. Once a value is taken the
										// text is not cleared, so sWideBandInput keeps growing for
										// the rest of the call.
										if (sWideBandInput != null && sWideBandInput.IndexOf('\n') > 0)
										{
											int intStart = sWideBandInput.LastIndexOf('\n', checked(sWideBandInput.LastIndexOf('\n') - 1));
											int intEnd = sWideBandInput.LastIndexOf('\n');
											dblValue = double.Parse(sWideBandInput.Substring(intStart, checked(intEnd - intStart)));
											this.m_bytWideBandInput = null;
										}
									}
									catch (Exception exception)
									{
										ProjectData.SetProjectError(exception);
										Globals.WriteErrorLog(string.Concat("LogDataItems WDB AEM InputStream:", sWideBandInput), exception.Message, "", "");
										dblValue = -998;
										ProjectData.ClearProjectError();
									}
								}
								else if (this.wdLM1.Checked)
								{
									if (this.WideBandComPortOpen(19200))
									{
										dblValue = -998;
									}
									try
									{
										int intBytes = this.moRS232.InBufferCount;
										if (intBytes > 0)
										{
											this.moRS232.Read(intBytes);
											this.m_bytWideBandInput = Globals.ConcatBytes(this.m_bytWideBandInput, this.moRS232.InputStream);
										}
										if (this.m_bytWideBandInput != null)
										{
											// Scans backward from the newest byte for a byte with
											// bit 7 set and at least three bytes after it. The
											// four bytes starting there are decoded, so the latest
											// complete frame wins. After a hit the buffer is
											// cleared; with no hit, bytes accumulate until the
											// next cycle.
											int intIndex = Information.UBound(this.m_bytWideBandInput, 1);
											while (intIndex >= 0)
											{
												if ((this.m_bytWideBandInput[intIndex] & 128) != 0 && checked(Information.UBound(this.m_bytWideBandInput, 1) - intIndex) >= 3)
												{
													dblValue = checked(this.CalcLM1AFRatio(this.m_bytWideBandInput[intIndex], this.m_bytWideBandInput[checked(intIndex + 1)], this.m_bytWideBandInput[checked(intIndex + 2)], this.m_bytWideBandInput[checked(intIndex + 3)]));
													this.m_bytWideBandInput = null;
													break;
												}
												else
												{
													intIndex = checked(intIndex + -1);
												}
											}
										}
									}
									catch (Exception exception)
									{
										ProjectData.SetProjectError(exception);
										Globals.WriteErrorLog("LogDataItems WDB LM1", exception.Message, "", "");
										if (this.m_bytWideBandInput != null)
										{
											int intLast = checked(Information.UBound(this.m_bytWideBandInput, 1) - 1);
											int intIndex = 0;
											while (intIndex <= intLast)
											{
												Globals.WriteErrorLog("WDB LM1 InputBuffer Value", this.m_bytWideBandInput[intIndex].ToString(), "", "");
												intIndex = checked(intIndex + 1);
											}
										}
										dblValue = -998;
										ProjectData.ClearProjectError();
									}
								}
								else if (this.wdLC1.Checked)
								{
									if (this.WideBandComPortOpen(19200))
									{
										dblValue = -998;
									}
									try
									{
										int intBytes = this.moRS232.InBufferCount;
										if (intBytes > 0)
										{
											this.moRS232.Read(intBytes);
											this.m_bytWideBandInput = Globals.ConcatBytes(this.m_bytWideBandInput, this.moRS232.InputStream);
										}
										if (this.m_bytWideBandInput != null)
										{
											int intIndex = Information.UBound(this.m_bytWideBandInput, 1);
											while (intIndex >= 0)
											{
												// A header byte must have bit 7 set, bits 2 to 4
												// clear and bit 1 set, with four bytes after it.
												// Unlike the LM1 branch, the header itself is
												// skipped and only the four bytes that follow are
												// decoded.
												if ((this.m_bytWideBandInput[intIndex] & 128) == 128 & (this.m_bytWideBandInput[intIndex] & 28) == 0 & (this.m_bytWideBandInput[intIndex] & 2) == 2 && checked(Information.UBound(this.m_bytWideBandInput, 1) - intIndex) >= 4)
												{
													dblValue = checked(this.CalcLM1AFRatio(this.m_bytWideBandInput[checked(intIndex + 1)], this.m_bytWideBandInput[checked(intIndex + 2)], this.m_bytWideBandInput[checked(intIndex + 3)], this.m_bytWideBandInput[checked(intIndex + 4)]));
													this.m_bytWideBandInput = null;
													break;
												}
												else
												{
													intIndex = checked(intIndex + -1);
												}
											}
										}
									}
									catch (Exception exception)
									{
										ProjectData.SetProjectError(exception);
										Globals.WriteErrorLog("LogDataItems WDB LC1", exception.Message, "", "");
										if (this.m_bytWideBandInput != null)
										{
											int intLast = checked(Information.UBound(this.m_bytWideBandInput, 1) - 1);
											int intIndex = 0;
											while (intIndex <= intLast)
											{
												Globals.WriteErrorLog("WDB LC1 InputBuffer Value", this.m_bytWideBandInput[intIndex].ToString(), "", "");
												intIndex = checked(intIndex + 1);
											}
										}
										dblValue = -998;
										ProjectData.ClearProjectError();
									}
								}
								else if (this.wdZTX.Checked)
								{
									if (this.WideBandComPortOpen(9600))
									{
										dblValue = -998;
									}
									try
									{
										int intBytes = this.moRS232.InBufferCount;
										if (intBytes > 0)
										{
											this.moRS232.Read(intBytes);
											this.m_bytWideBandInput = Globals.ConcatBytes(this.m_bytWideBandInput, this.moRS232.InputStream);
										}
										if (this.m_bytWideBandInput != null)
										{
											int intIndex = Information.UBound(this.m_bytWideBandInput, 1);
											while (intIndex >= 0)
											{
												// Looks backward for the byte run 0, 1, 2 followed
												// by a value byte, and divides that value by ten.
												// For example, the bytes 0,1,2,147 give 14.7. The
												// condition checks that intIndex + 3 is within
												// bounds before it reads the following bytes.
												if ((this.m_bytWideBandInput[intIndex] == 0 & checked(intIndex + 3) <= Information.UBound(this.m_bytWideBandInput, 1)) && (this.m_bytWideBandInput[checked(intIndex + 1)] == 1 & this.m_bytWideBandInput[checked(intIndex + 2)] == 2))
												{
													dblValue = (double)(this.m_bytWideBandInput[checked(intIndex + 3)]) / 10;
													this.m_bytWideBandInput = null;
													break;
												}
												else
												{
													intIndex = checked(intIndex + -1);
												}
											}
										}
									}
									catch (Exception exception)
									{
										ProjectData.SetProjectError(exception);
										Globals.WriteErrorLog("LogDataItems WDB ZTX", exception.Message, "", "");
										if (this.m_bytWideBandInput != null)
										{
											int intLast = checked(Information.UBound(this.m_bytWideBandInput, 1) - 1);
											int intIndex = 0;
											while (intIndex <= intLast)
											{
												Globals.WriteErrorLog("WDB ZTX InputBuffer Value", this.m_bytWideBandInput[intIndex].ToString(), "", "");
												intIndex = checked(intIndex + 1);
											}
										}
										dblValue = -998;
										ProjectData.ClearProjectError();
									}
								}
								else if (this.wdLog.Checked)
								{
									if (this.WideBandComPortOpen(IntegerType.FromString(this.txtBaudrate.Text)))
									{
										dblValue = -998;
									}
									try
									{
										Application.DoEvents();
										int intBytes = this.moRS232.InBufferCount;
										if (intBytes > 0)
										{
											this.moRS232.Read(intBytes);
											this.m_bytWideBandInput = Globals.ConcatBytes(this.m_bytWideBandInput, this.moRS232.InputStream);
										}
										// Raw capture mode only records bytes: each one is written
										// to the wideband log as hex, for example 171 as "AB". The
										// value stays -999. The 5 s sleep applies to every such
										// item in every cycle.
										if (this.m_bytWideBandInput != null)
										{
											int intLast = Information.UBound(this.m_bytWideBandInput, 1);
											int intIndex = 0;
											while (intIndex <= intLast)
											{
												Globals.WriteWideBandLog(this.m_bytWideBandInput[intIndex].ToString("X"));
												intIndex = checked(intIndex + 1);
											}
											this.m_bytWideBandInput = null;
										}
										this.Sleep(5000);
									}
									catch (Exception exception)
									{
										ProjectData.SetProjectError(exception);
										Globals.WriteErrorLog("LogDataItems WDB LM1", exception.Message, "", "");
										if (this.m_bytWideBandInput != null)
										{
											int intLast = checked(Information.UBound(this.m_bytWideBandInput, 1) - 1);
											int intIndex = 0;
											while (intIndex <= intLast)
											{
												Globals.WriteErrorLog("WDB LM1 InputBuffer Value", this.m_bytWideBandInput[intIndex].ToString(), "", "");
												intIndex = checked(intIndex + 1);
											}
											this.m_bytWideBandInput = null;
										}
										dblValue = -998;
										ProjectData.ClearProjectError();
									}
								}
							}
							else
							{
								// Sends the item's request code from column 1, waits for the
								// reply, and then computes the value from the column 2 expression.
								// The raw reply is taken from m_intLastResponse, which is filled
								// during the wait.
								this.SendHex(lvi.SubItems[1].Text);
								this.WaitForResponse();
								dblValue = DoubleType.FromString(this.Eval(lvi.SubItems[2].Text, lvi.SubItems[1].Text, StringType.FromObject(lvi.Tag), ref NewRow));
							}
							if (!this.m_bCancelled)
							{
								// On screen, -999 blanks the cell only for non-WDB items, so a WDB
								// cell keeps its last shown reading; -998 always blanks the cell.
								if (this.cmdLogDataToScreen.Checked)
								{
									if (dblValue == -999)
									{
										if (!string.Equals(lvi.SubItems[1].Text, "WDB"))
										{
											lvi.SubItems[3].Text = "";
										}
									}
									else if (dblValue != -998)
									{
										lvi.SubItems[3].Text = StringType.FromDouble(dblValue);
									}
									else
									{
										lvi.SubItems[3].Text = "";
									}
								}
								// Counts checked items read, not cycles. TimerSpeed_Tick takes the
								// difference of this counter between ticks.
								this.m_lDataCount = checked(this.m_lDataCount + 1);
								if (this.iCurrentSpeed <= 0)
								{
									this.lblReceivedData.Text = String.Concat("Received Data (", StringType.FromInteger(this.m_lDataCount), ")");
								}
								else
								{
									this.lblReceivedData.Text = String.Concat("Received Data (", StringType.FromInteger(this.m_lDataCount), "@", StringType.FromInteger(this.iCurrentSpeed), "/sec)");
								}
								if (!this.chkLoggerFast.Checked)
								{
									Application.DoEvents();
								}
							}
						}
						if (lvi.Checked & !(dblValue == -999) & !(dblValue == -998))
						{
							NewRow[StringType.FromObject(lvi.Tag)] = dblValue;
						}
						// A WDB item with no fresh frame this cycle stores its last shown screen
						// text in the row, so charts and gauges keep the previous reading.
						if (string.Equals(lvi.SubItems[1].Text, "WDB") && dblValue == -999 && !string.Equals(lvi.SubItems[3].Text, ""))
						{
							NewRow[StringType.FromObject(lvi.Tag)] = lvi.SubItems[3].Text;
						}
						// Every list item adds exactly one field, even unchecked or failed ones,
						// which get a bare comma. This keeps the CSV columns lined up with the
						// list order.
						if (this.cmdLogToFile.Checked)
						{
							if (lvi.Checked & !this.m_bCancelled & !(dblValue == -999) & !(dblValue == -998))
							{
								this.sbLogEntry.Append(String.Concat(",", dblValue.ToString()));
							}
							else
							{
								this.sbLogEntry.Append(",");
							}
						}
					}
				}
				finally
				{
					if (enumerator is IDisposable)
					{
						(enumerator as IDisposable).Dispose();
					}
				}
				// The manual request always takes one field. It is a bare comma when the request
				// is not exactly two characters, during playback, in wideband-only mode, or once
				// answered while Repeat is off.
				if (this.txtRequest.Text.Length != 2 || this.m_bPlayBackData || IsWideBandOnly)
				{
					this.sbLogEntry.Append(",");
				}
				else if (this.chkCont.Checked | this.txtResponse.Text.Length == 0)
				{
					this.SendHex(this.txtRequest.Text);
					this.WaitForResponse();
					this.sbLogEntry.Append(string.Concat(",", this.txtRequest.Text, ": ", this.m_intLastResponse.ToString()));
					// The text box shows the reply as 0x plus two uppercase hex digits, so 171
					// becomes "0xAB". The log field above records the same reply in decimal.
					this.txtResponse.Text = string.Format("0x{0}", this.m_intLastResponse.ToString("X2"));
				}
				else
				{
					this.sbLogEntry.Append(",");
				}
				sLogDate = StringType.FromObject(DateAndTime.Now.ToString("yyyy-MM-dd"));
				sLogTime = StringType.FromObject(DateAndTime.Now.ToString("HH:mm:ss.fffff"));
				// Elapsed time since the method started, rounded to five decimals below. For
				// example, 1.234567 s becomes 1.23457.
				logTime = DateAndTime.Now.Subtract(Now);
				if (this.cmdLogToFile.Checked)
				{
					this.lCounter = checked(this.lCounter + 1);
					StreamWriter streamWriter = this.objLogFile;
					// The line is made of the counter, date, time and elapsed seconds, followed by
					// the item fields, each of which already begins with a comma. Flushing after
					// each line keeps the file current if the program stops.
					string[] logLine = new string[9];
					logLine[0] = StringType.FromLong(this.lCounter);
					logLine[1] = ",";
					logLine[2] = sLogDate;
					logLine[3] = ",";
					logLine[4] = sLogTime;
					logLine[5] = ",";
					logLine[6] = Math.Round(logTime.TotalSeconds, 5).ToString();
					logLine[7] = ",";
					logLine[8] = this.sbLogEntry.ToString();
					streamWriter.WriteLine(String.Concat(logLine));
					this.objLogFile.Flush();
				}
				NewRow["LogID"] = this.lCounter;
				NewRow["LogEntryDate"] = sLogDate;
				NewRow["LogEntryTime"] = sLogTime;
				NewRow["LogEntrySeconds"] = Math.Round(logTime.TotalSeconds, 5).ToString();
				Globals.dsLogData.Tables[0].Rows.Add(NewRow);
				// In wideband-only mode without fast logging, a 5 ms pause is added per cycle.
				if (IsWideBandOnly & !this.chkLoggerFast.Checked)
				{
					Thread.Sleep(5);
				}
				try
				{
					enumerator1 = Globals.lstGraphs.GetEnumerator();
					while (enumerator1.MoveNext())
					{
						frmChart chart = (frmChart)enumerator1.Current;
						// Every chart and gauge receives the same row by reference after it has
						// been added to the table.
						chart.UpdateValues(ref NewRow);
					}
				}
				finally
				{
					if (enumerator1 is IDisposable)
					{
						(enumerator1 as IDisposable).Dispose();
					}
				}
				try
				{
					enumerator2 = Globals.lstGauges.GetEnumerator();
					while (enumerator2.MoveNext())
					{
						frmGauge gauge = (frmGauge)enumerator2.Current;
						gauge.UpdateValues(ref NewRow);
					}
				}
				finally
				{
					if (enumerator2 is IDisposable)
					{
						(enumerator2 as IDisposable).Dispose();
					}
				}
				// Pending UI events run once per cycle, even in fast mode where the per-item
				// DoEvents calls are skipped.
				this.ListView1.SuspendLayout();
				Application.DoEvents();
				this.ListView1.ResumeLayout();
			}
		}

		/// <summary>
		/// Joins two 7-bit pairs into 14-bit numbers: a 7-bit value plus one extra bit taken from
		/// bit 0 of byt1, and a value built from the low six bits of byt3 and seven bits of byt4.
		/// For example, bytes 0x81,0x13,0x05,0x10 give 1*128+19 = 147 and 5*128+16 = 656. The
		/// result is (656+500)*147/10000 = 16.9932.
		/// </summary>
		public double CalcLM1AFRatio(byte byt1, byte byt2, byte byt3, byte byt4)
		{
			double dblAirFuelRatio = checked((byt1 & 1) * 128 + (byt2 & 127));
			return Convert.ToDouble((double)checked((byt3 & 63) * 128f + (byt4 & 127)) + 500) * dblAirFuelRatio / Convert.ToDouble(10000);
		}

		/// <summary>
		/// The status from the close call is stored but not checked. The button caption is reset
		/// whether or not the close succeeds.
		/// </summary>
		public void EndFTDIDataLogging(string sLogText = "")
		{
			if (!string.IsNullOrEmpty(sLogText))
			{
				this.WriteLog(sLogText, frmMain.LogType.Info);
			}
			this.cmdStartStopDataLogger.Text = "&Start DataLogger";
			FTDI_FTD2XX.FT_Status = FTDI_FTD2XX.FT_Close(FTDI_FTD2XX.FT_Handle);
		}

		/// <summary>
		/// An empty expression or a plain "x" returns the raw last response. Otherwise each [Field]
		/// is replaced with that column's value from dr, spaces are removed, and every x becomes
		/// the last response before Evaluator1 computes the result. For example, "(x - 40)" with
		/// response 100 becomes "(100-40)", which gives 60. Any failure is rethrown with the
		/// RequestID and the partly rewritten expression.
		/// </summary>
		private string Eval(string sEvalStringX, string RequestID, string LogReference, ref DataRow dr)
		{
			MatchCollection matches;
			Regex reFieldRef;
			Match match;
			IEnumerator enumerator = null;
			try
			{
				if (string.IsNullOrEmpty(sEvalStringX))
				{
					return this.m_intLastResponse.ToString();
				}
				if (string.Equals(sEvalStringX, "x"))
				{
					return this.m_intLastResponse.ToString();
				}
				if (Strings.InStr(sEvalStringX, "[", CompareMethod.Binary) > 0)
				{
					reFieldRef = new Regex("\\[\\w+\\]", RegexOptions.Singleline);
					matches = reFieldRef.Matches(sEvalStringX);
					try
					{
						enumerator = matches.GetEnumerator();
						while (enumerator.MoveNext())
						{
							match = (Match)enumerator.Current;
							if (!string.Equals(match.Groups[0].Value, ""))
							{
								// Field names are matched by \w+ inside brackets. Because dr is
								// the row being built this cycle, the named column must already
								// hold a value from an earlier item.
								sEvalStringX = Strings.Replace(sEvalStringX, match.Groups[0].Value, StringType.FromObject(dr[Strings.Replace(Strings.Replace(match.Groups[0].Value, "[", "", 1, -1, CompareMethod.Binary), "]", "", 1, -1, CompareMethod.Binary)]), 1, -1, CompareMethod.Binary);
							}
						}
					}
					finally
					{
						if (enumerator is IDisposable)
						{
							(enumerator as IDisposable).Dispose();
						}
					}
				}
				sEvalStringX = Strings.Replace(sEvalStringX, " ", "", 1, -1, CompareMethod.Binary);
				if (!string.Equals(Strings.Left(sEvalStringX, 1), "x"))
				{
					// A number or bracket written right before x gets an explicit multiply, so
					// "100x/255" becomes "100*x/255"; "2*x" and "(x-40)" stay as they are.
					// Expressions starting with x are left alone.
					sEvalStringX = Regex.Replace(sEvalStringX, "(?<=[0-9.)])x", "*x");
				}
				// This replaces every x in the text, so field values substituted above must not
				// contain the letter x.
				sEvalStringX = Strings.Replace(sEvalStringX, "x", this.m_intLastResponse.ToString(), 1, -1, CompareMethod.Binary);
				if (string.Equals(LogReference, "LoadCalc"))
				{
					// Only the item whose Tag is "LoadCalc" is rounded to two decimals.
					return StringType.FromDouble(Math.Round(DoubleType.FromString(this.Evaluator1.Eval(sEvalStringX).ToString()), 2));
				}
				return this.Evaluator1.Eval(sEvalStringX).ToString();
			}
			catch (Exception exception)
			{
				ProjectData.SetProjectError(exception);
				throw new ApplicationException(String.Concat("Invalid Evaluation Expression in your Data.xml file or invalid data received.\r\n\r\nRequestID: " + RequestID + "\r\nEval Expression: " + sEvalStringX, "\r\nError: ", exception.Message));
			}
		}

		private System.Windows.Forms.Timer TimerSpeed
		{
			get
			{
				return this._TimerSpeed;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// Replacing the timer moves the Tick handler from the old timer to the new one, so
				// only one timer ever drives TimerSpeed_Tick.
				EventHandler eventHandler = new EventHandler(this.TimerSpeed_Tick);
				if (this._TimerSpeed != null)
				{
					this._TimerSpeed.Tick -= eventHandler;
				}
				this._TimerSpeed = value;
				if (this._TimerSpeed != null)
				{
					this._TimerSpeed.Tick += eventHandler;
				}
			}
		}

		/// <summary>
		/// Speed is the number of items read since the previous tick. For example, counts of 500
		/// and then 620 give 120. The first tick, while iLastCount is still 0, only records the
		/// count.
		/// </summary>
		private void TimerSpeed_Tick(object sender, EventArgs e)
		{
			if (this.iLastCount > 0)
			{
				this.iCurrentSpeed = checked(this.m_lDataCount - this.iLastCount);
			}
			this.iLastCount = this.m_lDataCount;
		}
	}
}
