/*
 * Exports the recorded measurements to an .xls sheet with NPOI, runs the serial link to the
 * instrument, and turns device status reports into screen updates and stored records. Incoming
 * bytes go through CommDataArrived, which checks the frame, answers test-data frames and queues
 * them through HCMsgQueue. Status records passed to the static NotifyCallback are routed by action
 * code to the display methods on m_uMainWnd. The result methods call SetItemToList, which appends
 * to m_ExeclList, writes the database and schedules a grid refresh. Exporting and resetting both
 * read that shared list, the pass/fail totals and m_tCurSysConfig, so a reset wipes what the next
 * export would write.
 */
using HCCommPort;
using SqlLiteHelper;
using DevComponents.DotNetBar;
using HCMsgQueueSpace;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Resources;
using System.Timers;
using System.Windows;
using System.Windows.Forms;
using DataDoWith;

namespace GALROLOR
{
    // 主显示窗口
    public partial class FormMain : Office2007Form
    {
        //////////////////////////////////////////////////////////////////////////////
        // 导出数据
        //////////////////////////////////////////////////////////////////////////////
        //导出数据的Excel表格
        public void CreateExcel(ref List<ExcelData> m_ExeclList,String FileName,ref UserInfo m_tUser , 
                                            ref SysConfig m_tSysConfig,uint m_uPassNum,uint m_uFailNum) // 把DATAGrid中的部分或所有数据导出到EXCEL文件中
        {
            // m_uWaveNum counts the enabled wavelengths (0 to 3) and sets how many value columns
            // every row gets. The enable flags come from the form's m_tCurSysConfig, while the
            // limit values below come from the m_tSysConfig argument. ExportDataExcel passes the
            // same object for both.
            uint m_uWaveNum=0,m_uWaveSlot=0;
            int WRiteRowCount=0;
            if (m_tCurSysConfig.m_uTestItem550 == 1)
                m_uWaveNum++;
            if(m_tCurSysConfig.m_uTestItem850 == 1)
                m_uWaveNum++;
            if (m_tCurSysConfig.m_uTestItem940 == 1)
                m_uWaveNum++;

            // HSSFWorkbook writes the binary .xls format, which matches the save dialog's filter.
            var hssfworkbook = new NPOI.HSSF.UserModel.HSSFWorkbook();
            var sheet = hssfworkbook.CreateSheet("Sheet1");

            // This one red italic style is shared by every data cell flagged as failing in the row
            // loop below.
            NPOI.SS.UserModel.ICellStyle styleAbnormal = hssfworkbook.CreateCellStyle();
            NPOI.SS.UserModel.IFont fontAbnormal = hssfworkbook.CreateFont();
            fontAbnormal.Color = NPOI.HSSF.Util.HSSFColor.Red.Index;
            fontAbnormal.IsItalic = true; //设置字体为红色斜体  
            styleAbnormal.SetFont(fontAbnormal);

            // Widths are in 1/256 of a character, so 3840, 6400 and 8960 are 15, 25 and 35
            // characters. The layout is a number column, one 25-wide column per wavelength, a
            // 15-wide Pass/NG column and a 35-wide Time column. With one wavelength that gives
            // columns 0 to 3. With none, Pass/NG falls in column 1 and Time in column 2.
            if(m_uWaveNum==0)
            {
                sheet.SetColumnWidth(0,3840);
                sheet.SetColumnWidth(1, 6400);
                sheet.SetColumnWidth(2, 8960);
            }
            else if(m_uWaveNum==1)//设置每列的宽度
            {
                sheet.SetColumnWidth(0, 3840);
                sheet.SetColumnWidth(1, 6400);
                sheet.SetColumnWidth(2, 3840);
                sheet.SetColumnWidth(3, 8960);
            }
            else if(m_uWaveNum==2)//设置每列的宽度
            {
                sheet.SetColumnWidth(0, 3840);
                sheet.SetColumnWidth(1, 6400);
                sheet.SetColumnWidth(2, 6400);
                sheet.SetColumnWidth(3, 3840);
                sheet.SetColumnWidth(4, 8960);
            }
            else if(m_uWaveNum==3) //设置每列的宽度
            {
                sheet.SetColumnWidth(0, 3840);
                sheet.SetColumnWidth(1, 6400);
                sheet.SetColumnWidth(2, 6400);
                sheet.SetColumnWidth(3, 6400);
                sheet.SetColumnWidth(4, 3840);
                sheet.SetColumnWidth(5, 8960);
            }
            sheet.DefaultRowHeight = 400;

            // Rows 0 to 6 form a header block: tester, wavelength names, upper limits, lower
            // limits, pass count, NG count and total. Row 7 is left empty, row 8 holds the column
            // titles and records start at row 9.
            var dataRow = sheet.CreateRow(0);
            dataRow.Height = 400;
            var NewCell = dataRow.CreateCell(0);
            // A new NPOI cell wraps the workbook's shared default format, so setting Alignment
            // through it centres every cell that keeps the default style.
            NewCell.CellStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
            NewCell.SetCellValue("Tester");
            var NewCell01 = dataRow.CreateCell(1);
            NewCell01.CellStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
            // A missing tester ID is written as an empty cell rather than failing on ToString.
            if(m_tUser.m_sUsrIDShow!=null)
                NewCell01.SetCellValue(m_tUser.m_sUsrIDShow.ToString());
            else
                NewCell01.SetCellValue("");

            var dataRow01 = sheet.CreateRow(1);
            dataRow01.Height = 400;
            var NewCell011 = dataRow01.CreateCell(0);
            NewCell011.CellStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
            NewCell011.SetCellValue("Wavelength");
            // These three arrays are sized to the enabled count, so each slot index below stays
            // inside them.
            String[] TempWaveLimitUpRule= new String[m_uWaveNum];
            String[] TempWaveLimitDownRule = new String[m_uWaveNum];
            String[] TempWaveRuleLength = new String[m_uWaveNum];
            // m_uWaveSlot moves forward only for enabled items, so the enabled wavelengths are
            // packed into slots 0..count-1 with no gaps. For example, with only 850 and 940
            // enabled, 850 goes to slot 0 and 940 to slot 1.
            if (m_tCurSysConfig.m_uTestItem550 == 1) 
            {
                TempWaveRuleLength[m_uWaveSlot] = String.Format("{0}nm", 550);
                // Limits get a percent sign appended as they stand, so a stored 80 is written as
                // "80%".
                TempWaveLimitUpRule[m_uWaveSlot] = String.Format("{0}%", m_tSysConfig.m_uWaveLimitUp550);
                TempWaveLimitDownRule[m_uWaveSlot] = String.Format("{0}%", m_tSysConfig.m_uWaveLimitDown550);
                m_uWaveSlot++;
            }
            if (m_tCurSysConfig.m_uTestItem850 == 1) 
            {
                TempWaveRuleLength[m_uWaveSlot] = String.Format("{0}nm", 850);
                TempWaveLimitUpRule[m_uWaveSlot] = String.Format("{0}%", m_tSysConfig.m_uWaveLimitUp850);
                TempWaveLimitDownRule[m_uWaveSlot] = String.Format("{0}%", m_tSysConfig.m_uWaveLimitDown850);
                m_uWaveSlot++;
            }
            if (m_tCurSysConfig.m_uTestItem940 == 1) 
            {
                TempWaveRuleLength[m_uWaveSlot] = String.Format("{0}nm", 940);
                TempWaveLimitUpRule[m_uWaveSlot] = String.Format("{0}%", m_tSysConfig.m_uWaveLimitUp940);
                TempWaveLimitDownRule[m_uWaveSlot] = String.Format("{0}%", m_tSysConfig.m_uWaveLimitDown940);
                m_uWaveSlot++;
             }

            WRiteRowCount=0;
            // Writes the wavelength names into columns 1 to m_uWaveNum. With nothing enabled, this
            // loop and the next two write nothing, and only the row labels appear.
            while (WRiteRowCount < m_uWaveNum)
            {
                var NewCell011x = dataRow01.CreateCell(WRiteRowCount+1);
                NewCell011x.CellStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
                NewCell011x.SetCellValue(TempWaveRuleLength[WRiteRowCount]);

                WRiteRowCount++;
            }
            var dataRow02 = sheet.CreateRow(2);
            dataRow02.Height = 400;
            var NewCell012 = dataRow02.CreateCell(0);
            NewCell012.CellStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
            NewCell012.SetCellValue("Upper Limit");
            WRiteRowCount = 0;
            while (WRiteRowCount < m_uWaveNum)
            {
                var NewCell011y = dataRow02.CreateCell(WRiteRowCount+1);
                NewCell011y.CellStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
                // Upper limits line up under the same slot order as the names in row 1.
                NewCell011y.SetCellValue(TempWaveLimitUpRule[WRiteRowCount]);
                WRiteRowCount++;
            }
            var dataRow03 = sheet.CreateRow(3);
            dataRow03.Height = 400;
            var NewCell013 = dataRow03.CreateCell(0);
            NewCell013.CellStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
            NewCell013.SetCellValue("Lower Limit");
            WRiteRowCount=0;
            while (WRiteRowCount < m_uWaveNum)
            {
                var NewCell011z = dataRow03.CreateCell(WRiteRowCount+1);
                NewCell011z.CellStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
                // Lower limits use the same slot order as the names in row 1.
                NewCell011z.SetCellValue(TempWaveLimitDownRule[WRiteRowCount]);
                WRiteRowCount++;
            }
            //#############################pass

            var dataRow04 = sheet.CreateRow(4);
            dataRow04.Height = 400;
            var NewCell0111 = dataRow04.CreateCell(0);
            NewCell0111.CellStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
            NewCell0111.SetCellValue("Pass");

            var NewCell041 = dataRow04.CreateCell(1);
            NewCell041.CellStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
            // The pass count is the argument passed in, not a count of the list's rows.
            NewCell041.SetCellValue(m_uPassNum.ToString());
            //#############################ng
            var dataRow05 = sheet.CreateRow(5);
            dataRow05.Height = 400;
            var NewCell0112 = dataRow05.CreateCell(0);
            NewCell0112.CellStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
            NewCell0112.SetCellValue("NG");

            var NewCell051 = dataRow05.CreateCell(1);
            NewCell051.CellStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
            NewCell051.SetCellValue(m_uFailNum.ToString());
            //#############################total
            var dataRow06 = sheet.CreateRow(6);
            dataRow06.Height = 400;
            var NewCell0113 = dataRow06.CreateCell(0);
            NewCell0113.CellStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
            NewCell0113.SetCellValue("Total");

            var NewCell061 = dataRow06.CreateCell(1);
            NewCell061.CellStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
            // Total is the uint sum of the two counts. For example, 40 passes and 3 NG give "43".
            NewCell061.SetCellValue((m_uFailNum+m_uPassNum).ToString());

            // Row 7 is skipped on purpose as a spacer between the summary and the data table.
            var dataRow08 = sheet.CreateRow(8);
            dataRow08.Height = 400;
            var NewCell0114 = dataRow08.CreateCell(0);
            NewCell0114.CellStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
            NewCell0114.SetCellValue("NO");

            WRiteRowCount = 0;
            while(WRiteRowCount < m_uWaveNum)
            {
                var NewCell08x = dataRow08.CreateCell(WRiteRowCount+1);
                NewCell08x.CellStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
                // Column titles repeat the slot names. For example, 850 becomes
                // "Transmission(850nm)".
                NewCell08x.SetCellValue("Transmission(" + TempWaveRuleLength[WRiteRowCount]+")");
                WRiteRowCount++;
            }
            // Pass/NG and Time follow the value columns. With two wavelengths they land in columns
            // 3 and 4, matching the widths set above.
            var NewCell08y = dataRow08.CreateCell((int)m_uWaveNum + 1);
            NewCell08y.CellStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
            NewCell08y.SetCellValue("Pass/NG");

            var NewCell08z = dataRow08.CreateCell((int)m_uWaveNum + 2);
            NewCell08z.CellStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
            NewCell08z.SetCellValue("Time");
            // WRiteRowCount is reused here as the data-row counter, so the data starts at sheet
            // row 9.
            WRiteRowCount = 0;
            // m_iRowNo numbers the exported rows 1, 2, 3... in list order. It ignores the record's
            // stored m_uNO, so the sheet numbering always restarts at 1.
            int m_iRowNo = 1;

            foreach (ExcelData tShowItem in m_ExeclList)   //加载数据 每一行
            {
                // 增量数组计数
                var Item = sheet.CreateRow(WRiteRowCount + 9);
                // Each row has m_uWaveNum + 3 cells: number, one per wavelength, result and time.
                // TempStatusArr runs in parallel, and a 1 there paints that cell red.
                String[] TempStrArr = new string[m_uWaveNum + 3];
                byte[] TempStatusArr = new byte[m_uWaveNum + 3];
                int m_uCount = 0,m_uIsOkCount=0;

                TempStrArr[m_uCount++] =  m_iRowNo++.ToString();
                TempStatusArr[m_uIsOkCount++] = 0;
                if (m_tCurSysConfig.m_uTestItem550 == 1)
                {
                    // 255 is the value SetItemToList stores when a record is over the count total,
                    // so it is shown as "--". Real values get two decimals and a percent sign, so
                    // 85.456 becomes "85.46%".
                    if (tShowItem.m_fTestValueA != 255)
                        TempStrArr[m_uCount++] = tShowItem.m_fTestValueA.ToString("f2") + "%";
                    else
                        TempStrArr[m_uCount++] = "--";
                    // Bit 0x01 of m_bPass belongs to 550 nm, 0x02 to 850 nm and 0x04 to 940 nm. A
                    // set bit paints that wavelength's value red.
                    if ((tShowItem.m_bPass & 0x01) == 1)
                        TempStatusArr[m_uIsOkCount++] = 1;
                    else
                        TempStatusArr[m_uIsOkCount++] = 0;

                }
                if (m_tCurSysConfig.m_uTestItem850 == 1)
                {
                    if (tShowItem.m_fTestValueB != 255)
                        TempStrArr[m_uCount++] = tShowItem.m_fTestValueB.ToString("f2") + "%";
                    else
                        TempStrArr[m_uCount++] = "--"; 
                    // Checks the 850 nm bit (0x02) in the same way as the 550 nm check above.
                    if ((tShowItem.m_bPass & 0x02) == 2)
                        TempStatusArr[m_uIsOkCount++] = 1;
                    else
                        TempStatusArr[m_uIsOkCount++] = 0;
                }
                if (m_tCurSysConfig.m_uTestItem940 == 1)
                {
                    if (tShowItem.m_fTestValueC != 255)
                        TempStrArr[m_uCount++] = tShowItem.m_fTestValueC.ToString("f2") + "%";
                    else
                        TempStrArr[m_uCount++] = "--";
                    // Checks the 940 nm bit (0x04) in the same way.
                    if ((tShowItem.m_bPass & 0x04) == 4)
                        TempStatusArr[m_uIsOkCount++] = 1;
                    else
                        TempStatusArr[m_uIsOkCount++] = 0;
                }

                // Only a status of exactly 0x10 counts as Pass. Any other value, such as 0x12,
                // reads "NG", and that result cell is painted red.
                TempStrArr[m_uCount++] = (tShowItem.m_bPass == 0x10) ?"Pass" : "NG";
                if (tShowItem.m_bPass == 0x10)
                    TempStatusArr[m_uIsOkCount++] = 0;
                else
                    TempStatusArr[m_uIsOkCount++] = 1;
                // The time text is the string SetItemToList stored, in yyyy-MM-dd HH:mm:ss form.
                TempStrArr[m_uCount++] = tShowItem.m_cDateTm;
                TempStatusArr[m_uIsOkCount++] = 0;
                int ColSaveCount = 0;

                // Writes the prepared strings left to right. A status of 1 swaps the cell to the
                // red style.
                while(ColSaveCount< (m_uWaveNum + 3))
                {
                    var DataCell = Item.CreateCell(ColSaveCount);
                    DataCell.CellStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
                    if (TempStatusArr[ColSaveCount] == 1)
                    {
                        DataCell.CellStyle = styleAbnormal;
                        // styleAbnormal is one shared object, so this alignment applies to every
                        // red cell, not just this one.
                        DataCell.CellStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
                    }
                    DataCell.SetCellValue(TempStrArr[ColSaveCount]);
                    ColSaveCount++;
                }

                WRiteRowCount++;
            }
            // File.Create replaces any existing file of that name. An I/O error, such as a file
            // open in another program, is thrown to the caller, and the success box only appears
            // after Write returns.
            using (var filestream = System.IO.File.Create(FileName))
            {
                hssfworkbook.Write(filestream);
                MessageBoxEx.UseSystemLocalizedString = false;
                MessageBoxEx.Show("Excel file exported successfully!", "System prompt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        //选择文件名并导出数据
        /// <summary>
        /// Asks for an .xls file name and writes the records and totals to it with CreateExcel.
        /// A cancelled dialog writes nothing.
        /// </summary>
        public void ExportDataExcel(ref List<ExcelData> m_tDataList)
        {
            SaveFileDialog m_tSaveDlg = new SaveFileDialog();
            m_tSaveDlg.Filter = "Excel files (*.xls)|*.xls";
            m_tSaveDlg.DefaultExt = "xls";
            m_tSaveDlg.AddExtension = true;
            m_tSaveDlg.Title = "Export";
            // The suggested name is the current time as 14 digits (year through seconds) plus
            // ".xls".
            m_tSaveDlg.FileName = DateTime.Now.ToString("yyyyMMddHHmmss") + ".xls";
            // Returns before CreateExcel on anything but OK, so a cancelled dialog creates no
            // file.
            if (m_tSaveDlg.ShowDialog(this) != DialogResult.OK)
            {
                m_tSaveDlg.Dispose();
                return;
            }
            string m_sFileName = m_tSaveDlg.FileName;
            m_tSaveDlg.Dispose();
            // The form's running totals supply the Pass and NG counts, and m_tCurSysConfig serves
            // as both the enable source and the limit source.
            CreateExcel(ref m_tDataList, m_sFileName, ref Program.m_tUser, ref m_tCurSysConfig, m_uSuccessTolNum, m_uFailTolNum);
        }

        //导出当前的所有测试记录
        public void ExportExcelItem()
        {
            // Always exports the whole current record list.
            ExportDataExcel(ref m_ExeclList);
        }

        //导出
        private void ExportExcel_Click(object sender, EventArgs e)
        {
            // The export button only exports; unlike ResetConter_Click, it leaves the records in
            // place.
            ExportExcelItem();
        }

        // 设备设置面板
        public void ShowConfigDlg(ref SysConfig m_tCurSet)
        {            
            // The dialog edits a copy of m_tCurSet; a save or reset writes the ini file and puts it
            // in use. The form's own m_tCurSysConfig is checked again after the dialog closes.
            SysMeterConfig m_tFrmConfig = new SysMeterConfig(ref m_tCurSet,this);
            m_tFrmConfig.ShowDialog(this);
            m_tFrmConfig.Dispose();//清除内存
            // m_bSaveConfig is a field, so it can still be read after Dispose. After a save, the
            // records are offered for export and then cleared, and ResetConterItem runs whether or
            // not that save dialog was confirmed.
            if (m_tFrmConfig.m_bSaveConfig)//保存修改后的数据
            {
                ExportExcelItem();
                ResetConterItem();
            }
            // Only test mode 1 enables the count buttons, which is also the only mode
            // Counter_Click accepts.
            if (m_tCurSysConfig.m_uTestMode == 1)
                CountButtonEnable(true);
            else
                CountButtonEnable(false);

            // The LED is redrawn from the link flag, because the dialog may have changed the
            // connection state.
            SetLedEnbale(m_bCommInitFlag);
        }
        //串口设置面板  
        public void ManualComPortDlg()
        {
            ComOpen m_tFrmComCfg = new ComOpen(this);
            // Show is modeless, so this returns at once and the port dialog runs alongside the
            // main form.
            m_tFrmComCfg.Show(this);
        } 
        //用户管理面板
        public void ShowUserMgrDlg()
        {
            UserMgr m_userMgrDlg = new UserMgr();
            // The user manager is also modeless and is not disposed here.
            m_userMgrDlg.Show(this);           
        }
        //自动查询面板--------
        public void ShowAutoScanDlg()
        {
            // Passing false starts the scan after a 10 ms delay instead of the 1 s start-up wait.
            StartTimeRunScanComm(false);
        }
        //串口操作函数--------
        // 打开通讯端口--------
        public bool OpenCommPort(string m_sComPort)
        {
            // 如果CommPort已经创建，则先停止该端口，然后再重新创建
            if (m_CommPort != null)
            {
                // The old port is closed, given 100 ms, then dropped before a new HCSerialPort is
                // built. Only one port object is ever held in m_CommPort.
                m_CommPort.Close();
                System.Threading.Thread.Sleep(100);    
                m_CommPort = null;
            }
            //创建一个全新的端口
            m_CommPort = new HCSerialPort();
             // 如果打开端口失败，则返回失败
            if (m_CommPort.Open(m_sComPort, 9600, 8, 0, 1, 500, new SerialPortDataReceiveEventArgs(CommDataArrived)) == 0)
            {
                // A zero return from Open is the success case: the port name becomes the tip text,
                // the LED and link flag are set, and m_dLastTickCount starts from the moment of
                // opening.
                m_sComPortTip = m_sComPort;
                SetLedEnbale(true);
                m_bCommInitFlag = true;
                m_dLastTickCount = Environment.TickCount;
                return true;
            }
            else//端口打开失败
            {
                // On failure the tip shows a placeholder, the link flag is cleared and false is
                // returned, and the new port object stays assigned.
                m_sComPortTip = "无";
                SetLedEnbale(false);
                m_bCommInitFlag = false;
                return false;
            }

        }

        //---关闭通讯端口
        public void ShutCommPort()
        {
            // Both flags are cleared first. NotifyCallback ignores every status while
            // m_bCommInitFlag is false, and ShowRTValue blanks its labels in that state.
            m_bTimeOutStartFlag = false;
            m_bCommInitFlag = false;
            if (m_CommPort== null)
            {
                SetLedEnbale(false); 
            }
            else
            {
                // A port object that exists but is not open is left assigned; only the LED is
                // turned off.
                if (!m_CommPort.Opened)
                {
                    SetLedEnbale(false); 
                }
                else
                {
                    // Only an open port is closed and set to null, and only then is the data
                    // manager's init status reset.
                    m_CommPort.Close();
                    m_CommPort = null;
 
                    SetLedEnbale(false);
                    if (m_tComDataMgr != null)
                        m_tComDataMgr.ResetInitStatus();
                }
            }
        }

        //数据接收函数
        private void CommDataArrived(Object sender, byte[] DataBuff, int m_iLenth)
        {
            // Frames of two bytes or fewer, or a missing buffer, are dropped before anything else.
            if ((DataBuff == null) || (m_iLenth <= 2))
                return;
            // The port is read once: closing or reopening it on another thread sets the field to
            // null.
            HCSerialPort m_tPort = m_CommPort;
            // The port is read once, because closing or reopening it on another thread sets the
            // field to null. Data arriving after that is ignored.
            if ((m_tPort == null) || !m_tPort.Opened)
                return;

            // Any non-trivial frame on an open port counts as activity, even one that fails the
            // checks below.
            m_dLastTickCount = Environment.TickCount;


            // Every accepted frame starts with 0xab; anything else is dropped.
            if (DataBuff[0] != 0xab)//发布的命令
                return;
            // Known frame types have fixed sizes: 0x10 is 8 bytes and 0x28 is 17. The CRC is
            // checked over that size, not over the received count. Any other type is checked over
            // the received length.
            if (DataBuff[1] == 0x10)
                m_iLenth = 8;
            if (DataBuff[1] == 0x28)
                m_iLenth = 17;
            // Frames with a bad CRC are discarded without a reply and leave m_bQueryFlag
            // unchanged.
            if (!PuCom.CheckCRCIsOK(DataBuff, (uint)m_iLenth))
                return;

            // A heartbeat (type 0x10) notifies the data manager and clears m_bQueryFlag, which
            // stops QueryDevice from sending its search command.
            if ((DataBuff[0] == 0xab) && (DataBuff[1] == 0x10))//心跳包
            {
                if (m_tComDataMgr != null)
                    m_tComDataMgr.LEDCommSucessNotify();

                m_bQueryFlag = false;
                return;
            }
            else
            {
                // Every other valid frame also clears m_bQueryFlag, even types that are not
                // handled further.
                m_bQueryFlag = false;

                if ((DataBuff[1] == 0x28))//测试数据
                {
                    // A test-data frame (0x28) sets the timeout flag and is answered with
                    // m_cReplayCmd at once. Its 17 bytes are then copied into the m_tMsgS field
                    // and queued, and m_uLen records that length.
                    m_bTimeOutStartFlag = true;
                    m_tPort.Write(m_cReplayCmd, m_cReplayCmd.Length);
                   
                    Buffer.BlockCopy(DataBuff, 0, m_tMsgS.m_cDataBuf, 0, m_iLenth);//数据保存
                    m_tMsgS.m_uLen = (uint)m_iLenth;

                    HCMsgQueueSpace.HCMsgQueue.PutDataIntoQueue(m_tMsgS); //处理数据包
                }
            }
        }

        //======================================================
        //启动
        public void StartTimeRunScanComm(bool m_bIsInitFlag)
        {
            if (m_bIsInitFlag)  // 等待若干时间，让软件大体定型后再进行后续操作，主要是避免因操作系统过度频繁切换而引起的不稳定现象
                AutoServerTimer = new System.Timers.Timer(1000);
            else
                AutoServerTimer = new System.Timers.Timer(10);
            // AutoReset is false, so the timer fires once. Each call builds a new timer and
            // replaces the field.
            AutoServerTimer.Elapsed += new ElapsedEventHandler(AutoScanComPort);
            AutoServerTimer.AutoReset = false;
            AutoServerTimer.Enabled = true;
        }
        //扫描的回调函数
        public void AutoScanComPort(Object source, System.Timers.ElapsedEventArgs e)
        {
            bool m_bConnectFlag = false;
            // This turns off WinForms' cross-thread access check for the whole application before
            // the scan dialog is built on the timer thread.
            Control.CheckForIllegalCrossThreadCalls = false;
            AutoCheck m_tProgBarDlg = new AutoCheck(this);
            // ShowDialog blocks this timer thread until the user closes the scan dialog;
            // m_bIsFinishFlag then says whether a port answered. It is read before Dispose.
            m_tProgBarDlg.ShowDialog();
            m_bConnectFlag = m_tProgBarDlg.m_bIsFinishFlag;
            // The timeout flag is cleared whatever the scan's outcome.
            m_bTimeOutStartFlag = false;
            m_tProgBarDlg.Dispose();
            // No answering port leads only to a warning; no retry is scheduled.
            if (m_bConnectFlag == false)
            {
                MessageBoxEx.UseSystemLocalizedString = false;
                MessageBoxEx.Show("Abnormal communication,Please connect the device and power on, then restart the software!", "System prompt", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        //******************************************************
        //全局函数
        public static void NotifyCallback(ref ResultStatus m_uStatus)
        {
            //处理错误
            if (m_uMainWnd.m_bCommInitFlag == false)
                return;
            // Action codes map as follows: 0x81 ClearTestStatus, 0x82 PlayDeviceStatus, 0x84
            // record-limit warning, 0x90 live values, 0x01/0x02/0x03 results in key/mouse/auto
            // mode, 0x91 ShutCommPort, 0x92 LED on. 0x80, 0x83 and any other code do nothing.
            switch (m_uStatus.m_uAction)
            {
                //开始测试
                case 0x80:
                    break;
                //结束测试
                case 0x81:
                    if (m_uMainWnd != null)
                        m_uMainWnd.ClearTestStatus();
                    break;
                //仪器等待摆放样品
                case 0x82:
                    if (m_uMainWnd != null)
                        m_uMainWnd.PlayDeviceStatus();
                    break;
                //当前总数到了一千一百
                case 0x84:
                    if (m_uMainWnd != null)
                        m_uMainWnd.ShowFullMaxLimit();
                    break;
                    //实时数据
                case 0x90:
                    {
                        if (m_uMainWnd != null)
                            m_uMainWnd.ShowRTValue(m_uStatus.m_fValueA, m_uStatus.m_fValueB, m_uStatus.m_fValueC);
                    }
                    break;
                    //获取显示
                case 0x01://按键方式
                    {
                        if (m_uMainWnd != null)
                            m_uMainWnd.ShowKeyValueMoudleStatus(ref m_uStatus);
                    }
                    break;
                //鼠标点击获取数据
                case 0x02:  
                    {
                        if (m_uMainWnd != null)
                            m_uMainWnd.ShowMouseMoudleStatus(ref m_uStatus);
                    }
                    break;
                //自动方式获取数据
                case 0x03:
                    {
                        if (m_uMainWnd != null)
                            m_uMainWnd.ShowAutoMoudleStatus(ref m_uStatus);
                    }
                    break;
                //通讯中断
                case 0x91:
                {
                        if (m_uMainWnd != null)
                        {
                            // ShutCommPort clears m_bCommInitFlag, so every later status is
                            // dropped by the check above until a port is opened again.
                            m_uMainWnd.ShutCommPort();
                        }
                }
                    break;
                //通讯链接成功
                case 0x92:
                {
                    if (m_uMainWnd != null)
                        m_uMainWnd.SetLedEnbale(true);
                }
                    break;

                case 0x83:  

                    break;

            }
        }
        //清除测试状态
        public void ClearTestStatus()
        {
            // In test mode 1, a new test makes Counter_Click usable again.
            if (m_tCurSysConfig.m_uTestMode == 1)
                m_bPressKeyIsOK = true;

            // Modes 0, 1 and 2 all show "Testing". Any other mode keeps the old text but still
            // gets the colours below.
            if (m_tCurSysConfig.m_uTestMode == 0)
                m_PlayMaterial.Text = "Testing";
            else if (m_tCurSysConfig.m_uTestMode == 2)
                m_PlayMaterial.Text = "Testing";
            else if (m_tCurSysConfig.m_uTestMode == 1)
                m_PlayMaterial.Text = "Testing";

            m_PlayMaterial.BackColor = Color.FromArgb(0xc0, 0xdc, 0xc0);
            m_PlayMaterial.ForeColor = Color.FromArgb(0, 0, 0);
        }

        //等待摆放样品
        public void PlayDeviceStatus()
        {
            // Cyan marks the wait for a sample, set apart from the green, red and pale-green test
            // states.
            m_PlayMaterial.Text = "Place sample";
            m_PlayMaterial.BackColor = Color.FromArgb(0, 0xff, 0xff);
            m_PlayMaterial.ForeColor = Color.FromArgb(0, 0, 0);
        }
        //达到了1100，请保存
        public void ShowFullMaxLimit()
        {
            MessageBoxEx.UseSystemLocalizedString=false;
            // Only a warning is shown; recording is not stopped here.
            MessageBoxEx.Show("The test record has reached the maximum limit. Please save it and continue the test!", "System prompt", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        //显示实时的透过率
        public void ShowRTValue(float m_uValueA, float m_uValueB, float m_uValueC)
        {
            // Live values arrive in thousandths: dividing by 1000 and formatting as a percent
            // turns 856 into "85.6%". At 1000 or more the decimal is dropped, so 1000 shows
            // "100%".
            string strLineLA = "",strLineLB="",strLineLC="";

            //波长A
            if (m_uValueA >= 1000f)
                strLineLA = string.Format("{0:P0}", m_uValueA / 1000);
            else
                strLineLA = string.Format("{0:P1}", m_uValueA / 1000);
            //波长B
            if (m_uValueB >= 1000f)
                strLineLB = string.Format("{0:P0}", m_uValueB / 1000);
            else
                strLineLB = string.Format("{0:P1}", m_uValueB / 1000);
            //波长C
            if (m_uValueC >= 1000f)
                strLineLC = string.Format("{0:P0}", m_uValueC / 1000);
            else
                strLineLC = string.Format("{0:P1}", m_uValueC / 1000);

            // Only enabled wavelengths update their labels; disabled ones keep their old text.
            if (m_tCurSysConfig.m_uTestItem550 == 1)
                m_550RT.Text = strLineLA;
            if (m_tCurSysConfig.m_uTestItem850 == 1)
                m_850RT.Text = strLineLB;
            if (m_tCurSysConfig.m_uTestItem940 == 1)
                m_940RT.Text = strLineLC;

            // With the link down, all three labels and the status box are blanked and grey,
            // whatever the values were.
            if (m_bCommInitFlag == false)
            {
                m_550RT.Text = "";
                m_850RT.Text = "";
                m_940RT.Text = "";
                m_PlayMaterial.Text = "";
                m_PlayMaterial.BackColor = Color.Gray;
                m_550RT.Refresh();
                m_850RT.Refresh();
                m_940RT.Refresh();
                m_PlayMaterial.Refresh();
            }
        }
        //显示检验结果 按键模式
        public void ShowKeyValueMoudleStatus(ref ResultStatus m_uStatus)
        {
            //显示当前的结果
            if (m_uStatus.m_uResult == 1)	        // 测试结果
            {
                // m_uResult 1 is shown as PASS and stored with status 0x10, the only value
                // CreateExcel exports as "Pass". The counters come straight from the device
                // totals.
                m_PlayMaterial.Text = "PASS";
                m_PlayMaterial.BackColor = Color.FromArgb(0, 0xff, 0);
                m_PlayMaterial.ForeColor = Color.FromArgb(0, 0, 0);
                m_TotalNumber.Text = m_uStatus.m_uTotalNum.ToString();
                m_SuccessNumber.Text = m_uStatus.m_uPassNum.ToString();
                m_FailNumber.Text = m_uStatus.m_uFailNum.ToString();
                SetItemToList(m_uStatus.m_uTotalNum, m_uStatus.m_fValueA,
                                                   m_uStatus.m_fValueB,
                                                   m_uStatus.m_fValueC,
                                                   0x10,false);
            }
            else
            {
                m_PlayMaterial.Text = "NG";
                m_PlayMaterial.BackColor = Color.FromArgb(0xff, 0, 0);
                m_PlayMaterial.ForeColor = Color.FromArgb(0, 0, 0);
                m_TotalNumber.Text = m_uStatus.m_uTotalNum.ToString();
                m_SuccessNumber.Text = m_uStatus.m_uPassNum.ToString();
                m_FailNumber.Text = m_uStatus.m_uFailNum.ToString();
                // Reason 3 stores the record as over-total, so its values become 255 and export as
                // "--". The device's m_uTestStatus is kept as the pass byte, so its bits pick the
                // red cells.
                if (m_uStatus.m_uReson == 3)
                    SetItemToList(m_uStatus.m_uTotalNum, m_uStatus.m_fValueA,
                                                      m_uStatus.m_fValueB,
                                                      m_uStatus.m_fValueC,
                                                      m_uStatus.m_uTestStatus,true);
                else
                    SetItemToList(m_uStatus.m_uTotalNum, m_uStatus.m_fValueA,
                                                    m_uStatus.m_fValueB,
                                                    m_uStatus.m_fValueC,
                                                    m_uStatus.m_uTestStatus, false);
            }
        }

        //显示检验结果--鼠标点击模式
        public void ShowMouseMoudleStatus(ref ResultStatus m_uStatus)
        {
            // Clearing this flag makes Counter_Click refuse presses until ClearTestStatus sets it
            // again in mode 1.
            m_bPressKeyIsOK = false;
            //显示当前的结果
            if (m_uStatus.m_uResult == 1)	        // 测试结果
            {
                m_PlayMaterial.Text = "PASS";
                m_PlayMaterial.BackColor = Color.FromArgb(0, 0xff, 0);
                m_PlayMaterial.ForeColor = Color.FromArgb(0, 0, 0);
                m_TotalNumber.Text = m_uStatus.m_uTotalNum.ToString();
                m_SuccessNumber.Text = m_uStatus.m_uPassNum.ToString();
                m_FailNumber.Text = m_uStatus.m_uFailNum.ToString();
                SetItemToList(m_uStatus.m_uTotalNum, m_uStatus.m_fValueA,
                                                  m_uStatus.m_fValueB,
                                                  m_uStatus.m_fValueC,
                                                  0x10,false);
            }
            else
            {
                m_PlayMaterial.Text = "NG";
                m_PlayMaterial.BackColor = Color.FromArgb(0xff, 0, 0);
                m_PlayMaterial.ForeColor = Color.FromArgb(0, 0, 0);
                m_TotalNumber.Text = m_uStatus.m_uTotalNum.ToString();
                m_SuccessNumber.Text = m_uStatus.m_uPassNum.ToString();
                m_FailNumber.Text = m_uStatus.m_uFailNum.ToString();
                if (m_uStatus.m_uReson == 3)
                    SetItemToList(m_uStatus.m_uTotalNum, m_uStatus.m_fValueA,
                                                      m_uStatus.m_fValueB,
                                                      m_uStatus.m_fValueC,
                                                      m_uStatus.m_uTestStatus,true);
                else
                    SetItemToList(m_uStatus.m_uTotalNum, m_uStatus.m_fValueA,
                                                       m_uStatus.m_fValueB,
                                                       m_uStatus.m_fValueC,
                                                       m_uStatus.m_uTestStatus,false);
            }
        }

        //显示检验结果--自动测试
        public void ShowAutoMoudleStatus(ref ResultStatus m_uStatus)
        {
            //显示当前的结果
            if (m_uStatus.m_uResult == 1)	        // 测试结果
            {
                // Auto mode shows and records results the same way as key mode, but does not touch
                // m_bPressKeyIsOK.
                m_PlayMaterial.Text = "PASS";
                m_PlayMaterial.BackColor = Color.FromArgb(0, 0xff, 0);
                m_PlayMaterial.ForeColor = Color.FromArgb(0, 0, 0);
                m_TotalNumber.Text = m_uStatus.m_uTotalNum.ToString();
                m_SuccessNumber.Text = m_uStatus.m_uPassNum.ToString();
                m_FailNumber.Text = m_uStatus.m_uFailNum.ToString();
                SetItemToList(m_uStatus.m_uTotalNum, m_uStatus.m_fValueA,
                                                  m_uStatus.m_fValueB,
                                                  m_uStatus.m_fValueC,
                                                  0x10,false);
            }
            else
            {
                m_PlayMaterial.Text = "NG";
                m_PlayMaterial.BackColor = Color.FromArgb(0xff, 0, 0);
                m_PlayMaterial.ForeColor = Color.FromArgb(0, 0, 0);
                m_TotalNumber.Text = m_uStatus.m_uTotalNum.ToString();
                m_SuccessNumber.Text = m_uStatus.m_uPassNum.ToString();
                m_FailNumber.Text = m_uStatus.m_uFailNum.ToString();
                // Reason 3 again marks an over-total record whose values are replaced by the 255
                // marker.
                if (m_uStatus.m_uReson == 3)
                    SetItemToList(m_uStatus.m_uTotalNum, m_uStatus.m_fValueA,
                                                       m_uStatus.m_fValueB,
                                                       m_uStatus.m_fValueC,
                                                       m_uStatus.m_uTestStatus,true);
                else
                    SetItemToList(m_uStatus.m_uTotalNum, m_uStatus.m_fValueA,
                                                      m_uStatus.m_fValueB,
                                                      m_uStatus.m_fValueC,
                                                      m_uStatus.m_uTestStatus, false);
            }
        }

        //清除并导出
        private void ResetConter_Click(object sender, EventArgs e)
        {
            //导出数据
            ExportDataExcel(ref m_ExeclList);
            // The reset runs after the export whether or not the save dialog was confirmed.
            ResetConterItem();
        }

        //清除所有的测试项
        private void ResetConterItem()
        {
            //清除数据库
            if (m_ExeclList.Count <=0)
                return;
            // An empty list returns at the check above, so the database delete and the counter
            // reset happen only when records exist.
            m_ExeclList.Clear();
            LessonGridCtrl.Rows.Clear();
            HCOperaDB m_tDataBaseOpera = new HCOperaDB();
            // Removes every stored record, so a restart does not bring back what was just cleared.
            m_tDataBaseOpera.DeleteAllDataItem();

            // Zeroing the totals makes the next export's Pass, NG and Total start from 0.
            m_uSuccessTolNum = 0;
            m_uFailTolNum = 0;
            m_FailNumber.Text="0";
            m_SuccessNumber.Text="0";
            m_TotalNumber.Text = "0";
        }
        //手动复位
        private void Counter_Click(object sender, EventArgs e)
        {
            // Manual counting is accepted only in test mode 1, and only after ClearTestStatus has
            // allowed a press.
            if (m_tCurSysConfig.m_uTestMode != 1) 
                return;
            if (m_bPressKeyIsOK == false)
                return;

            // This only raises the flag; nothing in this handler clears it again.
            m_bCounterPressFlag = true;
        }
        //显示令一个行
        public void SetItemToList(uint m_uPointer,float m_fCaptureValueA, float m_fCaptureValueB, float m_fCaptureValueC, byte m_bIsPass,bool m_bIsOverConterTotalFlag)
        {
            // The record's time is taken when this method is called, not when the frame arrived.
            DateTime dateTime = DateTime.Now;
            string strLineValueA, strLineValueB, strLineValueC;
            if (m_bIsOverConterTotalFlag)
            {
                strLineValueA = "--";
                strLineValueB = "--";
                strLineValueC = "--";
            }
            else
            {
                strLineValueA = string.Format("{0:P1}", m_fCaptureValueA / 100);
                strLineValueB = string.Format("{0:P1}", m_fCaptureValueB / 100);
                strLineValueC = string.Format("{0:P1}", m_fCaptureValueC / 100);
            }

            ExcelData m_tTempData = new ExcelData();
            // m_uNO keeps the device's total count, though the sheet renumbers rows from 1.
            m_tTempData.m_uNO=m_uPointer ;
            m_tTempData.m_bPass = m_bIsPass;
            if (m_bIsOverConterTotalFlag)
            {
                // 255 is the marker CreateExcel turns into "--".
                m_tTempData.m_fTestValueA = 255;
                m_tTempData.m_fTestValueB = 255;
                m_tTempData.m_fTestValueC = 255;
            }
            else
            {
                m_tTempData.m_fTestValueA = m_fCaptureValueA;
                m_tTempData.m_fTestValueB = m_fCaptureValueB;
                m_tTempData.m_fTestValueC = m_fCaptureValueC;
            }
            m_tTempData.m_cDateTm = dateTime.ToString("yyyy-MM-dd HH:mm:ss");
            // With no list, the method returns before the database write and the grid refresh.
            if (m_ExeclList == null)
                return;
            m_ExeclList.Add(m_tTempData);

            HCOperaDB m_tDataBaseOpera = new HCOperaDB();
            // The database gets each value with one decimal, so the over-total marker is saved as
            // "255.0".
            m_tDataBaseOpera.AddDataItemToDB(m_tTempData.m_fTestValueA.ToString("f1"),
                                       m_tTempData.m_fTestValueB.ToString("f1"), m_tTempData.m_fTestValueC.ToString("f1"), m_tTempData.m_bPass, m_tTempData.m_cDateTm);

            // 刷新显示
            m_tShowItem = m_tTempData;
            // BeginInvoke queues ShowGridItem on the form's UI thread and returns without waiting.
            // ShowGridItem takes the record from m_tShowItem.
            BeginInvoke(new MethodInvoker(ShowGridItem));
        }

        //发送获取设备型号命令
        public void QueryDevice()
        {
            // Commands are sent only while m_bQueryFlag is set. CommDataArrived clears it as soon
            // as any valid frame arrives.
            if (m_bQueryFlag == false)
                return;

            if ((m_CommPort != null)&&( m_CommPort.Opened))
            {
                // The search command goes out only on a port that exists and is open; otherwise
                // the call does nothing.
                m_CommPort.Write(m_cSearchCommand, m_cSearchCommand.Length);
            }
        }
    }
}
