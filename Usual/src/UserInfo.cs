/*
 * Looks up display values for patients and users: occupation, country and ethnicity names through
 * the DBEmr business objects, and a user's id, name, department and level through SQL run by
 * DbHelperOra. It also formats ages from birth date strings and measures text width, counting wide
 * characters twice. The user lookups all start from a login name and resolve it to an id with
 * GetUserID before querying by that id. Each of these lookups points the shared static
 * DbHelperOra.connectionString at the DBEMR setting before its query. Values inserted into SQL
 * text pass through EscapeSqlValue first.
 */
using System;
using System.Data;
using DBUtility;

namespace Usual
{
    /// <summary>
    /// Declared abstract and holding only static members, so callers use it without creating
    /// instances.
    /// </summary>
    public abstract class UserInfo
    {
        /// <summary>
        /// Returns the record's M_NAME, an empty string when GetModel finds nothing, and null when
        /// the lookup throws, so callers can tell "not found" apart from "failed".
        /// </summary>
        static public string GetOccName(string occupation) 
        {
            try
            {
                DBEmr.BLL.METIER bllMetier = new DBEmr.BLL.METIER();
                DBEmr.Model.METIER modMetier = bllMetier.GetModel(occupation);
                if (modMetier != null) return modMetier.M_NAME;
                else return string.Empty;
            }catch(Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// 根据国籍ID获取其名称
        /// </summary>
        /// <param name="nationID"></param>
        /// <returns></returns>
        static public string GetContryName(string nationID)
        {
            try
            {
                // Same three outcomes as GetOccName, reading N_NAME from the nationality record.
                DBEmr.BLL.NATIONALITY bllNationality = new DBEmr.BLL.NATIONALITY();
                DBEmr.Model.NATIONALITY modNationality = bllNationality.GetModel(nationID);
                if (modNationality != null) return modNationality.N_NAME;
                else return string.Empty;
            }catch(Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// 获取民族名称
        /// </summary>
        /// <param name="nationID"></param>
        /// <returns></returns>
        static public string GetNationName(string nationID)
        {
            try
            {
                // Same three outcomes again, reading the NAME column of the nation record.
                DBEmr.BLL.NATION bllNation = new DBEmr.BLL.NATION();
                DBEmr.Model.NATION modNation = bllNation.GetModel(nationID);
                if (modNation != null) return modNation.NAME;
                else return string.Empty;
            }catch(Exception ex)
            {
                
                return null;
            }
        }

        static public string GetAge(string paBirthday, string paRyTime)
        {
            // Both arguments must parse with DateTime.Parse, otherwise a FormatException escapes,
            // since this method has no catch.
            DateTime birthDay = DateTime.Parse(paBirthday);
            DateTime ryTime = DateTime.Parse(paRyTime);
            TimeSpan timeSpan = ryTime - birthDay;
            // Picks one unit, the largest that applies. Over 365 days gives whole 365-day years
            // (400 days → "1岁"), exactly 365 days down to 1 day gives days ("365天"), and then
            // hours, then minutes. A span with no positive part, including paRyTime earlier than
            // the birthday, falls through to the fixed "10分".
            return (timeSpan.Days > 365) ? string.Format("{0}岁", timeSpan.Days / 365) : (timeSpan.Days > 0) ? string.Format("{0}天", timeSpan.Days) : (timeSpan.Hours > 0) ? string.Format("{0}时", timeSpan.Hours) : (timeSpan.Minutes > 0) ? string.Format("{0}分", timeSpan.Minutes) : "10分";
        }

        static public string GetAge(string paBirthday)
        {
            DateTime birthDay = DateTime.Parse(paBirthday);
            // Measures against the database server's clock rather than the local machine's.
            DateTime serverTime = DateTime.Parse(DbHelperOra.GetServerTime());
            TimeSpan timeSpan = serverTime - birthDay;

            // Splits the total using 365-day years and 30-day months. For example, 800 days gives
            // 2 years, 70 days left gives 2 months, and 10 days remain, producing "2岁2月10天".
            int allDays = timeSpan.Days;
            int ageYear = allDays / 365;
            int ageLeftDay = allDays % 365;
            int ageMonth = ageLeftDay / 30;
            int ageDay = ageLeftDay % 30;

            // Zero parts are left out, so exactly 365 days yields "1岁", and a span under one day,
            // or a negative one, yields an empty string.
            string age = ageYear > 0 ? string.Format("{0}岁", ageYear) : string.Empty;
            age += ageMonth > 0 ? string.Format("{0}月", ageMonth) : string.Empty;
            age += ageDay > 0 ? string.Format("{0}天", ageDay) : string.Empty;
            return age;
        }

        /// <summary>
        /// 获取字符串的长度，1汉字长度为2，数字、字母、字符长度为1
        /// </summary>
        /// <param name="strValue"></param>
        /// <returns></returns>
        static public int GetStringLength(string strValue)
        {
            // A null strValue throws here.
            char[] chars = strValue.ToCharArray();
            int intLength = 0;
            for (int i = 0; i < chars.Length; i++)
            {
                // Code units up to 255 count as 1 and all others as 2, so "ab中" gives 4.
                intLength += (chars[i] <= 255) ? 1 : 2;
            }
            return intLength;
        }

        /// <summary>
        /// 根据用户登录名获取用户当前所在科室级别
        /// </summary>
        /// <param name="loginID">用户登录ID（非EMPLOYEE表ID，为名称）</param>
        /// <returns>如果返回空值或空字符串则为未匹配或错误的值</returns>
        static public string GetUserLevel(string loginID)
        {
            // Resolves the login name to the EMR_USERS id first. GetUserID also sets the
            // connection string.
            string asUserID = GetUserID(loginID);
            // connectionString is a static field shared by every DbHelperOra call, so each method
            // assigns it again before its own query.
            DBUtility.DbHelperOra.connectionString = DBUtility.PubConstant.GetConfig("DBEMR");

            string strSql = string.Format("SELECT * FROM DOCTOR_DIS_CONNECTION WHERE DO_EM_ID like '{0}'", EscapeSqlValue(asUserID));
            DataSet ds = DbHelperOra.Query(strSql);
            // Only exactly one matching row yields DO_DIS_ID. No rows, several rows or a null
            // DataSet all return "".
            if(ds != null && ds.Tables[0].Rows.Count == 1)
            {
                return ds.Tables[0].Rows[0]["DO_DIS_ID"].ToString();
            }

            return "";
        }

        /// <summary>
        /// 根据用户登录名获取用户ID
        /// </summary>
        /// <param name="loginID">用户登录ID</param>
        /// <returns></returns>
        static public string GetUserID(string loginID)
        {
            DbHelperOra.connectionString = PubConstant.GetConfig("DBEMR");
            string strSql = string.Format("SELECT * FROM EMR_USERS WHERE US_NAME like '{0}'", EscapeSqlValue(loginID));

            DataSet ds = DbHelperOra.Query(strSql);
            // Same single-row rule. PA_U_ID is the id the other user lookups query by.
            if(ds != null && ds.Tables[0].Rows.Count == 1)
            {
                return ds.Tables[0].Rows[0]["PA_U_ID"].ToString();
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// 根据用户ID获取用户名称
        /// </summary>
        /// <param name="loginID">用户登录ID（非EMPLOYEE表ID，为名称）</param>
        /// <returns></returns>
        static public string GetUserName(string loginID)
        {
            // GetUserID runs while this SQL text is built and already sets the connection string.
            // The next line assigns it again before the query.
            string strSql = string.Format("SELECT * FROM EMPLOYEE WHERE ID like '{0}'", EscapeSqlValue(GetUserID(loginID)));
            DbHelperOra.connectionString = PubConstant.GetConfig("DBEMR");

            DataSet ds = DbHelperOra.Query(strSql);
            if(ds != null && ds.Tables[0].Rows.Count == 1)
            {
                return ds.Tables[0].Rows[0]["EM_NAME"].ToString();
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// 根据用户ID获取科室ID
        /// </summary>
        /// <param name="loginID">用户登录ID（非EMPLOYEE表ID，为名称）</param>
        /// <returns></returns>
        static public string GetUserDeptID(string loginID)
        {
            string asUserID = GetUserID(loginID);
            DbHelperOra.connectionString = PubConstant.GetConfig("DBEMR");
            // Finds departments through emp_dep_connection. A user linked to more than one
            // department gets "", because the single-row check then fails.
            string strSql = "SELECT C.NAME, C.ID "
                +" FROM DEPARTMENT C WHERE C.ID IN (SELECT A.DEP_ID "
                +"                    FROM emp_dep_connection A WHERE A.emp_id "
                +"                    LIKE '" + EscapeSqlValue(asUserID) + "')";

            DataSet ds = DbHelperOra.Query(strSql);
            
            if(ds != null && ds.Tables[0].Rows.Count == 1)
            {
                return ds.Tables[0].Rows[0]["ID"].ToString();
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// 根据用户ID获取科室名称
        /// </summary>
        /// <param name="loginID">用户登录ID（非EMPLOYEE表ID，为名称）</param>
        /// <returns></returns>
        static public string GetUserDeptName(string loginID)
        {
            string asUserID = GetUserID(loginID);
            DbHelperOra.connectionString = PubConstant.GetConfig("DBEMR");
            // Same query as GetUserDeptID; only the returned column differs.
            string strSql = "SELECT C.NAME, C.ID "
                + " FROM DEPARTMENT C WHERE C.ID IN (SELECT A.DEP_ID "
                + "                    FROM emp_dep_connection A WHERE A.emp_id "
                + "                    LIKE '" + EscapeSqlValue(asUserID) + "')";

            DataSet ds = DbHelperOra.Query(strSql);

            if(ds != null && ds.Tables[0].Rows.Count == 1)
            {
                return ds.Tables[0].Rows[0]["NAME"].ToString();
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        static private string EscapeSqlValue(string value)
        {
            // Doubles each single quote so the value stays inside its quoted literal, e.g. a'b
            // becomes a''b. Null passes through, and string.Format or concatenation then renders
            // it as empty.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
