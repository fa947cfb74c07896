/*
 * Declares the program's main window as a partial Windows Forms class. It holds private backing
 * fields for its controls, menu items, timer and two Rs232 objects, and wrapping properties for
 * some of them. Several property setters move an event handler from the old object to the new one
 * on each assignment, so whatever assigns a control also decides where its events go. The
 * constructor hooks the form's Load, Closing and Closed events, creates the timer and two log
 * string builders, and only then calls InitializeComponent. Native Windows calls for the
 * high-resolution counter, global hotkeys and global atoms are declared alongside the state fields
 * that hold their values.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace EvteTo
{
	public partial class frmMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// Each backing field carries AccessedThroughProperty, naming the property that wraps it.
		/// The attribute is metadata only and routes nothing by itself, so code that writes a field
		/// directly skips any handler rewiring done in that property's setter.
		/// </summary>
		[AccessedThroughProperty("GroupBox1")]
	    private System.Windows.Forms.GroupBox _GroupBox1;

        [AccessedThroughProperty("MenuItem1")]
		private MenuItem _MenuItem1;

        [AccessedThroughProperty("optCom2")]
		private System.Windows.Forms.RadioButton _optCom2;

        [AccessedThroughProperty("optCom1")]
		private System.Windows.Forms.RadioButton _optCom1;

        [AccessedThroughProperty("Label3")]
		private System.Windows.Forms.Label _Label3;

        [AccessedThroughProperty("Label5")]
		private System.Windows.Forms.Label _Label5;

        [AccessedThroughProperty("txtTimeout")]
		private System.Windows.Forms.TextBox _txtTimeout;
        
        [AccessedThroughProperty("wdLog")]
		private MenuItem _wdLog;

        [AccessedThroughProperty("Label4")]
		private System.Windows.Forms.Label _Label4;

        [AccessedThroughProperty("txtBaudrate")]
		private System.Windows.Forms.TextBox _txtBaudrate;

        [AccessedThroughProperty("Label2")]
		private System.Windows.Forms.Label _Label2;

        [AccessedThroughProperty("Label1")]
		private System.Windows.Forms.Label _Label1;

        [AccessedThroughProperty("ToolTip1")]
		private System.Windows.Forms.ToolTip _ToolTip1;

        [AccessedThroughProperty("TimerSpeed")]
		private System.Windows.Forms.Timer _TimerSpeed;

        /// <summary>
        /// _Evaluator1 is exposed through the private Evaluator1 property, whose setter only stores
        /// the value and hooks no events.
        /// </summary>
        [AccessedThroughProperty("Evaluator1")]
        private Evaluator _Evaluator1;

        [AccessedThroughProperty("mnuLoggingColor")]
		private MenuItem _mnuLoggingColor;

        [AccessedThroughProperty("mnuShowHideGraphs")]
		private MenuItem _mnuShowHideGraphs;

        [AccessedThroughProperty("mnuShowHideGauges")]
		private MenuItem _mnuShowHideGauges;

        [AccessedThroughProperty("mnuShowHideEvteTo")]
		private MenuItem _mnuShowHideEvteTo;

        [AccessedThroughProperty("cmdPlaybackLog")]
        private MenuItem _cmdPlaybackLog;

        [AccessedThroughProperty("lblEventLog")]
		private System.Windows.Forms.Label _lblEventLog;

        [AccessedThroughProperty("mnuStartStopDataLoggerHotKey")]
		private MenuItem _mnuStartStopDataLoggerHotKey;

        [AccessedThroughProperty("MenuItem11")]
		private MenuItem _MenuItem11;
        
        [AccessedThroughProperty("cmdLogNoteToFile")]
		private System.Windows.Forms.Button _cmdLogNoteToFile;
        
        [AccessedThroughProperty("MenuItem9")]
		private MenuItem _MenuItem9;

        [AccessedThroughProperty("wdLC1")]
		private MenuItem _wdLC1;

        [AccessedThroughProperty("mnuMetric")]
		private MenuItem _mnuMetric;

        [AccessedThroughProperty("mnuImperial")]
		private MenuItem _mnuImperial;

        [AccessedThroughProperty("MenuItem10")]
		private MenuItem _MenuItem10;

        [AccessedThroughProperty("MenuItem6")]
		private MenuItem _MenuItem6;

        [AccessedThroughProperty("MenuItem8")]
		private MenuItem _MenuItem8;

        [AccessedThroughProperty("lblReceivedData")]
		private System.Windows.Forms.Label _lblReceivedData;
        
        [AccessedThroughProperty("cmdViewLogFiles")]
		private MenuItem _cmdViewLogFiles;

        [AccessedThroughProperty("optFTDI")]
		private System.Windows.Forms.RadioButton _optFTDI;

        [AccessedThroughProperty("cmdOptions")]
		private MenuItem _cmdOptions;

        [AccessedThroughProperty("cmdClearDTC")]
		private System.Windows.Forms.Button _cmdClearDTC;

        [AccessedThroughProperty("cmdRefreshDTC")]
		private System.Windows.Forms.Button _cmdRefreshDTC;

        [AccessedThroughProperty("MenuItem5")]
		private MenuItem _MenuItem5;

        /// <summary>
        /// _ListView1 is typed as ListViewWithBackground rather than a plain ListView, because its
        /// property setter subscribes to that type's AfterScrollEvent.
        /// </summary>
        [AccessedThroughProperty("ListView1")]
		private ListViewWithBackground _ListView1;

        [AccessedThroughProperty("MainMenu1")]
		private System.Windows.Forms.MainMenu _MainMenu1;

        [AccessedThroughProperty("mnuHotKey")]
		private MenuItem _mnuHotKey;

        [AccessedThroughProperty("MenuItem4")]
		private MenuItem _MenuItem4;

        [AccessedThroughProperty("mnuRecordFTDI")]
		private MenuItem _mnuRecordFTDI;

        [AccessedThroughProperty("mnuRecordCom1")]
		private MenuItem _mnuRecordCom1;

        [AccessedThroughProperty("wdZTX")]
		private MenuItem _wdZTX;

        [AccessedThroughProperty("mnuWdSeperator")]
		private MenuItem _mnuWdSeperator;

        [AccessedThroughProperty("wdLM1")]
		private MenuItem _wdLM1;

        [AccessedThroughProperty("cmdStartStopDataLogger")]
		private System.Windows.Forms.Button _cmdStartStopDataLogger;

        [AccessedThroughProperty("wdAEM")]
		private MenuItem _wdAEM;

        [AccessedThroughProperty("mnuWdComPort")]
		private MenuItem _mnuWdComPort;

        [AccessedThroughProperty("txtLog")]
		private System.Windows.Forms.TextBox _txtLog;

        [AccessedThroughProperty("mnuLoggingSeperator3")]
		private MenuItem _mnuLoggingSeperator3;

        [AccessedThroughProperty("lbHex")]
		private System.Windows.Forms.ListBox _lbHex;

        /// <summary>
        /// _WideBandRS232 and _moRS232 are two separate Rs232 instances; only assignments through
        /// the moRS232 property wire a CommEvent handler.
        /// </summary>
        [AccessedThroughProperty("WideBandRS232")]
        private Rs232 _WideBandRS232;

        [AccessedThroughProperty("mnuLoggingSeperator2")]
		private MenuItem _mnuLoggingSeperator2;

        [AccessedThroughProperty("mnuLoggingSeperator1")]
		private MenuItem _mnuLoggingSeperator1;

        [AccessedThroughProperty("mnuFileSeperator")]
		private MenuItem _mnuFileSeperator;

        [AccessedThroughProperty("mnuWideBand")]
		private MenuItem _mnuWideBand;

        [AccessedThroughProperty("mnuHelp")]
		private MenuItem _mnuHelp;

        [AccessedThroughProperty("mnuWindow")]
		private MenuItem _mnuWindow;

        [AccessedThroughProperty("mnuTools")]
		private MenuItem _mnuTools;

        [AccessedThroughProperty("mnuLogging")]
		private MenuItem _mnuLogging;

        [AccessedThroughProperty("mnuGraphs")]
		private MenuItem _mnuGraphs;

        [AccessedThroughProperty("mnuSaveLayoutAs")]
		private MenuItem _mnuSaveLayoutAs;

        [AccessedThroughProperty("mnuSaveLayout")]
		private MenuItem _mnuSaveLayout;

        [AccessedThroughProperty("mnuLoadLayout")]
		private MenuItem _mnuLoadLayout;

        [AccessedThroughProperty("mnuWidgets")]
		private MenuItem _mnuWidgets;

        [AccessedThroughProperty("mnuFile")]
		private MenuItem _mnuFile;

        [AccessedThroughProperty("wdCom9")]
		private MenuItem _wdCom9;

        [AccessedThroughProperty("wdCom8")]
		private MenuItem _wdCom8;

        [AccessedThroughProperty("moRS232")]
        private Rs232 _moRS232;
        
        [AccessedThroughProperty("wdCom7")]
		private MenuItem _wdCom7;

        [AccessedThroughProperty("wdCom6")]
		private MenuItem _wdCom6;

        [AccessedThroughProperty("wdCom5")]
		private MenuItem _wdCom5;

        [AccessedThroughProperty("MenuItem3")]
		private MenuItem _MenuItem3;

        [AccessedThroughProperty("wdCom4")]
		private MenuItem _wdCom4;

        [AccessedThroughProperty("MenuItem2")]
		private MenuItem _MenuItem2;

        [AccessedThroughProperty("wdCom3")]
		private MenuItem _wdCom3;

        [AccessedThroughProperty("wdCom2")]
		private MenuItem _wdCom2;

        [AccessedThroughProperty("wdCom1")]
		private MenuItem _wdCom1;

        [AccessedThroughProperty("cmdStartPlayBack")]
		private System.Windows.Forms.Button _cmdStartPlayBack;
        
        [AccessedThroughProperty("txtResponse")]
		private System.Windows.Forms.TextBox _txtResponse;

        [AccessedThroughProperty("txtRequest")]
		private System.Windows.Forms.TextBox _txtRequest;

        [AccessedThroughProperty("txtLogNote")]
		private System.Windows.Forms.TextBox _txtLogNote;

        [AccessedThroughProperty("Label7")]
		private System.Windows.Forms.Label _Label7;

        [AccessedThroughProperty("Label8")]
		private System.Windows.Forms.Label _Label8;

        [AccessedThroughProperty("chkCont")]
		private System.Windows.Forms.CheckBox _chkCont;

        [AccessedThroughProperty("MenuItem15")]
		private MenuItem _MenuItem15;

        [AccessedThroughProperty("cmdAddGauge")]
		private MenuItem _cmdAddGauge;

        [AccessedThroughProperty("cmdLogToFile")]
		private MenuItem _cmdLogToFile;

        [AccessedThroughProperty("cmdLogInfoToFile")]
		private MenuItem _cmdLogInfoToFile;

        [AccessedThroughProperty("cboECU")]
		private System.Windows.Forms.ComboBox _cboECU;

        [AccessedThroughProperty("cmdRegister")]
		private MenuItem _cmdRegister;

        [AccessedThroughProperty("mnuStartDataLogger")]
		private MenuItem _mnuStartDataLogger;

        [AccessedThroughProperty("cmdRealTimeGraph")]
		private MenuItem _cmdRealTimeGraph;

        [AccessedThroughProperty("mnuExit")]
		private MenuItem _mnuExit;

        [AccessedThroughProperty("txtTroubleCodes")]
		private System.Windows.Forms.TextBox _txtTroubleCodes;

        [AccessedThroughProperty("PictureBox1")]
		private System.Windows.Forms.PictureBox _PictureBox1;

        [AccessedThroughProperty("picListViewBG")]
		private System.Windows.Forms.PictureBox _picListViewBG;

        [AccessedThroughProperty("mnuStopDataLogger")]
		private MenuItem _mnuStopDataLogger;

        [AccessedThroughProperty("cmdLogDataToScreen")]
		private MenuItem _cmdLogDataToScreen;

        [AccessedThroughProperty("cmdAbout")]
		private MenuItem _cmdAbout;

        [AccessedThroughProperty("chkLoggerFast")]
		private MenuItem _chkLoggerFast;

        /// <summary>
        /// bCan is a public field, so any code holding the form can change it without going through
        /// a property or the instance lock the setters take.
        /// </summary>
        public bool bCan;

        private InterfaceType iInterface;
		private frmGauge frmDash;
        private StreamWriter objLogFile;

        private System.ComponentModel.IContainer components;

        #region "Log Performance Counter"
        /// <summary>
        /// m_StartTime sits alone in this region and is a wall-clock DateTime, separate from the
        /// raw tick counts the native counter calls return.
        /// </summary>
        DateTime m_StartTime;
        #endregion

        /// <summary>
        /// QueryPerformanceCounter writes the current tick count into the long passed by reference
        /// and returns false on failure; with SetLastError set, the Win32 error code can then be
        /// read through Marshal.GetLastWin32Error. Elapsed seconds are a difference of two counts
        /// divided by the frequency, for example 30,000,000 ticks at 10,000,000 per second is 3
        /// seconds.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true, EntryPoint = "QueryPerformanceCounter")]
        private static extern bool QueryPerformanceCounter(ref long lpPerformanceCount);

        /// <summary>
        /// QueryPerformanceFrequency reports ticks per second by reference; the rate is fixed while
        /// the system runs, so reading it once is enough.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true, EntryPoint = "QueryPerformanceFrequency")]
        private static extern bool QueryPerformanceFrequency(ref long lpFrequency);

        private bool m_bConnectedSometime;
        private string m_sWidgetLayoutFile;
        
        private long lCounter, mlTicks;

        private long m_liPerfFreq;

        private int m_ByteRecvCount;
        private bool m_bCancelled;
        private bool m_bInitTimeout;
        private string m_sLastResponse;

        /// <summary>
        /// m_bytWideBandInput starts null; the constructor does not allocate it.
        /// </summary>
        private byte[] m_bytWideBandInput;
        private int m_intLastResponse;
        /// <summary>
        /// m_lDataCount and m_bTimeoutCount are both declared int, whatever their prefixes suggest,
        /// so each holds a number rather than a long or a flag.
        /// </summary>
        private int m_lDataCount;
        private int m_bTimeoutCount;
        private bool m_bPlayBackData;

        private int iLastCount;
        private int iCurrentSpeed;
        /// <summary>
        /// m_bIsMetric starts false, as the constructor never sets it.
        /// </summary>
        private bool m_bIsMetric;

        /// <summary>
        /// sbLogHeader and sbLogEntry are both created in the constructor before
        /// InitializeComponent, so they exist before any control setup runs.
        /// </summary>
        private StringBuilder sbLogHeader;

        private StringBuilder  sbLogEntry;

        /// <summary>
        /// Modifier flags for the fsModifiers argument of RegisterHotKey. Each is a separate bit,
        /// so they combine with bitwise OR; for example, MOD_CONTROL | MOD_SHIFT gives 0x6.
        /// </summary>
        const int MOD_ALT = 0x1;
        const int MOD_CONTROL = 0x2;
        const int MOD_SHIFT = 0x4;
        const int MOD_WIN = 0x8;


        /// <summary>
        /// RegisterHotKey ties a key and modifier set to this window under the given id and returns
        /// nonzero on success. The window then receives a WM_HOTKEY message carrying that id
        /// whenever the combination is pressed, even while another window has focus.
        /// </summary>
        [DllImport("user32", SetLastError = true)] 
        private static extern int RegisterHotKey(IntPtr hwnd, int id, int fsModifiers, int vk);

        /// <summary>
        /// UnregisterHotKey releases a registration and needs the same window handle and id that
        /// were passed to RegisterHotKey.
        /// </summary>
        [DllImport("user32", SetLastError = true)] 
        private static extern int UnregisterHotKey(IntPtr hwnd, int id);

        /// <summary>
        /// GlobalAddAtom binds to the ANSI entry point and marshals the string by reference. It
        /// returns a 16-bit atom that C# sees as a signed short, so an atom of 0xC000 reads here as
        /// -16384, and zero means failure.
        /// </summary>
        [DllImport("kernel32", EntryPoint = "GlobalAddAtomA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)] 
        private static extern short GlobalAddAtom([MarshalAs(UnmanagedType.VBByRefStr)] ref string lpString);

        /// <summary>
        /// GlobalDeleteAtom decrements the atom's reference count, so each successful GlobalAddAtom
        /// is balanced by one delete that passes the same short value back.
        /// </summary>
        [DllImport("kernel32", SetLastError = true)]
        private static extern short GlobalDeleteAtom(short nAtom);

        /// <summary>
        /// hotkeyID and HotKeyStartStopID are both short, the type GlobalAddAtom returns and
        /// GlobalDeleteAtom takes, so an atom value fits without conversion.
        /// </summary>
        private short hotkeyID;

        private short HotKeyStartStopID;

        /// <summary>
        /// HotKeyStartStop is a Keys value and HotKeyStartStopModifiers an int, matching in meaning
        /// the vk and fsModifiers parameters of RegisterHotKey; the Keys value needs a cast to int
        /// before it can be passed.
        /// </summary>
        private Keys HotKeyStartStop;
        private int HotKeyStartStopModifiers;

        /// <summary>
        /// miComPort starts at 1, set in the constructor before InitializeComponent.
        /// </summary>
        private int miComPort;


		/// <summary>
		/// Windows Forms needs the single-threaded apartment on the UI thread, for example for
		/// clipboard and common dialog use; STAThread on Main provides it.
		/// </summary>
		[STAThread]
		public static void Main()
		{
			// Application.Run shows the form and pumps messages until it closes, so Main returns
			// only after the main window is gone.
			Application.Run(new frmMain());
            
		}

        /// <summary>
        /// The getter returns the backing field. The setter carries MethodImplOptions.Synchronized,
        /// which locks on the form instance for the duration of the assignment; every wrapper
        /// property here follows the same pattern.
        /// </summary>
        internal virtual System.Windows.Forms.GroupBox GroupBox1
        {
            get { return _GroupBox1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _GroupBox1 = value; }
        }

        /// <summary>
        /// optCom2 attaches optCom1_CheckedChanged, the same handler as optCom1, so one method sees
        /// changes from both buttons. If the two buttons share a container, switching between them
        /// raises it twice: once for the button that clears and once for the one that sets.
        /// </summary>
        internal virtual System.Windows.Forms.RadioButton optCom2
        {
            get { return _optCom2; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Detaching from the old control first keeps a replaced control from still calling
                // into the form, and the null checks let the property be set for the first time or
                // cleared.
                if (_optCom2 != null)
                    _optCom2.CheckedChanged -= new System.EventHandler(this.optCom1_CheckedChanged);
                _optCom2 = value;
                if (_optCom2 != null)
                    _optCom2.CheckedChanged += new System.EventHandler(this.optCom1_CheckedChanged);
            }
        }

        internal virtual System.Windows.Forms.RadioButton optCom1
        {
            get { return _optCom1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_optCom1 != null)
                    _optCom1.CheckedChanged -= new System.EventHandler(this.optCom1_CheckedChanged);
                _optCom1 = value;
                if (_optCom1 != null)
                    _optCom1.CheckedChanged += new System.EventHandler(this.optCom1_CheckedChanged);
            }
        }

        internal virtual System.Windows.Forms.TextBox txtTimeout
        {
            get { return _txtTimeout; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _txtTimeout = value; }
        }

        internal virtual System.Windows.Forms.Label Label4
        {
            get { return _Label4; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label4 = value; }
        }

        internal virtual System.Windows.Forms.TextBox txtBaudrate
        {
            get { return _txtBaudrate; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _txtBaudrate = value; }
        }

        internal virtual System.Windows.Forms.Label Label1
        {
            get { return _Label1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label1 = value; }
        }

        internal virtual System.Windows.Forms.ToolTip ToolTip1
        {
            get { return _ToolTip1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _ToolTip1 = value; }
        }

        /// <summary>
        /// Evaluator1 and the two Rs232 properties are private, unlike the internal control
        /// properties, so only this form can replace them.
        /// </summary>
        private Evaluator Evaluator1
        {
            get { return _Evaluator1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Evaluator1 = value; }
        }

        /// <summary>
        /// Setting moRS232 moves the CommEvent subscription: the old port object stops reporting to
        /// moRS232_CommEvent and the new one starts. Assigning null leaves the form with no
        /// CommEvent source.
        /// </summary>
        private Rs232 moRS232
        {
            get { return _moRS232; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_moRS232 != null)
                    _moRS232.CommEvent -= new Rs232.CommEventHandler(this.moRS232_CommEvent);
                _moRS232 = value;
                if (_moRS232 != null)
                    _moRS232.CommEvent += new Rs232.CommEventHandler(this.moRS232_CommEvent);
            }
        }

        /// <summary>
        /// The WideBandRS232 setter only stores the value; no handler is attached here.
        /// </summary>
        private Rs232 WideBandRS232
        {
            get { return _WideBandRS232; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _WideBandRS232 = value; }
        }

        public frmMain()
        {
            // Load, Closing and Closed are hooked before InitializeComponent. Load fires later,
            // when the form is first shown, not during construction.
            this.Closing += new System.ComponentModel.CancelEventHandler(this.Form1_Closing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Closed += new System.EventHandler(this.Form1_Closed);
            m_sWidgetLayoutFile = "";
            miComPort = 1;
            // TimerSpeed gets a timer made with the parameterless constructor, so it is not tied
            // to the components container.
            TimerSpeed = new System.Windows.Forms.Timer();
            sbLogHeader = new StringBuilder();
            sbLogEntry = new StringBuilder();
            // InitializeComponent is called last, after the fields set above already hold their
            // starting values.
            InitializeComponent();
        }

        /// <summary>
        /// components is released only when disposing is true, meaning a call through Dispose()
        /// rather than the finalizer. base.Dispose runs in both cases, so the form's own window and
        /// child controls are still released.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // components stays null when nothing was added to it, hence the check.
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each reassignment moves lbHex_DoubleClick to the new list box, so double-clicks on a
        /// replaced list box no longer reach the form.
        /// </summary>
        internal virtual System.Windows.Forms.ListBox lbHex
        {
            get { return _lbHex; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_lbHex != null)
                    _lbHex.DoubleClick -= new System.EventHandler(this.lbHex_DoubleClick);
                _lbHex = value;
                if (_lbHex != null)
                    _lbHex.DoubleClick += new System.EventHandler(this.lbHex_DoubleClick);
            }
        }

        internal virtual System.Windows.Forms.TextBox txtLog
        {
            get { return _txtLog; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _txtLog = value; }
        }

        /// <summary>
        /// Click is routed to cmdStartStopDataLogger_Click and moves to whichever button is
        /// assigned.
        /// </summary>
        internal virtual System.Windows.Forms.Button cmdStartStopDataLogger
        {
            get { return _cmdStartStopDataLogger; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_cmdStartStopDataLogger != null)
                    _cmdStartStopDataLogger.Click -= new System.EventHandler(this.cmdStartStopDataLogger_Click);
                _cmdStartStopDataLogger = value;
                if (_cmdStartStopDataLogger != null)
                    _cmdStartStopDataLogger.Click += new System.EventHandler(this.cmdStartStopDataLogger_Click);
            }
        }

        internal virtual System.Windows.Forms.MainMenu MainMenu1
        {
            get { return _MainMenu1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _MainMenu1 = value; }
        }

        internal virtual System.Windows.Forms.Label Label2
        {
            get { return _Label2; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label2 = value; }
        }

        /// <summary>
        /// AfterScrollEvent is declared by ListViewWithBackground, not by the standard ListView,
        /// which is why the field has that type.
        /// </summary>
        internal virtual ListViewWithBackground ListView1
        {
            get { return _ListView1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_ListView1 != null)
                    _ListView1.AfterScrollEvent -= new System.EventHandler(this.ListView1_AfterScrollEvent);
                _ListView1 = value;
                if (_ListView1 != null)
                    _ListView1.AfterScrollEvent += new System.EventHandler(this.ListView1_AfterScrollEvent);
            }
        }

        /// <summary>
        /// cmdRefreshDTC and cmdClearDTC each wire their own Click handler the same way, detaching
        /// from the previous button before attaching to the new one.
        /// </summary>
        internal virtual System.Windows.Forms.Button cmdRefreshDTC
        {
            get { return _cmdRefreshDTC; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_cmdRefreshDTC != null)
                    _cmdRefreshDTC.Click -= new System.EventHandler(this.cmdRefreshDTC_Click);
                _cmdRefreshDTC = value;
                if (_cmdRefreshDTC != null)
                    _cmdRefreshDTC.Click += new System.EventHandler(this.cmdRefreshDTC_Click);
            }
        }

        internal virtual System.Windows.Forms.Button cmdClearDTC
        {
            get { return _cmdClearDTC; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_cmdClearDTC != null)
                    _cmdClearDTC.Click -= new System.EventHandler(this.cmdClearDTC_Click);
                _cmdClearDTC = value;
                if (_cmdClearDTC != null)
                    _cmdClearDTC.Click += new System.EventHandler(this.cmdClearDTC_Click);
            }
        }

        internal virtual System.Windows.Forms.Label Label3
        {
            get { return _Label3; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label3 = value; }
        }

        internal virtual System.Windows.Forms.Label Label5
        {
            get { return _Label5; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label5 = value; }
        }

        /// <summary>
        /// SelectedIndexChanged also fires when code changes SelectedIndex, not only when the user
        /// picks an entry, so programmatic changes reach cboECU_SelectedIndexChanged too.
        /// </summary>
        internal virtual System.Windows.Forms.ComboBox cboECU
        {
            get { return _cboECU; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_cboECU != null)
                    _cboECU.SelectedIndexChanged -= new System.EventHandler(this.cboECU_SelectedIndexChanged);
                _cboECU = value;
                if (_cboECU != null)
                    _cboECU.SelectedIndexChanged += new System.EventHandler(this.cboECU_SelectedIndexChanged);
            }
        }

        /// <summary>
        /// The optFTDI setter attaches no handler, unlike those of optCom1 and optCom2, so its
        /// CheckedChanged does not reach optCom1_CheckedChanged through this property.
        /// </summary>
        internal virtual System.Windows.Forms.RadioButton optFTDI
        {
            get { return _optFTDI; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _optFTDI = value; }
        }

        /// <summary>
        /// lblEventLog and lblReceivedData, like the other label properties, only store the
        /// assigned control.
        /// </summary>
        internal virtual System.Windows.Forms.Label lblEventLog
        {
            get { return _lblEventLog; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _lblEventLog = value; }
        }

        internal virtual System.Windows.Forms.Label lblReceivedData
        {
            get { return _lblReceivedData; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _lblReceivedData = value; }
        }
    }
}
