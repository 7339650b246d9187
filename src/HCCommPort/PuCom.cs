namespace HCCommPort
{
    /// <summary>
    /// Helpers for the instrument's frames.
    /// </summary>
    public static class PuCom
    {
        /// <summary>
        /// True when the last two of the first len bytes are the CRC-16/MODBUS of the bytes before
        /// them, low byte first. A len beyond the buffer (a frame cut short) fails the check.
        /// </summary>
        public static bool CheckCRCIsOK(byte[] buf, uint len)
        {
            if ((buf == null) || (len < 2) || (len > buf.Length))
                return false;
            ushort m_uCrc = GetCRC16(buf, len - 2);
            return (buf[len - 2] == (byte)(m_uCrc & 0xff)) && (buf[len - 1] == (byte)(m_uCrc >> 8));
        }

        // CRC-16/MODBUS：初值0xFFFF，多项式0xA001（反序）
        private static ushort GetCRC16(byte[] buf, uint len)
        {
            ushort m_uCrc = 0xffff;
            for (uint i = 0; i < len; i++)
            {
                m_uCrc ^= buf[i];
                for (int j = 0; j < 8; j++)
                {
                    if ((m_uCrc & 0x0001) != 0)
                        m_uCrc = (ushort)((m_uCrc >> 1) ^ 0xa001);
                    else
                        m_uCrc = (ushort)(m_uCrc >> 1);
                }
            }
            return m_uCrc;
        }
    }
}
