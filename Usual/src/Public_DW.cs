/*
 * Reads and writes records for an Oracle-backed medical-record database and shapes them into
 * display tables for a Windows Forms client. Most queries identify one hospital stay by joining a
 * patient's case number and current stay code as "caseNumber_stayCode"; GetBeInHospital supplies
 * the stay code and is called inside most other lookups. Patient list builders pick a set of
 * doctor IDs (the doctor, their team or their department), turn them into a PATIENTS filter, then
 * enrich each row with state, bed, doctor and age lookups. Every method rethrows any exception to
 * its caller, so a failed lookup aborts the whole result.
 */
using System;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using DBUtility;
using DBEmr.BLL;
using DBEmr.Model;

namespace Usual
{
    /// <summary>
    /// Stateless helper: it keeps no fields, and each call opens its own data-access objects. The
    /// only shared state it touches is the static DbHelperOra.connectionString, which direct-SQL
    /// methods reassign from the DBEMR setting before querying.
    /// </summary>
    public class Public_DW
    {
        /// <summary>
        /// Holds no state, so construction needs no setup.
        /// </summary>
        public Public_DW()
        {
        }
        #region 转义SQL字符串中的单引号
        /// <summary>
        /// Doubles each single quote so a value stays inside the quoted SQL literal it is pasted
        /// into; "it's" becomes "it''s". A null stays null, and concatenating null into the SQL
        /// text yields an empty literal ''. LIKE wildcards such as % and _ are left unchanged.
        /// </summary>
        private static string SqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        #endregion
        #region 根据病案号和住院次查询该病人已经创建的文件名
        /// <summary>
        /// Returns the FILE_NAME of the first document already created for the patient's current
        /// stay whose topic starts with _fi_name, or "" when none exists.
        /// </summary>
        public string GetFileName(string pa_id, string _fi_name)
        {
            string str_num = "";

            try
            {
                // connectionString is a static member of DbHelperOra, so it is set from the DBEMR
                // setting immediately before the direct query that depends on it.
                DbHelperOra.connectionString = PubConstant.GetConfig("DBEMR");
                DataSet ds = new DataSet();

                // PATIENT_ID holds "caseNumber_stayCode". If the case number is unknown,
                // GetBeInHospital returns "" and the key becomes "caseNumber_", which matches no
                // stay. TOPIC is a prefix match, so "Admission" also finds "Admission Record".
                ds = DbHelperOra.Query("select FILE_NAME from MR_FILE_INDEX where PATIENT_ID='" + SqlValue(pa_id) + "_" + SqlValue(GetBeInHospital(pa_id)) + "' and TOPIC like '" + SqlValue(_fi_name) + "%'");

                // Only the first row is read; when several files share the topic prefix, which one
                // is returned depends on the database's row order.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    str_num = ds.Tables[0].Rows[0][0].ToString();
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }

            return str_num;
        }
        #endregion
        #region 根据名称查询模板文件名


