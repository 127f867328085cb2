/*
 * Builds XML request messages for three kinds of records. Each builder loads a fixed template from
 * the application's Dalneren\SBMB folder, finds a grid node with SBBW_XmlOpr.GetNodeByPath, and
 * writes record fields into that node's children by position. Each GetBwData call reloads its
 * template from disk, so no document state is kept between calls. The two multi-row builders first
 * deep-copy the template's first row until there is one row per record, then fill row i from
 * record i. All three return the whole document as a string.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using System.Windows.Forms;

using Pelbevio.eTax.Common.Model;

using Pelbevio.eTax.Dalneren.ClassLib;
using Pelbevio.eTax.Dalneren.Model;

using System.IO;

namespace Pelbevio.eTax.Dalneren.Forms
{
    /// <summary>
    /// Fills a single-record request: values go straight into the children of the grid node itself,
    /// not into cloned rows.
    /// </summary>
    public class PackData_JAXMDJFBXX
    {
        /// <summary>
        /// 分包登记信息
        /// </summary>
        public List<SW_SX_JAQYXMFBDJ> FbxxRecords;

        /// <summary>
        /// 使用操作模式组报文
        /// </summary>
        /// <returns></returns>
        public string GetBwData()
        {

            XmlDocument doc = new XmlDocument();
            // With the resolver cleared, Load does not fetch external resources such as DTDs that
            // the template may reference.
            doc.XmlResolver = null;
            //用于记录错误信息
            List<string> strError = new List<string>();
            Sys_Comp compInfo = PublicInfo.Sys_Comp;

            string filepath = Path.Combine(Application.StartupPath, "Dalneren\\SBMB\\DALNEREN_JAXMDJFBXX_Request.xml");
            // Load throws if the template is missing or is not well-formed XML; nothing here
            // catches it.
            doc.Load(filepath);
            // The template must contain this path, because the returned node is used at once
            // without a check.
            XmlNode subxmlnode_Grid = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/JaxmdjVO_fbxxGrid");
            // FbxxRecords needs at least one entry, since an empty list makes this index throw
            // ArgumentOutOfRangeException. Entries after the first are never written.
            subxmlnode_Grid.ChildNodes.Item(0).InnerText = FbxxRecords[0].bxh;
            subxmlnode_Grid.ChildNodes.Item(1).InnerText = FbxxRecords[0].lc;
            subxmlnode_Grid.ChildNodes.Item(2).InnerText = FbxxRecords[0].fbnsrsbh;
            subxmlnode_Grid.ChildNodes.Item(3).InnerText = FbxxRecords[0].fbdwmc;
            subxmlnode_Grid.ChildNodes.Item(4).InnerText = FbxxRecords[0].fbxmmc;
            subxmlnode_Grid.ChildNodes.Item(5).InnerText = FbxxRecords[0].fbzzj;
            subxmlnode_Grid.ChildNodes.Item(6).InnerText = FbxxRecords[0].skfs;
            subxmlnode_Grid.ChildNodes.Item(7).InnerText = FbxxRecords[0].zqjszq;
            subxmlnode_Grid.ChildNodes.Item(8).InnerText = FbxxRecords[0].zqjsje;
            subxmlnode_Grid.ChildNodes.Item(9).InnerText = FbxxRecords[0].qtskfssm;
            subxmlnode_Grid.ChildNodes.Item(10).InnerText = FbxxRecords[0].htydgdskrq;
            subxmlnode_Grid.ChildNodes.Item(11).InnerText = FbxxRecords[0].htydgdskje;
            subxmlnode_Grid.ChildNodes.Item(12).InnerText = FbxxRecords[0].lrrq;
            // The last field is stamped with today's local date as year-month-day with dashes,
            // whatever lrrq holds.
            subxmlnode_Grid.ChildNodes.Item(13).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
            // InnerXml holds the full markup, including any declaration the template already
            // carries.
            return doc.InnerXml;
        }
        

        /// <summary>
        /// 克隆节点
        /// </summary>
        /// <param name="subxmlnode"></param>
        private void CloneNode(XmlNode subxmlnode)
        {
            // Appends a deep copy of the first child, with all its descendants, as the last child;
            // the node must already have at least one child.
            subxmlnode.AppendChild(subxmlnode.ChildNodes.Item(0).CloneNode(true));

        }

    }
    /// <summary>
    /// Builds one grid row per house record in list_fyxx, starting from the single row in the
    /// template.
    /// </summary>
    public class PackData_FYXX_DR
    {
        

        /// <summary>
        /// 房源信息集合
        /// </summary>
        public List<SW_SX_FYXX> list_fyxx;

        /// <summary>
        /// 使用操作模式组报文
        /// </summary>
        /// <returns></returns>
        public string GetBwData()
        {

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            //用于记录错误信息
            List<string> strError = new List<string>();
            Sys_Comp compInfo = PublicInfo.Sys_Comp;

            string filepath = Path.Combine(Application.StartupPath, "Dalneren\\SBMB\\DALNEREN_DR_FYXX_Request.xml");
            doc.Load(filepath);
            XmlNode subxmlnode_Grid = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/Fkxm_FyxxVO/Fkxm_FyxxGrid");
            //追加节点数
            for (int i = 1; i <= list_fyxx.Count - 1; i++)
            {
                // Clones are taken from row 0 before any value is written, so each new row starts
                // with the template's defaults. With 3 records the loop runs for i = 1 and 2,
                // giving 3 rows. An empty list adds nothing and writes nothing, so the template
                // row is returned as loaded.
                subxmlnode_Grid.AppendChild(subxmlnode_Grid.ChildNodes.Item(0).Clone());
            }

            // Row i of the grid is paired with record i, which needs the grid to contain only row
            // elements in record order.
            for (int i = 0; i < list_fyxx.Count; i++)
            {

                // Fields are matched to template children by position only. Reordering, adding or
                // removing an element in DALNEREN_DR_FYXX_Request.xml shifts every later value into
                // the wrong field.
                subxmlnode_Grid.ChildNodes[i].ChildNodes.Item(0).InnerText = TS_SX_TextToCode.TS_NULLTo0(list_fyxx[i].bxh);
                // Text fields go through TS_NULLToEmpty, while bxh above uses TS_NULLTo0.
                subxmlnode_Grid.ChildNodes[i].ChildNodes.Item(1).InnerText = TS_SX_TextToCode.TS_NULLToEmpty(list_fyxx[i].nsrsbh);
                subxmlnode_Grid.ChildNodes[i].ChildNodes.Item(2).InnerText = TS_SX_TextToCode.TS_NULLToEmpty(list_fyxx[i].nsrmc);
                subxmlnode_Grid.ChildNodes[i].ChildNodes.Item(3).InnerText = TS_SX_TextToCode.TS_NULLToEmpty(list_fyxx[i].xmdm);
                subxmlnode_Grid.ChildNodes[i].ChildNodes.Item(4).InnerText = TS_SX_TextToCode.TS_NULLToEmpty(list_fyxx[i].xmmc);
                subxmlnode_Grid.ChildNodes[i].ChildNodes.Item(5).InnerText = TS_SX_TextToCode.TS_NULLToEmpty(list_fyxx[i].xmdz);
                subxmlnode_Grid.ChildNodes[i].ChildNodes.Item(6).InnerText = TS_SX_TextToCode.TS_NULLToEmpty(list_fyxx[i].fclx_dm);
                subxmlnode_Grid.ChildNodes[i].ChildNodes.Item(7).InnerText = TS_SX_TextToCode.TS_NULLToEmpty(list_fyxx[i].yt_dm);
                subxmlnode_Grid.ChildNodes[i].ChildNodes.Item(8).InnerText = TS_SX_TextToCode.TS_NULLToEmpty(list_fyxx[i].lh);
                subxmlnode_Grid.ChildNodes[i].ChildNodes.Item(9).InnerText = TS_SX_TextToCode.TS_NULLToEmpty(list_fyxx[i].dyh);
                subxmlnode_Grid.ChildNodes[i].ChildNodes.Item(10).InnerText = TS_SX_TextToCode.TS_NULLToEmpty(list_fyxx[i].lc);
                subxmlnode_Grid.ChildNodes[i].ChildNodes.Item(11).InnerText = TS_SX_TextToCode.TS_NULLToEmpty(list_fyxx[i].zzh);
                // The area, price and total fields at children 12 to 14 go through TS_NULLToF0
                // instead.
                subxmlnode_Grid.ChildNodes[i].ChildNodes.Item(12).InnerText = TS_SX_TextToCode.TS_NULLToF0(list_fyxx[i].fwmj);
                subxmlnode_Grid.ChildNodes[i].ChildNodes.Item(13).InnerText = TS_SX_TextToCode.TS_NULLToF0(list_fyxx[i].dj);
                subxmlnode_Grid.ChildNodes[i].ChildNodes.Item(14).InnerText = TS_SX_TextToCode.TS_NULLToF0(list_fyxx[i].fwzj);
                subxmlnode_Grid.ChildNodes[i].ChildNodes.Item(15).InnerText = TS_SX_TextToCode.TS_NULLToEmpty(list_fyxx[i].gfrsfzhm);
                subxmlnode_Grid.ChildNodes[i].ChildNodes.Item(16).InnerText = TS_SX_TextToCode.TS_NULLToEmpty(list_fyxx[i].gfrxm);
                // Children 17 and 18 are fixed at "0" rather than read from the record. Children
                // 19 and 20 are skipped, so they keep whatever the cloned template row holds.
                subxmlnode_Grid.ChildNodes[i].ChildNodes.Item(17).InnerText = "0";
                subxmlnode_Grid.ChildNodes[i].ChildNodes.Item(18).InnerText = "0";
                // Children 21 and 23 both get today's date in yyyy-MM-dd form, and child 24 gets a
                // fixed "01"; none of these come from the record.
                subxmlnode_Grid.ChildNodes[i].ChildNodes.Item(21).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
                subxmlnode_Grid.ChildNodes[i].ChildNodes.Item(22).InnerText = TS_SX_TextToCode.TS_NULLToEmpty(list_fyxx[i].xszt_dm);
                subxmlnode_Grid.ChildNodes[i].ChildNodes.Item(23).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
                subxmlnode_Grid.ChildNodes[i].ChildNodes.Item(24).InnerText = "01";
                

            }
            
            // The returned string carries every filled row under Fkxm_FyxxGrid.
            return doc.InnerXml;
        }


        /// <summary>
        /// 克隆节点
        /// </summary>
        /// <param name="subxmlnode"></param>
        private void CloneNode(XmlNode subxmlnode)
        {
            subxmlnode.AppendChild(subxmlnode.ChildNodes.Item(0).CloneNode(true));

        }

    }
    /// <summary>
    /// 操作模式录入前台清算
    /// </summary>
    public class PackData_QYSKMX
    {
        /// <summary>
        /// 清算信息
        /// </summary>
        public List<SW_SX_JZQYSKMX> list_qyskmx;

        /// <summary>
        /// 使用操作模式组报文
        /// </summary>
        /// <returns></returns>
        public string GetBwData()
        {

            // Builds one grid row per entry in list_qyskmx, following the same clone-then-fill
            // order as the house-record builder.
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            //用于记录错误信息
            List<string> strError = new List<string>();
            string webUrl = Application.StartupPath + "\\Temp_TS_SB";
            Sys_Comp compInfo = PublicInfo.Sys_Comp;
            string filepath = Path.Combine(Application.StartupPath, "Dalneren\\SBMB\\DALNEREN_LR_QYSKMX_Request.xml");
            doc.Load(filepath);
            XmlNode subxmlnode_Grid = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/Fkxm_QyskmxGrid");
            //追加节点数
            for (int i = 0; i <= list_qyskmx.Count - 2; i++)
            {
                // This loop runs from 0 to Count-2, which is Count-1 passes, so the row count
                // matches the records. For example, 4 records give i = 0 to 2, three clones and
                // four rows. A Count of 0 or 1 adds no rows.
                subxmlnode_Grid.AppendChild(subxmlnode_Grid.ChildNodes.Item(0).Clone());
            }

            for (int i = 0; i < list_qyskmx.Count; i++)
            {
                // Values are converted by calling ToString() on each field, without the null
                // helpers used for house records. A reference-type field holding null would
                // therefore throw NullReferenceException here.
                subxmlnode_Grid.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = list_qyskmx[i].bxh.ToString();
                subxmlnode_Grid.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = list_qyskmx[i].lc.ToString();
                subxmlnode_Grid.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = list_qyskmx[i].xmdm.ToString();
                subxmlnode_Grid.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = list_qyskmx[i].xmmc.ToString();
                subxmlnode_Grid.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = list_qyskmx[i].nsrsbh.ToString();
                subxmlnode_Grid.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = list_qyskmx[i].nsrmc.ToString();
                subxmlnode_Grid.ChildNodes.Item(i).ChildNodes.Item(6).InnerText = list_qyskmx[i].sq.ToString();
                subxmlnode_Grid.ChildNodes.Item(i).ChildNodes.Item(7).InnerText = list_qyskmx[i].htydsr.ToString();
                subxmlnode_Grid.ChildNodes.Item(i).ChildNodes.Item(8).InnerText = list_qyskmx[i].skje.ToString();

                // Both branches write the same text: an empty skfs gives an empty element, and any
                // other value is copied as it is.
                if (list_qyskmx[i].skfs.ToString() == "" || list_qyskmx[i].skfs.ToString() == string.Empty)
                {
                    subxmlnode_Grid.ChildNodes.Item(i).ChildNodes.Item(9).InnerText = "";
                }
                else
                {
                    subxmlnode_Grid.ChildNodes.Item(i).ChildNodes.Item(9).InnerText = list_qyskmx[i].skfs.ToString();
                }
                subxmlnode_Grid.ChildNodes.Item(i).ChildNodes.Item(10).InnerText = list_qyskmx[i].fkfnsrsbh.ToString();
                subxmlnode_Grid.ChildNodes.Item(i).ChildNodes.Item(11).InnerText = list_qyskmx[i].fkfnsrmc.ToString();
                subxmlnode_Grid.ChildNodes.Item(i).ChildNodes.Item(12).InnerText = list_qyskmx[i].ydyjskje.ToString();
                subxmlnode_Grid.ChildNodes.Item(i).ChildNodes.Item(13).InnerText = list_qyskmx[i].wspzh.ToString();
                subxmlnode_Grid.ChildNodes.Item(i).ChildNodes.Item(14).InnerText = list_qyskmx[i].lrrq.ToString();
                subxmlnode_Grid.ChildNodes.Item(i).ChildNodes.Item(15).InnerText = list_qyskmx[i].xgrq.ToString();

                // Child 16 takes G3_djxh from the shared company info in PublicInfo.Sys_Comp, so
                // every row carries the same value.
                subxmlnode_Grid.ChildNodes.Item(i).ChildNodes.Item(16).InnerText = compInfo.G3_djxh;
            }
            
            // Serializes the filled document, with one Fkxm_QyskmxGrid row per record when the
            // list is not empty.
            return doc.InnerXml;
        }


        /// <summary>
        /// 克隆节点
        /// </summary>
        /// <param name="subxmlnode"></param>
        private void CloneNode(XmlNode subxmlnode)
        {
            // Deep-copies the grid's first child and appends it at the end, so the node must
            // already hold at least one child.
            subxmlnode.AppendChild(subxmlnode.ChildNodes.Item(0).CloneNode(true));

        }

    }
}
