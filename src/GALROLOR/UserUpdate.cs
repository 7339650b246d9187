using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DataDoWith;

namespace GALROLOR
{
    /// <summary>
    /// Changes a user's permissions, and the password when a new one is typed. UserMgr fills
    /// UserName, DelData and ModifyCfg from the selected row before showing it.
    /// </summary>
    public partial class UserUpdate : Office2007Form
    {
        private UserMgr m_tOwner = null;
        private string m_sID = "";       //数据库中的ID

        public UserUpdate(UserMgr m_Owner, string m_sUserID)
        {
            InitializeComponent();
            m_tOwner = m_Owner;
            m_sID = m_sUserID;
        }

        private void SaveBtn_Click(object sender, EventArgs e)
        {
            int m_iPriv = 0;
            if (DelData.Checked) m_iPriv |= 0x01;      //删除数据
            if (ModifyCfg.Checked) m_iPriv |= 0x02;    //修改配置
            // An empty password box keeps the stored password.
            string m_sPwd = "";
            if (UserPwd.Text != "")
                m_sPwd = new SymmetricMethod().Encrypto(UserPwd.Text);
            SqlLiteHelper.HCOperaDB hcOperaDB = new SqlLiteHelper.HCOperaDB();
            hcOperaDB.UpdateUserItem(m_sID, m_iPriv, m_sPwd);
            m_tOwner.LoadUserToGrid();
            Close();
        }

        private void CancelBtn_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
