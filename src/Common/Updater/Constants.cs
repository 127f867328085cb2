/*
 * Checks whether the updater executable beside the application matches the version published on
 * the update server and, if not, downloads a replacement over it. Update reads the local file
 * version and asks getLatestVersion for the remote version text. It downloads only when the two
 * differ and the remote text is non-empty, and it swallows any download error.
 */
using System;
using System.Text;

namespace Pelbevio.eTax.Common.Updater
{
    public class Constants
    {
        public const string UPDATER_EXE_NAME = "Pelbevio.eTax.Common.Updater.exe";
        public const string ReleaseConfigFileName = "ReleaseList.xml";
        /// <summary>
        /// 升级程序版本号文件
        /// </summary>
        public const string REMOTE_UPDATER_VERSION_FILE = "UpdaterVerson.txt";

        /// <summary>
        /// 目标URL
        /// </summary>
        public const string UPDATE_URL = "http://127.0.0.1/webdown";
        /// <summary>
        /// 更新当前程序
        /// </summary>
        public static void Update()
        {
            string currentUpdaterExePath = string.Format("{0}{1}", AppDomain.CurrentDomain.BaseDirectory, UPDATER_EXE_NAME);
            string currentUpdaterVersion = string.Empty;
            if (System.IO.File.Exists(currentUpdaterExePath))
            {
                System.Diagnostics.FileVersionInfo ver = System.Diagnostics.FileVersionInfo.GetVersionInfo(currentUpdaterExePath);
                currentUpdaterVersion = string.Format("{0}.{1}.{2}.{3}", ver.FileMajorPart, ver.FileMinorPart, ver.FileBuildPart, ver.FilePrivatePart); ;
            }
            string latestVersion = getLatestVersion();
            if (currentUpdaterVersion == latestVersion)
                return;
            if (string.IsNullOrEmpty(latestVersion))
                return;
            try
            {
                System.Net.WebClient client = new System.Net.WebClient();
                // Overwrites the executable at its current path; any exception is caught and
                // ignored, so Update still returns normally.
                client.DownloadFile(new Uri(string.Format("{0}/{1}", UPDATE_URL, UPDATER_EXE_NAME)), currentUpdaterExePath);
            }
            catch
            {
            }
        }
        /// <summary>
        /// 获取升级程序最新版本
        /// </summary>
        /// <returns></returns>
        private static string getLatestVersion()
        {
            // Update treats the result as a version only when it is non-empty and skips the
            // download otherwise.
            string versionURL = string.Format("{0}/{1}", UPDATE_URL, REMOTE_UPDATER_VERSION_FILE);
            return WebDown.DownHtml(versionURL, System.Text.Encoding.UTF8);
        }
    }
}
