/*
 * Recalculates, checks and locks cells of a multi-sheet declaration workbook whenever a cell
 * changes. It also renders the report list grid, toggles full screen and applies the
 * declared-state lock. fpSpread1_Change reads the active sheet once and branches on its integer
 * Tag, so each sheet gets its own rules. For most tags, AddFormula runs afterwards when tsbFormula
 * is checked. The validation blocks for tags 512, 511 and 513 return early, which skips every
 * later block. The rules read form fields such as pubDivde, pubSQP, row8QJBL and pubSQ, and the
 * current taxpayer number in PublicInfo.Sys_Comp.NSRSBH.
 */
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using FP_Str_Check = Pelbevio.eTax.TaxService.ClassLib.FP_Str_Check;
using Pelbevio.eTax.TaxService.Forms;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
using Ionic.Zip;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SD_A_YJ : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        #region 开放的方法
        /// <summary>
        ///  计算用到的一般公式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpread1_Change(object sender, FarPoint.Win.Spread.ChangeEventArgs e)
        {
            // Every block below works on this one SheetView and picks its case from sv.Tag, which
            // must hold a boxed int or the casts throw. When e is null, the blocks guarded by e !=
            // null do nothing, but the 510 block and the formula step still run.
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;

            //计算一季度营业收入逻辑
            if ((int)(sv.Tag) == 510)
            {
                // If either [14,4] or [25,4] is above 500000, [39,3] becomes "否". Nothing in this
                // handler sets it back when the amounts drop again.
                if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[14, 4].Text) > 500000)
                {
                    sv.Cells[39, 3].Text = "否";
                }
                if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[25, 4].Text) > 500000)
                {
                    sv.Cells[39, 3].Text = "否";
                }
                // [25,3] is [24,4] divided by pubDivde, formatted with two decimals. A pubDivde of
                // zero makes this decimal division throw DivideByZeroException.
                sv.Cells[25, 3].Text = (OD_DataConvert.GetDecimalFromCellText(sv.Cells[24, 4].Text) / pubDivde).ToString("0.00");
                //加入一计算一季度营业收入的方法是否可取的判断
                if ((int)(sv.Tag) == 510)
                {
                    /// <summary>
                    /// 增加上期列表头判断是否是一季度申报，如果是一季度再去取数据赋值，如果不是则直接执行赋值操作
                    /// </summary>
                    string  SQP = this.pubSQP;
                    // Looks up a stored record for the current taxpayer, table 510 and period
                    // pubSQP. A null result leads to the copy branch, and a found record leads to
                    // the accumulation branch.
                    OD_BB_BSY Model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 510, SQP);
                    if (Model == null)
                    {
                        // Without a stored record, column 4 takes the text of column 3 for rows 7
                        // to 38. Only the j == 4 pass does anything, so j == 3 is an empty
                        // iteration.
                        for (int i = 7; i <= 38; i++)
                        {
                            for (int j = 3; j <= 4; j++)
                            {
                                if (j == 4)
                                {
                                    // Cells whose text contains "--" are left as they are.
                                    if (!sv.Cells[i, j].Text.Contains("--"))
                                    {
                                        // Rows in this case list keep their own column 4 value.
                                        // Every other row in the range is copied, for example row
                                        // 7, row 8 and row 13.
                                        switch (i)
                                        {
                                            case 11:
                                            case 12:
                                            case 14:
                                            case 15:
                                            case 16:
                                            case 17:
                                            case 18:
                                            case 20:
                                            case 22:
                                            case 23:
                                            case 24:
                                            case 26:
                                            case 27:
                                            case 28:
                                            case 29:
                                            case 30:
                                            case 32:
                                            case 37:
                                            case 38:
                                            case 39:
                                                break;
                                            default:
                                                sv.Cells[i, j].Text = sv.Cells[i, j - 1].Text;
                                                break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (Model != null)
                    {
                        // Fetches the stored rows that belong to the found record, filtered by its
                        // BXH.
                        var OD_SD_YJ_ZB_CZZSList = BLLFactory.BLLInstance.CreateOD_SD_YJ_ZB_CZZS().GetModelList("BXH=" + Model.BXH.ToString());

                        for (int i = 0; i < OD_SD_YJ_ZB_CZZSList.Count; i++)
                        {
                            // Only these LC row numbers are accumulated. Any stored row with
                            // another LC is ignored.
                            if (OD_SD_YJ_ZB_CZZSList[i].LC == 2 || OD_SD_YJ_ZB_CZZSList[i].LC == 3 ||
                                OD_SD_YJ_ZB_CZZSList[i].LC == 4 || OD_SD_YJ_ZB_CZZSList[i].LC == 5 ||
                                OD_SD_YJ_ZB_CZZSList[i].LC == 8 || OD_SD_YJ_ZB_CZZSList[i].LC == 14 ||
                                OD_SD_YJ_ZB_CZZSList[i].LC == 16 || OD_SD_YJ_ZB_CZZSList[i].LC == 20 ||
                                OD_SD_YJ_ZB_CZZSList[i].LC == 26 || OD_SD_YJ_ZB_CZZSList[i].LC == 28 ||
                                OD_SD_YJ_ZB_CZZSList[i].LC == 29 || OD_SD_YJ_ZB_CZZSList[i].LC == 30 ||
                                OD_SD_YJ_ZB_CZZSList[i].LC == 31)
                            {
                                // LC maps to sheet row LC + 5, so LC 2 goes to row 7 and LC 31 to
                                // row 36.
                                if (!sv.Cells[OD_SD_YJ_ZB_CZZSList[i].LC + 5, 4].Text.Contains("--"))
                                {
                                    // The new column 4 value is this period's column 3 plus the
                                    // stored LJJE. For example, [7,3] = 100 with LJJE = 250 writes
                                    // "350" to [7,4].
                                    sv.Cells[OD_SD_YJ_ZB_CZZSList[i].LC + 5, 4].Text = (OD_DataConvert.GetDecimalFromCellText(sv.Cells[OD_SD_YJ_ZB_CZZSList[i].LC + 5, 3].Text) + OD_DataConvert.GetDecimalFromCellText(OD_SD_YJ_ZB_CZZSList[i].LJJE.ToString())).ToString();
                                }
                            }
                        }
                    }
                }
            }

            #region A103000 金融企业准备金纳税调整明细表
            // For tag 5102, only an edited row is recomputed, and only when the edit is outside
            // columns 1, 4 and 7.
            if ((int)(sv.Tag) == 5102)
            {
                if (e != null)
                {
                    if (e.Column != 1 && e.Column != 4 && e.Column != 7)
                    {
                        decimal jqljjczsljhdjykc = OD_DataConvert.GetDecimalFromCellText(sv.Cells[e.Row, 10].Text);//截至日止上年末提取责任准备金余额    
                        decimal jqtqczzbj = OD_DataConvert.GetDecimalFromCellText(sv.Cells[e.Row, 11].Text);           //截至日止上年末提取财政特批金
                        decimal qjzbjljjdsdkcdkc = OD_DataConvert.GetDecimalFromCellText(sv.Cells[e.Row, 15].Text);    //期间责任准备金累计提取数（转回数）不得扣除额
                        decimal qjczzbjljjdsdkcdkc = OD_DataConvert.GetDecimalFromCellText(sv.Cells[e.Row, 16].Text);  //期间财政准备金累计提取数（转回数）不得扣除额
                        decimal drqzrspkcdsljjdkcdkc = OD_DataConvert.GetDecimalFromCellText(sv.Cells[e.Row, 12].Text); //截至本日前最高增计提金额	
                        decimal drqzgslpkcdsljjdkcdkc = OD_DataConvert.GetDecimalFromCellText(sv.Cells[e.Row, 17].Text);//截至本日前最高增计提金额

                        // Case one: column 10 or 15 is positive while columns 11 and 16 are zero.
                        // Then [13] = [12] − [10], [18] = [17] − [15], and columns 14 and 19 are
                        // zeroed. For example, [12] = 100 and [10] = 30 give 70 in [13].
                        if ((jqljjczsljhdjykc > 0 || qjzbjljjdsdkcdkc > 0) && jqtqczzbj == 0 && qjczzbjljjdsdkcdkc == 0)
                        {
                            sv.Cells[e.Row, 13].Text = (drqzrspkcdsljjdkcdkc - jqljjczsljhdjykc).ToString();
                            sv.Cells[e.Row, 18].Text = (drqzgslpkcdsljjdkcdkc - qjzbjljjdsdkcdkc).ToString();
                            sv.Cells[e.Row, 14].Text = "0.00";
                            sv.Cells[e.Row, 19].Text = "0.00";
                        }
                        else if ((jqtqczzbj > 0 || qjczzbjljjdsdkcdkc > 0) && jqljjczsljhdjykc == 0 && qjzbjljjdsdkcdkc == 0)
                        {
                            sv.Cells[e.Row, 14].Text = (drqzrspkcdsljjdkcdkc - jqtqczzbj).ToString();
                            sv.Cells[e.Row, 19].Text = (drqzgslpkcdsljjdkcdkc - qjczzbjljjdsdkcdkc).ToString();
                            sv.Cells[e.Row, 13].Text = "0.00";
                            sv.Cells[e.Row, 18].Text = "0.00";
                        }
                    }
                }
            }
            #endregion

            #region 行次计算
            // Runs after the 5102 recalculation and before the taxpayer-number checks. A value
            // that later fails validation has therefore already gone through the formulas.
            if (tsbFormula.Checked)
            {
                AddFormula(sv);
            }
            #endregion

            #region A100000表 的纳税人识别号的长度验证
            if ((int)(sv.Tag) == 512)
            {
                if (e != null)
                {
                    // On sheet 512, only column 0 is checked, for rows 7 to RowCount − 6. The top
                    // rows and the last five rows are not validated.
                    if (e.Row >= 7 && e.Row < (sv.RowCount - 5) && e.Column == 0)
                    {
                        // When FP_Str_Check.IsFitRule returns false, a message is shown, editing
                        // restarts, and the handler returns. No later block runs for this change.
                        if (!FP_Str_Check.IsFitRule(sv, e.Row, e.Column, 1))
                        {
                            MessageEx.ShowInfoMsg("纳税人识别号长度为15、18或20，且只需要输入数字和大写字母，请重新录入。");
                            fpSpread1.StartCellEditing(null, false);
                            return;
                        }
                    }
                }
            }
            #endregion

            #region A104000 和 A105080 表纳税人识别号验证
            if ((int)(sv.Tag) == 511 || (int)(sv.Tag) == 513)
            {
                if (e != null)
                {
                    // On sheets 511 and 513, column 0 is checked in any row. Column 1 is checked
                    // only for rows 7 to RowCount − 5 inclusive, so this bound is one row wider
                    // than on sheet 512.
                    if (e.Column == 0 || (e.Row >= 7 && e.Row <= sv.RowCount - 5 && e.Column == 1))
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
            #endregion

            #region A100000 表页面 跨前后表的逻辑
            // Every exception in this block is caught and logged, for example Convert.ToInt32 on
            // text that is not an integer. The rest of the block is skipped, but the 520 block is
            // a separate tag and is not affected.
            if ((int)(fpSpread1.ActiveSheet.Tag) == 516)
            {
                try
                {
                    // Changing the choice in [3,1] relocks or unlocks the column 6 input areas. A
                    // value of -1 or null leaves them untouched.
                    if (e != null && (e.Row == 3 && e.Column == 1))
                    {
                        object row3col1 = sv.Cells[3, 1].Value;
                        if (row3col1 != null && Convert.ToInt32(row3col1.ToString()) != -1)
                        {
                            // Choice 0 unlocks the three blocks given as rows 7–11, 14–16 and
                            // 19–20 with column arguments 6, 6.
                            if (Convert.ToInt32(row3col1.ToString()) == 0)
                            {
                                FpSOperater.UnLockBlock(sv, 7, 11, 6, 6);
                                FpSOperater.UnLockBlock(sv, 14, 16, 6, 6);
                                FpSOperater.UnLockBlock(sv, 19, 20, 6, 6);
                            }
                            // Choice 1 locks 7–11 and 20, then calls LockandClearBlock on 7–13.
                            // Rows 14–16 and 19 are not locked here.
                            if (Convert.ToInt32(row3col1.ToString()) == 1)
                            {
                                FpSOperater.LockBlock(sv, 7, 11, 6, 6);//第八行区间锁定
                                FpSOperater.LockBlock(sv, 20, 20, 6, 6);
                          
                                FpSOperater.LockandClearBlock(sv, 7, 13, 6, 6);
                            }
                            // Choice 2 locks and clears the whole 7–20 range.
                            if (Convert.ToInt32(row3col1.ToString()) == 2)
                            {
                                FpSOperater.LockBlock(sv, 7, 20, 6, 6);//区间锁定
                                //清空数据
                                FpSOperater.LockandClearBlock(sv, 7, 20, 6, 6);
                            }
                            // Any choice other than -1 also resets [16,6] to "0.25".
                            sv.Cells[16, 6].Text = "0.25";
                        }
                    }
                    // Changing [4,1] has its own rules. Choices 0 and 1 both unlock the same three
                    // blocks. Choice 2 locks 7–21 and parts of rows 24 and 26, but clears nothing.
                    if (e != null && (e.Row == 4 && e.Column == 1))
                    {
                        object row4col1 = sv.Cells[4, 1].Value;

                        if (row4col1 != null && Convert.ToInt32(row4col1.ToString()) != -1)
                        {
                            if (Convert.ToInt32(row4col1.ToString()) == 0)
                            {
                                FpSOperater.UnLockBlock(sv, 7, 11, 6, 6);
                                FpSOperater.UnLockBlock(sv, 14, 16, 6, 6);
                                FpSOperater.UnLockBlock(sv, 19, 20, 6, 6);
                            }
                            if (Convert.ToInt32(row4col1.ToString()) == 1)
                            {
                                FpSOperater.UnLockBlock(sv, 7, 11, 6, 6);
                                FpSOperater.UnLockBlock(sv, 14, 16, 6, 6);
                                FpSOperater.UnLockBlock(sv, 19, 20, 6, 6);
                            }
                            if (Convert.ToInt32(row4col1.ToString()) == 2)
                            {
                                FpSOperater.LockBlock(sv, 7, 21, 6, 6);//行次21行锁定
                                FpSOperater.LockBlock(sv, 24, 24, 3, 6);//核定征收方式鎖定
                                FpSOperater.LockBlock(sv, 26, 26, 3, 3);//核定征收方式
                                FpSOperater.LockBlock(sv, 26, 26, 5, 6);//核定征收方式
                            }
                            sv.Cells[16, 6].Text = "0.25";
                        }
                    }
                    // These values are read before this handler rewrites rows 14, 15, 17 or 21.
                    // qthjdssr, used in the selection check further down, therefore holds the
                    // [15,6] value from before this change.
                    decimal shouru = OD_DataConvert.GetDecimalFromCellText(sv.Cells[9, 6].Text);
                    decimal cbcj = OD_DataConvert.GetDecimalFromCellText(sv.Cells[10, 6].Text);
                    decimal jfjfj = OD_DataConvert.GetDecimalFromCellText(sv.Cells[11, 6].Text);
                    decimal xse = OD_DataConvert.GetDecimalFromCellText(sv.Cells[12, 6].Text);
                    decimal tdzzszysr = OD_DataConvert.GetDecimalFromCellText(sv.Cells[13, 6].Text);
                    decimal jstzsr = OD_DataConvert.GetDecimalFromCellText(sv.Cells[14, 6].Text);
                    decimal qthjdssr = OD_DataConvert.GetDecimalFromCellText(sv.Cells[15, 6].Text);
                    decimal grynse = OD_DataConvert.GetDecimalFromCellText(sv.Cells[33, 1].Text);
                    decimal grzgse = OD_DataConvert.GetDecimalFromCellText(sv.Cells[33, 5].Text);
                    decimal qyynse = OD_DataConvert.GetDecimalFromCellText(sv.Cells[34, 1].Text);
                    decimal qyzgse = OD_DataConvert.GetDecimalFromCellText(sv.Cells[34, 5].Text);
                    string logninqymc = sv.Cells[2, 3].Text.Trim();

                    // Averages of the start and end values in rows 33 and 34. For example, 200 and
                    // 300 people give avggrse = 250, which passes the ≤ 300 test below.
                    decimal avggrse = (grynse + grzgse) / 2;
                    decimal avgqyse = (qyynse + qyzgse) / 2;
                    // An edit in rows 7 to 21 of column 6 rewrites [14,6]. ysrxhj adds [9,6] and
                    // [10,6], then subtracts [11,6], [12,6] and [13,6].
                    if (e != null && (e.Row >= 7 && e.Row <= 21 && e.Column == 6))
                    {
                        decimal rjzsr = OD_DataConvert.GetDecimalFromCellText(sv.Cells[9, 6].Text);//营业收入
                        decimal rjcbcj = OD_DataConvert.GetDecimalFromCellText(sv.Cells[10, 6].Text);//营业成本
                        decimal rjfjfj = OD_DataConvert.GetDecimalFromCellText(sv.Cells[11, 6].Text);// 税金及附加
                        decimal rjxse = OD_DataConvert.GetDecimalFromCellText(sv.Cells[12, 6].Text);//销售费用
                        decimal tdzzsjsr = OD_DataConvert.GetDecimalFromCellText(sv.Cells[13, 6].Text);//特定
                        decimal jstzysr = OD_DataConvert.GetDecimalFromCellText(sv.Cells[14, 6].Text);//金融特定
                        decimal ysrxhj = rjzsr + cbcj - jfjfj - xse - tdzzsjsr;
                        decimal rjjbl = 0;//行次1
                        string strErr = string.Empty;
                        // row8QJBL is a form field parsed as a decimal, and it is passed to
                        // MinData with ysrxhj.
                        rjjbl = OD_DataConvert.GetDecimalFromCellText(row8QJBL);
                        // A zero or negative ysrxhj forces [14,6] to "0.00", and MinData is not
                        // called.
                        if (ysrxhj > 0)
                        {
                            sv.Cells[14, 6].Text = MinData(rjjbl, ysrxhj);
                        }
                        else
                        {
                            sv.Cells[14, 6].Text = "0.00";
                        }
                    }
                    #region  季度表格
                    // Runs after [14,6] has been rewritten, so qy reads the new value. When [3,1]
                    // is 0, [15,6] = [9] + [10] − [11] − [12] − [13] − [14]. For example, 1000 +
                    // 200 − 100 − 50 − 0 − 30 gives 1020.
                    if (e != null && (e.Row >= 7 && e.Column == 6))
                    {
                        object a = sv.Cells[3, 1].Value;

                        decimal ql = OD_DataConvert.GetDecimalFromCellText(sv.Cells[9, 6].Text);
                        decimal qw = OD_DataConvert.GetDecimalFromCellText(sv.Cells[10, 6].Text);
                        decimal qe = OD_DataConvert.GetDecimalFromCellText(sv.Cells[11, 6].Text);
                        decimal qr = OD_DataConvert.GetDecimalFromCellText(sv.Cells[12, 6].Text);
                        decimal qt = OD_DataConvert.GetDecimalFromCellText(sv.Cells[13, 6].Text);
                        decimal qy = OD_DataConvert.GetDecimalFromCellText(sv.Cells[14, 6].Text);
                        if (a != null && Convert.ToInt32(a.ToString()) != -1)
                        {
                            if (Convert.ToInt32(a.ToString()) == 0)
                            {
                                sv.Cells[15, 6].Text = (ql + qw - qe - qr - qt - qy).ToString();
                            }
                        }
                    }
                    #endregion
                    #region 年度预缴季度表格
                    // [17,6] is [15,6] × 0.25, rounded to two decimals away from zero, with
                    // negative results replaced by 0. For example, 1000.10 gives 250.025, which
                    // rounds to 250.03. The order matters, because row 15 must already be
                    // recomputed above.
                    if (e != null && (e.Row >= 7 && e.Row <= 16 && e.Column == 6))
                    {
                        List<string> specialList = new List<string> { "910000000000000001", "910000000000000002", "91000000000000003X" };
                        string taxPayerIDNumber = PublicInfo.Sys_Comp.NSRSBH;
                        decimal row15 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[15, 6].Text);
                        decimal data17 = 0;
                        // Taxpayer numbers in the three listed identifiers get a further factor of
                        // 0.5. For example, 1000.10 gives 125.0125, which rounds to 125.01.
                        if (!specialList.Contains(taxPayerIDNumber))
                        {

                            data17 = Math.Round(row15 * 0.25M, 2, MidpointRounding.AwayFromZero) >= 0 ? Math.Round(row15 * 0.25M, 2, MidpointRounding.AwayFromZero) : 0;
                            sv.Cells[17, 6].Text = data17.ToString();
                        }
                        else
                        {
                            data17 = Math.Round(row15 * 0.25M * 0.5M, 2, MidpointRounding.AwayFromZero) >= 0 ? Math.Round(row15 * 0.25M * 0.5M, 2, MidpointRounding.AwayFromZero) : 0;
                            sv.Cells[17, 6].Text = data17.ToString();
                        }
                    }
                    // When [3,1] is 0 or 1, [21,6] becomes [17] − [18] − [19] − [20], floored at
                    // 0. For example, 500 − 100 − 50 − 0 gives 350, and a negative difference
                    // gives "0". Any other choice leaves [21,6] unchanged.
                    if (e != null && (e.Row >= 7 && e.Row <= 20 && e.Column == 6))
                    {
                        object a = sv.Cells[3, 1].Value;
                        decimal row17 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[17, 6].Text);
                        decimal row18 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[18, 6].Text);
                        decimal row19 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[19, 6].Text);
                        decimal row20 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[20, 6].Text);

                        if (a != null && Convert.ToInt32(a.ToString()) != -1)
                        {
                            if (Convert.ToInt32(a.ToString()) == 0 || Convert.ToInt32(a.ToString()) == 1)
                            {
                                sv.Cells[21, 6].Text = (row17 - row18 - row19 - row20) > 0 ? (row17 - row18 - row19 - row20).ToString() : 0.ToString();
                            }
                        }
                    }
                    #endregion
                    #region 是否符合小型微利企业优惠政策选择
                    // Unlike the other blocks, this one has no column check, so an edit in any
                    // column of rows 7 to 15 resets [35,5] from the current [15,6].
                    if (e != null && (e.Row >= 7 && e.Row <= 15))
                    {
                        decimal row15 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[15, 6].Text);
                        // The flag is "是" for amounts up to 3,000,000. It becomes "否" above that,
                        // and also for exactly 0.01 or 0.02, because those values fail every
                        // earlier branch and fall through to else.
                        if (row15 <= 0)
                        {
                            sv.Cells[35, 5].Text = "是";
                        }
                        else if (row15 != 0.01M && row15 != 0.02M && row15 > 0 && row15 <= 1000000)
                        {
                            sv.Cells[35, 5].Text = "是";
                        }
                        else if (row15 > 1000000 && row15 <= 3000000)
                        {
                            sv.Cells[35, 5].Text = "是";
                        }
                        else
                        {
                            sv.Cells[35, 5].Text = "否";
                        }
                    }
                    #endregion
                    #region 本年累计已预缴纳税额
                    // Runs on every change to sheet 516, so [16,6] is rewritten and rows 16 and 17
                    // of column 6 are relocked even after an unlock above.
                    fpSpread1.ActiveSheet.Cells[16, 6].Text = "0.25";
                    fpSpread1.ActiveSheet.Cells[16, 6].Locked = true;
                    fpSpread1.ActiveSheet.Cells[17, 6].Locked = true;
                    #endregion
                    #region 微利企业切换
                    // An edit to [35,5] is checked against [4,1]. Choice 2 forces "否". Any other
                    // choice except -1 may show the policy notice and restore "是".
                    if (e != null && (e.Row == 35 && e.Column == 5))
                    {
                        object okss = sv.Cells[4, 1].Value;
                        if (okss != null && Convert.ToInt32(okss.ToString()) != -1)
                        {
                            if (Convert.ToInt32(okss.ToString()) != 2)
                            {
                                object sfsfhxx = sv.Cells[35, 5].Value;
                                // The notice needs both averages within limits: people at most 300
                                // and assets at most 5000. Otherwise the edited value is kept as
                                // typed.
                                if (avggrse <= 300 && avgqyse <= 5000.0000M)
                                {
                                    // The three income bands match those used when setting the
                                    // flag. A qthjdssr above 3,000,000, or exactly 0.01 or 0.02,
                                    // matches no band, and the edit is kept.
                                    if (qthjdssr <= 0)
                                    {
                                        if (sfsfhxx != null)
                                        {
                                            // The raw cell value is converted straight to an int.
                                            // A value of 1 triggers the message and sets the text
                                            // back to "是".
                                            if (Convert.ToInt32(sfsfhxx) == 1)
                                            {
                                                MessageEx.ShowInfoMsg("尊敬的纳税人，根据您填报的信息，您的季度应纳税所得额低于300万元，按照《财政部税务总局关于实施小微企业普惠性税收减免政策的通知》（财税〔2019〕13号）规定，\r\n" +
                                           "年应纳税所得额不超过100万元、100万元到300万元的部分，分别减按25%、50%计入应纳税所得额，按20%的税率征收企业所得税（实际税负为5%和10%），" +
                                           "季度申报可以暂按政策规定执行小型微利企业所得税优惠政策，待年度汇算清缴时统一确定您的小型微利企业优惠资格和缴纳税款，感谢您的配合！");
                                                sv.Cells[35, 5].Text = "是";
                                            }
                                        }
                                    }
                                    else if (qthjdssr != 0.01M && qthjdssr != 0.02M && qthjdssr > 0 && qthjdssr <= 1000000)
                                    {
                                        if (sfsfhxx != null)
                                        {
                                            if (Convert.ToInt32(sfsfhxx) == 1)
                                            {
                                                MessageEx.ShowInfoMsg("尊敬的纳税人，根据您填报的信息，您的季度应纳税所得额低于300万元，按照《财政部税务总局关于实施小微企业普惠性税收减免政策的通知》（财税〔2019〕13号）规定，\r\n" +
                                           "年应纳税所得额不超过100万元、100万元到300万元的部分，分别减按25%、50%计入应纳税所得额，按20%的税率征收企业所得税（实际税负为5%和10%），" +
                                           "季度申报可以暂按政策规定执行小型微利企业所得税优惠政策，待年度汇算清缴时统一确定您的小型微利企业优惠资格和缴纳税款，感谢您的配合！");
                                                sv.Cells[35, 5].Text = "是";
                                            }
                                        }
                                    }
                                    else if (qthjdssr > 1000000 && qthjdssr <= 3000000)
                                    {
                                        if (sfsfhxx != null)
                                        {
                                            if (Convert.ToInt32(sfsfhxx) == 1)
                                            {
                                                MessageEx.ShowInfoMsg("尊敬的纳税人，根据您填报的信息，您的季度应纳税所得额低于300万元，按照《财政部税务总局关于实施小微企业普惠性税收减免政策的通知》（财税〔2019〕13号）规定，\r\n" +
                                           "年应纳税所得额不超过100万元、100万元到300万元的部分，分别减按25%、50%计入应纳税所得额，按20%的税率征收企业所得税（实际税负为5%和10%），" +
                                           "季度申报可以暂按政策规定执行小型微利企业所得税优惠政策，待年度汇算清缴时统一确定您的小型微利企业优惠资格和缴纳税款，感谢您的配合！");
                                                sv.Cells[35, 5].Text = "是";
                                            }
                                        }
                                    }
                                }
                            }
                            else if (Convert.ToInt32(okss.ToString()) == 2)
                            {
                                sv.Cells[35, 5].Text = "否";
                            }
                        }
                    }
                    #endregion
                    // Editing [33,1] shows a rich-text notice that highlights "300人" in bold red
                    // 12-point text.
                    if (e != null && e.Row == 33 && e.Column == 1)
                    {
                        StringBuilder sb = new StringBuilder();
                        sb.Append("按照《财政部 国家税务总局关于实施小微企业普惠性税收减免政策的通知》（财税〔2019〕13号）规定，小型微利企业从业人数不得超过300人（季初从业人数+季末从业人数）÷2≤300");
                        Font f = new Font("微软雅黑", 12, FontStyle.Bold);
                        MessageEx.frmInfoMsgRichText(sb.ToString(), "300人", f, Color.Red, "1");
                    }
                    // Editing [34,1] shows the same kind of notice, highlighting "5000万元".
                    if (e != null && e.Row == 34 && e.Column == 1)
                    {
                        StringBuilder sb = new StringBuilder();
                        sb.Append("按照《财政部 国家税务总局关于实施小微企业普惠性税收减免政策的通知》（财税〔2019〕13号）规定，小型微利企业资产总额不得超过5000万元。（季初资产总额+季末资产总额）÷2≤5000。请注意资产总额填写口径为“万元”。如“10000元”，请填写“1.00”。");
                        Font f = new Font("微软雅黑", 12, FontStyle.Bold);
                        MessageEx.frmInfoMsgRichText(sb.ToString(), "5000万元", f, Color.Red, "1");
                    }
                }
                catch (Exception ex)
                {
                    Log.Error("所得税A月季计算和锁表：", ex);
                }
            }
            #endregion

            #region 税源变化情况明细表
            // GetHZNSFZJGFPBIndex returns the first row of the detail area whose columns are
            // totalled. The accumulators start at zero on every call, so the totals are always
            // recomputed in full.
            if ((int)(sv.Tag) == 520)
            {
                int hznsfzjgrowindex = GetHZNSFZJGFPBIndex();
                decimal xqtzhj = 0;
                decimal tzznsezhj = 0;
                decimal tzzzkkjxezhj = 0;
                decimal tzzyknsezhj = 0;
                decimal tzzznsezhj = 0;
                // Editing row 5 at column 3 or later sets [5,1] to the sum of columns 3, 5 and 7.
                if (e != null && (e.Row == 5 && e.Column >= 3))
                {
                    decimal tzzgfzhe = OD_DataConvert.GetDecimalFromCellText(sv.Cells[5, 3].Text);
                    decimal fhqywzjntgbgssr = OD_DataConvert.GetDecimalFromCellText(sv.Cells[5, 5].Text);
                    decimal qthdtcdse = OD_DataConvert.GetDecimalFromCellText(sv.Cells[5, 7].Text);
                    sv.Cells[5, 1].Text = (tzzgfzhe + fhqywzjntgbgssr + qthdtcdse).ToString();
                }
                // An edit from the returned index down to row RowCount − 5 sums rows index + 2
                // through RowCount − 5 into row RowCount − 4. For example, with 20 rows and index
                // 8, rows 10 to 15 are totalled into row 16. Only columns 2, 3, 4, 5 and 8 are
                // summed.
                if (e != null && (e.Row >= hznsfzjgrowindex && e.Row < sv.RowCount - 4))
                {
                    for (int i = hznsfzjgrowindex + 2; i < sv.RowCount - 4; i++)
                    {
                        xqtzhj += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 2].Text);
                        tzznsezhj += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 3].Text);
                        tzzzkkjxezhj += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 4].Text);
                        tzzyknsezhj += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 5].Text);
                        tzzznsezhj += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 8].Text);
                    }
                    sv.Cells[sv.RowCount - 4, 2].Text = xqtzhj.ToString();
                    sv.Cells[sv.RowCount - 4, 3].Text = tzznsezhj.ToString();
                    sv.Cells[sv.RowCount - 4, 4].Text = tzzzkkjxezhj.ToString();
                    sv.Cells[sv.RowCount - 4, 5].Text = tzzyknsezhj.ToString();
                    sv.Cells[sv.RowCount - 4, 8].Text = tzzznsezhj.ToString();
                }
            }
            #endregion
        }
        /// <summary>
        /// //将登记状态映射到界面
        /// </summary>
        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Each row's bound item is cast with as. A row that is not bound to an OD_SB_SBReport
            // gives null, and the next line then throws.
            for (int i = 0; i < dgvBXX.Rows.Count; i++)
            {
                var item = dgvBXX.Rows[i].DataBoundItem as OD_SB_SBReport;
                // Shows the report as "BJC(BSM)" in the name column.
                dgvBXX.Rows[i].Cells[colOD_BB_BXXBSM.Name].Value = string.Format("{0}({1})", item.OD_BB_BXX.BJC, item.OD_BB_BXX.BSM);
                // Required reports show "√", and all others show an empty cell.
                if (item.IsMust)
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "";
                }
                // Saved reports show "√". Unsaved ones show a red "×". The red colour is only ever
                // set here and never cleared for saved rows.
                if (item.IsSaved)
                {
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "×";
                    //显示为红色
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Style.ForeColor = Color.Red;
                }
            }
        }

        /// <summary>
        /// 全屏
        /// </summary>
        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            // FullScreenForm.FullUnFull receives the form and the toolbar button.
            FullScreenForm.FullUnFull(this, tsbFullScreen);
        }

        /// <summary>
        /// 退出全屏
        /// </summary>
        private void frmOD_SD_A_YJ_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Escape calls the same handler as the full-screen button, with null arguments, which
            // that handler does not read.
            if (e.KeyCode == Keys.Escape)
            {
                tsbFullScreen_Click(null, null);
            }
        }
        /// <summary>
        /// 设置申报状态
        /// </summary>
        public void UpdateSBState()
        {
            // Passes the numeric code of OD_ZT.申报已接收 as a string, together with pubSQ, to
            // FpSOperater.DeclareLocked.
            FpSOperater.DeclareLocked(fpSpread1, ((int)OD_ZT.申报已接收).ToString(), pubSQ);
        }
        private void LockCell(FarPoint.Win.Spread.SheetView sv, int row_begin, int row_end, int colum_begin, int colum_end)
        {
            // row_end and colum_end are exclusive bounds. For example, (sv, 7, 9, 6, 7) locks only
            // [7,6] and [8,6]. Equal begin and end values lock nothing.
            for (int i = row_begin; i < row_end; i++)
            {
                for (int j = colum_begin; j < colum_end; j++)
                {
                    sv.Cells[i, j].Locked = true;
                }
            }
        }
        #endregion
    }
}
