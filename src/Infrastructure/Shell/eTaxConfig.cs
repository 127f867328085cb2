/*
 * Holds three process-wide settings in static fields behind plain get/set properties: a version
 * type, a run mode and a watchdog limit. LoadFormXML fills them from eTaxConfig.xml in the
 * application startup folder and maps the numeric VersionType code to an enum member. Until it
 * runs, the fields keep their default values. Any load or parse failure is logged and shown as a
 * warning rather than thrown to the caller.
 */
using System;
using System.IO;
using System.Xml;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;

namespace Pelbevio.eTax.Infrastructure.Shell
{
    static class eTaxConfig
    {
        #region 字段
        private static EnumVersionType _VersionType;
        private static int _RunMode;
        /// <summary>
        /// Stored exactly as read from the file, with no range check.
        /// </summary>
        private static int _WatchDogSecMax;
        #endregion

        #region 属性
        /// <summary>
        /// 获取或设置当前系统版本类型。
        /// </summary>
        public static EnumVersionType VersionType
        {
            get
            {
                return _VersionType;
            }
            set
            {
                _VersionType = value;
            }
        }

        /// <summary>
        /// 获取或设置当前系统运行方式。
        /// </summary>
        public static int RunAsMode
        {
            get
            {
                return _RunMode;
            }
            set
            {
                _RunMode = value;
            }
        }

        /// <summary>
        /// 获取或设置当前系统超时锁定时间。
        /// </summary>
        public static int WatchDogSecMax
        {
            get
            {
                return _WatchDogSecMax;
            }
            set
            {
                _WatchDogSecMax = value;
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
                vFileFullPath = Path.Combine(System.Windows.Forms.Application.StartupPath, "eTaxConfig.xml");

                XmlDocument vDoc = new XmlDocument();
                vDoc.Load(vFileFullPath);

                XmlNode vXN_VersionType = vDoc.SelectSingleNode("eTaxConfig/VersionType");
                XmlNode vXN_RunAsMode = vDoc.SelectSingleNode("eTaxConfig/RunAsMode");
                XmlNode vXN_WatchDogSecMax = vDoc.SelectSingleNode("eTaxConfig/WatchDogSecMax");

                // Codes 0 to 3, 7, 8 and 9 map to enum members; any other integer, for example 5,
                // falls back to S. A non-numeric value throws and is handled by the catch block.
                switch (Convert.ToInt32(vXN_VersionType.InnerText))
                {
                    case 0: VersionType = EnumVersionType.S; break;
                    case 1: VersionType = EnumVersionType.DF; break;
                    case 2: VersionType = EnumVersionType.BW; break;
                    case 3: VersionType = EnumVersionType.PX; break;
                    case 7: VersionType = EnumVersionType.dBW; break;
                    case 8: VersionType = EnumVersionType.X; break;
                    case 9: VersionType = EnumVersionType.F; break;
                    default: VersionType = EnumVersionType.S; break;
                }
                // Settings are assigned in order, so a bad RunAsMode leaves VersionType already
                // updated and WatchDogSecMax at its previous value (0 on first load).
                RunAsMode = Convert.ToInt32(vXN_RunAsMode.InnerText);
                WatchDogSecMax = Convert.ToInt32(vXN_WatchDogSecMax.InnerText);
            }
            catch (Exception vEx)
            {
                // A missing file, a missing element (SelectSingleNode returns null, so InnerText
                // throws) or a non-integer value all end up here.
                vFileFullPath = Path.Combine(System.Windows.Forms.Application.StartupPath, "eTaxConfig.xml");

                Log.Error(vFileFullPath, vEx);
                MessageEx.ShowWarnMsg(string.Format("加载配置失败。{0}\r\n{1}", vFileFullPath, vEx.Message));
            }
        }
        #endregion
    }
}
