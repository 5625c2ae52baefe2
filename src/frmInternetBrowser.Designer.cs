namespace JT65LogView
{
    partial class frmInternetBrowser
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInternetBrowser));
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.qrz_com = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.levinecentral_com = new System.Windows.Forms.RadioButton();
            this.qrzcq_com = new System.Windows.Forms.RadioButton();
            this.hamcall_net = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // webBrowser1
            // 
            this.webBrowser1.Location = new System.Drawing.Point(0, 26);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.ScriptErrorsSuppressed = true;
            this.webBrowser1.Size = new System.Drawing.Size(726, 470);
            this.webBrowser1.TabIndex = 17;
            this.webBrowser1.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser1_DocumentCompleted);
            // 
            // qrz_com
            // 
            this.qrz_com.AutoSize = true;
            this.qrz_com.Location = new System.Drawing.Point(93, 2);
            this.qrz_com.Name = "qrz_com";
            this.qrz_com.Size = new System.Drawing.Size(62, 17);
            this.qrz_com.TabIndex = 18;
            this.qrz_com.TabStop = true;
            this.qrz_com.Text = "qrz.com";
            this.qrz_com.UseVisualStyleBackColor = true;
            this.qrz_com.CheckedChanged += new System.EventHandler(this.qrz_com_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.levinecentral_com);
            this.panel1.Controls.Add(this.qrzcq_com);
            this.panel1.Controls.Add(this.hamcall_net);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.qrz_com);
            this.panel1.Location = new System.Drawing.Point(0, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(554, 22);
            this.panel1.TabIndex = 19;
            // 
            // levinecentral_com
            // 
            this.levinecentral_com.AutoSize = true;
            this.levinecentral_com.Location = new System.Drawing.Point(327, 2);
            this.levinecentral_com.Name = "levinecentral_com";
            this.levinecentral_com.Size = new System.Drawing.Size(152, 17);
            this.levinecentral_com.TabIndex = 22;
            this.levinecentral_com.TabStop = true;
            this.levinecentral_com.Text = "Levinecentral Locator Map";
            this.levinecentral_com.UseVisualStyleBackColor = true;
            this.levinecentral_com.CheckedChanged += new System.EventHandler(this.levinecentral_com_CheckedChanged);
            // 
            // qrzcq_com
            // 
            this.qrzcq_com.AutoSize = true;
            this.qrzcq_com.Location = new System.Drawing.Point(247, 2);
            this.qrzcq_com.Name = "qrzcq_com";
            this.qrzcq_com.Size = new System.Drawing.Size(74, 17);
            this.qrzcq_com.TabIndex = 21;
            this.qrzcq_com.TabStop = true;
            this.qrzcq_com.Text = "qrzcq.com";
            this.qrzcq_com.UseVisualStyleBackColor = true;
            this.qrzcq_com.CheckedChanged += new System.EventHandler(this.qrzcq_com_CheckedChanged);
            // 
            // hamcall_net
            // 
            this.hamcall_net.AutoSize = true;
            this.hamcall_net.Location = new System.Drawing.Point(161, 2);
            this.hamcall_net.Name = "hamcall_net";
            this.hamcall_net.Size = new System.Drawing.Size(79, 17);
            this.hamcall_net.TabIndex = 20;
            this.hamcall_net.TabStop = true;
            this.hamcall_net.Text = "hamcall.net";
            this.hamcall_net.UseVisualStyleBackColor = true;
            this.hamcall_net.CheckedChanged += new System.EventHandler(this.hamcall_net_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 13);
            this.label1.TabIndex = 19;
            this.label1.Text = "Look call up on:";
            // 
            // frmInternetBrowser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(912, 708);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.webBrowser1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmInternetBrowser";
            this.Text = "InternetBrowser";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.InternetBrowser_FormClosing);
            this.Load += new System.EventHandler(this.InternetBrowser_Load);
            this.ResizeBegin += new System.EventHandler(this.InternetBrowser_ResizeBegin);
            this.ResizeEnd += new System.EventHandler(this.InternetBrowser_ResizeEnd);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.RadioButton qrz_com;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton hamcall_net;
        private System.Windows.Forms.RadioButton qrzcq_com;
        private System.Windows.Forms.RadioButton levinecentral_com;
    }
}
