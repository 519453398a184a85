using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using DBUtility;

namespace DBEmr.DAL
{
    /// <summary>
    /// The SQL of the DAL classes: a table's model has one property per column it reads or writes.
    /// Every call runs on DbHelperOra's database (setting DBEMR); values go in as parameters.
    /// </summary>
    internal static class DbTable
    {
        public static DataSet GetList(string table, string strWhere)
        {
            return DbHelperOra.Query("select * from " + table + (strWhere.Trim() != "" ? " where " + strWhere : ""));
        }

        /// <summary>
        /// The row whose key column holds the value, or null
        /// </summary>
        public static T GetModel<T>(string table, string key, string value) where T : class, new()
        {
            DataSet ds = DbHelperOra.Query("select * from " + table + " where " + key + "=:p0", value);
            if (ds.Tables[0].Rows.Count == 0) return null;
            T model = new T();
            foreach (PropertyInfo p in typeof(T).GetProperties())
            {
                object v = ds.Tables[0].Rows[0][p.Name];
                if (v != DBNull.Value) p.SetValue(model, Convert.ChangeType(v, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType));
            }
            return model;
        }

        public static void Add(string table, object model)
        {
            List<string> names = new List<string>(), marks = new List<string>();
            List<object> values = new List<object>();
            foreach (PropertyInfo p in model.GetType().GetProperties())
            {
                names.Add(p.Name);
                marks.Add(":p" + values.Count);
                values.Add(p.GetValue(model));
            }
            DbHelperOra.ExecuteSql("insert into " + table + "(" + string.Join(",", names) + ") values (" + string.Join(",", marks) + ")", values.ToArray());
        }

        /// <summary>
        /// Writes every column of the model to the row of its key; true when a row changed
        /// </summary>
        public static bool Update(string table, string key, object model)
        {
            List<string> sets = new List<string>();
            List<object> values = new List<object> { model.GetType().GetProperty(key).GetValue(model) };
            foreach (PropertyInfo p in model.GetType().GetProperties())
            {
                if (p.Name == key) continue;
                sets.Add(p.Name + "=:p" + values.Count);
                values.Add(p.GetValue(model));
            }
            return DbHelperOra.ExecuteSql("update " + table + " set " + string.Join(",", sets) + " where " + key + "=:p0", values.ToArray()) > 0;
        }

        public static void Delete(string table, string key, string value)
        {
            DbHelperOra.ExecuteSql("delete from " + table + " where " + key + "=:p0", value);
        }
    }
}
