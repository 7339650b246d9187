using System;
using System.Data;
using Mono.Data.Sqlite;

namespace SqlLiteHelper
{
    /// <summary>
    /// Thin wrapper over Mono.Data.Sqlite. Every call opens its own connection from
    /// SQLiteConnectionString and closes it again; values always go in as parameters.
    /// </summary>
    public class SQLiteHelper
    {
        /// <summary>
        /// The connection string, set by Program before the first window opens.
        /// </summary>
        public static string SQLiteConnectionString = "";

        /// <summary>
        /// Runs an INSERT/UPDATE/DELETE/CREATE statement and returns the number of rows it changed.
        /// </summary>
        public static int ExecuteNonQuery(string sql, params SqliteParameter[] parameters)
        {
            using (SqliteConnection conn = new SqliteConnection(SQLiteConnectionString))
            using (SqliteCommand cmd = CreateCommand(conn, sql, parameters))
            {
                conn.Open();
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Runs a query and returns its rows as the first table of a DataSet.
        /// </summary>
        public static DataSet ExecuteDataSet(string sql, params SqliteParameter[] parameters)
        {
            using (SqliteConnection conn = new SqliteConnection(SQLiteConnectionString))
            using (SqliteCommand cmd = CreateCommand(conn, sql, parameters))
            using (SqliteDataAdapter adapter = new SqliteDataAdapter(cmd))
            {
                DataSet ds = new DataSet();
                adapter.Fill(ds);
                return ds;
            }
        }

        private static SqliteCommand CreateCommand(SqliteConnection conn, string sql, SqliteParameter[] parameters)
        {
            SqliteCommand cmd = new SqliteCommand(sql, conn);
            if (parameters != null)
                cmd.Parameters.AddRange(parameters);
            return cmd;
        }
    }
}
