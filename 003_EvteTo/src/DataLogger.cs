/*
 * Runs an engine-data logging session over an FTDI USB cable or an RS-232 port: it holds a break
 * on the line to start the ECU link, sends one-byte hex requests, and reads fixed-length replies
 * whose second byte becomes the value each signal's formula is applied to. AddLogItem builds the
 * DataSignals array; Start opens the link, can write a CSV header, and then LogDataItems loops
 * once per row, polling each enabled signal, adding a row to Globals.dsLogData, appending a CSV
 * line and passing the row to each chart and gauge. The same loop replays a saved CSV when
 * PlayBackDataLog sets m_PlaybackData, pacing rows by their recorded times instead of querying the
 * ECU. m_Cancelled is the stop flag that every loop checks, and ResetStartDataLogger raises
 * EvoStopped and closes the file and the FTDI handle when a session ends. Messages leave through
 * EvoLogChanged, and the same Rs232 field serves both the ECU serial link and the wideband sensor
 * port.
 */
using System;
using System.Data;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using Microsoft.VisualBasic;
using System.Windows.Forms;           // OpenFileDialog, MessageBox, Application
using System.Runtime.CompilerServices;
using System.Diagnostics;
using static EvteTo.frmMain;


namespace EvteTo
{
	/// <summary>
	/// A single instance holds all session state, so only one logging, playback or DTC session can
	/// run on it at a time.
	/// </summary>
	public class DataLogger
	{
        /// <summary>
        /// Handlers receive the sender by reference; the raising code passes a local copy of this,
        /// so a handler that reassigns it cannot change the logger.
        /// </summary>
        public delegate void EvoLogEventHandler(ref Object sender, DataLogger.EvoLogEventArgs e);
        /// <summary>
        /// Backing delegate for EvoLogChanged, invoked by WriteLog and OnEvoLogChanged; null while
        /// nothing is subscribed.
        /// </summary>
        private EvoLogEventHandler EvoLogChangedEvent;
        public delegate void EvoStopEventHandler(ref Object sender, DataLogger.EvoStopEventArgs e);
        /// <summary>
        /// Backing delegate for EvoStopped, invoked only through OnStopped when
        /// ResetStartDataLogger ends a session.
        /// </summary>
        private EvoStopEventHandler EvoStoppedEvent;

