/*
 * Exposes the form's text boxes, labels, buttons, picture boxes and menu items as properties. Each
 * setter moves the form's event handlers from the control it held before to the new one, so
 * whichever control is assigned last is the one whose events reach the form. Several menu items
 * share one handler: all nine wdCom items call wdCom1_Click, wdAEM, wdLM1 and wdZTX call
 * wdAEM_Click, and both data-logger start and stop items call cmdStartStopDataLogger_Click. Many
 * setters attach no handler and only store the reference.
 */
using System.Runtime.CompilerServices;

using System.Windows.Forms;
using System.IO.Ports;
using Microsoft.VisualBasic;



namespace EvteTo
{
  public partial class frmMain : System.Windows.Forms.Form
  {

    #region "Variables"

    /// <summary>
    /// Request text box; its TextChanged event is routed to txtRequest_TextChanged, so each edit to
    /// the request text reaches the form while this control is the one stored.
    /// </summary>
    internal virtual TextBox txtRequest {
      get { return _txtRequest; }
      // Synchronized makes the setter take a lock on the form instance for its whole body, so two
      // threads assigning controls at once run the detach, store and attach steps one after the
      // other; the getter takes no lock.
      [MethodImpl(MethodImplOptions.Synchronized)]
      set {
        // The old control is unhooked before the field is replaced; without this it would keep
        // calling the handler after being swapped out. If the same control is assigned again, it
        // is removed and then added, so it still ends with exactly one subscription.
        if (_txtRequest != null) {
          _txtRequest.TextChanged -= txtRequest_TextChanged;
        } 
        // Assigning null here leaves the form holding no control, and the null check below then
        // skips subscribing, so no handler stays attached.
        _txtRequest = value;
        if (_txtRequest != null) {
          _txtRequest.TextChanged += txtRequest_TextChanged;
        }
      } 
    }

    /// <summary>
    /// Response text box: the setter attaches no event handler, so assigning a different box only
    /// changes which control the form reads or writes through this property.
    /// </summary>
    internal virtual TextBox txtResponse {
      get { return _txtResponse; }
      [MethodImpl(MethodImplOptions.Synchronized)]
      set {
        if (_txtResponse != null) {
        } 
        _txtResponse = value;
        if (_txtResponse != null) {
        }
      } 
    }

    /// <summary>
    /// Label7 only stores the reference; both null checks have empty bodies, so no events are
    /// wired.
    /// </summary>
    internal virtual Label Label7 {
      get { return _Label7; }
      [MethodImpl(MethodImplOptions.Synchronized)]
      set {
        if (_Label7 != null) {
        } 
        _Label7 = value;
        if (_Label7 != null) {
        }
      } 
    }

    /// <summary>
    /// Label8 follows the same store-only pattern as Label7.
    /// </summary>
    internal virtual Label Label8 {
      get { return _Label8; }
      [MethodImpl(MethodImplOptions.Synchronized)]
      set {
        if (_Label8 != null) {
        } 
        _Label8 = value;
        if (_Label8 != null) {
        }
      } 
    }

    /// <summary>
    /// chkCont is a CheckBox with no handler attached here, so its checked state has to be read
    /// through the property rather than pushed by an event.
    /// </summary>
    internal virtual CheckBox chkCont {
      get { return _chkCont; }
      [MethodImpl(MethodImplOptions.Synchronized)]
      set {
        if (_chkCont != null) {
        } 
        _chkCont = value;
        if (_chkCont != null) {
        }
      } 
    }

    /// <summary>
    /// MenuItem15 is stored without any Click subscription.
    /// </summary>
    internal virtual MenuItem MenuItem15 {
      get { return _MenuItem15; }
      [MethodImpl(MethodImplOptions.Synchronized)]
      set {
        if (_MenuItem15 != null) {
        } 
        _MenuItem15 = value;
        if (_MenuItem15 != null) {
        }
      } 
    }

