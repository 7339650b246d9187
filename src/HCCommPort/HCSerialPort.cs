using System;
using System.IO.Ports;
using System.Threading;

namespace HCCommPort
{
    /// <summary>
    /// Called with each frame read from the port: the port, the frame's bytes and their count.
    /// </summary>
    public delegate void SerialPortDataReceiveEventArgs(object sender, byte[] DataBuff, int m_iLenth);

    /// <summary>
    /// The main window's serial port. A reading thread collects the bytes that arrive together and
    /// hands them to the callback as one frame once the line has been silent for FRAMEGAPMS; it
    /// stands in for SerialPort.DataReceived, which Mono never raises.
    /// </summary>
    public class HCSerialPort
    {
        /// <summary>
        /// A frame ends after this much silence. At 9600 baud a byte takes about 1 ms, so the gap
        /// splits the instrument's frames without cutting one in two.
        /// </summary>
        private const int FRAMEGAPMS = 25;
        private const int FRAMEBUFSIZE = 1024;      //一帧的最大长度

        private SerialPort m_tSerialPort = null;
        private Thread m_tReadThread = null;
        private volatile bool m_bRunFlag = false;       //读线程运行标识
        private SerialPortDataReceiveEventArgs m_fnDataReceive = null;

        /// <summary>
        /// True while the port is open.
        /// </summary>
        public bool Opened
        {
            get { return (m_tSerialPort != null) && m_tSerialPort.IsOpen; }
        }

        /// <summary>
        /// Opens the port and starts the reading thread. Parity and stopBits take the values of
        /// System.IO.Ports.Parity and StopBits (0 = none, 1 = one stop bit); timeout is the read
        /// and write timeout in ms. Returns 0 once open, -1 when the port cannot be opened.
        /// </summary>
        public int Open(string port, int baud, int dataBits, int parity, int stopBits, int timeout, SerialPortDataReceiveEventArgs callback)
        {
            if (Opened)
                Close();
            try
            {
                m_tSerialPort = new SerialPort(port, baud, (Parity)parity, dataBits, (StopBits)stopBits);
                m_tSerialPort.ReadTimeout = timeout;
                m_tSerialPort.WriteTimeout = timeout;
                m_tSerialPort.Open();
                // Bytes the device sent while nobody listened belong to no frame of this session.
                m_tSerialPort.DiscardInBuffer();
            }
            catch (Exception)
            {
                m_tSerialPort = null;
                return -1;
            }
            m_fnDataReceive = callback;
            m_bRunFlag = true;
            m_tReadThread = new Thread(ReadLoop);
            m_tReadThread.IsBackground = true;
            m_tReadThread.Name = "HCSerialPort " + port;
            m_tReadThread.Start(m_tSerialPort);
            return 0;
        }

        /// <summary>
        /// Sends the first length bytes of buf. Nothing is sent while the port is shut, and a
        /// failed write is dropped: the link timeout notices a dead port.
        /// </summary>
        public void Write(byte[] buf, int length)
        {
            SerialPort m_tPort = m_tSerialPort;
            if ((m_tPort == null) || !m_tPort.IsOpen)
                return;
            try
            {
                m_tPort.Write(buf, 0, length);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Stops the reading thread, then closes the port.
        /// </summary>
        public void Close()
        {
            m_bRunFlag = false;
            // The callback may close the port itself; the thread then ends on its own.
            if ((m_tReadThread != null) && (m_tReadThread != Thread.CurrentThread))
                m_tReadThread.Join(1000);
            m_tReadThread = null;
            if (m_tSerialPort != null)
            {
                try
                {
                    m_tSerialPort.Close();
                }
                catch (Exception)
                {
                }
                m_tSerialPort = null;
            }
        }

        //读数据线程：按静默间隔分帧
        private void ReadLoop(object m_oPort)
        {
            SerialPort m_tPort = (SerialPort)m_oPort;
            byte[] m_cFrameBuf = new byte[FRAMEBUFSIZE];
            int m_iCount = 0;
            int m_iLastTick = Environment.TickCount;
            while (m_bRunFlag)
            {
                int m_iReady;
                try
                {
                    m_iReady = m_tPort.BytesToRead;
                    if (m_iReady > FRAMEBUFSIZE - m_iCount)
                        m_iReady = FRAMEBUFSIZE - m_iCount;
                    if (m_iReady > 0)
                        m_iCount += m_tPort.Read(m_cFrameBuf, m_iCount, m_iReady);
                }
                catch (Exception)
                {
                    break;      //端口已关闭或已拔出
                }
                if (m_iReady > 0)
                {
                    m_iLastTick = Environment.TickCount;
                    if (m_iCount < FRAMEBUFSIZE)
                        continue;
                }
                else if ((m_iCount == 0) || (Environment.TickCount - m_iLastTick < FRAMEGAPMS))
                {
                    Thread.Sleep(5);
                    continue;
                }
                // The line went quiet (or the buffer is full): hand over the frame.
                byte[] m_cFrame = new byte[m_iCount];
                Buffer.BlockCopy(m_cFrameBuf, 0, m_cFrame, 0, m_iCount);
                m_iCount = 0;
                if (m_bRunFlag && (m_fnDataReceive != null))
                    m_fnDataReceive(this, m_cFrame, m_cFrame.Length);
            }
        }
    }
}
