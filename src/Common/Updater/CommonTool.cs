/*
 * Supports an updater by turning files into lowercase hex MD5 strings, comparing dotted version
 * strings segment by segment, launching an application and deleting a temporary folder.
 * CompareVersion checks a local ReleaseList against a remote one through ComparePartwise.
 * CheckFile resolves each file's relative URL inside the temp folder with CombineInFolder, then
 * hashes it and compares the result with the expected MD5. Start and DeleteTempFolder report
 * failures through MessageEx and Log, while the hashing, path and version methods throw to their
 * callers.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Pelbevio.eTax.Common.Utility;

using System.IO;

namespace Pelbevio.eTax.Common.Updater
{
    /// <summary>
    /// 工具类
    /// </summary>
    class CommonTool
    {
        #region MD5验证
        /// <summary>
        /// 对文件做MD5验证
        /// </summary>
        /// <param name="fileName">文件名称</param>
        /// <returns>MD5验证码</returns>
        public static string GetMD5HashFromFile(string fileName)
        {
            try
            {
                FileStream file = new FileStream(fileName, FileMode.Open);
                System.Security.Cryptography.MD5 md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
                // ComputeHash reads the stream to its end and returns the 16-byte MD5 digest.
                byte[] retVal = md5.ComputeHash(file);
                file.Close();

                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                for (int i = 0; i < retVal.Length; i++)
                {
                    // "x2" writes each byte as two zero-padded lowercase hex digits, so 0x0A
                    // becomes "0a" and the whole hash is 32 characters. CheckFile compares this
                    // string with a case-sensitive Equals.
                    sb.Append(retVal[i].ToString("x2"));
                }
                return sb.ToString();
            }
            catch (Exception ex)
            {
                // A missing or locked file ends up here and is rethrown with only the original
                // message.
                throw new Exception("GetMD5HashFromFile fail,error:" + ex.Message);
            }
        }

        /// <summary>
        /// Formats bytes it is given in the same way as GetMD5HashFromFile and does no hashing
        /// itself.
        /// </summary>
        public static string GetStrMD5(byte[] bytes)
        {
            try
            {

                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                for (int i = 0; i < bytes.Length; i++)
                {
                    sb.Append(bytes[i].ToString("x2"));
                }
                return sb.ToString();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region 文件操作

        /// <summary>
        /// 启动应用
        /// </summary>
        /// <param name="inAppName">应用路径</param>
        internal static void Start(string inAppName)
        {
            try
            {
                // The started process receives "ok" as its command-line argument.
                System.Diagnostics.Process.Start(inAppName, "ok");
            }
            catch (Exception ex)
            {
                // The error is shown and logged but not rethrown, so the caller carries on.
                MessageEx.ShowErrorMsg("启动应用程序失败。\r\n" + ex.Message);
                Log.Error(ex);
            }
        }

        /// <summary>
        /// 清除临时文件
        /// </summary>
        /// <param name="inPath">临时文件夹路径</param>
        internal static void DeleteTempFolder(string inPath)
        {
            try
            {
                // A folder that does not exist is a no-op, and the recursive delete also removes
                // its contents.
                if (Directory.Exists(inPath))
                    Directory.Delete(inPath, true);
            }
            catch (Exception ex)
            {
                Log.Error("删除临时文件失败。", ex);
            }
        }
        #endregion

        #region 版本验证
        /// <summary>
        /// 版本id => 数字
        /// </summary>
        /// <param name="str">版本号</param>
        /// <returns>版本id</returns>
        public static int StringToInt(string str)
        {
            // Removes the dots and parses the digits, so "1.2.10" becomes 1210. A non-numeric
            // segment makes Convert.ToInt32 throw.
            string intvalue = string.Concat(str.Split('.'));
            return Convert.ToInt32(intvalue);
        }

        /// <summary>
        /// 比较version grade
        /// </summary>
        /// <param name="Locarelease">本地信息</param>
        /// <param name="Remotelease">远程信息</param>
        /// <returns>异常:不能完成升级，旧版本过低；错误:不能完成升级，错误发生点；是:远程信息比本地新可以升级；否:不用升级,无新版本</returns>
        public static bool CompareVersion(ReleaseList Locarelease, ReleaseList Remotelease)
        {
            // Example: local "2.1", minimum "2.0" and release "2.1.1". The minimum check gives 1,
            // so nothing is thrown. The release check reaches 0 against 1 and returns -1, so the
            // method returns true. Equal or newer local versions return false.
            if (ComparePartwise(Locarelease.ReleaseVersion, Remotelease.MinVersion) < 0)
            {
                throw new Exception("发现新版本，由于安装的版本过低无法升级。请卸载现有版本，下载新版本重新安装！");
            }
            if (ComparePartwise(Locarelease.ReleaseVersion, Remotelease.ReleaseVersion) < 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 按段比较版本号
        /// </summary>
        private static int ComparePartwise(string a, string b)
        {
            string[] pa = a.Split('.');
            string[] pb = b.Split('.');
            // The shorter version is padded with zeros, so "1.2" equals "1.2.0". Segments compare
            // as numbers, so "1.10" is greater than "1.9".
            int n = Math.Max(pa.Length, pb.Length);
            for (int i = 0; i < n; i++)
            {
                int va = i < pa.Length ? Convert.ToInt32(pa[i]) : 0;
                int vb = i < pb.Length ? Convert.ToInt32(pb[i]) : 0;
                if (va != vb)
                {
                    return va < vb ? -1 : 1;
                }
            }
            return 0;
        }

        /// <summary>
        /// 比较MD5 是否需要重新安装
        /// </summary>
        /// <param name="file">RLFile对象</param>
        /// <returns></returns>
        public static bool CheckFile(RLFile file, string temppath)
        {
            string path = CombineInFolder(temppath, file.FileRelativeURL);
            // The hash is computed before the expected MD5 is checked, so a missing file throws
            // even when FileMD5 is empty.
            string md5 = GetMD5HashFromFile(path);

            // An empty expected MD5 counts as a match. The method returns true only on a mismatch.
            if (!string.IsNullOrEmpty(file.FileMD5))
            {
                if (!md5.Equals(file.FileMD5))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Counts the files whose hash differs. The first file that cannot be hashed or resolved
        /// aborts the whole count with an exception.
        /// </summary>
        public static int CheckFile(List<RLFile> filelist, string temppath)
        {
            int returnint = 0;
            foreach (RLFile f in filelist)
            {
                string path = CombineInFolder(temppath, f.FileRelativeURL);
                string md5 = GetMD5HashFromFile(path);
                if (!string.IsNullOrEmpty(f.FileMD5))
                {
                    if (!md5.Equals(f.FileMD5))
                    {
                        returnint++;
                    }
                }
            }
          return returnint ;
        }

        /// <summary>
        /// 组合文件夹与相对路径，并确保结果位于该文件夹内
        /// </summary>
        private static string CombineInFolder(string folder, string relativePath)
        {
            // An empty folder resolves to the current directory.
            string baseFull = Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder);
            string full = Path.GetFullPath(Path.Combine(baseFull, relativePath));
            // The trailing separator keeps a folder such as "C:\tmp" from accepting
            // "C:\tmp2\a.dll" by prefix alone.
            string prefix = baseFull.EndsWith(Path.DirectorySeparatorChar.ToString()) ? baseFull : baseFull + Path.DirectorySeparatorChar;
            // The prefix test is ordinal and case-insensitive. A relative path such as "..\a.dll"
            // resolves outside the folder and throws.
            if (!full.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
            {
                throw new Exception("文件路径不在临时文件夹内：" + relativePath);
            }
            return full;
        }
        #endregion
        public static bool IsShowMsg = true;
    }
}
