/*
 * Appends timestamped lines to one file per day in the Logs folder under the program directory.
 * Each public method turns its argument into text with Convert.ToString and hands it with a level
 * tag to Write. Write serialises writes within the process behind one lock and swallows any I/O
 * error.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Pelbevio.eTax.Common.Utility
{
    /// <summary>
    /// 日志：写入程序目录下Logs\yyyyMMdd.log。写日志出错时不影响调用者。
    /// </summary>
    public static class Log
    {
        /// <summary>
        /// Shared by every call to Write, so folder creation and appends from several threads don't
        /// interleave.
        /// </summary>
        private static readonly object lockObj = new object();

        /// <summary>
        /// 记录信息（字符串或任意对象，如PubConstant.DbType）
        /// </summary>
        public static void Info(object message)
        {
            Write("INFO", Convert.ToString(message));
        }

        /// <summary>
        /// 记录错误（异常、字符串或结果对象）
        /// </summary>
        public static void Error(object error)
        {
            Write("ERROR", Convert.ToString(error));
        }

        /// <summary>
        /// 记录错误：说明 + 异常（或其他对象）
        /// </summary>
        public static void Error(string message, object error)
        {
            // The description goes on its own line above the error's text; a null error adds
            // nothing after the line break.
            Write("ERROR", message + "\r\n" + Convert.ToString(error));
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
                    // The file name comes from the current date, so each day starts a new file
                    // named by its eight yyyyMMdd digits.
                    string file = Path.Combine(folder, DateTime.Now.ToString("yyyyMMdd") + ".log");
                    File.AppendAllText(file, string.Format("{0:yyyy-MM-dd HH:mm:ss} [{1}] {2}\r\n", DateTime.Now, level, message), Encoding.UTF8);
                }
            }
            catch
            {
            }
        }
    }
}
