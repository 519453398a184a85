/*
 * Carries the four login values as public strings, each empty rather than null until it is set.
 */
namespace InsureLib
{
    /// <summary>
    /// 医保登录信息：医院医保编号、经办机构编号、操作员医保编号和密码
    /// </summary>
    public class InsureLogin
    {
        public string HOSPITAL_INSURE_NO = "";
        public string AGENCIES_NO = "";
        public string STAFF_INSURE_NO = "";
        public string STAFF_INSURE_PWD = "";
    }
}
