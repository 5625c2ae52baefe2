/*
 * Drives frmMain through start, opening a log, sorting, making the dot file, clearing the log,
 * call lookup and the Help menu. Most steps call its private event handlers by reflection and read
 * its private controls. Each test writes an ADIF log and settings into its own folder. Most tests
 * start through StartWithLog, which shows the window and runs one tick so the grid is filled. A
 * Dialogs instance is created before each handler call that opens a modal window, because that
 * window would otherwise block the call.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace JT65LogView.Tests
{
    public class MainFormTests : AppTest
    {
        /// <summary>
        /// The dates are 2013-05-04, 2013-06-01 and 2012-12-24, so newest first gives DL2XYZ,
        /// K1ABC, G3AAA.
        /// </summary>
        private string ThreeQsos()
        {
            return WriteLog("jt65hf_log.adi", Qso("K1ABC", "20130504", "1200"), Qso("DL2XYZ", "20130601", "0830"), Qso("G3AAA", "20121224", "2359"));
        }

        [Fact]
        public void StartRestoresTheSavedPlaceAndLoadsTheSavedLog()
        {
            string log = ThreeQsos();
            // Written before the window is built, because it reads the log path and its place from
            // settings.xml while starting.
            WriteSettings("settings.xml", "adifFileToMonitor", log, "ScreenPosX", "300", "ScreenPosY", "250", "ScreenHeight", "500");
            frmMain main = new frmMain();
            main.Show();
            // The tick loads the log into the grid.
            Tick(main);

            Assert.Equal(new[] { 300, 250, 500 }, new[] { main.Left, main.Top, main.Height });
            Assert.Equal(3, Grid(main, "logDataGrid").Rows.Count);
            Assert.EndsWith("Total QSO's in log: 3", main.Text);
        }

        [Fact]
        public void StartWithoutSettingsShowsNoLogAndExitSavesThePlace()
        {
            // The folder is fresh, so neither settings file exists yet.
            frmMain main = new frmMain();
            main.Show();
            Tick(main);
            Assert.Equal(string.Empty, Get<TextBox>(main, "adifFileToMon").Text);
            Assert.Empty(Grid(main, "logDataGrid").Rows.Cast<DataGridViewRow>());

            main.Left = 123;
            main.Top = 45;
            // Closing is what writes the place into settings.xml.
            main.Close();
            Assert.Equal("123", ReadSetting("settings.xml", "ScreenPosX"));
            Assert.Equal("45", ReadSetting("settings.xml", "ScreenPosY"));
        }

        [Fact]
        public void OpenLogListsEveryQsoNewestFirstBacksUpAndReloadsOnChange()
        {
            string log = ThreeQsos();
            string backupFolder = Directory.CreateDirectory(Path.Combine(Work, "backup")).FullName;
            WriteSettings("setup.xml", "BackupLog", "True", "BackupFolder", backupFolder);
            frmMain main = new frmMain();
            main.Show();
            // The file dialog is a form here; the handler clicks Open, which picks the FileName
            // set before the call.
            using (new Dialogs(DialogResult.OK, form => Dialogs.Click(form, "Open")))
            {
                Get<OpenFileDialog>(main, "dlgOpenFile").FileName = log;
                Call(main, "openToolStripMenuItem_Click", null, EventArgs.Empty);
            }
            Tick(main);

            DataGridView grid = Grid(main, "logDataGrid");
            Assert.Equal(new[] { "DL2XYZ", "K1ABC", "G3AAA" }, Column(grid, "Call"));
            // Row 0 is DL2XYZ, the newest; "14,076" is the FREQ value written by Qso.
            Assert.Equal(new[] { "2013-06-01", "08:30", "14,076", "JO65" },
                         new[] { "QSOdate", "QSOtime_ON", "Freq", "Grid" }.Select(c => grid.Rows[0].Cells[c].Value));
            Assert.EndsWith("Total QSO's in log: 3", main.Text);
            // The opened path becomes the saved log to monitor.
            Assert.Equal(log, ReadSetting("settings.xml", "adifFileToMonitor"));
            // The backup takes the log's file name plus ".bak" and must match the log's text.
            Assert.Equal(File.ReadAllText(log), File.ReadAllText(Path.Combine(backupFolder, "jt65hf_log.adi.bak")));

            // The change is read on the window's own thread, not while the window is busy
            File.AppendAllText(log, Qso("JA1NEW", "20140101", "0000"));
            // For two seconds no messages are pumped, so a change notice has had time to arrive
            // but cannot run on the window's thread yet.
            System.Threading.Thread.Sleep(2000);
            Assert.DoesNotContain("JA1NEW", Get<string>(main, "logContentFormatted"));
            // DoEvents runs for up to ten seconds until the fourth row shows; JA1NEW, dated
            // 2014-01-01, sorts to the top.
            Pump(() => grid.Rows.Count == 4);
            Assert.Equal("JA1NEW", grid.Rows[0].Cells["Call"].Value);
            Assert.EndsWith("Total QSO's in log: 4", main.Text);
        }

        [Fact]
        public void DateHeaderTogglesOldestAndNewestFirst()
        {
            frmMain main = StartWithLog(ThreeQsos());
            DataGridView grid = Grid(main, "logDataGrid");
            // Row index -1 marks the header cell of the QSOdate column, clicked with the left
            // button.
            var dateHeader = new DataGridViewCellMouseEventArgs(grid.Columns["QSOdate"].Index, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));

            // The first click on a newly loaded grid gives oldest first, and the second click
            // gives newest first again.
            Call(main, "logDataGrid_ColumnHeaderMouseClick", grid, dateHeader);
            Assert.Equal(new[] { "G3AAA", "K1ABC", "DL2XYZ" }, Column(grid, "Call"));
            Call(main, "logDataGrid_ColumnHeaderMouseClick", grid, dateHeader);
            Assert.Equal(new[] { "DL2XYZ", "K1ABC", "G3AAA" }, Column(grid, "Call"));
        }

        [Fact]
        public void MakeDotFileWritesTheLogWithCommasTurnedIntoDots()
        {
            string dotFolder = Directory.CreateDirectory(Path.Combine(Work, "dot")).FullName;
            frmMain main = StartWithLog(ThreeQsos(), "MakeDotCopy", "True", "MakeDotCopyFolder", dotFolder);
            using (Dialogs dialogs = new Dialogs())
            {
                Call(main, "butMakeDotFile_Click", null, EventArgs.Empty);
                Assert.Contains("has been generated", dialogs.All);
            }
            string dotFile = File.ReadAllText(Path.Combine(dotFolder, "jt65hf_log_dot_version.adi"));
            // "14,076" and "14.076" have the same length, so the field's length tag stays 6.
            Assert.Contains("<FREQ:6>14.076", dotFile);
            // Every comma is replaced, not only those in frequencies.
            Assert.DoesNotContain(",", dotFile);
        }

        [Fact]
        public void ClearLogfileEmptiesTheLogOnlyAfterYesAndAfterBackupAndDotCopy()
        {
            string log = ThreeQsos();
            string content = File.ReadAllText(log);
            string folder = Directory.CreateDirectory(Path.Combine(Work, "copies")).FullName;
            // Backup and dot copy go to the same folder, so both files are checked there.
            frmMain main = StartWithLog(log, "BackupLog", "True", "BackupFolder", folder, "MakeDotCopy", "True", "MakeDotCopyFolder", folder);

            // Answering No must leave the log untouched; the prompt names the backup folder.
            using (Dialogs dialogs = new Dialogs(DialogResult.No))
            {
                Call(main, "btnJT65HFAdifClearLogFile_Click", null, EventArgs.Empty);
                Assert.Contains("A backup file will be created before clearing here: " + folder, dialogs.All);
            }
            Assert.Equal(content, File.ReadAllText(log));

            using (new Dialogs(DialogResult.Yes))
            {
                Call(main, "btnJT65HFAdifClearLogFile_Click", null, EventArgs.Empty);
            }
            // The log is empty while both copies still hold the old text, so they were made before
            // the clear.
            Assert.Equal(string.Empty, File.ReadAllText(log));
            Assert.Equal(content, File.ReadAllText(Path.Combine(folder, "jt65hf_log.adi.bak")));
            Assert.Equal(content.Replace(",", "."), File.ReadAllText(Path.Combine(folder, "jt65hf_log_dot_version.adi")));
        }

        [Fact]
        public void ClearLogfileKeepsTheLogWhenTheBackupFails()
        {
            string log = ThreeQsos();
            string content = File.ReadAllText(log);
            // Opened before StartWithLog, so message boxes during start as well as during the
            // clear get Yes.
            using (Dialogs dialogs = new Dialogs(DialogResult.Yes))
            {
                // The backup folder does not exist, so the backup fails.
                frmMain main = StartWithLog(log, "BackupLog", "True", "BackupFolder", Path.Combine(Work, "missing"));
                Call(main, "btnJT65HFAdifClearLogFile_Click", null, EventArgs.Empty);
                Assert.Contains("does not exist!", dialogs.All);
            }
            // With the backup failed, the log keeps its content even though Yes was given.
            Assert.Equal(content, File.ReadAllText(log));
        }

        [Fact]
        public void RightClickOnACallOpensTheLookupWindowNamingCallAndSite()
        {
            frmMain main = StartWithLog(ThreeQsos());
            DataGridView grid = Grid(main, "logDataGrid");
            // Column 0, row 1, right button; newest first puts K1ABC on row 1.
            Call(main, "logDataGrid_CellMouseDown", grid, new DataGridViewCellMouseEventArgs(0, 1, 0, 0, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0)));

            Form browser = OpenForm("frmInternetBrowser");
            // qrz.com is the default site.
            Assert.Equal("Looking up: K1ABC on qrz.com - please wait", browser.Text);
            // Checking another site's button updates the title at once.
            Get<RadioButton>(browser, "hamcall_net").Checked = true;
            Assert.Equal("Looking up: K1ABC on hamcall.net - please wait", browser.Text);
            Get<RadioButton>(browser, "levinecentral_com").Checked = true;
            Assert.Equal("Looking up: K1ABC on levinecentral.com - please wait", browser.Text);
        }

        [Fact]
        public void HelpMenuOpensInfoAndChangeLogOnceAndTheAboutBox()
        {
            frmMain main = new frmMain();
            main.Show();
            // Called twice, yet only one visible frmInfo may exist.
            Call(main, "contentsToolStripMenuItem_Click", null, EventArgs.Empty);
            Call(main, "contentsToolStripMenuItem_Click", null, EventArgs.Empty);
            Call(main, "changeLogToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Single(Application.OpenForms.Cast<Form>(), f => f.Name == "frmInfo" && f.Visible);
            Assert.Contains("Version 2.0.3.1 Beta", Get<TextBox>(OpenForm("frmChangeLog"), "txtText").Text);

            string about = string.Empty;
            // The about box is read by joining its caption and the text of its top-level controls,
            // then closed with OK.
            using (new Dialogs(DialogResult.OK, form =>
            {
                about = form.Text + ": " + string.Join(" ", form.Controls.Cast<Control>().Select(c => c.Text));
                Dialogs.Click(form, "OK");
            }))
            {
                Call(main, "aboutToolStripMenuItem_Click", null, EventArgs.Empty);
            }
            Assert.Contains("JT65-HF Log View Version 2.0.3.1 Beta", about);
        }
    }
}