        /// <summary>
        /// 根据名称查询模板文件名
        /// </summary>
        /// <param name="_fi_name"></param>
        /// <returns></returns>
        public string M_GetFileName( string _fi_name)
        {
            string str_num = "";
            try
            {
                DbHelperOra.connectionString = PubConstant.GetConfig("DBEMR");
                DataSet ds = new DataSet();
                // Both TOPIC and MR_NAME must begin with the same text, so a template whose topic
                // matches but whose MR name does not is skipped; no match returns "".
                ds = DbHelperOra.Query("select TEMPLET_FILE_NAME from MR_TEMPLET_INDEX where TOPIC like '" + SqlValue(_fi_name) + "%' and MR_NAME like '" + SqlValue(_fi_name) + "%'");

                if (ds.Tables[0].Rows.Count > 0)
                {
                    str_num = ds.Tables[0].Rows[0][0].ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return str_num;
        }
        #endregion
        #region 验证是否可以创建文件(如果已经存在该文件将不允许重复创建)
        /// <summary>
        /// Returns false when the current stay already has a file whose topic starts with filename
        /// and whose FILE_NAME is non-empty; otherwise true, which permits creating it.
        /// </summary>
        public bool V_AppointFile(string pa_id, string filename)
        {
            bool b = true;

            try
            {
                DbHelperOra.connectionString = PubConstant.GetConfig("DBEMR");
                DataSet ds = new DataSet();
                // This is the same query as GetFileName; the two differ only in how the first row
                // is interpreted.
                ds = DbHelperOra.Query("select FILE_NAME from MR_FILE_INDEX where PATIENT_ID='" + SqlValue(pa_id) + "_" + SqlValue(GetBeInHospital(pa_id)) + "' and TOPIC like '" + SqlValue(filename) + "%'");


                if (ds.Tables[0].Rows.Count > 0)
                {
                    // A matching row with an empty FILE_NAME still counts as no file, so creation
                    // stays allowed.
                    if (ds.Tables[0].Rows[0][0].ToString() != "")
                        b = false;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return b;
        }
        #endregion
        #region 判断模板路径是否为空
        /// <summary>
        /// 判断模板路径是否为空
        /// </summary>
        /// <param name="tm_id"></param>
        /// <returns></returns>
        public bool v_filePathNull(string tm_id)
        {
            bool b = true;

            try
            {
                DbHelperOra.connectionString = PubConstant.GetConfig("DBEMR");
                DataSet ds = new DataSet();
                ds = DbHelperOra.Query("select ACCESS_PATH from MR_TEMPLET_INDEX where TEMPLET_ID='" + SqlValue(tm_id) + "'");

                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0][0].ToString() != "")
                        b = false;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return b;
        }
        #endregion
        #region 判断模板路径是否为空
        /// <summary>
        /// 判断模板路径是否为空
        /// </summary>
        /// <param name="tm_name"></param>
        /// <returns></returns>
        public bool _v_filePathNull(string tm_name)
        {
            bool b = false;

            try
            {
                DbHelperOra.connectionString = PubConstant.GetConfig("DBEMR");
                DataSet ds = new DataSet();
                ds = DbHelperOra.Query("select ACCESS_PATH from MR_TEMPLET_INDEX where MR_CODE='" + SqlValue(tm_name) + "'");

                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0][0].ToString() == "")
                        b = true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return b;
        }
        #endregion
        #region 查找科室
        /// <summary>
        /// 查找科室
        /// </summary>
        /// <param name="doctor_id"></param>
        /// <returns></returns>
        public string getDeId(string doctor_id)
        {
            string de_id = "";

            try
            {
                string de_name = getde_Name(doctor_id);
                if (de_name != "")
                {
                    DBEmr.DAL.DEPARTMENT de = new DBEmr.DAL.DEPARTMENT();
                    DataSet _ds = new DataSet();
                    _ds = de.GetList("NAME='" + SqlValue(de_name) + "'");
                    if (_ds.Tables[0].Rows.Count > 0)
                    {
                        de_id = _ds.Tables[0].Rows[0]["ID"].ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return de_id;
        }
        #endregion
        #region 查询所有科室信息
        /// <summary>
        /// 查询所有科室信息
        /// </summary>
        /// <returns></returns>
        public DataSet getAllDeInfo(string state)
        {
            DataSet ds = new DataSet();
            try
            {
                DBEmr.DAL.DEPARTMENT de = new DBEmr.DAL.DEPARTMENT();
                DbHelperOra.connectionString = PubConstant.GetConfig("DBEMR");

                if (state == "2")
                    ds = DbHelperOra.Query("SELECT * FROM DEPARTMENT C WHERE  id not in(select distinct(substr(id,0,2)) from department WHERE grade like '1') AND ID NOT LIKE '00'");// else为什么加ID NOT LIKE '00' 因为为了让医生能够发出病情回顾。医生不属于任何科室。所以用00 表述
                else
                    ds = DbHelperOra.Query("SELECT * FROM DEPARTMENT C WHERE  id not in(select distinct(substr(id,0,2)) from department WHERE grade like '1')");
            }
            catch (Exception ex)
            {

                throw ex;
            }
            return ds;
        }
        #endregion
        #region 查询科室单份下需要申请的病人信息
        /// <summary>
        /// 查询科室单份下需要申请的病人信息
        /// </summary>
        /// <param name="de_name">科室名称</param>
        /// <param name="doc_id">医生ID</param>
        /// <returns></returns>
        public DataSet GetDemand_PaInfo(string de_name, string doc_id)
        {
            DataSet ds = new DataSet();
            try
            {
                // The join compares PA_BINGAN_CODE with the first eight characters of
                // S_PATIENT_ID, so it assumes case numbers are eight characters long before the
                // "_stayCode" suffix. An unknown department name becomes PA_RYKB='' and matches
                // nothing.
                if (de_name != "")
                    ds = DbHelperOra.Query("select mr.S_PATIENT_ID,pa.PA_NAME,pa.PA_SEX,pa.PA_PRITHTIME,pa.PA_DIAGNOSE_DR,pa.PA_RY_TIME from mr_file_state mr,PATIENTS pa where (mr.S_STATE='0' or mr.S_STATE='1'or mr.S_STATE='5'or mr.S_STATE='6')and pa.PA_BINGAN_CODE=substr(mr.S_PATIENT_ID,0,8) and pa.PA_RYKB='" + SqlValue(getDe_Id(de_name)) + "' and PA_DIAGNOSE_DR='" + SqlValue(doc_id) + "'");
                else
                    ds = DbHelperOra.Query("select mr.S_PATIENT_ID,pa.PA_NAME,pa.PA_SEX,pa.PA_PRITHTIME,pa.PA_DIAGNOSE_DR,pa.PA_RY_TIME from mr_file_state mr,PATIENTS pa where (mr.S_STATE='0' or mr.S_STATE='1'or mr.S_STATE='5'or mr.S_STATE='6' )and pa.PA_BINGAN_CODE=substr(mr.S_PATIENT_ID,0,8) and PA_DIAGNOSE_DR='" + SqlValue(doc_id) + "'");
            }
            catch (Exception ex)
            {

                throw ex;
            }

            return ds;
        }

        #endregion
        #region 将数据集信息转到显示表格里
        /// <summary>
        /// 将数据集信息转到显示表格里
        /// </summary>
        /// <param name="ds">数据集</param>
        /// <returns>返回table表</returns>
        public DataTable GetTableInfo(DataSet ds)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("病案号", typeof(string));
            dt.Columns.Add("姓名", typeof(string));
            dt.Columns.Add("性别", typeof(string));
            dt.Columns.Add("年龄", typeof(string));
            dt.Columns.Add("住院医生", typeof(string));
            dt.Columns.Add("入院日期", typeof(string));
            try
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        // The case number is cut back from "caseNumber_stayCode" to its first
                        // eight characters; a shorter ID makes Substring throw, which aborts the
                        // whole table. An empty birth time shows 未登记 instead of an age, and the
                        // doctor ID is turned into a name.
                        dt.Rows.Add(ds.Tables[0].Rows[i]["S_PATIENT_ID"].ToString().Substring(0, 8), ds.Tables[0].Rows[i]["PA_NAME"].ToString(),
                            ds.Tables[0].Rows[i]["PA_SEX"].ToString(), ds.Tables[0].Rows[i]["PA_PRITHTIME"].ToString() == "" ? "未登记" : GetaAge(ds.Tables[0].Rows[i]["PA_PRITHTIME"].ToString()), getDoctorName(ds.Tables[0].Rows[i]["PA_DIAGNOSE_DR"].ToString())
                            ,ds.Tables[0].Rows[i]["PA_RY_TIME"].ToString());
                    }
                }
            }
            catch (Exception ex)
            {

                throw ex;
            }

            return dt;
        }
        #endregion
        #region 查询医生信息
        #region 获得医生所在科室名称
        /// <summary>
        /// 获得医生所在科室名称
        /// </summary>
        /// <param name="em_id"></param>
        /// <returns></returns>
        public string getde_Name(string em_id)
        {
            string de_name = "";
            try
            {
                if (em_id != "")
                {
                    DBEmr.DAL.EMP_DEP_CONNECTION emde = new DBEmr.DAL.EMP_DEP_CONNECTION();
                    DataSet _ds = new DataSet();
                    _ds = emde.GetList("EMP_ID='" + SqlValue(em_id) + "'");//查询具体医生的详细信息。

                    if (_ds.Tables[0].Rows.Count > 0)
                    {
                        string de_id = _ds.Tables[0].Rows[0]["DEP_ID"].ToString();
                        if (de_id != "")
                        {
                            DBEmr.DAL.DEPARTMENT de = new DBEmr.DAL.DEPARTMENT();
                            DataSet ds = new DataSet();
                            ds = de.GetList("ID='" + SqlValue(de_id) + "'");//根据科室ID 查询科室名称
                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                de_name = ds.Tables[0].Rows[0]["NAME"].ToString();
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
        #endregion
        #endregion
        #region 获得病人的详细信息
        /// <summary>
        /// 获得病人的详细信息
        /// </summary>
        /// <returns></returns>
        public DataTable GetPatientInfo(string doc_info, string l_Hos, string t_hos, string logDoc_Id, string de_Id)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("文书状态", typeof(string));
            dt.Columns.Add("所在科室", typeof(string));
            dt.Columns.Add("病案号", typeof(string));
            dt.Columns.Add("住院号", typeof(string));
            dt.Columns.Add("姓名", typeof(string));
            dt.Columns.Add("性别", typeof(string));
            dt.Columns.Add("住院次数", typeof(string));
            dt.Columns.Add("入院日期", typeof(string));
            dt.Columns.Add("年龄", typeof(string));
            dt.Columns.Add("出院日期", typeof(string));
            dt.Columns.Add("床位号", typeof(string));
            dt.Columns.Add("经治医师", typeof(string));
            dt.Columns.Add("上级医师", typeof(string));
            dt.Columns.Add("住院天数", typeof(string));
            dt.Columns.Add("确诊日期", typeof(string));
            dt.Columns.Add("诊断结果", typeof(string));

            try
            {
                DataSet ds = new DataSet();
                // getdatasInfo returns an empty DataSet with no tables when doc_info is none of
                // its three values, and the Tables[0] access below then throws.
                ds = getdatasInfo(doc_info, l_Hos, t_hos, logDoc_Id, de_Id);//查询数据出来

                if (ds.Tables[0].Rows.Count > 0)
                {
                    string s_ba_cod = "";
                    string s_age = "未登记";
                    string day = "0";



                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        s_ba_cod = ds.Tables[0].Rows[i]["PA_BINGAN_CODE"].ToString();
                        s_age = "未登记";
                        if (ds.Tables[0].Rows[i]["PA_PRITHTIME"].ToString() != "")
                        {
                            s_age = GetaAge(ds.Tables[0].Rows[i]["PA_PRITHTIME"].ToString());
                        }
                        day = "0";
                        if (ds.Tables[0].Rows[i]["PA_RY_TIME"].ToString() != "")
                        {
                            day = GetBeInHospitalDay(ds.Tables[0].Rows[i]["PA_RY_TIME"].ToString());
                        }

                        // GetCaseHistoryState runs two queries each time it is called, and it is
                        // called separately for each test and again for the first cell. A stay
                        // with no MR_FILE_STATE row yields "" and is therefore included.
                        if (GetCaseHistoryState(s_ba_cod) != "归档" && GetCaseHistoryState(s_ba_cod) != "提交" && GetCaseHistoryState(s_ba_cod) != "正在审阅" && GetCaseHistoryState(s_ba_cod) != "通过审核")//显示的病人类型无非是归档的病案，或现在正在书写的病案。
                        {

                            // The 住院号 column keeps the first eight characters of
                            // PA_BEINHOSPITAL_CODE and throws if that code is shorter; the
                            // case-number overload of GetPatientInfo shows the full code. 经治医师 is
                            // the attending doctor's name looked up again by case number, and 上级医师
                            // is the third-line doctor of that doctor's team.
                            dt.Rows.Add(GetCaseHistoryState(s_ba_cod), GetDeName(ds.Tables[0].Rows[i]["PA_RYKB"].ToString())
                                , s_ba_cod, ds.Tables[0].Rows[i]["PA_BEINHOSPITAL_CODE"].ToString().Substring(0, 8)
                                , ds.Tables[0].Rows[i]["PA_NAME"].ToString()
                                , ds.Tables[0].Rows[i]["PA_SEX"].ToString(), ds.Tables[0].Rows[i]["PA_BEINHOSPITAL_GREE"].ToString()
                                , ds.Tables[0].Rows[i]["PA_RY_TIME"].ToString(), s_age
                                , ds.Tables[0].Rows[i]["PA_LEAVEHOSPITAL_BOOKINTIME"].ToString()
                                , Sickbed_cod(s_ba_cod)
                                , MZ_DoctorInfo(s_ba_cod)
                                , GetHigher_UpDoctor(ds.Tables[0].Rows[i]["PA_DIAGNOSE_DR"].ToString())
                                , day
                                , ds.Tables[0].Rows[i]["PA_DIAGNOSE_DATE"].ToString()
                                , ds.Tables[0].Rows[i]["PA_DIAGNOSE"].ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        #endregion
        #region 获得本组医生
        /// <summary>
        /// 获得本组医生
        /// </summary>
        /// <param name="doc_id"></param>
        /// <returns></returns>
        private System.Collections.ArrayList getTeamDocInfo(string doc_id)
        {
            System.Collections.ArrayList al = new System.Collections.ArrayList();
            try
            {
                if (doc_id != "")
                {
                    string do_team_id = GetDoctorGroupId(doc_id);//查询当前医生组ID

                    if (do_team_id != "")
                    {
                        DBEmr.BLL.DOCTOR_DIS_CONNECTION dd = new DBEmr.BLL.DOCTOR_DIS_CONNECTION();
                        DataSet ds = new DataSet();

                        ds = dd.GetList("DO_TEAM_ID='" + SqlValue(do_team_id) + "'");
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                            {
                                al.Add(ds.Tables[0].Rows[i]["DO_EM_ID"].ToString());
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return al;
        }
        #endregion
        #region 获得所有科室医生
        /// <summary>
        /// 获得本科室所有医生
        /// </summary>
        /// <param name="doc_id"></param>
        /// <returns></returns>
        private System.Collections.ArrayList getDe_DoctorInfo(string doc_id)
        {
            System.Collections.ArrayList al = new System.Collections.ArrayList();
            try
            {
                if (doc_id != "")
                {
                    DBEmr.BLL.DOCTOR_DIS_CONNECTION doec = new DBEmr.BLL.DOCTOR_DIS_CONNECTION();
                    DataSet doec_ds = new DataSet();

                    doec_ds = doec.GetList("DO_EM_ID='" + SqlValue(doc_id) + "'");//当前医生的信息

                    if (doec_ds.Tables[0].Rows.Count > 0)
                    {
                        DataSet ds = new DataSet();

                        ds = doec.GetList("DO_DE_ID='" + SqlValue(doec_ds.Tables[0].Rows[0]["DO_DE_ID"].ToString()) + "'");//根据科室查找这个科室下所有的医生信息。
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)//将这些医生ID放到数据集中
                            {
                                al.Add(ds.Tables[0].Rows[i]["DO_EM_ID"].ToString());
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return al;
        }
        /// <summary>
        /// 获得本科室所有医生
        /// </summary>
        /// <param name="doc_id"></param>
        /// <returns></returns>
        private System.Collections.ArrayList getDe_DoctorInfo_de(string doc_id)
        {
            System.Collections.ArrayList al = new System.Collections.ArrayList();
            try
            {
                if (doc_id != "")
                {
                    string did = getDeId(doc_id);

                    DBEmr.BLL.EMP_DEP_CONNECTION doec = new DBEmr.BLL.EMP_DEP_CONNECTION();
                    DataSet doec_ds = new DataSet();

                    doec_ds = doec.GetList("DEP_ID='" + SqlValue(did) + "'");//当前科室所有的医生信息

                    if (doec_ds.Tables[0].Rows.Count > 0)
                    {

                        for (int i = 0; i < doec_ds.Tables[0].Rows.Count; i++)//将这些医生ID放到数据集中
                        {
                            al.Add(doec_ds.Tables[0].Rows[i]["EMP_ID"].ToString());
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return al;
        }
        #endregion
        #region
        /// <summary>
        /// 获得具体的病人数据信息
        /// </summary>
        /// <param name="doc_info">类型值</param>
        /// <param name="l_Hos">确定检索出院的病人还是检索没有出院的病人，出院病人为空。没出院为X</param>
        /// <param name="t_hos">确定检索出院的病人还是检索没有出院的病人，出院病人为X。没出院为空。</param>
        /// <param name="logDoc_Id">查询条件，获得当前医生ID</param>
        /// <param name="de_Id">查询条件，获得当前科室ID</param>
        /// <returns></returns>
        private DataSet getdatasInfo(string doc_info, string l_Hos, string t_hos, string logDoc_Id, string de_Id)
        {
            DBEmr.BLL.PATIENTS pa = new DBEmr.BLL.PATIENTS();
            DataSet ds = new DataSet();

            if (doc_info == "本人")//根据当前医生，查询此医生范围内的所有出院或未出院病人。
            {
                // Only the combination l_Hos "" with t_hos set adds the "no discharge time"
                // condition; for every other combination the final query lists all of this
                // doctor's patients.
                if (l_Hos != "" && t_hos != "")
                    ds = pa.GetList("PA_DIAGNOSE_DR='" + SqlValue(logDoc_Id) + "'");
                if (l_Hos == "" && t_hos != "")
                    ds = pa.GetList("PA_DIAGNOSE_DR='" + SqlValue(logDoc_Id) + "' and PA_LEAVEHOSPITAL_BOOKINTIME is null");
                else
                    ds = pa.GetList("PA_DIAGNOSE_DR='" + SqlValue(logDoc_Id) + "'");
            }

            if (doc_info == "本组")
            {
                System.Collections.ArrayList al = new System.Collections.ArrayList();
                string doctor_name = "";
                // The list holds employee IDs. If the doctor has no team, or the team has no
                // members, the list is empty and the filter becomes "1=0", which matches no patient.
                al = getTeamDocInfo(logDoc_Id);//此处返回的是医生ID，而非医生姓名
                // In this branch and the final else, the filter is "1=1" followed by one equality
                // per doctor joined by or. For IDs A and B this gives "1=1 and PA_DIAGNOSE_DR='A'
                // or PA_DIAGNOSE_DR='B'". Both branches build identical text.
                if (l_Hos != "" && t_hos == "")
                {
                    doctor_name = "1=1";
                    if (al.Count > 0)
                    {
                        doctor_name = doctor_name + " and PA_DIAGNOSE_DR='" + SqlValue(al[0].ToString()) + "'";
                        for (int i = 1; i < al.Count; i++)
                        {
                            doctor_name = doctor_name + " or PA_DIAGNOSE_DR='" + SqlValue(al[i].ToString()) + "'";
                        }

                    }
                    else doctor_name = "1=0";
                    ds = pa.GetList(doctor_name);
                }
                // For patients still in hospital, the doctor conditions are wrapped in parentheses
                // so the null discharge test applies to all of them. For IDs A and B:
                // "PA_LEAVEHOSPITAL_BOOKINTIME is null and (PA_DIAGNOSE_DR='A' or
                // PA_DIAGNOSE_DR='B')".
                if (l_Hos == "" && t_hos != "")//未出院病人
                {
                    doctor_name = "PA_LEAVEHOSPITAL_BOOKINTIME is null";
                    if (al.Count > 0)
                    {
                        doctor_name = doctor_name + " and (PA_DIAGNOSE_DR='" + SqlValue(al[0].ToString()) + "'";
                        for (int i = 1; i < al.Count; i++)
                        {
                            doctor_name = doctor_name + " or PA_DIAGNOSE_DR='" + SqlValue(al[i].ToString()) + "'";
                        }
                        doctor_name = doctor_name + ")";
                    }
                    else doctor_name = "1=0";
                    ds = pa.GetList(doctor_name);
                }
                else //没有考虑出院与否
                {
                    // This else pairs with the non-discharged test just above, so it also runs
                    // after the first block in this scope; the query it issues decides ds.
                    doctor_name = "1=1";
                    if (al.Count > 0)
                    {
                        doctor_name = doctor_name + " and PA_DIAGNOSE_DR='" + SqlValue(al[0].ToString()) + "'";
                        for (int i = 1; i < al.Count; i++)
                        {
                            doctor_name = doctor_name + " or PA_DIAGNOSE_DR='" + SqlValue(al[i].ToString()) + "'";
                        }
                    }
                    else doctor_name = "1=0";

                    ds = pa.GetList(doctor_name);
                }
            }
            if (doc_info == "本科")//本科室下所有的病人
            {
                System.Collections.ArrayList al = new System.Collections.ArrayList();
                string doctor_name = "";
                // The department scope gets its doctor IDs from EMP_DEP_CONNECTION via
                // getDe_DoctorInfo_de. An empty list falls to "1=0", as in the team scope.
                al = getDe_DoctorInfo_de(logDoc_Id);//返回医生ID，而非名称
                if (l_Hos != "" && t_hos == "")
                {
                    doctor_name = "1=1";
                    if (al.Count > 0)
                    {
                        doctor_name = doctor_name + " and PA_DIAGNOSE_DR='" + SqlValue(al[0].ToString()) + "'";
                        for (int i = 1; i < al.Count; i++)
                        {
                            doctor_name = doctor_name + " or PA_DIAGNOSE_DR='" + SqlValue(al[i].ToString()) + "'";
                        }
                    }
                    else doctor_name = "1=0";
                    ds = pa.GetList(doctor_name);

                }
                if (l_Hos == "" && t_hos != "")//为未出院
                {
                    // The same parenthesised form as the team scope, so the null discharge-time
                    // test covers every listed doctor.
                    doctor_name = "PA_LEAVEHOSPITAL_BOOKINTIME is null";
                    if (al.Count > 0)
                    {
                        doctor_name = doctor_name + " and (PA_DIAGNOSE_DR='" + SqlValue(al[0].ToString()) + "'";
                        for (int i = 1; i < al.Count; i++)
                        {
                            doctor_name = doctor_name + " or PA_DIAGNOSE_DR='" + SqlValue(al[i].ToString()) + "'";
                        }
                        doctor_name = doctor_name + ")";
                    }
                    else doctor_name = "1=0";
                    ds = pa.GetList(doctor_name);

                }
                else //没有考虑出院与否
                {
                    doctor_name = "1=1";
                    if (al.Count > 0)
                    {
                        doctor_name = doctor_name + " and PA_DIAGNOSE_DR='" + SqlValue(al[0].ToString()) + "'";
                        for (int i = 1; i < al.Count; i++)
                        {
                            doctor_name = doctor_name + " or PA_DIAGNOSE_DR='" + SqlValue(al[i].ToString()) + "'";
                        }
                    }
                    else doctor_name = "1=0";

                    ds = pa.GetList(doctor_name);

                }
            }



            return ds;
        }
        #endregion
        #region 获得新病人的详细信息
        /// <summary>
        /// 获得新病人的详细信息
        /// </summary>
        /// <returns></returns>
        public DataTable GetNewPatientInfo(string de_id, string showinfo)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("床位号", typeof(string));
            dt.Columns.Add("病案号", typeof(string));
            dt.Columns.Add("住院号", typeof(string));
            dt.Columns.Add("住院次数", typeof(string));
            dt.Columns.Add("姓名", typeof(string));
            dt.Columns.Add("性别", typeof(string));
            dt.Columns.Add("入院日期", typeof(string));
            dt.Columns.Add("诊断结果", typeof(string));
            dt.Columns.Add("门诊医生", typeof(string));

            try
            {
                DataSet ds = new DataSet();
                ds = getPaInfo(de_id, showinfo);//查询数据出来

                if (ds.Tables[0].Rows.Count > 0)
                {
                    string s_ba_cod = "";

                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        s_ba_cod = ds.Tables[0].Rows[i]["PA_BINGAN_CODE"].ToString();

                        // Sickbed_cod shows 未分配 when no bed link exists for the patient's current
                        // stay.
                        dt.Rows.Add(Sickbed_cod(s_ba_cod)

                            , s_ba_cod
                            , ds.Tables[0].Rows[i]["PA_BEINHOSPITAL_CODE"].ToString()
                            , ds.Tables[0].Rows[i]["PA_BEINHOSPITAL_GREE"].ToString()
                            , ds.Tables[0].Rows[i]["PA_NAME"].ToString()
                            , ds.Tables[0].Rows[i]["PA_SEX"].ToString()
                            , ds.Tables[0].Rows[i]["PA_RY_TIME"].ToString()
                            , ds.Tables[0].Rows[i]["PA_DIAGNOSE"].ToString()
                            , getDoctorName(ds.Tables[0].Rows[i]["PA_DOCTOR"].ToString()));
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        /// <summary>
        /// 获得请求的病人信息
        /// </summary>
        /// <param name="de_id"></param>
        /// <param name="showinfo"></param>
        /// <returns></returns>
        private DataSet getPaInfo(string de_id, string showinfo)
        {
            DataSet ds = new DataSet();
            try
            {
                DBEmr.BLL.PATIENTS pa = new DBEmr.BLL.PATIENTS();
                string pa_info = "";
                if (showinfo == "")
                    pa_info = "PA_RYKB='" + SqlValue(de_id) + "'";
                else
                    pa_info = "PA_RYKB='" + SqlValue(de_id) + "' and PA_DIAGNOSE_DR is null";
                ds = pa.GetList(pa_info);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return ds;
        }
        #endregion
        #region 增加医师信息
        /// <summary>
        /// Sets the attending doctor of the first patient with this case number. An empty case
        /// number or no match does nothing. Passing "" stores an empty doctor ID.
        /// </summary>
        public void addDoctorInfo(string s_ba_cod, string doc_id)
        {
            try
            {
                if (s_ba_cod != "")
                {
                    DBEmr.BLL.PATIENTS pa = new DBEmr.BLL.PATIENTS();
                    DBEmr.Model.PATIENTS model = new DBEmr.Model.PATIENTS();
                    DataSet ds = new DataSet();

                    ds = pa.GetList("PA_BINGAN_CODE='" + SqlValue(s_ba_cod) + "'");
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        // The row is read into a model by PA_ID and written back whole, so only
                        // PA_DIAGNOSE_DR is meant to change.
                        model = pa.GetModel(ds.Tables[0].Rows[0]["PA_ID"].ToString());
                        model.PA_DIAGNOSE_DR = doc_id;
                        pa.Update(model);
                    }
                }
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }
        #endregion
        #region 根据病案号显示出来病人的详细信息
        /// <summary>
        /// 根据病案号显示出来病人的详细信息
        /// </summary>
        /// <returns></returns>
        public DataTable GetPatientInfo(string ba_cod)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("文书状态", typeof(string));
            dt.Columns.Add("所在科室", typeof(string));
            dt.Columns.Add("病案号", typeof(string));
            dt.Columns.Add("住院号", typeof(string));
            dt.Columns.Add("姓名", typeof(string));
            dt.Columns.Add("性别", typeof(string));
            dt.Columns.Add("住院次数", typeof(string));
            dt.Columns.Add("入院日期", typeof(string));
            dt.Columns.Add("年龄", typeof(string));
            dt.Columns.Add("出院日期", typeof(string));
            dt.Columns.Add("床位号", typeof(string));
            dt.Columns.Add("经治医师", typeof(string));
            dt.Columns.Add("上级医师", typeof(string));
            dt.Columns.Add("住院天数", typeof(string));
            dt.Columns.Add("确诊日期", typeof(string));
            dt.Columns.Add("诊断结果", typeof(string));

            try
            {
                DataSet ds = new DataSet();
                ds = getdatasInfo(ba_cod);//查询数据出来
                if (ds.Tables[0].Rows.Count > 0)
                {
                    string s_ba_cod = "";
                    string s_age = "未登记";
                    string day = "0";
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        s_ba_cod = ds.Tables[0].Rows[i]["PA_BINGAN_CODE"].ToString();
                        s_age = "未登记";
                        // An empty birth time shows as 未登记 and an empty admission time as 0 days;
                        // an unparsable one still throws and aborts the table.
                        if (ds.Tables[0].Rows[i]["PA_PRITHTIME"].ToString() != "")
                        {
                            s_age = GetaAge(ds.Tables[0].Rows[i]["PA_PRITHTIME"].ToString());
                        }
                        day = "0";
                        if (ds.Tables[0].Rows[i]["PA_RY_TIME"].ToString() != "")
                        {
                            day = GetBeInHospitalDay(ds.Tables[0].Rows[i]["PA_RY_TIME"].ToString());
                        }
                        dt.Rows.Add(GetCaseHistoryState(s_ba_cod), GetDeName(ds.Tables[0].Rows[i]["PA_RYKB"].ToString())
                            , s_ba_cod, ds.Tables[0].Rows[i]["PA_BEINHOSPITAL_CODE"].ToString()
                            , ds.Tables[0].Rows[i]["PA_NAME"].ToString()
                            , ds.Tables[0].Rows[i]["PA_SEX"].ToString(), ds.Tables[0].Rows[i]["PA_BEINHOSPITAL_GREE"].ToString()
                            , ds.Tables[0].Rows[i]["PA_RY_TIME"].ToString(), s_age
                            , ds.Tables[0].Rows[i]["PA_LEAVEHOSPITAL_BOOKINTIME"].ToString()
                            , Sickbed_cod(s_ba_cod)
                            , MZ_DoctorInfo(s_ba_cod)
                            , GetHigher_UpDoctor(ds.Tables[0].Rows[i]["PA_DIAGNOSE_DR"].ToString())
                            , day
                            , ds.Tables[0].Rows[i]["PA_DIAGNOSE_DATE"].ToString()
                            , ds.Tables[0].Rows[i]["PA_DIAGNOSE"].ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        #region 具体查询
        /// <summary>
        /// Returns every PATIENTS row with this case number. It is an overload of the scoped
        /// getdatasInfo, selected by its single parameter.
        /// </summary>
        private DataSet getdatasInfo(string ba_cod)
        {
            DBEmr.BLL.PATIENTS pa = new DBEmr.BLL.PATIENTS();
            DataSet ds = new DataSet();
            try
            {
                ds = pa.GetList("PA_BINGAN_CODE='" + SqlValue(ba_cod) + "'");

                return ds;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        #endregion
        #endregion
        #region 保存会诊的相关信息
        /// <summary>
        /// 保存会诊的相关信息
        /// </summary>
        /// <param name="ba_cod"></param>
        /// <param name="de_Name"></param>
        /// <param name="em_id"></param>
        /// <returns></returns>
        public bool SaveInfo(string ba_cod, string de_Name, string em_id)
        {
            bool b = false;
            try
            {
                DBEmr.BLL.PATIENTS pa = new DBEmr.BLL.PATIENTS();
                DBEmr.Model.PATIENTS model = new DBEmr.Model.PATIENTS();
                DataSet dsInfo = new DataSet();
                dsInfo = pa.GetList("PA_BINGAN_CODE='" + SqlValue(ba_cod) + "'");
                model = pa.GetModel(dsInfo.Tables[0].Rows[0]["PA_ID"].ToString());

                DBEmr.BLL.DE_CHANGE_LOG ld = new DBEmr.BLL.DE_CHANGE_LOG();
                DBEmr.Model.DE_CHANGE_LOG lg = new DBEmr.Model.DE_CHANGE_LOG();
                lg.DE_C_AMEND_EM_ID = em_id;
                lg.DE_C_AMEND_TIME = DateTime.Parse(DbHelperOra.GetServerTime());
                // The log must copy PA_RYKB before the assignment below overwrites it, otherwise
                // it would record the new department.
                lg.DE_C_DE_ID = model.PA_RYKB;
                lg.DE_C_ID = GetMaxId("DE_C_ID", "DE_CHANGE_LOG", "D10");
                // The log keys the stay as "caseNumber_stayCode", matching MR_FILE_STATE and
                // CASEHISTORY_QUESTION.
                lg.DE_C_IDENTIFY_COD = ba_cod + "_" + GetBeInHospital(ba_cod);
                ld.Add(lg);
                // An unknown department name resolves to "", so the patient is saved with an empty
                // department rather than rejected.
                model.PA_RYKB = getDe_Id(de_Name);
                model.PA_DIAGNOSE_DR = "";

                pa.Update(model);
                b = true;
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return b;
        }
        #region 获得最大为ID
        /// <summary>
        /// 获得最大为ID
        /// </summary>
        /// <param name="tj"></param>
        /// <param name="tablename"></param>
        /// <param name="jg"></param>
        /// <returns></returns>
        public string GetMaxId(string tj, string tablename, string jg)
        {
            string idd = "";
            try
            {
                DbHelperOra.connectionString = PubConstant.GetConfig("DBEMR");
                idd = DbHelperOra.GetMaxID(tj, tablename).ToString(jg);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return idd;
        }
        #endregion
        #endregion
        #region 获得通知单的详细信息
        /// <summary>
        /// 获得通知单的详细信息
        /// </summary>
        /// <returns></returns>
        public DataTable getAllInformContent(string ba_cod)
        {
            DataTable dt = new DataTable();

            try
            {
                DataSet ds = new DataSet();
                DBEmr.BLL.CASEHISTORY_EXAMINE_INFORM cei = new DBEmr.BLL.CASEHISTORY_EXAMINE_INFORM();
                ds = cei.GetList("CEI_BA_COD='" + SqlValue(ba_cod) + "' and CEI_ZY_COD='" + SqlValue(GetBeInHospital(ba_cod)) + "' and CEI_STATE='0'");
                dt = getTable(ds);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return dt;
        }
        #endregion
        #region 将数据集转化成表格的格式
        /// <summary>
        /// Maps notice rows to a five-column table and swaps the notifier's employee ID for a name;
        /// an unknown ID shows as "".
        /// </summary>
        private DataTable getTable(DataSet ds)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("ID编号", typeof(string));
            dt.Columns.Add("标题", typeof(string));
            dt.Columns.Add("内容", typeof(string));
            dt.Columns.Add("通知人", typeof(string));
            dt.Columns.Add("通知时间", typeof(string));
            try
            {

                if (ds.Tables[0].Rows.Count > 0)
                {

                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        dt.Rows.Add(ds.Tables[0].Rows[i]["CEI_ID"].ToString(), ds.Tables[0].Rows[i]["CEI_TITLE"].ToString(),
                            ds.Tables[0].Rows[i]["CEI_CONTENT"].ToString(), getDoctorName(ds.Tables[0].Rows[i]["CEI_NOTICE_ID"].ToString())
                            , ds.Tables[0].Rows[i]["CEI_NOTICE_TIME"].ToString());
                    }
                }
            }
            catch (Exception ex)
            {

                throw ex;
            }
            return dt;
        }
        #endregion
        #region 获得审核和病情讨论和科室要求的意向详细信息
        /// <summary>
        /// 获得病情讨论和科室要求的意向详细信息
        /// </summary>
        /// <returns></returns>
        public DataTable GetUntreadInfo(string ba_cod, string cq_type)
        {
            DataTable dt = new DataTable();

            try
            {
                DBEmr.BLL.CASEHISTORY_QUESTION cq = new DBEmr.BLL.CASEHISTORY_QUESTION();
                DataSet ds = new DataSet();
                ds = cq.GetList("CQ_BA_COD='" + SqlValue(ba_cod) + "_" + SqlValue(GetBeInHospital(ba_cod)) + "' and CQ_STATE='0' and CQ_TYPE='" + SqlValue(cq_type) + "'");
                dt = getUntreadInfo_Table(ds);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return dt;
        }
        #region 验证是否是具体的科室秘书
        /// <summary>
        /// 验证是否是科室秘书
        /// </summary>
        /// <returns></returns>
        public bool ValidateNotDoctor(string doc_id)
        {
            bool b = false;
            try
            {
                if (doc_id != "")
                {
                    DBEmr.BLL.EMPLOYEE em = new DBEmr.BLL.EMPLOYEE();
                    DataSet ds = new DataSet();
                    ds = em.GetList("ID='" + SqlValue(doc_id) + "'");
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        if (ds.Tables[0].Rows[0]["EM_TYPE"].ToString() == "0")
                        {
                            b = true;
                            return b;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return b;
        }
        #endregion
        #region 将数据集转化成表格的格式
        /// <summary>
        /// Same shape as getTable but for CASEHISTORY_QUESTION rows; the reviewer column shows the
        /// name of CQ_CH_ID.
        /// </summary>
        private DataTable getUntreadInfo_Table(DataSet ds)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("ID", typeof(string));
            dt.Columns.Add("标题", typeof(string));
            dt.Columns.Add("内容", typeof(string));
            dt.Columns.Add("审核人", typeof(string));
            dt.Columns.Add("意见时间", typeof(string));
            try
            {

                if (ds.Tables[0].Rows.Count > 0)
                {

                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        dt.Rows.Add(ds.Tables[0].Rows[i]["CQ_ID"].ToString(), ds.Tables[0].Rows[i]["CQ_TITLE"].ToString(),
                            ds.Tables[0].Rows[i]["CQ_CONTENT"].ToString(), getDoctorName(ds.Tables[0].Rows[i]["CQ_CH_ID"].ToString())
                            , ds.Tables[0].Rows[i]["CQ_CH_TIME"].ToString());
                    }
                }
            }
            catch (Exception ex)
            {

                throw ex;
            }
            return dt;
        }
        #endregion
        #endregion
        #region 计算病人的年龄
        /// <summary>
        /// 计算病人的年龄
        /// </summary>
        /// <param name="br_time">出生时间</param>
        /// <returns></returns>
        public string GetaAge(string br_time)
        {
            string age = "未知";
            try
            {
                DateTime _time = DateTime.Parse(br_time).Date;
                // Both dates are truncated to midnight, so the time of day of birth does not
                // change the day count.
                int numday = (DateTime.Parse(DbHelperOra.GetServerTime()).Date - _time).Days;
                int y = numday / 365;//先计算有几年。
                int hy = numday % 365;//除去几年后还剩下几天

                int ym = hy / 30;//再计算有几月
                int dh = hy % 30;//除去几年几月后还剩几天

                age = y > 0 ? y + "岁" : string.Empty;
                age += ym > 0 ? ym + "月" : string.Empty;
                age += dh > 0 ? dh + "天" : string.Empty;

            }
            catch (Exception ex)
            {

                throw ex;
            }

            return age;
        }
        #endregion
        #region 计算病人的住院天数
        /// <summary>
        /// 计算病人的住院天数
        /// </summary>
        /// <param name="ry_time">入院时间</param>
        /// <returns></returns>
        public string GetBeInHospitalDay(string ry_time)
        {
            string riqi = "0";
            try
            {

                string[] st = (DateTime.Parse(DbHelperOra.GetServerTime()) - DateTime.Parse(ry_time)).Days.ToString().Split('.');
                riqi = st[0];


            }
            catch (Exception ex)
            {

                throw ex;
            }
            return riqi;
        }
        #endregion
        #region 获得文书状态
        /// <summary>
        /// 获得文书状态
        /// </summary>
        /// <param name="Ba_id"></param>
        /// <returns></returns>
        public string GetCaseHistoryState(string Ba_id)
        {
            string state = "";
            try
            {
                DBEmr.BLL.MR_FILE_STATE cs = new DBEmr.BLL.MR_FILE_STATE();
                DataSet ds = new DataSet();
                ds = cs.GetList("S_PATIENT_ID='" + SqlValue(Ba_id) + "_" + SqlValue(GetBeInHospital(Ba_id)) + "'");
                if (ds.Tables[0].Rows.Count > 0)
                {
                    switch (int.Parse(ds.Tables[0].Rows[0]["S_STATE"].ToString()))//病案的状态值
                    {
                        case 0: state = "书写"; break;//还没有书写
                        case 1: state = "修改"; break;//已经书写但未提交
                        case 2: state = "归档"; break;//已经书写完成并归档
                        case 3: state = "提交"; break;//已经提交等待审查
                        case 4: state = "通过审核"; break;//审核通过
                        case 5: state = "退回"; break;
                        case 6: state = "招回"; break;
                        case 7: state = "正在审阅"; break;
                        case 8: state = "未处理"; break;
                    }
                }
            }
            catch (Exception ex)
            {

                throw ex;
            }
            return state;
        }
        #endregion
        #region 获得科室名称
        /// <summary>
        /// 获得科室名称
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public string GetDeName(string id)
        {
            string de_name = "";
            try
            {


                DBEmr.BLL.DEPARTMENT de = new DBEmr.BLL.DEPARTMENT();
                DataSet ds = new DataSet();
                ds = de.GetList("ID='" + SqlValue(id) + "'");
                if (ds.Tables[0].Rows.Count > 0)
                {
                    de_name = ds.Tables[0].Rows[0]["NAME"].ToString();
                }
            }
            catch (Exception ex)
            {

                throw ex;
            }

            return de_name;
        }
        #endregion
        #region 获得病人的床位号
        /// <summary>
        /// 获得病人的床位号
        /// </summary>
        /// <param name="ba_id"></param>
        /// <returns></returns>
        public string Sickbed_cod(string ba_id)
        {
            string s_cod = "未分配";

            try
            {
                DBEmr.BLL.PATIENT_SICKBED_CONNECTION si = new DBEmr.BLL.PATIENT_SICKBED_CONNECTION();
                DataSet ds = new DataSet();
                ds = si.GetList("SIC_PA_ID='" + SqlValue(ba_id) + "_" + SqlValue(GetBeInHospital(ba_id)) + "'");
                if (ds.Tables[0].Rows.Count > 0)
                {
                    s_cod = ds.Tables[0].Rows[0]["SIC_SIC_COD"].ToString();
                }
            }
            catch (Exception ex)
            {

                throw ex;
            }
            return s_cod;
        }
        #endregion
        #region 获得病人的姓名
        /// <summary>
        /// 获得病人的姓名
        /// </summary>
        /// <param name="s_ba_cod"></param>
        /// <returns></returns>
        public string GetPatientName(string s_ba_cod)
        {
            string pa_name = "";
            try
            {
                DBEmr.BLL.PATIENTS pa = new DBEmr.BLL.PATIENTS();
                DataSet ds = new DataSet();
                ds = pa.GetList("PA_BINGAN_CODE='" + SqlValue(s_ba_cod) + "'");
                if (ds.Tables[0].Rows.Count > 0)
                {
                    pa_name = ds.Tables[0].Rows[0]["PA_NAME"].ToString();
                }
            }
            catch (Exception ex)
            {

                throw ex;
            }

            return pa_name;
        }
        #endregion
        #region 获得门诊医生
        /// <summary>
        /// 获得门诊医生
        /// </summary>
        /// <returns></returns>
        public string MZ_DoctorInfo(string ba_id)
        {
            string doc_name = "";
            try
            {
                DBEmr.BLL.PATIENTS pa = new DBEmr.BLL.PATIENTS();
                DBEmr.BLL.EMPLOYEE em = new DBEmr.BLL.EMPLOYEE();
                DataSet ds = new DataSet();
                DataSet em_ds = new DataSet();

                ds = pa.GetList("PA_BINGAN_CODE='" + SqlValue(ba_id) + "'");
                if (ds.Tables[0].Rows.Count > 0)
                {
                    em_ds = em.GetList("ID='" + SqlValue(ds.Tables[0].Rows[0]["PA_DIAGNOSE_DR"].ToString()) + "'");
                    if (em_ds.Tables[0].Rows.Count > 0)
                    {
                        doc_name = em_ds.Tables[0].Rows[0]["EM_NAME"].ToString();
                    }
                }
            }
            catch (Exception ex)
            {

                throw ex;
            }
            return doc_name;
        }
        /// <summary>
        /// 获得门诊医生
        /// </summary>
        /// <returns></returns>
        public string MZ_DoctorInfo_ID(string ba_id)
        {
            string doc_id = "";
            try
            {
                DBEmr.BLL.PATIENTS pa = new DBEmr.BLL.PATIENTS();
                DBEmr.BLL.EMPLOYEE em = new DBEmr.BLL.EMPLOYEE();
                DataSet ds = new DataSet();
                DataSet em_ds = new DataSet();

                ds = pa.GetList("PA_BINGAN_CODE='" + SqlValue(ba_id) + "'");
                if (ds.Tables[0].Rows.Count > 0)
                {
                    em_ds = em.GetList("ID='" + SqlValue(ds.Tables[0].Rows[0]["PA_DIAGNOSE_DR"].ToString()) + "'");
                    if (em_ds.Tables[0].Rows.Count > 0)
                    {
                        doc_id = em_ds.Tables[0].Rows[0]["ID"].ToString();
                    }
                }
            }
            catch (Exception ex)
            {

                throw ex;
            }
            return doc_id;
        }
        /// <summary>
        /// 获得上级医生
        /// </summary>
        /// <param name="doc_id"></param>
        /// <returns></returns>
        public string GetHigher_UpDoctor(string doc_id)
        {
            string high_name = "未分配";

            try
            {
                DBEmr.BLL.DOCTOR_DIS_CONNECTION dec = new DBEmr.BLL.DOCTOR_DIS_CONNECTION();
                DataSet ds = new DataSet();
                // Each part of the filter comes from its own lookup: the department via
                // EMP_DEP_CONNECTION, the team and distinction via DOCTOR_DIS_CONNECTION. A doctor
                // whose department differs between those tables can fail to match.
                ds = dec.GetList("DO_DE_ID='" + SqlValue(getDeId(doc_id)) + "' and  DO_TEAM_ID='" + SqlValue(GetDoctorGroupId(doc_id)) + "' and DO_DIS_ID='" + SqlValue(getDoctorDisId("三线")) + "'");

                if (ds.Tables[0].Rows.Count > 0)
                {
                    high_name = getDoctorName(ds.Tables[0].Rows[0]["DO_EM_ID"].ToString());
                }
            }
            catch (Exception ex)
            {

                throw ex;
            }

            return high_name;
        }
        /// <summary>
        /// 取得医师所在医师组
        /// </summary>
        /// <returns></returns>
        public string GetDoctorGroupId(string doctor_id)
        {
            string group_id = "";
            try
            {
                DBEmr.BLL.DOCTOR_DIS_CONNECTION dec = new DBEmr.BLL.DOCTOR_DIS_CONNECTION();
                DataSet ds = new DataSet();
                ds = dec.GetList("DO_EM_ID='" + SqlValue(doctor_id) + "'");
                if (ds.Tables[0].Rows.Count > 0)
                {
                    group_id = ds.Tables[0].Rows[0]["DO_TEAM_ID"].ToString();
                }
            }
            catch (Exception ex)
            {

                throw ex;
            }
            return group_id;
        }
        #region 获得医生名称
        /// <summary>
        /// 获得医生名称
        /// </summary>
        /// <param name="do_id"></param>
        /// <returns></returns>
        public string getDoctorName(string do_id)
        {
            string do_name = "";
            try
            {
                if (do_id != "")
                {
                    DBEmr.DAL.EMPLOYEE em = new DBEmr.DAL.EMPLOYEE();
                    DataSet ds = new DataSet();
                    ds = em.GetList("ID='" + SqlValue(do_id) + "'");
                    if (ds.Tables[0].Rows.Count > 0)
                        do_name = ds.Tables[0].Rows[0]["EM_NAME"].ToString();
                }
            }
            catch (Exception ex)
            {

                throw ex;
            }
            return do_name;
        }
        #endregion
        #region 获得病人的第几次住院
        /// <summary>
        /// 获得病人的第几次住院
        /// </summary>
        /// <param name="ba_cod"></param>
        /// <returns></returns>
        public string GetBeInHospital(string ba_cod)
        {
            string s_code = "";
            try
            {
                DBEmr.BLL.PATIENTS pa = new DBEmr.BLL.PATIENTS();
                DataSet ds = new DataSet();
                ds = pa.GetList("PA_BINGAN_CODE='" + SqlValue(ba_cod) + "'");
                if (ds.Tables[0].Rows.Count > 0)
                {
                    s_code = ds.Tables[0].Rows[0]["PA_BEINHOSPITAL_CODE"].ToString();
                }
            }
            catch (Exception ex)
            {

                throw ex;
            }
            return s_code;
        }
        #endregion
        #region 获得科室ID
        /// <summary>
        /// 获得科室ID
        /// </summary>
        /// <param name="de_name"></param>
        /// <returns></returns>
        public string getDe_Id(string de_name)
        {
            string de_id = "";
            try
            {
                if (de_name != "")
                {
                    DBEmr.DAL.DEPARTMENT de = new DBEmr.DAL.DEPARTMENT();
                    DataSet ds = new DataSet();
                    ds = de.GetList("NAME='" + SqlValue(de_name) + "'");
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        de_id = ds.Tables[0].Rows[0]["ID"].ToString();
                    }
                }
            }
            catch (Exception ex)
            {

                throw ex;
            }
            return de_id;
        }
        #endregion
        #region 获得医生所在ID
        /// <summary>
        /// Returns the DO_DIS_ID for a distinction name such as "三线", or "" when the name is empty
        /// or unknown.
        /// </summary>
        public string getDoctorDisId(string name)
        {
            string id = "";
            try
            {
                if (name != "")
                {
                    DBEmr.DAL.DOCTOR_DISTINCTION dd = new DBEmr.DAL.DOCTOR_DISTINCTION();
                    DataSet ds = new DataSet();
                    ds = dd.GetList("DO_DIS_NAME='" + SqlValue(name) + "'");
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        id = ds.Tables[0].Rows[0]["DO_DIS_ID"].ToString();
                    }
                }
            }
            catch (Exception ex)
            {

                throw ex;
            }
            return id;
        }
        #endregion
        #endregion
        #region 判断是文书归档还是未归档
        #region 查看文书归档的次数
        /// <summary>
        /// Counts ARCHIVES rows for the case number with AR_STATE '4' and returns the count as
        /// text; none gives "0", not "".
        /// </summary>
        public string getZYCS(string ba_cod)
        {
            string count = "";

            try
            {
                DBEmr.BLL.ARCHIVES ar = new DBEmr.BLL.ARCHIVES();
                DataSet ds = new DataSet();
                ds = ar.GetList("AR_COD='" + SqlValue(ba_cod) + "' and AR_STATE='4'");
                count = ds.Tables[0].Rows.Count.ToString();
            }
            catch (Exception ex)
            {

                throw ex;
            }
            return count;
        }
        #endregion
        #endregion
        #region 获得病人所在科室Id
        /// <summary>
        /// 获得病人所在科室Id
        /// </summary>
        /// <param name="Pa_BA_Cod"></param>
        /// <returns></returns>
        public string GetDe_Id(string Pa_BA_Cod)
        {
            string de_id = "";
            try
            {
                DBEmr.BLL.PATIENTS pa = new DBEmr.BLL.PATIENTS();
                DataSet ds = new DataSet();
                ds = pa.GetList("PA_BINGAN_CODE='" + SqlValue(Pa_BA_Cod) + "'");
                if (ds.Tables[0].Rows.Count > 0)
                {
                    de_id = ds.Tables[0].Rows[0]["PA_RYKB"].ToString();
                }
            }
            catch (Exception ex)
            {

                throw ex;
            }

            return de_id;
        }
        #endregion
        #region 判断病案是否存在
        /// <summary>
        /// 判断病案是否存在
        /// </summary>
        /// <param name="pa_id"></param>
        /// <returns></returns>
        public bool ValidatePa(string pa_id)
        {
            bool b = false;
            try
            {
                DBEmr.BLL.PATIENTS pa = new DBEmr.BLL.PATIENTS();
                DataSet ds = new DataSet();
                ds = pa.GetList("PA_BINGAN_CODE='" + SqlValue(pa_id) + "'");
                if (ds.Tables[0].Rows.Count > 0)
                {
                    b = true;
                }
            }
            catch (Exception ex)
            {

                throw ex;
            }

            return b;
        }
        #endregion
        #region 根据当前文件名称查询标题
        /// <summary>
        /// Returns the TOPIC of the file with this exact FILE_NAME, or "".
        /// </summary>
        public string GetfileTile(string file_name)
        {
            string file_topic = "";

            try
            {
                DBEmr.BLL.MR_FILE_INDEX mri = new DBEmr.BLL.MR_FILE_INDEX();
                DataSet ds = new DataSet();
                ds = mri.GetList("FILE_NAME='" + SqlValue(file_name) + "'");
                if (ds.Tables[0].Rows.Count > 0)
                    file_topic = ds.Tables[0].Rows[0]["TOPIC"].ToString();
            }
            catch (Exception ex)
            {

                throw ex;
            }
            return file_topic;
        }
        #endregion
        #region 依据病案号查询病人ID
        /// <summary>
        /// Unlike the other lookups, a missing patient returns the marker "NO" rather than "", so
        /// callers must test for that text.
        /// </summary>
        public string GetPatientID(string s_ba_cod)
        {
            string pa_id = "";

            try
            {
                DBEmr.BLL.PATIENTS pa = new DBEmr.BLL.PATIENTS();
                DataSet ds = new DataSet();
                ds = pa.GetList("PA_BINGAN_CODE='" + SqlValue(s_ba_cod) + "'");
                if (ds.Tables[0].Rows.Count > 0)
                {
                    pa_id = ds.Tables[0].Rows[0]["PA_ID"].ToString();
                }
                else
                {
                    pa_id = "NO";
                }
            }
            catch (Exception ex)
            {

                throw ex;
            }
            return pa_id;
        }
        #endregion

        #region 通过文书类型“大类别”查询名称
        /// <summary>
        /// 通过文书类型“大类别”查询名称
        /// </summary>
        /// <param name="type_id"></param>
        /// <returns></returns>
        public string getMT_Type_Name(string type_id)
        {
            string type_name = "";
            try
            {

                DBEmr.BLL.EMR_CATALOG_DICT et = new DBEmr.BLL.EMR_CATALOG_DICT();
                DataSet ds = new DataSet();
                ds = et.GetList("CATALOG_CODE='" + SqlValue(type_id) + "'");
                if (ds.Tables[0].Rows.Count > 0)
                    type_name = ds.Tables[0].Rows[0]["CATALOG_NAME"].ToString();
            }
            catch (Exception ex)
            {

                throw ex;
            }
            return type_name;
        }
        #endregion

        #region 删除当前文件夹下指定类型的文件
        /// <summary>
        /// 删除当前文件夹下指定类型的文件
        /// </summary>
        /// <param name="fileTyep"></param>
        public void DellFileInfo(string fileTyep)
        {
            try
            {
                string[] files = Directory.GetFiles(Application.StartupPath, fileTyep);

                for (int i = 0; i < files.Length; i++)
                {
                    // Attributes are reset to Normal first so read-only files can be deleted; kept
                    // files have their attributes reset as well.
                    File.SetAttributes(files[i], FileAttributes.Normal);
                    if (files[i] != "")
                    {
                        // EndsWith tests the full path text, so any file name ending in one of
                        // these three names is kept as well.
                        bool first = files[i].EndsWith("toolbardef.xml");
                        bool second = files[i].EndsWith("toolbark.xml");
                        bool third = files[i].EndsWith("update.xml");
                        if (first != true && second != true && third != true)
                            File.Delete(files[i]);
                    }
                }
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }
        #endregion

        #region 写入归档状态
        /// <summary>
        /// Writes flogid into FILE_FLAG of the file with this name. It returns true only when
        /// exactly one row changed, so no match, or several rows sharing the name, give false even
        /// though the update ran.
        /// </summary>
        public bool AdmenFileSateInfo(string flogid, string file_name)
        {
            bool b = false;
            try
            {
                DbHelperOra.connectionString = PubConstant.GetConfig("DBEMR");
                int count = DbHelperOra.ExecuteSql("update mr_file_index set FILE_FLAG='" + SqlValue(flogid) + "' where FILE_NAME='" + SqlValue(file_name) + "'");
                if (count == 1)
                {
                    b = true;
                }
            }
            catch (Exception ex)
            {

                throw ex;
            }

            return b;
        }
        #endregion

        #region 依据文件名查询文书状态
        /// <summary>
        /// Reads back FILE_FLAG as set by AdmenFileSateInfo, or "" when no such file exists.
        /// </summary>
        public string GetFileStateInfo(string file_Name)
        {
            string state = "";

            try
            {
                DbHelperOra.connectionString = PubConstant.GetConfig("DBEMR");
                DataSet ds = new DataSet();
                ds = DbHelperOra.Query("select FILE_FLAG from mr_file_index where FILE_NAME='" + SqlValue(file_Name) + "'");
                if (ds.Tables[0].Rows.Count > 0)
                {
                    state = ds.Tables[0].Rows[0]["FILE_FLAG"].ToString();
                }
            }
            catch (Exception ex)
            {

                throw ex;
            }

            return state;
        }
        #endregion

        #region 获得医生所在的科室类型
        /// <summary>
        /// 获得医生所在的科室类型
        /// </summary>
        /// <param name="doc_id"></param>
        /// <returns></returns>
        public string GetDis_Id(string doc_id)
        {
            string dis_cod = "";

            try
            {
                DBEmr.BLL.DOCTOR_DIS_CONNECTION dec = new DBEmr.BLL.DOCTOR_DIS_CONNECTION();
                DataSet ds = new DataSet();
                ds = dec.GetList("DO_EM_ID='" + SqlValue(doc_id) + "'");
                if (ds.Tables[0].Rows.Count > 0)
                    dis_cod = ds.Tables[0].Rows[0]["DO_DIS_ID"].ToString();
            }
            catch (Exception ex)
            {

                throw ex;
            }

            return dis_cod;
        }
        #endregion

        #region 增加通知信息
        /// <summary>
        /// 增加通知信息
        /// </summary>
        /// <returns></returns>
        public bool addNotifyIngo(string ba_cod, string title, string content, string em_id)
        {
            bool b = false;
            try
            {
                DBEmr.BLL.CASEHISTORY_EXAMINE_INFORM ce = new DBEmr.BLL.CASEHISTORY_EXAMINE_INFORM();
                DBEmr.Model.CASEHISTORY_EXAMINE_INFORM ei = new DBEmr.Model.CASEHISTORY_EXAMINE_INFORM();
                ei.CEI_BA_COD = ba_cod;
                ei.CEI_CONTENT = content;
                ei.CEI_ID = GetMaxId("CEI_ID", "CASEHISTORY_EXAMINE_INFORM", "D10");
                ei.CEI_NOTICE_ID = em_id;
                ei.CEI_NOTICE_TIME = DateTime.Parse(DbHelperOra.GetServerTime());
                ei.CEI_STATE = "0";
                ei.CEI_TITLE = title;
                // The stay code goes in its own column, so getAllInformContent must match it
                // separately from the bare case number.
                ei.CEI_ZY_COD = GetBeInHospital(ba_cod);

                ce.Add(ei);

                b = true;
            }
            catch (Exception ex)
            {

                throw ex;
            }
            return b;
        }
        #endregion

        #region 增加病历讨论或科室要求的意向和病案审核
        /// <summary>
        /// 增加病历讨论或科室要求的意向和病案审核
        /// </summary>
        /// <param name="ba_id"></param>
        /// <param name="title"></param>
        /// <param name="ce"></param>
        /// <param name="em_Id"></param>
        /// <returns></returns>
        public bool addCheckAndApproveNo_Info(string ba_id, string title, string ce, string em_Id, string typeName)
        {
            bool b = false;
            try
            {
                DBEmr.BLL.CASEHISTORY_QUESTION cei = new DBEmr.BLL.CASEHISTORY_QUESTION();
                DBEmr.Model.CASEHISTORY_QUESTION mo = new DBEmr.Model.CASEHISTORY_QUESTION();
                mo.CQ_BA_COD = ba_id + "_" + GetBeInHospital(ba_id);
                mo.CQ_CH_ID = em_Id;
                mo.CQ_CH_TIME = DateTime.Parse(DbHelperOra.GetServerTime());
                mo.CQ_CONTENT = ce;
                mo.CQ_ID = GetMaxId("CQ_ID", "CASEHISTORY_QUESTION", "D10");
                mo.CQ_STATE = "0";
                mo.CQ_TITLE = title;
                mo.CQ_TYPE = typeName;
                cei.Add(mo);
                b = true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return b;
        }
        #endregion

        #region 获取未处理病情讨论和科室要求意向信息
        /// <summary>
        /// 获取未处理病情讨论和科室要求意向信息
        /// </summary>
        /// <returns></returns>
        public DataSet GetSectionOfficeInfo(string pa_id)
        {
            DataSet ds = new DataSet();
            try
            {
                DBEmr.BLL.CASEHISTORY_QUESTION cq = new DBEmr.BLL.CASEHISTORY_QUESTION();
                ds = cq.GetList("CQ_BA_COD='" + SqlValue(pa_id) + "_" + SqlValue(GetBeInHospital(pa_id)) + "' and CQ_STATE='0' and CQ_TYPE='" + "01" + "'");//01类型代表病历讨论和科室要求意向 02代表病案审核
            }
            catch (Exception ex)
            {

                throw ex;
            }
            return ds;
        }
        #endregion

        #region 获取已经处理病情讨论和科室要求意向信息
        /// <summary>
        /// 获取已经处理病情讨论和科室要求意向信息
        /// </summary>
        /// <returns></returns>
        public DataSet GetSectionOfficeInfo_already_disposal(string pa_id)
        {
            DataSet ds = new DataSet();
            try
            {
                DBEmr.BLL.CASEHISTORY_QUESTION cq = new DBEmr.BLL.CASEHISTORY_QUESTION();
                ds = cq.GetList("CQ_BA_COD='" + SqlValue(pa_id) + "_" + SqlValue(GetBeInHospital(pa_id)) + "' and CQ_STATE='1' and CQ_TYPE='" + "01" + "'");//01类型代表病历讨论和科室要求意向 02代表病案审核
            }
            catch (Exception ex)
            {

                throw ex;
            }
            return ds;
        }
        #endregion

        #region 删除病情讨论或科室要求意向
        /// <summary>
        /// 删除病情讨论或科室要求意向
        /// </summary>
        /// <param name="id"></param>
        public void Del_SectionOfficeInfo(string id)
        {
            try
            {
                DBEmr.BLL.CASEHISTORY_QUESTION cq = new DBEmr.BLL.CASEHISTORY_QUESTION();
                cq.Delete(id);
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }
        #endregion

        #region 病情讨论或科室要求意向详细信息
        /// <summary>
        /// 病情讨论或科室要求意向详细信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DataSet GetSectionOfficeInfo_particularInfo(string id)
        {
            DataSet ds = new DataSet();

            try
            {
                DBEmr.BLL.CASEHISTORY_QUESTION cq = new DBEmr.BLL.CASEHISTORY_QUESTION();
                ds = cq.GetList("CQ_ID='" + SqlValue(id) + "'");
            }
            catch (Exception ex)
            {

                throw ex;
            }

            return ds;
        }
        #endregion

        #region 获得病人的经治医生编号
        /// <summary>
        /// 获得病人的经治医生编号
        /// </summary>
        /// <param name="ba_id"></param>
        /// <returns></returns>
        public string MZ_DoctorInfo_IID(string ba_id)
        {
            string doc_id = "";
            try
            {
                DBEmr.BLL.PATIENTS pa = new DBEmr.BLL.PATIENTS();
                DBEmr.BLL.EMPLOYEE em = new DBEmr.BLL.EMPLOYEE();
                DataSet ds = new DataSet();
                DataSet em_ds = new DataSet();

                ds = pa.GetList("PA_BINGAN_CODE='" + SqlValue(ba_id) + "'");
                if (ds.Tables[0].Rows.Count > 0)
                {
                    em_ds = em.GetList("ID='" + SqlValue(ds.Tables[0].Rows[0]["PA_DIAGNOSE_DR"].ToString()) + "'");
                    if (em_ds.Tables[0].Rows.Count > 0)
                    {
                        doc_id = em_ds.Tables[0].Rows[0]["ID"].ToString();
                    }
                }
            }
            catch (Exception ex)
            {

                throw ex;
            }
            return doc_id;
        }
        #endregion
        #region 依据类型编号查询名称
        /// <summary>
        /// 依据类型编号查询文件名称
        /// </summary>
        /// <param name="tem_ID"></param>
        /// <returns></returns>
        public string Get_Te_PyteName(string tem_ID)
        {
            string fileName = "";
            try
            {

                DbHelperOra.connectionString = PubConstant.GetConfig("DBEMR");
                DataSet ds = new DataSet();
                ds = DbHelperOra.Query("select TEMPLET_FILE_NAME from MR_TEMPLET_INDEX where TEMPLET_ID='" + SqlValue(tem_ID) + "'");
                if (ds.Tables[0].Rows.Count > 0)
                {
                    fileName = ds.Tables[0].Rows[0]["TEMPLET_FILE_NAME"].ToString();
                }
                return fileName;
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }
        #endregion
        #region 依据文件名称查询文件书写时间
        /// <summary>
        /// 依据文件名称查询文件书写时间
        /// </summary>
        /// <param name="file_name"></param>
        /// <returns></returns>
        public string Get_Te_WTime(string file_name)
        {
            string w_time = "";
            try
            {

                DbHelperOra.connectionString = PubConstant.GetConfig("DBEMR");
                DataSet ds = new DataSet();
                ds = DbHelperOra.Query("select CAPTION_DATE_TIME from MR_FILE_INDEX where FILE_NAME='" + SqlValue(file_name) + "'");
                if (ds.Tables[0].Rows.Count > 0)
                {
                    w_time = ds.Tables[0].Rows[0]["CAPTION_DATE_TIME"].ToString();
                }
                return w_time;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
