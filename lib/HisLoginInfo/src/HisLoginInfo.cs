/*
 * Holds the logged-in user and the selected program as process-wide static strings, each empty
 * until it is set.
 */
namespace HisLoginInfo
{
    /// <summary>
    /// 当前登录信息：登录名、姓名，以及程序列表中选中的程序
    /// </summary>
    public static class HisLoginInfo
    {
        public static string ProgramClass = "";
        public static string SubProgramClass = "";
        public static string LOGIN_NAME = "";
        public static string STAFF_NAME = "";
    }
}
