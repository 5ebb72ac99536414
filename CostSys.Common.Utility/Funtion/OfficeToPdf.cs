/*
 * Converts Office files to PDF by running LibreOffice's soffice in headless mode and then moving
 * its output to the requested path. All three public methods share one routine whatever the
 * format.
 */
using System.Diagnostics;
using System.IO;

namespace CostSys.Common.Utility.Funtion
{
    /// <summary>
    /// Office 文档转 PDF（由 LibreOffice 的 soffice --headless 转换）
    /// </summary>
    public class OfficeToPdf
    {
        public bool DOCConvertToPDF(string sourcePath, string targetPath)
        {
            return ConvertToPDF(sourcePath, targetPath);
        }

        public bool PPTConvertToPDF(string sourcePath, string targetPath)
        {
            return ConvertToPDF(sourcePath, targetPath);
        }

        public bool XLSConvertToPDF(string sourcePath, string targetPath)
        {
            return ConvertToPDF(sourcePath, targetPath);
        }

        private static bool ConvertToPDF(string sourcePath, string targetPath)
        {
            // soffice takes only an output directory and names the file after the source. So
            // source C:\in\a.docx with target C:\out\b.pdf produces C:\out\a.pdf, which is then
            // moved to b.pdf.
            string outDir = Path.GetDirectoryName(Path.GetFullPath(targetPath));
            ProcessStartInfo info = new ProcessStartInfo("soffice", "--headless --convert-to pdf --outdir \"" + outDir + "\" \"" + sourcePath + "\"");
            info.UseShellExecute = false;
            using (Process p = Process.Start(info))
            {
                // Waits with no timeout and does not check the exit code, so success is judged
                // only by whether the target file exists.
                p.WaitForExit();
            }
            string pdfPath = Path.Combine(outDir, Path.GetFileNameWithoutExtension(sourcePath) + ".pdf");
            // Nothing is moved when the output already is the target. An existing target is
            // deleted first because File.Move does not overwrite.
            if (pdfPath != Path.GetFullPath(targetPath) && File.Exists(pdfPath))
            {
                if (File.Exists(targetPath))
                    File.Delete(targetPath);
                File.Move(pdfPath, targetPath);
            }
            return File.Exists(targetPath);
        }
    }
}
