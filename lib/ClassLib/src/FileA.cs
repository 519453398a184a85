/*
 * Two static file-system helpers: one makes sure the folder that will hold a given file path
 * exists, the other removes a folder tree.
 */
using System;
using System.IO;

namespace ClassLib
{
    /// <summary>
    /// 文件、文件夹操作
    /// </summary>
    public static class FileA
    {
        /// <summary>
        /// 创建文件所在的文件夹；文件夹已有或建成为 true，建不成为 false
        /// </summary>
        public static bool CreateCreateDirectoryByFileName(string strFileName)
        {
            try
            {
                // GetFullPath resolves relative names against the current directory.
                // CreateDirectory does nothing if the folder already exists, and any exception
                // turns into false.
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(strFileName)));
                return true;
            }
            catch (Exception) { return false; }
        }

        /// <summary>
        /// 删除文件夹及其中的一切
        /// </summary>
        public static void DeleteFolder(string strPath)
        {
            // A missing folder is a no-op rather than an error.
            if (Directory.Exists(strPath))
                Directory.Delete(strPath, true);
        }
    }
}
