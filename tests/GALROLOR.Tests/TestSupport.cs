using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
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

        public static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        public static void Call(object o, string name, params object[] args)
        {
            o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }

        /// <summary>
        /// The main window as the program shows it (bars built, data thread running), with the
        /// scan that FormMain_Load starts stopped.
        /// </summary>
        public static FormMain ShownMain()
        {
            FormMain form = new FormMain();
            form.Show();
            form.AutoServerTimer.Stop();
            return form;
        }

        /// <summary>
        /// Appends the CRC-16/MODBUS, low byte first.
        /// </summary>
        public static byte[] WithCrc(params byte[] body)
        {
            int crc = 0xffff;
            foreach (byte b in body)
            {
                crc ^= b;
                for (int j = 0; j < 8; j++) crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xa001 : crc >> 1;
            }
            return body.Concat(new[] { (byte)crc, (byte)(crc >> 8) }).ToArray();
        }

        // ab 28 00 00 00 04 08 EV A B C (big-endian) + CRC.
        public static byte[] Frame(int ev, int a = 0, int b = 0, int c = 0)
        {
            return WithCrc(0xab, 0x28, 0x00, 0x00, 0x00, 0x04, 0x08, (byte)(ev >> 8), (byte)ev,
                (byte)(a >> 8), (byte)a, (byte)(b >> 8), (byte)b, (byte)(c >> 8), (byte)c);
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

    /// <summary>
    /// A socat pty pair: the program opens Near as its serial port, the test plays the instrument
    /// on Far. Mono's SerialPort opens a pty only with stubs/Instrument's ptymodem.so preloaded.
    /// </summary>
    sealed class PtyPair : IDisposable
    {
        public readonly string Near = "/tmp/galrolor-" + Guid.NewGuid().ToString("N"), Far;
        readonly Process socat;
        readonly FileStream line;

        public PtyPair()
        {
            Far = Near + "-dev";
            socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + Near + " pty,raw,echo=0,link=" + Far) { UseShellExecute = false });
            if (!TestSupport.WaitFor(() => File.Exists(Near) && File.Exists(Far))) throw new Exception("socat made no pty pair");
            line = new FileStream(Far, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
        }

        public void Send(byte[] bytes, int offset = 0, int count = -1)
        {
            line.Write(bytes, offset, count < 0 ? bytes.Length - offset : count);
            line.Flush();
        }

        /// <summary>
        /// The next count bytes from the program, or null when they do not come in time.
        /// </summary>
        public byte[] Read(int count, int milliseconds = 3000)
        {
            byte[] buf = new byte[count];
            // Its own thread: the pool may be slow to start a task after the other tests.
            var read = new System.Threading.Thread(() =>
            {
                // A read still waiting when the pair goes fails; the test has already given up on it.
                try { for (int n = 0, r = 1; n < count && r > 0; n += r) r = line.Read(buf, n, count - n); }
                catch (IOException) { }
            }) { IsBackground = true };
            read.Start();
            return read.Join(milliseconds) ? buf : null;
        }

        /// <summary>
        /// Answers the program's query (ab 10 ...) as the instrument does, once, in the background.
        /// </summary>
        public void AnswerQuery()
        {
            new System.Threading.Thread(() =>
            {
                byte[] query = Read(11, 30000);
                System.Threading.Thread.Sleep(20);
                if (query != null && query[1] == 0x10) Send(TestSupport.WithCrc(0xab, 0x10, 0x00, 0x64, 0x00, 0x01));
            }) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            // socat first: a read still waiting on the pty then ends. Killed, it leaves its links.
            socat.Kill();
            socat.WaitForExit();
            line.Dispose();
            File.Delete(Near);
            File.Delete(Far);
        }
    }
}
