namespace JT65LogView {
    partial class frmEditQSO {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEditQSO));
            this.editDataGrid = new System.Windows.Forms.DataGridView();
            this.Call = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.btnSaveAndClose = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.lblUsage = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.editDataGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // editDataGrid
            // 
            this.editDataGrid.AllowUserToAddRows = false;
            this.editDataGrid.AllowUserToResizeColumns = false;
            this.editDataGrid.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.editDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.editDataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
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
            this.editDataGrid.Location = new System.Drawing.Point(1, 2);
            this.editDataGrid.Name = "editDataGrid";
            this.editDataGrid.Size = new System.Drawing.Size(621, 56);
            this.editDataGrid.TabIndex = 14;
            this.editDataGrid.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.editDataGrid_CellEndEdit);
            this.editDataGrid.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.editDataGrid_CellEnter);
            this.editDataGrid.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.editDataGrid_CellLeave);
            // 
            // Call
            // 
            this.Call.HeaderText = "Call";
            this.Call.Name = "Call";
            this.Call.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Call.Width = 75;
            // 
            // Band
            // 
            this.Band.HeaderText = "Band";
            this.Band.Name = "Band";
            this.Band.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Band.Width = 60;
            // 
            // QSOdate
            // 
            this.QSOdate.HeaderText = "Date";
            this.QSOdate.Name = "QSOdate";
            this.QSOdate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.QSOdate.Width = 75;
            // 
            // QSOtime_ON
            // 
            this.QSOtime_ON.HeaderText = "Time_on";
            this.QSOtime_ON.Name = "QSOtime_ON";
            this.QSOtime_ON.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.QSOtime_ON.Width = 60;
            // 
            // QSOtime_OFF
            // 
            this.QSOtime_OFF.HeaderText = "Time_off";
            this.QSOtime_OFF.Name = "QSOtime_OFF";
            this.QSOtime_OFF.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.QSOtime_OFF.Width = 60;
            // 
            // Freq
            // 
            this.Freq.HeaderText = "Freq";
            this.Freq.Name = "Freq";
            this.Freq.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Freq.Width = 60;
            // 
            // RST_sent
            // 
            this.RST_sent.HeaderText = "RST_sent";
            this.RST_sent.Name = "RST_sent";
            this.RST_sent.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.RST_sent.Width = 60;
            // 
            // RST_rcvd
            // 
            this.RST_rcvd.HeaderText = "RST_rcvd";
            this.RST_rcvd.Name = "RST_rcvd";
            this.RST_rcvd.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.RST_rcvd.Width = 60;
            // 
            // Grid
            // 
            this.Grid.HeaderText = "Grid";
            this.Grid.Name = "Grid";
            this.Grid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Grid.Width = 60;
            // 
            // QSOdateAndTime
            // 
            this.QSOdateAndTime.HeaderText = "DateAndTime";
            this.QSOdateAndTime.Name = "QSOdateAndTime";
            this.QSOdateAndTime.Visible = false;
            // 
            // QSO_Number
            // 
            this.QSO_Number.HeaderText = "QSO_Number";
            this.QSO_Number.Name = "QSO_Number";
            this.QSO_Number.Visible = false;
            // 
            // btnSaveAndClose
            // 
            this.btnSaveAndClose.BackColor = System.Drawing.Color.LightSkyBlue;
            this.btnSaveAndClose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSaveAndClose.Location = new System.Drawing.Point(363, 69);
            this.btnSaveAndClose.Name = "btnSaveAndClose";
            this.btnSaveAndClose.Size = new System.Drawing.Size(92, 22);
            this.btnSaveAndClose.TabIndex = 18;
            this.btnSaveAndClose.Text = "&Save and Close";
            this.btnSaveAndClose.UseVisualStyleBackColor = false;
            this.btnSaveAndClose.Click += new System.EventHandler(this.btnSaveAndClose_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.LightSkyBlue;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCancel.Location = new System.Drawing.Point(559, 69);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(63, 22);
            this.btnCancel.TabIndex = 19;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.LightSkyBlue;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnDelete.Location = new System.Drawing.Point(461, 69);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(92, 22);
            this.btnDelete.TabIndex = 20;
            this.btnDelete.Text = "&Delete QSO";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // lblUsage
            // 
            this.lblUsage.AutoSize = true;
            this.lblUsage.Location = new System.Drawing.Point(12, 74);
            this.lblUsage.Name = "lblUsage";
            this.lblUsage.Size = new System.Drawing.Size(331, 13);
            this.lblUsage.TabIndex = 21;
            this.lblUsage.Text = "Usage: Click or Press F2  to edit field. Press Enter to confirm change.";
            // 
            // frmEditQSO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(625, 98);
            this.Controls.Add(this.lblUsage);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSaveAndClose);
            this.Controls.Add(this.editDataGrid);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmEditQSO";
            this.Text = "frmEditQSO";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmEditQSO_FormClosing);
            this.Load += new System.EventHandler(this.frmEditQSO_Load);
            ((System.ComponentModel.ISupportInitialize)(this.editDataGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView editDataGrid;
        private System.Windows.Forms.Button btnSaveAndClose;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Label lblUsage;
        private System.Windows.Forms.DataGridViewTextBoxColumn Call;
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
