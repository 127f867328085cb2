/*
 * Both methods send SQL to a remote service through SxSoapClient, compressing the text first, and
 * read the XML reply. Daiban_Check looks for a pending item of matter code "0007" for the current
 * company. When one exists, it shows a warning and disables the add, delete and save buttons.
 * Select_Khyh loads every bank outlet into BankBranchList and then calls Data_Loading. The Shown
 * handler calls them in that order and stops before loading outlets when Daiban_Check returns
 * false; the save handler calls Daiban_Check again before validating.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxManagement.ClassLib;
using Pelbevio.eTax.TaxManagement.Model;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    public partial class DepositAccountReportForm : Form
    {
        /// <summary>
        /// Returns false only when the request succeeds and the reply holds at least one
        /// sxwcqkGridlb node; a failed request returns true, so it does not block the form.
        /// </summary>
        public bool Daiban_Check()
        {
            string parm = SxParm.GetTranSeq("0007");
            Sys_Comp comp = PublicInfo.Sys_Comp;

            #region sjjzDefaultManager

            StringBuilder sb = new StringBuilder();
            sb.Append("select tjsj,swsxmc,ztmc from( ");
            sb.Append(
                "select t.tjsj,a.swsxmc,b.ztmc from sw_sx_bsy t,dm_dzswj_swsx a,dm_dzswj_zt b where t.swsxdm = a.swsxdm and t.clzt = b.ztdm ");
            // Single quotes in the registration number are doubled before it goes into the SQL
            // literal. Statuses 08 to 11 are excluded, rows are sorted newest first, and rownum =
            // 1 keeps a single row.
            sb.Append("and t.djxh=' " + ("" + comp.FxDjxh).Replace("'", "''") + "' and t.swsxdm = '0007' and t.clzt not in('08','09','10','11') order by tjsj desc ) x where rownum = 1");
            // Flag on the result chooses the branch below, and Value holds the response XML.
            SxResult sx = new SxSoapClient().Submit_Request("SJJZ.TY.SDSXWCQKCX.Commom", SB_CompressStr.Compress(sb.ToString()));

            #endregion

            if (sx.Flag)
            {
                var parser =
                    new XmlDocument();
                // A null XmlResolver keeps external entities and DTDs from being resolved while
                // the reply is loaded.
                parser.XmlResolver = null;
                parser.LoadXml(sx.Value);
                XmlDocument TaxDoc = new XmlDocument();
                TaxDoc.XmlResolver = null;
                TaxDoc.InnerXml = parser.InnerXml;
                XmlNode node = SBBW_XmlOpr.GetNodeByPath(TaxDoc, "tiripPackage/returnState/returnMessage");
                XmlElement root = parser.DocumentElement;
                var ls_tjsj_zlts = root.GetElementsByTagName("sxwcqkGridlb");
                string tjsj = "";
                string swsxmc = "";
                string zt = "";
                if (ls_tjsj_zlts.Count > 0)
                {
                    // Each node overwrites the three strings, so the warning shows the last node's
                    // values. A missing child makes the indexer return null, the InnerText access
                    // throws, and the catch puts an empty string in its place.
                    foreach (XmlNode oneNode in ls_tjsj_zlts)
                    {
                        var child = ((XmlElement)oneNode).GetElementsByTagName("tjsj");
                        var child1 = ((XmlElement)oneNode).GetElementsByTagName("swsxmc");
                        var child2 = ((XmlElement)oneNode).GetElementsByTagName("ztmc");
                        try { tjsj = child[0].InnerText; }
                        catch { tjsj = ""; }
                        try { swsxmc = child1[0].InnerText; }
                        catch { swsxmc = ""; }
                        try { zt = child2[0].InnerText; }
                        catch { zt = ""; }
                    }
                    // Only this path closes the wait form; on both true paths it stays open for
                    // the caller to handle.
                    WaitFormService.CloseWaitForm();
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n您在" + tjsj + "已存在【" + swsxmc + "】待办信息,当前状态【" + zt + "】");
                    tsb_Addline.Enabled = false;
                    tsb_Deleteline.Enabled = false;
                    tsbSave.Enabled = false;
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Returns true only when the reply holds at least one jmbaGridlb node; the query asks for
        /// outlets flagged 'Y' in both xybz and yxbz, ordered by bank type and outlet code.
        /// </summary>
        public bool Select_Khyh()
        {
            #region sjjzDefaultManager

            StringBuilder sb = new StringBuilder();
            Sys_Comp comp = PublicInfo.Sys_Comp;
            sb.Append("select yhhb_dm,yhyywd_dm,yhyywdmc,substr(xzqhsz_dm,0,4),'','','','' from hx_dm_zdy.dm_gy_yhyywd where xybz = 'Y' and yxbz = 'Y' order by  yhhb_dm,yhyywd_dm");
            SxResult sx = new SxSoapClient().Submit_Request("SJJZ.TY.SDJMBACX.Commom",
                                                      SB_CompressStr.Compress(sb.ToString()));

            #endregion

            if (sx.Flag)
            {
                XmlDocument parser =
                    new XmlDocument();
                parser.XmlResolver = null;
                parser.LoadXml(sx.Value);
                XmlDocument TaxDoc = new XmlDocument();
                TaxDoc.XmlResolver = null;
                TaxDoc.InnerXml = parser.InnerXml;
                XmlNode node = SBBW_XmlOpr.GetNodeByPath(TaxDoc, "tiripPackage/returnState/returnMessage");
                List<BankOutletRecord> yyyyjzz = new List<BankOutletRecord>();
                XmlElement root = parser.DocumentElement;
                var ls_jmba_zlts = root.GetElementsByTagName("jmbaGridlb");
                string yhhb = "";
                string yhyywd = "";
                string yhyywdmc = "";
                string xzqhszdm = "";
                if (ls_jmba_zlts.Count > 0)
                {
                    // Each jmbaGridlb node becomes one BankOutletRecord. A child that is absent
                    // gives "" through the Count check, and a present child's text is passed
                    // through TS_NULLToEmpty.
                    foreach (XmlNode oneNode in ls_jmba_zlts)
                    {
                        var child = ((XmlElement)oneNode).GetElementsByTagName("aa");
                        var child2 = ((XmlElement)oneNode).GetElementsByTagName("bb");
                        var child3 = ((XmlElement)oneNode).GetElementsByTagName("cc");
                        var child4 = ((XmlElement)oneNode).GetElementsByTagName("dd");
                        yhhb = child.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(child[0].InnerText) : "";
                        yhyywd = child2.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(child2[0].InnerText) : "";
                        yhyywdmc = child3.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(child3[0].InnerText) : "";
                        xzqhszdm = child4.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(child4[0].InnerText) : "";
                        BankOutletRecord info = new BankOutletRecord();
                        info = new BankOutletRecord()
                        {
                            YHHB_DM = yhhb,
                            YHYYWD_DM = yhyywd,
                            YHYYWDMC = yhyywdmc,
                            XZQHSZDM = xzqhszdm
                        };
                        yyyyjzz.Add(info);
                    }
                    // BankBranchList is replaced as a whole, not appended to, before Data_Loading
                    // runs.
                    BankBranchList = yyyyjzz;
                    Data_Loading();
                    WaitFormService.CloseWaitForm();
                    return true;
                }
                else
                {
                    // A successful reply with no outlet nodes still counts as failure, so the
                    // caller's own warning appears after this one and save is disabled.
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n获取银行营业网点子节点信息，请关闭窗口重新尝试！");
                    WaitFormService.CloseWaitForm();
                    return false;
                }
            }
            else
            {
                // A failed request returns false with no message here and leaves the warning to
                // the caller.
                WaitFormService.CloseWaitForm();
                return false;
            }
        }

        /// <summary>
        /// Designer components are released only when disposing is true; the base form is always
        /// disposed afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
