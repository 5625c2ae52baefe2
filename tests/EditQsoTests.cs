/*
 * Tests the Edit QSO window that opens from the main grid. Each test writes a small ADIF log,
 * starts the main form on it and left-clicks the call of a row to open the editor. It then drives
 * the editor's save, delete or cell-leave handlers. Afterwards it checks the log file, the backup
 * files, the messages shown and the grid once the log has been read again.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace JT65LogView.Tests
{
    public class EditQsoTests : AppTest
    {
        private string log;

        private frmMain Start(params string[] setup)
        {
            // The grid lists newest first: row 0 is DL2XYZ (2013-06-01), row 1 is K1ABC
            // (2013-05-04) and row 2 is G3AAA (2012-12-24).
            log = WriteLog("jt65hf_log.adi", Qso("K1ABC", "20130504", "1200"), Qso("DL2XYZ", "20130601", "0830"), Qso("G3AAA", "20121224", "2359"));
            return StartWithLog(log, setup);
        }

        /// <summary>
        /// Left click on the call of a grid row, with the Edit QSO window handed to edit.
        /// </summary>
        private static string EditRow(frmMain main, int row, Action<Form> edit, DialogResult answer = DialogResult.Yes)
        {
            DataGridView grid = Grid(main, "logDataGrid");
            using (Dialogs dialogs = new Dialogs(answer, edit))
            {
                // Column 0 with the left button is the click on a call that opens the editor.
                // dialogs.All is read while the Dialogs scope is still open.
                Call(main, "logDataGrid_CellMouseDown", grid, new DataGridViewCellMouseEventArgs(0, row, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
                return dialogs.All;
            }
        }

        [Fact]
        public void SaveRewritesThatQsoAfterOverwritingTheEditBackup()
        {
            frmMain main = Start("overWriteBU", "True");
            string before = File.ReadAllText(log);
            // An older backup is written first, so that the assertion below proves overWriteBU
            // replaced it with the log as it was before the save.
            File.WriteAllText(Path.Combine(Work, "jt65hf_log.editbackup"), "old backup");

            EditRow(main, 1, form =>
            {
                Grid(form, "editDataGrid").Rows[0].Cells["Band"].Value = "40M";
                Grid(form, "editDataGrid").Rows[0].Cells["QSOtime_ON"].Value = "12:05";
                Call(form, "btnSaveAndClose_Click", null, EventArgs.Empty);
            });

            string after = File.ReadAllText(log);
            // The edited band and time are written into K1ABC's own record, with 12:05 going back
            // as the four-digit "1205". The next QSO is left untouched.
            Assert.Contains("<CALL:5>K1ABC<BAND:3>40M<MODE:5>JT65A<QSO_DATE:8>20130504<TIME_ON:4>1205", after);
            Assert.Contains("<CALL:6>DL2XYZ<BAND:3>20M", after);
            Assert.Equal(before, File.ReadAllText(Path.Combine(Work, "jt65hf_log.editbackup")));
            DataGridView grid = Grid(main, "logDataGrid");
            // The grid is re-read on a tick. Row 1 stays K1ABC because its date did not change.
            Pump(() => { Tick(main); return "40M".Equals(grid.Rows[1].Cells["Band"].Value); });
            Assert.Equal("40M", grid.Rows[1].Cells["Band"].Value);
        }

        [Fact]
        public void DeleteRemovesThatQsoAfterANumberedBackupAndNoKeepsIt()
        {
            frmMain main = Start();
            string before = File.ReadAllText(log);

            // Answering No to the delete prompt leaves the log byte for byte as it was.
            EditRow(main, 0, form => Call(form, "btnDelete_Click", null, EventArgs.Empty), DialogResult.No);
            Assert.Equal(before, File.ReadAllText(log));

            EditRow(main, 0, form => Call(form, "btnDelete_Click", null, EventArgs.Empty));
            string after = File.ReadAllText(log);
            Assert.DoesNotContain("DL2XYZ", after);
            Assert.Contains("K1ABC", after);
            Assert.Contains("G3AAA", after);
            // Without overWriteBU the backup gets the numbered name _1, and it holds the log from
            // just before the delete.
            Assert.Equal(before, File.ReadAllText(Path.Combine(Work, "jt65hf_log.editbackup_1")));
            Pump(() => { Tick(main); return Grid(main, "logDataGrid").Rows.Count == 2; });
            // With DL2XYZ gone, the newest-first order is K1ABC (2013-05-04) and then G3AAA
            // (2012-12-24).
            Assert.Equal(new[] { "K1ABC", "G3AAA" }, Column(Grid(main, "logDataGrid"), "Call"));
        }

        [Fact]
        public void SaveAndDeleteMatchTimesWithSecondsDotFrequenciesAndAnEmptyTimeOn()
        {
            // Fields are separated by spaces, times carry seconds, frequencies use a dot, and
            // DL2XYZ has an empty TIME_ON.
            log = WriteLog("jt65hf_log.adi",
                           "<CALL:5>K1ABC <BAND:3>20M <QSO_DATE:8>20130504 <TIME_ON:6>120000 <TIME_OFF:6>120130 <FREQ:6>14.076 <EOR>\r\n",
                           "<CALL:6>DL2XYZ <BAND:3>40M <QSO_DATE:8>20130601 <TIME_ON:0> <TIME_OFF:4>0831 <FREQ:5>7.076 <EOR>\r\n");
            frmMain main = StartWithLog(log);

            // Row 1 is K1ABC, because DL2XYZ is newer.
            EditRow(main, 1, form =>
            {
                Grid(form, "editDataGrid").Rows[0].Cells["QSOtime_ON"].Value = "12:05";
                Grid(form, "editDataGrid").Rows[0].Cells["Freq"].Value = "14.080";
                Call(form, "btnSaveAndClose_Click", null, EventArgs.Empty);
            });
            // Only TIME_ON is rewritten, as four digits. TIME_OFF keeps its six digits, and the
            // new frequency keeps its dot with length 6.
            Assert.Contains("<TIME_ON:4>1205<TIME_OFF:6>120130<FREQ:6>14.080", File.ReadAllText(log));

            // The second QSO as the grid hands it on, with its empty Time_on
            using (new Dialogs(DialogResult.Yes))
            {
                // The fourth argument is the empty Time_on. The delete must still find the record
                // whose TIME_ON has length 0.
                Call(new frmEditQSO("DL2XYZ", "40M", "2013-06-01", "", "08:31", "7.076", "", "", "", "2"), "btnDelete_Click", null, EventArgs.Empty);
            }
            Assert.DoesNotContain("DL2XYZ", File.ReadAllText(log));
        }

        [Fact]
        public void SaveIsRefusedWhenTheLogChangedOutside()
        {
            frmMain main = Start();
            // The band is changed in the file after the grid has read it, so the editor's copy no
            // longer matches the log.
            File.WriteAllText(log, File.ReadAllText(log).Replace("<BAND:3>20M", "<BAND:3>15M"));
            string changed = File.ReadAllText(log);

            string messages = EditRow(main, 1, form => Call(form, "btnSaveAndClose_Click", null, EventArgs.Empty));
            Assert.Contains("Your changes can not be saved!", messages);
            // The refused save leaves the outside change in place.
            Assert.Equal(changed, File.ReadAllText(log));
        }

        [Fact]
        public void AnEmptyDateOrABadTimeIsRefusedAndPutBack()
        {
            frmEditQSO edit = new frmEditQSO("K1ABC", "20M", "2013-05-04", "12:00", "12:01", "14,076", "-12", "-15", "JO65", "1");
            edit.Show();
            DataGridView grid = Grid(edit, "editDataGrid");
            using (Dialogs dialogs = new Dialogs())
            {
                grid.Rows[0].Cells["QSOdate"].Value = null;
                // Column 2 is QSOdate and column 4 is QSOtime_OFF. An empty date, 30 February and
                // 24:10 each give one message, and the cell gets its earlier value back.
                Call(edit, "editDataGrid_CellLeave", grid, new DataGridViewCellEventArgs(2, 0));
                grid.Rows[0].Cells["QSOdate"].Value = "2013-02-30";
                Call(edit, "editDataGrid_CellLeave", grid, new DataGridViewCellEventArgs(2, 0));
                grid.Rows[0].Cells["QSOtime_OFF"].Value = "24:10";
                Call(edit, "editDataGrid_CellLeave", grid, new DataGridViewCellEventArgs(4, 0));

                Assert.Equal(new[] { "Error!: Date can not be empty", "Error!: Invalid date!",
                                     "Error!: Time_off Invalid time.\r\nFormat must be 24H, and formattet: HH:mm (Example: 01:23, 23:45)" },
                             dialogs.Messages);
            }
            Assert.Equal("2013-05-04", grid.Rows[0].Cells["QSOdate"].Value);
            Assert.Equal("12:01", grid.Rows[0].Cells["QSOtime_OFF"].Value);
            // Bad input is put back, not kept, so saving stays possible.
            Assert.True(Get<Button>(edit, "btnSaveAndClose").Enabled);
        }
    }
}
