using System;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.Win32;


namespace EvteTo
{
		public partial class frmDataLogger : System.Windows.Forms.Form
		{

				/// <summary>
				/// Moving the Tick handler across assignments stops an old timer from still
				/// updating the speed.
				/// </summary>
				private System.Windows.Forms.Timer TimerSpeed {
						get { return _TimerSpeed; }
						[MethodImpl(MethodImplOptions.Synchronized)]
						set {
								if (_TimerSpeed != null) {
										_TimerSpeed.Tick -= TimerSpeed_Tick;
								}

								_TimerSpeed = value;
								if (_TimerSpeed != null) {
										_TimerSpeed.Tick += TimerSpeed_Tick;
								}
						}
				}

			#region Embedded studio 1 Methods

			public void StartFTDILogger (string sInitECU)
			{
				byte Latency = 0;
				int DevCount = 0;
				int DevIndex = 0;
				int iRetry;
				bool bSkipInit = false;

				//Prepare the port for comms

				string DevPresent = '\0'.ToString ();
				FTDI_FTD2XX.FT_Status = FTDI_FTD2XX.FT_GetNumberOfDevices (ref DevCount, ref DevPresent, int.MinValue);
				// Any non-zero driver status counts as failure throughout this method.
				if (FTDI_FTD2XX.FT_Status != 0)
						throw new ApplicationException ("No FTDI Devices Found");

				string sFind = Strings.Space (16);
				FTDI_FTD2XX.FT_Status = FTDI_FTD2XX.FT_GetDeviceString (DevIndex, ref sFind, 1073741825);
				if (FTDI_FTD2XX.FT_Status != 0)
						throw new InvalidOperationException ("USB Cable Device Not Responding");

				// The driver fills a fixed-width buffer, so the text is cut at the first null
				// character.
				FTDI_FTD2XX.FT_Serial_Number = Strings.Left (sFind, Strings.InStr (1, sFind, '\0'.ToString ()) - 1);
				sFind = Strings.Space (64);
				FTDI_FTD2XX.FT_Status = FTDI_FTD2XX.FT_GetDeviceString (DevIndex, ref sFind, 1073741826);
				if (FTDI_FTD2XX.FT_Status != 0)
						throw new ApplicationException ("FTDI Device Description Not Found");

				FTDI_FTD2XX.FT_Description = Strings.Left (sFind, Strings.InStr (1, sFind, '\0'.ToString ()) - 1);
				// The handle opened here is closed in EndFTDIDataLogging.
				FTDI_FTD2XX.FT_Status = FTDI_FTD2XX.FT_OpenByDescription (ref FTDI_FTD2XX.FT_Description, 2, ref FTDI_FTD2XX.FT_Handle);
				if (FTDI_FTD2XX.FT_Status != 0)
						throw new ApplicationException ("FTDI Device Found but Failed to open.");

				FTDI_FTD2XX.FT_Status = FTDI_FTD2XX.FT_ResetDevice (FTDI_FTD2XX.FT_Handle);
				if (FTDI_FTD2XX.FT_Status != 0)
						throw new ApplicationException ("FTDI Device Found but failed to reset");

				FTDI_FTD2XX.FT_Status = FTDI_FTD2XX.FT_Purge (FTDI_FTD2XX.FT_Handle, 3);
				if (FTDI_FTD2XX.FT_Status != 0)
						throw new ApplicationException ("FTDI Device Found but failed to purge");

				// A non-numeric baud rate throws from Conversions.ToInteger, not from the driver.
				FTDI_FTD2XX.FT_Status = FTDI_FTD2XX.FT_SetBaudRate (FTDI_FTD2XX.FT_Handle, Conversions.ToInteger (txtBaudrate.Text));
				if (FTDI_FTD2XX.FT_Status != 0)
						throw new ApplicationException ("FTDI Device Found, but failed to set baudrate - " + txtBaudrate.Text);

				FTDI_FTD2XX.FT_Status = FTDI_FTD2XX.FT_SetDataCharacteristics (FTDI_FTD2XX.FT_Handle, 8, 0, 0);
				if (FTDI_FTD2XX.FT_Status != 0)
						throw new ApplicationException ("FTDI Device Found, but failed to set Data Characteristics");

				FTDI_FTD2XX.FT_Status = FTDI_FTD2XX.FT_SetFlowControl (FTDI_FTD2XX.FT_Handle, 0, 0, 0);
				if (FTDI_FTD2XX.FT_Status != 0)
						throw new ApplicationException ("FTDI Device Found, but failed to set Flow Control");

				// The same value from txtTimeout is used for both the read and write timeouts. A
				// non-numeric entry throws here after the device is already open.
				FTDI_FTD2XX.FT_Status = FTDI_FTD2XX.FT_SetTimeouts (FTDI_FTD2XX.FT_Handle, int.Parse (txtTimeout.Text), int.Parse (txtTimeout.Text));
				if (FTDI_FTD2XX.FT_Status != 0)
						throw new ApplicationException ("FTDI Device Found, but failed to set Timeouts");

				FTDI_FTD2XX.FT_Status = FTDI_FTD2XX.FT_GetLatencyTimer (FTDI_FTD2XX.FT_Handle, ref Latency);
				if (FTDI_FTD2XX.FT_Status != 0)
						throw new ApplicationException ("FTDI Device Found, but failed to get latency timer");

				// A 1 ms latency timer makes short ECU replies arrive without waiting for the
				// driver buffer to fill.
				FTDI_FTD2XX.FT_Status = FTDI_FTD2XX.FT_SetLatencyTimer (FTDI_FTD2XX.FT_Handle, 1);
				if (FTDI_FTD2XX.FT_Status != 0)
						throw new ApplicationException ("FTDI Device Found, but failed to set latency timer");

				iRetry = 1;

				// After one good connection a 0x17 request is tried first. If it gets a reply, the
				// slow 5 baud init is skipped.
				if (m_bConnectedSometime) {
						//take a guess based the previous connection that it's still a K line so we bypass 5 baud init
						try {
								SendHex ("17");
								GetResponse (2);
								WriteLog ("Connection successful...", LogType.Info);
								bSkipInit = true;
						} catch (Exception exEx) {
								//causes the 5 baud init to be performed if the guess was incorrect
								bSkipInit = false;
						}
				}

				if (!bSkipInit) {
						//send 5 baud address 0x00 and then implement 1/2 duplex receive of data, waiting for the 10400 baud sync 0x55 and then two key words which then are
						//ORed with 0x80 and sent back to the ECU to complete connection handshake
						for (;;) {
								m_bInitTimeout = false;

								SendInitAt5Baud ("00");
								if (iRetry == 1)
										WriteLog ("Waiting for INIT Response...", LogType.Info);
								else
										WriteLog ("Waiting for INIT Response... Retry " + iRetry.ToString (), LogType.Info);

								GetResponse (4);

								// This allows four attempts in all (iRetry 1 to 4), with 150 ms
								// between them.
								if (m_bInitTimeout & iRetry <= 3) {
										iRetry = iRetry + 1;
										Sleep (150);
								} else {
										break;
								}
						}

						if (!m_bInitTimeout) {
								WriteLog ("Connection successful...", LogType.Info);
								// Marks the link as live so a later start can try the fast path.
								m_bConnectedSometime = true;
								txtLogNote.Focus ();
						} else {
								Interaction.MsgBox ("Initialisation Timed Out, Turn the car off/on and try again.");
								// Setting cancelled stops LogDataItems from running on a link that
								// never came up.
								m_bCancelled = true;
								return;
						}

						Sleep (150); //ms delay to stop the juddering, allow the ECU to switch from TX to RX comms
				}

				if (!m_bCancelled) {
						//send the ECM / TCM a few initialisation bytes
						//quite why it's EFI is another mystery to solve. Any case, we want to stop this
						//from messing up our AYC DCCD logging.
						string sSwitch_on_3470 = sInitECU;
						switch (sSwitch_on_3470) {
								case "EFI":
										//send the ECU a few bytes...
										SendHex ("FE");
										WaitForResponse ();
										SendHex ("FF");
										WaitForResponse ();

										SendHex ("FE");
										WaitForResponse ();
										SendHex ("FF");
										WaitForResponse ();
										break;
								case "AYC":
										//send the ECU a few bytes...
										SendHex ("FE");
										WaitForResponse ();
										SendHex ("FF");
										WaitForResponse ();
										SendHex ("FE");
										WaitForResponse ();
										SendHex ("FF");
										WaitForResponse ();
										//assuming out init works...
										break;
						}
						//send the additional 3 flow control xFDs
						SendHex ("FD");
						WaitForResponse ();
						SendHex ("FD");
						WaitForResponse ();
						SendHex ("FD");
						WaitForResponse ();
				}
			}

