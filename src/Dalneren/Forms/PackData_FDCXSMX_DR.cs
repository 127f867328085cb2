/*
 * Builds a request XML string from the records in list_fdcxsmx by loading a template from the
 * application's startup folder and finding the grid node in it. It then deep-copies the grid's
 * first row element until there is one row per record and writes each record's values into its
 * row's child elements by position. The caller must assign list_fdcxsmx before calling GetBwData.
 * Each call reloads the template, so earlier calls leave no rows behind.
 */
using System.Windows.Forms;
using System.Xml ;
using System.IO;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.Dalneren.Model;
using Pelbevio.eTax.Dalneren.ClassLib;
using System.Collections.Generic;

namespace Pelbevio.eTax.Dalneren.Forms
{
    /// <summary>
    /// 房地产销售明细导入报文
    /// </summary>
    public class  PackData_FDCXSMX_DR
    {
        /// <summary>
        /// Source records, one per output row. If this is null, reading Count throws a
        /// NullReferenceException. If the list is empty, neither loop runs and the template's
        /// single row is returned unchanged.
        /// </summary>
        public List<SW_SX_FDCXSMX> list_fdcxsmx;

        /// <summary>
        /// 获得报文数据
        /// </summary>
        /// <returns></returns>
        public string GetBwData()
        {
            XmlDocument doc = new XmlDocument();
            List<string> listnode = new List<string>();
            Sys_Comp sys_comp = PublicInfo.Sys_Comp;
            // The template path is relative to the executable's folder. If the file is missing or
            // malformed, Load throws and no string is returned.
            doc.Load(Path.Combine(Application.StartupPath, "Dalneren\\SBMB\\DALNEREN_DR_FDCXSMX_Request.xml"));
            XmlNode nodeParent = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/Fkxm_FdcxxmxVO/Fkxm_FdcxxmxGrid");
            // Starting at 1 appends Count - 1 copies, so the grid ends with exactly Count rows as
            // long as the template holds one row. For example, 3 records give 2 clones plus the
            // original, which makes 3 rows.
            for (int i = 1; i <= list_fdcxsmx.Count - 1; i++)
            {
                // Cloning finishes before any values are written, so every copy is taken from the
                // still-blank template row. XmlNode.Clone is a deep copy, so each new row brings
                // its full set of child elements.
                nodeParent.AppendChild(nodeParent.ChildNodes.Item(0).Clone());
            }
            // Child positions are fixed by the template layout; each Item(n) must match the field
            // order in DALNEREN_DR_FDCXSMX_Request.xml, so reordering the template shifts every value.
            for (int i = 0; i < list_fdcxsmx.Count; i++)
            {
                // Row i receives record i. Positions 0 to 29 take record fields: money and area
                // fields go through TS_NULLToF0, date fields through TS_DATE, and the rest through
                // TS_NULLTo0 or TS_NULLToEmpty.
                nodeParent.ChildNodes[i].ChildNodes.Item(0).InnerText=TS_SX_TextToCode.TS_NULLTo0(list_fdcxsmx[i].bxh);
                nodeParent.ChildNodes[i].ChildNodes.Item(1).InnerText=TS_SX_TextToCode.TS_NULLToEmpty(list_fdcxsmx[i].nsrsbh);
                nodeParent.ChildNodes[i].ChildNodes.Item(2).InnerText=TS_SX_TextToCode.TS_NULLToEmpty(list_fdcxsmx[i].nsrmc);
                nodeParent.ChildNodes[i].ChildNodes.Item(3).InnerText=TS_SX_TextToCode.TS_NULLToEmpty(list_fdcxsmx[i].xmdm);
                nodeParent.ChildNodes[i].ChildNodes.Item(4).InnerText =TS_SX_TextToCode.TS_NULLToEmpty( list_fdcxsmx[i].xmmc);
                nodeParent.ChildNodes[i].ChildNodes.Item(5).InnerText=TS_SX_TextToCode.TS_NULLToEmpty(list_fdcxsmx[i].xmdz);
                nodeParent.ChildNodes[i].ChildNodes.Item(6).InnerText=TS_SX_TextToCode.TS_NULLToEmpty(list_fdcxsmx[i].fclx);
                nodeParent.ChildNodes[i].ChildNodes.Item(7).InnerText=TS_SX_TextToCode.TS_NULLToEmpty(list_fdcxsmx[i].yt);
                nodeParent.ChildNodes[i].ChildNodes.Item(8).InnerText =TS_SX_TextToCode.TS_NULLToEmpty( list_fdcxsmx[i].lh);
                nodeParent.ChildNodes[i].ChildNodes.Item(9).InnerText =TS_SX_TextToCode.TS_NULLToEmpty( list_fdcxsmx[i].dyh);
                nodeParent.ChildNodes[i].ChildNodes.Item(10).InnerText =TS_SX_TextToCode.TS_NULLToEmpty( list_fdcxsmx[i].lc);
                nodeParent.ChildNodes[i].ChildNodes.Item(11).InnerText =TS_SX_TextToCode.TS_NULLToEmpty( list_fdcxsmx[i].zzh);
                nodeParent.ChildNodes[i].ChildNodes.Item(12).InnerText=TS_SX_TextToCode.TS_NULLToF0(list_fdcxsmx[i].fwmj);
                nodeParent.ChildNodes[i].ChildNodes.Item(13).InnerText =TS_SX_TextToCode.TS_NULLToF0( list_fdcxsmx[i].dj);
                nodeParent.ChildNodes[i].ChildNodes.Item(14).InnerText =TS_SX_TextToCode.TS_NULLToF0( list_fdcxsmx[i].fwzj);
                nodeParent.ChildNodes[i].ChildNodes.Item(15).InnerText =TS_SX_TextToCode.TS_NULLToEmpty( list_fdcxsmx[i].gfrsfzhm);
                nodeParent.ChildNodes[i].ChildNodes.Item(16).InnerText =TS_SX_TextToCode.TS_NULLToEmpty( list_fdcxsmx[i].gfrxm);
                nodeParent.ChildNodes[i].ChildNodes.Item(17).InnerText =TS_SX_TextToCode.TS_NULLToF0( list_fdcxsmx[i].skje);
                nodeParent.ChildNodes[i].ChildNodes.Item(18).InnerText=TS_SX_TextToCode.TS_DATE(list_fdcxsmx[i].skrq);
                nodeParent.ChildNodes[i].ChildNodes.Item(19).InnerText=TS_SX_TextToCode.TS_NULLToEmpty(list_fdcxsmx[i].yskfpdm);
                nodeParent.ChildNodes[i].ChildNodes.Item(20).InnerText =TS_SX_TextToCode.TS_NULLToEmpty( list_fdcxsmx[i].yskfphm);
                nodeParent.ChildNodes[i].ChildNodes.Item(21).InnerText=TS_SX_TextToCode.TS_NULLToF0(list_fdcxsmx[i].yskfpje);
                nodeParent.ChildNodes[i].ChildNodes.Item(22).InnerText =TS_SX_TextToCode.TS_DATE( list_fdcxsmx[i].yskfpkjrq);
                nodeParent.ChildNodes[i].ChildNodes.Item(23).InnerText =TS_SX_TextToCode.TS_NULLToEmpty( list_fdcxsmx[i].zsxsfpdm);
                nodeParent.ChildNodes[i].ChildNodes.Item(24).InnerText=TS_SX_TextToCode.TS_NULLToEmpty(list_fdcxsmx[i].zsxsfphm);
                nodeParent.ChildNodes[i].ChildNodes.Item(25).InnerText=TS_SX_TextToCode.TS_NULLToF0(list_fdcxsmx[i].zsxsfpje);
                nodeParent.ChildNodes[i].ChildNodes.Item(26).InnerText =TS_SX_TextToCode.TS_DATE(list_fdcxsmx[i].zsxsfpkjrq);
                nodeParent.ChildNodes[i].ChildNodes.Item(27).InnerText=TS_SX_TextToCode.TS_NULLToF0(list_fdcxsmx[i].zsxsfpse);
                nodeParent.ChildNodes[i].ChildNodes.Item(28).InnerText=TS_SX_TextToCode.TS_NULLToEmpty(list_fdcxsmx[i].htbh);
                nodeParent.ChildNodes[i].ChildNodes.Item(29).InnerText=TS_SX_TextToCode.TS_NULLTo0(list_fdcxsmx[i].fybxh);
                // Positions 30 and 31 are not written and keep whatever the template holds.
                // Positions 32 and 33 both get the local current date formatted as year-month-day.
                nodeParent.ChildNodes[i].ChildNodes.Item(32).InnerText = System.DateTime.Now.ToString("yyyy-MM-dd");
                nodeParent.ChildNodes[i].ChildNodes.Item(33).InnerText = System.DateTime.Now.ToString("yyyy-MM-dd");
                // Every row gets the same fixed value at position 34.
                nodeParent.ChildNodes[i].ChildNodes.Item(34).InnerText = "01";
            }
            
            // InnerXml returns the markup of the whole document, including any declaration present
            // in the template, not just the grid.
            return doc.InnerXml;

        }
        /// <summary>
        /// Appends a deep copy of the node's first child to the same node. If the node has no
        /// children, Item(0) returns null and the call throws.
        /// </summary>
        private void CloneNode(XmlNode subxmlnode)
        {
            subxmlnode.AppendChild(subxmlnode.ChildNodes.Item(0).CloneNode(true));
        }

    }
}
