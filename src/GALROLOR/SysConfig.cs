namespace GALROLOR
{
    /// <summary>
    /// The test settings. SysMeterConfig edits the object FormMain holds.
    /// </summary>
    public class SysConfig
    {
        public uint m_uTestItem550;         //1-测试550nm
        public uint m_uTestItem850;         //1-测试850nm
        public uint m_uTestItem940;         //1-测试940nm
        public float m_uWaveLimitUp550;     //上限(%)
        public float m_uWaveLimitUp850;
        public float m_uWaveLimitUp940;
        public float m_uWaveLimitDown550;   //下限(%)
        public float m_uWaveLimitDown850;
        public float m_uWaveLimitDown940;
        public uint m_uTestMode;            //0-仪器按键，1-鼠标点击，2-自动计数
        public uint m_uPassNum;             //PASS判定次数
        public uint m_uFailNum;             //NG判定次数
        public float m_uWaveOffset;         //偏差值
        public uint m_uTotalNum;            //最大判定次数

        /// <summary>
        /// A copy, which a dialog can edit without changing the settings in use.
        /// </summary>
        public SysConfig Clone()
        {
            return (SysConfig)MemberwiseClone();
        }
    }
}