			public void LogDataItems (bool IsWideBandOnly = false)
			{
				lCounter = 0;

				//keep logging these fine details, and putting them on screen until user presses cancel...
				DateTime dtPlaybackDateTime;
				DateTime dtLastPlaybackDateTime=DateTime.MinValue;
				DateTime dtAppStartTime = DateTime.MinValue;
				if (m_bPlayBackData)
						dtAppStartTime = DateAndTime.Now;
				DataRow drForPlayback = null;
				string sIn = null;
				double dblOutput = 0;

				int iPlaybackRow = 0;
				while (!m_bCancelled) {
						sbLogEntry = new System.Text.StringBuilder ();
						DataRow drLogNewRow = Globals.dsLogData.Tables [0].NewRow ();

						if (m_bPlayBackData) {
								try {
										drForPlayback = Globals.dsPlayback.Tables [0].Rows [iPlaybackRow];
										iPlaybackRow++;
								} catch (Exception ex) {
										drForPlayback = null;
								}
								if (drForPlayback == null) {
									// Running past the last playback row ends the loop by
									// throwing, so the caller must catch this to stop playback.
									throw new ArgumentOutOfRangeException ("PlayBack File complete.");
								}

								// The first row read sets the base time, and every later row is
								// measured from it.
								if (DateTime.Compare(dtLastPlaybackDateTime,DateTime.MinValue)== 0)
										dtLastPlaybackDateTime = Conversions.ToDate (drForPlayback ["LogEntryTime"]);
								// Each playback row is due at app start time plus its offset from
								// the first row. For example, rows stamped 12:00:00.0 and
								// 12:00:01.5 with playback started at 09:00:00 make the second row
								// due at 09:00:01.5. The loop spins until then, so the replay
								// keeps its original pacing.
								dtPlaybackDateTime = DateTime.FromOADate(dtAppStartTime.ToOADate() + Conversions.ToDate (drForPlayback ["LogEntryTime"]).ToOADate() - dtLastPlaybackDateTime.ToOADate());
								while (DateTime.Compare(dtPlaybackDateTime,DateAndTime.Now)>0)
										System.Threading.Thread.Sleep (1);
						}

						var _enum=ListView1.Items.GetEnumerator();
						while(_enum.MoveNext()) {
								var ListItem = (ListViewItem)_enum.Current;
								if (ListItem.Checked & !m_bCancelled) {
										// -999 means no reading. Such a value is kept out of the
										// data row, out of the log line and out of the Reading
										// cell.
										dblOutput = -999;
										if (m_bPlayBackData) {
												//play back the data
												if (drForPlayback == null) {
														throw new ArgumentOutOfRangeException ("PlayBack File complete.");
												}

												try {
														if (!Information.IsDBNull(drForPlayback [(string)ListItem.Tag])) {
																dblOutput = Conversions.ToDouble (drForPlayback [(string)ListItem.Tag]);
														} else {
																dblOutput = -999;
														}
												} catch (Exception ex) {
														dblOutput = -999;
												}
										} else {
												//perform a data logging loop
												if (StringType.StrCmp (ListItem.SubItems [1].Text, "WDB", false) == 0) {
														//timer, prevents returning the same result within each sampling period. Prevents the log file containing multiple values for the same physical sample.
														//done in the read handler, since we cannot guarantee the update period cycle of the a/f meters

														//wide band controller
														if (wdAEM.Checked) {
																//boot the WD controller into WDIDE mode to start logging
																try {
																		EnsureWideBandComPortOpen (9600);
																		sIn=".9"+"\n"+"14.7"+"\n"+"8";
																		//check to see if wdb returned any data. Should follow the format:
																		// # Blank Line
																		// 14.7 - Lambda
																		// 14.7 - Air Fuel
																		// 8 - 8 bar

																		//last but one line
																		if (sIn.IndexOf('\n') > 0) {
																				// The earlier of the last two newlines is found
																				// here, so the substring taken is the last-but-one
																				// line. With ".9\n14.7\n8" the newlines sit at 2 and
																				// 7, the substring is "\n14.7", and it parses to
																				// 14.7 because leading whitespace is accepted.
																				int iLastNewLine = sIn.LastIndexOf('\n',sIn.LastIndexOf('\n')-1);
																				int iLastButOneNewLine = sIn.LastIndexOf('\n');
																				dblOutput = Convert.ToDouble(sIn.Substring(iLastNewLine, iLastButOneNewLine - iLastNewLine));
																				m_bytWideBandInput = null;
																		} else {
																				dblOutput = -999;
																		}
																} catch (Exception ex) {
																		WriteLogMain ("", ",AEM Error: " + ex.Message + " InputStream:"+sIn);
																		dblOutput = -999;
																}

														} else if (wdLM1.Checked) {
																try {
																		EnsureWideBandComPortOpen (19200);
																		//if we've received data it will come in a byte stream
																		if (m_bytWideBandInput != null) {
																				int bytHead;
																				// go backwards through the data and find any header bytes. iterate until we find 4 data bytes after the byHead marker and then cancel the for loop
																				for (bytHead = Information.UBound(m_bytWideBandInput, 1); bytHead >= 0; bytHead += -1) {
																						// A header byte is one with its low bit set. The
																						// scan runs from the newest byte backwards, so the
																						// latest complete frame is used and the buffer is
																						// then cleared.
																						if ((m_bytWideBandInput [bytHead] & 0x1) > 0) {
																								//check that there are atleast 3 additional bytes after this
																								if (Information.UBound(m_bytWideBandInput, 1) - bytHead >= 3) {
																										//process if available
																										dblOutput = CalcLM1AFRatio(m_bytWideBandInput [bytHead], m_bytWideBandInput [bytHead + 1], m_bytWideBandInput [bytHead + 2], m_bytWideBandInput [bytHead + 3]);
																										m_bytWideBandInput = null;
																										break;
																								}
																						}
																				}
																		}
																} catch (Exception ex) {
																		WriteLogMain ("", ",LM1 Error: " + ex.Message);
																		dblOutput = -999;
																}
														} else if (wdZTX.Checked) {
																try {
																		EnsureWideBandComPortOpen (9600);
																		//5 bytes, if correct start looking at byte index 1
																		//Decode ZTX-WB message
																		//First 5 bytes are 0,1,2,98,10
																		//98 measures AFR
																		//AFR = 9.8(dec(10)) see data sheet.

																		int bytHead;
																		// go backwards through the data and find any header bytes. iterate until we find 4 data bytes after the byHead marker and then cancel the for loop
																		for (bytHead = Information.UBound(m_bytWideBandInput, 1); bytHead >= 0; bytHead += -1) {
																				// A frame starts 0,1,2, and the value byte follows
																				// it.
																				if (m_bytWideBandInput [bytHead] == 0) {
																						if (bytHead + 3 <= Information.UBound(m_bytWideBandInput, 1)) {
																								if (m_bytWideBandInput [bytHead + 1] == 1 & m_bytWideBandInput [bytHead + 2] == 2) {
																										// The fourth byte holds AFR times ten, so 147 gives
																										// 14.7.
																										dblOutput = (double)(m_bytWideBandInput [bytHead + 3]) / 10;
																										m_bytWideBandInput = null;
																										break;
																								}
																						}
																				}
																		}
																} catch (Exception ex) {
																		WriteLogMain ("", ",ZTX Error: " + ex.Message);
																		dblOutput = -999;
																}
														}
												} else {
														//standard CAN / K line data request...
														SendHex (ListItem.SubItems [1].Text);
														WaitForResponse ();
														//this is so we can return a value for the res variable. store in an integer for
														//it to be subjected to the equation evaluator.
														if (!double.TryParse (Eval (ListItem.SubItems [2].Text), out dblOutput))
																dblOutput = -999;
												}
										}

										if (!m_bCancelled) {
												//update the list view with the reading...

												if (cmdLogDataToScreen.Checked) {
														if (dblOutput == -999) {
																// On a missed wideband sample the last shown value
																// stays on screen, while other items are blanked.
																if (StringType.StrCmp (ListItem.SubItems [1].Text, "WDB", false) != 0)
																		ListItem.SubItems [3].Text = "";
														} else {
																ListItem.SubItems [3].Text = dblOutput.ToString ();
														}
												}
												m_lDataCount++;
												if (iCurrentSpeed > 0) {
														lblReceivedData.Text = "Received Data (" + m_lDataCount.ToString () + "@" + iCurrentSpeed.ToString () + "/sec)";
												} else {
														lblReceivedData.Text = "Received Data (" + m_lDataCount.ToString () + ")";
												}

												if (!chkLoggerFast.Checked) {
														// In fast mode the UI is pumped once per pass
														// instead of once per item.
														Application.DoEvents ();
												}
										}
								}

								// This runs for every item, checked or not. Unchecked or missing
								// values leave the column DBNull so charts and gauges skip them.
								if (ListItem.Checked & dblOutput != -999) {
										drLogNewRow [(string)ListItem.Tag] = dblOutput;
								}
								if (cmdLogToFile.Checked) {
										//AddD2CSV
										if (ListItem.Checked & !m_bCancelled & dblOutput != -999) {
												//add it to the log line...
												sbLogEntry.Append ("," + dblOutput.ToString ());
										} else {
												// An empty field is still written, so each CSV
												// column stays aligned with the header built in
												// LoadDataItemsListView.
												sbLogEntry.Append (",");
										}
								}
						}

						// This fills the trailing "Custom" header column. The request is only sent
						// when its text is exactly two hex digits.
						if (txtRequest.Text.Length == 2 & !m_bPlayBackData & !IsWideBandOnly) {
								// Unless continuous mode is on, the custom request is sent once
								// and then held until txtRequest_TextChanged clears the response.
								if ((chkCont.Checked | txtResponse.Text.Length == 0)) {
										SendHex (txtRequest.Text);
										WaitForResponse ();
										sbLogEntry.Append ("," + txtRequest.Text + ": " + m_intLastResponse.ToString ());
										txtResponse.Text = string.Format ("0x{0}", m_intLastResponse.ToString("X2"));
								}
						} else {
								// Keeps the Custom column present even when no custom request is
								// sent.
								sbLogEntry.Append ("," + "");
						}

						string sDate = Strings.Format (DateAndTime.Now, "yyyy-MM-dd");
						string sTime = Strings.Format (DateAndTime.Now, "HH:mm:ss.fffff");
						drLogNewRow ["LogID"] = lCounter;
						drLogNewRow ["LogEntryDate"] = sDate;
						drLogNewRow ["LogEntryTime"] = sTime;
						Globals.dsLogData.Tables [0].Rows.Add (drLogNewRow);

						if (cmdLogToFile.Checked) {
								//increment the log file line id
								lCounter = lCounter + 1;
								objLogFile.WriteLine (Convert.ToString(lCounter) + "," + sDate + "," + sTime + ",," + sbLogEntry.ToString ());
								// The log file is flushed after each line so that a crash loses at
								// most the current sample.
								objLogFile.Flush ();
						}

						//update the guages
						foreach (frmChart mygraph in Globals.lstGraphs) {
								mygraph.UpdateValues (ref drLogNewRow);
						}

						foreach (frmGauge mygauge in Globals.lstGauges) {
								mygauge.UpdateValues (ref drLogNewRow);
						}
						//force a redraw, clears up artifacts
						ListView1.ResumeLayout ();
						Application.DoEvents ();
						ListView1.SuspendLayout ();
				}
			}
	