    /// <summary>
    /// Add-gauge menu item; its Click goes to cmdAddGauge_Click, with the same detach-then-attach
    /// order as the other wired setters.
    /// </summary>
    internal virtual MenuItem cmdAddGauge {
      get { return _cmdAddGauge; }
      [MethodImpl(MethodImplOptions.Synchronized)]
      set {
        if (_cmdAddGauge != null) {
          _cmdAddGauge.Click -= cmdAddGauge_Click;
        } 
        _cmdAddGauge = value;
        if (_cmdAddGauge != null) {
          _cmdAddGauge.Click += cmdAddGauge_Click;
        }
      } 
    }

    /// <summary>
    /// Log-to-file menu item, wired to cmdLogToFile_Click.
    /// </summary>
    internal virtual MenuItem cmdLogToFile {
      get { return _cmdLogToFile; }
      [MethodImpl(MethodImplOptions.Synchronized)]
      set {
        if (_cmdLogToFile != null) {
          _cmdLogToFile.Click -= cmdLogToFile_Click;
        } 
        _cmdLogToFile = value;
        if (_cmdLogToFile != null) {
          _cmdLogToFile.Click += cmdLogToFile_Click;
        }
      } 
    }

    /// <summary>
    /// View-log-files menu item, wired to cmdViewLogFiles_Click.
    /// </summary>
    internal virtual MenuItem cmdViewLogFiles {
      get { return _cmdViewLogFiles; }
      [MethodImpl(MethodImplOptions.Synchronized)]
      set {
        if (_cmdViewLogFiles != null) {
          _cmdViewLogFiles.Click -= cmdViewLogFiles_Click;
        } 
        _cmdViewLogFiles = value;
        if (_cmdViewLogFiles != null) {
          _cmdViewLogFiles.Click += cmdViewLogFiles_Click;
        }
      } 
    }

    /// <summary>
    /// cmdOptions gets no Click subscription in this setter, so its clicks reach no handler through
    /// this property.
    /// </summary>
    internal virtual MenuItem cmdOptions {
      get { return _cmdOptions; }
      [MethodImpl(MethodImplOptions.Synchronized)]
      set {
        if (_cmdOptions != null) {
        } 
        _cmdOptions = value;
        if (_cmdOptions != null) {
        }
      } 
    }

    /// <summary>
    /// cmdLogInfoToFile only stores the reference; no Click handler is hooked up.
    /// </summary>
    internal virtual MenuItem cmdLogInfoToFile {
      get { return _cmdLogInfoToFile; }
      [MethodImpl(MethodImplOptions.Synchronized)]
      set {
        if (_cmdLogInfoToFile != null) {
        } 
        _cmdLogInfoToFile = value;
        if (_cmdLogInfoToFile != null) {
        }
      } 
    }

    /// <summary>
    /// cmdRegister only stores the reference; no Click handler is hooked up.
    /// </summary>
    internal virtual MenuItem cmdRegister {
      get { return _cmdRegister; }
      [MethodImpl(MethodImplOptions.Synchronized)]
      set {
        if (_cmdRegister != null) {
        } 
        _cmdRegister = value;
        if (_cmdRegister != null) {
        }
      } 
    }

    /// <summary>
    /// Start item shares cmdStartStopDataLogger_Click with mnuStopDataLogger, so the handler serves
    /// both menu entries and must tell them apart itself, for example from its sender argument.
    /// </summary>
    internal virtual MenuItem mnuStartDataLogger {
      get { return _mnuStartDataLogger; }
      [MethodImpl(MethodImplOptions.Synchronized)]
      set {
        if (_mnuStartDataLogger != null) {
          _mnuStartDataLogger.Click -= cmdStartStopDataLogger_Click;
        } 
        _mnuStartDataLogger = value;
        if (_mnuStartDataLogger != null) {


          _mnuStartDataLogger.Click += cmdStartStopDataLogger_Click;
        }
        }
      }

