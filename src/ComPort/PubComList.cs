using System;
using System.IO.Ports;

namespace ComPort
{
    /// <summary>
    /// The machine's serial ports.
    /// </summary>
    public static class PubComList
    {
        /// <summary>
        /// The serial port names in ordinal order ("COM1", ... on Windows; "/dev/ttyS0",
        /// "/dev/ttyUSB0", ... under Mono), or null when the machine has none.
        /// </summary>
        public static string[] EnmuComDevice()
        {
            string[] m_sPorts = SerialPort.GetPortNames();
            if ((m_sPorts == null) || (m_sPorts.Length == 0))
                return null;
            Array.Sort(m_sPorts, StringComparer.Ordinal);
            return m_sPorts;
        }
    }
}
