/*
 * Lookup helpers that turn a patient, employee, department or doctor key into a single value by
 * querying DBEmr data classes. Each method builds a filter string, escapes the key through
 * SqlValue, calls GetList, and reads a column from the first row of the first returned table. It
 * falls back to a default when no row comes back. Sickbed_cod chains into GetBeInHospital to build
 * its key, and getde_Name chains two lookups. Exceptions from the data layer are caught and
 * rethrown to the caller.
 */
using System;

namespace Usual
{
    public abstract class Public_BR
    {
        /// <summary>
        /// 转义查询条件中的单引号
        /// </summary>
        private static string SqlValue(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// 通过职工ID获取相应的科室
        /// </summary>
        /// <param name="em_id"></param>
        /// <returns></returns>
        public static string getde_Name(string em_id)
        {
            string de_name = "";
           
            try
            {
                // An empty ID skips both queries and returns an empty name. A null ID is not equal
                // to "", so it still queries, with EMP_ID=''.
                if (em_id !="")
                { 
                DBEmr.DAL.EMP_DEP_CONNECTION pr_em_de_con = new DBEmr.DAL.EMP_DEP_CONNECTION();
                System.Data.DataSet ds_emp_de_con = new System.Data.DataSet();
                ds_emp_de_con = pr_em_de_con.GetList("EMP_ID='" + SqlValue(em_id) + "'");
                // Only the first link row is used, so an employee linked to several departments
                // gets whichever row GetList returns first.
                if (ds_emp_de_con.Tables[0].Rows.Count > 0)
                {
                    string de_id = ds_emp_de_con.Tables[0].Rows[0]["DEP_ID"].ToString();
                    // A link row with a blank DEP_ID ends the lookup with an empty name instead of
                    // querying DEPARTMENT with ID=''.
                    if (de_id != "")
                    {
                        // The second step resolves the department ID through the DAL DEPARTMENT
                        // class; GetDeName does the same ID-to-name lookup through the BLL class.
                        DBEmr.DAL.DEPARTMENT pr_de = new DBEmr.DAL.DEPARTMENT();
                        System.Data.DataSet ds_de = new System.Data.DataSet();
                        ds_de = pr_de.GetList("ID='" + SqlValue(de_id) + "'");
                        if (ds_de.Tables[0].Rows.Count > 0)
                        {
                            de_name = ds_de.Tables[0].Rows[0]["NAME"].ToString();
                        }

                    }

                }
                }
             
                   
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return de_name;
        }

        /// <summary>
        /// 通过科室id获取科室名称
        /// </summary>
        /// <param name="id"></param>
        public static string GetDeName(string id)
        {
            String DeName = "";
            try
            {
                DBEmr.BLL.DEPARTMENT MyDep = new DBEmr.BLL.DEPARTMENT();
                System.Data.DataSet MyDs = new System.Data.DataSet();
                MyDs = MyDep.GetList("ID='" + SqlValue(id) + "'");
                if (MyDs.Tables[0].Rows.Count > 0)
                {
                    DeName = MyDs.Tables[0].Rows[0]["NAME"].ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return DeName;
        }

        /// <summary>
        /// 通过基本信息表ID获取对应的病床号
        /// </summary>
        /// <param name="ba_id"></param>
        public static string Sickbed_cod(string ba_id)
        {
            // This initial text is returned as-is when no bed link row matches.
            String cod = "未分配";
            try
            {
                DBEmr.BLL.PATIENT_SICKBED_CONNECTION pr = new DBEmr.BLL.PATIENT_SICKBED_CONNECTION();
                System.Data.DataSet ds = new System.Data.DataSet();
                // The bed link key is the given code, an underscore, and the admission key found
                // for that same code. For example, code 1001 with admission key 3 gives
                // SIC_PA_ID='1001_3'. If no patient matches, the key ends in a bare underscore and
                // is still queried.
                ds = pr.GetList("SIC_PA_ID='" + SqlValue(ba_id) + "_" + SqlValue(Public_BR.GetBeInHospital(ba_id)) + "'");
                if (ds.Tables[0].Rows.Count > 0)
                {
                    cod =ds.Tables[0].Rows[0]["SIC_SIC_COD"].ToString();
                   
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return cod;
        }


        /// <summary>
        /// 通过病人的住院号返回病人的姓名
        /// </summary>
        /// <param name="s_ba_cod"></param>
        public static string GetPatientName(string s_ba_cod)
        {
            String name = "";
            try
            {
                DBEmr.BLL.PATIENTS pr = new DBEmr.BLL.PATIENTS();
                System.Data.DataSet ds = new System.Data.DataSet();
                // GetPatientName, GetBeInHospital, GetBeInHospitalForHis and GetDe_Id run this
                // same PA_BINGAN_CODE query and differ only in the column read from the first row.
                ds = pr.GetList("PA_BINGAN_CODE='" + SqlValue(s_ba_cod) + "'");
                if (ds.Tables[0].Rows.Count > 0)
                {
                    name = ds.Tables[0].Rows[0]["PA_NAME"].ToString();

                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return name;
        }

        /// <summary>
        /// 根据住院号获取入院主键
        /// </summary>
        /// <param name="ba_cod"></param>
        /// <returns></returns>
        public static string GetBeInHospital(string ba_cod)
        {
            string id = "";
            try
            {
                DBEmr.BLL.PATIENTS pr = new DBEmr.BLL.PATIENTS();
                System.Data.DataSet ds = new System.Data.DataSet();
                ds = pr.GetList("PA_BINGAN_CODE='" + SqlValue(ba_cod) + "'");
                if (ds.Tables[0].Rows.Count > 0)
                {
                    id = ds.Tables[0].Rows[0]["PA_BEINHOSPITAL_CODE"].ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return id;
        }

        /// <summary>
        /// 根据住院号获取his入院主键
        /// </summary>
        /// <param name="ba_cod"></param>
        /// <returns></returns>
        public static string GetBeInHospitalForHis(string ba_cod)
        {
            string id = "";
            try
            {
                DBEmr.BLL.PATIENTS pr = new DBEmr.BLL.PATIENTS();
                System.Data.DataSet ds = new System.Data.DataSet();
                ds = pr.GetList("PA_BINGAN_CODE='" + SqlValue(ba_cod) + "'");
                if (ds.Tables[0].Rows.Count > 0)
                {
                    id = ds.Tables[0].Rows[0]["PA_HIS_BEINHOSPITAL_CODE"].ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return id;
        }

        /// <summary>
        /// 根据病历号获取状态为4的病案记录数
        /// </summary>
        /// <returns></returns>
        public static string getZYCS(string ba_cod)
        {
            string Ts = ""; //获取次数
            try
            {
                DBEmr.BLL.ARCHIVES pr = new DBEmr.BLL.ARCHIVES();
                System.Data.DataSet ds = new System.Data.DataSet();
                ds = pr.GetList("AR_COD='" + SqlValue(ba_cod) + "' and AR_STATE='4'");
                // This method returns the number of matching rows as text instead of reading a
                // column, giving "0" when none match.
                Ts = ds.Tables[0].Rows.Count.ToString();

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return Ts;
        }

        /// <summary>
        /// 通过病历号获取当前病人的科室ID
        /// </summary>
        /// <returns></returns>
        public static string GetDe_Id(string Pa_BA_Cod)
        {
            string de_id = "";
            try
            {
                DBEmr.BLL.PATIENTS pr = new DBEmr.BLL.PATIENTS();
                System.Data.DataSet ds = new System.Data.DataSet();
                ds = pr.GetList("PA_BINGAN_CODE='" + SqlValue(Pa_BA_Cod) + "'");
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // The department ID comes from the PA_RYKB column of the patient row. A DBNull
                    // value there gives an empty string through ToString.
                    de_id = ds.Tables[0].Rows[0]["PA_RYKB"].ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return de_id;
        }



        /// <summary>
        /// 通过医师ID获取专业组
        /// </summary>
        /// <returns></returns>
        public static string GetDis_Id(string doc_id)
        {
            string dis_id = "";
            try
            {
                DBEmr.BLL.DOCTOR_DIS_CONNECTION pr = new DBEmr.BLL.DOCTOR_DIS_CONNECTION();
                System.Data.DataSet ds = new System.Data.DataSet();
                ds = pr.GetList("DO_EM_ID='" + SqlValue(doc_id) + "'");
                // Without braces, only this assignment depends on the row check. When there is no
                // link row, the group ID stays empty.
                if (ds.Tables[0].Rows.Count>0)
                    dis_id = ds.Tables[0].Rows[0]["DO_DIS_ID"].ToString();

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dis_id;
        }
    }
}
