/*
 * Holds the form's controls and menu items behind properties, each of which keeps its own backing
 * field and, for some items, hooks an event handler to whatever control is assigned. A wired
 * setter first detaches the handler from the control it is replacing, then stores the new value,
 * then attaches the handler to it. So at any moment the handler is attached only to the control
 * currently stored in the field. Unwired setters only store the value. Several items share one
 * handler: the nine port items, the three device items, and the start and stop logger items.
 */
using System.ComponentModel;

namespace EvteTo {
    public partial class frmDataLogger : System.Windows.Forms.Form {
        #region Windows Form Designer generated code

        /// <summary>
        /// Label7 has no event hooked, so its setter's only effect is storing the value. Reading
        /// the property returns whatever was last assigned, including null before any assignment.
        /// The empty null checks around the store change no state.
        /// </summary>
        internal virtual System.Windows.Forms.Label Label7 {
            get { return _Label7; }
            // MethodImplOptions.Synchronized makes the setter take a lock on the form instance for
            // its whole body. Two setters on this form therefore never run at once. The getter
            // carries no such attribute and reads the field without taking the lock.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                // This check and the one after the store hold no statements, so a null or non-null
                // value takes the same path. Assigning null simply clears the field.
                if (_Label7 != null) {
                }
                // The value is stored as given. No check stops the same control from being
                // assigned to more than one property.
                _Label7 = value;
                if (_Label7 != null) {
                }
            }
        }
        /// <summary>
        /// Works like Label7: the value is stored, nothing is hooked, and null clears the field.
        /// </summary>
        internal virtual System.Windows.Forms.Label Label8 {
            get { return _Label8; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                if (_Label8 != null) {
                }
                _Label8 = value;
                if (_Label8 != null) {
                }
            }
        }
        /// <summary>
        /// Although this is a CheckBox, no CheckedChanged or Click handler is attached here.
        /// Toggling it raises nothing through this property, so any code that cares about its state
        /// has to read Checked itself.
        /// </summary>
        internal virtual System.Windows.Forms.CheckBox chkCont {
            get { return _chkCont; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                if (_chkCont != null) {
                }
                _chkCont = value;
                if (_chkCont != null) {
                }
            }
        }
        /// <summary>
        /// Plain store with no handler. Clicking this menu item calls no method through this
        /// property.
        /// </summary>
        internal virtual System.Windows.Forms.MenuItem MenuItem15 {
            get { return _MenuItem15; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                if (_MenuItem15 != null) {
                }
                _MenuItem15 = value;
                if (_MenuItem15 != null) {
                }
            }
        }
        /// <summary>
        /// This is the first property here that wires an event. Assigning a menu item makes its
        /// Click call cmdAddGauge_Click, and replacing it moves that subscription to the new item.
        /// </summary>
        internal virtual System.Windows.Forms.MenuItem cmdAddGauge {
            get { return _cmdAddGauge; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                // The old item is unhooked before the field is overwritten, because after the
                // store the form no longer holds a reference to it. Without this step a replaced
                // item would still call cmdAddGauge_Click.
                if (_cmdAddGauge != null)
                    _cmdAddGauge.Click -= cmdAddGauge_Click;
                // The store sits between the detach and the attach. Assigning the same item twice
                // therefore runs -= then +=, and the item still raises cmdAddGauge_Click once per
                // click, not twice.
                _cmdAddGauge = value;
                // Assigning null skips this attach, so the old item is unhooked and nothing takes
                // its place.
                if (_cmdAddGauge != null)
                    _cmdAddGauge.Click += cmdAddGauge_Click;
            }
        }
        /// <summary>
        /// Same detach, store, attach sequence as cmdAddGauge. Here Click is routed to
        /// cmdLogToFile_Click.
        /// </summary>
        internal virtual System.Windows.Forms.MenuItem cmdLogToFile {
            get { return _cmdLogToFile; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                if (_cmdLogToFile != null)
                    _cmdLogToFile.Click -= cmdLogToFile_Click;
                _cmdLogToFile = value;
                if (_cmdLogToFile != null)
                    _cmdLogToFile.Click += cmdLogToFile_Click;
            }
        }
        /// <summary>
        /// Click on the assigned item goes to cmdViewLogFiles_Click. The old item is released from
        /// that handler before the swap.
        /// </summary>
        internal virtual System.Windows.Forms.MenuItem cmdViewLogFiles {
            get { return _cmdViewLogFiles; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                if (_cmdViewLogFiles != null)
                    _cmdViewLogFiles.Click -= cmdViewLogFiles_Click;
                _cmdViewLogFiles = value;
                if (_cmdViewLogFiles != null)
                    _cmdViewLogFiles.Click += cmdViewLogFiles_Click;
            }
        }
        /// <summary>
        /// No handler is attached, so clicking this item does nothing through this property, even
        /// though its name reads like a command.
        /// </summary>
        internal virtual System.Windows.Forms.MenuItem cmdOptions {
            get { return _cmdOptions; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                if (_cmdOptions != null) {
                }
                _cmdOptions = value;
                if (_cmdOptions != null) {
                }
            }
        }
        /// <summary>
        /// Stored without any event wiring, like cmdOptions.
        /// </summary>
        internal virtual System.Windows.Forms.MenuItem cmdLogInfoToFile {
            get { return _cmdLogInfoToFile; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                if (_cmdLogInfoToFile != null) {
                }
                _cmdLogInfoToFile = value;
                if (_cmdLogInfoToFile != null) {
                }
            }
        }
        /// <summary>
        /// Plain store. No Click subscription is made for this item.
        /// </summary>
        internal virtual System.Windows.Forms.MenuItem cmdRegister {
            get { return _cmdRegister; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                if (_cmdRegister != null) {
                }
                _cmdRegister = value;
                if (_cmdRegister != null) {
                }
            }
        }
        /// <summary>
        /// Shares cmdStartStopDataLogger_Click with mnuStopDataLogger. Clicking either item enters
        /// the same method, which can tell them apart through its sender argument.
        /// </summary>
        internal virtual System.Windows.Forms.MenuItem mnuStartDataLogger {
            get { return _mnuStartDataLogger; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                if (_mnuStartDataLogger != null)
                    _mnuStartDataLogger.Click -= cmdStartStopDataLogger_Click;
                _mnuStartDataLogger = value;
                if (_mnuStartDataLogger != null)
                    _mnuStartDataLogger.Click += cmdStartStopDataLogger_Click;
            }
        }
        /// <summary>
        /// Click on the assigned item runs mnuExit_Click, with the usual unhook of the previous
        /// item first.
        /// </summary>
        internal virtual System.Windows.Forms.MenuItem mnuExit {
            get { return _mnuExit; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                if (_mnuExit != null)
                    _mnuExit.Click -= mnuExit_Click;
                _mnuExit = value;
                if (_mnuExit != null)
                    _mnuExit.Click += mnuExit_Click;
            }
        }
        /// <summary>
        /// Plain store with no handler, so changes to the text raise nothing through this property.
        /// </summary>
        internal virtual System.Windows.Forms.TextBox txtTroubleCodes {
            get { return _txtTroubleCodes; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                if (_txtTroubleCodes != null) {
                }
                _txtTroubleCodes = value;
                if (_txtTroubleCodes != null) {
                }
            }
        }
        /// <summary>
        /// PictureBox stored with no events wired.
        /// </summary>
        internal virtual System.Windows.Forms.PictureBox PictureBox1 {
            get { return _PictureBox1; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                if (_PictureBox1 != null) {
                }
                _PictureBox1 = value;
                if (_PictureBox1 != null) {
                }
            }
        }
        /// <summary>
        /// Stored like PictureBox1, with no handlers attached.
        /// </summary>
        internal virtual System.Windows.Forms.PictureBox picListViewBG {
            get { return _picListViewBG; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                if (_picListViewBG != null) {
                }
                _picListViewBG = value;
                if (_picListViewBG != null) {
                }
            }
        }
        /// <summary>
        /// The second item routed to cmdStartStopDataLogger_Click. Swapping this item leaves
        /// mnuStartDataLogger's subscription untouched, because each setter only touches its own
        /// field's item.
        /// </summary>
        internal virtual System.Windows.Forms.MenuItem mnuStopDataLogger {
            get { return _mnuStopDataLogger; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                if (_mnuStopDataLogger != null)
                    _mnuStopDataLogger.Click -= cmdStartStopDataLogger_Click;
                _mnuStopDataLogger = value;
                if (_mnuStopDataLogger != null)
                    _mnuStopDataLogger.Click += cmdStartStopDataLogger_Click;
            }
        }
        /// <summary>
        /// Click on the assigned item goes to cmdLogDataToScreen_Click, after the previous item is
        /// unhooked.
        /// </summary>
        internal virtual System.Windows.Forms.MenuItem cmdLogDataToScreen {
            get { return _cmdLogDataToScreen; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                if (_cmdLogDataToScreen != null)
                    _cmdLogDataToScreen.Click -= cmdLogDataToScreen_Click;
                _cmdLogDataToScreen = value;
                if (_cmdLogDataToScreen != null)
                    _cmdLogDataToScreen.Click += cmdLogDataToScreen_Click;
            }
        }
        /// <summary>
        /// No handler is attached here.
        /// </summary>
        internal virtual System.Windows.Forms.MenuItem cmdAbout {
            get { return _cmdAbout; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                if (_cmdAbout != null) {
                }
                _cmdAbout = value;
                if (_cmdAbout != null) {
                }
            }
        }
        /// <summary>
        /// Although the name starts like a checkbox, this is a MenuItem wired through Click to
        /// chkLoggerFast_Click. Any checked mark on it only changes if that handler or other code
        /// sets the Checked property.
        /// </summary>
        internal virtual System.Windows.Forms.MenuItem chkLoggerFast {
            get { return _chkLoggerFast; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                if (_chkLoggerFast != null)
                    _chkLoggerFast.Click -= chkLoggerFast_Click;
                _chkLoggerFast = value;
                if (_chkLoggerFast != null)
                    _chkLoggerFast.Click += chkLoggerFast_Click;
            }
        }
        /// <summary>
        /// Click on the assigned item runs cmdRealTimeGraph_Click.
        /// </summary>
        internal virtual System.Windows.Forms.MenuItem cmdRealTimeGraph {
            get { return _cmdRealTimeGraph; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                if (_cmdRealTimeGraph != null)
                    _cmdRealTimeGraph.Click -= cmdRealTimeGraph_Click;
                _cmdRealTimeGraph = value;
                if (_cmdRealTimeGraph != null)
                    _cmdRealTimeGraph.Click += cmdRealTimeGraph_Click;
            }
        }
        /// <summary>
        /// This is the only property here that hooks KeyDown rather than Click. Every key pressed
        /// while the box has focus reaches txtLogNote_KeyDown.
        /// </summary>
        internal virtual System.Windows.Forms.TextBox txtLogNote {
            get { return _txtLogNote; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                // The KeyDown subscription is removed from the outgoing box before the field
                // changes. Otherwise a replaced box would keep sending keystrokes to the handler.
                if (_txtLogNote != null)
                    _txtLogNote.KeyDown -= txtLogNote_KeyDown;
                _txtLogNote = value;
                if (_txtLogNote != null)
                    _txtLogNote.KeyDown += txtLogNote_KeyDown;
            }
        }
        /// <summary>
        /// A Button rather than a MenuItem. Its Click goes to cmdLogNoteToFile_Click, so the note
        /// can be sent from this button as well as from any key handling in txtLogNote_KeyDown.
        /// </summary>
        internal virtual System.Windows.Forms.Button cmdLogNoteToFile {
            get { return _cmdLogNoteToFile; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                if (_cmdLogNoteToFile != null)
                    _cmdLogNoteToFile.Click -= cmdLogNoteToFile_Click;
                _cmdLogNoteToFile = value;
                if (_cmdLogNoteToFile != null)
                    _cmdLogNoteToFile.Click += cmdLogNoteToFile_Click;
            }
        }
        /// <summary>
        /// Click on the assigned item runs cmdPlaybackLog_Click.
        /// </summary>
        internal virtual System.Windows.Forms.MenuItem cmdPlaybackLog {
            get { return _cmdPlaybackLog; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                if (_cmdPlaybackLog != null)
                    _cmdPlaybackLog.Click -= cmdPlaybackLog_Click;
                _cmdPlaybackLog = value;
                if (_cmdPlaybackLog != null)
                    _cmdPlaybackLog.Click += cmdPlaybackLog_Click;
            }
        }
        /// <summary>
        /// Button whose Click is routed to cmdStartPlayback_Click, the handler spelled with a
        /// lowercase b. The previous button is unhooked first.
        /// </summary>
        internal virtual System.Windows.Forms.Button cmdStartPlayBack {
            get { return _cmdStartPlayBack; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                if (_cmdStartPlayBack != null)
                    _cmdStartPlayBack.Click -= cmdStartPlayback_Click;
                _cmdStartPlayBack = value;
                if (_cmdStartPlayBack != null)
                    _cmdStartPlayBack.Click += cmdStartPlayback_Click;
            }
        }
        /// <summary>
        /// First of nine port items, wdCom1 through wdCom9. All of them subscribe wdCom1_Click, so
        /// that one method serves every port choice.
        /// </summary>
        internal virtual System.Windows.Forms.MenuItem wdCom1 {
            get { return _wdCom1; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                if (_wdCom1 != null)
                    _wdCom1.Click -= wdCom1_Click;
                _wdCom1 = value;
                if (_wdCom1 != null)
                    _wdCom1.Click += wdCom1_Click;
            }
        }
        /// <summary>
        /// Routed to wdCom1_Click, not a handler of its own. The detach and the attach both name
        /// wdCom1_Click, so the subscription stays balanced.
        /// </summary>
        internal virtual System.Windows.Forms.MenuItem wdCom2 {
            get { return _wdCom2; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                // Removing wdCom1_Click from this item leaves the same handler attached to the
                // other port items. Each item holds its own subscription.
                if (_wdCom2 != null)
                    _wdCom2.Click -= wdCom1_Click;
                _wdCom2 = value;
                if (_wdCom2 != null)
                    _wdCom2.Click += wdCom1_Click;
            }
        }
        internal virtual System.Windows.Forms.MenuItem wdCom3 {
            get { return _wdCom3; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                if (_wdCom3 != null)
                    _wdCom3.Click -= wdCom1_Click;
                _wdCom3 = value;
                if (_wdCom3 != null)
                    _wdCom3.Click += wdCom1_Click;
            }
        }
        /// <summary>
        /// Same shared wdCom1_Click wiring as the other port items.
        /// </summary>
        internal virtual System.Windows.Forms.MenuItem wdCom4 {
            get { return _wdCom4; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                if (_wdCom4 != null)
                    _wdCom4.Click -= wdCom1_Click;
                _wdCom4 = value;
                if (_wdCom4 != null)
                    _wdCom4.Click += wdCom1_Click;
            }
        }
        internal virtual System.Windows.Forms.MenuItem wdCom5 {
            get { return _wdCom5; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                if (_wdCom5 != null)
                    _wdCom5.Click -= wdCom1_Click;
                _wdCom5 = value;
                if (_wdCom5 != null)
                    _wdCom5.Click += wdCom1_Click;
            }
        }
        /// <summary>
        /// Another port item on the shared wdCom1_Click handler.
        /// </summary>
        internal virtual System.Windows.Forms.MenuItem wdCom6 {
            get { return _wdCom6; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                if (_wdCom6 != null)
                    _wdCom6.Click -= wdCom1_Click;
                _wdCom6 = value;
                if (_wdCom6 != null)
                    _wdCom6.Click += wdCom1_Click;
            }
        }
        internal virtual System.Windows.Forms.MenuItem wdCom7 {
            get { return _wdCom7; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                if (_wdCom7 != null)
                    _wdCom7.Click -= wdCom1_Click;
                _wdCom7 = value;
                if (_wdCom7 != null)
                    _wdCom7.Click += wdCom1_Click;
            }
        }
        internal virtual System.Windows.Forms.MenuItem wdCom8 {
            get { return _wdCom8; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                if (_wdCom8 != null)
                    _wdCom8.Click -= wdCom1_Click;
                _wdCom8 = value;
                if (_wdCom8 != null)
                    _wdCom8.Click += wdCom1_Click;
            }
        }
        /// <summary>
        /// Last of the nine port items, also on wdCom1_Click. Adding a tenth port would need a
        /// property wired the same way for that handler to see it.
        /// </summary>
        internal virtual System.Windows.Forms.MenuItem wdCom9 {
            get { return _wdCom9; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                if (_wdCom9 != null)
                    _wdCom9.Click -= wdCom1_Click;
                _wdCom9 = value;
                if (_wdCom9 != null)
                    _wdCom9.Click += wdCom1_Click;
            }
        }
        /// <summary>
        /// A top-level menu stored with no handler. Its sub-items carry their own wiring.
        /// </summary>
        internal virtual System.Windows.Forms.MenuItem mnuFile {
            get { return _mnuFile; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                if (_mnuFile != null) {
                }
                _mnuFile = value;
                if (_mnuFile != null) {
                }
            }
        }
        /// <summary>
        /// Plain store. The items under this menu are wired separately.
        /// </summary>
        internal virtual System.Windows.Forms.MenuItem mnuWidgets {
            get { return _mnuWidgets; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                if (_mnuWidgets != null) {
                }
                _mnuWidgets = value;
                if (_mnuWidgets != null) {
                }
            }
        }
        /// <summary>
        /// Click on the assigned item runs mnuLoadLayout_Click.
        /// </summary>
        internal virtual System.Windows.Forms.MenuItem mnuLoadLayout {
            get { return _mnuLoadLayout; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                if (_mnuLoadLayout != null)
                    _mnuLoadLayout.Click -= mnuLoadLayout_Click;
                _mnuLoadLayout = value;
                if (_mnuLoadLayout != null)
                    _mnuLoadLayout.Click += mnuLoadLayout_Click;
            }
        }
        /// <summary>
        /// Click goes to mnuSaveLayout_Click, a different method from the one mnuSaveLayoutAs uses.
        /// </summary>
        internal virtual System.Windows.Forms.MenuItem mnuSaveLayout {
            get { return _mnuSaveLayout; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                if (_mnuSaveLayout != null)
                    _mnuSaveLayout.Click -= mnuSaveLayout_Click;
                _mnuSaveLayout = value;
                if (_mnuSaveLayout != null)
                    _mnuSaveLayout.Click += mnuSaveLayout_Click;
            }
        }
        /// <summary>
        /// Has its own handler, mnuSaveLayoutAs_Click, so saving under a new name and plain saving
        /// take separate paths.
        /// </summary>
        internal virtual System.Windows.Forms.MenuItem mnuSaveLayoutAs {
            get { return _mnuSaveLayoutAs; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                if (_mnuSaveLayoutAs != null)
                    _mnuSaveLayoutAs.Click -= mnuSaveLayoutAs_Click;
                _mnuSaveLayoutAs = value;
                if (_mnuSaveLayoutAs != null)
                    _mnuSaveLayoutAs.Click += mnuSaveLayoutAs_Click;
            }
        }
        /// <summary>
        /// Top-level menu with no handler. It only groups the items beneath it.
        /// </summary>
        internal virtual System.Windows.Forms.MenuItem mnuGraphs {
            get { return _mnuGraphs; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                if (_mnuGraphs != null) {
                }
                _mnuGraphs = value;
                if (_mnuGraphs != null) {
                }
            }
        }
        internal virtual System.Windows.Forms.MenuItem mnuLogging {
            get { return _mnuLogging; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                if (_mnuLogging != null) {
                }
                _mnuLogging = value;
                if (_mnuLogging != null) {
                }
            }
        }
        internal virtual System.Windows.Forms.MenuItem mnuTools {
            get { return _mnuTools; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                if (_mnuTools != null) {
                }
                _mnuTools = value;
                if (_mnuTools != null) {
                }
            }
        }
        internal virtual System.Windows.Forms.MenuItem mnuWindow {
            get { return _mnuWindow; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                if (_mnuWindow != null) {
                }
                _mnuWindow = value;
                if (_mnuWindow != null) {
                }
            }
        }
        internal virtual System.Windows.Forms.MenuItem mnuHelp {
            get { return _mnuHelp; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                if (_mnuHelp != null) {
                }
                _mnuHelp = value;
                if (_mnuHelp != null) {
                }
            }
        }
        internal virtual System.Windows.Forms.MenuItem mnuWideBand {
            get { return _mnuWideBand; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                if (_mnuWideBand != null) {
                }
                _mnuWideBand = value;
                if (_mnuWideBand != null) {
                }
            }
        }
        /// <summary>
        /// A separator item stored with no events.
        /// </summary>
        internal virtual System.Windows.Forms.MenuItem mnuFileSeperator {
            get { return _mnuFileSeperator; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                if (_mnuFileSeperator != null) {
                }
                _mnuFileSeperator = value;
                if (_mnuFileSeperator != null) {
                }
            }
        }
        /// <summary>
        /// Separator, plain store.
        /// </summary>
        internal virtual System.Windows.Forms.MenuItem mnuLoggingSeperator1 {
            get { return _mnuLoggingSeperator1; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                if (_mnuLoggingSeperator1 != null) {
                }
                _mnuLoggingSeperator1 = value;
                if (_mnuLoggingSeperator1 != null) {
                }
            }
        }
        internal virtual System.Windows.Forms.MenuItem mnuLoggingSeperator2 {
            get { return _mnuLoggingSeperator2; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                if (_mnuLoggingSeperator2 != null) {
                }
                _mnuLoggingSeperator2 = value;
                if (_mnuLoggingSeperator2 != null) {
                }
            }
        }
        internal virtual System.Windows.Forms.MenuItem mnuLoggingSeperator3 {
            get { return _mnuLoggingSeperator3; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                if (_mnuLoggingSeperator3 != null) {
                }
                _mnuLoggingSeperator3 = value;
                if (_mnuLoggingSeperator3 != null) {
                }
            }
        }
        /// <summary>
        /// Holds the port submenu. It is stored without a handler, because the choices are made on
        /// its children.
        /// </summary>
        internal virtual System.Windows.Forms.MenuItem mnuWdComPort {
            get { return _mnuWdComPort; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                if (_mnuWdComPort != null) {
                }
                _mnuWdComPort = value;
                if (_mnuWdComPort != null) {
                }
            }
        }
        /// <summary>
        /// First of three items, with wdLM1 and wdZTX, whose Click all go to wdAEM_Click. The
        /// handler tells them apart by its sender argument.
        /// </summary>
        internal virtual System.Windows.Forms.MenuItem wdAEM {
            get { return _wdAEM; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                if (_wdAEM != null)
                    _wdAEM.Click -= wdAEM_Click;
                _wdAEM = value;
                if (_wdAEM != null)
                    _wdAEM.Click += wdAEM_Click;
            }
        }
        /// <summary>
        /// Routed to wdAEM_Click, the same as wdAEM and wdZTX.
        /// </summary>
        internal virtual System.Windows.Forms.MenuItem wdLM1 {
            get { return _wdLM1; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                if (_wdLM1 != null)
                    _wdLM1.Click -= wdAEM_Click;
                _wdLM1 = value;
                if (_wdLM1 != null)
                    _wdLM1.Click += wdAEM_Click;
            }
        }
        /// <summary>
        /// Separator, stored with no events.
        /// </summary>
        internal virtual System.Windows.Forms.MenuItem mnuWdSeperator {
            get { return _mnuWdSeperator; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                if (_mnuWdSeperator != null) {
                }
                _mnuWdSeperator = value;
                if (_mnuWdSeperator != null) {
                }
            }
        }
        /// <summary>
        /// Third item sharing wdAEM_Click. Unhooking it when it is replaced leaves the other two
        /// items attached.
        /// </summary>
        internal virtual System.Windows.Forms.MenuItem wdZTX {
            get { return _wdZTX; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                if (_wdZTX != null)
                    _wdZTX.Click -= wdAEM_Click;
                _wdZTX = value;
                if (_wdZTX != null)
                    _wdZTX.Click += wdAEM_Click;
            }
        }
        /// <summary>
        /// Stored without a handler, unlike mnuRecordFTDI just below, so clicking it calls nothing
        /// through this property.
        /// </summary>
        internal virtual System.Windows.Forms.MenuItem mnuRecordCom1 {
            get { return _mnuRecordCom1; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                if (_mnuRecordCom1 != null) {
                }
                _mnuRecordCom1 = value;
                if (_mnuRecordCom1 != null) {
                }
            }
        }
        /// <summary>
        /// Click on the assigned item runs mnuRecordFTDI_Click.
        /// </summary>
        internal virtual System.Windows.Forms.MenuItem mnuRecordFTDI {
            get { return _mnuRecordFTDI; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                if (_mnuRecordFTDI != null)
                    _mnuRecordFTDI.Click -= mnuRecordFTDI_Click;
                _mnuRecordFTDI = value;
                if (_mnuRecordFTDI != null)
                    _mnuRecordFTDI.Click += mnuRecordFTDI_Click;
            }
        }
        /// <summary>
        /// Plain store with no handler.
        /// </summary>
        internal virtual System.Windows.Forms.MenuItem MenuItem1 {
            get { return _MenuItem1; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                if (_MenuItem1 != null) {
                }
                _MenuItem1 = value;
                if (_MenuItem1 != null) {
                }
            }
        }
        internal virtual System.Windows.Forms.MenuItem MenuItem2 {
            get { return _MenuItem2; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                if (_MenuItem2 != null) {
                }
                _MenuItem2 = value;
                if (_MenuItem2 != null) {
                }
            }
        }
        internal virtual System.Windows.Forms.MenuItem MenuItem3 {
            get { return _MenuItem3; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                if (_MenuItem3 != null) {
                }
                _MenuItem3 = value;
                if (_MenuItem3 != null) {
                }
            }
        }
        internal virtual System.Windows.Forms.MenuItem MenuItem4 {
            get { return _MenuItem4; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                if (_MenuItem4 != null) {
                }
                _MenuItem4 = value;
                if (_MenuItem4 != null) {
                }
            }
        }
        /// <summary>
        /// A menu entry stored without events. Any items under it are wired through their own
        /// properties.
        /// </summary>
        internal virtual System.Windows.Forms.MenuItem mnuHotKey {
            get { return _mnuHotKey; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                if (_mnuHotKey != null) {
                }
                _mnuHotKey = value;
                if (_mnuHotKey != null) {
                }
            }
        }
        internal virtual System.Windows.Forms.MenuItem MenuItem5 {
            get { return _MenuItem5; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                if (_MenuItem5 != null) {
                }
                _MenuItem5 = value;
                if (_MenuItem5 != null) {
                }
            }
        }
        internal virtual System.Windows.Forms.MenuItem MenuItem8 {
            get { return _MenuItem8; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                if (_MenuItem8 != null) {
                }
                _MenuItem8 = value;
                if (_MenuItem8 != null) {
                }
            }
        }
        internal virtual System.Windows.Forms.MenuItem MenuItem9 {
            get { return _MenuItem9; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                if (_MenuItem9 != null) {
                }
                _MenuItem9 = value;
                if (_MenuItem9 != null) {
                }
            }
        }
        internal virtual System.Windows.Forms.MenuItem MenuItem11 {
            get { return _MenuItem11; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                if (_MenuItem11 != null) {
                }
                _MenuItem11 = value;
                if (_MenuItem11 != null) {
                }
            }
        }
        /// <summary>
        /// Wired to mnuStartStopDataLoggerHotKey_Click, which is a separate method from
        /// cmdStartStopDataLogger_Click used by the start and stop items.
        /// </summary>
        internal virtual System.Windows.Forms.MenuItem mnuStartStopDataLoggerHotKey {
            get { return _mnuStartStopDataLoggerHotKey; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                if (_mnuStartStopDataLoggerHotKey != null)
                    _mnuStartStopDataLoggerHotKey.Click -= mnuStartStopDataLoggerHotKey_Click;
                _mnuStartStopDataLoggerHotKey = value;
                if (_mnuStartStopDataLoggerHotKey != null)
                    _mnuStartStopDataLoggerHotKey.Click += mnuStartStopDataLoggerHotKey_Click;
            }
        }
        /// <summary>
        /// Plain store. Clicking this item calls no method through this property.
        /// </summary>
        internal virtual System.Windows.Forms.MenuItem mnuShowHideEvteTo {
            get { return _mnuShowHideEvteTo; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                if (_mnuShowHideEvteTo != null) {
                }
                _mnuShowHideEvteTo = value;
                if (_mnuShowHideEvteTo != null) {
                }
            }
        }
        /// <summary>
        /// No handler is attached, the same as mnuShowHideEvteTo above.
        /// </summary>
        internal virtual System.Windows.Forms.MenuItem mnuShowHideGauges {
            // As with every property here, the getter returns the field without taking the lock
            // the setter holds.
            get { return _mnuShowHideGauges; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                if (_mnuShowHideGauges != null) {
                }
                _mnuShowHideGauges = value;
                // The value is stored as given, and null clears it.
                if (_mnuShowHideGauges != null) {
                }
            }
        }

        #endregion
    }
}
