/*
 * A settings dialog that fills its controls from setup.xml in the user's local application data
 * folder and writes them back as a whole new file. The constructor reads each element through
 * logViewXML, sets the check boxes, text boxes and the HRD and DXKeeper panels, and then clears
 * changeMade. The change handlers set changeMade. Save and Close writes at once, while Close and
 * the FormClosing handler ask through setupClosingCheck whether to save unsaved changes. Folder
 * and log file text boxes enable their check boxes only while they hold text, and the browse
 * buttons fill those boxes from folder and file dialogs. HRD_DSN and DX_Keeper_Log carry the
 * chosen HRD data source and DXKeeper file from the controls to makeXMLfile.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace JT65LogView
{
    public partial class frmSetup : Form
    {
        /// <summary>
        /// True once a setting is edited. It is cleared after loading, after a successful Save and
        /// Close, and after the closing prompt, so the prompt only appears for edits since then.
        /// </summary>
        private bool changeMade;
        /// <summary>
        /// Source of the explanation text that Settings_Load puts in lblDotCopyExplain.
        /// </summary>
        private misc Misc = new misc();
        /// <summary>
        /// Holds the config folder and file name that the constructor reads from and makeXMLfile
        /// joins into the path it writes.
        /// </summary>
        private logViewXML XML_Setup = new logViewXML();
        /// <summary>
        /// Last folder picked in the backup folder dialog.
        /// </summary>
        private string backupLogFilePath = string.Empty;
        /// <summary>
        /// Last folder picked in the dot-copy folder dialog.
        /// </summary>
        private string DotFilePath = string.Empty;
        /// <summary>
        /// Chosen HRD data source name, kept apart from the combo box text, which may show the
        /// "Choose HRD Log" prompt instead.
        /// </summary>
        private string HRD_DSN = string.Empty;
        /// <summary>
        /// DXKeeper log path, kept equal to txtDXKeeperLog.Text by its TextChanged handler and
        /// checked with File.Exists before it is saved.
        /// </summary>
        private string DX_Keeper_Log = string.Empty;
        private String AdifLogFile1 = string.Empty;
        private String AdifLogFile2 = string.Empty;

        public frmSetup()
        {
            InitializeComponent();
            // The trailing backslash matters because makeXMLfile joins configFilePath and
            // configXMLfileName with no separator.
            XML_Setup.setConfigFilePath(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\JT65LogView\\");
            XML_Setup.setConfigXMLfileName("setup.xml");
            // Values are compared after ToLower, so "True" as written by bool.ToString in
            // makeXMLfile and "true" both check the box.
            if (XML_Setup.getXMLelement("BackupLog").ToLower() == "true")
                chkBackupLog.Checked = true;
            txtBackupFolder.Text = XML_Setup.getXMLelement("BackupFolder");
            // makeXMLfile leaves out BackupFolder when it is empty, so an empty value here means
            // no folder was saved, and the box cannot be ticked until one is given.
            if (XML_Setup.getXMLelement("BackupFolder") == string.Empty)
                chkBackupLog.Enabled = false;
            if (XML_Setup.getXMLelement("MakeDotCopy").ToLower() == "true")
                chkSaveForHRD.Checked = true;
            txtSaveDotCopy.Text = XML_Setup.getXMLelement("MakeDotCopyFolder");
            if (XML_Setup.getXMLelement("MakeDotCopyFolder") == string.Empty)
                chkSaveForHRD.Enabled = false;
            if (XML_Setup.getXMLelement("DupeCheck").ToLower() == "true")
                chkDupeWatch.Checked = true;
            if (XML_Setup.getXMLelement("chkLogforJT65only").ToLower() == "true")
                chkLogforJT65only.Checked = true;
            // Unlike the other boxes, this one is set both ways, so its state always matches the
            // file, whatever the designer default is.
            if (XML_Setup.getXMLelement("overWriteBU").ToLower() == "true")
                overWriteBU.Checked = true;
            else
                overWriteBU.Checked = false;
            // AdifLogFileOne
            if (XML_Setup.getXMLelement("txtAdifLogFile1").Trim() != string.Empty)
            {
                // The emptiness test above uses the trimmed value, but the text box gets the value
                // as stored. makeXMLfile already trims before writing.
                txtAdifLogFile1.Text = XML_Setup.getXMLelement("txtAdifLogFile1");
                // The ticked state is restored only when a path exists. With no path, the box
                // stays disabled and unticked.
                if (XML_Setup.getXMLelement("chkAdifLogFile1").ToLower() == "true")
                    chkAdifLogFile1.Checked = true;
            }
            else
                chkAdifLogFile1.Enabled = false;

            // AdifLogFileTwo
            if (XML_Setup.getXMLelement("txtAdifLogFile2").Trim() != string.Empty)
            {
                txtAdifLogFile2.Text = XML_Setup.getXMLelement("txtAdifLogFile2");
                if (XML_Setup.getXMLelement("chkAdifLogFile2").ToLower() == "true")
                    chkAdifLogFile2.Checked = true;
            }
            else
                chkAdifLogFile2.Enabled = false;


            if (XML_Setup.getXMLelement("chkDontPutWorkedWinInFront").ToLower() == "true")
                chkDontPutWorkedWinInFront.Checked = true;
            if (XML_Setup.getXMLelement("chkNewVersionOnStart").ToLower() == "true")
                chkNewVersionOnStart.Checked = true;
            // The HRD controls start hidden. They are shown only through showSelectedHRD_DSN, when
            // a DSN is saved and HRDlogDupe is true.
            comboBoxChooseHRD_DSN.Visible = false;
            panelHRDOptional.Visible = false;
            if (XML_Setup.getXMLelement("HRDlogDupe").ToLower() == "true")
                chkHRDlogDupe.Checked = true;
            // User name and password are loaded only when a DSN was saved, although makeXMLfile
            // writes them independently of it.
            if (XML_Setup.getXMLelement("HRD_DSN") != string.Empty)
            {
                HRD_DSN = XML_Setup.getXMLelement("HRD_DSN");
                txtHRDlogUserName.Text = XML_Setup.getXMLelement("HRDlogUserName");
                txtHRDlogPassword.Text = XML_Setup.getXMLelement("HRDlogPassword");
                showSelectedHRD_DSN();
            }
            if (XML_Setup.getXMLelement("DXKeeperLogDupe").ToLower() == "true")
            {
                chkDXKeeperlogDupe.Checked = true;
                panelDXKeeperLogFile.Visible = true;
            }
            else
                panelDXKeeperLogFile.Visible = false;
            // The path is loaded whatever the dupe setting is. It is empty if the file did not
            // exist at the last save, because makeXMLfile then leaves the element out.
            DX_Keeper_Log = XML_Setup.getXMLelement("DXKeeperLog");
            txtDXKeeperLog.Text = DX_Keeper_Log;
            // Cleared last, so the dialog opens with no unsaved changes, whatever the loading
            // steps above did.
            changeMade = false;
        }

        /// <summary>
        /// Puts the prompt or the chosen DSN into the combo box text. Visibility depends on
        /// HRDlogDupe as saved in the file, not on the check box. For example, a saved DSN with
        /// HRDlogDupe False fills the text but leaves the controls hidden.
        /// </summary>
        private void showSelectedHRD_DSN()
        {
            comboBoxChooseHRD_DSN.Text = "Choose HRD Log";
            if (HRD_DSN != string.Empty)
                comboBoxChooseHRD_DSN.Text = HRD_DSN;
            if (XML_Setup.getXMLelement("HRDlogDupe").ToLower() == "true")
            {
                comboBoxChooseHRD_DSN.Visible = true;
                panelHRDOptional.Visible = true;
            }
        }

        /// <summary>
        /// Writes all settings as a new setup.xml, replacing the whole file each time. Elements for
        /// empty or missing values are left out, and the constructor reads a missing element back
        /// as empty or unchecked. An exception is reported in a message box, and false tells the
        /// caller that the save failed.
        /// </summary>
        private bool makeXMLfile()
        {
            // No separator is added here. The constructor's folder ends in a backslash, giving
            // …\JT65LogView\setup.xml.
            string path = XML_Setup.configFilePath + XML_Setup.configXMLfileName;
            try
            {
                var xmlWriterSettings = new XmlWriterSettings();
                xmlWriterSettings.Indent = true;
                // XmlWriter.Create overwrites an existing file. If the path cannot be opened, for
                // example when the folder is missing, the exception goes to the catch below.
                using (XmlWriter xtw = XmlWriter.Create(path, xmlWriterSettings))
                {
                    xtw.WriteStartDocument();
                    xtw.WriteComment("This file is generated by JT65LogView. Please do not modify");
                    xtw.WriteStartElement("JT65LogViewSettings");
                    // Setup.xml ADI Auto Backup:
                    if (txtBackupFolder.Text.Trim() != string.Empty)
                    {
                        // bool.ToString writes "True" or "False", which the constructor reads back
                        // case-insensitively.
                        xtw.WriteElementString("BackupLog", chkBackupLog.Checked.ToString());
                        xtw.WriteElementString("BackupFolder", txtBackupFolder.Text.Trim());
                    }
                    else
                        xtw.WriteElementString("BackupLog", "False");
                    // Setup.xml HRD Corrupt Log File Backup:
                    if (txtSaveDotCopy.Text.Trim() != string.Empty)
                    {
                        xtw.WriteElementString("MakeDotCopy", chkSaveForHRD.Checked.ToString());
                        xtw.WriteElementString("MakeDotCopyFolder", txtSaveDotCopy.Text.Trim());
                    }
                    else
                        xtw.WriteElementString("MakeDotCopy", "False");
                    // Setup.xml ADIF Log Dupe settings
                    xtw.WriteElementString("DupeCheck", chkDupeWatch.Checked.ToString());
                    // Setup.xml HRD Logbook Dupe settings
                    xtw.WriteElementString("HRDlogDupe", chkHRDlogDupe.Checked.ToString());
                    // Left out when empty, so the constructor skips loading the DSN, user name and
                    // password on the next open.
                    if (HRD_DSN != string.Empty)
                        xtw.WriteElementString("HRD_DSN", HRD_DSN);
                    if (txtHRDlogUserName.Text.Trim() != string.Empty)
                        xtw.WriteElementString("HRDlogUserName", txtHRDlogUserName.Text.Trim());
                    if (txtHRDlogPassword.Text.Trim() != string.Empty)
                        xtw.WriteElementString("HRDlogPassword", txtHRDlogPassword.Text.Trim());
                    // Setup.xml DXKeeper Logbook Dupe settings
                    if (File.Exists(DX_Keeper_Log))
                    {
                        xtw.WriteElementString("DXKeeperLog", DX_Keeper_Log);
                        xtw.WriteElementString("DXKeeperLogDupe", chkDXKeeperlogDupe.Checked.ToString());
                    }
                    else
                        xtw.WriteElementString("DXKeeperLogDupe", "False");
                    // Only a warning. The file is still written in full and the method still
                    // returns true.
                    if (DX_Keeper_Log == string.Empty && chkDXKeeperlogDupe.Checked)
                        MessageBox.Show("No DX Keeper Log was selected!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Setup.xml JT65 settings
                    xtw.WriteElementString("chkLogforJT65only", chkLogforJT65only.Checked.ToString());
                    xtw.WriteElementString("overWriteBU", overWriteBU.Checked.ToString());
                    //AdifLogFile1
                    xtw.WriteElementString("chkAdifLogFile1", chkAdifLogFile1.Checked.ToString());
                    // Written even when empty. The constructor trims it and disables
                    // chkAdifLogFile1 when nothing is left.
                    xtw.WriteElementString("txtAdifLogFile1", txtAdifLogFile1.Text.Trim());
                    //AdifLogFile2
                    xtw.WriteElementString("chkAdifLogFile2", chkAdifLogFile2.Checked.ToString());
                    xtw.WriteElementString("txtAdifLogFile2", txtAdifLogFile2.Text.Trim());
                    xtw.WriteElementString("chkDontPutWorkedWinInFront", chkDontPutWorkedWinInFront.Checked.ToString());
                    xtw.WriteElementString("chkNewVersionOnStart", chkNewVersionOnStart.Checked.ToString());
                    xtw.WriteEndElement();
                    xtw.WriteEndDocument();
                    xtw.Flush();
                    xtw.Close();
                }
                return true;
            }
            catch (Exception exception)
            {
                // Reporting here and returning false lets btnSaveAndClose_Click keep the dialog
                // open.
                MessageBox.Show("An error occured trying to write to the file: " + path + "\n\nSystem message:\n" + exception.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        private void lblInfo_Click(object sender, EventArgs e)
        {
        }

        private void Settings_Load(object sender, EventArgs e)
        {
            // DropDownList lets the user pick only a listed DSN instead of typing one.
            comboBoxChooseHRD_DSN.DropDownStyle = ComboBoxStyle.DropDownList;
            lblDotCopyExplain.Text = Misc.hrdDotExplainText1;
        }

        private void btnBrowseBackupFile_Click(object sender, EventArgs e)
        {
            // A cancel changes nothing.
            if (folderBrowserDlgBackup.ShowDialog() != DialogResult.OK)
                return;
            // A folder dialog returning OK gives a non-empty path, and the backup is then switched
            // on as well as enabled.
            backupLogFilePath = folderBrowserDlgBackup.SelectedPath;
            if (backupLogFilePath != string.Empty)
            {
                this.txtBackupFolder.Text = backupLogFilePath;
                this.chkBackupLog.Enabled = true;
                this.chkBackupLog.Checked = true;
            }
        }

        /// <summary>
        /// Runs from btnClose_Click and again from the FormClosing handler that Close triggers.
        /// Clearing changeMade here keeps the second call from asking again. The flag is cleared
        /// whatever the answer or the save result, so the close always goes ahead.
        /// </summary>
        private void setupClosingCheck()
        {
            if (changeMade && MessageBox.Show("Are have not saved the changes You made.\r\nDo You want to save them now?", "Warning", MessageBoxButtons.YesNo) == DialogResult.Yes)
                makeXMLfile();
            changeMade = false;
        }

        private void btnSaveAndClose_Click(object sender, EventArgs e)
        {
            // The flag is cleared before Close so the FormClosing handler does not ask again; a
            // failed save keeps the dialog open with the changes.
            if (makeXMLfile())
            {
                changeMade = false;
                Close();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            setupClosingCheck();
            Close();
        }

        private void chkBackupLog_CheckedChanged(object sender, EventArgs e)
        {
            this.changeMade = true;
        }

        private void txtBackupFolder_TextChanged(object sender, EventArgs e)
        {
            // Empty or blank text disables the box but leaves it ticked. makeXMLfile still writes
            // BackupLog as False in that case.
            if (this.txtBackupFolder.Text.Trim() == string.Empty)
                this.chkBackupLog.Enabled = false;
            else
            {
                this.chkBackupLog.Enabled = true;
            }
            this.changeMade = true;
        }

        private void txtSaveDotCopy_TextChanged(object sender, EventArgs e)
        {
            // Same rule as the backup folder: blank text disables the box, and makeXMLfile then
            // writes MakeDotCopy as False.
            if (this.txtSaveDotCopy.Text.Trim() == string.Empty)
                this.chkSaveForHRD.Enabled = false;
            else
            {
                this.chkSaveForHRD.Enabled = true;
            }
            this.changeMade = true;
        }

        private void btnBrowseDotFile_Click(object sender, EventArgs e)
        {
            if (folderBrowserDotFile.ShowDialog() != DialogResult.OK)
                return;
            // A pick switches the dot copy on, the same way as the backup folder browse.
            DotFilePath = folderBrowserDotFile.SelectedPath;
            if (DotFilePath != string.Empty)
            {
                this.txtSaveDotCopy.Text = DotFilePath;
                this.chkSaveForHRD.Enabled = true;
                this.chkSaveForHRD.Checked = true;
            }
        }

        private void saveFileDlgDot_FileOk(object sender, CancelEventArgs e)
        {
        }

        private void saveFileDlgBackup_FileOk(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// Runs for every close, including the title bar button. It never cancels the close, so
        /// answering No loses the edits.
        /// </summary>
        private void setup_FormClosing(object sender, FormClosingEventArgs e)
        {
            setupClosingCheck();
        }

        private void chkSaveForHRD_CheckedChanged(object sender, EventArgs e)
        {
            this.changeMade = true;
        }

        private void chkDupeWatch_CheckedChanged(object sender, EventArgs e)
        {
            this.changeMade = true;
        }

        private void HRDlogDNS_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.changeMade = true;
        }

        private void chkHRDlogDupe_CheckedChanged(object sender, EventArgs e)
        {
            // Each time the box is checked, the list is cleared and the DSN names are added again,
            // then the chosen log is shown in it.
            if (chkHRDlogDupe.Checked)
            {
                comboBoxChooseHRD_DSN.Visible = true;
                panelHRDOptional.Visible = true;
                // SortedList keys are unique and sorted, so the list shows each DSN once, in
                // order.
                SortedList serversDSN = databaseRoutines.listAllDSN();
                comboBoxChooseHRD_DSN.Text = "Choose HRD Log";
                // Cleared first so that ticking the box repeatedly does not add the names twice.
                comboBoxChooseHRD_DSN.Items.Clear();
                foreach (string serverDSN in serversDSN.Keys)
                {
                    comboBoxChooseHRD_DSN.Items.Add(serverDSN);
                }
                showSelectedHRD_DSN();
            }
            else
            {
                comboBoxChooseHRD_DSN.Visible = false;
                panelHRDOptional.Visible = false;
            }
            this.changeMade = true;
        }

        private void comboBoxChooseHRD_DSN_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndexChanged can fire with no item selected, in which case SelectedItem is
            // null and the chosen log stays as it was.
            if (comboBoxChooseHRD_DSN.SelectedItem == null)
                return;
            // Stored in HRD_DSN because that field, not the combo box text, is what makeXMLfile
            // saves.
            HRD_DSN = comboBoxChooseHRD_DSN.SelectedItem.ToString();
            showSelectedHRD_DSN();
            this.changeMade = true;
        }

        private void txtHRDlogUserName_TextChanged(object sender, EventArgs e)
        {
            changeMade = true;
        }

        private void txtHRDlogPassword_TextChanged(object sender, EventArgs e)
        {
            changeMade = true;
        }

        private void chkDXKeeperlogDupe_CheckedChanged(object sender, EventArgs e)
        {
            // Visible reads false while the form itself is not shown, so the hint below appears
            // only when the box is ticked with the dialog on screen.
            if (chkDXKeeperlogDupe.Checked)
                panelDXKeeperLogFile.Visible = true;
            else
                panelDXKeeperLogFile.Visible = false;
            if (DX_Keeper_Log.Trim() == string.Empty && chkDXKeeperlogDupe.Checked && panelDXKeeperLogFile.Visible)
                MessageBox.Show("Please click Browse to choose the DX Keeper Log file\r\nIt is by default in this folder:\r\n\nC:\\DXLab\\DXKeeper\\Databases\\");
            changeMade = true;
        }

        private void btnBrowseDXKeeperLog_Click(object sender, EventArgs e)
        {
            // The filter is set on every click because the same dialog also serves the ADIF browse
            // buttons with their own filter.
            openFileDialog.Filter = "mdb files|*.mdb|All files|*.*";
            // FileName keeps the last name picked in this shared dialog, possibly from the ADIF
            // browse buttons, so a cancel must change nothing.
            if (openFileDialog.ShowDialog() != DialogResult.OK)
                return;
            DX_Keeper_Log = openFileDialog.FileName;
            if (DX_Keeper_Log != string.Empty)
            {
                txtDXKeeperLog.Text = DX_Keeper_Log;
                // A picked file turns the DXKeeper dupe check on, which also shows its panel
                // through the check handler.
                chkDXKeeperlogDupe.Enabled = true;
                chkDXKeeperlogDupe.Checked = true;
            }
        }

        private void txtDXKeeperLog_TextChanged(object sender, EventArgs e)
        {
            // Keeps the field in step with typed text, so makeXMLfile's File.Exists test sees the
            // path the user typed, not only one that was browsed.
            DX_Keeper_Log = txtDXKeeperLog.Text;
            changeMade = true;
        }

        private void chkLogforJT65only_CheckedChanged(object sender, EventArgs e)
        {
            changeMade = true;
        }

        private void overWriteBU_CheckedChanged(object sender, EventArgs e)
        {
            changeMade = true;
        }

        private void chkAdifLogFile1_CheckedChanged(object sender, EventArgs e)
        {
            changeMade = true;
        }

        private void chkAdifLogFile2_CheckedChanged(object sender, EventArgs e)
        {
            changeMade = true;
        }

        private void butAdifLogFile1_Click(object sender, EventArgs e)
        {
            // The filter is reset here because the DXKeeper browse may have left it set for .mdb
            // files.
            openFileDialog.Filter = "adif files|*.adi;*.adif|All files|*.*";
            if (openFileDialog.ShowDialog() != DialogResult.OK)
                return;
            string adifLogFile = openFileDialog.FileName;
            if (adifLogFile != string.Empty)
            {
                // Unlike the DXKeeper browse, this does not tick chkAdifLogFile1. The text change
                // only enables it.
                txtAdifLogFile1.Text = adifLogFile.Trim();
            }
        }

        private void butAdifLogFile2_Click(object sender, EventArgs e)
        {
            openFileDialog.Filter = "adif files|*.adi;*.adif|All files|*.*";
            if (openFileDialog.ShowDialog() != DialogResult.OK)
                return;
            string adifLogFile = openFileDialog.FileName;
            if (adifLogFile != string.Empty)
            {
                txtAdifLogFile2.Text = adifLogFile.Trim();
            }
        }

        private void txtAdifLogFile1_TextChanged(object sender, EventArgs e)
        {
            // Blank text both disables and unticks the box, so a cleared path is saved with
            // chkAdifLogFile1 False.
            if (txtAdifLogFile1.Text.Trim() != string.Empty)
            {
                chkAdifLogFile1.Enabled = true;
            }
            else
            {
                chkAdifLogFile1.Enabled = false;
                chkAdifLogFile1.Checked = false;
            }
            this.changeMade = true;
        }

        private void txtAdifLogFile2_TextChanged(object sender, EventArgs e)
        {
            // Same rule as the first ADIF slot: a blank path disables and unticks chkAdifLogFile2.
            if (txtAdifLogFile2.Text.Trim() != string.Empty)
            {
                chkAdifLogFile2.Enabled = true;
            }
            else
            {
                chkAdifLogFile2.Enabled = false;
                chkAdifLogFile2.Checked = false;
            }
            this.changeMade = true;
        }

        private void chkDontPutWorkedWinInFront_CheckedChanged(object sender, EventArgs e)
        {
            changeMade = true;
        }

        private void chkNewVersionOnStart_CheckedChanged(object sender, EventArgs e)
        {
            changeMade = true;
        }
    }
}
