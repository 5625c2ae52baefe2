namespace JT65LogView
{
    partial class frmInfo
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.txtText = new System.Windows.Forms.TextBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtText
            // 
            this.txtText.Location = new System.Drawing.Point(12, 12);
            this.txtText.Multiline = true;
            this.txtText.Name = "txtText";
            this.txtText.ReadOnly = true;
            this.txtText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtText.TabStop = false;
            this.txtText.Size = new System.Drawing.Size(460, 300);
            this.txtText.Text = "JT65-HF Log View shows the ADIF log file that JT65-HF writes.\r\n\r\n" +
                "File > Open Log: choose the log file. The grid lists every QSO, newest first, and is " +
                "read again whenever JT65-HF adds a QSO.\r\n\r\n" +
                "Click the Date header to sort newest or oldest first.\r\n\r\n" +
                "Left click a call to edit or delete that QSO. Right click a call to look it up on the internet.\r\n\r\n" +
                "Tools > Find (Ctrl+F) searches the calls of the log; * and ? can be used as wildcards.\r\n\r\n" +
                "Tools > Options: backup of the log, the dot copy, and the logs (the JT65-HF log, extra " +
                "Adif files, HRD and DX Keeper) where a call is looked up.\r\n\r\n" +
                "While JT65-HF runs, the call typed into it is looked up in those logs. A station worked " +
                "before opens a window listing the QSOs with it.\r\n\r\n" +
                "Make dot File writes a copy of the log with commas turned into dots. Clear Logfile " +
                "empties the JT65-HF log after the backup and the dot copy.";
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(397, 322);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.Text = "&Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmInfo
            // 
            this.ClientSize = new System.Drawing.Size(484, 355);
            this.Controls.Add(this.txtText);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmInfo";
            this.Text = "JT65-HF Log View - Info";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox txtText;
        private System.Windows.Forms.Button btnClose;
    }
}
