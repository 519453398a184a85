-- The EMR tables of the Usual helpers (DBEmr), with the columns that the given SQL, the DAL and the
-- models use. Oracle DATE columns are timestamp(0); NUMBER columns are integer.
CREATE TABLE ARCHIVES (
    AR_ID varchar(20) PRIMARY KEY,
    AR_COD varchar(20),
    AR_BEINHOSPITAL_COD varchar(30),
    AR_STATE varchar(2),
    AR_AUDITING_SATE varchar(2),
    AR_POINT varchar(10),
    AR_UNTREAD_NUM integer DEFAULT 0,
    AR_AUDITING varchar(20),
    AR_AUDITING_TIME timestamp(0),
    AR_PI_SIGNFOR_PE varchar(20),
    AR_PI_SIGNFOR_TIME timestamp(0),
    AR_DIAGNOSE_DR varchar(20),
    AR_DIAGNOSE_DE varchar(20),
    AR_RY_TIME timestamp(0),
    AR_DIAGNOSE varchar(200),
    AR_DOCTOR varchar(20),
    AR_DIAGNOSE_NURSE varchar(20),
    AR_LE_DE varchar(20),
    AR_LE_TIME timestamp(0),
    AR_PUTIN_PE varchar(20),
    AR_PUTIN_TIME timestamp(0)
);
CREATE TABLE CASEHISTORY_EXAMINE_INFORM (
    CEI_ID varchar(20) PRIMARY KEY,
    CEI_BA_COD varchar(20),
    CEI_ZY_COD varchar(30),
    CEI_TITLE varchar(100),
    CEI_CONTENT varchar(2000),
    CEI_NOTICE_ID varchar(20),
    CEI_NOTICE_TIME timestamp(0),
    CEI_STATE varchar(2)
);
CREATE TABLE CASEHISTORY_QUESTION (
    CQ_ID varchar(20) PRIMARY KEY,
    CQ_BA_COD varchar(50),
    CQ_TITLE varchar(100),
    CQ_CONTENT varchar(2000),
    CQ_CH_ID varchar(20),
    CQ_CH_TIME timestamp(0),
    CQ_STATE varchar(2),
    CQ_TYPE varchar(2)
);
CREATE TABLE DEPARTMENT (
    ID varchar(20) PRIMARY KEY,
    NAME varchar(50),
    GRADE varchar(2)
);
CREATE TABLE DE_CHANGE_LOG (
    DE_C_ID varchar(20) PRIMARY KEY,
    DE_C_IDENTIFY_COD varchar(50),
    DE_C_DE_ID varchar(20),
    DE_C_AMEND_EM_ID varchar(20),
    DE_C_AMEND_TIME timestamp(0)
);
CREATE TABLE DOCTOR_DISTINCTION (
    DO_DIS_ID varchar(10) PRIMARY KEY,
    DO_DIS_NAME varchar(50)
);
CREATE TABLE DOCTOR_DIS_CONNECTION (
    DO_EM_ID varchar(20),
    DO_DIS_ID varchar(10),
    DO_TEAM_ID varchar(20),
    DO_DE_ID varchar(20)
);
CREATE TABLE EMPLOYEE (
    ID varchar(20) PRIMARY KEY,
    EM_NAME varchar(50),
    EM_TYPE varchar(2)
);
CREATE TABLE EMP_DEP_CONNECTION (
    EMP_ID varchar(20),
    DEP_ID varchar(20)
);
CREATE TABLE EMR_CATALOG_DICT (
    CATALOG_CODE varchar(20) PRIMARY KEY,
    CATALOG_NAME varchar(100)
);
CREATE TABLE EMR_USERS (
    PA_U_ID varchar(20) PRIMARY KEY,
    US_NAME varchar(50)
);
CREATE TABLE METIER (
    M_ID varchar(10) PRIMARY KEY,
    M_NAME varchar(50)
);
CREATE TABLE MODULEMANAGE (
    M_ID varchar(20) PRIMARY KEY,
    M_NAME varchar(100)
);
CREATE TABLE MO_TE_CONNECTION (
    RO_ID varchar(20),
    MO_ID varchar(20)
);
CREATE TABLE MR_FILE_INDEX (
    FILE_NAME varchar(100),
    PATIENT_ID varchar(50),
    TOPIC varchar(100),
    CREATE_DATE_TIME timestamp(0),
    CAPTION_DATE_TIME timestamp(0),
    FILE_FLAG varchar(2)
);
CREATE TABLE MR_FILE_STATE (
    S_PATIENT_ID varchar(50) PRIMARY KEY,
    S_STATE integer,
    S_LASTLY_USER_ID varchar(20),
    S_LASTLY_TIME timestamp(0),
    S_LASTTIME_USERID varchar(20),
    S_LASTTIME_TIME timestamp(0)
);
CREATE TABLE MR_TEMPLET_INDEX (
    TEMPLET_ID varchar(20) PRIMARY KEY,
    MR_CODE varchar(20),
    MR_NAME varchar(100),
    TOPIC varchar(100),
    TEMPLET_FILE_NAME varchar(100),
    ACCESS_PATH varchar(200)
);
CREATE TABLE NATION (
    ID varchar(10) PRIMARY KEY,
    NAME varchar(50)
);
CREATE TABLE NATIONALITY (
    N_ID varchar(10) PRIMARY KEY,
    N_NAME varchar(50)
);
CREATE TABLE OUT_SYMPTOM (
    OUT_SYMPTOM_NAME varchar(100),
    OUT_SYMPTOM_DE varchar(50),
    OUT_SYMPTOM_STATE varchar(2)
);
CREATE TABLE PATIENTS (
    PA_ID varchar(20) PRIMARY KEY,
    PA_BINGAN_CODE varchar(20),
    PA_BEINHOSPITAL_CODE varchar(30),
    PA_HIS_BEINHOSPITAL_CODE varchar(30),
    PA_BEINHOSPITAL_GREE varchar(10),
    PA_NAME varchar(50),
    PA_SEX varchar(10),
    PA_PRITHTIME timestamp(0),
    PA_RYKB varchar(20),
    PA_RY_TIME timestamp(0),
    PA_LEAVEHOSPITAL_BOOKINTIME timestamp(0),
    PA_DIAGNOSE_DR varchar(20),
    PA_DOCTOR varchar(20),
    PA_DIAGNOSE_NURSE varchar(20),
    PA_DIAGNOSE varchar(200),
    PA_DIAGNOSE_DATE timestamp(0)
);
CREATE TABLE PATIENT_SICKBED_CONNECTION (
    SIC_PA_ID varchar(50),
    SIC_SIC_COD varchar(20)
);
CREATE TABLE RO_TE_CONNECTION (
    CO_RO_ID varchar(20),
    CO_TE_ID varchar(20)
);
CREATE TABLE SYSCODE (
    SYSTYPE varchar(10),
    SYSDESC varchar(500)
);
CREATE TABLE USER_ROLE (
    U_R_ID varchar(20) PRIMARY KEY,
    U_R_NAME varchar(50)
);
CREATE TABLE US_ROLE_CONNECTION (
    US_ID varchar(20),
    RO_ID varchar(20)
);
CREATE TABLE WATCH (
    EMP_ID varchar(20),
    EMP_ID1 varchar(20),
    DEP_ID varchar(20),
    W_DATE varchar(10)
);