      /// <summary>
      /// Exit menu item, wired to mnuExit_Click.
      /// </summary>
      internal virtual MenuItem mnuExit {
        get { return _mnuExit; }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set {
          if (_mnuExit != null) {
            _mnuExit.Click -= mnuExit_Click;
          }
          _mnuExit = value;
          if (_mnuExit != null) {
            _mnuExit.Click += mnuExit_Click;
          }
        }
      }

      /// <summary>
      /// Trouble-codes text box with no events wired; it is only held for access by other code.
      /// </summary>
      internal virtual TextBox txtTroubleCodes {
        get { return _txtTroubleCodes; }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set {
          if (_txtTroubleCodes != null) {
          }
          _txtTroubleCodes = value;
          if (_txtTroubleCodes != null) {
          }
        }
      }

      /// <summary>
      /// PictureBox1 only stores the reference.
      /// </summary>
      internal virtual PictureBox PictureBox1 {
        get { return _PictureBox1; }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set {
          if (_PictureBox1 != null) {
          }
          _PictureBox1 = value;
          if (_PictureBox1 != null) {
          }
        }
      }

      /// <summary>
      /// picListViewBG only stores the reference; no paint or click handlers are attached here.
      /// </summary>
      internal virtual PictureBox picListViewBG {
        get { return _picListViewBG; }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set {
          if (_picListViewBG != null) {
          }
          _picListViewBG = value;
          if (_picListViewBG != null) {
          }
        }
      }

      /// <summary>
      /// Stop item is wired to the same cmdStartStopDataLogger_Click as mnuStartDataLogger;
      /// replacing one of the two items leaves the other's subscription untouched.
      /// </summary>
      internal virtual MenuItem mnuStopDataLogger {
        get { return _mnuStopDataLogger; }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set {
          if (_mnuStopDataLogger != null) {
            _mnuStopDataLogger.Click -= cmdStartStopDataLogger_Click;
          }
          _mnuStopDataLogger = value;
          if (_mnuStopDataLogger != null) {
            _mnuStopDataLogger.Click += cmdStartStopDataLogger_Click;
          }
        }
      }

      /// <summary>
      /// Log-data-to-screen menu item, wired to cmdLogDataToScreen_Click.
      /// </summary>
      internal virtual MenuItem cmdLogDataToScreen {
        get { return _cmdLogDataToScreen; }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set {
          if (_cmdLogDataToScreen != null) {
            _cmdLogDataToScreen.Click -= cmdLogDataToScreen_Click;
          }
          _cmdLogDataToScreen = value;
          if (_cmdLogDataToScreen != null) {
            _cmdLogDataToScreen.Click += cmdLogDataToScreen_Click;
          }
        }
      }

      /// <summary>
      /// cmdAbout only stores the reference; no Click handler is attached.
      /// </summary>
      internal virtual MenuItem cmdAbout {
        get { return _cmdAbout; }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set {
          if (_cmdAbout != null) {
          }
          _cmdAbout = value;
          if (_cmdAbout != null) {
          }
        }
      }

      /// <summary>
      /// chkLoggerFast is a MenuItem, not a CheckBox, and its Click goes to chkLoggerFast_Click.
      /// </summary>
      internal virtual MenuItem chkLoggerFast {
        get { return _chkLoggerFast; }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set {
          if (_chkLoggerFast != null) {
            _chkLoggerFast.Click -= chkLoggerFast_Click;
          }
          _chkLoggerFast = value;
          if (_chkLoggerFast != null) {
            _chkLoggerFast.Click += chkLoggerFast_Click;
          }
        }
      }

      /// <summary>
      /// Real-time graph menu item, wired to cmdRealTimeGraph_Click.
      /// </summary>
      internal virtual MenuItem  cmdRealTimeGraph {
        get { return _cmdRealTimeGraph; }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set {
          if (_cmdRealTimeGraph != null) {
            _cmdRealTimeGraph.Click -= cmdRealTimeGraph_Click;
          }
          _cmdRealTimeGraph = value;
          if (_cmdRealTimeGraph != null) {
            _cmdRealTimeGraph.Click += cmdRealTimeGraph_Click;
          }
        }
      }

