using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Collections.Generic;

namespace GALROLOR
{
    public partial class FormMain : DevComponents.DotNetBar.Office2007Form
    {
        protected override void WndProc(ref System.Windows.Forms.Message m)

        {
            //拦截消息  

            // Only the message posted with wParam 1688: Mono uses 0x401 for its own mouse-enter message.
            if (m.Msg == FormMain.WM_AUTORUN && m.WParam.ToInt32() == 1688)
            {
                // A WM_AUTORUN message adds m_tShowItem to the grid on the window's own thread.
                ShowGridItem();

            }
            else if (m.Msg == WM_SYSCOMMAND)
            {//截获窗口消息  

                if (m.WParam.ToInt32() == SC_MINIMIZE)
                {//判断是最小化  

                }

                // Every system command still reaches the base class; dropping this call would stop
                // minimize, maximize and close from working.
                base.WndProc(ref m);                //调用基类方法，使窗口正常进行  

                if (m.WParam.ToInt32() == SC_MAXIMIZE)
                {  //判断是最大化  
                    // The bottom panel is laid out again after the base call has maximized the
                    // window, so it is sized for the maximized window.
                    LayoutBottom();

                }
            }
            else
            {
                base.WndProc(ref m);                //调用基类方法，使窗口正常进行  
            }
        }  

