/*
 * Connects a hospital information system to a native medical-insurance library. It reads insurance
 * cards, registers and cancels inpatient admissions, uploads and deletes inpatient fee lines, and
 * records discharges. Each operation loads visit, diagnosis or fee rows through DataManage and
 * copies them into structs passed to an imported native function. When the library accepts the
 * call, it writes a status back to the HIS database. Methods return "OK" on success and a short
 * message string otherwise, so callers compare text rather than catch exceptions. The shared
 * StringBuilder fields that hold hospital, operator and unit codes are created in InitObject and
 * passed to the native calls, so InitObject must run before InsureInit and the other operations.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Runtime.InteropServices;
using System.Security.Cryptography;

using HisDataManage;

using InsureLib;
using HisLoginInfo;
namespace Insure
{
    /// <summary>
    /// Implements the InsureBase hooks for one insurance unit at a time. The unit code, interface
    /// id and unit id set by InitObject or SET_INSURANCE_UNIT_CODE decide which unit later calls
    /// act for.
    /// </summary>
    public class ZentaTia : InsureLib.InsureBase
    {
         /// <summary>
         /// Imported entry points of the native insurance library, with strings marshalled as ANSI.
         /// The code in this class treats a return of 0 as success and any other value as failure.
         /// StringBuilder arguments are marshalled as writable character buffers.
         /// </summary>
         [DllImport("LhHisServerAPI.dll", CharSet = CharSet.Ansi)]
         public static extern int IInitCardObj(int ReaderModel, int ReaderPort);
        
        [DllImport("LhHisServerAPI.dll", CharSet = CharSet.Ansi)]
        public static extern int IInitHospObj(StringBuilder sGetsureUnitNo, StringBuilder sHospNo, StringBuilder sOptNo, StringBuilder sOptPwd, StringBuilder sHospMask);
        
        [DllImport("LhHisServerAPI.dll", CharSet = CharSet.Ansi)]
        public static extern int IReadCard(ref LhHisRecInsureCard aInsureCard, StringBuilder sCard, short bReadType);
        
        [DllImport("LhHisServerAPI.dll", CharSet = CharSet.Ansi)]
        public static extern int IHisHospCheckOut(ref CheckInfo sRet, StringBuilder sGetsure, StringBuilder sInsureNo, StringBuilder sOptNo, int iCheckway, StringBuilder sOutsureWay, StringBuilder sRcptNo, StringBuilder sReRcptNo, StringBuilder sHospCode, int lRows, int bPreCheck, StringBuilder sWkYear, StringBuilder sCard, LhHisRcptItem[] sRcptItems);
        [DllImport("LhHisServerAPI.dll", CharSet = CharSet.Ansi)]
        public static extern int IHisCheckIn(ref LhHisFirstPage aFirstPage, ref LhHisRecCheckIn aRecCheckIn, int bCancel, StringBuilder sOptNo);
        
        [DllImport("LhHisServerAPI.dll", CharSet = CharSet.Ansi)]
        public static extern int IItemReg(StringBuilder sGetsureUnitNo, StringBuilder sHospCode, StringBuilder sOptNo, int iRows, RcptItems[] sRcptItems);
        
        [DllImport("LhHisServerAPI.dll", CharSet = CharSet.Ansi)]
        public static extern int IRedrawLowThanFirstPay(StringBuilder cGetsure, StringBuilder cHospCode, StringBuilder cHospNo, StringBuilder cOptNo);
        
        [DllImport("LhHisServerAPI.dll", CharSet = CharSet.Ansi)]
        public static extern int IHisOutReg(int bOut, StringBuilder sGetsure, StringBuilder sHospCode, StringBuilder sOutDate, StringBuilder sDoctor, int iCount, LhHisOutDiag[] sDiag, StringBuilder sHospNo, StringBuilder sOptNo);
        [DllImport("LhHisServerAPI.dll", CharSet = CharSet.Ansi)]
        public static extern int IHisPrintRep(int iRepNo, ref RepInfo PrintInfo, ref CheckInfo MRepInfo, StringBuilder sOptName);
        
        [DllImport("LhHisServerAPI.dll", CharSet = CharSet.Ansi)]
        public static extern int IHisShutDown();

        [DllImport("LhHisServerAPI.dll", CharSet = CharSet.Ansi)]
        public static extern int IHisPopCard();

        /// <summary>
        /// Sent as the hospital field of the admission structs and appended into sHospNo by
        /// InitObject, so both carry the same code.
        /// </summary>
        private const string InsureHospitalNo = "HOSPITAL_NO";
        private const string InsureHospitalName = "示例医疗机构";
        /// <summary>
        /// Shared native-call buffers, null until InitObject allocates them. Before that, passing
        /// them hands the library null, and the ToString or Append calls made on them throw
        /// NullReferenceException.
        /// </summary>
        private StringBuilder sHospNo = null;
        private StringBuilder sOptNo = null;
        private StringBuilder sGetsureUnitNo = null;
        private StringBuilder sOptPwd = null;

        /// <summary>
        /// Login data stored by InsureInit(InsureLogin); afterwards only the codes it appended to
        /// the buffers are used.
        /// </summary>
        InsureLogin insureLogin;
        public ZentaTia()
            : base()
        {
        }

        /// <summary>
        /// Allocates the shared buffers and fills them with fixed hospital and operator values. It
        /// then loads the unit row by id to set sureUnitNo, sGetsureUnitNo, INSURANCE_INTERFACE_ID
        /// and INSURANCE_UNIT_ID. Calling it again replaces the buffers, which discards anything
        /// InsureInit(InsureLogin) appended. It returns an empty string, and an id with no unit row
        /// throws when Rows[0] is read.
        /// </summary>
        public override string InitObject(string _INSURANCE_UNIT_ID)
        {
            sHospNo = new StringBuilder(20);
            sOptNo = new StringBuilder(20);
            sOptPwd = new StringBuilder(20);

            sHospNo.Append(InsureHospitalNo);
            sOptNo.Append("OPERATOR_NO");
            sOptPwd.Append("OPERATOR_PASSWORD");

            DataSet dsUnit = DataManage.GetData("COM", "GET_BY_P2", "INSURANCE_UNIT", _INSURANCE_UNIT_ID);
            sureUnitNo = dsUnit.Tables[0].Rows[0]["INSURANCE_UNIT_CODE"].ToString();

            sGetsureUnitNo = new StringBuilder(50);
            sGetsureUnitNo.Append(sureUnitNo);

            INSURANCE_INTERFACE_ID = dsUnit.Tables[0].Rows[0]["INSURANCE_INTERFACE_ID"].ToString();
            INSURANCE_UNIT_ID = _INSURANCE_UNIT_ID;
            return "";
        }

        /// <summary>
        /// Appends the login's codes to the buffers from InitObject without clearing them. Each
        /// buffer ends up as its InitObject text followed by the login value, so "X" plus "Y"
        /// becomes "XY", and a second call appends again.
        /// </summary>
        public override void InsureInit(InsureLogin _insureLogin)
        {
            insureLogin = _insureLogin;
            sHospNo.Append(insureLogin.HOSPITAL_INSURE_NO);
            sGetsureUnitNo.Append(insureLogin.AGENCIES_NO);
            sOptNo.Append(insureLogin.STAFF_INSURE_NO);
            sOptPwd.Append(insureLogin.STAFF_INSURE_PWD);
        }
        /// <summary>
        /// Always returns null; no login is derived from the visit.
        /// </summary>
        public override InsureLogin InsureGetInsureLoginByVisitId(Int64 _VisitId)
        {
            return null;
        }
        /// <summary>
        /// Unit code loaded by InitObject or replaced by SET_INSURANCE_UNIT_CODE; sGetsureUnitNo
        /// carries the same text to the library.
        /// </summary>
        private  string sureUnitNo;

        /// <summary>
        /// Forty spaces, used by the getNew helpers so that every string member of a struct is
        /// non-null and of this length before native code sees it.
        /// </summary>
        string csz = new string(' ', 40); 
        /// <summary>
        /// Runs a full card-read cycle: InitObject for the unit, InsureInit("") to open the reader
        /// and hospital object, IReadCard, then InsureShutDown. The result string of InsureInit is
        /// not checked, so an init failure shows up only as a failed read.
        /// </summary>
        public override PATIENT_INSURE_INFO InsureReadCard(string _INSURANCE_UNIT_ID)
        {
            try
            {
                // A null or empty unit id falls back to "2" before InitObject loads the unit row.
                if(string.IsNullOrEmpty(_INSURANCE_UNIT_ID))_INSURANCE_UNIT_ID="2";
                InitObject(_INSURANCE_UNIT_ID);
                PATIENT_INSURE_INFO insureInfo = new PATIENT_INSURE_INFO();
                InsureInit("");
                ////磁卡函数方式
                LhHisRecInsureCard aInsureCard = new LhHisRecInsureCard();
                StringBuilder sCard = new StringBuilder(2510);
                int iRet = IReadCard(ref aInsureCard, sCard, 0);
                // A failed read does not throw. The caller gets an info object with no card fields
                // set, and the library is still shut down.
                if (iRet != 0) { InsureShutDown(""); return insureInfo; }
                insureInfo.INSURANCE_NO = aInsureCard.insure_no;
                insureInfo.PAT_IMAGE = aInsureCard.insure_name;
                insureInfo.INSURANCE_UNIT_CODE = aInsureCard.getsure_unit_no;
                // The interface id is looked up by the unit code read from the card, not by the id
                // passed in. A card from another unit therefore reports that unit's interface.
                insureInfo.INSURANCE_INTERFACE_ID = DataManage.GetStringA("COM", "GET_INSURANCE_INTERFACE_ID_BY_INSURANCE_UNIT_CODE", aInsureCard.getsure_unit_no);
                InsureShutDown("");
                return insureInfo;
            }
            catch (Exception)
            {
            }
            // Reached only after an exception was caught, in which case the shutdown call above
            // was skipped.
            return null;
          
        }
        /// <summary>
        /// Every caller in this class passes 0 for both the reader model and the port.
        /// </summary>
        public int _IInitCardObj(int ReaderModel, int ReaderPort)
        {
            return IInitCardObj(ReaderModel, ReaderPort);
        }
        public int _IInitCardObj()
        {
            return _IInitCardObj(0, 0);
        }
        /// <summary>
        /// Returns the unit code stored for the visit and maps an empty result to null, so callers
        /// need to test only for null.
        /// </summary>
        public string GET_INSURANCE_UNIT_CODE_BY_VISIT_NO(string _VISIT_NO)
        {
            string insure_no = DataManage.GetStringA("HIS", "INSURANCE_UNIT_CODE_BY_VISIT_NO", _VISIT_NO);
            if (string.IsNullOrEmpty(insure_no))
            {
                return null;
            }
            return insure_no;
        }

        /// <summary>
        /// Replaces the unit code and rebuilds sGetsureUnitNo from it alone, so none of the earlier
        /// text survives. Native calls made later send this code.
        /// </summary>
        public void SET_INSURANCE_UNIT_CODE(string _InsuranceUnitCode)
        {
            sureUnitNo = _InsuranceUnitCode;
            if (sGetsureUnitNo == null) sGetsureUnitNo = new StringBuilder(20);
            else
            {
                sGetsureUnitNo.Remove(0, sGetsureUnitNo.Length);
                sGetsureUnitNo.Length = 0;
                sGetsureUnitNo = new StringBuilder(20);
            }
            sGetsureUnitNo.Append(sureUnitNo);
        }
        /// <summary>
        /// Opens the card reader, then the hospital object using the current unit, hospital,
        /// operator and password buffers; the argument is ignored. If the reader fails, the
        /// hospital object is not attempted. Returns "OK" or a message naming the first call that
        /// returned non-zero. sHospMask is a local buffer whose contents are never read.
        /// </summary>
        public override string InsureInit(string ss)
        {
            int i = _IInitCardObj(0, 0);
            if (i != 0) return "IInitCardObj 失败";

            StringBuilder sHospMask = new StringBuilder(50);

            i = IInitHospObj(sGetsureUnitNo, sHospNo, sOptNo, sOptPwd, sHospMask);
            if (i != 0) return "IInitHospObj 失败";

           return "OK";

          

        }
        /// <summary>
        /// Same sequence as InsureInit(string), but first switches the unit code, so the hospital
        /// object opens for the given code instead of the one loaded by InitObject.
        /// </summary>
        public override string InsureInitByInsuranceUnitCode(string _InsuranceUnitCode)
        {

            SET_INSURANCE_UNIT_CODE(_InsuranceUnitCode);

            int i = _IInitCardObj(0, 0);
            if (i != 0) return "IInitCardObj 失败";

            StringBuilder sHospMask = new StringBuilder(50);
            

            i = IInitHospObj(sGetsureUnitNo, sHospNo, sOptNo, sOptPwd, sHospMask);
            if (i != 0) return "IInitHospObj 失败";

            return "OK";



        }

        /// <summary>
        /// Closes the library session. InsureReadCard and Test ignore what it returns.
        /// </summary>
        public override string InsureShutDown(string _parm)
        {
            int i = IHisShutDown();
            if (i != 0) return "IHisShutDown 失败";

            return "OK";
        }
        /// <summary>
        /// Reads one card without opening the hospital object and returns its insurance number, or
        /// a failure message. Shutdown runs after both a successful and a failed read, but not when
        /// reader init fails.
        /// </summary>
        public string Test()
        {
            int i = _IInitCardObj(0, 0);
            if (i != 0) return "IInitCardObj 失败";

            ////磁卡函数方式
            LhHisRecInsureCard aInsureCard = new LhHisRecInsureCard();
            StringBuilder sCard = new StringBuilder(2510);
            int iRet = IReadCard(ref aInsureCard, sCard, 0);
            if (iRet != 0) { InsureShutDown(""); return "IReadCard 失败"; }
            string insureNo = aInsureCard.insure_no;
            InsureShutDown("");
            return insureNo;



        }



        /// <summary>
        /// 门诊划卡
        /// </summary>
        /// <param name="_CHARGE_REC_CLASS"></param>
        /// <param name="_ID"></param>
        /// <returns></returns>
        public override string InsureOutPatSetle(string _CHARGE_REC_CLASS, string _ID)
        {
            string sPreBillId1 = _CHARGE_REC_CLASS + _ID;

            ////磁卡函数方式
            LhHisRecInsureCard aInsureCard = new LhHisRecInsureCard();
            StringBuilder sCard = new StringBuilder(2510);
            return "IReadCard 失败";
        }

        /// <summary>
        /// Registers an inpatient admission with the insurer. It loads the visit row and requires
        /// an ID number, bed and attending doctor, then picks the outpatient and admission
        /// diagnoses. Next it reads the card, matches its name against the visit, fills the
        /// first-page and check-in structs and calls IHisCheckIn with cancel flag 0. Last, it
        /// records the insurance number against the visit in HIS. The first missing item ends the
        /// call with its own message, before the card is read.
        /// </summary>
        public override string InsureAdmissionRegister(string _VISIT_NO)
        {
            DataSet dsVisit = DataManage.GetData("EMR", "GET_BY_CLASS", "V_PAT_VISIT_REC_BY_VISIT_NO", _VISIT_NO);
            // Requires exactly one table with at least one row; only the first row is used.
            if (!(dsVisit != null && dsVisit.Tables.Count == 1 && dsVisit.Tables[0].Rows.Count > 0)) return "没有明细";
            string PAT_NAME = dsVisit.Tables[0].Rows[0]["PAT_NAME"].ToString();
            string PAT_ID = dsVisit.Tables[0].Rows[0]["PAT_ID"].ToString();
            string VISIT_ID = dsVisit.Tables[0].Rows[0]["VISIT_ID"].ToString();
            string PAT_AGE = dsVisit.Tables[0].Rows[0]["PAT_AGE"].ToString();

            string DEPT_NAME = dsVisit.Tables[0].Rows[0]["DEPT_NAME"].ToString();
            string PAT_CONDITION_NAME = dsVisit.Tables[0].Rows[0]["PAT_CONDITION_NAME"].ToString();
            string BED_LABEL = dsVisit.Tables[0].Rows[0]["BED_LABEL"].ToString();
            string DOCTOR_IN_CHARGE_NAME = dsVisit.Tables[0].Rows[0]["DOCTOR_IN_CHARGE_NAME"].ToString();
            string ID_NO = dsVisit.Tables[0].Rows[0]["ID_NO"].ToString();
            string ADMISSION_DATE = dsVisit.Tables[0].Rows[0]["ADMISSION_DATE"].ToString();

            if (string.IsNullOrEmpty(ID_NO))
            {
                return "没有身份证号";
            }
            if (string.IsNullOrEmpty(BED_LABEL))
            {
                return "没有床位号";
            }
            if (string.IsNullOrEmpty(DOCTOR_IN_CHARGE_NAME))
            {
                return "没有主治医生";
            }
            string DiagName = "";

            string MZ_DT_Diag = DiagName;
            string RY_DT_Diag = DiagName;

            // Diagnoses are fetched by the VISIT_ID from the visit row, not by the visit number
            // passed in.
            DataSet ds = DataManage.GetData("EMR", "GET_BY_CLASS", "V_PAT_DIAGNOSIS", VISIT_ID);
            if (ds != null && ds.Tables.Count == 1 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow r in ds.Tables[0].Rows)
                {
                    // DiagName ends as the last row's name plus note, and each of MZ and RY keeps
                    // the last row of its own kind. For example, an outpatient row A followed by a
                    // row of another kind B gives MZ = A with RY empty, and the fallback below
                    // turns RY into B.
                    DiagName = r["诊断名称"].ToString() + r["说明"].ToString();
                    if (r["诊断属性"].ToString() == "门诊诊断" || r["诊断属性"].ToString() == "门诊中医诊断")
                        MZ_DT_Diag = r["诊断名称"].ToString() + r["说明"].ToString();
                    if (r["诊断属性"].ToString() == "入院诊断")
                        RY_DT_Diag = r["诊断名称"].ToString() + r["说明"].ToString();
                }
            }

            // A kind with no rows takes the last diagnosis of any kind. Both stay empty only when
            // there are no rows or every name and note is empty.
            if (string.IsNullOrEmpty(MZ_DT_Diag)) MZ_DT_Diag = DiagName;
            if (string.IsNullOrEmpty(RY_DT_Diag)) RY_DT_Diag = DiagName;

            if (string.IsNullOrEmpty(MZ_DT_Diag))
            {
                return "没有门诊诊断";
            }

            if (string.IsNullOrEmpty(RY_DT_Diag))
            {
                return "没有入院诊断";
            }

            ////磁卡函数方式
            LhHisRecInsureCard aInsureCard = getNewLhHisRecInsureCard();

            StringBuilder sCard = new StringBuilder(2510);
            // The card struct is prefilled by getNewLhHisRecInsureCard, unlike InsureReadCard,
            // which passes a default struct; the read type here is 1.
            int iRet = IReadCard(ref aInsureCard, sCard, 1);
            if (iRet != 0) return "IReadCard 失败";

            // Plain string inequality, so any difference between the visit name and the card name,
            // including trailing spaces, rejects the card and reports the card's name.
            if (PAT_NAME != aInsureCard.insure_name)
            {
                return "名称不符 卡名为:" + aInsureCard.insure_name;
            }
            ////磁卡事务化函数方式
            LhHisFirstPage aFirstPage = getNewLhHisFirstPage();
            aFirstPage.getsure_unit_no = aInsureCard.getsure_unit_no;
            aFirstPage.patient_id = aInsureCard.insure_no; //本人的保险号
            // The visit number goes out as hosp_code. The fee upload, fee deletion and discharge
            // calls pass the same visit number as their hospital-code argument.
            aFirstPage.hosp_code = _VISIT_NO;
            aFirstPage.charge_type = "1"; //居民的收费方式,为1
            aFirstPage.p_name = aInsureCard.insure_name;
            aFirstPage.sex = aInsureCard.insure_sex;
            aFirstPage.birth_day = aInsureCard.insure_birth;
            aFirstPage.p_age = PAT_AGE;
            aFirstPage.married = "";
            aFirstPage.profession = "";
            aFirstPage.birth_place = "";
            aFirstPage.nation = "";
            aFirstPage.citizen = "";
            aFirstPage.p_id = ID_NO;
            aFirstPage.unit_name = aInsureCard.unit_name;
            aFirstPage.used = "0"; //0新增  2取消
            aFirstPage.hosp_way = "正常";
            aFirstPage.hosp_state = PAT_CONDITION_NAME; //进场状态
            aFirstPage.dept_in = DEPT_NAME;
            aFirstPage.bed_no = BED_LABEL;
            aFirstPage.hosp_date = ADMISSION_DATE;
            aFirstPage.out_date = "";
            aFirstPage.mz_dia = MZ_DT_Diag; //1  门诊确定的住院原因
            aFirstPage.mz_dt = DOCTOR_IN_CHARGE_NAME; // 门诊接诊大夫，可以为空 
            aFirstPage.hosp_dia = RY_DT_Diag;//1  入院确定的住院原因
            aFirstPage.hosp_outs = "";
            aFirstPage.main_dt = DOCTOR_IN_CHARGE_NAME;
            aFirstPage.doctor = DOCTOR_IN_CHARGE_NAME;
            aFirstPage.times = "";
            aFirstPage.hospital = InsureHospitalNo;
            aFirstPage.first_date = ADMISSION_DATE;
            // Uses the operator buffer's current text, which includes anything
            // InsureInit(InsureLogin) appended.
            aFirstPage.operator_no = sOptNo.ToString();

            // Identity fields are copied from the card, except hosp_no, which takes the fixed
            // hospital constant.
            LhHisRecCheckIn aRecCheckIn = getNewLhHisRecCheckIn();
            aRecCheckIn.hosp_no = InsureHospitalNo;
            aRecCheckIn.private_code = "";
            aRecCheckIn.insure_no = aInsureCard.insure_no;
            aRecCheckIn.getsure_unit_no = aInsureCard.getsure_unit_no;
            aRecCheckIn.insure_name = aInsureCard.insure_name;
            aRecCheckIn.insure_sex = aInsureCard.insure_sex;
            aRecCheckIn.insure_birth = aInsureCard.insure_birth;
            aRecCheckIn.id_card_no = aInsureCard.id_card_no;
            aRecCheckIn.unit_no = aInsureCard.unit_no;

            // Cancel flag 0 means register. InsureAdmissionRegisterCancel builds the same structs
            // and passes 1.
            int i = IHisCheckIn(ref aFirstPage, ref aRecCheckIn, 0, sOptNo);

            if (i != 0) return "IHisCheckIn 医保的入院登记 失败";

            // Parameter layout is VISIT_ID;INSURANCE_UNIT_ID;;;insurance number;1, with two empty
            // slots. For example, visit 7, unit 2 and card number X give "7;2;;;X;1".
            // INSURANCE_UNIT_ID must already have been set by InitObject.
            string p = string.Format("{0};{1};;;{2};1", VISIT_ID, INSURANCE_UNIT_ID, aInsureCard.insure_no);
            string result_code = DataManage.SetStringA("HIS", "InsureAdmissionRegister", p, "");

            // The insurer already holds the admission at this point, so a failed HIS write is
            // reported on its own and the check-in is not undone.
            if (result_code != "OK")
            {
                return "医保入院登记成功,但保存到HIS失败！请记下 或收费号和管理员联系:" + result_code;
            }

            return "OK";
        }

        /// <summary>
        /// Follows InsureAdmissionRegister step for step, including the visit and diagnosis checks
        /// and the card-name match. It calls IHisCheckIn with cancel flag 1 and writes nothing back
        /// to HIS.
        /// </summary>
        public override string InsureAdmissionRegisterCancel(string _VISIT_NO)
        {
            DataSet dsVisit = DataManage.GetData("EMR", "GET_BY_CLASS", "V_PAT_VISIT_REC_BY_VISIT_NO", _VISIT_NO);
            if (!(dsVisit != null && dsVisit.Tables.Count == 1 && dsVisit.Tables[0].Rows.Count > 0)) return "没有明细";
            string PAT_NAME = dsVisit.Tables[0].Rows[0]["PAT_NAME"].ToString();
            string PAT_ID = dsVisit.Tables[0].Rows[0]["PAT_ID"].ToString();
            string VISIT_ID = dsVisit.Tables[0].Rows[0]["VISIT_ID"].ToString();
            string PAT_AGE = dsVisit.Tables[0].Rows[0]["PAT_AGE"].ToString();

            string DEPT_NAME = dsVisit.Tables[0].Rows[0]["DEPT_NAME"].ToString();
            string PAT_CONDITION_NAME = dsVisit.Tables[0].Rows[0]["PAT_CONDITION_NAME"].ToString();
            string BED_LABEL = dsVisit.Tables[0].Rows[0]["BED_LABEL"].ToString();
            string DOCTOR_IN_CHARGE_NAME = dsVisit.Tables[0].Rows[0]["DOCTOR_IN_CHARGE_NAME"].ToString();
            string ID_NO = dsVisit.Tables[0].Rows[0]["ID_NO"].ToString();
            string ADMISSION_DATE = dsVisit.Tables[0].Rows[0]["ADMISSION_DATE"].ToString();

            if (string.IsNullOrEmpty(ID_NO))
            {
                return "没有身份证号";
            }
            if (string.IsNullOrEmpty(BED_LABEL))
            {
                return "没有床位号";
            }
            if (string.IsNullOrEmpty(DOCTOR_IN_CHARGE_NAME))
            {
                return "没有主治医生";
            }
            string DiagName = "";

            string MZ_DT_Diag = DiagName;
            string RY_DT_Diag = DiagName;

            DataSet ds = DataManage.GetData("EMR", "GET_BY_CLASS", "V_PAT_DIAGNOSIS", VISIT_ID);
            if (ds != null && ds.Tables.Count == 1 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow r in ds.Tables[0].Rows)
                {
                    DiagName = r["诊断名称"].ToString() + r["说明"].ToString();
                    if (r["诊断属性"].ToString() == "门诊诊断" || r["诊断属性"].ToString() == "门诊中医诊断")
                        MZ_DT_Diag = r["诊断名称"].ToString() + r["说明"].ToString();
                    if (r["诊断属性"].ToString() == "入院诊断")
                        RY_DT_Diag = r["诊断名称"].ToString() + r["说明"].ToString();
                }
            }

            if (string.IsNullOrEmpty(MZ_DT_Diag)) MZ_DT_Diag = DiagName;
            if (string.IsNullOrEmpty(RY_DT_Diag)) RY_DT_Diag = DiagName;

            if (string.IsNullOrEmpty(MZ_DT_Diag))
            {
                return "没有门诊诊断";
            }

            if (string.IsNullOrEmpty(RY_DT_Diag))
            {
                return "没有入院诊断";
            }

            ////磁卡函数方式
            LhHisRecInsureCard aInsureCard = getNewLhHisRecInsureCard();
            StringBuilder sCard = new StringBuilder(2510);
            int iRet = IReadCard(ref aInsureCard, sCard, 1);
            if (iRet != 0) return "IReadCard 失败";

            if (PAT_NAME != aInsureCard.insure_name)
            {
                return "名称不符 卡名为:" + aInsureCard.insure_name;
            }
            ////磁卡事务化函数方式
            LhHisFirstPage aFirstPage = getNewLhHisFirstPage();
            aFirstPage.getsure_unit_no = aInsureCard.getsure_unit_no;
            aFirstPage.patient_id = aInsureCard.insure_no; //本人的保险号
            aFirstPage.hosp_code = _VISIT_NO;
            aFirstPage.charge_type = "1"; //居民的收费方式,为1
            aFirstPage.p_name = aInsureCard.insure_name;
            aFirstPage.sex = aInsureCard.insure_sex;
            aFirstPage.birth_day = aInsureCard.insure_birth;
            aFirstPage.p_age = PAT_AGE;
            aFirstPage.married = "";
            aFirstPage.profession = "";
            aFirstPage.birth_place = "";
            aFirstPage.nation = "";
            aFirstPage.citizen = "";
            aFirstPage.p_id = ID_NO;
            aFirstPage.unit_name = aInsureCard.unit_name;
            aFirstPage.used = "0"; //0新增  2取消
            aFirstPage.hosp_way = "正常";
            aFirstPage.hosp_state = PAT_CONDITION_NAME; //进场状态
            aFirstPage.dept_in = DEPT_NAME;
            aFirstPage.bed_no = BED_LABEL;
            aFirstPage.hosp_date = ADMISSION_DATE;
            aFirstPage.out_date = "";
            aFirstPage.mz_dia = MZ_DT_Diag; //1  门诊确定的住院原因
            aFirstPage.mz_dt = DOCTOR_IN_CHARGE_NAME; // 门诊接诊大夫，可以为空 
            aFirstPage.hosp_dia = RY_DT_Diag;//1  入院确定的住院原因
            aFirstPage.hosp_outs = "";
            aFirstPage.main_dt = DOCTOR_IN_CHARGE_NAME;
            aFirstPage.doctor = DOCTOR_IN_CHARGE_NAME;
            aFirstPage.times = "";
            aFirstPage.hospital = InsureHospitalNo;
            aFirstPage.first_date = ADMISSION_DATE;
            aFirstPage.operator_no = sOptNo.ToString();

            LhHisRecCheckIn aRecCheckIn = getNewLhHisRecCheckIn();
            aRecCheckIn.hosp_no = InsureHospitalNo;
            aRecCheckIn.private_code = "";
            aRecCheckIn.insure_no = aInsureCard.insure_no;
            aRecCheckIn.getsure_unit_no = aInsureCard.getsure_unit_no;
            aRecCheckIn.insure_name = aInsureCard.insure_name;
            aRecCheckIn.insure_sex = aInsureCard.insure_sex;
            aRecCheckIn.insure_birth = aInsureCard.insure_birth;
            aRecCheckIn.id_card_no = aInsureCard.id_card_no;
            aRecCheckIn.unit_no = aInsureCard.unit_no;

            int i = IHisCheckIn(ref aFirstPage, ref aRecCheckIn, 1, sOptNo);

            if (i != 0) return "IHisCheckIn 医保的入院取消 失败";

            return "OK";
        }
        /// <summary>
         /// 把住院费用上传医保
         /// </summary>
         /// <param name="_VISIT_NO"></param>
         /// <returns></returns>
        public override string InsureUploadAllFee(string _VISIT_NO)
        {

            
                // Fee rows are selected by the visit number and the interface id from InitObject,
                // joined with ";".
                DataSet ds = DataManage.GetData("HIS", "getInPatFeeListByVisitNo", _VISIT_NO+";"+INSURANCE_INTERFACE_ID, "");
                if (ds != null && ds.Tables.Count == 1 && ds.Tables[0].Rows.Count > 0)
                {

                    // A validation pass runs before anything is sent, and the first row lacking a
                    // department, staff or item mapping stops the upload. The department and staff
                    // messages append the empty value itself, so only the item message identifies
                    // the row.
                    foreach (DataRow r in ds.Tables[0].Rows)
                    {
                        if (string.IsNullOrEmpty(r["INSURANCE_DEPT_ID"].ToString()))
                        {
                            return "科室没有对码" + r["INSURANCE_DEPT_ID"].ToString();
                        }
                        if (string.IsNullOrEmpty(r["INSURE_STAFF_ID"].ToString()))
                        {
                            return "人员没有对码" + r["INSURE_STAFF_ID"].ToString();
                        }
                        if (string.IsNullOrEmpty(r["INSURE_ITEM_ID"].ToString()))
                        {
                            return "药品没有对码" + r["ITEM_NAME"].ToString() + r["ITEM_ID"].ToString();
                        }
                    }

                    // The insurance number comes from HIS for the visit rather than from a card,
                    // so no card is read here.
                    string patNiNo = DataManage.GetStringA("HIS", "INSURANCE_NO_BY_VISIT_NO", _VISIT_NO);
                    if (string.IsNullOrEmpty(patNiNo))
                    {
                        return "没有insure_no";
                    }
                    else
                    {
                        DataSet returnds = new DataSet();
                        DataTable returnSerial = new DataTable();
                        returnSerial.Columns.Add("SERIAL_NO", typeof(string));

                        // A second pass builds two parallel collections in row order: the serial
                        // numbers to flag as uploaded, and the item array sent to IItemReg. num
                        // starts at -1 so the first increment targets index 0.
                        int count = ds.Tables[0].Rows.Count;
                        RcptItems[] sRcptItems = new RcptItems[count];// 处方条目信息
                        int num = -1;
                        foreach (DataRow row in ds.Tables[0].Rows)
                        {
                            DataRow r = returnSerial.NewRow();
                            r["SERIAL_NO"] = row["SERIAL_NO"].ToString();
                            returnSerial.Rows.Add(r);

                            num += 1;
                            RcptItems aRcptItems = getNewRcptItems();
                            aRcptItems.r_date = row["FEE_DATE"].ToString();
                            aRcptItems.insure_no = patNiNo;
                            aRcptItems.dept_id = row["INSURANCE_DEPT_ID"].ToString();
                            aRcptItems.doctor_id = row["INSURE_STAFF_ID"].ToString();
                            aRcptItems.days = "1";
                            aRcptItems.inter_id = row["INSURE_ITEM_ID"].ToString();// 收费项目编码

                            aRcptItems.price = row["SALE_PRICE"].ToString();
                            aRcptItems.amount = row["AMOUNT2"].ToString();
                            aRcptItems.days = "1";
                            aRcptItems.operator_no = sOptNo.ToString();
                            sRcptItems[num] = aRcptItems;
                        }
                        returnds.Tables.Add(returnSerial);

                        StringBuilder hospCode = new StringBuilder(10);
                        hospCode.Append(_VISIT_NO);
                        // All rows go out in one call together with their count. A non-zero result
                        // is included in the message and no HIS flag is set.
                        int i = IItemReg(sGetsureUnitNo, hospCode, sOptNo, count, sRcptItems);
                        if (i != 0) return "1 IItemReg 失败 错误返回" + i;
                      
                        // Flags exactly the serial numbers just sent, through the one-table
                        // DataSet. If this fails the insurer already holds the items, which is why
                        // the message suggests deleting the upload and sending it again.
                        string result_code = DataManage.SetData("HIS", "InsureUploadAllFeeEditUploadFlag", _VISIT_NO, "", returnds);
                        if (result_code != "OK")
                        {
                            return "1 医保上传成功,但保存到HIS上传标志失败！请删除已经上传的费用再上传试试,或请记下处方或收费号和管理员联系:" + result_code;
                        }


                    }
                }
                else
                {
                    return "没有明细";
                }
            
            // Reached only after both the upload and the flag update have succeeded, or when the
            // insurance-number lookup was empty.
            return "OK";
        }


        /// <summary>
        /// 删除医保上已上传的费用
        /// </summary>
        /// <param name="_VISIT_NO"></param>
        /// <param name="ss"></param>
        /// <returns></returns>
        public override string InsureDeleteFee(string _VISIT_NO, string ss)
        {
            // Removes every uploaded fee for the visit at the insurer in one call, then clears the
            // HIS upload flags using "0;" followed by the visit number. An empty visit number
            // stops before either call.
            if (string.IsNullOrEmpty(_VISIT_NO))
            {
                return "没有 住院号";
            }
            StringBuilder hospCode = new StringBuilder(10);
            hospCode.Append(_VISIT_NO);
            int i = IRedrawLowThanFirstPay(sGetsureUnitNo, hospCode, sHospNo, sOptNo);
            if (i != 0) return "删除服务器上已经上传的所有费用 失败";

            string result_code = DataManage.SetStringA("HIS", "InsureDeleteAllFeeEditUploadFlag", "0;" + _VISIT_NO, "");

            if (result_code != "OK")
            {
                return "删除服务器上已经上传的所有费用成功,但保存到HIS上传标志失败！请记下处方或收费号和管理员联系:" + result_code;
            }
           

            return "OK";
        }




        /// <summary>
        /// Records a discharge. It collects the discharge diagnoses and builds one LhHisOutDiag per
        /// diagnosis, calls IHisOutReg with the server's current date, then marks the visit in HIS
        /// with "visit number;1". strParm is copied unchanged into the cure effect of every
        /// diagnosis.
        /// </summary>
        public override string InsureDischargeRegister(string _VISIT_NO, string strParm)
        {
            string cure_effect = strParm;

            string doctor_name = "";
            DataSet dsDiag = DataManage.GetData("EMR", "GET_BY_CLASS", "V_PAT_DIAGNOSIS_BY_VISIT_NO", _VISIT_NO);
            if (!(dsDiag != null && dsDiag.Tables.Count == 1 && dsDiag.Tables[0].Rows.Count > 0)) return "没诊断";
            int CHZD = 0;
            // The first pass counts discharge diagnoses and keeps the diagnosing doctor of the
            // last one; that one name is sent for the whole discharge.
            foreach (DataRow r in dsDiag.Tables[0].Rows)
            {
                if (r["诊断属性"].ToString() == "出院诊断")
                {
                    doctor_name = r["诊断人"].ToString();
                    CHZD++;
                }
            }
            if (CHZD <= 0) return "没诊断";

            if (string.IsNullOrEmpty(doctor_name))
            {
                return "没有诊断医生名称";
            }


            // The array is sized from the count, so the second pass, which applies the same
            // filter, fills every slot. For example, four diagnosis rows of which two are
            // discharge diagnoses give a two-element array and iCount 2.
            LhHisOutDiag[] sDiag = new LhHisOutDiag[CHZD];// 诊断集 

            int j = 0;
            foreach (DataRow r in dsDiag.Tables[0].Rows)
            {
                if (r["诊断属性"].ToString() == "出院诊断")
                {
                    LhHisOutDiag aOutDiag = getNewLhHisOutDiag();
                    aOutDiag.icd = r["ICD编码"].ToString();
                    aOutDiag.cure_effect = cure_effect;//  1有效   2无效
                    sDiag[j] = aOutDiag;
                    j++;
                }
            }



            // The out date is fetched from the server already formatted as yyyy-MM-dd instead of
            // being read from the local clock.
            string date = DataManage.GetStringA("COM", "GetDateTime", "yyyy-MM-dd");
            StringBuilder sOutDate = new StringBuilder(10);
            sOutDate.Append(date);
            StringBuilder sDoctor = new StringBuilder(10);
            sDoctor.Append(doctor_name);

            StringBuilder hospCode = new StringBuilder(10);
            hospCode.Append(_VISIT_NO);
            // The first argument is 0; the unit, hospital and operator buffers are the same ones
            // shared with the other native calls.
            int i = IHisOutReg(0, sGetsureUnitNo, hospCode, sOutDate, sDoctor, CHZD, sDiag, sHospNo, sOptNo);
            if (i != 0) return "IHisCheckIn 医保的出院 失败";
            // Written only after the insurer accepted the discharge, so a failure here leaves HIS
            // without the flag while the insurer has the discharge, and the message reports that
            // split.
            string result_code = DataManage.SetStringA("HIS", "InsureDischargeRegister", _VISIT_NO + ";1", "");

            if (result_code != "OK")
            {
                return "医保出院成功,但保存到HIS失败！请删除已经上传的费用再上传试试,或请记下处方或收费号和管理员联系:" + result_code;
            }

            return "OK";
        }

        private string PadString(string strParm, int iBillLength)
        {
            string tempstr = "";
            if (strParm == null) strParm = "";
            // Left-pads with zeros up to iBillLength and returns longer input unchanged; null
            // counts as empty. For example, PadString("123", 6) gives "000123". The padding needed
            // must not exceed the length of LS, or Substring throws.
            if (strParm.Length >= iBillLength) return strParm;//不满iBillLength,左面补0
            string LS = "00000000000000000000000000000000000000000000000000000000";
            // j is the start index that leaves exactly c zeros to the end of LS. With iBillLength
            // 6 and "123", c is 3, so Substring takes the last three zeros.
            int j = LS.Length - (iBillLength - strParm.Length);//计算补几个0

            int c = iBillLength - strParm.Length;
            LS = LS.Substring(j, c);
            tempstr = LS + strParm;
            return tempstr;
        }

        /// <summary>
        /// Performs no settlement. It returns a message directing the user to the insurance
        /// software, which callers see as a result other than "OK".
        /// </summary>
        public override string InsureInPatSetle(string _VISIT_ID, string _VISIT_NO, string _DOCUMENT_NO)
        {
            return "请在医保软件中结算";
        }

        /// <summary>
        /// Returns an empty string without calling the library.
        /// </summary>
        public override string InsurePrint(string _VISIT_NO)
        {
            return "";
        }
        /// <summary>
        /// Prints report iRepNo through the library, passing the logged-in staff name as the
        /// operator name. Returns "OK" or a failure message.
        /// </summary>
        public string insurePrint(int iRepNo, RepInfo PrintInfo, CheckInfo MRepInfo)
        {
            StringBuilder sOptName = new StringBuilder(10);
            sOptName.Append(HisLoginInfo.HisLoginInfo.STAFF_NAME);
            int ir = IHisPrintRep(iRepNo, ref PrintInfo, ref MRepInfo, sOptName);
            if (ir != 0) return "insurePrint 失败";
            return "OK";
        }


        /// <summary>
        /// Builds a first-page struct with every string member set to csz so that none is null when
        /// marshalled. InsureAdmissionRegister and the cancel method then overwrite the members
        /// they use.
        /// </summary>
        private LhHisFirstPage getNewLhHisFirstPage()
        {
            LhHisFirstPage aFirstPage = new LhHisFirstPage();
            aFirstPage.getsure_unit_no = csz;
            aFirstPage.patient_id = csz;
            aFirstPage.hosp_code = csz;
            aFirstPage.charge_type = csz;
            aFirstPage.p_name = csz;
            aFirstPage.sex = csz;
            aFirstPage.birth_day = csz;
            aFirstPage.p_age = csz;
            aFirstPage.married = csz;
            aFirstPage.profession = csz;
            aFirstPage.birth_place = csz;
            aFirstPage.nation = csz;
            aFirstPage.citizen = csz;
            aFirstPage.p_id = csz;
            aFirstPage.unit_name = csz;
            aFirstPage.used = csz;
            aFirstPage.hosp_way = csz;
            aFirstPage.hosp_state = csz;
            aFirstPage.dept_in = csz;
            aFirstPage.bed_no = csz;
            aFirstPage.hosp_date = csz;
            aFirstPage.out_date = csz;
            aFirstPage.mz_dia = csz;
            aFirstPage.mz_dt = csz;
            aFirstPage.hosp_dia = csz;
            aFirstPage.hosp_outs = csz;
            aFirstPage.main_dt = csz;
            aFirstPage.doctor = csz;
            aFirstPage.times = csz;
            aFirstPage.hospital = csz;
            aFirstPage.first_date = csz;
            aFirstPage.operator_no = csz;
            return aFirstPage;
        }
        /// <summary>
        /// Same prefill for the check-in struct; all nine of its members are overwritten by the
        /// admission methods.
        /// </summary>
        private LhHisRecCheckIn getNewLhHisRecCheckIn()
        {
            LhHisRecCheckIn aRecCheckIn = new LhHisRecCheckIn();
            aRecCheckIn.hosp_no = csz;
            aRecCheckIn.private_code = csz;
            aRecCheckIn.insure_no = csz;
            aRecCheckIn.getsure_unit_no = csz;
            aRecCheckIn.insure_name = csz;
            aRecCheckIn.insure_sex = csz;
            aRecCheckIn.insure_birth = csz;
            aRecCheckIn.id_card_no = csz;
            aRecCheckIn.unit_no = csz;
            return aRecCheckIn;
        }

        /// <summary>
        /// Prefills every card member with csz before IReadCard writes into the struct; the
        /// admission methods use this, while InsureReadCard and Test pass a default-constructed
        /// card.
        /// </summary>
        private LhHisRecInsureCard getNewLhHisRecInsureCard()
        {
            LhHisRecInsureCard aInsureCard = new LhHisRecInsureCard();
            aInsureCard.getsure_unit_no = csz;
            aInsureCard.insure_card_no = csz;
            aInsureCard.insure_no = csz;
            aInsureCard.id_card_no = csz;
            aInsureCard.insure_type = csz;
            aInsureCard.r_date = csz;
            aInsureCard.insure_mask = csz;
            aInsureCard.p_acct_cost = csz;
            aInsureCard.p_pay_cost = csz;
            aInsureCard.insure_payed = csz;
            aInsureCard.last_date = csz;
            aInsureCard.private_code = csz;
            aInsureCard.last_hospital = csz;
            aInsureCard.getsure_unit_name = csz;
            aInsureCard.card_code = csz;
            aInsureCard.acct_today = csz;
            aInsureCard.cur_year = csz;
            aInsureCard.last_hospital_level = csz;
            aInsureCard.cur_first_pay = csz;
            aInsureCard.mk_sum = csz;
            aInsureCard.per_sum = csz;
            aInsureCard.pub_pay_sum = csz;
            aInsureCard.first_pay_sum = csz;
            aInsureCard.priv_pay_sum = csz;
            aInsureCard.pub_defray_sum = csz;
            aInsureCard.last_rcpt_no = csz;
            aInsureCard.last_sum = csz;
            aInsureCard.alter_date = csz;
            aInsureCard.times = csz;
            aInsureCard.timec = csz;
            aInsureCard.timeh = csz;
            aInsureCard.salary = csz;
            aInsureCard.last_go = csz;
            aInsureCard.last_get_div = csz;
            aInsureCard.per_in = csz;
            aInsureCard.per_in_get = csz;
            aInsureCard.pay_in = csz;
            aInsureCard.per_div = csz;
            aInsureCard.pay_div = csz;
            aInsureCard.insure_name = csz;
            aInsureCard.insure_sex = csz;
            aInsureCard.insure_outtype = csz;
            aInsureCard.insure_birth = csz;
            aInsureCard.insure_add_date = csz;
            aInsureCard.unit_no = csz;
            aInsureCard.cur_other_pay = csz;
            aInsureCard.other_pay_sum = csz;
            aInsureCard.insure_vol = csz;
            aInsureCard.hospital = csz;
            aInsureCard.unit_go = csz;
            aInsureCard.unit_go_yes = csz;
            aInsureCard.per_go = csz;
            aInsureCard.per_go_yes = csz;
            aInsureCard.other_go = csz;
            aInsureCard.other_go_yes = csz;
            aInsureCard.err_go = csz;
            aInsureCard.err_go_yes = csz;
            aInsureCard.discount_sum = csz;
            aInsureCard.unit_append = csz;
            aInsureCard.add_sum1 = csz;
            aInsureCard.add_sum2 = csz;
            aInsureCard.last_go_no_get = csz;
            aInsureCard.hosp_Start = csz;
            aInsureCard.max_pay = csz;
            aInsureCard.independence_rate = csz;
            aInsureCard.addin_years = csz;
            aInsureCard.pay_sum = csz;
            aInsureCard.unit_name = csz;
            aInsureCard.tbdj = csz;
            aInsureCard.tbmc = csz;
            aInsureCard.qedz_flag = csz;
            return aInsureCard;
        }


        /// <summary>
        /// Returns a check-out result struct with every amount set to zero; qedz is assigned the
        /// literal 0 rather than x.
        /// </summary>
        private CheckInfo getNewCheckInfo()
        {
            ////医保返回值
            CheckInfo sRet = new CheckInfo();
            double x = 0;
            sRet.jb_zf = x;
            sRet.jb_bfzf = x;
            sRet.jb_qfx = x;
            sRet.jb_blzf = x;
            sRet.jb_tczf = x;
            sRet.jb_gzzf = x;
            sRet.jb_gefy = x;

            sRet.bc_gf_hgfy = x;
            sRet.bc_gf_blzf = x;
            sRet.bc_gf_bbpf = x;
            sRet.bc_ge_hgfy = x;
            sRet.bc_ge_blzf = x;
            sRet.bc_ge_bbpf = x;
            sRet.bc_ge_qtzf = x;

            sRet.gwy_hgfy = x;
            sRet.gwy_pf1 = x;
            sRet.gwy_pf2 = x;
            sRet.gwy_pf3 = x;
            sRet.gwy_pf4 = x;
            sRet.gwy_hjpf = x;
            sRet.gwy_qtzf = x;
            sRet.jb_zje = x;

            sRet.jb_cdzh = x;
            sRet.jb_one_blzf = x;
            sRet.jb_one_tczf = x;
            sRet.jb_two_blzf = x;
            sRet.jb_two_tczf = x;
            sRet.jb_thr_blzf = x;
            sRet.jb_thr_tczf = x;

            sRet.qedz = 0;
            sRet.yyfd = x;
            return sRet;
        }
        /// <summary>
        /// Item template with twenty-space strings in every field except appr_flag, which gets a
        /// single space. InsureUploadAllFee calls it once per fee row and then overwrites the other
        /// fields.
        /// </summary>
        private RcptItems getNewRcptItems()
        {
            RcptItems aRcptItems = new RcptItems();
            string strFormat = new string(' ', 20);
            aRcptItems.inter_id = strFormat;
            aRcptItems.amount = strFormat;
            aRcptItems.days = strFormat;
            aRcptItems.dept_id = strFormat;
            aRcptItems.doctor_id = strFormat;
            aRcptItems.operator_no = strFormat;
            aRcptItems.r_date = strFormat;
            aRcptItems.insure_no = strFormat;
            aRcptItems.price = strFormat;
            aRcptItems.appr_flag = " ";
            return aRcptItems;
        }
        /// <summary>
        /// Both fields start as ten spaces before the discharge loop sets the ICD code and the cure
        /// effect.
        /// </summary>
        private LhHisOutDiag getNewLhHisOutDiag()
        {
            LhHisOutDiag aOutDiag = new LhHisOutDiag();
            string s = new string(' ', 10);
            aOutDiag.icd = s;
            aOutDiag.cure_effect = s;
            return aOutDiag;
        }

        /// <summary>
        /// Report template whose string members are all forty spaces, the same width as csz.
        /// </summary>
        private RepInfo getNewRepInfo()
        {
            RepInfo PrintInfo = new RepInfo();
            string str = new string(' ', 40);
            PrintInfo.r_header = str;
            PrintInfo.p_name = str;
            PrintInfo.r_date = str;
            PrintInfo.acct_left = str;
            PrintInfo.self_pay = str;
            PrintInfo.insure_pay = str;
            PrintInfo.total_cost = str;
            PrintInfo.self_cost = str;
            PrintInfo.s_others = str;
            PrintInfo.s_opt = str;
            PrintInfo.rcpt_no = str;
            PrintInfo.part_pay = str;
            PrintInfo.high_pay = str;
            PrintInfo.acct_cost = str;
            PrintInfo.getsure_unit_no = str;
            PrintInfo.insure_no = str;
            PrintInfo.hosp_code = str;
            PrintInfo.hosp_name = str;
            PrintInfo.unit_name = str;
            PrintInfo.insure_outtype = str;
            PrintInfo.bed_no = str;
            PrintInfo.outsure_way = str;
            PrintInfo.hosp_no = str;
            PrintInfo.wk_year = str;
            PrintInfo.cash_pay = str;

            return PrintInfo;
        }
    }

}
