using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EvteTo;
using Xunit;

namespace Tests
{
    // EvteTo reads and writes beside the program that runs it (Application.StartupPath, here the xunit
    // runner's folder): the fixture puts DataSettings/Data.xml there and removes what it made afterwards.
    public sealed class AppFixture : IDisposable
    {
        private readonly List<string> made = new List<string>();

        public AppFixture()
        {
            foreach (string dir in new[] { "DataSettings", "SavedSettings", "SavedDataLogs" })
                if (!Directory.Exists(App.Path(dir)))
                {
                    Directory.CreateDirectory(App.Path(dir));
                    made.Add(App.Path(dir));
                }
            File.Copy(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DataSettings", "Data.xml"), App.Path("DataSettings", "Data.xml"), true);
        }

        public void Dispose()
        {
            foreach (string dir in made) Directory.Delete(dir, true);
            foreach (string file in Directory.GetFiles(App.Path(), "EvteTo*Log_*.csv")) File.Delete(file);
        }
    }

    [CollectionDefinition("App")]
    public class AppCollection : ICollectionFixture<AppFixture> { }

    internal static class App
    {
        private const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        // The ECU behind the FTDI stand-in: request byte, then the echo and the value.
        public const string Ecu = "00 00 55 EF 85\nFE FE 00\nFF FF 00\nFD FD 00\n07 07 5A\n21 21 60\n17 17 40\n1A 1A 50\n" +
            "1C 1C 30\n2F 2F 28\n20 20 30\n3B 3B 05\n3C 3C 80\nCA CA 00\n";

        public static string Path(params string[] parts) =>
            System.IO.Path.Combine(new[] { Application.StartupPath }.Concat(parts).ToArray());

        public static object Get(object o, string name)
        {
            PropertyInfo p = o.GetType().GetProperty(name, Any);
            return p != null ? p.GetValue(o) : o.GetType().GetField(name, Any).GetValue(o);
        }

        public static void Set(object o, string name, object value)
        {
            PropertyInfo p = o.GetType().GetProperty(name, Any);
            if (p != null) p.SetValue(o, value); else o.GetType().GetField(name, Any).SetValue(o, value);
        }

        public static object Call(object o, string name, params object[] args)
        {
            try { return o.GetType().GetMethod(name, Any).Invoke(o, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        public static void Replies(string replies)
        {
            string file = System.IO.Path.GetTempFileName();
            File.WriteAllText(file, replies);
            Environment.SetEnvironmentVariable("EVTETO_FTDI_REPLIES", file);
        }

        // frmMain as Form1_Load leaves it after the registration check, which the tests begin behind.
        public static frmMain NewMain(int ecuIndex = 0, bool keepSettings = false)
        {
            if (!keepSettings) File.Delete(Path("SavedSettings", "EvteTo.xml"));
            // Log names tell the second only: a run in the same second as the last test's would add to its file.
            foreach (string file in Directory.GetFiles(Path("SavedDataLogs"), "*.csv").Concat(Directory.GetFiles(Path(), "EvteTo*Log_*.csv")))
                File.Delete(file);
            Replies(Ecu);
            frmMain f = new frmMain();
            f.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), f, typeof(frmMain).GetMethod("Form1_Load", Any));
            Set(f, "Evaluator1", new Evaluator());
            Set(f, "iInterface", frmMain.InterfaceType.FTDI);
            f.cboECU.SelectedIndex = ecuIndex;
            f.LoadDataItemsListView(f.cboECU.Text, false);
            f.Show(); // buttons take clicks only when shown
            return f;
        }

        // Clicks Start DataLogger, runs each action on a later pass of the logging loop, then clicks Stop.
        public static void WhileLogging(frmMain f, params Action[] actions) => WhileLogging(f, () => true, actions);

        // The same, stopping once until() holds after the actions, or 20 seconds after the start.
        public static void WhileLogging(frmMain f, Func<bool> until, params Action[] actions)
        {
            int next = 0;
            DateTime giveUp = DateTime.Now.AddSeconds(20);
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                if (EvteTo.Globals.dsLogData.Tables[0].Rows.Count == 0) return;
                if (next < actions.Length) actions[next++]();
                else if (until() || DateTime.Now > giveUp) { timer.Stop(); f.cmdStartStopDataLogger.PerformClick(); }
            };
            timer.Start();
            f.cmdStartStopDataLogger.PerformClick();
            timer.Dispose();
        }

        public static string NewestLog() =>
            new DirectoryInfo(Path("SavedDataLogs")).GetFiles("*.csv").OrderBy(fi => fi.LastWriteTimeUtc).Last().FullName;

        public static string Reading(frmMain f, string logReference) =>
            f.ListView1.Items.Cast<ListViewItem>().Single(i => (string)i.Tag == logReference).SubItems[3].Text;
    }
}