      /// <summary>
      /// Log-note text box subscribes KeyDown instead of TextChanged, so txtLogNote_KeyDown sees
      /// each key press, including keys such as Enter that do not change the text.
      /// </summary>
      internal virtual TextBox txtLogNote {
        get { return _txtLogNote; }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set {
          if (_txtLogNote != null) {
            _txtLogNote.KeyDown -= txtLogNote_KeyDown;
          }
          _txtLogNote = value;
          if (_txtLogNote != null) {
            _txtLogNote.KeyDown += txtLogNote_KeyDown;
          }
        }
      }

      /// <summary>
      /// Button whose Click goes to cmdLogNoteToFile_Click.
      /// </summary>
      internal virtual Button cmdLogNoteToFile {
        get { return _cmdLogNoteToFile; }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set {
          if (_cmdLogNoteToFile != null) {
            _cmdLogNoteToFile.Click -= cmdLogNoteToFile_Click;
          }
          _cmdLogNoteToFile = value;
          if (_cmdLogNoteToFile != null) {
            _cmdLogNoteToFile.Click += cmdLogNoteToFile_Click;
          }
        }
      }

      /// <summary>
      /// Playback-log menu item, wired to cmdPlaybackLog_Click.
      /// </summary>
      internal virtual MenuItem cmdPlaybackLog {
        get { return _cmdPlaybackLog; }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set {
          if (_cmdPlaybackLog != null) {
            _cmdPlaybackLog.Click -= cmdPlaybackLog_Click;
          }
          _cmdPlaybackLog = value;
          if (_cmdPlaybackLog != null) {
            _cmdPlaybackLog.Click += cmdPlaybackLog_Click;
          }
        }
      }

      /// <summary>
      /// The property is spelled cmdStartPlayBack while its handler is cmdStartPlayback_Click; both
      /// names must stay as written for the setter to compile against the handler.
      /// </summary>
      internal virtual Button cmdStartPlayBack {
        get { return _cmdStartPlayBack; }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set {
          if (_cmdStartPlayBack != null) {
            _cmdStartPlayBack.Click -= cmdStartPlayback_Click;
          }
          _cmdStartPlayBack = value;
          if (_cmdStartPlayBack != null) {
            _cmdStartPlayBack.Click += cmdStartPlayback_Click;
          }
        }
      }

      /// <summary>
      /// wdCom1 through wdCom9 all subscribe the same wdCom1_Click, so one handler serves every
      /// entry and must use its sender to know which item was clicked.
      /// </summary>
      internal virtual MenuItem wdCom1 {
        get { return _wdCom1; }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set {
          if (_wdCom1 != null) {
            _wdCom1.Click -= wdCom1_Click;
          }
          _wdCom1 = value;
          if (_wdCom1 != null) {
            _wdCom1.Click += wdCom1_Click;
          }
        }
      }

      /// <summary>
      /// wdCom2 routes to wdCom1_Click, not a handler of its own.
      /// </summary>
      internal virtual MenuItem wdCom2 {
        get { return _wdCom2; }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set {
          if (_wdCom2 != null) {
            _wdCom2.Click -= wdCom1_Click;
          }
          _wdCom2 = value;
          if (_wdCom2 != null) {
            _wdCom2.Click += wdCom1_Click;
          }
        }
      }

      /// <summary>
      /// wdCom3 routes to the shared wdCom1_Click.
      /// </summary>
      internal virtual MenuItem wdCom3 {
        get { return _wdCom3; }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set {
          if (_wdCom3 != null) {
            _wdCom3.Click -= wdCom1_Click;
          }
          _wdCom3 = value;
          if (_wdCom3 != null) {
            _wdCom3.Click += wdCom1_Click;
          }
        }
      }

