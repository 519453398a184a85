/*
 * Fetches client resources from the configured web server and caches them on disk, so later calls
 * skip the network. The image getters build a relative path from a style or category folder. They
 * join it both to the server address in DataManage.strWebServerIp and to a cache path under the
 * user temp folder, then let GetFileFormLocalFirst decide whether to download. GetAssembly does
 * the same for DLLs under a fixed folder and compares a SHA-256 hash from the application
 * settings. GetTableFiledsStructs caches table schemas as XML. The static bIsTest flag makes the
 * cache helpers delete cached copies first, and GetAssembly resets it to false.
 */
using System;
using System.Linq;
using System.Text;
using System.Net;
using System.IO;
using System.Reflection;
using System.Drawing;
using System.Windows.Forms;
using HisDataManage;
using ClassLib;

namespace Resource
{
    /// <summary>
    /// 资源类
    /// </summary>
    public class ComResource
    {
        /// <summary>
        /// 图片目录
        /// </summary>
        private const string ImagesCatalog = "images";
        /// <summary>
        /// 语言种类
        /// </summary>
        public static char Language;
        /// <summary>
        /// 是否测试
        /// </summary>
        public static bool bIsTest = false;
        /// <summary>
        /// 锁定程序风格 0，积极的样式，1婴儿的风格
        /// </summary>
        private static string _currentStyle;

        /// <summary>
        /// Names the subfolder of \images\ that GetImage(string) reads from; the constructor sets
        /// it to "1", and GetImage also falls back to "1" when it is null or empty.
        /// </summary>
        public static string CurrentStyle
        {
            get { return _currentStyle; }
            set { _currentStyle = value; }
        }
        /// <summary>
        /// 临时数据存储目录
        /// </summary>
        public static string TempPath
        {
            get
            {
                // Returns the same folder as TempPathTempData.
                return TempPathTempData;
            }
        }
        /// <summary>
        /// 临时DLL存储目录
        /// </summary>
        public static string TempDllPath
        {
            get
            {
                // Fixed absolute folder on drive C where GetAssembly caches downloaded DLLs;
                // unlike the image cache, it does not depend on the user's temp folder.
                return "C:\\HISC\\DLL\\";
            }
        }

        /// <summary>
        /// 临时设计文档存储目录
        /// </summary>
        public static string TempPathDesignEmrDoc
        {
            get
            {
                return "C:\\HISC\\EMRDESIGNDOC\\";
            }
        }
        /// <summary>
        /// 数据字典存储目录
        /// </summary>
        public static string TempPathTabelStructs
        {
            get
            {
                return "C:\\HISC\\TABLES\\TabelStructs\\";
            }
        }
        /// <summary>
        /// 临时数据存储目录
        /// </summary>
        public static string TempPathTabelEditConfig
        {
            get
            {
                return "C:\\HISC\\TABLES\\FILEDS_EDIT_CONFIG\\";
            }
        }
        /// <summary>
        /// 临时数据存储目录
        /// </summary>
        public static string TempPathTempData
        {
            get
            {
                return "C:\\HISC\\TEMP_DATA\\DICT\\";
            }
        }
        /// <summary>
        /// 临时数据存储图片目录
        /// </summary>
        public static string TempPathImage
        {
            get
            {
                return "C:\\HISC\\IMAGE\\";
            }
        }
        /// <summary>
        /// 临时病历存储目录
        /// </summary>
        public static string TempPathEmrDoc
        {
            get
            {
                return "C:\\HISC\\EMRDOC\\";
            }
        }

        public static string TempPathDeleteWhenClose = "C:\\\\HISC\\\\TempPathDeleteWhenClose\\\\";

        /// <summary>
        /// 是否住院使用
        /// </summary>
        public static bool bIsInpatUse = true;
        /// <summary>
        /// 是否病历使用
        /// </summary>
        public static bool bIsEmrUse = true;
        /// <summary>
        /// 是否材料使用
        /// </summary>
        public static bool bIsMaterialUse = true;
        /// <summary>
        /// 是否手术使用
        /// </summary>
        public static bool bIsOperationUse = true;
        /// <summary>
        /// 是否设备使用
        /// </summary>
        public static bool bIsAssetsUse = true;
        /// <summary>
        /// 是否实习生评分使用
        /// </summary>
        public static bool bIsStedentGradeUse = true;
        /// <summary>
        /// 是否是门诊 默认为true门诊
        /// </summary>
        public static bool bIsHaveInPat = true;

