/*
 * Appends one tab-separated line per Write call to DMS.log beside the executable.
 */
using System;
using System.IO;

namespace DMS.Log
{
    public enum MessageLevel
    {
        Info
    }

    public static class WriteLog
    {
        /// <summary>
        /// 程序目录下的日志文件
        /// </summary>
        public static string LogFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DMS.log");

        public static void Write(string user, string operation, string module, string message, MessageLevel level)
        {
            // The column order differs from the parameters: time, level, user, module, operation,
            // message.
            File.AppendAllText(LogFile, string.Join("\t", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), level, user, module, operation, message) + Environment.NewLine);
        }
    }
}
