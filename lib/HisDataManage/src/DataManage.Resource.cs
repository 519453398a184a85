/*
 * Adds two resource operations to DataManage: a zero-row query that exposes a table's columns, and
 * a lookup of one COM_SETTING value. The assembly attribute lets HisData call the internal Query
 * and Execute helpers.
 */
using System.Data;
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("HisData")]

namespace HisDataManage
{
    /// <summary>
    /// 资源（Resource）用到的操作
    /// </summary>
    public static partial class DataManage
    {
        /// <summary>
        /// 表 p1 的结构：各列，没有行；列名如 Oracle 为大写
        /// </summary>
        private static DataSet GetTableStructs(string p1, string p2, DataSet data)
        {
            DataSet ds = Query("select * from \"" + p1.ToLower().Replace("\"", "\"\"") + "\" where 1 = 0");
            foreach (DataColumn column in ds.Tables[0].Columns)
            {
                // After this loop, callers index the columns in upper case whatever case the
                // server returned.
                column.ColumnName = column.ColumnName.ToUpper();
            }
            return ds;
        }

        /// <summary>
        /// 医院打印名称（COM 设置 HOSPITAL_PRINT_NAME）
        /// </summary>
        private static DataSet COM_HOSPITAL_PRINT_NAME(string p1, string p2, DataSet data)
        {
            return Query("select SETTING_VALUE from COM_SETTING where SETTING_NAME = :p0", "HOSPITAL_PRINT_NAME");
        }
    }
}
