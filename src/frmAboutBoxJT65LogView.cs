/*
 * Shows the About dialog. Once the designer controls exist, the version and description labels are
 * filled from the assembly's file-version and description attributes. OK closes the dialog.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace JT65LogView
{
    public partial class frmAboutBoxJT65LogView : Form
    {
        public frmAboutBoxJT65LogView()
        {
            // This call creates lblVersion and lblDescription, so it has to come before the two
            // lines that set them.
            InitializeComponent();

            // Version and description are the assembly's, set from JT65LogViewVersion.AssemblyInfo
            Assembly assembly = Assembly.GetExecutingAssembly();
            lblVersion.Text = "Version " + ((AssemblyFileVersionAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyFileVersionAttribute))).Version;
            lblDescription.Text = ((AssemblyDescriptionAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyDescriptionAttribute))).Description;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
