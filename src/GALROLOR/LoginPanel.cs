/*
 * Runs the login dialog. On load it fills the user name from an INI file. Pressing Login or Enter
 * encrypts the typed name and password with SymmetricMethod. A fixed built-in pair gets role 3
 * with no database lookup; any other pair goes to HCOperaDB.CheckUser, which fills the user ID and
 * role into the shared UserInfo. On success the name is saved back to the INI file and
 * DialogResult becomes Yes, which closes a modal dialog; on failure an error box appears and the
 * dialog stays open.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DataDoWith;


namespace GALROLOR
{
    public partial class LoginPanel : DevComponents.DotNetBar.Office2007Form
    {
        public UserInfo m_tUsrInfo = null;

        public LoginPanel(ref UserInfo m_UsrInfo)
        {
             InitializeComponent();

             // Keeps the caller's UserInfo object, so the fields filled in at login are visible to
             // the caller after the dialog closes.
             m_tUsrInfo = m_UsrInfo;
             // KeyPreview lets the form see key presses before the focused control does, so Enter
             // in either text box triggers the login.
             this.KeyPreview = true;
             this.KeyDown += new KeyEventHandler(LoginPanel_KeyDown);
        }

        private void LoginBtn_Click(object sender, EventArgs e)
        {
            SymmetricMethod m_sym = new SymmetricMethod();
            m_tUsrInfo.m_sUsrIDShow = UsrName.Text;
            m_tUsrInfo.m_sUsrID = m_sym.Encrypto(UsrName.Text);
            m_tUsrInfo.m_sUsrPwd = m_sym.Encrypto(UsrPassword.Text);
            string m_sBuiltInAccount = m_sym.Encrypto("888888");

            // Both fields are compared in their encrypted form, so this match depends on Encrypto
            // returning the same output for the same input.
            if (m_tUsrInfo.m_sUsrID == m_sBuiltInAccount && m_tUsrInfo.m_sUsrPwd == m_sBuiltInAccount)
            {
                m_tUsrInfo.m_iUsrRole = 3;
                SaveIniConfig();
                this.DialogResult = DialogResult.Yes;
            }
            else
            {
                // CheckUser gets the ID and role fields by ref and writes the stored user ID and
                // role into them.
                if (CheckUserLoginOk(m_tUsrInfo.m_sUsrID, m_tUsrInfo.m_sUsrPwd, ref m_tUsrInfo))
                {
                    // The name "admin" is set to role 3 after the lookup, whatever role the
                    // database returned.
                    if (m_tUsrInfo.m_sUsrIDShow == "admin") m_tUsrInfo.m_iUsrRole = 3;
                    SaveIniConfig();
                    this.DialogResult = DialogResult.Yes;
                }
                else
                {
                    DevComponents.DotNetBar.MessageBoxEx.UseSystemLocalizedString = false;
                    DevComponents.DotNetBar.MessageBoxEx.Show("Wrong user name or password!",
                       "Error", MessageBoxButtons.OK,
                      MessageBoxIcon.Error);
                }
            }
        }

        private void LoginCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private bool CheckUserLoginOk(string m_sUserName, string m_sPassword, ref UserInfo m_tUsrInfo)
        {
            SqlLiteHelper.HCOperaDB m_HCOperaDB = new SqlLiteHelper.HCOperaDB();

            // The two string parameters are not read; the pair comes from m_tUsrInfo, which
            // LoginBtn_Click filled with the same values before this call.
            return m_HCOperaDB.CheckUser(m_tUsrInfo.m_sUsrID, m_tUsrInfo.m_sUsrPwd, ref m_tUsrInfo.m_uID, ref m_tUsrInfo.m_iUsrRole);
        }

        private void ReadIniConfig()
        {
            Ini.IniFile ini = new Ini.IniFile(AppDomain.CurrentDomain.BaseDirectory + "SystemConfig.ini");
            // Reads key LASENUSER in section DECCODEREC of SystemConfig.ini in the program's base
            // directory; SaveIniConfig writes the same key.
            this.UsrName.Text = ini.IniReadValue(@"DECCODEREC", @"LASENUSER");
        }

        private void SaveIniConfig()
        {
            Ini.IniFile ini = new Ini.IniFile(AppDomain.CurrentDomain.BaseDirectory + "SystemConfig.ini");
            ini.IniWriteValue(@"DECCODEREC", @"LASENUSER", this.UsrName.Text);
        }

        private void LoginPanel_Load(object sender, EventArgs e)
        {
            ReadIniConfig();
        }

        private void LoginPanel_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Marking the key handled keeps Enter from also reaching the focused control.
                e.Handled = true;
                LoginBtn_Click(sender, e);
            }
        }
    }
}
