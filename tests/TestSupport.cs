using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The forms share one display and Application.OpenForms
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace JT65LogView.Tests
{
    /// <summary>
    /// Each test gets its own folder, used as LocalApplicationData (settings in JT65LogView/) and
    /// for its logs; the JT65-HF stand-in reads jt65hf.txt there.
    /// </summary>
    public abstract class AppTest : IDisposable
    {
        protected readonly string Work;
        protected readonly string SettingsFolder;
        protected readonly string Jt65hfWindowFile;

        protected AppTest()
        {
            Work = Path.Combine(Path.GetTempPath(), "jt65lv-" + Guid.NewGuid().ToString("N"));
            SettingsFolder = Path.Combine(Work, "JT65LogView");
            Directory.CreateDirectory(Work);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Work);
            Jt65hfWindowFile = Path.Combine(Work, "jt65hf.txt");
            Environment.SetEnvironmentVariable("JT65HF_WINDOW_FILE", Jt65hfWindowFile);
        }

        public virtual void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                form.Dispose();
            }
            frmMain.isJT65HF_Running = false;
            frmMain.m_bDirty = false;
        }

        /// <summary>
        /// A settings file as the forms' makeXMLfile write it: pairs of element name and value.
        /// </summary>
        protected void WriteSettings(string fileName, params string[] nameValue)
        {
            Directory.CreateDirectory(SettingsFolder);
            string xml = "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<JT65LogViewSettings>\n";
            for (int i = 0; i < nameValue.Length; i += 2)
            {
                xml += "  <" + nameValue[i] + ">" + nameValue[i + 1] + "</" + nameValue[i] + ">\n";
            }
            File.WriteAllText(Path.Combine(SettingsFolder, fileName), xml + "</JT65LogViewSettings>\n");
        }

        protected string ReadSetting(string fileName, string element)
        {
            var doc = new System.Xml.XmlDocument();
            doc.Load(Path.Combine(SettingsFolder, fileName));
            var node = doc.DocumentElement.SelectSingleNode(element);
            return node == null ? null : node.InnerText;
        }

        /// <summary>
        /// One ADIF record: call, date (yyyyMMdd), time on (HHmm), and optional mode.
        /// </summary>
        protected static string Qso(string call, string date, string timeOn, string mode = "JT65A")
        {
            return Field("CALL", call) + Field("BAND", "20M") + Field("MODE", mode) + Field("QSO_DATE", date)
                 + Field("TIME_ON", timeOn) + Field("TIME_OFF", timeOn) + Field("FREQ", "14,076")
                 + Field("RST_SENT", "-12") + Field("RST_RCVD", "-15") + Field("GRIDSQUARE", "JO65") + "<EOR>\r\n";
        }

        protected static string Field(string tag, string value)
        {
            return "<" + tag + ":" + value.Length + ">" + value + " ";
        }

        /// <summary>
        /// Writes an ADIF log with a header and the records; returns its path.
        /// </summary>
        protected string WriteLog(string name, params string[] records)
        {
            string path = Path.Combine(Work, name);
            File.WriteAllText(path, "JT65-HF ADIF Export<EOH>\r\n" + string.Concat(records));
            return path;
        }

        /// <summary>
        /// Starts the main window with the saved log, and waits for the grid to show it.
        /// </summary>
        protected frmMain StartWithLog(string logPath, params string[] setup)
        {
            WriteSettings("settings.xml", "adifFileToMonitor", logPath);
            WriteSettings("setup.xml", setup);
            frmMain main = new frmMain();
            main.Show();
            Tick(main);
            return main;
        }

        /// <summary>
        /// One tick of the main window's 250 ms timer: the worked-before check and the grid
        /// reload.
        /// </summary>
        protected static void Tick(frmMain main)
        {
            Call(main, "tmrEditNotify_Tick", null, EventArgs.Empty);
        }

        /// <summary>
        /// Types the call into the JT65-HF stand-in's DX call box, beside "Call CQ".
        /// </summary>
        protected void TypeIntoJT65HF(string call)
        {
            File.WriteAllText(Jt65hfWindowFile, "JT65-HF Version 1.0.9.3 (c) 2010\nLog QSO\nCall CQ\n" + call + "\nTX\n");
        }

        protected static string[] WorkedRows(Form worked, string column)
        {
            return Column(Grid(worked, "workedDataGrid"), column).ToArray();
        }

        protected static DataGridView Grid(Form form, string name)
        {
            return Get<DataGridView>(form, name);
        }

        protected static List<string> Column(DataGridView grid, string column)
        {
            return grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[column].Value)).ToList();
        }

        protected static object Call(object target, string method, params object[] args)
        {
            try
            {
                return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                             .Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        protected static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                            .GetValue(target);
        }

        protected static void Pump(Func<bool> until, int milliseconds = 10000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!until() && watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        protected static Form OpenForm(string name)
        {
            return Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == name && !f.IsDisposed);
        }
    }

    /// <summary>
    /// Answers the modal windows a job opens while it runs: message boxes get the answer given
    /// and are recorded as "caption: text"; any other modal form goes to the handler.
    /// </summary>
    public sealed class Dialogs : IDisposable
    {
        public readonly List<string> Messages = new List<string>();
        private readonly HashSet<Form> handled = new HashSet<Form>();
        private readonly Timer timer = new Timer { Interval = 50 };

        public Dialogs(DialogResult answer = DialogResult.OK, Action<Form> handler = null)
        {
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !handled.Contains(f)).ToList())
                {
                    handled.Add(form);
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        Messages.Add(form.Text + ": " + form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form));
                        form.DialogResult = answer;
                    }
                    else if (handler != null)
                    {
                        // Run outside this tick, so that the message boxes it opens are answered
                        form.BeginInvoke(handler, form);
                    }
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Clicks the button with that text (Mono's file and print dialogs are forms).
        /// </summary>
        public static void Click(Control form, string buttonText)
        {
            foreach (Control control in form.Controls)
            {
                if (control is Button && control.Text.Replace("&", "") == buttonText)
                {
                    ((Button)control).PerformClick();
                    return;
                }
                Click(control, buttonText);
            }
        }

        public string All
        {
            get { return string.Join("\n", Messages); }
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
