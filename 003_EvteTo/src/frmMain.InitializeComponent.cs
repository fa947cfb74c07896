/*
 * Builds the main window by creating its controls and menus, setting their positions, defaults and
 * tooltips, then attaching them to the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Microsoft.VisualBasic;
using System.Diagnostics;

using System.Runtime.Serialization.Formatters.Soap;
using System.Threading;

namespace EvteTo
{
	public partial class frmMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// Layout is suspended before controls are configured and resumed at the end, so the form
		/// lays itself out only once.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough()]private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmMain));
			this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.cmdStartStopDataLogger = new System.Windows.Forms.Button();
			this.txtTimeout = new System.Windows.Forms.TextBox();
			this.txtBaudrate = new System.Windows.Forms.TextBox();
			this.Label1 = new System.Windows.Forms.Label();
			this.Label4 = new System.Windows.Forms.Label();
			this.optCom1 = new System.Windows.Forms.RadioButton();
			this.optCom2 = new System.Windows.Forms.RadioButton();
			this.GroupBox1 = new System.Windows.Forms.GroupBox();
			this.optFTDI = new System.Windows.Forms.RadioButton();
			this.lbHex = new System.Windows.Forms.ListBox();
			this.lblReceivedData = new System.Windows.Forms.Label();
			this.txtLog = new System.Windows.Forms.TextBox();
			this.lblEventLog = new System.Windows.Forms.Label();
			this.MainMenu1 = new System.Windows.Forms.MainMenu();
			this.mnuFile = new System.Windows.Forms.MenuItem();
			this.mnuStartDataLogger = new System.Windows.Forms.MenuItem();
			this.mnuStopDataLogger = new System.Windows.Forms.MenuItem();
			this.mnuFileSeperator = new System.Windows.Forms.MenuItem();
			this.mnuExit = new System.Windows.Forms.MenuItem();
			this.mnuWidgets = new System.Windows.Forms.MenuItem();
			this.cmdAddGauge = new System.Windows.Forms.MenuItem();
			this.mnuLoadLayout = new System.Windows.Forms.MenuItem();
			this.mnuSaveLayout = new System.Windows.Forms.MenuItem();
			this.mnuSaveLayoutAs = new System.Windows.Forms.MenuItem();
			this.mnuGraphs = new System.Windows.Forms.MenuItem();
			this.cmdRealTimeGraph = new System.Windows.Forms.MenuItem();
			this.mnuLogging = new System.Windows.Forms.MenuItem();
			this.cmdPlaybackLog = new System.Windows.Forms.MenuItem();
			this.mnuLoggingSeperator1 = new System.Windows.Forms.MenuItem();
			this.chkLoggerFast = new System.Windows.Forms.MenuItem();
			this.cmdLogToFile = new System.Windows.Forms.MenuItem();
			this.cmdLogDataToScreen = new System.Windows.Forms.MenuItem();
			this.cmdLogInfoToFile = new System.Windows.Forms.MenuItem();
			this.mnuLoggingSeperator2 = new System.Windows.Forms.MenuItem();
			this.cmdViewLogFiles = new System.Windows.Forms.MenuItem();
			this.mnuLoggingSeperator3 = new System.Windows.Forms.MenuItem();
			this.mnuLoggingColor = new System.Windows.Forms.MenuItem();
			this.MenuItem10 = new System.Windows.Forms.MenuItem();
			this.mnuMetric = new System.Windows.Forms.MenuItem();
			this.mnuImperial = new System.Windows.Forms.MenuItem();
			this.mnuWideBand = new System.Windows.Forms.MenuItem();
			this.mnuWdComPort = new System.Windows.Forms.MenuItem();
			this.wdCom1 = new System.Windows.Forms.MenuItem();
			this.wdCom2 = new System.Windows.Forms.MenuItem();
			this.wdCom3 = new System.Windows.Forms.MenuItem();
			this.wdCom4 = new System.Windows.Forms.MenuItem();
			this.wdCom5 = new System.Windows.Forms.MenuItem();
			this.wdCom6 = new System.Windows.Forms.MenuItem();
			this.wdCom7 = new System.Windows.Forms.MenuItem();
			this.wdCom8 = new System.Windows.Forms.MenuItem();
			this.wdCom9 = new System.Windows.Forms.MenuItem();
			this.mnuWdSeperator = new System.Windows.Forms.MenuItem();
			this.wdLM1 = new System.Windows.Forms.MenuItem();
			this.wdLC1 = new System.Windows.Forms.MenuItem();
			this.wdAEM = new System.Windows.Forms.MenuItem();
			this.wdZTX = new System.Windows.Forms.MenuItem();
			this.MenuItem6 = new System.Windows.Forms.MenuItem();
			this.wdLog = new System.Windows.Forms.MenuItem();
			this.mnuTools = new System.Windows.Forms.MenuItem();
			this.cmdOptions = new System.Windows.Forms.MenuItem();
			this.mnuRecordCom1 = new System.Windows.Forms.MenuItem();
			this.MenuItem1 = new System.Windows.Forms.MenuItem();
			this.MenuItem2 = new System.Windows.Forms.MenuItem();
			this.MenuItem3 = new System.Windows.Forms.MenuItem();
			this.MenuItem4 = new System.Windows.Forms.MenuItem();
			this.mnuRecordFTDI = new System.Windows.Forms.MenuItem();
			this.MenuItem5 = new System.Windows.Forms.MenuItem();
			this.mnuHotKey = new System.Windows.Forms.MenuItem();
			this.mnuStartStopDataLoggerHotKey = new System.Windows.Forms.MenuItem();
			this.MenuItem11 = new System.Windows.Forms.MenuItem();
			this.MenuItem9 = new System.Windows.Forms.MenuItem();
			this.MenuItem8 = new System.Windows.Forms.MenuItem();
			this.mnuWindow = new System.Windows.Forms.MenuItem();
			this.mnuShowHideEvteTo = new System.Windows.Forms.MenuItem();
			this.mnuShowHideGauges = new System.Windows.Forms.MenuItem();
			this.mnuShowHideGraphs = new System.Windows.Forms.MenuItem();
			this.mnuHelp = new System.Windows.Forms.MenuItem();
			this.cmdRegister = new System.Windows.Forms.MenuItem();
			this.MenuItem15 = new System.Windows.Forms.MenuItem();
			this.cmdAbout = new System.Windows.Forms.MenuItem();
			this.cmdRefreshDTC = new System.Windows.Forms.Button();
			this.cmdClearDTC = new System.Windows.Forms.Button();
			this.Label2 = new System.Windows.Forms.Label();
			this.ListView1 = new ListViewWithBackground();
			this.Label3 = new System.Windows.Forms.Label();
			this.Label5 = new System.Windows.Forms.Label();
			this.cboECU = new System.Windows.Forms.ComboBox();
			this.txtRequest = new System.Windows.Forms.TextBox();
			this.txtResponse = new System.Windows.Forms.TextBox();
			this.Label7 = new System.Windows.Forms.Label();
			this.Label8 = new System.Windows.Forms.Label();
			this.chkCont = new System.Windows.Forms.CheckBox();
			this.txtTroubleCodes = new System.Windows.Forms.TextBox();
			this.PictureBox1 = new System.Windows.Forms.PictureBox();
			this.picListViewBG = new System.Windows.Forms.PictureBox();
			this.txtLogNote = new System.Windows.Forms.TextBox();
			this.cmdLogNoteToFile = new System.Windows.Forms.Button();
			this.cmdStartPlayBack = new System.Windows.Forms.Button();
			this.GroupBox1.SuspendLayout();
			this.SuspendLayout();
			//
			//cmdStartStopDataLogger
			//
			this.cmdStartStopDataLogger.Location = new System.Drawing.Point(208, 16);
			this.cmdStartStopDataLogger.Name = "cmdStartStopDataLogger";
			this.cmdStartStopDataLogger.Size = new System.Drawing.Size(113, 31);
			this.cmdStartStopDataLogger.TabIndex = 7;
			this.cmdStartStopDataLogger.Text = "&Start DataLogger";
			this.ToolTip1.SetToolTip(this.cmdStartStopDataLogger, "Start EvteTo DataLogger");
			//
			//txtTimeout
			//
			this.txtTimeout.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTimeout.Location = new System.Drawing.Point(146, 20);
			this.txtTimeout.Name = "txtTimeout";
			this.txtTimeout.Size = new System.Drawing.Size(44, 21);
			this.txtTimeout.TabIndex = 3;
			this.txtTimeout.Text = "500";
			this.ToolTip1.SetToolTip(this.txtTimeout, "COM Port timeout in ms");
			//
			//txtBaudrate
			//
			this.txtBaudrate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtBaudrate.Location = new System.Drawing.Point(146, 46);
			this.txtBaudrate.Name = "txtBaudrate";
			this.txtBaudrate.Size = new System.Drawing.Size(44, 21);
			this.txtBaudrate.TabIndex = 5;
			this.txtBaudrate.Text = "15625";
			this.ToolTip1.SetToolTip(this.txtBaudrate, "COM Port Baudrate");
			//
			//Label1
			//
			this.Label1.Location = new System.Drawing.Point(80, 24);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(82, 14);
			this.Label1.TabIndex = 2;
			this.Label1.Text = "Timeout (ms)";
			//
			//Label4
			//
			this.Label4.Location = new System.Drawing.Point(92, 50);
			this.Label4.Name = "Label4";
			this.Label4.Size = new System.Drawing.Size(58, 14);
			this.Label4.TabIndex = 4;
			this.Label4.Text = "BaudRate";
			//
			//optCom1
			//
			this.optCom1.Location = new System.Drawing.Point(10, 18);
			this.optCom1.Name = "optCom1";
			this.optCom1.Size = new System.Drawing.Size(64, 26);
			this.optCom1.TabIndex = 0;
			this.optCom1.Text = "COM &1";
			//
			//optCom2
			//
			this.optCom2.Location = new System.Drawing.Point(10, 42);
			this.optCom2.Name = "optCom2";
			this.optCom2.Size = new System.Drawing.Size(66, 26);
			this.optCom2.TabIndex = 1;
			this.optCom2.Text = "COM &2";
			//
			//GroupBox1
			//
			this.GroupBox1.Controls.Add(this.optFTDI);
			this.GroupBox1.Controls.Add(this.txtTimeout);
			this.GroupBox1.Controls.Add(this.txtBaudrate);
			this.GroupBox1.Controls.Add(this.Label1);
			this.GroupBox1.Controls.Add(this.optCom2);
			this.GroupBox1.Controls.Add(this.optCom1);
			this.GroupBox1.Controls.Add(this.Label4);
			this.GroupBox1.Location = new System.Drawing.Point(6, 9);
			this.GroupBox1.Name = "GroupBox1";
			this.GroupBox1.Size = new System.Drawing.Size(198, 99);
			this.GroupBox1.TabIndex = 0;
			this.GroupBox1.TabStop = false;
			this.GroupBox1.Text = "Device Setup";
			//
			//optFTDI
			//
			this.optFTDI.Checked = true;
			this.optFTDI.Location = new System.Drawing.Point(10, 66);
			this.optFTDI.Name = "optFTDI";
			this.optFTDI.Size = new System.Drawing.Size(99, 26);
			this.optFTDI.TabIndex = 42;
			this.optFTDI.TabStop = true;
			this.optFTDI.Text = "FTDI FT232";
			//
			//lbHex
			//
			this.lbHex.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.lbHex.Location = new System.Drawing.Point(497, 138);
			this.lbHex.Name = "lbHex";
			this.lbHex.Size = new System.Drawing.Size(235, 82);
			this.lbHex.TabIndex = 16;
			//
			//lblReceivedData
			//
			this.lblReceivedData.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.lblReceivedData.Location = new System.Drawing.Point(497, 122);
			this.lblReceivedData.Name = "lblReceivedData";
			this.lblReceivedData.Size = new System.Drawing.Size(235, 14);
			this.lblReceivedData.TabIndex = 17;
			this.lblReceivedData.Text = "Received Data:";
			//
			//txtLog
			//
			this.txtLog.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.txtLog.Location = new System.Drawing.Point(497, 246);
			this.txtLog.Multiline = true;
			this.txtLog.Name = "txtLog";
			this.txtLog.Size = new System.Drawing.Size(235, 94);
			this.txtLog.TabIndex = 34;
			this.txtLog.Text = "";
			//
			//lblEventLog
			//
			this.lblEventLog.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.lblEventLog.Location = new System.Drawing.Point(497, 231);
			this.lblEventLog.Name = "lblEventLog";
			this.lblEventLog.Size = new System.Drawing.Size(114, 14);
			this.lblEventLog.TabIndex = 35;
			this.lblEventLog.Text = "Event Log:";
			//
			//MainMenu1
			//
			this.MainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.mnuFile,
				this.mnuWidgets,
				this.mnuGraphs,
				this.mnuLogging,
				this.mnuWideBand,
				this.mnuTools,
				this.MenuItem5,
				this.mnuWindow,
				this.mnuHelp
			});
			//
			//mnuFile
			//
			this.mnuFile.Index = 0;
			this.mnuFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.mnuStartDataLogger,
				this.mnuStopDataLogger,
				this.mnuFileSeperator,
				this.mnuExit
			});
			this.mnuFile.Text = "&File";
			//
			//mnuStartDataLogger
			//
			this.mnuStartDataLogger.Index = 0;
			this.mnuStartDataLogger.Text = "&Start DataLogger (CTRL-SPACE)";
			//
			//mnuStopDataLogger
			//
			this.mnuStopDataLogger.Index = 1;
			this.mnuStopDataLogger.Text = "&Stop DataLogger (CTRL-SPACE)";
			//
			//mnuFileSeperator
			//
			this.mnuFileSeperator.Index = 2;
			this.mnuFileSeperator.Text = "-";
			//
			//mnuExit
			//
			this.mnuExit.Index = 3;
			this.mnuExit.Text = "E&xit";
			//
			//mnuWidgets
			//
			this.mnuWidgets.Index = 1;
			this.mnuWidgets.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.cmdAddGauge,
				this.mnuLoadLayout,
				this.mnuSaveLayout,
				this.mnuSaveLayoutAs
			});
			this.mnuWidgets.Text = "&Gauges";
			//
			//cmdAddGauge
			//
			this.cmdAddGauge.Index = 0;
			this.cmdAddGauge.Text = "&Add / Edit Gauges";
			//
			//mnuLoadLayout
			//
			this.mnuLoadLayout.Index = 1;
			this.mnuLoadLayout.Text = "&Load Gauge Layout";
			//
			//mnuSaveLayout
			//
			this.mnuSaveLayout.Index = 2;
			this.mnuSaveLayout.Text = "&Save Gauge Layout";
			//
			//mnuSaveLayoutAs
			//
			this.mnuSaveLayoutAs.Index = 3;
			this.mnuSaveLayoutAs.Text = "Save Gauge Layout &As...";
			//
			//mnuGraphs
			//
			this.mnuGraphs.Index = 2;
			this.mnuGraphs.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {this.cmdRealTimeGraph});
			this.mnuGraphs.Text = "&Graphs";
			//
			//cmdRealTimeGraph
			//
			this.cmdRealTimeGraph.Index = 0;
			this.cmdRealTimeGraph.Text = "&Display RealTime Graph";
			//
			//mnuLogging
			//
			this.mnuLogging.Index = 3;
			this.mnuLogging.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.cmdPlaybackLog,
				this.mnuLoggingSeperator1,
				this.chkLoggerFast,
				this.cmdLogToFile,
				this.cmdLogDataToScreen,
				this.cmdLogInfoToFile,
				this.mnuLoggingSeperator2,
				this.cmdViewLogFiles,
				this.mnuLoggingSeperator3,
				this.mnuLoggingColor,
				this.MenuItem10,
				this.mnuMetric,
				this.mnuImperial
			});
			this.mnuLogging.Text = "&Logging";
			//
			//cmdPlaybackLog
			//
			this.cmdPlaybackLog.Index = 0;
			this.cmdPlaybackLog.Text = "&Playback Saved Log File...";
			//
			//mnuLoggingSeperator1
			//
			this.mnuLoggingSeperator1.Index = 1;
			this.mnuLoggingSeperator1.Text = "-";
			//
			//chkLoggerFast
			//
			this.chkLoggerFast.Checked = true;
			this.chkLoggerFast.Index = 2;
			this.chkLoggerFast.Text = "Logger &SuperSpeed";
			//
			//cmdLogToFile
			//
			this.cmdLogToFile.Checked = true;
			this.cmdLogToFile.Index = 3;
			this.cmdLogToFile.Text = "Log Data To &File";
			//
			//cmdLogDataToScreen
			//
			this.cmdLogDataToScreen.Checked = true;
			this.cmdLogDataToScreen.Index = 4;
			this.cmdLogDataToScreen.Text = "Log Data To &Screen";
			//
			//cmdLogInfoToFile
			//
			this.cmdLogInfoToFile.Checked = true;
			this.cmdLogInfoToFile.Index = 5;
			this.cmdLogInfoToFile.Text = "Log &Events To File";
			this.cmdLogInfoToFile.Visible = false;
			//
			//mnuLoggingSeperator2
			//
			this.mnuLoggingSeperator2.Index = 6;
			this.mnuLoggingSeperator2.Text = "-";
			//
			//cmdViewLogFiles
			//
			this.cmdViewLogFiles.Index = 7;
			this.cmdViewLogFiles.Text = "&View Log Files";
			//
			//mnuLoggingSeperator3
			//
			this.mnuLoggingSeperator3.Index = 8;
			this.mnuLoggingSeperator3.Text = "-";
			//
			//mnuLoggingColor
			//
			this.mnuLoggingColor.Index = 9;
			this.mnuLoggingColor.Text = "&Enable Logging Status Color";
			//
			//MenuItem10
			//
			this.MenuItem10.Index = 10;
			this.MenuItem10.Text = "-";
			//
			//mnuMetric
			//
			this.mnuMetric.Index = 11;
			this.mnuMetric.Text = "Metric Units (KPH / Celsius)";
			//
			//mnuImperial
			//
			this.mnuImperial.Checked = true;
			this.mnuImperial.Index = 12;
			this.mnuImperial.Text = "Imperial Units (MPH / Fahrenheit)";
			//
			//mnuWideBand
			//
			this.mnuWideBand.Index = 4;
			this.mnuWideBand.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.mnuWdComPort,
				this.mnuWdSeperator,
				this.wdLM1,
				this.wdLC1,
				this.wdAEM,
				this.wdZTX,
				this.MenuItem6,
				this.wdLog
			});
			this.mnuWideBand.Text = "&WideBand";
			//
			//mnuWdComPort
			//
			this.mnuWdComPort.Index = 0;
			this.mnuWdComPort.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.wdCom1,
				this.wdCom2,
				this.wdCom3,
				this.wdCom4,
				this.wdCom5,
				this.wdCom6,
				this.wdCom7,
				this.wdCom8,
				this.wdCom9
			});
			this.mnuWdComPort.Text = "ComPort";
			//
			//wdCom1
			//
			this.wdCom1.Checked = true;
			this.wdCom1.Index = 0;
			this.wdCom1.RadioCheck = true;
			this.wdCom1.Text = "ComPort 1";
			//
			//wdCom2
			//
			this.wdCom2.Index = 1;
			this.wdCom2.RadioCheck = true;
			this.wdCom2.Text = "ComPort 2";
			//
			//wdCom3
			//
			this.wdCom3.Index = 2;
			this.wdCom3.RadioCheck = true;
			this.wdCom3.Text = "ComPort 3";
			//
			//wdCom4
			//
			this.wdCom4.Index = 3;
			this.wdCom4.RadioCheck = true;
			this.wdCom4.Text = "ComPort 4";
			//
			//wdCom5
			//
			this.wdCom5.Index = 4;
			this.wdCom5.RadioCheck = true;
			this.wdCom5.Text = "ComPort 5";
			//
			//wdCom6
			//
			this.wdCom6.Index = 5;
			this.wdCom6.RadioCheck = true;
			this.wdCom6.Text = "ComPort 6";
			//
			//wdCom7
			//
			this.wdCom7.Index = 6;
			this.wdCom7.RadioCheck = true;
			this.wdCom7.Text = "ComPort 7";
			//
			//wdCom8
			//
			this.wdCom8.Index = 7;
			this.wdCom8.RadioCheck = true;
			this.wdCom8.Text = "ComPort 8";
			//
			//wdCom9
			//
			this.wdCom9.Index = 8;
			this.wdCom9.RadioCheck = true;
			this.wdCom9.Text = "ComPort 9";
			//
			//mnuWdSeperator
			//
			this.mnuWdSeperator.Index = 1;
			this.mnuWdSeperator.Text = "-";
			//
			//wdLM1
			//
			this.wdLM1.Checked = true;
			this.wdLM1.Index = 2;
			this.wdLM1.RadioCheck = true;
			this.wdLM1.Text = "Innovate LM1";
			//
			//wdLC1
			//
			this.wdLC1.Index = 3;
			this.wdLC1.Text = "Innovate LC1";
			//
			//wdAEM
			//
			this.wdAEM.Index = 4;
			this.wdAEM.Text = "AEM UEGO";
			this.wdAEM.RadioCheck = true;
			//
			//wdZTX
			//
			this.wdZTX.Index = 5;
			this.wdZTX.Text = "Zeitronix";
			this.wdZTX.RadioCheck = true;
			//
			//MenuItem6
			//
			this.MenuItem6.Index = 6;
			this.MenuItem6.Text = "-";
			//
			//wdLog
			//
			this.wdLog.Index = 7;
			this.wdLog.Text = "Log to wideband.csv File";
			//
			//mnuTools
			//
			this.mnuTools.Index = 5;
			this.mnuTools.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.cmdOptions,
				this.mnuRecordCom1,
				this.mnuRecordFTDI
			});
			this.mnuTools.Text = "&Tools";
			//
			//cmdOptions
			//
			this.cmdOptions.Enabled = false;
			this.cmdOptions.Index = 0;
			this.cmdOptions.Text = "&Options";
			//
			//mnuRecordCom1
			//
			this.mnuRecordCom1.Index = 1;
			this.mnuRecordCom1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.MenuItem1,
				this.MenuItem2,
				this.MenuItem3,
				this.MenuItem4
			});
			this.mnuRecordCom1.Text = "Record COM Port";
			//
			//MenuItem1
			//
			this.MenuItem1.Index = 0;
			this.MenuItem1.Text = "Record COM1";
			//
			//MenuItem2
			//
			this.MenuItem2.Index = 1;
			this.MenuItem2.Text = "Record COM2";
			//
			//MenuItem3
			//
			this.MenuItem3.Index = 2;
			this.MenuItem3.Text = "Record COM3";
			//
			//MenuItem4
			//
			this.MenuItem4.Index = 3;
			this.MenuItem4.Text = "Record COM4";
			//
			//mnuRecordFTDI
			//
			this.mnuRecordFTDI.Index = 2;
			this.mnuRecordFTDI.Text = "Record FTDI";
			//
			//MenuItem5
			//
			this.MenuItem5.Index = 6;
			this.MenuItem5.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.mnuHotKey,
				this.mnuStartStopDataLoggerHotKey,
				this.MenuItem11,
				this.MenuItem9,
				this.MenuItem8
			});
			this.MenuItem5.Text = "&Hot Keys";
			//
			//mnuHotKey
			//
			this.mnuHotKey.Index = 0;
			this.mnuHotKey.Text = "Register HotKey";
			this.mnuHotKey.Visible = false;
			//
			//mnuStartStopDataLoggerHotKey
			//
			this.mnuStartStopDataLoggerHotKey.Index = 1;
			this.mnuStartStopDataLoggerHotKey.Text = "&Start/Stop DataLogger HotKey (CTRL-SPACE)";
			//
			//MenuItem11
			//
			this.MenuItem11.Index = 2;
			this.MenuItem11.Text = "Set Show/Hide &EvteTo HotKey (CTRL-SHIFT-F1)";
			this.MenuItem11.Visible = false;
			//
			//MenuItem9
			//
			this.MenuItem9.Index = 3;
			this.MenuItem9.Text = "Set Show/Hide &Gauges HotKey (CTRL-SHIFT-F1)";
			this.MenuItem9.Visible = false;
			//
			//MenuItem8
			//
			this.MenuItem8.Index = 4;
			this.MenuItem8.Text = "Set Show/Hide &Charts HotKey (CTRL-SHIFT-F1)";
			this.MenuItem8.Visible = false;
			//
			//mnuWindow
			//
			this.mnuWindow.Index = 7;
			this.mnuWindow.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.mnuShowHideEvteTo,
				this.mnuShowHideGauges,
				this.mnuShowHideGraphs
			});
			this.mnuWindow.Text = "&Window";
			//
			//mnuShowHideEvteTo
			//
			this.mnuShowHideEvteTo.Index = 0;
			this.mnuShowHideEvteTo.Text = "Minimize/Restore &EvteTo (CTRL-SHIFT-F1)";
			//
			//mnuShowHideGauges
			//
			this.mnuShowHideGauges.Index = 1;
			this.mnuShowHideGauges.Text = "Show/Hide &Gauges (CTRL-SHIFT-F2)";
			//
			//mnuShowHideGraphs
			//
			this.mnuShowHideGraphs.Index = 2;
			this.mnuShowHideGraphs.Text = "Show/Hide &Graphs (CTRL-SHIFT-F3)";
			//
			//mnuHelp
			//
			this.mnuHelp.Index = 8;
			this.mnuHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.cmdRegister,
				this.MenuItem15,
				this.cmdAbout
			});
			this.mnuHelp.Text = "&Help";
			//
			//cmdRegister
			//
			this.cmdRegister.Index = 0;
			this.cmdRegister.Text = "Register";
			//
			//MenuItem15
			//
			this.MenuItem15.Index = 1;
			this.MenuItem15.Text = "-";
			//
			//cmdAbout
			//
			this.cmdAbout.Index = 2;
			this.cmdAbout.Text = "&About";
			//
			//cmdRefreshDTC
			//
			this.cmdRefreshDTC.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.cmdRefreshDTC.Location = new System.Drawing.Point(499, 479);
			this.cmdRefreshDTC.Name = "cmdRefreshDTC";
			this.cmdRefreshDTC.Size = new System.Drawing.Size(114, 23);
			this.cmdRefreshDTC.TabIndex = 45;
			this.cmdRefreshDTC.Text = "Check DTCs Present";
			//
			//cmdClearDTC
			//
			this.cmdClearDTC.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.cmdClearDTC.Location = new System.Drawing.Point(619, 479);
			this.cmdClearDTC.Name = "cmdClearDTC";
			this.cmdClearDTC.Size = new System.Drawing.Size(114, 23);
			this.cmdClearDTC.TabIndex = 46;
			this.cmdClearDTC.Text = "Clear DTCs";
			//
			//Label2
			//
			this.Label2.Location = new System.Drawing.Point(11, 118);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(167, 15);
			this.Label2.TabIndex = 47;
			this.Label2.Text = "Items to Data Log:";
			//
			//ListView1
			//
			this.ListView1.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.ListView1.AutoArrange = false;
			this.ListView1.CheckBoxes = true;
			this.ListView1.GridLines = true;
			this.ListView1.Location = new System.Drawing.Point(9, 137);
			this.ListView1.Name = "ListView1";
			this.ListView1.Size = new System.Drawing.Size(474, 308);
			this.ListView1.TabIndex = 48;
			//
			//Label3
			//
			this.Label3.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.Label3.Location = new System.Drawing.Point(497, 347);
			this.Label3.Name = "Label3";
			this.Label3.Size = new System.Drawing.Size(241, 14);
			this.Label3.TabIndex = 49;
			this.Label3.Text = "Evo4 Stored Diagnostic Trouble Codes (DTCs):";
			//
			//Label5
			//
			this.Label5.Location = new System.Drawing.Point(208, 92);
			this.Label5.Name = "Label5";
			this.Label5.Size = new System.Drawing.Size(86, 14);
			this.Label5.TabIndex = 50;
			this.Label5.Text = "Select ECU: ";
			//
			//cboECU
			//
			this.cboECU.Items.AddRange(new object[] {
				"EFI",
				"AYC",
				"ABS"
			});
			this.cboECU.Location = new System.Drawing.Point(208, 109);
			this.cboECU.Name = "cboECU";
			this.cboECU.Size = new System.Drawing.Size(106, 21);
			this.cboECU.TabIndex = 51;
			//
			//txtRequest
			//
			this.txtRequest.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.txtRequest.Location = new System.Drawing.Point(101, 479);
			this.txtRequest.Name = "txtRequest";
			this.txtRequest.Size = new System.Drawing.Size(24, 21);
			this.txtRequest.TabIndex = 52;
			this.txtRequest.Text = "17";
			//
			//txtResponse
			//
			this.txtResponse.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.txtResponse.Location = new System.Drawing.Point(195, 479);
			this.txtResponse.Name = "txtResponse";
			this.txtResponse.Size = new System.Drawing.Size(37, 21);
			this.txtResponse.TabIndex = 53;
			this.txtResponse.Text = "";
			//
			//Label7
			//
			this.Label7.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.Label7.Location = new System.Drawing.Point(138, 481);
			this.Label7.Name = "Label7";
			this.Label7.Size = new System.Drawing.Size(59, 19);
			this.Label7.TabIndex = 54;
			this.Label7.Text = "Response:";
			//
			//Label8
			//
			this.Label8.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.Label8.Location = new System.Drawing.Point(14, 482);
			this.Label8.Name = "Label8";
			this.Label8.Size = new System.Drawing.Size(100, 18);
			this.Label8.TabIndex = 55;
			this.Label8.Text = "Custom Request:";
			//
			//chkCont
			//
			this.chkCont.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.chkCont.Location = new System.Drawing.Point(235, 483);
			this.chkCont.Name = "chkCont";
			this.chkCont.Size = new System.Drawing.Size(139, 18);
			this.chkCont.TabIndex = 56;
			this.chkCont.Text = "Repeat custom request";
			//
			//txtTroubleCodes
			//
			this.txtTroubleCodes.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.txtTroubleCodes.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtTroubleCodes.Location = new System.Drawing.Point(497, 365);
			this.txtTroubleCodes.Multiline = true;
			this.txtTroubleCodes.Name = "txtTroubleCodes";
			this.txtTroubleCodes.Size = new System.Drawing.Size(235, 109);
			this.txtTroubleCodes.TabIndex = 44;
			this.txtTroubleCodes.Text = "";
			//
			//PictureBox1
			//
			this.PictureBox1.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.PictureBox1.Image = (System.Drawing.Image)resources.GetObject("PictureBox1.Image");
			this.PictureBox1.Location = new System.Drawing.Point(326, 15);
			this.PictureBox1.Name = "PictureBox1";
			this.PictureBox1.Size = new System.Drawing.Size(399, 94);
			this.PictureBox1.TabIndex = 57;
			this.PictureBox1.TabStop = false;
			//
			//picListViewBG
			//
			this.picListViewBG.Image = (System.Drawing.Image)resources.GetObject("picListViewBG.Image");
			this.picListViewBG.Location = new System.Drawing.Point(325, 116);
			this.picListViewBG.Name = "picListViewBG";
			this.picListViewBG.Size = new System.Drawing.Size(21, 15);
			this.picListViewBG.TabIndex = 59;
			this.picListViewBG.TabStop = false;
			this.picListViewBG.Visible = false;
			//
			//txtLogNote
			//
			this.txtLogNote.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.txtLogNote.Location = new System.Drawing.Point(9, 452);
			this.txtLogNote.Name = "txtLogNote";
			this.txtLogNote.Size = new System.Drawing.Size(401, 21);
			this.txtLogNote.TabIndex = 60;
			this.txtLogNote.Text = "";
			//
			//cmdLogNoteToFile
			//
			this.cmdLogNoteToFile.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.cmdLogNoteToFile.Location = new System.Drawing.Point(417, 452);
			this.cmdLogNoteToFile.Name = "cmdLogNoteToFile";
			this.cmdLogNoteToFile.Size = new System.Drawing.Size(67, 22);
			this.cmdLogNoteToFile.TabIndex = 61;
			this.cmdLogNoteToFile.Text = "Log Note";
			//
			//cmdStartPlayBack
			//
			this.cmdStartPlayBack.Location = new System.Drawing.Point(208, 54);
			this.cmdStartPlayBack.Name = "cmdStartPlayBack";
			this.cmdStartPlayBack.Size = new System.Drawing.Size(113, 29);
			this.cmdStartPlayBack.TabIndex = 62;
			this.cmdStartPlayBack.Text = "Start &Playback";

			//
			//frmMain
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(740, 505);
			this.Controls.Add(this.cmdStartPlayBack);
			this.Controls.Add(this.cmdStartStopDataLogger);
			this.Controls.Add(this.cmdLogNoteToFile);
			this.Controls.Add(this.txtLogNote);
			this.Controls.Add(this.txtResponse);
			this.Controls.Add(this.txtRequest);
			this.Controls.Add(this.txtTroubleCodes);
			this.Controls.Add(this.txtLog);
			this.Controls.Add(this.PictureBox1);
			this.Controls.Add(this.Label7);
			this.Controls.Add(this.chkCont);
			this.Controls.Add(this.Label8);
			this.Controls.Add(this.cboECU);
			this.Controls.Add(this.Label5);
			this.Controls.Add(this.Label3);
			this.Controls.Add(this.ListView1);
			this.Controls.Add(this.Label2);
			this.Controls.Add(this.cmdClearDTC);
			this.Controls.Add(this.cmdRefreshDTC);
			this.Controls.Add(this.lblEventLog);
			this.Controls.Add(this.lblReceivedData);
			this.Controls.Add(this.lbHex);
			this.Controls.Add(this.GroupBox1);
			this.Controls.Add(this.picListViewBG);
			this.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			this.MaximizeBox = false;
			this.Menu = this.MainMenu1;
			this.Name = "frmMain";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "EvteTo - Mitsubishi OBDII / MUT DataLogger - Version 0.97 (pre-release) - www.vendor.example/evteto";
			this.GroupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
