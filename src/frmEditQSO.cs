/*
 * Lets the user edit or delete one logged QSO in an ADIF log and writes the change back to the log
 * file. The constructor takes the row's values, keeps them in AdifDataFromView and shows them in a
 * one-row grid. Cell events check each edit and turn the save button on or off. Save and delete
 * both go through replaceModifiedAdifLineInStringAndSaveFile, which backs up the log, finds the
 * record by its QSO number, checks that it still matches the values first shown and rewrites the
 * whole file. The window position is read from an XML file on load and written back on each close.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using System.IO;

namespace JT65LogView {
    public partial class frmEditQSO : Form {
        /// <summary>
        /// Reads and writes this form's window position in editQSOsettings.xml, under the local
        /// application data folder.
        /// </summary>
        logViewXML XML_EditQSO = new logViewXML();
        /// <summary>
        /// Reads setup.xml; only its overWriteBU entry is used here, to choose the backup mode.
        /// </summary>
        logViewXML XML_Setup = new logViewXML();
        string[] modifiedAdifData = new string[10];
        /// <summary>
        /// Holds the values as first shown, in grid column order: 0 to 8 are call through grid
        /// square, 9 is left empty and 10 is the QSO number. They restore rejected edits, tell
        /// changed cells from unchanged ones and confirm that the file record is still the same.
        /// </summary>
        readonly string[] AdifDataFromView = new string[11];
        dateAndTime DT = new dateAndTime();
        adifRoutines adif = new adifRoutines();
        /// <summary>
        /// Tag names of the nine editable fields, in the same order as the first nine grid columns,
        /// so index i of this list, of AdifDataFromView and of the row's cells all name the same
        /// field.
        /// </summary>
        readonly string[] itemWordList = { "CALL", "BAND", "QSO_DATE", "TIME_ON", "TIME_OFF", "FREQ", "RST_SENT", "RST_RCVD", "GRIDSQUARE" };

        public frmEditQSO(string editCall, string editBand, string editQSOdate, string editQSOtime_ON,
        string editQSOtime_OFF, string editFreq, string editRST_sent, string editRST_rcvd, string editGrid, string QSO_Number) {
            InitializeComponent();
            XML_EditQSO.setConfigFilePath(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\JT65LogView\");
            XML_EditQSO.setConfigXMLfileName("editQSOsettings.xml");
            XML_Setup.setConfigFilePath(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\JT65LogView\");
            XML_Setup.setConfigXMLfileName("setup.xml");
            // Call, band and grid square are upper-cased to match the file, which is upper-cased
            // when read; the hidden date-and-time column gets an empty string and the QSO number
            // goes last.
            AdifDataFromView = new string[] { editCall.ToUpper(), editBand.ToUpper(), editQSOdate, editQSOtime_ON, editQSOtime_OFF, editFreq, editRST_sent, editRST_rcvd, editGrid.ToUpper(), "", QSO_Number };            
            // The grid then holds exactly one row, which later code reads as row 0.
            editDataGrid.Rows.Add(AdifDataFromView);
        }

        private void btnCancel_Click(object sender, EventArgs e) {
            this.Close();
        }

        private void frmEditQSO_Load(object sender, EventArgs e) {
            // Each coordinate falls back to 200 when its stored element is missing or not a
            // number, because the failed conversion is swallowed and the default stays.
            int screenSetting = 200;
            try {
                screenSetting = Convert.ToInt32(XML_EditQSO.getXMLelement("ScreenPosX"));
            }
            catch { }
            this.Left = screenSetting;
            // Reset so that a failed Y read gives 200 rather than reusing the X value.
            screenSetting = 200;
            try {
                screenSetting = Convert.ToInt32(XML_EditQSO.getXMLelement("ScreenPosY"));
            }
            catch { }
            this.Top = screenSetting;
        }

        private void editDataGrid_CellEnter(object sender, DataGridViewCellEventArgs e) {
            // Saving needs the call, band, date and time-off cells (columns 0, 1, 2 and 4) to hold
            // a value; time-on may stay empty. The same test runs on cell enter, cell leave and
            // end of edit, so the button follows the row's state.
            if (editDataGrid.Rows[e.RowIndex].Cells[0].Value == null || editDataGrid.Rows[e.RowIndex].Cells[1].Value == null
            || editDataGrid.Rows[e.RowIndex].Cells[2].Value == null || editDataGrid.Rows[e.RowIndex].Cells[4].Value == null) {
                btnSaveAndClose.Enabled = false;
            }
            else {
                btnSaveAndClose.Enabled = true;
            }
        }

        private void editDataGrid_CellLeave(object sender, DataGridViewCellEventArgs e) {
            editDataGrid.RefreshEdit();
            editDataGrid.Update();
            // A blank call or band is refused, and the value first shown is put back.
            if (editDataGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null && editDataGrid.Columns[e.ColumnIndex].Name == "Call") {
                MessageBox.Show(editDataGrid.Columns[e.ColumnIndex].HeaderText + " Can't be blank", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                editDataGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = AdifDataFromView[0];
            }
            if (editDataGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null && editDataGrid.Columns[e.ColumnIndex].Name == "Band") {
                MessageBox.Show(editDataGrid.Columns[e.ColumnIndex].HeaderText + " Can't be blank", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                editDataGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = AdifDataFromView[1];
            }
            // The date must pass isValidDate; an invalid or blank date goes back to the original
            // value.
            if (editDataGrid.Columns[e.ColumnIndex].Name == "QSOdate") {
                if (editDataGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null) {
                    if (!DT.isValidDate(editDataGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString())) {
                        MessageBox.Show("Invalid date!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        editDataGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = AdifDataFromView[2];
                    }
                }
                else {
                    MessageBox.Show(editDataGrid.Columns[e.ColumnIndex].HeaderText + " can not be empty", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    editDataGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = AdifDataFromView[2];
                }
            }
            // Time-on is checked only when it is present, so clearing it is accepted, unlike
            // time-off below, which reverts when blank.
            if (editDataGrid.Columns[e.ColumnIndex].Name == "QSOtime_ON") {
                if (editDataGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null) {
                    if (!DT.IsValidTime(editDataGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString())) {
                        MessageBox.Show(editDataGrid.Columns[e.ColumnIndex].HeaderText + " Invalid time." +
                        "\r\nFormat must be 24H, and formattet: HH:mm (Example: 01:23, 23:45)", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        editDataGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = AdifDataFromView[3];
                    }
                }
            }
            if (editDataGrid.Columns[e.ColumnIndex].Name == "QSOtime_OFF") {
                if (editDataGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null) {
                    if (!DT.IsValidTime(editDataGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString())) {
                        MessageBox.Show(editDataGrid.Columns[e.ColumnIndex].HeaderText + " Invalid time." +
                        "\r\nFormat must be 24H, and formattet: HH:mm (Example: 01:23, 23:45)", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        editDataGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = AdifDataFromView[4];
                    }
                }
                else {
                    MessageBox.Show(editDataGrid.Columns[e.ColumnIndex].HeaderText + " can not be empty", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    editDataGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = AdifDataFromView[4];
                }
            }
            // Checked again after the restores above, which may have filled a cell again.
            if (editDataGrid.Rows[e.RowIndex].Cells[0].Value == null || editDataGrid.Rows[e.RowIndex].Cells[1].Value == null
            || editDataGrid.Rows[e.RowIndex].Cells[2].Value == null || editDataGrid.Rows[e.RowIndex].Cells[4].Value == null) {
                btnSaveAndClose.Enabled = false;
            }
            else {
                btnSaveAndClose.Enabled = true;
            }
        }

        private void editDataGrid_CellEndEdit(object sender, DataGridViewCellEventArgs e) {
            if (editDataGrid.Rows[e.RowIndex].Cells[0].Value == null || editDataGrid.Rows[e.RowIndex].Cells[1].Value == null
            || editDataGrid.Rows[e.RowIndex].Cells[2].Value == null || editDataGrid.Rows[e.RowIndex].Cells[4].Value == null) {
                btnSaveAndClose.Enabled = false;
            }
            else {
                btnSaveAndClose.Enabled = true;
            }
        }

        private void btnSaveAndClose_Click(object sender, EventArgs e) {
            // Only the nine editable columns are copied; a null cell becomes an empty string.
            for (int i = 0; i < 9; i++) {
                if (editDataGrid.Rows[0].Cells[i].Value == null) {
                    modifiedAdifData[i] = string.Empty;
                }
                else {
                    modifiedAdifData[i] = editDataGrid.Rows[0].Cells[i].Value.ToString();
                }
            }
            // Passing true selects editing rather than deleting.
            replaceModifiedAdifLineInStringAndSaveFile(true);
            frmMain.m_bDirty = true;
            this.Close();
        }

        private bool backupFileBeforeModify(string fileToBackup, bool overWrite) {
            // If True; Ovewrite the last backup ELSE: Save the file using Incremental backup method,
            // Filename.editbackup_1, Filename.editbackup_2 etc.
            string path = System.IO.Path.GetDirectoryName(fileToBackup);
            string backupFile = String.Empty;
            int i = 1;
            if (overWrite) {
                // In overwrite mode one backup is kept beside the log; for example,
                // C:\logs\wsjt.adi becomes C:\logs\wsjt.editbackup. Otherwise the name ends in "_"
                // and a number is added below.
                backupFile = path + @"\" + System.IO.Path.GetFileNameWithoutExtension(fileToBackup) + ".editbackup";
            }
            else {
                backupFile = path + @"\" + System.IO.Path.GetFileNameWithoutExtension(fileToBackup) + ".editbackup_";
            }
            try {
                if (overWrite) {
                    File.Copy(fileToBackup, backupFile, true);
                }
                else {
                    // Finds the first unused number: if wsjt.editbackup_1 and wsjt.editbackup_2
                    // exist, the copy goes to wsjt.editbackup_3. Copy will not overwrite in this
                    // mode.
                    while (System.IO.File.Exists(backupFile + i.ToString())) {
                        i++;
                    }
                    File.Copy(fileToBackup, backupFile + i.ToString(), false);
                }
            }
            catch (Exception ex) {
                // Any copy failure is reported, and false tells the caller to leave the log
                // untouched.
                MessageBox.Show("Backup of Your Log file:  " + fileToBackup + " failed" +
                    "\n\rYour modifications can not be saved!" + "\r\nError: " + ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        private string readAdifFileData(string adifFileName) {
            // Read log file      
            bool loopFlag = false;
            int timeOutCounter = 0;
            int maxTimeOutTries = 20;
            string adifFileData = string.Empty;
            // Tries up to 20 times, 50 ms apart (about one second), in case another program holds
            // the log open; returns an empty string if every attempt fails.
            while (!loopFlag && timeOutCounter < maxTimeOutTries) {
                timeOutCounter++;
                try {
                    System.IO.StreamReader readLogFile = new System.IO.StreamReader(adifFileName);
                    adifFileData = readLogFile.ReadToEnd();
                    readLogFile.Close();
                    loopFlag = true;
                }
                catch {
                    System.Threading.Thread.Sleep(50);
                }
                finally {
                    // After the last try, a message is shown only if the file does not exist; a
                    // file that exists but stays locked gives an empty result with no message.
                    if (timeOutCounter >= maxTimeOutTries) {
                        if (!System.IO.File.Exists(adifFileName)) {
                            MessageBox.Show("The Log file:\n\n" + adifFileName + "\n\nwas not found or is unreadable.", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            adifFileName = string.Empty;
                        }
                    }
                }
            }
            return adifFileData;
        }

        private bool isEditedLineCorrect(string oldQSOline) {
            bool replaceLineFlag = true;
            // Dots become commas so the stored frequency compares with the view value, which the
            // caller has rewritten the same way.
            oldQSOline = oldQSOline.Replace(".", ",");
            // All nine fields must match after trimming; a single difference makes the result
            // false.
            for (int i = 0; i < 9; i++) {
                if (i == 3 || i == 4) {
                    // Times in the file may carry seconds (HHMMSS); only the first four characters
                    // (HHMM) are compared with the view value, which lacks seconds. Padding lets an
                    // empty or shorter stored time compare as it is.
                    if (adif.getAdifItem(itemWordList[i], oldQSOline).Trim().PadRight(4).Substring(0, 4).Trim() != AdifDataFromView[i].Trim()) {
                        replaceLineFlag = false;
                    }
                }
                else {
                    if (adif.getAdifItem(itemWordList[i], oldQSOline).Trim() != AdifDataFromView[i].Trim()) {
                        replaceLineFlag = false;
                    }                    
                }
            }
            return replaceLineFlag;
        }

        private void replaceModifiedAdifLineInStringAndSaveFile(bool action) {
            logViewXML XML_SettingsGetFile = new logViewXML();
            XML_SettingsGetFile.setConfigFilePath(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\JT65LogView\");
            XML_SettingsGetFile.setConfigXMLfileName("settings.xml");
            // The log file path comes from the adifFileToMonitor entry in settings.xml.
            string adifFileName = XML_SettingsGetFile.getXMLelement("adifFileToMonitor").Trim();
            string fileToWrite = String.Empty;
            string searchItem = String.Empty;
            string replacementItem = String.Empty;
            string adifFileData = String.Empty;
            string newQSO = String.Empty;
            int cellIndex = 0;
            int QSO_Number = 0;
            bool overwriteFlag = false;
            if (XML_Setup.getXMLelement("overWriteBU").ToLower() == "true") {
                overwriteFlag = true;
            }
            // Nothing is read or written unless the backup succeeded.
            if (this.backupFileBeforeModify(adifFileName, overwriteFlag)) {
                // FileShare.None keeps other processes from opening the log while it is read.
                using (FileStream stream = File.Open(adifFileName, FileMode.Open, FileAccess.Read, FileShare.None)) {
                    using (StreamReader reader = new StreamReader(stream)) {
                        adifFileData = reader.ReadToEnd();
                        // Upper-casing and removing line breaks, tabs and every space puts all
                        // records on one line with no gaps, so field values that contain spaces
                        // lose them in the rewritten file.
                        adifFileData = adifFileData.ToUpper().Trim();
                        adifFileData = adifFileData.Replace("\r", string.Empty);
                        adifFileData = adifFileData.Replace("\n", string.Empty);
                        adifFileData = adifFileData.Replace("\t", string.Empty);
                        adifFileData = adifFileData.Replace(" ", string.Empty);
                    }
                }
                // Splitting on <EOR> gives one element per record; the first element also carries
                // the header up to <EOH>, and the text after the last <EOR> becomes an empty
                // element.
                string[] adifData = Regex.Split(adifFileData, "<EOR>");
                string storedLength = String.Empty;
                string modifiedLength = String.Empty;
                foreach (string oldQSOline in adifData) {
                    // The counter starts at 0 and the record used is adifData[QSO_Number - 1], so
                    // QSO numbers count from 1: number 3 is reached on the fourth pass and edits
                    // adifData[2]. A number past the last element ends the loop without writing
                    // anything.
                    if (QSO_Number == Convert.ToInt32(AdifDataFromView[10])) {
                        // These rewrites turn the view values into the file's form (date without
                        // dashes, times without colons, comma decimal) so they match both the
                        // check below and the edited cells, which tell which fields changed.
                        // Example: "2013-05-04" becomes "20130504", "12:34" becomes "1234".
                        AdifDataFromView[2] = AdifDataFromView[2].Replace("-", string.Empty);
                        AdifDataFromView[3] = AdifDataFromView[3].Replace(":", string.Empty);
                        AdifDataFromView[4] = AdifDataFromView[4].Replace(":", string.Empty);
                        AdifDataFromView[5] = AdifDataFromView[5].Replace(".", ",");
                        // The record is changed only if it still equals the values first shown;
                        // otherwise the user is told and nothing is written.
                        if (isEditedLineCorrect(adifData[QSO_Number - 1])) {
                            if (action == true) {
                                newQSO = adifData[QSO_Number - 1];
                                foreach (string item in itemWordList) {      // Replace all items of QSO with new modifications!
                                    // The cell at cellIndex lines up with itemWordList[cellIndex];
                                    // column order and that list must stay in step. A null cell
                                    // throws here, which is why save is disabled while key cells
                                    // are empty.
                                    string modifiedValue = editDataGrid.Rows[0].Cells[cellIndex].Value.ToString().Trim();
                                    // Dates and times are put into file form so they can be
                                    // compared with AdifDataFromView, which was rewritten the same
                                    // way above.
                                    switch (cellIndex) {
                                        case 2:
                                            modifiedValue = modifiedValue.Replace("-", string.Empty);
                                            break;
                                        case 3:
                                        case 4:
                                            modifiedValue = modifiedValue.Replace(":", string.Empty);
                                            break;
                                        default:
                                            break;
                                    }
                                    // The search tag rebuilds the old field from the record's own
                                    // text, which may hold seconds (HHMMSS) or a decimal dot where
                                    // the view values do not. Example: old call "K1ABC" gives
                                    // "<CALL:5>K1ABC". A field left as it was keeps its stored text.
                                    string storedValue = adif.getAdifItem(item, newQSO);
                                    if (modifiedValue == AdifDataFromView[cellIndex].Trim()) {
                                        modifiedValue = storedValue;
                                    }
                                    // Each tag's length is recomputed from the text it carries, as
                                    // ADIF requires; for example, a call edited to "W1AW" is
                                    // written as "<CALL:4>W1AW".
                                    storedLength = storedValue.Length.ToString();
                                    modifiedLength = modifiedValue.Length.ToString();
                                    searchItem = "<" + item + ":" + storedLength + ">" + storedValue;
                                    replacementItem = "<" + item + ":" + modifiedLength + ">" + modifiedValue;
                                    // A field that the record lacks is added to the end of the
                                    // record instead.
                                    if (newQSO.IndexOf("<" + item + ":") != -1) {
                                        newQSO = newQSO.Replace(searchItem, replacementItem);
                                    }
                                    else {
                                        newQSO += replacementItem;
                                    }
                                    cellIndex++;
                                }
                                // The edited record replaces the old one in the array; all other
                                // elements stay as read.
                                adifData[QSO_Number - 1] = newQSO;
                            }
                            else {   // Action is delete = no modifications to QSO's in log. Will be deleted on the loop below.
                                adifData[QSO_Number - 1] = string.Empty;
                            }
                            // Rebuilds the file: each non-empty element gets <EOR> and a line
                            // break. This also drops a deleted record and the empty element after
                            // the last <EOR>.
                            foreach (string loggedQSO in adifData) {         // Write file with modifications!
                                if (loggedQSO.Trim() != string.Empty) {
                                    fileToWrite = fileToWrite + loggedQSO + "<EOR>" + "\r\n";
                                }
                            }
                            fileToWrite = fileToWrite.ToUpper();
                            // Puts the header on its own line, ahead of the first record.
                            fileToWrite = fileToWrite.Replace("<EOH>", "<EOH>" + "\r\n");
                            // Replaces the whole log file; break then ends the search after the
                            // single match.
                            System.IO.File.WriteAllText(adifFileName, fileToWrite);
                            break;
                        }
                        else {
                            MessageBox.Show("Your changes can not be saved!" +
                            "\r\nThe log is either not updated in the log view grid or has been changed outside this program!",
                            "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        }
                    }
                    QSO_Number++;
                }
            }
        }

        private void btnDelete_Click(object sender, EventArgs e) {
            // Only a Yes answer deletes the QSO; the form closes either way.
            if (MessageBox.Show("Do You really want to delete this QSO?","Delete QSO with " + AdifDataFromView[0],
            MessageBoxButtons.YesNo,MessageBoxIcon.Exclamation) == DialogResult.Yes) {
                replaceModifiedAdifLineInStringAndSaveFile(false);
            }
            this.Close();
        }

        private void makeXMLfile() {
            // A minimized window reports an off-screen position, so the position is saved only
            // when the window is not minimized, and the last stored one is kept otherwise.
            if (this.WindowState != FormWindowState.Minimized) {
                string fullFileName = XML_EditQSO.configFilePath + XML_EditQSO.configXMLfileName;
                try {
                    // Create an XML writer with settings    
                    XmlWriterSettings settings = new XmlWriterSettings();
                    settings.Indent = true;
                    // Writes the root JT65LogViewSettings with the ScreenPosY and ScreenPosX
                    // elements that frmEditQSO_Load reads back; an existing file is replaced.
                    using (XmlWriter writer = XmlWriter.Create(fullFileName, settings)) {
                        // Write XML data    
                        writer.WriteStartDocument();
                        writer.WriteComment("This file is generated by JT65LogView. Please do not modify");
                        writer.WriteStartElement("JT65LogViewSettings");
                        writer.WriteElementString("ScreenPosY", this.Top.ToString());
                        writer.WriteElementString("ScreenPosX", this.Left.ToString());
                        writer.WriteEndElement();

                        //     End the XML document   
                        writer.WriteEndDocument();    //close root element        

                        //     Finish writing
                        writer.Flush();
                        writer.Close();
                    }
                }
                catch (Exception e) {
                    // Write errors are shown but do not stop the form from closing.
                    MessageBox.Show("An error occured trying to write to the file: " + fullFileName +
                    "\n\nSystem message:\n" + e.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void frmEditQSO_FormClosing(object sender, FormClosingEventArgs e) {
            // Runs on every close, whether by save, delete or cancel, so the position is kept each
            // time.
            this.makeXMLfile();
        }
    }
}
