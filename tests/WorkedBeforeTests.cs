/*
 * Checks the worked-before lookup that each main-window tick runs on the call found in the JT65-HF
 * window file. Lookups cover the program's own ADIF log, an extra ADIF log named in setup, and a
 * missing DXKeeper log. When that file is absent, JT65-HF counts as not running.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace JT65LogView.Tests
{
    public class WorkedBeforeTests : AppTest
    {
        [Fact]
        public void JT65HFNotRunningFlashesTheWarning()
        {
            // No window file is written, so after start JT65-HF counts as not running.
            frmMain main = StartWithLog(WriteLog("jt65hf_log.adi", Qso("K1ABC", "20130504", "1200")), "DupeCheck", "True");
            Assert.False(frmMain.isJT65HF_Running);
            Assert.Equal(">>>  W A R N I N G   -   JT65-HF is not running!! <<<", frmMain.alertTopText);
            Assert.True(Get<Timer>(main, "tmrAlert").Enabled);

            // Any window file, even with an empty call, makes the next tick see JT65-HF running.
            TypeIntoJT65HF(string.Empty);
            Tick(main);
            Assert.True(frmMain.isJT65HF_Running);
        }

        [Fact]
        public void TheCallTypedIntoJT65HFIsLookedUpInTheOwnAndExtraLogs()
        {
            // K1ABC appears three times, once as FT8.
            string log = WriteLog("jt65hf_log.adi", Qso("K1ABC", "20130504", "1200"), Qso("DL2XYZ", "20130601", "0830"),
                                  Qso("K1ABC", "20140102", "0700"), Qso("K1ABC", "20150101", "0100", "FT8"));
            string extra = Path.Combine(Work, "other.adi");
            // The extra log uses lower-case tags and calls, a typed date tag and a six-digit time.
            File.WriteAllText(extra, "other logger<eoh>\n<call:5>g3aaa <band:3>40m <mode:5>jt65a <qso_date:8:d>20110203 <time_on:6>101500 <eor>\n"
                                   + "<call:5>g4bbb <band:3>40m <mode:5>jt65a <qso_date:8:d>20110204 <time_on:6>101500 <eor>\n");
            frmMain main = StartWithLog(log, "DupeCheck", "True", "chkLogforJT65only", "True", "chkAdifLogFile1", "True", "txtAdifLogFile1", extra);

            // Typed in lower case yet found; with only JT65 counted, the FT8 contact is left out,
            // giving 2.
            TypeIntoJT65HF("k1abc");
            Tick(main);
            Form worked = OpenForm("frmShowWorked");
            Assert.Equal("K1ABC has already been worked 2 times", Get<Label>(worked, "workedInfo").Text);
            Assert.Equal(new[] { "2014-01-02", "2013-05-04" }, WorkedRows(worked, "QSOdate"));
            Assert.Equal(new[] { "07:00", "12:00" }, WorkedRows(worked, "QSOtime_ON"));

            // The same call is not looked up twice in a row
            worked.Close();
            // The window file still holds K1ABC, so this tick must open nothing.
            Tick(main);
            Assert.Null(OpenForm("frmShowWorked"));

            TypeIntoJT65HF("G3AAA");
            Tick(main);
            worked = OpenForm("frmShowWorked");
            // One contact gives the singular "time".
            Assert.Equal("G3AAA has already been worked 1 time", Get<Label>(worked, "workedInfo").Text);
            // The extra log's "40m" is shown as "40M".
            Assert.Equal(new[] { "40M" }, WorkedRows(worked, "Band"));
            Assert.Equal(new[] { "2011-02-03" }, WorkedRows(worked, "QSOdate"));

            // An unknown call opens no window.
            TypeIntoJT65HF("ZZ1ZZ");
            Tick(main);
            Assert.Null(OpenForm("frmShowWorked"));
        }

        [Fact]
        public void AMissingDXKeeperLogIsReportedAndFindsNothing()
        {
            // The DXKeeper log path points to a file that does not exist.
            frmMain main = StartWithLog(WriteLog("jt65hf_log.adi", Qso("K1ABC", "20130504", "1200")),
                                        "DXKeeperLogDupe", "True", "DXKeeperLog", Path.Combine(Work, "DXKLog.mdb"));
            TypeIntoJT65HF("K1ABC");
            // Set before the tick so the modal not-found message is answered.
            using (Dialogs dialogs = new Dialogs())
            {
                Tick(main);
                Assert.Contains("The DX Keeper Log File was not found: " + Path.Combine(Work, "DXKLog.mdb"), dialogs.All);
            }
            Assert.Null(OpenForm("frmShowWorked"));
        }
    }
}
