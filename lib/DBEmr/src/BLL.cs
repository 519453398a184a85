/*
 * Business-layer classes, one per table, each owning one instance of the DAL class with the same
 * name and passing every call straight through. Each result comes from DbTable. GetList returns a
 * DataSet whose first table holds the matching rows. GetModel returns one mapped row or null.
 * Update reports whether a row changed, and Add and Delete return nothing. No checking or caching
 * happens at this layer, so every call reaches the database.
 */
using System.Data;

namespace DBEmr.BLL
{
    /// <summary>
    /// 表 ARCHIVES
    /// </summary>
    public class ARCHIVES
    {
        /// <summary>
        /// Created with the object and stateless, so one ARCHIVES instance can be reused for any
        /// number of calls.
        /// </summary>
        private readonly DAL.ARCHIVES dal = new DAL.ARCHIVES();
        /// <summary>
        /// strWhere is SQL text without the word where. Blank text returns the whole table, and
        /// null throws from Trim inside DbTable.
        /// </summary>
        public DataSet GetList(string strWhere) { return dal.GetList(strWhere); }
        /// <summary>
        /// Returns null when no row has this AR_ID. Otherwise the first matching row is mapped onto
        /// the model's properties.
        /// </summary>
        public Model.ARCHIVES GetModel(string AR_ID) { return dal.GetModel(AR_ID); }
        /// <summary>
        /// Writes every non-key property, so fields left null in the model become NULL in the row.
        /// Returns false when no row has the model's AR_ID.
        /// </summary>
        public bool Update(Model.ARCHIVES model) { return dal.Update(model); }
    }

    /// <summary>
    /// 表 CASEHISTORY_EXAMINE_INFORM
    /// </summary>
    public class CASEHISTORY_EXAMINE_INFORM
    {
        private readonly DAL.CASEHISTORY_EXAMINE_INFORM dal = new DAL.CASEHISTORY_EXAMINE_INFORM();
        public DataSet GetList(string strWhere) { return dal.GetList(strWhere); }
        /// <summary>
        /// Inserts every model property as a column, so CEI_ID must be set by the caller; an unset
        /// one is stored as NULL.
        /// </summary>
        public void Add(Model.CASEHISTORY_EXAMINE_INFORM model) { dal.Add(model); }
    }

    /// <summary>
    /// 表 CASEHISTORY_QUESTION
    /// </summary>
    public class CASEHISTORY_QUESTION
    {
        private readonly DAL.CASEHISTORY_QUESTION dal = new DAL.CASEHISTORY_QUESTION();
        public DataSet GetList(string strWhere) { return dal.GetList(strWhere); }
        /// <summary>
        /// Like the other Add methods this returns nothing, so the caller learns of failure only
        /// through the database exception.
        /// </summary>
        public void Add(Model.CASEHISTORY_QUESTION model) { dal.Add(model); }
        /// <summary>
        /// Removes all rows whose CQ_ID equals the value. An empty string is bound as NULL and
        /// matches nothing.
        /// </summary>
        public void Delete(string CQ_ID) { dal.Delete(CQ_ID); }
    }

    /// <summary>
    /// 表 DEPARTMENT
    /// </summary>
    public class DEPARTMENT
    {
        private readonly DAL.DEPARTMENT dal = new DAL.DEPARTMENT();
        /// <summary>
        /// The result set holds every column of DEPARTMENT, because the query is select *.
        /// </summary>
        public DataSet GetList(string strWhere) { return dal.GetList(strWhere); }
    }

    /// <summary>
    /// 表 DE_CHANGE_LOG
    /// </summary>
    public class DE_CHANGE_LOG
    {
        private readonly DAL.DE_CHANGE_LOG dal = new DAL.DE_CHANGE_LOG();
        /// <summary>
        /// Inserts the five DE_CHANGE_LOG properties; no key is generated here.
        /// </summary>
        public void Add(Model.DE_CHANGE_LOG model) { dal.Add(model); }
    }

    /// <summary>
    /// 表 DOCTOR_DIS_CONNECTION
    /// </summary>
    public class DOCTOR_DIS_CONNECTION
    {
        private readonly DAL.DOCTOR_DIS_CONNECTION dal = new DAL.DOCTOR_DIS_CONNECTION();
        public DataSet GetList(string strWhere) { return dal.GetList(strWhere); }
    }

    /// <summary>
    /// 表 EMPLOYEE
    /// </summary>
    public class EMPLOYEE
    {
        private readonly DAL.EMPLOYEE dal = new DAL.EMPLOYEE();
        public DataSet GetList(string strWhere) { return dal.GetList(strWhere); }
    }

    /// <summary>
    /// 表 EMP_DEP_CONNECTION
    /// </summary>
    public class EMP_DEP_CONNECTION
    {
        private readonly DAL.EMP_DEP_CONNECTION dal = new DAL.EMP_DEP_CONNECTION();
        public DataSet GetList(string strWhere) { return dal.GetList(strWhere); }
    }

    /// <summary>
    /// 表 EMR_CATALOG_DICT
    /// </summary>
    public class EMR_CATALOG_DICT
    {
        private readonly DAL.EMR_CATALOG_DICT dal = new DAL.EMR_CATALOG_DICT();
        public DataSet GetList(string strWhere) { return dal.GetList(strWhere); }
    }

