namespace JT65LogView
{
    partial class frmShowWorked : System.Windows.Forms.Form
    {
        #region Windows Forms Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView workedDataGrid;
        private System.Windows.Forms.Label workedInfo;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mode;
        private System.Windows.Forms.DataGridViewTextBoxColumn Band;
        private System.Windows.Forms.DataGridViewTextBoxColumn QSOdate;
        private System.Windows.Forms.DataGridViewTextBoxColumn QSOtime_ON;
        private System.Windows.Forms.DataGridViewTextBoxColumn QSOtime_OFF;
        private System.Windows.Forms.DataGridViewTextBoxColumn Freq;
        private System.Windows.Forms.DataGridViewTextBoxColumn RST_sent;
        private System.Windows.Forms.DataGridViewTextBoxColumn RST_rcvd;
        private System.Windows.Forms.DataGridViewTextBoxColumn Grid;
        private System.Windows.Forms.DataGridViewTextBoxColumn QSOdateAndTime;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmShowWorked));
            this.workedDataGrid = new System.Windows.Forms.DataGridView();
            this.workedInfo = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.Mode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Band = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.QSOdate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.QSOtime_ON = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.QSOtime_OFF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Freq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RST_sent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RST_rcvd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Grid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.QSOdateAndTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.workedDataGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // workedDataGrid
            // 
            this.workedDataGrid.AllowUserToAddRows = false;
            this.workedDataGrid.AllowUserToDeleteRows = false;
            this.workedDataGrid.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.workedDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.workedDataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Mode,
            this.Band,
            this.QSOdate,
            this.QSOtime_ON,
            this.QSOtime_OFF,
            this.Freq,
            this.RST_sent,
            this.RST_rcvd,
            this.Grid,
            this.QSOdateAndTime});
            this.workedDataGrid.Location = new System.Drawing.Point(2, 32);
            this.workedDataGrid.Name = "workedDataGrid";
            this.workedDataGrid.ReadOnly = true;
            this.workedDataGrid.Size = new System.Drawing.Size(631, 248);
            this.workedDataGrid.TabIndex = 13;
            this.workedDataGrid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.workedDataGrid_KeyPress);
            // 
            // workedInfo
            // 
            this.workedInfo.AutoSize = true;
            this.workedInfo.Location = new System.Drawing.Point(43, 8);
            this.workedInfo.Name = "workedInfo";
            this.workedInfo.Size = new System.Drawing.Size(60, 13);
            this.workedInfo.TabIndex = 14;
            this.workedInfo.Text = "workedInfo";
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.LightSkyBlue;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnClose.Location = new System.Drawing.Point(474, 4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(159, 22);
            this.btnClose.TabIndex = 15;
            this.btnClose.Text = "&Close (Click or press Esc key)";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // Mode
            // 
            this.Mode.HeaderText = "Mode";
            this.Mode.Name = "Mode";
            this.Mode.ReadOnly = true;
            this.Mode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Mode.Width = 75;
            // 
            // Band
            // 
            this.Band.HeaderText = "Band";
            this.Band.Name = "Band";
            this.Band.ReadOnly = true;
            this.Band.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Band.Width = 60;
            // 
            // QSOdate
            // 
            this.QSOdate.HeaderText = "Date";
            this.QSOdate.Name = "QSOdate";
            this.QSOdate.ReadOnly = true;
            this.QSOdate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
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
            this.Freq.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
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
            this.Grid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Grid.Width = 60;
            // 
            // QSOdateAndTime
            // 
            this.QSOdateAndTime.HeaderText = "DateAndTime";
            this.QSOdateAndTime.Name = "QSOdateAndTime";
            this.QSOdateAndTime.ReadOnly = true;
            this.QSOdateAndTime.Visible = false;
            // 
            // frmShowWorked
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(636, 283);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.workedInfo);
            this.Controls.Add(this.workedDataGrid);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmShowWorked";
            this.Text = "showWorked";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmShowWorked_FormClosing);
            this.Load += new System.EventHandler(this.frmShowWorked_Load);
            this.SizeChanged += new System.EventHandler(this.frmShowWorked_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.workedDataGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #endregion
    }
}
