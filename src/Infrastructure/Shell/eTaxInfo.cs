/*
 * Keeps the product's display name, version date and version text in static properties and loads
 * them from Logs\eTaxInfo.xml under the startup folder. When that file is absent, the embedded
 * default XML resource is parsed instead. frmShell reads EName and EVersion from here for its
 * sign-in log entry.
 */
using System;
using System.IO;
using System.Xml;

namespace Pelbevio.eTax.Infrastructure.Shell
{
    static class eTaxInfo
    {
        #region 字段
        private static string _EName;
        private static string _EDate;
        private static string _EVersion;
        #endregion

        #region 属性
        /// <summary>
        /// 获取或设置软件的明文名称。
        /// </summary>
        public static string EName
        {
            get
            {
                return _EName;
            }
            set
            {
                _EName = value;
            }
        }

        /// <summary>
        /// 获取或设置软件的版本日期。
        /// </summary>
        public static string EDate
        {
            get
            {
                return _EDate;
            }
            set
            {
                _EDate = value;
            }
        }

        /// <summary>
        /// 获取或设置软件的版本。
        /// </summary>
        public static string EVersion
        {
            get
            {
                return _EVersion;
            }
            set
            {
                _EVersion = value;
            }
        }
        #endregion

        #region 方法
        /// <summary>
        /// 从 XML 格式的文件中加载数据。
        /// </summary>
        public static void LoadFormXML()
        {
            string vFileFullPath;

            try
            {
                vFileFullPath = Path.Combine(System.Windows.Forms.Application.StartupPath, "Logs\\eTaxInfo.xml");

                XmlDocument vDoc = new XmlDocument();

                // Only a missing file triggers the embedded defaults; a file that exists but is
                // malformed makes Load throw, and no fallback is tried.
                if (File.Exists(vFileFullPath) == true)
                {
                    vDoc.Load(vFileFullPath);
                }
                else
                {
                    //文件缺失，加载默认数据
                    vDoc.LoadXml(Properties.Resources.eTaxInfo);
                }

                XmlNode vXN_eName = vDoc.SelectSingleNode("eTaxInfo/EName");
                XmlNode vXN_eDate = vDoc.SelectSingleNode("eTaxInfo/EDate");
                XmlNode vXN_eVersion = vDoc.SelectSingleNode("eTaxInfo/EVersion");

                // Each element must exist: a null node throws at InnerText, which leaves this and
                // the later properties at their previous values (null on first load).
                EName = vXN_eName.InnerText;
                EDate = vXN_eDate.InnerText;
                EVersion = vXN_eVersion.InnerText;
            }
            catch (Exception vEx)
            {
                // The path is rebuilt here because the variable is not definitely assigned inside
                // the catch block.
                vFileFullPath = Path.Combine(System.Windows.Forms.Application.StartupPath, "Logs\\eTaxInfo.xml");

                Common.Utility.Log.Error(vFileFullPath, vEx);
                Common.Utility.MessageEx.ShowWarnMsg(string.Format("加载配置失败。{0}\r\n{1}", vFileFullPath, vEx.Message));
            }
        }
        #endregion
    }
}
