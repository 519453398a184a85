/*
 * Its four fields have no initializers, so each one stays null until the reading plug-in sets it.
 */
namespace InsureLib
{
    /// <summary>
    /// 读卡所得病人医保信息：医保号、卡上姓名、医保单位编码、医保接口
    /// </summary>
    public class PATIENT_INSURE_INFO
    {
        public string INSURANCE_NO;
        public string PAT_IMAGE;
        public string INSURANCE_UNIT_CODE;
        public string INSURANCE_INTERFACE_ID;
    }
}
