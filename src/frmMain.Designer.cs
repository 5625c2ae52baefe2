namespace JT65LogView
{
    partial class frmMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JT65LogView.frmMain));
            this.adifFileToMon = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dlgOpenFile = new System.Windows.Forms.OpenFileDialog();
            this.tmrEditNotify = new System.Windows.Forms.Timer(this.components);
            this.logDataGrid = new System.Windows.Forms.DataGridView();
            this.Call = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Band = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.QSOdate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.QSOtime_ON = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.QSOtime_OFF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Freq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RST_sent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RST_rcvd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Grid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.QSOdateAndTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.QSO_Number = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tmrAlert = new System.Windows.Forms.Timer(this.components);
            this.tmrJT65notRunning = new System.Windows.Forms.Timer(this.components);
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.searchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changeLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printDialog = new System.Windows.Forms.PrintDialog();
            this.printDocument = new System.Drawing.Printing.PrintDocument();
            this.btnJT65HFAdifClearLogFile = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.butMakeDotFile = new System.Windows.Forms.Button();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.logDataGrid)).BeginInit();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // adifFileToMon
            // 
            this.adifFileToMon.Location = new System.Drawing.Point(56, 27);
            this.adifFileToMon.Name = "adifFileToMon";
            this.adifFileToMon.ReadOnly = true;
            this.adifFileToMon.Size = new System.Drawing.Size(412, 20);
            this.adifFileToMon.TabIndex = 7;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(7, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 13);
            this.label1.TabIndex = 11;
            this.label1.Text = "Logfile:";
            // 
            // tmrEditNotify
            // 
            this.tmrEditNotify.Enabled = true;
            this.tmrEditNotify.Interval = 250;
            this.tmrEditNotify.Tick += new System.EventHandler(this.tmrEditNotify_Tick);
            // 
            // logDataGrid
            // 
            this.logDataGrid.AllowUserToAddRows = false;
            this.logDataGrid.AllowUserToDeleteRows = false;
            this.logDataGrid.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.logDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.logDataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Call,
            this.Band,
            this.QSOdate,
            this.QSOtime_ON,
            this.QSOtime_OFF,
            this.Freq,
            this.RST_sent,
            this.RST_rcvd,
            this.Grid,
            this.QSOdateAndTime,
            this.QSO_Number});
            this.logDataGrid.Location = new System.Drawing.Point(2, 53);
            this.logDataGrid.Name = "logDataGrid";
            this.logDataGrid.ReadOnly = true;
            this.logDataGrid.Size = new System.Drawing.Size(631, 374);
            this.logDataGrid.TabIndex = 12;
            this.logDataGrid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.logDataGrid_CellFormatting);
            this.logDataGrid.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.logDataGrid_CellMouseDown);
            this.logDataGrid.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.logDataGrid_ColumnHeaderMouseClick);
            // 
            // Call
            // 
            this.Call.HeaderText = "Call";
            this.Call.Name = "Call";
            this.Call.ReadOnly = true;
            this.Call.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Call.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Call.ToolTipText = "Sort by call";
            this.Call.Width = 75;
            // 
            // Band
            // 
            this.Band.HeaderText = "Band";
            this.Band.Name = "Band";
            this.Band.ReadOnly = true;
            this.Band.ToolTipText = "Sort by Band";
            this.Band.Width = 60;
            // 
            // QSOdate
            // 
            this.QSOdate.HeaderText = "Date";
            this.QSOdate.Name = "QSOdate";
            this.QSOdate.ReadOnly = true;
            this.QSOdate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.QSOdate.ToolTipText = "Sort by date and time";
            this.QSOdate.Width = 75;
            // 
            // QSOtime_ON
            // 
            this.QSOtime_ON.HeaderText = "Time_on";
            this.QSOtime_ON.Name = "QSOtime_ON";
            this.QSOtime_ON.ReadOnly = true;
            this.QSOtime_ON.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.QSOtime_ON.Width = 60;
            // 
            // QSOtime_OFF
            // 
            this.QSOtime_OFF.HeaderText = "Time_off";
            this.QSOtime_OFF.Name = "QSOtime_OFF";
            this.QSOtime_OFF.ReadOnly = true;
            this.QSOtime_OFF.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.QSOtime_OFF.Width = 60;
            // 
            // Freq
            // 
            this.Freq.HeaderText = "Freq";
            this.Freq.Name = "Freq";
            this.Freq.ReadOnly = true;
            this.Freq.ToolTipText = "Sort by Frequency";
            this.Freq.Width = 60;
            // 
            // RST_sent
            // 
            this.RST_sent.HeaderText = "RST_sent";
            this.RST_sent.Name = "RST_sent";
            this.RST_sent.ReadOnly = true;
            this.RST_sent.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.RST_sent.Width = 60;
            // 
            // RST_rcvd
            // 
            this.RST_rcvd.HeaderText = "RST_rcvd";
            this.RST_rcvd.Name = "RST_rcvd";
            this.RST_rcvd.ReadOnly = true;
            this.RST_rcvd.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.RST_rcvd.Width = 60;
            // 
            // Grid
            // 
            this.Grid.HeaderText = "Grid";
            this.Grid.Name = "Grid";
            this.Grid.ReadOnly = true;
            this.Grid.ToolTipText = "Sort by Grid";
            this.Grid.Width = 60;
            // 
            // QSOdateAndTime
            // 
            this.QSOdateAndTime.HeaderText = "DateAndTime";
            this.QSOdateAndTime.Name = "QSOdateAndTime";
            this.QSOdateAndTime.ReadOnly = true;
            this.QSOdateAndTime.Visible = false;
            // 
            // QSO_Number
            // 
            this.QSO_Number.HeaderText = "QSO_Number";
            this.QSO_Number.Name = "QSO_Number";
            this.QSO_Number.ReadOnly = true;
            this.QSO_Number.Visible = false;
            // 
            // tmrAlert
            // 
            this.tmrAlert.Tick += new System.EventHandler(this.tmrAlert_Tick);
            // 
            // menuStrip
            // 
            this.menuStrip.AllowDrop = true;
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(635, 24);
            this.menuStrip.TabIndex = 19;
            this.menuStrip.Text = "menuStrip1";
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.optionsToolStripMenuItem,
            this.searchToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(48, 20);
            this.toolsToolStripMenuItem.Text = "&Tools";
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.optionsToolStripMenuItem.Text = "&Options";
            this.optionsToolStripMenuItem.Click += new System.EventHandler(this.optionsToolStripMenuItem_Click);
            // 
            // searchToolStripMenuItem
            // 
            this.searchToolStripMenuItem.Name = "searchToolStripMenuItem";
            this.searchToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
            this.searchToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.searchToolStripMenuItem.Text = "&Find";
            this.searchToolStripMenuItem.Click += new System.EventHandler(this.searchToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contentsToolStripMenuItem,
            this.aboutToolStripMenuItem,
            this.changeLogToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // contentsToolStripMenuItem
            // 
            this.contentsToolStripMenuItem.Name = "contentsToolStripMenuItem";
            this.contentsToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.contentsToolStripMenuItem.Text = "&Info";
            this.contentsToolStripMenuItem.Click += new System.EventHandler(this.contentsToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.aboutToolStripMenuItem.Text = "&About...";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // changeLogToolStripMenuItem
            // 
            this.changeLogToolStripMenuItem.Name = "changeLogToolStripMenuItem";
            this.changeLogToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.changeLogToolStripMenuItem.Text = "ChangeLog";
            this.changeLogToolStripMenuItem.Click += new System.EventHandler(this.changeLogToolStripMenuItem_Click);
            // 
            // printDialog
            // 
            this.printDialog.Document = this.printDocument;
            this.printDialog.UseEXDialog = true;
            // 
            // printDocument
            // 
            this.printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument_PrintPage);
            // 
            // btnJT65HFAdifClearLogFile
            // 
            this.btnJT65HFAdifClearLogFile.BackColor = System.Drawing.Color.LightSkyBlue;
            this.btnJT65HFAdifClearLogFile.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnJT65HFAdifClearLogFile.Location = new System.Drawing.Point(560, 27);
            this.btnJT65HFAdifClearLogFile.Name = "btnJT65HFAdifClearLogFile";
            this.btnJT65HFAdifClearLogFile.Size = new System.Drawing.Size(73, 22);
            this.btnJT65HFAdifClearLogFile.TabIndex = 20;
            this.btnJT65HFAdifClearLogFile.Text = "Clear Logfile";
            this.toolTip1.SetToolTip(this.btnJT65HFAdifClearLogFile, "This will clear the JT65-HF Adif Log File (The below content).\r\nWhen clicking Yes" +
        " to do it, a backup (if chosen in Setup) will be made and a \r\nversion with comma" +
        " replaced with dots as well.");
            this.btnJT65HFAdifClearLogFile.UseVisualStyleBackColor = false;
            this.btnJT65HFAdifClearLogFile.Click += new System.EventHandler(this.btnJT65HFAdifClearLogFile_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 10000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.ReshowDelay = 100;
            // 
            // butMakeDotFile
            // 
            this.butMakeDotFile.BackColor = System.Drawing.Color.LightSkyBlue;
            this.butMakeDotFile.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butMakeDotFile.Location = new System.Drawing.Point(474, 27);
            this.butMakeDotFile.Name = "butMakeDotFile";
            this.butMakeDotFile.Size = new System.Drawing.Size(80, 22);
            this.butMakeDotFile.TabIndex = 21;
            this.butMakeDotFile.Text = "Make dot File";
            this.toolTip1.SetToolTip(this.butMakeDotFile, ".......");
            this.butMakeDotFile.UseVisualStyleBackColor = false;
            this.butMakeDotFile.Click += new System.EventHandler(this.butMakeDotFile_Click);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("openToolStripMenuItem.Image")));
            this.openToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.openToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.openToolStripMenuItem.Text = "&Open Log";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("printToolStripMenuItem.Image")));
            this.printToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.printToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.printToolStripMenuItem.Text = "&Print";
            this.printToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(166, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.printToolStripMenuItem,
            this.toolStripSeparator2,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(635, 431);
            this.Controls.Add(this.butMakeDotFile);
            this.Controls.Add(this.btnJT65HFAdifClearLogFile);
            this.Controls.Add(this.menuStrip);
            this.Controls.Add(this.logDataGrid);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.adifFileToMon);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip;
            this.Name = "frmMain";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.SizeChanged += new System.EventHandler(this.frmMain_SizeChanged);
            this.Resize += new System.EventHandler(this.frmMain_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.logDataGrid)).EndInit();
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox adifFileToMon;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.OpenFileDialog dlgOpenFile;
        private System.Windows.Forms.Timer tmrEditNotify;
        private System.Windows.Forms.DataGridView logDataGrid;
        private System.Windows.Forms.Timer tmrAlert;
        private System.Windows.Forms.Timer tmrJT65notRunning;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem contentsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.PrintDialog printDialog;
        private System.Drawing.Printing.PrintDocument printDocument;
        private System.Windows.Forms.ToolStripMenuItem searchToolStripMenuItem;
        private System.Windows.Forms.Button btnJT65HFAdifClearLogFile;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.DataGridViewButtonColumn Call;
        private System.Windows.Forms.DataGridViewTextBoxColumn Band;
        private System.Windows.Forms.DataGridViewTextBoxColumn QSOdate;
        private System.Windows.Forms.DataGridViewTextBoxColumn QSOtime_ON;
        private System.Windows.Forms.DataGridViewTextBoxColumn QSOtime_OFF;
        private System.Windows.Forms.DataGridViewTextBoxColumn Freq;
        private System.Windows.Forms.DataGridViewTextBoxColumn RST_sent;
        private System.Windows.Forms.DataGridViewTextBoxColumn RST_rcvd;
        private System.Windows.Forms.DataGridViewTextBoxColumn Grid;
        private System.Windows.Forms.DataGridViewTextBoxColumn QSOdateAndTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn QSO_Number;
        private System.Windows.Forms.Button butMakeDotFile;
        private System.Windows.Forms.ToolStripMenuItem changeLogToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
    }
}
