/*
 * Declares the contract that every insurance plug-in implements, plus two public fields for the
 * interface id and the unit id, both empty by default. Most operations take a visit number or
 * visit id and return a string result. InsureReadCard returns a PATIENT_INSURE_INFO instead, and
 * InsureGetInsureLoginByVisitId returns an InsureLogin.
 */
using System;

namespace InsureLib
{
    /// <summary>
    /// 医保接口插件的基类：HIS 医保模块按医保单位创建插件，先 InitObject、InsureInit(登录)，再调用各业务
    /// </summary>
    public abstract class InsureBase
    {
        public string INSURANCE_INTERFACE_ID = "";
        public string INSURANCE_UNIT_ID = "";

        public abstract string InitObject(string _INSURANCE_UNIT_ID);
        /// <summary>
        /// There are two InsureInit overloads: one takes an InsureLogin and returns nothing, the
        /// other takes a string and returns a string.
        /// </summary>
        public abstract void InsureInit(InsureLogin _insureLogin);
        public abstract string InsureInit(string ss);
        public abstract string InsureInitByInsuranceUnitCode(string _InsuranceUnitCode);
        public abstract string InsureShutDown(string _parm);
        public abstract InsureLogin InsureGetInsureLoginByVisitId(Int64 _VisitId);
        public abstract PATIENT_INSURE_INFO InsureReadCard(string _INSURANCE_UNIT_ID);
        public abstract string InsureOutPatSetle(string _CHARGE_REC_CLASS, string _ID);
        public abstract string InsureAdmissionRegister(string _VISIT_NO);
        public abstract string InsureAdmissionRegisterCancel(string _VISIT_NO);
        public abstract string InsureUploadAllFee(string _VISIT_NO);
        public abstract string InsureDeleteFee(string _VISIT_NO, string ss);
        public abstract string InsureDischargeRegister(string _VISIT_NO, string strParm);
        public abstract string InsureInPatSetle(string _VISIT_ID, string _VISIT_NO, string _DOCUMENT_NO);
        public abstract string InsurePrint(string _VISIT_NO);
    }
}
