/*
 * Shows the change-log text that the designer sets; Close shuts the window.
 */
using System;
using System.Windows.Forms;

namespace JT65LogView
{
    public partial class frmChangeLog : Form
    {
        public frmChangeLog()
        {
            InitializeComponent();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
