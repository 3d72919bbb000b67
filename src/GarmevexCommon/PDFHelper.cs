using System;
using System.Diagnostics;
using System.IO;

namespace GarmevexCommon
{
    /// <summary>
    /// Converts documents with LibreOffice (soffice), which stands in for Microsoft Office. Every
    /// conversion of the suite goes through Convert.
    /// </summary>
    public class PDFHelper
    {
        /// <summary>
        /// soffice's own profile, so that a LibreOffice the user has open does not take the request.
        /// </summary>
        private static readonly string profile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "GarmevexCommon", "soffice");

        public static bool DOCConvertToPDF(string sourcePath, string targetPath)
        {
            return Convert(sourcePath, targetPath, "pdf");
        }

        public static bool XLSConvertToPDF(string sourcePath, string targetPath)
        {
            return Convert(sourcePath, targetPath, "pdf");
        }

        public static bool PPTConvertToPDF(string sourcePath, string targetPath)
        {
            return Convert(sourcePath, targetPath, "pdf");
        }

        /// <summary>
        /// Writes sourcePath converted to format (soffice's --convert-to, such as "pdf") at
        /// targetPath and returns whether it is there.
        /// </summary>
        public static bool Convert(string sourcePath, string targetPath, string format)
        {
            // soffice names its output after the source, so it writes into a folder of its own.
            string outDir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(outDir);
            try
            {
                ProcessStartInfo info = new ProcessStartInfo("soffice", "-env:UserInstallation=" + new Uri(profile).AbsoluteUri
                    + " --headless --convert-to \"" + format + "\" --outdir \"" + outDir + "\" \"" + sourcePath + "\"");
                info.UseShellExecute = false;
                using (Process process = Process.Start(info))
                {
                    process.WaitForExit();
                }
                string result = Path.Combine(outDir, Path.GetFileNameWithoutExtension(sourcePath) + "." + format.Split(':')[0]);
                if (!File.Exists(result))
                {
                    return false;
                }
                File.Copy(result, targetPath, true);
                return true;
            }
            finally
            {
                Directory.Delete(outDir, true);
            }
        }
    }
}