      /// <summary>
      /// wdCom4 routes to the shared wdCom1_Click.
      /// </summary>
      internal virtual MenuItem wdCom4 {
        get { return _wdCom4; }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set {
          if (_wdCom4 != null) {
            _wdCom4.Click -= wdCom1_Click;
          }
          _wdCom4 = value;
          if (_wdCom4 != null) {
            _wdCom4.Click += wdCom1_Click;
          }
        }
      }

      /// <summary>
      /// wdCom5 routes to the shared wdCom1_Click.
      /// </summary>
      internal virtual MenuItem wdCom5 {
        get { return _wdCom5; }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set {
          if (_wdCom5 != null) {
            _wdCom5.Click -= wdCom1_Click;
          }
          _wdCom5 = value;
          if (_wdCom5 != null) {
            _wdCom5.Click += wdCom1_Click;
          }
        }
      }

      /// <summary>
      /// wdCom6 routes to the shared wdCom1_Click.
      /// </summary>
      internal virtual MenuItem wdCom6 {
        get { return _wdCom6; }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set {
          if (_wdCom6 != null) {
            _wdCom6.Click -= wdCom1_Click;
          }
          _wdCom6 = value;
          if (_wdCom6 != null) {
            _wdCom6.Click += wdCom1_Click;
          }
        }
      }

      /// <summary>
      /// wdCom7 routes to the shared wdCom1_Click.
      /// </summary>
      internal virtual MenuItem wdCom7 {
        get { return _wdCom7; }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set {
          if (_wdCom7 != null) {
            _wdCom7.Click -= wdCom1_Click;
          }
          _wdCom7 = value;
          if (_wdCom7 != null) {
            _wdCom7.Click += wdCom1_Click;
          }
        }
      }

      /// <summary>
      /// wdCom8 routes to the shared wdCom1_Click.
      /// </summary>
      internal virtual MenuItem wdCom8 {
        get { return _wdCom8; }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set {
          if (_wdCom8 != null) {
            _wdCom8.Click -= wdCom1_Click;
          }
          _wdCom8 = value;
          if (_wdCom8 != null) {
            _wdCom8.Click += wdCom1_Click;
          }
        }
      }

      /// <summary>
      /// wdCom9 routes to the shared wdCom1_Click, the last of the nine entries using it.
      /// </summary>
      internal virtual MenuItem wdCom9 {
        get { return _wdCom9; }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set {
          if (_wdCom9 != null) {
            _wdCom9.Click -= wdCom1_Click;
          }
          _wdCom9 = value;
          if (_wdCom9 != null) {
            _wdCom9.Click += wdCom1_Click;
          }
        }
      }

      /// <summary>
      /// mnuFile is stored with no Click handler; items under it carry their own.
      /// </summary>
      internal virtual MenuItem mnuFile {
        get { return _mnuFile; }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set {
          if (_mnuFile != null) {
          }
          _mnuFile = value;
          if (_mnuFile != null) {
          }
        }
      }

      /// <summary>
      /// mnuWidgets is stored with no Click handler.
      /// </summary>
      internal virtual MenuItem mnuWidgets {
        get { return _mnuWidgets; }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set {
          if (_mnuWidgets != null) {
          }
          _mnuWidgets = value;
          if (_mnuWidgets != null) {
          }
        }
      }

      /// <summary>
      /// Load-layout menu item, wired to mnuLoadLayout_Click.
      /// </summary>
      internal virtual MenuItem mnuLoadLayout {
        get { return _mnuLoadLayout; }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set {
          if (_mnuLoadLayout != null) {
            _mnuLoadLayout.Click -= mnuLoadLayout_Click;
          }
          _mnuLoadLayout = value;
          if (_mnuLoadLayout != null) {
            _mnuLoadLayout.Click += mnuLoadLayout_Click;
          }
        }
      }

