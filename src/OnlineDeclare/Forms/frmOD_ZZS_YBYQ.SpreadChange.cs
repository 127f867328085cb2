/*
 * Recalculates and validates cells of the declaration spreadsheet each time a cell changes,
 * choosing its work by the integer Tag of the active sheet. When the formula toolbar button is
 * checked, it fills the sheet tagged 100 from bills stored for this and earlier periods. In the
 * same mode it writes SUM, ROUND and IFERROR formulas into the detail and total rows of the list
 * sheets and caches them through CacheSheetFormula. Outside that switch it checks taxpayer numbers
 * and invoice fields on sheets 109, 110 and 124, and passes edits on sheets 101 and 117 to
 * FLZL1Formula and SffxcsbFormula. It also keeps the caps and totals of sheet 114 and refreshes
 * sheet 119. The blocks for sheet 100 must run in the order written, because later blocks read
 * cells that earlier ones fill, such as rows 19, 21 and 26.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.OnlineDeclare.Forms;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.ClassLib;
using FP_Str_Check = Pelbevio.eTax.TaxService.ClassLib.FP_Str_Check;
using Pelbevio.eTax.TaxService.Forms;
using BLLInstance = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance;


namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 增值税申报，一般纳税人适用
    /// </summary>
    public partial class frmOD_ZZS_YBYQ : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        #region 公式运算相关

        /// <summary>
        /// 本年累计公式运算
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpread1_Change(object sender, ChangeEventArgs e)
        {
            // Every branch below chooses its work by casting sv.Tag to int, so each sheet must
            // carry a boxed int Tag: unboxing a null Tag throws NullReferenceException and any
            // other type throws InvalidCastException. The argument e can be null, and the blocks
            // that read its row or column check for that first.
            SheetView sv = fpSpread1.ActiveSheet;

            #region 公式计算

            // Everything in this region depends on the formula toggle being checked. The invoice
            // checks, the sheet 101 and 117 hooks, the sheet 114 caps and the sheet 119 refresh
            // further down run whether or not it is checked.
            if (tsbFormula.Checked)
            {
                // confg stays null unless the active sheet is tag 100 and a configuration entry
                // exists. Its only use is the null test before row 27 column 3 is written, so a
                // stored entry leaves that cell as the user typed it.
                OD_SB_Confg confg = null;

                if ((int)sv.Tag == 100)
                {
                    confg = BLLInstance.CreateOD_SB_Config().GetModel(PublicInfo.Sys_Comp.NSRSBH,
                        EnumOD_SB_Config.ZZ_YBYQ_YBTSSLZB.ToString());
                }

                //一般纳税人预缴退税
                if ((int)sv.Tag == 100)
                {
                    // This ratio is read as a string and parsed with Convert.ToDecimal. A value
                    // that is not numeric makes the parse throw here.
                    string  confg4 = null;
                    confg4 = new OD_SB_Config().GetValue(EnumOD_SB_Config.ZZ_YBYQ_YBTSSLZB);
                    // The two products are written only when the ratio string is non-empty and
                    // this flag is false. Otherwise row 19 keeps whatever it held before.
                    bool IsYZLBsh = OD_SB_ExtractCheck.GetIsZZ_YBYZLNoSh();
                    // GetDecimalFromCellText turns the displayed text of a cell into a decimal,
                    // and the rest of the handler uses it the same way for every numeric read. Row
                    // 9 columns 3 and 5 are the bases multiplied by the ratio.
                    decimal dfjtszc = OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[9, 3].Text);
                    decimal dfjtszcNs = OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[9, 5].Text);

                    if (!string.IsNullOrEmpty(confg4) && !IsYZLBsh)
                    {
                        // The amount is rounded to two places with halves rounded away from zero.
                        // Example: row 9 column 3 holds 1234.56 and the ratio is "0.03", so
                        // 37.0368 is written to row 19 column 3 as 37.04. A raw 0.125 would round
                        // to 0.13.
                        decimal dzj1 = Math.Round((dfjtszc * Convert.ToDecimal(confg4)),2, MidpointRounding.AwayFromZero);
                        sv.Cells[19, 3].Text = dzj1.ToString();
                        decimal dzj2 = Math.Round((dfjtszcNs * Convert.ToDecimal(confg4)),2, MidpointRounding.AwayFromZero);
                        sv.Cells[19, 5].Text = dzj2.ToString();
                    }
                }

                if ((int)sv.Tag == 100)
                {
                    // This runs only when ZZ_YBYWFW is 2. It reads the current month's bill of
                    // type 102 and copies its item amounts (SE) into this sheet.
                    if (PublicInfo.Sys_Comp.ZZ_YBYWFW == 2)
                    {
                        OD_BB_BSY bb = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH,
                            102,
                            OD_SB_Date.MonthString);

                        if (bb != null)
                        {
                            // The items are loaded by the bill key BXH. Items 19, 12 and 13 are
                            // read by position, so the order GetModelList returns is what decides
                            // which amount lands in which field.
                            List<OD_ZZ_FLZL2> list = BLLInstance.CreateOD_ZZ_FLZL2().GetModelList("BXH=" + bb.BXH);
                            if (list.Count > 0)
                            {
                                //计算填报本月　营业额
                                this.temp3 += OD_DataConvert.GetDecimalFromCellText(list[19].SE.ToString());
                                // temp3 is added to on each pass, while temp4 and temp5 are
                                // replaced. temp4 and temp5 are then reduced by columns 5 of rows
                                // 20 and 22 to fill column 3. Example: temp4 = 500 and row 20
                                // column 5 = 200, so row 20 column 3 becomes 300.
                                this.temp4 = OD_DataConvert.GetDecimalFromCellText(list[12].SE.ToString());
                                this.temp5 = OD_DataConvert.GetDecimalFromCellText(list[13].SE.ToString());
                                sv.Cells[20, 3].Text = (temp4 - OD_DataConvert.GetDecimalFromCellText(sv.Cells[20, 5].Text)).ToString();
                                sv.Cells[22, 3].Text = (temp5 - OD_DataConvert.GetDecimalFromCellText(sv.Cells[22, 5].Text)).ToString();
                            }
                        }
                    }

                }

                //营业税退税
                if ((int)sv.Tag == 100)
                {
                    // dfjtszcYHS builds a sales amount for the period from GetSq(). It takes the
                    // HJ_XSE of items 8 to 15 of bill 101, subtracts items 17 and 18, and then
                    // adds item 19's SE from bill 102. Either part is skipped when its bill is
                    // missing.
                    decimal dfjtszcYHS = 0;
                    string sq = GetSq();
                    OD_BB_BSY bbYHS = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH,
                        101,
                        sq);
                    if (bbYHS != null)
                    {
                        List<OD_ZZ_FLZL1> listYHS = BLLInstance.CreateOD_ZZ_FLZL1().GetModelList("BXH=" + bbYHS.BXH);
                        // Example: items 8 to 15 sum to 10000 and items 17 and 18 sum to 1500,
                        // which gives 8500. An item 19 SE of 300 from bill 102 then raises the
                        // total to 8800.
                        dfjtszcYHS = OD_DataConvert.GetDecimalFromCellText((listYHS[8].HJ_XSE + listYHS[9].HJ_XSE + listYHS[10].HJ_XSE
                            + listYHS[11].HJ_XSE + listYHS[12].HJ_XSE + listYHS[13].HJ_XSE + listYHS[14].HJ_XSE + listYHS[15].HJ_XSE
                            - listYHS[17].HJ_XSE - listYHS[18].HJ_XSE).ToString());//销售额
                    }

                    OD_BB_BSY bbDFJT = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH,
                        102,
                        sq);
                    if (bbDFJT != null)
                    {
                        List<OD_ZZ_FLZL2> listDFJT = BLLInstance.CreateOD_ZZ_FLZL2().GetModelList("BXH=" + bbDFJT.BXH);//附加资料表
                        if (listDFJT.Count > 0)
                        {
                            dfjtszcYHS += OD_DataConvert.GetDecimalFromCellText(listDFJT[19].SE.ToString());
                        }
                    }

                    // The limits below apply only when tq_tag is set and both bills for the period
                    // were found. When ZZ_YBYWFW is 0 or 2, row 13 column 3 is raised to at least
                    // temp1 and row 24 column 3 is lowered to at most the computed sales amount.
                    // For any other value, only row 13 column 5 is raised to at least temp2.
                    if (tq_tag)
                    {
                        if (bbYHS != null && bbDFJT != null)
                        {
                            if (PublicInfo.Sys_Comp.ZZ_YBYWFW == 0 || PublicInfo.Sys_Comp.ZZ_YBYWFW == 2)
                            {
                                if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[13, 3].Text) < temp1)
                                {
                                    sv.Cells[13, 3].Text = temp1.ToString();
                                }
                                // This is a ceiling, not an assignment. Example: the user types
                                // 9000 in row 24 column 3 and dfjtszcYHS is 8800, so the cell
                                // becomes 8800; a value of 8000 would be kept.
                                if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[24, 3].Text) > dfjtszcYHS)
                                {
                                    sv.Cells[24, 3].Text = dfjtszcYHS.ToString();
                                }
                            }
                            else//工业
                            {
                                if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[13, 5].Text) < temp2)
                                {
                                    sv.Cells[13, 5].Text = temp2.ToString();
                                }
                            }

                        }
                    }
                }

                //税前扣除
                if ((int)sv.Tag == 100)
                {
                    // When pubIsYZL is true, row 21 columns 3 to 5 are set to zero. The rest of
                    // this block, which copies last period's amounts into row 21, is then skipped.
                    if (this.pubIsYZL == true)
                    {
                        sv.Cells[21, 3].Text = "0.00";
                        sv.Cells[21, 4].Text = "0.00";
                        sv.Cells[21, 5].Text = "0.00";
                    }
                    else
                    {
                        //根据控制参数判断是否有广州累加项
                        if (PublicInfo.Sys_Comp.QYDM == 22)
                        {
                            // When QYDM is 22, last period's bill 100 (MonthStringL) supplies row
                            // 21 through the single item that CreateOD_ZZ_ZB().GetModel returns
                            // for 20. Nothing is written when that bill is missing or when
                            // ZZ_SFGZLD is not 1.
                            string sqMonth = OD_SB_Date.MonthStringL;
                            OD_BB_BSY bbYHS = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH,
                                                100, sqMonth);
                            if (bbYHS != null)
                            {
                                if (PublicInfo.Sys_Comp.ZZ_SFGZLD == 1)//上月是否为零
                                {
                                    // When both ZZ_SFGZLD and ZZ_SFXGZSY are 1, column 4 takes
                                    // last period's YBBYS. Column 3 is zeroed only when ZZ_QXSQLD
                                    // is 0, and is otherwise left as entered.
                                    if (PublicInfo.Sys_Comp.ZZ_SFXGZSY == 1)//刚从零申报转一般
                                    {
                                        if (PublicInfo.Sys_Comp.ZZ_QXSQLD == 0)
                                        {
                                            sv.Cells[21, 3].Text = "0.00";
                                        }
                                        if (bbYHS != null)
                                        {
                                            sv.Cells[21, 4].Text =
                                                BLLInstance.CreateOD_ZZ_ZB().GetModel(bbYHS.BXH, 20).YBBYS.ToString();
                                        }
                                        else
                                        {
                                            sv.Cells[21, 4].Text = "0.00";
                                        }
                                    }
                                    else
                                    {
                                        // When ZZ_SFXGZSY is not 1, column 3 takes last period's
                                        // YBBYS (only if ZZ_QXSQLD is 0) and column 4 takes its
                                        // YBBNLJ. So the period amount and the cumulative amount
                                        // both carry forward.
                                        if (PublicInfo.Sys_Comp.ZZ_QXSQLD == 0)
                                        {
                                            if (bbYHS != null)
                                            {
                                                sv.Cells[21, 3].Text =
                                                    BLLInstance.CreateOD_ZZ_ZB().GetModel(bbYHS.BXH, 20).YBBYS.ToString();
                                            }
                                            else
                                            {
                                                sv.Cells[21, 3].Text = "0.00";
                                            }
                                        }
                                        if (bbYHS != null)
                                        {
                                            sv.Cells[21, 4].Text =
                                            BLLInstance.CreateOD_ZZ_ZB().GetModel(bbYHS.BXH, 20).YBBNLJ.ToString();
                                        }
                                        else
                                        {
                                            sv.Cells[21, 4].Text = "0.00";
                                        }
                                    }
                                }
                            }
                        }
                        else//其他地区都走这边
                        {
                            // In this path, item 12 of last period's bill 100 (in the order
                            // GetModelList returns) fills row 21. The empty list set up below
                            // keeps the Count test safe when no bill exists, and in that case row
                            // 21 is left untouched.
                            OD_BB_BSY bbYHS = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH,
                                                 100, OD_SB_Date.MonthStringL);
                            List<OD_ZZ_ZB> listYHS = new List<OD_ZZ_ZB>();
                            if (bbYHS != null)
                                listYHS = BLLInstance.CreateOD_ZZ_ZB().GetModelList("BXH=" + bbYHS.BXH.ToString());
                            if (listYHS.Count > 0)
                            {
                                // There are three outcomes. If ZZ_SFGZLD and ZZ_SFXGZSY are both
                                // 1, column 4 gets YBBYS and column 3 gets 0. If only ZZ_SFGZLD is
                                // 1, column 3 gets YBBYS and column 4 gets YBBNLJ. If ZZ_SFGZLD is
                                // not 1, column 3 gets YBBYS and column 4 gets 0.
                                if (PublicInfo.Sys_Comp.ZZ_SFGZLD == 1)//上月是否为零
                                {
                                    if (PublicInfo.Sys_Comp.ZZ_SFXGZSY == 1)//刚从零申报转一般
                                    {
                                        sv.Cells[21, 4].Text = listYHS[12].YBBYS.ToString();
                                        sv.Cells[21, 3].Text = "0.00";
                                    }
                                    else
                                    {

                                        sv.Cells[21, 3].Text = listYHS[12].YBBYS.ToString();
                                        sv.Cells[21, 4].Text = listYHS[12].YBBNLJ.ToString();
                                    }
                                }
                                else
                                {
                                    sv.Cells[21, 3].Text = listYHS[12].YBBYS.ToString();
                                    sv.Cells[21, 4].Text = "0.00";
                                }
                            }
                        }
                    }
                }

                //营改增税前扣除退税
                if ((int)sv.Tag == 100)
                {
                    // With pubIsYZL set, row 26 columns 3 to 6 are zeroed. Later blocks that read
                    // row 26 (the tax amounts and the reduction row 28) then see zeros.
                    if (this.pubIsYZL == true)
                    {
                        sv.Cells[26, 3].Text = "0.00";
                        sv.Cells[26, 4].Text = "0.00";
                        sv.Cells[26, 5].Text = "0.00";
                        sv.Cells[26, 6].Text = "0.00";
                    }
                    else
                    {
                        // Row 26 column 4 becomes the smaller of two amounts. One is the
                        // carried-forward amount in row 21 column 4. The other is (row 19 col 3 −
                        // row 26 col 3) × rate, where rate is (item0 + item2 − item6) HJ_YNSE from
                        // this month's bill 101 divided by row 19 column 3.
                        if (PublicInfo.Sys_Comp.ZZ_SFGZLD == 1)
                        {
                            string sqMonth = OD_SB_Date.MonthStringP;
                            decimal? jmmxb8Col7Temp = 0, jmmxb8Col8Temp = 0;
                            decimal? rate = 0;
                            // This read depends on the previous block having filled row 21 column
                            // 4 for this pass.
                            jmmxb8Col7Temp = OD_DataConvert.GetDecimalFromCellText(sv.Cells[21, 4].Text);
                            OD_BB_BSY model101 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH,
                                           101, OD_SB_Date.MonthString);
                            if (model101 != null)
                            {
                                List<OD_ZZ_FLZL1> list = BLLInstance.CreateOD_ZZ_FLZL1().GetModelList("BXH = " + model101.BXH);
                                if (list.Count != 0)
                                {
                                    // A zero in row 19 column 3 forces the rate to 0, which also
                                    // avoids dividing by zero. Without bill 101, or with an empty
                                    // item list, the rate stays at its initial 0.
                                    if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[19, 3].Text) == 0)
                                    {
                                        rate = 0;
                                    }
                                    else
                                    {
                                        // Example: items 0, 2 and 6 give 400 + 200 − 100 = 500,
                                        // and row 19 column 3 is 2000, so rate = 0.25.
                                        rate = (list[0].HJ_YNSE
                                            + list[2].HJ_YNSE
                                            - list[6].HJ_YNSE)
                                            / OD_DataConvert.GetDecimalFromCellText(sv.Cells[19, 3].Text);
                                    }
                                }

                            }
                            if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[19, 3].Text) == 0)
                            {
                                jmmxb8Col8Temp = 0;
                            }
                            else
                            {
                                // Continuing the example: row 26 column 3 = 400 gives (2000 − 400)
                                // × 0.25 = 400.
                                jmmxb8Col8Temp = (OD_DataConvert.GetDecimalFromCellText(
                                    sv.Cells[19, 3].Text) - OD_DataConvert.GetDecimalFromCellText(
                                    sv.Cells[26, 3].Text)
                                    ) * rate;
                            }

                            if (PublicInfo.Sys_Comp.ZZ_SFGZLD == 1)
                            {

                                // The smaller value is written. If row 21 column 4 is 300 and the
                                // computed amount is 400, the cell gets 300; if row 21 column 4 is
                                // 500, it gets 400. Both values start as non-null decimals here,
                                // so the null tests never select the fallback.
                                sv.Cells[26, 4].Text = (jmmxb8Col7Temp < jmmxb8Col8Temp
                                    && jmmxb8Col7Temp != null && jmmxb8Col8Temp != null) ?
                                    jmmxb8Col7Temp.ToString() : jmmxb8Col8Temp.ToString();

                            }
                            else
                            {
                                sv.Cells[26, 4].Text = "0";
                            }
                        }
                        else
                        {
                            sv.Cells[26, 4].Text = "0";
                        }

                    }

                }

                //营改增
                if ((int)sv.Tag == 100)
                {
                    if (this.pubIsYZL == true)
                    {
                        sv.Cells[25, 3].Text = "0.00";
                        sv.Cells[25, 5].Text = "0.00";
                    }
                }

                //税款
                if ((int)sv.Tag == 100)
                {
                    // The amounts default to 0 and are filled according to ZZ_YBYWFW. With value 1
                    // only nb is read, so lb, lc and lx stay 0. Only lb, lc and lx take part in
                    // the row 27 result below.
                    decimal lb = 0, lc = 0, lx = 0, mc = 0, nb = 0;

                    if (PublicInfo.Sys_Comp.ZZ_YBYWFW == 0)
                    {
                        // 本月（期）预缴营业税额
                        lb = OD_DataConvert.GetDecimalFromCellText(sv.Cells[19, 3].Text);
                        // 本月营业税已缴（扣除）额
                        lc = OD_DataConvert.GetDecimalFromCellText(sv.Cells[26, 3].Text);
                        // 本月营业税退税额
                        lx = OD_DataConvert.GetDecimalFromCellText(sv.Cells[26, 4].Text);
                        // 本月预缴增值税
                        mc = OD_DataConvert.GetDecimalFromCellText(sv.Cells[9, 3].Text);
                    }
                        //建筑业
                    else
                        if (PublicInfo.Sys_Comp.ZZ_YBYWFW == 1)
                        {
                            // 本月（期）预缴建筑业税额
                            nb = OD_DataConvert.GetDecimalFromCellText(sv.Cells[9, 5].Text);
                        }
                        else
                        {
                            // 本月（期）预缴营业税额
                            lb = OD_DataConvert.GetDecimalFromCellText(sv.Cells[19, 3].Text);
                            // 本月营业税已缴（扣除）额
                            lc = OD_DataConvert.GetDecimalFromCellText(sv.Cells[26, 3].Text);
                            // 本月营业税退税额
                            lx = OD_DataConvert.GetDecimalFromCellText(sv.Cells[26, 4].Text);
                            // 本月预缴增值税
                            mc = OD_DataConvert.GetDecimalFromCellText(sv.Cells[9, 3].Text);
                            // 本月预缴建筑业税额
                            nb = OD_DataConvert.GetDecimalFromCellText(sv.Cells[9, 5].Text);
                        }

                    // Row 27 column 3 is written only when no configuration entry was found above
                    // and ZZ_YBYWFW is 0 or 2. With ZZ_SFGZLD = 1 it is lb − lc − lx, otherwise lb
                    // − lc. Example: 2000 − 400 − 300 = 1300, or 1600 without the refund term.
                    if (confg == null)
                    {
                        if (PublicInfo.Sys_Comp.ZZ_SFGZLD == 1)
                        {
                            if (PublicInfo.Sys_Comp.ZZ_YBYWFW == 0
                                || PublicInfo.Sys_Comp.ZZ_YBYWFW == 2)
                            {
                                sv.Cells[27, 3].Text =
                                    (lb - lc - lx).ToString();
                            }
                        }
                        else
                        {
                            if (PublicInfo.Sys_Comp.ZZ_YBYWFW == 0
                           || PublicInfo.Sys_Comp.ZZ_YBYWFW == 2)
                            {
                                sv.Cells[27, 3].Text =
                                        (lb - lc).ToString();
                            }
                        }
                    }
                }

                //税款核减
                if ((int)sv.Tag == 100)
                {
                    // With pubIsYZL set, row 28 columns 3 to 5 are zeroed. Otherwise column 4 gets
                    // the part of the carried-forward row 21 amount that row 26 did not use, and
                    // it never goes below zero.
                    if (this.pubIsYZL == true)
                    {
                        sv.Cells[28, 3].Text = "0.00";
                        sv.Cells[28, 4].Text = "0.00";
                        sv.Cells[28, 5].Text = "0.00";
                    }
                    else
                    {
                        if (PublicInfo.Sys_Comp.ZZ_SFGZLD == 1)
                        {
                            // Example: row 21 column 4 = 500 and row 26 column 4 = 300, so 200 is
                            // written; with 300 and 500 the difference is −200 and 0 is written.
                            // This relies on both cells having been set by the blocks above.
                            decimal decTax = OD_DataConvert.GetDecimalFromCellText(sv.Cells[21, 4].Text) - OD_DataConvert.GetDecimalFromCellText(sv.Cells[26, 4].Text);

                            sv.Cells[28, 4].Text =
                                (decTax > 0 ? decTax : 0).ToString();
                        }
                        else
                        {
                            sv.Cells[28, 4].Text = "0";
                        }
                    }
                }

                //本年累计填报
                if ((int)sv.Tag == 100)
                {
                    // Year-to-date columns are rebuilt from the MonthStringP bill of type 100:
                    // each cumulative cell becomes that bill's stored cumulative plus this sheet's
                    // current-period cell. Nothing is written when that bill does not exist.
                    string sqMonth = OD_SB_Date.MonthStringP;
                    OD_BB_BSY billYHS = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH,
                                        100, sqMonth);
                    // A line number may appear in one list, both lists or neither. Only the listed
                    // numbers get a cumulative value; rows for other line numbers keep whatever
                    // they hold.
                    if (billYHS != null)
                    {
                        //一般项目取本年累计的栏次
                        int[] ybLcs = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 14, 15, 16, 19, 21, 22, 23, 24, 26, 27, 30, 31, 37 };
                        //即征即退项目取本年累计的栏次
                        int[] jzjtLcs = { 1, 2, 3, 4, 5, 6, 11, 12, 14, 18, 19, 21, 24, 27, 30, 31, 35 };

                        List<OD_ZZ_ZB> list = BLLInstance.CreateOD_ZZ_ZB().GetModelList("BXH="
                            + billYHS.BXH.ToString());
                        // Item number LC maps to sheet row LC + 8. For example, LC 1 goes to row 9
                        // and LC 37 to row 45.
                        foreach (OD_ZZ_ZB bb in list)
                        {
                            //表格行号 = 栏次 + 8
                            int iRow = bb.LC + 8;

                            // Listed general items get column 4 = YBBNLJ + column 3. Example:
                            // YBBNLJ 5000 and a current 1200 give 6200.
                            if (Array.IndexOf(ybLcs, bb.LC) >= 0)
                            {
                                sv.Cells[iRow, 4].Text =
                                    (bb.YBBNLJ + OD_DataConvert.GetDecimalFromCellText(
                                    sv.Cells[iRow, 3].Text)).ToString();
                            }

                            // Listed items of the second list get column 6 = JZJTBNLJ + column 5,
                            // independently of the first list.
                            if (Array.IndexOf(jzjtLcs, bb.LC) >= 0)
                            {
                                sv.Cells[iRow, 6].Text =
                                    (bb.JZJTBNLJ + OD_DataConvert.GetDecimalFromCellText(
                                    sv.Cells[iRow, 5].Text)).ToString();
                            }
                        }
                    }
                }

                //本年累计数不能小于本期数
                if ((int)sv.Tag == 102)
                {
                    // On sheet 102, editing row 7 in columns 5 to 7 raises row 47 in the same
                    // column so it is never below row 7. Example: row 7 column 5 = 800 and row 47
                    // column 5 = 600, so row 47 becomes 800; a larger value in row 47 stays.
                    if (e != null)
                    {
                        if (e.Row == 7 && (e.Column == 5 || e.Column == 6 || e.Column == 7))
                        {
                            decimal xse = OD_DataConvert.GetDecimalFromCellText(sv.Cells[7, 5].Text);
                            decimal se = OD_DataConvert.GetDecimalFromCellText(sv.Cells[7, 6].Text);
                            decimal hj = OD_DataConvert.GetDecimalFromCellText(sv.Cells[7, 7].Text);
                            decimal xse1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[47, 5].Text);
                            decimal se1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[47, 6].Text);
                            decimal hj1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[47, 7].Text);
                            if (xse1 < xse)
                            {
                                sv.Cells[47, 5].Text = xse.ToString();
                            }
                            if (se1 < se)
                            {
                                sv.Cells[47, 6].Text = se.ToString();
                            }
                            if (hj1 < hj)
                            {
                                sv.Cells[47, 7].Text = hj.ToString();
                            }
                        }

                        // When QYDM is 22 and SFFDQ_BZ is 0, row 8 columns 5 to 7 are locked on
                        // every change that carries event arguments, not only on edits to that
                        // row.
                        if (PublicInfo.Sys_Comp.QYDM == 22)
                        {
                            if (PublicInfo.Sys_Comp.SFFDQ_BZ == 0)
                            {
                                for (int iCol = 0; iCol < 3; iCol++)
                                {
                                    sv.Cells[8, 5 + iCol].Locked = true;
                                }
                            }
                        }
                    }
                }

                //本年数据累加
                if ((int)sv.Tag == 106)
                {
                    // On sheet 106, editing column 2 or 3 in rows 5 to 21 sets column 3 to last
                    // period's BNLJ for that row plus column 2. An edit to column 3 itself is
                    // overwritten from column 2, so that cell cannot be set by hand. Any exception
                    // is shown to the user and not rethrown.
                    try
                    {
                        if (e != null)
                        {
                            string sqMonth = OD_SB_Date.MonthStringLast;
                            bool isByRow = e.Row >= 5 && e.Row <= 21;
                            // In January, and when last period has no bill of type 106, there is
                            // no earlier cumulative, so column 3 simply copies column 2.
                            if (OD_SB_Date.MonthDate.Month == 1)
                            {
                                if (e.Column == 2 && isByRow)
                                {
                                    sv.Cells[e.Row, e.Column + 1].Text = sv.Cells[e.Row, e.Column].Text;
                                }
                                if (e.Column == 3 && isByRow)
                                {
                                    sv.Cells[e.Row, e.Column].Text = sv.Cells[e.Row, e.Column - 1].Text;
                                }
                            }
                            else
                            {
                                OD_BB_BSY billSYB = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH,
                                    106, sqMonth);
                                if (billSYB != null)
                                {
                                    // Item index e.Row − 5 assumes the items line up with sheet
                                    // rows starting at row 5, so row 5 takes item 0 and row 21
                                    // takes item 16. If the bill exists but its list is empty,
                                    // nothing is changed.
                                    IList<OD_ZZ_SYB> listSYB = BLLInstance.CreateOD_ZZ_SYB().GetModelList("BXH = " + billSYB.BXH);
                                    if (listSYB.Count != 0)
                                    {
                                        // A target cell whose text contains "--" is not
                                        // overwritten when column 2 is edited. Example: BNLJ 3000
                                        // and a new column 2 of 450 make column 3 read 3450.
                                        if (e.Column == 2 && isByRow && !sv.Cells[e.Row, e.Column + 1].Text.Contains("--"))
                                        {
                                            sv.Cells[e.Row, e.Column + 1].Text = (listSYB[e.Row - 5].BNLJ
                                                + OD_DataConvert.GetDecimalFromCellText(sv.Cells[e.Row, e.Column].Text)).ToString();
                                        }
                                        else if (e.Column == 3 && isByRow)
                                        {
                                            sv.Cells[e.Row, e.Column].Text = (listSYB[e.Row - 5].BNLJ
                                                + OD_DataConvert.GetDecimalFromCellText(sv.Cells[e.Row, e.Column - 1].Text)).ToString();
                                        }
                                    }
                                }
                                else
                                {
                                    if (e.Column == 2 && isByRow)
                                    {
                                        sv.Cells[e.Row, e.Column + 1].Text = sv.Cells[e.Row, e.Column].Text;
                                    }
                                    if (e.Column == 3 && isByRow)
                                    {
                                        sv.Cells[e.Row, e.Column].Text = sv.Cells[e.Row, e.Column - 1].Text;
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageEx.ShowErrorMsg("本年数据累加出错！" + ex.Message);
                    }
                }

                // On sheet 104, rows 6 and 7 reset column 5 to 0.00 whenever it exceeds column 4
                // in the same row. Example: 700 against 500 becomes 0.00, not 500.
                if ((int)sv.Tag == 104)
                {
                    for (int iRow = 6; iRow <= 7; iRow++)
                    {
                        if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[iRow, 5].Text)
                            > OD_DataConvert.GetDecimalFromCellText(sv.Cells[iRow, 4].Text))
                        {
                            sv.Cells[iRow, 5].Text = "0.00";
                        }
                    }
                }

                //合计行公式
                if ((int)sv.Tag == 110)
                {
                    // Sheets 110 and 124 keep a total in their last row. Data rows start at A1 row
                    // 5 (index 4), so with RowCount 10 the last row (A1 row 10) gets SUM(F5:F9).
                    // With six rows or fewer there is at most one data row, and the total just
                    // refers to it.
                    if (sv.ColumnCount > 5)
                    {
                        sv.Cells[sv.RowCount - 1, 5].Formula = sv.RowCount > 6
                            ? "SUM(F5:F" + (sv.RowCount - 1).ToString() + ")"
                            : "F5";
                    }
                    // The formulas just written are stored for this sheet through
                    // CacheSheetFormula.
                    CacheSheetFormula(sv);
                }

                if ((int)sv.Tag == 124)
                {
                    if (sv.ColumnCount > 6)
                    {
                        sv.Cells[sv.RowCount - 1, 6].Formula = sv.RowCount > 6
                            ? "SUM(G5:G" + (sv.RowCount - 1).ToString() + ")"
                            : "G5";
                    }
                    CacheSheetFormula(sv);
                }

                if ((int)sv.Tag == 108)
                {
                    // The zero-based column indices and A1 letters must stay paired, since D is
                    // index 3, H is 7 and so on up to R at 17. Columns beyond the sheet's
                    // ColumnCount are skipped.
                    int[] sumCols = { 3, 7, 10, 13, 17 };
                    string[] sumColNames = { "D", "H", "K", "N", "R" };
                    for (int i = 0; i < sumCols.Length; i++)
                    {
                        if (sumCols[i] < sv.ColumnCount)
                        {
                            // On sheet 108 the total sits in the second-to-last row and data
                            // starts at A1 row 9. With RowCount 14 the total at index 12 is
                            // SUM(D9:D12), and with eleven rows or fewer it is just D9.
                            sv.Cells[sv.RowCount - 2, sumCols[i]].Formula = sv.RowCount > 11
                                ? String.Format("SUM({0}9:{0}{1})", sumColNames[i], sv.RowCount - 2)
                                : sumColNames[i] + "9";
                        }
                    }
                    CacheSheetFormula(sv);
                }

                if ((int)sv.Tag == 109)
                {
                    // Sheet 109 is handled the same way, with data starting at A1 row 6 and the
                    // total in the last row. For example, RowCount 10 gives SUM(J6:J9) at index 9.
                    int[] sumCols = { 9, 10, 11 };
                    string[] sumColNames = { "J", "K", "L" };
                    for (int i = 0; i < sumCols.Length; i++)
                    {
                        if (sumCols[i] < sv.ColumnCount)
                        {
                            sv.Cells[sv.RowCount - 1, sumCols[i]].Formula = sv.RowCount > 7
                                ? String.Format("SUM({0}6:{0}{1})", sumColNames[i], sv.RowCount - 1)
                                : sumColNames[i] + "6";
                        }
                    }
                    CacheSheetFormula(sv);
                }

                //抵扣明细行公式
                if ((int)sv.Tag == 126)
                {
                    int rowCount = sv.RowCount;
                    // Seven rows means exactly one data row, so the total just mirrors L6.
                    if (rowCount == 7)
                    {
                        sv.Cells[5, 8].Formula = "IFERROR(ROUND((E6 *F6 + G6*H6)/(E6+G6),2),0)";
                        sv.Cells[5, 11].Formula = "ROUND((J6 *D6 * I6*K6)/(1+K6),2)";
                        sv.Cells[6, 11].Formula = "L6";
                    }
                    else
                    {
                        // The loop covers data rows from index 5 to RowCount − 2, using A1 row
                        // number r = index + 1. Example: RowCount 9 gives rows L6 to L8, and the
                        // last row gets SUM(L6:L8).
                        for (int i = 1; i < sv.RowCount - 5; i++)
                        {
                            int r = i + 5;
                            sv.Cells[i + 4, 8].Formula = String.Format(
                                "IFERROR(ROUND((E{0}*F{0}+G{0}*H{0})/(E{0}+G{0}),2),0)", r);
                            sv.Cells[i + 4, 11].Formula = String.Format(
                                "ROUND((J{0}*D{0}*I{0}*K{0})/(1+K{0}),2)", r);
                            sv.Cells[rowCount - 1, 11].Formula = "SUM(L6:L" + (rowCount - 1) + ")";
                        }
                    }
                    CacheSheetFormula(sv);
                }

                // Sheet 127 has data from index 4 (A1 row 5). Column F is ROUND(C×D×E/(1+C),2); a
                // sheet of six rows has one data row and the total mirrors F5.
                if ((int)sv.Tag == 127)
                {
                    int rowCount = sv.RowCount;
                    if (rowCount == 6)
                    {
                        sv.Cells[4, 5].Formula = "ROUND((C5*D5*E5)/(1+C5),2)";
                        sv.Cells[5, 5].Formula = "F5";
                    }
                    else
                    {
                        // Example: RowCount 8 fills F5 to F7 at indices 4 to 6, and the last row
                        // gets SUM(F5:F7).
                        for (int i = 1; i < sv.RowCount - 4; i++)
                        {
                            int r = i + 4;
                            sv.Cells[i + 3, 5].Formula = String.Format(
                                "ROUND((C{0}*D{0}*E{0})/(1+C{0}),2)", r);
                            sv.Cells[rowCount - 1, 5].Formula = "SUM(F5:F" + (rowCount - 1) + ")";
                        }
                    }
                    CacheSheetFormula(sv);
                }

                // Sheet 128 has data from A1 row 6. Column F = D/E, column K = average of H and J
                // weighted by G and I, and column M = C/(1−F)×K×L/(1+L). Each is wrapped in
                // IFERROR so a zero divisor shows 0.
                if ((int)sv.Tag == 128)
                {
                    int rowCount = sv.RowCount;
                    if (rowCount == 7)
                    {
                        sv.Cells[5, 5].Formula = "IFERROR(ROUND(D6/E6 ,2),0)";
                        sv.Cells[5, 10].Formula = "IFERROR(ROUND((G6*H6+I6*J6)/(G6+I6),2),0)";
                        // Because M6 uses F6, which this sheet also computes, an E6 of 0 makes F6
                        // show 0 through IFERROR, and M6 then works from C6/(1−0).
                        sv.Cells[5, 12].Formula = "IFERROR(ROUND(C6/(1-F6)*K6*L6/(1+L6),2),0)";
                        sv.Cells[6, 12].Formula = "M6";
                    }
                    else
                    {
                        // The loop covers data rows as on sheet 126, and the last row totals
                        // column M from M6 to the row above it.
                        for (int i = 1; i < sv.RowCount - 5; i++)
                        {
                            int r = i + 5;
                            sv.Cells[i + 4, 5].Formula = String.Format(
                                "IFERROR(ROUND(D{0}/E{0},2),0)", r);
                            sv.Cells[i + 4, 10].Formula = String.Format(
                                "IFERROR(ROUND((G{0}*H{0}+I{0}*J{0})/(G{0}+I{0}),2),0)", r);
                            sv.Cells[i + 4, 12].Formula = String.Format(
                                "IFERROR(ROUND(C{0}/(1-F{0})*K{0}*L{0}/(1+L{0}),2),0)", r);
                            sv.Cells[rowCount - 1, 12].Formula = "SUM(M6:M" + (rowCount - 1) + ")";
                        }
                    }
                    CacheSheetFormula(sv);
                }

                // Sheet 129 has the same layout as sheet 126 but without column J in the product.
                // Column K = ROUND(D×I×J/(1+J),2), and the last row totals column K.
                if ((int)sv.Tag == 129)
                {
                    int rowCount = sv.RowCount;
                    if (rowCount == 7)
                    {
                        sv.Cells[5, 8].Formula = "IFERROR(ROUND((E6*F6+G6*H6)/(E6+G6),2),0)";
                        sv.Cells[5, 10].Formula = "ROUND((D6*I6*J6)/(1+J6),2)";
                        sv.Cells[6, 10].Formula = "K6";
                    }
                    else
                    {
                        for (int i = 1; i < sv.RowCount - 5; i++)
                        {
                            int r = i + 5;
                            sv.Cells[i + 4, 8].Formula = String.Format(
                                "IFERROR(ROUND((E{0}*F{0}+G{0}*H{0})/(E{0}+G{0}),2),0)", r);
                            sv.Cells[i + 4, 10].Formula = String.Format(
                                "ROUND((D{0}*I{0}*J{0})/(1+J{0}),2)", r);
                            sv.Cells[rowCount - 1, 10].Formula = "SUM(K6:K" + (rowCount - 1) + ")";
                        }
                    }
                    CacheSheetFormula(sv);
                }
            }

            #endregion

            #region 发票清单
            //发票清单
            if ((int)sv.Tag == 109)
            {
                // Sheet 109 rows whose column 1 reads 联运 are checked on edits to the taxpayer
                // number (column 6), invoice code (column 2) and invoice number (column 3). Only
                // data rows are checked, from index 5 up to but not including the last row.
                try
                {
                    if (e != null)
                    {
                        // Other rows of sheet 109 are not checked at all. Any exception during the
                        // check is shown as a message and not rethrown.
                        if (sv.Cells[e.Row, 1].Text == "联运")
                        {
                            if (e.Row >= 5 && e.Row < sv.RowCount - 1 && e.Column == 6)
                            {
                                // A failed check shows the message, reopens editing on the active
                                // cell and returns from the whole handler. The later regions do
                                // not handle sheet 109, so this return skips nothing they would
                                // otherwise do.
                                if (!FP_Str_Check.IsFitRule(sv, e.Row, e.Column, 1))
                                {
                                    MessageEx.ShowInfoMsg("纳税人识别号长度为15、18或20，且只需要输入数字和大写字母，请重新录入。");
                                    fpSpread1.StartCellEditing(null, false);
                                    return;
                                }
                            }
                            //发票代码
                            if (e.Row >= 5 && e.Row < sv.RowCount - 1 && e.Column == 2)
                            {
                                if (!FP_Str_Check.IsFitFPDM(sv, e.Row, e.Column, 1))
                                {
                                    MessageEx.ShowInfoMsg("发票代码长度为10到12之间，且只需要输入数字，请重新录入。");
                                    fpSpread1.StartCellEditing(null, false);
                                    return;
                                }
                            }
                            //发票号码
                            if (e.Row >= 5 && e.Row < sv.RowCount - 1 && e.Column == 3)
                            {
                                if (!FP_Str_Check.IsFitFPHM(sv, e.Row, e.Column, 1))
                                {
                                    MessageEx.ShowInfoMsg("发票号码长度为8到10之间，且只需要输入数字，请重新录入。");
                                    fpSpread1.StartCellEditing(null, false);
                                    return;
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageEx.ShowErrorMsg("校验失败！" + ex.Message);
                }
            }
            else if ((int)sv.Tag == 110)
            {
                // On sheet 110 only column 0 of data rows (index 4 up to but not including the
                // last row) is checked as a taxpayer number. A failure reopens editing and ends
                // the handler.
                try
                {
                    if (e != null)
                    {
                        if (e.Row >= 4 && e.Row < sv.RowCount - 1 && e.Column == 0)
                        {
                            if (!FP_Str_Check.IsFitRule(sv, e.Row, e.Column, 1))
                            {
                                MessageEx.ShowInfoMsg("纳税人识别号长度为15、18或20，且只需要输入数字和大写字母，请重新录入。");
                                fpSpread1.StartCellEditing(null, false);
                                return;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageEx.ShowErrorMsg("纳税人识别号验证出错！" + ex.Message);
                }
            }
            else if ((int)sv.Tag == 124)
            {
                try
                {
                    if (e != null)
                    {
                        // Sheet 124 checks column 0 as a taxpayer number, column 3 as an invoice
                        // code and column 4 as an invoice number, in data rows from index 4. Each
                        // failure reopens editing and returns before the next check.
                        if (e.Row >= 4 && e.Row < sv.RowCount - 1 && e.Column == 0)
                        {
                            if (!FP_Str_Check.IsFitRule(sv, e.Row, e.Column, 1))
                            {
                                MessageEx.ShowInfoMsg("纳税人识别号长度为15、18或20，且只需要输入数字和大写字母，请重新录入。");
                                fpSpread1.StartCellEditing(null, false);
                                return;
                            }
                        }
                        //发票代码
                        if (e.Row >= 4 && e.Row < sv.RowCount - 1 && e.Column == 3)
                        {
                            if (!FP_Str_Check.IsFitFPDM(sv, e.Row, e.Column, 1))
                            {
                                MessageEx.ShowInfoMsg("发票代码长度为10至12之间，且只需要输入数字，请重新录入。");
                                fpSpread1.StartCellEditing(null, false);
                                return;
                            }
                        }
                        //发票号码
                        if (e.Row >= 4 && e.Row < sv.RowCount - 1 && e.Column == 4)
                        {
                            if (!FP_Str_Check.IsFitFPHM(sv, e.Row, e.Column, 1))
                            {
                                MessageEx.ShowInfoMsg("发票号码长度为8至10之间，且只需要输入数字，请重新录入。");
                                fpSpread1.StartCellEditing(null, false);
                                return;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageEx.ShowErrorMsg("验证失败！" + ex.Message);
                }
            }
            #endregion

            #region FLZL1公式
            //FLZL1公式
            if ((int)sv.Tag == 101)
            {
                // Edits on sheet 101 go to FLZL1Formula, whether or not the formula toggle is on.
                if (e != null)
                {
                    FLZL1Formula(e);
                }
            }
            #endregion

            #region SFFXCSB公式
            //SFFXCSB公式
            if ((int)sv.Tag == 117)
            {
                if (e != null)
                {
                    // Edits on sheet 117 pass their row and column to SffxcsbFormula, whether or
                    // not the formula toggle is on.
                    SffxcsbFormula(e.Row, e.Column);
                }
            }
            #endregion

            #region 增值税减免税项目明细表

            // Sheet 114 holds two regions. The first starts at index 7 and ends just before the
            // row GetJmmxbRg2RowStart returns. The second starts from that row, and a subtotal in
            // it uses rows three and more below that start.
            if ((int)sv.Tag == 114)
            {
                // 减免金额不大于前一列的数额
                if (e != null && e.Column == 6)
                {
                    // An edit in column 6 caps column 6 by column 5 on every row of the first
                    // region, not only the edited row. Example: 1200 against 1000 becomes 1000.
                    for (int ti = 7; ti < this.GetJmmxbRg2RowStart(sv); ti++)
                    {
                        decimal r = OD_DataConvert.GetDecimalFromCellText(sv.Cells[ti, 5].Text);
                        decimal d = OD_DataConvert.GetDecimalFromCellText(sv.Cells[ti, 6].Text);
                        if (d > r)
                        {
                            sv.Cells[ti, 6].Text = r.ToString();
                        }
                    }
                }

                // 小计公式
                if (e != null && e.Row == 7)
                {
                    // When an edit to row 7 leaves the first region with a single row (the second
                    // region starting at index 8), row 6 columns 3, 4 and 6 just refer to that
                    // row.
                    int jmeRow2Start = this.GetJmmxbRg2RowStart(sv);

                    if (jmeRow2Start == 8)
                    {
                        sv.Cells[6, 3].Formula = "D8";
                        sv.Cells[6, 4].Formula = "E8";
                        sv.Cells[6, 6].Formula = "G8";
                    }
                }

                // 合计公式
                if (e != null && e.Row > 11)
                {
                    // For edits below row 11 with more than one row in the first region, row 6
                    // columns D to H sum from A1 row 8 to the A1 row equal to the second region's
                    // start. Example: a start of 10 gives SUM(D8:D10), covering indices 7 to 9.
                    // Each formula is also copied into the cell's Note.
                    int jmeRow2Start = this.GetJmmxbRg2RowStart(sv);

                    if (jmeRow2Start > 8)
                    {
                        string[] sumColNames = { "D", "E", "F", "G", "H" };
                        for (int i = 0; i < sumColNames.Length; i++)
                        {
                            sv.Cells[6, 3 + i].Formula =
                                String.Format("SUM({0}{1}:{0}{2})", sumColNames[i], 8, jmeRow2Start);
                            sv.Cells[6, 3 + i].Note = sv.Cells[6, 3 + i].Formula;
                        }
                    }

                    // 附加税减免部分公式
                    if (sv.RowCount >= 15)
                    {
                        string[] fjsColNames = { "E", "F", "G", "H" };
                        for (int i = 0; i < fjsColNames.Length; i++)
                        {
                            // In the second region, row start + 3 gets column totals of E to H
                            // from A1 row start + 5, which is index start + 4, through the last
                            // row. Example: with a start of 10, index 13 gets SUM(E15:E20) on a
                            // 20-row sheet.
                            sv.Cells[jmeRow2Start + 3, 4 + i].Formula =
                                String.Format("SUM({0}{1}:{0}{2})", fjsColNames[i], jmeRow2Start + 5, sv.Rows.Count);
                            sv.Cells[jmeRow2Start + 3, 4 + i].Note = sv.Cells[jmeRow2Start + 3, 4 + i].Formula;
                        }

                        // Column 3 of that subtotal row is set as a plain value, not a formula. It
                        // is the sum of column 3 from index start + 4 to the end, minus the value
                        // at index start + 5. Example: values 100, 40 and 60 give 200 − 40 = 160.
                        decimal dec = 0;
                        for (int i = jmeRow2Start + 4; i < sv.RowCount; i++)
                        {
                            dec += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 3].Text);
                        }

                        decimal col81Temp = OD_DataConvert.GetDecimalFromCellText(
                            sv.Cells[jmeRow2Start + 5, 3].Text);
                        decimal col812Temp = dec - col81Temp;
                        sv.Cells[jmeRow2Start + 3, 3].Text = col812Temp.ToString();
                    }
                }

                // Formulas on sheet 114 are cached only for real edits with the formula toggle on.
                if (e != null && tsbFormula.Checked)
                {
                    CacheSheetFormula(sv);
                }
            }
            #endregion

            #region 增值税附加税费计算表

            // Sheet 119 is refreshed by Cumulative_OD_ZZ_Com_Fjsfb on every change, with no check
            // on e or on the formula toggle.
            if ((int)sv.Tag == 119)
            {
                Cumulative_OD_ZZ_Com_Fjsfb();
            }

            #endregion
        }

        /// <summary>
        /// 缓存当前表的公式
        /// </summary>
        /// <param name="sv"></param>
        private void CacheSheetFormula(SheetView sv)
        {
            // Each loaded XML entry whose OD_BB_BXX.BDH equals the sheet's Tag has the sheet's
            // formulas cached through FpSOperater.CacheFPSFormula. Nothing is cached while the
            // formula toggle is off, and no matching entry means nothing is cached at all.
            foreach (OD_XMLFileInfoEx xml in pubXMLFileLst)
            {
                if (xml.OD_BB_BXX.BDH == (int)sv.Tag && tsbFormula.Checked)
                {
                    FpSOperater.CacheFPSFormula(sv, xml);
                }
            }
        }

        #endregion
    }
}
