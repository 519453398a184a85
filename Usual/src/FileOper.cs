namespace Usual
{
	using System;
	using System.IO;
	using System.Collections;

	public abstract class FileOper
	{
		/// <summary>
		/// 获取文件时间
		/// </summary>
		public static DateTime GetLastModifyTime(string localFile)
		{
			// A missing file gives a fixed 1601 date rather than an error.
			return File.GetLastWriteTime (localFile) ;
		}

		/// <summary>
		/// 获取文件夹下的文件列表
		/// </summary>
		/// <param name="currentPath">文件夹路径</param>
		/// <param name="mrFiles">获取的文件</param>
		/// <param name="filter">文件过滤器</param>
		public static void GetFileList (string currentPath, ref ArrayList mrFiles, string filter)
		{
			//获当前路径下的文件列表,过滤器
			string[] strFiles = System.IO.Directory.GetFiles (currentPath, filter) ;

			int i = 0 ;
			for (; i<strFiles.Length; i++)
			{
				//列表添加
				mrFiles.Add (strFiles [i]) ;
			}

			//获当前路径下路径列表
			string[] strDirs = System.IO.Directory.GetDirectories (currentPath) ;
			// Recurses into every subfolder, so the list holds all matching files in the tree; the
			// filter applies at each level.
			for (i=0; i<strDirs.Length; i++)
			{
				GetFileList (strDirs[i], ref mrFiles, filter)  ;
			}
		}

		/// <summary>
		/// 文件拷贝
		/// </summary>
		/// <param name="srcFile">源文件</param>
		/// <param name="dstFile">目标文件</param>
		public static void FileCopy (string srcFile, string dstFile)
		{
			if ( File.Exists (dstFile) )
			{
				// File.Copy without overwrite throws when the target exists, so the old target is
				// removed first.
				FileOper.FileDelete (dstFile) ;
			}

			File.Copy(srcFile, dstFile);
		}

		/// <summary>
		/// 文件删除
		/// </summary>
		public static void FileDelete (string localFile)
		{
			if (File.Exists (localFile))
			{
				// Clears read-only and other flags, since File.Delete fails on a read-only file.
				File.SetAttributes (localFile, FileAttributes.Normal) ;
				File.Delete (localFile) ;
			}
		}

		/// <summary>
		/// 文件重命名
		/// </summary>
		/// <param name="srcFile">源文件</param>
		/// <param name="dstFile">目标文件</param>
		public static void FileRename (string srcFile, string dstFile)
		{
			// Copy then delete rather than a move, so the target is overwritten if present; if the
			// copy throws, the source is kept.
			FileOper.FileCopy (srcFile, dstFile) ;
			FileOper.FileDelete (srcFile) ;
		}

		/// <summary>
		/// 判断文件是否已存在
		/// </summary>
		/// <returns>true: 存在, false: 不存在</returns>
		public static bool FileExist (string localFile)
		{
			return File.Exists (localFile) ;
		}
	}
}
