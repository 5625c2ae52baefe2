/*
 * Shows an ADIF log in a grid and, every 250 ms, looks up the callsign read from another running
 * program in that log and in the extra logs switched on in setup.xml. readAndformatLog runs at
 * start, after Open and on each watcher change; it puts the log into logContentFormatted and sets
 * m_bDirty. tmrEditNotify_Tick then rebuilds, sorts and numbers the grid and clears the flag.
 * chkIfWorked merges lines from the own log, chkHRD_Log, chkDXLabDXKeeper_Log and chkExtraAdifFile
 * for frmShowWorked. Failures flash the title through tmrAlert and show a message; window place
 * and log path go to settings.xml.
 */
using System;
using System.IO;
using System.Xml;
using System.Data;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace JT65LogView
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Both constants come from the shared assembly-info class, so the window title and the
        /// update check in chkForNewVersion use the same version text as the build.
        /// </summary>
        public const string AssemblyFileVersion = JT65LogViewVersion.AssemblyInfo.AssemblyFileVersion;
        public const string AssemblyDescription = JT65LogViewVersion.AssemblyInfo.AssemblyDescription;

        /// <summary>
        /// Set by readAndformatLog when new log text is ready and cleared by tmrEditNotify_Tick
        /// once the grid is rebuilt. It is static, so other code in the program can also request a
        /// rebuild. It is set false only when a read gives up with the file missing.
        /// </summary>
        public static bool m_bDirty = false;
        /// <summary>
        /// When true, a left click on a Call cell opens that row in frmEditQSO; no code in this
        /// class changes it.
        /// </summary>
        public bool enableEditQSO = true;

        /// <summary>
        /// Written just before frmInternetBrowser is created on a right click in the Call column;
        /// that form is built without arguments, so this static holds the clicked call at that
        /// moment.
        /// </summary>
        public static string clickedCall;
        /// <summary>
        /// Shown in the window title through programInfo: the word Version, the file version, a
        /// space and the assembly description.
        /// </summary>
        public static string versionInfo = "Version " + AssemblyFileVersion + " " + AssemblyDescription;
        /// <summary>
        /// Fixed file name of the copy with commas turned into dots; makeDotCopyFile writes it into
        /// the MakeDotCopyFolder from setup.xml and overwrites any earlier copy there.
        /// </summary>
        public static string jt65hfLogDotVersionFileName = "jt65hf_log_dot_version.adi";
        private string programInfo = "JT65-HF Log View " + versionInfo;
        public static bool chkIfWorkedDone = false;
        /// <summary>
        /// Counts tmrAlert ticks of the current alert; tmrAlert_Tick resets it to zero after the
        /// third flash.
        /// </summary>
        public static int alertCnt = 0;
        /// <summary>
        /// Read by chkIfWorked on each lookup tick; while it is false, every tick restarts the
        /// alert with the not-running warning.
        /// </summary>
        public static bool isJT65HF_Running = false;
        /// <summary>
        /// Text that tmrAlert_Tick swaps into the title; each alert path sets it just before
        /// enabling tmrAlert, and the tick handler puts back the generic alert text when the
        /// flashing ends.
        /// </summary>
        public static string alertTopText = string.Empty;
        public string backupLogFilePath = string.Empty;

        /// <summary>
        /// XMLfrmMain reads and writes settings.xml (watched log path, window position and height);
        /// XML_Setup reads setup.xml, which holds the lookup, backup and dot-copy choices. The
        /// constructor points both at the same folder.
        /// </summary>
        logViewXML XMLfrmMain = new logViewXML();
        logViewXML XML_Setup = new logViewXML();

        dateAndTime DT = new dateAndTime();
        adifRoutines adif = new adifRoutines();
        misc Misc = new misc();

        /// <summary>
        /// The own log after readAndformatLog: header removed, upper-cased, one ADIF record per
        /// line. Both the grid rebuild and the own-log dupe check read this string instead of the
        /// file.
        /// </summary>
        string logContentFormatted = string.Empty;
        /// <summary>
        /// Last callsign looked up; chkIfWorked skips every lookup while the read callsign equals
        /// it, so each new call is searched once and not on every 250 ms tick.
        /// </summary>
        string lastCallChecked = string.Empty;

        /// <summary>
        /// Replaced by setupWatcher for each newly chosen log; the Open menu stops and disposes the
        /// old one first.
        /// </summary>
        System.IO.FileSystemWatcher watcher = new System.IO.FileSystemWatcher();

        Form showWorked; // Needed so only 1 instance of this form will exist
        /// <summary>
        /// Last edit window; it is shown modally, so the grid cannot be clicked again until it
        /// closes.
        /// </summary>
        Form editQSO;

        /// <summary>
        /// Counts rows added during a grid rebuild; it numbers each row's hidden QSO_Number and
        /// gives the total in the title.
        /// </summary>
        int qsoCnt = 0;
        int printRow = 0; // Next grid row to print
        
        /// <summary>
        /// Allows one running copy only, points both XML helpers at the settings folder, and, when
        /// a log path was saved, starts watching it and reads it so the first tick fills the grid.
        /// </summary>
        public frmMain()
        {
            // A second copy is found by process name: with this one and another of the same name
            // running, the array holds 2 entries and this copy ends itself.
            string appName = System.Diagnostics.Process.GetCurrentProcess().ProcessName;
            System.Diagnostics.Process[] p = System.Diagnostics.Process.GetProcessesByName(appName);

            if (p.Length > 1)
            {
                MessageBox.Show("JT65-HF Log View is already running!" + "\r\n" + "\n" + "Press OK to exit this instance", "Error!", 
                     MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Kill ends the process at once, so no form is shown and the return below is never
                // reached in practice.
                System.Diagnostics.Process.GetCurrentProcess().Kill();
                return;
            }

            // The controls must exist before adifFileToMon and tmrAlert are used below.
            InitializeComponent();

            // Both helpers use the JT65LogView folder under the local application-data folder with
            // different file names; the path ends in a backslash, so the file names are appended
            // to it directly.
            XMLfrmMain.setConfigFilePath(Environment.GetFolderPath(
                                         Environment.SpecialFolder.LocalApplicationData) + @"\JT65LogView\");
            XMLfrmMain.setConfigXMLfileName("settings.xml");

            XML_Setup.setConfigFilePath(Environment.GetFolderPath(
                                         Environment.SpecialFolder.LocalApplicationData) + @"\JT65LogView\");
            XML_Setup.setConfigXMLfileName("setup.xml");

            // The alert timer starts off; each alert turns it on, and tmrAlert_Tick turns it off
            // after three flashes 1500 ms apart.
            tmrAlert.Enabled = false;
            tmrAlert.Interval = 1500;

            m_bDirty = false; // Request Read and format log if dirty

            logContentFormatted = string.Empty;

            // Restores the log chosen last time; an empty value means no log is loaded at start.
            adifFileToMon.Text = XMLfrmMain.getXMLelement("adifFileToMonitor").Trim();

            // The folder is created here so that makeXMLfile can later write settings.xml into it.
            if (!Directory.Exists(XMLfrmMain.configFilePath))
            {
                Directory.CreateDirectory(XMLfrmMain.configFilePath);
            }

            // The update check runs only when the setup value is the text true, in any case.
            if (XML_Setup.getXMLelement("chkNewVersionOnStart").ToLower() == "true")
            {
                chkForNewVersion();
            }
            
            // The watcher is set up before the first read, so later writes to the file trigger
            // readAndformatLog again.
            if (adifFileToMon.Text.Trim()  != string.Empty)
            {
                setupWatcher();  // Setup watching if adi file(so it will update automaticaly)
                readAndformatLog();  // Read and go if a file is selected
            }
        }

        /// <summary>
        /// Compares this build's file version with the published one for its channel: a description
        /// containing beta, in any case, checks the beta version, otherwise the final version. Any
        /// difference in the text, not only a higher number, offers the download page.
        /// </summary>
        private void chkForNewVersion()
        {
            string myVersion = AssemblyFileVersion.Trim();

            misc versionCheck = new misc();

            if (AssemblyDescription.ToLower().Trim().IndexOf("beta") != -1)
            {
               if (versionCheck.getBetaVersion()  != myVersion)
               {
                   if (MessageBox.Show("Do You want to go to the download page?", "New JT65-HF LogView version is available (" 
                       + versionCheck.getBetaVersion() + " Beta)", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                   {
                       // Process.Start with a web address opens it in the shell's default handler
                       // for web links.
                       System.Diagnostics.Process.Start("http://www.hamtools.example/util/jt65hf-log-view");
                   }
               }
            }
            else
            {
                if (versionCheck.getFinalVersion()  != myVersion)
                {
                    if (MessageBox.Show("Do You want to go to the download page?", "New JT65-HF LogView version is available (" 
                        + versionCheck.getFinalVersion() + ")",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                   {
                       System.Diagnostics.Process.Start("http://www.hamtools.example/util/jt65hf-log-view");
                   }
                }
            }
            
        }
        
        /// <summary>
        /// Rewrites settings.xml as a whole, so a value not written here is gone from the file. A
        /// write error flashes the title and shows the path with the system message.
        /// </summary>
        private void makeXMLfile()
        {
            try
            {
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Indent = true;

                using (XmlWriter writer = XmlWriter.Create(XMLfrmMain.configFilePath + XMLfrmMain.configXMLfileName, settings))
                {
                    writer.WriteStartDocument();
                    writer.WriteComment("This file is generated by JT65LogView. Please do not modify");
                    writer.WriteStartElement("JT65LogViewSettings");

                    // An empty path is not written, so the next start finds no log to open.
                    if (adifFileToMon.Text.Trim() != string.Empty)
                    {
                        writer.WriteElementString("adifFileToMonitor", adifFileToMon.Text);
                    }

                    // Position and height are saved only when not minimized, since a minimized
                    // window's Top and Left are not its normal place; frmMain_FormClosing restores
                    // the window first so they are saved on close. Width is never stored.
                    if (WindowState != FormWindowState.Minimized)
                    {
                        writer.WriteElementString("ScreenPosY", this.Top.ToString());
                        writer.WriteElementString("ScreenPosX", this.Left.ToString());
                        writer.WriteElementString("ScreenHeight", this.Height.ToString());
                    }

                    // End of element tag
                    writer.WriteEndElement();
                    writer.WriteEndDocument();
                    writer.Flush();
                    writer.Close();
                }
            }
            catch (Exception e)
            {
                alertTopText = ">>>  A L E R T   -   A L E R T   -   A L E R T   -   A L E R T  <<<";
                tmrAlert.Enabled = true;

                MessageBox.Show("An error occured trying to write to the file: " + XMLfrmMain.configFilePath + XMLfrmMain.configXMLfileName + "\n\n" + "System message:" + "\n" + e.Message, "Error!", 
                       MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Looks up a call in the Access database named by DXKeeperLog in setup.xml, through the
        /// Jet 4.0 OLE DB provider. It returns one line per matching QSO, with fields joined by
        /// adif.adifSplitString in the order mode, band, date, time on, time off, freq, RST sent,
        /// RST received, grid, date-time. A missing file gives an empty result after an alert. The
        /// query is tried up to 20 times, 50 ms apart, to ride out a locked database.
        /// </summary>
        private string chkDXLabDXKeeper_Log(string callToLookUp)
        {
            string logFilePath = XML_Setup.getXMLelement("DXKeeperLog");

            // Will hold return data
            string callDataFromLog = string.Empty;

            if (!File.Exists(logFilePath))
            {
                alertTopText = ">>>  A L E R T  -  The DX Keeper Log File was not found  <<<";
                tmrAlert.Enabled = true;

                MessageBox.Show("The DX Keeper Log File was not found: " + logFilePath
                          + "\r\n" + "\n" + "** Click Setup and check Your settings **", "Error!", 
                          MessageBoxButtons.OK, MessageBoxIcon.Error);

                return string.Empty;
            }

            // The database path goes straight into the Data Source part of the connection string.
            string connectionString = "Provider=Microsoft.JET.OlEDB.4.0;Data Source= " + logFilePath;

            // With this setup option, only rows whose mode contains JT65 are returned, by all
            // lookups alike.
            bool chkLogforJT65only = (XML_Setup.getXMLelement("chkLogforJT65only").ToLower() == "true");
            
            bool loopDone = false; // Used for retry loop
            int theCount = 0;

            // Eg: Wait 50 ms, 20 times = 1 second
            int numberOfRetries = 20;

            // Up to 20 tries; loopDone ends the loop after the first query that fills the data
            // set.
            while (!loopDone && theCount < numberOfRetries)
            {
                theCount++;
                try
                {
                    DataSet ds = new DataSet();

                    using (var conn = new System.Data.OleDb.OleDbConnection(connectionString))
                    {
                        conn.Open(); 

                        // The ? is a positional OLE DB parameter, so only the order of the added
                        // parameters matters for binding and not the name given to AddWithValue.
                        string SQL = "select * from QSOs where Call = ?";

                        var dataAdapter = new System.Data.OleDb.OleDbDataAdapter(SQL, conn);
                        dataAdapter.SelectCommand.Parameters.AddWithValue("@Call", callToLookUp);

                        dataAdapter.Fill(ds);
                        conn.Close();
                    }

                    // The query has one result table, taken here; loopDone is set as soon as the
                    // fill has worked.
                    DataTable dt = ds.Tables[0];
                    loopDone = true;

                    foreach (DataRow dr in dt.Rows) // Each row is a call data
                    {
                        // The date shown comes from QSO_End, formatted yyyyMMdd and passed through
                        // DT.formatDate, while time on and time off are HH:mm of begin and end; a
                        // begin at 9:05 and an end at 9:12 give 09:05 and 09:12.
                        DateTime QSO_Begin = (DateTime)dr["QSO_Begin"];
                        DateTime QSO_End = (DateTime)dr["QSO_End"];

                        if (chkLogforJT65only)
                        {
                            if (dr["Mode"].ToString().ToUpper().IndexOf("JT65") != -1)
                            {
                                // Content for every row in log
                                callDataFromLog += dr["Mode"].ToString() + adif.adifSplitString
                                                 + dr["Band"].ToString().ToUpper() + adif.adifSplitString
                                                 + DT.formatDate(QSO_End.ToString("yyyyMMdd")) + adif.adifSplitString
                                                 + QSO_Begin.ToString("HH:mm") + adif.adifSplitString
                                                 + QSO_End.ToString("HH:mm") + adif.adifSplitString
                                                 + dr["Freq"].ToString() + adif.adifSplitString
                                                 + dr["RST_Sent"] + adif.adifSplitString
                                                 + dr["RST_Rcvd"] + adif.adifSplitString
                                                 + dr["GRIDSQUARE"] + adif.adifSplitString
                                                 + DT.strToDT(DT.formatDate(QSO_End.ToString("yyyyMMdd")), QSO_Begin.ToString("HH:mm"))
                                                 + Environment.NewLine;
                            }
                        }
                        else
                        {
                            // Content for every row in log
                            callDataFromLog += dr["Mode"].ToString() + adif.adifSplitString
                                             + dr["Band"].ToString().ToUpper() + adif.adifSplitString
                                             + DT.formatDate(QSO_End.ToString("yyyyMMdd")) + adif.adifSplitString
                                             + QSO_Begin.ToString("HH:mm") + adif.adifSplitString
                                             + QSO_End.ToString("HH:mm") + adif.adifSplitString
                                             + dr["Freq"].ToString() + adif.adifSplitString
                                             + dr["RST_Sent"] + adif.adifSplitString
                                             + dr["RST_Rcvd"] + adif.adifSplitString
                                             + dr["GRIDSQUARE"] + adif.adifSplitString
                                             + DT.strToDT(DT.formatDate(QSO_End.ToString("yyyyMMdd")), QSO_Begin.ToString("HH:mm"))
                                             + Environment.NewLine;
                        }
                    }
                }
                catch
                {
                    // A failed try waits 50 ms before the next; 20 failed tries spend about one
                    // second waiting.
                    System.Threading.Thread.Sleep(50);
                }
                finally
                {
                    // Runs after every try; the error box appears only when the 20th try failed
                    // too.
                    if (theCount >= numberOfRetries && !loopDone)
                    {
                        alertTopText = ">>>  A L E R T   -   A L E R T   -   A L E R T   -   A L E R T  <<<";
                        tmrAlert.Enabled = true;

                        // Reached only from the finally block of the 20th try when none of the
                        // tries filled the data set.
                        MessageBox.Show("An error occured while reading: " + logFilePath, "Error!", 
                                 MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }

            // Empty when no row matched or every try failed.
            return callDataFromLog;
        }

        /// <summary>
        /// Looks up a call through the ODBC data source named HRD_DSN and returns rows in the same
        /// joined layout as the other lookups. Date and time parts are taken apart in SQL and
        /// joined again here, so the output doesn't depend on how the driver returns dates. Any
        /// error, including an unknown DSN, gives an alert and an empty or partial result.
        /// </summary>
        private string chkHRD_Log(string callToLookUp)
        {
            string HRD_DSN = XML_Setup.getXMLelement("HRD_DSN");
            string HRD_DSN_UserName = XML_Setup.getXMLelement("HRDlogUserName");
            string HRD_DSN_Password = XML_Setup.getXMLelement("HRDlogPassword");

            // Will hold return data
            string callDataFromLog = string.Empty;

            // The connection string only grows by the parts set in Setup: a DSN named L with user
            // u and no password gives DSN=L;uid=u.
            string cns = "DSN=" + HRD_DSN;

            if (HRD_DSN_UserName !=  string.Empty)
            {
                cns = cns + ";uid=" + HRD_DSN_UserName;
            }

            if (HRD_DSN_Password != string.Empty)
            {
                cns = cns + ";pwd=" + HRD_DSN_Password;
            }

            bool chkLogforJT65only = (XML_Setup.getXMLelement("chkLogforJT65only").ToLower() == "true");

            // Make query depending on database type
            string strSQL = string.Empty; 

            // getDatabaseType picks the SQL dialect. SQL Server takes unquoted DATEPART units such
            // as dd and mi; the other branch uses quoted units in the Access style, where 'n' is
            // minutes and 'h' hours. Both queries return the same column aliases, so the row loop
            // works for either.
            if (databaseRoutines.getDatabaseType(HRD_DSN).ToLower() == "sql server")
            {
                strSQL = @"
                            select 
                                DATEPART(dd, COL_TIME_OFF) AS COL_TIME_OFF_day,
                                DATEPART(mm, COL_TIME_OFF) AS COL_TIME_OFF_month,  
                                DATEPART(yyyy, COL_TIME_OFF) AS COL_TIME_OFF_year,  
                                DATEPART(mi, COL_TIME_ON) AS COL_TIME_ON_minute,
                                DATEPART(hh, COL_TIME_ON) AS COL_TIME_ON_hour,
                                DATEPART(mi, COL_TIME_OFF) AS COL_TIME_OFF_minute,
                                DATEPART(hh, COL_TIME_OFF) AS COL_TIME_OFF_hour,
                                COL_BAND, 
                                COL_CALL, 
                                COL_MODE, 
                                COL_FREQ, 
                                COL_RST_SENT, 
                                COL_RST_RCVD, 
                                COL_GRIDSQUARE 
                            from 
                                TABLE_HRD_CONTACTS_V01 
                            where 
                                COL_CALL = ?";
            }
            else  // eg MS Access
            {
                strSQL = @"
                        select 
                            DATEPART('d', COL_TIME_OFF) AS COL_TIME_OFF_day,
                            DATEPART('m', COL_TIME_OFF) AS COL_TIME_OFF_month,  
                            DATEPART('yyyy', COL_TIME_OFF) AS COL_TIME_OFF_year,  
                            DATEPART('n', COL_TIME_ON) AS COL_TIME_ON_minute,
                            DATEPART('h', COL_TIME_ON) AS COL_TIME_ON_hour,
                            DATEPART('n', COL_TIME_OFF) AS COL_TIME_OFF_minute,
                            DATEPART('h', COL_TIME_OFF) AS COL_TIME_OFF_hour,
                            COL_BAND, 
                            COL_CALL, 
                            COL_MODE, 
                            COL_FREQ, 
                            COL_RST_SENT, 
                            COL_RST_RCVD, 
                            COL_GRIDSQUARE 
                        from 
                            TABLE_HRD_CONTACTS_V01 
                        where 
                            COL_CALL = ?";
            }

            // The connection is closed in the finally block, whatever happens between opening and
            // filling.
            System.Data.Odbc.OdbcConnection cn = new System.Data.Odbc.OdbcConnection(cns);

            try
            {
                cn.Open();
                
                System.Data.Odbc.OdbcDataAdapter dataAdapter = new System.Data.Odbc.OdbcDataAdapter(strSQL, cn);
                // ODBC also binds by position; the ? in either query takes this value.
                dataAdapter.SelectCommand.Parameters.AddWithValue("@COL_CALL", callToLookUp);

                DataTable dt = new DataTable();
                dataAdapter.Fill(dt);

                foreach (DataRow dr in dt.Rows) // Each row is a call data
                {
                    // Eg GridSquare sometimes is integer(empty) other times it's a string)
                    string freqAsKHz = @"--";

                    // COL_FREQ is checked by runtime type, as drivers return it either as a double
                    // or an int; any other type, DBNull included, leaves the -- shown. For a
                    // double, Math.Truncate drops the fraction after dividing by 1000, so
                    // 14074500.0 gives 14074, shown as 14,074 where the culture groups thousands
                    // with a comma.
                    if (dr["COL_FREQ"].GetType().ToString() == "System.Double") // Freq in Kz.. eg. 14074.00
                    {
                        freqAsKHz = string.Format("{0:0,0}", Math.Truncate( (double)dr["COL_FREQ"] / 1000));
                    }

                    // Integer division by 1000 also drops the remainder, so 14074000 gives 14074,
                    // shown as 14,074 in a comma-grouping culture.
                    if (dr["COL_FREQ"].GetType().ToString() == "System.Int32") // Freq in Hz.. eg. 14074000
                    {
                        // Just for sure displaying with comma separator
                        freqAsKHz = string.Format("{0:0,0}", (int)dr["COL_FREQ"] / 1000);
                    }

                    // Builds year-month-day from the time-off parts, zero-padding month and day,
                    // so month 3 and day 7 become 03 and 07.
                    string qsoDate =  dr["COL_TIME_OFF_year"].ToString() + @"-" + 
                                      dr["COL_TIME_OFF_month"].ToString().PadLeft(2, '0') + @"-" + 
                                      dr["COL_TIME_OFF_day"].ToString().PadLeft(2, '0') ;

                    // Times are HH:mm built from separate hour and minute parts; hour 9 and minute
                    // 5 give 09:05.
                    string qsoTime_ON = dr["COL_TIME_ON_hour"].ToString().PadLeft(2, '0') + ":" + dr["COL_TIME_ON_minute"].ToString().PadLeft(2, '0');
                    string qsoTime_OFF = dr["COL_TIME_OFF_hour"].ToString().PadLeft(2, '0') + ":" + dr["COL_TIME_OFF_minute"].ToString().PadLeft(2, '0');

                    
                    if (chkLogforJT65only)
                    {
                        // The mode must contain JT65 after upper-casing, so JT65A and jt65b both
                        // match.
                        if (dr["COL_MODE"].ToString().ToUpper().IndexOf("JT65") != -1)  // Eg JT65A
                        {
                            // Content for every row in log
                            callDataFromLog += dr["COL_MODE"].ToString() + adif.adifSplitString
                                             + dr["COL_BAND"].ToString().ToUpper() + adif.adifSplitString
                                             + qsoDate + adif.adifSplitString
                                             + qsoTime_ON + adif.adifSplitString
                                             + qsoTime_OFF + adif.adifSplitString
                                             + freqAsKHz + adif.adifSplitString
                                             + dr["COL_RST_SENT"] + adif.adifSplitString
                                             + dr["COL_RST_RCVD"] + adif.adifSplitString
                                             + dr["COL_GRIDSQUARE"] + adif.adifSplitString
                                             + DT.strToDT(qsoDate, qsoTime_ON)
                                             + Environment.NewLine;
                        }
                    }
                    else
                    {
                        // Content for every row in log
                        callDataFromLog += dr["COL_MODE"].ToString() + adif.adifSplitString
                                         + dr["COL_BAND"].ToString().ToUpper() + adif.adifSplitString
                                         + qsoDate + adif.adifSplitString
                                         + qsoTime_ON + adif.adifSplitString
                                         + qsoTime_OFF + adif.adifSplitString
                                         + freqAsKHz + adif.adifSplitString
                                         + dr["COL_RST_SENT"] + adif.adifSplitString
                                         + dr["COL_RST_RCVD"] + adif.adifSplitString
                                         + dr["COL_GRIDSQUARE"] + adif.adifSplitString
                                         + DT.strToDT(qsoDate, qsoTime_ON)
                                         + Environment.NewLine;
                    }
                }
            }
            catch (Exception e)
            {
                // The user sees the system message; rows added to the result before the error stay
                // in the returned string.
                alertTopText = ">>>  A L E R T   -   An error occured trying to open HRD Logbook  <<<";
                tmrAlert.Enabled = true;

                MessageBox.Show("An error occured trying to open HRD Logbook" + "\n\n" + "System message:" + "\n" + e.Message
                		            + "\n" + "\n" + "Please click Setup and verify settings"
                                    , "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Close runs even after a failed Open.
                cn.Close();
            }

            return callDataFromLog;
        }

        /// <summary>
        /// Reads a whole ADIF file and returns the records whose CALL equals the callsign, in the
        /// same joined layout as the other lookups. Any failure while reading or parsing ends in
        /// the same not-found message, and the rows gathered so far are returned.
        /// </summary>
        private string chkExtraAdifFile(string adifFileName, string callToLookUp)
        {
            string adifLogContent = string.Empty;
            string callDataFromLog = string.Empty;

            bool chkLogforJT65only = (XML_Setup.getXMLelement("chkLogforJT65only").ToLower() == "true");

            try
            {
                // The file is read again on each lookup, so edits to it are seen with the next new
                // callsign.
                using (StreamReader sr = new StreamReader(adifFileName))
                {
                    adifLogContent = sr.ReadToEnd();
                }

                // Each piece after splitting on <EOR> is one record. The text is upper-cased first,
                // as for the own log, so a file that writes <eor> or lower-case calls is read too.
                string[] adifLine = System.Text.RegularExpressions.Regex.Split(adifLogContent.ToUpper(), @"<EOR>"); 

                // An empty callsign never matches any record, so an empty callsign field gives no
                // rows.
                foreach (string adifRecord in adifLine)
                {
                    // The CALL value is compared exactly with the upper-cased entered call.
                    if (callToLookUp.Trim() != string.Empty && adif.getAdifItem("CALL", adifRecord) == callToLookUp)
                    {
                        if (chkLogforJT65only)
                        {
                            // Same JT65 mode filter as in the database lookups.
                            if (adif.getAdifItem("MODE", adifRecord).ToUpper().IndexOf("JT65") != -1)  // Eg JT65A
                            {
                                // Content for every row in log
                                callDataFromLog += adif.getAdifItem("MODE", adifRecord) + adif.adifSplitString
                                                 + adif.getAdifItem("BAND", adifRecord) + adif.adifSplitString
                                                 + adif.getQSOdate(adifRecord) + adif.adifSplitString
                                                 + adif.getQSOtime_ON(adifRecord) + adif.adifSplitString
                                                 + adif.getQSOtime_OFF(adifRecord) + adif.adifSplitString
                                                 + adif.getAdifItem("FREQ", adifRecord) + adif.adifSplitString
                                                 + adif.getAdifItem("RST_SENT", adifRecord) + adif.adifSplitString
                                                 + adif.getAdifItem("RST_RCVD", adifRecord) + adif.adifSplitString
                                                 + adif.getAdifItem("GRIDSQUARE", adifRecord) + adif.adifSplitString
                                                 + DT.strToDT(adif.getQSOdate(adifRecord), adif.getQSOtime_ON(adifRecord))
                                                 + Environment.NewLine;
                            }
                        }
                        else
                        {
                            // Content for every row in log
                            callDataFromLog += adif.getAdifItem("MODE", adifRecord) + adif.adifSplitString
                                             + adif.getAdifItem("BAND", adifRecord) + adif.adifSplitString
                                             + adif.getQSOdate(adifRecord) + adif.adifSplitString
                                             + adif.getQSOtime_ON(adifRecord) + adif.adifSplitString
                                             + adif.getQSOtime_OFF(adifRecord) + adif.adifSplitString
                                             + adif.getAdifItem("FREQ", adifRecord) + adif.adifSplitString
                                             + adif.getAdifItem("RST_SENT", adifRecord) + adif.adifSplitString
                                             + adif.getAdifItem("RST_RCVD", adifRecord) + adif.adifSplitString
                                             + adif.getAdifItem("GRIDSQUARE", adifRecord) + adif.adifSplitString
                                             + DT.strToDT(adif.getQSOdate(adifRecord), adif.getQSOtime_ON(adifRecord))
                                             + Environment.NewLine;
                        }
                    }
                }
            }
            catch
            {
                // Shown for any exception in the try, including one raised while parsing a record,
                // not only for a missing file.
                MessageBox.Show("The Adif Log File:" + "\n\n" + adifFileName + "\n\n" + "was not found." + "\r\n" + "\n" + "Please Check Setup (Click \"Adif Logs\")", "Error!", 
                          MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return callDataFromLog;
        }

        /// <summary>
        /// Runs on each tick of tmrEditNotify. It reads the callsign entered in the other program
        /// through grabJT65HFdata and, when that differs from the last one checked, gathers earlier
        /// QSOs from each source switched on in setup.xml. A non-empty result flashes an alert and
        /// replaces the result window; an empty one closes it. Every source gives lines in the same
        /// field order, so frmShowWorked gets one merged list.
        /// </summary>
        private void chkIfWorked() 
        {
            grabJT65HFdata jt65hf = new grabJT65HFdata();
            
            bool chkLogforJT65only = (XML_Setup.getXMLelement("chkLogforJT65only").ToLower() == "true");

            string enteredCallSign = string.Empty;

            // ***************************************
            // read entered callsign live from memory
            enteredCallSign = jt65hf.lookupInJT65HF("Call CQ").Trim().ToUpper();
            // ***************************************

            string qsoInLog = string.Empty;

            // Lookup for active jt65-hf
            if (!isJT65HF_Running)
            {
                // Set on each tick while the flag is false, so the warning keeps restarting the
                // flashing.
                alertTopText = ">>>  W A R N I N G   -   JT65-HF is not running!! <<<";
                tmrAlert.Enabled = true;
            }

            // Dont force a lookup again for same callsign(eg. not executed every 250 msec. if any changes in JT65-HF)
            if (enteredCallSign != lastCallChecked)
            {
                // Used to test if already lookup before. If so -> Just ignore(no lookup)
                lastCallChecked = enteredCallSign;  

                // Own-log check: logContentFormatted holds one upper-cased record per line, so
                // each line is one record, and its CALL value is compared with the upper-cased
                // callsign.
                if (XML_Setup.getXMLelement("DupeCheck").ToLower() == "true")
                {
                    using (StringReader sr = new StringReader(logContentFormatted))
                    {
                        string logLine = string.Empty;
                        logLine = sr.ReadLine();

                        while (logLine != null)
                        {
                            if (enteredCallSign.Trim() != string.Empty && enteredCallSign == adif.getAdifItem("CALL", logLine))
                            {
                                if (chkLogforJT65only)
                                {
                                    if (adif.getAdifItem("MODE", logLine).ToUpper().IndexOf("JT65") != -1)  // Eg JT65A
                                    {
                                        // Content for every row in log
                                        qsoInLog += adif.getAdifItem("MODE", logLine) + adif.adifSplitString
                                         + adif.getAdifItem("BAND", logLine) + adif.adifSplitString
                                         + adif.getQSOdate(logLine) + adif.adifSplitString
                                         + adif.getQSOtime_ON(logLine) + adif.adifSplitString
                                         + adif.getQSOtime_OFF(logLine) + adif.adifSplitString
                                         + adif.getAdifItem("FREQ", logLine) + adif.adifSplitString
                                         + adif.getAdifItem("RST_SENT", logLine) + adif.adifSplitString
                                         + adif.getAdifItem("RST_RCVD", logLine) + adif.adifSplitString
                                         + adif.getAdifItem("GRIDSQUARE", logLine) + adif.adifSplitString
                                         + DT.strToDT(adif.getQSOdate(logLine), adif.getQSOtime_ON(logLine))
                                         + adif.adifSplitString
                                         + Environment.NewLine;
                                    }
                                }
                                else
                                {

                                    // Content for every row in log
                                    qsoInLog += adif.getAdifItem("MODE", logLine) + adif.adifSplitString
                                     + adif.getAdifItem("BAND", logLine) + adif.adifSplitString
                                     + adif.getQSOdate(logLine) + adif.adifSplitString
                                     + adif.getQSOtime_ON(logLine) + adif.adifSplitString
                                     + adif.getQSOtime_OFF(logLine) + adif.adifSplitString
                                     + adif.getAdifItem("FREQ", logLine) + adif.adifSplitString
                                     + adif.getAdifItem("RST_SENT", logLine) + adif.adifSplitString
                                     + adif.getAdifItem("RST_RCVD", logLine) + adif.adifSplitString
                                     + adif.getAdifItem("GRIDSQUARE", logLine) + adif.adifSplitString
                                     + DT.strToDT(adif.getQSOdate(logLine), adif.getQSOtime_ON(logLine))
                                     + adif.adifSplitString
                                     + Environment.NewLine;
                                }
                            }
                            // ReadLine returns null after the last line, which ends the loop.
                            logLine = sr.ReadLine();
                        }
                    }
                }

                // HRD Log
                if (XML_Setup.getXMLelement("HRDlogDupe").ToLower() == "true")
                {
                    // Every source appends to the same string, so a callsign worked in several
                    // logs shows once per log in the result.
                    qsoInLog += chkHRD_Log(enteredCallSign);  // HRD Logbook
                }

                // DX Lab Suite - DXKeeper  
                if (XML_Setup.getXMLelement("DXKeeperLogDupe").ToLower() == "true")
                {
                    qsoInLog += chkDXLabDXKeeper_Log(enteredCallSign);  // DX Lab Suite  (DXKeeper)
                }

                // Generic Adif file
                if (XML_Setup.getXMLelement("chkAdifLogFile1").ToLower() == "true")
                {
                    // Two extra ADIF files can be checked; each has its own switch and path in
                    // setup.xml.
                    qsoInLog += chkExtraAdifFile(XML_Setup.getXMLelement("txtAdifLogFile1"), enteredCallSign);
                }

                // Generic Adif file
                if (XML_Setup.getXMLelement("chkAdifLogFile2").ToLower() == "true")
                {
                    qsoInLog += chkExtraAdifFile(XML_Setup.getXMLelement("txtAdifLogFile2"), enteredCallSign);
                }

                // Trim removes the trailing newline, so a result with no rows is exactly empty.
                qsoInLog = qsoInLog.Trim();

                if (qsoInLog != string.Empty)
                {
                    alertTopText = ">>>  A L E R T   -   " + enteredCallSign + " is already in the log  <<<";
                    tmrAlert.Enabled = true;

                    // The window found by name is taken to be the one in showWorked; it is closed
                    // and disposed before a new one opens for the new callsign.
                    if (IsFormAlreadyOpen("frmShowWorked"))
                    {
                        showWorked.Close();
                        showWorked.Dispose();
                    }

                    // Show is modeless, so ticks go on while the list is open.
                    showWorked = new frmShowWorked(enteredCallSign, qsoInLog);
                    showWorked.Show();
                }
                else
                {
                    // No earlier QSO: a window left from the previous callsign is closed so it
                    // doesn't show results for the wrong call.
                    if (IsFormAlreadyOpen("frmShowWorked"))
                    {
                        showWorked.Close();
                        showWorked.Dispose();
                    }

                }
            }
        }

        /// <summary>
        /// Copies the watched log to BackupFolder as &lt;name&gt;.bak, overwriting the earlier
        /// backup, only when enabled in Setup and a folder is set. False when that backup failed.
        /// </summary>
        private bool doBackupLogFile()
        {
            // With backup off or no folder set, the method does nothing and still returns true, so
            // callers stop only on a real failure.
            string theBackupFolder = XML_Setup.getXMLelement("BackupFolder").Trim();

            if (XML_Setup.getXMLelement("BackupLog").ToLower() == "true" && theBackupFolder != string.Empty)
            {
                try
                {
                    if (Directory.Exists(theBackupFolder))
                    {
                        // The backup is named after the log plus .bak, so a log named my.adi
                        // becomes my.adi.bak in the backup folder.
                        FileInfo file = new FileInfo(adifFileToMon.Text);
                        System.IO.File.Copy(adifFileToMon.Text, theBackupFolder + "\\" + file.Name + ".bak", true);
                    }
                    else
                    {
                        alertTopText = ">>>  A L E R T   -   A L E R T   -   A L E R T   -   A L E R T  <<<";
                        tmrAlert.Enabled = true;

                        MessageBox.Show("The backup folder " + theBackupFolder + "does not exist!" + "\n\n" + "Please check Setup", "Error!", 
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                } 
                catch (Exception e)
                {
                    alertTopText = ">>>  A L E R T   -   A L E R T   -   A L E R T   -   A L E R T  <<<";
                    tmrAlert.Enabled = true;

                    MessageBox.Show("An error occured during log file backup to: " + theBackupFolder + "\n\nSystem message:\n" + e.Message, "Error!", 
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Watches the chosen file through the field watcher, which the Open menu disposes before
        /// a new file is watched. Its events are raised on this form's thread, as the log
        /// content, the dirty flag and the path box are the form's.
        /// </summary>
        private void setupWatcher()
        {
            // Create a new FileSystemWatcher and set its properties.
            watcher = new FileSystemWatcher
                              {
                                  Path = Path.GetDirectoryName(adifFileToMon.Text),
                                  Filter = Path.GetFileName(adifFileToMon.Text),
                                  NotifyFilter = NotifyFilters.LastWrite,
                                  SynchronizingObject = this
                              };
            /* Watch for LastWrite in the files */
            
            // Add event handlers.
            watcher.Changed += new FileSystemEventHandler(OnChanged);

            // Begin file watching.
            watcher.EnableRaisingEvents = true;
        }

        /// <summary>
        /// Reads the watched log into logContentFormatted and sets m_bDirty; the grid is filled
        /// later by tmrEditNotify_Tick. The file may be held by the program writing it, so the read
        /// is tried up to 20 times, 50 ms apart.
        /// </summary>
        private void readAndformatLog()
        {
            bool loopDone = false; // Used for retry loop
            int theCount = 0;

            // Eg: Wait 50 ms, 20 times = 1 second
            int numberOfRetries = 20;
            string readLogContent = string.Empty;

            int firstPos = 0;

            while (!loopDone && theCount < numberOfRetries)
            {
                theCount++;
                try
                {
                    using (StreamReader sr = new StreamReader(adifFileToMon.Text))
                    {
                        readLogContent = sr.ReadToEnd();
                    }
                    // loopDone is set once the file is read; the steps after it work only on the
                    // text in memory.
                    loopDone = true; // Since read was succesfull
                
                    // Find EOH to begin reading
                    readLogContent = readLogContent.Replace(Environment.NewLine, string.Empty);
                    // Line breaks are gone before this, so each record is one run of text; this
                    // and the next line remove :d and :D, turning a typed field such as
                    // <QSO_DATE:8:D> into <QSO_DATE:8>.
                    readLogContent = readLogContent.Replace(":d", string.Empty);
                    readLogContent = readLogContent.Replace(":D", string.Empty);

                    // The header ends at <EOH>, found in any case. Found at index 100, firstPos
                    // becomes 105, the first character after the five-letter tag; with no header
                    // the whole text is kept.
                    firstPos = readLogContent.ToUpper().IndexOf("<EOH>", 0);

                    if (firstPos == -1)  // No  <EOH>
                    {
                        firstPos = 0;
                    }
                    else
                    {
                        firstPos += 5;
                    }

                    readLogContent = readLogContent.Substring(firstPos, readLogContent.Length - firstPos);

                    // Upper-casing before the replace makes <eor> match too; each record then sits
                    // on its own line for the grid and the dupe check.
                    logContentFormatted = readLogContent.ToUpper().Replace("<EOR>", Environment.NewLine);

                    m_bDirty = true; // Now ready
                }
                catch
                {
                    // The wait gives the writing program time to release the file before the next
                    // try.
                    System.Threading.Thread.Sleep(50);
                }
                finally
                {
                    // The error is shown only when all 20 attempts failed and the file is also
                    // missing; a file that exists but stays locked gives up silently and leaves
                    // the grid and the loaded log content unchanged.
                    if (theCount >= numberOfRetries && !File.Exists(adifFileToMon.Text))
                    {
                        m_bDirty = false; // Read failed
                        logContentFormatted = string.Empty;

                        alertTopText = ">>>  A L E R T   -   A L E R T   -   A L E R T   -   A L E R T  <<<";
                        tmrAlert.Enabled = true;

                        MessageBox.Show("The Log file:" + "\n\n" + adifFileToMon.Text + "\n\n" + "was not found.", "Error!", 
                                          MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // Clearing the path box also means makeXMLfile will not save it, so the
                        // missing log is not opened again on the next start.
                        adifFileToMon.Text = string.Empty;
                    }
                }
            }
        }

        // Find string in ADIF line
        private static string getAdifItemOLD(string adifPart, string adifLine)
        {
            // Parses one field from an ADIF record of the form <NAME:length>value. For
            // <BAND:3>20M, fieldPos finds <BAND, lenPos is just past the colon, numEndPos is the
            // >, and the 3 characters after it, 20M, are returned.
            string theResult;

            try
            {
                if (adifLine != string.Empty)
                {
                    // Spaces are removed and both texts upper-cased, so the field name matches in
                    // any case and the value comes back upper-cased.
                    adifLine = adifLine.Replace(@" ", string.Empty);
                    adifLine = adifLine.ToUpper();
                    adifPart = adifPart.ToUpper();

                    // Find indexnumber for keyword in adi line
                    int fieldPos = adifLine.IndexOf(@"<" + adifPart, 0);

                    if (fieldPos != -1)
                    {
                        // Find indexnumber for length of keyword
                        int lenPos = adifLine.IndexOf(":", fieldPos) + 1;

                        // Find indexnumber for length of keyword
                        int numEndPos = adifLine.IndexOf(">", lenPos);

                        // Find number of characters in keyword
                        int adifLineLen = Convert.ToInt16(adifLine.Substring(lenPos, numEndPos - lenPos));

                        // A zero length gives an empty value; a length text that is not a number,
                        // such as 8:D from a typed field, throws in Convert and the catch returns
                        // an empty string as well.
                        if (adifLineLen == 0)
                        {
                            return "";
                        }
                        else
                        {
                            // Extract the keyword content
                            theResult = adifLine.Substring(numEndPos + 1, adifLineLen);
                        }
                    }
                    else
                    {
                        return "";
                    }
                }
                else
                {
                    theResult = "";
                }
            }
            catch
            {
                theResult = "";
            }
            return theResult;
        }

        /// <summary>
        /// Matches Application.OpenForms by the Name property, ignoring case; the form's Name is
        /// compared, not its class.
        /// </summary>
        public static bool IsFormAlreadyOpen(string frmName)
        {
            foreach (Form openForm in Application.OpenForms)
            {
                if (openForm.Name.ToUpper() == frmName.ToUpper())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Keeps the grid's height tied to the form's: a 450-high form gives a 356-high grid. The
        /// width is not changed.
        /// </summary>
        private void setDataGridSize()
        {
             logDataGrid.Height = (this.Height - 94);
        }
        
        // Define the event handlers.
        private void OnChanged(object source, FileSystemEventArgs e)
        {
	        // Read & format
            readAndformatLog();
        }

	    private void lstLog_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Sets the title and the dot-file tooltip, then restores Left, Top and Height from
        /// settings.xml. A missing or non-numeric value makes Convert throw, and the defaults 200,
        /// 200 and 450 stay.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            Text = programInfo;

            // Make tool tip for more accurate results
            ToolTip HRDdotExplain = new ToolTip();

            // Set up the delays for the ToolTip.
            HRDdotExplain.AutoPopDelay = 10000;
            // A second ToolTip, with a 10-second pop delay, gives the dot-file button the text
            // held in Misc.hrdDotExplainText2.
            HRDdotExplain.SetToolTip(butMakeDotFile, Misc.hrdDotExplainText2);

            int screenSetting = 200;

            try
            {
                screenSetting = Convert.ToInt32(XMLfrmMain.getXMLelement("ScreenPosX"));
            }
            catch
            {
            }

            this.Left = screenSetting;

            screenSetting = 200;

            try
            {
                screenSetting = Convert.ToInt32(XMLfrmMain.getXMLelement("ScreenPosY"));
            }
            catch
            {
            }

            this.Top = screenSetting;

            screenSetting = 450;

            try
            {
                screenSetting = Convert.ToInt32(XMLfrmMain.getXMLelement("ScreenHeight"));
            }
            catch
            {
            }

            this.Height = screenSetting;
        }

        /// <summary>
        /// Resize fires on each size change, so the grid follows dragging and maximizing.
        /// </summary>
        private void frmMain_Resize(object sender, EventArgs e)
        {
            setDataGridSize();
        }

        /// <summary>
        /// Runs every 250 ms. The timer is off while chkIfWorked runs, so a slow database lookup
        /// doesn't let more ticks in; the grid is then rebuilt only if readAndformatLog has flagged
        /// new text.
        /// </summary>
        private void tmrEditNotify_Tick(object sender, EventArgs e)
        {
            tmrEditNotify.Enabled = false; // To ensure that calls not take too long
            chkIfWorked();  // Check the call the user is going to answer
            tmrEditNotify.Enabled = true;

            // Reset on every tick; only a rebuild counts rows into it.
            qsoCnt = 0;

            // Load of logDataGrid
            try
            {
                if (m_bDirty)
                {
                    // Cleared before the rebuild, so a read finishing meanwhile sets it again and
                    // causes another rebuild on a later tick.
                    m_bDirty = false;
                    
                    // Clear log contents
                    logDataGrid.Rows.Clear();

                    using (StringReader sr = new StringReader(logContentFormatted))
                    {
                        string logLine = string.Empty;
                        while ((logLine = sr.ReadLine()) != null)
                        {
                            // Blank lines, such as the piece after the final <EOR>, are skipped
                            // and get no number.
                            if (logLine != string.Empty)
                            {
                                // Eleven values in the grid's column order. The tenth, from
                                // DT.strToDT, fills the hidden QSOdateAndTime column used for
                                // sorting. The eleventh is the record's 1-based place in the file,
                                // so the third record gets 3, and that number stays with the row
                                // through any later sort.
                                logDataGrid.Rows.Add(adif.getAdifItem("CALL", logLine).ToUpper(), 
                                                 adif.getAdifItem("BAND", logLine), 
                                                 adif.getQSOdate(logLine), 
                                                 adif.getQSOtime_ON(logLine),  
                                                 adif.getQSOtime_OFF(logLine),
                                                 adif.getAdifItem("FREQ", logLine), 
                                                 adif.getAdifItem("RST_SENT", logLine), 
                                                 adif.getAdifItem("RST_RCVD", logLine),
                                                 adif.getAdifItem("GRIDSQUARE", logLine),
                                                 DT.strToDT(adif.getQSOdate(logLine), adif.getQSOtime_ON(logLine)),
                                                 (qsoCnt + 1).ToString()
                                                 );
                                qsoCnt++; 
                            }
                        }
                    }
                    
                    // Sort descending (DateTime index)
                    logDataGrid.Sort(QSOdateAndTime, System.ComponentModel.ListSortDirection.Descending);
                    // After sorting newest first, the selection moves to row 0, the newest QSO.
                    // With no rows, CurrentRow is null; the exception is caught, and the title
                    // falls back to programInfo without a total.
                    logDataGrid.CurrentRow.Selected = false;
                    logDataGrid.Rows[0].Selected = true;

                    Text = programInfo + "     Total QSO's in log: " + qsoCnt.ToString();

                    // Each grid rebuild also refreshes the .bak copy when backup is on; the
                    // returned result is not used here.
                    doBackupLogFile();
                }
            }
            catch
            {
                Text = programInfo;
            }
        }

        /// <summary>
        /// A right click on a Call cell opens the browser form for that call; a left click there,
        /// when editing is on, opens the row in frmEditQSO. Header clicks have a row index of -1
        /// and are ignored.
        /// </summary>
        private void logDataGrid_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex != -1 && e.ColumnIndex != -1)  // Eg not useless column
            {
                if (e.Button == System.Windows.Forms.MouseButtons.Right)
                {
                    string currentColumn = logDataGrid.Columns[e.ColumnIndex].Name;

                    if (currentColumn.ToUpper() == "CALL")
                    {
                        clickedCall = logDataGrid.Rows[e.RowIndex].Cells[currentColumn].Value.ToString();

                        frmInternetBrowser ib = new frmInternetBrowser();
                        ib.Show();
                    }
                }

                if (e.Button == System.Windows.Forms.MouseButtons.Left)
                {
                    if (enableEditQSO)
                    {
                        string currentColumn = logDataGrid.Columns[e.ColumnIndex].Name;

                        if (currentColumn.ToUpper() == "CALL")
                        {
                            string call = logDataGrid.Rows[e.RowIndex].Cells[currentColumn].Value.ToString();
                            // Cells are fetched by the column Name set in the designer, including
                            // the hidden QSO_Number, the row's place in the file, which sorting
                            // does not change.
                            string band = logDataGrid.Rows[e.RowIndex].Cells["Band"].Value.ToString();
                            string qsoDate = logDataGrid.Rows[e.RowIndex].Cells["QSOdate"].Value.ToString();
                            string time_On = logDataGrid.Rows[e.RowIndex].Cells["QSOtime_ON"].Value.ToString();
                            string time_Off = logDataGrid.Rows[e.RowIndex].Cells["QSOtime_OFF"].Value.ToString();
                            string freq = logDataGrid.Rows[e.RowIndex].Cells["Freq"].Value.ToString();
                            string rstSent = logDataGrid.Rows[e.RowIndex].Cells["RST_sent"].Value.ToString();
                            string rstRcvd = logDataGrid.Rows[e.RowIndex].Cells["RST_rcvd"].Value.ToString();
                            string grid = logDataGrid.Rows[e.RowIndex].Cells["Grid"].Value.ToString();
                            string QSO_Number = logDataGrid.Rows[e.RowIndex].Cells["QSO_Number"].Value.ToString();

                            editQSO = new frmEditQSO(call, band, qsoDate, time_On, time_Off, freq, rstSent, rstRcvd, grid, QSO_Number);
                            // ShowDialog blocks this handler until the edit window closes; the
                            // form's timers still fire meanwhile, since the modal loop keeps
                            // handling messages.
                            editQSO.ShowDialog();
                        }
                    }
                }
                
            }
        }

        /// <summary>
        /// Reads the whole input file, applies searchText as a regular expression and writes the
        /// result to the output path, overwriting it. It returns false without writing when the
        /// result is empty or only whitespace; read and write errors go to the caller.
        /// </summary>
        public static bool ReplaceInFile(string filePathInput, string filePathOutput, string searchText, string replaceText)
        {
            bool success = false;

            string adiFile = string.Empty;

            using (System.IO.StreamReader sr = new System.IO.StreamReader(filePathInput))
            {
                adiFile = sr.ReadToEnd();
                sr.Close();
            }

            // searchText is a regex pattern, not plain text: a comma matches only itself, but a
            // dot would match any character.
            adiFile = System.Text.RegularExpressions.Regex.Replace(adiFile, searchText, replaceText);

            if (adiFile.Trim().Length > 0)
            {
                using (System.IO.StreamWriter sw = new System.IO.StreamWriter(filePathOutput))
                {
                    sw.Write(adiFile);
                    sw.Close();

                    success = true;
                }
            }
            return success;
        }

        /// <summary>
        /// Writes a copy of the watched log with every comma replaced by a dot, but only when
        /// MakeDotCopy is on and a folder is set; otherwise nothing happens. Success shows the
        /// output path, and any error from reading or writing is caught here and shown.
        /// </summary>
        private void makeDotCopyFile()
        {
            string theMakeDotCopyFolder = XML_Setup.getXMLelement("MakeDotCopyFolder").Trim();
            string theOutputFileName = string.Empty;

            if (XML_Setup.getXMLelement("MakeDotCopy").ToLower() == "true" && theMakeDotCopyFolder != string.Empty)
            {
                fileRoutines FT = new fileRoutines();
                // The folder passes through addBackSlash and then gets the fixed name in
                // jt65hfLogDotVersionFileName appended.
                theOutputFileName = FT.addBackSlash(theMakeDotCopyFolder) + frmMain.jt65hfLogDotVersionFileName;

                try
                {
                    if (ReplaceInFile(adifFileToMon.Text, theOutputFileName, @",", "."))
                    {
                        MessageBox.Show("A version of Your log file, where commas replaced with dots, has been generated as: " 
                                    + "\r\n" + theOutputFileName, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                } 
                catch (Exception e)
                {
                    alertTopText = ">>>  A L E R T   -   A L E R T   -   A L E R T   -   A L E R T  <<<";
                    tmrAlert.Enabled = true;

                    MessageBox.Show("An error occured during making a Dot file: " + theMakeDotCopyFolder + "\n\nSystem message:\n" + e.Message, "Error!", 
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);                
                }
            }
        }

        /// <summary>
        /// Restoring the window before makeXMLfile lets the position and height be saved even when
        /// the form is closed while minimized; the dot copy is then written on every close, when
        /// setup allows it.
        /// </summary>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            WindowState = FormWindowState.Normal;
            Activate();
            BringToFront();

            makeXMLfile();

            // Make the Dot file as well (Doing it here instead of in a separate door ;-)) 
            makeDotCopyFile();
        }

        #region Event Handlers

        private void btnTest_Click(object sender, EventArgs e)
        {
            MessageBox.Show("I am working on it :-)");
        }

        /// <summary>
        /// Only the Date header is handled here; its column has programmatic sort mode, so the grid
        /// doesn't sort it by itself. The hidden QSOdateAndTime column decides the order, so date
        /// and time on sort together: a glyph of none or ascending gives newest first, descending
        /// gives oldest first.
        /// </summary>
        private void logDataGrid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            string currentColumn = logDataGrid.Columns[e.ColumnIndex].Name;

            if (currentColumn.ToUpper() == "QSODATE")
            {
                if (logDataGrid.Columns["QSOdateAndTime"].HeaderCell.SortGlyphDirection == System.Windows.Forms.SortOrder.None ||
                    logDataGrid.Columns["QSOdateAndTime"].HeaderCell.SortGlyphDirection == System.Windows.Forms.SortOrder.Ascending)
                {
                     //Sort Descending (DateTime index)
                    logDataGrid.Sort(QSOdateAndTime, System.ComponentModel.ListSortDirection.Descending);
                }
                else
                {
                     //Sort Ascending (DateTime index)
                    logDataGrid.Sort(QSOdateAndTime, System.ComponentModel.ListSortDirection.Ascending);
                }
            }
        }

        /// <summary>
        /// Runs whenever a cell is formatted and sets the tooltip on the first cell of that row,
        /// the Call, naming its value.
        /// </summary>
        private void logDataGrid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
             logDataGrid.Rows[e.RowIndex].Cells[0].ToolTipText = "Right Click for details about " + logDataGrid.Rows[e.RowIndex].Cells[0].Value;
        }

        /// <summary>
        /// Each tick flashes the alert: the title shows alertTopText for half the interval, 750 ms
        /// at 1500, and then the saved title comes back.
        /// </summary>
        private void tmrAlert_Tick(object sender, EventArgs e)
        {
            alertCnt++;

            string theTitle = this.Text;
            this.Text = alertTopText;

            System.Threading.Thread.Sleep(tmrAlert.Interval / 2);

            this.Text = theTitle;


            // alertCnt reaches 3 on the third tick, so each alert flashes three times; then the
            // counter and text are reset and the timer stops until the next alert enables it.
            if (alertCnt > 2)
            {
                alertCnt = 0;
                alertTopText = ">>>  A L E R T   -   A L E R T   -   A L E R T   -   A L E R T  <<<";

                tmrAlert.Enabled = false;
            }
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmAboutBoxJT65LogView frmAbout = new frmAboutBoxJT65LogView();
            frmAbout.ShowDialog();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, so leaving through the menu also saves settings and writes
            // the dot copy.
            this.Close();
        }

        /// <summary>
        /// A new frmInfo is created each time, but it is shown only when no form named frmInfo is
        /// open, so a second click leaves the open one as it is.
        /// </summary>
        private void contentsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmInfo info = new frmInfo();

            if (!IsFormAlreadyOpen("frmInfo"))
            {
                info.Show();
            }
        }

        private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmSetup setupForm = new frmSetup();
            // frmSetup is modal; the checks in this class ask XML_Setup for each setting every
            // time they run rather than keeping a copy.
            setupForm.ShowDialog();
        }

        /// <summary>
        /// Cancel leaves the current log and watcher as they are. After OK the old watcher is
        /// stopped and disposed, the new path is saved at once to settings.xml, a new watcher is
        /// set up and the file is read; the next tick fills the grid.
        /// </summary>
        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
	        dlgOpenFile.Filter = @"adif files|*.adi;*.adif|All files|*.*";

            DialogResult result = dlgOpenFile.ShowDialog();

            if (result == DialogResult.OK)
            {
                // The file watched so far is let go only when another is chosen.
                watcher.EnableRaisingEvents = false;
                watcher.Dispose();

                adifFileToMon.Text = dlgOpenFile.FileName;

                if (adifFileToMon.Text.Trim() != string.Empty)
                {
                    makeXMLfile();
                    setupWatcher();

                    readAndformatLog();
                }
            }
        }

        /// <summary>
        /// Same one-window rule as the Info menu: a new form is shown only when none named
        /// frmChangeLog is open.
        /// </summary>
        private void changeLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmChangeLog changeLog = new frmChangeLog();

            if (!IsFormAlreadyOpen("frmChangeLog"))
            {
                changeLog.Show();
            }
        }

        /// <summary>
        /// Keeps the window at least 160 high (110 + 50) unless minimized; a smaller height from
        /// dragging or restoring is raised back.
        /// </summary>
        private void frmMain_SizeChanged(object sender, EventArgs e)
        {

            if (WindowState !=  FormWindowState.Minimized)
            {
                int theMinimumHeight = 110 + 50;

                if (this.Height < theMinimumHeight)
                {
                    this.Height = theMinimumHeight;
                }
            }
        }

        /// <summary>
        /// printRow is reset before each job, so a second print starts again at the first row;
        /// PrintPage carries it on from page to page.
        /// </summary>
        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (printDialog.ShowDialog() == DialogResult.OK)
            {
                printRow = 0;
                printDocument.Print();
            }
        }

        /// <summary>
        /// Prints the log as the grid shows it: a header line, then one QSO a line with the
        /// grid's visible columns, on as many pages as it takes.
        /// </summary>
        private void printDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // MarginBounds are in hundredths of an inch; drawing in points (1/72 inch) keeps them
            // so whatever the printer's resolution.
            e.Graphics.PageUnit = System.Drawing.GraphicsUnit.Point;

            using (System.Drawing.Font printFont = new System.Drawing.Font("Courier New", 7))
            {
                float lineHeight = printFont.GetHeight(e.Graphics);
                // Margins in hundredths of an inch times 0.72 give points: a left margin of 100 is
                // 72 points, one inch.
                float x = e.MarginBounds.Left * 0.72f;
                float y = e.MarginBounds.Top * 0.72f;

                e.Graphics.DrawString(printLine(null), printFont, System.Drawing.Brushes.Black, x, y);
                // The header line is followed by one empty line before the first QSO.
                y += lineHeight * 2;

                // A row is printed only if its whole line fits above the bottom margin; the loop
                // stops at the page end or after the last row.
                while (printRow < logDataGrid.Rows.Count && y + lineHeight <= e.MarginBounds.Bottom * 0.72f)
                {
                    e.Graphics.DrawString(printLine(logDataGrid.Rows[printRow]), printFont, System.Drawing.Brushes.Black, x, y);
                    y += lineHeight;
                    printRow++;
                }
                // HasMorePages makes the print system call this handler again, which goes on from
                // printRow.
                e.HasMorePages = (printRow < logDataGrid.Rows.Count);
            }
        }

        /// <summary>
        /// The visible cells of one grid row, or the column headers when row is null.
        /// </summary>
        private string printLine(DataGridViewRow row)
        {
            string line = string.Empty;

            foreach (DataGridViewColumn column in logDataGrid.Columns)
            {
                if (column.Visible)
                {
                    // Each value is padded to 9 characters plus a space, so columns line up in the
                    // fixed-width font; longer values are not cut and push the rest of the line
                    // right. The hidden QSOdateAndTime and QSO_Number columns are left out.
                    line += (row == null ? column.HeaderText : Convert.ToString(row.Cells[column.Index].Value)).PadRight(9) + " ";
                }
            }
            return line.TrimEnd();
        }

        /// <summary>
        /// A new frmFind is created on each click, so several can be open together.
        /// </summary>
        private void searchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmFind findForm = new frmFind();
            findForm.Show();
        }

        #endregion

        /// <summary>
        /// Asks before emptying the log. The question adds a warning when backup, or both backup
        /// and dot copy, are off, and otherwise names the backup folder.
        /// </summary>
        private void btnJT65HFAdifClearLogFile_Click(object sender, EventArgs e)
        {
            string backupInfoText = string.Empty;

            // Is AutoBackup chosen?
            if (XML_Setup.getXMLelement("BackupLog").ToLower() != "true" && XML_Setup.getXMLelement("MakeDotCopy").ToLower() != "true")
            {
                backupInfoText = "\n\n\rW A R N I N G !!" + "\r\n" + "You have not chosen to create a backup- or a \"Dot replaced\" file before clearing!" + "\r\n" + "\n See Setup for further details";
            }
            else if (XML_Setup.getXMLelement("BackupLog").ToLower() != "true")
            {
                backupInfoText = "\n\n\rW A R N I N G !!" + "\r\n" + "You have not chosen to create a backup file before clearing!" + "\r\n" + "\n See Setup for further details";
            }
            else
            {
                // With BackupLog on, the message names the folder from setup.xml, whether or not
                // the dot copy is on.
                backupInfoText = "\n\n\rA backup file will be created before clearing here: " + XML_Setup.getXMLelement("BackupFolder");
            }

            if (MessageBox.Show("Are You sure that You want to clear Your JT65-HF Log File?"  +  backupInfoText, "Warning", 
                                MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // Backup and dot copy run before the log is emptied. A failed backup leaves the log
                // as it is; a failed dot copy only shows a message.
                if (!doBackupLogFile())
                {
                    return;
                }
                makeDotCopyFile();
                // The file cleared is the path saved in settings.xml, which can differ from
                // adifFileToMon.Text if the settings were not rewritten; with no saved log there
                // is nothing to clear.
                string logToClear = XMLfrmMain.getXMLelement("adifFileToMonitor").Trim();
                if (logToClear != string.Empty)
                {
                    // WriteAllText with an empty string leaves a zero-length file; if it is the
                    // watched log, the watcher's change event reads it again and the next tick
                    // clears the grid.
                    System.IO.File.WriteAllText(logToClear, string.Empty);
                }
            }        
        }

        private void butMakeDotFile_Click(object sender, EventArgs e)
        {
            // The button runs the same dot copy as closing the form, under the same setup
            // conditions.
            makeDotCopyFile();
        }
    }
}
