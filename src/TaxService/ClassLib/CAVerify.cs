/*
 * Builds paths for certificate files kept in a CA folder under the application's startup
 * directory. Every path getter reads CaPath, which creates that folder on each read, so the folder
 * exists before a path is returned. The file at the returned path may still be absent; IfExistPvk
 * is the only check for a file.
 */
using System.IO;
using System.Windows.Forms;

namespace Pelbevio.eTax.TaxService.ClassLib
{
    /// <summary>
    /// 证书文件位置：证书导入窗体（frmCAImpCrt2、frmMAImpCrt）把证书文件复制到这里
    /// </summary>
    public static class CAVerify
    {
        /// <summary>
        /// 证书文件目录
        /// </summary>
        private static string CaPath
        {
            get
            {
                string path = Path.Combine(Application.StartupPath, "CA");
                // CreateDirectory does nothing when the folder already exists, so it can run on
                // every read without failing.
                Directory.CreateDirectory(path);
                return path;
            }
        }

        /// <summary>
        /// 已安装的证书文件
        /// </summary>
        public static string PvkPathName
        {
            get { return Path.Combine(CaPath, "ca.pvk"); }
        }

        /// <summary>
        /// 是否已安装证书文件
        /// </summary>
        public static bool IfExistPvk()
        {
            return File.Exists(PvkPathName);
        }

        /// <summary>
        /// 纳税人的证书文件
        /// </summary>
        public static string GetCaFilePathName(string nsrsbh)
        {
            return Path.Combine(CaPath, nsrsbh + ".pvk");
        }

        /// <summary>
        /// 机器证书文件
        /// </summary>
        public static string GetMaFilePathName()
        {
            return Path.Combine(CaPath, "machine.ma");
        }
    }
}
