/*
 * Checks the new-version prompt at start. ServeSite writes betaversion.txt and serves the test
 * folder over HTTP on a local port with python3. Start turns the check on in setup.xml, shows a
 * new main window and returns the answered message boxes, each answered with No.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using Xunit;

namespace JT65LogView.Tests
{
    /// <summary>
    /// The stand-in web site is served on 127.0.0.1:18765, where tests/App.config points the
    /// program's versionCheckSite.
    /// </summary>
    public class VersionCheckTests : AppTest
    {
        /// <summary>
        /// Kept across calls within one test and killed in Dispose.
        /// </summary>
        private Process site;

        private void ServeSite(string betaVersion)
        {
            // Rewritten on every call, so a server already running serves the new version.
            File.WriteAllText(Path.Combine(Work, "betaversion.txt"), betaVersion + "\n");
            if (site != null)
            {
                return;
            }
            site = Process.Start(new ProcessStartInfo("python3", "-m http.server --bind 127.0.0.1 18765 --directory " + Work) { UseShellExecute = false, RedirectStandardError = true });
            // Tries up to 100 times, 50 ms apart, about five seconds in all, until the port
            // accepts.
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    new TcpClient("127.0.0.1", 18765).Close();
                    return;
                }
                catch (SocketException)
                {
                    System.Threading.Thread.Sleep(50);
                }
            }
        }

        private string Start()
        {
            WriteSettings("setup.xml", "chkNewVersionOnStart", "True");
            using (Dialogs dialogs = new Dialogs(System.Windows.Forms.DialogResult.No))
            {
                new frmMain().Show();
                // Pending messages run once before the recorded messages are read.
                System.Windows.Forms.Application.DoEvents();
                return dialogs.All;
            }
        }

        [Fact]
        public void ANewerBetaIsOfferedAndTheSameOrNoSiteIsNot()
        {
            ServeSite("2.0.4.0");
            Assert.Equal("New JT65-HF LogView version is available (2.0.4.0 Beta): Do You want to go to the download page?", Start());

            ServeSite("2.0.3.1");
            // An equal version gives no prompt.
            Assert.Equal(string.Empty, Start());

            site.Kill();
            site.WaitForExit();
            site = null;
            // With no server the check stays silent.
            Assert.Equal(string.Empty, Start());
        }

        public override void Dispose()
        {
            if (site != null)
            {
                site.Kill();
            }
            base.Dispose();
        }
    }
}
