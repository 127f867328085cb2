/*
 * Builds the consumption-tax filing message as XML text. It loads a fixed request template from
 * the application's startup folder, keeps only the block for the company's configured tax
 * category, and fills it from saved report records. GetBwData does all of the work in a fixed
 * order: choose the period string, prune the category blocks, fill the shared declaration node,
 * then run the one branch that fills that category's main return. Each optional schedule in that
 * branch is either filled or detached from the tree. AnalysisZspmdm turns stored product names
 * into item codes for the reduction-detail grids, and CloneNode grows a grid by appending copies
 * of its first row. All mutable state is the single XmlDocument local to the call; company and
 * period values are read through PublicInfo.Sys_Comp and OD_SB_Date.
 */
using System;
using System.Xml;
using System.IO;
using System.Linq;
using System.Collections.Generic;

using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;

using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 生成消费税报表
    /// </summary>
    public class SB_PackData_XFNew : ISB_PackData
    {
        /// <summary>
        /// Builds the consumption-tax filing message for the company's saved tax category and
        /// returns it as XML text. The template keeps only the category's own block, and each
        /// optional schedule that was not selected is removed. It throws when a selected schedule
        /// has no saved record for the period.
        /// </summary>
        public string GetBwData(EnumMonthSeasonYear inMSY)
        {
            //获取报表类型
            string sqsj = OD_SB_Date.MonthString;
            // sqsj is the period key passed to every selection check and record lookup below. The
            // production schedules are the exception: they pass the month and year strings
            // directly. Month and Season pick their own strings. Every other enum value, including
            // a value cast from an integer that has no named member, falls through to the year
            // string.
            if (inMSY == EnumMonthSeasonYear.Month)
            {
                sqsj = OD_SB_Date.MonthString;
            }
            else if (inMSY == EnumMonthSeasonYear.Season)
            {
                // A quarterly filing changes only the lookup key. The headers further down still
                // write the month start and end strings.
                sqsj = OD_SB_Date.SeasonString;
            }
            else
            {
                // Any new member added to EnumMonthSeasonYear would land here and be treated as a
                // yearly period. Adding one means adding a branch above.
                sqsj = OD_SB_Date.YearString;
            }

            #region 打开报文模板
            // One XmlDocument holds the whole message. Every node reference taken below points
            // into this tree, so each RemoveChild or clone changes what later path lookups and
            // ChildNodes indexes see. That is why blocks are pruned before they are filled, and
            // why rows are cloned before any row is written.
            XmlDocument bwxmlall = new XmlDocument();
            // This stays empty until a category branch serializes the finished tree into it. A
            // thrown exception leaves the method before this is assigned.
            string strXMLTemp = string.Empty;

            //取得模板文件
            bwxmlall.Load(Path.Combine(System.Windows.Forms.Application.StartupPath, "OnlineDeclare\\SBMBG3\\TaxMLBw_HXZG_SB_00002_Request_V1.0.xml"));
            //报表首部修改
            XmlNode xml_Bwbty = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO");
            // These eight block references are captured before the switch removes anything, so
            // that RemoveChild can detach them by reference. RemoveChild throws ArgumentException
            // when the node is not a child of xml_Bwbty. Each path must therefore resolve to a
            // direct child of xfssbSbbdxxVO in the template.
            XmlNode xml_Ylsb = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsYlsb");
            XmlNode xml_Ylpfsb = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsYlpfsb");
            XmlNode xml_Jlsb = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsJlsb");
            XmlNode xml_Cpylsb = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsCpylsb");
            // xfsClsb is the block that the 小汽车 case keeps, so the car branch further down fills
            // paths under xfsClsb.
            XmlNode xml_Clsb = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsClsb");
            XmlNode xml_Qtsb = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsQtsb");
            // xfsDcsb and xfsTlsb are kept only by the 电池 and 涂料 cases. Those cases write report
            // codes 07 and 08.
            XmlNode xml_Dcsb = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsDcsb");
            XmlNode xml_Tlsb = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsTlsb");
            // The category is read from OD_SB_Config, not from the company record. The text must
            // equal one of the eight case labels exactly. Surrounding spaces, a different label or
            // a null value all fall to the default branch, which throws before any data is
            // written.
            string xflb = new OD_SB_Config().GetValue(EnumOD_SB_Config.XF_LB);
            // xml_Nsssw works as a cursor. Each section points it at the form or grid it is about
            // to fill, and no value carries over from one section to the next. A section that
            // fails to reassign it would write into the previous section's node.
            XmlNode xml_Nsssw = null;

            #region 按消费税种设置报表代码并去掉其他税种的报表
            // Each case writes its report code into the first child of xfssbSbbdxxVO and removes
            // every other category's block. Later lookups only reach nodes inside the block that
            // is kept, and any other category text throws in the default branch.
            switch (xflb)
            {
                // Here the 成品油 case writes 04 and keeps only xfsCpylsb. The 成品油 branch below then
                // fills and prunes paths under xfsCpylsb only, because every other category block
                // is already gone.
                case "消费税成品油":
                    // ChildNodes[0] is positional, so the report-code element must stay the first
                    // child of xfssbSbbdxxVO in the template. Any node placed ahead of it in the
                    // template would receive the code instead.
                    xml_Bwbty.ChildNodes[0].InnerText = "04";//报表代码
                    // Each case makes exactly seven removals, one for each block other than its
                    // own. After the switch exactly one category block remains under
                    // xfssbSbbdxxVO.
                    xml_Bwbty.RemoveChild(xml_Ylsb);
                    xml_Bwbty.RemoveChild(xml_Ylpfsb);
                    xml_Bwbty.RemoveChild(xml_Jlsb);
                    xml_Bwbty.RemoveChild(xml_Clsb);
                    xml_Bwbty.RemoveChild(xml_Qtsb);
                    xml_Bwbty.RemoveChild(xml_Dcsb);
                    xml_Bwbty.RemoveChild(xml_Tlsb);
                    break;
                // 小汽车 writes 05 and keeps only xfsClsb. Its branch below fills xfssb5 and the
                // xfssb5 schedules.
                case "消费税小汽车":
                    xml_Bwbty.ChildNodes[0].InnerText = "05";//报表代码
                    xml_Bwbty.RemoveChild(xml_Ylsb);
                    xml_Bwbty.RemoveChild(xml_Ylpfsb);
                    xml_Bwbty.RemoveChild(xml_Jlsb);
                    xml_Bwbty.RemoveChild(xml_Cpylsb);
                    xml_Bwbty.RemoveChild(xml_Qtsb);
                    xml_Bwbty.RemoveChild(xml_Dcsb);
                    xml_Bwbty.RemoveChild(xml_Tlsb);
                    break;
                // 酒及酒精 writes 03 and keeps only xfsJlsb. Its branch works on xfssb3 and its
                // numbered schedules.
                case "消费税酒及酒精":
                    xml_Bwbty.ChildNodes[0].InnerText = "03";//报表代码
                    xml_Bwbty.RemoveChild(xml_Ylsb);
                    xml_Bwbty.RemoveChild(xml_Ylpfsb);
                    xml_Bwbty.RemoveChild(xml_Cpylsb);
                    xml_Bwbty.RemoveChild(xml_Clsb);
                    xml_Bwbty.RemoveChild(xml_Qtsb);
                    xml_Bwbty.RemoveChild(xml_Dcsb);
                    xml_Bwbty.RemoveChild(xml_Tlsb);
                    break;
                // 烟类 writes 01 and keeps xfsYlsb, while 卷烟批发 further down writes 02 and keeps
                // xfsYlpfsb. The two tobacco categories fill different blocks.
                case "消费税烟类":
                    xml_Bwbty.ChildNodes[0].InnerText = "01";//报表代码
                    xml_Bwbty.RemoveChild(xml_Ylpfsb);
                    xml_Bwbty.RemoveChild(xml_Jlsb);
                    xml_Bwbty.RemoveChild(xml_Cpylsb);
                    xml_Bwbty.RemoveChild(xml_Clsb);
                    xml_Bwbty.RemoveChild(xml_Qtsb);
                    xml_Bwbty.RemoveChild(xml_Dcsb);
                    xml_Bwbty.RemoveChild(xml_Tlsb);
                    break;
                // 其他 writes 06 and keeps only xfsQtsb. The other-goods branch below fills xfssb6
                // and its five schedules.
                case "消费税其他":
                    xml_Bwbty.ChildNodes[0].InnerText = "06";
                    xml_Bwbty.RemoveChild(xml_Ylsb);
                    xml_Bwbty.RemoveChild(xml_Ylpfsb);
                    xml_Bwbty.RemoveChild(xml_Jlsb);
                    xml_Bwbty.RemoveChild(xml_Cpylsb);
                    xml_Bwbty.RemoveChild(xml_Clsb);
                    xml_Bwbty.RemoveChild(xml_Dcsb);
                    xml_Bwbty.RemoveChild(xml_Tlsb);
                    break;
                // 卷烟批发 removes xfsYlsb along with the non-tobacco blocks. Only xfsYlpfsb stays for
                // the wholesale branch.
                case "消费税卷烟批发":
                    xml_Bwbty.ChildNodes[0].InnerText = "02";//报表代码
                    xml_Bwbty.RemoveChild(xml_Ylsb);
                    xml_Bwbty.RemoveChild(xml_Jlsb);
                    xml_Bwbty.RemoveChild(xml_Cpylsb);
                    xml_Bwbty.RemoveChild(xml_Clsb);
                    xml_Bwbty.RemoveChild(xml_Qtsb);
                    xml_Bwbty.RemoveChild(xml_Dcsb);
                    xml_Bwbty.RemoveChild(xml_Tlsb);
                    break;
                // 电池 writes 07 and keeps xfsDcsb. The battery branch fills xfssb7 and three
                // schedules under it.
                case "消费税电池":
                    xml_Bwbty.ChildNodes[0].InnerText = "07";//报表代码
                    xml_Bwbty.RemoveChild(xml_Ylsb);
                    xml_Bwbty.RemoveChild(xml_Ylpfsb);
                    xml_Bwbty.RemoveChild(xml_Jlsb);
                    xml_Bwbty.RemoveChild(xml_Cpylsb);
                    xml_Bwbty.RemoveChild(xml_Clsb);
                    xml_Bwbty.RemoveChild(xml_Qtsb);
                    xml_Bwbty.RemoveChild(xml_Tlsb);
                    break;
                // 涂料 writes 08 and keeps xfsTlsb. The coatings branch fills xfssb8 and three
                // schedules under it.
                case "消费税涂料":
                    xml_Bwbty.ChildNodes[0].InnerText = "08";//报表代码
                    xml_Bwbty.RemoveChild(xml_Ylsb);
                    xml_Bwbty.RemoveChild(xml_Ylpfsb);
                    xml_Bwbty.RemoveChild(xml_Jlsb);
                    xml_Bwbty.RemoveChild(xml_Cpylsb);
                    xml_Bwbty.RemoveChild(xml_Clsb);
                    xml_Bwbty.RemoveChild(xml_Qtsb);
                    xml_Bwbty.RemoveChild(xml_Dcsb);
                    break;
                // A null category also lands here, because a switch on a null string selects the
                // default label. No text is returned on this path, only the exception.
                default:
                    // The message shows PublicInfo.Sys_Comp.XF_LB, while the switch tests the
                    // value read from OD_SB_Config.
                    throw new Exception("消费税税种代码错误！错误代码：" + PublicInfo.Sys_Comp.XF_LB);
            }
            #endregion


            //申报基本信息赋值
            XmlNode xml_sbd = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/sbSBbcTjqtxxVO");
            // Only children 0, 4, 5, 6 and 7 of sbSBbcTjqtxxVO are filled, so children 1 to 3 keep
            // their template text.
            xml_sbd.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.FxDjxh.ToString();
            // Child 0 and children 4 to 7 come from the company record via ToString. A null value
            // in any of these properties throws before any category data is read. A maintainer who
            // reorders the template's children must update these indexes to match.
            xml_sbd.ChildNodes.Item(4).InnerText = PublicInfo.Sys_Comp.HYDMMX.ToString();
            xml_sbd.ChildNodes.Item(5).InnerText = PublicInfo.Sys_Comp.FxZcdzxzqhszDm.ToString();
            xml_sbd.ChildNodes.Item(6).InnerText = PublicInfo.Sys_Comp.FxJdxzDm.ToString();
            xml_sbd.ChildNodes.Item(7).InnerText = PublicInfo.Sys_Comp.FxZgswskfjDm.ToString();

            #endregion

            // Only the branch matching xflb runs, and it fills nodes under the block the switch
            // kept.
            if (xflb == "消费税烟类")
            {
                #region 生成申报信息（烟丝）
                // Main return for this category. When no saved record exists for the period, the
                // main block keeps its template values, but the optional schedules are still
                // processed.
                OD_BB_BSY ody210 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 230, sqsj);
                // ody210 is the OD_BB_BSY record found for report number 230, the company's NSRSBH
                // and sqsj. Its BXH is the key for the detail query. The schedule checks below do
                // not depend on whether this record exists.
                if (ody210 != null)
                {
                    // The filter text is built by concatenating BXH, so the detail query returns
                    // only this report's rows. Every positional read below depends on the order in
                    // which GetModelList returns them.
                    List<OD_XF_YL_NSSB> model210 = BLLFactory.BLLInstance.CreateOD_XF_YL_NSSB().GetModelList(" BXH = " + ody210.BXH);
                    // Header children by position are 0 NSRSBH, 1 NSRMC, 2 and 3 the month start
                    // and end, 4 a fixed 11, and 5 today's date. The month bounds are written even
                    // when inMSY selected a season or year period.
                    xml_Nsssw = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsYlsb/xfssb1/sbbhead");
                    xml_Nsssw.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();
                    xml_Nsssw.ChildNodes.Item(1).InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();
                    xml_Nsssw.ChildNodes.Item(2).InnerText = OD_SB_Date.MonthStartString;
                    xml_Nsssw.ChildNodes.Item(3).InnerText = OD_SB_Date.MonthEndString;
                    // The tobacco, car and other-goods headers write 11 into this child. The
                    // wholesale, alcohol and refined-oil headers leave it blank.
                    xml_Nsssw.ChildNodes.Item(4).InnerText = "11";
                    // The date is taken from the machine clock when the message is built, not from
                    // the filing period. In the format string, the hyphens are literal characters.
                    xml_Nsssw.ChildNodes.Item(5).InnerText = System.DateTime.Now.ToString("yyyy-MM-dd");

                    xml_Nsssw = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsYlsb/xfssb1/sbsjxxForm1");
                    // The first form field repeats the report code 01 that the switch already
                    // wrote at the top of xfssbSbbdxxVO.
                    xml_Nsssw.ChildNodes.Item(0).InnerText = "01";
                    // The summary fields come from fixed positions in the saved rows: here rows 7
                    // to 11, then rows 5 and 6. Fewer than 12 saved rows throws
                    // ArgumentOutOfRangeException.
                    xml_Nsssw.ChildNodes.Item(1).InnerText = model210[7].YNSE.ToString();
                    xml_Nsssw.ChildNodes.Item(2).InnerText = model210[8].YNSE.ToString();
                    xml_Nsssw.ChildNodes.Item(3).InnerText = model210[9].YNSE.ToString();
                    xml_Nsssw.ChildNodes.Item(4).InnerText = model210[10].YNSE.ToString();
                    xml_Nsssw.ChildNodes.Item(5).InnerText = model210[11].YNSE.ToString();
                    // Fields 6 and 7 come from the two rows before the block of five. For example,
                    // with exactly 12 rows, fields 1 to 5 read indexes 7 to 11 and fields 6 and 7
                    // read indexes 5 and 6.
                    xml_Nsssw.ChildNodes.Item(6).InnerText = model210[5].YNSE.ToString();
                    xml_Nsssw.ChildNodes.Item(7).InnerText = model210[6].YNSE.ToString();
                    xml_Nsssw = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsYlsb/xfssb1/slxxFrom");
                    // All six children of slxxFrom are cleared to empty text in every category's
                    // main return, whatever the template holds.
                    xml_Nsssw.ChildNodes.Item(0).InnerText = string.Empty;
                    xml_Nsssw.ChildNodes.Item(1).InnerText = string.Empty;
                    xml_Nsssw.ChildNodes.Item(2).InnerText = string.Empty;
                    xml_Nsssw.ChildNodes.Item(3).InnerText = string.Empty;
                    xml_Nsssw.ChildNodes.Item(4).InnerText = string.Empty;
                    xml_Nsssw.ChildNodes.Item(5).InnerText = string.Empty;
                    // From here xml_Nsssw points at the grid whose first child is the template row
                    // that the loop below copies.
                    xml_Nsssw = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsYlsb/xfssb1/sbsjxxGrid1");

                    // The list is fetched with the argument 10102, and its size alone decides how
                    // many grid rows exist. An empty list makes Count - 1 negative, so no clones
                    // are added and no row is filled.
                    List<string> zsdmy210 = new FxOpr().GetZspmByZsxm("10102");
                    // The grid template holds one row. Count - 1 clones are inserted before it, so
                    // there is one row per item code; for example, 6 codes give 5 clones and 6
                    // rows.
                    for (int i = 0; i < zsdmy210.Count - 1; i++)
                    {
                        // InsertBefore with the first row as reference puts each copy at the
                        // front. All copies are identical at this point, so their position does
                        // not matter until filling starts.
                        xml_Nsssw.InsertBefore(xml_Nsssw.ChildNodes[0].Clone(), xml_Nsssw.ChildNodes[0]);
                    }
                    int zfdj = 0;
                    // zfdj counts matches, so rows are filled in the order of saved records, and
                    // the row index is zfdj - 1. Each match uses the next row, so matches beyond
                    // the number of rows throw.
                    for (int i = 0; i < model210.Count; i++)
                    {
                        // Every code is tested against every record. One record can match several
                        // codes and advance zfdj more than once, taking one row for each match.
                        for (int j = 0; j < zsdmy210.Count; j++)
                        {
                            // Contains, not equality: a saved PMDM that holds the code as a
                            // substring also matches.
                            if (model210[i].PMDM.Contains(zsdmy210[j]))
                            {
                                // zfdj rises before the code checks, so a match on a code outside
                                // the six listed still uses up a row. That row keeps its template
                                // text, and later rows shift down by one.
                                zfdj++;
                                // Only these six code strings write cells. Each check is a
                                // separate if, but at most one can be true because each compares
                                // against a different literal.
                                if (zsdmy210[j].ToString() == "101020102")
                                {
                                    // Column 0 holds the running match count, so rows are numbered
                                    // by match order, not by the code's position in the lookup
                                    // list.
                                    xml_Nsssw.ChildNodes[zfdj - 1].ChildNodes[0].InnerText = zfdj.ToString();
                                    xml_Nsssw.ChildNodes[zfdj - 1].ChildNodes[1].InnerText = zsdmy210[j].ToString();
                                    // For this ad-valorem code, BLSL goes to column 2 and a
                                    // literal 0 to column 3. The per-quantity codes below instead
                                    // put XSSL in column 3 and 0 in column 4.
                                    xml_Nsssw.ChildNodes[zfdj - 1].ChildNodes[2].InnerText = model210[i].BLSL.ToString();
                                    xml_Nsssw.ChildNodes[zfdj - 1].ChildNodes[3].InnerText = "0";
                                    xml_Nsssw.ChildNodes[zfdj - 1].ChildNodes[4].InnerText = model210[i].XSE.ToString();
                                    // Ad-valorem item: the tax is the sales amount times 0.36. For
                                    // example, XSE 1000 gives 360.00.
                                    xml_Nsssw.ChildNodes[zfdj - 1].ChildNodes[5].InnerText = (model210[i].XSE * Convert.ToDecimal(0.36)).ToString();
                                }
                                // A per-quantity code: column 3 takes XSSL, column 4 is zero, and
                                // column 5 is computed from the quantity.
                                if (zsdmy210[j].ToString() == "101020105")
                                {
                                    xml_Nsssw.ChildNodes[zfdj - 1].ChildNodes[0].InnerText = zfdj.ToString();
                                    xml_Nsssw.ChildNodes[zfdj - 1].ChildNodes[1].InnerText = zsdmy210[j].ToString();
                                    xml_Nsssw.ChildNodes[zfdj - 1].ChildNodes[2].InnerText = model210[i].BLSL.ToString();
                                    xml_Nsssw.ChildNodes[zfdj - 1].ChildNodes[3].InnerText = model210[i].XSSL.ToString();
                                    xml_Nsssw.ChildNodes[zfdj - 1].ChildNodes[4].InnerText = "0";
                                    // Per-quantity item: the tax is the quantity times 30. For
                                    // example, XSSL 5 gives 150.
                                    xml_Nsssw.ChildNodes[zfdj - 1].ChildNodes[5].InnerText = (model210[i].XSSL * Convert.ToDecimal(30)).ToString();
                                }
                                // Same layout as 101020102, but the multiplier is 0.56. For
                                // example, XSE 1000 gives 560.00 in column 5.
                                if (zsdmy210[j].ToString() == "101020101")
                                {
                                    xml_Nsssw.ChildNodes[zfdj - 1].ChildNodes[0].InnerText = zfdj.ToString();
                                    xml_Nsssw.ChildNodes[zfdj - 1].ChildNodes[1].InnerText = zsdmy210[j].ToString();
                                    xml_Nsssw.ChildNodes[zfdj - 1].ChildNodes[2].InnerText = model210[i].BLSL.ToString();
                                    xml_Nsssw.ChildNodes[zfdj - 1].ChildNodes[3].InnerText = "0";
                                    xml_Nsssw.ChildNodes[zfdj - 1].ChildNodes[4].InnerText = model210[i].XSE.ToString();
                                    xml_Nsssw.ChildNodes[zfdj - 1].ChildNodes[5].InnerText = (model210[i].XSE * Convert.ToDecimal(0.56)).ToString();
                                }
                                // Same rule as 101020105: XSSL in column 3, 0 in column 4, and a
                                // tax of XSSL times 30. For example, XSSL 2 gives 60.
                                if (zsdmy210[j].ToString() == "101020104")
                                {
                                    xml_Nsssw.ChildNodes[zfdj - 1].ChildNodes[0].InnerText = zfdj.ToString();
                                    xml_Nsssw.ChildNodes[zfdj - 1].ChildNodes[1].InnerText = zsdmy210[j].ToString();
                                    xml_Nsssw.ChildNodes[zfdj - 1].ChildNodes[2].InnerText = model210[i].BLSL.ToString();
                                    xml_Nsssw.ChildNodes[zfdj - 1].ChildNodes[3].InnerText = model210[i].XSSL.ToString();
                                    xml_Nsssw.ChildNodes[zfdj - 1].ChildNodes[4].InnerText = "0";
                                    xml_Nsssw.ChildNodes[zfdj - 1].ChildNodes[5].InnerText = (model210[i].XSSL * Convert.ToDecimal(30)).ToString();
                                }
                                if (zsdmy210[j].ToString() == "101020107")
                                {
                                    xml_Nsssw.ChildNodes[zfdj - 1].ChildNodes[0].InnerText = zfdj.ToString();
                                    xml_Nsssw.ChildNodes[zfdj - 1].ChildNodes[1].InnerText = zsdmy210[j].ToString();
                                    // For this code the rate column is the fixed text "0.36", and
                                    // the tax is copied from the saved YNSE rather than computed.
                                    xml_Nsssw.ChildNodes[zfdj - 1].ChildNodes[2].InnerText = "0.36";
                                    xml_Nsssw.ChildNodes[zfdj - 1].ChildNodes[3].InnerText = "0";
                                    xml_Nsssw.ChildNodes[zfdj - 1].ChildNodes[4].InnerText = model210[i].XSE.ToString();
                                    xml_Nsssw.ChildNodes[zfdj - 1].ChildNodes[5].InnerText = model210[i].YNSE.ToString();
                                }
                                // Mirrors 101020107 except that the rate text is 0.30. Column 5
                                // still copies YNSE instead of computing a value.
                                if (zsdmy210[j].ToString() == "101020108")
                                {
                                    xml_Nsssw.ChildNodes[zfdj - 1].ChildNodes[0].InnerText = zfdj.ToString();
                                    xml_Nsssw.ChildNodes[zfdj - 1].ChildNodes[1].InnerText = zsdmy210[j].ToString();
                                    xml_Nsssw.ChildNodes[zfdj - 1].ChildNodes[2].InnerText = "0.30";
                                    xml_Nsssw.ChildNodes[zfdj - 1].ChildNodes[3].InnerText = "0";
                                    xml_Nsssw.ChildNodes[zfdj - 1].ChildNodes[4].InnerText = model210[i].XSE.ToString();
                                    xml_Nsssw.ChildNodes[zfdj - 1].ChildNodes[5].InnerText = model210[i].YNSE.ToString();
                                }
                            }
                        }
                    }

                }

                #endregion
                #region 本期准予扣除税额计算表
                // Pattern for every optional schedule. If it was selected for the period, a saved
                // record must exist, or an exception is thrown. If it was not selected, its node
                // is removed so it is left out of the message.
                if (new OD_SB_Declare().IfExistsBxxSel(232, sqsj))
                {
                    // The lookup uses the same NSRSBH and sqsj as the selection check. A schedule
                    // saved under another period therefore counts as missing and triggers the
                    // throw below.
                    OD_BB_BSY ody232 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 232, sqsj);
                    if (ody232 != null)
                    {
                        xml_Nsssw = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsYlsb/xfssb1_fb1/bqzykcsejsbyForm");
                        var model2321 = BLLFactory.BLLInstance.CreateOD_XF_YL_BQZYKCSEJSB().GetModelList("BXH=" + ody232.BXH);
                        // Nine form fields are taken from saved rows 0 to 8 in order, so fewer
                        // than 9 rows throws.
                        xml_Nsssw.ChildNodes.Item(0).InnerText = model2321[0].SE.ToString();
                        // Each field takes SE from the record at the same index, so field k always
                        // comes from record k.
                        xml_Nsssw.ChildNodes.Item(1).InnerText = model2321[1].SE.ToString();
                        xml_Nsssw.ChildNodes.Item(2).InnerText = model2321[2].SE.ToString();
                        xml_Nsssw.ChildNodes.Item(3).InnerText = model2321[3].SE.ToString();
                        xml_Nsssw.ChildNodes.Item(4).InnerText = model2321[4].SE.ToString();
                        xml_Nsssw.ChildNodes.Item(5).InnerText = model2321[5].SE.ToString();
                        xml_Nsssw.ChildNodes.Item(6).InnerText = model2321[6].SE.ToString();
                        xml_Nsssw.ChildNodes.Item(7).InnerText = model2321[7].SE.ToString();
                        xml_Nsssw.ChildNodes.Item(8).InnerText = model2321[8].SE.ToString();
                    }
                    else
                    {
                        // Throwing here abandons the whole message. Nothing is returned, and the
                        // partly filled document is discarded with the exception.
                        throw new Exception("你有选择要申报的报表没有保存！\r\n本期准予扣除税额计算表！");
                    }
                }
                else
                {
                    // Removing xfssb1_fb1 drops its whole subtree. The main return under xfssb1
                    // and the other schedules stay in place.
                    XmlNode xml = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsYlsb");
                    XmlNode xmlsub1 = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsYlsb/xfssb1_fb1");
                    xml.RemoveChild(xmlsub1);
                }

                #endregion
                #region 本期代收代缴税额计算表
                // Each schedule makes its own IfExistsBxxSel call on a fresh OD_SB_Declare. The
                // checks are independent and run in source order, and an exception in one stops
                // every schedule after it.
                if (new OD_SB_Declare().IfExistsBxxSel(231, sqsj))
                {
                    OD_BB_BSY ody231 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 231, sqsj);
                    // When the record exists, the grid must already hold four template rows,
                    // because no rows are cloned before rows 0 to 3 are written.
                    if (ody231 != null)
                    {
                        xml_Nsssw = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsYlsb/xfssb1_fb2/bqdsdjsejsbyGrid");
                        var model2311 = BLLFactory.BLLInstance.CreateOD_XF_YL_BQDSDJSEJSB().GetModelList(" BXH = " + ody231.BXH);

                        // Four fixed grid rows. Columns 2 and 3 are constants, and columns 4 to 9
                        // take one field from saved rows 0 to 5.
                        xml_Nsssw.ChildNodes.Item(0).ChildNodes.Item(2).InnerText = "30";
                        xml_Nsssw.ChildNodes.Item(0).ChildNodes.Item(3).InnerText = "0.56";
                        // Row 0 reads JY45 from six records in turn. A list with fewer than six
                        // records throws when indexing reaches past its end.
                        xml_Nsssw.ChildNodes.Item(0).ChildNodes.Item(4).InnerText = model2311[0].JY45.ToString();
                        xml_Nsssw.ChildNodes.Item(0).ChildNodes.Item(5).InnerText = model2311[1].JY45.ToString();
                        xml_Nsssw.ChildNodes.Item(0).ChildNodes.Item(6).InnerText = model2311[2].JY45.ToString();
                        xml_Nsssw.ChildNodes.Item(0).ChildNodes.Item(7).InnerText = model2311[3].JY45.ToString();
                        xml_Nsssw.ChildNodes.Item(0).ChildNodes.Item(8).InnerText = model2311[4].JY45.ToString();
                        xml_Nsssw.ChildNodes.Item(0).ChildNodes.Item(9).InnerText = model2311[5].JY45.ToString();

                        // Row 1 repeats the layout with 30 and 0.36 as constants and reads JY30.
                        xml_Nsssw.ChildNodes.Item(1).ChildNodes.Item(2).InnerText = "30";
                        xml_Nsssw.ChildNodes.Item(1).ChildNodes.Item(3).InnerText = "0.36";
                        xml_Nsssw.ChildNodes.Item(1).ChildNodes.Item(4).InnerText = model2311[0].JY30.ToString();
                        xml_Nsssw.ChildNodes.Item(1).ChildNodes.Item(5).InnerText = model2311[1].JY30.ToString();
                        xml_Nsssw.ChildNodes.Item(1).ChildNodes.Item(6).InnerText = model2311[2].JY30.ToString();
                        xml_Nsssw.ChildNodes.Item(1).ChildNodes.Item(7).InnerText = model2311[3].JY30.ToString();
                        xml_Nsssw.ChildNodes.Item(1).ChildNodes.Item(8).InnerText = model2311[4].JY30.ToString();
                        xml_Nsssw.ChildNodes.Item(1).ChildNodes.Item(9).InnerText = model2311[5].JY30.ToString();

                        // Rows 2 and 3 put 0 in column 2, with rate texts 0.36 and 0.30. They read
                        // XQY and YS respectively.
                        xml_Nsssw.ChildNodes.Item(2).ChildNodes.Item(2).InnerText = "0";
                        xml_Nsssw.ChildNodes.Item(2).ChildNodes.Item(3).InnerText = "0.36";
                        xml_Nsssw.ChildNodes.Item(2).ChildNodes.Item(4).InnerText = model2311[0].XQY.ToString();
                        xml_Nsssw.ChildNodes.Item(2).ChildNodes.Item(5).InnerText = model2311[1].XQY.ToString();
                        xml_Nsssw.ChildNodes.Item(2).ChildNodes.Item(6).InnerText = model2311[2].XQY.ToString();
                        xml_Nsssw.ChildNodes.Item(2).ChildNodes.Item(7).InnerText = model2311[3].XQY.ToString();
                        xml_Nsssw.ChildNodes.Item(2).ChildNodes.Item(8).InnerText = model2311[4].XQY.ToString();
                        xml_Nsssw.ChildNodes.Item(2).ChildNodes.Item(9).InnerText = model2311[5].XQY.ToString();

                        xml_Nsssw.ChildNodes.Item(3).ChildNodes.Item(2).InnerText = "0";
                        xml_Nsssw.ChildNodes.Item(3).ChildNodes.Item(3).InnerText = "0.30";
                        xml_Nsssw.ChildNodes.Item(3).ChildNodes.Item(4).InnerText = model2311[0].YS.ToString();
                        xml_Nsssw.ChildNodes.Item(3).ChildNodes.Item(5).InnerText = model2311[1].YS.ToString();
                        xml_Nsssw.ChildNodes.Item(3).ChildNodes.Item(6).InnerText = model2311[2].YS.ToString();
                        xml_Nsssw.ChildNodes.Item(3).ChildNodes.Item(7).InnerText = model2311[3].YS.ToString();
                        xml_Nsssw.ChildNodes.Item(3).ChildNodes.Item(8).InnerText = model2311[4].YS.ToString();
                        xml_Nsssw.ChildNodes.Item(3).ChildNodes.Item(9).InnerText = model2311[5].YS.ToString();
                    }
                    else
                    {
                        throw new Exception("你有选择要申报的报表没有保存！\r\n本期代收代缴税额计算表！");
                    }
                }
                else
                {
                    XmlNode xml = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsYlsb");
                    XmlNode xmlsub1 = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsYlsb/xfssb1_fb2");
                    xml.RemoveChild(xmlsub1);
                }
                #endregion
                #region 消费税：本期减（免）税额明细表
                // The reduction detail for tobacco is report 235. It uses the shared Jmmxb model
                // that the other categories' reduction details also use.
                if (new OD_SB_Declare().IfExistsBxxSel(235, sqsj))
                {
                    OD_BB_BSY ody235 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 235, sqsj);

                    if (ody235 != null)
                    {
                        // Every bqjmsemxbGrid filled in this method has the same ten columns.
                        // Column 0 is the row number, column 1 the item code, columns 2 to 8 come
                        // from the record, and column 9 is cleared.
                        xml_Nsssw = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsYlsb/xfssb1_fb5/bqjmsemxbGrid");
                        // The same factory method loads every category's reduction detail. Only
                        // the BXH of the header record decides which rows come back.
                        var model2351 = BLLFactory.BLLInstance.CreateOD_XF_Com_Jmmxb().GetModelList("BXH=" + ody235.BXH);
                        // The guard inside is always true within this loop. It adds Count - 1
                        // clones, so 3 records give 3 rows; an empty list leaves the single
                        // template row unfilled.
                        for (int i = 1; i < model2351.Count; i++)
                        {
                            if (model2351.Count > 1)
                                xml_Nsssw.InsertBefore(xml_Nsssw.ChildNodes[0].Clone(), xml_Nsssw.ChildNodes[0]);
                        }
                        // Rows are filled in saved order from index 0, so row i always shows
                        // record i. Unlike most other categories, this one writes all records.
                        for (int i = 0; i < model2351.Count; i++)
                        {
                            xml_Nsssw.ChildNodes[i].ChildNodes[0].InnerText = (i + 1).ToString();
                            // Category 3 in AnalysisZspmdm is the tobacco name table; an unknown
                            // name gives an empty code.
                            xml_Nsssw.ChildNodes[i].ChildNodes[1].InnerText = AnalysisZspmdm(model2351[i].YSXFPMC.ToString(), 3);
                            xml_Nsssw.ChildNodes[i].ChildNodes[2].InnerText = model2351[i].JmxzDM.ToString();
                            xml_Nsssw.ChildNodes[i].ChildNodes[3].InnerText = model2351[i].JmxmDM.ToString();
                            // Columns 4 to 8 take JMJE, SYSL_CJ, JMSL, SYSL_CL and JMSE as stored.
                            xml_Nsssw.ChildNodes[i].ChildNodes[4].InnerText = model2351[i].JMJE.ToString();
                            xml_Nsssw.ChildNodes[i].ChildNodes[5].InnerText = model2351[i].SYSL_CJ.ToString();
                            xml_Nsssw.ChildNodes[i].ChildNodes[6].InnerText = model2351[i].JMSL.ToString();
                            xml_Nsssw.ChildNodes[i].ChildNodes[7].InnerText = model2351[i].SYSL_CL.ToString();
                            xml_Nsssw.ChildNodes[i].ChildNodes[8].InnerText = model2351[i].JMSE.ToString();
                            // Column 9 is cleared in every row, replacing whatever the template
                            // row carried.
                            xml_Nsssw.ChildNodes[i].ChildNodes[9].InnerText = string.Empty;
                        }
                    }
                    else
                    {
                        throw new Exception("你有选择要申报的报表没有保存！\r\n消费税：本期减(免)税额明细表！");
                    }
                }
                else
                {
                    XmlNode xml = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsYlsb");
                    XmlNode xmlsub1 = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsYlsb/xfssb1_fb5");
                    xml.RemoveChild(xmlsub1);
                }
                #endregion
                // Serialization happens only after every schedule has been filled or removed, so
                // the returned text shows the final tree. InnerXml is read once, at the end.
                strXMLTemp = bwxmlall.InnerXml;
            }
            else if (xflb == "消费税卷烟批发")
            {
                #region 生成申报信息（卷烟批发）
                // Main return for wholesale cigarettes. Summary fields come from saved rows 4 to
                // 8, and the two grid rows come from row 0.
                OD_BB_BSY ody240 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 240, sqsj);
                // With no report 240 record, the block keeps its template text, and execution goes
                // on to the schedule check. The main return raises no exception here.
                if (ody240 != null)
                {
                    // Rows 4 to 8 feed the form and row 0 feeds the grid, so the list needs at
                    // least nine records.
                    List<OD_XF_JYPF_NSSBPF> model240 = BLLFactory.BLLInstance.CreateOD_XF_JYPF_NSSBPF().GetModelList("BXH=" + ody240.BXH);
                    xml_Nsssw = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsYlpfsb/xfssb2/sbbhead");
                    xml_Nsssw.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();
                    xml_Nsssw.ChildNodes.Item(1).InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();
                    xml_Nsssw.ChildNodes.Item(2).InnerText = OD_SB_Date.MonthStartString;
                    xml_Nsssw.ChildNodes.Item(3).InnerText = OD_SB_Date.MonthEndString;
                    // Child 4 is left blank for wholesale, while the tobacco header wrote 11
                    // there.
                    xml_Nsssw.ChildNodes.Item(4).InnerText = "";
                    xml_Nsssw.ChildNodes.Item(5).InnerText = System.DateTime.Now.ToString("yyyy-MM-dd");
                    xml_Nsssw = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsYlpfsb/xfssb2/sbsjxxForm2");
                    // Child 0 repeats the report code 02 that the switch wrote.
                    xml_Nsssw.ChildNodes.Item(0).InnerText = "02";
                    xml_Nsssw.ChildNodes.Item(1).InnerText = model240[4].YNSE.ToString();
                    xml_Nsssw.ChildNodes.Item(2).InnerText = model240[5].YNSE.ToString();
                    xml_Nsssw.ChildNodes.Item(3).InnerText = model240[6].YNSE.ToString();
                    xml_Nsssw.ChildNodes.Item(4).InnerText = model240[7].YNSE.ToString();
                    xml_Nsssw.ChildNodes.Item(5).InnerText = model240[8].YNSE.ToString();

                    xml_Nsssw = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsYlpfsb/xfssb2/slxxFrom");
                    xml_Nsssw.ChildNodes.Item(0).InnerText = string.Empty;
                    xml_Nsssw.ChildNodes.Item(1).InnerText = string.Empty;
                    xml_Nsssw.ChildNodes.Item(2).InnerText = string.Empty;
                    xml_Nsssw.ChildNodes.Item(3).InnerText = string.Empty;
                    xml_Nsssw.ChildNodes.Item(4).InnerText = string.Empty;
                    xml_Nsssw.ChildNodes.Item(5).InnerText = string.Empty;

                    List<string> zsdm210 = new FxOpr().GetZspmByZsxm("10102");
                    // No clones are added here, so the template grid must hold at least two rows.
                    // Rows 0 and 1 are written directly.
                    xml_Nsssw = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsYlpfsb/xfssb2/sbsjxxGrid2");
                    // Row 0 is the ad-valorem row: rate text 0.11 in column 2, 0 quantity in
                    // column 3, XSE in column 4. Row 1 reverses the pattern with XSSL in column 3
                    // and 0 in column 4.
                    xml_Nsssw.ChildNodes[0].ChildNodes[2].InnerText = "0.11";
                    xml_Nsssw.ChildNodes[0].ChildNodes[3].InnerText = "0";
                    xml_Nsssw.ChildNodes[0].ChildNodes[4].InnerText = model240[0].XSE.ToString();
                    // Row 0 is ad valorem: XSE times 0.11, so 1000 gives 110.00. Row 1 is per
                    // quantity: XSSL times 50, so 4 gives 200.
                    xml_Nsssw.ChildNodes[0].ChildNodes[5].InnerText = (model240[0].XSE * Convert.ToDecimal(0.11)).ToString();
                    // Row 1 carries the rate text 50, and its tax is XSSL times 50. Both grid rows
                    // read the same saved record, index 0.
                    xml_Nsssw.ChildNodes[1].ChildNodes[2].InnerText = "50";
                    xml_Nsssw.ChildNodes[1].ChildNodes[3].InnerText = model240[0].XSSL.ToString();
                    xml_Nsssw.ChildNodes[1].ChildNodes[4].InnerText = "0";
                    xml_Nsssw.ChildNodes[1].ChildNodes[5].InnerText = (model240[0].XSSL * Convert.ToDecimal(50)).ToString();

                }



                #endregion
                #region  卷烟批发月份销售明细清单
                if (new OD_SB_Declare().IfExistsBxxSel(241, sqsj))
                {
                    OD_BB_BSY ody241 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 241, sqsj);
                    // This schedule is checked and loaded with sqsj, like the others in the
                    // wholesale branch.
                    if (ody241 != null)
                    {
                        xml_Nsssw = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsYlpfsb/xfssb2_fb1/jypfqyyfxsmxqdGrid");
                        var Model2411 = BLLFactory.BLLInstance.CreateOD_XF_JYPF_NSSBPFMXB().GetModelList("BXH=" + ody241.BXH);
                        // Clones are inserted before the second child, so the template's first row
                        // stays first. Count - 1 rows are created and filled, and the last saved
                        // record is not written.
                        for (int i = 0; i < Model2411.Count - 1; i++)
                        {
                            xml_Nsssw.InsertBefore(xml_Nsssw.ChildNodes.Item(0).Clone(), xml_Nsssw.ChildNodes.Item(1));
                        }
                        // With one saved record both loops run zero times, so the template row
                        // keeps its text. With no records, Count - 1 is negative and nothing runs
                        // either.
                        for (int i = 0; i < Model2411.Count - 1; i++)
                        {
                            // Column 0 numbers rows from 1. Columns 1 and 2 copy SPTM and JYPHGG
                            // as stored.
                            xml_Nsssw.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = (i + 1).ToString();
                            xml_Nsssw.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = Model2411[i].SPTM.ToString();
                            xml_Nsssw.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = Model2411[i].JYPHGG.ToString();
                            // The category name maps to codes 1 to 5, and the type name maps to 1,
                            // 2, 3 or 9. A name that is not listed leaves the template text in
                            // that column.
                            if (Model2411[i].JYLBMC.ToString() == "一类卷烟")
                            {
                                xml_Nsssw.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = "1";
                            }
                            // The category checks are separate ifs rather than else-if. Their
                            // labels differ, so at most one matches and their order does not
                            // matter.
                            if (Model2411[i].JYLBMC.ToString() == "二类卷烟")
                            {
                                xml_Nsssw.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = "2";
                            }
                            if (Model2411[i].JYLBMC.ToString() == "三类卷烟")
                            {
                                xml_Nsssw.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = "3";
                            }
                            if (Model2411[i].JYLBMC.ToString() == "四类卷烟")
                            {
                                xml_Nsssw.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = "4";
                            }
                            if (Model2411[i].JYLBMC.ToString() == "五类卷烟")
                            {
                                xml_Nsssw.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = "5";
                            }
                            // The type checks follow the same rule with their own code set, so
                            // column 4 gets 1, 2, 3 or 9 when a label matches.
                            if (Model2411[i].JYLXMC.ToString() == "国产卷烟")
                            {
                                xml_Nsssw.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = "1";
                            }
                            if (Model2411[i].JYLXMC.ToString() == "进口卷烟")
                            {
                                xml_Nsssw.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = "2";
                            }
                            if (Model2411[i].JYLXMC.ToString() == "罚没卷烟")
                            {
                                xml_Nsssw.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = "3";
                            }
                            if (Model2411[i].JYLXMC.ToString() == "其他")
                            {
                                xml_Nsssw.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = "9";
                            }
                            // Columns 5 to 7 copy XSJG, XSSL and XSE for the row.
                            xml_Nsssw.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = Model2411[i].XSJG.ToString();
                            xml_Nsssw.ChildNodes.Item(i).ChildNodes.Item(6).InnerText = Model2411[i].XSSL.ToString();
                            xml_Nsssw.ChildNodes.Item(i).ChildNodes.Item(7).InnerText = Model2411[i].XSE.ToString();
                            // BZ is assigned without ToString, so a null value clears the element
                            // text.
                            xml_Nsssw.ChildNodes.Item(i).ChildNodes.Item(8).InnerText = Model2411[i].BZ;
                        }

                    }
                    else
                    {
                        // The message names this schedule, which lets the user find which saved
                        // report is missing.
                        throw new Exception("你有选择要申报的报表没有保存！\r\n卷烟批发月份销售明细清单！");
                    }
                }
                else
                {
                    XmlNode xml = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsYlpfsb");
                    XmlNode xmlsub1 = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsYlpfsb/xfssb2_fb1");
                    xml.RemoveChild(xmlsub1);
                }
                #endregion
                strXMLTemp = bwxmlall.InnerXml;
            }
            else if (xflb == "消费税酒及酒精")
            {
                #region 生成申报信息（酒及酒精）
                // Main return for alcohol. Summary fields come from saved rows 9 to 13, then rows
                // 7 and 8.
                OD_BB_BSY ody250 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 250, sqsj);
                // As in the other main returns, a missing report 250 record leaves xfssb3 with
                // template text. The schedule checks still run.
                if (ody250 != null)
                {
                    List<OD_XF_JJJJ_NSSB> model250 = BLLFactory.BLLInstance.CreateOD_XF_JJJJ_NSSB().GetModelList("BXH=" + ody250.BXH);
                    // The alcohol header uses the same child order as tobacco but leaves child 4
                    // blank.
                    xml_Nsssw = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsJlsb/xfssb3/sbbhead");
                    xml_Nsssw.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();
                    xml_Nsssw.ChildNodes.Item(1).InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();
                    xml_Nsssw.ChildNodes.Item(2).InnerText = OD_SB_Date.MonthStartString;
                    xml_Nsssw.ChildNodes.Item(3).InnerText = OD_SB_Date.MonthEndString;
                    xml_Nsssw.ChildNodes.Item(4).InnerText = "";
                    xml_Nsssw.ChildNodes.Item(5).InnerText = System.DateTime.Now.ToString("yyyy-MM-dd");
                    xml_Nsssw = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsJlsb/xfssb3/sbsjxxForm3");
                    // Indexes 7 to 13 are read, so the list must hold at least 14 records.
                    xml_Nsssw.ChildNodes.Item(0).InnerText = "03";
                    xml_Nsssw.ChildNodes.Item(1).InnerText = model250[9].YNSE.ToString();
                    xml_Nsssw.ChildNodes.Item(2).InnerText = model250[10].YNSE.ToString();
                    xml_Nsssw.ChildNodes.Item(3).InnerText = model250[11].YNSE.ToString();
                    xml_Nsssw.ChildNodes.Item(4).InnerText = model250[12].YNSE.ToString();
                    xml_Nsssw.ChildNodes.Item(5).InnerText = model250[13].YNSE.ToString();
                    xml_Nsssw.ChildNodes.Item(6).InnerText = model250[7].YNSE.ToString();
                    xml_Nsssw.ChildNodes.Item(7).InnerText = model250[8].YNSE.ToString();

                    // zsdmy250 is used twice. Its count sizes the grid before sorting, and its
                    // sorted order drives filling. Sorting does not change the number of elements,
                    // so the number of rows always equals the number of codes.
                    var zsdmy250 = new FxOpr().GetZspmByZsxm("10102");
                    XmlNode xmlsub = XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsJlsb/xfssb3/sbsjxxGrid3");
                    XmlNode sub = XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsJlsb/xfssb3/sbsjxxGrid3/sbsjxxGridlb");
                    // CloneNode appends a deep copy of the first row, so there is one grid row per
                    // item code.
                    for (int i = 0; i < zsdmy250.Count; i++)
                    {
                        // The i > 0 test skips the first pass. A list of n codes therefore appends
                        // n - 1 copies to the single template row, giving n rows.
                        if (i > 0) { CloneNode(xmlsub); }
                    }
                    // Sorted ascending, so the row order follows the code order. Every code gets a
                    // row even with no saved record, because a zeroed record stands in.
                    zsdmy250 = zsdmy250.OrderBy(o => o).ToList();
                    // The increment sits at the end of the body instead of in the for header. No
                    // branch skips or repeats it, so each code is visited exactly once.
                    for (int i = 0; i < zsdmy250.Count; )
                    {
                        // Rows are filled by position in the sorted list, so row i always holds
                        // code i regardless of the order of the saved records.
                        string pmdm = zsdmy250[i];
                        // Contains matching: the first saved record whose PMDM holds the code is
                        // used.
                        OD_XF_JJJJ_NSSB jnssbModel = model250.FirstOrDefault(o => o.PMDM.Contains(pmdm));
                        if (jnssbModel == null)
                        {
                            // The default record has every amount at zero. The .Value reads below
                            // therefore succeed, and computed taxes come out as zero for codes
                            // with no saved data.
                            jnssbModel = new OD_XF_JJJJ_NSSB
                            {
                                LC = 0,
                                PMDM = pmdm,
                                XSSL = new decimal(0),
                                YNSE = new decimal(0),
                                BLSL = new decimal(0),
                                DESL = new decimal(0),
                                BXH = 0,
                                XMMC = string.Empty,
                                XSE = new decimal(0)
                            };
                        }
                        // Every case writes the same six columns. The cases differ only in the
                        // rate text and in whether column 5 is computed or copied from YNSE.
                        switch (pmdm)
                        {
                            case "101020201":
                                // Column 0 is the position in the sorted code list plus one, so
                                // numbering is continuous from 1 to the code count.
                                xmlsub.ChildNodes[i].ChildNodes[0].InnerText = (i + 1).ToString();
                                xmlsub.ChildNodes[i].ChildNodes[1].InnerText = pmdm;
                                // The rate in column 2 is text only. The calculation uses the
                                // separate Convert.ToDecimal(0.2) factor, so changing one does not
                                // change the other.
                                xmlsub.ChildNodes[i].ChildNodes[2].InnerText = "0.2";
                                xmlsub.ChildNodes[i].ChildNodes[3].InnerText = jnssbModel.XSSL.ToString();
                                xmlsub.ChildNodes[i].ChildNodes[4].InnerText = jnssbModel.XSE.ToString();
                                // Ad-valorem rows are rounded to 2 places. For example, XSE
                                // 1234.567 times 0.2 is 246.9134, which becomes 246.91.
                                xmlsub.ChildNodes[i].ChildNodes[5].InnerText = Math.Round(jnssbModel.XSE.Value * Convert.ToDecimal(0.2), 2).ToString();
                                break;
                            case "101020202":
                                xmlsub.ChildNodes[i].ChildNodes[0].InnerText = (i + 1).ToString();
                                xmlsub.ChildNodes[i].ChildNodes[1].InnerText = pmdm;
                                // The rate text 0.5 matches the per-unit multiplier used for
                                // column 5 on the next lines.
                                xmlsub.ChildNodes[i].ChildNodes[2].InnerText = "0.5";
                                xmlsub.ChildNodes[i].ChildNodes[3].InnerText = jnssbModel.XSSL.ToString();
                                xmlsub.ChildNodes[i].ChildNodes[4].InnerText = jnssbModel.XSE.ToString();
                                // Per-quantity rows use 0.5 per unit. For example, XSSL 100 gives
                                // 50.00. The .Value calls throw if the quantity or amount is null.
                                xmlsub.ChildNodes[i].ChildNodes[5].InnerText = Math.Round(jnssbModel.XSSL.Value * Convert.ToDecimal(0.5), 2).ToString();
                                break;
                            case "101020203":
                                xmlsub.ChildNodes[i].ChildNodes[0].InnerText = (i + 1).ToString();
                                xmlsub.ChildNodes[i].ChildNodes[1].InnerText = pmdm;
                                xmlsub.ChildNodes[i].ChildNodes[2].InnerText = "0.2";
                                xmlsub.ChildNodes[i].ChildNodes[3].InnerText = jnssbModel.XSSL.ToString();
                                xmlsub.ChildNodes[i].ChildNodes[4].InnerText = jnssbModel.XSE.ToString();
                                // Math.Round on a decimal uses banker's rounding by default, so
                                // midpoints go to the even digit. For example, XSE 10.625 times
                                // 0.2 is 2.1250, which rounds to 2.12, not 2.13.
                                xmlsub.ChildNodes[i].ChildNodes[5].InnerText = Math.Round(jnssbModel.XSE.Value * Convert.ToDecimal(0.2), 2).ToString();
                                break;
                            case "101020204":
                                xmlsub.ChildNodes[i].ChildNodes[0].InnerText = (i + 1).ToString();
                                xmlsub.ChildNodes[i].ChildNodes[1].InnerText = pmdm;
                                xmlsub.ChildNodes[i].ChildNodes[2].InnerText = "0.5";
                                xmlsub.ChildNodes[i].ChildNodes[3].InnerText = jnssbModel.XSSL.ToString();
                                xmlsub.ChildNodes[i].ChildNodes[4].InnerText = jnssbModel.XSE.ToString();
                                // Same as 101020202: 0.5 per unit of XSSL, rounded to 2 places.
                                // For example, XSSL 3 gives 1.50.
                                xmlsub.ChildNodes[i].ChildNodes[5].InnerText = Math.Round(jnssbModel.XSSL.Value * Convert.ToDecimal(0.5), 2).ToString();
                                break;
                            case "101020206":
                                xmlsub.ChildNodes[i].ChildNodes[0].InnerText = (i + 1).ToString();
                                xmlsub.ChildNodes[i].ChildNodes[1].InnerText = pmdm;
                                // For these codes the rate column is a fixed text and the tax is
                                // copied from the saved YNSE.
                                xmlsub.ChildNodes[i].ChildNodes[2].InnerText = "250";
                                xmlsub.ChildNodes[i].ChildNodes[3].InnerText = jnssbModel.XSSL.ToString();
                                xmlsub.ChildNodes[i].ChildNodes[4].InnerText = jnssbModel.XSE.ToString();
                                xmlsub.ChildNodes[i].ChildNodes[5].InnerText = jnssbModel.YNSE.ToString();
                                break;
                            case "101020207":
                                xmlsub.ChildNodes[i].ChildNodes[0].InnerText = (i + 1).ToString();
                                xmlsub.ChildNodes[i].ChildNodes[1].InnerText = pmdm;
                                xmlsub.ChildNodes[i].ChildNodes[2].InnerText = "220";
                                xmlsub.ChildNodes[i].ChildNodes[3].InnerText = jnssbModel.XSSL.ToString();
                                xmlsub.ChildNodes[i].ChildNodes[4].InnerText = jnssbModel.XSE.ToString();
                                xmlsub.ChildNodes[i].ChildNodes[5].InnerText = jnssbModel.YNSE.ToString();
                                // The rate text here is 220, and as with 250 and 240 the tax comes
                                // straight from the saved YNSE.
                                break;
                            case "101020205":
                                xmlsub.ChildNodes[i].ChildNodes[0].InnerText = (i + 1).ToString();
                                xmlsub.ChildNodes[i].ChildNodes[1].InnerText = pmdm;
                                xmlsub.ChildNodes[i].ChildNodes[2].InnerText = "240";
                                xmlsub.ChildNodes[i].ChildNodes[3].InnerText = jnssbModel.XSSL.ToString();
                                xmlsub.ChildNodes[i].ChildNodes[4].InnerText = jnssbModel.XSE.ToString();
                                xmlsub.ChildNodes[i].ChildNodes[5].InnerText = jnssbModel.YNSE.ToString();
                                break;
                            case "101020299":
                                xmlsub.ChildNodes[i].ChildNodes[0].InnerText = (i + 1).ToString();
                                xmlsub.ChildNodes[i].ChildNodes[1].InnerText = pmdm;
                                // 101020299 carries the rate text 0.10 and copies YNSE rather than
                                // computing a tax.
                                xmlsub.ChildNodes[i].ChildNodes[2].InnerText = "0.10";
                                xmlsub.ChildNodes[i].ChildNodes[3].InnerText = jnssbModel.XSSL.ToString();
                                xmlsub.ChildNodes[i].ChildNodes[4].InnerText = jnssbModel.XSE.ToString();
                                xmlsub.ChildNodes[i].ChildNodes[5].InnerText = jnssbModel.YNSE.ToString();
                                break;
                            // Any code not listed gets the rate text 0.2 and the saved YNSE, so
                            // every row is still complete.
                            default:
                                xmlsub.ChildNodes[i].ChildNodes[0].InnerText = (i + 1).ToString();
                                xmlsub.ChildNodes[i].ChildNodes[1].InnerText = pmdm;
                                xmlsub.ChildNodes[i].ChildNodes[2].InnerText = "0.2";
                                xmlsub.ChildNodes[i].ChildNodes[3].InnerText = jnssbModel.XSSL.ToString();
                                xmlsub.ChildNodes[i].ChildNodes[4].InnerText = jnssbModel.XSE.ToString();
                                xmlsub.ChildNodes[i].ChildNodes[5].InnerText = jnssbModel.YNSE.ToString();
                                break;
                        }
                        i++;
                    }
                    // Clearing slxxFrom after the grid has the same effect as clearing it before,
                    // because the two nodes are separate parts of the tree.
                    xml_Nsssw = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsJlsb/xfssb3/slxxFrom");
                    xml_Nsssw.ChildNodes.Item(0).InnerText = string.Empty;
                    xml_Nsssw.ChildNodes.Item(1).InnerText = string.Empty;
                    xml_Nsssw.ChildNodes.Item(2).InnerText = string.Empty;
                    xml_Nsssw.ChildNodes.Item(3).InnerText = string.Empty;
                    xml_Nsssw.ChildNodes.Item(4).InnerText = string.Empty;
                    xml_Nsssw.ChildNodes.Item(5).InnerText = string.Empty;

                }
                #endregion
                #region 本期准予抵减税额计算表
                if (new OD_SB_Declare().IfExistsBxxSel(252, sqsj))
                {
                    OD_BB_BSY ody252 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 252, sqsj);
                    // Missing record with the schedule selected throws, the same rule as every
                    // optional schedule in this method.
                    if (ody252 != null)
                    {
                        // Model3 holds every saved row for report 252. The first six rows are form
                        // values and the rest are invoice rows.
                        var Model3 = BLLFactory.BLLInstance.CreateOD_XF_JJJJ_BQZYDJSEJSB().GetModelList("BXH=" + ody252.BXH);
                        xml_Nsssw = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsJlsb/xfssb3_fb1/bqzydjsejjForm");
                        // The first six saved records supply the six form fields. Invoice rows
                        // start at index 6 of the same list.
                        xml_Nsssw.ChildNodes.Item(0).InnerText = Model3[0].SL.ToString();
                        xml_Nsssw.ChildNodes.Item(1).InnerText = Model3[1].SL.ToString();
                        xml_Nsssw.ChildNodes.Item(2).InnerText = Model3[2].SL.ToString();
                        xml_Nsssw.ChildNodes.Item(3).InnerText = Model3[3].SL.ToString();
                        xml_Nsssw.ChildNodes.Item(4).InnerText = Model3[4].SL.ToString();
                        xml_Nsssw.ChildNodes.Item(5).InnerText = Model3[5].SL.ToString();
                        // The invoice grid's template has at least two rows, since clones go in
                        // before index 1 and filling starts at index 0.
                        xml_Nsssw = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsJlsb/xfssb3_fb1/pjGrid");
                        // The second query adds AND BJ = 1 to the same filter, and only its Count
                        // is read from it.
                        var model21 = BLLFactory.BLLInstance.CreateOD_XF_JJJJ_BQZYDJSEJSB().GetModelList("BXH=" + ody252.BXH + " AND BJ = 1");
                        // The number of rows comes from the BJ = 1 query, but the row data is read
                        // from Model3 starting at offset 6. Count - 2 clones are added before the
                        // second row; for example, Count 4 gives 2 clones and 3 filled rows.
                        for (int i = 0; i < model21.Count - 2; i++)
                        {
                            xml_Nsssw.InsertBefore(xml_Nsssw.ChildNodes.Item(0).Clone(), xml_Nsssw.ChildNodes.Item(1));
                        }
                        // Filling reads Model3[i + 6], so Model3 must hold at least model21.Count
                        // + 5 rows. For Count 4 that means indexes 6 to 8.
                        for (int i = 0; i < model21.Count - 1; i++)
                        {
                            xml_Nsssw.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = (i + 1).ToString();
                            // Every invoice row gets the same fixed label text in column 1.
                            xml_Nsssw.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = "啤酒（增值税专用发票）";
                            xml_Nsssw.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = Model3[i + 6].HM.ToString();
                            xml_Nsssw.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = Model3[i + 6].KPRQ.ToString();
                            xml_Nsssw.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = Model3[i + 6].SL.ToString();
                            xml_Nsssw.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = Model3[i + 6].DJ.ToString();
                            // Columns 2 to 6 take HM, KPRQ, SL, DJ and DESL from the offset
                            // record.
                            xml_Nsssw.ChildNodes.Item(i).ChildNodes.Item(6).InnerText = Model3[i + 6].DESL.ToString();
                        }
                    }
                    else
                    {
                        throw new Exception("你有选择要申报的报表没有保存！\r\n酒及酒精本期准予抵减税额计算表！");
                    }
                }
                else
                {
                    XmlNode xml = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsJlsb");
                    XmlNode xmlsub1 = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsJlsb/xfssb3_fb1");
                    xml.RemoveChild(xmlsub1);
                }
                #endregion
                #region  本期代收代缴税额计算表
                if (new OD_SB_Declare().IfExistsBxxSel(251, sqsj))
                {
                    OD_BB_BSY Body251 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 251, sqsj);
                    // Body251 follows the same null rule as the other schedule records: selected
                    // but missing throws.
                    if (Body251 != null)
                    {
                        xml_Nsssw = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsJlsb/xfssb3_fb2/bqdsdjsejsbjjjjGrid");
                        var model251 = BLLFactory.BLLInstance.CreateOD_XF_JJJJ_BQDSDJSEJSB().GetModelList(" BXH = " + Body251.BXH);
                        // This zsdmy250 is a new local inside this block, separate from the sorted
                        // list in the main return.
                        var zsdmy250 = new FxOpr().GetZspmByZsxm("10102");
                        // Only the code and rate columns of the first two grid rows change,
                        // depending on which codes the lookup returns.
                        for (int i = 0; i < zsdmy250.Count; i++)
                        {
                            // The loop overwrites rather than adds. If the list holds both
                            // 101020201 and 101020202, row 0 ends with whichever comes later in
                            // the list. Row 1 works the same way for the other two codes.
                            if (zsdmy250[i].Equals("101020201"))
                            {
                                xml_Nsssw.ChildNodes.Item(0).ChildNodes.Item(1).InnerText = "101020201";
                                xml_Nsssw.ChildNodes.Item(0).ChildNodes.Item(3).InnerText = "0.20";
                            }
                            if (zsdmy250[i].Equals("101020202"))
                            {
                                xml_Nsssw.ChildNodes.Item(0).ChildNodes.Item(1).InnerText = "101020202";
                                xml_Nsssw.ChildNodes.Item(0).ChildNodes.Item(3).InnerText = "0.50";
                            }
                            if (zsdmy250[i].Equals("101020203"))
                            {
                                xml_Nsssw.ChildNodes.Item(1).ChildNodes.Item(1).InnerText = "101020203";
                                xml_Nsssw.ChildNodes.Item(1).ChildNodes.Item(3).InnerText = "0.20";
                            }
                            if (zsdmy250[i].Equals("101020204"))
                            {
                                xml_Nsssw.ChildNodes.Item(1).ChildNodes.Item(1).InnerText = "101020204";
                                xml_Nsssw.ChildNodes.Item(1).ChildNodes.Item(3).InnerText = "0.20";
                            }
                        }
                        // Columns 4 to 9 of six fixed rows take one field each from saved rows 0
                        // to 5.
                        for (int i = 4; i < 10; i++)
                        {
                            // Each row reads a different field of the same six records: row 0
                            // LSBJ, row 1 SLBJ, row 2 PJ250, row 3 PJ220, row 4 HUANGJ and row 5
                            // QTJ.
                            xml_Nsssw.ChildNodes.Item(0).ChildNodes.Item(i).InnerText = model251[i - 4].LSBJ.ToString();
                            xml_Nsssw.ChildNodes.Item(1).ChildNodes.Item(i).InnerText = model251[i - 4].SLBJ.ToString();
                            xml_Nsssw.ChildNodes.Item(2).ChildNodes.Item(i).InnerText = model251[i - 4].PJ250.ToString();
                            xml_Nsssw.ChildNodes.Item(3).ChildNodes.Item(i).InnerText = model251[i - 4].PJ220.ToString();
                            xml_Nsssw.ChildNodes.Item(4).ChildNodes.Item(i).InnerText = model251[i - 4].HUANGJ.ToString();
                            // The grid needs six template rows, because no clones are added for
                            // this schedule.
                            xml_Nsssw.ChildNodes.Item(5).ChildNodes.Item(i).InnerText = model251[i - 4].QTJ.ToString();
                        }
                    }
                    else
                    {
                        throw new Exception("你有选择要申报的报表没有保存！\r\n本期代收代缴税额计算表！");
                    }
                }
                else
                {
                    XmlNode xml = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsJlsb");
                    XmlNode xmlsub1 = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsJlsb/xfssb3_fb2");
                    xml.RemoveChild(xmlsub1);
                }
                #endregion
                #region 生产经营情况表
                // Selection is checked against the month period, but the record is loaded by the
                // year period string.
                if (new OD_SB_Declare().IfExistsBxxSel(253, OD_SB_Date.MonthString))
                {
                    OD_BB_BSY ody253 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 253, OD_SB_Date.YearString);
                    if (ody253 != null)
                    {
                        xml_Nsssw = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsJlsb/xfssb3_fb3/scjyqkbjjjjGrid");
                        var model231 = BLLFactory.BLLInstance.CreateOD_XF_JJJJ_SCJYQKB().GetModelList(" BXH = " + ody253.BXH);
                        // Six rows, one per field, are cloned from the template row. Columns 2 to
                        // 7 take the field from saved rows 0 to 5.
                        for (int i = 1; i < 6; i++)
                        {
                            // The copies come from row 0 before it is filled, so all six rows
                            // start with template text.
                            xml_Nsssw.AppendChild(xml_Nsssw.ChildNodes.Item(0).Clone());
                        }
                        for (int i = 2; i <= 7; i++)
                        {
                            // Column i reads record i - 2, so column 2 shows record 0 and column 7
                            // shows record 5. Fewer than six records throws.
                            xml_Nsssw.ChildNodes.Item(0).ChildNodes.Item(i).InnerText = model231[i - 2].LSBJ.ToString();
                            xml_Nsssw.ChildNodes.Item(1).ChildNodes.Item(i).InnerText = model231[i - 2].SLBJ.ToString();
                            xml_Nsssw.ChildNodes.Item(2).ChildNodes.Item(i).InnerText = model231[i - 2].PJ250.ToString();
                            xml_Nsssw.ChildNodes.Item(3).ChildNodes.Item(i).InnerText = model231[i - 2].PJ220.ToString();
                            xml_Nsssw.ChildNodes.Item(4).ChildNodes.Item(i).InnerText = model231[i - 2].HUANGJ.ToString();
                            xml_Nsssw.ChildNodes.Item(5).ChildNodes.Item(i).InnerText = model231[i - 2].QTJ.ToString();
                        }
                    }
                    else
                    {
                        // This message omits the category name, so it reads the same as the
                        // other-goods production schedule's message.
                        throw new Exception("你有选择要申报的报表没有保存！\r\n生产经营情况表！");
                    }
                }
                else
                {
                    XmlNode xml = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsJlsb");
                    XmlNode xmlsub1 = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsJlsb/xfssb3_fb3");
                    xml.RemoveChild(xmlsub1);
                }
                #endregion

                // Schedules xfssb3_fb4 and xfssb3_fb6 are always removed for alcohol, whatever the
                // user selected.
                XmlNode xml3 = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsJlsb");
                // xml3 and xml33 are the same node looked up twice. The two removals do not depend
                // on each other.
                XmlNode xmlsub14 = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsJlsb/xfssb3_fb4");
                xml3.RemoveChild(xmlsub14);
                XmlNode xml33 = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsJlsb");
                XmlNode xmlsub16 = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsJlsb/xfssb3_fb6");
                xml33.RemoveChild(xmlsub16);
                #region 消费税：本期减（免）税额明细表
                // The alcohol reduction detail is report 256, checked and loaded with sqsj.
                if (new OD_SB_Declare().IfExistsBxxSel(256, sqsj))
                {
                    OD_BB_BSY ody256 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 256, sqsj);
                    if (ody256 != null)
                    {
                        xml_Nsssw = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsJlsb/xfssb3_fb5/bqjmsemxbGrid");
                        var model256 = BLLFactory.BLLInstance.CreateOD_XF_Com_Jmmxb().GetModelList("BXH=" + ody256.BXH);
                        // Count - 2 clones are added, and Count - 1 rows are filled, so the last
                        // saved record is not written.
                        for (int i = 2; i < model256.Count; i++)
                        {
                            // The guard is always true inside this loop, since i starts at 2 and
                            // runs only while below Count. For 5 records there are 3 copies, 4
                            // rows, and records 0 to 3 are written.
                            if (model256.Count > 2)
                                xml_Nsssw.InsertBefore(xml_Nsssw.ChildNodes[0].Clone(), xml_Nsssw.ChildNodes[0]);
                        }
                        for (int i = 0; i < model256.Count - 1; i++)
                        {
                            xml_Nsssw.ChildNodes[i].ChildNodes[0].InnerText = (i + 1).ToString();
                            // Category 2 in AnalysisZspmdm is the alcohol name table.
                            xml_Nsssw.ChildNodes[i].ChildNodes[1].InnerText = AnalysisZspmdm(model256[i].YSXFPMC.ToString(), 2);
                            xml_Nsssw.ChildNodes[i].ChildNodes[2].InnerText = model256[i].JmxzDM.ToString();
                            xml_Nsssw.ChildNodes[i].ChildNodes[3].InnerText = model256[i].JmxmDM.ToString();
                            xml_Nsssw.ChildNodes[i].ChildNodes[4].InnerText = model256[i].JMJE.ToString();
                            xml_Nsssw.ChildNodes[i].ChildNodes[5].InnerText = model256[i].SYSL_CJ.ToString();
                            xml_Nsssw.ChildNodes[i].ChildNodes[6].InnerText = model256[i].JMSL.ToString();
                            xml_Nsssw.ChildNodes[i].ChildNodes[7].InnerText = model256[i].SYSL_CL.ToString();
                            xml_Nsssw.ChildNodes[i].ChildNodes[8].InnerText = model256[i].JMSE.ToString();
                            // Column 9 is cleared, as in every reduction-detail grid in this
                            // method.
                            xml_Nsssw.ChildNodes[i].ChildNodes[9].InnerText = string.Empty;
                        }
                    }
                    else
                    {
                        throw new Exception("你有选择要申报的报表没有保存！\r\n消费税：本期减(免)税额明细表！");
                    }
                }
                else
                {
                    XmlNode xml = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsJlsb");
                    XmlNode xmlsub1 = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsJlsb/xfssb3_fb5");
                    xml.RemoveChild(xmlsub1);
                }
                #endregion

                // The alcohol branch ends with xfssb3 and whichever schedules were filled. Fb4 and
                // fb6 are always gone.
                strXMLTemp = bwxmlall.InnerXml;
            }
            else if (xflb == "消费税成品油")
            {
                #region 生成申报信息（成品油）
                // Main return for refined oil. Summary fields come from saved rows 8 to 18 in a
                // fixed, non-sequential order, so at least 19 rows are needed.
                OD_BB_BSY Ody210 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 210, sqsj);
                // The refined-oil main return has no selection check. A missing report 210 record
                // leaves xfssb4 with template text.
                if (Ody210 != null)
                {
                    List<OD_XF_CPY_NSBB> Model210 = BLLFactory.BLLInstance.CreateOD_XF_CPY_NSBB().GetModelList(" BXH = " + Ody210.BXH);
                    xml_Nsssw = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsCpylsb/xfssb4/sbbhead");
                    xml_Nsssw.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();
                    xml_Nsssw.ChildNodes.Item(1).InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();
                    xml_Nsssw.ChildNodes.Item(2).InnerText = OD_SB_Date.MonthStartString;
                    xml_Nsssw.ChildNodes.Item(3).InnerText = OD_SB_Date.MonthEndString;
                    xml_Nsssw.ChildNodes.Item(4).InnerText = "";
                    xml_Nsssw.ChildNodes.Item(5).InnerText = System.DateTime.Now.ToString("yyyy-MM-dd");

                    xml_Nsssw = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsCpylsb/xfssb4/sbsjxxForm4");
                    xml_Nsssw.ChildNodes.Item(0).InnerText = "04";
                    // The mapping is fields 1 to 5 from rows 12, 15, 16, 17 and 18, then fields 6
                    // to 11 from rows 10, 8, 9, 11, 13 and 14.
                    xml_Nsssw.ChildNodes.Item(1).InnerText = Model210[12].YNSE.ToString();
                    xml_Nsssw.ChildNodes.Item(2).InnerText = Model210[15].YNSE.ToString();
                    xml_Nsssw.ChildNodes.Item(3).InnerText = Model210[16].YNSE.ToString();
                    xml_Nsssw.ChildNodes.Item(4).InnerText = Model210[17].YNSE.ToString();
                    xml_Nsssw.ChildNodes.Item(5).InnerText = Model210[18].YNSE.ToString();
                    xml_Nsssw.ChildNodes.Item(6).InnerText = Model210[10].YNSE.ToString();
                    xml_Nsssw.ChildNodes.Item(7).InnerText = Model210[8].YNSE.ToString();
                    xml_Nsssw.ChildNodes.Item(8).InnerText = Model210[9].YNSE.ToString();
                    xml_Nsssw.ChildNodes.Item(9).InnerText = Model210[11].YNSE.ToString();
                    xml_Nsssw.ChildNodes.Item(10).InnerText = Model210[13].YNSE.ToString();
                    xml_Nsssw.ChildNodes.Item(11).InnerText = Model210[14].YNSE.ToString();

                    xml_Nsssw = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsCpylsb/xfssb4/slxxFrom");
                    xml_Nsssw.ChildNodes.Item(0).InnerText = string.Empty;
                    xml_Nsssw.ChildNodes.Item(1).InnerText = string.Empty;
                    xml_Nsssw.ChildNodes.Item(2).InnerText = string.Empty;
                    xml_Nsssw.ChildNodes.Item(3).InnerText = string.Empty;
                    xml_Nsssw.ChildNodes.Item(4).InnerText = string.Empty;
                    xml_Nsssw.ChildNodes.Item(5).InnerText = string.Empty;

                    xml_Nsssw = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsCpylsb/xfssb4/sbsjxxGrid4");
                    List<string> zsdmy210 = new FxOpr().GetZspmByZsxm("10102");
                    // Counting uses Equals, not Contains, so only exact PMDM matches size the
                    // grid. Each matching pair of code and record adds one.
                    int zsd = 0;
                    // The first pass counts exact PMDM matches to size the grid. The second pass
                    // fills the rows in saved-record order.
                    for (int i = 0; i < zsdmy210.Count; i++)
                    {
                        for (int j = 0; j < Model210.Count; j++)
                        {
                            if (zsdmy210[i].Equals(Model210[j].PMDM))
                            {
                                zsd = zsd + 1;
                            }
                        }
                    }
                    // zsd - 1 copies give zsd rows when there is at least one match. With none,
                    // the single template row stays unfilled.
                    for (int i = 0; i < zsd - 1; i++)
                    {
                        xml_Nsssw.InsertBefore(xml_Nsssw.ChildNodes[0].Clone(), xml_Nsssw.ChildNodes[0]);
                    }
                    int zsdbs = 0;
                    // The fill pass repeats the same pair test, so zsdbs ends equal to zsd and
                    // never indexes past the last row.
                    for (int i = 0; i < Model210.Count; i++)
                    {
                        for (int j = 0; j < zsdmy210.Count; j++)
                        {
                            if (zsdmy210[j].Equals(Model210[i].PMDM))
                            {
                                zsdbs = zsdbs + 1;
                                // Column 0 numbers rows by match order and column 1 copies the
                                // record's own PMDM.
                                xml_Nsssw.ChildNodes[zsdbs - 1].ChildNodes[0].InnerText = zsdbs.ToString();
                                xml_Nsssw.ChildNodes[zsdbs - 1].ChildNodes[1].InnerText = Model210[i].PMDM.ToString();
                                // GetModelByDM runs once for each matching row to fetch that
                                // code's rate.
                                OD_BB_DM_Zspm zspmmb = BLLFactory.BLLInstance.CreateOD_BB_DM_Zspm().GetModelByDM(zsdmy210[j]);
                                // The rate comes from the item-code table. A code missing there
                                // gives a null model, and reading SL then throws.
                                xml_Nsssw.ChildNodes[zsdbs - 1].ChildNodes[2].InnerText = zspmmb.SL.ToString();
                                // Column 4 is not written in this grid, so it keeps the template
                                // text. Column 3 is XSSL and column 5 is YNSE.
                                xml_Nsssw.ChildNodes[zsdbs - 1].ChildNodes[3].InnerText = Model210[i].XSSL.ToString();
                                xml_Nsssw.ChildNodes[zsdbs - 1].ChildNodes[5].InnerText = Model210[i].YNSE.ToString();
                            }
                        }
                    }
                }
                #endregion

                #region 消费税附表1：本期准予扣除税额计算表
                // The xfssb4_fb1 node is always removed. When selected, this schedule is filled in
                // xfssb4_fb1_201801 instead.
                XmlNode xml2 = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsCpylsb");
                XmlNode sub = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsCpylsb/xfssb4_fb1");
                xml2.RemoveChild(sub);
                // The record is loaded before the selection check, so the lookup runs even when
                // the schedule was not chosen.
                OD_BB_BSY ody287 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 287, sqsj);
                // isableody287 is read after ody287 has been loaded. A saved record that is not
                // selected still leads to removal of xfssb4_fb1_201801.
                bool isableody287 = new OD_SB_Declare().IfExistsBxxSel(287, sqsj);
                if (isableody287 == true)
                {
                    if (ody287 != null)
                    {
                        // Two grids are filled from one record list: six product rows in
                        // dksejkcjsGrid and two rows in bxrlyclycqkGrid.
                        XmlNode xml4 = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsCpylsb/xfssb4_fb1_201801/dksejkcjsGrid");
                        XmlNode xmlx = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsCpylsb/xfssb4_fb1_201801/bxrlyclycqkGrid");
                        var Model287 = BLLFactory.BLLInstance.CreateOD_XF_CPY_BQZYKCSEJSBNew().GetModelList(" BXH = " + ody287.BXH);
                        List<string> zsdmy210 = new FxOpr().GetZspmByZsxm("10102");
                        //6个品目，自动添加5个行数
                        for (int i = 0; i < 6; i++)
                        {
                            if (i > 0)
                            {
                                // InsertAfter the first row puts each copy in second position.
                                // Five copies give six identical rows before filling.
                                xml4.InsertAfter(xml4.ChildNodes.Item(0).Clone(), xml4.ChildNodes.Item(0));
                            }
                        }
                        for (int i = 0; i < 6; i++)
                        {
                            // The first grid reads records 0 to 5 and the second reads 6 and 7, so
                            // Model287 needs at least eight records.
                            xml4.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = Model287[i].BQZYKCSL.ToString();//本期准予扣除数量
                            xml4.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = Model287[i].WTJGSHSL.ToString(); //代扣代缴委托加工收回数量
                            xml4.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = Model287[i].QMKCSL.ToString();//期末库存数量
                            xml4.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = Model287[i].SQKCSL.ToString();//期初库存数量
                            // Columns 4 and 7 are cleared in each row. The row number goes to
                            // column 6 here, not column 0 as in most grids.
                            xml4.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = "";
                            xml4.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = Model287[i].BQLYWYYLXSCBZYKCSL.ToString();
                            xml4.ChildNodes.Item(i).ChildNodes.Item(6).InnerText = (i + 1).ToString();//行次
                            xml4.ChildNodes.Item(i).ChildNodes.Item(7).InnerText = "";
                            xml4.ChildNodes.Item(i).ChildNodes.Item(8).InnerText = Model287[i].BQZYKCSE .ToString();//本期准予扣除消费税税额
                            xml4.ChildNodes.Item(i).ChildNodes.Item(9).InnerText = Model287[i].BQWGRKSL.ToString(); //本期外购入库数量
                        }

                        for (int i = 0; i < 2; i++)
                        {
                            if (i > 0)
                            {
                                // One copy is inserted after the first row, giving the two rows
                                // filled below.
                                xmlx.InsertAfter(xmlx.ChildNodes.Item(0).Clone(), xmlx.ChildNodes.Item(0));
                            }
                        }
                        // Two fixed rows filled from records 6 and 7. Column 4 holds "2" for the
                        // first row and "1" for the second.
                        for (int i = 0; i < 2; i++)
                        {
                            xmlx.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = Model287[i + 6].BQSCLYSL .ToString();
                            xmlx.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = Model287[i + 6].QMKCSL2 .ToString();
                            xmlx.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = Model287[i + 6].SQKCSL2.ToString();
                            xmlx.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = "";
                            string zsdm = "" ;
                            if (i == 0)
                            {
                                zsdm = "2";
                            }
                            if (i == 1)
                            {
                                zsdm = "1";
                            }
                            xmlx.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = zsdm.ToString();
                            xmlx.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = "" ;
                            // Columns 3 and 5 are cleared, and column 6 takes BQRKSL from records
                            // 6 and 7.
                            xmlx.ChildNodes.Item(i).ChildNodes.Item(6).InnerText =  Model287[i + 6].BQRKSL .ToString();// 本期入库数量
                        }

                    }
                    else
                    {
                        throw new Exception("你有选择要申报的报表没有保存！\r\n消费税附表1：本期准予扣除税额计算表！");
                    }
                }
                else
                {
                    XmlNode xml = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsCpylsb");
                    XmlNode xmlsub1 = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsCpylsb/xfssb4_fb1_201801");
                    // Removing xfssb4_fb1_201801 here means that neither version of the first
                    // schedule stays in the message when it is not selected.
                    xml.RemoveChild(xmlsub1);
                }
                #endregion

                #region 消费税附表2：本期减（免）税额计算表
                bool isableody213 = new OD_SB_Declare().IfExistsBxxSel(213, sqsj);
                if (isableody213 == true)
                {
                    // As elsewhere, a selected schedule whose record is missing throws.
                    OD_BB_BSY ody213 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 213, sqsj);
                    if (ody213 != null)
                    {
                        xml_Nsssw = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsCpylsb/xfssb4_fb2/bqjmsejsbcpyGrid");
                        var model213 = BLLFactory.BLLInstance.CreateOD_XF_CPY_JMJSB().GetModelList("BXH=" + ody213.BXH);
                        var ycount = model213.Count;
                        // Because of the i > 0 guard there are ycount - 2 clones, giving ycount -
                        // 1 rows filled from records 0 to ycount - 2. The last record is not
                        // written.
                        for (int i = 0; i < ycount - 1; i++)
                        {
                            if (i > 0)
                            {
                                // CloneNode appends at the end, so the copies follow the template
                                // row. For ycount 5 there are 3 copies and 4 rows.
                                CloneNode(xml_Nsssw);
                            }
                        }
                        //处理申报表
                        for (int i = 0; i < ycount - 1; i++)
                        {
                            xml_Nsssw.ChildNodes[i].ChildNodes[0].InnerText = (i + 1).ToString();
                            // CPYDM, XL, SL and SE go into columns 1 to 4 as stored. Column 0 is
                            // the row number.
                            xml_Nsssw.ChildNodes[i].ChildNodes[1].InnerText = model213[i].CPYDM.ToString();
                            xml_Nsssw.ChildNodes[i].ChildNodes[2].InnerText = model213[i].XL.ToString();
                            xml_Nsssw.ChildNodes[i].ChildNodes[3].InnerText = model213[i].SL.ToString();
                            xml_Nsssw.ChildNodes[i].ChildNodes[4].InnerText = model213[i].SE.ToString();
                        }
                    }
                    else
                    {
                        throw new Exception("你有选择要申报的报表没有保存！\r\n消费税附表2：本期减（免）税额计算表！");
                    }
                }
                else
                {
                    XmlNode xml = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsCpylsb");
                    XmlNode xmlsub1 = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsCpylsb/xfssb4_fb2");
                    xml.RemoveChild(xmlsub1);
                }
                #endregion

                #region 消费税附表3：成品油销售明细表
                bool isableody211 = new OD_SB_Declare().IfExistsBxxSel(211, sqsj);
                if (isableody211 == true)
                {
                    OD_BB_BSY ody211 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 211, sqsj);
                    if (ody211 != null)
                    {
                        xml_Nsssw = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsCpylsb/xfssb4_fb3/cpyxsmxbGrid");
                        // The last record is the subtotal and the rest are details. The grid grows
                        // to hold all of them.
                        var model211 = BLLFactory.BLLInstance.CreateOD_XF_CPY_XSMXB().GetModelList("BXH=" + ody211.BXH);
                        var ycount = model211.Count;
                        // ycount - 1 clones are inserted after the first row, giving ycount rows.
                        // Detail rows are 0 to ycount - 2, and the last row holds the subtotal.
                        for (int i = 0; i < ycount - 1; i++)
                        {
                            xml_Nsssw.InsertBefore(xml_Nsssw.ChildNodes.Item(0).Clone(), xml_Nsssw.ChildNodes.Item(1));
                        }
                        for (int i = 0; i < ycount - 1; i++)
                        {
                            // If the product code lookup throws, a warning is shown and the whole
                            // method returns null instead of XML.
                            try
                            {
                                xml_Nsssw.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = OD_BB_TextToCode.OD_XF_CPY_XFPDM(model211[i].CPYMC.ToString());
                            }
                            catch (Exception ex)
                            {
                                // After the warning the method returns null instead of the XML
                                // text. Callers get null here, whereas a missing saved record
                                // throws an exception.
                                MessageEx.ShowWarnMsg(ex.Message);
                                return null;
                            }
                            xml_Nsssw.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = (i + 1).ToString();
                            // Columns 1 to 8 take CPYMC, FPDM, FPHM, KPRQ, XL, XSE, GHFNSRMC and
                            // GHFNSRSBH.
                            xml_Nsssw.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = model211[i].CPYMC.ToString();
                            xml_Nsssw.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = model211[i].FPDM.ToString();
                            xml_Nsssw.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = model211[i].FPHM.ToString();
                            xml_Nsssw.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = model211[i].KPRQ.ToString();
                            xml_Nsssw.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = model211[i].XL.ToString();
                            xml_Nsssw.ChildNodes.Item(i).ChildNodes.Item(6).InnerText = model211[i].XSE.ToString();
                            xml_Nsssw.ChildNodes.Item(i).ChildNodes.Item(7).InnerText = model211[i].GHFNSRMC.ToString();
                            xml_Nsssw.ChildNodes.Item(i).ChildNodes.Item(8).InnerText = model211[i].GHFNSRSBH.ToString();
                        }
                        //冲销小计
                        xml_Nsssw.ChildNodes.Item(ycount - 1).ChildNodes.Item(0).InnerText = ycount.ToString();
                        xml_Nsssw.ChildNodes.Item(ycount - 1).ChildNodes.Item(5).InnerText = model211[ycount - 1].XL.ToString();
                        xml_Nsssw.ChildNodes.Item(ycount - 1).ChildNodes.Item(6).InnerText = model211[ycount - 1].XSE.ToString();
                    }
                    else
                    {
                        throw new Exception("你有选择要申报的报表没有保存！\r\n消费税附表3：成品油销售明细表！");
                    }
                }
                else
                {
                    XmlNode xml = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsCpylsb");
                    XmlNode xmlsub1 = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsCpylsb/xfssb4_fb3");
                    xml.RemoveChild(xmlsub1);
                }
                #endregion

                #region 消费税：本期减（免）税额明细表
                bool ableody218 = new OD_SB_Declare().IfExistsBxxSel(218, sqsj);
                if (ableody218 == true)
                {
                    OD_BB_BSY ody218 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 218, sqsj);
                    if (ody218 != null)
                    {
                        // The refined-oil reduction detail sits under xfssb4_fb13.
                        xml_Nsssw = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsCpylsb/xfssb4_fb13/bqjmsemxbGrid");
                        var model218 = BLLFactory.BLLInstance.CreateOD_XF_Com_Jmmxb().GetModelList("BXH=" + ody218.BXH);
                        // Count - 2 clones are added and Count - 1 rows filled, so the last saved
                        // record is not written.
                        for (int i = 2; i < model218.Count; i++)
                        {
                            // Same clone rule as the alcohol reduction detail. For 4 records there
                            // are 2 copies and 3 rows, and records 0 to 2 are written.
                            if (model218.Count > 2)
                                xml_Nsssw.InsertBefore(xml_Nsssw.ChildNodes[0].Clone(), xml_Nsssw.ChildNodes[0]);
                        }

                        for (int i = 0; i < model218.Count - 1; i++)
                        {
                            xml_Nsssw.ChildNodes[i].ChildNodes[0].InnerText = (i + 1).ToString();
                            // Category 0 in AnalysisZspmdm is the refined-oil name table.
                            xml_Nsssw.ChildNodes[i].ChildNodes[1].InnerText = AnalysisZspmdm(model218[i].YSXFPMC.ToString(), 0);
                            xml_Nsssw.ChildNodes[i].ChildNodes[2].InnerText = model218[i].JmxzDM.ToString();
                            xml_Nsssw.ChildNodes[i].ChildNodes[3].InnerText = model218[i].JmxmDM.ToString();
                            xml_Nsssw.ChildNodes[i].ChildNodes[4].InnerText = model218[i].JMJE.ToString();
                            xml_Nsssw.ChildNodes[i].ChildNodes[5].InnerText = model218[i].SYSL_CJ.ToString();
                            xml_Nsssw.ChildNodes[i].ChildNodes[6].InnerText = model218[i].JMSL.ToString();
                            xml_Nsssw.ChildNodes[i].ChildNodes[7].InnerText = model218[i].SYSL_CL.ToString();
                            xml_Nsssw.ChildNodes[i].ChildNodes[8].InnerText = model218[i].JMSE.ToString();
                            xml_Nsssw.ChildNodes[i].ChildNodes[9].InnerText = string.Empty;
                        }
                    }
                    else
                    {
                        throw new Exception("你有选择要申报的报表没有保存！\r\n消费税：本期减(免)税额明细表！");
                    }
                }
                else
                {
                    XmlNode xml = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsCpylsb");
                    XmlNode xmlsub1 = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsCpylsb/xfssb4_fb13");
                    xml.RemoveChild(xmlsub1);
                }
                #endregion

                #region 消费税附表5：本期委托加工情况报告表
                // The record is loaded before the selection check.
                OD_BB_BSY ody288 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 288, sqsj);
                // Schedule 288 fills three grids under one node. The three record lists are
                // queried separately but keyed by the same BXH.
                bool isableody288 = new OD_SB_Declare().IfExistsBxxSel(288, sqsj);
                if (isableody288 == true)
                {
                    if (ody288 != null)
                    {
                        XmlNode xml5 = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsCpylsb/xfssb4_wtjgfb");
                        // Each sheet's list is sized independently, so the three grids can end
                        // with different row counts.
                        var Sheet1 = BLLFactory.BLLInstance.CreateOD_XF_CPY_BQWTJGQKBGB_1().GetModelList(" BXH = " + ody288.BXH);
                        var Sheet2 = BLLFactory.BLLInstance.CreateOD_XF_CPY_BQWTJGQKBGB_2().GetModelList(" BXH = " + ody288.BXH);
                        var Sheet3 = BLLFactory.BLLInstance.CreateOD_XF_CPY_BQWTJGQKBGB_3().GetModelList(" BXH = " + ody288.BXH);
                        XmlNode SheetNode1 = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsCpylsb/xfssb4_wtjgfb/Bqwtjgqkbgb/dsdjskqkGrid");
                        XmlNode SheetNode2 = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsCpylsb/xfssb4_wtjgfb/Bqwtjgqkbgb/StfdkdjskqkGrid");
                        XmlNode SheetNode3 = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsCpylsb/xfssb4_wtjgfb/Bqwtjgqkbgb/WtjghsdysxfplyqkGrid");

                        var zsdmy210 = new FxOpr().GetZspmByZsxm("10102");
                        // In each of the three sheets the i > 0 guard gives Count - 2 clones after
                        // the first row, so Count - 1 rows are filled per sheet.
                        for (int i = 0; i < Sheet1.Count - 1; i++)
                        {
                            if (i > 0)
                            {
                                SheetNode1.InsertAfter(SheetNode1.ChildNodes.Item(0).Clone(), SheetNode1.ChildNodes.Item(0));
                            }
                        }
                        for (int i = 0; i < Sheet2.Count - 1; i++)
                        {
                            if (i > 0)
                            {
                                SheetNode2.InsertAfter(SheetNode2.ChildNodes.Item(0).Clone(), SheetNode2.ChildNodes.Item(0));
                            }
                        }
                        for (int i = 0; i < Sheet3.Count - 1; i++)
                        {
                            if (i > 0)
                            {
                                SheetNode3.InsertAfter(SheetNode3.ChildNodes.Item(0).Clone(), SheetNode3.ChildNodes.Item(0));
                            }
                        }


                        #region Sheet1
                        // Sheet1 rows are filled from index 0. Several columns are cleared to
                        // empty text in each row.
                        for (int i = 0; i < Sheet1.Count - 1; i++)
                        {
                            SheetNode1.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = Sheet1[i].SYSL.ToString();
                            // A non-empty SPHFWSSFLBM is split on single spaces and its first
                            // token written. For example, a stored value 'X Y' writes X.
                            if (Sheet1[i].SPHFWSSFLBM.ToString() != "")
                            {
                                // Code-plus-name fields are split on spaces, and token 0 is the
                                // code. An empty field leaves the template text.
                                var temp1 = Sheet1[i].SPHFWSSFLBM.ToString().Split(' ');
                                SheetNode1.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = temp1[0];
                            }
                            SheetNode1.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = "";
                            SheetNode1.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = Sheet1[i].WTFNSRSBH.ToString();
                            SheetNode1.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = "";
                            SheetNode1.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = Sheet1[i].BQDSDJSK.ToString();
                            SheetNode1.ChildNodes.Item(i).ChildNodes.Item(6).InnerText = Sheet1[i].STJGSL.ToString();
                            SheetNode1.ChildNodes.Item(i).ChildNodes.Item(7).InnerText = "";
                            // Column 8 takes the first token of YSXFPMC, and column 15 below takes
                            // its second token.
                            if (Sheet1[i].YSXFPMC.ToString() != "")
                            {
                                var temp1 = Sheet1[i].YSXFPMC.ToString().Split(' ');
                                SheetNode1.ChildNodes.Item(i).ChildNodes.Item(8).InnerText = temp1[0];
                            }
                            SheetNode1.ChildNodes.Item(i).ChildNodes.Item(9).InnerText = "";
                            SheetNode1.ChildNodes.Item(i).ChildNodes.Item(10).InnerText = Sheet1[i].WTFNSRMC.ToString();
                            SheetNode1.ChildNodes.Item(i).ChildNodes.Item(11).InnerText = "";
                            SheetNode1.ChildNodes.Item(i).ChildNodes.Item(12).InnerText = "";
                            SheetNode1.ChildNodes.Item(i).ChildNodes.Item(13).InnerText = "";
                            SheetNode1.ChildNodes.Item(i).ChildNodes.Item(14).InnerText = "";

                            // Split(' ') keeps empty entries, so a name with two spaces between
                            // its parts gives an empty token 1. For example, 'X  Y' writes an
                            // empty column 15.
                            if (Sheet1[i].YSXFPMC.ToString() != "")
                            {
                                var temp1 = Sheet1[i].YSXFPMC.ToString().Split(' ');
                                // Token 1 must exist, so a non-empty name without a space throws
                                // IndexOutOfRangeException.
                                SheetNode1.ChildNodes.Item(i).ChildNodes.Item(15).InnerText = temp1[1];
                            }
                        }
                        #endregion
                        #region Sheet2
                        for (int i = 0; i < Sheet2.Count - 1; i++)
                        {
                            // Sheet2 clears column 0 and puts SYSL in column 1, one column later
                            // than Sheet1.
                            SheetNode2.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = "";
                            SheetNode2.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = Sheet2[i].SYSL.ToString();
                            if (Sheet2[i].SPHFWSSFLBM.ToString() != "")
                            {
                                var temp1 = Sheet2[i].SPHFWSSFLBM.ToString().Split(' ');
                                SheetNode2.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = temp1[0];
                            }
                            // Column 3 takes DSDJDSK, and columns 4 and 5 take the date and number
                            // fields.
                            SheetNode2.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = Sheet2[i].DSDJDSK.ToString();
                            // Only the first 10 characters of the date text are kept, so a shorter
                            // string throws.
                            SheetNode2.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = Sheet2[i].SSJKSKJRQ.ToString().Substring(0, 10).ToString();
                            SheetNode2.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = Sheet2[i].SSJKSHM.ToString();
                            SheetNode2.ChildNodes.Item(i).ChildNodes.Item(6).InnerText = "";
                            SheetNode2.ChildNodes.Item(i).ChildNodes.Item(7).InnerText = "";
                            SheetNode2.ChildNodes.Item(i).ChildNodes.Item(8).InnerText = Sheet2[i].STFKJYWRMC.ToString();
                            SheetNode2.ChildNodes.Item(i).ChildNodes.Item(9).InnerText = "";
                            if (Sheet2[i].YSXFPMC.ToString() != "")
                            {
                                var temp1 = Sheet2[i].YSXFPMC.ToString().Split(' ');
                                SheetNode2.ChildNodes.Item(i).ChildNodes.Item(10).InnerText = temp1[0];
                            }
                            SheetNode2.ChildNodes.Item(i).ChildNodes.Item(11).InnerText = "";
                            SheetNode2.ChildNodes.Item(i).ChildNodes.Item(12).InnerText = "";
                            SheetNode2.ChildNodes.Item(i).ChildNodes.Item(13).InnerText = "";
                            SheetNode2.ChildNodes.Item(i).ChildNodes.Item(14).InnerText = Sheet2[i].STFKJYWRSBH.ToString();
                            SheetNode2.ChildNodes.Item(i).ChildNodes.Item(15).InnerText = Sheet2[i].WTJGSHSL.ToString();
                            if (Sheet2[i].YSXFPMC.ToString() != "")
                            {
                                var temp1 = Sheet2[i].YSXFPMC.ToString().Split(' ');
                                // Sheet2 writes token 1 into column 16, where Sheet1 and Sheet3
                                // use column 15.
                                SheetNode2.ChildNodes.Item(i).ChildNodes.Item(16).InnerText = temp1[1];
                            }
                            SheetNode2.ChildNodes.Item(i).ChildNodes.Item(17).InnerText = "";
                        }
                        #endregion
                        #region Sheet3
                        for (int i = 0; i < Sheet3.Count - 1; i++)
                        {
                            SheetNode3.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = "";
                            SheetNode3.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = Sheet3[i].SYSL.ToString();
                            if (Sheet3[i].SPHFWSSFLBM.ToString() != "")
                            {
                                var temp1 = Sheet3[i].SPHFWSSFLBM.ToString().Split(' ');
                                SheetNode3.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = temp1[0];
                            }
                            // Columns 3 to 5 copy BQWTJGSHSL, BQJCSL and SQKCSL. Columns 11 and 14
                            // take two further quantities.
                            SheetNode3.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = Sheet3[i].BQWTJGSHSL.ToString();
                            SheetNode3.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = Sheet3[i].BQJCSL .ToString();
                            SheetNode3.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = Sheet3[i].SQKCSL .ToString();
                            SheetNode3.ChildNodes.Item(i).ChildNodes.Item(6).InnerText = "";
                            if (Sheet3[i].YSXFPMC.ToString() != "")
                            {
                                var temp1 = Sheet3[i].YSXFPMC.ToString().Split(' ');
                                SheetNode3.ChildNodes.Item(i).ChildNodes.Item(7).InnerText = temp1[0];
                            }
                            SheetNode3.ChildNodes.Item(i).ChildNodes.Item(8).InnerText = "";
                            SheetNode3.ChildNodes.Item(i).ChildNodes.Item(9).InnerText = "";
                            SheetNode3.ChildNodes.Item(i).ChildNodes.Item(10).InnerText = "";
                            SheetNode3.ChildNodes.Item(i).ChildNodes.Item(11).InnerText = Sheet3[i].BQWTJGSHZJXSSL .ToString();
                            SheetNode3.ChildNodes.Item(i).ChildNodes.Item(12).InnerText = "";
                            SheetNode3.ChildNodes.Item(i).ChildNodes.Item(13).InnerText = "";
                            SheetNode3.ChildNodes.Item(i).ChildNodes.Item(14).InnerText = Sheet3[i].BQWTJGSHYYLXSCSL .ToString();
                            if (Sheet3[i].YSXFPMC.ToString() != "")
                            {
                                var temp1 = Sheet3[i].YSXFPMC.ToString().Split(' ');
                                // A non-empty YSXFPMC without a space has no token 1, so this line
                                // throws just as it does in Sheet1.
                                SheetNode3.ChildNodes.Item(i).ChildNodes.Item(15).InnerText = temp1[1];
                            }
                        }
                        #endregion
                    }
                    else
                    {
                        throw new Exception("你有选择要申报的报表没有保存！\r\n本期委托加工情况报告表！");
                    }
                }
                else
                {
                    XmlNode xml = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsCpylsb");
                    XmlNode xmlsub1 = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsCpylsb/xfssb4_wtjgfb");
                    xml.RemoveChild(xmlsub1);
                }
                #endregion

                // The refined-oil branch ends with xfssb4 and whichever of its schedules were
                // filled.
                strXMLTemp = bwxmlall.InnerXml;
            }
            else if (xflb == "消费税小汽车")
            {
                #region 生成申报信息（小汽车）
                // Main return for cars. Summary fields come from saved rows 9 to 15.
                OD_BB_BSY ody220 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 220, sqsj);
                if (ody220 != null)
                {
                    List<OD_XF_XQC_NSSB> model220 = BLLFactory.BLLInstance.CreateOD_XF_XQC_NSSB().GetModelList("BXH=" + ody220.BXH);
                    // The car header writes 11 into child 4, like the tobacco header.
                    xml_Nsssw = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsClsb/xfssb5/sbbhead");
                    xml_Nsssw.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();
                    xml_Nsssw.ChildNodes.Item(1).InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();
                    xml_Nsssw.ChildNodes.Item(2).InnerText = OD_SB_Date.MonthStartString;
                    xml_Nsssw.ChildNodes.Item(3).InnerText = OD_SB_Date.MonthEndString;
                    xml_Nsssw.ChildNodes.Item(4).InnerText = "11";
                    xml_Nsssw.ChildNodes.Item(5).InnerText = System.DateTime.Now.ToString("yyyy-MM-dd");

                    xml_Nsssw = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsClsb/xfssb5/sbsjxxForm5");
                    xml_Nsssw.ChildNodes.Item(0).InnerText = "05";
                    // Form5 reads rows 9 to 15, so at least 16 saved records are needed.
                    xml_Nsssw.ChildNodes.Item(1).InnerText = model220[11].YNSE.ToString();
                    xml_Nsssw.ChildNodes.Item(2).InnerText = model220[12].YNSE.ToString();
                    xml_Nsssw.ChildNodes.Item(3).InnerText = model220[13].YNSE.ToString();
                    xml_Nsssw.ChildNodes.Item(4).InnerText = model220[14].YNSE.ToString();
                    xml_Nsssw.ChildNodes.Item(5).InnerText = model220[15].YNSE.ToString();
                    xml_Nsssw.ChildNodes.Item(6).InnerText = model220[9].YNSE.ToString();
                    xml_Nsssw.ChildNodes.Item(7).InnerText = model220[10].YNSE.ToString();

                    xml_Nsssw = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsClsb/xfssb5/slxxFrom");
                    xml_Nsssw.ChildNodes.Item(0).InnerText = string.Empty;
                    xml_Nsssw.ChildNodes.Item(1).InnerText = string.Empty;
                    xml_Nsssw.ChildNodes.Item(2).InnerText = string.Empty;
                    xml_Nsssw.ChildNodes.Item(3).InnerText = string.Empty;
                    xml_Nsssw.ChildNodes.Item(4).InnerText = string.Empty;
                    xml_Nsssw.ChildNodes.Item(5).InnerText = string.Empty;

                    xml_Nsssw = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsClsb/xfssb5/sbsjxxGrid5");
                    List<string> zsdmy220 = new FxOpr().GetZspmByZsxm("10102");
                    // One grid row per item code. Rows are filled only for exact PMDM matches, in
                    // saved-record order, and the rest keep their template text.
                    for (int i = 0; i < zsdmy220.Count - 1; i++)
                    {
                        // Clones are sized by the code count, not by matches. More exact matches
                        // than codes would push zsdbs past the last row and throw.
                        xml_Nsssw.InsertBefore(xml_Nsssw.ChildNodes[0].Clone(), xml_Nsssw.ChildNodes[0]);
                    }
                    int zsdbs = 0;
                    for (int i = 0; i < model220.Count; i++)
                    {
                        for (int j = 0; j < zsdmy220.Count; j++)
                        {
                            if (zsdmy220[j].Equals(model220[i].PMDM))
                            {
                                zsdbs = zsdbs + 1;
                                xml_Nsssw.ChildNodes[zsdbs - 1].ChildNodes[0].InnerText = zsdbs.ToString();
                                xml_Nsssw.ChildNodes[zsdbs - 1].ChildNodes[1].InnerText = model220[i].PMDM.ToString();
                                OD_BB_DM_Zspm zspmmb = BLLFactory.BLLInstance.CreateOD_BB_DM_Zspm().GetModelByDM(zsdmy220[j]);
                                // Column 2 uses the rate SL from the code table. A code absent
                                // there gives a null zspmmb, and this line throws.
                                xml_Nsssw.ChildNodes[zsdbs - 1].ChildNodes[2].InnerText = zspmmb.SL.ToString();
                                xml_Nsssw.ChildNodes[zsdbs - 1].ChildNodes[3].InnerText = model220[i].XSSL.ToString();
                                xml_Nsssw.ChildNodes[zsdbs - 1].ChildNodes[4].InnerText = model220[i].XSE.ToString();
                                xml_Nsssw.ChildNodes[zsdbs - 1].ChildNodes[5].InnerText = model220[i].YNSE.ToString();
                            }
                        }
                    }

                }
                #endregion
                #region 本期代收代缴税额计算表
                if (new OD_SB_Declare().IfExistsBxxSel(221, sqsj))
                {
                    OD_BB_BSY ody221 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 221, sqsj);
                    if (ody221 != null)
                    {
                        List<OD_XF_XQC_BQDSDJSEJSB> model221 = BLLFactory.BLLInstance.CreateOD_XF_XQC_BQDSDJSEJSB().GetModelList(" BXH = " + ody221.BXH);
                        xml_Nsssw = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsClsb/xfssb5_fb1/bqdsdjsejsbxqcGrid");
                        // Eight fixed rows. Columns 3 to 8 take RL1 to RL7 and ZX from saved rows
                        // 0 to 5.
                        for (int i = 0; i < 6; i++)
                        {
                            // Column i + 3 reads record i, so column 3 shows record 0 and column 8
                            // shows record 5.
                            xml_Nsssw.ChildNodes.Item(0).ChildNodes.Item(i + 3).InnerText = model221[i].RL1.ToString();
                            xml_Nsssw.ChildNodes.Item(1).ChildNodes.Item(i + 3).InnerText = model221[i].RL2.ToString();
                            xml_Nsssw.ChildNodes.Item(2).ChildNodes.Item(i + 3).InnerText = model221[i].RL3.ToString();
                            xml_Nsssw.ChildNodes.Item(3).ChildNodes.Item(i + 3).InnerText = model221[i].RL4.ToString();
                            xml_Nsssw.ChildNodes.Item(4).ChildNodes.Item(i + 3).InnerText = model221[i].RL5.ToString();
                            xml_Nsssw.ChildNodes.Item(5).ChildNodes.Item(i + 3).InnerText = model221[i].RL6.ToString();
                            xml_Nsssw.ChildNodes.Item(6).ChildNodes.Item(i + 3).InnerText = model221[i].RL7.ToString();
                            // Row 7 reads ZX, so the grid needs eight template rows, because none
                            // are cloned.
                            xml_Nsssw.ChildNodes.Item(7).ChildNodes.Item(i + 3).InnerText = model221[i].ZX.ToString();
                        }
                    }
                    else
                    {
                        throw new Exception("你有选择要申报的报表没有保存！\r\n本期代收代缴税额计算表！");
                    }

                }
                else
                {
                    XmlNode xml = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsClsb");
                    XmlNode xmlsub1 = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsClsb/xfssb5_fb1");
                    xml.RemoveChild(xmlsub1);
                }
                #endregion
                #region 消费税：本期减（免）税额明细表
                if (new OD_SB_Declare().IfExistsBxxSel(223, sqsj))
                {
                    OD_BB_BSY ody223 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 223, sqsj);
                    if (ody223 != null)
                    {
                        xml_Nsssw = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsClsb/xfssb5_fb3/bqjmsemxbGrid");
                        var Model223 = BLLFactory.BLLInstance.CreateOD_XF_Com_Jmmxb().GetModelList("BXH=" + ody223.BXH);
                        // Same clone and fill rule as the other reduction details: Count - 2
                        // copies and Count - 1 rows.
                        for (int i = 2; i < Model223.Count; i++)
                        {
                            if (Model223.Count > 2)
                                xml_Nsssw.InsertBefore(xml_Nsssw.ChildNodes[0].Clone(), xml_Nsssw.ChildNodes[0]);
                        }
                        for (int i = 0; i < Model223.Count - 1; i++)
                        {
                            xml_Nsssw.ChildNodes[i].ChildNodes[0].InnerText = (i + 1).ToString();
                            // Same names and codes as category 1 of AnalysisZspmdm, written
                            // inline. An unmatched name leaves the template code.
                            if (Model223[i].YSXFPMC == "中轻型商用客车")
                            {
                                // Each check compares the whole stored name with ==. Extra spaces
                                // prevent a match, whereas AnalysisZspmdm trims before comparing.
                                xml_Nsssw.ChildNodes[i].ChildNodes[1].InnerText = "101021000";
                            }
                            if (Model223[i].YSXFPMC == "气缸容量≤1.0升")
                            {
                                xml_Nsssw.ChildNodes[i].ChildNodes[1].InnerText = "101020901";
                            }
                            if (Model223[i].YSXFPMC == "1.0升＜气缸容量≤1.5升")
                            {
                                xml_Nsssw.ChildNodes[i].ChildNodes[1].InnerText = "101020902";
                            }
                            if (Model223[i].YSXFPMC == "1.5升＜气缸容量≤2.0升")
                            {
                                xml_Nsssw.ChildNodes[i].ChildNodes[1].InnerText = "101020903";
                            }
                            if (Model223[i].YSXFPMC == "2.0升＜气缸容量≤2.5升")
                            {
                                xml_Nsssw.ChildNodes[i].ChildNodes[1].InnerText = "101020904";
                            }
                            if (Model223[i].YSXFPMC == "2.5升＜气缸容量≤3.0升")
                            {
                                xml_Nsssw.ChildNodes[i].ChildNodes[1].InnerText = "101020905";
                            }
                            if (Model223[i].YSXFPMC == "3.0升＜气缸容量≤4.0升")
                            {
                                xml_Nsssw.ChildNodes[i].ChildNodes[1].InnerText = "101020906";
                            }
                            if (Model223[i].YSXFPMC == "气缸容量＞4.0升")
                            {
                                xml_Nsssw.ChildNodes[i].ChildNodes[1].InnerText = "101020907";
                            }
                            // Columns 2 to 9 follow the shared reduction-detail layout.
                            xml_Nsssw.ChildNodes[i].ChildNodes[2].InnerText = Model223[i].JmxzDM.ToString();
                            xml_Nsssw.ChildNodes[i].ChildNodes[3].InnerText = Model223[i].JmxmDM.ToString();
                            xml_Nsssw.ChildNodes[i].ChildNodes[4].InnerText = Model223[i].JMJE.ToString();
                            xml_Nsssw.ChildNodes[i].ChildNodes[5].InnerText = Model223[i].SYSL_CJ.ToString();
                            xml_Nsssw.ChildNodes[i].ChildNodes[6].InnerText = Model223[i].JMSL.ToString();
                            xml_Nsssw.ChildNodes[i].ChildNodes[7].InnerText = Model223[i].SYSL_CL.ToString();
                            xml_Nsssw.ChildNodes[i].ChildNodes[8].InnerText = Model223[i].JMSE.ToString();
                            xml_Nsssw.ChildNodes[i].ChildNodes[9].InnerText = string.Empty;
                        }
                    }
                    else
                    {
                        throw new Exception("你有选择要申报的报表没有保存！\r\n消费税：本期减(免)税额明细表！");
                    }
                }
                else
                {
                    XmlNode xml = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsClsb");
                    XmlNode xmlsub1 = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsClsb/xfssb5_fb3");
                    xml.RemoveChild(xmlsub1);
                }
                #endregion
                #region 生产经营情况表
                // Selection is checked for the month, but the record is loaded with the year
                // string.
                bool ableody222 = new OD_SB_Declare().IfExistsBxxSel(222, OD_SB_Date.MonthString);
                if (ableody222 == true)
                {
                    OD_BB_BSY ody222 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 222, OD_SB_Date.YearString);
                    if (ody222 != null)
                    {
                        var model222 = BLLFactory.BLLInstance.CreateOD_XF_XQC_SCJYQKB().GetModelList(" BXH = " + ody222.BXH);
                        xml_Nsssw = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsClsb/xfssb5_fb2/scjyqkbxqcGrid");
                        // Eight rows, one per field, are cloned from the template row. Columns 2
                        // to 7 take RL1 to RL7 and ZX from saved rows 0 to 5.
                        for (int i = 1; i < 8; i++)
                        {
                            // Seven appends give eight rows, one for each of RL1 to RL7 and ZX.
                            xml_Nsssw.AppendChild(xml_Nsssw.ChildNodes.Item(0).Clone());
                        }
                        for (int i = 0; i < 6; i++)
                        {
                            // Column i + 2 reads record i, covering columns 2 to 7.
                            xml_Nsssw.ChildNodes.Item(0).ChildNodes.Item(i + 2).InnerText = model222[i].RL1.ToString();
                            xml_Nsssw.ChildNodes.Item(1).ChildNodes.Item(i + 2).InnerText = model222[i].RL2.ToString();
                            xml_Nsssw.ChildNodes.Item(2).ChildNodes.Item(i + 2).InnerText = model222[i].RL3.ToString();
                            xml_Nsssw.ChildNodes.Item(3).ChildNodes.Item(i + 2).InnerText = model222[i].RL4.ToString();
                            xml_Nsssw.ChildNodes.Item(4).ChildNodes.Item(i + 2).InnerText = model222[i].RL5.ToString();
                            xml_Nsssw.ChildNodes.Item(5).ChildNodes.Item(i + 2).InnerText = model222[i].RL6.ToString();
                            xml_Nsssw.ChildNodes.Item(6).ChildNodes.Item(i + 2).InnerText = model222[i].RL7.ToString();
                            xml_Nsssw.ChildNodes.Item(7).ChildNodes.Item(i + 2).InnerText = model222[i].ZX.ToString();
                        }

                    }
                    else
                    {
                        // The message names this schedule for the car category.
                        throw new Exception("你有选择要申报的报表没有保存！\r\n小气车生产经营情况表！");
                    }
                }
                else
                {
                    XmlNode xml = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsClsb");
                    XmlNode xmlsub1 = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsClsb/xfssb5_fb2");
                    xml.RemoveChild(xmlsub1);

                }
                #endregion
                strXMLTemp = bwxmlall.InnerXml;
            }
            else if (xflb == "消费税其他")
            {
                #region 生成申报信息（其它）
                // Main return for other goods. The last seven saved records are totals and the
                // rows before them are details.
                OD_BB_BSY ody280 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 280, sqsj);
                if (ody280 != null)
                {
                    // With fewer than seven records, Count - 7 is negative and indexing throws.
                    List<OD_XF_QT_NSSB> model280 = BLLFactory.BLLInstance.CreateOD_XF_QT_NSSB().GetModelList("BXH=" + ody280.BXH);
                    xml_Nsssw = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsQtsb/xfssb6/sbbhead");
                    xml_Nsssw.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();
                    xml_Nsssw.ChildNodes.Item(1).InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();
                    xml_Nsssw.ChildNodes.Item(2).InnerText = OD_SB_Date.MonthStartString;
                    xml_Nsssw.ChildNodes.Item(3).InnerText = OD_SB_Date.MonthEndString;
                    // The other-goods header writes 11 into child 4.
                    xml_Nsssw.ChildNodes.Item(4).InnerText = "11";
                    xml_Nsssw.ChildNodes.Item(5).InnerText = System.DateTime.Now.ToString("yyyy-MM-dd");



                    xml_Nsssw = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsQtsb/xfssb6/sbsjxxForm6");
                    xml_Nsssw.ChildNodes.Item(0).InnerText = "06";
                    // Summary fields come from the last seven rows. For example, Count 10 uses
                    // indexes 5 to 9 here and 3 to 4 for fields 6 and 7.
                    xml_Nsssw.ChildNodes.Item(1).InnerText = model280[model280.Count - 5].YNSE.ToString();
                    // All summary positions move with Count. For example, Count 12 reads indexes 7
                    // to 11 and then 5 and 6.
                    xml_Nsssw.ChildNodes.Item(2).InnerText = model280[model280.Count - 4].YNSE.ToString();
                    xml_Nsssw.ChildNodes.Item(3).InnerText = model280[model280.Count - 3].YNSE.ToString();
                    xml_Nsssw.ChildNodes.Item(4).InnerText = model280[model280.Count - 2].YNSE.ToString();
                    xml_Nsssw.ChildNodes.Item(5).InnerText = model280[model280.Count - 1].YNSE.ToString();
                    xml_Nsssw.ChildNodes.Item(6).InnerText = model280[model280.Count - 7].YNSE.ToString();
                    xml_Nsssw.ChildNodes.Item(7).InnerText = model280[model280.Count - 6].YNSE.ToString();

                    xml_Nsssw = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsQtsb/xfssb6/slxxFrom");
                    xml_Nsssw.ChildNodes.Item(0).InnerText = string.Empty;
                    xml_Nsssw.ChildNodes.Item(1).InnerText = string.Empty;
                    xml_Nsssw.ChildNodes.Item(2).InnerText = string.Empty;
                    xml_Nsssw.ChildNodes.Item(3).InnerText = string.Empty;
                    xml_Nsssw.ChildNodes.Item(4).InnerText = string.Empty;
                    xml_Nsssw.ChildNodes.Item(5).InnerText = string.Empty;

                    xml_Nsssw = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsQtsb/xfssb6/sbsjxxGrid6");
                    // Detail rows are records 0 to Count - 9. For example, Count 10 writes rows
                    // for records 0 and 1.
                    for (int i = 0; i < model280.Count - 1 - 7; i++)
                    {
                        // The try wraps both the clone and the code lookup. A failure in either is
                        // shown as a warning, and the loop goes on to the numeric columns.
                        try
                        {
                            // i != 0 skips the first pass, so n detail records give n - 1 copies
                            // and n rows.
                            if (i != 0)
                            {
                                xml_Nsssw.InsertBefore(xml_Nsssw.ChildNodes[0].Clone(), xml_Nsssw.ChildNodes[0]);
                            }
                            // The code is looked up by name in the item-code table first, with the
                            // text-to-code mapping as fallback. A failure shows a warning and
                            // filling continues, leaving the template code.
                            OD_BB_DM_Zspm od_bb_dm_zspm = BLLFactory.BLLInstance.CreateOD_BB_DM_Zspm().GetModelByMC(model280[i].XFPMC.ToString());
                            // A code found by name is written directly, and a null result falls
                            // back to OD_XF_QT_XFPDM3.
                            if (od_bb_dm_zspm != null)
                            {
                                xml_Nsssw.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = od_bb_dm_zspm.ZSPMDM;
                            }
                            else
                            {
                                xml_Nsssw.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = OD_BB_TextToCode.OD_XF_QT_XFPDM3(model280[i].XFPMC.ToString());
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageEx.ShowWarnMsg(ex.Message);
                        }
                        // The numeric columns are written outside the try, so they are filled even
                        // when the code lookup fails.
                        xml_Nsssw.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = (i + 1).ToString();
                        xml_Nsssw.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = model280[i].SYSL.ToString();
                        xml_Nsssw.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = model280[i].XSSL.ToString();
                        xml_Nsssw.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = model280[i].XSE.ToString();
                        xml_Nsssw.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = model280[i].YNSE.ToString();
                    }
                }
                #endregion
                #region 本期准予扣除税额计算表
                if (new OD_SB_Declare().IfExistsBxxSel(282, sqsj))
                {
                    OD_BB_BSY ody282 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 282, sqsj);
                    if (ody282 != null)
                    {
                        List<OD_XF_QT_BQZYKCSEJSB> model282 = BLLFactory.BLLInstance.CreateOD_XF_QT_BQZYKCSEJSB().GetModelList("BXH=" + ody282.BXH);
                        xml_Nsssw = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsQtsb/xfssb6_fb1/bqzykcsejsbqtGrid");
                        var count = model282.Count;
                        // The template grid has a detail row followed by a subtotal row. Count - 2
                        // clones go before index 1, so Count 5 gives 5 rows: 4 details and the
                        // subtotal at index 4.
                        for (int i = 1; i <= count - 2; i++)
                        {
                            xml_Nsssw.InsertBefore(xml_Nsssw.ChildNodes.Item(0).Clone(), xml_Nsssw.ChildNodes.Item(1));
                        }
                        //处理申报表
                        for (int i = 0; i < count - 1; i++)
                        {
                            // Columns 1 to 10 are filled for each detail row. The code lookup is
                            // wrapped so that an unknown name only warns.
                            xml_Nsssw.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = (i + 1).ToString();
                            try
                            {
                                xml_Nsssw.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = OD_BB_TextToCode.OD_XF_QT_XFPDM(model282[i].YSXFPMC.ToString());
                            }
                            catch (Exception ex)
                            {
                                MessageEx.ShowWarnMsg(ex.Message);
                            }
                            xml_Nsssw.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = model282[i].QCKCWTJGSK.ToString();
                            xml_Nsssw.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = model282[i].DQSHWTJGSK.ToString();
                            xml_Nsssw.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = model282[i].QMKCWTJGSK.ToString();
                            xml_Nsssw.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = model282[i].DQZYKCWTJGSK.ToString();
                            xml_Nsssw.ChildNodes.Item(i).ChildNodes.Item(6).InnerText = model282[i].QCKCWGMJ.ToString();
                            xml_Nsssw.ChildNodes.Item(i).ChildNodes.Item(7).InnerText = model282[i].DQGJMJ.ToString();
                            xml_Nsssw.ChildNodes.Item(i).ChildNodes.Item(8).InnerText = model282[i].QMKCWGMJ.ToString();
                            xml_Nsssw.ChildNodes.Item(i).ChildNodes.Item(9).InnerText = model282[i].WGSL.ToString();
                            xml_Nsssw.ChildNodes.Item(i).ChildNodes.Item(10).InnerText = model282[i].DQZYKCWGSK.ToString();
                        }
                        //处理小计
                        xml_Nsssw.ChildNodes.Item(count - 1).ChildNodes.Item(0).InnerText = count.ToString();
                        xml_Nsssw.ChildNodes.Item(count - 1).ChildNodes.Item(5).InnerText = model282[count - 1].DQZYKCWTJGSK.ToString();
                        xml_Nsssw.ChildNodes.Item(count - 1).ChildNodes.Item(10).InnerText = model282[count - 1].DQZYKCWGSK.ToString();
                    }
                    else
                    {
                        throw new Exception("你有选择要申报的报表没有保存！\r\n本期准予扣除税额计算表！");
                    }
                }
                else
                {
                    XmlNode xml = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsQtsb");
                    XmlNode xmlsub1 = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsQtsb/xfssb6_fb1");
                    xml.RemoveChild(xmlsub1);
                }
                #endregion
                #region 准予扣除消费税凭证明细表
                if (new OD_SB_Declare().IfExistsBxxSel(284, sqsj))
                {
                    OD_BB_BSY ody284 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 284, sqsj);
                    // The grid is looked up before the null check, so a missing template node only
                    // surfaces later.
                    xml_Nsssw = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsQtsb/xfssb6_fb2/zykcxfspzmxbqtGrid");
                    if (ody284 != null)
                    {
                        List<OD_XF_QT_ZYKCXFSPZMXB> model284 = BLLFactory.BLLInstance.CreateOD_XF_QT_ZYKCXFSPZMXB().GetModelList("BXH=" + ody284.BXH);
                        var count = model284.Count;
                        // Same layout as the previous schedule: Count - 2 copies go before index
                        // 1, and the last row is the subtotal.
                        for (int i = 1; i <= count - 2; i++)
                        {
                            xml_Nsssw.InsertBefore(xml_Nsssw.ChildNodes.Item(0).Clone(), xml_Nsssw.ChildNodes.Item(1));
                        }
                        //处理申报表
                        for (int i = 0; i < count - 1; i++)
                        {
                            xml_Nsssw.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = (i + 1).ToString();
                            try
                            {
                                xml_Nsssw.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = OD_BB_TextToCode.OD_XF_QT_XFPDM(model284[i].YSXFPMC.ToString());
                            }
                            catch (Exception ex)
                            {
                                MessageEx.ShowWarnMsg(ex.Message);
                            }
                            xml_Nsssw.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = model284[i].PZLBDM.ToString();
                            xml_Nsssw.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = model284[i].PZHM.ToString();
                            xml_Nsssw.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = model284[i].KPRQ.ToString();
                            xml_Nsssw.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = model284[i].SL.ToString();
                            xml_Nsssw.ChildNodes.Item(i).ChildNodes.Item(6).InnerText = model284[i].JE.ToString();
                            xml_Nsssw.ChildNodes.Item(i).ChildNodes.Item(7).InnerText = model284[i].SYSL.ToString();
                            xml_Nsssw.ChildNodes.Item(i).ChildNodes.Item(8).InnerText = model284[i].XFSSE.ToString();
                        }
                        //处理小计
                        var tempXh = model284.Count;
                        // tempXh equals count, so the subtotal is numbered with the record count
                        // and takes XFSSE from the last record.
                        xml_Nsssw.ChildNodes.Item(count - 1).ChildNodes.Item(0).InnerText = tempXh.ToString();
                        xml_Nsssw.ChildNodes.Item(count - 1).ChildNodes.Item(8).InnerText = model284[tempXh - 1].XFSSE.ToString();
                    }
                    else
                    {
                        throw new Exception("你有选择要申报的报表没有保存！\r\n准予扣除消费税凭证明细表！");
                    }
                }
                else
                {
                    XmlNode xml = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsQtsb");
                    XmlNode xmlsub1 = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsQtsb/xfssb6_fb2");
                    xml.RemoveChild(xmlsub1);
                }

                #endregion
                #region 本期代收代缴税额计算表
                if (new OD_SB_Declare().IfExistsBxxSel(281, sqsj))
                {
                    OD_BB_BSY ody281 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 281, sqsj);
                    xml_Nsssw = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsQtsb/xfssb6_fb3/bqdsdjsejsbqtGrid");
                    if (ody281 != null)
                    {
                        List<OD_XF_QT_BQDSDJSEJSB> model281 = BLLFactory.BLLInstance.CreateOD_XF_QT_BQDSDJSEJSB().GetModelList("BXH=" + ody281.BXH);
                        var count = model281.Count;
                        // For count 1 both loops do nothing and the subtotal lands on row 0, the
                        // template detail row.
                        for (int i = 1; i <= count - 2; i++)
                        {
                            xml_Nsssw.InsertBefore(xml_Nsssw.ChildNodes.Item(0).Clone(), xml_Nsssw.ChildNodes.Item(1));
                        }
                        //处理申报表
                        for (int i = 0; i < count - 1; i++)
                        {
                            xml_Nsssw.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = (i + 1).ToString();
                            try
                            {
                                xml_Nsssw.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = OD_BB_TextToCode.OD_XF_QT_XFPDM(model281[i].YSXFPMC.ToString());
                            }
                            catch (Exception ex)
                            {
                                MessageEx.ShowWarnMsg(ex.Message);
                            }
                            xml_Nsssw.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = model281[i].SYSL.ToString();
                            xml_Nsssw.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = model281[i].STJGSL.ToString();
                            xml_Nsssw.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = model281[i].TLCPXSJG.ToString();
                            xml_Nsssw.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = model281[i].CLCB.ToString();
                            xml_Nsssw.ChildNodes.Item(i).ChildNodes.Item(6).InnerText = model281[i].JGF.ToString();
                            xml_Nsssw.ChildNodes.Item(i).ChildNodes.Item(7).InnerText = model281[i].ZCJSJG.ToString();
                            // Columns 2 to 8 take SYSL, STJGSL, TLCPXSJG, CLCB, JGF, ZCJSJG and
                            // BQDSDJSK.
                            xml_Nsssw.ChildNodes.Item(i).ChildNodes.Item(8).InnerText = model281[i].BQDSDJSK.ToString();
                        }
                        //处理小计
                        xml_Nsssw.ChildNodes.Item(count - 1).ChildNodes.Item(0).InnerText = count.ToString();
                        xml_Nsssw.ChildNodes.Item(count - 1).ChildNodes.Item(8).InnerText = model281[count - 1].BQDSDJSK.ToString();
                    }
                    else
                    {
                        throw new Exception("你有选择要申报的报表没有保存！\r\n本期代收代缴税额计算表！");
                    }
                }
                else
                {
                    XmlNode xml = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsQtsb");
                    XmlNode xmlsub1 = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsQtsb/xfssb6_fb3");
                    xml.RemoveChild(xmlsub1);
                }
                #endregion
                #region 消费税：本期减（免）税额明细表
                if (new OD_SB_Declare().IfExistsBxxSel(285, sqsj))
                {
                    OD_BB_BSY ody285 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 285, sqsj);
                    if (ody285 != null)
                    {
                        xml_Nsssw = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsQtsb/xfssb6_fb5/bqjmsemxbGrid");
                        var Model285 = BLLFactory.BLLInstance.CreateOD_XF_Com_Jmmxb().GetModelList("BXH=" + ody285.BXH);
                        for (int i = 2; i < Model285.Count; i++)
                        {
                            if (Model285.Count > 2)
                                xml_Nsssw.InsertBefore(xml_Nsssw.ChildNodes[0].Clone(), xml_Nsssw.ChildNodes[0]);
                        }
                        // As elsewhere, the last saved record is left out of the grid.
                        for (int i = 0; i < Model285.Count - 1; i++)
                        {
                            xml_Nsssw.ChildNodes[i].ChildNodes[0].InnerText = (i + 1).ToString();
                            // Category 4 in AnalysisZspmdm is the table for the other-goods names
                            // with their rate suffixes.
                            xml_Nsssw.ChildNodes[i].ChildNodes[1].InnerText = AnalysisZspmdm(Model285[i].YSXFPMC.ToString(), 4);
                            xml_Nsssw.ChildNodes[i].ChildNodes[2].InnerText = Model285[i].JmxzDM.ToString();
                            xml_Nsssw.ChildNodes[i].ChildNodes[3].InnerText = Model285[i].JmxmDM.ToString();
                            xml_Nsssw.ChildNodes[i].ChildNodes[4].InnerText = Model285[i].JMJE.ToString();
                            xml_Nsssw.ChildNodes[i].ChildNodes[5].InnerText = Model285[i].SYSL_CJ.ToString();
                            xml_Nsssw.ChildNodes[i].ChildNodes[6].InnerText = Model285[i].JMSL.ToString();
                            xml_Nsssw.ChildNodes[i].ChildNodes[7].InnerText = Model285[i].SYSL_CL.ToString();
                            xml_Nsssw.ChildNodes[i].ChildNodes[8].InnerText = Model285[i].JMSE.ToString();
                            xml_Nsssw.ChildNodes[i].ChildNodes[9].InnerText = string.Empty;
                        }
                    }
                    else
                    {
                        throw new Exception("你有选择要申报的报表没有保存！\r\n消费税：本期减(免)税额明细表！");
                    }
                }
                else
                {
                    XmlNode xml = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsQtsb");
                    XmlNode xmlsub1 = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsQtsb/xfssb6_fb5");
                    xml.RemoveChild(xmlsub1);
                }
                #endregion
                #region 生产经营情况表
                // The selection check uses the month string and the record is loaded with the year
                // string, as in the alcohol and car branches.
                if (new OD_SB_Declare().IfExistsBxxSel(283, OD_SB_Date.MonthString))
                {
                    OD_BB_BSY ody283 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 283, OD_SB_Date.YearString);
                    if (ody283 != null)
                    {
                        xml_Nsssw = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsQtsb/xfssb6_fb4/scjyqkbqtGrid");
                        var model283 = BLLFactory.BLLInstance.CreateOD_XF_QT_SCJYQKB().GetModelList("BXH=" + ody283.BXH);
                        var count = model283.Count;
                        // Rows are appended after the template row, giving count rows. All records
                        // are written and there is no subtotal row.
                        for (int i = 1; i <= count - 1; i++)
                        {
                            // count - 1 appends give count rows. With no records, nothing is
                            // filled and the template row remains.
                            xml_Nsssw.AppendChild(xml_Nsssw.ChildNodes.Item(0).Clone());
                        }
                        //处理申报表
                        for (int i = 0; i < count; i++)
                        {
                            xml_Nsssw.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = (i + 1).ToString();
                            try
                            {
                                // An unknown name only warns, leaving the template code in column
                                // 1.
                                xml_Nsssw.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = OD_BB_TextToCode.OD_XF_QT_XFPDM(model283[i].YSXFPMC.ToString());
                            }
                            catch (Exception ex)
                            {
                                MessageEx.ShowWarnMsg(ex.Message);
                            }
                            // Columns 2 to 7 take SCSL, XSSL, WTJGSHXSSL, WTJGSHXSE, CKMSXSSL and
                            // CKMSXSE.
                            xml_Nsssw.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = model283[i].SCSL.ToString();
                            xml_Nsssw.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = model283[i].XSSL.ToString();
                            xml_Nsssw.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = model283[i].WTJGSHXSSL.ToString();
                            xml_Nsssw.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = model283[i].WTJGSHXSE.ToString();
                            xml_Nsssw.ChildNodes.Item(i).ChildNodes.Item(6).InnerText = model283[i].CKMSXSSL.ToString();
                            xml_Nsssw.ChildNodes.Item(i).ChildNodes.Item(7).InnerText = model283[i].CKMSXSE.ToString();
                        }
                    }
                    else
                    {
                        throw new Exception("你有选择要申报的报表没有保存！\r\n生产经营情况表！");
                    }
                }
                else
                {
                    XmlNode xml = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsQtsb");
                    XmlNode xmlsub1 = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsQtsb/xfssb6_fb4");
                    xml.RemoveChild(xmlsub1);
                }
                #endregion
                strXMLTemp = bwxmlall.InnerXml;
            }
            else if (xflb == "消费税电池")
            {
                #region 生成申报信息（电池）
                // The battery main return has no selection check. A missing report 260 record
                // leaves xfssb7 with template text.
                OD_BB_BSY ody260 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 260, sqsj);
                if (ody260 != null)
                {
                    List<OD_XF_DC_ZB> model260 = BLLFactory.BLLInstance.CreateOD_XF_DC_ZB().GetModelList("BXH=" + ody260.BXH);
                    xml_Nsssw = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsDcsb/xfssb7/sbbhead");

                    xml_Nsssw.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();
                    xml_Nsssw.ChildNodes.Item(1).InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();
                    // In this block's header, the filing type and date are children 2 and 3, and
                    // the period start and end are children 4 and 5. The order differs from the
                    // other categories.
                    xml_Nsssw.ChildNodes.Item(2).InnerText = "11";
                    xml_Nsssw.ChildNodes.Item(3).InnerText = System.DateTime.Now.ToString("yyyy-MM-dd");
                    xml_Nsssw.ChildNodes.Item(4).InnerText = OD_SB_Date.MonthStartString;
                    xml_Nsssw.ChildNodes.Item(5).InnerText = OD_SB_Date.MonthEndString;
                    xml_Nsssw = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsDcsb/xfssb7/sbsjxxForm7");
                    // Child 0 repeats the report code 07. The reads reach index 9, so at least ten
                    // records are needed.
                    xml_Nsssw.ChildNodes.Item(0).InnerText = "07";
                    // Summary fields come from saved rows 5 to 9, then rows 3 and 4.
                    xml_Nsssw.ChildNodes.Item(1).InnerText = model260[5].YNSE.ToString();
                    xml_Nsssw.ChildNodes.Item(2).InnerText = model260[6].YNSE.ToString();
                    xml_Nsssw.ChildNodes.Item(3).InnerText = model260[7].YNSE.ToString();
                    xml_Nsssw.ChildNodes.Item(4).InnerText = model260[8].YNSE.ToString();
                    xml_Nsssw.ChildNodes.Item(5).InnerText = model260[9].YNSE.ToString();
                    xml_Nsssw.ChildNodes.Item(6).InnerText = model260[3].YNSE.ToString();
                    xml_Nsssw.ChildNodes.Item(7).InnerText = model260[4].YNSE.ToString();
                    xml_Nsssw = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsDcsb/xfssb7/slxxFrom");
                    xml_Nsssw.ChildNodes.Item(0).InnerText = string.Empty;
                    xml_Nsssw.ChildNodes.Item(1).InnerText = string.Empty;
                    xml_Nsssw.ChildNodes.Item(2).InnerText = string.Empty;
                    xml_Nsssw.ChildNodes.Item(3).InnerText = string.Empty;
                    xml_Nsssw.ChildNodes.Item(4).InnerText = string.Empty;
                    xml_Nsssw.ChildNodes.Item(5).InnerText = string.Empty;
                    xml_Nsssw = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsDcsb/xfssb7/sbsjxxGrid7");
                    List<string> zsdmy260 = new FxOpr().GetZspmByZsxm("10102");
                    // One row per code, each copy placed before the template row.
                    for (int i = 0; i < zsdmy260.Count - 1; i++)
                    {
                        xml_Nsssw.InsertBefore(xml_Nsssw.ChildNodes[0].Clone(), xml_Nsssw.ChildNodes[0]);
                    }
                    // Only codes 101021601 and 101021699 are filled. The second code reads the
                    // record at i + 1, one past its row index, so the saved list has a row between
                    // the two codes.
                    for (int i = 0; i < zsdmy260.Count; i++)
                    {
                        // Codes other than these two leave their rows unfilled. Records are read
                        // by the code's position in the list, not by matching PMDM.
                        if (zsdmy260[i].ToString() == "101021601")
                        {
                            xml_Nsssw.ChildNodes[i].ChildNodes[0].InnerText = (i + 1).ToString();
                            xml_Nsssw.ChildNodes[i].ChildNodes[1].InnerText = zsdmy260[i].ToString();
                            OD_BB_DM_Zspm zspmmb = BLLFactory.BLLInstance.CreateOD_BB_DM_Zspm().GetModelByDM(zsdmy260[i]);
                            // A code missing from the code table gives a null zspmmb, and this
                            // line throws.
                            xml_Nsssw.ChildNodes[i].ChildNodes[2].InnerText = zspmmb.SL.ToString();
                            xml_Nsssw.ChildNodes[i].ChildNodes[3].InnerText = model260[i].XSSL.ToString();
                            xml_Nsssw.ChildNodes[i].ChildNodes[4].InnerText = model260[i].XSE.ToString();
                            xml_Nsssw.ChildNodes[i].ChildNodes[5].InnerText = model260[i].YNSE.ToString();
                        }
                        else if (zsdmy260[i].ToString() == "101021699")
                        {
                            xml_Nsssw.ChildNodes[i].ChildNodes[0].InnerText = (i + 1).ToString();
                            xml_Nsssw.ChildNodes[i].ChildNodes[1].InnerText = zsdmy260[i].ToString();
                            OD_BB_DM_Zspm zspmmb = BLLFactory.BLLInstance.CreateOD_BB_DM_Zspm().GetModelByDM(zsdmy260[i]);
                            xml_Nsssw.ChildNodes[i].ChildNodes[2].InnerText = zspmmb.SL.ToString();
                            xml_Nsssw.ChildNodes[i].ChildNodes[3].InnerText = model260[i + 1].XSSL.ToString();
                            xml_Nsssw.ChildNodes[i].ChildNodes[4].InnerText = model260[i + 1].XSE.ToString();
                            xml_Nsssw.ChildNodes[i].ChildNodes[5].InnerText = model260[i + 1].YNSE.ToString();
                        }
                    }
                }
                #endregion
                #region 消费税：本期减（免）税额计算表
                if (new OD_SB_Declare().IfExistsBxxSel(261, sqsj))
                {
                    OD_BB_BSY ody261 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 261, sqsj);

                    if (ody261 != null)
                    {
                        xml_Nsssw = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsDcsb/xfssb7_fb1/bqjmsejsbdcGrid");
                        var model261 = BLLFactory.BLLInstance.CreateOD_XF_DC_JM().GetModelList("BXH=" + ody261.BXH);
                        // Seven fixed rows, so at least 7 saved records are required.
                        for (int i = 0; i < 7; i++)
                        {
                            // Column 1 is not written and keeps the template text. Columns 2 to 5
                            // take BQJMSL, BQJMXSE, SYSL and BQJMSE.
                            xml_Nsssw.ChildNodes[i].ChildNodes[0].InnerText = (i + 1).ToString();
                            xml_Nsssw.ChildNodes[i].ChildNodes[2].InnerText = model261[i].BQJMSL.ToString();
                            xml_Nsssw.ChildNodes[i].ChildNodes[3].InnerText = model261[i].BQJMXSE.ToString();
                            xml_Nsssw.ChildNodes[i].ChildNodes[4].InnerText = model261[i].SYSL.ToString();
                            xml_Nsssw.ChildNodes[i].ChildNodes[5].InnerText = model261[i].BQJMSE.ToString();
                        }
                    }
                    else
                    {
                        throw new Exception("你有选择要申报的报表没有保存！\r\n消费税：本期减(免)税额明细表！");
                    }
                }
                else
                {
                    XmlNode xml = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsDcsb");
                    XmlNode xmlsub1 = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsDcsb/xfssb7_fb1");
                    xml.RemoveChild(xmlsub1);
                }
                #endregion
                #region 本期代收代缴税额计算表
                if (new OD_SB_Declare().IfExistsBxxSel(262, sqsj))
                {
                    OD_BB_BSY ody262 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 262, sqsj);
                    xml_Nsssw = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsDcsb/xfssb7_fb2/bqdsdjsejsbdcGrid");
                    if (ody262 != null)
                    {
                        List<OD_XF_DC_DSDJ> model262 = BLLFactory.BLLInstance.CreateOD_XF_DC_DSDJ().GetModelList("BXH=" + ody262.BXH);
                        // Two fixed rows. Columns 2 to 9 take eight saved records, FJMSDC for row
                        // 0 and JMSDC for row 1.
                        for (int i = 0; i < 8; i++)
                        {
                            // Column i + 2 covers columns 2 to 9 and reads records 0 to 7, so
                            // eight records are required.
                            xml_Nsssw.ChildNodes[0].ChildNodes[i + 2].InnerText = model262[i].FJMSDC.ToString();
                            xml_Nsssw.ChildNodes[1].ChildNodes[i + 2].InnerText = model262[i].JMSDC.ToString();
                        }
                    }
                    else
                    {
                        throw new Exception("你有选择要申报的报表没有保存！\r\n本期代收代缴税额计算表！");
                    }
                }
                else
                {
                    XmlNode xml = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsDcsb");
                    XmlNode xmlsub1 = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsDcsb/xfssb7_fb2");
                    xml.RemoveChild(xmlsub1);
                }
                #endregion
                #region 消费税：本期减（免）税额明细表
                if (new OD_SB_Declare().IfExistsBxxSel(263, sqsj))
                {
                    OD_BB_BSY ody263 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 263, sqsj);
                    if (ody263 != null)
                    {
                        xml_Nsssw = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsDcsb/xfssb7_fb3/bqjmsemxbGrid");
                        var Model263 = BLLFactory.BLLInstance.CreateOD_XF_Com_Jmmxb().GetModelList("BXH=" + ody263.BXH);
                        for (int i = 2; i < Model263.Count; i++)
                        {
                            if (Model263.Count > 2)
                                xml_Nsssw.InsertBefore(xml_Nsssw.ChildNodes[0].Clone(), xml_Nsssw.ChildNodes[0]);
                        }
                        // Same rule as the other reduction details: Count - 1 rows are filled.
                        for (int i = 0; i < Model263.Count - 1; i++)
                        {
                            xml_Nsssw.ChildNodes[i].ChildNodes[0].InnerText = (i + 1).ToString();
                            // The two battery names map to the two codes, and any other name
                            // clears the code.
                            if (Model263[i].YSXFPMC.ToString() == "电池（不含铅蓄电池）")
                            {
                                xml_Nsssw.ChildNodes[i].ChildNodes[1].InnerText = "101021601";
                            }
                            else if (Model263[i].YSXFPMC.ToString() == "铅蓄电池")
                            {
                                xml_Nsssw.ChildNodes[i].ChildNodes[1].InnerText = "101021699";
                            }
                            else
                            {
                                xml_Nsssw.ChildNodes[i].ChildNodes[1].InnerText = "";
                            }
                            xml_Nsssw.ChildNodes[i].ChildNodes[2].InnerText = Model263[i].JmxzDM.ToString();
                            xml_Nsssw.ChildNodes[i].ChildNodes[3].InnerText = Model263[i].JmxmDM.ToString();
                            xml_Nsssw.ChildNodes[i].ChildNodes[4].InnerText = Model263[i].JMJE.ToString();
                            xml_Nsssw.ChildNodes[i].ChildNodes[5].InnerText = Model263[i].SYSL_CJ.ToString();
                            xml_Nsssw.ChildNodes[i].ChildNodes[6].InnerText = Model263[i].JMSL.ToString();
                            xml_Nsssw.ChildNodes[i].ChildNodes[7].InnerText = Model263[i].SYSL_CL.ToString();
                            xml_Nsssw.ChildNodes[i].ChildNodes[8].InnerText = Model263[i].JMSE.ToString();
                            xml_Nsssw.ChildNodes[i].ChildNodes[9].InnerText = string.Empty;
                        }
                    }
                    else
                    {
                        throw new Exception("你有选择要申报的报表没有保存！\r\n消费税：本期减(免)税额明细表！");
                    }
                }
                else
                {
                    XmlNode xml = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsDcsb");
                    XmlNode xmlsub1 = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsDcsb/xfssb7_fb3");
                    xml.RemoveChild(xmlsub1);
                }
                #endregion
                // The battery branch ends with xfssb7 and whichever schedules were filled.
                strXMLTemp = bwxmlall.InnerXml;
            }
            else if (xflb == "消费税涂料")
            {
                #region 生成申报信息（涂料）
                // The coatings main return follows the battery pattern and has no selection check.
                OD_BB_BSY ody270 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 270, sqsj);
                if (ody270 != null)
                {
                    List<OD_XF_TL_ZB> model270 = BLLFactory.BLLInstance.CreateOD_XF_TL_ZB().GetModelList("BXH=" + ody270.BXH);
                    xml_Nsssw = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsTlsb/xfssb8/sbbhead");

                    // Same header order as the battery block: filing type and date, then the
                    // period.
                    xml_Nsssw.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();
                    xml_Nsssw.ChildNodes.Item(1).InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();
                    xml_Nsssw.ChildNodes.Item(2).InnerText = "11";
                    xml_Nsssw.ChildNodes.Item(3).InnerText = System.DateTime.Now.ToString("yyyy-MM-dd");
                    xml_Nsssw.ChildNodes.Item(4).InnerText = OD_SB_Date.MonthStartString;
                    xml_Nsssw.ChildNodes.Item(5).InnerText = OD_SB_Date.MonthEndString;
                    // The coatings block uses the Form6 and Grid6 node names. Summary fields come
                    // from saved rows 3 to 7, then rows 1 and 2, and the single grid row comes
                    // from row 0.
                    xml_Nsssw = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsTlsb/xfssb8/sbsjxxForm6");
                    xml_Nsssw.ChildNodes.Item(0).InnerText = "08";
                    xml_Nsssw.ChildNodes.Item(1).InnerText = model270[3].YNSE.ToString();
                    xml_Nsssw.ChildNodes.Item(2).InnerText = model270[4].YNSE.ToString();
                    xml_Nsssw.ChildNodes.Item(3).InnerText = model270[5].YNSE.ToString();
                    xml_Nsssw.ChildNodes.Item(4).InnerText = model270[6].YNSE.ToString();
                    xml_Nsssw.ChildNodes.Item(5).InnerText = model270[7].YNSE.ToString();
                    xml_Nsssw.ChildNodes.Item(6).InnerText = model270[1].YNSE.ToString();
                    xml_Nsssw.ChildNodes.Item(7).InnerText = model270[2].YNSE.ToString();
                    xml_Nsssw = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsTlsb/xfssb8/slxxFrom");
                    xml_Nsssw.ChildNodes.Item(0).InnerText = string.Empty;
                    xml_Nsssw.ChildNodes.Item(1).InnerText = string.Empty;
                    xml_Nsssw.ChildNodes.Item(2).InnerText = string.Empty;
                    xml_Nsssw.ChildNodes.Item(3).InnerText = string.Empty;
                    xml_Nsssw.ChildNodes.Item(4).InnerText = string.Empty;
                    xml_Nsssw.ChildNodes.Item(5).InnerText = string.Empty;
                    xml_Nsssw = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsTlsb/xfssb8/sbsjxxGrid6");
                    // Only columns 3 to 5 of the single grid row are written. Columns 0 to 2 keep
                    // their template text.
                    xml_Nsssw.ChildNodes.Item(0).ChildNodes.Item(3).InnerText = model270[0].XSSL.ToString();
                    xml_Nsssw.ChildNodes.Item(0).ChildNodes.Item(4).InnerText = model270[0].XSE.ToString();
                    xml_Nsssw.ChildNodes.Item(0).ChildNodes.Item(5).InnerText = model270[0].YNSE.ToString();
                }
                #endregion
                #region 消费税：本期减（免）税额计算表
                if (new OD_SB_Declare().IfExistsBxxSel(271, sqsj))
                {
                    OD_BB_BSY ody271 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 271, sqsj);

                    if (ody271 != null)
                    {
                        xml_Nsssw = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsTlsb/xfssb8_fb1/bqjmsejsbtlGrid");
                        var model271 = BLLFactory.BLLInstance.CreateOD_XF_TL_JM().GetModelList("BXH=" + ody271.BXH);
                        // One existing row per record. No rows are cloned, so more records than
                        // template rows throws.
                        for (int i = 0; i < model271.Count; i++)
                        {
                            // Column 1 is not written. Columns 2 to 5 take SYSL, BQJMSL, BQJMXSE
                            // and BQJMSE.
                            xml_Nsssw.ChildNodes[i].ChildNodes[0].InnerText = (i + 1).ToString();
                            xml_Nsssw.ChildNodes[i].ChildNodes[2].InnerText = model271[i].SYSL.ToString();
                            xml_Nsssw.ChildNodes[i].ChildNodes[3].InnerText = model271[i].BQJMSL.ToString();
                            xml_Nsssw.ChildNodes[i].ChildNodes[4].InnerText = model271[i].BQJMXSE.ToString();
                            xml_Nsssw.ChildNodes[i].ChildNodes[5].InnerText = model271[i].BQJMSE.ToString();
                        }
                    }
                    else
                    {
                        throw new Exception("你有选择要申报的报表没有保存！\r\n消费税：本期减(免)税额明细表！");
                    }
                }
                else
                {
                    XmlNode xml = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsTlsb");
                    XmlNode xmlsub1 = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsTlsb/xfssb8_fb1");
                    xml.RemoveChild(xmlsub1);
                }
                #endregion
                #region 本期代收代缴税额计算表
                if (new OD_SB_Declare().IfExistsBxxSel(272, sqsj))
                {
                    OD_BB_BSY ody272 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 272, sqsj);
                    if (ody272 != null)
                    {
                        List<OD_XF_TL_DSDJ> model272 = BLLFactory.BLLInstance.CreateOD_XF_TL_DSDJ().GetModelList("BXH=" + ody272.BXH);
                        xml_Nsssw = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsTlsb/xfssb8_fb2/bqdsdjsejsbtlGrid");
                        // Starts at 1, so saved row 0 is skipped. Rows 1 to 7 fill columns 3 to 9
                        // of the two fixed rows.
                        for (int i = 1; i < 8; i++)
                        {
                            // For i from 1 to 7, column i + 2 covers columns 3 to 9, and column 2
                            // keeps its template text.
                            xml_Nsssw.ChildNodes[0].ChildNodes[i + 2].InnerText = model272[i].FJMSTL.ToString();
                            xml_Nsssw.ChildNodes[1].ChildNodes[i + 2].InnerText = model272[i].JMSTL.ToString();
                        }
                    }
                    else
                    {
                        throw new Exception("你有选择要申报的报表没有保存！\r\n本期代收代缴税额计算表！");
                    }
                }
                else
                {
                    XmlNode xml = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsTlsb");
                    XmlNode xmlsub1 = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsTlsb/xfssb8_fb2");
                    xml.RemoveChild(xmlsub1);
                }
                #endregion
                #region 消费税：本期减（免）税额明细表
                if (new OD_SB_Declare().IfExistsBxxSel(273, sqsj))
                {
                    OD_BB_BSY ody273 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 273, sqsj);
                    if (ody273 != null)
                    {
                        xml_Nsssw = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsTlsb/xfssb8_fb3/bqjmsemxbGrid");
                        var Model273 = BLLFactory.BLLInstance.CreateOD_XF_Com_Jmmxb().GetModelList("BXH=" + ody273.BXH);
                        for (int i = 2; i < Model273.Count; i++)
                        {
                            if (Model273.Count > 2)
                                xml_Nsssw.InsertBefore(xml_Nsssw.ChildNodes[0].Clone(), xml_Nsssw.ChildNodes[0]);
                        }
                        // Count - 1 rows are filled, as in the other reduction-detail grids.
                        for (int i = 0; i < Model273.Count - 1; i++)
                        {
                            xml_Nsssw.ChildNodes[i].ChildNodes[0].InnerText = (i + 1).ToString();
                            // Only the name "涂料" sets a code, and others keep the template text.
                            if (Model273[i].YSXFPMC.ToString() == "涂料")
                            {
                                xml_Nsssw.ChildNodes[i].ChildNodes[1].InnerText = "101021700";
                            }
                            xml_Nsssw.ChildNodes[i].ChildNodes[2].InnerText = Model273[i].JmxzDM.ToString();
                            xml_Nsssw.ChildNodes[i].ChildNodes[3].InnerText = Model273[i].JmxmDM.ToString();
                            xml_Nsssw.ChildNodes[i].ChildNodes[4].InnerText = Model273[i].JMJE.ToString();
                            xml_Nsssw.ChildNodes[i].ChildNodes[5].InnerText = Model273[i].SYSL_CJ.ToString();
                            xml_Nsssw.ChildNodes[i].ChildNodes[6].InnerText = Model273[i].JMSL.ToString();
                            xml_Nsssw.ChildNodes[i].ChildNodes[7].InnerText = Model273[i].SYSL_CL.ToString();
                            xml_Nsssw.ChildNodes[i].ChildNodes[8].InnerText = Model273[i].JMSE.ToString();
                            xml_Nsssw.ChildNodes[i].ChildNodes[9].InnerText = string.Empty;
                        }
                    }
                    else
                    {
                        throw new Exception("你有选择要申报的报表没有保存！\r\n消费税：本期减(免)税额明细表！");
                    }
                }
                else
                {
                    XmlNode xml = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsTlsb");
                    XmlNode xmlsub1 = SBBW_XmlOpr.GetNodeByPath(bwxmlall, "taxML/xfssbSbbdxxVO/xfsTlsb/xfssb8_fb3");
                    xml.RemoveChild(xmlsub1);
                }
                #endregion
                // The coatings branch ends with xfssb8 and whichever schedules were filled.
                strXMLTemp = bwxmlall.InnerXml;
            }
            else
            {
                strXMLTemp = string.Empty;
            }

            // Returns the whole document text, including the declaration, if the template has one.
            return strXMLTemp;
        }
        /// <summary>
        /// 把应税消费品名称解析为征收品目代码，XF_LB为消费税种类别(0为成品油，1为小汽车，2为酒及酒精，3为烟类，4为其他)
        /// </summary>
        /// <param name="zspmmc">应税消费品名称</param>
        /// <param name="XF_LB">消费税种类别</param>
        /// <returns>征收品目代码，无法解析时为空</returns>
        private string AnalysisZspmdm(string zspmmc, int XF_LB)
        {
            // The name is trimmed before matching. Any other category number or unknown name gives
            // an empty string, never null.
            if (XF_LB == 0)
            {
                // Trim on a null name throws NullReferenceException. After trimming, the match is
                // exact, so '汽油 ' matches but '汽油(92)' does not.
                switch (zspmmc.Trim())
                {
                    // For example, a stored name 汽油 returns 101020609, which goes into column 1 of
                    // the reduction grid.
                    case "汽油":
                        return ("101020609");
                    case "柴油":
                        return ("101020603");
                    case "石脑油":
                        return ("101020605");
                    case "溶剂油":
                        return ("101020606");
                    case "燃料油":
                        return ("101020608");
                    case "润滑油":
                        return ("101020607");
                    case "航空煤油":
                        return ("101020604");
                    default:
                        return string.Empty;

                }
            }
            else if (XF_LB == 1)
            {
                switch (zspmmc.Trim())
                {
                    case "气缸容量≤1.0升":
                        return ("101020901");
                    case "1.0升＜气缸容量≤1.5升":
                        return ("101020902");
                    case "1.5升＜气缸容量≤2.0升":
                        return ("101020903");
                    case "2.0升＜气缸容量≤2.5升":
                        return ("101020904");
                    case "2.5升＜气缸容量≤3.0升":
                        return ("101020905");
                    case "3.0升＜气缸容量≤4.0升":
                        return ("101020906");
                    case "气缸容量＞4.0升":
                        return ("101020907");
                    case "中轻型商用客车":
                        return ("101021000");
                    default:
                        return string.Empty;
                }
            }
            else if (XF_LB == 2)
            {
                // Category 2 also maps a general 酒 entry and 酒精, beyond the codes that the alcohol
                // main grid fills.
                switch (zspmmc.Trim())
                {
                    case "酒":
                        return ("101020200");
                    case "粮食白酒（从价计算）":
                        return ("101020201");
                    case "粮食白酒（从量计算）":
                        return ("101020202");
                    case "薯类白酒（从价计算）":
                        return ("101020203");
                    case "薯类白酒（从量计算）":
                        return ("101020204");
                    case "黄酒":
                        return ("101020205");
                    case "啤酒（3000元/吨以上）":
                        return ("101020206");
                    case "啤酒（3000元/吨以下）":
                        return ("101020207");
                    case "酒精":
                        return ("101020208");
                    case "其他酒":
                        return ("101020299");
                    default:
                        return string.Empty;
                }

            }
            else if (XF_LB == 3)
            {
                // These names use full-width parentheses exactly as stored, so a half-width
                // version does not match.
                switch (zspmmc.Trim())
                {
                    case "卷烟（调拨价70元（不含增值税）/条以下，从量计算）":
                        return ("101020105");
                    case "卷烟（调拨价70元（不含增值税）/条以上（含70元），从量计算）":
                        return ("101020104");
                    case "卷烟（调拨价70元（不含增值税）/条以下，从价计算）":
                        return ("101020102");
                    case "卷烟（调拨价70元（不含增值税）/条以上（含70元），从价计算）":
                        return ("101020101");
                    // The last two tobacco codes here are the ones that the tobacco main grid
                    // fills with fixed rate texts.
                    case "雪茄烟":
                        return ("101020107");
                    case "烟丝":
                        return ("101020108");
                    default:
                        return string.Empty;
                }

            }
            else if (XF_LB == 4)
            {
                switch (zspmmc.Trim())
                {

                    // The names here include the rate suffix exactly as stored, for example
                    // ":30%".
                    case "化妆品:30%":
                        return ("101020300");
                    // The names in this category use half-width parentheses, unlike categories 2
                    // and 3.
                    case "贵重首饰及珠宝宝石:10%":
                        return ("101020499");
                    case "金银首饰(铂金首饰、钻石及钻石饰品):5%":
                        return ("101020401");
                    case "鞭炮焰火:15%":
                        return ("101020500");
                    case "汽车轮胎:17%":
                        return ("101020700");
                    case "摩托车(排量＞250毫升):10%":
                        return ("101020802");
                    case "摩托车(排量≤250毫升):3%":
                        return ("101020803");
                    case "高尔夫及球具:10%":
                        return ("101021100");
                    case "高档手表:20%":
                        return ("101021200");
                    case "游艇:10%":
                        return ("101021300");
                    case "木制一次性筷子:5%":
                        return ("101021400");
                    case "实木地板:5%":
                        return ("101021500");
                    default:
                        return string.Empty;
                }
            }
            else
            {
                // Numbers outside 0 to 4 return empty without reading the name, so a null name
                // does not throw in that case.
                return string.Empty;
            }

        }

        /// <summary>
        /// CloneNode copies child 0 on each call, so a grid must be fully grown before any row is
        /// filled. Otherwise later copies would carry filled text.
        /// </summary>
        private void CloneNode(XmlNode subxmlnode)
        {
            // Appends a deep copy of the first child to the end. The node must have at least one
            // child, or the null copy throws.
            subxmlnode.AppendChild(subxmlnode.ChildNodes.Item(0).CloneNode(true));
        }

    }
}
