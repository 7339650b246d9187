namespace GALROLOR
{
    /// <summary>
    /// The logged-in user. LoginPanel fills the very object that Program holds.
    /// </summary>
    public class UserInfo
    {
        public string m_sUsrID;         //加密后的用户名
        public string m_sUsrIDShow;     //显示的用户名
        public string m_sUsrPwd;        //加密后的密码
        public int m_uID;               //数据库中的ID
        public int m_iUsrRole;          //权限：0x01-删除数据，0x02-修改配置
    }
}
