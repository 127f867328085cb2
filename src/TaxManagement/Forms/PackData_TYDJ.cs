/*
 * Builds the XML request for this registration filing by loading a fixed template, stamping header
 * and taxpayer details from the shared company record, and filling three row grids from the public
 * lists. Each grid is first grown from its single template row to one row per list item by
 * appending copies, then row i is filled from item i. A fresh transaction identifier is generated
 * on each call, and the first item of lst also supplies the period start and end.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;
using System.IO;
using Pelbevio.eTax.TaxManagement.Model;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxManagement.ClassLib;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxManagement.BLL;
using Pelbevio.eTax.OnlineDeclare.ClassLib;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    public class PackData_TYDJ
    {
        public List<TS_TYDJ> lst = null;
        public List<TS_TYDJ_fp> lst_fp = null;
        public List<TS_TYDJ_qt> lst_qt = null;

        public string ls_cgbs = "";
        private string ls_qnrmc = "";
        private string ls_hnrmc = "";
        private string ls_dm = "";
        private int ls_pos = 0;

        public string GetBwData()
        {
            XmlDocument xmldoc1 = new XmlDocument();
            List<string> lst_str = new List<string>();
            // A new 32-digit hexadecimal identifier is made on each call, unlike a per-instance
            // value, and is written to header element 1.
            string ywbw_lsh = Guid.NewGuid().ToString("N");
            xmldoc1.Load(Path.Combine(System.Windows.Forms.Application.StartupPath, @"TaxManagement\SBMB\SSSX_TYDJ_SB_Request.xml"));
            Sys_Comp cp = PublicInfo.Sys_Comp;
            XmlNode topnode = SBBW_XmlOpr.GetNodeByPath(xmldoc1, "taxML");
            //报文头
            topnode.ChildNodes.Item(0).InnerText = cp.FxDjxh;
            topnode.ChildNodes.Item(1).InnerText = ywbw_lsh;
            topnode.ChildNodes.Item(2).InnerText = cp.FxZgswjDm;

            //修改内容
            topnode = SBBW_XmlOpr.GetNodeByPath(xmldoc1, "taxML/tydjsl/nsrxxFrom");
            topnode.ChildNodes.Item(0).InnerText = cp.NSRSBH;
            topnode.ChildNodes.Item(1).InnerText = cp.NSRMC;
            topnode.ChildNodes.Item(2).InnerText = string.Format("{0:yyyy-MM-dd}", System.DateTime.Now);
            // lst must hold at least one item; its first entry's sjq and sjz are written as-is
            // with ToString, without date reformatting.
            topnode.ChildNodes.Item(3).InnerText = lst[0].sjq.ToString();
            topnode.ChildNodes.Item(4).InnerText = lst[0].sjz.ToString();
            topnode.ChildNodes.Item(5).InnerText = SxParm.Entry_Clerk.ToString();
            topnode.ChildNodes.Item(6).InnerText = string.Format("{0:yyyy-MM-dd}", System.DateTime.Now);
            topnode.ChildNodes.Item(7).InnerText = cp.FxZgswjDm;

            //修改jcfpqkGrid
            topnode = SBBW_XmlOpr.GetNodeByPath(xmldoc1, "taxML/tydjsl/jcfpqkGrid");

            // Appends Count - 1 deep copies of the first row; with 3 invoice items i runs 1 and 2,
            // giving 3 rows. With zero or one item nothing is appended, and zero items leave the
            // template row unfilled.
            for (int i = 1; i <= lst_fp.Count - 1; i++)
            {
                topnode.AppendChild(topnode.ChildNodes.Item(0).Clone());
            }

            for (int i = 0; i < lst_fp.Count; i++)
            {
                // Writing by row index works because copies are appended after the template row,
                // so ChildNodes[i] lines up with lst_fp[i] as long as the grid element holds only
                // rows.
                topnode.ChildNodes[i].ChildNodes.Item(1).InnerText = cp.FxDjxh;
                topnode.ChildNodes[i].ChildNodes.Item(2).InnerText = lst_fp[i].fpzl_dm.ToString();
                topnode.ChildNodes[i].ChildNodes.Item(3).InnerText = lst_fp[i].fpdm.ToString();
                topnode.ChildNodes[i].ChildNodes.Item(4).InnerText = lst_fp[i].fpqsh.ToString();
                topnode.ChildNodes[i].ChildNodes.Item(5).InnerText = lst_fp[i].fpzzh.ToString();
                topnode.ChildNodes[i].ChildNodes.Item(6).InnerText = lst_fp[i].sl2.ToString();
            }

            //修改swzjzlGrid
            topnode = SBBW_XmlOpr.GetNodeByPath(xmldoc1, "taxML/tydjsl/swzjzlGrid");

            // The certificate grid is driven by lst, the same list that supplied the period in the
            // taxpayer block.
            for (int i = 1; i <= lst.Count - 1; i++)
            {
                topnode.AppendChild(topnode.ChildNodes.Item(0).Clone());
            }

            for (int i = 0; i < lst.Count; i++)
            {
                topnode.ChildNodes[i].ChildNodes.Item(0).InnerText = lst[i].swdjzl_dm.ToString();
                topnode.ChildNodes[i].ChildNodes.Item(1).InnerText = lst[i].swzjhm.ToString();
            }

            //修改qtswzlmcGrid
            topnode = SBBW_XmlOpr.GetNodeByPath(xmldoc1, "taxML/tydjsl/qtswzlmcGrid");

            for (int i = 1; i <= lst_qt.Count - 1; i++)
            {
                topnode.AppendChild(topnode.ChildNodes.Item(0).Clone());
            }

            for (int i = 0; i < lst_qt.Count; i++)
            {
                topnode.ChildNodes[i].ChildNodes.Item(0).InnerText = lst_qt[i].qtzlmc.ToString();
                topnode.ChildNodes[i].ChildNodes.Item(1).InnerText = lst_qt[i].sl.ToString();
            }

            // Returns the document text; nothing is saved to disk.
            return xmldoc1.InnerXml;
        }

        private void CloneNode(XmlNode subxmlnode)
        {
            subxmlnode.AppendChild(subxmlnode.ChildNodes.Item(0).CloneNode(true));
        }

    }
}
