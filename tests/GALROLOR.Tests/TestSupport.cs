using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

// Forms, the database file, SystemConfig.ini and the message queue are shared: run one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GALROLOR.Tests
{
    static class TestSupport
    {
        /// <summary>
        /// What Program.Main sets up before the windows open: the ProgramStarted event that FormMain
        /// waits on, and the database, here a new, empty file.
        /// </summary>
        public static string NewDatabase()
        {
            if (Program.ProgramStarted == null)
                Program.ProgramStarted = new System.Threading.EventWaitHandle(false, System.Threading.EventResetMode.AutoReset);
            string path = Path.Combine(Path.GetTempPath(), "galrolor-" + Guid.NewGuid().ToString("N") + ".db");
            SqlLiteHelper.SQLiteHelper.SQLiteConnectionString = string.Format("Data Source={0};Pooling=true;FailIfMissing=false;", path);
            return path;
        }

        /// <summary>
        /// The program's SystemConfig.ini, beside the running assembly; deleted so each test starts from the defaults.
        /// </summary>
        public static string IniPath()
        {
            string path = AppDomain.CurrentDomain.BaseDirectory + "SystemConfig.ini";
            if (File.Exists(path)) File.Delete(path);
            return path;
        }

        /// <summary>
        /// Runs act; every modal dialog it opens is closed with answer. Returns the texts of the
        /// labels each dialog showed, one string per dialog.
        /// </summary>
        public static List<string> Answering(DialogResult answer, Action act)
        {
            var shown = new List<string>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!f.Modal || !f.Visible) continue;
                    string text = "";
                    foreach (Control c in f.Controls) if (c is Label) text += c.Text;
                    shown.Add(text);
                    f.DialogResult = answer;
                }
            };
            timer.Start();
            try { act(); }
            finally { timer.Stop(); timer.Dispose(); }
            return shown;
        }

        /// <summary>
        /// Pumps the window messages until done() holds or the time runs out.
        /// </summary>
        public static bool WaitFor(Func<bool> done, int milliseconds = 5000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!done())
            {
                if (DateTime.Now > end) return false;
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            return true;
        }
    }
}
