/*
 * Data-access classes, one per table. Each method hands DbTable the table name and, where a single
 * row is involved, the name of the key column. DbTable builds the select, insert, update or delete
 * text, binds values as :p0, :p1 and so on, and maps rows to Model classes by property name. These
 * classes hold no state, so creating one costs nothing.
 */
using System.Data;

namespace DBEmr.DAL
{
    /// <summary>
    /// 表 ARCHIVES
    /// </summary>
    public class ARCHIVES
    {
        /// <summary>
        /// Produces "select * from ARCHIVES", plus " where " and strWhere when strWhere is not
        /// blank. The where text goes into the SQL as written.
        /// </summary>
        public DataSet GetList(string strWhere) { return DbTable.GetList("ARCHIVES", strWhere); }
        /// <summary>
        /// Runs "select * from ARCHIVES where AR_ID=:p0". Each Model property is read from the
        /// same-named column of the first row, and DBNull leaves the property null.
        /// </summary>
        public Model.ARCHIVES GetModel(string AR_ID) { return DbTable.GetModel<Model.ARCHIVES>("ARCHIVES", "AR_ID", AR_ID); }
        /// <summary>
        /// The key value binds to p0 and the other properties to p1 onward. Each property name is
        /// paired with its own marker in the same pass, so property order cannot mix them up. The
        /// method returns true when the update changed more than zero rows.
        /// </summary>
        public bool Update(Model.ARCHIVES model) { return DbTable.Update("ARCHIVES", "AR_ID", model); }
    }

    /// <summary>
    /// 表 CASEHISTORY_EXAMINE_INFORM
    /// </summary>
    public class CASEHISTORY_EXAMINE_INFORM
    {
        public DataSet GetList(string strWhere) { return DbTable.GetList("CASEHISTORY_EXAMINE_INFORM", strWhere); }
        /// <summary>
        /// Column list and markers are built together. For example, eight properties give markers
        /// :p0 through :p7.
        /// </summary>
        public void Add(Model.CASEHISTORY_EXAMINE_INFORM model) { DbTable.Add("CASEHISTORY_EXAMINE_INFORM", model); }
    }

    /// <summary>
    /// 表 CASEHISTORY_QUESTION
    /// </summary>
    public class CASEHISTORY_QUESTION
    {
        public DataSet GetList(string strWhere) { return DbTable.GetList("CASEHISTORY_QUESTION", strWhere); }
        public void Add(Model.CASEHISTORY_QUESTION model) { DbTable.Add("CASEHISTORY_QUESTION", model); }
        /// <summary>
        /// Runs "delete from CASEHISTORY_QUESTION where CQ_ID=:p0". No count is returned, so
        /// deleting a missing ID looks the same as success.
        /// </summary>
        public void Delete(string CQ_ID) { DbTable.Delete("CASEHISTORY_QUESTION", "CQ_ID", CQ_ID); }
    }

    /// <summary>
    /// 表 DEPARTMENT
    /// </summary>
    public class DEPARTMENT
    {
        public DataSet GetList(string strWhere) { return DbTable.GetList("DEPARTMENT", strWhere); }
    }

    /// <summary>
    /// 表 DE_CHANGE_LOG
    /// </summary>
    public class DE_CHANGE_LOG
    {
        public void Add(Model.DE_CHANGE_LOG model) { DbTable.Add("DE_CHANGE_LOG", model); }
    }

    /// <summary>
    /// 表 DOCTOR_DISTINCTION
    /// </summary>
    public class DOCTOR_DISTINCTION
    {
        /// <summary>
        /// Selects from the DOCTOR_DISTINCTION table.
        /// </summary>
        public DataSet GetList(string strWhere) { return DbTable.GetList("DOCTOR_DISTINCTION", strWhere); }
    }

    /// <summary>
    /// 表 DOCTOR_DIS_CONNECTION
    /// </summary>
    public class DOCTOR_DIS_CONNECTION
    {
        public DataSet GetList(string strWhere) { return DbTable.GetList("DOCTOR_DIS_CONNECTION", strWhere); }
    }

    /// <summary>
    /// 表 EMPLOYEE
    /// </summary>
    public class EMPLOYEE
    {
        public DataSet GetList(string strWhere) { return DbTable.GetList("EMPLOYEE", strWhere); }
    }

    /// <summary>
    /// 表 EMP_DEP_CONNECTION
    /// </summary>
    public class EMP_DEP_CONNECTION
    {
        public DataSet GetList(string strWhere) { return DbTable.GetList("EMP_DEP_CONNECTION", strWhere); }
    }

    /// <summary>
    /// 表 EMR_CATALOG_DICT
    /// </summary>
    public class EMR_CATALOG_DICT
    {
        public DataSet GetList(string strWhere) { return DbTable.GetList("EMR_CATALOG_DICT", strWhere); }
    }

    /// <summary>
    /// 表 EMR_USERS
    /// </summary>
    public class EMR_USERS
    {
        /// <summary>
        /// Selects from the EMR_USERS table; the result columns are whatever that table holds.
        /// </summary>
        public DataSet GetList(string strWhere) { return DbTable.GetList("EMR_USERS", strWhere); }
    }

    /// <summary>
    /// 表 METIER
    /// </summary>
    public class METIER
    {
        /// <summary>
        /// Model.METIER has only M_NAME, so select * fetches the whole row but only that column is
        /// read.
        /// </summary>
        public Model.METIER GetModel(string M_ID) { return DbTable.GetModel<Model.METIER>("METIER", "M_ID", M_ID); }
    }