			public double CalcLM1AFRatio (byte byt1, byte byt2, byte byt3, byte byt4)
			{
				//stored as 7 bit integers
				double dblADC;
				double dblRLam;
				// Each byte carries 7 data bits, and only bit 0 of the header byte adds to the ADC
				// value. That gives ADC a range of 0..255 and RLam a range of 0..8191. For
				// example, bytes 01,00,08,00 give ADC 128 and RLam 1024, so (1024+500)*128/10000 =
				// 19.5072.
				dblADC = Convert.ToDouble((byt1 & 0x1) * 128 + (byt2 & 0x7F));
				dblRLam = Convert.ToDouble((byt3 & 0x3F) * 128 + (byt4 & 0x7F));
				//this calculation is on page 6 of the data sheet
				return Convert.ToDouble((dblRLam + 500) * dblADC) / Convert.ToDouble(10000);
			}

			public void EndFTDIDataLogging (string sLogText = "")
			{
				if (StringType.StrCmp (sLogText, "", false) != 0)
						WriteLog (sLogText, LogType.Info);
   
				cmdStartStopDataLogger.Text = "&Start DataLogger";
				FTDI_FTD2XX.FT_Status = FTDI_FTD2XX.FT_Close (FTDI_FTD2XX.FT_Handle);
			}
			#endregion