        public static Color colorAdd = Color.White;
        public static Color colorEdit = Color.Honeydew;
        public static Color GridWiewRowColor = Color.Moccasin;
        /// <summary>
        /// 构造函数
        /// </summary>
        public ComResource()
        {
            // Constructing any instance resets the shared static state for every caller: test mode
            // is turned off and the image style goes back to "1".
            Resource.ComResource.bIsTest = false;
            CurrentStyle = "1";
        }
        #region 客户端请求下载文件
        /// <summary>
        /// 嵌入式下载图片
        /// </summary>
        /// <param name="strImageName"></param>
        /// <returns></returns>
        public static Image GetImage(string strImageName)
        {
            // Example: with the style unset and strImageName "a.png", the request goes to the
            // server path \images\1\a.png and is cached at the temp folder plus
            // HISC\images\1\a.png.
            if (string.IsNullOrEmpty(CurrentStyle))
                CurrentStyle = "1";
            return GetImage("\\images\\" + CurrentStyle + "\\", strImageName);
        }
        /// <summary>
        /// 嵌入式下载图片
        /// </summary>
        /// <param name="strImageName"></param>
        /// <returns></returns>
        public static Image GetButtonImage(string strImageName)
        {
            // Button images come from one shared folder and do not depend on CurrentStyle.
            return GetImage("\\images\\ButtonImage\\", strImageName);
        }
        /// <summary>
        /// 嵌入式下载图片
        /// </summary>
        /// <param name="strImageName"></param>
        /// <returns></returns>
        public static Image GetPatientImage(string strImageName)
        {
            string strSavePath = System.IO.Path.GetTempPath() + "\\images\\PatientImage\\" + strImageName + ".png";
            string urlReadPat = (HisDataManage.DataManage.strWebServerIp.ToUpper().Contains("HTTP") ? HisDataManage.DataManage.strWebServerIp : "http:\\\\" + HisDataManage.DataManage.strWebServerIp);
            string strFileUrl = urlReadPat + "\\images\\PatientImage\\" + strImageName + ".png";
            // On a cache hit or a successful download, the file is opened outside any try block,
            // so a corrupt file throws. Otherwise the lookup falls back to GetImage, which caches
            // under the temp folder's HISC subfolder rather than this path and returns null on
            // failure.
            if (GetFileFormLocalFirst(strFileUrl, strSavePath))
            {
                return Image.FromFile(strSavePath);
            }
            else
                return GetImage("\\images\\PatientImage\\", strImageName + ".png");
        }
        /// <summary>
        /// 嵌入式下载图片
        /// </summary>
        /// <param name="strClass"></param>
        /// <param name="strImageName"></param>
        /// <returns></returns>
        public static Image GetImage(string strClass, string strImageName)
        {
            // Path.GetTempPath ends with a separator and strClass starts and ends with one. So
            // strClass "\images\ButtonImage\" and name "ok.png" give the temp folder plus
            // HISC\images\ButtonImage\ok.png.
            string strSavePath = string.Format("{0}HISC{1}{2}", Path.GetTempPath(), strClass, strImageName);
            try
            {
                // A scheme prefix is added only when the configured server address does not
                // already contain "HTTP" in any letter case; the other URL builders repeat the
                // same test.
                string urlWebService = (HisDataManage.DataManage.strWebServerIp.ToUpper().Contains("HTTP") ? HisDataManage.DataManage.strWebServerIp : "http:\\\\" + HisDataManage.DataManage.strWebServerIp);
                string strFileUrl = urlWebService + strClass + strImageName;
                // The boolean result is ignored. If the file was neither cached nor downloaded,
                // Image.FromFile throws, and the catch turns that, like any other error, into a
                // null return.
                GetFileFormLocalFirst(strFileUrl, strSavePath);
                return Image.FromFile(strSavePath);
            }
            catch (Exception) { }
            return null;
        }
        /// <summary>
        /// Returns the open response stream for the caller to read and close, or null when the
        /// request fails with a WebException; other exceptions, such as one for a malformed URL,
        /// propagate.
        /// </summary>
        public static Stream GetFile(string strFileUrl)
        {
            WebResponse response = null;
            Stream strRespon = null;
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(strFileUrl);
                response = request.GetResponse();
                strRespon = response.GetResponseStream();
            }
            catch (WebException) { }
            return strRespon;
        }
        /// <summary>
        /// 获取访问Url信息
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static string GetUrl(string url)
        {
            // Reads the whole response body as UTF-8 text; unlike the download helpers, it catches
            // nothing, so network and HTTP errors reach the caller.
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            {
                request.Method = "GET";
                Stream receiveStream = response.GetResponseStream();
                StreamReader readStream = new StreamReader(receiveStream, System.Text.Encoding.UTF8);
                string html = readStream.ReadToEnd();
                response.Close();
                readStream.Close();
                return html;
            }
        }
        /// <summary>
        /// 获取帮助文档URL路径
        /// </summary>
        /// <param name="strClassName"></param>
        /// <returns></returns>
        public static string GetHelpUrl(string strClassName)
        {
            // Builds a help page address without contacting the server; the folder comes from
            // HisLoginInfo.HisLoginInfo.ProgramClass, not from HisDataBuffer.ProgramClass.
            var url = (HisDataManage.DataManage.strWebServerIp.ToUpper().Contains("HTTP") ? HisDataManage.DataManage.strWebServerIp : "http:\\\\" + HisDataManage.DataManage.strWebServerIp);
            string strUrl = url + "\\Help\\" + HisLoginInfo.HisLoginInfo.ProgramClass + "\\" + strClassName + ".html";
            return strUrl;
        }
        /// <summary>
        /// 下载软件
        /// </summary>
        /// <param name="strFileUrl"></param>
        /// <param name="strFileSavePath"></param>
        /// <returns></returns>
        public static bool GetFile(string strFileUrl, string strFileSavePath)
        {
            // Unlike GetFileFormLocalFirst, this overload always downloads and replaces any
            // existing file at strFileSavePath, and only a WebException is turned into false.
            if (!FileA.CreateCreateDirectoryByFileName(strFileSavePath))//创建路径
                return false;
            try
            {
                WebClient myWebClient = new WebClient();
                myWebClient.DownloadFile(strFileUrl, strFileSavePath);
            }
            catch (WebException) { return false; }
            return true;
        }
        /// <summary>
        /// 先从本地取，没有再从网站上取
        /// </summary>
        /// <param name="strFileUrl"></param>
        /// <param name="strFileSavePath"></param>
        /// <returns></returns>
        public static bool GetFileFormLocalFirst(string strFileUrl, string strFileSavePath)
        {
            // Test mode discards the HISC\TABLES folder under the user temp folder and the target
            // file, so the download below runs; errors while deleting are ignored.
            if (bIsTest)
            {
                try
                {
                    FileA.DeleteFolder(System.IO.Path.GetTempPath() + "HISC\\TABLES\\");
                    File.Delete(strFileSavePath);
                }
                catch (Exception) { }
            }

            // Any existing file counts as a cache hit; its age and contents are not checked, so a
            // file is served until something deletes it.
            if (File.Exists(strFileSavePath))//有临时路径的，直接返回
            {
                return true;
            }
            // If the directory cannot be created, nothing is downloaded and the result is false.
            if(!FileA.CreateCreateDirectoryByFileName(strFileSavePath))//创建路径
                return false;
            try
            {
                WebClient myWebClient = new WebClient();
                myWebClient.DownloadFile(strFileUrl, strFileSavePath);
            }
            catch (WebException) { return false; }
            return true;
        }
        #endregion

