using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DataDoWith;

namespace GALROLOR
{
    /// <summary>
    /// Adds a user: name, password and the two permissions (0x01 delete data, 0x02 edit configuration).
    /// </summary>
    public partial class UserAdd : Office2007Form
    {
        private UserMgr m_tOwner = null;

        public UserAdd(UserMgr m_Owner)
        {
            InitializeComponent();
            m_tOwner = m_Owner;
        }

        private void SaveBtn_Click(object sender, EventArgs e)
        {
            if (UserName.Text == "" || UserPwd.Text == "")
            {
                DevComponents.DotNetBar.MessageBoxEx.UseSystemLocalizedString = false;
                DevComponents.DotNetBar.MessageBoxEx.Show("User name and password can't be empty!",
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            int m_iPriv = 0;
            if (DelData.Checked) m_iPriv |= 0x01;      //删除数据
            if (ModifyCfg.Checked) m_iPriv |= 0x02;    //修改配置
            // Name and password are stored encrypted, as the login compares them; UserS keeps
            // the name as typed for the user list.
            SymmetricMethod m_sym = new SymmetricMethod();
            SqlLiteHelper.HCOperaDB hcOperaDB = new SqlLiteHelper.HCOperaDB();
            hcOperaDB.AddUserItem(UserName.Text, m_sym.Encrypto(UserName.Text), m_sym.Encrypto(UserPwd.Text), m_iPriv);
            m_tOwner.LoadUserToGrid();
            Close();
        }

        private void CancelBtn_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
