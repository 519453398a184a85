using System;
using System.Collections.Generic;
using System.IO;
using System.Net;

namespace TheFTP
{
    /// <summary>
    /// FTP client over the framework's FtpWebRequest. Paths are relative to the login folder
    /// ("./emr/a.txt" or "emr/a.txt"); each call opens and closes its own connection.
    /// </summary>
    public class MyFTP
    {
        public string RemoteHost = "";
        public string RemoteUser = "";
        public string RemotePass = "";
        public string RemotePath = ".";
        public int RemotePort = 21;

        /// <summary>
        /// "./emr/a.txt" as "/emr/a.txt"
        /// </summary>
        private static string Absolute(string path)
        {
            path = path.Replace('\\', '/');
            return "/" + (path.StartsWith(".") ? path.Substring(1) : path).TrimStart('/');
        }

        private FtpWebRequest Request(string path, string method)
        {
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create("ftp://" + RemoteHost + ":" + RemotePort + Absolute(path));
            request.Method = method;
            request.Credentials = new NetworkCredential(RemoteUser, RemotePass);
            request.UseBinary = true;
            request.UsePassive = true;
            request.KeepAlive = false;
            return request;
        }

        private void Run(string path, string method)
        {
            using (Request(path, method).GetResponse()) { }
        }

        /// <summary>
        /// Logs in once to check the host and the account
        /// </summary>
        public void Connect()
        {
            Run("", WebRequestMethods.Ftp.PrintWorkingDirectory);
        }

        /// <summary>
        /// Nothing stays open between calls
        /// </summary>
        public void DisConnect()
        {
        }

        /// <summary>
        /// The names in a folder; none when the folder does not exist
        /// </summary>
        public string[] GetFilesList(string path)
        {
            List<string> names = new List<string>();
            try
            {
                using (WebResponse response = Request(path.TrimEnd('/') + "/", WebRequestMethods.Ftp.ListDirectory).GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        if (line != "") names.Add(line);
                    }
                }
            }
            catch (WebException e)
            {
                if (!(e.Response is FtpWebResponse) || ((FtpWebResponse)e.Response).StatusCode != FtpStatusCode.ActionNotTakenFileUnavailable) throw;
            }
            return names.ToArray();
        }

        /// <summary>
        /// Makes the folder the current remote path if it exists
        /// </summary>
        public bool ChangeDir(string path)
        {
            try
            {
                Run(path.TrimEnd('/') + "/", WebRequestMethods.Ftp.ListDirectory);
            }
            catch (WebException)
            {
                return false;
            }
            RemotePath = path;
            return true;
        }

        /// <summary>
        /// Creates the folder and each missing folder above it
        /// </summary>
        public void CreateDir(string path)
        {
            string dir = "";
            foreach (string part in path.Replace('\\', '/').Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
            {
                dir += part + "/";
                if (part != "." && !ChangeDir(dir)) Run(dir.TrimEnd('/'), WebRequestMethods.Ftp.MakeDirectory);
            }
        }

        /// <summary>
        /// Uploads the local file into RemotePath under its own name (after the last '/' or '\\')
        /// </summary>
        public void UploadFile(string localFile)
        {
            string name = localFile.Substring(localFile.Replace('\\', '/').LastIndexOf('/') + 1);
            FtpWebRequest request = Request(RemotePath.TrimEnd('/') + "/" + name, WebRequestMethods.Ftp.UploadFile);
            using (FileStream file = File.OpenRead(localFile))
            using (Stream stream = request.GetRequestStream())
            {
                file.CopyTo(stream);
            }
            using (request.GetResponse()) { }
        }

        public void DownloadFile(string remoteFile, string localFile)
        {
            using (WebResponse response = Request(remoteFile, WebRequestMethods.Ftp.DownloadFile).GetResponse())
            using (Stream stream = response.GetResponseStream())
            using (FileStream file = File.Create(localFile))
            {
                stream.CopyTo(file);
            }
        }

        public void DeleteRemoteFile(string remoteFile)
        {
            Run(remoteFile, WebRequestMethods.Ftp.DeleteFile);
        }

        public void RenameRemoteFile(string srcFile, string dstFile)
        {
            FtpWebRequest request = Request(srcFile, WebRequestMethods.Ftp.Rename);
            request.RenameTo = Absolute(dstFile);
            using (request.GetResponse()) { }
        }
    }
}
