/*
 * Windows Forms window holding the state and controls for serial data logging: two Rs232 links, an
 * Evaluator, text boxes, menus, counters and timing fields. Many controls sit in private fields
 * reached through properties whose synchronized setters move event handlers from the old control
 * to the new one, so assigning a control also wires its events. The constructor attaches the
 * form's Load, Closing and Closed handlers, sets defaults, and creates the speed timer and log
 * builders before calling InitializeComponent. Win32 imports supply a high-resolution clock and
 * system-wide hot keys. Warnings 414 and 649, about private fields never read or never assigned,
 * are off.
 */
#pragma warning disable 414, 649
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Text;
using System.IO.Ports;
using EvteTo.My;


namespace EvteTo
{
    public partial class frmDataLogger : Form
    {
        /// <summary>
        /// The only public field of the form, so any code holding a frmDataLogger reference can
        /// read or change it directly without a property; as a bool it starts false.
        /// </summary>
        public bool bCan;

        private InterfaceType iInterface;

        /// <summary>
        /// Null until a frmGauge is assigned, so code reaching the gauge window through it must
        /// assign it or check for null first.
        /// </summary>
        private frmGauge frmDash;

        /// <summary>
        /// Buffered writer: text written to it reaches the underlying stream only when it is
        /// flushed, closed or disposed, so lines written just before an unhandled crash can be
        /// lost.
        /// </summary>
        private System.IO.StreamWriter objLogFile;

        private bool m_bConnectedSometime;

        private string m_sWidgetLayoutFile;

        private long lCounter;

        /// <summary>
        /// Held as long, the same 64-bit type QueryPerformanceCounter writes through its ref
        /// parameter.
        /// </summary>
        private long mlTicks;

        private int m_ByteRecvCount;

        private bool m_bCancelled;

        private bool m_bInitTimeout;

        private string m_sLastResponse;

        /// <summary>
        /// Starts null, as every array field does until assigned; indexing it before an array is
        /// stored throws NullReferenceException.
        /// </summary>
        private byte[] m_bytWideBandInput;

        private int m_intLastResponse;

        private int m_lDataCount;

        private int m_bTimeoutCount;
        private bool m_bPlayBackData;
        /// <summary>
        /// Set to 1 in the constructor rather than left at the int default of 0.
        /// </summary>
        private int miComPort;

