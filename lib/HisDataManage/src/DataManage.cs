/*
 * Dispatches named operations to private static methods of DataManage and runs their SQL against
 * the PostgreSQL database whose connection string is the DBHIS appSetting. Run finds the method by
 * reflection. GetData and GetStringA return what Run yields, and SetData turns success into "OK"
 * and any exception into its message. Query and Execute open a new connection for each call and
 * bind values as :p0, :p1 and so on through Command.
 */
using System;
using System.Configuration;
using System.Data;
using System.Reflection;
using Npgsql;

namespace HisDataManage
{
    /// <summary>
    /// HIS 数据服务：按库（COM、HIS、EMR）和操作名取数、存数。
    /// 每个操作是本类中名为 库_操作名 的方法（库无关的操作只用操作名），在数据库（设置 DBHIS）上执行 SQL。
    /// </summary>
    public static partial class DataManage
    {
        /// <summary>
        /// Web 服务器地址（图片、插件、帮助页）
        /// </summary>
        public static string strWebServerIp = "";

        private static DataSet Run(string db, string method, string p1, string p2, DataSet data)
        {
            const BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Static;
            // Looks first for db_method, then for the method name alone. For example, db "HIS" and
            // method "INSURANCE_NO_BY_VISIT_NO" find HIS_INSURANCE_NO_BY_VISIT_NO, while
            // "GetTableStructs" with any db falls back to the unprefixed method. Only non-public
            // static methods match.
            MethodInfo operation = typeof(DataManage).GetMethod(db + "_" + method, flags) ?? typeof(DataManage).GetMethod(method, flags);
            if (operation == null)
            {
                throw new NotSupportedException("没有操作 " + db + " " + method);
            }
            try
            {
                return (DataSet)operation.Invoke(null, new object[] { p1, p2, data });
            }
            catch (TargetInvocationException e)
            {
                // Rethrowing the inner exception gives callers the operation's own error, such as
                // a FormatException, instead of the reflection wrapper.
                throw e.InnerException;
            }
        }

        public static DataSet GetData(string db, string method, string p1, string p2)
        {
            return Run(db, method, p1, p2, null);
        }

        public static string GetStringA(string db, string method, string p1)
        {
            return GetStringA(db, method, p1, "");
        }

        /// <summary>
        /// 第一行第一列，没有时为 ""
        /// </summary>
        public static string GetStringA(string db, string method, string p1, string p2)
        {
            DataSet ds = Run(db, method, p1, p2, null);
            // The null check covers update operations, which return null from Run.
            if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0) return "";
            return ds.Tables[0].Rows[0][0].ToString();
        }

        /// <summary>
        /// 成功为 "OK"，否则为错误信息
        /// </summary>
        public static string SetStringA(string db, string method, string p1, string p2)
        {
            return SetData(db, method, p1, p2, null);
        }

        public static string SetData(string db, string method, string p1, string p2, DataSet data)
        {
            try
            {
                Run(db, method, p1, p2, data);
                return "OK";
            }
            catch (Exception e)
            {
                // A failing operation never throws out of SetData; only its message survives, so
                // callers must compare the result with "OK".
                return e.Message;
            }
        }

        /// <summary>
        /// 执行查询，values 依次为参数 :p0、:p1 …
        /// </summary>
        internal static DataSet Query(string sql, params object[] values)
        {
            DataSet ds = new DataSet();
            // The adapter opens and closes the connection itself during Fill, so no explicit Open
            // is needed here, unlike in Execute.
            using (NpgsqlConnection connection = new NpgsqlConnection(ConfigurationManager.AppSettings["DBHIS"]))
            using (NpgsqlDataAdapter adapter = new NpgsqlDataAdapter(Command(sql, connection, values)))
            {
                adapter.Fill(ds);
            }
            return ds;
        }

        /// <summary>
        /// 执行更新，返回影响的行数
        /// </summary>
        internal static int Execute(string sql, params object[] values)
        {
            using (NpgsqlConnection connection = new NpgsqlConnection(ConfigurationManager.AppSettings["DBHIS"]))
            {
                connection.Open();
                return Command(sql, connection, values).ExecuteNonQuery();
            }
        }

        private static NpgsqlCommand Command(string sql, NpgsqlConnection connection, object[] values)
        {
            NpgsqlCommand command = new NpgsqlCommand(sql, connection);
            for (int i = 0; i < values.Length; i++)
            {
                // A null argument is sent as SQL NULL. Parameter i is named p + i, so values must
                // be in the same order as :p0, :p1 and so on in the SQL.
                command.Parameters.AddWithValue("p" + i, values[i] ?? DBNull.Value);
            }
            return command;
        }
    }
}