			private string Eval (string sEvalStringX)
			{
				string sResult;
				try {
						sEvalStringX = Strings.Replace (sEvalStringX, " ", "");
						if (string.IsNullOrEmpty (sEvalStringX)) {
								// An empty formula logs the raw response byte.
								return m_intLastResponse.ToString ();
						}

						//an expression not starting with x multiplies by the response
						if (StringType.StrCmp (Strings.Left (sEvalStringX, 1).ToUpper (), "X", false) != 0)
								sEvalStringX = Strings.Replace (sEvalStringX, "x", "*x");
						// Only lowercase x is replaced with the last response value.
						sEvalStringX = Strings.Replace (sEvalStringX, "x", m_intLastResponse.ToString ());
						sResult = Evaluator1.Eval (sEvalStringX).ToString ();
				} catch (Exception ex) {
						sResult = "Err";
				}
				return sResult;
			}

			private void Evaluator1_GetVariable (string name, ref object value)
			{
				switch (name) {
						case "x":
								value = m_intLastResponse;
								break;
						case "X":
								value = m_intLastResponse;
								break;
				}
			}

			//Data logger timer methods

			private void TimerSpeed_Tick (object sender, EventArgs e)
			{
				// The first tick only records a baseline. After that, speed is the number of
				// samples per tick interval.
				if (iLastCount > 0) {
						iCurrentSpeed = m_lDataCount - iLastCount;
				}
				iLastCount = m_lDataCount;
			}

