/*
 * Builds the XML request for cancelling a withholding registration from a fixed template. The
 * summary list's first item fills the application block, the two detail lists each fill a grid
 * grown from one template row to one row per item, and the acceptance block is stamped with the
 * operator code, the tax office code and today's date. Identifiers are generated on each call; the
 * one written to the header is repeated in every certificate row, and two others are shared by all
 * rows.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;
using System.IO;
using Pelbevio.eTax.TaxManagement.Model;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxManagement.BLL;
using Pelbevio.eTax.OnlineDeclare.ClassLib;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    public class PackData_ZXDJ_KJSK
    {
        public List<SW_SX_ZXDJ_KJSKDJ_ZB> lst_zxdj_kjsk_zb = null;
        public List<SW_SX_ZXDJ_KJSKDJ_MX> lst_zxdj_kjsk_mx = null;
        public List<SW_SX_ZXDJ_KJSKDJ_MX1> lst_zxdj_kjsk_mx1 = null;
        public string ls_cgbs = "";
        private string ls_qnrmc = "";
        private string ls_hnrmc = "";
        private string ls_dm = "";
        private int ls_pos = 0;

        public string GetBwData()
        {
            string br_file = "";
            int bzs = 0;
            XmlDocument xmldoc1 = new XmlDocument();

            List<string> lst = new List<string>();

            string ywbw_lsh = Guid.NewGuid().ToString("N");
            // yhz_lsh goes into header element 1 and into element 2 of every certificate row,
            // linking the rows to this request.
            string yhz_lsh = Guid.NewGuid().ToString("N");
            // kjsk_lsh and gd_lsh are created once per call, so all certificate rows carry the
            // same pair of values rather than one per row.
            string kjsk_lsh = Guid.NewGuid().ToString("N");
            string gd_lsh = Guid.NewGuid().ToString("N");

            xmldoc1.Load(Path.Combine(System.Windows.Forms.Application.StartupPath, @"TaxManagement\SBMB\SSSX_ZXDJ_KJSKDJ_HXZGDJ00109.xml"));

            Sys_Comp cp = PublicInfo.Sys_Comp;
            XmlNode topnode = SBBW_XmlOpr.GetNodeByPath(xmldoc1, "taxML");

            //报文头
            topnode.ChildNodes.Item(0).InnerText = cp.FxDjxh;
            topnode.ChildNodes.Item(1).InnerText = yhz_lsh;
            topnode.ChildNodes.Item(2).InnerText = cp.G3_zgswjDm;

            topnode = SBBW_XmlOpr.GetNodeByPath(xmldoc1, "taxML/zxkjskdjsqxx/zxkjskdjsqbxx");
            // The summary list must hold at least one item; only its first is read, and pzrq is
            // written with ToString without date reformatting.
            topnode.ChildNodes.Item(0).InnerText = lst_zxdj_kjsk_zb[0].zxyy_dm.ToString();
            topnode.ChildNodes.Item(1).InnerText = lst_zxdj_kjsk_zb[0].yjsm.ToString();
            topnode.ChildNodes.Item(2).InnerText = lst_zxdj_kjsk_zb[0].pzjgmc.ToString();
            topnode.ChildNodes.Item(3).InnerText = lst_zxdj_kjsk_zb[0].pzwh.ToString();
            topnode.ChildNodes.Item(4).InnerText = lst_zxdj_kjsk_zb[0].pzrq.ToString();
            // Element 5 is set to an empty string rather than left with its template content.
            topnode.ChildNodes.Item(5).InnerText = "";
            topnode.ChildNodes.Item(6).InnerText = string.Format("{0:yyyy-MM-dd}", DateTime.Now);


            #region
            //国地税资料信息表
            topnode = SBBW_XmlOpr.GetNodeByPath(xmldoc1, "taxML/zxkjskdjsqxx/sjswzjqkxxGrid");
            // Appends Count - 1 deep copies of the template row, so ChildNodes[i] matches item i;
            // for 2 items one copy is added. An empty list appends nothing and leaves the template
            // row unfilled, and a null list throws.
            for (int i = 1; i <= lst_zxdj_kjsk_mx.Count - 1; i++)
            {
                topnode.AppendChild(topnode.ChildNodes.Item(0).Clone());
            }
            for (int i = 0; i < lst_zxdj_kjsk_mx.Count; i++)
            {
                topnode.ChildNodes[i].ChildNodes.Item(0).InnerText = kjsk_lsh;
                topnode.ChildNodes[i].ChildNodes.Item(1).InnerText = gd_lsh;
                topnode.ChildNodes[i].ChildNodes.Item(2).InnerText = yhz_lsh;
                topnode.ChildNodes[i].ChildNodes.Item(3).InnerText = cp.FxDjxh;
                topnode.ChildNodes[i].ChildNodes.Item(4).InnerText = lst_zxdj_kjsk_mx[i].lx_dm.ToString();
                topnode.ChildNodes[i].ChildNodes.Item(5).InnerText = lst_zxdj_kjsk_mx[i].hm.ToString();
                // Elements are addressed by position, so writing 8 before 7 has no effect on the
                // result; 6 and 9 to 11 keep their template values.
                topnode.ChildNodes[i].ChildNodes.Item(8).InnerText = string.Format("{0:yyyy-MM-dd}", DateTime.Now);
                topnode.ChildNodes[i].ChildNodes.Item(7).InnerText = cp.FxLrrDm;
                topnode.ChildNodes[i].ChildNodes.Item(12).InnerText = "Y";
            }
            #endregion

            #region
            //其他资料信息表
            topnode = SBBW_XmlOpr.GetNodeByPath(xmldoc1, "taxML/zxkjskdjsqxx/sjqtswzlqkxxGrid");
            for (int i = 1; i <= lst_zxdj_kjsk_mx1.Count - 1; i++)
            {
                topnode.AppendChild(topnode.ChildNodes.Item(0).Clone());
            }
            for (int i = 0; i < lst_zxdj_kjsk_mx1.Count; i++)
            {
                topnode.ChildNodes[i].ChildNodes.Item(0).InnerText = lst_zxdj_kjsk_mx1[i].lx.ToString();
                topnode.ChildNodes[i].ChildNodes.Item(1).InnerText = lst_zxdj_kjsk_mx1[i].sl.ToString();
            }
            #endregion

            #region 受理信息

            //受理信息
            topnode = SBBW_XmlOpr.GetNodeByPath(xmldoc1, "taxML/zxkjskdjsqxx/zxkjskdjslxx");
            // The same operator code fills elements 0 and 3, and elements 1 and 4 both get today's
            // date in year-month-day form.
            topnode.ChildNodes.Item(0).InnerText = cp.FxLrrDm;
            topnode.ChildNodes.Item(1).InnerText = string.Format("{0:yyyy-MM-dd}", DateTime.Now);
            topnode.ChildNodes.Item(2).InnerText = cp.G3_zgswjDm;
            topnode.ChildNodes.Item(3).InnerText = cp.FxLrrDm;
            topnode.ChildNodes.Item(4).InnerText = string.Format("{0:yyyy-MM-dd}", DateTime.Now);


            #endregion

            br_file = xmldoc1.InnerXml;
            return br_file;
        }

        /// <summary>
        /// Appends a deep copy of the node's first child at its end, the step the grid loops
        /// perform inline with Clone; a node with no children makes Item(0) return null and the
        /// call throw.
        /// </summary>
        private void CloneNode(XmlNode subxmlnode)
        {
            subxmlnode.AppendChild(subxmlnode.ChildNodes.Item(0).CloneNode(true));
        }

    }
}
