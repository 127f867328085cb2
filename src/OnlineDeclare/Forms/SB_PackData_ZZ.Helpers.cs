/*
 * Adjusts an XmlDocument and picks a period string using the shared Sys_Comp settings in
 * PublicInfo. WriteSBFS writes a filing-mode code into the first sbfsDm element, CloneNode
 * duplicates a node's first child, and GetSQ returns the month or season string from OD_SB_Date.
 */
using System.Xml;
using BLLFactory = Pelbevio.eTax.OnlineDeclare.BLLFactory;
using IBLL = Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.Common.Model;
using System.Security.Cryptography;
namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 增值税
    /// </summary>
    public partial class SB_PackData_ZZ : ISB_PackData
    {
        /// <summary>
        /// 申报方式
        /// </summary>
        /// <param name="xmlDoc"></param>
        private void WriteSBFS(XmlDocument xmlDoc)
        {
            // Only settings 1 and 2 change the document; any other value leaves sbfsDm as it was.
            if (Common.Model.PublicInfo.Sys_Comp.OD_SB_SBFS == 1)
            {
                // Only the first sbfsDm element is written, and a document without one is left
                // unchanged.
                if (xmlDoc.GetElementsByTagName("sbfsDm")[0] != null)
                    xmlDoc.GetElementsByTagName("sbfsDm")[0].InnerText = "32";
            }
            else if (Common.Model.PublicInfo.Sys_Comp.OD_SB_SBFS == 2)
            {
                if (xmlDoc.GetElementsByTagName("sbfsDm")[0] != null)
                    xmlDoc.GetElementsByTagName("sbfsDm")[0].InnerText = "34";
            }
        }
        /// <summary>
        /// 克隆子节点，只能克隆一次，用来克隆同一结点值不同的结点
        /// </summary>
        /// <param name="subxmlnode">子结点</param>
        private void CloneNode(XmlNode subxmlnode)
        {
            // Deep-copies the first child with its descendants and appends the copy as the last
            // child; a node with no children makes Item(0) null, so the call throws.
            subxmlnode.AppendChild(subxmlnode.ChildNodes.Item(0).CloneNode(true));
        }
        /// <summary>
        /// 返回本期申请
        /// </summary>
        /// <returns>本期</returns>
        private string GetSQ(string SZ)
        {
            switch (SZ)
            {
                case "增值税":
                    // Categories 1 and 2 map alike: ZZ_XGMLX 20 gives the month string, 30 the
                    // season string, and anything else an empty string, as does any other NSRLB.
                    if (Common.Model.PublicInfo.Sys_Comp.NSRLB == 1)
                    {
                        if (Common.Model.PublicInfo.Sys_Comp.ZZ_XGMLX == 20)
                            return ClassLib.OD_SB_Date.MonthString;
                        else if (Common.Model.PublicInfo.Sys_Comp.ZZ_XGMLX == 30)
                            return ClassLib.OD_SB_Date.SeasonString;
                        else return "";
                    }
                    else if (Common.Model.PublicInfo.Sys_Comp.NSRLB == 2)
                    {
                        if (Common.Model.PublicInfo.Sys_Comp.ZZ_XGMLX == 20)
                            return ClassLib.OD_SB_Date.MonthString;
                        else if (Common.Model.PublicInfo.Sys_Comp.ZZ_XGMLX == 30)
                            return ClassLib.OD_SB_Date.SeasonString;
                        else return "";
                    }
                    else return "";
                // Any other tax name yields null, unlike the empty string returned for unmatched
                // settings above.
                default:
                    return null;
            }
        }

    }
}
