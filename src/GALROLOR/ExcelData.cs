namespace GALROLOR
{
    /// <summary>
    /// One test record, as kept in the list, the grid, the database and the export.
    /// </summary>
    public class ExcelData
    {
        public uint m_uNO;              //记录号
        public byte m_bPass;            //0x10-PASS，否则位0x01/0x02/0x04为超限波长
        public float m_fTestValueA;     //550nm透过率(%)，255表示无数据
        public float m_fTestValueB;     //850nm
        public float m_fTestValueC;     //940nm
        public string m_cDateTm;        //测试时间
    }
}
