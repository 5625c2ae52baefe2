/*
 * Prints the main grid through the default printer and checks the PDF the job writes. The test
 * sends 120 QSOs, cancels the first print dialog and confirms a second one, then waits for exactly
 * one new PDF. The page count comes from pdfinfo, and the text from pdftotext is compared with the
 * grid's rows in order.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace JT65LogView.Tests
{
    /// <summary>
    /// Prints to the stand-in printer: CUPS with cups-pdf as the default printer, which writes
    /// each job as a PDF into $HOME/PDF.
    /// </summary>
    public class PrintTests : AppTest
    {
        /// <summary>
        /// Built from HOME, so that variable must be set.
        /// </summary>
        private static readonly string PdfFolder = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");

        private static string[] Pdfs()
        {
            // A missing folder gives an empty list, so the first job still counts as new.
            return Directory.Exists(PdfFolder) ? Directory.GetFiles(PdfFolder, "*.pdf") : new string[0];
        }

        /// <summary>
        /// Standard output is read fully before WaitForExit so a large output cannot fill the pipe
        /// and stall the child process.
        /// </summary>
        private static string Run(string program, string arguments)
        {
            Process process = Process.Start(new ProcessStartInfo(program, arguments) { UseShellExecute = false, RedirectStandardOutput = true });
            string output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            return output;
        }

        [Fact]
        public void PrintPrintsEveryQsoOfTheGridOnAsManyPagesAsItTakes()
        {
            // i % 20 gives days 10 to 29, e.g. i = 25 gives "20130515" with time "1025" and call
            // "K25ABC".
            string[] qsos = Enumerable.Range(0, 120).Select(i => Qso("K" + i + "ABC", "201305" + (10 + i % 20), (1000 + i).ToString())).ToArray();
            frmMain main = StartWithLog(WriteLog("jt65hf_log.adi", qsos));
            string[] before = Pdfs();

            // Cancelling must print nothing, so only the second dialog may produce a PDF.
            using (new Dialogs(DialogResult.OK, form => Dialogs.Click(form, "Cancel")))
            {
                Call(main, "printToolStripMenuItem_Click", null, EventArgs.Empty);
            }
            using (new Dialogs(DialogResult.OK, form => Dialogs.Click(form, "OK")))
            {
                Call(main, "printToolStripMenuItem_Click", null, EventArgs.Empty);
            }

            Stopwatch watch = Stopwatch.StartNew();
            // Polls every 200 ms for up to 30 s.
            while (Pdfs().Except(before).Count() < 1 && watch.ElapsedMilliseconds < 30000)
            {
                System.Threading.Thread.Sleep(200);
            }
            // The extra second lets any second file appear before the count.
            System.Threading.Thread.Sleep(1000);
            string[] printed = Pdfs().Except(before).ToArray();
            Assert.Single(printed);

            // 120 rows fill two pages.
            Assert.Matches("Pages: +2\n", Run("pdfinfo", printed[0]));
            // pdftotext can emit "ff" as a single ligature character, as in Time_off, so it is
            // turned back into two letters before matching.
            string[] lines = Run("pdftotext", "-layout " + printed[0] + " -").Replace("\ufb00", "ff").Split('\n').Select(l => l.Trim()).Where(l => l != "").ToArray();
            Assert.Matches("^Call +Band +Date +Time_on +Time_off +Freq +RST_sent +RST_rcvd +Grid$", lines[0]);
            DataGridView grid = Grid(main, "logDataGrid");
            string[] expected = grid.Rows.Cast<DataGridViewRow>().Select(r => string.Join(" ", new[] { "Call", "Band", "QSOdate", "QSOtime_ON", "QSOtime_OFF", "Freq", "RST_sent", "RST_rcvd", "Grid" }
                                                                                      .Select(c => r.Cells[c].Value))).ToArray();
            // Header lines are dropped and runs of spaces collapsed, so each line should equal one
            // grid row's values joined by single spaces.
            Assert.Equal(expected, lines.Where(l => !l.StartsWith("Call")).Select(l => System.Text.RegularExpressions.Regex.Replace(l, " +", " ")).ToArray());
        }
    }
}
