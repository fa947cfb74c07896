/*
 * Each test builds frmMain with App.NewMain, so every FTDI reply comes from the App.Ecu script,
 * and then drives one rule through private members reached by reflection or through button clicks.
 * Results are checked against values worked out from those replies, against the shared log table
 * or against the trouble-code text box.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using EvteTo;
using Xunit;

namespace Tests
{
    // The rules EvteTo's jobs rest on: formulas, the log file layout against its reader, the settings
    // file and the trouble-code bits.
    [Collection("App")]
    public class AppRuleTests
    {
        [Fact]
        public void FormulasTakeTheReplyByteAndEarlierItemsOfTheRow()
        {
            frmMain f = App.NewMain();
            // This value is the x of a formula: (90-40)*1.8+32 gives 122, and 2x and 2*x both give
            // 180.
            App.Set(f, "m_intLastResponse", 90);
            DataRow row = EvteTo.Globals.dsLogData.Tables[0].NewRow();
            row["Airflow"] = 503.2;
            row["RPM"] = 3000.0;
            // Bracketed names read earlier columns of the same row: 503.2*60/3000 is 10.064, and
            // the test expects 10.06 back.
            Func<string, string, double> eval = (formula, logReference) =>
                double.Parse((string)App.Call(f, "Eval", formula, "07", logReference, row));

            Assert.Equal(122, eval("(x-40)*1.8+32", "Coolant"));
            Assert.Equal(180, eval("2x", "X"));
            Assert.Equal(180, eval("2*x", "X"));
            Assert.Equal(10.06, eval("[Airflow]*60/[RPM]", "LoadCalc"));
            Assert.Throws<ApplicationException>(() => eval("x/", "X"));
        }

        [Fact]
        public void EveryLoggedRowReadsBackIntoItsOwnColumns()
        {
            frmMain f = App.NewMain(ecuIndex: 2); // ABS: both items logged, the last one ends the row
            // The two empty actions keep the logger running for at least two timer passes after
            // the first row, so the file holds more than one row to compare.
            App.WhileLogging(f, () => { }, () => { });

            DataTable logged = EvteTo.Globals.dsLogData.Tables[0];
            // The file's reader must return as many rows as the live table, with equal wheel
            // values row by row in the same order.
            DataTable read = DataLogger.ReadDataLogFile(App.NewestLog()).Tables[0];
            Assert.Equal(logged.Rows.Count, read.Rows.Count);
            for (int i = 0; i < read.Rows.Count; i++)
                foreach (string column in new[] { "WheelFL", "WheelFR" })
                    Assert.Equal(logged.Rows[i][column], read.Rows[i][column]);
        }

        [Theory]
        [InlineData("00", "00", "No Evo4 Diagnostic Trouble Codes Present.")]
        [InlineData("12", "44", "Intake air flow sensor|ISC motor position sensor|Knock sensor|Ignition coil")]
        public void TroubleCodeBitsNameTheirSensors(string first, string second, string expected)
        {
            frmMain f = App.NewMain();
            // Only the replies to the two trouble-code requests change; zero bytes should give the
            // single no-codes line.
            App.Replies(App.Ecu.Replace("3B 3B 05", "3B 3B " + first).Replace("3C 3C 80", "3C 3C " + second));
            f.cmdRefreshDTC.PerformClick();
            // The first line of the text box is skipped and blank lines are dropped, so only the
            // named sensors are compared, in order.
            Assert.Equal(expected.Split('|'), f.txtTroubleCodes.Lines.Skip(1).Where(l => l != ""));
        }
    }
}
