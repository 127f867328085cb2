/*
 * Builds the XML request for a taxpayer merger or split filing by loading a fixed template from
 * the application folder and writing values into its elements by position. The first basic-info
 * item supplies the header and applicant, the resulting and previous taxpayer lists fill two row
 * grids, and the arrears list fills a third grid or, when null, has that grid's template row
 * removed. One identifier created with the instance links the header, the acceptance record and
 * every row. The caller must assign the public lists before calling GetBwData, which returns the
 * document as a string.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;
using System.IO;
using Pelbevio.eTax.TaxManagement.Model;
using Pelbevio.eTax.TaxManagement.ClassLib;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxManagement.BLL;
using Pelbevio.eTax.OnlineDeclare.ClassLib;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    /// <summary>
    /// Holds its inputs as public list fields; nothing in this class fills them, so they must be
    /// assigned before GetBwData runs.
    /// </summary>
    public class PackData_NSRHBFL
    {
        /// <summary>
        /// A 32-character hexadecimal GUID without hyphens ("N" format), fixed for the life of the
        /// instance, so repeated GetBwData calls on one instance reuse the same value.
        /// </summary>
        private string lcslid = Guid.NewGuid().ToString("N");
        public List<MergerPreviousTaxpayer> lst_hbflq = null;
        public List<MergerResultingTaxpayer> lst_hbflh = null;
        /// <summary>
        /// Only the item at index 0 is read, so this list must hold at least one item; a null or
        /// empty list throws before any output is returned.
        /// </summary>
        public List<MergerBasicInfo> lst_jbxx = null;
        /// <summary>
        /// The one input allowed to be null: null removes the tax-clearance grid's row, while an
        /// empty non-null list leaves the template row as loaded.
        /// </summary>
        public List<MergerArrearsInfo> lst_qsxx = null;

        /// <summary>
        /// Returns the filled template's InnerXml; nothing is written to disk. Fields are addressed
        /// by child index, so adding, removing or reordering elements in the template shifts every
        /// later value, and indices not written (such as 9 to 11 in the header) keep their template
        /// content.
        /// </summary>
        public string GetBwData()
        {
            string br_file = "";
            string ls_tempfile = Application.StartupPath + "\\Temp_TS_SB";
            XmlDocument xmldoc1 = new XmlDocument();


            List<string> lst = new List<string>();

            // XmlDocument.Load throws if the template is missing or malformed. Whitespace is not
            // preserved by default, so indentation does not count toward the child indices used
            // below.
            xmldoc1.Load(Path.Combine(System.Windows.Forms.Application.StartupPath, @"TaxManagement\SBMB\SSSX_NSRHBFL_Request.xml"));

            Sys_Comp cp = PublicInfo.Sys_Comp;
            XmlNode topnode = SBBW_XmlOpr.GetNodeByPath(xmldoc1, "taxML/nsrhbflqksaveVO/djnsrhbflbgVO");


            //报文头
            topnode.ChildNodes.Item(0).InnerText = this.lcslid;
            // Header elements 0 and 1 both receive the instance identifier; the same value goes
            // into the acceptance record and each grid row, tying them into one filing.
            topnode.ChildNodes.Item(1).InnerText = this.lcslid;
            topnode.ChildNodes.Item(2).InnerText = cp.FxDjxh;
            topnode.ChildNodes.Item(3).InnerText = lst_jbxx[0].pzhbjy.ToString();
            topnode.ChildNodes.Item(4).InnerText = lst_jbxx[0].hbflyy.ToString();
            topnode.ChildNodes.Item(5).InnerText = lst_jbxx[0].hbflsj.ToString();
            topnode.ChildNodes.Item(6).InnerText = lst_jbxx[0].bglx_dm.ToString();
            topnode.ChildNodes.Item(7).InnerText = lst_jbxx[0].wjsy.ToString();
            // Convert.ToDateTime reparses the change date and reformats it as year-month-day with
            // zero-padded month and day, throwing FormatException on text it cannot parse.
            topnode.ChildNodes.Item(8).InnerText = Convert.ToDateTime(lst_jbxx[0].bgrq).ToString("yyyy-MM-dd");

            topnode.ChildNodes.Item(12).InnerText = string.Format("{0:yyyy-MM-dd}", DateTime.Now);
            topnode.ChildNodes.Item(13).InnerText = SxParm.Entry_Clerk.ToString();
            topnode.ChildNodes.Item(16).InnerText = cp.FxSjgsdq;

            // Acceptance record: the fixed codes at 2, 4, 6 and 18 are sent unchanged, and
            // elements 5, 16 and 19 receive today's date in the same format.
            topnode = SBBW_XmlOpr.GetNodeByPath(xmldoc1, "taxML/nsrhbflqksaveVO/djysqywslxxbVO");
            topnode.ChildNodes.Item(1).InnerText = cp.FxDjxh;
            topnode.ChildNodes.Item(2).InnerText = "SLSXA011031001";
            topnode.ChildNodes.Item(3).InnerText = this.lcslid;
            topnode.ChildNodes.Item(4).InnerText = "12300000000";
            topnode.ChildNodes.Item(5).InnerText = string.Format("{0:yyyy-MM-dd}", DateTime.Now);
            topnode.ChildNodes.Item(6).InnerText = "12301025300";
            topnode.ChildNodes.Item(14).InnerText = lst_jbxx[0].sqr.ToString();
            topnode.ChildNodes.Item(16).InnerText = string.Format("{0:yyyy-MM-dd}", DateTime.Now);
            topnode.ChildNodes.Item(18).InnerText = "12300000000";
            topnode.ChildNodes.Item(19).InnerText = string.Format("{0:yyyy-MM-dd}", DateTime.Now);
            topnode.ChildNodes.Item(22).InnerText = cp.FxSjgsdq;

            #region
            //合并信息
            topnode = SBBW_XmlOpr.GetNodeByPath(xmldoc1, "taxML/nsrhbflqksaveVO/nsrhbflhjbqkGrid");
            // A null list throws here; with zero items the grid keeps its single template row with
            // its template values.
            for (int i = 0; i < lst_hbflh.Count; i++)
            {
                if (i > 0)
                {
                    // For each item after the first, Clone makes a deep copy of the grid's first
                    // row and appends it at the end, so three items give three rows.
                    topnode.AppendChild(topnode.ChildNodes.Item(0).Clone());
                }
                topnode.ChildNodes[0].ChildNodes.Item(1).InnerText = this.lcslid;
                topnode.ChildNodes[0].ChildNodes.Item(2).InnerText = lst_hbflh[i].djxh.ToString();
                topnode.ChildNodes[0].ChildNodes.Item(3).InnerText = lst_hbflh[i].nsrsbh.ToString();
                topnode.ChildNodes[0].ChildNodes.Item(4).InnerText = lst_hbflh[i].nsrmc.ToString();
                topnode.ChildNodes[0].ChildNodes.Item(5).InnerText = lst_hbflh[i].fzr.ToString();
                topnode.ChildNodes[0].ChildNodes.Item(6).InnerText = lst_hbflh[i].scjydz.ToString();
                topnode.ChildNodes[0].ChildNodes.Item(7).InnerText = lst_hbflh[i].bz.ToString();
                topnode.ChildNodes[0].ChildNodes.Item(8).InnerText = "Y";
                topnode.ChildNodes[0].ChildNodes.Item(9).InnerText = string.Format("{0:yyyy-MM-dd}", DateTime.Now);
                topnode.ChildNodes[0].ChildNodes.Item(10).InnerText = SxParm.Entry_Clerk.ToString();
                topnode.ChildNodes[0].ChildNodes.Item(13).InnerText = cp.FxSjgsdq;
            }
            #endregion

            #region
            //被合并信息

            topnode = SBBW_XmlOpr.GetNodeByPath(xmldoc1, "taxML/nsrhbflqksaveVO/nsrhbflqjbqkGrid");
            // Same row-growth pattern as the resulting-taxpayer grid; element 7 here carries sfqs
            // instead of a remark.
            for (int i = 0; i < lst_hbflq.Count; i++)
            {
                if (i > 0)
                {
                    topnode.AppendChild(topnode.ChildNodes.Item(0).Clone());
                }
                topnode.ChildNodes[0].ChildNodes.Item(1).InnerText = this.lcslid;
                topnode.ChildNodes[0].ChildNodes.Item(2).InnerText = lst_hbflq[i].djxh.ToString();
                topnode.ChildNodes[0].ChildNodes.Item(3).InnerText = lst_hbflq[i].nsrsbh.ToString();
                topnode.ChildNodes[0].ChildNodes.Item(4).InnerText = lst_hbflq[i].nsrmc.ToString();
                topnode.ChildNodes[0].ChildNodes.Item(5).InnerText = lst_hbflq[i].fzr.ToString();
                topnode.ChildNodes[0].ChildNodes.Item(6).InnerText = lst_hbflq[i].scjydz.ToString();
                topnode.ChildNodes[0].ChildNodes.Item(7).InnerText = lst_hbflq[i].sfqs.ToString();
                topnode.ChildNodes[0].ChildNodes.Item(8).InnerText = "Y";
                topnode.ChildNodes[0].ChildNodes.Item(9).InnerText = string.Format("{0:yyyy-MM-dd}", DateTime.Now);
                topnode.ChildNodes[0].ChildNodes.Item(10).InnerText = SxParm.Entry_Clerk.ToString();
                topnode.ChildNodes[0].ChildNodes.Item(13).InnerText = cp.FxSjgsdq;
            }
            #endregion

            #region
            //税金清缴
            topnode = SBBW_XmlOpr.GetNodeByPath(xmldoc1, "taxML/nsrhbflqksaveVO/nsrhbflsqjskqkGrid");

            // The null check guards only the loop; the null case is handled separately by the
            // removal further down.
            if (lst_qsxx != null)
            {
                for (int i = 0; i < lst_qsxx.Count; i++)
                {
                    if (i > 0)
                    {
                        topnode.AppendChild(topnode.ChildNodes.Item(0).Clone());
                    }
                    topnode.ChildNodes[0].ChildNodes.Item(1).InnerText = this.lcslid;
                    topnode.ChildNodes[0].ChildNodes.Item(2).InnerText = lst_qsxx[i].djxh.ToString();
                    topnode.ChildNodes[0].ChildNodes.Item(3).InnerText = lst_qsxx[i].nsrsbh.ToString();
                    topnode.ChildNodes[0].ChildNodes.Item(4).InnerText = lst_qsxx[i].nsrmc.ToString();
                    topnode.ChildNodes[0].ChildNodes.Item(5).InnerText = lst_qsxx[i].sz.ToString();
                    topnode.ChildNodes[0].ChildNodes.Item(6).InnerText = lst_qsxx[i].se.ToString();
                    // Both period bounds go through Convert.ToDateTime and are reformatted to
                    // year-month-day; an unparseable value throws and aborts the whole build.
                    topnode.ChildNodes[0].ChildNodes.Item(7).InnerText = Convert.ToDateTime(lst_qsxx[i].sqq).ToString("yyyy-MM-dd");
                    topnode.ChildNodes[0].ChildNodes.Item(8).InnerText = Convert.ToDateTime(lst_qsxx[i].sqz).ToString("yyyy-MM-dd");
                    topnode.ChildNodes[0].ChildNodes.Item(9).InnerText = "Y";
                    topnode.ChildNodes[0].ChildNodes.Item(10).InnerText = string.Format("{0:yyyy-MM-dd}", DateTime.Now);
                    topnode.ChildNodes[0].ChildNodes.Item(11).InnerText = SxParm.Entry_Clerk.ToString();
                    topnode.ChildNodes[0].ChildNodes.Item(14).InnerText = cp.FxSjgsdq;
                }
            }

            //防止保存到xml中出现空行

            if (lst_qsxx == null)
            {
                topnode = SBBW_XmlOpr.GetNodeByPath(xmldoc1, "taxML/nsrhbflqksaveVO/nsrhbflsqjskqkGrid");
                // The template row element is looked up by its full path; removing it leaves the
                // grid element present but with no row children.
                XmlNode subnode = SBBW_XmlOpr.GetNodeByPath(xmldoc1, "taxML/nsrhbflqksaveVO/nsrhbflsqjskqkGrid/nsrhbflsqjskqkGridlb");
                topnode.RemoveChild(subnode);
            }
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
