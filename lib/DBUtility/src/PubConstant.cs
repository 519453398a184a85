using System.Configuration;

namespace DBUtility
{
    /// <summary>
    /// 程序设置（appSettings）
    /// </summary>
    public class PubConstant
    {
        /// <summary>
        /// 设置项的值，没有时为 null
        /// </summary>
        public static string GetConfig(string key)
        {
            return ConfigurationManager.AppSettings[key];
        }
    }
}
