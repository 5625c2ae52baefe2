using System;

using System.Windows.Forms;

namespace JT65LogView
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Visual styles and text rendering must be set before the first form is created.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Run blocks until frmMain closes, and closing it ends the program.
            Application.Run(new frmMain());
        }
    }
}
