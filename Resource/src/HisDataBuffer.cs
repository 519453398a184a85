/*
 * Holds process-wide static session data: configuration values such as the default pharmacy and
 * the hospital print name, the main frame, the current visit, and the ward's inpatient list with
 * the selected patient. Callers set the values and read them from anywhere; only the print name
 * loads itself, on first read. Patient lookups prefer the cached ward list and fall back to the
 * data layer through HisData.V_IN_PAT_LIST_MANAGE.
 */
using ControlFrame;
using HisDataManage;
using HisDataStructs;
using HisDataStructsEmr;
using System.Collections.Generic;

namespace Resource
{
    public class HisDataBuffer
    {
        public const string stringEditLoginName = "ADMINEDIT";
        public static short bOpenClass;
        public static string ProgramClass;
        public static string SubProgramClass;

        public static int iEmrFileTempNo = 0;  //文档暂存编号
        public static char isOnePharmacy;//是否只有一个药剂科
        public static string PHARMACY_ID;//基础HIS默认药剂科ID
        public static string PHARMACY_NAME;//基础HIS默认药剂科名称

        private static string hOSPITAL_PRINT_NAME;

        public static string HOSPITAL_PRINT_NAME
        {
            get
            {
                // Both null and empty trigger the query, so an empty configured value is requested
                // again on every read, and setting the property to empty forces a reload.
                if (string.IsNullOrEmpty(hOSPITAL_PRINT_NAME))
                    hOSPITAL_PRINT_NAME = DataManage.GetStringA("COM", "HOSPITAL_PRINT_NAME", "");
                return hOSPITAL_PRINT_NAME;
            }
            set
            {
                hOSPITAL_PRINT_NAME = value;
            }
        }
        /// <summary>
        /// 基础Control控件基类
        /// </summary>
        private static ControlFrame.ControlFrame _mainFrame;

        /// <summary>
        /// 基础Control控件基类
        /// </summary>
        public static ControlFrame.ControlFrame mainFrame
        {
            get { return _mainFrame; }
            set { _mainFrame = value; }
        }

        private static string _strMedManageUrl;

        public static string strMedManageUrl
        {
            get { return _strMedManageUrl; }
            set { _strMedManageUrl = value; }
        }

        private static string _strMedManageHospitalCode;

        public static string strMedManageHospitalCode
        {
            get { return _strMedManageHospitalCode; }
            set { _strMedManageHospitalCode = value; }
        }

        /// <summary>
        /// 看诊病人信息
        /// </summary>
        private static PAT_VISIT_INFO _patVisitInfo;

        public static PAT_VISIT_INFO p
        {
            get { return _patVisitInfo; }
            set { _patVisitInfo = value; }
        }
        /// <summary>
        /// 病区病人列表
        /// </summary>
        private static List<V_IN_PAT_LIST> _patList;

        public static List<V_IN_PAT_LIST> patList
        {
            get { return _patList; }
            set { _patList = value; }
        }

        private static V_IN_PAT_LIST _patSelect;

        public static V_IN_PAT_LIST patSelect
        {
            get { return _patSelect; }
            set { _patSelect = value; }
        }
        /// <summary>
        /// 根据visitid取该病人信息
        /// </summary>
        /// <param name="lVisitId"></param>
        /// <returns></returns>
        public static V_IN_PAT_LIST GetInPatByVisitId(long lVisitId)
        {
            // Scans the list in order and returns the first entry whose VISIT_ID matches. When the
            // list is null, empty or lacks the visit, the data layer is queried instead and its
            // result is returned as is.
            if (patList != null && patList.Count > 0)
            {
                foreach (var item in patList)
                {
                    if (item.VISIT_ID == lVisitId)
                        return item;
                }
            }
            return HisData.V_IN_PAT_LIST_MANAGE.GetEntityByVisitId(lVisitId);
        }
        /// <summary>
        /// 获取病区住院病人信息[GetInPatListByWardCode]
        /// </summary>
        /// <param name="strWardCode"></param>
        /// <returns></returns>
        public static string GetInPatListByWardCode(string strWardCode)
        {
            if (patList != null)
            {
                // Clear empties the old list object itself, so any code still holding a reference
                // to it sees it empty. patSelect is not reset and may point to a patient who is
                // absent from the new list.
                patList.Clear();
                patList = null;
            }
            patList = HisData.V_IN_PAT_LIST_MANAGE.GetEntityListByWardCode(strWardCode);
            // Always returns an empty string; the loaded patients are available only through
            // patList.
            return "";
        }
    }
}
