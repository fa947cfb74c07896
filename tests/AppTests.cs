/*
 * Drives EvteTo's main window through its own controls on a form built by App.NewMain, then checks
 * what the screen, the log files, the registry and the saved XML settings show. A logging run
 * starts with a Start click that returns only after a later Stop click, so the test's actions and
 * the Stop come from timers that tick while the logging loop runs. The shared AppFixture of the
 * App collection puts Data.xml in place first. NewMain deletes old logs before each form, and
 * deletes the saved settings unless told to keep them.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using EvteTo;
using Xunit;

namespace Tests
{
    // One test per job of EvteTo's main window, run through frmMain's own controls and the stand-ins.
    [Collection("App")]
    public class AppTests
    {
        [Fact]
        public void DataItemListFollowsTheEcuTheUnitsAndTheSavedChoices()
        {
            // The saved N for EFI_RPM is written before the form exists, and keepSettings stops
            // NewMain deleting the file, so the check pattern below must reflect that saved
            // choice.
            new XMLSettings(App.Path("SavedSettings", "EvteTo.xml")).SaveSetting("DataItems", "EFI_RPM", "N");
            frmMain f = App.NewMain(keepSettings: true);
            Assert.Equal(new[] { true, false, true, false }, f.ListView1.Items.Cast<System.Windows.Forms.ListViewItem>().Take(4).Select(i => i.Checked));

            // Metric shows the first item's formula and unit as x-40 and C; Imperial wraps the
            // same formula in a Fahrenheit step, so a raw 100 gives (100-40)*1.8+32 = 140.
            f.mnuMetric.PerformClick();
            Assert.Equal(new[] { "x-40", "C" }, new[] { f.ListView1.Items[0].SubItems[2].Text, f.ListView1.Items[0].SubItems[4].Text });
            f.mnuImperial.PerformClick();
            Assert.Equal("(x-40)*1.8+32", f.ListView1.Items[0].SubItems[2].Text);

            // Changing only the ECU choice reloads the list, and the second ECU holds only the
            // Steering and LateralG items.
            f.cboECU.SelectedIndex = 1;
            Assert.Equal(new[] { "Steering", "LateralG" }, f.ListView1.Items.Cast<System.Windows.Forms.ListViewItem>().Select(i => (string)i.Tag));
        }

        [Fact]
        public void StartStopDataLoggerShowsAndLogsTheReadingsThenClosesTheDevice()
        {
            frmMain f = App.NewMain();
            // With the logging colour option on, lbHex turns green while logging runs, so the
            // colour is sampled from inside the run, before the Stop click.
            f.mnuLoggingColor.Checked = true;
            Color during = Color.Empty;
            App.WhileLogging(f, () => during = f.lbHex.BackColor);

            Assert.Equal(Color.FromArgb(68, 204, 68), during);
            // App.Reading finds each row by its Tag and reads column 3, which holds the computed
            // value.
            Assert.Equal(new[] { "122", "3000", "503.2" }, new[] { App.Reading(f, "Coolant"), App.Reading(f, "RPM"), App.Reading(f, "Airflow") });
            Assert.Equal("0x40", f.txtResponse.Text);
            Assert.StartsWith("Received Data (", f.lblReceivedData.Text);
            string[] log = File.ReadAllLines(App.NewestLog());
            Assert.Equal("LogID,LogEntryDate,LogEntryTime,LogEntrySeconds,LogNotes,Coolant,RPM,TPS,Speed,Airflow,LoadCalc,WideBandAF,Custom", log[0]);
            // The first data row ends with the readings in column order and is empty where an item
            // gave none; TPS is the raw 64 scaled by 100/255, about 25.098.
            Assert.EndsWith(",,122,3000," + (100 * 64 / 255.0) + ",,503.2,,,17: 64", log[1]);
            int queued = 0;
            // A queue query on the kept handle that answers FT_INVALID_HANDLE shows the device was
            // closed when logging stopped.
            Assert.Equal(FTDI_FTD2XX.FT_INVALID_HANDLE, FTDI_FTD2XX.FT_GetQueueStatus(FTDI_FTD2XX.FT_Handle, ref queued));
            Assert.Equal("&Start DataLogger", f.cmdStartStopDataLogger.Text);
        }

        [Fact]
        public void ChoosingComPortOneRunsTheRs232Logger()
        {
            string device = Path.GetTempFileName();
            // EVTETO_COM1 points the COM1 choice at an ordinary temp file.
            Environment.SetEnvironmentVariable("EVTETO_COM1", device);
            frmMain f = App.NewMain();
            f.optCom1.Checked = true;
            f.optFTDI.Checked = false;
            // The Start click returns only once logging ends, so the Stop click comes from a timer
            // 300 ms later that ticks while the loop runs.
            System.Windows.Forms.Timer stop = new System.Windows.Forms.Timer { Interval = 300 };
            stop.Tick += (s, e) => { stop.Stop(); f.cmdStartStopDataLogger.PerformClick(); };
            stop.Start();
            f.cmdStartStopDataLogger.PerformClick();
            Assert.Contains("Info: DataLogging Ended", f.txtLog.Text);
        }

        [Fact]
        public void LogNoteWritesTheNoteIntoTheOpenLogFile()
        {
            frmMain f = App.NewMain();
            // The note is typed and sent on a logging pass after the first row exists, so the log
            // file is already open when the note is written.
            App.WhileLogging(f, () => { f.txtLogNote.Text = "boost check"; f.cmdLogNoteToFile.PerformClick(); });
            Assert.Contains(File.ReadAllLines(App.NewestLog()), line => line.EndsWith(",,boost check"));
            // Sending the note also empties the note box.
            Assert.Equal("", f.txtLogNote.Text);
        }

        [Fact]
        public void CheckDtcsListsTheReportedCodesAndClearDtcsSendsTheClearRequest()
        {
            frmMain f = App.NewMain();
            f.cmdRefreshDTC.PerformClick();
            // Skip(1) drops the heading line and empty lines are ignored, which leaves one
            // description per reported code.
            Assert.Equal(new[] { "Oxygen Sensor", "Intake temperature sensor", "Ignition circuit" }, f.txtTroubleCodes.Lines.Skip(1).Where(l => l != ""));
            f.cmdClearDTC.PerformClick();
            Assert.EndsWith("Diagnostic Trouble Codes Cleared.\r\n", f.txtTroubleCodes.Text);
            // Sending the clear request must add no Error entry to the form's log.
            Assert.DoesNotContain("Error", f.txtLog.Text);
        }

        [Fact]
        public void PlaybackReplaysTheSavedRowsAtTheirRecordedPace()
        {
            string log = Path.GetTempFileName();
            // The three rows are 0.3 s apart, so a replay at their pace needs about 0.6 s; the 550
            // ms lower bound leaves room for timer rounding.
            File.WriteAllLines(log, new[] {
                "LogID,LogEntryDate,LogEntryTime,LogEntrySeconds,LogNotes,Coolant,RPM,TPS,Speed,Airflow,LoadCalc,WideBandAF,Custom",
                "1,2026-01-01,12:00:00.00000,0,,100,2000,,,,,,", "2,2026-01-01,12:00:00.30000,0.3,,110,2500,,,,,,",
                "3,2026-01-01,12:00:00.60000,0.6,,120,3000,,,,,," });
            frmMain f = App.NewMain();
            f.cmdLogToFile.Checked = false; // as PlayBackDataLog sets the options behind its file dialog
            EvteTo.Globals.dsPlayback = DataLogger.ReadDataLogFile(log);
            // m_bPlayBackData switches LogDataItems to replaying Globals.dsPlayback.
            App.Set(f, "m_bPlayBackData", true);
            Stopwatch clock = Stopwatch.StartNew();
            // The replay call is expected to end with ArgumentOutOfRangeException, and the
            // readings left on screen are those of the last row, 120 and 3000.
            Assert.Throws<ArgumentOutOfRangeException>(() => f.LogDataItems(false));
            Assert.InRange(clock.ElapsedMilliseconds, 550, 3000);
            Assert.Equal(new[] { "120", "3000" }, new[] { App.Reading(f, "Coolant"), App.Reading(f, "RPM") });
        }

        [Fact]
        public void WidebandReadsTheChosenPortAndTheLogModeWritesItsRawBytes()
        {
            string device = Path.GetTempFileName();
            // The wideband sends once the port is open (opening clears what came before).
            Action send = () => { using (var port = new FileStream(device, FileMode.Append)) port.Write(new byte[] { 0x74, 0x81, 0x13, 0x03, 0x74, 0x81, 0x13, 0x03, 0x74 }, 0, 9); };
            // EVTETO_COM3 makes the COM3 choice open this temp file.
            Environment.SetEnvironmentVariable("EVTETO_COM3", device);
            frmMain f = App.NewMain();
            // Only WideBandAF stays checked, so the wideband is the only item logged.
            foreach (System.Windows.Forms.ListViewItem item in f.ListView1.Items) item.Checked = (string)item.Tag == "WideBandAF";
            f.wdCom3.PerformClick();
            // LC1 and then LM1 are chosen, and the last choice is the one GetWideband reports.
            f.wdLC1.PerformClick();
            f.wdLM1.PerformClick();
            Assert.Equal(new[] { "COM3", "LM1" }, new[] { f.GetWidebandComPort(), f.GetWideband() });
            // Logging stops once the wideband reading is non-empty, or at the 20 s limit; 14.7
            // agrees with the (128 + 0x13) / 10 that the next test computes.
            App.WhileLogging(f, () => App.Reading(f, "WideBandAF") != "", send);
            Assert.Equal("14.7", App.Reading(f, "WideBandAF"));

            f.wdLog.PerformClick();
            Assert.Equal("LOG", f.GetWideband());
            // The device file is emptied, so the LOG run starts from no bytes.
            File.WriteAllBytes(device, new byte[0]);
            App.WhileLogging(f, () => Directory.GetFiles(App.Path(), "EvteToWideBandLog_*.csv").Any(), send);
            string raw = Directory.GetFiles(App.Path(), "EvteToWideBandLog_*.csv").Single();
            // Each raw log line holds one byte in its second field, in hex without padding, so
            // 0x03 appears as 3.
            Assert.Equal(new[] { "74", "81", "13", "3" }, File.ReadAllLines(raw).Take(4).Select(l => l.Split(',')[1]));
        }

        // The wideband on one end of a socat pair: Stop closes its port; each Start opens it again and reads the one
        // packet sent after it opens.
        [Fact]
        public void WidebandReadsTheFirstChunkOnEachStart()
        {
            // A unique base name per run: socat links device0 for EvteTo and device1 for the
            // test's writes.
            string device = Path.Combine(Path.GetTempPath(), "evteto-wb-" + Guid.NewGuid().ToString("N"));
            // socat creates the links after it starts, so the next line waits for the second link
            // before it is used.
            Process socat = Process.Start("socat", "pty,raw,echo=0,link=" + device + "0 pty,raw,echo=0,link=" + device + "1");
            while (!File.Exists(device + "1")) System.Threading.Thread.Sleep(10);
            Environment.SetEnvironmentVariable("EVTETO_COM3", device + "0");
            frmMain f = App.NewMain();
            foreach (System.Windows.Forms.ListViewItem item in f.ListView1.Items) item.Checked = (string)item.Tag == "WideBandAF";
            f.wdCom3.PerformClick();
            f.wdLM1.PerformClick();
            // socat is killed even when an assertion fails, so the process does not outlive the
            // test.
            try
            {
                // Each voltage gives the expected text (128 + v) / 10: 0x13 gives 147 and so 14.7,
                // and 0x0C gives 140 and so 14. Each value differs from the one before, so each
                // Start must read its own packet.
                foreach (byte voltage in new byte[] { 0x13, 0x0C, 0x0D, 0x0E })
                {
                    string afr = ((128 + voltage) / 10.0).ToString();
                    Action send = () => { using (var wideband = new FileStream(device + "1", FileMode.Open, FileAccess.Write)) wideband.Write(new byte[] { 0x81, voltage, 0x03, 0x74 }, 0, 4); };
                    // Each run stops as soon as the reading shows this packet's value, or after 20
                    // s.
                    App.WhileLogging(f, () => App.Reading(f, "WideBandAF") == afr, send);
                    Assert.Equal(afr, App.Reading(f, "WideBandAF"));
                }
            }
            finally { socat.Kill(); }
        }

        [Fact]
        public void OptionsAreKeptAndExitSavesTheWindowAndChoicesForTheNextStart()
        {
            frmMain f = App.NewMain();
            // Each click toggles LogDataToScreen and stores it at once; the default handed to
            // GetRegKey is the opposite of the expected value, so the check proves the stored
            // value is the one read back.
            f.cmdLogDataToScreen.PerformClick();
            Assert.Equal("False", f.GetRegKey("LogDataToScreen", "True"));
            // The options are the user's own, so a user without administrator rights keeps them too.
            Assert.Equal("False", Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\EvteTo").GetValue("LogDataToScreen"));
            f.cmdLogDataToScreen.PerformClick();
            Assert.Equal("True", f.GetRegKey("LogDataToScreen", "False"));

            // These choices are made before Exit: the AEM wideband, COM5, metric units and an
            // unchecked first item. Exit must dispose the form and write them to EvteTo.xml.
            f.wdAEM.PerformClick();
            f.wdCom5.PerformClick();
            f.mnuMetric.PerformClick();
            f.ListView1.Items[0].Checked = false;
            f.mnuExit.PerformClick();
            Assert.True(f.IsDisposed);

            XMLSettings saved = new XMLSettings(App.Path("SavedSettings", "EvteTo.xml"));
            Assert.Equal(new[] { "AEM", "COM5", "Metric" }, new[] { "Wideband", "WidebandComPort", "MetricImperial" }.Select(k => saved.GetSetting("Settings", k, "")));
            // The window width is saved under Forms as EvteTo_Width.
            Assert.Equal(f.Width, saved.GetSetting("Forms", "EvteTo_Width", 0));
            // A new form built with the settings kept shows the first item still unchecked.
            Assert.False(App.NewMain(keepSettings: true).ListView1.Items[0].Checked);
        }

        [Fact]
        public void DataLoggerLogsItsSignalsAndReadsTheTroubleCodes()
        {
            App.NewMain(); // the logger shares the form's data set of the ECU's items
            DataLogger logger = new DataLogger();
            logger.AddLogItem("Coolant", "Coolant Temp", "07", "x-40", "C", "Y");
            logger.AddLogItem("RPM", "Engine Speed", "21", "31.25x", "rpm", "Y");
            logger.LogToFile = true;
            System.Threading.Timer stop = null;
            // The handler stays subscribed, so each Start that reports a successful connection
            // schedules its own cancellation 300 ms later on a thread-pool timer. The timer is
            // kept in stop so it stays referenced until it fires.
            logger.EvoLogChanged += (ref object sender, DataLogger.EvoLogEventArgs e) =>
            {
                if (e.Data.Contains("Connection successful")) stop = new System.Threading.Timer(_ => logger.Cancelled = true, null, 300, -1);
            };
            // Start returns only after Cancelled is set, so the log file is complete when it is
            // read below.
            logger.Start("EFI");

            // Read back through ReadDataLogFile, this logger's file has Notes instead of
            // LogEntrySeconds and LogNotes, and columns only for the added items.
            DataTable played = DataLogger.ReadDataLogFile(App.NewestLog()).Tables[0];
            Assert.Equal("LogID,LogEntryDate,LogEntryTime,Notes,Coolant,RPM,Custom", string.Join(",", played.Columns.Cast<DataColumn>().Select(c => c.ColumnName)));
            // Coolant 50 and RPM 3000 come back as doubles.
            Assert.Equal(new object[] { 50.0, 3000.0 }, new[] { played.Rows[0]["Coolant"], played.Rows[0]["RPM"] });
            Assert.Contains("Oxygen Sensor\r\nIntake temperature sensor\r\nIgnition circuit", logger.RefreshDTC());

            // A second session without the file: a note finds no open file, and an item whose formula the evaluator
            // cannot compute (an uppercase X stays unresolved) is left empty while the others log on.
            logger.LogToFile = false;
            logger.WriteLogMain("", ",second session");
            logger.AddLogItem("TPS", "Throttle Position", "17", "X/2", "%", "Y");
            // before is the index of the first row the second session adds.
            int before = EvteTo.Globals.dsLogData.Tables[0].Rows.Count;
            logger.Start("EFI");
            // RPM still logs 3000 in that row, although TPS could not be computed.
            Assert.Equal(3000.0, EvteTo.Globals.dsLogData.Tables[0].Rows[before]["RPM"]);
        }
    }
}