        //Event declaration
        public event EvoLogEventHandler EvoLogChanged
        {
            // Synchronized locks the DataLogger instance around add and remove, so two threads
            // subscribing at once cannot lose a handler through the non-atomic delegate combine.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                EvoLogChangedEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                EvoLogChangedEvent -= value;
            }
        }
        /// <summary>
        /// Raised once per session end, after the "Datalogger Ended." message and before the file
        /// and device are closed.
        /// </summary>
        public event EvoStopEventHandler EvoStopped
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                EvoStoppedEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                EvoStoppedEvent -= value;
            }
        }

        //DataSignal Structure
        private DataSignal[] DataSignals;

        /// <summary>
        /// Backing field for moRS232. OpenComPort and OpenWideBandComPort each replace it with a
        /// new Rs232, so the ECU serial link and the wideband port share this one object and its
        /// baud rate.
        /// </summary>
        private Rs232 _moRS232;

        // Private variables
        private bool m_RecordFTDI;
        /// <summary>
        /// Checked by SendSingleCommand and PlayBackDataLog to refuse a second session;
        /// EndFTDIDataLogging sets it back to false.
        /// </summary>
        private bool m_Running;
        /// <summary>
        /// When non-null, every logged row also polls the wideband sensor selected by its Type.
        /// </summary>
        private Wideband m_Wideband;
        /// <summary>
        /// Raw bytes from the wideband port; the decoders scan it from the end backwards for a
        /// complete packet and set it to null once a value is taken from it.
        /// </summary>
        private byte[] m_WidebandInputByte;
        /// <summary>
        /// Selects FTDI calls or the Rs232 object in SendHex, SendInitAt5Baud and Start;
        /// StartRS232Logger forces it to ComPort.
        /// </summary>
        private InterfaceType m_Interface;
        /// <summary>
        /// Shared stop flag: every read, the logging loop and the RS-232 loop test it, and
        /// PlayBackDataLog sets it to stop a running playback.
        /// </summary>
        private bool m_Cancelled;
        /// <summary>
        /// When true, Start opens a CSV writer and LogDataItems writes one line per row to it.
        /// </summary>
        private bool m_LogToFile;
        private System.Text.StringBuilder m_LogHeaderStringBuilder;
        /// <summary>
        /// Open only between Start (with LogToFile set) and ResetStartDataLogger; WriteLogMain
        /// returns early while it is null.
        /// </summary>
        private System.IO.StreamWriter m_LogStreamWriter;
        private long m_DataBaudRate;
        private long m_Timeout;
        /// <summary>
        /// Set after the first successful init so the next StartFTDILogger tries the short 0x17
        /// exchange before repeating the slow break sequence.
        /// </summary>
        private bool m_ConnectedSometime;
        /// <summary>
        /// Cleared before each init attempt and set by a short read, which is the retry condition
        /// in StartFTDILogger.
        /// </summary>
        private bool m_InitTimeout;
        private int m_ByteRecvCount;
        /// <summary>
        /// After a complete read this holds only the last byte received, as two upper-case hex
        /// digits.
        /// </summary>
        private string m_LastResponseString;
        /// <summary>
        /// Second byte of the last complete reply; signal formulas, DTC decoding and the custom
        /// request all read their value from it.
        /// </summary>
        private int m_LastResponseInt;
        private int m_ComPort;
        private long m_TimeoutCount;
        private DateTime m_StartTime;

        //Timer variables
        private long m_LineCounter; //Used to keep track of how many lines of data have been written to the log file
        /// <summary>
        /// Switches LogDataItems from querying the ECU to reading rows of Globals.dsPlayback.
        /// </summary>
        private bool m_PlaybackData;

        /// <summary>
        /// Hex text of the last custom-request reply, such as "0x5A"; while it is non-empty and
        /// m_Continue is false the request is not sent again.
        /// </summary>
        private string m_Response;
        /// <summary>
        /// Two-character hex command sent once per row as the custom request; any other length
        /// skips the request.
        /// </summary>
        private string m_Request;

        /// <summary>
        /// When true the custom request is sent on every row instead of only until a reply is
        /// stored.
        /// </summary>
        private bool m_Continue;

        //Used to uncap the log speed to capture faster speeds easier.
        private long m_DataCount;
        /// <summary>
        /// When true LogDataItems skips the per-signal DoEvents call and pumps the UI only once per
        /// row.
        /// </summary>
        private bool m_LogFast;

        //API declares for in-time sleep function
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool QueryPerformanceCounter(ref long lpPerformanceCount);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool QueryPerformanceFrequency(ref long lpFrequency);

        //Private variables used for data capture and evaluation
        private Evaluator Evaluator1;
        private int m_CurrentSpeed;

        //Used to build the log entry string
        private System.Text.StringBuilder m_LogEntryStringBuilder;
        /// <summary>
        /// Counter ticks per second, cached by TimerWait; 0 means not yet queried.
        /// </summary>
        private long m_PerformanceFrequency;

        /// <summary>
        /// Raised by ResetStartDataLogger with Value left at its default of 0.
        /// </summary>
        public class EvoStopEventArgs
        {
            public int Value;
        }
        /// <summary>
        /// Carries the message type and the already prefixed text produced by WriteLog.
        /// </summary>
        public class EvoLogEventArgs
        {
            public LogType Type;
            public string Data;

            public EvoLogEventArgs()
            {
                Type = LogType.Info;
                Data = "";
            }
            public EvoLogEventArgs(LogType Log_Type, string Data_String)
            {
                Type = Log_Type;
                Data = Data_String;
            }
        }

        public InterfaceType DeviceInterface
        {
            get
            {
                return m_Interface;
            }
            set
            {
                m_Interface = value;
            }
        }
        public bool Cancelled
        {
            get
            {
                return m_Cancelled;
            }
            set
            {
                m_Cancelled = value;
            }
        }

        public bool LogToFile
        {
            get
            {
                return m_LogToFile;
            }
            set
            {
                m_LogToFile = value;
            }
        }

        /// <summary>
        /// Baud rate used both by InitFTDI and by OpenComPort for the ECU link; the constructor
        /// sets 15625.
        /// </summary>
        public long NormalBaudRate
        {
            get
            {
                return m_DataBaudRate;
            }
            set
            {
                m_DataBaudRate = value;
            }
        }

        /// <summary>
        /// Passed as both read and write timeout to the FTDI driver and as the Rs232 timeout; the
        /// constructor sets 500.
        /// </summary>
        public long Timeout
        {
            get
            {
                return m_Timeout;
            }
            set
            {
                m_Timeout = value;
            }
        }

        public int ByteRecvCount
        {
            get
            {
                return m_ByteRecvCount;
            }
        }

        /// <summary>
        /// Port number for the ECU serial link only; the wideband port number comes from m_Wideband
        /// instead.
        /// </summary>
        public int ComPort
        {
            get
            {
                return m_ComPort;
            }
            set
            {
                m_ComPort = value;
            }
        }

        /// <summary>
        /// Trades UI responsiveness for rate: when set, LogDataItems skips the DoEvents after each
        /// signal.
        /// </summary>
        public bool LogFast
        {
            get
            {
                return m_LogFast;
            }
            set
            {
                m_LogFast = value;
            }
        }

        public int CurrentSpeed
        {
            get
            {
                return m_CurrentSpeed;
            }
        }

        private Rs232 moRS232
        {
            get
            {
                return this._moRS232;
            }
            set
            {
                this._moRS232 = value;
            }
        }

        //Constructor
		public DataLogger()
		{
            // Defaults select the FTDI interface, COM port 2, 15625 baud and a 500 timeout, with
            // no signals and nothing cancelled.
            Evaluator1 = new Evaluator();
            m_ByteRecvCount = 0;
            m_Cancelled = false;
            m_ComPort = 2;
            m_ConnectedSometime = false;
            m_Continue = false;
            m_Running = false;
            m_CurrentSpeed = 0;
            m_DataCount = 0;
            m_InitTimeout = false;
            m_Interface = InterfaceType.FTDI;
            m_LastResponseInt = 0;
            m_LastResponseString = "";
            m_LineCounter = 0;
            m_LogEntryStringBuilder = new System.Text.StringBuilder();
            m_LogToFile = false;
            m_DataBaudRate = 15625;
            m_PerformanceFrequency = 0;
            m_PlaybackData = false;
            m_RecordFTDI = false;
            m_Request = "";
            m_Response = "";
            m_Timeout = 500;
            m_TimeoutCount = 0;
        }

        /// <summary>
        /// Grows DataSignals by one slot per call and returns the new slot's index, so the third
        /// call on a fresh logger returns 2. Enabled is true only for the exact string "Y"; "y" or
        /// "Yes" leave the signal disabled. LogReference copies Name and is the column key used for
        /// the CSV header, the live data row and playback lookup.
        /// </summary>
        public int AddLogItem(string Name, string Description, string Signal, string Eval, string Unit, string Enabled)
        {
            int index = 0;
            if (DataSignals != null)
            {
                index = DataSignals.Length;
                Array.Resize(ref DataSignals, index + 1);
            }
            else
            {
                DataSignals = new DataSignal[1];
            }

            DataSignals[index] = new DataSignal();
            DataSignals[index].Name = Name;
            DataSignals[index].Description = Description;
            DataSignals[index].Signal = Signal;
            DataSignals[index].Unit = Unit;
            DataSignals[index].Eval = Eval;
            DataSignals[index].LogReference = Name;
            if (Enabled == "Y")
                DataSignals[index].Enabled = true;
            else
                DataSignals[index].Enabled = false;

            return index;
        }

        /// <summary>
        /// Changes only the first signal whose Description matches exactly; an unknown description
        /// changes nothing. AddLogItem must have run at least once, since DataSignals is null
        /// before that and its Length would throw.
        /// </summary>
        public void ChangeSignal(string Description, bool enabled, string eval)
        {
            for (int index = 0; index < DataSignals.Length; index++)
            {
                if (DataSignals[index].Description == Description)
                {
                    DataSignals[index].Enabled = enabled;
                    DataSignals[index].Eval = eval;
                    break;
                }
            }
        }

        /// <summary>
        /// Opens the first FTDI device and sets baud, 8N1 framing, flow control, timeouts and a
        /// latency timer of 1. Every failing driver call throws, so the method returns true or
        /// throws, never false; the serial-number failure is the one thrown as
        /// InvalidOperationException, which Start and RefreshDTC show in a message box.
        /// </summary>
        private bool InitFTDI()
        {
            bool functionReturnValue = false;
            byte Latency = 0;
            int DevCount = 0;
            string Buffer = "\0";
            string Buffer2 = "";
            int DevNum = 0;

            //Open Device
            FTDI_FTD2XX.FT_Status = FTDI_FTD2XX.FT_GetNumberOfDevices(ref DevCount, ref Buffer, int.MinValue);
            // A driver status other than FT_OK here means no device list could be read, and
            // nothing has been opened yet.
            if (FTDI_FTD2XX.FT_Status != FTDI_FTD2XX.FT_OK)
            {
                throw new System.ApplicationException("No FTDI Devices Found");
            }

            //Get Device Serial Number
            Buffer2 = Strings.Space(16);
            // Only device index 0 is queried, so with several adapters attached the first one
            // listed is used.
            FTDI_FTD2XX.FT_Status = FTDI_FTD2XX.FT_GetDeviceString(DevNum, ref Buffer2, 0x40000001);
            if (FTDI_FTD2XX.FT_Status != FTDI_FTD2XX.FT_OK)
            {
                throw new System.InvalidOperationException("USB Cable Device Not Responding");
            }
            // Keeps the text before the first NUL; if the returned buffer had no NUL, InStr gives
            // 0 and Left is asked for -1 characters, which throws.
            FTDI_FTD2XX.FT_Serial_Number = Strings.Left(Buffer2, Strings.InStr(1, Buffer2, "\0") - 1);

            Buffer2 = Strings.Space(64);
            FTDI_FTD2XX.FT_Status = FTDI_FTD2XX.FT_GetDeviceString(DevNum, ref Buffer2, 0x40000002);
            if (FTDI_FTD2XX.FT_Status != FTDI_FTD2XX.FT_OK)
            {
                throw new System.ApplicationException("FTDI Device Description Not Found");
            }
            FTDI_FTD2XX.FT_Description = Strings.Left(Buffer2, Strings.InStr(1, Buffer2, "\0") - 1);

            //Open it by description
            FTDI_FTD2XX.FT_Status = FTDI_FTD2XX.FT_OpenByDescription(ref FTDI_FTD2XX.FT_Description, 2, ref FTDI_FTD2XX.FT_Handle);
            // The device is opened by the description just read, so a second adapter with the same
            // description could be opened instead of device 0.
            if (FTDI_FTD2XX.FT_Status != FTDI_FTD2XX.FT_OK)
            {
                throw new System.ApplicationException("FTDI Device Found but Failed to open.");
            }

            // Reset and then purge of both directions (flag 3) drop any bytes left from an earlier
            // session before the first request.
            FTDI_FTD2XX.FT_Status = FTDI_FTD2XX.FT_ResetDevice(FTDI_FTD2XX.FT_Handle);
            if (FTDI_FTD2XX.FT_Status != FTDI_FTD2XX.FT_OK)
            {
                throw new System.ApplicationException("FTDI Device Found but failed to reset");
            }

            //Purge RX and TX
            FTDI_FTD2XX.FT_Status = FTDI_FTD2XX.FT_Purge(FTDI_FTD2XX.FT_Handle, 3);
            if (FTDI_FTD2XX.FT_Status != FTDI_FTD2XX.FT_OK)
            {
                throw new System.ApplicationException("FTDI Device Found but failed to purge");
            }

            // The long baud rate is narrowed to int, so it must fit in an int to reach the driver
            // unchanged.
            FTDI_FTD2XX.FT_Status = FTDI_FTD2XX.FT_SetBaudRate(FTDI_FTD2XX.FT_Handle, (int)m_DataBaudRate);
            if (FTDI_FTD2XX.FT_Status != FTDI_FTD2XX.FT_OK)
            {
                throw new System.ApplicationException("FTDI Device Found, but failed to set baudrate - " + m_DataBaudRate.ToString());
            }

            //8 data bits, 1 stop bit, no parity
            FTDI_FTD2XX.FT_Status = FTDI_FTD2XX.FT_SetDataCharacteristics(FTDI_FTD2XX.FT_Handle, 8, 0, 0);
            if (FTDI_FTD2XX.FT_Status != FTDI_FTD2XX.FT_OK)
            {
                throw new System.ApplicationException("FTDI Device Found, but failed to set Data Characteristics");
            }

            FTDI_FTD2XX.FT_Status = FTDI_FTD2XX.FT_SetFlowControl(FTDI_FTD2XX.FT_Handle, 256, 0, 0);
            if (FTDI_FTD2XX.FT_Status != FTDI_FTD2XX.FT_OK)
            {
                throw new System.ApplicationException("FTDI Device Found, but failed to set Flow Control");
            }

            // The same m_Timeout value bounds both reads and writes; a read that times out returns
            // fewer bytes, which GetResponse_FTDI treats as a timeout.
            FTDI_FTD2XX.FT_Status = (int)FTDI_FTD2XX.FT_SetTimeouts(FTDI_FTD2XX.FT_Handle, (int)m_Timeout, (int)m_Timeout);
            if (FTDI_FTD2XX.FT_Status != FTDI_FTD2XX.FT_OK)
            {
                throw new System.ApplicationException("FTDI Device Found, but failed to set Timeouts");
            }

            //this one is important, you should set the latency timer at 1 for prompt comms transactions
            FTDI_FTD2XX.FT_Status = FTDI_FTD2XX.FT_GetLatencyTimer(FTDI_FTD2XX.FT_Handle, ref Latency);
            if (FTDI_FTD2XX.FT_Status != FTDI_FTD2XX.FT_OK)
            {
                throw new System.ApplicationException("FTDI Device Found, but failed to get latency timer");
            }

            // Setting the latency timer to 1 lets each short reply reach the host without waiting
            // for the adapter's default buffer delay.
            FTDI_FTD2XX.FT_Status = FTDI_FTD2XX.FT_SetLatencyTimer(FTDI_FTD2XX.FT_Handle, 1);
            if (FTDI_FTD2XX.FT_Status != FTDI_FTD2XX.FT_OK)
            {
                throw new System.ApplicationException("FTDI Device Found, but failed to set latency timer");
            }

            functionReturnValue = true;

            return functionReturnValue;
        }
        /// <summary>
        /// Sends exactly one character whose code is the hex value, so "FE" goes out as code 254.
        /// An invalid hex string becomes 0 through HexToDec and sends a zero byte. Only the FTDI
        /// branch checks for a write error.
        /// </summary>
        public void SendHex(string sHexString)
        {
            int BytesWritten = 0;
            if (!(m_Interface == InterfaceType.FTDI)) //Should be InterfaceType.ComPort
            {
                moRS232.Write(Microsoft.VisualBasic.Strings.Chr(HexToDec(sHexString)).ToString());
            }
            else //Interface = FTDI
            {
                string sChar = Microsoft.VisualBasic.Strings.Chr(HexToDec(sHexString)).ToString();
                FTDI_FTD2XX.FT_Status = FTDI_FTD2XX.FT_Write_String((int)FTDI_FTD2XX.FT_Handle, ref sChar, 1, ref BytesWritten);
                if (FTDI_FTD2XX.FT_Status != FTDI_FTD2XX.FT_OK)
                {
                    throw new System.ApplicationException("Write command error. FT_Status = " + FTDI_FTD2XX.FT_Status.ToString());
                }
            }
        }
        /// <summary>
        /// Builds the value from the last character to the first, multiplying each digit by a place
        /// value that grows by 16. Example: "1F" gives F=15 times 1, then 1 times 16, for 31. Case
        /// is ignored for A to F; any other non-digit character makes the whole result 0, and an
        /// empty string also gives 0.
        /// </summary>
        public int HexToDec(string sHex)
        {
            int iMultiplier = 1;
            int index = 0;
            int iTemp = 0;
            int iDec = 0;
            for (index = Microsoft.VisualBasic.Strings.Len(sHex); index >= 1; index--)
            {
                string summaryExpr = Microsoft.VisualBasic.Strings.UCase(sHex.Substring(index - 1, 1));
                if ((summaryExpr == "A"))
                {
                    iTemp = 10;
                }
                else if ((summaryExpr == "B"))
                {
                    iTemp = 11;
                }
                else if ((summaryExpr == "C"))
                {
                    iTemp = 12;
                }
                else if ((summaryExpr == "D"))
                {
                    iTemp = 13;
                }
                else if ((summaryExpr == "E"))
                {
                    iTemp = 14;
                }
                else if ((summaryExpr == "F"))
                {
                    iTemp = 15;
                }
                else
                {
                    // Accepts only character codes 48 to 57, the ASCII digits 0 to 9.
                    if (Microsoft.VisualBasic.Strings.Asc(sHex.Substring(index - 1, 1)) > 47 & Microsoft.VisualBasic.Strings.Asc(sHex.Substring(index - 1, 1)) < 58)
                    {
                        iTemp = System.Convert.ToInt32(sHex.Substring(index - 1, 1));
                    }
                    else
                    {
                        return 0;
                    }
                }

                // The place value is 1 for the last character, 16 for the one before it, 256 for
                // the next, and so on.
                iTemp *= iMultiplier;
                iDec += iTemp;
                iMultiplier *= 16;
            }
            return iDec;
        }
        /// <summary>
        /// Opens the cable, then either reuses a previous connection or runs the break-based init
        /// with retries, and finally sends the fixed FE, FF, FE, FF, FD, FD, FD sequence, waiting
        /// for a two-byte reply after each. The init failure path shows a message box, sets
        /// m_Cancelled and returns false; callers that ignore the result still stop because their
        /// loops test m_Cancelled.
        /// </summary>
        public bool StartFTDILogger(string sInitECU)
        {
            if (!InitFTDI())
            {
                return false;
            }
            int iAttempt = 1;
            bool bReconnected = false;
            // After an earlier success a single 0x17 request with a two-byte reply counts as
            // reconnected; any exception from it falls through to the full init below.
            if (m_ConnectedSometime)
            {
                try
                {
                    string sCmd = "17";

                    SendHex(sCmd);
                    GetResponse_FTDI(2);
                    WriteLog("Connection successful...", LogType.Info);
                    bReconnected = true;
                }
                catch
                {
                    //No answer from the ECU, initialise it again below
                }
            }

            if (!bReconnected)
            {
                // Each pass holds the break for 1800 ms through SendInitAt5Baud and then expects a
                // four-byte reply.
                while (true)
                {
                    m_InitTimeout = false;
                    string sInitHexString = "00";
                    SendInitAt5Baud(sInitHexString);

                    if (iAttempt == 1)
                    {
                        WriteLog("Waiting for INIT Response...", LogType.Info);
                    }
                    else
                    {
                        WriteLog("Waiting for INIT Response... Retry " + System.Convert.ToString(iAttempt), LogType.Info);
                    }

                    GetResponse_FTDI(4);

                    // Repeats only while the last read timed out and fewer than four attempts were
                    // made: attempts 1, 2 and 3 retry, and attempt 4 leaves the loop whatever its
                    // result, 150 ms between attempts.
                    if (!(m_InitTimeout & iAttempt <= 3))
                    {
                        break;
                    }

                    iAttempt += 1;
                    Sleep(150);
                }

                // Success is judged only by m_InitTimeout; reply contents are not checked.
                if (m_InitTimeout == false)
                {
                    WriteLog("Connection successful...", LogType.Info);
                    m_ConnectedSometime = true;
                }
                else
                {
                    // The modal box blocks this thread until dismissed, and the cancel flag then
                    // ends any caller's loop.
                    Interaction.MsgBox("Initialisation Timed Out, Turn the car off/on and try again.");
                    m_Cancelled = true;
                    return false;
                }

                Sleep(150);
            }

            // Skipped when an earlier step cancelled the session; each request must be answered
            // with two bytes or GetResponse_FTDI throws.
            if (!m_Cancelled)
            {
                string tempRefParam = "FE";
                SendHex(tempRefParam);
                WaitForResponse();

                tempRefParam = "FF";
                SendHex(tempRefParam);
                WaitForResponse();


                tempRefParam = "FE";
                SendHex(tempRefParam);
                WaitForResponse();

                tempRefParam = "FF";
                SendHex(tempRefParam);
                WaitForResponse();

                tempRefParam = "FD";
                SendHex(tempRefParam);
                WaitForResponse();

                tempRefParam = "FD";
                SendHex(tempRefParam);
                WaitForResponse();

                tempRefParam = "FD";
                SendHex(tempRefParam);
                WaitForResponse();
            }

            return true;
        }
        public void Sleep(int milliseconds)
        {
            Thread.Sleep(milliseconds);
        }
        /// <summary>
        /// Every single request in this class is answered with two bytes, the echo position
        /// followed by the value kept in m_LastResponseInt.
        /// </summary>
        public void WaitForResponse()
        {
            GetResponse_FTDI(2);
        }
        /// <summary>
        /// Reads up to BytesToRead bytes into a 256-byte buffer, so BytesToRead must not exceed
        /// 256. On a complete read, m_LastResponseString ends as the last byte and
        /// m_LastResponseInt as byte 1: a reply of 0x3B 0x05 leaves "05" and 5.
        /// </summary>
        private void GetResponse_FTDI(int BytesToRead)
        {
            int BytesReceived = 0;
            byte[] ByteBuffer = new byte[256];
            FTDI_FTD2XX.FT_Status = FTDI_FTD2XX.FT_Read_Bytes((int)FTDI_FTD2XX.FT_Handle, ref ByteBuffer[0], BytesToRead, ref BytesReceived);
            if (FTDI_FTD2XX.FT_Status == FTDI_FTD2XX.FT_OK)
            {
                // A count lower than requested means the driver timeout expired before all bytes
                // arrived.
                if (BytesReceived == BytesToRead)
                {
                    for (int i = 0; i <= (BytesReceived - 1); i++)
                    {
                        m_LastResponseString = ByteBuffer[i].ToString("X2");
                        if (i == 1)
                        {
                            m_LastResponseInt = System.Convert.ToInt32(ByteBuffer[i]);
                        }
                    }
                }
                else
                {
                    //Timeout
                    if (!m_Cancelled) throw new System.ApplicationException("FTDI Read Timeout");
                    // Reached only when m_Cancelled was already true; otherwise the throw above
                    // leaves both flags unchanged.
                    m_Cancelled = true;
                    m_InitTimeout = true;
                }
            }
            else
            {
                if (!m_Cancelled) throw new System.ApplicationException("FTDI Read Error");
                m_Cancelled = true;
            }

        }
        /// <summary>
        /// Same reply handling as GetResponse_FTDI but through the Rs232 object, whose InputStream
        /// length is taken as the received count.
        /// </summary>
        private void GetResponse_RS232(int BytesToRead)
        {
            moRS232.Read(BytesToRead);
            byte[] bytes = moRS232.InputStream;
            int BytesReceived = bytes.Length;
            if (BytesReceived == BytesToRead)
            {
                for (int i = 0; i <= (BytesReceived - 1); i++)
                {
                    m_LastResponseString = bytes[i].ToString("X2");
                    if (i == 1)
                    {
                        m_LastResponseInt = System.Convert.ToInt32(bytes[i]);
                    }
                }
            }
            else
            {
                //Timeout
                if (!m_Cancelled) throw new System.ApplicationException("FTDI Read Timeout");
                m_Cancelled = true;
                m_InitTimeout = true;
            }
        }
        /// <summary>
        /// One-off command: full FTDI init, send the byte, wait for its two-byte reply and close
        /// the handle. It returns at once while m_Running is set; the reply is left in
        /// m_LastResponseInt and m_LastResponseString.
        /// </summary>
        public void SendSingleCommand(string sHexString)
        {
            if (m_Running)
            {
                return;
            }
            m_Cancelled = false;
            StartFTDILogger("EFI");

            //Actual single called here from the main code
            SendHex(sHexString);
            WaitForResponse();

            EndFTDIDataLogging("");
        }
        /// <summary>
        /// Closes the FTDI handle without closing the CSV writer; ResetStartDataLogger is the
        /// routine that also closes the file and raises EvoStopped.
        /// </summary>
        public void EndFTDIDataLogging(string sLogText = "")
        {
            if (!(sLogText == ""))
                WriteLog(sLogText, LogType.Info);

            m_Running = false;
            FTDI_FTD2XX.FT_Status = FTDI_FTD2XX.FT_Close(FTDI_FTD2XX.FT_Handle);
        }
        /// <summary>
        /// Turns a saved CSV into a one-table DataSet named for playback: the header line becomes
        /// typed columns and each later line a row. An empty file returns null.
        /// </summary>
        internal static System.Data.DataSet ReadDataLogFile(string sFileName)
        {
            System.Data.DataSet functionReturnValue = null;
            string sLogLine;
            string[] sColumns;
            DataTable dtPlaybackTable = new DataTable("PlayBack");

            //Read the header
            System.IO.StreamReader objLogReader = new System.IO.StreamReader(sFileName);
            sLogLine = objLogReader.ReadLine();
            // A file with no lines at all returns null, which LogDataItems later meets when it
            // reads Globals.dsPlayback.
            if (sLogLine == null)
            {
                //no data in log file
                return functionReturnValue;
            }

            //split the header into an array and create the datatable columns
            sColumns = Strings.Split(sLogLine, ",");

            // LogID is typed int, the date, time, Notes and Custom columns are strings, and every
            // other column, one per logged signal, is a double.
            foreach (string sCol in sColumns)
            {
                string summaryExpr = sCol;
                if ((summaryExpr == "LogID"))
                {
                    dtPlaybackTable.Columns.Add(sCol, typeof(int));
                }
                else if ((summaryExpr == "LogEntryDate") || (summaryExpr == "LogEntryTime") || (summaryExpr == "Notes") || (summaryExpr == "Custom"))
                {
                    dtPlaybackTable.Columns.Add(sCol, typeof(string));
                }
                else
                {
                    dtPlaybackTable.Columns.Add(sCol, typeof(double));
                }

            }

            //create the rows from the rest of the file
            sLogLine = objLogReader.ReadLine();
            while (!(sLogLine == null))
            {
                sColumns = Strings.Split(sLogLine, ",");
                System.Data.DataRow dr = dtPlaybackTable.NewRow();

                //to play back the values we need to add in blanks for those readings not selected in the current datalog configuration.
                //any blanks in the CSV file are treated as ZEROS even if they are valid zero values.
                //Can't think of another way to do this tho
                int i = 0;
                // The bound is UBound minus 1, so the last field of each line is never copied:
                // with six header columns a line splits into indices 0 to 5 and only 0 to 4 are
                // assigned, leaving the final Custom cell DBNull.
                for (i = 0; i <= Information.UBound(sColumns, 1) - 1; i++)
                {
                    // Empty fields are left unassigned, so the cell stays DBNull, which
                    // LogDataItems replays as -999 and shows as NaN.
                    if (!(sColumns[i] == ""))
                        dr[i] = sColumns[i];
                }
                dtPlaybackTable.Rows.Add(dr);
                sLogLine = objLogReader.ReadLine();
            }
            DataSet tmpDataSet = new DataSet();
            tmpDataSet.Tables.Add(dtPlaybackTable);
            functionReturnValue = tmpDataSet;
            return functionReturnValue;
        }
        /// <summary>
        /// Starts playback from a file chosen in a dialog, or, when m_Running is true, only sets
        /// m_Cancelled. Playback runs inside LogDataItems until it throws
        /// ArgumentOutOfRangeException at the end of the rows.
        /// </summary>
        public void PlayBackDataLog()
        {
            if (m_Running == false)
            {
                try
                {
                    //Create OpenFileName object.
                    OpenFileDialog fdlgOpenFileName = new OpenFileDialog();
                    // The dialog opens in the same SavedDataLogs folder that Start writes new logs
                    // into.
                    fdlgOpenFileName.InitialDirectory = Application.StartupPath + @"\SavedDataLogs\";

                    //read csv file in to a dataset so we can iterate through it
                    if (System.Windows.Forms.DialogResult.OK == fdlgOpenFileName.ShowDialog())
                    {
                        Globals.dsPlayback = ReadDataLogFile(fdlgOpenFileName.FileName);
                        m_PlaybackData = true;
                        m_Cancelled = false;
                        LogDataItems();
                    }
                }
                catch (System.ArgumentOutOfRangeException)
                {
                    // This is the normal end of a playback run, signalled by LogDataItems when no
                    // row is left.
                    WriteLog("DataFile Playback ended.", LogType.Info);
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                finally
                {
                    // Runs on every exit, including a cancelled dialog, so the ended message is
                    // written and playback mode is cleared even when nothing was played.
                    WriteLog("DataFile Playback ended.", LogType.Info);
                    m_PlaybackData = false;
                }
            }
            else
            {
                // Stops a running session by letting its loop see the flag on its next check.
                m_Cancelled = true;
            }
        }
        /// <summary>
        /// Reads the two trouble-code bytes with requests 0x3B and 0x3C and returns a timestamped
        /// text with one line per set bit. It returns null when the session was cancelled or an
        /// exception was caught.
        /// </summary>
        public string RefreshDTC()
        {
            string functionReturnValue = default(string);
            try
            {
                m_Cancelled = false;
                StartFTDILogger("EFI");

                // m_Cancelled is true here when init timed out, so nothing is sent.
                if (m_Cancelled)
                {
                    return functionReturnValue;
                }

                string sCmd = "3B";
                SendHex(sCmd);
                WaitForResponse();
                // The code byte is the second reply byte, captured before the next request
                // overwrites m_LastResponseInt.
                int iDTC1 = m_LastResponseInt;
                if (m_Cancelled)
                {
                    return functionReturnValue;
                }

                sCmd = "3C";
                SendHex(sCmd);
                WaitForResponse();
                int iDTC2 = m_LastResponseInt;
                if (m_Cancelled)
                {
                    return functionReturnValue;
                }
                EndFTDIDataLogging("");
                WriteLog("Check DTCs Ended.", LogType.Info);
                functionReturnValue = "Updated: " + Strings.Format(DateAndTime.Now, "HH:mm:ss") + "\r\n";
                // Both bytes zero gives the single no-codes line; otherwise each byte is decoded
                // separately.
                if (iDTC1 == 0 & iDTC2 == 0)
                {
                    functionReturnValue = functionReturnValue + "No Evo4 Diagnostic Trouble Codes Present.\r\n";
                }
                else
                {
                    if (iDTC1 > 0)
                    {
                        // Each of the eight bits adds one sensor line, so iDTC1 = 0x05 adds the
                        // Oxygen Sensor and Intake temperature sensor lines.
                        if ((iDTC1 & 0x1) != 0)
                            functionReturnValue = functionReturnValue + "Oxygen Sensor\r\n";
                        if ((iDTC1 & 0x2) != 0)
                            functionReturnValue = functionReturnValue + "Intake air flow sensor\r\n";
                        if ((iDTC1 & 0x4) != 0)
                            functionReturnValue = functionReturnValue + "Intake temperature sensor\r\n";
                        if ((iDTC1 & 0x8) != 0)
                            functionReturnValue = functionReturnValue + "Throttle position sensor\r\n";
                        if ((iDTC1 & 0x10) != 0)
                            functionReturnValue = functionReturnValue + "ISC motor position sensor\r\n";
                        if ((iDTC1 & 0x20) != 0)
                            functionReturnValue = functionReturnValue + "Engine coolant temperature sensor\r\n";
                        if ((iDTC1 & 0x40) != 0)
                            functionReturnValue = functionReturnValue + "Crankshaft position sensor\r\n";
                        if ((iDTC1 & 0x80) != 0)
                            functionReturnValue = functionReturnValue + "Camshaft position sensor\r\n";
                    }

                    if (iDTC2 > 0)
                    {
                        if ((iDTC2 & 0x1) != 0)
                            functionReturnValue = functionReturnValue + "Vehicle speed sensor\r\n";
                        if ((iDTC2 & 0x2) != 0)
                            functionReturnValue = functionReturnValue + "Barometric pressure sensor\r\n";
                        if ((iDTC2 & 0x4) != 0)
                            functionReturnValue = functionReturnValue + "Knock sensor\r\n";
                        if ((iDTC2 & 0x8) != 0)
                            functionReturnValue = functionReturnValue + "Injector circuit\r\n";
                        if ((iDTC2 & 0x10) != 0)
                            functionReturnValue = functionReturnValue + "Fuel pump relay\r\n";
                        if ((iDTC2 & 0x20) != 0)
                            functionReturnValue = functionReturnValue + "EGR sensor\r\n";
                        if ((iDTC2 & 0x40) != 0)
                            functionReturnValue = functionReturnValue + "Ignition coil\r\n";
                        if ((iDTC2 & 0x80) != 0)
                            functionReturnValue = functionReturnValue + "Ignition circuit\r\n";
                    }
                }
            }
            catch (System.InvalidOperationException ex)
            {
                // InvalidOperationException comes from InitFTDI when the device string cannot be
                // read, and is the only kind also shown in a message box.
                WriteLog(ex.Message, LogType.Err);
                MessageBox.Show(ex.Message, "EvteTo DataLogger");
                ResetStartDataLogger();
            }

            catch (System.Exception ex)
            {
                WriteLog(ex.Message, LogType.Err);
                ResetStartDataLogger();
            }
            return functionReturnValue;
        }
        /// <summary>
        /// Runs a whole session on the calling thread and returns only when it has ended, always
        /// returning null. The FTDI path logs until m_Cancelled is set; the COM-port path reads
        /// until cancelled. Every exit, normal or by exception, goes through ResetStartDataLogger.
        /// </summary>
        public object Start(string sInitECU)
        {
            object functionReturnValue = null;
            try
            {
                m_Cancelled = false;

                if (m_Interface == InterfaceType.FTDI)
                {

                    // The result is not checked; a failed init sets m_Cancelled, which makes
                    // LogDataItems return at once.
                    StartFTDILogger(sInitECU);

                    if (m_LogToFile)
                    {
                        // A new file per session, named by the start time down to the second; the
                        // writer appends, so a second start within the same second would add to
                        // the same file.
                        string sFileName = Application.StartupPath + @"\SavedDataLogs\EvteToDataLog_" + Strings.Format(DateAndTime.Now, "yyyy.MM.dd_HH.mm.ss") + ".csv";
                        m_LogStreamWriter = new System.IO.StreamWriter(sFileName, true);
                        // The header names the fields of each row: Notes (filled by WriteLogMain), one
                        // field per enabled signal, then the custom request.
                        m_LogHeaderStringBuilder = new System.Text.StringBuilder("LogID,LogEntryDate,LogEntryTime,Notes");
                        foreach (DataSignal ds in DataSignals)
                            if (ds.Enabled)
                                m_LogHeaderStringBuilder.Append("," + ds.LogReference);
                        m_LogHeaderStringBuilder.Append(",Custom");
                        m_LogStreamWriter.WriteLine(m_LogHeaderStringBuilder.ToString());
                        m_LogStreamWriter.Flush();
                    }

                    // Blocks here until m_Cancelled is set or a read throws.
                    LogDataItems();
                }
                else //Use ComPort
                {
                    StartRS232Logger();
                }
                // Also runs after a normal end, so EvoStopped fires exactly once on this path.
                ResetStartDataLogger();
            }
            catch (System.InvalidOperationException ex)
            {
                WriteLog(ex.Message, LogType.Err);
                MessageBox.Show(ex.Message, "EvteTo DataLogger");
                ResetStartDataLogger();
            }
            catch (System.Exception ex)
            {
                WriteLog(ex.Message, LogType.Err);
                ResetStartDataLogger();
            }
            return functionReturnValue;
        }
        /// <summary>
        /// Ends a session: logs the end, raises EvoStopped, closes and clears the CSV writer and
        /// closes the FTDI handle. Both closes ignore their errors, so it can be called when no
        /// file or device was open.
        /// </summary>
        public void ResetStartDataLogger()
        {
            WriteLog("Datalogger Ended.", LogType.Info);
            // Handlers are raised before the file and device are closed.
            OnStopped(new EvoStopEventArgs());

            try
            {
                // When no file was opened the writer is null, and the resulting exception is
                // swallowed by the catch.
                m_LogStreamWriter.Close();
                m_LogStreamWriter = null;
            }
            catch
            {
                //Ignore error 
            }
            try
            {
                FTDI_FTD2XX.FT_Status = FTDI_FTD2XX.FT_Close(FTDI_FTD2XX.FT_Handle);
            }
            catch
            {
                //Failed to close the device, just ignore the error
            }
            // Lets the UI process queued messages, including those from the stop handlers, before
            // control returns.
            Application.DoEvents();
        }
        /// <summary>
        /// Creates a fresh Rs232 for the ECU link with 8N1 framing, the ECU baud rate and timeout.
        /// An open failure is only shown in a message box, so callers continue with a port that may
        /// be closed.
        /// </summary>
        private void OpenComPort()
        {
            moRS232 = new Rs232();
            try
            {
                Rs232 tempLoc = moRS232;
                tempLoc.Port = m_ComPort;
                tempLoc.BaudRate = Convert.ToInt32(m_DataBaudRate);
                tempLoc.DataBit = 8;
                tempLoc.StopBit = Rs232.DataStopBit.StopBit_1;
                tempLoc.Parity = Rs232.DataParity.Parity_None;
                tempLoc.Timeout = Convert.ToInt32(m_Timeout);

                moRS232.Open();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Connection Error");
            }
        }
        /// <summary>
        /// Reads four-byte replies until m_Cancelled is set. A short read while not cancelled
        /// throws, which ends the loop through Start's catch; nothing read is stored beyond
        /// m_LastResponseInt and m_LastResponseString.
        /// </summary>
        private void StartRS232Logger()
        {
            //open communication port
            if (moRS232 == null || !moRS232.IsOpen)
                OpenComPort();

            // Clears both directions so the first read sees only new bytes.
            moRS232.PurgeBuffer(Rs232.PurgeBuffers.RXClear | Rs232.PurgeBuffers.TxClear);

            m_Cancelled = false;

            //Disable software events as we don't want that overhead during a log
            moRS232.DisableEvents();

            m_Interface = InterfaceType.ComPort;

            // DoEvents on each pass lets a UI click set m_Cancelled while this loop runs on the UI
            // thread.
            while (!m_Cancelled)
            {
                Application.DoEvents();
                //just get the ecu ID and the total count of reply bytes received.
                GetResponse_RS232(4);
            }
            WriteLog("DataLogging Ended", LogType.Info);
        }
        /// <summary>
        /// Two-step timer: call with no argument to record the start time, then with a number of
        /// seconds to ask whether that much time has passed. The first form always returns false.
        /// </summary>
        public bool IsTimeout2(int iSeconds = -1)
        {
            bool Functionreturnvalue = false;
            if (iSeconds == -1)
            {
                m_StartTime = System.DateTime.Now;
            }
            else
            {
                // True only when the elapsed whole seconds exceed iSeconds, so IsTimeout2(5) turns
                // true once 6 seconds are counted.
                if (DateAndTime.DateDiff(Microsoft.VisualBasic.DateInterval.Second, m_StartTime, System.DateTime.Now, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1) > iSeconds)
                {
                    Functionreturnvalue = true;
                }
                else
                {
                    Functionreturnvalue = false;
                }
            }
            return Functionreturnvalue;
        }
        /// <summary>
        /// The main row loop for both live logging and playback; it runs until m_Cancelled is set
        /// and ends playback by throwing ArgumentOutOfRangeException. Each pass builds one row from
        /// every enabled signal, an optional wideband reading and an optional custom request, then
        /// stores, writes and displays it.
        /// </summary>
        public void LogDataItems()
        {
            DataRow drDataRow = null;
            m_LineCounter = 0;
            DateTime CurTime = default(DateTime);
            DateTime tmpTime = default(DateTime);
            if (m_PlaybackData)
            {
                // CurTime is the wall time playback started; every row's wait is measured from it.
                CurTime = DateAndTime.Now;
            }
            int iRowCounter = 0;
            //Main Loop that runs the datalogger
            while (!m_Cancelled)
            {
                // A fresh builder per row; it holds only the fields after the time, each preceded
                // by a comma.
                m_LogEntryStringBuilder = new System.Text.StringBuilder();

                // Globals.dsLogData must already hold a table with LogID, LogEntryDate,
                // LogEntryTime and a column for each enabled signal's LogReference, or the
                // assignments below throw.
                DataRow drLogDataRow = Globals.dsLogData.Tables[0].NewRow();

                if (m_PlaybackData)
                {
                    try
                    {
                        // Indexing past the last row throws, which the catch turns into null and
                        // then into the end-of-playback exception.
                        drDataRow = Globals.dsPlayback.Tables[0].Rows[iRowCounter];
                        iRowCounter += 1;
                    }
                    catch (System.Exception)
                    {
                        drDataRow = null;
                    }

                    // A null row also appears when dsPlayback is null, which is what an empty file
                    // leaves behind.
                    if (drDataRow == null)
                    {
                        throw new System.ArgumentOutOfRangeException("PlayBack File complete.");
                    }

                    // The first played row's time becomes the zero point for all later rows.
                    if (DateTime.Compare(tmpTime, System.DateTime.MinValue) == 0)
                    {
                        tmpTime = Convert.ToDateTime(drDataRow["LogEntryTime"]);
                    }

                    // Target = start time plus the row's offset from the first row: first row at
                    // 10:00:00.5 and this row at 10:00:02.0 means waiting until 1.5 s after
                    // playback began, keeping the recorded spacing.
                    DateTime NeededTime = System.DateTime.FromOADate(CurTime.ToOADate() + Convert.ToDateTime(drDataRow["LogEntryTime"]).ToOADate() - tmpTime.ToOADate());

                    // Polls in 1 ms sleeps; rows already late proceed at once.
                    while (DateTime.Compare(NeededTime, DateAndTime.Now) > 0) //Wait the exact time we need to before proceeding
                    {
                        System.Threading.Thread.Sleep(1);
                    }
                }


                foreach (DataSignal ds in DataSignals)
                {
                    if (ds.Enabled && !m_Cancelled)
                    {
                        // -999 is the no-value marker: it becomes NaN in ds.Response and an empty
                        // CSV field, though the raw -999 still goes into the live data row.
                        double dResult = -999;
                        if (m_PlaybackData)
                        {
                            if (drDataRow == null)
                            {
                                throw new System.ArgumentOutOfRangeException("PlayBack File complete.");
                            }
                            try
                            {
                                // Columns absent from the playback file throw on lookup and, like
                                // DBNull cells, become -999.
                                if (!Information.IsDBNull(drDataRow[ds.LogReference]))
                                {
                                    dResult = Convert.ToDouble(drDataRow[ds.LogReference]);
                                }
                                else
                                {
                                    dResult = -999;
                                }
                            }
                            catch (System.Exception)
                            {
                                dResult = -999;
                            }
                        }
                        else
                        {
                        // Outside playback a request is sent and a reply awaited for every enabled
                        // signal, and dResult is Eval of the reply.
                        SendHex(ds.Signal);
                        WaitForResponse();

                        // Eval returns "Err" on any failure, which does not parse and so becomes
                        // -999.
                        if (!double.TryParse(Eval(ds.Eval), out dResult))
                            dResult = -999;
                        }
                        if (!m_Cancelled)
                        {
                            // Only the displayed Response is rounded to three decimals; the data
                            // row and CSV get the unrounded value.
                            if (dResult == -999)
                                ds.Response = double.NaN;
                            else
                                ds.Response = Math.Round(dResult, 3);

                            // Counts values taken, one per enabled signal per row.
                            m_DataCount += 1;

                            // A DoEvents per signal keeps the UI responsive and lets a stop
                            // request be seen mid-row.
                            if (m_LogFast == false)
                                Application.DoEvents();
                        }

                        // Disabled signals are skipped by the outer test, so only enabled columns
                        // are filled in the data row.
                        if (ds.Enabled)
                            drLogDataRow[ds.LogReference] = dResult;

                        // Each enabled signal adds exactly one field, empty when cancelled or
                        // without a value, so fields stay in the same order as the header's
                        // signals.
                        if (ds.Enabled && !m_Cancelled && dResult != -999)
                            m_LogEntryStringBuilder.Append("," + dResult.ToString());
                        else
                        {
                            m_LogEntryStringBuilder.Append(",");
                        }

                    }
                }

                // Runs once per row after the signals; port errors are written to the CSV as note
                // lines through WriteLogMain.
                if (m_Wideband != null)
                {
                    double dResult;
                    switch (m_Wideband.Type)
                    {
                        case WidebandType.AEM_Uego:

                            try
                            {
                                // Reopens the shared port at 9600 baud if it is at another rate,
                                // which also replaces the ECU serial object.
                                EnsureWideBandComPortOpen(9600);

                                string inputString = ".9\n14.7\n8";
                                if (inputString.IndexOf('\n') > 0)
                                {
                                    var start = inputString.LastIndexOf('\n', inputString.LastIndexOf('\n'));
                                    var end = inputString.LastIndexOf('\n');
                                    dResult = System.Convert.ToDouble(inputString.Substring(start, (end - start)));

                                    m_WidebandInputByte = null;
                                }
                                else
                                {
                                    dResult = 0;
                                }
                            }
                            catch (System.Exception ex)
                            {
                                // Writes an extra CSV line with the error in the notes position
                                // and no values.
                                WriteLogMain("", ",AEM Error: " + ex.Message);
                                dResult = -999;
                            }
                            break;

                        case WidebandType.LM1_LC1:

                            try
                            {
                                EnsureWideBandComPortOpen(19200);

                                // Scans from the newest byte backwards for a byte with bit 0 set
                                // that has at least three bytes after it, then decodes those four
                                // bytes with CalcLM1AFRatio.
                                for (int i = Information.UBound(m_WidebandInputByte, 1); i >= 0; i--)
                                {
                                    //look for the check byte (bit 0 is set) to locate the start of a full packet
                                    if ((m_WidebandInputByte[i] & 1) != 0)
                                    {
                                        //Check that the whole packet is there
                                        if (Information.UBound(m_WidebandInputByte, 1) - i >= 3)
                                        {
                                            dResult = CalcLM1AFRatio(m_WidebandInputByte[i], m_WidebandInputByte[i + 1], m_WidebandInputByte[i + 2], m_WidebandInputByte[i + 3]);
                                            m_WidebandInputByte = null;
                                        }
                                    }
                                }
                            }
                            catch (System.Exception ex)
                            {
                                WriteLogMain("", ",LM1 Error: " + ex.Message);
                                dResult = -999;
                            }
                            break;

                        case WidebandType.Zeitronix:

                            try
                            {
                                EnsureWideBandComPortOpen(9600);

                                // A packet is located by the bytes 0, 1, 2 and read from the byte
                                // that follows them.
                                for (int i = Information.UBound(m_WidebandInputByte, 1); i >= 0; i--)
                                {
                                    //look for the 0 byte followed by 1 followed by 2 to locate the start of a full packet and calculate AFR
                                    if (m_WidebandInputByte[i] == 0 & i + 3 <= Information.UBound(m_WidebandInputByte, 1))
                                        if ((m_WidebandInputByte[i + 1] == 1 & (m_WidebandInputByte[i + 2] == 2)))
                                        {
                                            // The value byte is tenths, so a byte of 147 gives
                                            // 14.7.
                                            dResult = Convert.ToDouble(m_WidebandInputByte[i + 3]) / 10.0;
                                            m_WidebandInputByte = null;
                                        }
                                }

                            }
                            catch (System.Exception ex)
                            {
                                WriteLogMain("", ",ZTX Error: " + ex.Message);
                                dResult = -999;
                            }
                            break;
                    }
                }

                //UTILITY command added to get diagnostic byte requested
                if (m_Request.Length == 2 & !m_PlaybackData)
                {
                    // With m_Continue false the request goes out only until a reply has been
                    // stored, so it is sent once per session; the appended field reads like ",3B:
                    // 5".
                    if (m_Continue | m_Response.Length == 0)
                    {
                        SendHex(m_Request);
                        WaitForResponse();
                        m_LogEntryStringBuilder.Append("," + m_Request + ": " + m_LastResponseInt.ToString());
                        m_Response = string.Format("0x{0}", m_LastResponseInt.ToString("X2"));
                    }
                }
                else
                {
                    // An empty field keeps the Custom column in place when no request is
                    // configured or during playback.
                    m_LogEntryStringBuilder.Append(",");
                }

                // Date and time are taken by separate Now calls, so a row logged exactly at
                // midnight can pair the old date with the new time.
                string s = Strings.Format(DateAndTime.Now, "yyyy-MM-dd");
                string t = Strings.Format(DateAndTime.Now, "HH:mm:ss.fffff");
                // LogID takes the counter before the file branch increments it, so the first row
                // has LogID 0 in the data row and 1 in the file.
                drLogDataRow["LogID"] = m_LineCounter;
                drLogDataRow["LogEntryDate"] = s;
                drLogDataRow["LogEntryTime"] = t;
                Globals.dsLogData.Tables[0].Rows.Add(drLogDataRow);

                // The line is counter, date and time followed by the builder's fields.
                if (m_LogToFile)
                {
                    m_LineCounter += 1;
                    m_LogStreamWriter.WriteLine(m_LineCounter.ToString() + "," + s + "," + t + "," + m_LogEntryStringBuilder.ToString());
                    m_LogStreamWriter.Flush();
                }

                // Charts and gauges receive the row after it has been added to Globals.dsLogData.
                foreach (frmChart g in Globals.lstGraphs)
                {
                    g.UpdateValues(ref drLogDataRow);
                }

                foreach (frmGauge g in Globals.lstGauges)
                {
                    g.UpdateValues(ref drLogDataRow);
                }

                // One DoEvents per row even with LogFast set, so a stop request is still seen
                // between rows.
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Appends an extra CSV line sharing the row counter with LogDataItems; sNotes goes
        /// straight after the time, so callers supply its leading comma. Does nothing while no log
        /// file is open.
        /// </summary>
        public void WriteLogMain(string sLogEntry, string sNotes = ",")
        {
            if (m_LogStreamWriter is null)
                return;

            m_LineCounter += 1;
            m_LogStreamWriter.WriteLine(m_LineCounter.ToString() + "," + Strings.Format(DateAndTime.Now, "yyyy-MM-dd") + "," + Strings.Format(DateAndTime.Now, "HH:mm:ss.fffff") + sNotes + sLogEntry);
            m_LogStreamWriter.Flush();

        }

        /// <summary>
        /// Combines a 8-bit value from bit 0 of byt1 and the low 7 bits of byt2 with a 13-bit value
        /// from the low 6 bits of byt3 and the low 7 bits of byt4. Example: bytes 0x01, 0x10, 0x02,
        /// 0x00 give 144 and 256, so (256 + 500) * 144 / 10000 = 10.8864.
        /// </summary>
        public double CalcLM1AFRatio(byte byt1, byte byt2, byte byt3, byte byt4)
        {
            double dOxSensVoltage = ((byt1 & 0x1) * 128 + (byt2 & 0x7f));
            double dOxSensCurrent = ((byt3 & 0x3f) * 128 + (byt4 & 0x7f));
            return (Convert.ToDouble((dOxSensCurrent + 500) * dOxSensVoltage) / Convert.ToDouble(10000));
        }
        /// <summary>
        /// Applies a signal's formula to the last reply value and returns the result as text.
        /// Spaces are removed first; an empty formula returns the raw value, and any failure
        /// returns "Err".
        /// </summary>
        private string Eval(string sEvalStringX)
        {
            string result;
            try
            {
                sEvalStringX = Strings.Replace(sEvalStringX, " ", "", 1, -1);
                // An empty formula logs the raw second reply byte unchanged.
                if (sEvalStringX == "")
                {
                    result = m_LastResponseInt.ToString();
                    return result;
                }
                // An implied multiplication is inserted before a lowercase x that follows a number or
                // bracket, so "0.5x" becomes "0.5*x" while "2*x" and "(x-40)" stay as they are.
                if (Strings.Left(sEvalStringX, 1).ToUpper() != "X")
                    sEvalStringX = System.Text.RegularExpressions.Regex.Replace(sEvalStringX, "(?<=[0-9.)])x", "*x");
                // Every lowercase x becomes the reply value, so "0.5*x" with a reply of 90 becomes
                // "0.5*90" and evaluates to 45, and "(x-40)" becomes "(90-40)", giving 50.
                sEvalStringX = Strings.Replace(sEvalStringX, "x", m_LastResponseInt.ToString(), 1, -1);
                result = Evaluator1.Eval(sEvalStringX).ToString();
            }
            catch
            {
                // Callers test for this through double.TryParse, which turns it into -999.
                result = "Err";
            }
            return result;
        }

        /// <summary>
        /// Keeps the shared port open at the wanted rate: it opens it when absent or closed, and
        /// closes and reopens it when its baud rate differs, so switching sensor types switches
        /// rates.
        /// </summary>
        public void EnsureWideBandComPortOpen(int iBaudRate)
        {
            if (moRS232 == null || !moRS232.IsOpen)
            {
                OpenWideBandComPort(iBaudRate);

            }
            else
            {
                // Any open port at another rate is replaced, including one opened earlier for the
                // ECU link.
                if (moRS232.BaudRate != iBaudRate )
                {
                    moRS232.Close();
                    OpenWideBandComPort(iBaudRate);
                }
            }
        }

        /// <summary>
        /// Like OpenComPort but using the wideband's port number and the given baud rate; an open
        /// failure is only shown in a message box.
        /// </summary>
        private void OpenWideBandComPort(int iBaudRate)
        {
            try
            {
                moRS232 = new Rs232();
                Rs232 tempLoc = moRS232;
                tempLoc.Port = m_Wideband.ComPort;
                tempLoc.BaudRate = iBaudRate;
                tempLoc.DataBit = 8;
                tempLoc.StopBit = Rs232.DataStopBit.StopBit_1;
                tempLoc.Parity = Rs232.DataParity.Parity_None;
                tempLoc.Timeout = Convert.ToInt32(m_Timeout);
                moRS232.Open();
                // Events are enabled here, whereas StartRS232Logger disables them for the ECU
                // link, so the two uses differ on the same shared object.
                moRS232.EnableEvents();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Connection Error");
            }
        }

        /// <summary>
        /// Prefixes the text by type and raises EvoLogChanged; Debug messages are dropped before
        /// the event, so they never reach a handler. Any other type is passed through without a
        /// prefix.
        /// </summary>
        public void WriteLog(string sLogEntry, LogType lType = LogType.Info)
        {
            switch (lType)
            {
                case LogType.Info:
                    sLogEntry = "Info: " + sLogEntry;
                    break;
                case LogType.Request:
                    sLogEntry = "Request: " + sLogEntry;
                    break;
                case LogType.Response:
                    sLogEntry = "Response: " + sLogEntry;
                    break;
                case LogType.Err:
                    sLogEntry = "Error: " + sLogEntry;
                    break;
                case LogType.Debug:
                    return;
            }

            if (EvoLogChangedEvent != null)
            {
                // The handler gets a reference to this local copy, not to the logger field.
                object dummy = this;
                EvoLogChangedEvent(ref dummy, new EvoLogEventArgs(lType, sLogEntry));
            }

            // Pumping messages here lets the UI show each message even while a long session runs
            // on the UI thread.
            System.Windows.Forms.Application.DoEvents();
        }

        /// <summary>
        /// Busy-waits on the high-resolution counter for the given milliseconds. The frequency is
        /// queried once and cached; a counter failure shows a message box and returns without the
        /// full wait.
        /// </summary>
        public void TimerWait(long milliseconds)
        {
            bool retcode = false;

            // 0 means the frequency has not been read yet.
            if (m_PerformanceFrequency == 0)
            {
                retcode = QueryPerformanceFrequency(ref m_PerformanceFrequency);
                if (!retcode)
                {
                    MessageBox.Show("TimerWait failed on call to QueryPerformanceFrequency");
                    return;
                }
            }

            long StartCount = 0;
            long EndCount = 0;

            // Ticks = frequency times ms, divided by 1000 and rounded: at 10,000,000 ticks per
            // second, 1800 ms needs 18,000,000 ticks.
            long TicksWanted = (m_PerformanceFrequency * milliseconds);
            TicksWanted = (long)Math.Round(TicksWanted / 1000d);
            retcode = QueryPerformanceCounter(ref StartCount);

            if (!retcode)
            {
                MessageBox.Show("TimerWait failed on call to QueryPerformanceCounter");
                return;
            }

            long TicksGot = 0;
            while (TicksGot < TicksWanted)
            {
                //if enough time left, sleep to balance 1ms accuracy versus smoothness of timing
                // there is **a lot** of overhead to Sleep(1), so use it wisely.
                if ((TicksWanted - TicksGot) >= 5)
                {
                    // Sleeps 1 ms while at least 5 counter ticks remain; the threshold is in
                    // ticks, not milliseconds.
                    System.Threading.Thread.Sleep(1);
                }

                retcode = QueryPerformanceCounter(ref EndCount);
                if (!retcode)
                {
                    MessageBox.Show("TimerWait failed on call to QueryPerformanceCounter");
                    break;
                }
                // Elapsed ticks since the start, compared against the target on the next pass.
                TicksGot = (EndCount - StartCount);
            }
        }
        /// <summary>
        /// Holds the line in the break state for 1800 ms and then releases it, on whichever
        /// interface is selected. sHexString only appears in the log message; the reply is read
        /// afterwards by the caller.
        /// </summary>
        private void SendInitAt5Baud(string sHexString)
        {
            //initialise ecu at 5 baud

            WriteLog(("Initialising At 5 baud 0x" + sHexString) + "...", LogType.Info);
            // A 1 ms wait also makes TimerWait read and cache the counter frequency before the
            // timed break.
            TimerWait(1);

            // The FTDI branch uses the driver's break calls, the COM branch the Rs232 break calls;
            // both hold for the same 1800 ms.
            if (m_Interface == InterfaceType.FTDI)
            {
                //Pull TX pin high
                FTDI_FTD2XX.FT_SetBreakOn(FTDI_FTD2XX.FT_Handle);
                //Hold it high for 1800ms
                TimerWait(1800);
                //pull tx pin low
                FTDI_FTD2XX.FT_SetBreakOff(FTDI_FTD2XX.FT_Handle);
            }
            else
            {
                //Pull TX pin high
                moRS232.SetBreak();
                //Hold it high for 1800ms
                TimerWait(1800);
                //pull tx pin low
                moRS232.ClearBreak();
            }

            // Resets the public byte count at the start of each init attempt.
            m_ByteRecvCount = 0;

            WriteLog("Initialisation Complete...", LogType.Info);
        }
        /// <summary>
        /// Raises EvoLogChanged with ready-made arguments, without the prefixing and filtering that
        /// WriteLog applies.
        /// </summary>
        protected void OnEvoLogChanged(EvoLogEventArgs e)
        {
            if (EvoLogChangedEvent != null)
            {
                object tempRefParam = this;
                EvoLogChangedEvent(ref tempRefParam, e);
            }
        }
        /// <summary>
        /// Raises EvoStopped if anything is subscribed; ResetStartDataLogger is the caller in this
        /// class.
        /// </summary>
        protected void OnStopped(EvoStopEventArgs e)
        {
            if (EvoStoppedEvent != null)
            {
                object tempRefParam = this;
                EvoStoppedEvent(ref tempRefParam, e);
            }
        }
    }
}
