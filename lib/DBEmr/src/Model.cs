/*
 * Row classes for the DAL. DbTable maps them by reflection, so each property name must equal a
 * column name in the table, and adding a property adds a column to every insert and update.
 * Columns that may be NULL use string, int? or DateTime?, which stay null when the database value
 * is DBNull.
 */
using System;

namespace DBEmr.Model
{
    /// <summary>
    /// 表 ARCHIVES 的一行
    /// </summary>
    public class ARCHIVES
    {
        /// <summary>
        /// Key for GetModel and Update. Update writes the other 14 properties of ARCHIVES.
        /// </summary>
        public string AR_ID { get; set; }
        public string AR_STATE { get; set; }
        public string AR_AUDITING_SATE { get; set; }
        public string AR_POINT { get; set; }
        /// <summary>
        /// Filled through Convert.ChangeType to int. For example, a numeric 3 becomes 3, and NULL
        /// stays null.
        /// </summary>
        public int? AR_UNTREAD_NUM { get; set; }
        public string AR_AUDITING { get; set; }
        public DateTime? AR_AUDITING_TIME { get; set; }
        public string AR_PI_SIGNFOR_PE { get; set; }
        public DateTime? AR_PI_SIGNFOR_TIME { get; set; }
        public string AR_DIAGNOSE_DR { get; set; }
        public string AR_DIAGNOSE_DE { get; set; }
        public DateTime? AR_RY_TIME { get; set; }
        public string AR_DIAGNOSE { get; set; }
        public string AR_DOCTOR { get; set; }
        public string AR_DIAGNOSE_NURSE { get; set; }
    }

    /// <summary>
    /// 表 CASEHISTORY_EXAMINE_INFORM 的一行
    /// </summary>
    public class CASEHISTORY_EXAMINE_INFORM
    {
        /// <summary>
        /// Add lists this column like any other, so the caller supplies the ID.
        /// </summary>
        public string CEI_ID { get; set; }
        public string CEI_BA_COD { get; set; }
        public string CEI_ZY_COD { get; set; }
        public string CEI_TITLE { get; set; }
        public string CEI_CONTENT { get; set; }
        public string CEI_NOTICE_ID { get; set; }
        public DateTime? CEI_NOTICE_TIME { get; set; }
        public string CEI_STATE { get; set; }
    }

    /// <summary>
    /// 表 CASEHISTORY_QUESTION 的一行
    /// </summary>
    public class CASEHISTORY_QUESTION
    {
        public string CQ_ID { get; set; }
        public string CQ_BA_COD { get; set; }
        public string CQ_TITLE { get; set; }
        public string CQ_CONTENT { get; set; }
        public string CQ_CH_ID { get; set; }
        public DateTime? CQ_CH_TIME { get; set; }
        public string CQ_STATE { get; set; }
        public string CQ_TYPE { get; set; }
    }

    /// <summary>
    /// 表 DE_CHANGE_LOG 的一行
    /// </summary>
    public class DE_CHANGE_LOG
    {
        public string DE_C_ID { get; set; }
        public string DE_C_IDENTIFY_COD { get; set; }
        public string DE_C_DE_ID { get; set; }
        public string DE_C_AMEND_EM_ID { get; set; }
        public DateTime? DE_C_AMEND_TIME { get; set; }
    }

    /// <summary>
    /// 表 METIER 的一行
    /// </summary>
    public class METIER
    {
        /// <summary>
        /// The only property, so GetModel reads only this column from the row.
        /// </summary>
        public string M_NAME { get; set; }
    }

    /// <summary>
    /// 表 NATION 的一行
    /// </summary>
    public class NATION
    {
        /// <summary>
        /// Filled from the NAME column of the row matched on ID.
        /// </summary>
        public string NAME { get; set; }
    }

    /// <summary>
    /// 表 NATIONALITY 的一行
    /// </summary>
    public class NATIONALITY
    {
        public string N_NAME { get; set; }
    }

    /// <summary>
    /// 表 MR_FILE_STATE 的一行
    /// </summary>
    public class MR_FILE_STATE
    {
        /// <summary>
        /// Key column: bound as :p0 by Update and matched by GetModel.
        /// </summary>
        public string S_PATIENT_ID { get; set; }
        /// <summary>
        /// Nullable, so a NULL state in the database reads back as null instead of 0.
        /// </summary>
        public int? S_STATE { get; set; }
        public string S_LASTLY_USER_ID { get; set; }
        public DateTime? S_LASTLY_TIME { get; set; }
        public string S_LASTTIME_USERID { get; set; }
        public DateTime? S_LASTTIME_TIME { get; set; }
    }

    /// <summary>
    /// 表 PATIENTS 的一行
    /// </summary>
    public class PATIENTS
    {
        /// <summary>
        /// Key of PATIENTS; Update writes only the other two properties.
        /// </summary>
        public string PA_ID { get; set; }
        public string PA_RYKB { get; set; }
        public string PA_DIAGNOSE_DR { get; set; }
    }
}
