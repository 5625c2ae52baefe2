/*
 * Checks that frmSetup saves its values to setup.xml and shows them again in a new instance. The
 * save is done both from the main window's Options menu and on a frmSetup opened directly. It also
 * checks the unsaved-changes prompt on close, which saves only when the answer is Yes.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace JT65LogView.Tests
{
    public class SetupTests : AppTest
    {
        [Fact]
        public void OptionsSavesSetupAndShowsItAgain()
        {
            frmMain main = new frmMain();
            main.Show();
            // The handler fills in the modal setup form and saves it by calling its save handler
            // directly.
            using (new Dialogs(DialogResult.OK, form =>
            {
                Get<TextBox>(form, "txtBackupFolder").Text = Work;
                Get<CheckBox>(form, "chkBackupLog").Checked = true;
                Get<CheckBox>(form, "chkDupeWatch").Checked = true;
                Get<TextBox>(form, "txtAdifLogFile1").Text = "/logs/extra.adi";
                Get<CheckBox>(form, "chkAdifLogFile1").Checked = true;
                Get<CheckBox>(form, "overWriteBU").Checked = true;
                Call(form, "btnSaveAndClose_Click", null, EventArgs.Empty);
            }))
            {
                Call(main, "optionsToolStripMenuItem_Click", null, EventArgs.Empty);
            }
            // chkDupeWatch is stored under the name DupeCheck.
            Assert.Equal("True", ReadSetting("setup.xml", "DupeCheck"));
            Assert.Equal(Work, ReadSetting("setup.xml", "BackupFolder"));

            frmSetup again = new frmSetup();
            again.Show();
            Assert.Equal(Work, Get<TextBox>(again, "txtBackupFolder").Text);
            Assert.Equal("/logs/extra.adi", Get<TextBox>(again, "txtAdifLogFile1").Text);
            foreach (string box in new[] { "chkBackupLog", "chkDupeWatch", "chkAdifLogFile1", "overWriteBU" })
            {
                Assert.True(Get<CheckBox>(again, box).Checked, box);
            }
            // Only the first extra log was set, and the second's check box stays disabled.
            Assert.False(Get<CheckBox>(again, "chkAdifLogFile2").Enabled);
            Assert.Contains("dot", Get<Label>(again, "lblDotCopyExplain").Text);

            // Nothing was changed after loading, so closing must ask nothing.
            using (Dialogs dialogs = new Dialogs())
            {
                Call(again, "btnClose_Click", null, EventArgs.Empty);
                Assert.Empty(dialogs.Messages);
            }
        }

        [Fact]
        public void ClosingWithUnsavedChangesAsksAndSavesOnlyOnYes()
        {
            // frmMain creates the settings folder at start
            Directory.CreateDirectory(SettingsFolder);
            // No comes first, so the file does not yet exist when Yes is tried.
            foreach (DialogResult answer in new[] { DialogResult.No, DialogResult.Yes })
            {
                frmSetup setup = new frmSetup();
                setup.Show();
                Get<CheckBox>(setup, "chkLogforJT65only").Checked = true;
                using (Dialogs dialogs = new Dialogs(answer))
                {
                    Call(setup, "btnClose_Click", null, EventArgs.Empty);
                    Assert.Equal(new[] { "Warning: Are have not saved the changes You made.\r\nDo You want to save them now?" }, dialogs.Messages);
                }
                // No leaves setup.xml unwritten, and Yes writes it.
                Assert.Equal(answer == DialogResult.Yes, File.Exists(Path.Combine(SettingsFolder, "setup.xml")));
            }
            // The value comes from the Yes round.
            Assert.Equal("True", ReadSetting("setup.xml", "chkLogforJT65only"));
        }
    }
}
