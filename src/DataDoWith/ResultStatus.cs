namespace DataDoWith
{
    /// <summary>
    /// One action handed from the data-processing thread to the main window (NotifyCallback).
    /// </summary>
    public class ResultStatus
    {
        public byte m_uAction;          //动作码：0x01-0x03结果，0x80-0x84事件，0x90实时数据，0x91断开，0x92连接
        public byte m_uResult;          //1-PASS
        public byte m_uReson;           //NG原因：1-超限，3-无有效数据
        public byte m_uTestStatus;      //超限波长：0x01-550，0x02-850，0x04-940
        public uint m_uTotalNum;
        public uint m_uPassNum;
        public uint m_uFailNum;
        public float m_fValueA;
        public float m_fValueB;
        public float m_fValueC;
    }
}