			public void LoadDataItemsListView (string sECU)
			{
				ListView1.View = View.Details;
				ListView1.Items.Clear();
				ListView1.Columns.Clear();
				ColumnHeader hdColHeader;

				//uses xpath search strings against the XML file for all "logged" types of
				//data item request, and outputs the data into the list view control.
				string strData = Application.StartupPath + "\\DataSettings\\Data.xml";

				XmlDocument objDOM = new XmlDocument();
				objDOM.XmlResolver = null;
				objDOM.Load (strData);

				XmlNodeList flLiveData = objDOM.SelectNodes ("/EvteToDataLogger/vehicle/ecu/Mode2/DataListItem");
				sbLogHeader = new System.Text.StringBuilder ();

				// The header columns must stay in the same order as the fields written per line in
				// LogDataItems.
				sbLogHeader.Append ("LogID,LogEntryDate,LogEntryTime,LogEntrySeconds,LogNotes");

				DataTable dtFlLiveData = new DataTable("LogData");
				dtFlLiveData.Columns.Add("LogID", typeof(Int32));
				dtFlLiveData.Columns.Add("LogEntryDate", typeof(string));
				dtFlLiveData.Columns.Add("LogEntryTime", typeof(string));
				dtFlLiveData.Columns.Add("LogEntrySeconds", typeof(string));
				dtFlLiveData.Columns.Add("LogNotes", typeof(string));

				foreach (XmlNode flMenuEntry in flLiveData) {
						// Items are kept only when the grandparent ecu node's name matches sECU
						// exactly, with case counted.
						if (StringType.StrCmp (flMenuEntry.ParentNode.ParentNode.Attributes.GetNamedItem ("name").Value, sECU, false) == 0) {
								var LVItem = new ListViewItem(flMenuEntry.Attributes.GetNamedItem("Display").Value);

								LVItem.SubItems.Add(flMenuEntry.Attributes.GetNamedItem("RequestID").Value);
								LVItem.SubItems.Add(flMenuEntry.Attributes.GetNamedItem("Eval").Value);
								LVItem.SubItems.Add(""); //leave the reading blank
								LVItem.SubItems.Add(flMenuEntry.Attributes.GetNamedItem("Unit").Value);
								LVItem.SubItems.Add(flMenuEntry.Attributes.GetNamedItem("GaugeMin").Value);
								LVItem.SubItems.Add(flMenuEntry.Attributes.GetNamedItem("GaugeMax").Value);
								LVItem.Tag = flMenuEntry.Attributes.GetNamedItem("LogReference").Value;

								sbLogHeader.Append ("," + LVItem.Tag);
								
								// Each LogReference becomes a Double column. A duplicate
								// LogReference for the same ECU makes Columns.Add throw.
								dtFlLiveData.Columns.Add((string)LVItem.Tag,typeof(Double));

								// Only a DataLog value of exactly "Y" checks the item for logging.
								if (StringType.StrCmp (flMenuEntry.Attributes.GetNamedItem ("DataLog").Value, "Y", false) == 0) {
										LVItem.Checked = true;
								} else {
										LVItem.Checked = false;
								}
								// Shades every other row. The count is taken before the add, so
								// the first row is shaded.
								if (ListView1.Items.Count % 2 == 0) {
										LVItem.BackColor = Color.FromArgb (241, 241, 241);
								}
								ListView1.Items.Add (LVItem);
						}
				}
				sbLogHeader.Append ("," + "Custom");
				hdColHeader = new ColumnHeader ();
				hdColHeader.Text = "Display";
				ListView1.Columns.Add (hdColHeader);
				hdColHeader = new ColumnHeader ();
				hdColHeader.Text = "Request";
				ListView1.Columns.Add (hdColHeader);
				hdColHeader = new ColumnHeader ();
				hdColHeader.Text = "Function";
				ListView1.Columns.Add (hdColHeader);
				hdColHeader = new ColumnHeader ();
				hdColHeader.Text = "Reading";
				ListView1.Columns.Add (hdColHeader);
				hdColHeader = new ColumnHeader ();
				hdColHeader.Text = "Units";
				ListView1.Columns.Add (hdColHeader);
				hdColHeader = new ColumnHeader ();
				hdColHeader.Text = "Min";
				ListView1.Columns.Add (hdColHeader);
				hdColHeader = new ColumnHeader ();
				hdColHeader.Text = "Max";
				ListView1.Columns.Add (hdColHeader);
				foreach (ColumnHeader _hdColHeader in ListView1.Columns) {
						if (StringType.StrCmp (_hdColHeader.Text, "Function", false) == 0) {
								_hdColHeader.Width = 100;
						} else if (StringType.StrCmp (_hdColHeader.Text, "Min", false) == 0 || StringType.StrCmp (_hdColHeader.Text, "Max", false) == 0) {
								// Min and Max are kept for gauges but hidden. -2 sizes the column
								// to its header and content.
								_hdColHeader.Width = 0;
						} else {
								_hdColHeader.Width = -2;
						}
				}

				//and set the data table for data logging
				Globals.dsLogData = new DataSet();
				Globals.dsLogData.Tables.Add(dtFlLiveData);
			}

