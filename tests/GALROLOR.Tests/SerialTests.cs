using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using HCCommPort;
using HCMsgQueueSpace;
using Xunit;

namespace GALROLOR.Tests
{
    /// <summary>
    /// The instrument's link: the frame check, and a frame through the window's serial port into
    /// the queue with the ack going back. Mono's SerialPort opens a pty only with
    /// stubs/Instrument's ptymodem.so preloaded (LD_PRELOAD).
    /// </summary>
    public class SerialTests
    {
        [Fact]
        public void CheckCRCIsOK_TheCodesFramesPass_CorruptOrSwappedOrShortFail()
        {
            byte[] query = { 0xab, 0x10, 0x00, 0x64, 0x00, 0x01, 0x02, 0x00, 0x01, 0xe9, 0x13 };
            byte[] ack = { 0xab, 0x28, 0x00, 0x00, 0x00, 0x04, 0x78, 0x05 };
            Assert.True(PuCom.CheckCRCIsOK(query, 11));
            Assert.True(PuCom.CheckCRCIsOK(ack, 8));
            Assert.False(PuCom.CheckCRCIsOK(new byte[] { 0xab, 0x28, 0x00, 0x01, 0x00, 0x04, 0x78, 0x05 }, 8));
            // The CRC goes low byte first.
            Assert.False(PuCom.CheckCRCIsOK(new byte[] { 0xab, 0x28, 0x00, 0x00, 0x00, 0x04, 0x05, 0x78 }, 8));
            // CommDataArrived sets the length to 17 for any 0x28 frame, also one cut short.
            Assert.False(PuCom.CheckCRCIsOK(ack, 17));
        }

        [Fact]
        public void DataFrameFromThePort_IsQueuedAndAcknowledged()
        {
            TestSupport.NewDatabase();
            TestSupport.IniPath();
            string near = "/tmp/galrolor-" + Guid.NewGuid().ToString("N"), far = near + "-dev";
            var socat = Process.Start(new ProcessStartInfo("socat",
                "pty,raw,echo=0,link=" + near + " pty,raw,echo=0,link=" + far) { UseShellExecute = false });
            FileStream dev = null;
            try
            {
                Assert.True(TestSupport.WaitFor(() => File.Exists(near) && File.Exists(far)), "socat made no pty pair");
                dev = new FileStream(far, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
                MsgNode node = new MsgNode(20);
                while (HCMsgQueue.GetDataFromQueue(ref node)) { }
                using (var form = new FormMain())
                {
                    Assert.True(form.OpenCommPort(near), "port not opened (is ptymodem.so preloaded?)");
                    try
                    {
                        // A frame whose CRC does not hold is dropped.
                        byte[] bad = Frame(0x90, 853, 620, 905);
                        bad[9] ^= 1;
                        dev.Write(bad, 0, 17);
                        dev.Flush();
                        Thread.Sleep(100);
                        // A frame that reaches the port in two pieces, 10 ms apart, is still one frame.
                        byte[] good = Frame(0x90, 853, 620, 905);
                        dev.Write(good, 0, 8);
                        dev.Flush();
                        Thread.Sleep(10);
                        dev.Write(good, 8, 9);
                        dev.Flush();

                        Assert.True(TestSupport.WaitFor(() => HCMsgQueue.GetDataFromQueue(ref node)), "nothing queued");
                        Assert.Equal(17u, node.m_uLen);
                        Assert.Equal(good, node.m_cDataBuf.Take(17).ToArray());

                        byte[] reply = new byte[8];
                        // Its own thread: the pool may be slow to start a task after the other tests.
                        var read = new Thread(() => { for (int n = 0; n < 8; ) n += dev.Read(reply, n, 8 - n); }) { IsBackground = true };
                        read.Start();
                        Assert.True(read.Join(3000), "no ack");
                        Assert.Equal(new byte[] { 0xab, 0x28, 0x00, 0x00, 0x00, 0x04, 0x78, 0x05 }, reply);
                    }
                    finally { form.ShutCommPort(); }
                }
            }
            finally
            {
                // socat first: a read still waiting on the pty then ends. Killed, it leaves its links.
                socat.Kill();
                socat.WaitForExit();
                if (dev != null) dev.Dispose();
                File.Delete(near);
                File.Delete(far);
            }
        }

        // ab 28 00 00 00 04 08 EV A B C (big-endian) + CRC-16/MODBUS, low byte first.
        static byte[] Frame(int ev, int a, int b, int c)
        {
            byte[] f = { 0xab, 0x28, 0x00, 0x00, 0x00, 0x04, 0x08, (byte)(ev >> 8), (byte)ev,
                (byte)(a >> 8), (byte)a, (byte)(b >> 8), (byte)b, (byte)(c >> 8), (byte)c, 0, 0 };
            int crc = 0xffff;
            for (int i = 0; i < 15; i++)
            {
                crc ^= f[i];
                for (int j = 0; j < 8; j++) crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xa001 : crc >> 1;
            }
            f[15] = (byte)crc;
            f[16] = (byte)(crc >> 8);
            return f;
        }
    }
}
