/*
 * Builds the list of OD_BB_BXX report entries that the form shows for one tax category, picked by
 * the category text passed in. Each case loads a base list from
 * BLLInstance.CreateOD_BB_BXX().GetModelList. The number it passes is fixed by the case and, for
 * some categories, by which rbLB radio button is checked. Every list loaded is sorted by OrderNo.
 * Several cases then drop or keep entries by BDH, using the end date in dateTimePicker2, the span
 * between the two pickers, the radJdcx control or values read from OD_SB_Config. The method also
 * clears the shared pubXMLFileLst first, and returns an empty list when no case matches.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.Common.Http4J;
using Ionic.Zip;
using System.Runtime.Remoting.Messaging;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using System.Xml.Serialization;
using FarPoint.Win.Spread.DrawingSpace;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using System.Xml.Linq;


namespace Pelbevio.eTax.OnlineDeclare.Forms.SB
{
    public partial class frmOD_WQ_WQSJCXNew : Form, IMessageFilter
    {
            /// <summary>
            /// Returns the entry list for category SZ. The result depends on the state of the
            /// form's pickers, radio buttons and radJdcx at the moment of the call, so set those
            /// first.
            /// </summary>
            private List<OD_BB_BXX> LoadAllOD_XMLFileInfo(string SZ)
            {
                // pubXMLFileLst is emptied on every call, whatever SZ holds, and this method does
                // not add anything back to it.
                pubXMLFileLst.Clear();
                DateTime dateTime1;
                // dateTime1 is read only in the short-period income tax branch that loads list
                // 422, where its month is compared with the end month.
                dateTime1 = dateTimePicker1.Value;
                DateTime dateTime2;
                dateTime2 = dateTimePicker2.Value;
                // Starts empty, so an SZ with no case, or a radio-button case with no button
                // checked, returns an empty list rather than null.
                List<OD_BB_BXX> List_OD_BB_XML = new List<OD_BB_BXX>();
                string szlbName = cmbSZLB.Text.Trim();
                // SZ is matched by exact string equality, so surrounding spaces or any other label
                // fall through to the empty result.
                switch (SZ)
                {
                    case "增值税":
                        // With rbLB0 checked, list 10 is filtered by end date and by radJdcx.
                        // Otherwise list 11 is filtered by two config flags.
                        if (rbLB0.Checked == true)
                        {
                            List<OD_BB_BXX> L1 = BLLInstance.CreateOD_BB_BXX().GetModelList(10);
                            // The list is sorted before filtering, and neither Except nor Remove
                            // changes the order of what stays.
                            L1 = L1.OrderBy(r => r.OrderNo).ToList();
                            List<OD_BB_BXX> L2 = new List<OD_BB_BXX>();
                            // The test is strictly after, and the picker value carries a time of
                            // day. A value on 2019-04-01 later than midnight already takes this
                            // branch. Convert.ToDateTime parses the text with the current culture.
                            if (dateTime2 > Convert.ToDateTime("2019-04-01"))
                            {
                                for (int i = 0; i < L1.Count; i++)
                                {
                                    // For an end date after 2019-04-01, these seven BDH values are
                                    // set aside in L2 and taken out of L1 below.
                                    if (((((((L1[i].BDH == 110) || (L1[i].BDH == 115)) || (L1[i].BDH == 117)) || (L1[i].BDH == 1011610)) || (L1[i].BDH == 1021610)) || (L1[i].BDH == 1031610)) || (L1[i].BDH == 1041610))
                                    {
                                        L2.Add(L1[i]);
                                    }
                                }
                            }
                            else
                            {
                                for (int i = 0; i < L1.Count; i++)
                                {
                                    // For earlier end dates, BDH 101 to 104 are set aside instead.
                                    if (((L1[i].BDH == 101) || (L1[i].BDH == 102)) || (L1[i].BDH == 103) || (L1[i].BDH == 104))
                                    {
                                        L2.Add(L1[i]);
                                    }
                                }
                            } 
                            // Except returns the entries of L1 that are not in L2, in L1's order.
                            // As a set operation it also yields each remaining entry only once.
                            L1 = L1.Except(L2).ToList();
                            // When radJdcx is checked, the entry with BDH 119 is taken out as
                            // well, after the date filter.
                            if (radJdcx.Checked)
                            {
                                for (int i = 0; i < L1.Count; i++)
                                {
                                    if (L1[i].BDH == 119)
                                    {                              
                                        L1.Remove(L1[i]);
                                    }
                                }
                            }
                            List_OD_BB_XML = L1;
                        }
                        else
                        {
                            // List 11 is filtered first and sorted at the end, so the result comes
                            // back in OrderNo order.
                            List<OD_BB_BXX> L1 = BLLInstance.CreateOD_BB_BXX().GetModelList(11);
                            // Both flags come from OD_SB_Config. For the first, null or empty
                            // means no filtering. For the second, null, empty and "N" are treated
                            // alike below.
                            string jdcxcf = new OD_SB_Config().GetValue(EnumOD_SB_Config.IS_JDCXCFZZS);
                            string zzscf = new OD_SB_Config().GetValue(EnumOD_SB_Config.IS_ZZSSDWYZZSCSDSXWYJSFQYCXCFZZS);
                            if ((jdcxcf != null) && !string.IsNullOrEmpty(jdcxcf))
                            {
                                // Only the exact value "01" drops the entry with BDH 121.
                                if (jdcxcf == "01")
                                {
                                    for (int i = 0; i < L1.Count; i++)
                                    {
                                        if (L1[i].BDH == 121)
                                        {
                                            L1.Remove(L1[i]);
                                        }
                                    }
                                }
                            }
                            if ((zzscf != null) && !string.IsNullOrEmpty(zzscf))
                            {
                                // A value of "Y" drops BDH 130, while null, empty or "N" drops BDH
                                // 132 in the next block. Any other value, such as "X", keeps both
                                // entries.
                                if (zzscf == "Y")
                                {
                                    for (int i = 0; i < L1.Count; i++)
                                    {
                                        if (L1[i].BDH == 130)
                                        {
                                            L1.Remove(L1[i]);
                                        }
                                    }
                                }
                            }                          
                            // This test cannot hold when the "Y" test above did, so at most one of
                            // BDH 130 and 132 is dropped.
                            if ((zzscf == null) || (zzscf == "") || (zzscf == "N"))
                            {
                                for (int i = 0; i < L1.Count; i++)
                                {
                                    if (L1[i].BDH == 132)
                                    {
                                        L1.Remove(L1[i]);
                                    }
                                }
                            }
                            L1 = L1.OrderBy(r => r.OrderNo).ToList();
                           List_OD_BB_XML = L1;
                        }
                        break;
                    case "增值税预缴税款":
                        {
                            // The prepaid VAT case loads list 13 and returns it sorted, with no
                            // filtering.
                            List<OD_BB_BXX> L1 = BLLInstance.CreateOD_BB_BXX().GetModelList(13);
                            L1 = L1.OrderBy(r => r.OrderNo).ToList();
                            List_OD_BB_XML = L1;
                        }
                        break;
                    case "所得税":
                        {
                            // The span counts the years as well as the months. A range from
                            // November to February gives 3, which is not greater than 3, so it
                            // takes the short-period branch below.
                            int count1 = GetMonthSpan();
                            // Above three months, the list is 1440 or 422 with at most a 580/581
                            // choice. At three months or less, it is 421 or 422 with further
                            // filtering.
                            if (count1 > 3)
                            {
                                // With rbLB0 checked, list 1440 is returned sorted and unfiltered.
                                if (rbLB0.Checked == true)
                                {
                                    List<OD_BB_BXX> L1 = BLLInstance.CreateOD_BB_BXX().GetModelList(1440);
                                    L1 = L1.OrderBy(r => r.OrderNo).ToList();
                                    List_OD_BB_XML = L1;
                                }
                                else
                                {
                                    // Keeps one of BDH 580 and 581 by end date. Before 2018-05-31,
                                    // 581 is dropped and 580 stays. From that date on, 580 is
                                    // dropped and 581 stays.
                                    List<OD_BB_BXX> L1 = BLLInstance.CreateOD_BB_BXX().GetModelList(422);
                                    L1 = L1.OrderBy(r => r.OrderNo).ToList();
                                    DateTime date1 = dateTimePicker2.Value;
                                    // cdate is a nullable DateTime. If the text yields null, the
                                    // lifted comparison is false and the else branch runs.
                                    DateTime? cdate = OD_DataConvert.GetDatetimeFromCellText2("2018-05-31");
                                    if (date1 < cdate)
                                    {
                                        for (int i = 0; i < L1.Count; i++)
                                        {
                                            if (L1[i].BDH == 581)
                                            {
                                                L1.Remove(L1[i]);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        for (int i = 0; i < L1.Count; i++)
                                        {
                                            if (L1[i].BDH == 580)
                                            {
                                                L1.Remove(L1[i]);
                                            }
                                        }
                                    }
                                    List_OD_BB_XML = L1;
                                }
                            }
                            else
                            {
                                if (rbLB0.Checked == true)
                                {                                  
                                    // List 421 goes through the ysf filter first, then the date
                                    // filter, and the date filter's set-aside entries are removed
                                    // with Except.
                                    List<OD_BB_BXX> L1 = BLLInstance.CreateOD_BB_BXX().GetModelList(421);
                                    L1 = L1.OrderBy(r => r.OrderNo).ToList();
                                    // ysf drives two steps. Any value other than "1", null
                                    // included, drops BDH 520. The value "2" then keeps only BDH
                                    // 518, 515 and 516.
                                    string ysf = new OD_SB_Config().GetValue(EnumOD_SB_Config.IS_QYSDS_YSF);
                                    if (ysf != "1")
                                    {
                                        for (int i = 0; i < L1.Count; i++)
                                        {
                                            if (L1[i].BDH == 520)
                                            {
                                                L1.Remove(L1[i]);
                                            }
                                        }
                                    }
                                    // Because "2" is not "1", this runs after BDH 520 has already
                                    // been removed.
                                    if (ysf == "2")
                                    {
                                        List<OD_BB_BXX> L2 = new List<OD_BB_BXX>();
                                        for (int i = 0; i < L1.Count; i++)
                                        {
                                            if ((((L1[i].BDH == 518) || L1[i].BDH == 515) || L1[i].BDH == 516))
                                            {
                                                L2.Add(L1[i]);
                                            }
                                        }
                                        // L2 is built by walking L1 in order, so it is still in
                                        // OrderNo order when it replaces L1.
                                        L1 = L2;
                                    }
                                    L1 = L1.OrderBy(r => r.OrderNo).ToList();
                                    List<OD_BB_BXX> L3 = new List<OD_BB_BXX>();
                                    DateTime date1 = dateTimePicker2.Value;
                                    // The same nullable comparison as above: a null cdate sends
                                    // control to the else branch.
                                    DateTime? cdate = OD_DataConvert.GetDatetimeFromCellText2("2018-05-31");
                                    // Worked case: with ysf "2" and an end date of 2018-03-31, L1
                                    // holds 518, 515 and 516. This step sets aside 518 and 516, so
                                    // only 515 is returned. From 2018-05-31 on, the set-aside
                                    // entries are 510, 5101, 5102 and 5103, so all three remain.
                                    if (date1 < cdate)
                                    {
                                        for (int i = 0; i < L1.Count; i++)
                                        {
                                            if ((((L1[i].BDH == 518) || (L1[i].BDH == 519)) || (L1[i].BDH == 517) || (L1[i].BDH == 516)))
                                            {
                                                L3.Add(L1[i]);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        for (int i = 0; i < L1.Count; i++)
                                        {
                                            if ((((L1[i].BDH == 510) || (L1[i].BDH == 5101)) || (L1[i].BDH == 5102) || (L1[i].BDH == 5103)))
                                            {
                                                L3.Add(L1[i]);
                                            }
                                        }
                                    }
                                    // Except drops the set-aside entries and keeps L1's order.
                                    // Entries that appear more than once come back once.
                                    List_OD_BB_XML = L1.Except(L3).ToList();
                                }
                                else
                                {
                                    // List 422 here is narrowed among BDH 580, 581 and 582 by the
                                    // month gap between the pickers and by the end date.
                                    List<OD_BB_BXX> L1 = BLLInstance.CreateOD_BB_BXX().GetModelList(422);
                                    L1 = L1.OrderBy(r => r.OrderNo).ToList();
                                    // The outer test used the month span, so this
                                    // branch runs with count1 at 3 or less. Math.Abs of the month
                                    // numbers can still exceed 3 across a year end. From October
                                    // to January gives |1 - 10| = 9, which takes the 2019-12-31
                                    // branch.
                                    if (!(Math.Abs(dateTime2.Month - dateTime1.Month) > 3))
                                    {
                                        // Before 2018-05-31, only 581 is dropped. From then on,
                                        // 580 and 582 are dropped, so 581 is the one kept.
                                        if (dateTime2 < OD_DataConvert.GetDatetimeFromCellText2("2018-05-31"))
                                        {
                                            for (int i = 0; i < L1.Count; i++)
                                            {
                                                if (L1[i].BDH == 581)
                                                {
                                                    L1.Remove(L1[i]);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            for (int i = 0; i < L1.Count; i++)
                                            {
                                                if ((((L1[i].BDH == 580) || (L1[i].BDH == 582))))
                                                {
                                                    L1.Remove(L1[i]);
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // For the wider month gap, an end date before 2019-12-31
                                        // drops both 580 and 581 and keeps 582. From that date on,
                                        // 580 and 582 are dropped and 581 is kept.
                                        if (dateTimePicker2.Value < OD_DataConvert.GetDatetimeFromCellText2("2019-12-31"))
                                        {
                                            for (int i = 0; i < L1.Count; i++)
                                            {
                                                if (((L1[i].BDH == 581) || L1[i].BDH == 580))
                                                {
                                                    L1.Remove(L1[i]);
                                                    // Stepping i back after a removal makes the next
                                                    // pass look at the entry that moved into slot i, so
                                                    // two matches in a row are both removed.
                                                    i--;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            for (int i = 0; i < L1.Count; i++)
                                            {
                                                if (((L1[i].BDH == 580) || L1[i].BDH == 582))
                                                {
                                                    L1.Remove(L1[i]);
                                                }
                                            }
                                        }
                                    }
                                    // Whichever branch ran, L1 keeps the OrderNo order set when it
                                    // was loaded.
                                    List_OD_BB_XML = L1;
                                }
                            }
                        }
                        break;
                    case "固定资产加速折旧":
                        {
                            // Loads list 424 and returns it sorted, with no filtering.
                            List<OD_BB_BXX> L1 = BLLInstance.CreateOD_BB_BXX().GetModelList(424);
                            L1 = L1.OrderBy(r => r.OrderNo).ToList();
                            List_OD_BB_XML = L1;
                        }
                        break;
                    case "分支机构年报":
                        {
                            // Loads list 423 and returns it sorted, with no filtering.
                            List<OD_BB_BXX> L1 = BLLInstance.CreateOD_BB_BXX().GetModelList(423);
                            L1 = L1.OrderBy(r => r.OrderNo).ToList();
                            List_OD_BB_XML = L1;
                        }
                        break;
                    case "财务报表":
                        {
                            // Each rbLB button maps to its own list number, 91 to 96. These are
                            // separate ifs, so with several checked the last match sets the
                            // result, and with none checked the result stays empty.
                            if (rbLB0.Checked == true)
                            {
                                List<OD_BB_BXX> L1 = BLLInstance.CreateOD_BB_BXX().GetModelList(92);
                                L1 = L1.OrderBy(r => r.OrderNo).ToList();
                                List_OD_BB_XML = L1;
                            }
                            if (rbLB1.Checked == true)
                            {
                                List<OD_BB_BXX> L1 = BLLInstance.CreateOD_BB_BXX().GetModelList(91);
                                L1 = L1.OrderBy(r => r.OrderNo).ToList();
                                List_OD_BB_XML = L1;
                            }
                            if (rbLB2.Checked == true)
                            {
                                List<OD_BB_BXX> L1 = BLLInstance.CreateOD_BB_BXX().GetModelList(93);
                                L1 = L1.OrderBy(r => r.OrderNo).ToList();
                                List_OD_BB_XML = L1;
                            }
                            if (rbLB3.Checked == true)
                            {
                                List<OD_BB_BXX> L1 = BLLInstance.CreateOD_BB_BXX().GetModelList(94);
                                L1 = L1.OrderBy(r => r.OrderNo).ToList();
                                List_OD_BB_XML = L1;
                            }
                            if (rbLB4.Checked == true)
                            {
                                List<OD_BB_BXX> L1 = BLLInstance.CreateOD_BB_BXX().GetModelList(95);
                                L1 = L1.OrderBy(r => r.OrderNo).ToList();
                                List_OD_BB_XML = L1;
                            }
                            if (rbLB5.Checked == true)
                            {
                                List<OD_BB_BXX> L1 = BLLInstance.CreateOD_BB_BXX().GetModelList(96);
                                L1 = L1.OrderBy(r => r.OrderNo).ToList();
                                List_OD_BB_XML = L1;
                            }
                        }
                        break;
                    case "消费税":
                        {
                            // Same button-to-list mapping as the financial report case, using
                            // lists 301 to 308. The blocks are not in button order, so rbLB4 is
                            // tested before rbLB2. Only the last match counts when more than one
                            // is checked.
                            if (rbLB0.Checked == true)
                            {
                                List<OD_BB_BXX> L1 = BLLInstance.CreateOD_BB_BXX().GetModelList(301);
                                L1 = L1.OrderBy(r => r.OrderNo).ToList();
                                List_OD_BB_XML = L1;
                            }
                            if (rbLB1.Checked == true)
                            {
                                List<OD_BB_BXX> L1 = BLLInstance.CreateOD_BB_BXX().GetModelList(302);
                                L1 = L1.OrderBy(r => r.OrderNo).ToList();
                                List_OD_BB_XML = L1;
                            }
                            if (rbLB4.Checked == true)
                            {
                                List<OD_BB_BXX> L1 = BLLInstance.CreateOD_BB_BXX().GetModelList(305);
                                L1 = L1.OrderBy(r => r.OrderNo).ToList();
                                List_OD_BB_XML = L1;
                            }
                            if (rbLB2.Checked == true)
                            {
                                List<OD_BB_BXX> L1 = BLLInstance.CreateOD_BB_BXX().GetModelList(303);
                                L1 = L1.OrderBy(r => r.OrderNo).ToList();
                                List_OD_BB_XML = L1;
                            }
                            if (rbLB7.Checked == true)
                            {
                                List<OD_BB_BXX> L1 = BLLInstance.CreateOD_BB_BXX().GetModelList(308);
                                L1 = L1.OrderBy(r => r.OrderNo).ToList();
                                List_OD_BB_XML = L1;
                            }
                            if (rbLB3.Checked == true)
                            {
                                List<OD_BB_BXX> L1 = BLLInstance.CreateOD_BB_BXX().GetModelList(304);
                                L1 = L1.OrderBy(r => r.OrderNo).ToList();
                                List_OD_BB_XML = L1;
                            }
                            if (rbLB5.Checked == true)
                            {
                                List<OD_BB_BXX> L1 = BLLInstance.CreateOD_BB_BXX().GetModelList(306);
                                L1 = L1.OrderBy(r => r.OrderNo).ToList();
                                List_OD_BB_XML = L1;
                            }
                            if (rbLB6.Checked == true)
                            {
                                List<OD_BB_BXX> L1 = BLLInstance.CreateOD_BB_BXX().GetModelList(307);
                                L1 = L1.OrderBy(r => r.OrderNo).ToList();
                                List_OD_BB_XML = L1;
                            }
                        }
                        break;
                    case "文化事业":
                        {
                            // This and the next two cases differ only in the list number loaded,
                            // 60, 62 or 61, and apply no filtering.
                            List<OD_BB_BXX> L1 = BLLInstance.CreateOD_BB_BXX().GetModelList(60);
                            L1 = L1.OrderBy(r => r.OrderNo).ToList();
                            List_OD_BB_XML = L1;
                        }
                        break;
                    case "文化扣缴":
                        {
                            List<OD_BB_BXX> L1 = BLLInstance.CreateOD_BB_BXX().GetModelList(62);
                            L1 = L1.OrderBy(r => r.OrderNo).ToList();
                            List_OD_BB_XML = L1;
                        }
                        break;
                    case "废弃电子":
                        {
                            List<OD_BB_BXX> L1 = BLLInstance.CreateOD_BB_BXX().GetModelList(61);
                            L1 = L1.OrderBy(r => r.OrderNo).ToList();
                            List_OD_BB_XML = L1;
                        }
                        break;
                    case "重点税源":
                        {
                            List<OD_BB_BXX> L1 = BLLInstance.CreateOD_BB_BXX().GetModelList(8001);
                            L1 = L1.OrderBy(r => r.OrderNo).ToList();
                            // This uses the same month span as the income tax case, so a range
                            // that crosses a year boundary counts the months of both years.
                            int count = GetMonthSpan();
                            // Above three months, the entry with BDH 804 is removed. At three
                            // months or less, the list is returned as loaded and sorted.
                            if (count > 3)
                            {
                                int ysje_xh = L1.Count;
                                // The loop runs from the end toward the start, so a removal shifts
                                // only entries already visited.
                                for (int i = ysje_xh - 1; i > 0; i--)
                                {
                                    if (L1[i].BDH == 804)
                                    {
                                        L1.Remove(L1[i]);
                                    }
                                }
                            }
                            List_OD_BB_XML = L1;
                        }
                        break;
                    case "委托代征":
                        {
                            // Loads list 150 and returns it sorted, with no filtering.
                            List<OD_BB_BXX> L1 = BLLInstance.CreateOD_BB_BXX().GetModelList(150);
                            L1 = L1.OrderBy(r => r.OrderNo).ToList();
                            List_OD_BB_XML = L1;
                        }
                        break;
                    case "扣缴企业所得税":
                        {
                            // Loads list 160 and returns it sorted, with no filtering.
                            List<OD_BB_BXX> L1 = BLLInstance.CreateOD_BB_BXX().GetModelList(160);
                            L1 = L1.OrderBy(r => r.OrderNo).ToList();
                            List_OD_BB_XML = L1;
                        }
                        break;
                    case "附加税费":
                        {
                            List<OD_BB_BXX> L1 = BLLInstance.CreateOD_BB_BXX().GetModelList(12);
                            L1 = L1.OrderBy(r => r.OrderNo).ToList();
                            // Keeps only entries with BDH 1208. FindAll returns a new list in the
                            // sorted order, and it is empty when list 12 has no such entry.
                            L1 = L1.FindAll(o => o.BDH == 1208);

                            List_OD_BB_XML = L1;
                        }
                        break;
                }
                // Every filled result is a list built by ToList, FindAll or a loop, not the list
                // object GetModelList returned. Its entries are the same objects that list held.
                return List_OD_BB_XML;
            }
    }
}
