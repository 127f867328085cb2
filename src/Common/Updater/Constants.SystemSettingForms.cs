/*
 * Keeps the local updater executable in step with the file server. Update reads the local file's
 * four-part version, gets the server's version text through getLatestVersion, and downloads the
 * executable over the local copy when the two differ. If the local file is missing, the local
 * version stays empty, so any non-empty server version triggers a download.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;

namespace Pelbevio.eTax.Common.Updater
{
    public class Constants
    {
        public const string UPDATER_EXE_NAME = "Pelbevio.eTax.Common.Updater.exe";

        public const string ReleaseConfigFileName = "ReleaseList.xml";

        public const string REMOTE_UPDATER_VERSION_FILE = "UpdaterVerson.txt";

        // 文件服务器URL
        public const string UPDATE_URL = "http://127.0.0.1/webdown";


        public static void Update()
        {
            // Updater的执行文件是否存在
            string updaterExePath = string.Format(@"{0}{1}", AppDomain.CurrentDomain.BaseDirectory, UPDATER_EXE_NAME);
            string localVer = string.Empty;
            FileVersionInfo myFileVersion;
            if (File.Exists(updaterExePath))
            {
                myFileVersion = FileVersionInfo.GetVersionInfo(updaterExePath);
                localVer = string.Format("{0}.{1}.{2}.{3}", myFileVersion.FileMajorPart, myFileVersion.FileMinorPart, myFileVersion.FileBuildPart, myFileVersion.FilePrivatePart);
            }

            string netVer = getLatestVersion();
            // 版本相同或者无法取得服务器上的版本时，不需要重新下载
            if (localVer == netVer || string.IsNullOrEmpty(netVer))
                return;

            // 更新（下载）Updater
            try
            {
                WebClient wc = new WebClient();
                wc.DownloadFile(new Uri(string.Format(@"{0}/{1}", UPDATE_URL, UPDATER_EXE_NAME)), updaterExePath);
            }
            catch
            {
                // Any download failure is swallowed, and Update returns without reporting it.
                return;
            }
        }

        /// <summary>
        /// 获取最新的Updater版本号
        /// </summary>
        private static string getLatestVersion()
        {
            string url = string.Format(@"{0}/{1}", UPDATE_URL, REMOTE_UPDATER_VERSION_FILE); 
            // The returned text is compared as it is with the local version string.
            return WebDown.DownHtml(url, Encoding.UTF8);
        }



    }
}
