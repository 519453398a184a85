/*
 * Wraps a MyFTP client for the "./emr/" file area on the server. Each public method builds its own
 * client through InitFtp and disconnects it when done. Delete, download, upload and copy refuse
 * remote paths that do not start with "./emr/". DownFile first checks existence by listing the
 * parent directory. UpFile and RemoteCopy call makeDir to switch to or create the target
 * directory. RemoteCopy copies on the server by downloading into the application folder and
 * uploading again.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Runtime.Serialization.Formatters.Binary;
using DBUtility;
using DBEmr.BLL;
using DBEmr.DAL;
using TheFTP;

namespace Usual
{
    public abstract class FileTrans
    {
        private static MyFTP InitFtp()
        {
            string ftpCfg = PubConstant.GetConfig("FtpCfg");
            string[] ftpCfgs = ftpCfg.Split(';');
            MyFTP ftp = new MyFTP();
            ftp.RemoteHost = ftpCfgs[0].Split('=')[1];
            ftp.RemoteUser = ftpCfgs[1].Split('=')[1];
            ftp.RemotePass = ftpCfgs[2].Split('=')[1];
            ftp.RemotePath = ".";
            ftp.RemotePort = 21;
            return ftp;
        }

        public static void TestConnect()
        {
            try
            {
                MyFTP ftp = InitFtp();
                ftp.Connect();
                ftp.DisConnect();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public static string[] GetFilesList(string remotePath)
        {
            MyFTP ftp = InitFtp();
            string[] filesList = ftp.GetFilesList(remotePath);
            ftp.DisConnect();
            return filesList;
        }

        public static void RenFile(string srcFile, string dstFile)
        {
            MyFTP ftp = InitFtp();
            ftp.Connect();
            ftp.RenameRemoteFile(srcFile, dstFile);
            ftp.DisConnect();
        }

        public static void DelFile(string remoteFile)
        {
            // Paths outside "./emr/" throw before any client is created.
            if (!remoteFile.StartsWith("./emr/"))
            {
                throw new Exception("请检查远程路径！");
            }
            MyFTP ftp = InitFtp();
            ftp.DeleteRemoteFile(remoteFile);
            ftp.DisConnect();
        }

        /// <summary>
        /// 下载病历文件
        /// </summary>
        /// <param name="remoteFile">FTP服务器上，文件所在虚拟路径名</param>
        /// <param name="localFile">C#客户端，文件所在路径名磁盘</param>
        public static void DownFile(string remoteFile, string localFile)
        {
            // A missing remote file makes this a silent no-op: nothing is deleted locally and no
            // exception is thrown. Because existence is checked before the prefix, a path outside
            // "./emr/" that does not exist also returns quietly.
            if (ExistFile(remoteFile))
            {
                if (!remoteFile.StartsWith("./emr/"))
                {
                    throw new Exception("请检查远程路径！");
                }
                FileOper.FileDelete(localFile);
                MyFTP ftp = InitFtp();
                try
                {
                    ftp.DownloadFile(remoteFile, localFile);
                }
                finally { ftp.DisConnect(); }
            }
        }

        public static bool ExistFile(string remoteFile)
        {
            // Lists the parent directory and matches the whole name. Entries containing '/' are
            // ignored.
            string[] results = GetFilesList(remoteFile.Substring(0, remoteFile.LastIndexOf("/")));
            for (int i = 0; i < results.Length; i++)
            {
                // Example: "./emr/a/b.doc" lists "./emr/a" and looks for the entry "b.doc". A path
                // with no '/' makes LastIndexOf return -1, and the Substring above throws.
                if (results[i].IndexOf('/') < 0 && results[i] == remoteFile.Substring(remoteFile.LastIndexOf('/') + 1))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// 上传病历文件
        /// </summary>
        /// <param name="localFile">C#客户端，文件所在路径名磁盘</param>
        /// <param name="remotePath">FTP服务器上，文件所在虚拟路径名</param>
        public static void UpFile(string localFile, string remotePath)
        {
            if (!remotePath.StartsWith("./emr/"))
            {
                throw new Exception("请检查远程路径！");
            }
            MyFTP ftp = InitFtp();
            try
            {
                // makeDir may swap ftp for a fresh client, which is why it is passed by ref. The
                // upload then goes into the RemotePath it set.
                makeDir(remotePath, ref ftp);
                ftp.UploadFile(localFile);
            }
            finally { ftp.DisConnect(); }
        }

        /// <summary>
        /// FTP服务器上，文件远程拷贝
        /// </summary>
        /// <param name="remoteFile">FTP服务器上，文件名</param>
        /// <param name="remotePath">FTP服务器上，文件所在目录帐</param>
        public static void RemoteCopy(string remoteFile, string remotePath)
        {
            if (!remotePath.StartsWith("./emr/"))
            {
                throw new Exception("请检查远程路径！");
            }
            MyFTP ftp = InitFtp();
            try
            {
                // The temporary copy is named after the last path segment of the source, inside
                // the application's startup folder.
                string localFile = Application.StartupPath + "\\" + remoteFile.Substring(remoteFile.LastIndexOf('/') + 1);
                // The download, upload and cleanup each use their own connection, and this ftp object
                // is only used for makeDir. A local file of the same name is deleted first, so a
                // remote file that does not exist leaves nothing to upload and UpFile throws.
                FileOper.FileDelete(localFile);
                DownFile(remoteFile, localFile);//远程文件经客户编辑后，存放到了本地磁盘上，供后续的动作使用——本动作为原子动作
                makeDir(remotePath, ref ftp);//构造新的虚拟目录
                UpFile(localFile, remotePath);//上传新文件;
                FileOper.FileDelete(localFile);//全部完成后删除原子动作过程中产生的磁盘本地文件
            }
            finally { ftp.DisConnect(); }
        }

        /// <summary>
        /// A path ending in '/' is itself the directory; otherwise the part before the last '/' is.
        /// Example: "./emr/x/y.doc" targets "./emr/x". If ChangeDir fails, the directory is created
        /// before RemotePath is set.
        /// </summary>
        private static void makeDir(string ftpPath, ref MyFTP ftp)
        {
            if (ftpPath.EndsWith("/"))
            {
                if (!ftp.ChangeDir(ftpPath))
                {
                    ftp.CreateDir(ftpPath);
                    // After creation, the old connection is closed and replaced by a new client,
                    // and the ref parameter passes that new client back to the caller.
                    ftp.DisConnect();
                    ftp = InitFtp();
                }
                ftp.RemotePath = ftpPath;
            }
            else
            {
                if (!ftp.ChangeDir(ftpPath.Substring(0, ftpPath.LastIndexOf('/'))))
                {
                    ftp.CreateDir(ftpPath.Substring(0, ftpPath.LastIndexOf('/')));
                    ftp.DisConnect();
                    ftp = InitFtp();
                }
                ftp.RemotePath = ftpPath.Substring(0, ftpPath.LastIndexOf('/'));
            }
        }
    }
}
