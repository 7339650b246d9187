/*
 * Finds which serial port answers the device probe and hands that port to the main form. The
 * dialog fills its combo box with the enumerated ports, and Scan starts a BackgroundWorker whose
 * DoWork tries each listed port in order through CheckComPortIsPass. That method writes
 * m_cSearchCommand at 9600 baud 8N1 and tests the reply with CommConnectCmdIsOK. The first port
 * that answers stops the scan, leaving its name in m_sCurComPort with m_bIsFinishFlag set.
 * CompletedWork reads both on the UI thread after the worker ends and calls the main form's
 * OpenCommPort.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using System.ComponentModel;
using DevComponents.DotNetBar;

namespace GALROLOR
{
    public partial class AutoCheck : Office2007Form
    {
        private BackgroundWorker m_BackgroundWorker;
        private byte[] m_cSearchCommand = { 0xab, 0x10, 0x00, 0x64, 0x00, 0x01, 0x02, 0x00, 0x01, 0xe9, 0x13 };
        /// <summary>
        /// These results are written by the worker thread in DoWork and read in CompletedWork,
        /// which runs only after DoWork has returned, so the two never touch them at once.
        /// </summary>
        public bool m_bIsFinishFlag = false;
        public int m_uScanComItemNum = 0;
        public string m_sCurComPort;
        public FormMain m_tCurMainWnd = null;
        public AutoCheck(FormMain m_tMainWnd)
        {
            InitializeComponent();
            // Fills the combo box before the worker exists; the list built here is exactly what
            // DoWork later scans.
            this.InitCommSet();

            m_tCurMainWnd = m_tMainWnd;
            this.m_BackgroundWorker = new BackgroundWorker();
            this.m_BackgroundWorker.WorkerReportsProgress = true;
            this.m_BackgroundWorker.WorkerSupportsCancellation = true;
            this.m_BackgroundWorker.DoWork += new DoWorkEventHandler(this.DoWork);
            this.m_BackgroundWorker.ProgressChanged += new ProgressChangedEventHandler(this.UpdateProgress);
            this.m_BackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.CompletedWork);
        }

        public void InitCommSet()
        {
            string[] m_Item = ComPort.PubComList.EnmuComDevice();
            // A null enumeration leaves the combo box empty, so a first scan finds zero ports and
            // ends with the not-found message.
            if (m_Item == null) return;
            ShowComPortList(ref m_Item);
        }

        public void ShowComPortList(ref string[] m_Item)
        {
            for (int i = 0; i < m_Item.Length; i++)
            {
                ComItemList.Items.Add(m_Item[i]);
            }
            ComItemList.SelectedIndex = 0;
        }
        /// <summary>
        /// Cuts each entry down to the port name starting at its first "COM" and drops duplicates,
        /// keeping first-seen order. Five characters are taken and the fifth is kept only if it is
        /// a digit: "USB Serial (COM12)" gives "COM12", while "(COM3)" takes "COM3)" and falls back
        /// to "COM3".
        /// </summary>
        public string[] FormatComPortString(ref string[] m_Item)
        {
            System.Collections.Generic.List<string> m_ItemList = new System.Collections.Generic.List<string>();
            for (int i = 0; i < m_Item.Length; i++)
            {
                string m_sKeyStr = m_Item[i];
                int m_uPosition = m_sKeyStr.IndexOf("COM");
                m_sKeyStr = m_sKeyStr.Substring(m_uPosition, 5);
                if (m_sKeyStr[4] <= '9' && m_sKeyStr[4] >= '0')
                { }
                else m_sKeyStr = m_sKeyStr.Substring(0, 4);
                if (!m_ItemList.Contains(m_sKeyStr)) m_ItemList.Add(m_sKeyStr);
            }
            return m_ItemList.ToArray();
        }
        private void ShutWnd_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void OpenDevice_Click(object sender, EventArgs e)
        {
            // RunWorkerAsync throws while the worker is still running, so a click during a scan is
            // ignored instead.
            if (!m_BackgroundWorker.IsBusy) m_BackgroundWorker.RunWorkerAsync(this);
        }
        /// <summary>
        /// Returns true as soon as any adjacent pair is 0xab followed by 0x10 or 0x28, anywhere in
        /// the first m_uLength bytes. The loop stops one short so pData[i + 1] stays in range, and
        /// with m_uLength 0 or 1 it never runs, giving false. Example: {0x00, 0xab, 0x28} matches
        /// at i = 1.
        /// </summary>
        private bool CommConnectCmdIsOK(byte[] pData, int m_uLength)
        {
            bool m_IsRtnOk = false;
            for (int i = 0; i < m_uLength - 1; i++)
            {
                if ((pData[i] == 0xab) && (pData[i + 1] == 0x10))//ack=0x10;产品输出的信息帧
                {
                    m_IsRtnOk = true;
                    break;
                }
                else if ((pData[i] == 0xab) && (pData[i + 1] == 0x28))//ack=0x28
                {
                    m_IsRtnOk = true;
                    break;
                }
            }
            return m_IsRtnOk;
        }

        /// <summary>
        /// Opens the port, sends the probe, waits for a reply and closes the port again before
        /// returning, so each candidate is held only during its own test.
        /// </summary>
        public bool CheckComPortIsPass(string m_sComPort)
        {
            bool m_IsError = false;
            SerialPort m_tSerialPort = new SerialPort(m_sComPort, 9600, Parity.None, 8, StopBits.One);
            m_tSerialPort.ReadBufferSize = 256;
            m_tSerialPort.WriteBufferSize = 256;
            if (!m_tSerialPort.IsOpen)
            {
                try
                {
                    m_tSerialPort.Open();
                }
                catch (System.Exception)
                {
                    m_IsError = true;
                }
                finally
                {
                    if (m_IsError) m_tSerialPort.Close();
                }
            }
            
            // Reached with the port closed when Open threw, because the finally block closed it,
            // so an unopenable port fails at once.
            if (m_tSerialPort.IsOpen == false) return false;
            // Input already buffered is discarded before the probe goes out, so a stale reply is
            // not mistaken for this device's answer and a quick answer is not thrown away. The
            // output is never discarded: where Write returns before the bytes are sent (Mono on
            // Linux), that dropped the probe.
            m_tSerialPort.DiscardInBuffer();
            m_tSerialPort.Write(m_cSearchCommand, 0, m_cSearchCommand.Length);
            DateTime StartTime = DateTime.Now;
            // Polls every 200 ms and leaves on the first poll that finds any byte waiting. The
            // timeout test runs only when nothing has arrived, so the first empty poll past 1000
            // ms gives up, about 1.0 to 1.2 s after the write.
            while (true)
            {
                Thread.Sleep(200);
                if (m_tSerialPort.BytesToRead > 0)
                {
                    break;
                }
                else if (DateTime.Now.Subtract(StartTime).TotalMilliseconds > 1000)
                {
                    if (m_tSerialPort.IsOpen) m_tSerialPort.Close();
                    return false;
                }// check timeout
            }
            // Only the bytes present at the poll that ended the wait are read and checked.
            byte[] ReceiveArray = new byte[m_tSerialPort.BytesToRead];
            int nCount = m_tSerialPort.Read(ReceiveArray, 0, ReceiveArray.Length);
            if (m_tSerialPort.IsOpen)
            {
                m_tSerialPort.Close();
                m_tSerialPort.Dispose();
                Thread.Sleep(2);
            }
            if (nCount > 0)
            {
                if (CommConnectCmdIsOK(ReceiveArray, nCount)) return true;
                else return false;
            }
            return false;
        }

        private void DoWork(object sender, DoWorkEventArgs e)
        {
            // The combo box, label and progress bar belong to the dialog's thread: the worker
            // reads and sets them there through Invoke, and moves the bar by ReportProgress.
            BackgroundWorker worker = sender as BackgroundWorker;
            string[] m_sItems = (string[])this.Invoke(new Func<string[]>(
                () => ComItemList.Items.Cast<object>().Select(o => o.ToString()).ToArray()));

            // The count sizes the progress bar at one step per port.
            m_uScanComItemNum = m_sItems.Length;
            if (m_uScanComItemNum <= 0) return;
            m_bIsFinishFlag = false;
            this.Invoke(new MethodInvoker(delegate
            {
                StatusLable.Text = "";
                PrgssItem.Maximum = m_uScanComItemNum;
                PrgssItem.Value = 0; PrgssItem.Step = 1;
            }));
            for (int i = 0; i < m_uScanComItemNum; i++)
            {
                // Reported before the port is tested, so the bar shows the port in progress.
                // Example: with three ports and the second answering, the reports for ports 1 and
                // 2 plus the final one below add up to 3.
                worker.ReportProgress(i + 1);
                 m_sCurComPort = m_sItems[i];
                if(this.CheckComPortIsPass( m_sCurComPort))
                {
                    // Both the final report and the direct assignment drive the bar to Maximum.
                    // ReportProgress only queues UpdateProgress, so calls arriving after the
                    // assignment are held off by its cap.
                    worker.ReportProgress(m_uScanComItemNum);
                    this.Invoke(new MethodInvoker(delegate { PrgssItem.Value = m_uScanComItemNum; }));
                    m_bIsFinishFlag = true;
                    return;
                }
            }
        }

        private void UpdateProgress(object sender, ProgressChangedEventArgs e)
        {
            // Steps by PrgssItem.Step and ignores e.ProgressPercentage. It never goes past
            // Maximum, since a Value above Maximum throws ArgumentOutOfRangeException.
            if (PrgssItem.Value < PrgssItem.Maximum) PrgssItem.Value += PrgssItem.Step;
        }

        private void CompletedWork(object sender, RunWorkerCompletedEventArgs e)
        {
            // A scan that failed shows its error. Otherwise m_bIsFinishFlag is false when there
            // are no ports or no port answered; only then is the not-found message shown.
            if (e.Error != null) StatusLable.Text = e.Error.Message;
            else if (!m_bIsFinishFlag) StatusLable.Text = "未检测到合适的串口!";
            else
            {
                // The probe closed m_sCurComPort after testing it, so the main form opens it again
                // here.
                if (m_tCurMainWnd.OpenCommPort(m_sCurComPort)) StatusLable.Text = "打开串口成功!";
                else StatusLable.Text = "打开串口失败!";
            }
        }
    }
}