    /// <summary>
    /// 表 MODULEMANAGE
    /// </summary>
    public class MODULEMANAGE
    {
        public DataSet GetList(string strWhere) { return DbTable.GetList("MODULEMANAGE", strWhere); }
    }

    /// <summary>
    /// 表 MO_TE_CONNECTION
    /// </summary>
    public class MO_TE_CONNECTION
    {
        public DataSet GetList(string strWhere) { return DbTable.GetList("MO_TE_CONNECTION", strWhere); }
    }

    /// <summary>
    /// 表 MR_FILE_INDEX
    /// </summary>
    public class MR_FILE_INDEX
    {
        public DataSet GetList(string strWhere) { return DbTable.GetList("MR_FILE_INDEX", strWhere); }
    }

    /// <summary>
    /// 表 MR_FILE_STATE
    /// </summary>
    public class MR_FILE_STATE
    {
        public DataSet GetList(string strWhere) { return DbTable.GetList("MR_FILE_STATE", strWhere); }
        /// <summary>
        /// An empty S_PATIENT_ID is bound as NULL, and "= NULL" matches no row, so the result is
        /// null.
        /// </summary>
        public Model.MR_FILE_STATE GetModel(string S_PATIENT_ID) { return DbTable.GetModel<Model.MR_FILE_STATE>("MR_FILE_STATE", "S_PATIENT_ID", S_PATIENT_ID); }
        /// <summary>
        /// For MR_FILE_STATE, S_PATIENT_ID binds to p0 and the five other properties take p1 to p5.
        /// </summary>
        public bool Update(Model.MR_FILE_STATE model) { return DbTable.Update("MR_FILE_STATE", "S_PATIENT_ID", model); }
    }

    /// <summary>
    /// 表 MR_TEMPLET_INDEX
    /// </summary>
    public class MR_TEMPLET_INDEX
    {
    }

    /// <summary>
    /// 表 NATION
    /// </summary>
    public class NATION
    {
        /// <summary>
        /// The key column of NATION is named ID.
        /// </summary>
        public Model.NATION GetModel(string ID) { return DbTable.GetModel<Model.NATION>("NATION", "ID", ID); }
    }

    /// <summary>
    /// 表 NATIONALITY
    /// </summary>
    public class NATIONALITY
    {
        public Model.NATIONALITY GetModel(string N_ID) { return DbTable.GetModel<Model.NATIONALITY>("NATIONALITY", "N_ID", N_ID); }
    }

    /// <summary>
    /// 表 OUT_SYMPTOM
    /// </summary>
    public class OUT_SYMPTOM
    {
        /// <summary>
        /// Selects from the OUT_SYMPTOM table.
        /// </summary>
        public DataSet GetList(string strWhere) { return DbTable.GetList("OUT_SYMPTOM", strWhere); }
    }

    /// <summary>
    /// 表 PATIENTS
    /// </summary>
    public class PATIENTS
    {
        public DataSet GetList(string strWhere) { return DbTable.GetList("PATIENTS", strWhere); }
        /// <summary>
        /// A row whose columns are all NULL still gives a non-null model, with every property left
        /// null.
        /// </summary>
        public Model.PATIENTS GetModel(string PA_ID) { return DbTable.GetModel<Model.PATIENTS>("PATIENTS", "PA_ID", PA_ID); }
        /// <summary>
        /// Produces "update PATIENTS set … where PA_ID=:p0" with PA_RYKB and PA_DIAGNOSE_DR as the
        /// two set columns.
        /// </summary>
        public bool Update(Model.PATIENTS model) { return DbTable.Update("PATIENTS", "PA_ID", model); }
    }

    /// <summary>
    /// 表 PATIENT_SICKBED_CONNECTION
    /// </summary>
    public class PATIENT_SICKBED_CONNECTION
    {
        public DataSet GetList(string strWhere) { return DbTable.GetList("PATIENT_SICKBED_CONNECTION", strWhere); }
    }

    /// <summary>
    /// 表 RO_TE_CONNECTION
    /// </summary>
    public class RO_TE_CONNECTION
    {
        public DataSet GetList(string strWhere) { return DbTable.GetList("RO_TE_CONNECTION", strWhere); }
    }

    /// <summary>
    /// 表 SYSCODE
    /// </summary>
    public class SYSCODE
    {
        public DataSet GetList(string strWhere) { return DbTable.GetList("SYSCODE", strWhere); }
    }

    /// <summary>
    /// 表 USER_ROLE
    /// </summary>
    public class USER_ROLE
    {
        public DataSet GetList(string strWhere) { return DbTable.GetList("USER_ROLE", strWhere); }
    }

    /// <summary>
    /// 表 US_ROLE_CONNECTION
    /// </summary>
    public class US_ROLE_CONNECTION
    {
        public DataSet GetList(string strWhere) { return DbTable.GetList("US_ROLE_CONNECTION", strWhere); }
    }

    /// <summary>
    /// 表 WATCH
    /// </summary>
    public class WATCH
    {
        /// <summary>
        /// Selects from the WATCH table; a blank strWhere returns every row.
        /// </summary>
        public DataSet GetList(string strWhere) { return DbTable.GetList("WATCH", strWhere); }
    }
}
