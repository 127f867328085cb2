/*
 * Helpers used while building a filing XML document. They set the sbfsDm code from the company
 * setting, append a copy of a node's first child, and pick a period string by tax name. They also
 * hold small JmType and LC delegates over OD_ZZ_Com_Jmmxb rows.
 */
using Pelbevio.eTax.Common.Model;
using System.Xml;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Public;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class SB_PackData_ZZNew : ISB_PackData
    {
        /// <summary>
        /// Setting 1 writes "32" and setting 2 writes "34" into the first sbfsDm element. Any other
        /// setting, or a document without that element, leaves the XML unchanged.
        /// </summary>
        private void WriteSBFS(XmlDocument xmlDoc)
        {
            if (PublicInfo.Sys_Comp.OD_SB_SBFS == 1)
            {
                if (xmlDoc.GetElementsByTagName("sbfsDm")[0] != null)
                    xmlDoc.GetElementsByTagName("sbfsDm")[0].InnerText = "32";
            }
            else if (PublicInfo.Sys_Comp.OD_SB_SBFS == 2)
            {
                if (xmlDoc.GetElementsByTagName("sbfsDm")[0] != null)
                    xmlDoc.GetElementsByTagName("sbfsDm")[0].InnerText = "34";
            }
        }

        /// <summary>
        /// Appends a deep copy of the first child, so a repeating list grows by one entry. The node
        /// must already have a child, or Item(0) is null and the call throws.
        /// </summary>
        private void CloneNode(XmlNode subxmlnode)
        {
            subxmlnode.AppendChild(subxmlnode.ChildNodes.Item(0).CloneNode(true));
        }

        /// <summary>
        /// This and the following methods pair a JmType 0 or 1 test with an LC reader; each pair
        /// has the same logic.
        /// </summary>
        private static bool JMType0(OD_ZZ_Com_Jmmxb o)
        {
            return o.JmType == 0;
        }

        private static int GetLC(OD_ZZ_Com_Jmmxb o)
        {
            return o.LC;
        }

        private static bool JMType1(OD_ZZ_Com_Jmmxb o)
        {
            return o.JmType == 1;
        }

        private static int GetLC1(OD_ZZ_Com_Jmmxb o)
        {
            return o.LC;
        }

        private static bool is0(OD_ZZ_Com_Jmmxb o)
        {
            return o.JmType == 0;
        }

        private static int GetLC2(OD_ZZ_Com_Jmmxb o)
        {
            return o.LC;
        }

        private static bool is1(OD_ZZ_Com_Jmmxb o)
        {
            return o.JmType == 1;
        }

        private static int GetLC3(OD_ZZ_Com_Jmmxb o)
        {
            return o.LC;
        }

        /// <summary>
        /// For "增值税", NSRLB 1 and 2 act alike: ZZ_XGMLX 20 gives the month string, 30 gives the
        /// season string, and any other value gives an empty string. Any other NSRLB also gives an
        /// empty string, and any other tax name gives null.
        /// </summary>
        private string GetSQ(string SZ)
        {
            switch (SZ)
            {
                case "增值税":
                    return PublicInfo.Sys_Comp.NSRLB == 1
                        ? (PublicInfo.Sys_Comp.ZZ_XGMLX == 20
                        ? OD_SB_Date.MonthString
                        : PublicInfo.Sys_Comp.ZZ_XGMLX == 30
                        ? OD_SB_Date.SeasonString : "")
                        : PublicInfo.Sys_Comp.NSRLB == 2
                        ? PublicInfo.Sys_Comp.ZZ_XGMLX == 20 ? OD_SB_Date.MonthString
                        : PublicInfo.Sys_Comp.ZZ_XGMLX == 30 ? OD_SB_Date.SeasonString
                        : "" : "";
                default: return null;
            }
        }

    }
}
