/*
 * Fills SSSX_ZXDJ_Request.xml with the basic record lst_zxdj_jbxx[0], company data from
 * PublicInfo.Sys_Comp and two optional grids. That document's markup is then placed as text in
 * SSSX_ZXDJ_MAIN_Request.xml, and the outer markup is returned. The lcslid GUID is made once per
 * instance and used in both layers, so calling GetBwData twice on one object reuses it. Each grid
 * is sized by cloning its template row and then filled; if its list is null or empty, the template
 * row is removed instead. lst_zxdj_jbxx must hold at least one element.
 */
namespace Pelbevio.eTax.TaxManagement.Forms
{
    using Pelbevio.eTax.Common.Model;
    using Pelbevio.eTax.TaxManagement.ClassLib;
    using Pelbevio.eTax.TaxManagement.Model;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Windows.Forms;
    using System.Xml;

    public class PackData_ZXDJ
    {
        /// <summary>
        /// Uses "N" format, 32 hex digits with no hyphens. It is written to header children 2 and
        /// 3, to both forms and to child 14 of the outer request.
        /// </summary>
        private string lcslid = Guid.NewGuid().ToString("N");
        public List<CancelRegBasicInfo> lst_zxdj_jbxx;
        /// <summary>
        /// May be null; then, as with an empty list, the slsjqtswzlqkGridIn template row is
        /// removed.
        /// </summary>
        public List<CancelRegOtherDocument> lst_zxdj_qtzj;
        /// <summary>
        /// May be null; then, as with an empty list, the slsqswzjqkGridIn template row is removed.
        /// </summary>
        public List<CancelRegCertificate> lst_zxdj_zjzl;

