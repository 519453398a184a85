/*
 * Checks whether this machine and installation are registered. V_Legitimacy points DbHelperOra at
 * the DBEMR connection string, builds the machine code through EnrolCode.Get_Id, and succeeds when
 * SYSCODE has a row whose SYSDESC equals that code. V_HOPName compares the SYSDESC of the first
 * SYSTYPE '0090' row with the text of EmrHName.dll in the startup folder and returns a status
 * code. V_Time always returns true.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Collections;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;
using DBUtility;
using DBEmr.BLL;
using DBEmr.DAL;
using EmrEnrol;


namespace Usual
{
    public class SecurityValidate
    {
        EnrolCode co = new EnrolCode();
        public SecurityValidate()
        {
        }

        #region 客户端验证成功
        public bool V_Legitimacy()
        {

            bool r = false;
            try
            {
                //数据库连接
                DbHelperOra.connectionString = PubConstant.GetConfig("DBEMR");
                DataSet ds = new DataSet();
                string id = co.Get_Id();
                // Quotes in the machine code are doubled before it is embedded in the SQL text.
                ds = DbHelperOra.Query("select * from SYSCODE where SYSDESC='" + (id ?? "").Replace("'", "''") + "'");
                if (ds.Tables[0].Rows.Count > 0)
                {
                    r = true;
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return r;
        }
        public string V_HOPName()
        {
            // Status codes: "00" means a match, "01" a missing file, "02" no SYSTYPE '0090' row
            // and "03" different text. The database is checked before the file.
            string V_res = "00";
            try
            {
                DBEmr.BLL.SYSCODE code = new DBEmr.BLL.SYSCODE();
                DataSet r = new DataSet();
                r = code.GetList("SYSTYPE='0090'");
                if (r.Tables[0].Rows.Count <= 0) { V_res = "02"; return V_res; }
                if (!File.Exists(Application.StartupPath + "\\EmrHName.dll")) { V_res = "01"; return V_res; }
                string reader = r.Tables[0].Rows[0]["SYSDESC"].ToString();
                string writer = ReadFileInfo(Application.StartupPath + "\\EmrHName.dll");
                if (reader != writer) { V_res = "03"; return V_res; }

                return V_res;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #region 读文件
        /// <summary>
        /// Joins all lines with their line breaks removed, so a file split over several lines
        /// compares equal to the same text on one line.
        /// </summary>
        private string ReadFileInfo(string path)
        {
            string r = "";
            StreamReader sr = new StreamReader(path);
            string line = "";
            ArrayList array = new ArrayList();
            while ((line = sr.ReadLine()) != null)
            {
                array.Add(line);
            }
            sr.Close();
            foreach (string s in array)
            {
                r += s;
            }
            return r;
        }
        #endregion

        public bool V_Time()
        {
            bool r = true;
            return r;
        }
        #endregion
    }
}
