namespace JT65LogView
{
    partial class frmFind
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFind));
            this.btnClose = new System.Windows.Forms.Button();
            this.lblInfoSearchResults = new System.Windows.Forms.Label();
            this.searchDataGrid = new System.Windows.Forms.DataGridView();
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.grpSearch = new System.Windows.Forms.GroupBox();
            this.lblInfo2 = new System.Windows.Forms.Label();
            this.lblInfo1 = new System.Windows.Forms.Label();
            this.txtSearchFor = new System.Windows.Forms.TextBox();
            this.lblSearchFor = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.searchDataGrid)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.grpSearch.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnClose.BackColor = System.Drawing.Color.LightSkyBlue;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnClose.Location = new System.Drawing.Point(508, 556);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(130, 22);
            this.btnClose.TabIndex = 13;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblInfoSearchResults
            // 
            this.lblInfoSearchResults.AutoSize = true;
            this.lblInfoSearchResults.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfoSearchResults.Location = new System.Drawing.Point(3, 125);
            this.lblInfoSearchResults.Name = "lblInfoSearchResults";
            this.lblInfoSearchResults.Size = new System.Drawing.Size(96, 16);
            this.lblInfoSearchResults.TabIndex = 14;
            this.lblInfoSearchResults.Text = "Search results:";
            // 
            // searchDataGrid
            // 
            this.searchDataGrid.AllowUserToAddRows = false;
            this.searchDataGrid.AllowUserToDeleteRows = false;
            this.searchDataGrid.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.searchDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.searchDataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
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
            this.searchDataGrid.Location = new System.Drawing.Point(5, 162);
            this.searchDataGrid.Name = "searchDataGrid";
            this.searchDataGrid.ReadOnly = true;
            this.searchDataGrid.Size = new System.Drawing.Size(633, 230);
            this.searchDataGrid.TabIndex = 13;
            this.searchDataGrid.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.searchDataGrid_ColumnHeaderMouseClick);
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
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.grpSearch, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblInfoSearchResults, 0, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(2, 12);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(639, 149);
            this.tableLayoutPanel1.TabIndex = 18;
            // 
            // grpSearch
            // 
            this.grpSearch.Controls.Add(this.lblInfo2);
            this.grpSearch.Controls.Add(this.lblInfo1);
            this.grpSearch.Controls.Add(this.txtSearchFor);
            this.grpSearch.Controls.Add(this.lblSearchFor);
            this.grpSearch.Controls.Add(this.btnSearch);
            this.grpSearch.Location = new System.Drawing.Point(3, 3);
            this.grpSearch.Name = "grpSearch";
            this.grpSearch.Size = new System.Drawing.Size(633, 117);
            this.grpSearch.TabIndex = 0;
            this.grpSearch.TabStop = false;
            this.grpSearch.Text = "Find in Log";
            // 
            // lblInfo2
            // 
            this.lblInfo2.AutoSize = true;
            this.lblInfo2.Location = new System.Drawing.Point(203, 19);
            this.lblInfo2.Name = "lblInfo2";
            this.lblInfo2.Size = new System.Drawing.Size(299, 91);
            this.lblInfo2.TabIndex = 19;
            this.lblInfo2.Text = resources.GetString("lblInfo2.Text");
            // 
            // lblInfo1
            // 
            this.lblInfo1.AutoSize = true;
            this.lblInfo1.Location = new System.Drawing.Point(7, 70);
            this.lblInfo1.Name = "lblInfo1";
            this.lblInfo1.Size = new System.Drawing.Size(156, 39);
            this.lblInfo1.TabIndex = 18;
            this.lblInfo1.Text = "Wildcards can be uses:\r\n* matches any set of characters\r\n? matches for any characte" +
    "r";
            this.lblInfo1.Click += new System.EventHandler(this.lblInfo_Click);
            // 
            // txtSearchFor
            // 
            this.txtSearchFor.Location = new System.Drawing.Point(88, 19);
            this.txtSearchFor.Name = "txtSearchFor";
            this.txtSearchFor.Size = new System.Drawing.Size(75, 20);
            this.txtSearchFor.TabIndex = 16;
            this.txtSearchFor.TextChanged += new System.EventHandler(this.txtSearchFor_TextChanged);
            this.txtSearchFor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSearchFor_KeyPress);
            // 
            // lblSearchFor
            // 
            this.lblSearchFor.AutoSize = true;
            this.lblSearchFor.Location = new System.Drawing.Point(7, 22);
            this.lblSearchFor.Name = "lblSearchFor";
            this.lblSearchFor.Size = new System.Drawing.Size(78, 13);
            this.lblSearchFor.TabIndex = 15;
            this.lblSearchFor.Text = "Search for call:";
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSearch.BackColor = System.Drawing.Color.LightSkyBlue;
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSearch.Location = new System.Drawing.Point(10, 45);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(153, 22);
            this.btnSearch.TabIndex = 17;
            this.btnSearch.Text = "&Search";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            this.btnSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btnSearch_KeyPress);
            // 
            // frmFind
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(641, 590);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.searchDataGrid);
            this.Controls.Add(this.btnClose);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmFind";
            this.Text = "Find in Log";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSearch_FormClosing);
            this.Load += new System.EventHandler(this.frmSearch_Load);
            this.Resize += new System.EventHandler(this.frmFind_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.searchDataGrid)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.grpSearch.ResumeLayout(false);
            this.grpSearch.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblInfoSearchResults;
        private System.Windows.Forms.DataGridView searchDataGrid;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox grpSearch;
        private System.Windows.Forms.Label lblInfo2;
        private System.Windows.Forms.Label lblInfo1;
        private System.Windows.Forms.TextBox txtSearchFor;
        private System.Windows.Forms.Label lblSearchFor;
        private System.Windows.Forms.Button btnSearch;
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
    }
}
