/*
 * Lists the users stored in the SQLite database in a grid, opens dialogs to add or change them,
 * and deletes the selected one. LoadUserToGrid runs on load and after each deletion. It stores
 * each user's ID in the first cell's Tag and the raw privilege number in the second cell's Tag.
 * The modify and delete handlers read those Tags back from the current row instead of querying the
 * database again.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace GALROLOR
{
    public partial class UserMgr : Office2007Form
    {
        public UserMgr()
        {
            InitializeComponent();
        }

        private void AddItem_Click(object sender, EventArgs e)
        {
            UserAdd MyPanel = new UserAdd(this);
            MyPanel.Show(this);
        }
        public void LoadUserToGrid()
        {
            string m_sPrivs = "";
            uint m_uPrivCode=0;
            SqlLiteHelper.HCOperaDB hcOperaDB = new SqlLiteHelper.HCOperaDB();
            DataSet myDataTemp = hcOperaDB.GetAllUserItem();
            // A null set, no table or no rows returns before the grid is cleared, leaving the rows
            // already shown.
            if (myDataTemp == null) return;
            if (myDataTemp.Tables.Count <= 0) return;
            if (myDataTemp.Tables[0].Rows.Count <= 0) return;
            //清空表格内容
            UserMgrGrid.Rows.Clear();
            for (int i = 0; i < myDataTemp.Tables[0].Rows.Count; i++)
            {
                m_sPrivs = "";
                int m_uRowIdx = UserMgrGrid.Rows.Add();
                UserMgrGrid.Rows[m_uRowIdx].Cells[0].Tag = myDataTemp.Tables[0].Rows[i]["ID"].ToString();
                UserMgrGrid.Rows[m_uRowIdx].Cells[0].Value = myDataTemp.Tables[0].Rows[i]["UserS"].ToString();
                // uint.Parse throws on a privilege value that is not an unsigned number.
                m_uPrivCode= uint.Parse(myDataTemp.Tables[0].Rows[i]["User_Priv"].ToString());
                // Turns bit flags into text: 0 gives "Read only", bit 0x01 adds "Delete data" and
                // bit 0x02 adds "Edit configuration", then the trailing comma is trimmed. Example:
                // 3 gives "Delete data,Edit configuration". A user named "admin" shows "Highest
                // permission" whatever its code.
                if (m_uPrivCode == 0) m_sPrivs = "Read only,";
                if ((m_uPrivCode & 0x01) == 0x01) m_sPrivs += "Delete data,";
                if ((m_uPrivCode & 0x02) == 0x02) m_sPrivs += "Edit configuration,";
                m_sPrivs = m_sPrivs.TrimEnd(',');
                UserMgrGrid.Rows[m_uRowIdx].Cells[1].Tag = myDataTemp.Tables[0].Rows[i]["User_Priv"].ToString();
                
                if (myDataTemp.Tables[0].Rows[i]["UserS"].ToString() == "admin")
                    UserMgrGrid.Rows[m_uRowIdx].Cells[1].Value = "Highest permission";
                else UserMgrGrid.Rows[m_uRowIdx].Cells[1].Value = m_sPrivs;
            }
            // Clearing the current cell and the selection leaves no row chosen, so Modify or
            // Delete first need the user to pick one.
            UserMgrGrid.CurrentCell = null;
            UserMgrGrid.ClearSelection();
        }

        private void ModifyItem_Click(object sender, EventArgs e)
        {
            if (UserMgrGrid.SelectedRows.Count <= 0)
            {
                DevComponents.DotNetBar.MessageBoxEx.UseSystemLocalizedString = false;
                DevComponents.DotNetBar.MessageBoxEx.Show("Please select a item before operation!",
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // With MultiSelect off and full-row selection, the current row is taken as the
            // selected one.
            int iRowIdx = UserMgrGrid.CurrentRow.Index;
            if (UserMgrGrid.Rows[iRowIdx].Cells[0].Tag == null)
            {
                DevComponents.DotNetBar.MessageBoxEx.UseSystemLocalizedString = false;
                DevComponents.DotNetBar.MessageBoxEx.Show("Please select a item before operation!",
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            string m_sCurRowID = UserMgrGrid.Rows[iRowIdx].Cells[0].Tag.ToString();
            // The checkboxes are set from the same bits LoadUserToGrid decoded; bits other than
            // 0x01 and 0x02 are not carried into the dialog.
            uint m_uPrivCode = uint.Parse(UserMgrGrid.Rows[iRowIdx].Cells[1].Tag.ToString());
            string m_sUserName = UserMgrGrid.Rows[iRowIdx].Cells[0].Value.ToString();
            UserUpdate MyPanel = new UserUpdate(this, m_sCurRowID);
            MyPanel.UserName.Text = m_sUserName;
            if ((m_uPrivCode & 0x01) == 0x01) MyPanel.DelData.Checked = true;
            if ((m_uPrivCode & 0x02) == 0x02) MyPanel.ModifyCfg.Checked = true;
            MyPanel.Show(this);
        }

        private void UserMgr_Load(object sender, EventArgs e)
        {
            LoadUserToGrid();
        }

        private void DeleIteItem_Click(object sender, EventArgs e)
        {
            DevComponents.DotNetBar.MessageBoxEx.UseSystemLocalizedString = false;
            if (UserMgrGrid.SelectedRows.Count <= 0)
            {
                DevComponents.DotNetBar.MessageBoxEx.Show("Please select a item before operation!",
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            int iRowIdx = UserMgrGrid.CurrentRow.Index;
            if (UserMgrGrid.Rows[iRowIdx].Cells[0].Tag == null)
            {
                DevComponents.DotNetBar.MessageBoxEx.Show("Please select a item before operation!",
                   "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            string m_sUserName = UserMgrGrid.Rows[iRowIdx].Cells[0].Value.ToString();
            // The user named "admin" is refused before the confirmation step, whichever button is
            // pressed on the notice.
            if (m_sUserName == "admin")
            {
                DevComponents.DotNetBar.MessageBoxEx.Show("Can't delete user!",
                    "Delete user", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                return;
            }
            if (DevComponents.DotNetBar.MessageBoxEx.Show("Confirm delete user!",
                    "Delete user", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                return;
            // Deletes by the ID kept in the first cell's Tag, then reloads the whole grid from the
            // database.
            string m_sCurRowID = UserMgrGrid.Rows[iRowIdx].Cells[0].Tag.ToString();
            SqlLiteHelper.HCOperaDB hcOperaDB = new SqlLiteHelper.HCOperaDB();
            hcOperaDB.DeletemUserItem(m_sCurRowID);
            LoadUserToGrid();
        }
    }
}
