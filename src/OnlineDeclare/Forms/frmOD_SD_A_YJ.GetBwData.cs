/*
 * Builds the request XML for a prepayment declaration by loading a fixed template and filling its
 * nodes by child position. It starts with the header and taxpayer nodes, then fills a main form
 * (report 516). Each later section (517, 518, 519, 515) is filled when the user selected it and
 * saved data exists, and is removed from the template when not selected. Section 520 is driven by
 * a configuration value instead of that selection check. The period key bsphase, derived from the
 * caller's month/season/year choice, is shared by every lookup, so all sections read the same
 * period. GetYJN maps the company flag QYSDSYJBZ to a month or season choice.
 */
namespace Pelbevio.eTax.OnlineDeclare.Forms {
    using Pelbevio.eTax.Common.BLLFactory;
    using Pelbevio.eTax.Common.Interface;
    using Pelbevio.eTax.Common.Model;
    using Pelbevio.eTax.Common.Public;
    using Pelbevio.eTax.Common.Utility;
    using Pelbevio.eTax.OnlineDeclare.BLLFactory;
    using Pelbevio.eTax.OnlineDeclare.ClassLib;
    using Pelbevio.eTax.OnlineDeclare.CtrlLib;
    using Pelbevio.eTax.OnlineDeclare.Model;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Windows.Forms;
    using System.Xml;
    using BLLInstance = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance;
    using PublicInfo = Pelbevio.eTax.Common.Model.PublicInfo;


    public partial class frmOD_SD_A_YJ : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {

        #region 报文处理

