/*
 * Appends log lines to one text file per day in a log folder under the application base directory.
 * Messages are written at INFO level, and exceptions at ERROR level with their full ToString text.
 */
using System;
using System.IO;
using System.Threading;

namespace CostSys.Common.Utility.Helper
{
    /// <summary>
    /// 日志帮助类：按天写入 程序目录\log\yyyyMMdd.txt（BASService.GetLogPath 按日期查找）
    /// </summary>
    public static class LogHelper
    {
        private static readonly object lockHelper = new object();

        /// <summary>
        /// 输出日志
        /// </summary>
        public static void WriteLog(Type t, string msg)
        {
            Write(t, "INFO", msg);
        }

        /// <summary>
        /// 输出错误日志
        /// </summary>
        public static void WriteLog(Type t, Exception ex)
        {
            Write(t, "ERROR", ex.ToString());
        }

        private static void Write(Type t, string level, string msg)
        {
            DateTime now = DateTime.Now;
            string logPath = AppDomain.CurrentDomain.BaseDirectory + "log";
            // The line holds the time to milliseconds, the managed thread id, the level, the
            // type's full name (empty for null) and the message.
            string line = string.Format("{0} [{1}] {2} {3} - {4}{5}", now.ToString("yyyy-MM-dd HH:mm:ss,fff"), Thread.CurrentThread.ManagedThreadId, level, t == null ? "" : t.FullName, msg, Environment.NewLine);
            // The lock stops threads in this process from interleaving writes. The file name and
            // the timestamp come from the same now value, so each line lands in its own day's
            // file.
            lock (lockHelper)
            {
                Directory.CreateDirectory(logPath);
                File.AppendAllText(Path.Combine(logPath, now.ToString("yyyyMMdd") + ".txt"), line);
            }
        }
    }
}
