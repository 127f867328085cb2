/*
 * Appends one timestamped line per call to a log file named by the current date under Logs in the
 * startup folder; Info and both Error overloads go through Write, which lets one thread write at a
 * time through a static lock and swallows every exception, so a failed write returns quietly.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace UpdateTool
{
    /// <summary>
    /// 升级工具的日志：写入程序目录下Logs\UpdateTool_yyyyMMdd.log。写日志出错时不影响升级。
    /// </summary>
    public class Log
    {
        private static readonly object lockObj = new object();

        public static void Info(string message)
        {
            Write("INFO", message);
        }

        public static void Error(string message)
        {
            Write("ERROR", message);
        }

        public static void Error(Exception ex)
        {
            // A null exception still writes an ERROR line, with empty text.
            Write("ERROR", ex == null ? string.Empty : ex.ToString());
        }

        private static void Write(string level, string message)
        {
            try
            {
                lock (lockObj)
                {
                    string folder = Path.Combine(Application.StartupPath, "Logs");
                    if (!Directory.Exists(folder))
                    {
                        Directory.CreateDirectory(folder);
                    }
                    string file = Path.Combine(folder, "UpdateTool_" + DateTime.Now.ToString("yyyyMMdd") + ".log");
                    // Each entry reads like "yyyy-MM-dd HH:mm:ss [INFO] text" and ends with CRLF;
                    // a multi-line message such as an exception's ToString spans several lines of
                    // the file.
                    File.AppendAllText(file, string.Format("{0:yyyy-MM-dd HH:mm:ss} [{1}] {2}\r\n", DateTime.Now, level, message), Encoding.UTF8);
                }
            }
            catch
            {
            }
        }
    }
}
