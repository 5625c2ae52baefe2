using System;
using System.Runtime.InteropServices;
using System.Text;

namespace JT65LogView
{
    /// <summary>
    /// Reads the text of JT65-HF's controls from its main window through user32.
    /// </summary>
    public class grabJT65HFdata
    {
        private delegate bool EnumWindowsProc(IntPtr hWnd, IntPtr lParam);

        private const int WM_GETTEXT = 0x000D;

        [DllImport("user32.dll")]
        private static extern bool EnumWindows(EnumWindowsProc callback, IntPtr lParam);

        [DllImport("user32.dll")]
        private static extern bool EnumChildWindows(IntPtr hWndParent, EnumWindowsProc callback, IntPtr lParam);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern int GetWindowText(IntPtr hWnd, StringBuilder text, int maxCount);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, StringBuilder lParam);

        /// <summary>
        /// The text of the control that follows the one whose text is caption in JT65-HF's main
        /// window; empty when JT65-HF or the control is not found. Sets frmMain.isJT65HF_Running.
        /// </summary>
        public string lookupInJT65HF(string caption)
        {
            IntPtr jt65hfWindow = IntPtr.Zero;

            EnumWindows(delegate(IntPtr hWnd, IntPtr lParam)
            {
                string title = getWindowText(hWnd, false);

                // This program's own windows begin with "JT65-HF Log View"
                if (title.StartsWith("JT65-HF") && !title.StartsWith("JT65-HF Log View"))
                {
                    jt65hfWindow = hWnd;
                    return false;
                }
                return true;
            }, IntPtr.Zero);

            frmMain.isJT65HF_Running = (jt65hfWindow != IntPtr.Zero);

            string foundText = string.Empty;
            bool captionFound = false;

            if (frmMain.isJT65HF_Running)
            {
                EnumChildWindows(jt65hfWindow, delegate(IntPtr hWnd, IntPtr lParam)
                {
                    string controlText = getWindowText(hWnd, true);

                    if (captionFound)
                    {
                        foundText = controlText;
                        return false;
                    }
                    captionFound = (controlText == caption);
                    return true;
                }, IntPtr.Zero);
            }
            return foundText;
        }

        private string getWindowText(IntPtr hWnd, bool isControl)
        {
            StringBuilder text = new StringBuilder(256);

            // GetWindowText does not read the controls of another program; WM_GETTEXT does
            if (isControl)
            {
                SendMessage(hWnd, WM_GETTEXT, (IntPtr)text.Capacity, text);
            }
            else
            {
                GetWindowText(hWnd, text, text.Capacity);
            }
            return text.ToString();
        }
    }
}
