/*
 * Wraps lookups, state changes and report queries for case-history records in an Oracle database,
 * using the DBEmr BLL/DAL classes and the static DbHelperOra helper. Patients are keyed by case
 * code. The MR_FILE_STATE, question and sickbed tables instead use a composite
 * "caseCode_hospitalNumber" key, whose hospital number comes from GetBeInHospital. Query methods
 * return raw DataSets, and the matching table builders turn them into display DataTables,
 * resolving department and doctor names with one extra query per field and row. Some methods set
 * DbHelperOra's shared static connection string before querying, while others use whatever value
 * it already holds. Nearly every method rethrows whatever it catches, so failures reach the
 * caller.
 */
using System;
using DBEmr;
using DBEmr.BLL;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Management;
using DBEmr.DAL;
using DBEmr.Model;
using DBUtility;

namespace Usual
{
    /// <summary>
    /// Because the class is abstract it cannot be created directly: the static helpers are called
    /// through the type name, and the instance methods need an object of a derived class.
    /// </summary>
    public abstract class Public_AM
    {
        /// <summary>
        /// 获取最大识别码
        /// </summary>
        /// <param name="tablename">表明</param>
        /// <param name="tj">条件</param>
        /// <param name="jg">格式化</param>
        /// <returns>最大识别码</returns>
       public static string GetMaxId(string tj,string tablename,string jg)
       {
           // The empty default is never returned after a failure, since the catch rethrows before
           // the return is reached.
           string maxId = "";
           try
           {
               // The connection string lives in a static field shared by every DbHelperOra caller,
               // so setting it here also affects later queries elsewhere that do not set it
               // themselves.
               DBUtility.DbHelperOra.connectionString = DBUtility.PubConstant.GetConfig("DBEMR");
               // The first argument, tj, names the column and tablename names the table, the
               // reverse of the parameter order. jg is a .NET numeric format applied to the
               // result: with "D10", as both callers in this class pass, a value of 42 becomes
               // "0000000042".
               maxId = DbHelperOra.GetMaxID(tj, tablename).ToString(jg);
           }
           catch(Exception err)
           {
               throw err;
           }
           return maxId;
       }
       /// <summary>
       ///  获取科室名称
       /// </summary>
       /// <param name="id"></param>
       /// <returns></returns>
       public static string GetDeName(string id)
       {
           // Returns an empty string when no DEPARTMENT row has this ID. Only the NAME of the
           // first matching row is read.
           string de = "";
           try
           {
               DBEmr.BLL.DEPARTMENT de_bll = new DBEmr.BLL.DEPARTMENT();
               DataSet ds = new DataSet();
               // SqlText doubles any single quote so the id stays inside the quoted literal of the
               // filter text handed to GetList.
               ds = de_bll.GetList("ID='" + SqlText(id) + "'");
               if (ds.Tables[0].Rows.Count > 0)
               {
                   de = ds.Tables[0].Rows[0]["NAME"].ToString();
               }
           }
           catch(Exception err)
           {
               throw err;
           }
           return de;

       }
        /// <summary>
        /// Looks up the patient by case code and returns PA_RYKB, the department id that getTable
        /// and GetPigeonholeCaseHistoryTable pass on to GetDeName. It differs only by letter case
        /// from the instance method getDe_Id, which maps a department name to its id. Returns an
        /// empty string when no patient row has the case code.
        /// </summary>
        public static string GetDe_Id(string Pa_BA_Cod)
        {
            string de_id = "";
            try
            {
                DBEmr.BLL.PATIENTS pa_bll = new DBEmr.BLL.PATIENTS();
                DataSet ds = new DataSet();
                ds = pa_bll.GetList("PA_BINGAN_CODE='" + SqlText(Pa_BA_Cod) + "'");
                if (ds.Tables[0].Rows.Count > 0)
                {
                    de_id = ds.Tables[0].Rows[0]["PA_RYKB"].ToString();
                }

            }
            catch(Exception err)
            {
                throw err;
            }
            return de_id;
        }
        /// <summary>
        ///  获取住院号
        /// </summary>
        /// <param name="ba_cod"></param>
        /// <returns></returns>
        public static string GetBeInHospital(string ba_cod)
        {
            // The hospital number found here is the second half of the "caseCode_hospitalNumber"
            // keys used throughout this class. An unknown case code yields an empty string, so
            // keys built from it end in a bare "_".
            string be_cod = "";
            try
            {
                DBEmr.BLL.PATIENTS pa_bll = new DBEmr.BLL.PATIENTS();
                DataSet ds = new DataSet();
                ds = pa_bll.GetList("PA_BINGAN_CODE='" + SqlText(ba_cod) + "'");
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // Only the first matching patient row is read; any further rows with the same
                    // case code are ignored.
                    be_cod = ds.Tables[0].Rows[0]["PA_BEINHOSPITAL_CODE"].ToString();
                }
                
            }
            catch(Exception err)
            {
                throw err;
            }
            
            
            return be_cod;
        }


