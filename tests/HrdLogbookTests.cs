/*
 * Tests the worked-before check against an ODBC logbook. AddHrdQsos writes contacts for a new call
 * straight into the logbook table. Each lookup test then starts the main window with setup values
 * that turn on that logbook. It writes the call into the JT65-HF window file and runs one timer
 * tick to trigger the query. The setup test checks that the chosen data source, user and password
 * survive a save and reload, and another test checks the error path for a failed login.
 */
using System;
using System.Data.Odbc;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace JT65LogView.Tests
{
    /// <summary>
    /// Needs the stand-in HRD logbook (stubs/hrd/start.sh): data source HRD_Logbook, user and
    /// password hrd.
    /// </summary>
    public class HrdLogbookTests : AppTest
    {
        /// <summary>
        /// Must name an ODBC data source on this machine; the setup test expects it among the
        /// form's choices and AddHrdQsos connects through it.
        /// </summary>
        private const string Dsn = "HRD_Logbook";

        /// <summary>
        /// Puts QSOs of a new call, unique to this test, into the stand-in logbook.
        /// </summary>
        private static string AddHrdQsos(params string[] timesOn)
        {
            // Ticks modulo 10,000,000 keeps the last seven digits, e.g. ticks ending in 1234567
            // give "HR1234567", so rows from earlier runs are unlikely to share the call and the
            // worked counts stay exact.
            string call = "HR" + DateTime.Now.Ticks % 10000000;
            using (OdbcConnection cn = new OdbcConnection("DSN=" + Dsn + ";uid=hrd;pwd=hrd"))
            {
                cn.Open();
                foreach (string timeOn in timesOn)
                {
                    // Only the call and both times vary; band, mode, frequency 14076000, reports
                    // and grid are fixed, which is why every row is expected back as "20M" and
                    // "14,076".
                    OdbcCommand insert = new OdbcCommand("insert into TABLE_HRD_CONTACTS_V01 (COL_CALL, COL_BAND, COL_MODE, COL_FREQ, COL_RST_SENT, COL_RST_RCVD, "
                                                       + "COL_GRIDSQUARE, COL_TIME_ON, COL_TIME_OFF) values (?, '20m', 'JT65', 14076000, '-10', '-11', 'JO65', ?, ?)", cn);
                    // ODBC binds the ? markers by position, so these names are ignored and the
                    // three AddWithValue calls must stay in the order call, time on, time off.
                    insert.Parameters.AddWithValue("@call", call);
                    insert.Parameters.AddWithValue("@on", DateTime.Parse(timeOn));
                    // Time off is five minutes after time on, e.g. 07:30 gives 07:35, as the
                    // worked window test expects.
                    insert.Parameters.AddWithValue("@off", DateTime.Parse(timeOn).AddMinutes(5));
                    insert.ExecuteNonQuery();
                }
            }
            return call;
        }

        [Fact]
        public void SetupListsTheDataSourcesAndKeepsTheChosenOne()
        {
            // Only frmSetup is opened here, so the settings folder must already exist before the
            // save writes setup.xml.
            Directory.CreateDirectory(SettingsFolder);
            frmSetup setup = new frmSetup();
            setup.Show();
            Get<CheckBox>(setup, "chkHRDlogDupe").Checked = true;
            ComboBox dataSources = Get<ComboBox>(setup, "comboBoxChooseHRD_DSN");
            Assert.Contains(Dsn, dataSources.Items.Cast<object>());
            dataSources.SelectedItem = Dsn;
            Get<TextBox>(setup, "txtHRDlogUserName").Text = "hrd";
            Get<TextBox>(setup, "txtHRDlogPassword").Text = "secret";
            Call(setup, "btnSaveAndClose_Click", null, EventArgs.Empty);

            // A new instance loads its values from setup.xml, so these checks prove the first form
            // saved them.
            frmSetup again = new frmSetup();
            again.Show();
            Assert.True(Get<CheckBox>(again, "chkHRDlogDupe").Checked);
            Assert.Equal(Dsn, Get<ComboBox>(again, "comboBoxChooseHRD_DSN").Text);
            Assert.Equal("hrd", Get<TextBox>(again, "txtHRDlogUserName").Text);
            Assert.Equal("secret", Get<TextBox>(again, "txtHRDlogPassword").Text);

            // A cleared selection keeps the chosen data source
            Get<ComboBox>(again, "comboBoxChooseHRD_DSN").SelectedIndex = -1;
            Call(again, "btnSaveAndClose_Click", null, EventArgs.Empty);
            // Read from the file itself, not from a form, so it shows what the save wrote.
            Assert.Equal(Dsn, ReadSetting("setup.xml", "HRD_DSN"));
        }

        [Fact]
        public void TheCallIsLookedUpInTheHrdLogbook()
        {
            // Two dates let the test check the order, with 2014-01-02 listed before 2013-05-04.
            string call = AddHrdQsos("2013-05-04 12:00", "2014-01-02 07:30");
            // The ADIF log holds only K1ABC, so any hit on the new call has to come from the ODBC
            // logbook.
            frmMain main = StartWithLog(WriteLog("jt65hf_log.adi", Qso("K1ABC", "20130504", "1200")),
                                        "HRDlogDupe", "True", "HRD_DSN", Dsn, "HRDlogUserName", "hrd", "HRDlogPassword", "hrd");
            TypeIntoJT65HF(call);
            // One tick reads the window file, finds the call and queries the logbook.
            Tick(main);

            Form worked = OpenForm("frmShowWorked");
            Assert.Equal(call + " has already been worked 2 times", Get<Label>(worked, "workedInfo").Text);
            Assert.Equal(new[] { "2014-01-02", "2013-05-04" }, WorkedRows(worked, "QSOdate"));
            Assert.Equal(new[] { "07:30", "12:00" }, WorkedRows(worked, "QSOtime_ON"));
            Assert.Equal(new[] { "07:35", "12:05" }, WorkedRows(worked, "QSOtime_OFF"));
            Assert.Equal(new[] { "14,076", "14,076" }, WorkedRows(worked, "Freq"));
            Assert.Equal(new[] { "20M", "20M" }, WorkedRows(worked, "Band"));
        }

        [Fact]
        public void AWrongPasswordGivesTheHrdErrorAndNoWorkedWindow()
        {
            string call = AddHrdQsos("2013-05-04 12:00");
            frmMain main = StartWithLog(WriteLog("jt65hf_log.adi", Qso("K1ABC", "20130504", "1200")),
                                        "HRDlogDupe", "True", "HRD_DSN", Dsn, "HRDlogUserName", "hrd", "HRDlogPassword", "wrong");
            TypeIntoJT65HF(call);
            // Dialogs must run before the tick; the modal error box would otherwise block the tick
            // call.
            using (Dialogs dialogs = new Dialogs())
            {
                Tick(main);
                Assert.Contains("Error!: An error occured trying to open HRD Logbook", dialogs.All);
            }
            // A failed login must not leave a worked window open.
            Assert.Null(OpenForm("frmShowWorked"));
        }
    }
}