      /// <summary>
      /// Save-layout menu item, wired to mnuSaveLayout_Click; it has a separate handler from the
      /// save-as item below.
      /// </summary>
      internal virtual MenuItem mnuSaveLayout {
        get { return _mnuSaveLayout; }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set {
          if (_mnuSaveLayout != null) {
            _mnuSaveLayout.Click -= mnuSaveLayout_Click;
          }
          _mnuSaveLayout = value;
          if (_mnuSaveLayout != null) {
            _mnuSaveLayout.Click += mnuSaveLayout_Click;
          }
        }
      }

      /// <summary>
      /// Save-layout-as menu item, wired to mnuSaveLayoutAs_Click.
      /// </summary>
      internal virtual MenuItem mnuSaveLayoutAs {
        get { return _mnuSaveLayoutAs; }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set {
          if (_mnuSaveLayoutAs != null) {
            _mnuSaveLayoutAs.Click -= mnuSaveLayoutAs_Click;
          }
          _mnuSaveLayoutAs = value;
          if (_mnuSaveLayoutAs != null) {
            _mnuSaveLayoutAs.Click += mnuSaveLayoutAs_Click;
          }
        }
      }

      /// <summary>
      /// mnuGraphs only stores the reference.
      /// </summary>
      internal virtual MenuItem mnuGraphs {
        get { return _mnuGraphs; }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set {
          if (_mnuGraphs != null) {
          }
          _mnuGraphs = value;
          if (_mnuGraphs != null) {
          }
        }
      }

      /// <summary>
      /// mnuLogging only stores the reference.
      /// </summary>
      internal virtual MenuItem mnuLogging {
        get { return _mnuLogging; }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set {
          if (_mnuLogging != null) {
          }
          _mnuLogging = value;
          if (_mnuLogging != null) {
          }
        }
      }

      /// <summary>
      /// mnuTools only stores the reference.
      /// </summary>
      internal virtual MenuItem mnuTools {
        get { return _mnuTools; }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set {
          if (_mnuTools != null) {
          }
          _mnuTools = value;
          if (_mnuTools != null) {
          }
        }
      }

      /// <summary>
      /// mnuWindow only stores the reference.
      /// </summary>
      internal virtual MenuItem mnuWindow {
        get { return _mnuWindow; }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set {
          if (_mnuWindow != null) {
          }
          _mnuWindow = value;
          if (_mnuWindow != null) {
          }
        }
      }

      /// <summary>
      /// mnuHelp only stores the reference.
      /// </summary>
      internal virtual MenuItem mnuHelp {
        get { return _mnuHelp; }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set {
          if (_mnuHelp != null) {
          }
          _mnuHelp = value;
          if (_mnuHelp != null) {
          }
        }
      }

      /// <summary>
      /// mnuWideBand only stores the reference; its child items such as wdAEM carry their own
      /// handlers.
      /// </summary>
      internal virtual MenuItem mnuWideBand {
        get { return _mnuWideBand; }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set {
          if (_mnuWideBand != null) {
          }
          _mnuWideBand = value;
          if (_mnuWideBand != null) {
          }
        }
      }

      /// <summary>
      /// mnuFileSeperator is a MenuItem with no events; the spelling is part of the property name
      /// and must match wherever it is used.
      /// </summary>
      internal virtual MenuItem mnuFileSeperator {
        get { return _mnuFileSeperator; }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set {
          if (_mnuFileSeperator != null) {
          }
          _mnuFileSeperator = value;
          if (_mnuFileSeperator != null) {
          }
        }
      }

      /// <summary>
      /// mnuLoggingSeperator1 only stores the reference.
      /// </summary>
      internal virtual MenuItem mnuLoggingSeperator1 {
        get { return _mnuLoggingSeperator1; }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set {
          if (_mnuLoggingSeperator1 != null) {
          }
          _mnuLoggingSeperator1 = value;
          if (_mnuLoggingSeperator1 != null) {
          }
        }
      }