			//don't change the request unless the request text box loses content
			//this makes sure the customer setting request ID box doesn't get out of sync with
			//the predefined logged values during a loop
			private void txtRequest_TextChanged (object sender, EventArgs e)
			{
				// Clearing the response re-arms a one-shot custom request in LogDataItems.
				if (txtRequest.Text.Length !=2)
				{
					txtResponse.Text = "";
				}
			}

			//registry stuff

			public void SetRegKey (string Item, string Value)
			{
				RegistryKey objRegistrySubKey = null;
				try {
						//HKEY_CURRENT_USER\SOFTWARE
						objRegistrySubKey = Registry.CurrentUser.OpenSubKey ("SOFTWARE", true);

						//Create the EvteTo subkey
						objRegistrySubKey.CreateSubKey ("EvteTo");
						objRegistrySubKey.Close ();

						//Open the EvteTo Subkey
						objRegistrySubKey = Registry.CurrentUser.OpenSubKey ("Software\\EvteTo", true);

						//Set the Key value 
						objRegistrySubKey.SetValue (Item, Value);
				} catch (Exception exEx) {
				} finally {
						if (objRegistrySubKey != null)
								objRegistrySubKey.Close ();
				}
			}

			public string GetRegKey (string Item, string DefaultValue)
			{
				string GetRegKey = default (string);

				RegistryKey objRegistrySubKey = null;
				try {
					//Create the EvteTo subkey
						objRegistrySubKey = Registry.CurrentUser.OpenSubKey ("SOFTWARE", true);
						objRegistrySubKey.CreateSubKey ("EvteTo");
						objRegistrySubKey.Close ();

						//Open the Key
						objRegistrySubKey = Registry.CurrentUser.OpenSubKey ("Software\\EvteTo", true);

						//Retrieve the Key value
						GetRegKey = Conversions.ToString (objRegistrySubKey.GetValue (Item, DefaultValue));
				} catch (Exception exEx) {
				} finally {
						if (objRegistrySubKey != null)
								objRegistrySubKey.Close ();
				}

				return GetRegKey;
			}
	}
}
