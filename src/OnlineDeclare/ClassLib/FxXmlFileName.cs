/*
 * Builds paths for temporary XML files kept in an FxTmp folder beside the application's startup
 * path. Each property getter first calls GetTmpPath, then joins a fixed prefix with FxParm.SH and
 * OD_SB_Date.MonthString. The path therefore reflects whatever those two values hold at the moment
 * of the call.
 */
using System.Windows.Forms;
using System.IO;

namespace Pelbevio.eTax.OnlineDeclare.ClassLib
{
    /// <summary>
    /// 附表数据整理需要的临时XML文件
    /// </summary>
    public class FxXmlFileName
    {

        private static string GetTmpPath()
        {
            string tmppath=Path.Combine(Application.StartupPath, "FxTmp");
            // Runs on every property read, so a deleted folder is recreated on the next access.
            if(!Directory.Exists(tmppath))Directory.CreateDirectory(tmppath);
            return tmppath;
        }

        /// <summary>
        /// 辅助机基本信息XML的路径
        /// </summary>
        public static string Jbxx {
            // For example, an SH of "X" and a MonthString of "M" give FxTmp\Jbxx-X-M.xml.
            get { return Path.Combine(GetTmpPath(),string.Format("Jbxx-{0}-{1}.xml",FxParm.SH,OD_SB_Date.MonthString)); }
        }
        /// <summary>
        /// 辅助机申报缺页XML的路径
        /// </summary>
        public static string Sbqc
        {
            get { return Path.Combine(GetTmpPath(),string.Format("Sbqc-{0}-{1}.xml",FxParm.SH,OD_SB_Date.MonthString)); }
        }
        /// <summary>
        /// 辅助机申报情况XML的路径
        /// </summary>
        public static string Sbqk
        {
            get { return Path.Combine(GetTmpPath(), string.Format("Sbqk-{0}-{1}.xml", FxParm.SH, OD_SB_Date.MonthString)); }
        }
        /// <summary>
        /// 辅助机申报确认人信息
        /// </summary>
        public static string Sfrd
        {
            get { return Path.Combine(GetTmpPath(), string.Format("Sfrd-{0}-{1}.xml", FxParm.SH, OD_SB_Date.MonthString)); }
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public FxXmlFileName()
	    {
		}
    }
}
