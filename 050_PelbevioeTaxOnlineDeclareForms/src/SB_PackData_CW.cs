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
        /// 写【申报方式】
        /// </summary>
        private void WriteSBFS(XmlDocument xmlDoc)
        {
            // Only settings 1 and 2 change the document; any other value of OD_SB_SBFS leaves the
            // filing-method code exactly as the template supplied it.
            if (PublicInfo.Sys_Comp.OD_SB_SBFS == 1)
            {
                // Only the first sbfsDm element is written, and the null check keeps documents
                // without that element unchanged instead of throwing.
                if (xmlDoc.GetElementsByTagName("sbfsDm")[0] != null)
                    xmlDoc.GetElementsByTagName("sbfsDm")[0].InnerText = "32";//自行申报
            }
            else if (PublicInfo.Sys_Comp.OD_SB_SBFS == 2)
            {
                // Same rule as above: only the first sbfsDm is set, and a missing element is
                // skipped.
                if (xmlDoc.GetElementsByTagName("sbfsDm")[0] != null)
                    xmlDoc.GetElementsByTagName("sbfsDm")[0].InnerText = "34";//批量申报
            }
        }
    }
}
