/*
 * GetBwData loads a request XML template from the application folder and fills taxpayer and period
 * fields from PublicInfo.Sys_Comp and its own parameters. It then fills or removes each optional
 * section under taxML/qysdsczzsyjdSbbdxxVO from saved report data, and returns the finished XML as
 * text. Each report is found by looking up a saved header (OD_BB_BSY) by NSRSBH, a SdbBsyEnum
 * value and the period string; the header's BXH then selects that report's rows. For A201010,
 * A201020, A201030 and dynsbab, IfExistsBxxSel decides whether a section is sent: a selected
 * section without a saved header throws, and an unselected one is removed. A202000 depends on a
 * config value instead, and cgwgqyxxbgbYwbd is always removed. GetYJN turns the QYSDSYJBZ flag
 * into a month or season period.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Interface;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SD_A_YJYQ : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        /// <summary>
        /// Writes the parameters into fixed child positions of the template, so the template's
        /// child order must match the indices used below. Throws an Exception if a selected report
        /// was never saved. Row lists are read at fixed indices, so a list shorter than those
        /// indices makes the indexer throw ArgumentOutOfRangeException, and no XML is returned.
        /// </summary>
        private string GetBwData(EnumMonthSeasonYear inMSY, string pzxh, string sbuuid, string scenceCs, string djxh, string sbrq1, string yzpzzlDm, string sbsxDm1)
        {
            List<string> xmlList = new List<string>();
            XmlDocument xmlDoc = new XmlDocument();
            XmlDocument xmlDoc_A201010 = new XmlDocument();
            XmlDocument xmlDoc_A201020 = new XmlDocument();
            XmlDocument xmlDoc_A201030 = new XmlDocument();
            XmlDocument xmlDoc_A105000 = new XmlDocument();
            XmlDocument xmlDoc_A104000 = new XmlDocument();
            XmlDocument xmlDoc_A202000 = new XmlDocument();
            XmlDocument xmlDoc_dynsbab = new XmlDocument();
            XmlDocument xmlDoc_cgwgqyxxbg = new XmlDocument();
            XmlDocument xmlDoc_OHTER = new XmlDocument();
            string oldNSRSBH = string.Empty;
            Sys_Comp sysComp = PublicInfo.Sys_Comp;
            string filename = string.Empty;
            // filename is the period key passed to every GetModel and IfExistsBxxSel call below,
            // so month, season and year reports are looked up separately. Any inMSY value other
            // than Month or Season uses YearString.
            if (inMSY == EnumMonthSeasonYear.Month)
            {
                filename = OD_SB_Date.MonthString;
            }
            else if (inMSY == EnumMonthSeasonYear.Season)
            {
                filename = OD_SB_Date.SeasonString;
            }
            else
            {
                filename = OD_SB_Date.YearString;
            }


            // The template is read from OnlineDeclare\SBMBG3 under Application.StartupPath, and
            // Load throws if the file is missing. Each call loads a fresh copy, so nodes removed
            // or cloned below never carry over to the next call.
            xmlDoc.Load(Path.Combine(Application.StartupPath, "OnlineDeclare\\SBMBG3\\HXZGSB10122Request.xml"));
            // Children are addressed by position only. Index 5 keeps whatever the template holds,
            // and indices 1 and 2 are cleared.
            XmlNode node = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/sbSBbcTjqtxxVO");
            node.ChildNodes[0].InnerText = PublicInfo.Sys_Comp.FxDjxh.ToString();
            node.ChildNodes[1].InnerText = "";
            node.ChildNodes[2].InnerText = "";
            node.ChildNodes[3].InnerText = scenceCs;//操作场景
            node.ChildNodes[4].InnerText = PublicInfo.Sys_Comp.HYDMMX.ToString();//所属行业
            node.ChildNodes[6].InnerText = PublicInfo.Sys_Comp.FxJdxzDm.ToString();//行政区划代码
            node.ChildNodes[7].InnerText = PublicInfo.Sys_Comp.FxZgswskfjDm.ToString();//税务机关代码
            // In sbNsrxxJhVO, index 0 gets the djxh argument, while index 0 of sbSBbcTjqtxxVO
            // above gets Sys_Comp.FxDjxh.
            XmlNode node2 = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/sbNsrxxJhVO");
            node2.ChildNodes[0].InnerText = djxh;
            // These period bounds follow QYSDSYJBZ, not inMSY: 1 writes month bounds and any other
            // value writes season bounds. A call with inMSY Season while the flag is 1 looks up
            // season-keyed reports but writes month dates here.
            if (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.QYSDSYJBZ == 1)
            {
                node2.ChildNodes[1].InnerText = OD_SB_Date.MonthStartString;
                node2.ChildNodes[2].InnerText = OD_SB_Date.MonthEndString;
            }
            else
            {
                node2.ChildNodes[1].InnerText = OD_SB_Date.SeasonStartString;
                node2.ChildNodes[2].InnerText = OD_SB_Date.SeasonEndString;
            }
            node2.ChildNodes[3].InnerText = sbsxDm1;
            node2.ChildNodes[4].InnerText = yzpzzlDm;
            node2.ChildNodes[5].InnerText = pzxh;
            node2.ChildNodes[6].InnerText = sbuuid;
            // If no A200000Back header exists for this taxpayer and period, the whole block is
            // skipped. The A200000Ywbd section is then sent as the template has it: it is not
            // removed and no exception is thrown.
            OD_BB_BSY BB_BSY1 = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, (int)OD_SDBsyHelper.SdbBsyEnum.A200000Back, filename);
            XmlNode A200000_nsrxxForm = null; XmlNode A200000_sbbxxForm = null; XmlNode A200000_nsrqtxxForm = null;
            if (BB_BSY1 != null)
            {
                // Rows are filtered by a BXH string. The code reads YJNSSBB[0] through [20], so at
                // least 21 rows must come back in the order the form expects. Row 0 also carries
                // the single-value fields (YJFS, QYLX, the ratio fields and the flags below).
                List<OD_SD_YJA_ZB_YJNSSBB> YJNSSBB = BLLInstance.CreateOD_SD_YJA_ZB_YJNSSBB().GetModelList("BXH=" + BB_BSY1.BXH);
                XmlNode A200000_Ywbd = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qysdsczzsyjdSbbdxxVO/A200000Ywbd");
                A200000_nsrxxForm = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qysdsczzsyjdSbbdxxVO/A200000Ywbd/nsrxxForm");
                A200000_sbbxxForm = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qysdsczzsyjdSbbdxxVO/A200000Ywbd/sbbxxForm");
                A200000_nsrqtxxForm = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qysdsczzsyjdSbbdxxVO/A200000Ywbd/nsrqtxxForm");
                A200000_nsrxxForm.ChildNodes[0].InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();
                A200000_nsrxxForm.ChildNodes[1].InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();
                // Both date fields in this section use the local machine's current date in
                // yyyy-MM-dd form, not a date taken from the period.
                A200000_nsrxxForm.ChildNodes[2].InnerText = DateTime.Now.ToString("yyyy-MM-dd");
                if (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.QYSDSYJBZ == 1)
                {
                    A200000_nsrxxForm.ChildNodes[3].InnerText = OD_SB_Date.MonthStartString;
                    A200000_nsrxxForm.ChildNodes[4].InnerText = OD_SB_Date.MonthEndString;
                }
                else
                {
                    A200000_nsrxxForm.ChildNodes[3].InnerText = OD_SB_Date.SeasonStartString;
                    A200000_nsrxxForm.ChildNodes[4].InnerText = OD_SB_Date.SeasonEndString;
                }
                A200000_nsrxxForm.ChildNodes[5].InnerText = "11";
                string s1 = "";
                string s2 = "";
                // YJFS is compared as text after ToString. A value of -1 gives an empty field, 0
                // gives "1", 1 gives "2" and 2 gives "3", so a stored 1 is written as "2". Any
                // other value leaves s1 empty.
                if (YJNSSBB[0].YJFS.ToString() == "-1")
                {
                    s1 = "";
                }
                else if (YJNSSBB[0].YJFS.ToString() == "0")
                {
                    s1 = "1";
                }
                else if (YJNSSBB[0].YJFS.ToString() == "1")
                {
                    s1 = "2";
                }
                else if (YJNSSBB[0].YJFS.ToString() == "2")
                {
                    s1 = "3";
                }
                // QYLX values 0, 1 and 2 pass through unchanged. A value of -1, or any value not
                // listed, writes an empty field.
                if (YJNSSBB[0].QYLX.ToString() == "-1")
                {
                    s2 = "";
                }
                else if (YJNSSBB[0].QYLX.ToString() == "0")
                {
                    s2 = "0";
                }
                else if (YJNSSBB[0].QYLX.ToString() == "1")
                {
                    s2 = "1";
                }
                else if (YJNSSBB[0].QYLX.ToString() == "2")
                {
                    s2 = "2";
                }
                A200000_nsrxxForm.ChildNodes[6].InnerText = s1;
                A200000_nsrxxForm.ChildNodes[7].InnerText = s2;
                // sbbxxForm positions 0 to 15 take BNLJJE from rows 0 to 15 in the same order.
                // After that, node index and row index no longer match (see below).
                A200000_sbbxxForm.ChildNodes[0].InnerText = YJNSSBB[0].BNLJJE.ToString();
                A200000_sbbxxForm.ChildNodes[1].InnerText = YJNSSBB[1].BNLJJE.ToString();
                A200000_sbbxxForm.ChildNodes[2].InnerText = YJNSSBB[2].BNLJJE.ToString();
                A200000_sbbxxForm.ChildNodes[3].InnerText = YJNSSBB[3].BNLJJE.ToString();
                A200000_sbbxxForm.ChildNodes[4].InnerText = YJNSSBB[4].BNLJJE.ToString();
                A200000_sbbxxForm.ChildNodes[5].InnerText = YJNSSBB[5].BNLJJE.ToString();
                A200000_sbbxxForm.ChildNodes[6].InnerText = YJNSSBB[6].BNLJJE.ToString();
                A200000_sbbxxForm.ChildNodes[7].InnerText = YJNSSBB[7].BNLJJE.ToString();
                A200000_sbbxxForm.ChildNodes[8].InnerText = YJNSSBB[8].BNLJJE.ToString();
                A200000_sbbxxForm.ChildNodes[9].InnerText = YJNSSBB[9].BNLJJE.ToString();
                A200000_sbbxxForm.ChildNodes[10].InnerText = YJNSSBB[10].BNLJJE.ToString();
                A200000_sbbxxForm.ChildNodes[11].InnerText = YJNSSBB[11].BNLJJE.ToString();
                A200000_sbbxxForm.ChildNodes[12].InnerText = YJNSSBB[12].BNLJJE.ToString();
                A200000_sbbxxForm.ChildNodes[13].InnerText = YJNSSBB[13].BNLJJE.ToString();
                A200000_sbbxxForm.ChildNodes[14].InnerText = YJNSSBB[14].BNLJJE.ToString();
                A200000_sbbxxForm.ChildNodes[15].InnerText = YJNSSBB[15].BNLJJE.ToString();
                // From index 16 on, row-0 ratio fields are mixed in with the amounts. Node 16
                // takes ZJGFTBL, node 17 takes row 16, node 18 takes CZJZFPBL and node 19 takes
                // row 17. Nodes 20 and 21 take two more ratios, and nodes 22 to 24 take rows 18 to
                // 20.
                A200000_sbbxxForm.ChildNodes[16].InnerText = YJNSSBB[0].ZJGFTBL.ToString();
                A200000_sbbxxForm.ChildNodes[17].InnerText = YJNSSBB[16].BNLJJE.ToString();
                A200000_sbbxxForm.ChildNodes[18].InnerText = YJNSSBB[0].CZJZFPBL.ToString();
                A200000_sbbxxForm.ChildNodes[19].InnerText = YJNSSBB[17].BNLJJE.ToString();
                A200000_sbbxxForm.ChildNodes[20].InnerText = YJNSSBB[0].QBFZJGFTBL.ToString();
                A200000_sbbxxForm.ChildNodes[21].InnerText = YJNSSBB[0].ZJGJYZTSCJYZNBMFTBL.ToString();
                A200000_sbbxxForm.ChildNodes[22].InnerText = YJNSSBB[18].BNLJJE.ToString();
                A200000_sbbxxForm.ChildNodes[23].InnerText = YJNSSBB[19].BNLJJE.ToString();
                A200000_sbbxxForm.ChildNodes[24].InnerText = YJNSSBB[20].BNLJJE.ToString();
                // JSRGDYNSSX, GXJSQY and KJXZXQY all map 0 to "Y", 1 to "N", and -1 or any other
                // value to empty. XXWLQY instead keeps a digit string and is collapsed further on.
                string sw0 = "", sw1 = "", sw2 = "", sw3 = "";
                if (YJNSSBB[0].JSRGDYNSSX.ToString() == "-1")
                {
                    sw3 = "";                                              
                }
                else if (YJNSSBB[0].JSRGDYNSSX.ToString() == "0")
                {
                    sw3 = "Y";
                }
                else if (YJNSSBB[0].JSRGDYNSSX.ToString() == "1")
                {
                    sw3 = "N";
                }
                if (YJNSSBB[0].GXJSQY.ToString() == "-1")
                {
                    sw2 = "";
                }
                else if (YJNSSBB[0].GXJSQY.ToString() == "0")
                {
                    sw2 = "Y";
                }
                else if (YJNSSBB[0].GXJSQY.ToString() == "1")
                {
                    sw2 = "N";
                }
                // sw0 stays "0", "1" or empty at this point. Only the check on csqy0 below decides
                // what is written for it.
                if (YJNSSBB[0].XXWLQY.ToString() == "-1")
                {
                    sw0 = "";
                }
                else if (YJNSSBB[0].XXWLQY.ToString() == "0")
                {
                    sw0 = "0";
                }
                else if (YJNSSBB[0].XXWLQY.ToString() == "1")
                {
                    sw0 = "1";
                }

                if (YJNSSBB[0].KJXZXQY.ToString() == "-1")
                {
                    sw1 = "";
                }
                else if (YJNSSBB[0].KJXZXQY.ToString() == "0")
                {
                    sw1 = "Y";
                }
                else if (YJNSSBB[0].KJXZXQY.ToString() == "1")
                {
                    sw1 = "N";
                }

                // csqy0 is "Y" only when XXWLQY was 0. The values 1, -1 and any unmapped value all
                // give "N", so this field is never empty, unlike the other three flags.
                string csqy0 = "";                
                if (sw0 == "0")
                {
                    csqy0 = "Y";
                }
                else
                {
                    csqy0 = "N";
                }
                // Nodes 25 to 28 follow sw0 to sw3 in numeric order (XXWLQY, KJXZXQY, GXJSQY,
                // JSRGDYNSSX), not the order in which they were computed above. Node 29 takes
                // QMCYES from row 0.
                A200000_sbbxxForm.ChildNodes[25].InnerText = csqy0;
                A200000_sbbxxForm.ChildNodes[26].InnerText = sw1;
                A200000_sbbxxForm.ChildNodes[27].InnerText = sw2;
                A200000_sbbxxForm.ChildNodes[28].InnerText = sw3;
                A200000_sbbxxForm.ChildNodes[29].InnerText = YJNSSBB[0].QMCYES.ToString();
                // Every nsrqtxxForm field from index 0 to 14 is blanked, except index 3, which
                // gets the current date like nsrxxForm index 2.
                A200000_nsrqtxxForm.ChildNodes[0].InnerText = "";
                A200000_nsrqtxxForm.ChildNodes[1].InnerText = "";
                A200000_nsrqtxxForm.ChildNodes[2].InnerText = "";
                A200000_nsrqtxxForm.ChildNodes[3].InnerText = DateTime.Now.ToString("yyyy-MM-dd");
                A200000_nsrqtxxForm.ChildNodes[4].InnerText = "";
                A200000_nsrqtxxForm.ChildNodes[5].InnerText = "";
                A200000_nsrqtxxForm.ChildNodes[6].InnerText = "";
                A200000_nsrqtxxForm.ChildNodes[7].InnerText = "";
                A200000_nsrqtxxForm.ChildNodes[8].InnerText = "";
                A200000_nsrqtxxForm.ChildNodes[9].InnerText = "";
                A200000_nsrqtxxForm.ChildNodes[10].InnerText = "";
                A200000_nsrqtxxForm.ChildNodes[11].InnerText = "";
                A200000_nsrqtxxForm.ChildNodes[12].InnerText = "";
                A200000_nsrqtxxForm.ChildNodes[13].InnerText = "";
                A200000_nsrqtxxForm.ChildNodes[14].InnerText = "";
            }

            // Two separate checks: the header tells whether data was saved, and IfExistsBxxSel
            // tells whether the user chose to send this report. Both use the same enum value and
            // period key.
            OD_BB_BSY BB_BSY2 = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, (int)OD_SDBsyHelper.SdbBsyEnum.A201010Back, filename);
            bool xzf2 = new OD_SB_Declare().IfExistsBxxSel((int)OD_SDBsyHelper.SdbBsyEnum.A201010Back, filename);

            // If selected, a saved header is required or the build throws. If not selected, the
            // section node is removed so the request does not carry an empty form.
            if (xzf2)
            {
                if (BB_BSY2 != null)
                {
                    List<OD_SD_YJA_MSJJSDJMYHMXB> YJA_MSJJSDJMYHMXB1 = BLLInstance.CreateOD_SD_YJA_MSJJSDJMYHMXB().GetModelList("BXH=" + BB_BSY2.BXH);
                    XmlNode A201010_msjjsrjjkcjmyhmxbForm = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qysdsczzsyjdSbbdxxVO/A201010Ywbd/msjjsrjjkcjmyhmxbForm");
                    // Exactly 41 positions are filled from rows 0 to 40. Extra rows are ignored,
                    // and fewer rows make the indexer throw.
                    for (int i = 0; i < 41; i++)
                    {
                        A201010_msjjsrjjkcjmyhmxbForm.ChildNodes[i].InnerText = YJA_MSJJSDJMYHMXB1[i].BNLJJE.ToString();
                    }
                }
                else
                {
                    // The exception ends the whole build, and its message names the detail table
                    // that was not saved. The caller gets no partial XML.
                    throw new Exception("你有选择要申报的报表没有保存！\r\n免税收入、减计收入、所得减免等优惠明细表！");
                }
            }
            else
            {
                XmlNode node1 = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qysdsczzsyjdSbbdxxVO");
                XmlNode node11 = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qysdsczzsyjdSbbdxxVO/A201010Ywbd");
                // Both the parent and the section must exist in the template, because
                // GetNodeByPath is used here without any null check.
                node1.RemoveChild(node11);
            }
            OD_BB_BSY BB_BSY3 = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, (int)OD_SDBsyHelper.SdbBsyEnum.A201020Back, filename);
            bool xzf3 = new OD_SB_Declare().IfExistsBxxSel((int)OD_SDBsyHelper.SdbBsyEnum.A201020Back, filename);
            if (xzf3)
            {
                if (BB_BSY3 != null)
                {

                    List<OD_SD_YJA_GDZCJSZJYHMXB> YJA_GDZCJSZJYHMXB1 = BLLInstance.CreateOD_SD_YJA_GDZCJSZJYHMXB().GetModelList("BXH=" + BB_BSY3.BXH);
                    XmlNode A201020_cgwgqyxxbgYwbd = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qysdsczzsyjdSbbdxxVO/A201020Ywbd/gdzcjszjkcMxbGrid");
                    // The grid starts with one template row. For each i above 0, a deep clone of
                    // row 0 is appended before writing, so ChildNodes[i] exists when it is filled.
                    // Every cloned field is overwritten. For example, three rows give the template
                    // row plus two clones, numbered 1, 2 and 3. An empty list leaves the template
                    // row unchanged.
                    for (int i = 0; i < YJA_GDZCJSZJYHMXB1.Count; i++)
                    {
                        if (i > 0)
                        {
                            A201020_cgwgqyxxbgYwbd.AppendChild(A201020_cgwgqyxxbgYwbd.ChildNodes[0].CloneNode(true));
                        }
                        // The first two columns both get the 1-based position; neither comes from
                        // the row's data.
                        A201020_cgwgqyxxbgYwbd.ChildNodes[i].ChildNodes[0].InnerText = (i + 1).ToString();
                        A201020_cgwgqyxxbgYwbd.ChildNodes[i].ChildNodes[1].InnerText = (i + 1).ToString();
                        A201020_cgwgqyxxbgYwbd.ChildNodes[i].ChildNodes[2].InnerText = YJA_GDZCJSZJYHMXB1[i].ZCYZ.ToString();
                        A201020_cgwgqyxxbgYwbd.ChildNodes[i].ChildNodes[3].InnerText = YJA_GDZCJSZJYHMXB1[i].ZZZJJE.ToString();
                        A201020_cgwgqyxxbgYwbd.ChildNodes[i].ChildNodes[4].InnerText = YJA_GDZCJSZJYHMXB1[i].AZSSGDJSDYBZJJE.ToString();
                        A201020_cgwgqyxxbgYwbd.ChildNodes[i].ChildNodes[5].InnerText = YJA_GDZCJSZJYHMXB1[i].XSJSZJYHJSDZJJE.ToString();
                        A201020_cgwgqyxxbgYwbd.ChildNodes[i].ChildNodes[6].InnerText = YJA_GDZCJSZJYHMXB1[i].NSTJJE.ToString();
                        A201020_cgwgqyxxbgYwbd.ChildNodes[i].ChildNodes[7].InnerText = YJA_GDZCJSZJYHMXB1[i].XSJSZJYHJE.ToString();
                    }
                }
                else
                {
                    throw new Exception("你有选择要申报的报表没有保存！\r\n固定资产加速折旧(扣除)优惠明细表！");
                }
            }
            else
            {
                XmlNode node1 = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qysdsczzsyjdSbbdxxVO");
                XmlNode node11 = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qysdsczzsyjdSbbdxxVO/A201020Ywbd");
                node1.RemoveChild(node11);
            }

            OD_BB_BSY BB_BSY4 = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, (int)OD_SDBsyHelper.SdbBsyEnum.A201030Back, filename);
            bool xzf4 = new OD_SB_Declare().IfExistsBxxSel((int)OD_SDBsyHelper.SdbBsyEnum.A201030Back, filename);
            if (xzf4)
            {
                if (BB_BSY4 != null)
                {
                    List<OD_SD_YJA_JMSDSYHMXB> YJA_JMSDSYHMXB1 = BLLInstance.CreateOD_SD_YJA_JMSDSYHMXB().GetModelList("BXH=" + BB_BSY4.BXH);
                    XmlNode A201030_jmsdsyhMxbForm = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qysdsczzsyjdSbbdxxVO/A201030Ywbd/jmsdsyhMxbForm");
                    // Rows 0 to 27 map straight to nodes 0 to 27. Row 28 supplies three nodes
                    // (JZHMZ, JZFD and BNLJJE at 28 to 30), and row 29 goes to node 31, so at
                    // least 30 rows are needed.
                    A201030_jmsdsyhMxbForm.ChildNodes[0].InnerText = YJA_JMSDSYHMXB1[0].BNLJJE.ToString();
                    A201030_jmsdsyhMxbForm.ChildNodes[1].InnerText = YJA_JMSDSYHMXB1[1].BNLJJE.ToString();
                    A201030_jmsdsyhMxbForm.ChildNodes[2].InnerText = YJA_JMSDSYHMXB1[2].BNLJJE.ToString();
                    A201030_jmsdsyhMxbForm.ChildNodes[3].InnerText = YJA_JMSDSYHMXB1[3].BNLJJE.ToString();
                    A201030_jmsdsyhMxbForm.ChildNodes[4].InnerText = YJA_JMSDSYHMXB1[4].BNLJJE.ToString();
                    A201030_jmsdsyhMxbForm.ChildNodes[5].InnerText = YJA_JMSDSYHMXB1[5].BNLJJE.ToString();
                    A201030_jmsdsyhMxbForm.ChildNodes[6].InnerText = YJA_JMSDSYHMXB1[6].BNLJJE.ToString();
                    A201030_jmsdsyhMxbForm.ChildNodes[7].InnerText = YJA_JMSDSYHMXB1[7].BNLJJE.ToString();
                    A201030_jmsdsyhMxbForm.ChildNodes[8].InnerText = YJA_JMSDSYHMXB1[8].BNLJJE.ToString();
                    A201030_jmsdsyhMxbForm.ChildNodes[9].InnerText = YJA_JMSDSYHMXB1[9].BNLJJE.ToString();
                    A201030_jmsdsyhMxbForm.ChildNodes[10].InnerText = YJA_JMSDSYHMXB1[10].BNLJJE.ToString();
                    A201030_jmsdsyhMxbForm.ChildNodes[11].InnerText = YJA_JMSDSYHMXB1[11].BNLJJE.ToString();
                    A201030_jmsdsyhMxbForm.ChildNodes[12].InnerText = YJA_JMSDSYHMXB1[12].BNLJJE.ToString();
                    A201030_jmsdsyhMxbForm.ChildNodes[13].InnerText = YJA_JMSDSYHMXB1[13].BNLJJE.ToString();
                    A201030_jmsdsyhMxbForm.ChildNodes[14].InnerText = YJA_JMSDSYHMXB1[14].BNLJJE.ToString();
                    A201030_jmsdsyhMxbForm.ChildNodes[15].InnerText = YJA_JMSDSYHMXB1[15].BNLJJE.ToString();
                    A201030_jmsdsyhMxbForm.ChildNodes[16].InnerText = YJA_JMSDSYHMXB1[16].BNLJJE.ToString();
                    A201030_jmsdsyhMxbForm.ChildNodes[17].InnerText = YJA_JMSDSYHMXB1[17].BNLJJE.ToString();
                    A201030_jmsdsyhMxbForm.ChildNodes[18].InnerText = YJA_JMSDSYHMXB1[18].BNLJJE.ToString();
                    A201030_jmsdsyhMxbForm.ChildNodes[19].InnerText = YJA_JMSDSYHMXB1[19].BNLJJE.ToString();
                    A201030_jmsdsyhMxbForm.ChildNodes[20].InnerText = YJA_JMSDSYHMXB1[20].BNLJJE.ToString();
                    A201030_jmsdsyhMxbForm.ChildNodes[21].InnerText = YJA_JMSDSYHMXB1[21].BNLJJE.ToString();
                    A201030_jmsdsyhMxbForm.ChildNodes[22].InnerText = YJA_JMSDSYHMXB1[22].BNLJJE.ToString();
                    A201030_jmsdsyhMxbForm.ChildNodes[23].InnerText = YJA_JMSDSYHMXB1[23].BNLJJE.ToString();
                    A201030_jmsdsyhMxbForm.ChildNodes[24].InnerText = YJA_JMSDSYHMXB1[24].BNLJJE.ToString();
                    A201030_jmsdsyhMxbForm.ChildNodes[25].InnerText = YJA_JMSDSYHMXB1[25].BNLJJE.ToString();
                    A201030_jmsdsyhMxbForm.ChildNodes[26].InnerText = YJA_JMSDSYHMXB1[26].BNLJJE.ToString();
                    A201030_jmsdsyhMxbForm.ChildNodes[27].InnerText = YJA_JMSDSYHMXB1[27].BNLJJE.ToString();
                    A201030_jmsdsyhMxbForm.ChildNodes[28].InnerText = YJA_JMSDSYHMXB1[28].JZHMZ.ToString();
                    A201030_jmsdsyhMxbForm.ChildNodes[29].InnerText = YJA_JMSDSYHMXB1[28].JZFD.ToString();
                    A201030_jmsdsyhMxbForm.ChildNodes[30].InnerText = YJA_JMSDSYHMXB1[28].BNLJJE.ToString();
                    A201030_jmsdsyhMxbForm.ChildNodes[31].InnerText = YJA_JMSDSYHMXB1[29].BNLJJE.ToString();
                }
                else
                {
                    throw new Exception("你有选择要申报的报表没有保存！\r\n减免所得税优惠明细表！");
                }
            }
            else
            {
                XmlNode node1 = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qysdsczzsyjdSbbdxxVO");
                XmlNode node11 = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qysdsczzsyjdSbbdxxVO/A201030Ywbd");
                node1.RemoveChild(node11);
            }

            // The header is fetched before the check. Unlike the sections above, inclusion here
            // depends on the BY_HZNSFZJGFPB config value equal to "1", not on IfExistsBxxSel.
            OD_BB_BSY BB_BSY7 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)OD_SDBsyHelper.SdbBsyEnum.A202000Back, filename);
            string bysz = new OD_SB_Config().GetValue(EnumOD_SB_Config.BY_HZNSFZJGFPB);

            if (bysz == "1")
            {
                if (BB_BSY7 == null)
                {
                    throw new Exception("你有选择要申报的报表没有保存！\r\n企业所得税汇总纳税分支机构所得税分配表！");
                }
                // Both lists are filtered by the same BXH. The head form reads only row 0 of FPB1,
                // so FPB1 must not be empty; FPB2 fills the branch grid.
                List<OD_SD_YJA_FZJG_HZNSFZJGFPB1> YJA_FZJG_HZNSFZJGFPB1 = BLLInstance.CreateOD_SD_YJA_FZJG_HZNSFZJGFPB1().GetModelList("BXH=" + BB_BSY7.BXH);
                List<OD_SD_YJA_FZJG_HZNSFZJGFPB2> YJA_FZJG_HZNSFZJGFPB2 = BLLInstance.CreateOD_SD_YJA_FZJG_HZNSFZJGFPB2().GetModelList("BXH=" + BB_BSY7.BXH);

                XmlNode A202000_zjgxxForm = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qysdsczzsyjdSbbdxxVO/A202000Ywbd/zjgxxForm");
                XmlNode fzjgxxGrid = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qysdsczzsyjdSbbdxxVO/A202000Ywbd/fzjgxxGrid");

                A202000_zjgxxForm.ChildNodes[0].InnerText = YJA_FZJG_HZNSFZJGFPB1[0].ZJGMC.ToString();
                A202000_zjgxxForm.ChildNodes[1].InnerText = YJA_FZJG_HZNSFZJGFPB1[0].ZJGNSRSBH.ToString();
                A202000_zjgxxForm.ChildNodes[2].InnerText = YJA_FZJG_HZNSFZJGFPB1[0].YNSSDE.ToString();
                A202000_zjgxxForm.ChildNodes[3].InnerText = YJA_FZJG_HZNSFZJGFPB1[0].ZJGFTSDSE.ToString();
                A202000_zjgxxForm.ChildNodes[4].InnerText = YJA_FZJG_HZNSFZJGFPB1[0].ZJGCZJZFPSDSE.ToString();
                A202000_zjgxxForm.ChildNodes[5].InnerText = YJA_FZJG_HZNSFZJGFPB1[0].FZJGFTSDSE.ToString();
                // Indices 6 and 7 of the head form, and columns 0 to 2 and 10 to 12 of each grid
                // row, are always sent empty.
                A202000_zjgxxForm.ChildNodes[6].InnerText = "";
                A202000_zjgxxForm.ChildNodes[7].InnerText = "";

               

                // The loop stops at Count - 1, so the last FPB2 row is never written. With three
                // rows, only rows 0 and 1 reach the grid. With zero or one row, the template grid
                // row is left as loaded.
                for (int j = 0; j < YJA_FZJG_HZNSFZJGFPB2.Count - 1; j++)
                {
                    if (j > 0)
                    {
                        // Rows are added by the same clone-and-append method as the asset grid, so
                        // the template must hold exactly one row in fzjgxxGrid.
                        fzjgxxGrid.AppendChild(fzjgxxGrid.ChildNodes[0].CloneNode(true));
                    }
                    fzjgxxGrid.ChildNodes[j].ChildNodes[0].InnerText = "";
                    fzjgxxGrid.ChildNodes[j].ChildNodes[1].InnerText = "";
                    fzjgxxGrid.ChildNodes[j].ChildNodes[2].InnerText = "";
                    fzjgxxGrid.ChildNodes[j].ChildNodes[3].InnerText = YJA_FZJG_HZNSFZJGFPB2[j].FZJGNSRSBH.ToString();
                    fzjgxxGrid.ChildNodes[j].ChildNodes[4].InnerText = YJA_FZJG_HZNSFZJGFPB2[j].FZJGMC.ToString();
                    fzjgxxGrid.ChildNodes[j].ChildNodes[5].InnerText = YJA_FZJG_HZNSFZJGFPB2[j].YYSR.ToString();
                    fzjgxxGrid.ChildNodes[j].ChildNodes[6].InnerText = YJA_FZJG_HZNSFZJGFPB2[j].ZGXC.ToString();
                    fzjgxxGrid.ChildNodes[j].ChildNodes[7].InnerText = YJA_FZJG_HZNSFZJGFPB2[j].ZCZE.ToString();
                    fzjgxxGrid.ChildNodes[j].ChildNodes[8].InnerText = YJA_FZJG_HZNSFZJGFPB2[j].FPBL.ToString();
                    fzjgxxGrid.ChildNodes[j].ChildNodes[9].InnerText = YJA_FZJG_HZNSFZJGFPB2[j].FPSE.ToString();
                    fzjgxxGrid.ChildNodes[j].ChildNodes[10].InnerText = "";
                    fzjgxxGrid.ChildNodes[j].ChildNodes[11].InnerText = "";
                    fzjgxxGrid.ChildNodes[j].ChildNodes[12].InnerText = "";
                }
            }
            else
            {
                XmlNode node1 = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qysdsczzsyjdSbbdxxVO");
                XmlNode node11 = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qysdsczzsyjdSbbdxxVO/A202000Ywbd");
                node1.RemoveChild(node11);
            }



            // cgwgqyxxbgbYwbd is removed on every call, whatever was saved. The template must
            // contain it, or RemoveChild receives a null node.
            XmlNode node3 = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qysdsczzsyjdSbbdxxVO");
            XmlNode node31 = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qysdsczzsyjdSbbdxxVO/cgwgqyxxbgbYwbd");
            node3.RemoveChild(node31);

            // The dynsbab section follows the same check as the A201010 to A201030 sections:
            // IfExistsBxxSel decides inclusion, and a missing header throws.
            OD_BB_BSY BB_BSY8 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)OD_SDBsyHelper.SdbBsyEnum.dynsbabBack, filename);
            bool xzf8 = new OD_SB_Declare().IfExistsBxxSel((int)OD_SDBsyHelper.SdbBsyEnum.dynsbabBack, filename);
            if (xzf8)
            {
                if (BB_BSY8 != null)
                {
                    List<OD_SD_YJ_DYNSBAB> YJ_DYNSBAB1 = BLLInstance.CreateOD_SD_YJ_DYNSBAB().GetModelList("BXH=" + BB_BSY8.BXH);

                    XmlNode dynsbabGrid = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qysdsczzsyjdSbbdxxVO/dynsbabYwbd/dynsbabGrid");
                    // As with the branch grid, the bound is Count - 1, so the last saved row is
                    // not sent. A list of one row leaves the template row unfilled.
                    for (int j = 0; j < YJ_DYNSBAB1.Count - 1; j++)
                    {
                        if (j > 0)
                        {
                            dynsbabGrid.AppendChild(dynsbabGrid.ChildNodes[0].CloneNode(true));
                        }
                        dynsbabGrid.ChildNodes[j].ChildNodes[0].InnerText = YJ_DYNSBAB1[j].TZQYJSCGMC.ToString();
                        // Only the first character of TZQYJSCGLX is sent. An empty value would
                        // make Substring throw ArgumentOutOfRangeException.
                        dynsbabGrid.ChildNodes[j].ChildNodes[1].InnerText = YJ_DYNSBAB1[j].TZQYJSCGLX.ToString().Substring(0, 1).ToString();
                        dynsbabGrid.ChildNodes[j].ChildNodes[2].InnerText = YJ_DYNSBAB1[j].TZQYJSCGBH.ToString();
                        dynsbabGrid.ChildNodes[j].ChildNodes[3].InnerText = YJ_DYNSBAB1[j].TZQYGYJZ.ToString();
                        dynsbabGrid.ChildNodes[j].ChildNodes[4].InnerText = YJ_DYNSBAB1[j].TZQYJSJC.ToString();
                        dynsbabGrid.ChildNodes[j].ChildNodes[5].InnerText = YJ_DYNSBAB1[j].TZQYQDGQSJ.ToString();
                        dynsbabGrid.ChildNodes[j].ChildNodes[6].InnerText = YJ_DYNSBAB1[j].TZQYDYSD.ToString();
                        dynsbabGrid.ChildNodes[j].ChildNodes[7].InnerText = YJ_DYNSBAB1[j].BTZQYQYMC.ToString();
                        dynsbabGrid.ChildNodes[j].ChildNodes[8].InnerText = YJ_DYNSBAB1[j].BTZQYNSRSBH.ToString();
                        dynsbabGrid.ChildNodes[j].ChildNodes[9].InnerText = YJ_DYNSBAB1[j].BTZQYZGSWJG.ToString();
                        string sfcgqy2 = "";
                        // The field becomes "Y" only when BTZQYSFWGLQY is exactly the text 是. Any
                        // other text, including surrounding spaces, gives "N".
                        if (YJ_DYNSBAB1[j].BTZQYSFWGLQY.ToString() == "是")
                        {
                            sfcgqy2 = "Y";
                        }
                        else
                        {
                            sfcgqy2 = "N";
                        }
                        dynsbabGrid.ChildNodes[j].ChildNodes[10].InnerText = sfcgqy2;
                        dynsbabGrid.ChildNodes[j].ChildNodes[11].InnerText = YJ_DYNSBAB1[j].BZ.ToString();
                    }

                }
                else
                {
                    throw new Exception("你有选择要申报的报表没有保存！\r\n技术成果投资入股企业所得税递延纳税备案表！");
                }
            }
            else
            {
                XmlNode node1 = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qysdsczzsyjdSbbdxxVO");
                XmlNode node11 = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qysdsczzsyjdSbbdxxVO/dynsbabYwbd");
                node1.RemoveChild(node11);
            }
            // The result is the whole document serialized as text. Sections removed above are
            // absent, and any section left unfilled keeps its template content.
            return xmlDoc.InnerXml;
        }

        #region GetYJN
        /// <summary>
        /// Turns the QYSDSYJBZ flag into a period type: 1 gives Month, 2 gives Season, and any
        /// other value, such as 0, also gives Month. GetBwData's own date choice treats every value
        /// other than 1 as season, so the two disagree for values other than 1 and 2.
        /// </summary>
        private EnumMonthSeasonYear GetYJN()
        {
            if (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.QYSDSYJBZ == 1)
            {
                return EnumMonthSeasonYear.Month;
            }
            else if (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.QYSDSYJBZ == 2)
            {
                return EnumMonthSeasonYear.Season;
            }
            return EnumMonthSeasonYear.Month;
        }

        #endregion GetYJN

    }
}
