/*
 * Builds the request message for a deposit-account change filing by loading an XML template and
 * filling it from the records in lst and the current company in PublicInfo.Sys_Comp. The caller
 * sets lst and ls_lcslid, then calls GetBwData, which returns the finished XML as a string. Header
 * fields come from the company and the first record. Each record is then routed by its czlx into
 * one of three row grids (insert, update, delete) by overwriting and cloning the template row.
 * Grids that receive no record have their template row removed before the XML is returned.
 */
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxManagement.Model;
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;
using System.IO;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    /// <summary>
    /// GetBwData reloads the template on every call, so repeated calls start from a fresh document
    /// and share no state except the public inputs.
    /// </summary>
    public class PackData_CKZHB
    {
        /// <summary>
        /// Records to send. The list must be non-null with at least one element before GetBwData
        /// runs, because the header reads lst[0] unconditionally.
        /// </summary>
        public List<DepositAccountRecord> lst = null;

        /// <summary>
        /// 流程实例ID
        /// </summary>
        public string ls_lcslid;

        /// <summary>
        /// A new 32-character hexadecimal id without hyphens (format N), created once per instance.
        /// </summary>
        private string lcslid = Guid.NewGuid().ToString("N");
        /// <summary>
        /// 生成报文
        /// </summary>
        /// <returns></returns>
        public string GetBwData()
        {
            XmlDocument doc = new XmlDocument();
            List<string> list = new List<string>();
            string path = Application.StartupPath + @"\Temp_TS_SB";
            var strDate = "";
            Sys_Comp model = PublicInfo.Sys_Comp;
            string strXmlPath;

            // The template lives under the startup folder, and XmlDocument.Load throws if the file
            // is missing or malformed. Every later ChildNodes.Item index depends on this
            // template's element order.
            strXmlPath = Path.Combine(Application.StartupPath, @"TaxManagement\SBMB\SSSX_CKZHBG_Request.xml");

            doc.Load(strXmlPath);

            // Positions 0, 3 and 4 of taxML's children are filled by index, so the template must
            // keep that order. Other children keep their template text.
            XmlNode cc = SBBW_XmlOpr.GetNodeByPath(doc, "taxML");
            cc.ChildNodes.Item(0).InnerText = model.FxDjxh;
            cc.ChildNodes.Item(3).InnerText = ls_lcslid; //流程实例ID
            cc.ChildNodes.Item(4).InnerText = model.FxZgswskfjDm;

            XmlNode xn = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/nsrckzhzhbgb/ckzhzhbgbjbxxForm");
            // The header is filled from lst[0] only. The nsrsbh, nsrmc, jbr and baogrq values of
            // later records are not used here.
            xn.ChildNodes.Item(0).InnerText = lst[0].nsrsbh.ToString();
            xn.ChildNodes.Item(1).InnerText = lst[0].nsrmc.ToString();
            xn.ChildNodes.Item(2).InnerText = model.FxLrrDm;
            // The filing date is today's date on the local clock, in yyyy-MM-dd.
            xn.ChildNodes.Item(3).InnerText = System.DateTime.Now.ToString("yyyy-MM-dd");
            xn.ChildNodes.Item(4).InnerText = model.FxZgswskfjDm;
            xn.ChildNodes.Item(5).InnerText = lst[0].jbr.ToString();
            // baogrq is parsed by Convert.ToDateTime with the current culture, so a value that
            // cannot be parsed throws FormatException.
            xn.ChildNodes.Item(6).InnerText = Convert.ToDateTime(lst[0].baogrq).ToString("yyyy-MM-dd");

            // Per-grid counters: kkk counts insert rows, jjj update rows and ttt delete rows. They
            // decide when to clone the template row and, after the loop, whether to drop an unused
            // grid's row.
            int kkk = 0;
            int jjj = 0;
            int ttt = 0;
            for (int i = 0; i < lst.Count; i++)
            {
                // czlx selects the grid. The three conditions exclude each other, so each record
                // lands in at most one grid, and a record with any other czlx value is skipped.
                if (lst[i].czlx == "新增")
                {
                    xn = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/nsrckzhzhbgb/insertCkzhzhxxGrid");
                    kkk++;
                    if (kkk > 1)
                    {
                        // From the second insert record on, a deep copy of the current first row
                        // (holding the previous record) is appended, and then the first row is
                        // overwritten. With records A, B, C the grid ends as C, A, B: the newest
                        // record is always first, and earlier ones follow in input order.
                        xn.AppendChild(xn.ChildNodes.Item(0).Clone());
                    }

                    xn.ChildNodes[0].ChildNodes.Item(0).InnerText = lst[i].ckzhuuid.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(1).InnerText = model.FxDjxh.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(3).InnerText = lst[i].zhxz_dm.ToString();
                    // City and district codes are joined with no separator.
                    xn.ChildNodes[0].ChildNodes.Item(4).InnerText = lst[i].xzqh_shi_dm.ToString() + lst[i].xzqh_q_dm.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(5).InnerText = lst[i].zhmc.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(6).InnerText = lst[i].yhhb_dm.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(7).InnerText = lst[i].zh.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(8).InnerText = lst[i].biz_dm.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(9).InnerText = lst[i].yhkhdjh.ToString();

                    // An empty ffrq leaves the field blank. Otherwise the value is read as
                    // yyyyMMdd, and characters 0-3, 4-5 and 6-7 are joined with hyphens into
                    // yyyy-MM-dd. A non-empty value shorter than eight characters throws
                    // ArgumentOutOfRangeException.
                    if (lst[i].ffrq.ToString() == string.Empty || lst[i].ffrq.ToString() == "")
                    {
                        xn.ChildNodes[0].ChildNodes.Item(10).InnerText = "";
                    }
                    else
                    {
                        xn.ChildNodes[0].ChildNodes.Item(10).InnerText = lst[i].ffrq.Substring(0, 4) + "-" + lst[i].ffrq.Substring(4, 2) + "-" + lst[i].ffrq.Substring(6, 2);
                    }
                    // Only the exact string 是 gives Y; anything else, including an empty string,
                    // gives N.
                    if (lst[i].sfybtszh.ToString() == "是")
                    {
                        xn.ChildNodes[0].ChildNodes.Item(11).InnerText = "Y";
                    }
                    else
                    {
                        xn.ChildNodes[0].ChildNodes.Item(11).InnerText = "N";
                    }
                    // khrq has no empty check, so every record needs a value of at least eight
                    // characters here.
                    xn.ChildNodes[0].ChildNodes.Item(12).InnerText = lst[i].khrq.Substring(0, 4) + "-" + lst[i].khrq.Substring(4, 2) + "-" + lst[i].khrq.Substring(6, 2);

                    if (lst[i].bgrq.ToString() == string.Empty || lst[i].bgrq.ToString() == "")
                    {
                        xn.ChildNodes[0].ChildNodes.Item(13).InnerText = "";
                    }
                    else
                    {
                        xn.ChildNodes[0].ChildNodes.Item(13).InnerText = lst[i].bgrq.Substring(0, 4) + "-" + lst[i].bgrq.Substring(4, 2) + "-" + lst[i].bgrq.Substring(6, 2);
                    }

                    if (lst[i].zxrq.ToString() == string.Empty || lst[i].zxrq.ToString() == "")
                    {
                        xn.ChildNodes[0].ChildNodes.Item(14).InnerText = "";
                    }
                    else
                    {
                        xn.ChildNodes[0].ChildNodes.Item(14).InnerText = lst[i].zxrq.Substring(0, 4) + "-" + lst[i].zxrq.Substring(4, 2) + "-" + lst[i].zxrq.Substring(6, 2);
                    }
  
                    xn.ChildNodes[0].ChildNodes.Item(15).InnerText = lst[i].bz.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(16).InnerText = System.DateTime.Now.ToString("yyyy-MM-dd");
                    // Position 17 always gets the fixed end date 9999-12-31.
                    xn.ChildNodes[0].ChildNodes.Item(17).InnerText = "9999-12-31";
                    xn.ChildNodes[0].ChildNodes.Item(18).InnerText = lst[i].khyh_dm.ToString();
                    // Position 21 is set to N only for insert rows. Positions 2, 19, 20, 22, 31
                    // and 32 are not written for insert rows and keep the template's text.
                    xn.ChildNodes[0].ChildNodes.Item(21).InnerText = "N";
                    xn.ChildNodes[0].ChildNodes.Item(23).InnerText = "N";
                    if (lst[i].sfsxjskh.ToString() == "是")
                    {
                        xn.ChildNodes[0].ChildNodes.Item(24).InnerText = "Y";
                    }
                    else
                    {
                        xn.ChildNodes[0].ChildNodes.Item(24).InnerText = "N";
                    }
                    xn.ChildNodes[0].ChildNodes.Item(25).InnerText = "N";
                    xn.ChildNodes[0].ChildNodes.Item(26).InnerText = "N";
                    if (lst[i].sfcktszh.ToString() == "是")
                    {
                        xn.ChildNodes[0].ChildNodes.Item(27).InnerText = "Y";
                    }
                    else
                    {
                        xn.ChildNodes[0].ChildNodes.Item(27).InnerText = "N";
                    }
                    xn.ChildNodes[0].ChildNodes.Item(28).InnerText = "Y";
                    xn.ChildNodes[0].ChildNodes.Item(29).InnerText = model.FxLrrDm;
                    xn.ChildNodes[0].ChildNodes.Item(30).InnerText = System.DateTime.Now.ToString("yyyy-MM-dd");
                    xn.ChildNodes[0].ChildNodes.Item(33).InnerText = model.FxSjgsdq;
                }

                // Records marked 无操作 go into the update grid together with 修改 records, each
                // carrying its own lcslid at position 2.
                if (lst[i].czlx == "修改" || lst[i].czlx == "无操作")
                {
                    xn = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/nsrckzhzhbgb/updateCkzhzhxxGrid");

                    jjj++;
                    if (jjj > 1)
                    {
                        // This uses the same clone-then-overwrite step as the insert grid, so the
                        // newest update record ends up first.
                        xn.AppendChild(xn.ChildNodes.Item(0).Clone());
                    }

                    xn.ChildNodes[0].ChildNodes.Item(0).InnerText = lst[i].ckzhuuid.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(1).InnerText = model.FxDjxh.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(2).InnerText = lst[i].lcslid.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(3).InnerText = lst[i].zhxz_dm.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(4).InnerText = lst[i].xzqh_shi_dm.ToString() + lst[i].xzqh_q_dm.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(5).InnerText = lst[i].zhmc.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(6).InnerText = lst[i].yhhb_dm.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(7).InnerText = lst[i].zh.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(8).InnerText = lst[i].biz_dm.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(9).InnerText = lst[i].yhkhdjh.ToString();

                    if (lst[i].ffrq.ToString() == string.Empty || lst[i].ffrq.ToString() == "")
                    {
                        xn.ChildNodes[0].ChildNodes.Item(10).InnerText = "";
                    }
                    else
                    {
                        xn.ChildNodes[0].ChildNodes.Item(10).InnerText = lst[i].ffrq.Substring(0, 4) + "-" + lst[i].ffrq.Substring(4, 2) + "-" + lst[i].ffrq.Substring(6, 2);
                    }
                    if (lst[i].sfybtszh.ToString() == "是")
                    {
                        xn.ChildNodes[0].ChildNodes.Item(11).InnerText = "Y";
                    }
                    else
                    {
                        xn.ChildNodes[0].ChildNodes.Item(11).InnerText = "N";
                    }
                    xn.ChildNodes[0].ChildNodes.Item(12).InnerText = lst[i].khrq.Substring(0, 4) + "-" + lst[i].khrq.Substring(4, 2) + "-" + lst[i].khrq.Substring(6, 2);

                    if (lst[i].bgrq.ToString() == string.Empty || lst[i].bgrq.ToString() == "")
                    {
                        xn.ChildNodes[0].ChildNodes.Item(13).InnerText = "";
                    }
                    else
                    {
                        xn.ChildNodes[0].ChildNodes.Item(13).InnerText = lst[i].bgrq.Substring(0, 4) + "-" + lst[i].bgrq.Substring(4, 2) + "-" + lst[i].bgrq.Substring(6, 2);
                    }

                    if (lst[i].zxrq.ToString() == string.Empty || lst[i].zxrq.ToString() == "")
                    {
                        xn.ChildNodes[0].ChildNodes.Item(14).InnerText = "";
                    }
                    else
                    {
                        xn.ChildNodes[0].ChildNodes.Item(14).InnerText = lst[i].zxrq.Substring(0, 4) + "-" + lst[i].zxrq.Substring(4, 2) + "-" + lst[i].zxrq.Substring(6, 2);
                    }
                    xn.ChildNodes[0].ChildNodes.Item(15).InnerText = lst[i].bz.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(16).InnerText = System.DateTime.Now.ToString("yyyy-MM-dd");
                    xn.ChildNodes[0].ChildNodes.Item(17).InnerText = "9999-12-31";
                    xn.ChildNodes[0].ChildNodes.Item(18).InnerText = lst[i].khyh_dm.ToString();
                    // Unlike insert rows, position 21 is not written here, and positions 19, 20,
                    // 22 and 31 also keep their template text.
                    xn.ChildNodes[0].ChildNodes.Item(23).InnerText = "N";
                    if (lst[i].sfsxjskh.ToString() == "是")
                    {
                        xn.ChildNodes[0].ChildNodes.Item(24).InnerText = "Y";
                    }
                    else
                    {
                        xn.ChildNodes[0].ChildNodes.Item(24).InnerText = "N";
                    }
                    xn.ChildNodes[0].ChildNodes.Item(25).InnerText = "N";
                    xn.ChildNodes[0].ChildNodes.Item(26).InnerText = "N";
                    if (lst[i].sfcktszh.ToString() == "是")
                    {
                        xn.ChildNodes[0].ChildNodes.Item(27).InnerText = "Y";
                    }
                    else
                    {
                        xn.ChildNodes[0].ChildNodes.Item(27).InnerText = "N";
                    }
                    xn.ChildNodes[0].ChildNodes.Item(28).InnerText = "Y";
                    xn.ChildNodes[0].ChildNodes.Item(29).InnerText = model.FxLrrDm;
                    xn.ChildNodes[0].ChildNodes.Item(30).InnerText = System.DateTime.Now.ToString("yyyy-MM-dd");
                    // Position 32 gets today's date for update rows, while insert rows leave it
                    // untouched.
                    xn.ChildNodes[0].ChildNodes.Item(32).InnerText = System.DateTime.Now.ToString("yyyy-MM-dd");
                    xn.ChildNodes[0].ChildNodes.Item(33).InnerText = model.FxSjgsdq;
                }

                if (lst[i].czlx == "删除")
                {
                    // Delete rows fill exactly the same positions with the same values as update
                    // rows, including today's date at position 32.
                    xn = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/nsrckzhzhbgb/deleteCkzhzhxxGrid");
                    ttt++;
                    if (ttt > 1)
                    {
                        // Same clone-then-overwrite step, so the newest delete record ends up
                        // first in this grid.
                        xn.AppendChild(xn.ChildNodes.Item(0).Clone());
                    }

                    xn.ChildNodes[0].ChildNodes.Item(0).InnerText = lst[i].ckzhuuid.ToString();
                    // Delete rows put the taxpayer registration number at position 1 and the
                    // record's lcslid at position 2, as the update grid does.
                    xn.ChildNodes[0].ChildNodes.Item(1).InnerText = model.FxDjxh.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(2).InnerText = lst[i].lcslid.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(3).InnerText = lst[i].zhxz_dm.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(4).InnerText = lst[i].xzqh_shi_dm.ToString() + lst[i].xzqh_q_dm.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(5).InnerText = lst[i].zhmc.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(6).InnerText = lst[i].yhhb_dm.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(7).InnerText = lst[i].zh.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(8).InnerText = lst[i].biz_dm.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(9).InnerText = lst[i].yhkhdjh.ToString();

                    if (lst[i].ffrq.ToString() == string.Empty || lst[i].ffrq.ToString() == "")
                    {
                        xn.ChildNodes[0].ChildNodes.Item(10).InnerText = "";
                    }
                    else
                    {
                        xn.ChildNodes[0].ChildNodes.Item(10).InnerText = lst[i].ffrq.Substring(0, 4) + "-" + lst[i].ffrq.Substring(4, 2) + "-" + lst[i].ffrq.Substring(6, 2);
                    }
                    if (lst[i].sfybtszh.ToString() == "是")
                    {
                        xn.ChildNodes[0].ChildNodes.Item(11).InnerText = "Y";
                    }
                    else
                    {
                        xn.ChildNodes[0].ChildNodes.Item(11).InnerText = "N";
                    }
                    xn.ChildNodes[0].ChildNodes.Item(12).InnerText = lst[i].khrq.Substring(0, 4) + "-" + lst[i].khrq.Substring(4, 2) + "-" + lst[i].khrq.Substring(6, 2);

                    if (lst[i].bgrq.ToString() == string.Empty || lst[i].bgrq.ToString() == "")
                    {
                        xn.ChildNodes[0].ChildNodes.Item(13).InnerText = "";
                    }
                    else
                    {
                        xn.ChildNodes[0].ChildNodes.Item(13).InnerText = lst[i].bgrq.Substring(0, 4) + "-" + lst[i].bgrq.Substring(4, 2) + "-" + lst[i].bgrq.Substring(6, 2);
                    }

                    if (lst[i].zxrq.ToString() == string.Empty || lst[i].zxrq.ToString() == "")
                    {
                        xn.ChildNodes[0].ChildNodes.Item(14).InnerText = "";
                    }
                    else
                    {
                        xn.ChildNodes[0].ChildNodes.Item(14).InnerText = lst[i].zxrq.Substring(0, 4) + "-" + lst[i].zxrq.Substring(4, 2) + "-" + lst[i].zxrq.Substring(6, 2);
                    }
                    xn.ChildNodes[0].ChildNodes.Item(15).InnerText = lst[i].bz.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(16).InnerText = System.DateTime.Now.ToString("yyyy-MM-dd");
                    xn.ChildNodes[0].ChildNodes.Item(17).InnerText = "9999-12-31";
                    xn.ChildNodes[0].ChildNodes.Item(18).InnerText = lst[i].khyh_dm.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(23).InnerText = "N";
                    if (lst[i].sfsxjskh.ToString() == "是")
                    {
                        xn.ChildNodes[0].ChildNodes.Item(24).InnerText = "Y";
                    }
                    else
                    {
                        xn.ChildNodes[0].ChildNodes.Item(24).InnerText = "N";
                    }
                    xn.ChildNodes[0].ChildNodes.Item(25).InnerText = "N";
                    xn.ChildNodes[0].ChildNodes.Item(26).InnerText = "N";
                    if (lst[i].sfcktszh.ToString() == "是")
                    {
                        xn.ChildNodes[0].ChildNodes.Item(27).InnerText = "Y";
                    }
                    else
                    {
                        xn.ChildNodes[0].ChildNodes.Item(27).InnerText = "N";
                    }
                    xn.ChildNodes[0].ChildNodes.Item(28).InnerText = "Y";
                    xn.ChildNodes[0].ChildNodes.Item(29).InnerText = model.FxLrrDm;
                    xn.ChildNodes[0].ChildNodes.Item(30).InnerText = System.DateTime.Now.ToString("yyyy-MM-dd");
                    xn.ChildNodes[0].ChildNodes.Item(32).InnerText = System.DateTime.Now.ToString("yyyy-MM-dd");
                    xn.ChildNodes[0].ChildNodes.Item(33).InnerText = model.FxSjgsdq;
                }
            }

            // A grid with no records still holds the template's single ...Gridlb row. Removing it
            // keeps unfilled template values out of the message, and the grid element itself
            // stays, empty.
            if (kkk == 0)
            {
                xn = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/nsrckzhzhbgb/insertCkzhzhxxGrid");
                XmlNode xn1 = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/nsrckzhzhbgb/insertCkzhzhxxGrid/insertCkzhzhxxGridlb");
                xn.RemoveChild(xn1);
            }
            if (jjj == 0)
            {
                xn = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/nsrckzhzhbgb/updateCkzhzhxxGrid");
                XmlNode xn1 = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/nsrckzhzhbgb/updateCkzhzhxxGrid/updateCkzhzhxxGridlb");
                xn.RemoveChild(xn1);
            }
            if (ttt == 0)
            {
                xn = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/nsrckzhzhbgb/deleteCkzhzhxxGrid");
                XmlNode xn1 = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/nsrckzhzhbgb/deleteCkzhzhxxGrid/deleteCkzhzhxxGridlb");
                xn.RemoveChild(xn1);
            }
            // Returns the whole filled document as a string; nothing is saved to disk.
            return doc.InnerXml;
        }

        /// <summary>
        /// Appends a deep copy of the node's first child as its new last child, which gives the
        /// same result as the inline Clone calls in GetBwData. It throws NullReferenceException if
        /// the node has no children.
        /// </summary>
        private void CloneNode(XmlNode subxmlnode)
        {
            subxmlnode.AppendChild(subxmlnode.ChildNodes.Item(0).CloneNode(true));
        }
    }
}
