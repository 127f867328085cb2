/*
 * Builds an XML request for enterprise payment detail rows. It loads a template file from the
 * application's startup folder and grows the grid node to one row per entry in list_qykfmx by
 * copying its first row. It then fills each row's child elements by position from the list and
 * from shared company info. The list must be set before GetBwData is called, and the result is the
 * whole document's XML text.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Windows.Forms;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.Dalneren.Model;

namespace Pelbevio.eTax.Dalneren.Forms
{
    public class PackData_QYFKMX
    {
        /// <summary>
        /// 企业付款明细信息List
        /// </summary>
        public List<SW_SX_QYFKMX> list_qykfmx;
        /// <summary>
        /// 获取报文数据
        /// </summary>
        /// <returns></returns>
        public string GetBwData()
        {
            XmlDocument doc = new XmlDocument();
            List<string> files = new List<string>();
            //循环读取字段
            string strTempSBPath = Application.StartupPath + @"\Temp_TS_SB";
            Pelbevio.eTax.Common.Model.Sys_Comp G3ModeL = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp;
            doc.Load(Path.Combine(Application.StartupPath, @"Dalneren\SBMB\DALNEREN_LR_QYFKMX_Request.xml"));
            XmlNode nodemain = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/Fkxm_QyfkmxGrid");
            // Runs Count - 1 times because the template already holds one row; for 3 entries, 2
            // deep copies are appended, giving 3 rows. Copies are taken before any filling, so
            // they carry the template's own values.
            for (int i = 0; i < list_qykfmx.Count - 1; i++)
            {
                nodemain.AppendChild(nodemain.ChildNodes.Item(0).Clone());
            }
            for (int i = 0; i < list_qykfmx.Count; i++)
            {
                // Children are addressed by index, so the template's element order must match
                // these positions; indexes 10 to 13 and 16 keep their template values.
                nodemain.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = list_qykfmx[i].xmdm.ToString();
                nodemain.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = list_qykfmx[i].xmmc.ToString();
                nodemain.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = list_qykfmx[i].nsrsbh.ToString();
                nodemain.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = list_qykfmx[i].nsrmc.ToString();
                nodemain.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = list_qykfmx[i].sq.ToString();
                nodemain.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = list_qykfmx[i].fkje.ToString();
                // Maps the payment type text to a code: empty gives "", 预收款 gives "01", 结算款 gives
                // "02"; any other text leaves the template value in place.
                if (list_qykfmx[i].fkfs.ToString() == "" || list_qykfmx[i].fkfs.ToString() == string.Empty)
                {
                    nodemain.ChildNodes.Item(i).ChildNodes.Item(6).InnerText = "";
                }
                else if (list_qykfmx[i].fkfs.ToString() == "预收款")
                {
                    nodemain.ChildNodes.Item(i).ChildNodes.Item(6).InnerText = "01";
                }
                else if (list_qykfmx[i].fkfs.ToString() == "结算款")
                {
                    nodemain.ChildNodes.Item(i).ChildNodes.Item(6).InnerText = "02";
                }
                nodemain.ChildNodes.Item(i).ChildNodes.Item(7).InnerText = list_qykfmx[i].lc.ToString();
                nodemain.ChildNodes.Item(i).ChildNodes.Item(8).InnerText = list_qykfmx[i].skfnsrsbh.ToString();
                nodemain.ChildNodes.Item(i).ChildNodes.Item(9).InnerText = list_qykfmx[i].skfnsrmc.ToString();
                nodemain.ChildNodes.Item(i).ChildNodes.Item(14).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
                // The same registration value from shared company info goes into every row.
                nodemain.ChildNodes.Item(i).ChildNodes.Item(15).InnerText = G3ModeL.G3_djxh;
                nodemain.ChildNodes.Item(i).ChildNodes.Item(17).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
            }
            return doc.InnerXml;
        }

        /// <summary>
        /// Appends a deep copy of the node's first child, the same row-growing step GetBwData
        /// performs inline.
        /// </summary>
        private void CloneNode(XmlNode subxmlnode)
        {
            subxmlnode.AppendChild(subxmlnode.ChildNodes.Item(0).CloneNode(true));

        }
    }
}
