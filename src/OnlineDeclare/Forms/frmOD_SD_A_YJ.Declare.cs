/*
 * Checks the saved corporate income tax prepayment returns for the current period before the
 * declaration dialog opens. The handler finds each saved table through a header row (OD_BB_BSY)
 * keyed by the company's taxpayer number, a table code and the period. It then loads that table's
 * detail rows by the header's BXH and compares main-return rows with schedule rows. Periods that
 * end no later than the old-layout cutoff run the 510/5103 checks first, and then every period
 * runs the 516/519 relief checks, the head-office check and the table-selection check, in that
 * order. A failed rule shows a message and returns at once. Only when all of them pass does the
 * handler open frmOD_SB_Declare as a modal dialog, list unsaved required reports and review
 * results, and lock the grid for the period.
 */
namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    using FarPoint.Win.Spread;
    using Pelbevio.eTax.Common.Interface;
    using Pelbevio.eTax.Common.Model;
    using Pelbevio.eTax.Common.Utility;
    using Pelbevio.eTax.OnlineDeclare.BLLFactory;
    using Pelbevio.eTax.OnlineDeclare.ClassLib;
    using Pelbevio.eTax.OnlineDeclare.Model;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;

    public partial class frmOD_SD_A_YJ : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        #region 申报、暂存、查询
        /// <summary>
        /// Handles the declare toolbar button. The checks run in a fixed order, and the first one
        /// that fails shows its message and returns, so each later check can assume the earlier
        /// ones passed. For example, the 516 checks run only once the 510 checks are done. The
        /// checks read saved rows fresh on every click, so a change saved after a failed attempt is
        /// seen on the next click.
        /// </summary>
        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            #region 检查条件
            // Unsaved edits stop the whole flow first, because every later check reads saved rows
            // from the database, not the live grid.
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
            {
                // This uses an info-level message rather than the warnings used by the checks
                // below. It returns before any database read, so nothing else is checked until the
                // grid is saved.
                Pelbevio.eTax.Common.Utility.MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }
            // The company's taxpayer number and the period string stay fixed for the whole click.
            // The header lookups below pair them with a table code such as 510, 5103, 5102, 516 or
            // 519 to find the saved header for that table.
            string nsrsbh = PublicInfo.Sys_Comp.NSRSBH;
            // The period is copied into a local so the header lookups and the IfExistsBxxSel calls
            // all use the same value as the rate lookups and the final grid lock.
            string skssq = pubSQ;
            // This loads the report XML list before any cross-check runs, so later lookups see the
            // current report selection.
            OD_SB_ExtractCheck.getXMLlist(pubXMLFileLst);

            #region 小微优惠减半比例 2030 alter 20180924
            // Both rates depend on the period. They are read once here and used only in the
            // 200,000 to 500,000 profit band checks further down.
            decimal youHuiLv = OD_SD_Xiaowei.Get2030YouHuiLv(pubSQ);
            decimal jianBanLv = OD_SD_Xiaowei.Get2030JianBanLv(pubSQ);
            #endregion 小微优惠减半比例 2030 alter 20180924

            #region 企业所得税月(季)度预缴纳税申报表(A类)  逻辑校验
            // This stays empty when pubSQ matches neither the current month nor the current season
            // string. In that case the whole pre-2018-05 block is skipped.
            string yunjieshu = "";
            // The month string is tested first. If pubSQ matched both the month and the season
            // string, the month end would be used as the period end.
            if (pubSQ == OD_SB_Date.MonthString)
            {
                yunjieshu = OD_SB_Date.MonthEndString;
            }
            else if (pubSQ == OD_SB_Date.SeasonString)
            {
                yunjieshu = OD_SB_Date.SeasonEndString;
            }

            if (!string.IsNullOrEmpty(yunjieshu))
            {
                #region 申报期限<=2018-05
                // Only periods ending on or before 2018-05-31 use the older A200000 layout, with
                // tables 510 and 5103. Later periods go straight to the 516/519 checks below.
                if (OD_DataConvert.GetDatetimeFromCellText2(yunjieshu) <= OD_DataConvert.GetDatetimeFromCellText2("2018-05-31"))
                {
                    #region 企业所得税月(季)度预缴纳税申报表(A类) (A200000)
                    // Table code 510 is the older main return. A missing header row means the main
                    // return was never saved.
                    OD_BB_BSY _1OD_BB_BSY_s = BLLInstance.CreateOD_BB_BSY().GetModel(nsrsbh, 510, skssq);

                    // A null header returns here, before the next step reads its BXH to build the
                    // row filter, so the filter is never built from a missing header.
                    if (_1OD_BB_BSY_s == null)
                    {
                        MessageEx.ShowWarnMsg("请填写主表！");
                        return; 
                    }
                    // Detail rows are fetched with a filter text built from the header's BXH
                    // number, which ties the rows to this one saved header for the company and
                    // period.
                    List<OD_SD_YJ_ZB_CZZS> listOD_SD_YJ_ZB_CZZS11 = BLLInstance.CreateOD_SD_YJ_ZB_CZZS().GetModelList("BXH = " + _1OD_BB_BSY_s.BXH);

                    // The main return needs at least 34 saved rows. Row 34 holds the small
                    // low-profit flag and is read below.
                    if (listOD_SD_YJ_ZB_CZZS11.Count < 34)
                    {
                        // A short row list gets the same message as a missing header, so both
                        // cases read to the user as the main return not being filled in.
                        MessageEx.ShowWarnMsg("请填写主表！");
                        return; 
                    }
                    else
                    {
                        #region 逻辑校验
                        // List.Find returns null when no row has that LC number, and the member
                        // access would then throw. The count check above assumes rows 1 to 34 are
                        // all present.
                        OD_SD_YJ_ZB_CZZS czzs11 = listOD_SD_YJ_ZB_CZZS11.Find(o => o.LC == 11);
                        // Either column being negative blocks the filing. For example, a
                        // current-period -1 with a cumulative 0 still fails, and so does a current
                        // 0 with a cumulative -1.
                        if (czzs11.BQJE < 0 || czzs11.LJJE < 0)
                        {
                            MessageEx.ShowWarnMsg("申报失败！\r\n行次11应纳税所得额不允许为负数,请纠正后申报。");
                            return;
                        }

                        OD_SD_YJ_ZB_CZZS czzs9 = listOD_SD_YJ_ZB_CZZS11.Find(o => o.LC == 9);
                        OD_SD_YJ_ZB_CZZS czzs34 = listOD_SD_YJ_ZB_CZZS11.Find(o => o.LC == 34);
                        OD_SD_YJ_ZB_CZZS czzs12 = listOD_SD_YJ_ZB_CZZS11.Find(o => o.LC == 12);
                        OD_SD_YJ_ZB_CZZS czzs23 = listOD_SD_YJ_ZB_CZZS11.Find(o => o.LC == 23);
                        // The relief on rows 12 and 23 must be matched by schedule three (table
                        // 5103), row 1. For example, 3,000 + 2,000 gives 5,000, which row 1 must
                        // equal.
                        decimal ljjesum = czzs12.LJJE + czzs23.LJJE;//12+23

                        // IfExistsBxxSel tells whether table 5103 is selected for this period.
                        // GetModel tells whether it has been saved. The branches below check both.
                        bool Exists5103 = new OD_SB_Declare().IfExistsBxxSel(5103, skssq);
                        // When table 5103 is not selected, only the row 12 plus row 23 total
                        // decides the outcome, and none of the schedule row rules further down run
                        // for this period.
                        if (!Exists5103)
                        {
                            #region 如果减免税额填写的金额不为空，且附表三为空，则需要提示你填写附表三  2018-08-22
                            // Any nonzero relief without schedule three selected blocks the
                            // filing. A total of exactly zero passes.
                            if (ljjesum != 0.00M)
                            {
                                MessageEx.ShowWarnMsg("您填写了 第12行或23行 的减免税额，则必须同时填写附表三。");
                                return; 
                            }
                            #endregion

                        }
                        else
                        {
                            #region 附表三 附表三数据当前税款所属期间（申报日期）时候可以从数据库获取  2018-08-22
                            // Inside this branch Exists5103 is already true, so the message below
                            // comes from the schedule three header not having been saved for this
                            // company and period.
                            OD_BB_BSY _5103yBSY_s = BLLInstance.CreateOD_BB_BSY().GetModel(nsrsbh, 5103, skssq);
                            if (Exists5103 == false || _5103yBSY_s == null)
                            {
                                MessageEx.ShowWarnMsg("请填写附表三！");
                                return;
                            }
                            // Schedule three rows are fetched by the BXH of their own header, in
                            // the same way as the main return rows above.
                            List<OD_SD_YJ_FB3Jm> listOD_SD_YJ_FB3Jm = BLLInstance.CreateOD_SD_YJ_FB3Jm().GetModelList("BXH = " + _5103yBSY_s.BXH);


                            // An empty row list means a header exists with no saved rows. That
                            // case gets the same message as a missing header.
                            if (_5103yBSY_s == null || listOD_SD_YJ_FB3Jm.Count < 1 )
                            {
                                MessageEx.ShowWarnMsg("请填写附表三！");
                                return; 
                            }
                            else
                            {
                                #region 检查各报表逻辑
                                // Row 1 is found by its LC number rather than by list position,
                                // unlike the index-based loops further down in this block.
                                OD_SD_YJ_FB3Jm fb3Jm1 = listOD_SD_YJ_FB3Jm.Find(o => o.LC == 1);

                                // This is an exact decimal comparison, so a difference of 0.01
                                // also blocks. The message tells the user to re-extract and save
                                // the main return.
                                if (ljjesum != fb3Jm1.LJJE)
                                {
                                    // The difference is printed as the main-return total minus
                                    // schedule row 1. For example, a total of 5,000 against a row
                                    // 1 of 4,800 prints 200, and a positive value means the main
                                    // return claims more relief.
                                    MessageEx.ShowWarnMsg("主表 第12行或23行 的减免税额，必须等于附表三第1行。"
                                                          + string.Format("差额：{0}", ljjesum - fb3Jm1.LJJE)
                                                          + "\r\n请点击主表的“提取表间”并保存。");
                                    return;
                                }

                                #region 和表A200000 09行本年累计逻辑校验
                                if (_1OD_BB_BSY_s != null && _5103yBSY_s != null)
                                {
                                    // This reads row 9 cumulative profit again from the same list.
                                    // The value decides whether the small-enterprise limits on
                                    // schedule three rows 4 onward apply.
                                    decimal czzszresljje9 = listOD_SD_YJ_ZB_CZZS11.Find(o => o.LC == 9).LJJE;
                                    // The threshold is inclusive, so a cumulative profit of
                                    // exactly 500,000 counts as small enterprise here.
                                    if ( czzszresljje9 <= 500000)
                                    {
                                        // Index 3 is the fourth list entry. This assumes the list
                                        // comes back ordered by LC starting at row 1, so it covers
                                        // rows 4 onward as the message says.
                                        for (int i = 3; i < listOD_SD_YJ_FB3Jm.Count; i++)
	                                    {
                                            // A nonzero value in either column blocks. A row with
                                            // a current amount of 0 and a cumulative amount of 10
                                            // fails just as one with a current amount of 10 does.
                                            if (listOD_SD_YJ_FB3Jm[i].LJJE != 0 ||listOD_SD_YJ_FB3Jm[i].BQJE !=0)
                                           {
                                               MessageEx.ShowWarnMsg("主表符合小微企业标准时， 附表三第4行至第30行本期金额累计金额都必须等于0");
                                               return;
                                           }
	                                    }
                                       

                                        // Rows 4 to 6 are summed across both columns. A +100 in
                                        // one cell and a -100 in another cancel out and pass.
                                        decimal bqje = listOD_SD_YJ_FB3Jm.Find(o => o.LC == 4).BQJE + listOD_SD_YJ_FB3Jm.Find(o => o.LC == 5).BQJE + listOD_SD_YJ_FB3Jm.Find(o => o.LC == 6).BQJE;
                                        decimal ljje = listOD_SD_YJ_FB3Jm.Find(o => o.LC == 4).LJJE + listOD_SD_YJ_FB3Jm.Find(o => o.LC == 5).LJJE + listOD_SD_YJ_FB3Jm.Find(o => o.LC == 6).LJJE;
                                        if (bqje + ljje != 0)
                                        {
                                            MessageEx.ShowWarnMsg("主表符合小微企业标准时， 附表三第4行至第6行本期金额累计金额之和必须等于0");
                                            return;
                                        }
                                    }
                                    // This row 12 rule sits outside the 500,000 test, so it runs
                                    // for any profit, including profits above 500,000.
                                    decimal czzszbnljje12 = listOD_SD_YJ_ZB_CZZS11.Find(o => o.LC == 12).LJJE;
                                    // With no relief on row 12, the first three schedule rows must
                                    // also be zero, again relying on list order for indexes 0 to
                                    // 2.
                                    if (czzszbnljje12 == 0)
                                    {
                                        for (int i = 0; i < 3; i++)
                                        {
                                            // Only the cumulative column is tested here. A nonzero
                                            // current-period amount in the first three entries
                                            // passes this rule.
                                            if (listOD_SD_YJ_FB3Jm[i].LJJE != 0)
                                            {
                                                MessageEx.ShowWarnMsg("主表第12行累计金额为0时 附表三1至3行累计金额应等于0");
                                                return;
                                            }
                                        }
                                    }

                                }
                                else
                                {
                                    if (_1OD_BB_BSY_s == null)
                                    {
                                        MessageEx.ShowWarnMsg("请填写主表！");
                                        return; 
                                    }
                                    if (_5103yBSY_s == null || listOD_SD_YJ_FB3Jm.Count < 1)
                                    {
                                        MessageEx.ShowWarnMsg("请填写附表三！");
                                        return; 
                                    }
                                }

                                #endregion 和表A200000 09行本年累计逻辑校验
                                #endregion 检查各报表逻辑
                            } 
                            #endregion 附表三数据从数据库获取  2018-08-21
                        }
                        #endregion 逻辑校验
                    }
                    #endregion 企业所得税月(季)度预缴纳税申报表(A类) (A200000)

                    #region 企业所得税月(季)度预缴纳税申报表(A类)(小微企业)
                    // The QYSDSYJ_A_YJFS setting on the company picks which main-return row is
                    // profit. Value 1 uses row 9, value 2 uses row 20, and value 3 has no checks.
                    if (PublicInfo.Sys_Comp.QYSDSYJ_A_YJFS == 1)
                    {
                        #region 企业所得税月(季)度预缴纳税申报表(A类) (A200000)
                        // For setting 1, the 510 header and rows are loaded again with a fresh
                        // query, so the earlier list variables are not shared with this block.
                        OD_BB_BSY _1OD_BB_BSY_s1 = BLLInstance.CreateOD_BB_BSY().GetModel(nsrsbh, 510, skssq);

                        if (_1OD_BB_BSY_s1 == null)
                        {
                            MessageEx.ShowWarnMsg("请填写主表！");
                            return;
                        }
                        List<OD_SD_YJ_ZB_CZZS> listOD_SD_YJ_ZB_CZZS111 = BLLInstance.CreateOD_SD_YJ_ZB_CZZS().GetModelList("BXH = " + _1OD_BB_BSY_s1.BXH);

                        // The same 34-row minimum applies here, because row 34 holds the
                        // small-enterprise flag that picks the branch below.
                        if (listOD_SD_YJ_ZB_CZZS111.Count < 34)
                        {
                            MessageEx.ShowWarnMsg("请填写主表！");
                            return;
                        }
                        else
                        {
                            #region 逻辑校验
                            // The row 11 rule is repeated in this branch. A negative current or
                            // cumulative amount blocks with the same message as the block above.
                            OD_SD_YJ_ZB_CZZS czzs111 = listOD_SD_YJ_ZB_CZZS111.Find(o => o.LC == 11);
                            if (czzs111.BQJE < 0 || czzs111.LJJE < 0)
                            {
                                MessageEx.ShowWarnMsg("申报失败！\r\n行次11应纳税所得额不允许为负数,请纠正后申报。");
                                return;
                            }
                            OD_SD_YJ_ZB_CZZS czzs91 = listOD_SD_YJ_ZB_CZZS111.Find(o => o.LC == 9);
                            OD_SD_YJ_ZB_CZZS czzs341 = listOD_SD_YJ_ZB_CZZS111.Find(o => o.LC == 34);
                            OD_SD_YJ_ZB_CZZS czzs121 = listOD_SD_YJ_ZB_CZZS111.Find(o => o.LC == 12);
                            // Whether 5103 is selected is read once here and reused by each profit
                            // band below, so every band sees the same selection state.
                            bool Exists5103 = new OD_SB_Declare().IfExistsBxxSel(5103, skssq);

                            #region 如果减免税额填写的金额不为空，且附表三为空，则需要提示你填写附表三  2018-08-22
                            // In this branch only row 12 relief needs schedule three, unlike the
                            // row 12 + row 23 check above.
                            if (czzs121.LJJE != 0.00M && Exists5103 == false)
                            {
                                MessageEx.ShowWarnMsg("您填写了 第12行 的减免税额，则必须同时填写附表三。");
                                return;
                            }
                            #endregion

                            // Row 34 cumulative value 1 means small enterprise, and 0 takes the
                            // local-standard branch. Any other value skips the schedule checks.
                            if (czzs341.LJJE == 1)//小微企业
                            {
                                // Profit from 0 (exclusive) to 500,000 needs schedule three row 2
                                // equal to 15% of profit, rounded half away from zero. For
                                // example, 400,000 gives 60,000.00 and 123,456.78 gives 18,518.52.
                                if (czzs91.LJJE > 0 && czzs91.LJJE <= 500000)
                                {
                                    #region 附表三 附表三数据当前税款所属期间（申报日期）时候可以从数据库获取  2018-08-22
                                    // Each band fetches its own schedule three header and rows. A
                                    // profit of 300,000 runs both this fetch and the one in the
                                    // next band.
                                    OD_BB_BSY _5103yBSY_s = BLLInstance.CreateOD_BB_BSY().GetModel(nsrsbh, 5103, skssq);
                                    if (Exists5103 == false || _5103yBSY_s == null)
                                    {
                                        // The message mentions profit above zero because this
                                        // band's lower bound is exclusive. A zero profit never
                                        // reaches this check.
                                        MessageEx.ShowWarnMsg("您是小微企业，并且实际利润额大于零，需要填写附表三！");
                                        return;
                                    }
                                    List<OD_SD_YJ_FB3Jm> listOD_SD_YJ_FB3Jm = BLLInstance.CreateOD_SD_YJ_FB3Jm().GetModelList("BXH = " + _5103yBSY_s.BXH);


                                    // Inside this branch the header is known to be non-null, so
                                    // only an empty row list leads to this message.
                                    if (_5103yBSY_s == null || listOD_SD_YJ_FB3Jm.Count < 1)
                                    {
                                        MessageEx.ShowWarnMsg("您是小微企业，并且实际利润额大于零，需要填写附表三！");
                                        return; 
                                        
                                    }
                                    else
                                    {
                                        #region 检查各报表逻辑
                                        OD_SD_YJ_FB3Jm fb3Jm2 = listOD_SD_YJ_FB3Jm.Find(o => o.LC == 2);
                                        OD_SD_YJ_FB3Jm fb3Jm3 = listOD_SD_YJ_FB3Jm.Find(o => o.LC == 3);
                                        // The expected row 2 amount starts at zero and is replaced
                                        // by profit times 15% on the next step.
                                        decimal dxEQ2 = 0.00M;
                                        // Without the 2-decimal rounding, a profit with cents
                                        // would never match the saved 2-decimal figure.
                                        dxEQ2 = czzs91.LJJE * 0.15M;
                                        dxEQ2 = Math.Round(dxEQ2, 2, MidpointRounding.AwayFromZero);
                                        // The comparison is exact after rounding. For example,
                                        // 400,000 × 0.15 gives 60,000.00, so a saved 60,000.01
                                        // fails and the message prints a difference of -0.01.
                                        if (dxEQ2 != fb3Jm2.LJJE)
                                        {
                                            MessageEx.ShowWarnMsg("您是小微企业，主表实际利润大于0且小于等于50万时，主表累计金额第9行乘以15%应等于附表三累计金额第2行。\r\n" + string.Format("差额：{0}", dxEQ2 - fb3Jm2.LJJE));
                                            return;
                                        }
                                        // In the 0 to 500,000 band, rows 2 and 3 of schedule three
                                        // must be equal.
                                        if (fb3Jm2.LJJE != fb3Jm3.LJJE)
                                        {
                                            MessageEx.ShowWarnMsg("您是小微企业，主表实际利润大于0且小于等于50万时，附表三第2行应等于附表三第3行。\r\n" + string.Format("差额：{0}", fb3Jm2.LJJE - fb3Jm3.LJJE));
                                            return;
                                        }
                                        // Rows 4 to 6 are summed across both columns, as in the
                                        // older block. Any nonzero total blocks, and opposite
                                        // amounts cancel out.
                                        decimal bqjesum = listOD_SD_YJ_FB3Jm.Find(o => o.LC == 4).BQJE + listOD_SD_YJ_FB3Jm.Find(o => o.LC == 5).BQJE + listOD_SD_YJ_FB3Jm.Find(o => o.LC == 6).BQJE;
                                        decimal ljjesum = listOD_SD_YJ_FB3Jm.Find(o => o.LC == 4).LJJE + listOD_SD_YJ_FB3Jm.Find(o => o.LC == 5).LJJE + listOD_SD_YJ_FB3Jm.Find(o => o.LC == 6).LJJE;
                                        if (bqjesum + ljjesum != 0)
                                        {
                                            MessageEx.ShowWarnMsg("您是小微企业， 附表三第4行至第6行本期金额累计金额之和必须等于0");
                                            return;
                                        }
                                        #endregion 检查各报表逻辑
                                    }
                                    #endregion 附表三数据从数据库获取  2018-08-21
                                }

                                // This band overlaps the one above, so a profit of 300,000 must
                                // pass both the 15% check and the period rate check. Both can pass
                                // only when youHuiLv is 0.15 for the period.
                                if (czzs91.LJJE > 200000 && czzs91.LJJE <= 500000)
                                {
                                    #region 附表三 附表三数据当前税款所属期间（申报日期）时候可以从数据库获取  2018-08-22
                                    // Variables from the band above are out of scope here, so
                                    // schedule three is looked up and loaded again for this
                                    // overlapping band.
                                    OD_BB_BSY _5103yBSY_s = BLLInstance.CreateOD_BB_BSY().GetModel(nsrsbh, 5103, skssq);
                                    if (Exists5103 == false || _5103yBSY_s == null)
                                    {
                                        MessageEx.ShowWarnMsg("您是小微企业，并且实际利润额大于零，需要填写附表三！");
                                        return;
                                    }
                                    // The rows are fetched again with the same BXH filter. An
                                    // empty list is caught by the test below.
                                    List<OD_SD_YJ_FB3Jm> listOD_SD_YJ_FB3Jm = BLLInstance.CreateOD_SD_YJ_FB3Jm().GetModelList("BXH = " + _5103yBSY_s.BXH);

                                    if (_5103yBSY_s == null || listOD_SD_YJ_FB3Jm.Count < 1)
                                    {
                                        MessageEx.ShowWarnMsg("您是小微企业，并且实际利润额大于零，需要填写附表三！");
                                        return; 
                                    }
                                    else
                                    {
                                        #region 检查各报表逻辑
                                        OD_SD_YJ_FB3Jm fb3Jm2 = listOD_SD_YJ_FB3Jm.Find(o => o.LC == 2);
                                        OD_SD_YJ_FB3Jm fb3Jm3 = listOD_SD_YJ_FB3Jm.Find(o => o.LC == 3);

                                        decimal bzdx = 0.00M;
                                        // Row 2 is profit times the period rate from
                                        // Get2030YouHuiLv. For example, at a rate of 0.15, 300,000
                                        // gives 45,000.00. The message shows the rate times 100 to
                                        // two decimals.
                                        bzdx = czzs91.LJJE * youHuiLv;
                                        // This rounds to two places half away from zero, like the
                                        // 15% figure, so the result can match a value saved with
                                        // two decimals.
                                        bzdx = Math.Round(bzdx, 2, MidpointRounding.AwayFromZero);
                                        if (bzdx != fb3Jm2.LJJE)
                                        {
                                            // The rate is shown times 100 with the format #0.00.
                                            // For example, 0.15 shows as 15.00, so the message
                                            // reads 15.00%, followed by the expected minus the
                                            // saved row 2 amount.
                                            MessageEx.ShowWarnMsg( string.Format("您是小微企业，主表实际利润大于20万且小于等于50万时，主表第9行乘以{0}%应等于附表三第2行。\r\n", (youHuiLv * 100).ToString("#0.00"))
                                                + string.Format("差额：{0}", bzdx - fb3Jm2.LJJE)
                                                );
                                            return;
                                        }


                                        decimal bzdxb = 0.00M;
                                        // Row 3 is profit times the half-relief rate from
                                        // Get2030JianBanLv. For example, at a rate of 0.05,
                                        // 300,000 gives 15,000.00.
                                        bzdxb = czzs91.LJJE * jianBanLv;//优惠减半
                                        bzdxb = Math.Round(bzdxb, 2, MidpointRounding.AwayFromZero);
                                        // The operands are swapped compared with the row 2 test,
                                        // but the message still prints expected minus saved. An
                                        // expected 15,000.00 against a saved 14,000.00 shows
                                        // 1,000.00.
                                        if (fb3Jm3.LJJE != bzdxb)
                                        {
                                            MessageEx.ShowWarnMsg(string.Format("您是小微企业，主表实际利润大于20万且小于等于50万时，主表第9行乘以{0}%应等于附表三第3行。\r\n", (jianBanLv * 100).ToString("#0.00"))
                                                + string.Format("差额：{0}", bzdxb - fb3Jm3.LJJE)
                                                );
                                            return;
                                        }

                                        // The rows 4 to 6 rule is repeated for this band. A profit
                                        // inside both bands passes it twice with the same data.
                                        decimal bqjesum = listOD_SD_YJ_FB3Jm.Find(o => o.LC == 4).BQJE + listOD_SD_YJ_FB3Jm.Find(o => o.LC == 5).BQJE + listOD_SD_YJ_FB3Jm.Find(o => o.LC == 6).BQJE;
                                        decimal ljjesum = listOD_SD_YJ_FB3Jm.Find(o => o.LC == 4).LJJE + listOD_SD_YJ_FB3Jm.Find(o => o.LC == 5).LJJE + listOD_SD_YJ_FB3Jm.Find(o => o.LC == 6).LJJE;
                                        if (bqjesum + ljjesum != 0)
                                        {
                                            MessageEx.ShowWarnMsg("您是小微企业， 附表三第4行至第6行本期金额累计金额之和必须等于0");
                                            return;
                                        }
                                        #endregion 检查各报表逻辑
                                    }
                                    #endregion 附表三数据从数据库获取  2018-08-21
                                }

                                // Above 500,000 schedule three is optional. It is checked only if
                                // it is both selected and saved, and then it must show no
                                // small-enterprise relief.
                                if (czzs91.LJJE > 500000)
                                {
                                    #region 附表三 附表三数据当前税款所属期间（申报日期）时候可以从数据库获取  2018-08-22
                                    // Unlike the two lower bands, a schedule three that is not
                                    // selected or not saved passes here without any message.
                                    OD_BB_BSY _5103yBSY_s = BLLInstance.CreateOD_BB_BSY().GetModel(nsrsbh, 5103, skssq);
                                    if (Exists5103 && _5103yBSY_s != null)
                                    {
                                        // The rows are loaded only when the header exists, so the
                                        // BXH filter is never built from a null header in this
                                        // band.
                                        List<OD_SD_YJ_FB3Jm> listOD_SD_YJ_FB3Jm = BLLInstance.CreateOD_SD_YJ_FB3Jm().GetModelList("BXH = " + _5103yBSY_s.BXH);
                                        OD_SD_YJ_FB3Jm fb3Jm2 = listOD_SD_YJ_FB3Jm.Find(o => o.LC == 2);
                                        // Row 2 must be exactly zero in this case, and the message
                                        // shows the nonzero value as the difference.
                                        if (fb3Jm2.LJJE != 0)
                                        {
                                            // The difference shown is the saved row 2 value
                                            // itself. For example, a row 2 of 10.00 prints a
                                            // difference of 10.00.
                                            MessageEx.ShowWarnMsg("您不是小微企业，不能享受小微优惠，附表三第2行只能为0。\r\n" + string.Format("差额：{0}", fb3Jm2.LJJE)
                                           );
                                            return;
                                        }
                                        if (czzs341.LJJE == 1)
                                        {
                                            MessageEx.ShowWarnMsg("主表实际利润大于50万时，不可能是小微企业，请更正后重新填写。");
                                            return;
                                        }

                                        // Rows 2 and 3 may be zero or negative in sum across both
                                        // columns, but not positive.
                                        decimal bqjesum = listOD_SD_YJ_FB3Jm.Find(o => o.LC == 2).BQJE + listOD_SD_YJ_FB3Jm.Find(o => o.LC == 3).BQJE;
                                        decimal ljjesum = listOD_SD_YJ_FB3Jm.Find(o => o.LC == 2).LJJE + listOD_SD_YJ_FB3Jm.Find(o => o.LC == 3).LJJE;
                                        // For example, rows 2 and 3 with current amounts of 0 and
                                        // cumulative amounts of -50 and 0 sum to -50, which
                                        // passes. Any positive total blocks.
                                        if (bqjesum + ljjesum > 0)
                                        {
                                            MessageEx.ShowWarnMsg("您不是小微企业， 附表三第2行至第3行本期金额累计金额之和必须小于等于0");
                                            return;
                                        }
                                    }
                                    #endregion
                                }
                            }
                            else if (czzs341.LJJE == 0)//地方标准
                            {
                                #region 附表三 附表三数据当前税款所属期间（申报日期）时候可以从数据库获取  2018-08-22
                                // Local-standard filers, with row 34 equal to 0, get the same
                                // non-small-enterprise checks, but only when schedule three is
                                // saved.
                                OD_BB_BSY _5103yBSY_s = BLLInstance.CreateOD_BB_BSY().GetModel(nsrsbh, 5103, skssq);
                                // The local-standard branch checks schedule three only when it is
                                // both selected and saved. Otherwise this branch shows no message.
                                if (Exists5103 && _5103yBSY_s != null)
                                {
                                    List<OD_SD_YJ_FB3Jm> listOD_SD_YJ_FB3Jm = BLLInstance.CreateOD_SD_YJ_FB3Jm().GetModelList("BXH = " + _5103yBSY_s.BXH);
                                    OD_SD_YJ_FB3Jm fb3Jm2 = listOD_SD_YJ_FB3Jm.Find(o => o.LC == 2);
                                    // A nonzero row 2 blocks before the two-row sum is computed,
                                    // so the sum rule only sees entries whose row 2 cumulative
                                    // amount is zero.
                                    if (fb3Jm2.LJJE != 0)
                                    {
                                        MessageEx.ShowWarnMsg("您不是小微企业，不能享受小微优惠，附表三第2行只能为0。\r\n" + string.Format("差额：{0}", fb3Jm2.LJJE)
                                    );
                                        return;
                                    }

                                    decimal bqjesum = listOD_SD_YJ_FB3Jm.Find(o => o.LC == 2).BQJE + listOD_SD_YJ_FB3Jm.Find(o => o.LC == 3).BQJE;
                                    decimal ljjesum = listOD_SD_YJ_FB3Jm.Find(o => o.LC == 2).LJJE + listOD_SD_YJ_FB3Jm.Find(o => o.LC == 3).LJJE;
                                    // The sum covers both columns of rows 2 and 3. For example, a
                                    // current 20 and a cumulative -30 give -10, which passes.
                                    if (bqjesum + ljjesum > 0)
                                    {
                                        MessageEx.ShowWarnMsg("您不是小微企业， 附表三第2行至第3行本期金额累计金额之和必须小于等于0");
                                        return;
                                    }
                                }
                                #endregion
                            }
                            #endregion 逻辑校验
                        }
                        #endregion 企业所得税月(季)度预缴纳税申报表(A类) (A200000)
                    }
                    else if (PublicInfo.Sys_Comp.QYSDSYJ_A_YJFS == 2)
                    {
                        #region 企业所得税月(季)度预缴纳税申报表(A类) (A200000)
                        // Setting 2 repeats the setting 1 logic but uses row 20 for profit and row
                        // 23 for relief. It reloads the main return with its own query.
                        OD_BB_BSY _1OD_BB_BSY_s1 = BLLInstance.CreateOD_BB_BSY().GetModel(nsrsbh, 510, skssq);
                        // This header is loaded but not read again in this branch.
                        OD_BB_BSY OD_BB_BSY_s5103 = BLLInstance.CreateOD_BB_BSY().GetModel(nsrsbh, 5103, skssq);

                        if (_1OD_BB_BSY_s1 == null)
                        {
                            MessageEx.ShowWarnMsg("请填写主表！");
                            return;
                        }
                        List<OD_SD_YJ_ZB_CZZS> listOD_SD_YJ_ZB_CZZS111 = BLLInstance.CreateOD_SD_YJ_ZB_CZZS().GetModelList("BXH = " + _1OD_BB_BSY_s1.BXH);

                        // The 34-row minimum protects the row 20, 23 and 34 lookups below in the
                        // same way as in the setting 1 branch.
                        if (listOD_SD_YJ_ZB_CZZS111.Count < 34)
                        {
                            MessageEx.ShowWarnMsg("请填写主表！");
                            return;
                        }
                        else
                        {
                            #region 逻辑校验
                            // In this branch row 20 takes the place of row 9 as the profit figure
                            // for the band checks below.
                            OD_SD_YJ_ZB_CZZS czzs211 = listOD_SD_YJ_ZB_CZZS111.Find(o => o.LC == 20);//20行营业收入 add 2018-1-18
                            // Row 34 cumulative again picks the branch: 1 for small enterprise, 0
                            // for local standard, and any other value skips the schedule three
                            // checks.
                            OD_SD_YJ_ZB_CZZS czzs341 = listOD_SD_YJ_ZB_CZZS111.Find(o => o.LC == 34);
                            OD_SD_YJ_ZB_CZZS czzs231 = listOD_SD_YJ_ZB_CZZS111.Find(o => o.LC == 23);

                            // The selection state of 5103 is read once and shared by the bands
                            // below, as in the setting 1 branch.
                            bool Exists5103 = new OD_SB_Declare().IfExistsBxxSel(5103, skssq);

                            #region 如果减免税额填写的金额不为空，且附表三为空，则需要提示你填写附表三  2018-08-22
                            // Here only row 23 relief requires schedule three.
                            if (czzs231.LJJE != 0.00M && Exists5103 == false)
                            {
                                // Only cumulative row 23 is tested. A nonzero current-period
                                // amount on row 23 does not require schedule three here.
                                MessageEx.ShowWarnMsg("您填写了 第23行 的减免税额，则必须同时填写附表三。");
                                return;
                            }
                            #endregion

                            // The small-enterprise path also requires row 20 to be positive. Zero
                            // or negative profit skips all schedule three checks.
                            if (czzs341.LJJE == 1 && czzs211.LJJE > 0.00M) //小微企业
                            {
                                // Inside the outer test row 20 is already above zero, so this band
                                // covers every value from just above zero up to and including
                                // 500,000.
                                if (czzs211.LJJE > 0 && czzs211.LJJE <= 500000)
                                {
                                    #region 附表三 附表三数据当前税款所属期间（申报日期）时候可以从数据库获取  2018-08-22
                                    // The schedule three header is fetched per band. The selection
                                    // flag and the saved header must both be present, or the
                                    // filing is blocked.
                                    OD_BB_BSY _5103yBSY_s = BLLInstance.CreateOD_BB_BSY().GetModel(nsrsbh, 5103, skssq);
                                    if (Exists5103 == false || _5103yBSY_s == null)
                                    {
                                        MessageEx.ShowWarnMsg("您是小微企业，并且实际利润额大于零，需要填写附表三！");
                                        return;  
                                    }
                                    // The rows are loaded through the same BXH filter used for the
                                    // other tables.
                                    List<OD_SD_YJ_FB3Jm> listOD_SD_YJ_FB3Jm = BLLInstance.CreateOD_SD_YJ_FB3Jm().GetModelList("BXH = " + _5103yBSY_s.BXH);


                                    if (_5103yBSY_s == null || listOD_SD_YJ_FB3Jm.Count < 1)
                                    {
                                        MessageEx.ShowWarnMsg("您是小微企业，并且实际利润额大于零，需要填写附表三！");
                                        return; 
                                    }
                                    else
                                    {
                                        #region 检查各报表逻辑
                                        OD_SD_YJ_FB3Jm fb3Jm2 = listOD_SD_YJ_FB3Jm.Find(o => o.LC == 2);
                                        OD_SD_YJ_FB3Jm fb3Jm3 = listOD_SD_YJ_FB3Jm.Find(o => o.LC == 3);
                                        decimal dxEQ2 = 0.00M;
                                        // For example, a row 20 value of 200,000 gives 30,000.00,
                                        // which row 2 must equal. Row 3 must then equal row 2.
                                        dxEQ2 = czzs211.LJJE * 0.15M;
                                        dxEQ2 = Math.Round(dxEQ2, 2, MidpointRounding.AwayFromZero);
                                        // The check is exact after rounding. For example,
                                        // 250,000.10 × 0.15 gives 37,500.015, which rounds half
                                        // away from zero to 37,500.02, and row 2 must equal that.
                                        if (dxEQ2 != fb3Jm2.LJJE)      
                                        {
                                            MessageEx.ShowWarnMsg("您是小微企业，主表实际利润大于0且小于等于50万时，主表第20行乘以15%应等于附表三第2行。\r\n" + string.Format("差额：{0}", dxEQ2 - fb3Jm2.LJJE));
                                            return;
                                        }
                                        // Rows 2 and 3 must match to the cent. The message prints
                                        // row 2 minus row 3.
                                        if (fb3Jm2.LJJE != fb3Jm3.LJJE)
                                        {
                                            MessageEx.ShowWarnMsg("您是小微企业，主表实际利润大于0且小于等于50万时，附表三第2行应等于附表三第3行。\r\n" + string.Format("差额：{0}", fb3Jm2.LJJE - fb3Jm3.LJJE));
                                            return;
                                        }
                                        // The rows 4 to 6 cancel-out sum applies here exactly as
                                        // in the row 9 branch.
                                        decimal bqjesum = listOD_SD_YJ_FB3Jm.Find(o => o.LC == 4).BQJE + listOD_SD_YJ_FB3Jm.Find(o => o.LC == 5).BQJE + listOD_SD_YJ_FB3Jm.Find(o => o.LC == 6).BQJE;
                                        decimal ljjesum = listOD_SD_YJ_FB3Jm.Find(o => o.LC == 4).LJJE + listOD_SD_YJ_FB3Jm.Find(o => o.LC == 5).LJJE + listOD_SD_YJ_FB3Jm.Find(o => o.LC == 6).LJJE;
                                        if (bqjesum + ljjesum != 0)
                                        {
                                            MessageEx.ShowWarnMsg("您是小微企业， 附表三第4行至第6行本期金额累计金额之和必须等于0");
                                            return;
                                        }
                                        #endregion 检查各报表逻辑
                                    }
                                    #endregion 附表三数据从数据库获取  2018-08-21
                                }

                                // This band overlaps the one above, so a row 20 value of 300,000
                                // must pass both the 15% rule and the period-rate rule.
                                if (czzs211.LJJE > 200000 && czzs211.LJJE <= 500000)
                                {
                                    #region 附表三 附表三数据当前税款所属期间（申报日期）时候可以从数据库获取  2018-08-22
                                    OD_BB_BSY _5103yBSY_s = BLLInstance.CreateOD_BB_BSY().GetModel(nsrsbh, 5103, skssq);
                                    if (Exists5103 == false || _5103yBSY_s == null)
                                    {
                                        MessageEx.ShowWarnMsg("您是小微企业，并且实际利润额大于零，需要填写附表三！");
                                        return;
                                    }
                                    // The rows are fetched again because the previous band's list
                                    // is out of scope.
                                    List<OD_SD_YJ_FB3Jm> listOD_SD_YJ_FB3Jm = BLLInstance.CreateOD_SD_YJ_FB3Jm().GetModelList("BXH = " + _5103yBSY_s.BXH);

                                    if (_5103yBSY_s == null || listOD_SD_YJ_FB3Jm.Count < 1)
                                    {
                                        MessageEx.ShowWarnMsg("您是小微企业，并且实际利润额大于零，需要填写附表三！");
                                        return; 
                                    }
                                    else
                                    {
                                        #region 检查各报表逻辑
                                        OD_SD_YJ_FB3Jm fb3Jm2 = listOD_SD_YJ_FB3Jm.Find(o => o.LC == 2);
                                        OD_SD_YJ_FB3Jm fb3Jm3 = listOD_SD_YJ_FB3Jm.Find(o => o.LC == 3);

                                        decimal bzdx = 0.00M;
                                        // This is the same period-rate rule as the row 9 branch,
                                        // applied to row 20.
                                        bzdx = czzs211.LJJE * youHuiLv;
                                        bzdx = Math.Round(bzdx, 2, MidpointRounding.AwayFromZero);
                                        // The comparison is exact after rounding. The message
                                        // prints the rate as a percentage and the difference as
                                        // expected minus saved row 2.
                                        if (bzdx != fb3Jm2.LJJE)
                                        {
                                            MessageEx.ShowWarnMsg(string.Format("您是小微企业，主表实际利润大于20万且小于等于50万时，主表第9行乘以{0}%应等于附表三第2行。\r\n", (youHuiLv * 100).ToString("#0.00"))
                                               + string.Format("差额：{0}", bzdx - fb3Jm2.LJJE)
                                               );
                                            return;
                                        }


                                        // For example, at a half-relief rate of 0.05, a row 20
                                        // value of 400,000 gives 20,000.00 after rounding.
                                        decimal bzdxb = czzs211.LJJE * jianBanLv;//优惠减半
                                        bzdxb = Math.Round(bzdxb, 2, MidpointRounding.AwayFromZero);
                                        // In this branch row 3 must equal row 20 times the
                                        // half-relief rate for profit from 200,000 to 500,000.
                                        if (fb3Jm3.LJJE != bzdxb)
                                        {
                                            MessageEx.ShowWarnMsg(string.Format("您是小微企业，主表实际利润大于20万且小于等于50万时，主表第9行乘以{0}%应等于附表三第3行。\r\n", (jianBanLv * 100).ToString("#0.00"))
                                            + string.Format("差额：{0}", bzdxb - fb3Jm3.LJJE)
                                            );
                                            return;
                                        }

                                        // The rows 4 to 6 rule repeats for this band, using the
                                        // same list loaded just above.
                                        decimal bqjesum = listOD_SD_YJ_FB3Jm.Find(o => o.LC == 4).BQJE + listOD_SD_YJ_FB3Jm.Find(o => o.LC == 5).BQJE + listOD_SD_YJ_FB3Jm.Find(o => o.LC == 6).BQJE;
                                        decimal ljjesum = listOD_SD_YJ_FB3Jm.Find(o => o.LC == 4).LJJE + listOD_SD_YJ_FB3Jm.Find(o => o.LC == 5).LJJE + listOD_SD_YJ_FB3Jm.Find(o => o.LC == 6).LJJE;
                                        if (bqjesum + ljjesum != 0)
                                        {
                                            MessageEx.ShowWarnMsg("您是小微企业， 附表三第4行至第6行本期金额累计金额之和必须等于0");
                                            return;
                                        }
                                        #endregion 检查各报表逻辑
                                    }
                                    #endregion 附表三数据从数据库获取  2018-08-21
                                }

                                // Above 500,000 schedule three is optional, as in the row 9
                                // branch, and it is checked only if it is both selected and saved.
                                if (czzs211.LJJE > 500000)
                                {
                                    #region 附表三 附表三数据当前税款所属期间（申报日期）时候可以从数据库获取  2018-08-22
                                    OD_BB_BSY _5103yBSY_s = BLLInstance.CreateOD_BB_BSY().GetModel(nsrsbh, 5103, skssq);
                                    if (Exists5103 && _5103yBSY_s != null)
                                    {
                                        List<OD_SD_YJ_FB3Jm> listOD_SD_YJ_FB3Jm = BLLInstance.CreateOD_SD_YJ_FB3Jm().GetModelList("BXH = " + _5103yBSY_s.BXH);
                                        OD_SD_YJ_FB3Jm fb3Jm2 = listOD_SD_YJ_FB3Jm.Find(o => o.LC == 2);
                                        // A nonzero row 2 blocks, and the message shows the saved
                                        // value as the difference.
                                        if (fb3Jm2.LJJE != 0)
                                        {
                                            MessageEx.ShowWarnMsg("您不是小微企业，不能享受小微优惠，附表三第2行只能为0。\r\n" + string.Format("差额：{0}", fb3Jm2.LJJE)
                                               );
                                            return;
                                        }
                                        if (czzs341.LJJE == 1)
                                        {
                                            MessageEx.ShowWarnMsg("主表实际利润大于50万时，不可能是小微企业，请更正后重新填写。");
                                            return;
                                        }

                                        // Rows 2 and 3 are summed across both columns. Zero or
                                        // negative totals pass.
                                        decimal bqjesum = listOD_SD_YJ_FB3Jm.Find(o => o.LC == 2).BQJE + listOD_SD_YJ_FB3Jm.Find(o => o.LC == 3).BQJE;
                                        decimal ljjesum = listOD_SD_YJ_FB3Jm.Find(o => o.LC == 2).LJJE + listOD_SD_YJ_FB3Jm.Find(o => o.LC == 3).LJJE;
                                        if (bqjesum + ljjesum > 0)
                                        {
                                            MessageEx.ShowWarnMsg("您不是小微企业， 附表三第2行至第3行本期金额累计金额之和必须小于等于0");
                                            return;
                                        }
                                    }
                                    #endregion
                                }
                            }
                            else if (czzs341.LJJE == 0)
                            {
                                #region 附表三 附表三数据当前税款所属期间（申报日期）时候可以从数据库获取  2018-08-22
                                // A local-standard filer under setting 2 gets the same optional
                                // schedule three checks as under setting 1.
                                OD_BB_BSY _5103yBSY_s = BLLInstance.CreateOD_BB_BSY().GetModel(nsrsbh, 5103, skssq);
                                if (Exists5103 && _5103yBSY_s != null)
                                {
                                    List<OD_SD_YJ_FB3Jm> listOD_SD_YJ_FB3Jm = BLLInstance.CreateOD_SD_YJ_FB3Jm().GetModelList("BXH = " + _5103yBSY_s.BXH);
                                    OD_SD_YJ_FB3Jm fb3Jm2 = listOD_SD_YJ_FB3Jm.Find(o => o.LC == 2);
                                    // Row 2 must be zero for a local-standard filer, because that
                                    // row carries the small-enterprise relief that is checked in
                                    // the other branch.
                                    if (fb3Jm2.LJJE != 0)
                                    {
                                        MessageEx.ShowWarnMsg("您不是小微企业，不能享受小微优惠，附表三第2行只能为0。\r\n" + string.Format("差额：{0}", fb3Jm2.LJJE)
                                   );
                                        return;
                                    }

                                    // The two-row sum rule matches the setting 1 local-standard
                                    // branch and uses the same non-positive limit.
                                    decimal bqjesum = listOD_SD_YJ_FB3Jm.Find(o => o.LC == 2).BQJE + listOD_SD_YJ_FB3Jm.Find(o => o.LC == 3).BQJE;
                                    decimal ljjesum = listOD_SD_YJ_FB3Jm.Find(o => o.LC == 2).LJJE + listOD_SD_YJ_FB3Jm.Find(o => o.LC == 3).LJJE;
                                    if (bqjesum + ljjesum > 0)
                                    {
                                        MessageEx.ShowWarnMsg("您不是小微企业， 附表三第2行至第3行本期金额累计金额之和必须小于等于0");
                                        return;
                                    }
                                }
                                #endregion
                            }
                            #endregion 逻辑校验
                        }
                        #endregion 企业所得税月(季)度预缴纳税申报表(A类) (A200000)
                    }
                    else if (PublicInfo.Sys_Comp.QYSDSYJ_A_YJFS == 3)//非A类
                    {
                        //企业所得税月(季)度预缴纳税申报表(B类，2018年版)
                    }
                    #endregion 企业所得税月(季)度预缴纳税申报表(A类)(小微企业)

                    #region 企业所得税月(季)度预缴纳税申报表(A类)(行业文字提示)
                    // These checks run for every A-type setting, including 3, and reload the main
                    // return independently of the branches above.
                    OD_BB_BSY _1OD_BB_BSY_s2 = BLLInstance.CreateOD_BB_BSY().GetModel(nsrsbh, 510, skssq);
                    // A missing header blocks here even for setting 3, which has no checks of its
                    // own in the branch above.
                    if (_1OD_BB_BSY_s2 == null)
                    {
                        MessageEx.ShowWarnMsg("请填写主表！");
                        return; 
                    }
                    // The rows are loaded into a separate list, so this block does not depend on
                    // the lists built inside the setting branches.
                    List<OD_SD_YJ_ZB_CZZS> listOD_SD_YJ_ZB_CZZSa = BLLInstance.CreateOD_SD_YJ_ZB_CZZS().GetModelList("BXH = " + _1OD_BB_BSY_s2.BXH);

                    // The 34-row minimum again protects the lookups of rows 9, 11 and 32 to 34
                    // below.
                    if (listOD_SD_YJ_ZB_CZZSa.Count < 34)
                    {
                        MessageEx.ShowWarnMsg("请填写主表！");
                        return; 
                    }

                    #region 逻辑校验
                    //(1)、主表行次11填写负数时界面提示：申报失败！行次11填写金额不允许为负数,请更正后重新申报;
                    OD_SD_YJ_ZB_CZZS czzs_11 = listOD_SD_YJ_ZB_CZZSa.Find(o => o.LC == 11);
                    // Row 11 taxable income may not be negative in either the current or the
                    // cumulative column.
                    if (czzs_11.BQJE < 0 || czzs_11.LJJE < 0)
                    {
                        MessageEx.ShowWarnMsg("申报失败！\r\n行次11应纳税所得额不允许为负数,请纠正后申报。");
                        return;
                    }
                    OD_SD_YJ_ZB_CZZS czzs_09 = listOD_SD_YJ_ZB_CZZSa.Find(o => o.LC == 9);
                    OD_SD_YJ_ZB_CZZS czzs_34 = listOD_SD_YJ_ZB_CZZSa.Find(o => o.LC == 34);
                    OD_SD_YJ_ZB_CZZS czzs_32 = listOD_SD_YJ_ZB_CZZSa.Find(o => o.LC == 32);
                    OD_SD_YJ_ZB_CZZS czzs_33 = listOD_SD_YJ_ZB_CZZSa.Find(o => o.LC == 33);
                    // Cumulative amounts of rows 32 and 33 are read and summed into bsy_bdh_bmc.
                    decimal bdh0 = czzs_32.LJJE;
                    decimal bmc0 = czzs_33.LJJE;
                    decimal bsy_bdh_bmc = bdh0 + bmc0;
                    // The 5103 header and selection are read once for the profit-band rules at the
                    // end of this block.
                    OD_BB_BSY OD_BB_BSY_s5103_3 = BLLInstance.CreateOD_BB_BSY().GetModel(nsrsbh, 5103, skssq);
                    bool Exists5103_3 = new OD_SB_Declare().IfExistsBxxSel(5103, skssq);

                    // The rules tying profit to the small-enterprise flag apply only when
                    // SD_SFFZJG is 0, which the messages describe as not a branch.
                    if (PublicInfo.Sys_Comp.SD_SFFZJG == 0)
                    {

                        // Together with the next test this covers every row 9 value, so one of the
                        // two flag checks always runs. These tests read the current-period column
                        // of row 34, while the setting branches read its cumulative column.
                        if (czzs_09.LJJE > 500000)
                        {
                            //当34行取数为1时，与9-累计额＞50万，界面提示：您填写的实际利润额大于50万时小型微利企业只能取0，已自动为您更正，请确认无误后保存。
                            if (czzs_34.BQJE == 1)
                            {
                                // The message is shown and the handler returns. The rest of this
                                // block and the later 516 checks do not run.
                                MessageEx.ShowWarnMsg("您不是“分支机构”；第9行实际利润额大于50万时，“是否属于小微企业”只能选择“否”，已经自动设置为否。");
                                return; 
                            }
                        }
                        // Exactly 500,000 counts as within the limit here, so a row 34 flag of 0
                        // blocks at that profit.
                        if (czzs_09.LJJE <= 500000)
                        {
                            //当34行取数为0，与9-累计额≤50万，界面提示：您填写的实际利润额小于等于50万时小型微利企业只能取1，已自动为您更正，请确认无误后保存。
                            if (czzs_34.BQJE == 0)
                            {
                                MessageEx.ShowWarnMsg("您不是“分支机构”第9行实际利润额大于50万时，“是否属于小微企业”只能选择“是”，已经自动设置为是。");
                                return;
                            }
                        }
                        // Schedule three is checked here only when it is both selected and saved.
                        // Otherwise only the flag rules above apply in this block.
                        if (Exists5103_3 && OD_BB_BSY_s5103_3 != null)
                        {
                            List<OD_SD_YJ_FB3Jm> listOD_SD_YJ_FB3Jm = BLLInstance.CreateOD_SD_YJ_FB3Jm().GetModelList("BXH = " + OD_BB_BSY_s5103_3.BXH);
                            // A strict less-than is used here, so exactly 500,000 falls into the
                            // not-small-enterprise check below. The earlier checks treat 500,000
                            // as small.
                            if (czzs_09.LJJE < 500000)
                            {
                                // Below 500,000 the rows 4 to 6 total across both columns must be
                                // zero, as in the setting branches.
                                decimal bqjesum = listOD_SD_YJ_FB3Jm.Find(o => o.LC == 4).BQJE + listOD_SD_YJ_FB3Jm.Find(o => o.LC == 5).BQJE + listOD_SD_YJ_FB3Jm.Find(o => o.LC == 6).BQJE;
                                decimal ljjesum = listOD_SD_YJ_FB3Jm.Find(o => o.LC == 4).LJJE + listOD_SD_YJ_FB3Jm.Find(o => o.LC == 5).LJJE + listOD_SD_YJ_FB3Jm.Find(o => o.LC == 6).LJJE;
                                if (bqjesum + ljjesum != 0)
                                {
                                    MessageEx.ShowWarnMsg("您是小微企业， 附表三第4行至第6行本期金额累计金额之和必须等于0");
                                    return;
                                }
                            }
                            else if (czzs_09.LJJE >= 500000)
                            {
                                // At or above 500,000 the rows 2 and 3 total across both columns
                                // must not be positive.
                                decimal bqjesum = listOD_SD_YJ_FB3Jm.Find(o => o.LC == 2).BQJE + listOD_SD_YJ_FB3Jm.Find(o => o.LC == 3).BQJE;
                                decimal ljjesum = listOD_SD_YJ_FB3Jm.Find(o => o.LC == 2).LJJE + listOD_SD_YJ_FB3Jm.Find(o => o.LC == 3).LJJE;
                                if (bqjesum + ljjesum > 0)
                                {
                                    MessageEx.ShowWarnMsg("您不是小微企业， 附表三第2行至第3行本期金额累计金额之和必须小于等于0");
                                    return;
                                }
                            }
                        }
                    }
                    #endregion 逻辑校验
                    #endregion 企业所得税月(季)度预缴纳税申报表(A类)(行业文字提示)

                    #region 企业所得税优惠事项备案表(A)
                    // Schedule two (table 5102) must be saved if it is selected for the period.
                    bool Exists5102 = new OD_SB_Declare().IfExistsBxxSel(5102, skssq);
                    // If schedule two is not selected, it is not checked at all.
                    if (Exists5102)
                    {
                        OD_BB_BSY od_bb_bsy2 = BLLInstance.CreateOD_BB_BSY().GetModel(nsrsbh, 5102, skssq);
                        // A selected but unsaved schedule two blocks the filing, and the message
                        // names it as the table left unsaved.
                        if (od_bb_bsy2 == null)
                        {
                            MessageEx.ShowWarnMsg("您有选择的表未保存！\r\n" + " 附表二");
                            return;
                        }
                        // The config, row 34 and header loaded here are not used further in this
                        // method.
                        OD_SB_Confg od_sb_Confg = new OD_SB_Confg();
                        od_sb_Confg = BLLInstance.CreateOD_SB_Config().GetModel(PublicInfo.Sys_Comp.NSRSBH, EnumOD_SB_Config.企业所得税优惠事项备案表.ToString());
                        OD_SD_YJ_ZB_CZZS od_sd_ZbCzzs = new OD_SD_YJ_ZB_CZZS();
                        OD_BB_BSY od_bb_bsy4 = new OD_BB_BSY();
                        od_bb_bsy4 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 510, skssq);
                        if (od_bb_bsy4 != null)
                        {
                            od_sd_ZbCzzs = BLLInstance.CreateOD_SD_YJ_ZB_CZZS().GetModel(od_bb_bsy4.BXH, 34);
                        }
                    }
                    #endregion 企业所得税优惠事项备案表(A)
                }
                #endregion 申报期限<=2018-05
            }
            #endregion 企业所得税月(季)度预缴纳税申报表(A类)  逻辑校验

            #region 企业所得税月(季)度预缴纳税申报表(A类)(免税收入、减计收入、所得减免等优惠)   1803
            // Table 516 is the newer main return and 519 is A201030. These checks run for every
            // period, whatever the date test above decided.
            OD_BB_BSY _1OD_BB_BSY_s_Report = BLLInstance.CreateOD_BB_BSY().GetModel(nsrsbh, 516, skssq);
            // The A201030 header may be null at this point. Only the main header is required here,
            // and the later steps test the 519 header where they need it.
            OD_BB_BSY od_bb_bsy_21 = BLLInstance.CreateOD_BB_BSY().GetModel(nsrsbh, 519, skssq);
            // A missing 516 header blocks every period, including periods that already passed the
            // older 510 checks.
            if (_1OD_BB_BSY_s_Report == null)
            {
                MessageEx.ShowWarnMsg("请填写主表！");
                return; 
            }
            // The main return rows come from the 516 header's BXH. Row 1 carries the header fields
            // read below.
            List<OD_SD_YJA_ZB_YJNSSBB> listOD_SD_YJA_ZB_YJNSSBB = BLLInstance.CreateOD_SD_YJA_ZB_YJNSSBB().GetModelList("BXH = " + _1OD_BB_BSY_s_Report.BXH);
            //加免税收入、减计收入、所得减免等优惠明细表
            decimal czzszresljje9_ = 0.00M;
            // The list starts empty so that it is never null when A201030 has not been saved.
            List<OD_SD_YJA_JMSDSYHMXB> list_OD_SD_YJA_JMSDSYHMXB_czzszresljje9_ = new List<OD_SD_YJA_JMSDSYHMXB>();
            // jm stays 0 when A201030 is not saved. The later test "row 1 nonzero or jm is 0" then
            // treats that case as no other relief being claimed.
            int jm = 0;
            if (od_bb_bsy_21 != null)
            {
                list_OD_SD_YJA_JMSDSYHMXB_czzszresljje9_ = BLLInstance.CreateOD_SD_YJA_JMSDSYHMXB().GetModelList("BXH = " + od_bb_bsy_21.BXH);
                // Row 1 of A201030 is the small-enterprise relief. Rows 2 to 29 are other reliefs.
                czzszresljje9_ = System.Convert.ToDecimal(list_OD_SD_YJA_JMSDSYHMXB_czzszresljje9_.Find(o => o.LC == 1).BNLJJE);


                // jm ends as 1 if any of rows 2 to 29 has a positive cumulative value, otherwise
                // 0. The loop stops at the first hit, so jm is a flag, not a count. Every row from
                // 2 to 29 must exist, or the Find result is null.
                for (int i = 2; i <= 29; i++)
                {
                    // Convert.ToDecimal turns a null value into 0, so an empty cumulative cell
                    // counts as no relief for the flag.
                    decimal dt = Convert.ToDecimal(list_OD_SD_YJA_JMSDSYHMXB_czzszresljje9_.Find(o => o.LC == i).BNLJJE);
                    if (dt > 0)
                    {
                        jm = jm + 1;
                        break;
                    }
                }

            }
            // An empty 516 row list gets the same message as a missing header.
            if (listOD_SD_YJA_ZB_YJNSSBB.Count <= 0)
            {
                MessageEx.ShowWarnMsg("请填写主表！");
                return; 
            }
            else
            {
                // Both values start at zero. Inside this else branch the list has at least one
                // entry, so they are read from row 1.
                int qplx = 0;            //主表企业类型
                int qpsfxwwlqy = 0;      //主表中是否是小型微利企业
                if (listOD_SD_YJA_ZB_YJNSSBB.Count > 0)
                {
                    // All header fields (enterprise type, flags, staff counts, assets) are stored
                    // on row 1 of the main return.
                    qplx = System.Convert.ToInt32(listOD_SD_YJA_ZB_YJNSSBB.Find(o => o.LC == 1).QYLX);
                    // The small-enterprise flag is converted to an int here. A null value would
                    // convert to 0.
                    qpsfxwwlqy = System.Convert.ToInt32(listOD_SD_YJA_ZB_YJNSSBB.Find(o => o.LC == 1).XXWLQY);

                    // Enterprise type 2 is the branch type, going by the messages below. It is
                    // excluded from the small-enterprise relief formula.
                    if (qplx != 2)
                    {
                        // The formula check applies only to quarterly or yearly filing, because it
                        // uses the quarter start and end staff and asset figures.
                        if (pubMonthSeasonYear == EnumMonthSeasonYear.季 || pubMonthSeasonYear == EnumMonthSeasonYear.年)
                        {
                            // Row 9 cumulative is the annual taxable income that picks the relief
                            // band. Row 12 cumulative is the relief the main return claims, and it
                            // is compared with the computed relief below.
                            decimal czzsnyyjsds_9 = System.Convert.ToDecimal(listOD_SD_YJA_ZB_YJNSSBB.Find(o => o.LC == 9).BNLJJE);//本年累计本主表9行
                            decimal czzsnyybzcze12 = System.Convert.ToDecimal(listOD_SD_YJA_ZB_YJNSSBB.Find(o => o.LC == 12).BNLJJE);//本年累计减免税额
                            // Staff and asset figures are stored on row 1 with the other header
                            // fields. Null values convert to 0, which lowers the averages below.
                            decimal czzszhzhhjcyrs = System.Convert.ToDecimal(listOD_SD_YJA_ZB_YJNSSBB.Find(o => o.LC == 1).Jccyrs);//季初从业人数
                            decimal czzszhzhhmcyrs = System.Convert.ToDecimal(listOD_SD_YJA_ZB_YJNSSBB.Find(o => o.LC == 1).Jmcyrs);//季末从业人数
                            decimal czzszhzhhjczcze = System.Convert.ToDecimal(listOD_SD_YJA_ZB_YJNSSBB.Find(o => o.LC == 1).Jczcze);//季初资产总额
                            decimal czzszhzhhjmzcze = System.Convert.ToDecimal(listOD_SD_YJA_ZB_YJNSSBB.Find(o => o.LC == 1).Jmzcze);//季末资产总额

                            // For example, 280 staff at the start and 300 at the end average 290,
                            // which is within the 300 limit. Assets use the 5,000 limit in the
                            // same way.
                            decimal czzszhzhhcyrs02jj = (czzszhzhhjcyrs + czzszhzhhmcyrs) / 2;//从业人数平均值
                            // Assets use the same halving. For example, 4,800 and 5,400 average
                            // 5,100, which is over 5,000, so the relief checks below are skipped.
                            decimal czzszhzhhzcze02jj = (czzszhzhhjczcze + czzszhzhhjmzcze) / 2;//资产总额平均值
                            // The expected relief starts at zero and is set only when a mismatch
                            // is found, so that it can be shown in the message.
                            decimal czzsdhdssssylshcd11 = 0.00M;
                            if (System.Convert.ToInt32(qplx) != 2)//企业类型符合条件可以计算
                            {
                                // Both averages must be within their limits, and both limits are
                                // inclusive. A staff average of exactly 300 with an asset average
                                // of exactly 5,000 still qualifies.
                                if (czzszhzhhcyrs02jj <= 300 && czzszhzhhzcze02jj <= 5000)
                                {
                                    #region 当纳税人从业人数平均值跟资产总额平均值符合小型微利企业标准时
                                    // Zero or negative profit gets no relief check in this first
                                    // pass. The second pass handles that case through row 30.
                                    if (czzsnyyjsds_9 > 0.00M)
                                    {
                                        // Profits of exactly 0.01 and 0.02 are excluded from the
                                        // relief rule. The upper bound 1,000,000 is inclusive.
                                        if (czzsnyyjsds_9 != 0.01M && czzsnyyjsds_9 != 0.02M && czzsnyyjsds_9 > 0 && czzsnyyjsds_9 <= 1000000)
                                        {
                                            // A201030 is tested in two ways, through IFCZ(519) and
                                            // through the saved 519 header. Either failure gives
                                            // the same message.
                                            if (IFCZ(519) == "N")
                                            {
                                                MessageEx.ShowWarnMsg("您符合小微企业条件，必须填写A201030“减免所得税优惠明细表”，请填写并保存表A201030！");
                                                return;
                                            }
                                            // If IFCZ(519) does not return "N" but no 519 header
                                            // was saved, this check still blocks the filing.
                                            if (od_bb_bsy_21 == null)
                                            {
                                                MessageEx.ShowWarnMsg("您符合小微企业条件，必须填写A201030“减免所得税优惠明细表”，请填写并保存表A201030！");
                                                return;
                                            }
                                            if (od_bb_bsy_21 != null)
                                            {
                                                // The relief is checked when row 1 is nonzero or
                                                // when no other relief row is used. If the user
                                                // claims another relief and leaves row 1 at zero,
                                                // this check is skipped.
                                                if (czzszresljje9_ != 0 || jm == 0)
                                                {
                                                    // Up to 1,000,000 the relief is 20% of profit. For
                                                    // example, 800,000 gives 160,000.00.
                                                    if (czzsnyybzcze12 != Math.Round(czzsnyyjsds_9 * 0.2M, 2, MidpointRounding.AwayFromZero))
                                                    {
                                                        // The expected relief is computed again for the
                                                        // message with the same rounded 20% figure. For
                                                        // example, 400,000 gives 80,000.00.
                                                        czzsdhdssssylshcd11 = Math.Round(czzsnyyjsds_9 * 0.2M, 2, MidpointRounding.AwayFromZero);
                                                        // The full text explains the rule and the steps
                                                        // needed. The next string repeats the figures so the
                                                        // dialog can highlight them.
                                                        StringBuilder sbMessage = new StringBuilder();
                                                        sbMessage.Append("按照《财政部税务总局关于实施小微企业普惠性税收减免政策的通知》（财税〔2019〕13号）规定，年应纳税所得额不超过100万元、100万元到300万元的部分，分别减按25%、50%计入应纳税所得额，按20%的税率征收企业所得税（实际税负为5%和10%）。\r\n您的年应纳税所得额（A200000第9行）为“"
                                                                         + czzsnyyjsds_9.ToString()
                                                                         + "”元，实际应减免企业所得税额（A201030第1行）应填写为“"
                                                                         + czzsdhdssssylshcd11.ToString()
                                                                         + "”元；请您先调整A201030第一行数据，保存完毕后请到A200000进行“提取表间”操作，操作完毕后请您对A200000进行“保存”操作。");
                                                        // A bold font is built for the key sentence and
                                                        // passed to the rich-text dialog together with the
                                                        // colour red.
                                                        Font fontKey = new Font("微软雅黑", 12f, FontStyle.Bold);
                                                        string strKeyMessage = "您的年应纳税所得额（A200000第9行）为“"
                                                                               + czzsnyyjsds_9.ToString()
                                                                               + "”元，实际应减免企业所得税额（A201030第1行）应填写为“"
                                                                               + czzsdhdssssylshcd11.ToString()
                                                                               + "”元";
                                                        // The rich-text dialog highlights the key sentence
                                                        // in bold red so the expected row 1 figure stands
                                                        // out.
                                                        MessageEx.frmInfoMsgRichText(sbMessage.ToString(), strKeyMessage, fontKey, Color.Red, "1");
                                                        // The handler returns after the dialog, so the user
                                                        // must adjust the table and try again.
                                                        return;
                                                    }
                                                }
                                            }
                                        }
                                        else if (czzsnyyjsds_9 > 1000000 && czzsnyyjsds_9 <= 3000000)
                                        {
                                            // Profits of 0.01 and 0.02 fall into neither band, so
                                            // in this pass they get no relief check at all.
                                            if (IFCZ(519) == "N")
                                            {
                                                MessageEx.ShowWarnMsg("您符合小微企业条件，必须填写A201030“减免所得税优惠明细表”，请填写并保存表A201030！");
                                                return;
                                            }
                                            if (od_bb_bsy_21 == null)
                                            {
                                                MessageEx.ShowWarnMsg("您符合小微企业条件，必须填写A201030“减免所得税优惠明细表”，请填写并保存表A201030！");
                                                return;
                                            }
                                            if (od_bb_bsy_21 != null)
                                            {
                                                // The same rule applies as in the lower band. If row
                                                // 1 is zero and another relief row is used, this
                                                // relief comparison is skipped.
                                                if (czzszresljje9_ != 0 || jm == 0)
                                                {
                                                    // The relief is 200,000 for the first million plus
                                                    // 15% of the part above it. For example, 1,500,000
                                                    // gives 200,000 + 75,000 = 275,000.00.
                                                    if (czzsnyybzcze12 != Math.Round(200000M + (czzsnyyjsds_9 - 1000000M) * 0.15M, 2, MidpointRounding.AwayFromZero))
                                                    {
                                                        // For example, 2,500,000 gives 200,000 + 1,500,000 ×
                                                        // 0.15 = 425,000.00, and this figure is shown in the
                                                        // message.
                                                        czzsdhdssssylshcd11 = Math.Round(200000M + (czzsnyyjsds_9 - 1000000M) * 0.15M, 2, MidpointRounding.AwayFromZero);
                                                        StringBuilder sbMessage = new StringBuilder();
                                                        sbMessage.Append("按照《财政部税务总局关于实施小微企业普惠性税收减免政策的通知》（财税〔2019〕13号）规定，年应纳税所得额不超过100万元、100万元到300万元的部分，分别减按25%、50%计入应纳税所得额，按20%的税率征收企业所得税（实际税负为5%和10%）。\r\n您的年应纳税所得额（A200000第9行）为“"
                                                                         + czzsnyyjsds_9.ToString()
                                                                         + "”元，实际应减免企业所得税额（A201030第1行）应填写为“"
                                                                         + czzsdhdssssylshcd11.ToString()
                                                                         + "”元；请您先调整A201030第一行数据，保存完毕后请到A200000进行“提取表间”操作，操作完毕后请您对A200000进行“保存”操作。");
                                                        Font fontKey = new Font("微软雅黑", 12f, FontStyle.Bold);
                                                        string strKeyMessage = "您的年应纳税所得额（A200000第9行）为“"
                                                                               + czzsnyyjsds_9.ToString()
                                                                               + "”元，实际应减免企业所得税额（A201030第1行）应填写为“"
                                                                               + czzsdhdssssylshcd11.ToString()
                                                                               + "”元";
                                                        // The same dialog is used for the second band, with
                                                        // its own expected figure highlighted.
                                                        MessageEx.frmInfoMsgRichText(sbMessage.ToString(), strKeyMessage, fontKey, Color.Red, "1");
                                                        return;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    #endregion
                                }
                            }
                        }
                    }
                }

                // The second pass runs whenever A201030 is saved, whatever the filing frequency,
                // and re-reads its rows into a fresh list.
                if (_1OD_BB_BSY_s_Report != null && od_bb_bsy_21 != null)
                {
                    // This pass loads the A201030 rows again with a fresh query, separate from the
                    // list used for jm in the first pass.
                    List<OD_SD_YJA_JMSDSYHMXB> list_OD_SD_YJA_JMSDSYHMXB = BLLInstance.CreateOD_SD_YJA_JMSDSYHMXB().GetModelList("BXH = " + od_bb_bsy_21.BXH);
                    // The enterprise type is read again from row 1 of the main return, overwriting
                    // the earlier value.
                    qplx = System.Convert.ToInt32(listOD_SD_YJA_ZB_YJNSSBB.Find(o => o.LC == 1).QYLX);
                    decimal czzsnyyjsds_9 = System.Convert.ToDecimal(listOD_SD_YJA_ZB_YJNSSBB.Find(o => o.LC == 9).BNLJJE);//本年累计本主表9行
                    decimal czzszhzhhjcyrs = System.Convert.ToDecimal(listOD_SD_YJA_ZB_YJNSSBB.Find(o => o.LC == 1).Jccyrs);//季初从业人数
                    decimal czzszhzhhmcyrs = System.Convert.ToDecimal(listOD_SD_YJA_ZB_YJNSSBB.Find(o => o.LC == 1).Jmcyrs);//季末从业人数
                    decimal czzszhzhhjczcze = System.Convert.ToDecimal(listOD_SD_YJA_ZB_YJNSSBB.Find(o => o.LC == 1).Jczcze);//季初资产总额
                    decimal czzszhzhhjmzcze = System.Convert.ToDecimal(listOD_SD_YJA_ZB_YJNSSBB.Find(o => o.LC == 1).Jmzcze);//季末资产总额

                    // The averages are recomputed exactly as in the first pass, from the same row
                    // 1 fields.
                    decimal czzszhzhhcyrs02jj = (czzszhzhhjcyrs + czzszhzhhmcyrs) / 2;//从业人数平均值
                    decimal czzszhzhhzcze02jj = (czzszhzhhjczcze + czzszhzhhjmzcze) / 2;//资产总额平均值

                    // Rows 1, 2 and 30 of A201030 are read once here. A null cumulative cell
                    // converts to 0.
                    decimal czzsfbhcydrmzcsmxbljj1 = System.Convert.ToDecimal(list_OD_SD_YJA_JMSDSYHMXB.Find(o => o.LC == 1).BNLJJE);//A201030第1行
                    decimal czzsfbhcydrmzcsmxbljj2 = System.Convert.ToDecimal(list_OD_SD_YJA_JMSDSYHMXB.Find(o => o.LC == 2).BNLJJE);//A201030第2行
                    decimal czzsfbhcydrmzcsmxbljj30 = System.Convert.ToDecimal(list_OD_SD_YJA_JMSDSYHMXB.Find(o => o.LC == 30).BNLJJE);//A201030第30行
                    // The flags are nullable. An unset flag skips every check that depends on it.
                    int? xxwlqy = listOD_SD_YJA_ZB_YJNSSBB.Find(o => o.LC == 1).XXWLQY;
                    // The high-tech flag is nullable like the small-enterprise flag. Its check
                    // below runs only when a value is stored.
                    int? gxjsqy = listOD_SD_YJA_ZB_YJNSSBB.Find(o => o.LC == 1).GXJSQY;

                    // jm is reset and recomputed from this list, using the same rule as the first
                    // pass.
                    jm = 0;
                    // The loop stops at the first positive row, so jm is 0 or 1. Rows that are
                    // zero or negative never set it.
                    for (int i = 2; i <= 29; i++)
                    {
                        decimal dt = Convert.ToDecimal(list_OD_SD_YJA_JMSDSYHMXB.Find(o => o.LC == i).BNLJJE);
                        if (dt > 0)
                        {
                            jm = jm + 1;
                            break;
                        }
                    }

                    // The staff and asset rules and the high-tech rule below are limited to
                    // enterprise types other than 2.
                    if (qplx != 2)
                    {
                        // Monthly filers skip the staff and asset rules, but they still reach the
                        // high-tech rule after this block.
                        if (pubMonthSeasonYear == EnumMonthSeasonYear.季 || pubMonthSeasonYear == EnumMonthSeasonYear.年)
                        {
                            if (System.Convert.ToInt32(qplx) != 2)//企业类型符合条件可以计算
                            {
                                // These are the same inclusive 300 staff and 5,000 asset limits as
                                // in the first pass.
                                if (czzszhzhhcyrs02jj <= 300 && czzszhzhhzcze02jj <= 5000)
                                {
                                    #region 当纳税人从业人数平均值跟资产总额平均值符合小型微利企业标准时
                                    // With zero or negative profit, row 30 of A201030 must be
                                    // exactly zero.
                                    if (czzsnyyjsds_9 <= 0.00M)
                                    {
                                        // Calling ToString on a nullable int gives its digits, so
                                        // a stored 1 compares equal to "1". A null value skips
                                        // this test.
                                        if (xxwlqy.HasValue)
                                        {
                                            // Going by the messages, a stored flag of "1" means
                                            // the user chose no, and "0" means yes.
                                            if (xxwlqy.ToString() == "1")
                                            {
                                                MessageEx.ShowWarnMsg("您符合小微企业条件，主表是否小微必须选是！");
                                                return; 
                                            }
                                        }
                                        // With zero or negative profit, row 30 must be exactly
                                        // 0.00. Any other amount, positive or negative, blocks.
                                        if (czzsfbhcydrmzcsmxbljj30 != 0.00M)
                                        {
                                            MessageEx.ShowWarnMsg("您符合小微企业条件，主表第9行小于等于0时，A201030“减免所得税优惠明细表”第30行必须等于0.00！");
                                            return; 
                                        }
                                    }
                                    else if (czzsnyyjsds_9 != 0.01M && czzsnyyjsds_9 != 0.02M && czzsnyyjsds_9 > 0 && czzsnyyjsds_9 <= 1000000)
                                    {
                                        #region
                                        if (czzsnyyjsds_9 > 0)
                                        {
                                            // A row 1 mismatch blocks only when no other relief
                                            // row is used. With other reliefs claimed, row 1 must
                                            // instead be zero, as checked below.
                                            if (czzsfbhcydrmzcsmxbljj1 != Math.Round(czzsnyyjsds_9 * 0.2M, 2, MidpointRounding.AwayFromZero))
                                            {
                                                // For example, a profit of 400,000 needs a row 1 of
                                                // 80,000.00. If row 1 holds 70,000 and no other
                                                // relief row is used, the filing is blocked.
                                                if (jm == 0)
                                                {
                                                    MessageEx.ShowWarnMsg("您符合小微企业条件，主表第9行乘以0.2必须等于A201030“减免所得税优惠明细表”第1行！");
                                                    return; 
                                                }
                                            }
                                            // The flag must be yes for a qualifying profit. A
                                            // stored "1" blocks, and a null flag passes.
                                            if (xxwlqy.HasValue)
                                            {
                                                if (xxwlqy.ToString() == "1")
                                                {
                                                    MessageEx.ShowWarnMsg("您符合小微企业条件，主表是否小微必须选是！");
                                                    return; 
                                                }
                                            }
                                            // In this band row 30 may be zero or positive but not
                                            // negative.
                                            if (czzsfbhcydrmzcsmxbljj30 < 0)
                                            {
                                                MessageEx.ShowWarnMsg("您符合小微企业条件，A201030“减免所得税优惠明细表”第30行必须大于等于0.00！");
                                                return;
                                            }
                                            // Row 1 and rows 2 to 29 exclude each other. Any
                                            // positive other relief forces row 1 to zero.
                                            if (jm > 0 && czzsfbhcydrmzcsmxbljj1 != 0.00M)
                                            {
                                                MessageEx.ShowWarnMsg("您符合小微企业条件，A201030“减免所得税优惠明细表”第2至29行有大于0的数据时，第1行必须等于0.00！");
                                                return; 
                                            }
                                            if (czzsfbhcydrmzcsmxbljj1 > 0 && jm != 0)
                                            {
                                                MessageEx.ShowWarnMsg("您符合小微企业条件，A201030“减免所得税优惠明细表”第1行大于0.00时，第2至29行必须都等于0.00！");
                                                return; 
                                            }
                                        }
                                        #endregion
                                    }
                                    else if (czzsnyyjsds_9 > 1000000 && czzsnyyjsds_9 <= 3000000)
                                    {
                                        #region
                                        // This is the same 200,000 + 15% over one million formula
                                        // as the first pass, shown in the message as 1,000,000 ×
                                        // 20% plus the excess × 15%.
                                        if (czzsfbhcydrmzcsmxbljj1 != Math.Round(200000M + (czzsnyyjsds_9 - 1000000M) * 0.15M, 2, MidpointRounding.AwayFromZero))
                                        {
                                            // For example, 2,000,000 needs a row 1 of 200,000 +
                                            // 1,000,000 × 0.15 = 350,000.00.
                                            if (jm == 0)
                                            {
                                                MessageEx.ShowWarnMsg("您符合小微企业条件，100万乘以20%+（主表第9行-100万）乘以15%必须等于A201030“减免所得税优惠明细表”第1行！");
                                                return; 
                                            }
                                        }

                                        if (xxwlqy.HasValue)
                                        {
                                            if (xxwlqy.ToString() == "1")
                                            {
                                                MessageEx.ShowWarnMsg("您符合小微企业条件，主表是否小微必须选是！");
                                                return; 
                                            }
                                        }
                                        // Row 30 must not be negative in this band either.
                                        if (czzsfbhcydrmzcsmxbljj30 < 0)
                                        {
                                            MessageEx.ShowWarnMsg("您符合小微企业条件，A201030“减免所得税优惠明细表”第30行必须大于等于0.00！");
                                            return; 
                                        }
                                        // The rule that row 1 and the other relief rows exclude
                                        // each other applies to this band too.
                                        if (jm > 0 && czzsfbhcydrmzcsmxbljj1 != 0.00M)
                                        {
                                            MessageEx.ShowWarnMsg("您符合小微企业条件，A201030“减免所得税优惠明细表”第2至29行有大于0的数据时，第1行必须等于0.00！");
                                            return; 
                                        }
                                        if (czzsfbhcydrmzcsmxbljj1 > 0 && jm != 0)
                                        {
                                            MessageEx.ShowWarnMsg("您符合小微企业条件，A201030“减免所得税优惠明细表”第1行大于0.00时，第2至29行必须都等于0.00！");
                                            return; 
                                        }
                                        #endregion
                                    }
                                    else
                                    {
                                        // This else covers profits above 3,000,000 and the values
                                        // 0.01 and 0.02. There a stored "0" (yes) blocks the
                                        // filing.
                                        if (xxwlqy.HasValue)
                                        {
                                            if (xxwlqy.ToString() == "0")
                                            {
                                                MessageEx.ShowWarnMsg("您不符合小微企业条件，主表是否小微必须选否！");
                                                return; 
                                            }
                                        }
                                    }
                                    #endregion
                                }
                            }
                        }
                        // This check sits outside the staff and asset test but still applies only
                        // to non-branch types. With the high-tech flag stored as "1" (no), A201030
                        // row 2 must be zero.
                        if (gxjsqy.HasValue)
                        {
                            // A stored "1" means no here too. A null flag or a "0" skips this
                            // rule.
                            if (gxjsqy.ToString() == "1")
                            {
                                if (czzsfbhcydrmzcsmxbljj2 != 0.00M)
                                {
                                    MessageEx.ShowWarnMsg("主表高新技术企业选否，A201030“减免所得税优惠明细表”第2行必须等于0.00！");
                                    return; 
                                }
                            }
                        }
                    }
                    // This applies to every enterprise type. If the small-enterprise flag is no,
                    // A201030 row 1 must be zero.
                    if (xxwlqy.HasValue)
                    {
                        // This rule runs for every enterprise type and every filing frequency,
                        // whenever A201030 is saved.
                        if (xxwlqy.ToString() == "1")
                        {
                            if (czzsfbhcydrmzcsmxbljj1 != 0.00M)
                            {
                                MessageEx.ShowWarnMsg("主表小型微利企业选否，A201030“减免所得税优惠明细表”第1行必须等于0.00！");
                                return; 
                            }
                        }
                    }
                    // Branch-type filers may never mark themselves as small enterprises.
                    if (qplx == 2)
                    {
                        // A null flag passes. Only a stored "0" (yes) blocks a branch-type filer.
                        if (xxwlqy.HasValue)
                        {
                            if (xxwlqy.ToString() == "0")
                            {
                                MessageEx.ShowWarnMsg("您不符合小微企业条件，主表是否小微必须选否！");
                                return; 
                            }
                        }
                    }
                }
            }
            #endregion 企业所得税月(季)度预缴纳税申报表(A类)(免税收入、减计收入、所得减免等优惠)


            #region  跨地区经营汇总纳税企业总机构                                   20181016  alter 
            // The head-office setting comes from stored config, not the grid. When it is "1", the
            // branch allocation table 520 must be selected.
            string zhjgqiy = new OD_SB_Config().GetValue(EnumOD_SB_Config.跨地区经营汇总纳税企业总机构);
            // The head-office setting comes from stored config. An empty or null value skips this
            // rule.
            if (!string.IsNullOrEmpty(zhjgqiy))
            {
                if (zhjgqiy == "1")
                {
                    // Going by the message, "N" from IFCZ(520) means the allocation table is not
                    // selected, so the filing is blocked.
                    if (IFCZ(520) == "N")
                    {

                        MessageEx.ShowWarnMsg("主表企业类型为“跨地区经营汇总纳税企业总机构”时必须填写“分支机构分配表”，请填写！");
                        return;

                    }
                }
            }
            #endregion 跨地区经营汇总纳税企业总机构

            #region 表间逻辑
            #region 企业所得税月(季)度预缴纳税申报表(A类)(免税收入、减计收入、所得减免等优惠)                  alter 20181016  19-20
            // The 516 rows were loaded above. An empty list skips the selection rules, although
            // the earlier checks already return in that case.
            if ( listOD_SD_YJA_ZB_YJNSSBB.Count > 0)
            {
                // This collects one message for the pairing of enterprise type and prepayment
                // method. It is shown only if iCount shows at least one wrong table selection, so
                // the fixed text alone never blocks.
                int? iqplx = listOD_SD_YJA_ZB_YJNSSBB.Find(o => o.LC == 1).QYLX;
                // The prepayment method is stored on row 1 alongside the enterprise type. The
                // rules below need both values.
                int? iyjfs = listOD_SD_YJA_ZB_YJNSSBB.Find(o => o.LC == 1).YJFS;
                StringBuilder sberrortcount = new StringBuilder();
                int iCount = 0;
                // If either field is unset, no selection rule applies and iCount stays 0.
                if (iqplx.HasValue && iyjfs.HasValue)
                {
                    // Type 0 is the general enterprise, going by the message text. Its required
                    // tables depend on the prepayment method.
                    if (Convert.ToInt32(iqplx) == 0)
                    {
                        #region
                        // This prefix is added before any table is tested. It reaches the user
                        // only as part of a message that also names a problem.
                        sberrortcount.Append("企业类型为一般企业，");
                        #region
                        // Prepayment method 0 (actual profit) requires tables 517, 518 and 519 to
                        // be selected.
                        if (Convert.ToInt32(iyjfs) == 0)
                        {
                            sberrortcount.Append("预缴方式为“按照实际利润额预缴；");
                            // Each missing table adds one to iCount and appends its own sentence,
                            // so the message can list all three at once.
                            if (IFCZ(517) == "N")
                            {
                                iCount = iCount + 1;
                                sberrortcount.Append("《免税收入、减计收入、所得减免等优惠明细表》（A201010）必须申报，");
                            }
                            if (IFCZ(518) == "N")
                            {
                                iCount = iCount + 1;
                                sberrortcount.Append("《固定资产加速折旧(扣除)优惠明细表》（A201020）必须申报，");
                            }
                            if (IFCZ(519) == "N")
                            {
                                iCount = iCount + 1;
                                sberrortcount.Append("《减免所得税优惠明细表》（A201030）必须申报，请选择并填写");
                            }
                            // The closing hint is appended even when nothing was counted. The text
                            // is shown only when iCount is not zero.
                            sberrortcount.Append("请您在左上方“选择报表”中勾选并进行“确定”");
                        }
                        #endregion
                        #region
                        // Method 1 (prior-year average) forbids 517 and requires 519.
                        if (Convert.ToInt32(iyjfs) == 1)
                        {
                            sberrortcount.Append("预缴方式为“按照上一纳税年度应纳税所得额平均额预缴；");
                            // Under method 1, a selected 517 counts as an error, because "Y" is
                            // treated as selected.
                            if (IFCZ(517) == "Y")
                            {
                                iCount = iCount + 1;
                                sberrortcount.Append("《免税收入、减计收入、所得减免等优惠明细表》（A201010）不必申报，请取消选择报表");
                            }                      
                            // Method 1 still needs A201030, just as method 0 does.
                            if (IFCZ(519) == "N")
                            {
                                iCount = iCount + 1;
                                sberrortcount.Append("《减免所得税优惠明细表》（A201030）必须申报，请选择并填写");
                            }

                            sberrortcount.Append("请您在左上方“选择报表”中勾选并进行“确定”");
                        }
                        #endregion

                        #region
                        // Method 2 (a method set by the tax authority) forbids both 517 and 519.
                        if (Convert.ToInt32(iyjfs) == 2)
                        {
                            sberrortcount.Append("预缴方式为“按照税务机关确定的其他方法预缴；");
                            // Method 2 counts 517 and 519 as errors if they are selected.
                            if (IFCZ(517) == "Y")
                            {
                                iCount = iCount + 1;
                                sberrortcount.Append("《免税收入、减计收入、所得减免等优惠明细表》（A201010）不必申报，请取消选择报表");
                            }
                            if (IFCZ(519) == "Y")
                            {
                                iCount = iCount + 1;
                                sberrortcount.Append("《减免所得税优惠明细表》（A201030）不必申报，请取消选择报表");
                            }
                            sberrortcount.Append("请您在左上方“选择报表”中勾选并进行“确定”");
                        }
                        #endregion
                        #endregion
                    }

                    // Branch type 2 forbids 517, 519 and 520. Other types except 0 get no
                    // selection check.
                    if (Convert.ToInt32(iqplx) == 2)
                    {
                        // Branch-type filers must deselect tables, so each selected table adds one
                        // to the count.
                        sberrortcount.Append("企业类型为跨地区经营汇总纳税企业分支机构，");
                        #region 免税收入、减计收入、所得减免等优惠明细表 (A201010)
                        if (IFCZ(517) == "Y")
                        {
                            iCount = iCount + 1;
                            sberrortcount.Append("《免税收入、减计收入、所得减免等优惠明细表》（A201010）不必申报，请取消选择报表");
                        } 
                        #endregion
                        #region 减免所得税优惠明细表 (A201030)
                        if (IFCZ(519) == "Y")
                        {
                            iCount = iCount + 1;
                            sberrortcount.Append("《减免所得税优惠明细表》（A201030）不必申报，请取消选择报表");
                        } 
                        #endregion
                        #region 所得税汇总纳税分支机构分配表   (A202000)
                        // The allocation table is for head offices, going by the earlier message,
                        // so a branch that selects it is counted as an error.
                        if (IFCZ(520) == "Y")
                        {
                            iCount = iCount + 1;
                            sberrortcount.Append("《所得税汇总纳税分支机构分配表》（A202000）不必申报，请取消选择报表");
                        }
                        
                        #endregion
                        sberrortcount.Append("请您在左上方“选择报表”中取消勾选并进行“确定”");
                    }
                }

                // For example, type 0 with method 0 and only 518 unselected gives an iCount of 1.
                // The message then lists the type, the method, the A201020 sentence and the hint.
                if (iCount != 0)
                {
                    MessageEx.ShowWarnMsg(sberrortcount.ToString());
                    return;
                }
                
            }
            #endregion 企业所得税月(季)度预缴纳税申报表(A类)(免税收入、减计收入、所得减免等优惠)  alter 20181016 19-20
            #endregion 表间逻辑 
            #endregion 检查条件

            #region A类申报
            // Reached only when every check above has passed. Each failing check shows its message
            // and returns before this dialog opens.
            frmOD_SB_Declare f = new frmOD_SB_Declare();
            // The dialog's mode is set to the declare value of EnumOD_SB_SZLB. The same enum value
            // is used later as the lock code.
            f.EnumOD_SB_SZ = EnumOD_SB_SZLB.申报;
            // This passes the form's month, quarter or year setting to the dialog.
            f.EnumMonthSeasonYear = pubMonthSeasonYear;
            // ShowDialog is modal, so the lines below run only after the dialog closes. They read
            // LstReport and LstResult from this same form instance.
            f.ShowDialog();

            #region 填报说明   必填未保存的报表
            // Required reports left unsaved after the dialog are shown in the guidance pane, and
            // any review results take the selected tab after them.
            List<OD_SB_SBReport> lstNoSave = f.LstReport.Where(t => !t.IsSaved && t.IsMust).ToList<OD_SB_SBReport>();
            // Binding happens only when there is something to show, so an earlier list in the grid
            // stays in place when this one is empty.
            if (lstNoSave.Count > 0)
            {
                this.dgvBXX.DataSource = lstNoSave;
                this.tcInfo.SelectedTab = tpBXX;
            }
            // If both lists have entries, this tab is selected last and wins over the
            // unsaved-reports tab.
            if (f.LstResult.Count > 0)
            {
                this.dgvSHJG.DataSource = f.LstResult;
                this.tcInfo.SelectedTab = tpSHJG;
            }
            // The guidance panel is expanded whenever either list has entries, so the user sees
            // what still needs attention.
            if (lstNoSave.Count > 0 || f.LstResult.Count > 0)
            {
                // Expanding the second panel and checking the toolbar button together keep the
                // button state in step with the panel.
                this.scTBSM.Panel2Collapsed = false;
                this.tsbTBSM.Checked = true;
            }

            #endregion

            // This runs after the dialog closes, whatever its outcome, and locks the grid for the
            // current period using the declare type code.
            FpSOperater.DeclareLocked(fpSpread1, ((int)EnumOD_SB_SZLB.申报).ToString(), pubSQ);
            #endregion
        }
        #endregion
    }
}