      /// <summary>
      /// mnuLoggingSeperator2 only stores the reference.
      /// </summary>
      internal virtual MenuItem mnuLoggingSeperator2 {
        get { return _mnuLoggingSeperator2; }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set {
          if (_mnuLoggingSeperator2 != null) {
          }
          _mnuLoggingSeperator2 = value;
          if (_mnuLoggingSeperator2 != null) {
          }
        }
      }

      /// <summary>
      /// mnuLoggingSeperator3 only stores the reference.
      /// </summary>
      internal virtual MenuItem mnuLoggingSeperator3 {
        get { return _mnuLoggingSeperator3; }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set {
          if (_mnuLoggingSeperator3 != null) {
          }
          _mnuLoggingSeperator3 = value;
          if (_mnuLoggingSeperator3 != null) {
          }
        }
      }

      /// <summary>
      /// mnuWdComPort only stores the reference; the wdCom entries have handlers wired
      /// individually.
      /// </summary>
      internal virtual MenuItem mnuWdComPort {
        get { return _mnuWdComPort; }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set {
          if (_mnuWdComPort != null) {
          }
          _mnuWdComPort = value;
          if (_mnuWdComPort != null) {
          }
        }
      }

      /// <summary>
      /// wdAEM, wdLM1 and wdZTX all use wdAEM_Click, so that single handler receives clicks from
      /// all three entries.
      /// </summary>
      internal virtual MenuItem wdAEM {
        get { return _wdAEM; }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set {
          if (_wdAEM != null) {
            _wdAEM.Click -= wdAEM_Click;
          }
          _wdAEM = value;
          if (_wdAEM != null) {
            _wdAEM.Click += wdAEM_Click;
          }
        }
      }

      /// <summary>
      /// wdLM1 routes to wdAEM_Click rather than a handler of its own.
      /// </summary>
      internal virtual MenuItem wdLM1 {
        get { return _wdLM1; }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set {
          if (_wdLM1 != null) {
            _wdLM1.Click -= wdAEM_Click;
          }
          _wdLM1 = value;
          if (_wdLM1 != null) {
            _wdLM1.Click += wdAEM_Click;
          }
        }
      }

      /// <summary>
      /// mnuWdSeperator only stores the reference.
      /// </summary>
      internal virtual MenuItem mnuWdSeperator {
        get { return _mnuWdSeperator; }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set {
          if (_mnuWdSeperator != null) {
          }
          _mnuWdSeperator = value;
          if (_mnuWdSeperator != null) {
          }
        }
      }

      /// <summary>
      /// wdZTX routes to the shared wdAEM_Click as well.
      /// </summary>
      internal virtual MenuItem wdZTX {
        get { return _wdZTX; }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set {
          if (_wdZTX != null) {
            _wdZTX.Click -= wdAEM_Click;
          }
          _wdZTX = value;
          if (_wdZTX != null) {
            _wdZTX.Click += wdAEM_Click;
          }
        }
      }

      /// <summary>
      /// mnuRecordCom1 gets no Click subscription, unlike mnuRecordFTDI below.
      /// </summary>
      internal virtual MenuItem mnuRecordCom1 {
        get { return _mnuRecordCom1; }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set {
          if (_mnuRecordCom1 != null) {
          }
          _mnuRecordCom1 = value;
          if (_mnuRecordCom1 != null) {
          }
        }
      }

      /// <summary>
      /// Record-FTDI menu item, wired to mnuRecordFTDI_Click.
      /// </summary>
      internal virtual MenuItem mnuRecordFTDI {
        get { return _mnuRecordFTDI; }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set {
          if (_mnuRecordFTDI != null) {
            _mnuRecordFTDI.Click -= mnuRecordFTDI_Click;
          }
          _mnuRecordFTDI = value;
          if (_mnuRecordFTDI != null) {
            _mnuRecordFTDI.Click += mnuRecordFTDI_Click;
          }
        }
      }

