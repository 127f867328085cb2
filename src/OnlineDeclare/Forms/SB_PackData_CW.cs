/*
 * Builds the financial-statement part of a declaration message and sets the declaration-method
 * code in a declaration XML document. GetBwData chooses a report-table prefix from the company's
 * accounting-system code, collects the saved reports for that prefix, and has SB_PackData_Bw pack
 * them for the requested period type.
 */
using System.Xml;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.Common.Public;
using FarPoint.Win.Spread;
using System.Windows.Forms;
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.DBUtility;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class SB_PackData_CW : ISB_PackData
    {
        /// <summary>
        /// 财务报表报文：按会计制度（CW_LB）取本期已保存的财务报表
        /// </summary>
        public string GetBwData(EnumMonthSeasonYear inMSY)
        {
            // The chosen prefix decides which set of saved report tables is read, so a wrong CW_LB
            // value yields another system's statements.
            return SB_PackData_Bw.Pack(SB_PackData_Bw.GetReportsByTable(GetTablePrefix(PublicInfo.Sys_Comp.CW_LB)), inMSY, null, null);
        }

        /// <summary>
        /// 会计制度对应的报表表名前缀（0 一般企业、1 小企业、3 银行、4 保险、5 证券、6 担保、8 事业单位）
        /// </summary>
        internal static string GetTablePrefix(int inCwLb)
        {
            // Any value without its own case, such as 0, 2 or 7, gets the general-enterprise
            // prefix.
            switch (inCwLb)
            {
                case 1: return "OD_CW_XQY_";
                case 3: return "OD_CW_YH_";
                case 4: return "OD_CW_BX_";
                case 5: return "OD_CW_ZQ_";
                case 6: return "OD_CW_DB_";
                case 8: return "OD_CW_SY_";
                default: return "OD_CW_YBQY_";
            }
        }

        /// <summary>
        /// 写【申报方式】
        /// </summary>
        private void WriteSBFS(XmlDocument xmlDoc)
        {
            // Only the first sbfsDm element is written; any other setting, or a document lacking
            // that tag, leaves the XML unchanged.
            if (PublicInfo.Sys_Comp.OD_SB_SBFS == 1)
            {
                if (xmlDoc.GetElementsByTagName("sbfsDm")[0] != null)
                    xmlDoc.GetElementsByTagName("sbfsDm")[0].InnerText = "32";//自行申报
            }
            else if (PublicInfo.Sys_Comp.OD_SB_SBFS == 2)
            {
                if (xmlDoc.GetElementsByTagName("sbfsDm")[0] != null)
                    xmlDoc.GetElementsByTagName("sbfsDm")[0].InnerText = "34";//批量申报
            }
        }
    }
}
