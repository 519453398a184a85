/*
 * Static helpers that prepare ADO.NET DataTables for display. One pass replaces DBNull cells in
 * place. Three overloads rename columns from a list of "first;second" pairs, taking the table
 * directly, by name from a DataSet, or by index from a DataSet. The overloads share one matching
 * loop and differ only in how they reach the table.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace Usual
{
    public abstract class DTableClass
    {
        /// <summary>
        /// 给DataTable表格绑定内容前，将空值单元格替换为空字符串
        /// </summary>
        public static void SetDBNull(ref DataTable dt)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                for (int j = 0; j < dt.Columns.Count; j++)
                {
                    if (dt.Rows[i][j] == DBNull.Value)
                    {
                        try
                        {
                            // Assigning a string fails on columns whose type cannot hold one; the
                            // catch turns that failure into a fallback instead of stopping the
                            // pass over the remaining cells.
                            dt.Rows[i][j] = "";
                        }
                        catch (Exception ex)
                        {
                            // The fallback is chosen from the exception text. A message mentioning
                            // DateTime stores DateTime.MinValue; any other failure leaves the cell
                            // as DBNull and moves on.
                            if (ex.Message.IndexOf("DateTime") >= 0)
                            {
                                dt.Rows[i][j] = DateTime.MinValue;
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// 改变数据表列名
        /// </summary>
        /// <param name="dt">待处理数据表格</param>
        /// <param name="colNameTable">要替换的列名清单</param>
        /// <param name="cn">是否以原名+";"+新名</param>
        public static void ChangeColNameForDataTable(ref DataTable dt, string[] colNameTable, bool cn)
        {
            // Each column is compared with every entry. With cn true, the entry "Name;Title"
            // matches column Name by prefix and renames it to Title. With cn false, the same entry
            // matches column Title by suffix and renames it to Name. Only the first two
            // ';'-separated parts are used.
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                for (int j = 0; j < colNameTable.Length; j++)
                {
                    // The rename changes dt.Columns[i] at once, so later entries in the inner loop
                    // are compared against the new name: entries "A;B" then "B;C" take column A to
                    // C in one call.
                    if (cn && colNameTable[j].StartsWith(dt.Columns[i].ColumnName + ";"))
                    {
                        dt.Columns[colNameTable[j].Split(';')[0]].ColumnName = colNameTable[j].Split(';')[1];
                    }
                    else if (!cn && colNameTable[j].EndsWith(";" + dt.Columns[i].ColumnName))
                    {
                        dt.Columns[colNameTable[j].Split(';')[1]].ColumnName = colNameTable[j].Split(';')[0];
                    }
                }
            }
        }

        /// <summary>
        /// Same matching as the DataTable overload, applied to the table looked up by name in ds.
        /// </summary>
        public static void ChangeColNameForDataTable(ref DataSet ds, string tableName, string[] colNameTable, bool cn)
        {
            for (int i = 0; i < ds.Tables[tableName].Columns.Count; i++)
            {
                for (int j = 0; j < colNameTable.Length; j++)
                {
                    if (cn && colNameTable[j].StartsWith(ds.Tables[tableName].Columns[i].ColumnName + ";"))
                    {
                        ds.Tables[tableName].Columns[colNameTable[j].Split(';')[0]].ColumnName = colNameTable[j].Split(';')[1];
                    }
                    else if (!cn && colNameTable[j].EndsWith(";" + ds.Tables[tableName].Columns[i].ColumnName))
                    {
                        ds.Tables[tableName].Columns[colNameTable[j].Split(';')[1]].ColumnName = colNameTable[j].Split(';')[0];
                    }
                }
            }
        }


        /// <summary>
        /// Same matching again, applied to the table at position index in ds.
        /// </summary>
        public static void ChangeColNameForDataTable(ref DataSet ds, int index, string[] colNameTable, bool cn)
        {
            for (int i = 0; i < ds.Tables[index].Columns.Count; i++)
            {
                for (int j = 0; j < colNameTable.Length; j++)
                {
                    if (cn && colNameTable[j].StartsWith(ds.Tables[index].Columns[i].ColumnName + ";"))
                    {
                        ds.Tables[index].Columns[colNameTable[j].Split(';')[0]].ColumnName = colNameTable[j].Split(';')[1];
                    }
                    else if (!cn && colNameTable[j].EndsWith(";" + ds.Tables[index].Columns[i].ColumnName))
                    {
                        ds.Tables[index].Columns[colNameTable[j].Split(';')[1]].ColumnName = colNameTable[j].Split(';')[0];
                    }
                }
            }
        }
    }
}
