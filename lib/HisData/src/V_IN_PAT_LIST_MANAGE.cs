/*
 * Reads in-hospital patients from the V_IN_PAT_LIST view as V_IN_PAT_LIST objects, either one by
 * VISIT_ID or a whole ward ordered by VISIT_ID. Both public lookups pass their SQL and their
 * single :p0 value to GetList, which runs DataManage.Query and maps three columns of each returned
 * row.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using HisDataManage;
using HisDataStructs;

namespace HisData
{
    /// <summary>
    /// 在院病人（视图 V_IN_PAT_LIST）
    /// </summary>
    public static class V_IN_PAT_LIST_MANAGE
    {
        /// <summary>
        /// 按 VISIT_ID 取在院病人，没有为 null
        /// </summary>
        public static V_IN_PAT_LIST GetEntityByVisitId(long lVisitId)
        {
            return GetList("select * from V_IN_PAT_LIST where VISIT_ID = :p0", lVisitId).FirstOrDefault();
        }

        /// <summary>
        /// 病区的在院病人
        /// </summary>
        public static List<V_IN_PAT_LIST> GetEntityListByWardCode(string strWardCode)
        {
            return GetList("select * from V_IN_PAT_LIST where WARD_CODE = :p0 order by VISIT_ID", strWardCode);
        }

        private static List<V_IN_PAT_LIST> GetList(string sql, object value)
        {
            // The unboxing cast to long needs VISIT_ID to come back as a non-null Int64; a DBNull
            // there throws InvalidCastException. No other view columns are read.
            return DataManage.Query(sql, value).Tables[0].Rows.Cast<DataRow>().Select(r => new V_IN_PAT_LIST
            {
                VISIT_ID = (long)r["VISIT_ID"],
                PAT_NAME = r["PAT_NAME"].ToString(),
                WARD_CODE = r["WARD_CODE"].ToString()
            }).ToList();
        }
    }
}