        /// <summary>
        /// Fills one template document and returns its markup; nothing is written back to disk.
        /// inMSY only decides the period key bsphase, while the start/end dates written into the
        /// nodes are chosen separately by PublicInfo.Sys_Comp.QYSDSYJBZ. Any exception, whether
        /// from a missing template, a short row list or an unsaved selected report, leaves the
        /// method without a result. The caller must handle it.
        /// </summary>
        private string GetBwData(EnumMonthSeasonYear inMSY, string pzxh, string sbuuid, string scenceCs, string djxh, string sbrq1, string yzpzzlDm, string sbsxDm1)
        {
            XmlDocument xml = new XmlDocument();
            // Period key passed to every GetModel and IfExistsBxxSel call below, so all
            // sub-reports are read for the same month, season or year.
            string bsphase = string.Empty;

            // Month gives MonthString and season gives SeasonString. Any other enum value, such as
            // year, falls to YearString.
            if (inMSY == EnumMonthSeasonYear.月)
            {
                bsphase = OD_SB_Date.MonthString;
            }
            else if (inMSY == EnumMonthSeasonYear.季)
            {
                bsphase = OD_SB_Date.SeasonString;
            }
            else
            {
                bsphase = OD_SB_Date.YearString;
            }

            // Every write after this addresses nodes by child index, so the template's child order
            // is the contract. Reordering or inserting elements in the file shifts every value
            // into a different field.
            xml.Load(Path.Combine(Application.StartupPath, "OnlineDeclare\\SBMBG3\\HXZGSB10122Request.xml"));
            // Header block: items 0–4 and 6–7 are written, and item 5 keeps whatever the template
            // holds.
            XmlNode requestCommon = SBBW_XmlOpr.GetNodeByPath(xml, "taxML/sbSBbcTjqtxxVO");
            requestCommon.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.FxDjxh.ToString();
            // Items 1 and 2 are cleared explicitly so no template text is sent in them.
            requestCommon.ChildNodes.Item(1).InnerText = "";
            requestCommon.ChildNodes.Item(2).InnerText = "";
            requestCommon.ChildNodes.Item(3).InnerText = "sbcwgz";
            requestCommon.ChildNodes.Item(4).InnerText = PublicInfo.Sys_Comp.HYDMMX.ToString();
            requestCommon.ChildNodes.Item(6).InnerText = PublicInfo.Sys_Comp.FxJdxzDm.ToString();
            requestCommon.ChildNodes.Item(7).InnerText = PublicInfo.Sys_Comp.FxZgswskfjDm.ToString();

            // Taxpayer block: item 0 gets djxh, items 1–2 the period range, and items 3–6 come
            // straight from the parameters.
            XmlNode requestXml = SBBW_XmlOpr.GetNodeByPath(xml, "taxML/sbNsrxxJhVO");
            requestXml.ChildNodes.Item(0).InnerText = djxh;
            // Only the value 1 selects the month range. Any other value, for example 2 or 0,
            // writes the season start and end.
            if (PublicInfo.Sys_Comp.QYSDSYJBZ == 1)
            {
                requestXml.ChildNodes.Item(1).InnerText = OD_SB_Date.MonthStartString;
                requestXml.ChildNodes.Item(2).InnerText = OD_SB_Date.MonthEndString;
            }
            else
            {
                requestXml.ChildNodes.Item(1).InnerText = OD_SB_Date.SeasonStartString;
                requestXml.ChildNodes.Item(2).InnerText = OD_SB_Date.SeasonEndString;
            }
            requestXml.ChildNodes.Item(3).InnerText = sbsxDm1;
            requestXml.ChildNodes.Item(4).InnerText = yzpzzlDm;
            requestXml.ChildNodes.Item(5).InnerText = pzxh;
            requestXml.ChildNodes.Item(6).InnerText = sbuuid;

            // Report 516 is the main form. If no saved record exists for this period, the whole
            // block is skipped and its template nodes keep their default text. Unlike the sections
            // below, this block is not removed from the document.
            OD_BB_BSY m_Model11 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 516, bsphase);
            if (m_Model11 != null)
            {
                // Rows are matched by position, not by key: the code reads rows 0 through 20, so
                // the saved list must hold at least 21 rows in the expected order, or indexing
                // throws. Row 0 also carries the form-level fields (YJFS, QYLX, ratios and flags).
                List<OD_SD_YJA_ZB_YJNSSBB> infoForSave = BLLInstance.CreateOD_SD_YJA_ZB_YJNSSBB().GetModelList("BXH=" + m_Model11.BXH.ToString());
                XmlNode node2 = SBBW_XmlOpr.GetNodeByPath(xml, "taxML/qysdsczzsyjdSbbdxxVO/A200000Ywbd/nsrxxForm");
                XmlNode form = SBBW_XmlOpr.GetNodeByPath(xml, "taxML/qysdsczzsyjdSbbdxxVO/A200000Ywbd/sbbxxForm");
                XmlNode node4 = SBBW_XmlOpr.GetNodeByPath(xml, "taxML/qysdsczzsyjdSbbdxxVO/A200000Ywbd/nsrqtxxForm");

                node2.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();
                node2.ChildNodes.Item(1).InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();
                node2.ChildNodes.Item(2).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
                if (PublicInfo.Sys_Comp.QYSDSYJBZ == 1)
                {
                    node2.ChildNodes.Item(3).InnerText = OD_SB_Date.MonthStartString;
                    node2.ChildNodes.Item(4).InnerText = OD_SB_Date.MonthEndString;
                }
                else
                {
                    node2.ChildNodes.Item(3).InnerText = OD_SB_Date.SeasonStartString;
                    node2.ChildNodes.Item(4).InnerText = OD_SB_Date.SeasonEndString;
                }
                // Fixed value written for every request.
                node2.ChildNodes.Item(5).InnerText = "11";

                string ss = "";
                string scs = "";
                // YJFS is shifted by one: 0→"1", 1→"2", 2→"3". -1 or any other value leaves the
                // field empty. For example, a stored 1 is sent as "2".
                if (infoForSave[0].YJFS.ToString() == "-1") { ss = ""; }
                else if (infoForSave[0].YJFS.ToString() == "0") { ss = "1"; }
                else if (infoForSave[0].YJFS.ToString() == "1") { ss = "2"; }
                else if (infoForSave[0].YJFS.ToString() == "2") { ss = "3"; }
                // QYLX values 0, 1 and 2 pass through unchanged; -1 or anything else sends an
                // empty string.
                if (infoForSave[0].QYLX.ToString() == "-1") { scs = ""; }
                else if (infoForSave[0].QYLX.ToString() == "0") { scs = "0"; }
                else if (infoForSave[0].QYLX.ToString() == "1") { scs = "1"; }
                else if (infoForSave[0].QYLX.ToString() == "2") { scs = "2"; }

                node2.ChildNodes.Item(6).InnerText = ss;
                node2.ChildNodes.Item(7).InnerText = scs;
                // Nodes 0–15 take BNLJJE of rows 0–15 one to one. From node 16 on, ratio fields of
                // row 0 are interleaved at nodes 16, 18, 20 and 21. Row and node indexes therefore
                // diverge: node 17 takes row 16, node 19 row 17, and nodes 22–24 rows 18–20.
                form.ChildNodes.Item(0).InnerText = infoForSave[0].BNLJJE.ToString();
                form.ChildNodes.Item(1).InnerText = infoForSave[1].BNLJJE.ToString();
                form.ChildNodes.Item(2).InnerText = infoForSave[2].BNLJJE.ToString();
                form.ChildNodes.Item(3).InnerText = infoForSave[3].BNLJJE.ToString();
                form.ChildNodes.Item(4).InnerText = infoForSave[4].BNLJJE.ToString();
                form.ChildNodes.Item(5).InnerText = infoForSave[5].BNLJJE.ToString();
                form.ChildNodes.Item(6).InnerText = infoForSave[6].BNLJJE.ToString();
                form.ChildNodes.Item(7).InnerText = infoForSave[7].BNLJJE.ToString();
                form.ChildNodes.Item(8).InnerText = infoForSave[8].BNLJJE.ToString();
                form.ChildNodes.Item(9).InnerText = infoForSave[9].BNLJJE.ToString();
                form.ChildNodes.Item(10).InnerText = infoForSave[10].BNLJJE.ToString();
                form.ChildNodes.Item(11).InnerText = infoForSave[11].BNLJJE.ToString();
                form.ChildNodes.Item(12).InnerText = infoForSave[12].BNLJJE.ToString();
                form.ChildNodes.Item(13).InnerText = infoForSave[13].BNLJJE.ToString();
                form.ChildNodes.Item(14).InnerText = infoForSave[14].BNLJJE.ToString();
                form.ChildNodes.Item(15).InnerText = infoForSave[15].BNLJJE.ToString();
                form.ChildNodes.Item(16).InnerText = infoForSave[0].ZJGFTBL.ToString();
                form.ChildNodes.Item(17).InnerText = infoForSave[16].BNLJJE.ToString();
                form.ChildNodes.Item(18).InnerText = infoForSave[0].CZJZFPBL.ToString();
                form.ChildNodes.Item(19).InnerText = infoForSave[17].BNLJJE.ToString();
                form.ChildNodes.Item(20).InnerText = infoForSave[0].QBFZJGFTBL.ToString();
                form.ChildNodes.Item(21).InnerText = infoForSave[0].ZJGJYZTSCJYZNBMFTBL.ToString();
                form.ChildNodes.Item(22).InnerText = infoForSave[18].BNLJJE.ToString();
                form.ChildNodes.Item(23).InnerText = infoForSave[19].BNLJJE.ToString();
                form.ChildNodes.Item(24).InnerText = infoForSave[20].BNLJJE.ToString();

                string jq = "";
                string lb = "";
                string lc = "";
                string lx = "";
                // Yes/no flags: 0 becomes "Y", 1 becomes "N", and -1 or any other value becomes
                // empty.
                if (infoForSave[0].JSRGDYNSSX.ToString() == "-1") { lx = ""; }
                else if (infoForSave[0].JSRGDYNSSX.ToString() == "0") { lx = "Y"; }
                else if (infoForSave[0].JSRGDYNSSX.ToString() == "1") { lx = "N"; }

                if (infoForSave[0].GXJSQY.ToString() == "-1") { lc = ""; }
                else if (infoForSave[0].GXJSQY.ToString() == "0") { lc = "Y"; }
                else if (infoForSave[0].GXJSQY.ToString() == "1") { lc = "N"; }

                // XXWLQY is mapped to "0"/"1" rather than Y/N, and jq is used only to derive fh
                // below.
                if (infoForSave[0].XXWLQY.ToString() == "-1") { jq = ""; }
                else if (infoForSave[0].XXWLQY.ToString() == "0") { jq = "0"; }
                else if (infoForSave[0].XXWLQY.ToString() == "1") { jq = "1"; }

                if (infoForSave[0].KJXZXQY.ToString() == "-1") { lb = ""; }
                else if (infoForSave[0].KJXZXQY.ToString() == "0") { lb = "Y"; }
                else if (infoForSave[0].KJXZXQY.ToString() == "1") { lb = "N"; }

                // fh is "Y" only when XXWLQY was 0. The values -1, 1 and any other all give "N",
                // so unlike the other flags this field is never empty.
                string fh = "";
                if (jq == "0") { fh = "Y"; }
                else { fh = "N"; }

                // Nodes 25–28 receive, in order, the XXWLQY-derived flag, KJXZXQY, GXJSQY and
                // JSRGDYNSSX.
                form.ChildNodes.Item(25).InnerText = fh;
                form.ChildNodes.Item(26).InnerText = lb;
                form.ChildNodes.Item(27).InnerText = lc;
                form.ChildNodes.Item(28).InnerText = lx;
                form.ChildNodes.Item(29).InnerText = infoForSave[0].Jmcyrs.ToString();
                form.ChildNodes.Item(30).InnerText = infoForSave[0].Jccyrs.ToString();
                form.ChildNodes.Item(31).InnerText = infoForSave[0].Jczcze.ToString();
                form.ChildNodes.Item(32).InnerText = infoForSave[0].Jmzcze.ToString();
                form.ChildNodes.Item(33).InnerText = infoForSave[0].QMCYES.ToString();
                // Node 33 ends up holding this Y/N value: Gjxzhjzhy text "0" gives "Y", and any
                // other value gives "N".
                if (infoForSave[0].Gjxzhjzhy.ToString() == "0")
                {
                    form.ChildNodes.Item(33).InnerText = "Y";
                }
                else
                {
                    form.ChildNodes.Item(33).InnerText = "N";
                }

                // All fifteen items of this block are cleared except item 3, which gets today's
                // date as yyyy-MM-dd.
                node4.ChildNodes.Item(0).InnerText = "";
                node4.ChildNodes.Item(1).InnerText = "";
                node4.ChildNodes.Item(2).InnerText = "";
                node4.ChildNodes.Item(3).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
                node4.ChildNodes.Item(4).InnerText = "";
                node4.ChildNodes.Item(5).InnerText = "";
                node4.ChildNodes.Item(6).InnerText = "";
                node4.ChildNodes.Item(7).InnerText = "";
                node4.ChildNodes.Item(8).InnerText = "";
                node4.ChildNodes.Item(9).InnerText = "";
                node4.ChildNodes.Item(10).InnerText = "";
                node4.ChildNodes.Item(11).InnerText = "";
                node4.ChildNodes.Item(12).InnerText = "";
                node4.ChildNodes.Item(13).InnerText = "";
                node4.ChildNodes.Item(14).InnerText = "";

            }
            // Pattern shared by reports 517, 518, 519 and 515: IfExistsBxxSel tells whether the
            // user selected the report. Selected and saved means the section is filled. Selected
            // but unsaved throws with a message naming the report, which aborts the whole request.
            // Not selected means the section node is removed, so it is not sent.
            OD_BB_BSY m_Model12 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 517, bsphase);
            bool ifExistInfo2 = new OD_SB_Declare().IfExistsBxxSel(517, bsphase);
            if (ifExistInfo2)
            {
                if (m_Model12 != null)
                {
                    List<OD_SD_YJA_MSJJSDJMYHMXB> infoForSave = BLLInstance.CreateOD_SD_YJA_MSJJSDJMYHMXB().GetModelList("BXH=" + m_Model12.BXH.ToString());
                    XmlNode form = SBBW_XmlOpr.GetNodeByPath(xml, "taxML/qysdsczzsyjdSbbdxxVO/A201010Ywbd/msjjsrjjkcjmyhmxbForm");
                    // Fixed 41-field form: rows 0–40 map to nodes 0–40 by position, so at least 41
                    // saved rows are required.
                    for (int i = 0; i < 41; i++)
                    {
                        form.ChildNodes.Item(i).InnerText = infoForSave[i].BNLJJE.ToString();
                    }
                }
                else
                {
                    throw new Exception("你有选择要申报的报表没有保存！\r\n免税收入、减计收入、所得减免等优惠明细表！");
                }
            }
            else
            {
                XmlNode rootQysdsczzsyjdSbbdxxVO = SBBW_XmlOpr.GetNodeByPath(xml, "taxML/qysdsczzsyjdSbbdxxVO");
                XmlNode a201010Ywbd = SBBW_XmlOpr.GetNodeByPath(xml, "taxML/qysdsczzsyjdSbbdxxVO/A201010Ywbd");
                rootQysdsczzsyjdSbbdxxVO.RemoveChild(a201010Ywbd);
            }

