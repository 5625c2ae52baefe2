/*
 * Shows the help text that the designer sets; Close shuts the window.
 */
using System;
using System.Windows.Forms;

namespace JT65LogView
{
    public partial class frmInfo : Form
    {
        public frmInfo()
        {
            InitializeComponent();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
