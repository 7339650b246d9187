// Stands in for the transmission meter, which is not rebuilt here. It sits on the far end of a
// socat pseudo-terminal pair whose near end the program opens as its serial port, and speaks the
// frames of shared/PROTOCOL.md: it answers each query, reads the acks, sends 0x82 about every
// 0.5 s while its stage is empty, and takes the operator's acts as lines on standard input:
//   place 85.3 62.0 90.5   a sample with these transmissions (%) at 550/850/940 nm:
//                          one 0x81 frame, then 0x90 live readings about every 0.2 s
//   key                    the instrument's own key: one 0x01 frame with the current reading
//   remove                 the sample is taken away: back to 0x82
//   quit                   ends the stand-in
// Usage: mono Instrument.exe [far end of the pty pair, default /tmp/ttyInstrument]
using System;
using System.Globalization;
using System.IO;
using System.Threading;

namespace Instrument
{
    class Program
    {
        const byte ADDRESS = 0xab;
        static readonly object m_tLock = new object();      // guards the state and the line
        static FileStream m_tLine;
        static bool m_bPlaced = false;
        static int m_iA, m_iB, m_iC;                         // readings in tenths of a percent

        static int Main(string[] args)
        {
            string path = args.Length > 0 ? args[0] : "/tmp/ttyInstrument";
            // Two streams on the one pty: a read that blocks must not hold up the writes.
            FileStream input = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
            m_tLine = new FileStream(path, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
            new Thread(() => ReadHost(input)) { IsBackground = true }.Start();
            new Thread(Ticker) { IsBackground = true }.Start();
            Console.WriteLine("instrument: on {0}; acts: place A B C | key | remove | quit", path);

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string[] words = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0) continue;
                switch (words[0])
                {
                    case "place":
                        float a, b, c;
                        if (words.Length != 4 || !Percent(words[1], out a) || !Percent(words[2], out b) || !Percent(words[3], out c))
                        {
                            Console.WriteLine("instrument: usage: place A B C (percent at 550 850 940 nm)");
                            break;
                        }
                        lock (m_tLock)
                        {
                            m_iA = Tenths(a); m_iB = Tenths(b); m_iC = Tenths(c);
                            m_bPlaced = true;
                            SendData(0x81);
                        }
                        Console.WriteLine("instrument: sample placed: {0} % / {1} % / {2} % at 550/850/940 nm", words[1], words[2], words[3]);
                        break;
                    case "key":
                        lock (m_tLock) SendData(0x01);
                        Console.WriteLine("instrument: key pressed: sent {0} / {1} / {2} (tenths of %)", m_iA, m_iB, m_iC);
                        break;
                    case "remove":
                        lock (m_tLock) { m_bPlaced = false; m_iA = m_iB = m_iC = 0; }
                        Console.WriteLine("instrument: sample removed, waiting for a sample");
                        break;
                    case "quit":
                        Console.WriteLine("instrument: quit");
                        return 0;
                    default:
                        Console.WriteLine("instrument: unknown act '{0}' (place A B C | key | remove | quit)", words[0]);
                        break;
                }
            }
            // Standard input ended: the instrument goes on serving the line until it is stopped.
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        static bool Percent(string s, out float v)
        {
            return float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out v) && v >= 0 && v <= 6553.5f;
        }

        static int Tenths(float v)
        {
            return (int)Math.Round(v * 10);
        }

        // 0x82 every 0.5 s while the stage is empty, 0x90 every 0.2 s while a sample is on it.
        static void Ticker()
        {
            int tick = 0;
            while (true)
            {
                Thread.Sleep(100);
                tick++;
                lock (m_tLock)
                {
                    if (!m_bPlaced && tick % 5 == 0) SendData(0x82);
                    else if (m_bPlaced && tick % 2 == 0) SendData(0x90);
                }
            }
        }

        // Collects the host's bytes and acts on each whole frame: a query (11 bytes) is answered,
        // an ack (8 bytes) is taken. Bytes that start no known frame are skipped.
        static void ReadHost(FileStream input)
        {
            byte[] buf = new byte[256];
            int count = 0, n;
            while (true)
            {
                try { n = input.Read(buf, count, buf.Length - count); }
                catch (IOException) { n = 0; }
                if (n <= 0) { Console.WriteLine("instrument: line closed"); Environment.Exit(1); }
                count += n;
                while (count >= 2)
                {
                    int need = buf[0] != ADDRESS ? 0 : buf[1] == 0x10 ? 11 : buf[1] == 0x28 ? 8 : 0;
                    if (need > count) break;                        // wait for the rest
                    int used = 1;
                    if (need > 0 && Crc(buf, need - 2) == (buf[need - 2] | buf[need - 1] << 8))
                    {
                        used = need;
                        if (buf[1] == 0x10)
                        {
                            Thread.Sleep(20);   // a real instrument answers after it has read the frame
                            lock (m_tLock) Send(new byte[] { ADDRESS, 0x10, 0x00, 0x64, 0x00, 0x01 });
                        }
                    }
                    Buffer.BlockCopy(buf, used, buf, 0, count - used);
                    count -= used;
                }
            }
        }

        // ab 28 00 00 00 04 08 EV A B C (big-endian 16-bit registers) + CRC: 17 bytes.
        static void SendData(int ev)
        {
            Send(new byte[] { ADDRESS, 0x28, 0x00, 0x00, 0x00, 0x04, 0x08,
                (byte)(ev >> 8), (byte)ev, (byte)(m_iA >> 8), (byte)m_iA,
                (byte)(m_iB >> 8), (byte)m_iB, (byte)(m_iC >> 8), (byte)m_iC });
        }

        // Appends the CRC and writes the frame, then keeps the line quiet for a moment so that the
        // host, which splits frames at a silence, never sees two frames run together.
        static void Send(byte[] body)
        {
            int crc = Crc(body, body.Length);
            byte[] frame = new byte[body.Length + 2];
            Buffer.BlockCopy(body, 0, frame, 0, body.Length);
            frame[body.Length] = (byte)crc;
            frame[body.Length + 1] = (byte)(crc >> 8);
            m_tLine.Write(frame, 0, frame.Length);
            m_tLine.Flush();
            Thread.Sleep(40);
        }

        // CRC-16/MODBUS: init 0xFFFF, reflected polynomial 0xA001.
        static int Crc(byte[] buf, int len)
        {
            int crc = 0xffff;
            for (int i = 0; i < len; i++)
            {
                crc ^= buf[i];
                for (int j = 0; j < 8; j++)
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xa001 : crc >> 1;
            }
            return crc;
        }
    }
}