        #region 获取程序集
        /// <summary>
        /// 获取程序集
        /// </summary>
        /// <param name="strAssembly"></param>
        /// <returns></returns>
        public static Assembly GetAssembly(string strAssembly)
        {
            
            Assembly theAssembly = null;
            string strSavePath = TempDllPath;
            string strAssemblyTemp = strAssembly;
            if (!File.Exists(TempDllPath))
            {
                try
                {
                    Directory.CreateDirectory(TempDllPath);
                }
                catch (Exception ex)
                {
                    throw new Exception("创建" + TempDllPath + "临时文件夹失败，" + ex.Message);
                }
            }
            // Example: strAssembly "X.dll" is cached as C:\HISC\DLL\X.dll and requested from the
            // server path \qhdinf\X.dll.
            string strFileSavePath = strSavePath + strAssemblyTemp;
            if (!File.Exists(strFileSavePath))//没有临时路径的
            {
                try
                {
                    string urlWebService = (HisDataManage.DataManage.strWebServerIp.ToUpper().Contains("HTTP") ? HisDataManage.DataManage.strWebServerIp : "http:\\\\" + HisDataManage.DataManage.strWebServerIp);
                    string strFileUrl = String.Format("{0}\\qhdinf\\{1}", urlWebService, strAssemblyTemp);
                    // The download result is not checked; if nothing was saved, ReadAllBytes
                    // throws and the catch below skips the hash test.
                    GetFile(strFileUrl, strFileSavePath);
                    //下载的程序集须与本机配置中登记的SHA256相同，否则删除，不加载
                    string strHash = BitConverter.ToString(System.Security.Cryptography.SHA256.Create().ComputeHash(File.ReadAllBytes(strFileSavePath))).Replace("-", "");
                    // The hex hash is compared, ignoring case, with the setting named "SHA256:"
                    // plus the file name; a missing setting never matches, so the file is deleted.
                    // The check runs only right after a download, and a file already in the folder
                    // is loaded without it.
                    if (!strHash.Equals(System.Configuration.ConfigurationManager.AppSettings["SHA256:" + strAssemblyTemp], StringComparison.OrdinalIgnoreCase))
                        File.Delete(strFileSavePath);
                }
                catch (Exception) { }
            }
            // Test mode ends at every assembly load, whether or not anything was downloaded.
            bIsTest = false;

            // When no cached copy remains, the bare name is passed to Assembly.LoadFrom, which
            // resolves a relative name against the current directory.
            if (File.Exists(strSavePath + strAssemblyTemp))
                theAssembly = Assembly.LoadFrom(strSavePath + strAssemblyTemp);
            else
                theAssembly = Assembly.LoadFrom(strAssemblyTemp);
            if (theAssembly == null)
            {
                MessageBox.Show(strAssemblyTemp + "加载失败");
            }
            return theAssembly;
        }
        #endregion
        /// <summary>
        /// Returns a DataTable with a table's column schema, cached as TempPathTabelStructs plus
        /// the database name, a folder separator and the table name with ".xml". A cached schema
        /// with at least one column is returned as is. Otherwise the schema comes from
        /// DataManage.GetData with the "GetTableStructs" command and is cached only if it has
        /// columns. A failing query returns null.
        /// </summary>
        public static System.Data.DataTable GetTableFiledsStructs(string strDbname,string strTableName)
        {
            string strSavePath = string.Format("{0}{1}\\{2}.xml", TempPathTabelStructs, strDbname, strTableName);
            // Here test mode removes only this one schema file, and nothing in this method resets
            // bIsTest.
            if (bIsTest)
            {
                try
                {
                    File.Delete(strSavePath);
                }
                catch (Exception) { }
            }
            FileA.CreateCreateDirectoryByFileName(strSavePath);
            System.Data.DataTable dtDirectory = new System.Data.DataTable();
            try
            {
                // A missing or unreadable file leaves the table with no columns, which sends
                // control to the server query below.
                dtDirectory.ReadXmlSchema(strSavePath); 
            }
            catch (Exception) { }
            if (dtDirectory != null && dtDirectory.Columns.Count > 0)
                return dtDirectory;
            else
            {
                try
                {
                    dtDirectory = DataManage.GetData(strDbname, "GetTableStructs", strTableName, "").Tables[0];
                    if (dtDirectory != null && dtDirectory.Columns.Count > 0)
                    {
                        dtDirectory.WriteXmlSchema(strSavePath);
                    }
                }
                catch (Exception) { return null; }
                return dtDirectory;
            }
        }
    }
}