    /// <summary>
    /// 表 METIER
    /// </summary>
    public class METIER
    {
        private readonly DAL.METIER dal = new DAL.METIER();
        /// <summary>
        /// The returned model has only M_NAME filled, since that is the only property Model.METIER
        /// declares.
        /// </summary>
        public Model.METIER GetModel(string M_ID) { return dal.GetModel(M_ID); }
    }

    /// <summary>
    /// 表 MODULEMANAGE
    /// </summary>
    public class MODULEMANAGE
    {
        private readonly DAL.MODULEMANAGE dal = new DAL.MODULEMANAGE();
        public DataSet GetList(string strWhere) { return dal.GetList(strWhere); }
    }

    /// <summary>
    /// 表 MO_TE_CONNECTION
    /// </summary>
    public class MO_TE_CONNECTION
    {
        private readonly DAL.MO_TE_CONNECTION dal = new DAL.MO_TE_CONNECTION();
        public DataSet GetList(string strWhere) { return dal.GetList(strWhere); }
    }

    /// <summary>
    /// 表 MR_FILE_INDEX
    /// </summary>
    public class MR_FILE_INDEX
    {
        private readonly DAL.MR_FILE_INDEX dal = new DAL.MR_FILE_INDEX();
        public DataSet GetList(string strWhere) { return dal.GetList(strWhere); }
    }

    /// <summary>
    /// 表 MR_FILE_STATE
    /// </summary>
    public class MR_FILE_STATE
    {
        private readonly DAL.MR_FILE_STATE dal = new DAL.MR_FILE_STATE();
        public DataSet GetList(string strWhere) { return dal.GetList(strWhere); }
        /// <summary>
        /// Keyed on S_PATIENT_ID; returns null when the patient has no state row.
        /// </summary>
        public Model.MR_FILE_STATE GetModel(string S_PATIENT_ID) { return dal.GetModel(S_PATIENT_ID); }
        /// <summary>
        /// Writes S_STATE, both user IDs and both times. A null S_STATE or time clears that column.
        /// </summary>
        public bool Update(Model.MR_FILE_STATE model) { return dal.Update(model); }
    }

    /// <summary>
    /// 表 NATION
    /// </summary>
    public class NATION
    {
        private readonly DAL.NATION dal = new DAL.NATION();
        /// <summary>
        /// Looks up by the ID column and fills only NAME.
        /// </summary>
        public Model.NATION GetModel(string ID) { return dal.GetModel(ID); }
    }

    /// <summary>
    /// 表 NATIONALITY
    /// </summary>
    public class NATIONALITY
    {
        private readonly DAL.NATIONALITY dal = new DAL.NATIONALITY();
        /// <summary>
        /// Looks up by N_ID and fills only N_NAME.
        /// </summary>
        public Model.NATIONALITY GetModel(string N_ID) { return dal.GetModel(N_ID); }
    }

    /// <summary>
    /// 表 PATIENTS
    /// </summary>
    public class PATIENTS
    {
        private readonly DAL.PATIENTS dal = new DAL.PATIENTS();
        public DataSet GetList(string strWhere) { return dal.GetList(strWhere); }
        /// <summary>
        /// Returns null when PA_ID matches no row.
        /// </summary>
        public Model.PATIENTS GetModel(string PA_ID) { return dal.GetModel(PA_ID); }
        /// <summary>
        /// Writes PA_RYKB and PA_DIAGNOSE_DR for the row of PA_ID; true only if that row exists.
        /// </summary>
        public bool Update(Model.PATIENTS model) { return dal.Update(model); }
    }

    /// <summary>
    /// 表 PATIENT_SICKBED_CONNECTION
    /// </summary>
    public class PATIENT_SICKBED_CONNECTION
    {
        private readonly DAL.PATIENT_SICKBED_CONNECTION dal = new DAL.PATIENT_SICKBED_CONNECTION();
        public DataSet GetList(string strWhere) { return dal.GetList(strWhere); }
    }

    /// <summary>
    /// 表 RO_TE_CONNECTION
    /// </summary>
    public class RO_TE_CONNECTION
    {
        private readonly DAL.RO_TE_CONNECTION dal = new DAL.RO_TE_CONNECTION();
        public DataSet GetList(string strWhere) { return dal.GetList(strWhere); }
    }

    /// <summary>
    /// 表 SYSCODE
    /// </summary>
    public class SYSCODE
    {
        private readonly DAL.SYSCODE dal = new DAL.SYSCODE();
        public DataSet GetList(string strWhere) { return dal.GetList(strWhere); }
    }

    /// <summary>
    /// 表 USER_ROLE
    /// </summary>
    public class USER_ROLE
    {
        private readonly DAL.USER_ROLE dal = new DAL.USER_ROLE();
        /// <summary>
        /// Returns a DataSet even when nothing matches, with an empty first table.
        /// </summary>
        public DataSet GetList(string strWhere) { return dal.GetList(strWhere); }
    }

    /// <summary>
    /// 表 US_ROLE_CONNECTION
    /// </summary>
    public class US_ROLE_CONNECTION
    {
        private readonly DAL.US_ROLE_CONNECTION dal = new DAL.US_ROLE_CONNECTION();
        public DataSet GetList(string strWhere) { return dal.GetList(strWhere); }
    }
}