        public string GetBwData()
        {
            // Holds pzrq's text so the approval date is written only when there is one.
            string str7;
            XmlDocument document = new XmlDocument();
            XmlDocument document2 = new XmlDocument();
            document.Load(Path.Combine(Application.StartupPath, @"TaxManagement\SBMB\SSSX_ZXDJ_Request.xml"));
            Sys_Comp sys_Comp = PublicInfo.Sys_Comp;
            XmlNode nodeByPath = SBBW_XmlOpr.GetNodeByPath(document, "taxML/zxswdjslb");
            nodeByPath.ChildNodes.Item(0).InnerText = sys_Comp.FxDjxh;
            nodeByPath.ChildNodes.Item(1).InnerText = this.lst_zxdj_jbxx[0].xdjxh.ToString();
            nodeByPath.ChildNodes.Item(2).InnerText = this.lcslid;
            nodeByPath.ChildNodes.Item(3).InnerText = this.lcslid;
            nodeByPath.ChildNodes.Item(4).InnerText = sys_Comp.FxZgswjDm;
            nodeByPath.ChildNodes.Item(5).InnerText = "Y";
            nodeByPath = SBBW_XmlOpr.GetNodeByPath(document, "taxML/zxswdjslb/zxswdjsqForm");
            nodeByPath.ChildNodes.Item(0).InnerText = "";
            nodeByPath.ChildNodes.Item(1).InnerText = sys_Comp.FxDjxh;
            nodeByPath.ChildNodes.Item(2).InnerText = this.lcslid;
            nodeByPath.ChildNodes.Item(3).InnerText = this.lst_zxdj_jbxx[0].zxyy_dm;
            // An empty value or "否" maps to "N"; any other text maps to "Y", including values that
            // are neither yes nor no.
            if ((this.lst_zxdj_jbxx[0].sfbdfxs.ToString() == "") || (this.lst_zxdj_jbxx[0].sfbdfxs.ToString() == "否"))
            {
                nodeByPath.ChildNodes.Item(4).InnerText = "N";
            }
            else
            {
                nodeByPath.ChildNodes.Item(4).InnerText = "Y";
            }
            nodeByPath.ChildNodes.Item(5).InnerText = this.lst_zxdj_jbxx[0].xdjxh.ToString();
            nodeByPath.ChildNodes.Item(6).InnerText = this.lst_zxdj_jbxx[0].zxyysm.ToString();
            nodeByPath.ChildNodes.Item(7).InnerText = this.lst_zxdj_jbxx[0].bdhdz.ToString();
            nodeByPath.ChildNodes.Item(8).InnerText = this.lst_zxdj_jbxx[0].qddzgswjgdm.ToString();
            nodeByPath.ChildNodes.Item(9).InnerText = this.lst_zxdj_jbxx[0].pzjg.ToString();
            nodeByPath.ChildNodes.Item(10).InnerText = this.lst_zxdj_jbxx[0].pzwh.ToString();
            if (this.lst_zxdj_jbxx[0].pzrq.ToString() != null)
            {
                str7 = this.lst_zxdj_jbxx[0].pzrq.ToString();
            }
            else
            {
                str7 = string.Empty;
            }
            // When pzrq prints as empty, child 11 keeps the template's text. Otherwise
            // Convert.ToDateTime must parse it, or a FormatException ends the build.
            if (str7 != string.Empty)
            {
                nodeByPath.ChildNodes.Item(11).InnerText = Convert.ToDateTime(this.lst_zxdj_jbxx[0].pzrq).ToString("yyyy-MM-dd");
            }
            nodeByPath.ChildNodes.Item(13).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
            nodeByPath.ChildNodes.Item(14).InnerText = SxParm.Entry_Clerk.ToString();
            // sqrq has no emptiness check like pzrq, so its text must always convert to a date.
            nodeByPath.ChildNodes.Item(15).InnerText = Convert.ToDateTime(this.lst_zxdj_jbxx[0].sqrq).ToString("yyyy-MM-dd");
            // Children 12, 16 and 17 are never written and keep the template's text; 0x12 is
            // simply position 18.
            nodeByPath.ChildNodes.Item(0x12).InnerText = sys_Comp.FxSjgsdq;
            nodeByPath.ChildNodes.Item(0x13).InnerText = "Y";
            nodeByPath.ChildNodes.Item(20).InnerText = "Y";
            nodeByPath.ChildNodes.Item(0x15).InnerText = "Y";
            nodeByPath.ChildNodes.Item(0x16).InnerText = "Y";
            nodeByPath.ChildNodes.Item(0x17).InnerText = this.lst_zxdj_jbxx[0].hblx_dm.ToString();
            nodeByPath.ChildNodes.Item(0x18).InnerText = this.lst_zxdj_jbxx[0].xzqhdm.ToString();
            nodeByPath.ChildNodes.Item(0x19).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
            nodeByPath.ChildNodes.Item(30).InnerText = this.lst_zxdj_jbxx[0].qddzgswjgmc.ToString();
            nodeByPath.ChildNodes.Item(0x1f).InnerText = sys_Comp.FxNsrztDm;
            nodeByPath.ChildNodes.Item(0x20).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
            nodeByPath.ChildNodes.Item(0x21).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
            nodeByPath = SBBW_XmlOpr.GetNodeByPath(document, "taxML/zxswdjslb/zxbsrxxForm");
            nodeByPath.ChildNodes.Item(0).InnerText = "";
            nodeByPath.ChildNodes.Item(1).InnerText = sys_Comp.FxDjxh;
            // The same code goes into child 2 of the outer qdywshRequestVO below.
            nodeByPath.ChildNodes.Item(2).InnerText = "LCSXA011005001";
            nodeByPath.ChildNodes.Item(3).InnerText = this.lcslid;
            nodeByPath.ChildNodes.Item(4).InnerText = "";
            nodeByPath.ChildNodes.Item(5).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
            nodeByPath.ChildNodes.Item(6).InnerText = sys_Comp.FxZgswjDm;
            nodeByPath.ChildNodes.Item(7).InnerText = "同意";
            nodeByPath.ChildNodes.Item(8).InnerText = "";
            nodeByPath.ChildNodes.Item(15).InnerText = this.lst_zxdj_jbxx[0].jbr.ToString();
            nodeByPath.ChildNodes.Item(0x10).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
            nodeByPath.ChildNodes.Item(0x13).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
            nodeByPath.ChildNodes.Item(0x16).InnerText = sys_Comp.FxSjgsdq;
            nodeByPath = SBBW_XmlOpr.GetNodeByPath(document, "taxML/zxswdjslb/slsqswzjqkGridIn");
            // A null list skips filling but still reaches the removal check after this block.
            if (this.lst_zxdj_zjzl != null)
            {
                // The template row counts as the first, so 3 certificates need 2 clones. The
                // clones are made before filling, so each is a copy of the untouched template row.
                for (int j = 1; j <= (this.lst_zxdj_zjzl.Count - 1); j++)
                {
                    nodeByPath.AppendChild(nodeByPath.ChildNodes.Item(0).Clone());
                }
                for (int j = 0; j < this.lst_zxdj_zjzl.Count; j++)
                {
                    nodeByPath.ChildNodes[j].ChildNodes.Item(0).InnerText = "";
                    nodeByPath.ChildNodes[j].ChildNodes.Item(1).InnerText = "";
                    // Certificate rows take lcslid and djxh from each item, not from this
                    // instance's lcslid or from Sys_Comp.
                    nodeByPath.ChildNodes[j].ChildNodes.Item(2).InnerText = this.lst_zxdj_zjzl[j].lcslid.ToString();
                    nodeByPath.ChildNodes[j].ChildNodes.Item(3).InnerText = this.lst_zxdj_zjzl[j].djxh.ToString();
                    nodeByPath.ChildNodes[j].ChildNodes.Item(4).InnerText = this.lst_zxdj_zjzl[j].swzjzlDm.ToString();
                    nodeByPath.ChildNodes[j].ChildNodes.Item(5).InnerText = this.lst_zxdj_zjzl[j].swzjhm.ToString();
                    nodeByPath.ChildNodes[j].ChildNodes.Item(6).InnerText = "1";
                    nodeByPath.ChildNodes[j].ChildNodes.Item(7).InnerText = SxParm.Entry_Clerk.ToString();
                    nodeByPath.ChildNodes[j].ChildNodes.Item(8).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
                    nodeByPath.ChildNodes[j].ChildNodes.Item(9).InnerText = "";
                    nodeByPath.ChildNodes[j].ChildNodes.Item(10).InnerText = "";
                    nodeByPath.ChildNodes[j].ChildNodes.Item(11).InnerText = this.lst_zxdj_zjzl[j].sjgsdq.ToString();
                    nodeByPath.ChildNodes[j].ChildNodes.Item(12).InnerText = "Y";
                    nodeByPath.ChildNodes[j].ChildNodes.Item(13).InnerText = "";
                }
            }
            // With no certificates the template row is removed, so the grid goes out without a row
            // rather than with the template's text.
            if ((this.lst_zxdj_zjzl == null) || (this.lst_zxdj_zjzl.Count == 0))
            {
                nodeByPath = SBBW_XmlOpr.GetNodeByPath(document, "taxML/zxswdjslb/slsqswzjqkGridIn");
                XmlNode node2 = SBBW_XmlOpr.GetNodeByPath(document, "taxML/zxswdjslb/slsqswzjqkGridIn/slsqswzjqkGridInlb");
                nodeByPath.RemoveChild(node2);
            }
            nodeByPath = SBBW_XmlOpr.GetNodeByPath(document, "taxML/zxswdjslb/slsjqtswzlqkGridIn");
            if (this.lst_zxdj_qtzj != null)
            {
                for (int j = 1; j <= (this.lst_zxdj_qtzj.Count - 1); j++)
                {
                    nodeByPath.AppendChild(nodeByPath.ChildNodes.Item(0).Clone());
                }
                for (int j = 0; j < this.lst_zxdj_qtzj.Count; j++)
                {
                    nodeByPath.ChildNodes[j].ChildNodes.Item(0).InnerText = "";
                    nodeByPath.ChildNodes[j].ChildNodes.Item(1).InnerText = "";
                    // Unlike certificate rows, these rows take the registration number from
                    // Sys_Comp and leave columns 0, 1 and 3 empty.
                    nodeByPath.ChildNodes[j].ChildNodes.Item(2).InnerText = sys_Comp.FxDjxh;
                    nodeByPath.ChildNodes[j].ChildNodes.Item(3).InnerText = "";
                    nodeByPath.ChildNodes[j].ChildNodes.Item(4).InnerText = this.lst_zxdj_qtzj[j].sjtaswzlzl.ToString();
                    nodeByPath.ChildNodes[j].ChildNodes.Item(5).InnerText = this.lst_zxdj_qtzj[j].sjqtswzlsl.ToString();
                    nodeByPath.ChildNodes[j].ChildNodes.Item(6).InnerText = SxParm.Entry_Clerk.ToString();
                    nodeByPath.ChildNodes[j].ChildNodes.Item(7).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
                    nodeByPath.ChildNodes[j].ChildNodes.Item(8).InnerText = "";
                    nodeByPath.ChildNodes[j].ChildNodes.Item(9).InnerText = "";
                    nodeByPath.ChildNodes[j].ChildNodes.Item(10).InnerText = sys_Comp.FxSjgsdq;
                    nodeByPath.ChildNodes[j].ChildNodes.Item(11).InnerText = "Y";
                    nodeByPath.ChildNodes[j].ChildNodes.Item(12).InnerText = "";
                }
            }
            // Same rule as for the certificate grid: a null or empty list removes the template
            // row.
            if ((this.lst_zxdj_qtzj == null) || (this.lst_zxdj_qtzj.Count == 0))
            {
                nodeByPath = SBBW_XmlOpr.GetNodeByPath(document, "taxML/zxswdjslb/slsjqtswzlqkGridIn");
                XmlNode node3 = SBBW_XmlOpr.GetNodeByPath(document, "taxML/zxswdjslb/slsjqtswzlqkGridIn/slsjqtswzlqkGridInlb");
                nodeByPath.RemoveChild(node3);
            }
            // The outer template is loaded into a separate XmlDocument, so document stays intact
            // until its markup is read below.
            document2.Load(Path.Combine(Application.StartupPath, @"TaxManagement\SBMB\SSSX_ZXDJ_MAIN_Request.xml"));
            nodeByPath = SBBW_XmlOpr.GetNodeByPath(document2, "taxML/qdywshRequestVO");
            nodeByPath.ChildNodes[0].InnerText = sys_Comp.FxZgswjDm;
            nodeByPath.ChildNodes[1].InnerText = sys_Comp.FxDjxh;
            nodeByPath.ChildNodes[2].InnerText = "LCSXA011005001";
            nodeByPath.ChildNodes[3].InnerText = "SLSXA011005001";
            nodeByPath.ChildNodes[4].InnerText = "BDC0020218";
            nodeByPath.ChildNodes[5].InnerText = "HLST.ZJNB.JCPT.YSC";
            nodeByPath.ChildNodes[6].InnerText = sys_Comp.FxZcdzxzqhszDm;
            nodeByPath.ChildNodes[7].InnerText = sys_Comp.NSRMC;
            nodeByPath.ChildNodes[8].InnerText = sys_Comp.NSRSBH;
            // InnerXml here reflects every fill and removal above, so all edits to document must
            // come before this line. InnerText escapes the markup, and it is carried as text.
            nodeByPath.ChildNodes[9].InnerText = document.InnerXml;
            nodeByPath.ChildNodes[10].InnerText = "12301022000";
            nodeByPath.ChildNodes[12].InnerText = "12301020774";
            nodeByPath.ChildNodes[14].InnerText = this.lcslid;
            // The eight userListlb children get fixed text that does not depend on Sys_Comp or on
            // any of the lists.
            nodeByPath = SBBW_XmlOpr.GetNodeByPath(document2, "taxML/qdywshRequestVO/userList/userListlb");
            nodeByPath.ChildNodes[0].InnerText = "12301020774";
            nodeByPath.ChildNodes[1].InnerText = "王小明";
            nodeByPath.ChildNodes[2].InnerText = "12301022000";
            nodeByPath.ChildNodes[3].InnerText = "哈尔滨市道里区国家税务局办税服务厅";
            nodeByPath.ChildNodes[4].InnerText = "123004000001";
            nodeByPath.ChildNodes[5].InnerText = "办税服务岗";
            nodeByPath.ChildNodes[6].InnerText = "1230102077401";
            nodeByPath.ChildNodes[7].InnerText = "2D39DAEE8D06017CE0534A10C83801B9";
            // Only the outer document is returned; the inner one exists solely as escaped text
            // within it.
            return document2.InnerXml;
        }
    }
}
