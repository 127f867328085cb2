/*
 * Handles the declare toolbar click for this form. It refuses to continue while the spreadsheet
 * has unsaved edits, then runs a long chain of checks on saved report rows loaded through
 * BLLInstance, and stops at the first failing check after showing a warning. The checks compare
 * main-table rows, looked up by their LC row number, with rows of attachment three and of A201030.
 * They branch on the prepayment method, the company type and the small-enterprise flag, and they
 * compare IFCZ results for numbered reports against "Y" and "N". Only when every check passes does
 * it open the declare dialog, show the two lists that dialog returns, and call
 * FpSOperater.DeclareLocked for the period.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using FarPoint.Win;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.Forms;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.BLLFactory;
using BLLInstance = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SD_A_YJYQ : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        #region 申报全部
        /// <summary>
        /// Every failure path shows one message and returns, so the checks act as an ordered gate.
        /// A new rule must go where the data it reads has already been loaded and null-checked, and
        /// nothing is declared until the dialog step is reached.
        /// </summary>
        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            // This runs before any database read. If FpSOperater reports pending edits in
            // pubXMLFileLst or fpSpread1, the user is told to save first, and no check or dialog
            // runs.
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }
            else
            {
                #region 获取参数
                // NsrSbh and pubSQ together key every GetModel lookup below, so every table
                // checked belongs to the same taxpayer and period.
                string NsrSbh = PublicInfo.Sys_Comp.NSRSBH;
                string SkssqZ = pubSQ;
                // Called before any check, so it runs even when a later validation stops the
                // declaration.
                OD_SB_ExtractCheck.getXMLlist(pubXMLFileLst);
                // Both rates are read once for the current period and reused by the 200000–500000
                // checks of both prepayment methods, where they scale the profit row before
                // rounding to two decimals.
                decimal rate2030youhui = OD_SD_Xiaowei.Get2030YouHuiLv( pubSQ );
                decimal rate2030jianban = OD_SD_Xiaowei.Get2030JianBanLv( pubSQ );
                // jsrq stays empty unless pubSQ equals the month or season string of OD_SB_Date.
                // An empty value skips the whole validation block below, because its gate requires
                // a non-empty end date.
                string jsrq = "";
                if (pubSQ == OD_SB_Date.MonthString)
                {
                    jsrq = OD_SB_Date.MonthEndString;
                }
                else if (pubSQ == OD_SB_Date.SeasonString)
                {
                    jsrq = OD_SB_Date.SeasonEndString;
                }
                #endregion

                #region 校验过程
                // The detailed checks run only when the period end converts to a value on or
                // before the fixed cutoff in this condition. Later periods go straight to the
                // A201030 section, which runs for every period.
                if (!string.IsNullOrEmpty(jsrq) && OD_DataConvert.GetDatetimeFromCellText2(jsrq) <= OD_DataConvert.GetDatetimeFromCellText2("2018-05-31"))
                {
                    #region 校验主表行次11不能为负数
                    {
                        // The header is fetched by taxpayer, report enum and period, and its BXH
                        // then filters the row list. A missing header or fewer than 34 rows counts
                        // as an unfilled main table, since row 34 is looked up by LC further on.
                        OD_BB_BSY model_zb = BLLInstance.CreateOD_BB_BSY().GetModel(NsrSbh, (int)EnumOD_SB_Declare.SD_A_YJYQ_ZZFZ, pubSQ);
                        if (model_zb == null)
                        {
                            MessageEx.ShowWarnMsg("请填写主表！");
                            return;
                        }
                        List<OD_SD_YJ_ZB_CZZS> list_zb = BLLInstance.CreateOD_SD_YJ_ZB_CZZS().GetModelList("BXH = " + model_zb.BXH);
                        if (list_zb.Count < 34)
                        {
                            MessageEx.ShowWarnMsg("请填写主表！");
                            return;
                        }
                        // Rows are located by LC, not by list position. Row 11 must be
                        // non-negative in both the current column (BQJE) and the cumulative column
                        // (LJJE); for example, BQJE 0 with LJJE -1 is rejected.
                        OD_SD_YJ_ZB_CZZS zb11 = list_zb.Find(delegate(OD_SD_YJ_ZB_CZZS o) { return o.LC == 11; });
                        if (zb11.BQJE < 0 || zb11.LJJE < 0)
                        {
                            MessageEx.ShowWarnMsg("申报失败！\r\n行次11应纳税所得额不允许为负数,请纠正后申报。");
                            return;
                        }

                        #region 行次9，34，12，23
                        OD_SD_YJ_ZB_CZZS zb9 = list_zb.Find(delegate(OD_SD_YJ_ZB_CZZS s) { return s.LC == 9; });
                        OD_SD_YJ_ZB_CZZS zb34 = list_zb.Find(delegate(OD_SD_YJ_ZB_CZZS s) { return s.LC == 34; });
                        OD_SD_YJ_ZB_CZZS zb12 = list_zb.Find(delegate(OD_SD_YJ_ZB_CZZS s) { return s.LC == 12; });
                        OD_SD_YJ_ZB_CZZS zb23 = list_zb.Find(delegate(OD_SD_YJ_ZB_CZZS s) { return s.LC == 23; });
                        // Combined cumulative relief from rows 12 and 23. For example, 12000 plus
                        // 3000 gives 15000, which must later match attachment three row 1.
                        decimal xwjmsum = zb12.LJJE + zb23.LJJE;
                        #endregion 行次9，34，12，23

                        // When attachment three is not selected, any nonzero relief sum blocks. A
                        // zero sum lets the declaration continue without the attachment.
                        if (!new OD_SB_Declare().IfExistsBxxSel((int)EnumOD_SB_Declare.SD_A_YJYQ_XWYH, pubSQ))
                        {
                            if (xwjmsum != 0)
                            {
                                MessageEx.ShowWarnMsg("您填写了 第12行或23行 的减免税额，则必须同时填写附表三。");
                                return;
                            }
                        }
                        else
                        {
                            // In this branch the attachment is selected, so its header must also
                            // exist and its row list must be non-empty before any of its rows is
                            // read.
                            OD_BB_BSY model_fb3 = BLLInstance.CreateOD_BB_BSY().GetModel(NsrSbh, (int)EnumOD_SB_Declare.SD_A_YJYQ_XWYH, pubSQ);
                            if (!new OD_SB_Declare().IfExistsBxxSel((int)EnumOD_SB_Declare.SD_A_YJYQ_XWYH, pubSQ) || model_fb3 == null)
                            {
                                MessageEx.ShowWarnMsg("请填写附表三！");
                                return;
                            }
                            List<OD_SD_YJ_FB3Jm> list_fb3 = BLLInstance.CreateOD_SD_YJ_FB3Jm().GetModelList("BXH = " + model_fb3.BXH);
                            if (model_fb3 == null || list_fb3.Count < 1)
                            {
                                MessageEx.ShowWarnMsg("请填写附表三！");
                                return;
                            }
                            OD_SD_YJ_FB3Jm fb3_1 = list_fb3.Find(delegate(OD_SD_YJ_FB3Jm o) { return o.LC == 1; });

                            // Exact decimal equality is required. With xwjmsum at 15000 and row 1
                            // at 14500, the message reports 差额 500 and asks the user to re-extract
                            // and save the main table.
                            if (xwjmsum != fb3_1.LJJE)
                            {
                                MessageEx.ShowWarnMsg("主表 第12行或23行 的减免税额，必须等于附表三第1行。" + string.Format("差额：{0}", xwjmsum - fb3_1.LJJE) + "\r\n请点击主表的“提取表间”并保存。");
                                return;
                            }


                            if (model_zb != null && model_fb3 != null)
                            {
                                // zb9bq reads the cumulative column of row 9. At or below 500000,
                                // the small-enterprise rules for attachment three apply.
                                decimal zb9bq = list_zb.Find(delegate(OD_SD_YJ_ZB_CZZS o) { return o.LC == 9; }).LJJE;

                                if (zb9bq <= 500000)
                                {
                                    // Starts at list index 3, not LC 3, so which rows are covered
                                    // depends on the order in which GetModelList returns
                                    // attachment three. Any nonzero amount in either column from
                                    // that index onward blocks.
                                    for (int i = 3; i < list_fb3.Count; i++)
                                    {
                                        if (list_fb3[i].LJJE != 0 || list_fb3[i].BQJE != 0)
                                        {
                                            MessageEx.ShowWarnMsg("主表符合小微企业标准时， 附表三第4行至第30行本期金额累计金额都必须等于0");
                                            return;
                                        }
                                    }

                                    // Sums the current and the cumulative amounts of LC rows 4, 5
                                    // and 6 separately and then adds the two totals. Entries that
                                    // cancel, such as 100 and -100, therefore give zero here.
                                    decimal fb3_bq_4_5_6 = list_fb3.Find(delegate(OD_SD_YJ_FB3Jm o) { return o.LC == 4; }).BQJE + list_fb3.Find(delegate(OD_SD_YJ_FB3Jm o) { return o.LC == 5; }).BQJE + list_fb3.Find(delegate(OD_SD_YJ_FB3Jm o) { return o.LC == 6; }).BQJE;
                                    decimal fb3_lj_4_5_6 = list_fb3.Find(delegate(OD_SD_YJ_FB3Jm o) { return o.LC == 4; }).LJJE + list_fb3.Find(delegate(OD_SD_YJ_FB3Jm o) { return o.LC == 5; }).LJJE + list_fb3.Find(delegate(OD_SD_YJ_FB3Jm o) { return o.LC == 6; }).LJJE;
                                    if (fb3_bq_4_5_6 + fb3_lj_4_5_6 != 0)
                                    {
                                        MessageEx.ShowWarnMsg("主表符合小微企业标准时， 附表三第4行至第6行本期金额累计金额之和必须等于0");
                                        return;
                                    }
                                }


                                // When row 12 carries no cumulative relief, the first three list
                                // entries of attachment three must also have a zero cumulative
                                // amount; current-period amounts are not checked by this loop.
                                decimal zb12lj = list_zb.Find(delegate(OD_SD_YJ_ZB_CZZS o) { return o.LC == 12; }).LJJE;
                                if (zb12lj == 0)
                                {
                                    for (int i = 0; i < 3; i++)
                                    {
                                        if (list_fb3[i].LJJE != 0)
                                        {
                                            MessageEx.ShowWarnMsg("主表第12行累计金额为0时 附表三1至3行累计金额应等于0");
                                            return;
                                        }
                                    }

                                }
                            }
                            else
                            {
                                if (model_zb == null)
                                {
                                    MessageEx.ShowWarnMsg("请填写主表！");
                                    return;
                                }

                                if (model_fb3 == null || list_fb3.Count < 1)
                                {
                                    MessageEx.ShowWarnMsg("请填写附表三！");
                                    return;
                                }
                            }
                        }
                    }
                    #endregion

                    #region 2019年度 新增校验。
                    // This block reloads the main table instead of reusing the one read above, so
                    // it applies the header, row-count and row 11 checks again on its own.
                    if (PublicInfo.Sys_Comp.QYSDSYJ_A_YJFS == 1)//  第一次预缴方式是按照实际利润额预缴
                    {
                        OD_BB_BSY model_zb = BLLInstance.CreateOD_BB_BSY().GetModel(NsrSbh, (int)EnumOD_SB_Declare.SD_A_YJYQ_ZZFZ, pubSQ);
                        if (model_zb == null)
                        {
                            MessageEx.ShowWarnMsg("请填写主表！");
                            return;
                        }

                        List<OD_SD_YJ_ZB_CZZS> list_zb = BLLInstance.CreateOD_SD_YJ_ZB_CZZS().GetModelList("BXH = " + model_zb.BXH);
                        if (list_zb.Count < 34)
                        {
                            MessageEx.ShowWarnMsg("请填写主表！");
                            return;
                        }
                        OD_SD_YJ_ZB_CZZS zb11 = list_zb.Find(delegate(OD_SD_YJ_ZB_CZZS o) { return o.LC == 11; });
                        if (zb11.BQJE < 0 || zb11.LJJE < 0)
                        {
                            MessageEx.ShowWarnMsg("申报失败！\r\n行次11应纳税所得额不允许为负数,请纠正后申报。");
                            return;
                        }

                        OD_SD_YJ_ZB_CZZS zb9 = list_zb.Find(delegate(OD_SD_YJ_ZB_CZZS s) { return s.LC == 9; });
                        OD_SD_YJ_ZB_CZZS zb34 = list_zb.Find(delegate(OD_SD_YJ_ZB_CZZS s) { return s.LC == 34; });

                        OD_SD_YJ_ZB_CZZS zb12 = list_zb.Find(delegate(OD_SD_YJ_ZB_CZZS s) { return s.LC == 12; });
                        // Nonzero cumulative relief on row 12 requires attachment three to be
                        // selected. Only selection is tested at this point, not whether a saved
                        // header exists.
                        if ( zb12.LJJE != 0 )
                        {
                            if (!new OD_SB_Declare().IfExistsBxxSel((int)EnumOD_SB_Declare.SD_A_YJYQ_XWYH, pubSQ))
                            {
                                MessageEx.ShowWarnMsg("您填写了 第12行 的减免税额，则必须同时填写附表三。");
                                return;
                            }
                        }

                        #region 小微企业标准校验

                        // Row 34's cumulative value acts as the small-enterprise flag. Exactly
                        // 1.00 enters the small-enterprise rules, exactly 0.00 enters the
                        // non-small rules, and any other value skips both.
                        if ( zb34.LJJE == 1.00m )
                        {
                            // Profit above zero and up to 500000 requires a selected and saved
                            // attachment three whose row 2 equals row 9 times 0.15, rounded half
                            // away from zero. Example: 123456.78 × 0.15 = 18518.517, which rounds
                            // to 18518.52.
                            if ( zb9.LJJE > 0 && zb9.LJJE <= 500000 )
                            {
                                OD_BB_BSY model_fb3 = BLLInstance.CreateOD_BB_BSY().GetModel(NsrSbh, (int)EnumOD_SB_Declare.SD_A_YJYQ_XWYH, pubSQ);
                                if (!new OD_SB_Declare().IfExistsBxxSel((int)EnumOD_SB_Declare.SD_A_YJYQ_XWYH, pubSQ) || model_fb3 == null)
                                {
                                    MessageEx.ShowWarnMsg("您是小微企业，并且实际利润额大于零，需要填写附表三！");
                                    return;
                                }
                                List<OD_SD_YJ_FB3Jm> list_fb3 = BLLInstance.CreateOD_SD_YJ_FB3Jm().GetModelList("BXH = " + model_fb3.BXH);
                                if (model_fb3 == null || list_fb3.Count < 1)
                                {
                                    MessageEx.ShowWarnMsg("您是小微企业，并且实际利润额大于零，需要填写附表三！");
                                    return;
                                }
                                // fb3_zb34 is LC row 2 and fb3_zb34sjjmse is LC row 3 of
                                // attachment three; the checks that follow compare only their
                                // cumulative columns.
                                OD_SD_YJ_FB3Jm fb3_zb34 = list_fb3.Find(delegate(OD_SD_YJ_FB3Jm o) { return o.LC == 2; });
                                OD_SD_YJ_FB3Jm fb3_zb34sjjmse = list_fb3.Find(delegate(OD_SD_YJ_FB3Jm o) { return o.LC == 3; });

                                decimal ce34 = 0.00m;
                                ce34 = (zb9.LJJE) * 0.15m;
                                ce34 = Math.Round(ce34, 2, MidpointRounding.AwayFromZero);
                                if (ce34 != fb3_zb34.LJJE)
                                {
                                    MessageEx.ShowWarnMsg("您是小微企业，主表实际利润大于0且小于等于50万时，主表累计金额第9行乘以15%应等于附表三累计金额第2行。\r\n" + string.Format("差额：{0}", ce34 - fb3_zb34.LJJE));
                                    return;
                                }
                                // In this range row 3 must match row 2 exactly, so both carry the
                                // same 15 percent figure.
                                if (fb3_zb34.LJJE != fb3_zb34sjjmse.LJJE)
                                {
                                    MessageEx.ShowWarnMsg("您是小微企业，主表实际利润大于0且小于等于50万时，附表三第2行应等于附表三第3行。\r\n" + string.Format("差额：{0}", fb3_zb34.LJJE - fb3_zb34sjjmse.LJJE));
                                    return;
                                }

                                decimal fb3_4_5_6 = list_fb3.Find(delegate(OD_SD_YJ_FB3Jm o) { return o.LC == 4; }).BQJE + list_fb3.Find(delegate(OD_SD_YJ_FB3Jm o) { return o.LC == 5; }).BQJE + list_fb3.Find(delegate(OD_SD_YJ_FB3Jm o) { return o.LC == 6; }).BQJE;
                                decimal fb3sjjmse_4_5_6 = list_fb3.Find(delegate(OD_SD_YJ_FB3Jm o) { return o.LC == 4; }).LJJE + list_fb3.Find(delegate(OD_SD_YJ_FB3Jm o) { return o.LC == 5; }).LJJE + list_fb3.Find(delegate(OD_SD_YJ_FB3Jm o) { return o.LC == 6; }).LJJE;
                                if (fb3_4_5_6 + fb3sjjmse_4_5_6 != 0)
                                {
                                    MessageEx.ShowWarnMsg("您是小微企业， 附表三第4行至第6行本期金额累计金额之和必须等于0");
                                    return;
                                }
                            }
                            // The three range tests are separate ifs, not else-ifs. A profit of
                            // 300000 first passes the 15 percent block above and must then also
                            // meet the rate-based tests here, while 100000 runs only the first
                            // block and 600000 only the last.
                            if (zb9.LJJE > 200000 && zb9.LJJE <= 500000)
                            {
                                OD_BB_BSY model_fb3 = BLLInstance.CreateOD_BB_BSY().GetModel(NsrSbh, (int)EnumOD_SB_Declare.SD_A_YJYQ_XWYH, pubSQ);
                                if (!new OD_SB_Declare().IfExistsBxxSel((int)EnumOD_SB_Declare.SD_A_YJYQ_XWYH, pubSQ) || model_fb3 == null)
                                {
                                    MessageEx.ShowWarnMsg("您是小微企业，并且实际利润额大于零，需要填写附表三！");
                                    return;
                                }
                                List<OD_SD_YJ_FB3Jm> list_fb3 = BLLInstance.CreateOD_SD_YJ_FB3Jm().GetModelList("BXH = " + model_fb3.BXH);
                                if (model_fb3 == null || list_fb3.Count < 1)
                                {
                                    MessageEx.ShowWarnMsg("您是小微企业，并且实际利润额大于零，需要填写附表三！");
                                    return;
                                }
                                OD_SD_YJ_FB3Jm fb3_zb34 = list_fb3.Find(delegate(OD_SD_YJ_FB3Jm o) { return o.LC == 2; });
                                OD_SD_YJ_FB3Jm fb3_zb34sjjmse = list_fb3.Find(delegate(OD_SD_YJ_FB3Jm o) { return o.LC == 3; });

                                decimal ce34 = 0.00m;
                                // Row 2 must equal row 9 times rate2030youhui, and row 3 must
                                // equal row 9 times rate2030jianban, each rounded to two places
                                // half away from zero. The message shows each rate times 100 with
                                // two decimals, so a rate of 0.125 would appear as 12.50.
                                ce34 = (zb9.LJJE) * rate2030youhui;
                                ce34 = Math.Round(ce34, 2, MidpointRounding.AwayFromZero);
                                if (ce34 != fb3_zb34.LJJE)
                                {
                                    MessageEx.ShowWarnMsg( string.Format( "您是小微企业，主表实际利润大于20万且小于等于50万时，主表第9行乘以{0}%应等于附表三第2行。\r\n" , ( rate2030youhui * 100m ).ToString( "#0.00" ) ) + string.Format("差额：{0}", ce34 - fb3_zb34.LJJE));
                                    return;
                                }

                                decimal cesjjme = ( zb9.LJJE ) * rate2030jianban;
                                cesjjme = Math.Round( cesjjme , 2 , MidpointRounding.AwayFromZero );
                                if ( fb3_zb34sjjmse.LJJE != cesjjme )
                                {
                                    MessageEx.ShowWarnMsg( string.Format( "您是小微企业，主表实际利润大于20万且小于等于50万时，主表第9行乘以{0}%应等于附表三第3行。\r\n" , ( rate2030jianban * 100m ).ToString( "#0.00" ) ) + string.Format( "差额：{0}" , cesjjme - fb3_zb34sjjmse.LJJE ) );
                                    return;
                                }



                                decimal fb3_4_5_6 = list_fb3.Find(delegate(OD_SD_YJ_FB3Jm o) { return o.LC == 4; }).BQJE + list_fb3.Find(delegate(OD_SD_YJ_FB3Jm o) { return o.LC == 5; }).BQJE + list_fb3.Find(delegate(OD_SD_YJ_FB3Jm o) { return o.LC == 6; }).BQJE;
                                decimal fb3sjjmse_4_5_6 = list_fb3.Find(delegate(OD_SD_YJ_FB3Jm o) { return o.LC == 4; }).LJJE + list_fb3.Find(delegate(OD_SD_YJ_FB3Jm o) { return o.LC == 5; }).LJJE + list_fb3.Find(delegate(OD_SD_YJ_FB3Jm o) { return o.LC == 6; }).LJJE;
                                if (fb3_4_5_6 + fb3sjjmse_4_5_6 != 0)
                                {
                                    MessageEx.ShowWarnMsg("您是小微企业， 附表三第4行至第6行本期金额累计金额之和必须等于0");
                                    return;
                                }
                            }
                            // Above 500000 the checks apply only if attachment three is both
                            // selected and saved; without it nothing more is tested here. With it,
                            // row 2 must be zero, the flag cannot be 1.00, and rows 2 and 3 summed
                            // over both columns must not be positive.
                            if (zb9.LJJE > 500000)
                            {
                                OD_BB_BSY model_fb3 = BLLInstance.CreateOD_BB_BSY().GetModel(NsrSbh, (int)EnumOD_SB_Declare.SD_A_YJYQ_XWYH, pubSQ);
                                if (new OD_SB_Declare().IfExistsBxxSel((int)EnumOD_SB_Declare.SD_A_YJYQ_XWYH, pubSQ) && model_fb3 != null)
                                {
                                    List<OD_SD_YJ_FB3Jm> list_fb3 = BLLInstance.CreateOD_SD_YJ_FB3Jm().GetModelList("BXH = " + model_fb3.BXH);
                                    OD_SD_YJ_FB3Jm fb3_zb34 = list_fb3.Find(delegate(OD_SD_YJ_FB3Jm o) { return o.LC == 2; });
                                    if (fb3_zb34.LJJE != 0.00m)
                                    {
                                        MessageEx.ShowWarnMsg("您不是小微企业，不能享受小微优惠，附表三第2行只能为0。\r\n" + string.Format("差额：{0}", fb3_zb34.LJJE));
                                        return;
                                    }

                                    if (zb34.LJJE == 1.00m )
                                    {
                                        MessageEx.ShowWarnMsg("主表实际利润大于50万时，不可能是小微企业，请更正后重新填写。");
                                        return;
                                    }

                                    decimal fb3_bq_23 = list_fb3.Find(delegate(OD_SD_YJ_FB3Jm o) { return o.LC == 2; }).BQJE + list_fb3.Find(delegate(OD_SD_YJ_FB3Jm o) { return o.LC == 3; }).BQJE;
                                    decimal fb3_lj_23 = list_fb3.Find(delegate(OD_SD_YJ_FB3Jm o) { return o.LC == 2; }).LJJE + list_fb3.Find(delegate(OD_SD_YJ_FB3Jm o) { return o.LC == 3; }).LJJE;
                                    if (fb3_bq_23 + fb3_lj_23 > 0)
                                    {
                                        MessageEx.ShowWarnMsg("您不是小微企业， 附表三第2行至第3行本期金额累计金额之和必须小于等于0");
                                        return;
                                    }
                                }
                            }
                        }
                        else if ( zb34.LJJE == 0.00m )
                        {
                            OD_BB_BSY model_fb3 = BLLInstance.CreateOD_BB_BSY().GetModel(NsrSbh, (int)EnumOD_SB_Declare.SD_A_YJYQ_XWYH, pubSQ);
                            if (new OD_SB_Declare().IfExistsBxxSel((int)EnumOD_SB_Declare.SD_A_YJYQ_XWYH, pubSQ) && model_fb3 != null)
                            {
                                List<OD_SD_YJ_FB3Jm> list_fb3 = BLLInstance.CreateOD_SD_YJ_FB3Jm().GetModelList("BXH = " + model_fb3.BXH);
                                OD_SD_YJ_FB3Jm fb3_zb34 = list_fb3.Find(delegate(OD_SD_YJ_FB3Jm o) { return o.LC == 2; });
                                if (fb3_zb34.LJJE != 0.00m)
                                {
                                    MessageEx.ShowWarnMsg("您不是小微企业，不能享受小微优惠，附表三第2行只能为0。\r\n" + string.Format("差额：{0}", fb3_zb34.LJJE));
                                    return;
                                }

                                decimal fb3_bq_23 = list_fb3.Find(delegate(OD_SD_YJ_FB3Jm o) { return o.LC == 2; }).BQJE + list_fb3.Find(delegate(OD_SD_YJ_FB3Jm o) { return o.LC == 3; }).BQJE;
                                decimal fb3_lj_23 = list_fb3.Find(delegate(OD_SD_YJ_FB3Jm o) { return o.LC == 2; }).LJJE + list_fb3.Find(delegate(OD_SD_YJ_FB3Jm o) { return o.LC == 3; }).LJJE;
                                if (fb3_bq_23 + fb3_lj_23 > 0)
                                {
                                    MessageEx.ShowWarnMsg("您不是小微企业， 附表三第2行至第3行本期金额累计金额之和必须小于等于0");
                                    return;
                                }

                            }
                        }
                        #endregion 小微企业标准校验
                    }
                    else if ( PublicInfo.Sys_Comp.QYSDSYJ_A_YJFS == 2 )
                    {
                        #region 第二次预缴方式:上年度应纳税所得额的平均额预缴
                        OD_BB_BSY model_zb = BLLInstance.CreateOD_BB_BSY().GetModel( NsrSbh , (int) EnumOD_SB_Declare.SD_A_YJYQ_ZZFZ , pubSQ );
                        // This header is read once here and read again inside each profit range,
                        // so the early value is replaced before any sub-check uses it.
                        OD_BB_BSY model_fb3 = BLLInstance.CreateOD_BB_BSY().GetModel( NsrSbh , (int) EnumOD_SB_Declare.SD_A_YJYQ_XWYH , pubSQ );
                        if ( model_zb == null )
                        {
                            MessageEx.ShowWarnMsg( "请填写主表！" );
                            return;
                        }
                        List<OD_SD_YJ_ZB_CZZS> list_zb = BLLInstance.CreateOD_SD_YJ_ZB_CZZS().GetModelList( "BXH = " + model_zb.BXH );
                        if ( list_zb.Count < 34 )
                        {
                            MessageEx.ShowWarnMsg( "请填写主表！" );
                            return;
                        }

                        OD_SD_YJ_ZB_CZZS zb20 = list_zb.Find( delegate ( OD_SD_YJ_ZB_CZZS o ) { return o.LC == 20; } );
                        OD_SD_YJ_ZB_CZZS zb34 = list_zb.Find( delegate ( OD_SD_YJ_ZB_CZZS o ) { return o.LC == 34; } );
                        OD_SD_YJ_ZB_CZZS zb23 = list_zb.Find( delegate ( OD_SD_YJ_ZB_CZZS o ) { return o.LC == 23; } );
                        // Nonzero cumulative relief on row 23 requires attachment three to be
                        // selected; a zero value skips the test even when the attachment is
                        // absent.
                        if ( zb23.LJJE != 0.00m && ( !new OD_SB_Declare().IfExistsBxxSel( ( int ) EnumOD_SB_Declare.SD_A_YJYQ_XWYH , pubSQ ) ) )
                        {
                            MessageEx.ShowWarnMsg( "您填写了 第23行 的减免税额，则必须同时填写附表三。" );
                            return;
                        }
                        // Only a flag of 1.00 with a positive row 20 enters the small-enterprise
                        // ranges. A flag of 1.00 with row 20 at or below zero falls to the
                        // else-if, which needs 0.00, so neither branch runs.
                        if ( zb34.LJJE == 1.00m && zb20.LJJE > 0.00m )
                        {
                            // Same first range as method 1: up to 500000 requires row 2 to equal
                            // row 20 × 0.15 and row 3 to equal row 2. For example, 200000 gives
                            // 30000.00 for both.
                            if ( zb20.LJJE > 0.00m && zb20.LJJE <= 500000 )
                            {
                                model_fb3 = BLLInstance.CreateOD_BB_BSY().GetModel(NsrSbh, (int)EnumOD_SB_Declare.SD_A_YJYQ_XWYH, pubSQ);
                                if ( !new OD_SB_Declare().IfExistsBxxSel( ( int ) EnumOD_SB_Declare.SD_A_YJYQ_XWYH , pubSQ ) || model_fb3 == null )
                                {
                                    MessageEx.ShowWarnMsg( "您是小微企业，并且实际利润额大于零，需要填写附表三！" );
                                    return;
                                }
                                List<OD_SD_YJ_FB3Jm> list_fb3 = BLLInstance.CreateOD_SD_YJ_FB3Jm().GetModelList( "BXH = " + model_fb3.BXH );
                                if ( model_fb3 == null || list_fb3.Count < 1 )
                                {
                                    MessageEx.ShowWarnMsg( "您是小微企业，并且实际利润额大于零，需要填写附表三！" );
                                    return;
                                }
                                OD_SD_YJ_FB3Jm fb3_zb34 = list_fb3.Find( delegate ( OD_SD_YJ_FB3Jm o ) { return o.LC == 2; } );
                                OD_SD_YJ_FB3Jm fb3_zb34sjjmse = list_fb3.Find( delegate ( OD_SD_YJ_FB3Jm o ) { return o.LC == 3; } );

                                decimal ce34 = 0.00m;
                                ce34 = ( zb20.LJJE ) * 0.15m;
                                ce34 = Math.Round( ce34 , 2 , MidpointRounding.AwayFromZero );
                                if ( ce34 != fb3_zb34.LJJE )
                                {
                                    MessageEx.ShowWarnMsg( "您是小微企业，主表实际利润大于0且小于等于50万时，主表第20行乘以15%应等于附表三第2行。\r\n" + string.Format( "差额：{0}" , ce34 - fb3_zb34.LJJE ) );
                                    return;
                                }
                                if ( fb3_zb34.LJJE != fb3_zb34sjjmse.LJJE )
                                {
                                    MessageEx.ShowWarnMsg( "您是小微企业，主表实际利润大于0且小于等于50万时，附表三第2行应等于附表三第3行。\r\n" + string.Format( "差额：{0}" , fb3_zb34.LJJE - fb3_zb34sjjmse.LJJE ) );
                                    return;
                                }

                                decimal fb3_4_5_6 = list_fb3.Find( delegate ( OD_SD_YJ_FB3Jm o ) { return o.LC == 4; } ).BQJE + list_fb3.Find( delegate ( OD_SD_YJ_FB3Jm o ) { return o.LC == 5; } ).BQJE + list_fb3.Find( delegate ( OD_SD_YJ_FB3Jm o ) { return o.LC == 6; } ).BQJE;
                                decimal fb3sjjmse_4_5_6 = list_fb3.Find( delegate ( OD_SD_YJ_FB3Jm o ) { return o.LC == 4; } ).LJJE + list_fb3.Find( delegate ( OD_SD_YJ_FB3Jm o ) { return o.LC == 5; } ).LJJE + list_fb3.Find( delegate ( OD_SD_YJ_FB3Jm o ) { return o.LC == 6; } ).LJJE;
                                if ( fb3_4_5_6 + fb3sjjmse_4_5_6 != 0 )
                                {
                                    MessageEx.ShowWarnMsg( "您是小微企业， 附表三第4行至第6行本期金额累计金额之和必须等于0" );
                                    return;
                                }
                            }
                            // Overlaps the previous range in the same way as method 1. A row 20 of
                            // 400000 must satisfy both the 15 percent comparison and the
                            // rate-based comparisons.
                            if ( zb20.LJJE > 200000 && zb20.LJJE <= 500000 )
                            {
                                model_fb3 = BLLInstance.CreateOD_BB_BSY().GetModel(NsrSbh, (int)EnumOD_SB_Declare.SD_A_YJYQ_XWYH, pubSQ);
                                if ( !new OD_SB_Declare().IfExistsBxxSel( ( int ) EnumOD_SB_Declare.SD_A_YJYQ_XWYH , pubSQ ) || model_fb3 == null )
                                {
                                    MessageEx.ShowWarnMsg( "您是小微企业，并且实际利润额大于零，需要填写附表三！" );
                                    return;
                                }
                                List<OD_SD_YJ_FB3Jm> list_fb3 = BLLInstance.CreateOD_SD_YJ_FB3Jm().GetModelList( "BXH = " + model_fb3.BXH );
                                if ( model_fb3 == null || list_fb3.Count < 1 )
                                {
                                    MessageEx.ShowWarnMsg( "您是小微企业，并且实际利润额大于零，需要填写附表三！" );
                                    return;
                                }
                                OD_SD_YJ_FB3Jm fb3_zb34 = list_fb3.Find( delegate ( OD_SD_YJ_FB3Jm o ) { return o.LC == 2; } );
                                OD_SD_YJ_FB3Jm fb3_zb34sjjmse = list_fb3.Find( delegate ( OD_SD_YJ_FB3Jm o ) { return o.LC == 3; } );

                                decimal ce34 = 0.00m;
                                ce34 = ( zb20.LJJE ) * rate2030youhui;
                                ce34 = Math.Round( ce34 , 2 , MidpointRounding.AwayFromZero );
                                if ( ce34 != fb3_zb34.LJJE )
                                {
                                    MessageEx.ShowWarnMsg( string.Format( "您是小微企业，主表实际利润大于20万且小于等于50万时，主表第9行乘以{0}%应等于附表三第2行。\r\n" , ( rate2030youhui * 100m ).ToString( "#0.00" ) ) + string.Format( "差额：{0}" , ce34 - fb3_zb34.LJJE ) );
                                    return;
                                }

                                decimal cesjjme = ( zb20.LJJE ) * rate2030jianban;
                                cesjjme = Math.Round( cesjjme , 2 , MidpointRounding.AwayFromZero );
                                if ( fb3_zb34sjjmse.LJJE != cesjjme )
                                {
                                    MessageEx.ShowWarnMsg( string.Format( "您是小微企业，主表实际利润大于20万且小于等于50万时，主表第9行乘以{0}%应等于附表三第3行。\r\n" , ( rate2030jianban * 100m ).ToString( "#0.00" ) ) + string.Format( "差额：{0}" , cesjjme - fb3_zb34sjjmse.LJJE ) );
                                    return;
                                }


                                decimal fb3_4_5_6 = list_fb3.Find( delegate ( OD_SD_YJ_FB3Jm o ) { return o.LC == 4; } ).BQJE + list_fb3.Find( delegate ( OD_SD_YJ_FB3Jm o ) { return o.LC == 5; } ).BQJE + list_fb3.Find( delegate ( OD_SD_YJ_FB3Jm o ) { return o.LC == 6; } ).BQJE;
                                decimal fb3sjjmse_4_5_6 = list_fb3.Find( delegate ( OD_SD_YJ_FB3Jm o ) { return o.LC == 4; } ).LJJE + list_fb3.Find( delegate ( OD_SD_YJ_FB3Jm o ) { return o.LC == 5; } ).LJJE + list_fb3.Find( delegate ( OD_SD_YJ_FB3Jm o ) { return o.LC == 6; } ).LJJE;
                                if ( fb3_4_5_6 + fb3sjjmse_4_5_6 != 0 )
                                {
                                    MessageEx.ShowWarnMsg( "您是小微企业， 附表三第4行至第6行本期金额累计金额之和必须等于0" );
                                    return;
                                }
                            }
                            // Above 500000, the non-small rules for rows 2 and 3 apply only if
                            // attachment three is saved and selected.
                            if ( zb20.LJJE > 500000 )
                            {
                                model_fb3 = BLLInstance.CreateOD_BB_BSY().GetModel(NsrSbh, (int)EnumOD_SB_Declare.SD_A_YJYQ_XWYH, pubSQ);
                                if ( new OD_SB_Declare().IfExistsBxxSel( ( int ) EnumOD_SB_Declare.SD_A_YJYQ_XWYH , pubSQ ) && model_fb3 != null )
                                {
                                    List<OD_SD_YJ_FB3Jm> list_fb3 = BLLInstance.CreateOD_SD_YJ_FB3Jm().GetModelList( "BXH = " + model_fb3.BXH );
                                    OD_SD_YJ_FB3Jm fb3_zb34 = list_fb3.Find( delegate ( OD_SD_YJ_FB3Jm o ) { return o.LC == 2; } );
                                    if ( fb3_zb34.LJJE != 0.00m )
                                    {
                                        MessageEx.ShowWarnMsg( "您不是小微企业，不能享受小微优惠，附表三第2行只能为0。\r\n" + string.Format( "差额：{0}" , fb3_zb34.LJJE ) );
                                        return;
                                    }

                                    if ( zb34.LJJE == 1.00m )
                                    {
                                        MessageEx.ShowWarnMsg( "主表实际利润大于50万时，不可能是小微企业，请更正后重新填写。" );
                                        return;
                                    }

                                    decimal fb3_bq_23 = list_fb3.Find( delegate ( OD_SD_YJ_FB3Jm o ) { return o.LC == 2; } ).BQJE + list_fb3.Find( delegate ( OD_SD_YJ_FB3Jm o ) { return o.LC == 3; } ).BQJE;
                                    decimal fb3_lj_23 = list_fb3.Find( delegate ( OD_SD_YJ_FB3Jm o ) { return o.LC == 2; } ).LJJE + list_fb3.Find( delegate ( OD_SD_YJ_FB3Jm o ) { return o.LC == 3; } ).LJJE;
                                    if ( fb3_bq_23 + fb3_lj_23 > 0 )
                                    {
                                        MessageEx.ShowWarnMsg( "您不是小微企业， 附表三第2行至第3行本期金额累计金额之和必须小于等于0" );
                                        return;
                                    }
                                }
                            }
                        }
                        else if ( zb34.LJJE == 0.00m )
                        {
                            model_fb3 = BLLInstance.CreateOD_BB_BSY().GetModel(NsrSbh, (int)EnumOD_SB_Declare.SD_A_YJYQ_XWYH, pubSQ);
                            if ( new OD_SB_Declare().IfExistsBxxSel( ( int ) EnumOD_SB_Declare.SD_A_YJYQ_XWYH , pubSQ ) && model_fb3 != null )
                            {
                                List<OD_SD_YJ_FB3Jm> list_fb3 = BLLInstance.CreateOD_SD_YJ_FB3Jm().GetModelList( "BXH = " + model_fb3.BXH );
                                OD_SD_YJ_FB3Jm fb3_zb34 = list_fb3.Find( delegate ( OD_SD_YJ_FB3Jm o ) { return o.LC == 2; } );
                                if ( fb3_zb34.LJJE != 0.00m )
                                {
                                    MessageEx.ShowWarnMsg( "您不是小微企业，不能享受小微优惠，附表三第2行只能为0。\r\n" + string.Format( "差额：{0}" , fb3_zb34.LJJE ) );
                                    return;
                                }

                                decimal fb3_bq_23 = list_fb3.Find( delegate ( OD_SD_YJ_FB3Jm o ) { return o.LC == 2; } ).BQJE + list_fb3.Find( delegate ( OD_SD_YJ_FB3Jm o ) { return o.LC == 3; } ).BQJE;
                                decimal fb3_lj_23 = list_fb3.Find( delegate ( OD_SD_YJ_FB3Jm o ) { return o.LC == 2; } ).LJJE + list_fb3.Find( delegate ( OD_SD_YJ_FB3Jm o ) { return o.LC == 3; } ).LJJE;
                                if ( fb3_bq_23 + fb3_lj_23 > 0 )
                                {
                                    MessageEx.ShowWarnMsg( "您不是小微企业， 附表三第2行至第3行本期金额累计金额之和必须小于等于0" );
                                    return;
                                }
                            }
                        }
                        #endregion 第二次预缴方式:上年度应纳税所得额的平均额预缴
                    }
                    else if ( PublicInfo.Sys_Comp.QYSDSYJ_A_YJFS == 3 )
                    {
                    }
                    #endregion 2019年度 新增校验。

                    // These shared checks run after the method-specific ones whatever the method
                    // value. They reload the main table and repeat the header, row-count and row
                    // 11 tests.
                    OD_BB_BSY model_zb_new = BLLInstance.CreateOD_BB_BSY().GetModel(NsrSbh, (int)EnumOD_SB_Declare.SD_A_YJYQ_ZZFZ, pubSQ);
                    if (model_zb_new == null)
                    {
                        MessageEx.ShowWarnMsg("请填写主表！");
                        return;
                    }
                    List<OD_SD_YJ_ZB_CZZS> list_zb_new = BLLInstance.CreateOD_SD_YJ_ZB_CZZS().GetModelList("BXH = " + model_zb_new.BXH);
                    if (list_zb_new.Count < 34)
                    {
                        MessageEx.ShowWarnMsg("请填写主表！");
                        return;
                    }
                    OD_SD_YJ_ZB_CZZS zb11_new = list_zb_new.Find(delegate(OD_SD_YJ_ZB_CZZS o) { return o.LC == 11; });
                    if (zb11_new.BQJE < 0 || zb11_new.LJJE < 0)
                    {
                        MessageEx.ShowWarnMsg("申报失败！\r\n行次11应纳税所得额不允许为负数,请纠正后申报。");
                        return;
                    }
                    OD_SD_YJ_ZB_CZZS zb9_new = list_zb_new.Find(delegate(OD_SD_YJ_ZB_CZZS o) { return o.LC == 9; });
                    // zb62 holds LC row 34. The method blocks use its cumulative column as the
                    // flag, but the branch-office checks below read its current-period column
                    // BQJE.
                    OD_SD_YJ_ZB_CZZS zb62 = list_zb_new.Find(delegate(OD_SD_YJ_ZB_CZZS o) { return o.LC == 34; });
                    decimal zb32lj = list_zb_new.Find(delegate(OD_SD_YJ_ZB_CZZS o) { return o.LC == 32; }).LJJE;
                    decimal zb33lj = list_zb_new.Find(delegate(OD_SD_YJ_ZB_CZZS o) { return o.LC == 33; }).LJJE;
                    decimal zb32_33 = zb32lj + zb33lj;
                    OD_BB_BSY model_fb3_new = BLLInstance.CreateOD_BB_BSY().GetModel(NsrSbh, (int)EnumOD_SB_Declare.SD_A_YJYQ_XWYH, pubSQ);
                    // Both the selection state and the saved header are captured once here. Both
                    // must be present before attachment three rows are read below.
                    bool fb3IsSelect = new OD_SB_Declare().IfExistsBxxSel((int)EnumOD_SB_Declare.SD_A_YJYQ_XWYH, pubSQ);
                    if (PublicInfo.Sys_Comp.SD_SFFZJG == 0)//  如果为 非 分支机构
                    {
                        // For this company kind, row 9 above 500000 forbids a flag of 1, and row 9
                        // at or below 500000 forbids a flag of 0. Exactly 500000 falls under the
                        // second test.
                        if (zb9_new.LJJE > 500000 )
                        {
                            if (zb62.BQJE == 1 )
                            {
                                MessageEx.ShowWarnMsg("您不是“分支机构”；第9行实际利润额大于50万时，“是否属于小微企业”只能选择“否”，已经自动设置为否。");
                                return;
                            }
                        }
                        if (zb9_new.LJJE <= 500000)
                        {
                            if (zb62.BQJE == 0)
                            {
                                MessageEx.ShowWarnMsg("您不是“分支机构”第9行实际利润额大于50万时，“是否属于小微企业”只能选择“是”，已经自动设置为是。");
                                return;
                            }
                        }

                        if (fb3IsSelect && model_fb3_new != null)
                        {
                            List<OD_SD_YJ_FB3Jm> list_fb3 = BLLInstance.CreateOD_SD_YJ_FB3Jm().GetModelList("BXH = " + model_fb3_new.BXH);

                            // The split here uses < and >=. Exactly 500000 is therefore handled by
                            // the non-small test of rows 2 and 3, while the flag test above treats
                            // it as small.
                            if (zb9_new.LJJE < 500000)
                            {
                                decimal fb3_4_5_6 = list_fb3.Find(delegate(OD_SD_YJ_FB3Jm o) { return o.LC == 4; }).BQJE + list_fb3.Find(delegate(OD_SD_YJ_FB3Jm o) { return o.LC == 5; }).BQJE + list_fb3.Find(delegate(OD_SD_YJ_FB3Jm o) { return o.LC == 6; }).BQJE;
                                decimal fb3sjjmse_4_5_6 = list_fb3.Find(delegate(OD_SD_YJ_FB3Jm o) { return o.LC == 4; }).LJJE + list_fb3.Find(delegate(OD_SD_YJ_FB3Jm o) { return o.LC == 5; }).LJJE + list_fb3.Find(delegate(OD_SD_YJ_FB3Jm o) { return o.LC == 6; }).LJJE;
                                if (fb3_4_5_6 + fb3sjjmse_4_5_6 != 0)
                                {
                                    MessageEx.ShowWarnMsg("您是小微企业， 附表三第4行至第6行本期金额累计金额之和必须等于0");
                                    return;
                                }
                            }
                            if (zb9_new.LJJE >= 500000)
                            {
                                #region 第9行数据满足 >= 50 万时满足的校验
                                // Rows 2 and 3 summed over both columns may be zero or negative,
                                // but not positive.
                                decimal fb3_bq_23 = list_fb3.Find(delegate(OD_SD_YJ_FB3Jm o) { return o.LC == 2; }).BQJE + list_fb3.Find(delegate(OD_SD_YJ_FB3Jm o) { return o.LC == 3; }).BQJE;
                                decimal fb3_lj_23 = list_fb3.Find(delegate(OD_SD_YJ_FB3Jm o) { return o.LC == 2; }).LJJE + list_fb3.Find(delegate(OD_SD_YJ_FB3Jm o) { return o.LC == 3; }).LJJE;
                                if (fb3_bq_23 + fb3_lj_23 > 0)
                                {
                                    MessageEx.ShowWarnMsg("您不是小微企业， 附表三第2行至第3行本期金额累计金额之和必须小于等于0");
                                    return;
                                }
                                #endregion
                            }
                        }


                    }
                    // When attachment two is selected, it must have a saved header or the
                    // declaration stops.
                    if (new OD_SB_Declare().IfExistsBxxSel((int)EnumOD_SB_Declare.SD_A_YJYQ_GHNZZHDBM, pubSQ))
                    {
                        OD_BB_BSY model_fb2 = BLLInstance.CreateOD_BB_BSY().GetModel(NsrSbh, (int)EnumOD_SB_Declare.SD_A_YJYQ_GHNZZHDBM, pubSQ);
                        if (model_fb2 == null)
                        {
                            MessageEx.ShowWarnMsg("您有选择的表未保存！\r\n 附表二");
                            return;
                        }
                        OD_SB_Confg gh67 = new OD_SB_Confg();
                        gh67 = BLLInstance.CreateOD_SB_Config().GetModel(PublicInfo.Sys_Comp.NSRSBH, EnumOD_SB_Config.SD_FB2_BENQ_67.ToString());
                        OD_SD_YJ_ZB_CZZS zb_67 = new OD_SD_YJ_ZB_CZZS();

                        OD_BB_BSY model_zb_34 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_Declare.SD_A_YJYQ_ZZFZ, pubSQ);
                        if (model_zb_34 != null)
                        {
                            zb_67 = BLLInstance.CreateOD_SD_YJ_ZB_CZZS().GetModel(model_zb_34.BXH, 34);
                        }
                    }
                }
                #endregion 校验过程

                #region A201030 减免所得税优惠明细表
                // This section uses the SD_A_ZZFZ main table and the A201030 header, both keyed by
                // the same taxpayer and period. It runs whether or not the date-gated block ran.
                OD_BB_BSY BBInfoModel10 = BLLInstance.CreateOD_BB_BSY().GetModel(NsrSbh, (int)EnumOD_SB_Declare.SD_A_ZZFZ, pubSQ);
                OD_BB_BSY BBInfoModel30 = BLLInstance.CreateOD_BB_BSY().GetModel(NsrSbh, (int)EnumOD_SB_Declare.SD_A_YJA_A201030, pubSQ);
                if (BBInfoModel10 == null)
                {
                    MessageEx.ShowWarnMsg("请填写主表！");
                    return;
                }

                // An empty row list stops the declaration. Row 1 of this list supplies the company
                // type, small-enterprise and high-tech flags and the prepayment method read later.
                List<OD_SD_YJA_ZB_YJNSSBB> YJNSSBModelList30 = BLLInstance.CreateOD_SD_YJA_ZB_YJNSSBB().GetModelList("BXH = " + BBInfoModel10.BXH);
                if (YJNSSBModelList30.Count <= 0)
                {
                    MessageEx.ShowWarnMsg("请填写主表！");
                    return;
                }

                // For any company type other than 2, row 9's cumulative amount decides whether
                // A201030 is mandatory: it must differ from 0.01 and 0.02 and be at most 1000000.
                // For example, 800000 requires the table, while 1200000 or 0.01 does not.
                int QYLX30 = Convert.ToInt32(YJNSSBModelList30.Find(delegate(OD_SD_YJA_ZB_YJNSSBB o) { return o.LC == 1; }).QYLX);
                if (QYLX30 != 2)
                {
                    decimal Col9 = Convert.ToDecimal(YJNSSBModelList30.Find(delegate (OD_SD_YJA_ZB_YJNSSBB o ) { return o.LC == 9; } ).BNLJJE);
                    if ( Col9 != 0.01m &&
                        Col9 != 0.02m &&
                        Col9 <= 1000000 )
                    {
                        // An IFCZ(519) result of "N" and a missing A201030 header both block with
                        // the same message, so both conditions must be cleared.
                        if (IFCZ(519) == "N")
                        {
                            MessageEx.ShowWarnMsg( "您符合小微企业条件，必须填写A201030“减免所得税优惠明细表”，请填写并保存表A201030！" );
                            return;
                        }
                        if (BBInfoModel30 == null)
                        {
                            MessageEx.ShowWarnMsg( "您符合小微企业条件，必须填写A201030“减免所得税优惠明细表”，请填写并保存表A201030！" );
                            return;
                        }
                    }
                }

                // All remaining A201030 rules run only when its header exists. A company of type
                // 2, or one whose row 9 is outside the range, can continue without the table.
                if (BBInfoModel30 != null)// A30 已保存
                {
                    #region 有表
                    List<OD_SD_YJA_JMSDSYHMXB> A201030ModelList = BLLInstance.CreateOD_SD_YJA_JMSDSYHMXB().GetModelList("BXH = " + BBInfoModel30.BXH);

                    int QYLX = Convert.ToInt32(YJNSSBModelList30.Find(delegate(OD_SD_YJA_ZB_YJNSSBB o) { return o.LC == 1; }).QYLX);
                    decimal Col9 = Convert.ToDecimal(YJNSSBModelList30.Find(delegate(OD_SD_YJA_ZB_YJNSSBB o) { return o.LC == 9; }).BNLJJE);

                    // Rows 1, 2 and 30 of A201030 are read by LC from the cumulative column BNLJJE
                    // and converted with Convert.ToDecimal before comparison.
                    decimal Col01 = Convert.ToDecimal(A201030ModelList.Find(delegate(OD_SD_YJA_JMSDSYHMXB o) { return o.LC == 1; }).BNLJJE);
                    decimal Col02 = Convert.ToDecimal(A201030ModelList.Find(delegate(OD_SD_YJA_JMSDSYHMXB o) { return o.LC == 2; }).BNLJJE);
                    decimal Col30 = Convert.ToDecimal(A201030ModelList.Find(delegate(OD_SD_YJA_JMSDSYHMXB o) { return o.LC == 30; }).BNLJJE);
                    int? XXWLQY = YJNSSBModelList30.Find( delegate ( OD_SD_YJA_ZB_YJNSSBB o ) { return o.LC == 1; } ).XXWLQY;
                    int? GXJSQY = YJNSSBModelList30.Find( delegate ( OD_SD_YJA_ZB_YJNSSBB o ) { return o.LC == 1; } ).GXJSQY;
                    // SetA201030 ends as 0 or 1. The loop stops at the first LC row from 2 to 29
                    // whose cumulative amount is above zero, so it records whether any such row is
                    // positive, not how many are.
                    int SetA201030 = 0;
                    for (int i = 2; i <= 29; i++)
                    {
                        decimal Amt = Convert.ToDecimal(A201030ModelList.Find(delegate(OD_SD_YJA_JMSDSYHMXB o) { return o.LC == i; }).BNLJJE);
                        if (Amt > 0)
                        {
                            SetA201030++;
                            break;
                        }
                    }

                    //判断企业类型
                    if ( QYLX != 2 )
                    {
                        // Same qualification test as above: Col9 is neither 0.01 nor 0.02 and is
                        // at most 1000000.
                        if ( Col9 != 0.01m && Col9 != 0.02m && Col9 <= 1000000 )
                        {
                            if ( Col9 > 0 )
                            {
                                // Row 1 must equal row 9 × 0.15, rounded half away from zero, only
                                // while rows 2–29 are all non-positive. For example, Col9 of
                                // 500000 needs Col01 of 75000.00.
                                if ( Col01 != System.Math.Round( Col9 * 0.15m , 2 , System.MidpointRounding.AwayFromZero ) && SetA201030 == 0 )
                                {
                                    MessageEx.ShowWarnMsg( "您符合小微企业条件，主表第9行*0.15必须等于A201030“减免所得税优惠明细表”第1行！" );
                                    return;
                                }

                                // An XXWLQY value of 1 is rejected with the prompt to choose yes,
                                // so in this qualifying branch any other value, null included,
                                // passes.
                                if ( XXWLQY == 1 )
                                {
                                    MessageEx.ShowWarnMsg( "您符合小微企业条件，主表是否小微必须选是！" );
                                    return;
                                }

                                if (Col30 < 0)
                                {
                                    MessageEx.ShowWarnMsg("您符合小微企业条件，A201030“减免所得税优惠明细表”第30行必须大于等于0.00！");
                                    return;
                                }

                                // Rows 1 and 2–29 are mutually exclusive: when any of rows 2–29 is
                                // positive, row 1 must be exactly zero, negative values included.
                                if ( SetA201030 > 0 && Col01 != 0 )
                                {
                                    MessageEx.ShowWarnMsg( "您符合小微企业条件，A201030“减免所得税优惠明细表”第2至29行有大于0的数据时，第1行必须等于0.00！" );
                                    return;
                                }

                                if ( Col01 > 0 && SetA201030 != 0 )
                                {
                                    MessageEx.ShowWarnMsg( "您符合小微企业条件，A201030“减免所得税优惠明细表”第1行大于0.00时，第2至29行必须都等于0.00！" );
                                    return;
                                }
                            }
                            else
                            {
                                // A row 9 at or below zero still counts as qualifying. In that
                                // case XXWLQY must not be 1, and row 30 must be exactly zero.
                                if ( XXWLQY == 1 )
                                {
                                    MessageEx.ShowWarnMsg( "您符合小微企业条件，主表是否小微必须选是！" );
                                    return;
                                }
                                if ( Col30 != 0 )
                                {
                                    MessageEx.ShowWarnMsg( "您符合小微企业条件，主表第9行小于等于0时，A201030“减免所得税优惠明细表”第30行必须等于0.00！" );
                                    return;
                                }
                            }
                        }
                        else
                        {
                            //不符合小微企业条件
                            if (Col01 != 0)
                            {
                                MessageEx.ShowWarnMsg("您不符合小微企业条件，A201030“减免所得税优惠明细表”第1行必须等于0.00！");
                                return;
                            }

                            if ( XXWLQY == 0 )
                            {
                                MessageEx.ShowWarnMsg( "您不符合小微企业条件，主表是否小微必须选否！" );
                                return;
                            }
                        }

                        //高新选否
                        if ( GXJSQY == 1 )
                        {
                            if ( Col02 != 0 )
                            {
                                MessageEx.ShowWarnMsg( "主表高新技术企业选否，A201030“减免所得税优惠明细表”第2行必须等于0.00！" );
                                return;
                            }
                        }
                    }

                    // For company type 2, only XXWLQY is tested here, and the value 0 is rejected.
                    if ( QYLX == 2 )
                    {
                        if ( XXWLQY == 0 )
                        {
                            MessageEx.ShowWarnMsg( "您不符合小微企业条件，主表是否小微必须选否！" );
                            return;
                        }
                    }
                    #endregion 有表
                }
                #endregion

                #region A202000 所得税汇总纳税分支机构分配表
                // When the config value is exactly "1", an IFCZ(520) result of "N" blocks. Any
                // other value, empty included, skips the test.
                string configZJG = new OD_SB_Config().GetValue(EnumOD_SB_Config.SD_KDQHZNS_ZJG);
                if (!string.IsNullOrEmpty(configZJG) && configZJG == "1")
                {
                    if (IFCZ(520) == "N")
                    {
                        MessageEx.ShowWarnMsg("主表企业类型为“跨地区经营汇总纳税企业总机构”时必须填写“分支机构分配表”，请填写！");
                        return;
                    }
                }
                #endregion

                #region  第三步：按企业类型与预缴方式校验报表选择
                // Both values come from main-table row 1 and are nullable; if either is null, this
                // whole step is skipped.
                int? QYLXJD = YJNSSBModelList30.Find(delegate(OD_SD_YJA_ZB_YJNSSBB o) { return o.LC == 1; }).QYLX;
                int? YJFS = YJNSSBModelList30.Find(delegate(OD_SD_YJA_ZB_YJNSSBB o) { return o.LC == 1; }).YJFS;
                if (QYLXJD.HasValue && YJFS.HasValue)
                {
                    // Only these combinations are tested: type 0 with methods 0, 1 and 2, and type
                    // 2 with any method. For type 0, method 0 needs non-"N" from IFCZ 517, 518 and
                    // 519; method 1 forbids "Y" for 517 and needs non-"N" for 519; method 2
                    // forbids "Y" for both.
                    if (QYLXJD.Value == 0)
                    {
                        if (YJFS.Value == 0)
                        {
                            #region 一般企业、按实际利润额预缴
                            if (IFCZ(517) == "N")
                            {
                                MessageEx.ShowWarnMsg("企业类型为一般企业，预缴方式为“按照实际利润额预缴；《免税收入、减计收入、所得减免等优惠明细表》（A201010）必须申报，请选择并填写");
                                return;
                            }
                            if (IFCZ(518) == "N")
                            {
                                MessageEx.ShowWarnMsg("企业类型为一般企业，预缴方式为“按照实际利润额预缴；《固定资产加速折旧(扣除)优惠明细表》（A201020）必须申报，请选择并填写");
                                return;
                            }
                            if (IFCZ(519) == "N")
                            {
                                MessageEx.ShowWarnMsg("企业类型为一般企业，预缴方式为“按照实际利润额预缴；《减免所得税优惠明细表》（A201030）必须申报，请选择并填写");
                                return;
                            }
                            #endregion
                        }
                        if (YJFS.Value == 1)
                        {
                            #region 一般企业、上一年度应纳税所得额平均额预缴
                            if (IFCZ(517) == "Y")
                            {
                                MessageEx.ShowWarnMsg("企业类型为一般企业，预缴方式为“按照上一纳税年度应纳税所得额平均额预缴；《免税收入、减计收入、所得减免等优惠明细表》（A201010）不必申报，请取消选择报表");
                                return;
                            }
                            if (IFCZ(519) == "N")
                            {
                                MessageEx.ShowWarnMsg("企业类型为一般企业，预缴方式为“按照上一纳税年度应纳税所得额平均额预缴；《减免所得税优惠明细表》（A201030）必须申报，请选择并填写");
                                return;
                            }
                            #endregion
                        }
                        if (YJFS.Value == 2)
                        {
                            #region 一般企业、税务机关确定其他方法预缴
                            if (IFCZ(517) == "Y")
                            {
                                MessageEx.ShowWarnMsg("企业类型为一般企业，预缴方式为“按照税务机关确定的其他方法预缴；《免税收入、减计收入、所得减免等优惠明细表》（A201010）不必申报，请取消选择报表");
                                return;
                            }
                            // This test blocks when A201030 is selected, and the message asks
                            // for it to be removed.
                            if (IFCZ(519) == "Y")
                            {
                                MessageEx.ShowWarnMsg("企业类型为一般企业，预缴方式为“按照税务机关确定的其他方法预缴；《减免所得税优惠明细表》（A201030）不必申报，请取消选择报表");
                                return;
                            }
                            #endregion
                        }
                    }
                    // For company type 2, a "Y" from IFCZ for 517, 519 or 520 blocks. They are
                    // tested in that order, so only the first hit is reported.
                    if (QYLXJD.Value == 2)
                    {
                        #region 跨地经营汇总纳税企业分支机构、（免税与减免不填写）
                        if (IFCZ(517) == "Y")
                        {
                            MessageEx.ShowWarnMsg("企业类型为跨地区经营汇总纳税企业分支机构，《免税收入、减计收入、所得减免等优惠明细表》（A201010）不必申报，请取消选择报表");
                            return;
                        }
                        if (IFCZ(519) == "Y")
                        {
                            MessageEx.ShowWarnMsg("企业类型为跨地区经营汇总纳税企业分支机构，《减免所得税优惠明细表》（A201030）不必申报，请取消选择报表");
                            return;
                        }
                        if (IFCZ(520) == "Y")
                        {
                            MessageEx.ShowWarnMsg("企业类型为跨地区经营汇总纳税企业分支机构，《所得税汇总纳税分支机构分配表》（A202000）不必申报，请取消选择报表");
                            return;
                        }
                        #endregion
                    }
                }
                #endregion  第三步

                #region  第四步：打开申报对话框，选择表报
                // SSSQStr and SSSZStr are cut at fixed positions 0–3, 5–6 and 8–9, which fits a
                // four-digit year, dash, two-digit month, dash, two-digit day. A string shorter
                // than ten characters makes Substring throw ArgumentOutOfRangeException.
                string SSSQStr2018_017 = "税款所属期： "
                                 + SSSQStr.Substring(0, 4).ToString() + "年" + SSSQStr.Substring(5, 2).ToString() + "月" + SSSQStr.Substring(8, 2).ToString()
                                 + "日 至"
                                 + SSSZStr.Substring(0, 4).ToString() + "年" + SSSZStr.Substring(5, 2).ToString() + "月" + SSSZStr.Substring(8, 2).ToString() + "日";
                // The dialog is shown modally, so the lines below run only after it closes.
                // EnumOD_SB_SZLB.SB set here is the same type value later passed to DeclareLocked.
                frmOD_SB_DeclareYQ frm = new frmOD_SB_DeclareYQ() { SSSQStr = SSSQStr2018_017 };
                frm.EnumOD_SB_SZ = EnumOD_SB_SZLB.SB;
                frm.EnumMonthSeasonYear = pubMonthSeasonYear; // 按月还是按季度预缴
                frm.ShowDialog();
                #region 修改报表必选项未填的提示
                // LstReport entries that are mandatory but unsaved are bound to dgvBXX, and that
                // tab is selected.
                List<OD_SB_SBReport> listNotEdit = frm.LstReport.Where(t => t.IsSaved == false && t.IsMust == true).ToList();
                if (listNotEdit.Count > 0)
                {
                    dgvBXX.DataSource = listNotEdit;
                    tcInfo.SelectedTab = tpBXX;
                }
                #endregion
                // A non-empty LstResult is bound to dgvSHJG, and its tab is selected after the
                // report tab. When both lists have entries, the result tab ends up in front.
                if (frm.LstResult.Count > 0)
                {
                    dgvSHJG.DataSource = frm.LstResult;
                    tcInfo.SelectedTab = tpSHJG;

                }
                // The side panel is expanded and its toolbar button checked whenever either list
                // has entries.
                if (listNotEdit.Count > 0 || frm.LstResult.Count > 0)
                {
                    scTBSM.Panel2Collapsed = false;
                    tsbTBSM.Checked = true;
                }
                #endregion  第四步：
                // Called after the dialog closes whatever the two lists contain, passing the SB
                // type code as a string together with the period.
                FpSOperater.DeclareLocked(fpSpread1, ((int)EnumOD_SB_SZLB.SB).ToString(), pubSQ); // 申报后锁屏
            }
        }
        #endregion
    }
}