            OD_BB_BSY m_Model4 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 518, bsphase);
            bool ifExistInfo4 = new OD_SB_Declare().IfExistsBxxSel(518, bsphase);
            if (ifExistInfo4)
            {
                if (m_Model4 != null)
                {
                    List<OD_SD_YJA_GDZCJSZJYHMXB> model = BLLInstance.CreateOD_SD_YJA_GDZCJSZJYHMXB().GetModelList("BXH=" + m_Model4.BXH.ToString());
                    XmlNode gridxml = SBBW_XmlOpr.GetNodeByPath(xml, "taxML/qysdsczzsyjdSbbdxxVO/A201020Ywbd/gdzcjszjkcMxbGrid");
                    // The template grid holds one row element. For each further record, row 0 is
                    // deep-cloned and appended, then overwritten. With 3 records: record 0 fills
                    // row 0, and records 1 and 2 each append a clone and fill it. With no records
                    // the loop does not run and the template row keeps its default text.
                    for (int i = 0; i < model.Count; i++)
                    {
                        if (i > 0)
                        {
                            gridxml.AppendChild(gridxml.ChildNodes.Item(0).CloneNode(true));
                        }
                        // Columns 0 and 1 both receive the 1-based sequence number, for example 1,
                        // 2, 3.
                        gridxml.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = (i + 1).ToString();
                        gridxml.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = (i + 1).ToString();
                        gridxml.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = model[i].ZCYZ.ToString();
                        gridxml.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = model[i].ZZZJJE.ToString();
                        gridxml.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = model[i].AZSSGDJSDYBZJJE.ToString();
                        gridxml.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = model[i].XSJSZJYHJSDZJJE.ToString();
                        gridxml.ChildNodes.Item(i).ChildNodes.Item(6).InnerText = model[i].NSTJJE.ToString();
                        gridxml.ChildNodes.Item(i).ChildNodes.Item(7).InnerText = model[i].XSJSZJYHJE.ToString();
                    }
                }
                else
                {
                    throw new Exception("你有选择要申报的报表没有保存！\r\n固定资产加速折旧(扣除)优惠明细表！");
                }
            }
            else
            {
                XmlNode rootQysdsczzsyjdSbbdxxVO = SBBW_XmlOpr.GetNodeByPath(xml, "taxML/qysdsczzsyjdSbbdxxVO");
                XmlNode a201020Ywbd = SBBW_XmlOpr.GetNodeByPath(xml, "taxML/qysdsczzsyjdSbbdxxVO/A201020Ywbd");
                rootQysdsczzsyjdSbbdxxVO.RemoveChild(a201020Ywbd);
            }
            // Same selection pattern for report 519, which is a fixed form of 32 nodes fed from 30
            // rows.
            OD_BB_BSY m_Model5 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 519, bsphase);
            bool ifExistInfo5 = new OD_SB_Declare().IfExistsBxxSel(519, bsphase);
            if (ifExistInfo5)
            {
                if (m_Model5 != null)
                {
                    List<OD_SD_YJA_JMSDSYHMXB> model = BLLInstance.CreateOD_SD_YJA_JMSDSYHMXB().GetModelList("BXH=" + m_Model5.BXH.ToString());
                    XmlNode form = SBBW_XmlOpr.GetNodeByPath(xml, "taxML/qysdsczzsyjdSbbdxxVO/A201030Ywbd/jmsdsyhMxbForm");
                    form.ChildNodes.Item(0).InnerText = model[0].BNLJJE.ToString();
                    form.ChildNodes.Item(1).InnerText = model[1].BNLJJE.ToString();
                    form.ChildNodes.Item(2).InnerText = model[2].BNLJJE.ToString();
                    form.ChildNodes.Item(3).InnerText = model[3].BNLJJE.ToString();
                    form.ChildNodes.Item(4).InnerText = model[4].BNLJJE.ToString();
                    form.ChildNodes.Item(5).InnerText = model[5].BNLJJE.ToString();
                    form.ChildNodes.Item(6).InnerText = model[6].BNLJJE.ToString();
                    form.ChildNodes.Item(7).InnerText = model[7].BNLJJE.ToString();
                    form.ChildNodes.Item(8).InnerText = model[8].BNLJJE.ToString();
                    form.ChildNodes.Item(9).InnerText = model[9].BNLJJE.ToString();
                    form.ChildNodes.Item(10).InnerText = model[10].BNLJJE.ToString();
                    form.ChildNodes.Item(11).InnerText = model[11].BNLJJE.ToString();
                    form.ChildNodes.Item(12).InnerText = model[12].BNLJJE.ToString();
                    form.ChildNodes.Item(13).InnerText = model[13].BNLJJE.ToString();
                    form.ChildNodes.Item(14).InnerText = model[14].BNLJJE.ToString();
                    form.ChildNodes.Item(15).InnerText = model[15].BNLJJE.ToString();
                    form.ChildNodes.Item(16).InnerText = model[16].BNLJJE.ToString();
                    form.ChildNodes.Item(17).InnerText = model[17].BNLJJE.ToString();
                    form.ChildNodes.Item(18).InnerText = model[18].BNLJJE.ToString();
                    form.ChildNodes.Item(19).InnerText = model[19].BNLJJE.ToString();
                    form.ChildNodes.Item(20).InnerText = model[20].BNLJJE.ToString();
                    form.ChildNodes.Item(21).InnerText = model[21].BNLJJE.ToString();
                    form.ChildNodes.Item(22).InnerText = model[22].BNLJJE.ToString();
                    form.ChildNodes.Item(23).InnerText = model[23].BNLJJE.ToString();
                    form.ChildNodes.Item(24).InnerText = model[24].BNLJJE.ToString();
                    form.ChildNodes.Item(25).InnerText = model[25].BNLJJE.ToString();
                    form.ChildNodes.Item(26).InnerText = model[26].BNLJJE.ToString();
                    form.ChildNodes.Item(27).InnerText = model[27].BNLJJE.ToString();
                    // Row 28 supplies three nodes (JZHMZ, JZFD, BNLJJE). As a result row 29 lands
                    // on node 31, and 30 saved rows are needed.
                    form.ChildNodes.Item(28).InnerText = model[28].JZHMZ.ToString();
                    form.ChildNodes.Item(29).InnerText = model[28].JZFD.ToString();
                    form.ChildNodes.Item(30).InnerText = model[28].BNLJJE.ToString();
                    form.ChildNodes.Item(31).InnerText = model[29].BNLJJE.ToString();
                }
                else
                {
                    throw new Exception("你有选择要申报的报表没有保存！\r\n减免所得税优惠明细表！");
                }
            }
            else
            {
                XmlNode rootQysdsczzsyjdSbbdxxVO = SBBW_XmlOpr.GetNodeByPath(xml, "taxML/qysdsczzsyjdSbbdxxVO");
                XmlNode a201030Ywbd = SBBW_XmlOpr.GetNodeByPath(xml, "taxML/qysdsczzsyjdSbbdxxVO/A201030Ywbd");
                rootQysdsczzsyjdSbbdxxVO.RemoveChild(a201030Ywbd);
            }

            // Report 520 is filled when the 分支机构汇总纳税 configuration value is "1", not by
            // IfExistsBxxSel. Any other value removes the A202000Ywbd section.
            OD_BB_BSY m_Model7 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 520, bsphase);
            string PDcc = new OD_SB_Config().GetValue(EnumOD_SB_Config.分支机构汇总纳税);
            if (PDcc == "1")
            {
                // Both lists share the BXH of the 520 record. Only model[0] is read for the header
                // form, and GridInfo supplies the grid rows.
                List<OD_SD_YJA_FZJG_HZNSFZJGFPB1> model = BLLInstance.CreateOD_SD_YJA_FZJG_HZNSFZJGFPB1().GetModelList("BXH=" + m_Model7.BXH.ToString());
                List<OD_SD_YJA_FZJG_HZNSFZJGFPB2> GridInfo = BLLInstance.CreateOD_SD_YJA_FZJG_HZNSFZJGFPB2().GetModelList("BXH=" + m_Model7.BXH.ToString());
                XmlNode form = SBBW_XmlOpr.GetNodeByPath(xml, "taxML/qysdsczzsyjdSbbdxxVO/A202000Ywbd/zjgxxForm");
                XmlNode gridxml = SBBW_XmlOpr.GetNodeByPath(xml, "taxML/qysdsczzsyjdSbbdxxVO/A202000Ywbd/fzjgxxGrid");
                // Items 6 and 7 of the header form are cleared rather than filled.
                form.ChildNodes.Item(0).InnerText = model[0].ZJGMC.ToString();
                form.ChildNodes.Item(1).InnerText = model[0].ZJGNSRSBH.ToString();
                form.ChildNodes.Item(2).InnerText = model[0].YNSSDE.ToString();
                form.ChildNodes.Item(3).InnerText = model[0].ZJGFTSDSE.ToString();
                form.ChildNodes.Item(4).InnerText = model[0].ZJGCZJZFPSDSE.ToString();
                form.ChildNodes.Item(5).InnerText = model[0].FZJGFTSDSE.ToString();
                form.ChildNodes.Item(6).InnerText = "";
                form.ChildNodes.Item(7).InnerText = "";
                // The loop runs Count−1 times, so the last GridInfo row is never written. For
                // example, 4 saved rows produce 3 grid rows.
                for (int i = 0; i < GridInfo.Count - 1; i++)// 比正常的框架行数多1
                {
                    if (i > 0)
                    {
                        // Rows are added by deep-cloning row 0 and appending it, the same way as
                        // the 518 grid.
                        gridxml.AppendChild(gridxml.ChildNodes.Item(0).CloneNode(true));
                    }
                    // Columns 0–2 and 10–12 are cleared on each row, and only columns 3–9 carry
                    // saved data.
                    gridxml.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = "";
                    gridxml.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = "";
                    gridxml.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = "";
                    gridxml.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = GridInfo[i].FZJGNSRSBH.ToString();
                    gridxml.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = GridInfo[i].FZJGMC.ToString();
                    gridxml.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = GridInfo[i].YYSR.ToString();
                    gridxml.ChildNodes.Item(i).ChildNodes.Item(6).InnerText = GridInfo[i].ZGXC.ToString();
                    gridxml.ChildNodes.Item(i).ChildNodes.Item(7).InnerText = GridInfo[i].ZCZE.ToString();
                    gridxml.ChildNodes.Item(i).ChildNodes.Item(8).InnerText = GridInfo[i].FPBL.ToString();
                    gridxml.ChildNodes.Item(i).ChildNodes.Item(9).InnerText = GridInfo[i].FPSE.ToString();
                    gridxml.ChildNodes.Item(i).ChildNodes.Item(10).InnerText = "";
                    gridxml.ChildNodes.Item(i).ChildNodes.Item(11).InnerText = "";
                    gridxml.ChildNodes.Item(i).ChildNodes.Item(12).InnerText = "";
                }
            }
            else
            {
                XmlNode rootQysdsczzsyjdSbbdxxVO = SBBW_XmlOpr.GetNodeByPath(xml, "taxML/qysdsczzsyjdSbbdxxVO");
                XmlNode qysdsczzsyjdSbbdxx = SBBW_XmlOpr.GetNodeByPath(xml, "taxML/qysdsczzsyjdSbbdxxVO/A202000Ywbd");
                rootQysdsczzsyjdSbbdxxVO.RemoveChild(qysdsczzsyjdSbbdxx);
            }
            // The cgwgqyxxbgbYwbd section is always removed, whatever data or selection exists.
            XmlNode rootQysdsczzsyjdSbbdxxVO1 = SBBW_XmlOpr.GetNodeByPath(xml, "taxML/qysdsczzsyjdSbbdxxVO");
            XmlNode cgwgqyxxbgbYwbd = SBBW_XmlOpr.GetNodeByPath(xml, "taxML/qysdsczzsyjdSbbdxxVO/cgwgqyxxbgbYwbd");
            rootQysdsczzsyjdSbbdxxVO1.RemoveChild(cgwgqyxxbgbYwbd);

            // Same selection pattern for report 515, whose grid has twelve columns per row.
            OD_BB_BSY m_ATBM = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 515, bsphase);
            bool ifExistInfo1 = new OD_SB_Declare().IfExistsBxxSel(515, bsphase);
            if (ifExistInfo1)
            {
                if (m_ATBM != null)
                {
                    List<OD_SD_YJ_DYNSBAB> model = BLLInstance.CreateOD_SD_YJ_DYNSBAB().GetModelList("BXH=" + m_ATBM.BXH.ToString());
                    XmlNode gridxml = SBBW_XmlOpr.GetNodeByPath(xml, "taxML/qysdsczzsyjdSbbdxxVO/dynsbabYwbd/dynsbabGrid");
                    // As with report 520, only Count−1 rows are written: 3 saved rows give 2 grid
                    // entries.
                    for (int i = 0; i < model.Count - 1; i++)// 比正常的框架行数多1
                    {
                        if (i > 0)
                        {
                            // Clone() of an XmlNode is a deep copy. Inserting it after row i−1
                            // puts the new row at index i, so the write below addresses it.
                            gridxml.InsertAfter(gridxml.ChildNodes.Item(0).Clone(), gridxml.ChildNodes.Item(i - 1));
                        }
                        gridxml.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = model[i].TZQYJSCGMC.ToString();
                        // Only the first character of TZQYJSCGLX is sent. The stored value must be
                        // non-empty, or Substring(0, 1) throws.
                        gridxml.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = model[i].TZQYJSCGLX.ToString().Substring(0, 1).ToString();
                        gridxml.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = model[i].TZQYJSCGBH.ToString();
                        gridxml.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = model[i].TZQYGYJZ.ToString();
                        gridxml.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = model[i].TZQYJSJC.ToString();
                        gridxml.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = model[i].TZQYQDGQSJ.ToString();
                        gridxml.ChildNodes.Item(i).ChildNodes.Item(6).InnerText = model[i].TZQYDYSD.ToString();
                        gridxml.ChildNodes.Item(i).ChildNodes.Item(7).InnerText = model[i].BTZQYQYMC.ToString();
                        gridxml.ChildNodes.Item(i).ChildNodes.Item(8).InnerText = model[i].BTZQYNSRSBH.ToString();
                        gridxml.ChildNodes.Item(i).ChildNodes.Item(9).InnerText = model[i].BTZQYZGSWJG.ToString();
                        string gfbl = "";
                        // Only the exact text "是" gives "Y"; anything else, including empty, gives
                        // "N".
                        if (model[i].BTZQYSFWGLQY.ToString() == "是")
                        {
                            gfbl = "Y";
                        }
                        else
                        {
                            gfbl = "N";
                        }
                        gridxml.ChildNodes.Item(i).ChildNodes.Item(10).InnerText = gfbl;
                        gridxml.ChildNodes.Item(i).ChildNodes.Item(11).InnerText = model[i].BZ.ToString();
                    }
                }
                else
                {
                    throw new Exception("你有选择要申报的报表没有保存！\r\n技术成果投资入股企业所得税递延纳税备案表！");
                }
            }
            else
            {
                XmlNode rootQysdsczzsyjdSbbdxxVO = SBBW_XmlOpr.GetNodeByPath(xml, "taxML/qysdsczzsyjdSbbdxxVO");
                XmlNode rootdynsbabYwbd = SBBW_XmlOpr.GetNodeByPath(xml, "taxML/qysdsczzsyjdSbbdxxVO/dynsbabYwbd");
                rootQysdsczzsyjdSbbdxxVO.RemoveChild(rootdynsbabYwbd);
            }

            // Returns the markup of the whole filled document; removed sections are simply absent.
            return xml.InnerXml;
        }


        /// <summary>
        /// QYSDSYJBZ value 1 gives month and 2 gives season. Any other value also falls back to
        /// month.
        /// </summary>
        private EnumMonthSeasonYear GetYJN()
        {
            if (PublicInfo.Sys_Comp.QYSDSYJBZ == 1)
            {
                return EnumMonthSeasonYear.月;
            }
            else if (PublicInfo.Sys_Comp.QYSDSYJBZ == 2)
            {
                return EnumMonthSeasonYear.季;
            }
            else
                return EnumMonthSeasonYear.月;
        }
        #endregion
    }
}