       /// <summary>
        /// 返回医生的姓名
        /// </summary>
        /// <param name="do_id"></param>
        /// <returns></returns>
        public static string getDoctorName(string do_id)
        {
            string do_name = "";
            try
            {
                // An empty id skips the query and yields an empty name. This lets the table
                // builders pass blank submitter, reviewer or filer columns without a lookup.
                if (do_id != "")
                {
                    DBEmr.DAL.EMPLOYEE em_bll = new DBEmr.DAL.EMPLOYEE();
                    DataSet ds = new DataSet();
                    ds = em_bll.GetList("ID='" + SqlText(do_id) + "'");
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        // Reads EM_NAME from the first EMPLOYEE row with this ID; an id with no
                        // match leaves the name empty.
                        do_name = ds.Tables[0].Rows[0]["EM_NAME"].ToString();
                    }
                }

            }
            catch(Exception err)
            {
                throw err;
            }
            return do_name;
        }
        /// <summary>
        /// 查找所有能查阅病案的科室的信息
        /// </summary>
        /// <returns></returns>
        public static DataSet getAllDeInfo(string state)
        {
           
            // An exception from the query is rethrown, so this empty DataSet is returned only if
            // it is replaced by a successful query.
            DataSet ds = new DataSet();
         
            try
            {
                DBEmr.DAL.DEPARTMENT de_bll = new DBEmr.DAL.DEPARTMENT();
                // Setting the shared connection string first matters because Query below reads
                // that static value.
                DBUtility.DbHelperOra.connectionString = DBUtility.PubConstant.GetConfig("DBEMR");
                // The subquery takes the first two characters of each grade '1' department ID
                // (Oracle treats start position 0 as 1). The outer query then drops any department
                // whose whole ID equals one of those prefixes. With state "2" the department whose
                // ID is '00' is dropped as well; any other value of state keeps it.
                if (state == "2")//如果是后台操作的话
                    ds = DBUtility.DbHelperOra.Query("SELECT * FROM DEPARTMENT C WHERE  id not in(select distinct(substr(id,0,2)) from department WHERE grade like '1') AND ID NOT LIKE '00'");//病案室    
                else
                    ds = DBUtility.DbHelperOra.Query("SELECT * FROM DEPARTMENT C WHERE  id not in(select distinct(substr(id,0,2)) from department WHERE grade like '1')");//病案室    
            }
            catch(Exception err)
            {
                throw err;
            }
            return ds;
        }

        /*------------------------------------------------*/
        //文书质检
        /*------------------------------------------------*/
        /// <summary>
        /// 添加整改通知    
        /// </summary>
        /// <param name="ba_cod">病案号</param>
        /// <param name="title">标题</param>
        /// <param name="content">内容</param>
        /// <param name="em_id">医生Id</param>
        /// <returns></returns>
        public  bool addNotifyIngo(string ba_cod, string title, string content, string em_id)
        {
            // False is never returned after a failure: either Add completes and the result is
            // true, or the exception is rethrown.
            bool add = false;
            try
            {
                DBEmr.BLL.CASEHISTORY_EXAMINE_INFORM CEI_bll = new DBEmr.BLL.CASEHISTORY_EXAMINE_INFORM();
                DBEmr.Model.CASEHISTORY_EXAMINE_INFORM CEI_model = new DBEmr.Model.CASEHISTORY_EXAMINE_INFORM();
                CEI_model.CEI_BA_COD = ba_cod;//病案号
                CEI_model.CEI_CONTENT = content;//内容
                // The new ID comes from GetMaxId over CEI_ID, formatted with "D10" to ten
                // zero-padded digits. GetMaxId also resets the shared connection string.
                CEI_model.CEI_ID = Public_AM.GetMaxId("CEI_ID", "CASEHISTORY_EXAMINE_INFORM", "D10");//识别码
                CEI_model.CEI_NOTICE_ID = em_id;//医生ID
                // Rebuilds the current local time from its parts, which drops fractional seconds:
                // 14:05:09.734 is stored as 14:05:09. The same pattern is used for every timestamp
                // this class writes.
                CEI_model.CEI_NOTICE_TIME = DateTime.Parse(DateTime.Now.Year + "-" + DateTime.Now.Month + "-" + DateTime.Now.Day + " " + DateTime.Now.Hour + ":" + DateTime.Now.Minute + ":" + DateTime.Now.Second); //提交时间
                // New notices start in state "0".
                CEI_model.CEI_STATE = "0";//状态
                CEI_model.CEI_TITLE = title;//标题
                // Stores the hospital number next to the case code, at the cost of one more
                // patient query.
                CEI_model.CEI_ZY_COD = Public_AM.GetBeInHospital(ba_cod);//住院号
                CEI_bll.Add(CEI_model);//添加
                add = true;
            }
            catch (Exception err)
            {
                throw err;


            }
            return add;
        }
        /// <summary>
        /// 修改病案的状态
        /// </summary>
        /// <param name="ba_cod"></param>
        /// <returns></returns>
        public bool updataInfo(string ba_cod)
        {
            // Returns true when an archive row for the case code and its hospital number exists,
            // and false otherwise.
            bool up = false;
            try
            {
                DBEmr.BLL.ARCHIVES ba_bll = new DBEmr.BLL.ARCHIVES();
                DBEmr.Model.ARCHIVES ba_model = new DBEmr.Model.ARCHIVES();
                DataSet ds = new DataSet();
                DBEmr.BLL.MR_FILE_STATE state_bll = new DBEmr.BLL.MR_FILE_STATE();
                DBEmr.Model.MR_FILE_STATE state_model = new DBEmr.Model.MR_FILE_STATE();
                // The archive row must match both the case code and its hospital number. Each
                // GetBeInHospital call runs its own patient query, so this method queries PATIENTS
                // twice.
                ds = ba_bll.GetList("AR_COD='" + SqlText(ba_cod) + "' and AR_BEINHOSPITAL_COD='" + SqlText(Public_AM.GetBeInHospital(ba_cod)) + "'");
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // The AR_ID of the first matching row loads the full model that is updated
                    // below.
                    ba_model = ba_bll.GetModel(ds.Tables[0].Rows[0]["AR_ID"].ToString());
                    // The file-state row is keyed by "caseCode_hospitalNumber", the same key
                    // validateState and GetCaseHistoryState read.
                    state_model = state_bll.GetModel(ba_cod + "_" + Public_AM.GetBeInHospital(ba_cod));
                    // Writes only when either state is not yet at its target. If just one differs,
                    // both rows are still rewritten, which keeps them in step. File state 7 is the
                    // code GetCaseHistoryState labels 正在审阅 and the one validateState tests for.
                    if (ba_model.AR_STATE != "5" || state_model.S_STATE != 7)
                    {
                        ba_model.AR_STATE = "5";
                        state_model.S_STATE = 7;
                        ba_bll.Update(ba_model);//修改病案状态
                        state_bll.Update(state_model);//病案状态标示
                    }
                    // True whenever the archive row exists, whether or not anything had to be
                    // written.
                    up = true;
                }
            }
            catch(Exception err)
            {
                throw err;
            }

            return up;
        }
        /// <summary>
        /// 签收与存档
        /// </summary>
        /// <param name="ba_id">病案Id</param>
        /// <param name="title">标题</param>
        /// <param name="ce">内容</param>
        /// <param name="em_Id">医生Id</param>
        /// <returns></returns>
        public bool addCheckAndApproveNo_Info(string ba_id, string title, string ce, string em_Id)
        {
            bool add = false;
            try
            {
                DBEmr.BLL.CASEHISTORY_QUESTION cq_bll = new DBEmr.BLL.CASEHISTORY_QUESTION();
                DBEmr.Model.CASEHISTORY_QUESTION cq_model = new DBEmr.Model.CASEHISTORY_QUESTION();

                // The question is filed under the composite "caseCode_hospitalNumber" key, which
                // GetQuestionInfo rebuilds the same way to find it again.
                cq_model.CQ_BA_COD = ba_id + "_" + Public_AM.GetBeInHospital(ba_id);//病案编号
                cq_model.CQ_CH_ID = em_Id;//登记人
                cq_model.CQ_CH_TIME = DateTime.Parse(DateTime.Now.Year + "-" + DateTime.Now.Month + "-" + DateTime.Now.Day + " " + DateTime.Now.Hour + ":" + DateTime.Now.Minute + ":" + DateTime.Now.Second); //登记时间
                cq_model.CQ_CONTENT = ce;//内容
                // The ID comes from the current maximum CQ_ID, formatted to ten digits like the
                // notice IDs.
                cq_model.CQ_ID = Public_AM.GetMaxId("CQ_ID", "CASEHISTORY_QUESTION", "D10");//识别码
                // Questions start in state "0", the only state GetQuestionInfo lists.
                cq_model.CQ_STATE = "0";//状态
                cq_model.CQ_TITLE = title;//标题
                cq_bll.Add(cq_model);//添加
                // Set only after Add returns; a failure surfaces as a rethrown exception rather
                // than false.
                add = true;

            }
            catch (Exception err)
            {
                throw err;


            }
            return add;
        }
        /// <summary>
        /// 返回问题的相关信息
        /// </summary>
        /// <returns></returns>
        public DataTable GetQuestionInfo(string ba_cod)
        {
            DataTable dt = new DataTable();
            try
            {
                DBEmr.BLL.CASEHISTORY_QUESTION cq_bll = new DBEmr.BLL.CASEHISTORY_QUESTION();
                DataSet ds = new DataSet();

                // An empty case code skips the query and returns a DataTable with no columns at
                // all, unlike the six-column table returned otherwise.
                if (ba_cod != "")
                {
                    // Lists only open questions (CQ_STATE '0'), and only while the linked archive
                    // is in AR_STATE '5', the state updataInfo sets. The archive is matched on the
                    // first eight characters of CQ_BA_COD, which is the case code when case codes
                    // are eight characters long. No connection string is set here, so the shared
                    // static value is used.
                    ds = DBUtility.DbHelperOra.Query("select ca.CQ_ID,ca.CQ_BA_COD,ca.CQ_TITLE,ca.CQ_CONTENT,ca.CQ_CH_ID,ca.CQ_CH_TIME,ca.CQ_STATE from CASEHISTORY_QUESTION ca,ARCHIVES ar where ca.CQ_BA_COD='" + SqlText(ba_cod) + "_" + SqlText(Public_AM.GetBeInHospital(ba_cod)) + "' and ca.CQ_STATE='0' and ar.AR_STATE='5' and ar.AR_COD=substr(ca.CQ_BA_COD,0,8)");

                    // GetQuestion_Table converts the raw rows and swaps the registrar id for a
                    // name.
                    dt = this.GetQuestion_Table(ds);
                }
            }
            catch(Exception err)
            {
                throw err;
            }
            return dt;

        }
        /// <summary>
        /// 返回问题表
        /// </summary>
        /// <returns></returns>
        private DataTable GetQuestion_Table(DataSet ds)
        {
            DataTable dt = new DataTable();
            // Rows are added by position, so this column order fixes which value lands where: 编号
            // receives CQ_ID and 识别码 receives CQ_BA_COD.
            dt.Columns.Add("编号",typeof(string));
            dt.Columns.Add("识别码",typeof(string));
            dt.Columns.Add("标题",typeof(string));
            dt.Columns.Add("内容",typeof(string));
            dt.Columns.Add("登记人",typeof(string));
            dt.Columns.Add("登记时间",typeof(string));
            try
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        // Each row's registrar id becomes a name through getDoctorName, one
                        // EMPLOYEE query per row; a blank id gives a blank name without a query.
                        dt.Rows.Add(ds.Tables[0].Rows[i]["CQ_ID"].ToString(), ds.Tables[0].Rows[i]["CQ_BA_COD"].ToString(),
                            ds.Tables[0].Rows[i]["CQ_TITLE"].ToString(), ds.Tables[0].Rows[i]["CQ_CONTENT"].ToString(),
                            Public_AM.getDoctorName(ds.Tables[0].Rows[i]["CQ_CH_ID"].ToString()),
                            ds.Tables[0].Rows[i]["CQ_CH_TIME"].ToString()
                            );
                        
                    }
                }
            }
            catch(Exception err)
            {
                throw err;
            }
            return dt;
        }

        /*------------------------------------------------------*/
        //文书审核与归档
        /*------------------------------------------------------*/
        /// <summary>
        ///  病案修改、提交、归档
        /// </summary>
        /// <param name="state"></param>
        /// <param name="point"></param>
        ///  /// <param name="em_id"></param>
        /// <returns></returns>
        public bool QuestionSave(string state, string point,string em_id,string ba_cod)
        {
            bool  que = false;
            try
            {
                DBEmr.BLL.ARCHIVES ba_bll = new DBEmr.BLL.ARCHIVES();
                DBEmr.Model.ARCHIVES ba_model = new DBEmr.Model.ARCHIVES();
                DataSet ds = new DataSet();

                // Finds the archive by case code and hospital number, the same lookup updataInfo
                // uses.
                ds = ba_bll.GetList("AR_COD='" + SqlText(ba_cod) + "' and AR_BEINHOSPITAL_COD='" + SqlText(Public_AM.GetBeInHospital(ba_cod)) + "'");//得到文书信息
                if (ds.Tables[0].Rows.Count > 0)
                {

                    DBEmr.BLL.MR_FILE_STATE state_bll = new DBEmr.BLL.MR_FILE_STATE();
                    DBEmr.Model.MR_FILE_STATE state_model = new DBEmr.Model.MR_FILE_STATE();
                    ba_model = ba_bll.GetModel(ds.Tables[0].Rows[0]["AR_ID"].ToString());
                    // The file-state row, keyed by "caseCode_hospitalNumber", is loaded once and
                    // updated by whichever branch runs.
                    state_model = state_bll.GetModel(ba_cod + "_" + Public_AM.GetBeInHospital(ba_cod));

                    // state selects the action. "AA" and "BB" each update both rows; any other
                    // value changes nothing, yet the method still returns true when the archive
                    // exists.
                    if (state == "AA")//修改
                    {
                        // "AA" puts the archive in state "3", clears the audit flag, stores the
                        // score in AR_POINT and increments AR_UNTREAD_NUM (a count of 2 becomes
                        // 3).
                        ba_model.AR_STATE = "3";
                        ba_model.AR_AUDITING_SATE = "0";
                        ba_model.AR_POINT = point;
                        ba_model.AR_UNTREAD_NUM = ba_model.AR_UNTREAD_NUM + 1;
                        ba_bll.Update(ba_model);//修改病案状态
                        // File state 5 is labelled 退回 by GetCaseHistoryState. The previous last
                        // user and last time are copied into the S_LASTTIME fields before being
                        // overwritten, keeping one step of history. Reversing the order would
                        // write the new values into both pairs.
                        state_model.S_STATE = 5;
                        state_model.S_LASTTIME_TIME = state_model.S_LASTLY_TIME;
                        state_model.S_LASTTIME_USERID = state_model.S_LASTLY_USER_ID;
                        state_model.S_LASTLY_USER_ID = em_id;
                        state_model.S_LASTLY_TIME = DateTime.Parse(DateTime.Now.Year + "-" + DateTime.Now.Month + "-" + DateTime.Now.Day + " " + DateTime.Now.Hour + ":" + DateTime.Now.Minute + ":" + DateTime.Now.Second);
                        state_bll.Update(state_model);//病案状态标示
                    }
                    if (state == "BB")//通过审
                    {
                       
                        // "BB" sets archive state "2" and audit flag "1", and records em_id as
                        // reviewer with the current time. Archives in state "2" are the ones
                        // GetCaseHistoryInfo lists for filing.
                        ba_model.AR_STATE = "2";
                        ba_model.AR_AUDITING_SATE = "1";
                        ba_model.AR_POINT = point;
                        ba_model.AR_AUDITING = em_id;
                        ba_model.AR_AUDITING_TIME = DateTime.Parse(DateTime.Now.Year + "-" + DateTime.Now.Month + "-" + DateTime.Now.Day + " " + DateTime.Now.Hour + ":" + DateTime.Now.Minute + ":" + DateTime.Now.Second);
                        ba_bll.Update(ba_model);//修改病案状态
                        // File state 4 is labelled 通过审核 by GetCaseHistoryState, and the same
                        // history shift as in the "AA" branch follows.
                        state_model.S_STATE = 4;
                        state_model.S_LASTTIME_TIME = state_model.S_LASTLY_TIME;
                        state_model.S_LASTTIME_USERID = state_model.S_LASTLY_USER_ID;
                        state_model.S_LASTLY_USER_ID = em_id;
                        state_model.S_LASTLY_TIME = DateTime.Parse(DateTime.Now.Year + "-" + DateTime.Now.Month + "-" + DateTime.Now.Day + " " + DateTime.Now.Hour + ":" + DateTime.Now.Minute + ":" + DateTime.Now.Second);
                        state_bll.Update(state_model);//病案状态标示
                    }
                    // Reached for any state value once the archive row exists, including values
                    // that matched neither branch.
                    que = true;

                }
            }
            catch(Exception err)
            {
                throw err;

            }
            return que;

            
        }

        /// <summary>
        /// 验证病案状态
        /// </summary>
        /// <param name="ba_cod"></param>
        /// <returns></returns>
        public  bool validateState(string ba_cod)
        {
            bool yz = false;
            try
            {
                DBEmr.BLL.MR_FILE_STATE state_bll=new DBEmr.BLL.MR_FILE_STATE();
                DataSet ds = new DataSet();
                // The key is rebuilt as "caseCode_hospitalNumber", and only the first matching row
                // is examined.
                ds = state_bll.GetList("S_PATIENT_ID='" + SqlText(ba_cod) + "_" + SqlText(Public_AM.GetBeInHospital(ba_cod)) + "'");
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // True only for code 7, the state updataInfo sets. A missing row or any other
                    // code gives false.
                    if (ds.Tables[0].Rows[0]["S_STATE"].ToString() == "7")
                        yz = true;
                }
            }
            catch(Exception err)
            {
                throw err;
            }
            return yz;
        }

        /*----------------------------------------------------------*/
        //病历信息归档
        /*-----------------------------------------------------------*/

        /// <summary>
        /// 返回病案中的相关信息
        /// </summary>
        /// <returns></returns>
        public DataTable GetCaseHistoryInfo()
        {
             DataTable dt=new DataTable();
            try
            {
                DataSet ds = new DataSet();
                // Lists archives in state "2" joined to their patient on both case code and
                // hospital number. This uses the shared static connection string without setting
                // it.
                ds = DBUtility.DbHelperOra.Query("select ar.AR_COD,pa.PA_NAME,pa.PA_RYKB,pa.PA_DIAGNOSE_DR,ar.AR_PUTIN_PE,ar.AR_PUTIN_TIME,ar.AR_AUDITING,ar.AR_AUDITING_TIME,ar.AR_POINT from ARCHIVES ar,PATIENTS pa where ar.AR_COD=pa.PA_BINGAN_CODE and ar.AR_BEINHOSPITAL_COD=pa.PA_BEINHOSPITAL_CODE and ar.AR_STATE='2'");
                // getTableInfo converts the raw rows, replacing department and staff ids with
                // names.
                dt = this.getTableInfo(ds);

            }
            catch(Exception err)
            {
                throw err;
            }
            return dt;
        }
        /// <summary>
        /// 得到病案表
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        private DataTable getTableInfo(DataSet ds)
        {
            DataTable dt = new DataTable();
            // Nine display columns, filled by position in the loop below.
            dt.Columns.Add("识别码", typeof(string));
            dt.Columns.Add("病人姓名", typeof(string));
            dt.Columns.Add("治疗科室", typeof(string));
            dt.Columns.Add("住院医生", typeof(string));
            dt.Columns.Add("文书提交人", typeof(string));
            dt.Columns.Add("提交时间", typeof(string));
            dt.Columns.Add("文书审阅人", typeof(string));
            dt.Columns.Add("审阅通过时间", typeof(string));
            dt.Columns.Add("质控分数", typeof(string));
            try
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        // The first column rebuilds the "caseCode_hospitalNumber" key with a fresh
                        // GetBeInHospital query rather than reading AR_BEINHOSPITAL_COD. Together
                        // with the department lookup and three doctor lookups, each row can cost
                        // up to five extra queries.
                        dt.Rows.Add(ds.Tables[0].Rows[i]["AR_COD"].ToString() + "_" + Public_AM.GetBeInHospital(ds.Tables[0].Rows[i]["AR_COD"].ToString()),
                            ds.Tables[0].Rows[i]["PA_NAME"].ToString(),
                            Public_AM.GetDeName(ds.Tables[0].Rows[i]["PA_RYKB"].ToString()),
                            Public_AM.getDoctorName(ds.Tables[0].Rows[i]["PA_DIAGNOSE_DR"].ToString()),
                            Public_AM.getDoctorName(ds.Tables[0].Rows[i]["AR_PUTIN_PE"].ToString()),
                            ds.Tables[0].Rows[i]["AR_PUTIN_TIME"].ToString(),
                            Public_AM.getDoctorName(ds.Tables[0].Rows[i]["AR_AUDITING"].ToString()),
                            ds.Tables[0].Rows[i]["AR_AUDITING_TIME"].ToString(),
                            ds.Tables[0].Rows[i]["AR_POINT"].ToString()
                            );
                    }
                }
            }
            catch(Exception err)
            {
                throw err;

            }
            return dt;
        }
        /// <summary>
        /// 返回病案文件名
        /// </summary>
        /// <returns></returns>
        public DataTable GetFileInfo(string ba_cod)
        {
            DataTable dt = new DataTable();
            try
            {
                DataSet ds = new DataSet();
                DBEmr.BLL.MR_FILE_INDEX file_bll=new DBEmr.BLL.MR_FILE_INDEX();
                // PATIENT_ID is compared with ba_cod exactly as passed, with no hospital number
                // appended.
                ds = file_bll.GetList("PATIENT_ID='" + SqlText(ba_cod) + "'");

                // A DataSet with no rows yields the two-column table with no rows.
                dt = getFileTable(ds);

            }
            catch(Exception err)
            {
                throw err;
            }
            return dt;
        }
        /// <summary>
        /// 得到病案文件名集合
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        private DataTable getFileTable(DataSet ds)
        {
            DataTable dt = new DataTable();
            // The two generic column names receive TOPIC and CREATE_DATE_TIME, in that order.
            dt.Columns.Add("Column9",typeof(string));
            dt.Columns.Add("Column10",typeof(string));
            try
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                        dt.Rows.Add(ds.Tables[0].Rows[i]["TOPIC"].ToString(), ds.Tables[0].Rows[i]["CREATE_DATE_TIME"].ToString());
                }

            }
            catch(Exception err)
            {
                throw err;
            }
            return dt;
        }
        /// <summary>
        /// 保存归档信息
        /// </summary>
        /// <param name="ba_cod">病案号</param>
        /// <returns></returns>
        public bool SavePigeonholeInfo(string ba_cod, string em_id)
        {
            // Returns true only when both the patient row and the archive row exist and both
            // updates ran.
            bool pig = false;
            try
            {
                DBEmr.BLL.ARCHIVES ba_bll = new DBEmr.BLL.ARCHIVES();
                DBEmr.Model.ARCHIVES ba_model = new DBEmr.Model.ARCHIVES();
                DBEmr.BLL.PATIENTS pe_bll = new DBEmr.BLL.PATIENTS();
                DataSet ds = new DataSet();
                // The patient row supplies the fields copied into the archive below.
                ds = pe_bll.GetList("PA_BINGAN_CODE='" + SqlText(ba_cod) + "'");
                DataSet ds1 = new DataSet();
                ds1 = ba_bll.GetList("AR_COD='" + SqlText(ba_cod) + "' and AR_BEINHOSPITAL_COD='" + SqlText(Public_AM.GetBeInHospital(ba_cod)) + "'");//得到文书信息
                // If either the patient or the archive is missing, nothing is written and false is
                // returned.
                if (ds1.Tables[0].Rows.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {

                    DBEmr.BLL.MR_FILE_STATE state_bll = new DBEmr.BLL.MR_FILE_STATE();
                    DBEmr.Model.MR_FILE_STATE state_model = new DBEmr.Model.MR_FILE_STATE();
                    ba_model = ba_bll.GetModel(ds1.Tables[0].Rows[0]["AR_ID"].ToString());
                    state_model = state_bll.GetModel(ba_cod + "_" + Public_AM.GetBeInHospital(ba_cod));
                    // "4" marks the archive as filed. getZYCS counts archives in this state and
                    // GetPigeonholeCaseHistoryInfo lists them.
                    ba_model.AR_STATE = "4";//归档
                    ba_model.AR_PI_SIGNFOR_PE = em_id;//签收归档人
                    ba_model.AR_PI_SIGNFOR_TIME = DateTime.Parse(DateTime.Now.Year + "-" + DateTime.Now.Month + "-" + DateTime.Now.Day + " " + DateTime.Now.Hour + ":" + DateTime.Now.Minute + ":" + DateTime.Now.Second);
                    // Copies the patient's current doctor, department, admission time, diagnosis,
                    // attending doctor and nurse into the archive, so the filed record carries
                    // them itself.
                    ba_model.AR_DIAGNOSE_DR = ds.Tables[0].Rows[0]["PA_DIAGNOSE_DR"].ToString();//当前就诊医生
                    ba_model.AR_DIAGNOSE_DE = ds.Tables[0].Rows[0]["PA_RYKB"].ToString();//科室
                    // DateTime.Parse throws on an empty or unreadable PA_RY_TIME. Because this
                    // runs before either Update, such a failure leaves both rows unchanged.
                    ba_model.AR_RY_TIME = DateTime.Parse(ds.Tables[0].Rows[0]["PA_RY_TIME"].ToString());//住院时间
                    ba_model.AR_DIAGNOSE = ds.Tables[0].Rows[0]["PA_DIAGNOSE"].ToString();//诊断
                    ba_model.AR_DOCTOR = ds.Tables[0].Rows[0]["PA_DOCTOR"].ToString();//主治医师
                    ba_model.AR_DIAGNOSE_NURSE = ds.Tables[0].Rows[0]["PA_DIAGNOSE_NURSE"].ToString();//诊治护士
                    ba_bll.Update(ba_model);
                    // File state 2 is labelled 归档 by GetCaseHistoryState. The history shift below
                    // follows the same order as in QuestionSave.
                    state_model.S_STATE = 2;
                    state_model.S_LASTTIME_TIME = state_model.S_LASTLY_TIME;
                    state_model.S_LASTTIME_USERID = state_model.S_LASTLY_USER_ID;
                    state_model.S_LASTLY_USER_ID = em_id;
                    state_model.S_LASTLY_TIME = DateTime.Parse(DateTime.Now.Year + "-" + DateTime.Now.Month + "-" + DateTime.Now.Day + " " + DateTime.Now.Hour + ":" + DateTime.Now.Minute + ":" + DateTime.Now.Second);
                    state_bll.Update(state_model);//病案状态标示
                    pig = true;
                }
            }
            catch(Exception err)
            {
                throw err;
            }
            return pig;
        }

        /*--------------------------------------------------------*/
        //病历信息查询
        /*--------------------------------------------------------*/
        /// <summary>
        /// 得到未归档病历信息
        /// </summary>
        /// <param name="time1"></param>
        /// <param name="time2"></param>
        /// <param name="de_Name"></param>
        /// <returns></returns>
        public DataSet GetNotPigeonholeInfo(string time1, string time2, string de_Name,string Ba_cod)
        {
            DataSet ds = new DataSet();
            try
            {
                // Starting from "1=1" lets every optional filter be appended with a leading "
                // and".
                string ss = "1=1";
                // time1 and time2 must be yyyy-mm-dd dates. The range covers whole days of
                // AR_LE_TIME, from 00:00:00 of time1 through 23:59:59 of time2. Only archives in
                // state "0" or "5" are kept, and they are joined to patients on case code alone.
                ss = ss + " AND (ar.AR_LE_TIME>=to_date('" + SqlText(time1) + " 00:00:00','yyyy-mm-dd hh24:mi:ss') AND ar.AR_LE_TIME<=to_date('" + SqlText(time2) + " 23:59:59','yyyy-mm-dd hh24:mi:ss')) and ar.AR_COD=pa.PA_BINGAN_CODE and (ar.AR_STATE='0' or ar.AR_STATE='5')";
                if (de_Name != "")
                    ss = ss + " and pa.PA_RYKB='" + SqlText(this.getDe_Id(de_Name)) + "'";
                if (Ba_cod != "")
                    ss = ss + " and ar.AR_COD='" + SqlText(Ba_cod) + "' and ar.AR_BEINHOSPITAL_COD='" + SqlText(Public_AM.GetBeInHospital(Ba_cod)) + "_" + this.getZYCS(Ba_cod) + "'";
                // No connection string is set here; the shared static value is used.
                ds = DBUtility.DbHelperOra.Query("select ar.AR_LE_DE,ar.AR_COD,ar.AR_BEINHOSPITAL_COD,pa.PA_NAME,pa.PA_SEX,pa.PA_RY_TIME,ar.AR_LE_TIME,pa.PA_PRITHTIME,ar.AR_PUTIN_PE,ar.AR_PUTIN_TIME from ARCHIVES ar,PATIENTS pa where " + ss + "");

            }
            catch (Exception err)
            {
                throw err;
            }
            return ds;

        }
    
        /// <summary>
        /// 得到关链病案总条数
        /// </summary>
        /// <returns></returns>
        public string getZYCS(string ba_cod)
        {
            string count = "";
            try
            {
                DBEmr.BLL.ARCHIVES ba_bll=new DBEmr.BLL.ARCHIVES();
                DataSet ds=new DataSet();
                // Counts this case code's archive rows in state "4" (filed) and returns the count
                // as text, "0" when there are none. The table builders show it as 住院次数.
                ds=ba_bll.GetList("AR_COD='"+SqlText(ba_cod)+"' and AR_STATE='4'");
                count = ds.Tables[0].Rows.Count.ToString();
            }
            catch(Exception err)
            {
                throw err;
            }
            return count;
        }
        /// <summary>
        /// 获取科室Id
        /// </summary>
        /// <param name="de_name"></param>
        /// <returns></returns>
        public  string getDe_Id(string de_name)
        {
            string de_id = "";
            try
            {
                // An empty name returns an empty id without querying.
                if (de_name != "")
                {
                    DBEmr.DAL.DEPARTMENT de_bll = new DBEmr.DAL.DEPARTMENT();
                    DataSet ds = new DataSet();
                    // The department name must match exactly, and the ID of the first matching row
                    // is used.
                    ds = de_bll.GetList("NAME='" + SqlText(de_name) + "'");
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        de_id = ds.Tables[0].Rows[0]["ID"].ToString();
                    }
                }
            }
            catch(Exception err)
            {
                throw err;
            }
            return de_id;
        }
        /// <summary>
        // 创建datatable
        /// </summary>
        /// <returns></returns>
        public  DataTable getTable(DataSet ds)
        {

            DataTable dt = new DataTable();
            // Rows are added by position, so these eleven columns must stay in the same order as
            // the values in Rows.Add below.
            dt.Columns.Add("科室", typeof(string));
            dt.Columns.Add("病案号", typeof(string));
            dt.Columns.Add("住院号", typeof(string));
            dt.Columns.Add("姓名", typeof(string));
            dt.Columns.Add("性别", typeof(string));
            dt.Columns.Add("住院次数", typeof(string));
            dt.Columns.Add("入院日期", typeof(string));
            dt.Columns.Add("出院日期", typeof(string));
            dt.Columns.Add("年龄", typeof(string));
            dt.Columns.Add("提交人", typeof(string));
            dt.Columns.Add("提交日期", typeof(string));
            try
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        // The department is found through the patient's admission department
                        // (GetDe_Id, then GetDeName), two queries per row. The hospital column
                        // keeps the first eight characters of AR_BEINHOSPITAL_COD, and Substring
                        // throws ArgumentOutOfRangeException when the value is shorter. A blank
                        // birth time shows 未登记; otherwise GetaAge computes the age.
                        dt.Rows.Add(Public_AM.GetDeName(Public_AM.GetDe_Id(ds.Tables[0].Rows[i]["AR_COD"].ToString())),
                            ds.Tables[0].Rows[i]["AR_COD"].ToString(),
                         ds.Tables[0].Rows[i]["AR_BEINHOSPITAL_COD"].ToString().Substring(0, 8),
                            ds.Tables[0].Rows[i]["PA_NAME"].ToString(),
                            ds.Tables[0].Rows[i]["PA_SEX"].ToString(),
                            this.getZYCS(ds.Tables[0].Rows[i]["AR_COD"].ToString()),
                          ds.Tables[0].Rows[i]["PA_RY_TIME"].ToString(),
                            ds.Tables[0].Rows[i]["AR_LE_TIME"].ToString(),
                        (ds.Tables[0].Rows[i]["PA_PRITHTIME"].ToString() == "" ? "未登记" : Public_AM.GetaAge(ds.Tables[0].Rows[i]["PA_PRITHTIME"].ToString())),
                        Public_AM.getDoctorName(ds.Tables[0].Rows[i]["AR_PUTIN_PE"].ToString()),
                        ds.Tables[0].Rows[i]["AR_PUTIN_TIME"].ToString()
                        );
                    }
                }

            }
            catch(Exception err)
            {
                throw err;
            }
            return dt;
        }

        /*------------------------------------------------------*/
        //文书回收
        /*------------------------------------------------------*/

        /// <summary>
        /// 获取医生归档病案信息
        /// </summary>
        /// <param name="de_name">科室名称</param>
        /// <returns></returns>
       public  DataSet GetRetakeCaseHistory(string de_name)
        {
            DataSet ds = new DataSet();
            // Lists archives in state "1" joined to patients on case code. This filter is built
            // before the try, so a failing department lookup is thrown directly rather than
            // through the catch, with the same effect for the caller.
            string se = "ar.AR_COD=pa.PA_BINGAN_CODE and ar.AR_STATE='1'";
            // An empty department name leaves the filter out; otherwise AR_LE_DE is compared with
            // the department's id.
            if (de_name != "")
                se = se + " and ar.AR_LE_DE='" + SqlText(this.getDe_Id(de_name)) + "'";
            try
            {
                ds = DBUtility.DbHelperOra.Query("select ar.AR_LE_DE,ar.AR_COD,ar.AR_BEINHOSPITAL_COD,pa.PA_NAME,pa.PA_SEX,pa.PA_RY_TIME,ar.AR_LE_TIME,pa.PA_PRITHTIME,ar.AR_PUTIN_PE,ar.AR_PUTIN_TIME from ARCHIVES ar,PATIENTS pa where " + se + " ");
            }
            catch (Exception err)
            {
                throw err;
            }
            return ds;
        }
        /// <summary>
        /// 获取年龄
        /// </summary>
        /// <param name="br_time"></param>
        /// <returns></returns>
        public static string GetaAge(string br_time)
        {
            // The default "未知" is never returned: a successful parse replaces it, and a failed
            // parse throws.
            string age = "未知";

            try
            {
                DateTime d = DateTime.Parse(br_time).Date;

                // Only dates are subtracted, so the time of day does not change the count.
                TimeSpan NowSpan = DateTime.Now.Date - d;
                int alldays = NowSpan.Days;
                // Years are counted as 365 days and months as 30. For example, 400 days gives 1
                // year with 35 days left, then 1 month with 5 days left, shown as 1岁1月5天.
                int years = alldays / 365;
                int otherdays = alldays % 365;
                int months = otherdays / 30;
                int days = otherdays % 30;
                // Zero parts are left out, so a birth date of today or in the future gives an
                // empty string because no part is positive.
                age = years > 0 ? years + "岁" : string.Empty;
                age += months > 0 ? months + "月" : string.Empty;
                age += days > 0 ? days + "天" : string.Empty;
            }
            catch(Exception err)
            {
                throw err;
            }
            return age;

        }


        /*------------------------------------------------------*/
        //归档病历查询
        /*------------------------------------------------------*/
        /// <summary>
        /// 得到医生已归档病历信息
        /// </summary>
        /// <returns></returns>
        public DataSet GetPigeonholeCaseHistoryInfo(string de_name,string ba_cod,string Pa_name,string sex)
        {
            DataSet ds = new DataSet();
            try
            {
                // Each empty argument means no filter for that field; every given filter must
                // match exactly.
                string ss = "1=1";
                // Only filed archives (state "4") joined to their patient on case code are listed.
                ss = ss + " and ar.AR_COD=pa.PA_BINGAN_CODE and ar.AR_STATE='4'";
                if (de_name != "")
                    ss = ss + " and pa.PA_RYKB='" + SqlText(this.getDe_Id(de_name)) + "'";
                if (ba_cod != "")
                    ss = ss + " and ar.AR_COD='" + SqlText(ba_cod) + "'";
                if (Pa_name != "")
                    ss = ss + " and pa.PA_NAME='" + SqlText(Pa_name) + "'";
                if (sex != "")
                    ss = ss + " and pa.PA_SEX='" + SqlText(sex) + "'";
                ds = DBUtility.DbHelperOra.Query("select ar.AR_LE_DE,ar.AR_COD,ar.AR_BEINHOSPITAL_COD,pa.PA_NAME,pa.PA_SEX,pa.PA_RY_TIME,ar.AR_LE_TIME,pa.PA_PRITHTIME,ar.AR_PUTIN_PE,ar.AR_PUTIN_TIME,ar.AR_AUDITING,ar.AR_AUDITING_TIME,ar.AR_PI_SIGNFOR_PE,ar.AR_PI_SIGNFOR_TIME from ARCHIVES ar,PATIENTS pa where " + ss + "");

            }
            catch (Exception err)
            {
                throw err;
            }
            return ds;

        }
        /// <summary>
        /// 创建datatable
        /// </summary>
        /// <returns></returns>
        public DataTable GetPigeonholeCaseHistoryTable(DataSet ds)
        {
            // Fifteen columns, filled by position: the eleven of getTable followed by reviewer,
            // review time, filer and filing time.
            DataTable dt = new DataTable();
            dt.Columns.Add("科室", typeof(string));
            dt.Columns.Add("病案号", typeof(string));
            dt.Columns.Add("住院号", typeof(string));
            dt.Columns.Add("姓名", typeof(string));
            dt.Columns.Add("性别", typeof(string));
            dt.Columns.Add("住院次数", typeof(string));
            dt.Columns.Add("入院日期", typeof(string));
            dt.Columns.Add("出院日期", typeof(string));
            dt.Columns.Add("年龄", typeof(string));
            dt.Columns.Add("提交人", typeof(string));
            dt.Columns.Add("提交日期", typeof(string));
            dt.Columns.Add("审阅人", typeof(string));
            dt.Columns.Add("通过审阅时间", typeof(string));
            dt.Columns.Add("签收归档人", typeof(string));
            dt.Columns.Add("签收归档时间", typeof(string));
            try
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        // Department, hospital-number prefix, count and age are derived as in
                        // getTable. The submitter, reviewer and filer ids each cost one
                        // getDoctorName query unless blank.
                        dt.Rows.Add(Public_AM.GetDeName(Public_AM.GetDe_Id(ds.Tables[0].Rows[i]["AR_COD"].ToString())), ds.Tables[0].Rows[i]["AR_COD"].ToString(),
                         ds.Tables[0].Rows[i]["AR_BEINHOSPITAL_COD"].ToString().Substring(0, 8), ds.Tables[0].Rows[i]["PA_NAME"].ToString(),
                         ds.Tables[0].Rows[i]["PA_SEX"].ToString(), this.getZYCS(ds.Tables[0].Rows[i]["AR_COD"].ToString()),
                         ds.Tables[0].Rows[i]["PA_RY_TIME"].ToString(),
                         ds.Tables[0].Rows[i]["AR_LE_TIME"].ToString(), (ds.Tables[0].Rows[i]["PA_PRITHTIME"].ToString() == "" ? "未登记" : Public_AM.GetaAge(ds.Tables[0].Rows[i]["PA_PRITHTIME"].ToString())),
                         Public_AM.getDoctorName(ds.Tables[0].Rows[i]["AR_PUTIN_PE"].ToString()),
                         ds.Tables[0].Rows[i]["AR_PUTIN_TIME"].ToString(), Public_AM.getDoctorName(ds.Tables[0].Rows[i]["AR_AUDITING"].ToString()),
                         ds.Tables[0].Rows[i]["AR_AUDITING_TIME"].ToString(), Public_AM.getDoctorName(ds.Tables[0].Rows[i]["AR_PI_SIGNFOR_PE"].ToString()),
                         ds.Tables[0].Rows[i]["AR_PI_SIGNFOR_TIME"].ToString());
                    }
                }
            }
            catch(Exception err)
            {
                throw err;
            }
            return dt;
        }


        /*--------------------------------------------------*/
        //长期未完成病历查询
        /*--------------------------------------------------*/
        public DataSet Get_NonceCaseHistory(string s_time, string l_time, string de_name, string ba_cod)
        {
            DataSet ds = new DataSet();
            // Both dates are parsed before the try. ToShortDateString follows the current culture,
            // while the to_date mask below expects year-month-day, so the range works only where
            // the short date pattern produces that order.
            string s_time1 = System.DateTime.Parse(s_time).ToShortDateString();
            string l_time1 = System.DateTime.Parse(l_time).ToShortDateString();
            // Sets the shared connection string before the query below uses it.
            DbHelperOra.connectionString = PubConstant.GetConfig("DBEMR");
            string ss = "";
            try
            {
                ss = "1=1";
                // Keeps patients admitted within the inclusive day range whose file state is 0, 1,
                // 5 or 6 (书写, 修改, 退回, 招回 in GetCaseHistoryState). Each patient is matched on the
                // first eight characters of S_PATIENT_ID.
                ss = ss + " AND (pa.PA_RY_TIME>=to_date('" + s_time1 + " 00:00:00','yyyy-mm-dd hh24:mi:ss') AND pa.PA_RY_TIME<=to_date('" + l_time1 + " 23:59:59','yyyy-mm-dd hh24:mi:ss')) and substr(fs.S_PATIENT_ID,0,8)=pa.PA_BINGAN_CODE and (fs.S_STATE='0' or fs.S_STATE='1' or fs.S_STATE='5' or fs.S_STATE='6')";
                if (de_name != "")
                    ss = ss + " and pa.PA_RYKB='" + SqlText(this.getDe_Id(de_name)) + "'";
                if (ba_cod != "")
                    ss = ss + " and pa.PA_BINGAN_CODE='" + SqlText(ba_cod) + "'";
                ds = DBUtility.DbHelperOra.Query("select pa.PA_RYKB,pa.PA_BINGAN_CODE,pa.PA_BEINHOSPITAL_CODE,pa.PA_NAME,pa.PA_SEX,pa.PA_RY_TIME from MR_FILE_STATE fs,PATIENTS pa where " + ss);
            }
            catch (Exception err)
            {
                throw err;
            }
            return ds;
        }

        /// <summary>
        /// 创建datatable
        /// </summary>
        /// <returns></returns>
        public DataTable GetNonceCaseHistoryTable(DataSet ds)
        {
            DataTable dt = new DataTable();
            // Seven generic columns receive, in order: department name, case code, the first eight
            // characters of the hospital code, name, sex, filed-archive count and admission time.
            dt.Columns.Add("Column2", typeof(string));
            dt.Columns.Add("Column3", typeof(string));
            dt.Columns.Add("Column4", typeof(string));
            dt.Columns.Add("Column5", typeof(string));
            dt.Columns.Add("Column6", typeof(string));
            dt.Columns.Add("Column7", typeof(string));
            dt.Columns.Add("Column8", typeof(string));
            try
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        // Substring(0, 8) throws when the hospital code is shorter than eight
                        // characters. Each row also costs a department query and a count query.
                        dt.Rows.Add(Public_AM.GetDeName(ds.Tables[0].Rows[i]["PA_RYKB"].ToString()), ds.Tables[0].Rows[i]["PA_BINGAN_CODE"].ToString(), ds.Tables[0].Rows[i]["PA_BEINHOSPITAL_CODE"].ToString().Substring(0, 8), ds.Tables[0].Rows[i]["PA_NAME"].ToString(), ds.Tables[0].Rows[i]["PA_SEX"].ToString(), this.getZYCS(ds.Tables[0].Rows[i]["PA_BINGAN_CODE"].ToString()), ds.Tables[0].Rows[i]["PA_RY_TIME"].ToString());
                    }
                }
            }
            catch(Exception err)
            {
                throw err;
            }
            return dt;
        }


        /*--------------------------------------------------------*/
        //逾期未完成病历查询
        /*--------------------------------------------------------*/
        /// <summary>
        /// 逾期未完成病历查询
        /// </summary>
        /// <param name="de_name"></param>
        /// <returns></returns>
        public DataSet GetDemand_PaInfo(string de_name)
        {
            DataSet ds = new DataSet();
            try
            {
                // Uses the same four open file states as Get_NonceCaseHistory but no date range. A
                // department name narrows the list to that department's patients; an empty one
                // lists all.
                if (de_name != "")
                    ds = DBUtility.DbHelperOra.Query("select mr.S_PATIENT_ID,pa.PA_NAME,pa.PA_SEX,pa.PA_PRITHTIME,pa.PA_DIAGNOSE_DR,pa.PA_RY_TIME from mr_file_state mr,PATIENTS pa where (mr.S_STATE='0' or mr.S_STATE='1'or mr.S_STATE='5'or mr.S_STATE='6')and pa.PA_BINGAN_CODE=substr(mr.S_PATIENT_ID,0,8) and pa.PA_RYKB='" + SqlText(this.getDe_Id(de_name)) + "'");
                else
                    ds = DBUtility.DbHelperOra.Query("select mr.S_PATIENT_ID,pa.PA_NAME,pa.PA_SEX,pa.PA_PRITHTIME,pa.PA_DIAGNOSE_DR,pa.PA_RY_TIME from mr_file_state mr,PATIENTS pa where (mr.S_STATE='0' or mr.S_STATE='1'or mr.S_STATE='5'or mr.S_STATE='6' )and pa.PA_BINGAN_CODE=substr(mr.S_PATIENT_ID,0,8)");
            }
            catch(Exception err)
            {
                throw err;
            }
            return ds;
        }
        /// <summary>
        // 创建datatable
        /// </summary>
        /// <returns></returns>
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
                        // The first eight characters of S_PATIENT_ID give the case code, and a
                        // shorter id makes Substring throw. Age and doctor name are resolved as in
                        // the other table builders.
                        dt.Rows.Add(ds.Tables[0].Rows[i]["S_PATIENT_ID"].ToString().Substring(0, 8), ds.Tables[0].Rows[i]["PA_NAME"].ToString(), ds.Tables[0].Rows[i]["PA_SEX"].ToString(), (ds.Tables[0].Rows[i]["PA_PRITHTIME"].ToString() == "" ? "未登记" : Public_AM.GetaAge(ds.Tables[0].Rows[i]["PA_PRITHTIME"].ToString())),
                            Public_AM.getDoctorName(ds.Tables[0].Rows[i]["PA_DIAGNOSE_DR"].ToString()), ds.Tables[0].Rows[i]["PA_RY_TIME"].ToString());
                    }
                }

            }
            catch(Exception err)
            {
                throw err;
            }
            return dt;
        }
       /// <summary>
       /// Returns the bed code linked to the "caseCode_hospitalNumber" key, or "未分配" when no link
       /// row exists.
       /// </summary>
       public static  string Sickbed_cod(string ba_id)
        {
            string sic = "未分配";
            try
            {
                DBEmr.BLL.PATIENT_SICKBED_CONNECTION se_bll = new DBEmr.BLL.PATIENT_SICKBED_CONNECTION();
                DataSet ds = new DataSet();
                ds = se_bll.GetList("SIC_PA_ID='" + SqlText(ba_id)+"_"+ SqlText(GetBeInHospital(ba_id)) + "'");
                if (ds.Tables[0].Rows.Count > 0)
                {
                    sic = ds.Tables[0].Rows[0]["SIC_SIC_COD"].ToString();
                }
            }
            catch(Exception err)
            {
                throw err;
            }
            return sic;

        }
        /// <summary>
        /// Translates the numeric file state into its label. A code outside 0–8 leaves the empty
        /// string, a non-numeric code makes int.Parse throw, and a missing row gives "未处理", the
        /// same label as code 8.
        /// </summary>
        public static  string GetCaseHistoryState(string Ba_id)
        {
            string state = "";
            try
            {
                DBEmr.BLL.MR_FILE_STATE state_bll = new DBEmr.BLL.MR_FILE_STATE();
                DataSet ds = new DataSet();
                ds = state_bll.GetList("S_PATIENT_ID='" + SqlText(Ba_id) + "_" + SqlText(Public_AM.GetBeInHospital(Ba_id)) + "'");
                if (ds.Tables[0].Rows.Count > 0)
                {
                    switch (int.Parse(ds.Tables[0].Rows[0]["S_STATE"].ToString()))
                    {
                        case 0: state = "书写"; break;
                        case 1: state = "修改"; break;
                        case 2: state = "归档"; break;
                        case 3: state = "提交"; break;
                        case 4: state = "通过审核"; break;
                        case 5: state = "退回"; break;
                        case 6: state = "招回"; break;
                        case 7: state = "正在审阅"; break;
                        case 8: state = "未处理"; break;
                    }
                }
                else
                {
                    state = "未处理";
                }
            }
            catch (Exception err)
            {
                throw err;
            }
            return state;
        }
        /// <summary>
        /// 获取住院天数
        /// </summary>
        /// <param name="ry_time"></param>
        /// <returns></returns>
        public static  string GetBeInHospitalDay(string ry_time)
        {
            string str = "0";
            try
            {

                 // The database server's clock, not the local one, is the end point. TimeSpan.Days
                 // counts whole days only: an admission 3 days and 20 hours ago gives "3", and an
                 // admission time after the server time gives zero or a negative number.
                 str = (System.DateTime.Parse(DbHelperOra.GetServerTime()) - System.DateTime.Parse(ry_time)).Days.ToString();//计算住院时间
                string[] s = str.Split('.');
                str = s[0];

            }

            catch (Exception err)
            {
                throw err;
            }
            return str;
        }
        /// <summary>
        /// 获取病案类型
        /// </summary>
        /// <param name="type_id"></param>
        /// <returns></returns>
        public static string getMT_Type_Name(string type_id)
        {
            string type_name = "";
            try
            {
                DBEmr.BLL.EMR_CATALOG_DICT bll = new DBEmr.BLL.EMR_CATALOG_DICT();
                DataSet ds = new DataSet();
                // Returns the CATALOG_NAME of the first row with this catalog code, or an empty
                // string when none matches.
                ds = bll.GetList("CATALOG_CODE='" + SqlText(type_id) + "'");
                if (ds.Tables[0].Rows.Count > 0)
                    type_name = ds.Tables[0].Rows[0]["CATALOG_NAME"].ToString();
            }
            catch (Exception err)
            {
                throw err;
            }
            return type_name;
        }

        /// <summary>
        /// 修改病案文件状态
        /// </summary>
        /// <param name="flogid"></param>
        /// <param name="file_name"></param>
        /// <returns></returns>
        public static bool AdmenFileSateInfo(string flogid, string file_name)
        {
            bool is_ok = false;
            try
            {
                DbHelperOra.connectionString = PubConstant.GetConfig("DBEMR");

                // True only when exactly one row was updated. No match gives false, and so do
                // several rows with the same file name, although those rows have still been
                // changed.
                int result = DbHelperOra.ExecuteSql("update mr_file_index set FILE_FLAG='" + SqlText(flogid) + "' where FILE_NAME='" + SqlText(file_name) + "'");
                if (result == 1)
                    is_ok = true;
            }
            catch (Exception err)
            {
                throw err;
            }

            return is_ok;
        }
        /// <summary>
        /// 获取病案状态
        /// </summary>
        /// <param name="file_Name"></param>
        /// <returns></returns>
        public static string GetFileStateInfo(string file_Name)
        {
            string flog = "";
            try
            {

                DbHelperOra.connectionString = PubConstant.GetConfig("DBEMR");
                DataSet ds = new DataSet();
                // Reads FILE_FLAG from the first row with this file name; an empty string means no
                // row matched.
                ds = DbHelperOra.Query("select FILE_FLAG from mr_file_index where FILE_NAME='" + SqlText(file_Name) + "'");
                if (ds.Tables[0].Rows.Count > 0)
                    flog = ds.Tables[0].Rows[0]["FILE_FLAG"].ToString();
            }
            catch (Exception err)
            {
                throw err;
            }
            return flog;
        }
        /// <summary>
        /// 获取医生所对应护理站科室
        /// </summary>
        /// <param name="doc_id"></param>
        /// <returns></returns>
        public static string GetDis_Id(string doc_id)
        {
            string Dis_id = "";
            try
            {
                DBEmr.BLL.DOCTOR_DIS_CONNECTION dis_bll=new DBEmr.BLL.DOCTOR_DIS_CONNECTION();
                DataSet ds=new DataSet();
                // Returns DO_DIS_ID from the first link row for the doctor, or an empty string
                // when there is none.
                ds=dis_bll.GetList("DO_EM_ID='"+SqlText(doc_id)+"'");
                if (ds.Tables[0].Rows.Count > 0)
                    Dis_id = ds.Tables[0].Rows[0]["DO_DIS_ID"].ToString();
                
            }
            catch (Exception err)
            {
                throw err;
            }
            return Dis_id;

        }
        /// <summary>
        /// 删除目录下所有的xml文件
        /// </summary>
        public static void DellFileInfo(string fileTyep)
        {
            try
            {
                // fileTyep is a search pattern such as "*.xml". It is matched only in the
                // application's startup directory, not in subdirectories.
                string[] files = Directory.GetFiles(Application.StartupPath, fileTyep);
                for (int i = 0; i < files.Length; i++)
                {
                    // Clearing the read-only flag lets File.Delete remove read-only files. The
                    // flag is cleared on every matched file, including the three that are kept.
                    File.SetAttributes(files[i], FileAttributes.Normal);//把文件的只读属性去掉
                    if (files[i] != "")
                    {
                        // The kept names are matched case-insensitively by ending, so any file
                        // whose name ends in one of them, such as "mytoolbark.xml", is also kept.
                        if (!(files[i].ToLower().EndsWith("toolbardef.xml") || files[i].ToLower().EndsWith("toolbark.xml") || files[i].ToLower().EndsWith("update.xml")))
                            System.IO.File.Delete(files[i]);
                    }
                }
            }
            catch(Exception err)
            {
                throw err;
            }
        }

        /// <summary>
        /// 得到病人姓名
        /// </summary>
        /// <param name="s_ba_cod"></param>
        /// <returns></returns>
        public static  string GetPatientName(string s_ba_cod)
        {
            string name = "";
            try
            {
                DBEmr.BLL.PATIENTS pa_bll=new DBEmr.BLL.PATIENTS();
                DataSet ds=new DataSet();
                // Returns the PA_NAME of the first patient row with this case code, or an empty
                // string.
                ds=pa_bll.GetList("PA_BINGAN_CODE='"+SqlText(s_ba_cod)+"'");
                if(ds.Tables[0].Rows.Count>0)
                {
                    name=ds.Tables[0].Rows[0]["PA_NAME"].ToString();
                }



            }
            catch(Exception err)
            {
                throw err;
            }
            return name;
        }
        /// <summary>
        /// Returns the patient's PA_DIAGNOSE_DR only when an EMPLOYEE row with that ID exists, so
        /// the result is either a matched employee id or empty. This takes two queries.
        /// </summary>
        public static string MZ_DoctorInfo_ID(string ba_id)
        {
            string doctor_id = "";
            try
            {
                DBEmr.BLL.PATIENTS pa_bll = new DBEmr.BLL.PATIENTS();
                DBEmr.BLL.EMPLOYEE em_bll = new DBEmr.BLL.EMPLOYEE();
                DataSet ds = new DataSet();
                DataSet ds1 = new DataSet(); 
                ds=pa_bll.GetList("PA_BINGAN_CODE='"+SqlText(ba_id)+"'");
                if (ds.Tables[0].Rows.Count > 0)
                {
                    ds1 = em_bll.GetList("ID='" + SqlText(ds.Tables[0].Rows[0]["PA_DIAGNOSE_DR"].ToString())+ "'");
                    if (ds1.Tables[0].Rows.Count > 0)
                    {
                        doctor_id = ds1.Tables[0].Rows[0]["ID"].ToString();
                    }
                }
            }
            catch(Exception err)
            {
                throw err;
            }
            return doctor_id;
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string SqlText(string value)
        {
            // A null value comes back unchanged, and string concatenation in the callers adds
            // nothing for it, so the filter compares against ''.
            if (value == null)
                return value;
            // Doubling each single quote keeps the value inside one SQL string literal: it's
            // becomes it''s.
            return value.Replace("'", "''");
        }

    }
    
}
