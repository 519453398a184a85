/*
 * Static database helpers. Each call opens its own Npgsql connection from one shared connection
 * string and closes it before returning. Query fills a DataSet and ExecuteSql returns the affected
 * row count. GetMaxID and GetServerTime are built on Query. Command binds the values array to
 * parameters by position.
 */
using System;
using System.Data;
using Npgsql;

namespace DBUtility
{
    /// <summary>
    /// 数据库访问：所有调用共用一个连接串。这里的库是 PostgreSQL + orafce（search_path 以 oracle 开头），
    /// 给定的 Oracle SQL 原样执行；values 依次为参数 :p0、:p1 …
    /// </summary>
    public abstract class DbHelperOra
    {
        /// <summary>
        /// Read once, when the class is first used. Assigning a new value changes every later call.
        /// </summary>
        public static string connectionString = PubConstant.GetConfig("DBEMR");

        /// <summary>
        /// 执行查询，返回 DataSet
        /// </summary>
        public static DataSet Query(string SQLString, params object[] values)
        {
            DataSet ds = new DataSet();
            using (NpgsqlConnection connection = new NpgsqlConnection(connectionString))
            using (NpgsqlDataAdapter adapter = new NpgsqlDataAdapter(Command(SQLString, connection, values)))
            {
                // Fill opens and closes the connection itself. The table is named "ds", and
                // callers read it as Tables[0].
                adapter.Fill(ds, "ds");
            }
            return ds;
        }

        /// <summary>
        /// 执行 SQL，返回影响的行数
        /// </summary>
        public static int ExecuteSql(string SQLString, params object[] values)
        {
            using (NpgsqlConnection connection = new NpgsqlConnection(connectionString))
            {
                connection.Open();
                return Command(SQLString, connection, values).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 字段的最大值 + 1，空表为 1
        /// </summary>
        public static int GetMaxID(string FieldName, string TableName)
        {
            // The cast to numeric makes "10" sort above "9". For example, a maximum of 41 returns
            // 42, and an empty table gives DBNull, which returns 1.
            DataSet ds = Query("select max(cast(" + FieldName + " as numeric)) from " + TableName);
            object max = ds.Tables[0].Rows[0][0];
            return max == DBNull.Value ? 1 : Convert.ToInt32(max) + 1;
        }

        /// <summary>
        /// 数据库服务器的当前时间（yyyy-MM-dd HH:mm:ss）
        /// </summary>
        public static string GetServerTime()
        {
            // Uses the server session's local time, not the client clock.
            DataSet ds = Query("select to_char(localtimestamp, 'yyyy-mm-dd hh24:mi:ss')");
            return ds.Tables[0].Rows[0][0].ToString();
        }

        private static NpgsqlCommand Command(string sql, NpgsqlConnection connection, object[] values)
        {
            NpgsqlCommand command = new NpgsqlCommand(sql, connection);
            // Parameter i is named "p" plus i to match the :pN markers. For example, values {"A1",
            // ""} bind p0 to "A1" and p1 to NULL.
            for (int i = 0; i < values.Length; i++)
            {
                // Oracle stores an empty string as NULL
                command.Parameters.AddWithValue("p" + i, values[i] == null || values[i] as string == "" ? DBNull.Value : values[i]);
            }
            return command;
        }
    }
}
