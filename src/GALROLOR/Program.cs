/*
 * Starts the application: it allows one running instance, points the SQLite helper at a database
 * file beside the executable, shows the login dialog and, unless that is cancelled, runs the main
 * form.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace GALROLOR
{
    static class Program
    {
        public static EventWaitHandle ProgramStarted;//控制进程的全局退出

        static public UserInfo m_tUser = new UserInfo();
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            bool createdNew;//是否已经开启新的进程
            ProgramStarted = new EventWaitHandle(false, EventResetMode.AutoReset, "LS108", out createdNew);
            SqlLiteHelper.SQLiteHelper.SQLiteConnectionString = string.Format("Data Source={0}Ls108DB.db;Pooling=true;FailIfMissing=false;",
                AppDomain.CurrentDomain.SetupInformation.ApplicationBase);
            // A later start finds the named handle already created, signals it for the first
            // instance and exits without showing any window.
            if (!createdNew)
            {
                ProgramStarted.Set();
                return;
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // These fields are preset on the shared user object before LoginPanel receives it by
            // reference.
            m_tUser.m_sUsrID = "super8888"; m_tUser.m_sUsrIDShow = "121"; m_tUser.m_iUsrRole = 3;
            LoginPanel m_frmLogin = new LoginPanel(ref m_tUser);
            if (m_frmLogin.ShowDialog() == DialogResult.Cancel) return;
            Application.Run(new FormMain());
        }
    }
}
