using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.ComponentModel;
using System.Diagnostics;

namespace GarmevexCommon
{
    public class FileHelper
    {
      /// <summary>
      /// A relative path, so the log lands in the process's current directory.
      /// </summary>
      public static string  Path = "log.csv";
        /// <summary>
        /// 获得目录下所有文件
        /// </summary>
        /// <param name="dir">目录</param>
        /// <param name="extensions">类型集合 例如".jpg.gif.bmp"</param>
        /// <returns></returns>
        public static List<FileInfo> GetAllFiles(DirectoryInfo dir, string extensions)
        {
            List<FileInfo> files = new List<FileInfo>();
            // A listing failure ends the scan of that folder only. Files already gathered from it
            // are kept, and its sibling folders are still scanned.
            try
            {
                //搜索文件
                FileInfo[] fileInfos = dir.GetFiles();
                foreach (FileInfo fileInfo in fileInfos)
                {
                    if (extensions != null)
                    {
                        // Entries are written as lowercase ".ext" runs. The extension must be a
                        // whole entry: followed by the next "." or the end, and not empty.
                        if (fileInfo.Extension.Length > 0 && (extensions + ".").IndexOf(fileInfo.Extension.ToLower() + ".") != -1)
                        {
                            files.Add(fileInfo);
                        }
                    }
                    else
                    {
                        files.Add(fileInfo);
                    }
                }
                //搜索目录，并递归
                DirectoryInfo[] dirInfos = dir.GetDirectories();
                foreach (DirectoryInfo dirInfo in dirInfos)
                {
                    // Depth-first order: a folder's own files come before those of its subfolders.
                    files.AddRange(GetAllFiles(dirInfo, extensions));
                }
            }
            catch (Exception)
            {
            }
            return files;
        }
        /// <summary>
        /// 写入日志
        /// </summary>
        /// <param name="strings"></param>
        public static void log(string strings)
        {
            File.AppendAllText(Path, strings, Encoding.UTF8);

        }
        /// <summary>
        /// Opens a folder, file or URL with the system's handler. Mono here refuses Process.Start
        /// for anything but a program, so it hands the path to xdg-open instead.
        /// </summary>
        public static void open(string path)
        {
            try
            {
                Process.Start(path);
            }
            catch (Win32Exception)
            {
                ProcessStartInfo info = new ProcessStartInfo("xdg-open", "\"" + path + "\"");
                info.UseShellExecute = false;
                Process.Start(info);
            }
        }
    }
}