        /// <summary>
        /// Container for designer components that need disposal; Dispose releases it only when
        /// disposing is true.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// AccessedThroughProperty records which property this field is read and written through;
        /// the same pairing repeats for each control field below, and where a property is shown,
        /// its setter is where that control's event handler gets attached.
        /// </summary>
        [global::System.Runtime.CompilerServices.AccessedThroughProperty("cmdStartPlayBack")]
        private Button _cmdStartPlayBack;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("optFTDI")]
        private RadioButton _optFTDI;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("wdCom4")]
        private MenuItem _wdCom4;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("wdCom5")]
        private MenuItem _wdCom5;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("wdCom6")]
        private MenuItem _wdCom6;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("wdCom7")]
        private MenuItem _wdCom7;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("wdCom8")]
        private MenuItem _wdCom8;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("cboECU")]
        private ComboBox _cboECU;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("wdCom9")]
        private MenuItem _wdCom9;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("mnuFile")]
        private MenuItem _mnuFile;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("mnuWidgets")]
        private MenuItem _mnuWidgets;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("Label5")]
        private Label _Label5;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("mnuLoadLayout")]
        private MenuItem _mnuLoadLayout;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("mnuSaveLayout")]
        private MenuItem _mnuSaveLayout;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("mnuSaveLayoutAs")]
        private MenuItem _mnuSaveLayoutAs;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("lblEventLog")]
        private Label _lblEventLog;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("lblReceivedData")]
        private Label _lblReceivedData;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("txtRequest")]
        private TextBox _txtRequest;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("MenuItem2")]
        private MenuItem _MenuItem2;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("txtResponse")]
        private TextBox _txtResponse;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("cmdClearDTC")]
        private Button _cmdClearDTC;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("mnuGraphs")]
        private MenuItem _mnuGraphs;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("MenuItem3")]
        private MenuItem _MenuItem3;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("mnuLogging")]
        private MenuItem _mnuLogging;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("cmdRefreshDTC")]
        private Button _cmdRefreshDTC;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("Label7")]
        private Label _Label7;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("mnuTools")]
        private MenuItem _mnuTools;

        /// <summary>
        /// Typed as ListViewWithBackground rather than the standard ListView, so any members beyond
        /// ListView's come from that class.
        /// </summary>
        [global::System.Runtime.CompilerServices.AccessedThroughProperty("ListView1")]
        private ListViewWithBackground _ListView1;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("MainMenu1")]
        private MainMenu _MainMenu1;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("Label8")]
        private Label _Label8;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("cmdStartStopDataLogger")]
        private Button _cmdStartStopDataLogger;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("mnuWindow")]
        private MenuItem _mnuWindow;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("mnuHelp")]
        private MenuItem _mnuHelp;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("txtLog")]
        private TextBox _txtLog;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("lbHex")]
        private ListBox _lbHex;

        /// <summary>
        /// A second Rs232 instance, separate from moRS232; its property setter attaches no
        /// CommEvent handler, unlike moRS232's.
        /// </summary>
        [global::System.Runtime.CompilerServices.AccessedThroughProperty("WideBandRS232")]
        private Rs232 _WideBandRS232;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("Evaluator1")]
        private Evaluator _Evaluator1;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("mnuWideBand")]
        private MenuItem _mnuWideBand;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("ToolTip1")]
        private ToolTip _ToolTip1;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("mnuFileSeperator")]
        private MenuItem _mnuFileSeperator;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("chkCont")]
        private CheckBox _chkCont;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("mnuLoggingSeperator1")]
        private MenuItem _mnuLoggingSeperator1;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("txtBaudrate")]
        private TextBox _txtBaudrate;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("mnuLoggingSeperator2")]
        private MenuItem _mnuLoggingSeperator2;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("Label4")]
        private Label _Label4;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("MenuItem15")]
        private MenuItem _MenuItem15;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("cmdAddGauge")]
        private MenuItem _cmdAddGauge;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("txtTimeout")]
        private TextBox _txtTimeout;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("cmdLogToFile")]
        private MenuItem _cmdLogToFile;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("cmdViewLogFiles")]
        private MenuItem _cmdViewLogFiles;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("optCom1")]
        private RadioButton _optCom1;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("cmdOptions")]
        private MenuItem _cmdOptions;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("mnuLoggingSeperator3")]
        private MenuItem _mnuLoggingSeperator3;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("cmdLogInfoToFile")]
        private MenuItem _cmdLogInfoToFile;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("cmdRegister")]
        private MenuItem _cmdRegister;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("mnuStartDataLogger")]
        private MenuItem _mnuStartDataLogger;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("mnuExit")]
        private MenuItem _mnuExit;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("mnuWdComPort")]
        private MenuItem _mnuWdComPort;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("optCom2")]
        private RadioButton _optCom2;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("txtTroubleCodes")]
        private TextBox _txtTroubleCodes;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("wdAEM")]
        private MenuItem _wdAEM;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("PictureBox1")]
        private PictureBox _PictureBox1;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("picListViewBG")]
        private PictureBox _picListViewBG;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("wdLM1")]
        private MenuItem _wdLM1;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("mnuWdSeperator")]
        private MenuItem _mnuWdSeperator;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("wdZTX")]
        private MenuItem _wdZTX;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("mnuStopDataLogger")]
        private MenuItem _mnuStopDataLogger;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("cmdLogDataToScreen")]
        private MenuItem _cmdLogDataToScreen;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("GroupBox1")]
        private GroupBox _GroupBox1;
        /// <summary>
        /// The setter only stores the new GroupBox and attaches no events, so replacing this
        /// control has no handler to move; Label1, Label2, Label3, Label4, Label5, txtTimeout,
        /// txtBaudrate, ToolTip1, txtLog, MainMenu1, ListView1, optFTDI, the two labels and
        /// txtResponse follow this same shape.
        /// </summary>
        internal virtual GroupBox GroupBox1
        {
            get
            {
                return _GroupBox1;
            }
            // Synchronized on an instance member locks the form object itself for the setter's
            // duration, so concurrent assignments to any synchronized property of this form run
            // one at a time.
            [MethodImpl(MethodImplOptions.Synchronized)] 
            set
            {
                if (_GroupBox1 != null)
                {
                }
                _GroupBox1 = value;
                if (_GroupBox1 != null)
                {
                }
            }
        }


        [global::System.Runtime.CompilerServices.AccessedThroughProperty("cmdAbout")]
        private MenuItem _cmdAbout;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("chkLoggerFast")]
        private MenuItem _chkLoggerFast;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("cmdRealTimeGraph")]
        private MenuItem _cmdRealTimeGraph;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("moRS232")]
        private Rs232 _moRS232;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("mnuRecordCom1")]
        private MenuItem _mnuRecordCom1;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("mnuRecordFTDI")]
        private MenuItem _mnuRecordFTDI;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("MenuItem4")]
        private MenuItem _MenuItem4;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("mnuHotKey")]
        private MenuItem _mnuHotKey;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("MenuItem5")]
        private MenuItem _MenuItem5;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("MenuItem8")]
        private MenuItem _MenuItem8;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("txtLogNote")]
        private TextBox _txtLogNote;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("MenuItem9")]
        private MenuItem _MenuItem9;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("MenuItem11")]
        private MenuItem _MenuItem11;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("mnuStartStopDataLoggerHotKey")]
        private MenuItem _mnuStartStopDataLoggerHotKey;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("mnuShowHideEvteTo")]
        private MenuItem _mnuShowHideEvteTo;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("mnuShowHideGauges")]
        private MenuItem _mnuShowHideGauges;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("mnuShowHideGraphs")]
        private MenuItem _mnuShowHideGraphs;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("mnuLoggingColor")]
        private MenuItem _mnuLoggingColor;

        /// <summary>
        /// Backing field for TimerSpeed, which the constructor fills with a new Windows Forms
        /// Timer; such a timer raises Tick on the UI thread and only while Enabled is true, which
        /// starts out false.
        /// </summary>
        [global::System.Runtime.CompilerServices.AccessedThroughProperty("TimerSpeed")]
        private Timer _TimerSpeed;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("wdCom2")]
        private MenuItem _wdCom2;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("wdCom1")]
        private MenuItem _wdCom1;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("Label1")]
        private Label _Label1;
        internal virtual Label Label1
        {
            get
            {
                return _Label1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)] 
            set
            {
                if (_Label1 != null)
                {
                }
                _Label1 = value;
                if (_Label1 != null)
                {
                }
            }
        }


        [global::System.Runtime.CompilerServices.AccessedThroughProperty("Label2")]
        private Label _Label2;
        internal virtual Label Label2
        {
            get
            {
                return _Label2;
            }
            [MethodImpl(MethodImplOptions.Synchronized)] 
            set
            {
                if (_Label2 != null)
                {
                }
                _Label2 = value;
                if (_Label2 != null)
                {
                }
            }
        }


        [global::System.Runtime.CompilerServices.AccessedThroughProperty("cmdLogNoteToFile")]
        private Button _cmdLogNoteToFile;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("Label3")]
        private Label _Label3;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("MenuItem1")]
        private MenuItem _MenuItem1;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("wdCom3")]
        private MenuItem _wdCom3;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("cmdPlaybackLog")]
        private MenuItem _cmdPlaybackLog;

        /// <summary>
        /// Writes the current high-resolution tick count into lpPerformanceCount and returns false
        /// on failure; elapsed time is the difference of two readings divided by the frequency
        /// below.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        static private extern bool QueryPerformanceCounter(ref long lpPerformanceCount);

        /// <summary>
        /// Ticks per second of that counter, fixed while the system runs. Example: with a frequency
        /// of 10,000,000 and two readings 2,500,000 ticks apart, 2,500,000 / 10,000,000 = 0.25 s
        /// elapsed.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        static private extern bool QueryPerformanceFrequency(ref long lpFrequency);

        private long m_liPerfFreq;
        /// <summary>
        /// DateTime is a struct, so this holds DateTime.MinValue until a start time is assigned.
        /// </summary>
        private DateTime m_StartTime;
        private int iLastCount;
        private int iCurrentSpeed;
        /// <summary>
        /// Both builders are created once in the constructor, so they are non-null from then on
        /// unless reassigned.
        /// </summary>
        private StringBuilder sbLogHeader;
        private StringBuilder sbLogEntry;

        /// <summary>
        /// RegisterHotKey modifier flags; they combine with bitwise OR, e.g. MOD_CONTROL |
        /// MOD_SHIFT = 0x2 | 0x4 = 0x6, meaning Ctrl+Shift.
        /// </summary>
        private const int MOD_ALT = 0x1;
        private const int MOD_CONTROL = 0x2;
        private const int MOD_SHIFT = 0x4;
        private const int MOD_WIN = 0x8;

        /// <summary>
        /// Declared short to match the atom type GlobalAddAtom returns and GlobalDeleteAtom takes;
        /// RegisterHotKey takes an int id, to which a short widens implicitly.
        /// </summary>
        private short hotkeyID;
        private short HotKeyStartStopID;
        /// <summary>
        /// Keys key-code values equal Win32 virtual-key codes, e.g. Keys.F5 is 0x74; modifier bits
        /// such as Keys.Control lie above the low 16 bits and are not virtual-key codes, and
        /// RegisterHotKey takes modifiers as MOD_ flags in a separate argument instead.
        /// </summary>
        private Keys HotKeyStartStop;
        private int HotKeyStartStopModifiers;
        

        /// <summary>
        /// Registers a system-wide hot key for a window handle: when it is pressed, Windows posts
        /// WM_HOTKEY carrying this id to that window. Returns nonzero on success and zero on
        /// failure, for example when another program already holds the same combination;
        /// SetLastError lets Marshal.GetLastWin32Error read the reason.
        /// </summary>
        [DllImport("user32", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
        private static extern int RegisterHotKey(IntPtr hwnd,
            int id, int fsModifiers, int vk);

        /// <summary>
        /// Releases the hot key registered under id for that window; the handle and id must match
        /// the ones used at registration.
        /// </summary>
        [DllImport("user32", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
        private static extern int UnregisterHotKey(IntPtr hwnd, int id);

        /// <summary>
        /// EntryPoint together with ExactSpelling binds the ANSI export by name with no suffix
        /// probing, and VBByRefStr passes the string by reference as an ANSI buffer. The return is
        /// the new or existing atom, or 0 on failure.
        /// </summary>
        [DllImport("kernel32", EntryPoint = "GlobalAddAtomA", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
        static extern short GlobalAddAtom([MarshalAs(UnmanagedType.VBByRefStr)] ref string lpString);
        /// <summary>
        /// Decrements the atom's reference count; the system removes the atom once that count
        /// reaches zero.
        /// </summary>
        [DllImport("kernel32", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
        static extern short GlobalDeleteAtom(short nAtom);

        /// <summary>
        /// Both radio buttons raise the same optCom1_CheckedChanged handler, so when the checked
        /// button changes, the handler can run once for each button whose state flipped, with
        /// sender telling which one.
        /// </summary>
        internal virtual RadioButton optCom2
        {
            get
            {
                return _optCom2;
            }
            [MethodImpl(MethodImplOptions.Synchronized)] 
            set
            {
                // Detaching from the old control before attaching to the new one keeps exactly one
                // subscription: assigning the same button twice removes and re-adds the handler
                // instead of adding it a second time, and a replaced button no longer calls into
                // this form.
                if (_optCom2 != null)
                    _optCom2.CheckedChanged -= optCom1_CheckedChanged;
                _optCom2 = value;
                if (_optCom2 != null)
                    _optCom2.CheckedChanged += optCom1_CheckedChanged;
            }
        }


        internal virtual RadioButton optCom1
        {
            get
            {
                return _optCom1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)] 
            set
            {
                if (_optCom1 != null)
                    _optCom1.CheckedChanged -= optCom1_CheckedChanged;
                _optCom1 = value;
                if (_optCom1 != null)
                    _optCom1.CheckedChanged += optCom1_CheckedChanged;
            }
        }


        internal virtual TextBox txtTimeout
        {
            get
            {
                return _txtTimeout;
            }
            [MethodImpl(MethodImplOptions.Synchronized)] 
            set
            {
                if (_txtTimeout != null)
                {
                }
                _txtTimeout = value;
                if (_txtTimeout != null)
                {
                }
            }
        }


        internal virtual Label Label4
        {
            get
            {
                return _Label4;
            }
            [MethodImpl(MethodImplOptions.Synchronized)] 
            set
            {
                if (_Label4 != null)
                {
                }
                _Label4 = value;
                if (_Label4 != null)
                {
                }
            }
        }


        internal virtual TextBox txtBaudrate
        {
            get
            {
                return _txtBaudrate;
            }
            [MethodImpl(MethodImplOptions.Synchronized)] 
            set
            {
                if (_txtBaudrate != null)
                {
                }
                _txtBaudrate = value;
                if (_txtBaudrate != null)
                {
                }
            }
        }


        internal virtual ToolTip ToolTip1
        {
            get
            {
                return _ToolTip1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)] 
            set
            {
                if (_ToolTip1 != null)
                {
                }
                _ToolTip1 = value;
                if (_ToolTip1 != null)
                {
                }
            }
        }


        /// <summary>
        /// Private, unlike the control properties. While an Evaluator is assigned, each GetVariable
        /// it raises runs Evaluator1_GetVariable on this form; a newly assigned Evaluator gets the
        /// handler and the old one loses it.
        /// </summary>
        private Evaluator Evaluator1
        {
            get
            {
                return this._Evaluator1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)] 
            set
            {
                if (this._Evaluator1 != null)
                    this._Evaluator1.GetVariable -= new Evaluator.GetVariableEventHandler(this.Evaluator1_GetVariable);
                this._Evaluator1 = value;
                if (this._Evaluator1 != null)
                    this._Evaluator1.GetVariable += new Evaluator.GetVariableEventHandler(this.Evaluator1_GetVariable);
            }
        }


        /// <summary>
        /// Routes the link's CommEvent to moRS232_CommEvent; replacing the Rs232 instance moves the
        /// subscription, so the old instance stops calling into this form and the new one starts.
        /// </summary>
        private Rs232 moRS232
        {
            get
            {
                return _moRS232;
            }
            [MethodImpl(MethodImplOptions.Synchronized)] 
            set
            {
                if (_moRS232 != null)
                    _moRS232.CommEvent -= moRS232_CommEvent;
                _moRS232 = value;
                if (_moRS232 != null)
                    _moRS232.CommEvent += moRS232_CommEvent;
            }
        }


        /// <summary>
        /// Unlike moRS232, this setter attaches no CommEvent handler for the wide-band instance.
        /// </summary>
        private Rs232 WideBandRS232
        {
            get
            {
                return _WideBandRS232;
            }
            [MethodImpl(MethodImplOptions.Synchronized)] 
            set
            {
                if (_WideBandRS232 != null)
                {
                }
                _WideBandRS232 = value;
                if (_WideBandRS232 != null)
                {
                }
            }
        }


        /// <summary>
        /// Form events are subscribed before InitializeComponent. Closing is raised before the
        /// window closes and can cancel it, Closed follows once it has closed, and Load fires later
        /// when the form is first shown, so all three handlers are in place by then.
        /// </summary>
        public frmDataLogger()
        {
            Closing += Form1_Closing;
            Load += Form1_Load;
            Closed += Form1_Closed;
            m_sWidgetLayoutFile = "";
            miComPort = 1;
            // TimerSpeed, sbLogHeader and sbLogEntry are all assigned before InitializeComponent,
            // so they already hold objects when designer setup runs.
            TimerSpeed = new Timer();
            sbLogHeader = new StringBuilder();
            sbLogEntry = new StringBuilder();
            InitializeComponent();
        }


        /// <summary>
        /// Disposes the components container only on the explicit Dispose path (disposing true); on
        /// the finalizer path managed objects are left alone, and base.Dispose runs in both cases
        /// to release the window itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Double-clicking the list runs lbHex_DoubleClick; the handler follows whichever ListBox
        /// is currently assigned here.
        /// </summary>
        internal virtual ListBox lbHex
        {
            get
            {
                return _lbHex;
            }
            [MethodImpl(MethodImplOptions.Synchronized)] 
            set
            {
                if (_lbHex != null)
                    _lbHex.DoubleClick -= lbHex_DoubleClick;
                _lbHex = value;
                if (_lbHex != null)
                    _lbHex.DoubleClick += lbHex_DoubleClick;
            }
        }


        internal virtual TextBox txtLog
        {
            get
            {
                return _txtLog;
            }
            [MethodImpl(MethodImplOptions.Synchronized)] 
            set
            {
                if (_txtLog != null)
                {
                }
                _txtLog = value;
                if (_txtLog != null)
                {
                }
            }
        }


        /// <summary>
        /// Click goes to cmdStartStopDataLogger_Click; as with every wired property here,
        /// reassigning the button moves the handler rather than duplicating it.
        /// </summary>
        internal virtual Button cmdStartStopDataLogger
        {
            get
            {
                return _cmdStartStopDataLogger;
            }
            [MethodImpl(MethodImplOptions.Synchronized)] 
            set
            {
                if (_cmdStartStopDataLogger != null)
                    _cmdStartStopDataLogger.Click -= cmdStartStopDataLogger_Click;
                _cmdStartStopDataLogger = value;
                if (_cmdStartStopDataLogger != null)
                    _cmdStartStopDataLogger.Click += cmdStartStopDataLogger_Click;
            }
        }


        internal virtual MainMenu MainMenu1
        {
            get
            {
                return _MainMenu1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)] 
            set
            {
                if (_MainMenu1 != null)
                {
                }
                _MainMenu1 = value;
                if (_MainMenu1 != null)
                {
                }
            }
        }


        internal virtual ListViewWithBackground ListView1
        {
            get
            {
                return _ListView1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)] 
            set
            {
                if (_ListView1 != null)
                {
                }
                _ListView1 = value;
                if (_ListView1 != null)
                {
                }
            }
        }


        /// <summary>
        /// The refresh and clear buttons below each get their own Click handler through the same
        /// detach-then-attach setter.
        /// </summary>
        internal virtual Button cmdRefreshDTC
        {
            get
            {
                return _cmdRefreshDTC;
            }
            [MethodImpl(MethodImplOptions.Synchronized)] 
            set
            {
                if (_cmdRefreshDTC != null)
                    _cmdRefreshDTC.Click -= cmdRefreshDTC_Click;
                _cmdRefreshDTC = value;
                if (_cmdRefreshDTC != null)
                    _cmdRefreshDTC.Click += cmdRefreshDTC_Click;
            }
        }


        internal virtual Button cmdClearDTC
        {
            get
            {
                return _cmdClearDTC;
            }
            [MethodImpl(MethodImplOptions.Synchronized)] 
            set
            {
                if (_cmdClearDTC != null)
                    _cmdClearDTC.Click -= cmdClearDTC_Click;
                _cmdClearDTC = value;
                if (_cmdClearDTC != null)
                    _cmdClearDTC.Click += cmdClearDTC_Click;
            }
        }


        internal virtual Label Label3
        {
            get
            {
                return _Label3;
            }
            [MethodImpl(MethodImplOptions.Synchronized)] 
            set
            {
                if (_Label3 != null)
                {
                }
                _Label3 = value;
                if (_Label3 != null)
                {
                }
            }
        }


        internal virtual Label Label5
        {
            get
            {
                return _Label5;
            }
            [MethodImpl(MethodImplOptions.Synchronized)] 
            set
            {
                if (_Label5 != null)
                {
                }
                _Label5 = value;
                if (_Label5 != null)
                {
                }
            }
        }


        /// <summary>
        /// SelectedIndexChanged fires both on user picks and when code sets SelectedIndex,
        /// including setting it to -1 when the selection is cleared, so cboECU_SelectedIndexChanged
        /// also runs during programmatic changes.
        /// </summary>
        internal virtual ComboBox cboECU
        {
            get
            {
                return _cboECU;
            }
            [MethodImpl(MethodImplOptions.Synchronized)] 
            set
            {
                if (_cboECU != null)
                    _cboECU.SelectedIndexChanged -= cboECU_SelectedIndexChanged;
                _cboECU = value;
                if (_cboECU != null)
                    _cboECU.SelectedIndexChanged += cboECU_SelectedIndexChanged;
            }
        }


        internal virtual RadioButton optFTDI
        {
            get
            {
                return _optFTDI;
            }
            [MethodImpl(MethodImplOptions.Synchronized)] 
            set
            {
                if (_optFTDI != null)
                {
                }
                _optFTDI = value;
                if (_optFTDI != null)
                {
                }
            }
        }


        internal virtual Label lblEventLog
        {
            get
            {
                return _lblEventLog;
            }
            [MethodImpl(MethodImplOptions.Synchronized)] 
            set
            {
                if (_lblEventLog != null)
                {
                }
                _lblEventLog = value;
                if (_lblEventLog != null)
                {
                }
            }
        }


        internal virtual Label lblReceivedData
        {
            get
            {
                return _lblReceivedData;
            }
            [MethodImpl(MethodImplOptions.Synchronized)] 
            set
            {
                if (_lblReceivedData != null)
                {
                }
                _lblReceivedData = value;
                if (_lblReceivedData != null)
                {
                }
            }
        }


        /// <summary>
        /// TextChanged runs on every edit, including each keystroke and each programmatic Text
        /// assignment, so txtRequest_TextChanged can run many times while one request is typed.
        /// </summary>
        internal virtual TextBox txtRequest
        {
            get
            {
                return _txtRequest;
            }
            [MethodImpl(MethodImplOptions.Synchronized)] 
            set
            {
                if (_txtRequest != null)
                    _txtRequest.TextChanged -= txtRequest_TextChanged;
                _txtRequest = value;
                if (_txtRequest != null)
                    _txtRequest.TextChanged += txtRequest_TextChanged;
            }
        }


        internal virtual TextBox txtResponse
        {
            get
            {
                return _txtResponse;
            }
            [MethodImpl(MethodImplOptions.Synchronized)] 
            set
            {
                if (_txtResponse != null)
                {
                }
                _txtResponse = value;
                if (_txtResponse != null)
                {
                }
            }
        }
    }
}