      /// <summary>
      /// MenuItem1 only stores the reference.
      /// </summary>
      internal virtual MenuItem MenuItem1 {
        get { return _MenuItem1; }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set {
          if (_MenuItem1 != null) {
          }
          _MenuItem1 = value;
          if (_MenuItem1 != null) {
          }
        }
      }

      /// <summary>
      /// MenuItem2 only stores the reference.
      /// </summary>
      internal virtual MenuItem MenuItem2 {
        get { return _MenuItem2; }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set {
          if (_MenuItem2 != null) {
          }
          _MenuItem2 = value;
          if (_MenuItem2 != null) {
          }
        }
      }

      /// <summary>
      /// MenuItem3 only stores the reference.
      /// </summary>
      internal virtual MenuItem MenuItem3 {
        get { return _MenuItem3; }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set {
          if (_MenuItem3 != null) {
          }
          _MenuItem3 = value;
          if (_MenuItem3 != null) {
          }
        }
      }

      /// <summary>
      /// MenuItem4 only stores the reference.
      /// </summary>
      internal virtual MenuItem MenuItem4 {
        get { return _MenuItem4; }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set {
          if (_MenuItem4 != null) {
          }
          _MenuItem4 = value;
          if (_MenuItem4 != null) {
          }
        }
      }

      /// <summary>
      /// mnuHotKey only stores the reference; the hot-key action is wired on
      /// mnuStartStopDataLoggerHotKey below.
      /// </summary>
      internal virtual MenuItem mnuHotKey {
        get { return _mnuHotKey; }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set {
          if (_mnuHotKey != null) {
          }
          _mnuHotKey = value;
          if (_mnuHotKey != null) {
          }
        }
      }

      /// <summary>
      /// MenuItem5 only stores the reference.
      /// </summary>
      internal virtual MenuItem MenuItem5 {
        get { return _MenuItem5; }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set {
          if (_MenuItem5 != null) {
          }
          _MenuItem5 = value;
          if (_MenuItem5 != null) {
          }
        }
      }

      /// <summary>
      /// MenuItem8 only stores the reference.
      /// </summary>
      internal virtual MenuItem MenuItem8 {
        get { return _MenuItem8; }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set {
          if (_MenuItem8 != null) {
          }
          _MenuItem8 = value;
          if (_MenuItem8 != null) {
          }
        }
      }

      /// <summary>
      /// MenuItem9 only stores the reference.
      /// </summary>
      internal virtual MenuItem MenuItem9 {
        get { return _MenuItem9; }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set {
          if (_MenuItem9 != null) {
          }
          _MenuItem9 = value;
          if (_MenuItem9 != null) {
          }
        }
      }

      /// <summary>
      /// MenuItem11 only stores the reference.
      /// </summary>
      internal virtual MenuItem MenuItem11 {
        get { return _MenuItem11; }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set {
          if (_MenuItem11 != null) {
          }
          _MenuItem11 = value;
          if (_MenuItem11 != null) {
          }
        }
      }

      /// <summary>
      /// Hot-key item for the data logger has its own mnuStartStopDataLoggerHotKey_Click, separate
      /// from the cmdStartStopDataLogger_Click shared by the start and stop items.
      /// </summary>
      internal virtual MenuItem mnuStartStopDataLoggerHotKey {
        get { return _mnuStartStopDataLoggerHotKey; }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set {
          if (_mnuStartStopDataLoggerHotKey != null) {
            _mnuStartStopDataLoggerHotKey.Click -= mnuStartStopDataLoggerHotKey_Click;
          }
          _mnuStartStopDataLoggerHotKey = value;
          if (_mnuStartStopDataLoggerHotKey != null) {
            _mnuStartStopDataLoggerHotKey.Click += mnuStartStopDataLoggerHotKey_Click;
          }
        }
      }

        #endregion

  }

}
