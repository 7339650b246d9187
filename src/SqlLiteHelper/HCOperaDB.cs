using System;
using System.Data;
using Mono.Data.Sqlite;

namespace SqlLiteHelper
{
    /// <summary>
    /// The program's database operations: the users who may log in (UserTable) and the stored
    /// test results (TestData). Both tables are created when missing.
    /// </summary>
    public class HCOperaDB
    {
        public HCOperaDB()
        {
            //建表（不存在时）
            SQLiteHelper.ExecuteNonQuery("CREATE TABLE IF NOT EXISTS UserTable (ID INTEGER PRIMARY KEY AUTOINCREMENT, " +
                "UserS TEXT, UserID TEXT, UserPwd TEXT, User_Priv INTEGER)");
            SQLiteHelper.ExecuteNonQuery("CREATE TABLE IF NOT EXISTS TestData (ID INTEGER PRIMARY KEY AUTOINCREMENT, " +
                "ValueA TEXT, ValueB TEXT, ValueC TEXT, PassFlag INTEGER, TestTime TEXT)");
        }

        /// <summary>
        /// Looks the user up by encrypted name and password; on a match fills its ID and privilege code.
        /// </summary>
        public bool CheckUser(string m_sUserID, string m_sUserPwd, ref int m_iID, ref int m_iRole)
        {
            DataSet ds = SQLiteHelper.ExecuteDataSet("SELECT ID, User_Priv FROM UserTable WHERE UserID = @UserID AND UserPwd = @UserPwd",
                new SqliteParameter("@UserID", m_sUserID), new SqliteParameter("@UserPwd", m_sUserPwd));
            if (ds.Tables.Count <= 0 || ds.Tables[0].Rows.Count <= 0)
                return false;
            m_iID = Convert.ToInt32(ds.Tables[0].Rows[0]["ID"]);
            m_iRole = Convert.ToInt32(ds.Tables[0].Rows[0]["User_Priv"]);
            return true;
        }

        /// <summary>
        /// All users: columns ID, UserS (the name as typed), User_Priv.
        /// </summary>
        public DataSet GetAllUserItem()
        {
            return SQLiteHelper.ExecuteDataSet("SELECT ID, UserS, User_Priv FROM UserTable ORDER BY ID");
        }

        public bool AddUserItem(string m_sUserShow, string m_sUserID, string m_sUserPwd, int m_iPriv)
        {
            return SQLiteHelper.ExecuteNonQuery("INSERT INTO UserTable (UserS, UserID, UserPwd, User_Priv) VALUES (@UserS, @UserID, @UserPwd, @Priv)",
                new SqliteParameter("@UserS", m_sUserShow), new SqliteParameter("@UserID", m_sUserID),
                new SqliteParameter("@UserPwd", m_sUserPwd), new SqliteParameter("@Priv", m_iPriv)) > 0;
        }

        /// <summary>
        /// Sets the privilege code; the password too unless m_sUserPwd is null or empty.
        /// </summary>
        public bool UpdateUserItem(string m_sID, int m_iPriv, string m_sUserPwd)
        {
            if (string.IsNullOrEmpty(m_sUserPwd))
                return SQLiteHelper.ExecuteNonQuery("UPDATE UserTable SET User_Priv = @Priv WHERE ID = @ID",
                    new SqliteParameter("@Priv", m_iPriv), new SqliteParameter("@ID", m_sID)) > 0;
            return SQLiteHelper.ExecuteNonQuery("UPDATE UserTable SET User_Priv = @Priv, UserPwd = @UserPwd WHERE ID = @ID",
                new SqliteParameter("@Priv", m_iPriv), new SqliteParameter("@UserPwd", m_sUserPwd),
                new SqliteParameter("@ID", m_sID)) > 0;
        }

        public bool DeletemUserItem(string m_sID)
        {
            return SQLiteHelper.ExecuteNonQuery("DELETE FROM UserTable WHERE ID = @ID", new SqliteParameter("@ID", m_sID)) > 0;
        }

        public bool AddDataItemToDB(string m_sValueA, string m_sValueB, string m_sValueC, byte m_bPass, string m_sTime)
        {
            return SQLiteHelper.ExecuteNonQuery("INSERT INTO TestData (ValueA, ValueB, ValueC, PassFlag, TestTime) VALUES (@A, @B, @C, @Pass, @Time)",
                new SqliteParameter("@A", m_sValueA), new SqliteParameter("@B", m_sValueB), new SqliteParameter("@C", m_sValueC),
                new SqliteParameter("@Pass", (int)m_bPass), new SqliteParameter("@Time", m_sTime)) > 0;
        }

        /// <summary>
        /// All stored results in the order they were added: ID, ValueA, ValueB, ValueC, PassFlag, TestTime.
        /// </summary>
        public DataSet GetAllDataItem()
        {
            return SQLiteHelper.ExecuteDataSet("SELECT ID, ValueA, ValueB, ValueC, PassFlag, TestTime FROM TestData ORDER BY ID");
        }

        public bool DeleteAllDataItem()
        {
            SQLiteHelper.ExecuteNonQuery("DELETE FROM TestData");
            return true;
        }

        /// <summary>
        /// Deletes every result stored with this test time.
        /// </summary>
        public bool DeleteItemByTime(string m_sTime)
        {
            return SQLiteHelper.ExecuteNonQuery("DELETE FROM TestData WHERE TestTime = @Time", new SqliteParameter("@Time", m_sTime)) > 0;
        }
    }
}
