/*
 * Builds a request XML string from a template file by writing record fields into fixed child
 * positions of two nodes. GetBwData reads only the first element of list_fdcxsmx and list_fyxx. It
 * fills the first node's children by index, then computes a received amount and its percentage of
 * a total and writes both into the second node. The two lists and ys_skje must be set before the
 * call.
 */
using Pelbevio.eTax.Dalneren.Model;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Dalneren.ClassLib;
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;
using System.IO;
using System.Xml.XPath;

namespace Pelbevio.eTax.Dalneren.Forms
{
	public class PackData_FDCXSMX_Detailed
	{
		public List<SW_SX_FDCXSMX> list_fdcxsmx;

		public List<SW_SX_FYXX> list_fyxx;

		/// <summary>
		/// Amount subtracted in the received-amount sum; when null or empty it is set to "0", and
		/// the field keeps that value after the call.
		/// </summary>
		public string ys_skje;

		public string GetBwData()
		{
            XmlDocument xmlDocument = new XmlDocument();
            Sys_Comp comp = PublicInfo.Sys_Comp;
            // The template sits under the startup folder, and every child index below depends on
            // the order of its elements.
            xmlDocument.Load(Path.Combine(Application.StartupPath, @"Dalneren\SBMB\DALNEREN_LR_FDCXSMX_Request.xml"));
            //赋表单值
            XmlNode xmlnode = SBBW_XmlOpr.GetNodeByPath(xmlDocument, "taxML/Fkxm_FdcxxmxVO");
            
            // Children are addressed by position; if the template has fewer children, Item returns
            // null and the assignment throws.
            xmlnode.ChildNodes.Item(0).InnerText = list_fdcxsmx[0].bxh;
            xmlnode.ChildNodes.Item(1).InnerText = list_fyxx[0].nsrsbh;
            xmlnode.ChildNodes.Item(2).InnerText = list_fyxx[0].nsrmc;
            xmlnode.ChildNodes.Item(3).InnerText = list_fyxx[0].xmdm;
            xmlnode.ChildNodes.Item(4).InnerText = list_fyxx[0].xmmc;
            xmlnode.ChildNodes.Item(5).InnerText = list_fyxx[0].xmdz;
            xmlnode.ChildNodes.Item(6).InnerText = list_fyxx[0].fclx_dm;
            xmlnode.ChildNodes.Item(7).InnerText = list_fyxx[0].yt_dm;
            xmlnode.ChildNodes.Item(8).InnerText = list_fyxx[0].lh;
            xmlnode.ChildNodes.Item(9).InnerText = list_fyxx[0].dyh;
            xmlnode.ChildNodes.Item(10).InnerText = list_fyxx[0].lc;
            xmlnode.ChildNodes.Item(11).InnerText = list_fyxx[0].zzh;
            // Numeric fields go through TS_NULLToF0, while text fields are copied unchanged.
            xmlnode.ChildNodes.Item(12).InnerText = TS_SX_TextToCode.TS_NULLToF0(list_fyxx[0].fwmj);
            xmlnode.ChildNodes.Item(13).InnerText = TS_SX_TextToCode.TS_NULLToF0(list_fyxx[0].dj);
            xmlnode.ChildNodes.Item(14).InnerText = TS_SX_TextToCode.TS_NULLToF0(list_fyxx[0].fwzj);
            xmlnode.ChildNodes.Item(15).InnerText = list_fdcxsmx[0].gfrsfzhm;
            xmlnode.ChildNodes.Item(16).InnerText = list_fdcxsmx[0].gfrxm;
            xmlnode.ChildNodes.Item(17).InnerText = TS_SX_TextToCode.TS_NULLToF0(list_fdcxsmx[0].skje);
            xmlnode.ChildNodes.Item(18).InnerText = list_fdcxsmx[0].skrq;
            xmlnode.ChildNodes.Item(19).InnerText = list_fdcxsmx[0].yskfpdm;
            xmlnode.ChildNodes.Item(20).InnerText = list_fdcxsmx[0].yskfphm;
            xmlnode.ChildNodes.Item(21).InnerText = TS_SX_TextToCode.TS_NULLToF0(list_fdcxsmx[0].yskfpje);
            xmlnode.ChildNodes.Item(22).InnerText = list_fdcxsmx[0].yskfpkjrq;
            xmlnode.ChildNodes.Item(23).InnerText = list_fdcxsmx[0].zsxsfpdm;
            xmlnode.ChildNodes.Item(24).InnerText = list_fdcxsmx[0].zsxsfphm;
            xmlnode.ChildNodes.Item(25).InnerText = TS_SX_TextToCode.TS_NULLToF0(list_fdcxsmx[0].zsxsfpje);
            xmlnode.ChildNodes.Item(26).InnerText = list_fdcxsmx[0].zsxsfpkjrq;
            xmlnode.ChildNodes.Item(27).InnerText = TS_SX_TextToCode.TS_NULLToF0(list_fdcxsmx[0].zsxsfpse);
            xmlnode.ChildNodes.Item(28).InnerText = list_fdcxsmx[0].htbh;
            xmlnode.ChildNodes.Item(29).InnerText = list_fyxx[0].bxh;
            // Indexes 30 and 31 are skipped, so those children keep the template's text.
            xmlnode.ChildNodes.Item(32).InnerText = list_fdcxsmx[0].lrrq;
            // Today's date is written in yyyy-MM-dd form.
            xmlnode.ChildNodes.Item(33).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
            xmlnode.ChildNodes.Item(34).InnerText = list_fdcxsmx[0].dsfbz;
            // xmlnode is reused for the second node, whose first six children are filled below.
            xmlnode = SBBW_XmlOpr.GetNodeByPath(xmlDocument, "taxML/Fkxm_FyxxVO");

            decimal fdcjg_temp1 = new decimal(0);
            decimal fdcjg_temp2 = new decimal(0);

            // The total price is the divisor in the percentage, so a zero total makes the decimal
            // division throw.
            decimal fdcjg_temp3 = Convert.ToDecimal(TS_SX_TextToCode.TS_NULLToF0(list_fyxx[0].fwzj));
            if (ys_skje == null || ys_skje == "") {
                ys_skje = "0";
            }

            // Example: skje 30000, jkze 70000 and ys_skje 10000 give 90000.
            fdcjg_temp1 = Convert.ToDecimal(TS_SX_TextToCode.TS_NULLToF0(list_fdcxsmx[0].skje)) + Convert.ToDecimal(TS_SX_TextToCode.TS_NULLToF0(list_fyxx[0].jkze)) - Convert.ToDecimal(TS_SX_TextToCode.TS_NULLToF0(ys_skje));   //实收房款金额

            // The ratio is rounded to three decimals before scaling: 90000 / 200000 = 0.45 gives
            // 45, and 1 / 3 gives 0.333 and then 33.3.
            fdcjg_temp2 = Decimal.Round(fdcjg_temp1 / fdcjg_temp3, 3) * 100;   //原本计量单位为%

            xmlnode.ChildNodes.Item(0).InnerText = list_fyxx[0].bxh;
            xmlnode.ChildNodes.Item(1).InnerText = list_fyxx[0].xmdm;
            xmlnode.ChildNodes.Item(2).InnerText = list_fdcxsmx[0].gfrsfzhm;
            xmlnode.ChildNodes.Item(3).InnerText = list_fdcxsmx[0].gfrxm;
            xmlnode.ChildNodes.Item(4).InnerText = fdcjg_temp1.ToString();
            xmlnode.ChildNodes.Item(5).InnerText = fdcjg_temp2.ToString();
            return xmlDocument.InnerXml;

		}

        /// <summary>
        /// Appends a deep copy of the node's first child as its last child, so the node needs at
        /// least one child.
        /// </summary>
        private void CloneNode(XmlNode subxmlnode)
        {
            subxmlnode.AppendChild(subxmlnode.ChildNodes.Item(0).CloneNode(true));
        }
    }
}
