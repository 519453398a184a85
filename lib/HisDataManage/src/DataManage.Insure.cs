/*
 * Holds the database operations that the insurance plug-in reaches by name through Run. Each one
 * takes p1, p2 and a DataSet, runs parameterized SQL through Query or Execute, and returns the
 * rows, or null after an update. Several operations pack their arguments into p1 as
 * semicolon-separated fields and read them by position. Fee upload flags in INP_FEE and
 * registration fields in PAT_VISIT are written here, keyed by VISIT_NO or VISIT_ID.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace HisDataManage
{
    /// <summary>
    /// 医保插件（Insure）用到的操作
    /// </summary>
    public static partial class DataManage
    {
        /// <summary>
        /// 表 p1 中 p1_ID 为 p2 的行
        /// </summary>
        private static DataSet COM_GET_BY_P2(string p1, string p2, DataSet data)
        {
            // The table name is lower-cased and any double quote in it is doubled, so it can sit
            // inside a quoted identifier. The key column is that name plus _id, cast to varchar so
            // the string p2 can compare against any key type. For example, p1 "Ward" selects from
            // "ward" where "ward_id" matches.
            string table = p1.ToLower().Replace("\"", "\"\"");
            return Query("select * from \"" + table + "\" where cast(\"" + table + "_id\" as varchar) = :p0", p2);
        }

        private static DataSet COM_GET_INSURANCE_INTERFACE_ID_BY_INSURANCE_UNIT_CODE(string p1, string p2, DataSet data)
        {
            return Query("select INSURANCE_INTERFACE_ID from INSURANCE_UNIT where INSURANCE_UNIT_CODE = :p0", p1);
        }

        /// <summary>
        /// 服务器时间，p1 为 .NET 格式，如 yyyy-MM-dd
        /// </summary>
        private static DataSet COM_GetDateTime(string p1, string p2, DataSet data)
        {
            // Reads the server's localtimestamp first and formats it in .NET with p1. It then
            // selects that string back so the caller gets a one-cell DataSet, like any other
            // query. For example, p1 "yyyy-MM-dd" yields only the date part as text.
            return Query("select :p0", ((DateTime)Query("select localtimestamp").Tables[0].Rows[0][0]).ToString(p1));
        }

        /// <summary>
        /// EMR 视图（类）p1 中病人的行：按住院号或 VISIT_ID p2，诊断按序号
        /// </summary>
        private static readonly Dictionary<string, string> EmrClasses = new Dictionary<string, string>
        {
            { "V_PAT_VISIT_REC_BY_VISIT_NO", "select * from V_PAT_VISIT_REC_BY_VISIT_NO where VISIT_NO = :p0" },
            { "V_PAT_DIAGNOSIS", "select * from V_PAT_DIAGNOSIS where cast(VISIT_ID as varchar) = :p0 order by DIAGNOSIS_NO" },
            { "V_PAT_DIAGNOSIS_BY_VISIT_NO", "select * from V_PAT_DIAGNOSIS where VISIT_NO = :p0 order by DIAGNOSIS_NO" },
        };

        private static DataSet EMR_GET_BY_CLASS(string p1, string p2, DataSet data)
        {
            // An unknown class name throws KeyNotFoundException from the dictionary lookup, and
            // Run passes that exception on to the caller.
            return Query(EmrClasses[p1], p2);
        }

        /// <summary>
        /// p1 为 "住院号;医保接口"：该次住院未上传的费用，带该接口下科室、人员、项目的医保编码（没有对码时为空）
        /// </summary>
        private static DataSet HIS_getInPatFeeListByVisitNo(string p1, string p2, DataSet data)
        {
            // p[0] is the VISIT_NO and p[1] the interface id, bound as :p0 and :p1. A p1 without
            // ';' makes p[1] throw IndexOutOfRangeException. The left joins keep fees that have no
            // code match and leave those code columns null.
            string[] p = p1.Split(';');
            return Query("select f.SERIAL_NO, to_char(f.FEE_DATE, 'yyyy-mm-dd hh24:mi:ss') as FEE_DATE, f.ITEM_ID, f.ITEM_NAME," +
                " f.SALE_PRICE, f.AMOUNT2, d.INSURE_CODE as INSURANCE_DEPT_ID, s.INSURE_CODE as INSURE_STAFF_ID, i.INSURE_CODE as INSURE_ITEM_ID" +
                " from INP_FEE f join PAT_VISIT v on v.VISIT_ID = f.VISIT_ID" +
                " left join INSURANCE_CODE_COMPARE d on d.INSURANCE_INTERFACE_ID = :p1 and d.CODE_CLASS = 'DEPT' and d.HIS_CODE = f.DEPT_CODE" +
                " left join INSURANCE_CODE_COMPARE s on s.INSURANCE_INTERFACE_ID = :p1 and s.CODE_CLASS = 'STAFF' and s.HIS_CODE = f.DOCTOR_ID" +
                " left join INSURANCE_CODE_COMPARE i on i.INSURANCE_INTERFACE_ID = :p1 and i.CODE_CLASS = 'ITEM' and i.HIS_CODE = f.ITEM_ID" +
                " where v.VISIT_NO = :p0 and f.UPLOAD_FLAG = '0' order by f.SERIAL_NO", p[0], p[1]);
        }

        private static DataSet HIS_INSURANCE_NO_BY_VISIT_NO(string p1, string p2, DataSet data)
        {
            return Query("select INSURANCE_NO from PAT_VISIT where VISIT_NO = :p0", p1);
        }

        private static DataSet HIS_INSURANCE_UNIT_CODE_BY_VISIT_NO(string p1, string p2, DataSet data)
        {
            return Query("select u.INSURANCE_UNIT_CODE from PAT_VISIT v join INSURANCE_UNIT u on u.INSURANCE_UNIT_ID = v.INSURANCE_UNIT_ID where v.VISIT_NO = :p0", p1);
        }

        /// <summary>
        /// p1 为 "VISIT_ID;医保单位;;;医保号;登记标志"：记在该次住院上
        /// </summary>
        private static DataSet HIS_InsureAdmissionRegister(string p1, string p2, DataSet data)
        {
            // Only fields 0, 1, 4 and 5 are used. VISIT_ID and the unit id go through long.Parse,
            // so a blank or non-numeric field throws FormatException before any update runs.
            string[] p = p1.Split(';');
            Execute("update PAT_VISIT set INSURANCE_UNIT_ID = :p1, INSURANCE_NO = :p2, INSURE_REGISTER_FLAG = :p3 where VISIT_ID = :p0",
                long.Parse(p[0]), long.Parse(p[1]), p[4], p[5]);
            return null;
        }

        /// <summary>
        /// 给 data 中 SERIAL_NO 的费用（住院号 p1）打上已上传标志
        /// </summary>
        private static DataSet HIS_InsureUploadAllFeeEditUploadFlag(string p1, string p2, DataSet data)
        {
            // The serial numbers are collected as strings and the SQL casts the array to bigint[],
            // so each one must be numeric. An empty table still runs an update, which then matches
            // no row.
            string[] serials = new string[data.Tables[0].Rows.Count];
            for (int i = 0; i < serials.Length; i++) serials[i] = data.Tables[0].Rows[i]["SERIAL_NO"].ToString();
            Execute("update INP_FEE set UPLOAD_FLAG = '1' where SERIAL_NO = any(cast(:p0 as bigint[]))" +
                " and VISIT_ID in (select VISIT_ID from PAT_VISIT where VISIT_NO = :p1)", serials, p1);
            return null;
        }

        /// <summary>
        /// p1 为 "标志;住院号"：该次住院所有费用的上传标志设为该标志
        /// </summary>
        private static DataSet HIS_InsureDeleteAllFeeEditUploadFlag(string p1, string p2, DataSet data)
        {
            // Here the flag is field 0 and the visit number field 1, unlike
            // HIS_InsureDischargeRegister.
            string[] p = p1.Split(';');
            Execute("update INP_FEE set UPLOAD_FLAG = :p0 where VISIT_ID in (select VISIT_ID from PAT_VISIT where VISIT_NO = :p1)", p[0], p[1]);
            return null;
        }

        /// <summary>
        /// p1 为 "住院号;出院标志"
        /// </summary>
        private static DataSet HIS_InsureDischargeRegister(string p1, string p2, DataSet data)
        {
            string[] p = p1.Split(';');
            Execute("update PAT_VISIT set INSURE_DISCHARGE_FLAG = :p1 where VISIT_NO = :p0", p[0], p[1]);
            return null;
        }
    }
}