        private void FormMain_Deactivate(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Only the first record whose time string matches is removed. Breaking right after Remove
        /// is required, because going on with the foreach after changing the list would throw.
        /// </summary>
        public void DelteListItemByTime(string m_sTime)
        {
            if (string.IsNullOrEmpty(m_sTime)) return;
            if (m_ExeclList == null) return;

            foreach (var item in m_ExeclList)
            {
                if (item.m_cDateTm == m_sTime)
                {
                    // A pass record is the one whose m_bPass equals 0x10; every other value counts
                    // as a fail. Both totals are clamped so they never drop below zero.
                    if (item.m_bPass == 0x10)
                        m_uSuccessTolNum = m_uSuccessTolNum <= 0 ? 0 : --m_uSuccessTolNum;
                    else
                        m_uFailTolNum = m_uFailTolNum <= 0 ? 0 : --m_uFailTolNum;


                    m_ExeclList.Remove(item);
                    break;
                }
            }
        }
        /// <summary>
        /// The Delete button of a grid row (column 6, Contact). Allowed for users whose role has
        /// bit 0x01 ("Delete data") and for the admin IDs of SetRoleEnbale. The record is found by
        /// its time string (column 5, TimeItem) and removed from the database, the list and the
        /// totals, and the grid, and the counts are shown again.
        /// </summary>
        private void LessonGridCtrl_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex != 6)
                return;
            if ((Program.m_tUser.m_iUsrRole & 0x1) != 1
                && Program.m_tUser.m_sUsrIDShow != "admin"
                && Program.m_tUser.m_sUsrIDShow != "888888")
            {
                MessageBoxEx.UseSystemLocalizedString = false;
                MessageBoxEx.Show("No permission to delete data!", "System prompt", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            string m_sTime = Convert.ToString(LessonGridCtrl.Rows[e.RowIndex].Cells[5].Value);
            DelteDBItemByTime(m_sTime);        //删除数据库记录
            DelteListItemByTime(m_sTime);      //删除列表记录并更新统计
            LessonGridCtrl.Rows.RemoveAt(e.RowIndex);
            RefreshDataItem();
        }
        /// <summary>
        /// Only the database row is deleted here; the list and the totals must be updated
        /// separately through DelteListItemByTime.
        /// </summary>
        public void DelteDBItemByTime(string m_sTime)
        {
            if (string.IsNullOrEmpty(m_sTime)) return;

            SqlLiteHelper.HCOperaDB localdb = new SqlLiteHelper.HCOperaDB();
            localdb.DeleteItemByTime(m_sTime);

        }
        public void RefreshDataItem()
        {
            // The total is always the pass count plus the fail count, so it stays correct after
            // deletions.
            m_TotalNumber.Text = (m_uSuccessTolNum + m_uFailTolNum).ToString();
            m_SuccessNumber.Text = (m_uSuccessTolNum).ToString();
            m_FailNumber.Text = (m_uFailTolNum).ToString();

        }
        
        /// <summary>
        /// The checks run in order and the later ones overwrite the earlier ones. Role 3 also meets
        /// the 0x1 and 0x2 tests, and an admin ID overrides any role. User setup is only enabled
        /// for admin IDs, and Parameter setup only when bit 0x2 is set or the user is an admin.
        /// </summary>
        public void SetRoleEnbale()
        {
            DevComponents.DotNetBar.ButtonItem userCfgItem;
            DevComponents.DotNetBar.ButtonItem SettingItem;
            if (Program.m_tUser.m_iUsrRole == 0)//normal user,no Settigns
            {
                // The menu items are looked up by position, so reordering the bar breaks these
                // casts.
                userCfgItem = (DevComponents.DotNetBar.ButtonItem)this.dotNetBarManager1.Bars[0].Items[0].SubItems[3];
                userCfgItem.Enabled = false;
                SettingItem = (DevComponents.DotNetBar.ButtonItem)this.dotNetBarManager1.Bars[0].Items[1];
                SettingItem.Enabled = false;
            }

            if ((Program.m_tUser.m_iUsrRole & 0x1) == 1)      //Enable delete and Sign
            {
                userCfgItem = (DevComponents.DotNetBar.ButtonItem)this.dotNetBarManager1.Bars[0].Items[0].SubItems[3];
                userCfgItem.Enabled = false;
                SettingItem = (DevComponents.DotNetBar.ButtonItem)this.dotNetBarManager1.Bars[0].Items[1];
                SettingItem.Enabled = false;
            }
            if ((Program.m_tUser.m_iUsrRole & 0x2) == 2)      //Enable Setting
            {
                userCfgItem = (DevComponents.DotNetBar.ButtonItem)this.dotNetBarManager1.Bars[0].Items[0].SubItems[3];
                userCfgItem.Enabled = false;
                SettingItem = (DevComponents.DotNetBar.ButtonItem)this.dotNetBarManager1.Bars[0].Items[1];
                SettingItem.Enabled = true;
            }
            if ((Program.m_tUser.m_iUsrRole & 0x3) == 3)     //Enable Delect @ Setting
            {
                userCfgItem = (DevComponents.DotNetBar.ButtonItem)this.dotNetBarManager1.Bars[0].Items[0].SubItems[3];
                userCfgItem.Enabled = false;
                SettingItem = (DevComponents.DotNetBar.ButtonItem)this.dotNetBarManager1.Bars[0].Items[1];
                SettingItem.Enabled = true;
            }

            if (Program.m_tUser.m_sUsrIDShow == "admin" 
                || Program.m_tUser.m_sUsrIDShow == "888888")//Administrator--All function
            {
                userCfgItem = (DevComponents.DotNetBar.ButtonItem)this.dotNetBarManager1.Bars[0].Items[0].SubItems[3];
                userCfgItem.Enabled = true;
                SettingItem = (DevComponents.DotNetBar.ButtonItem)this.dotNetBarManager1.Bars[0].Items[1];
                SettingItem.Enabled = true;
            }
        }

        /// <summary>
        /// Reads the stored results into the list, in the order they were stored, and counts
        /// them: m_bPass 0x10 is a pass, anything else a fail.
        /// </summary>
        public void ReadListItemFromsSqlLite(ref List<ExcelData> m_tDataList, ref uint m_uPassNum, ref uint m_uFailNum)
        {
            SqlLiteHelper.HCOperaDB localdb = new SqlLiteHelper.HCOperaDB();
            System.Data.DataSet m_tDataSet = localdb.GetAllDataItem();
            foreach (System.Data.DataRow m_tRow in m_tDataSet.Tables[0].Rows)
            {
                ExcelData m_tItem = new ExcelData();
                m_tItem.m_uNO = (uint)m_tDataList.Count + 1;
                m_tItem.m_fTestValueA = Convert.ToSingle(m_tRow["ValueA"]);
                m_tItem.m_fTestValueB = Convert.ToSingle(m_tRow["ValueB"]);
                m_tItem.m_fTestValueC = Convert.ToSingle(m_tRow["ValueC"]);
                m_tItem.m_bPass = Convert.ToByte(m_tRow["PassFlag"]);
                m_tItem.m_cDateTm = Convert.ToString(m_tRow["TestTime"]);
                if (m_tItem.m_bPass == 0x10)
                    m_uPassNum++;
                else
                    m_uFailNum++;
                m_tDataList.Add(m_tItem);
            }
        }

        /// <summary>
        /// Adds one grid row per record, each exactly as ShowGridItem shows a new result.
        /// </summary>
        public void LoadItemToSuperGrid(ref List<ExcelData> m_tDataList)
        {
            ExcelData m_tLastItem = m_tShowItem;
            foreach (ExcelData m_tItem in m_tDataList)
            {
                m_tShowItem = m_tItem;
                ShowGridItem();
            }
            m_tShowItem = m_tLastItem;
        }

        private void ShowGridItem()
        {
            string strTest;
            if (m_tShowItem.m_bPass == 0x10) strTest = "Pass"; else strTest = "NG";

            if (LessonGridCtrl == null) return;

            string strA, strB, strC;
            // The row number is the row count before adding, so numbering starts at 0.
            int iIdx = LessonGridCtrl.Rows.Count;
            DataGridViewRow dataRow = new DataGridViewRow();

            // 255 marks a channel with no reading, shown as "--". Other values are percentages,
            // for example 87.5 is shown as 87.5% with P1.
            if (m_tShowItem.m_fTestValueA == 255)
                strA = "--";
            else
                strA = string.Format("{0:P1}", m_tShowItem.m_fTestValueA / 100f);

            if (m_tShowItem.m_fTestValueB == 255)
                strB = "--";
            else
                strB = string.Format("{0:P1}", m_tShowItem.m_fTestValueB / 100f);


            if (m_tShowItem.m_fTestValueC == 255)
                strC = "--";
            else
                strC = string.Format("{0:P1}", m_tShowItem.m_fTestValueC / 100f);


            dataRow.CreateCells(LessonGridCtrl);
            dataRow.Cells[0].Value = iIdx;
            dataRow.Cells[1].Value = strA;
            dataRow.Cells[2].Value = strB;
            dataRow.Cells[3].Value = strC;
            dataRow.Cells[4].Value = strTest;
            dataRow.Cells[5].Value = m_tShowItem.m_cDateTm;
            dataRow.Cells[6].Value = "Delete";
            // The Delete cell's tag holds the record number for the delete handler.
            dataRow.Cells[6].Tag = m_tShowItem.m_uNO;

            if (m_tShowItem.m_bPass != 0x10)
            {
                // On a fail, bits 0x1, 0x2 and 0x4 of m_bPass mark channels A, B and C in red.
                if ((m_tShowItem.m_bPass & 0x1) == 0x1) dataRow.Cells[1].Style.ForeColor = System.Drawing.Color.Red;
                if ((m_tShowItem.m_bPass & 0x2) == 0x2) dataRow.Cells[2].Style.ForeColor = System.Drawing.Color.Red;
                if ((m_tShowItem.m_bPass & 0x4) == 0x4) dataRow.Cells[3].Style.ForeColor = System.Drawing.Color.Red;
                dataRow.Cells[4].Style.ForeColor = System.Drawing.Color.Red;
            }

            LessonGridCtrl.Rows.Add(dataRow);
            if (LessonGridCtrl.Rows.Count > 0)
            {
                LessonGridCtrl.FirstDisplayedScrollingRowIndex = LessonGridCtrl.Rows.Count - 1;
                LessonGridCtrl.Refresh();
            }

        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();

            }
            // notifyIcon1 is disposed outside the disposing check, so it runs on every Dispose
            // call.
            notifyIcon1.Dispose();
            base.Dispose(disposing);
        }
    }
}
