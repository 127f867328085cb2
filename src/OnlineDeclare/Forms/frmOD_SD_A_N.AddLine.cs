/*
 * Checks the A000000 schedule's saved data before declaring, and adds rows to the active
 * spreadsheet sheet when the add-row button is clicked. The add-row handler reads the active
 * sheet's integer Tag and passes control to a routine for that sheet. It then runs a shared
 * recalculation and the edit-mode handler. Each AddLine_ routine shown follows one pattern: find
 * the sheet by tag, insert a row above the last two rows, copy a neighbouring row's layout into
 * it, blank the data cells, rewrite the total row's SUM formulas on the active sheet and renumber
 * column 0. AddFormula rebuilds the total-row formulas for sheets 542 and 40000010 from their
 * current row count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    ///     申报界面
    /// </summary>
    public partial class frmOD_SD_A_N : Form,  IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        /// <summary>
        ///     检查A000000表及其相关报表的完整性
        /// </summary>
        /// <returns></returns>
        public bool SDS2017WanZhengXin()
        {
            // Only checks these schedules when IFCZ reports that schedule 40000003 is present with
            // "Y"; in every other case the check passes.
            if (IFCZ(40000003) == "Y") //工况状态下，是不是有表A000000
            {
                // The year string is part of the key for the header lookup below, so it must match
                // the period the header was saved under.
                string curYear = OD_SB_Date.YearString;

                // The header is looked up by the company's NSRSBH, the schedule tag and the year.
                // Its BXH is then the link to the schedule's sub-records.
                OD_BB_BSY mod_OD_BB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40000003, curYear); //获取申报表主题信息
                // With no saved header record for this taxpayer and year there is no BXH to look
                // up the sub-schedules by, so the check stops here.
                if (mod_OD_BB_BSY == null)
                {
                    // Shows a message and returns false, so callers must treat false as "stop" and
                    // not as a failed check with more to report.
                    MessageEx.ShowInfoMsg("A000000企业基础信息表，没有保存，请先保存报表");
                    return false;
                }
                //A000000表3个子表的信息
                List<OD_SDSAN2017_A000000_1> mod_A000000_1 = BLLInstance.CreateOD_SDSAN2017_A000000_1().GetModelList("BXH = " + mod_OD_BB_BSY.BXH);
                // Each sub-schedule list is fetched with the same "BXH = " filter built from the
                // header. The checks below read only the first record of the second list.
                List<OD_SDSAN2017_A000000_2> mod_A000000_2 = BLLInstance.CreateOD_SDSAN2017_A000000_2().GetModelList("BXH = " + mod_OD_BB_BSY.BXH);
                List<OD_SDSAN2017_A000000_3> mod_A000000_3 = BLLInstance.CreateOD_SDSAN2017_A000000_3().GetModelList("BXH = " + mod_OD_BB_BSY.BXH);

                /***判断表A105100必填*****/
                string curUse = this.IFCZ(40105100);

                // With no second sub-schedule record there is nothing to check against A105100,
                // and the result is true.
                if (mod_A000000_2 != null && mod_A000000_2.Count > 0)
                {
                    // Items 201 to 203 use 0 to mean the event happened. Each one then requires
                    // A105100, which IFCZ reports as "N" when it is not filled in.
                    int SJ210_TSXSWCLSX201_0 = Convert.ToInt32(mod_A000000_2[0].TSXSWCLSX201);//201 tag：29210
                    // Convert.ToInt32 turns a null field into 0. Because 0 is the value that
                    // triggers a check, an item left null is treated as "happened".
                    int SJ211_FHBTZDYNSSX202_0 = Convert.ToInt32(mod_A000000_2[0].FHBTZDYNSSX202);//202 tag：29211
                    int SJ212_JSDYNSSX203_0 = Convert.ToInt32(mod_A000000_2[0].JSDYNSSX203);//203 tag：29212
                    // Item 204 is read from the FSQYCZSX1204 field. Going by the trailing note on
                    // the test below, its values are 0, 1 or 2.
                    int SJ213_FSQYCZSX204_1 = Convert.ToInt32(mod_A000000_2[0].FSQYCZSX1204);//204 tag：29213  

                    // The checks run in the order 201, 202, 203, 204 and stop at the first one
                    // that fails. A call therefore shows at most one message, even when several
                    // items need A105100.
                    if (SJ210_TSXSWCLSX201_0 == 0 && curUse == "N")
                    {
                        MessageEx.ShowInfoMsg("A000000企业基础信息表第201项“201发生资产（股权）划转特殊性税务处理事项”选择是的时候，必须填写表A105100，请先填写报表");
                        return false;
                    }
                    if (SJ211_FHBTZDYNSSX202_0 == 0 && curUse == "N")
                    {
                        MessageEx.ShowInfoMsg("A000000企业基础信息表第202项“202发生非货币性资产投资递延纳税事项”选择是的时候，必须填写表A105100，请先填写报表");
                        return false;
                    }
                    if (SJ212_JSDYNSSX203_0 == 0 && curUse == "N")
                    {
                        MessageEx.ShowInfoMsg("A000000企业基础信息表第203项“203发生技术入股递延纳税事项”选择是的时候，必须填写表A105100，请先填写报表");
                        return false;
                    }
                    // Item 204 uses 2 for no reorganization, so any other value, 0 for a merger or
                    // 1 for a split, requires A105100.
                    if (SJ213_FSQYCZSX204_1 != 2 && curUse == "N")//0：企业发生合并 1:企业发生分立 2 没有发生
                    {
                        MessageEx.ShowInfoMsg("A000000企业基础信息表第204项“204发生企业重组事项”选择是的时候，必须填写表A105100，请先填写报表");
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Parses the code as an integer and tests the range. Leading zeros are accepted by the
        /// parse: "0650" gives 650 and returns true, while "4700" returns false.
        /// </summary>
        private bool Is06xx_4690(string inHydm)
        {
            try
            {
                // Any non-numeric or null input lands in the catch and returns false. The bounds
                // 600 and 4690 are both inclusive.
                int temp = Convert.ToInt32(inHydm.ToString());
                // A negative or very large code is still a valid int and simply falls outside the
                // range. A value too big for int throws and is caught below.
                if (temp >= 600 && temp <= 4690)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        ///     反馈过程消息
        /// </summary>
        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            // Opens the result window modally with no data passed to it. The handler returns only
            // after the user closes it.
            frmOD_SB_Result frm = new frmOD_SB_Result();
            frm.ShowDialog();
        }


        /// <summary>
        /// 增行
        /// </summary>
        private void tsbAddLine_Click(object sender, EventArgs e)
        {
            // Ends editing first so any value still in the editor is committed before rows move
            // and formulas are rebuilt.
            fpSpread1.StopCellEditing();

            // With no active sheet there is no Tag to unbox. Every test below casts Tag straight
            // to int, so a sheet's Tag must hold a boxed int or the cast throws.
            if (fpSpread1.ActiveSheet == null)
            {
                return;
            }

            //105070附送A一般企业研发费用加计扣除情况归集表(2017版)
            if ((int)fpSpread1.ActiveSheet.Tag == 40105070)
            {
                // The tag tests are separate if statements, each against a different value. Each
                // one reads ActiveSheet.Tag again, and the shared recalculation at the end runs
                // whichever branch matched.
                AddLine_105070();
            }

            //107011高新技术企业和科技型中小企业享受研发费用税前加计扣除政策的条件判别情况表(2017版)
            if ((int)fpSpread1.ActiveSheet.Tag == 40107011)
            {
                // Inserts a row, rewrites the G, J, P and Q totals, and renumbers from 0-based row
                // 16.
                AddLine_107011();
            }

            //107012研发费用加计扣除优惠明细表(2017版)
            if ((int)fpSpread1.ActiveSheet.Tag == 40107012)
            {
                // Inserts a row, rewrites the single K total, and renumbers from 0-based row 9.
                AddLine_107012();
            }
            //107014研发支出辅助账样式表(2017版)
            if ((int)fpSpread1.ActiveSheet.Tag == 40107014)
            {
            }
            //108000高新技术企业优惠情况及明细表(2017版)
            if ((int)fpSpread1.ActiveSheet.Tag == 40108000)
            {
                // Like the other AddLine_ routines, except that column 8 of the blanked row keeps
                // its copied content.
                AddLine_108000();
            }
            //108010科技型中企业小优惠情况及明细表(2017版)
            if ((int)fpSpread1.ActiveSheet.Tag == 40108010)
            {
                // Inserts a row, rewrites the C to S totals, and renumbers from 0-based row 13.
                AddLine_108010();
            }
            //108030软件、集成电路企业优惠情况及明细表(2017版)
            if ((int)fpSpread1.ActiveSheet.Tag == 40108030)
            {
                AddLine_108030();
            }
            //109010固定资产加速折旧(扣除)优惠明细统计表(2017版)
            if ((int)fpSpread1.ActiveSheet.Tag == 40109010)
            {
                AddLine_109010();
            }
           
           
            //541境外所得抵免计算表
            if ((int)fpSpread1.ActiveSheet.Tag == 541)// 541为境外所得抵免计算表的tag
            {
                AddLine11();
            }


            if ((int)fpSpread1.ActiveSheet.Tag == 536)
            {
                // Sheet 536 is handled through a separate dialog. Its Owner is set to this form
                // before it is shown modally, and the recalculation below runs only after the
                // dialog closes.
                frmOD_RowsAddSds childForm = new frmOD_RowsAddSds();
                childForm.Owner = this;
                childForm.ShowDialog();
            }
            //542所得税分国（地区）别的纳税情况及抵免税额计算表
            if ((int)fpSpread1.ActiveSheet.Tag == 542)
            {
                AddLineFPB();
            }


            if ((int)fpSpread1.ActiveSheet.Tag == 40000003)//A000000
            {
                FarPoint.Win.Spread.SheetView sheetView = fpSpread1.ActiveSheet;
                // The three section boundary rows are read fresh on every click, before any row is
                // added in this call.
                int index210 = GetA000000Index210();
                int index211 = GetA000000Index211();
                int index212 = GetA000000Index212();

                // On sheet 40000003 a row is only added when the active cell lies strictly between
                // the section boundary rows. A cell on a boundary row or outside both sections
                // adds nothing, but the row numbers are still reset.
                if (sheetView.ActiveCell.Row.Index > index210 && sheetView.ActiveCell.Row.Index < index211)
                {
                    // The active row must be strictly between the 210 and 211 boundaries. For
                    // example, with boundaries at rows 20 and 25, rows 21 to 24 qualify.
                    AddLineSDS2017A000000_210();
                }
                else if (sheetView.ActiveCell.Row.Index > index211 && sheetView.ActiveCell.Row.Index < index212)
                {
                    AddLineSDS2017A000000_211(); 
                }

                // Runs whether or not a row was added, so it must work on the sheet as it stands.
                SetHcSDS2017();
            }

            if ((int)fpSpread1.ActiveSheet.Tag == 40000010)//A10710
            {
                // The sheet reference is taken before the insert. AddFormula then reads RowCount
                // from the same object after the new row exists.
                FarPoint.Win.Spread.SheetView sheetView = fpSpread1.ActiveSheet;

                AddLineSDS2017A10711();

                // Must come after the insert, because AddFormula places the total formula by
                // RowCount. Called before, it would write into a row that the insert then shifts.
                AddFormula(sheetView); 
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 40000016)//107042
            {
                FarPoint.Win.Spread.SheetView sheetView = fpSpread1.ActiveSheet;
                
                AddLineSDS2017A107042();
            }

            if ((int)fpSpread1.ActiveSheet.Tag == 40108020)//108020
            {
                AddLine_108020();
                // Like sheet 40000003, this sheet gets SetHcSDS2017 after the insert.
                SetHcSDS2017();
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 40000018)//A100000
            {
                FarPoint.Win.Spread.SheetView sheetView = fpSpread1.ActiveSheet;

                AddLineZWCZBGB();
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 40000019)//A101010
            {
                FarPoint.Win.Spread.SheetView sheetView = fpSpread1.ActiveSheet;

                AddLineGQSGBGB();
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 40000020)//A101020
            {
                FarPoint.Win.Spread.SheetView sheetView = fpSpread1.ActiveSheet;

                AddLineZCSGBGB();
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 40000021)
            {
                FarPoint.Win.Spread.SheetView sheetView = fpSpread1.ActiveSheet;

                AddLineQYHBBGB();
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 40000022)
            {
                FarPoint.Win.Spread.SheetView sheetView = fpSpread1.ActiveSheet;

                AddLineQYFLBGB();
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 40000023)
            {
                FarPoint.Win.Spread.SheetView sheetView = fpSpread1.ActiveSheet;

                AddLineQYCZSDSTSXSWCLTJB();
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 40000024)
            {
                FarPoint.Win.Spread.SheetView sheetView = fpSpread1.ActiveSheet;

                AddLineJMQYZCHZTSXSWCLSBB();
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 40000025)
            {
                FarPoint.Win.Spread.SheetView sheetView = fpSpread1.ActiveSheet;

                AddLineFHBXZCTZDYNSTZMXB();
                // Sheet 40000025 follows its insert with SetHcSDSTSXZ rather than SetHcSDS2017.
                SetHcSDSTSXZ();
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 40000026)
            {
                FarPoint.Win.Spread.SheetView sheetView = fpSpread1.ActiveSheet;

                AddLineHZNSQYFZJGYBAYHSXQD();
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 40000001)
            {
                AddLineYFXMQKGJB();
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 40000002)
            {
                AddLineSKWGQYXXBGB();
            }
            // Runs after any sheet-specific insert so the sums cover the new row. It runs even
            // when the active sheet's tag matched no branch.
            AddlineandDeleteLineJisuan();
            // Called with null sender and args, so the handler must not rely on them.
            fpSpread1_EditModeOn(null, null);
        }

        /// <summary>
        /// Works only from the sheet's Tag and RowCount, without moving or inserting rows. Calling
        /// it twice on the same sheet writes the same formulas. Tags other than 542 and 40000010
        /// leave the sheet unchanged.
        /// </summary>
        private void AddFormula(FarPoint.Win.Spread.SheetView sv)
        {
            //542所得税分国（地区）别的纳税情况及抵免税额计算表
            if ((int)sv.Tag == 542)//Tag542
            {
                // For sheet 542 up to 11 rows the total row points straight at 1-based row 10;
                // beyond that it sums from row 10 down to the row above the total row, e.g. 13
                // rows give SUM(E10:E12).
                if (sv.RowCount <= 11)
                {
                    // Walks every column but writes only columns 4, 6, 8, 10 and 11 (E, G, I, K,
                    // L) of the last row. Other total cells keep their existing content.
                    for (int i = 0; i < sv.ColumnCount; i++)
                    {
                        if (i == 4) sv.Cells[sv.RowCount - 1, i].Formula = "E10";
                        if (i == 6) sv.Cells[sv.RowCount - 1, i].Formula = "G10";
                        if (i == 8) sv.Cells[sv.RowCount - 1, i].Formula = "I10";
                        if (i == 10) sv.Cells[sv.RowCount - 1, i].Formula = "K10";
                        if (i == 11) sv.Cells[sv.RowCount - 1, i].Formula = "L10";
                    }
                }
                else
                {
                    for (int i = 0; i < sv.ColumnCount; i++)
                    {
                        if (i == 4) sv.Cells[sv.RowCount - 1, i].Formula = "SUM(E10:E" + (sv.RowCount - 1) + ")";
                        if (i == 6) sv.Cells[sv.RowCount - 1, i].Formula = "SUM(G10:G" + (sv.RowCount - 1) + ")";
                        if (i == 8) sv.Cells[sv.RowCount - 1, i].Formula = "SUM(I10:I" + (sv.RowCount - 1) + ")";
                        if (i == 10) sv.Cells[sv.RowCount - 1, i].Formula = "SUM(K10:K" + (sv.RowCount - 1) + ")";
                        if (i == 11) sv.Cells[sv.RowCount - 1, i].Formula = "SUM(L10:L" + (sv.RowCount - 1) + ")";
                    }
                }
            }

            //A10710
            if ((int)sv.Tag == 40000010)//A10710
            {
                // For sheet 40000010, 10 rows or fewer gives fixed formulas in 0-based rows 6 and
                // 7 of column R. Otherwise row RowCount - 3 sums column R from 1-based row 7, e.g.
                // 14 rows put SUM(R7:R11) in 0-based row 11.
                if (sv.RowCount <= 10)
                {
                    // 0-based row 6 is 1-based row 7, so the first cell adds columns H, K and Q of
                    // its own row. The row below simply repeats that result.
                    sv.Cells[6, 17].Formula = "H7+K7+Q7";
                    sv.Cells[7, 17].Formula = "R7";
                }
                else
                {
                    // The same number serves as the 0-based formula row and the 1-based end of the
                    // range, because 1-based row i is 0-based row i - 1, the row just above.
                    int i = sv.RowCount - 3;
                    sv.Cells[i, 17].Formula = "SUM(R7:R" + i + ")";
                }
            }

            if ((int)sv.Tag == 40000012)//107030
            {
            }
        }

        /// <summary>
        /// Adds a data row to sheet 40105070, then rebuilds its totals and sequence numbers. The
        /// insert uses the sheet found by tag, while the formulas and numbering use ActiveSheet.
        /// These match when the active sheet's tag is 40105070, which is the condition
        /// tsbAddLine_Click checks before calling.
        /// </summary>
        private void AddLine_105070()
        {
            // 当前sheet页所在的 tag 值
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 40105070)
                {
                    // The loop stops at the first sheet with this tag, so only one sheet receives
                    // a row per call.
                    FarPoint.Win.Spread.SheetView sv = fpSpread1.Sheets[i];
                    // Inserts one row just above the last two rows, so the final total row and the
                    // row before it stay at the bottom and every data row sits between the header
                    // and them.
                    sv.AddRows(sv.RowCount - 2, 1);
                    // After the insert the new row is RowCount - 3 and the row just above it is
                    // RowCount - 2... no: CopyRange copies from row RowCount - 2 to row RowCount -
                    // 3 across all columns, carrying that row's cell types, formats and formulas
                    // onto its neighbour.
                    sv.CopyRange(sv.RowCount - 2, 0, sv.RowCount - 3, 0, 1, sv.ColumnCount, false);
                    // Clears every column except column 0 in row RowCount - 2, so the added row
                    // starts empty while column 0 keeps the sequence cell that is renumbered
                    // below.
                    for (int j = 0; j < sv.ColumnCount - 1; j++)
                    {
                        sv.Cells[sv.RowCount - 2, j + 1].Text = "";
                    }
                    // Without the break, the for loop would continue and repeat the insert on any
                    // later sheet that carries the same tag.
                    break;
                }
            }
            
            //加总合计公式
            if (fpSpread1.ActiveSheet.RowCount > 7)
            {
                // The range end is RowCount - 1 as a 1-based row, which is the 0-based row just
                // above the total row. With 10 rows the formula is SUM(C6:C9).
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 2].Formula = "SUM(C6:C" +
                                                                                             (fpSpread1.ActiveSheet.
                                                                                                  RowCount - 1) + ")";
                // The threshold is the first row count at which the range covers two rows: 8 rows
                // give SUM(D6:D7). Below that, the existing total formulas stay as they are.
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 3].Formula = "SUM(D6:D" +
                                                                                             (fpSpread1.ActiveSheet.
                                                                                                  RowCount - 1) + ")";
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 4].Formula = "SUM(E6:E" +
                                                                                             (fpSpread1.ActiveSheet.
                                                                                                  RowCount - 1) + ")";
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 5].Formula = "SUM(F6:F" +
                                                                                             (fpSpread1.ActiveSheet.
                                                                                                  RowCount - 1) + ")";
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 6].Formula = "SUM(G6:G" +
                                                                                             (fpSpread1.ActiveSheet.
                                                                                                  RowCount - 1) + ")";
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 7].Formula = "SUM(H6:H" +
                                                                                             (fpSpread1.ActiveSheet.
                                                                                                  RowCount - 1) + ")";
            }

            //序列号自主编列 j+1 从1开始编列 原始数据不变 避免修改
            // i < 总行数 - （增多的行数 - 1） 
            for (int i = 1; i < fpSpread1.ActiveSheet.RowCount-(5-1); i++)
            {
                // With 10 rows, i runs from 1 to 5 and writes 1 to 5 into column 0 of 0-based rows
                // 5 to 9. Row 9 is the last row. The first numbered row, 5, is 1-based row 6,
                // where the sums start.
                fpSpread1.ActiveSheet.Cells[i + 4, 0].Text = i.ToString();
            }
        }

        /// <summary>
        /// Adds a data row to sheet 40107011, then rebuilds its totals in columns G, J, P and Q and
        /// renumbers column 0 from 0-based row 16.
        /// </summary>
        private void AddLine_107011()
        {
            // 当前sheet页所在的 tag 值
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 40107011)
                {
                    FarPoint.Win.Spread.SheetView sv = fpSpread1.Sheets[i];
                    // Same row layout as AddLine_105070: the new row goes in above the last two
                    // rows.
                    sv.AddRows(sv.RowCount - 2, 1);
                    // Traced with 10 rows: AddRows(8, 1) gives 11 rows. Old rows 8 and 9 move to 9
                    // and 10. CopyRange puts row 9's content and formats into the new row 8, and
                    // row 9 is then blanked after column 0. The row left empty therefore sits
                    // directly above the last row.
                    sv.CopyRange(sv.RowCount - 2, 0, sv.RowCount - 3, 0, 1, sv.ColumnCount, false);
                    for (int j = 0; j < sv.ColumnCount - 1; j++)
                    {
                        sv.Cells[sv.RowCount - 2, j + 1].Text = "";
                    }
                    break;
                }
            }

            //加总合计公式
            if (fpSpread1.ActiveSheet.RowCount > 18)
            {
                // With 20 rows the formulas read SUM(G17:G19), which covers 0-based rows 16 to 18.
                // At 19 rows the range first spans two rows, G17:G18.
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 6].Formula = "SUM(G17:G" +
                                                                                             (fpSpread1.ActiveSheet.
                                                                                                  RowCount - 1) + ")";
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 9].Formula = "SUM(J17:J" +
                                                                                             (fpSpread1.ActiveSheet.
                                                                                                  RowCount - 1) + ")";
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 15].Formula = "SUM(P17:P" +
                                                                                             (fpSpread1.ActiveSheet.
                                                                                                   RowCount - 1) + ")";
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 16].Formula = "SUM(Q17:Q" +
                                                                                             (fpSpread1.ActiveSheet.
                                                                                                   RowCount - 1) + ")";
            }

            //序列号自主编列 j+1 从1开始编列 原始数据不变 避免修改
            // i < 总行数 - （增多的行数 - 1） 
            for (int i = 1; i < fpSpread1.ActiveSheet.RowCount - (16 - 1); i++)
            {
                // With 20 rows, i runs from 1 to 4 and fills rows 16 to 19 with 1 to 4. Row 16 is
                // 1-based row 17, where the sums begin.
                fpSpread1.ActiveSheet.Cells[i + 15, 0].Text = i.ToString();
            }
        }

        /// <summary>
        /// Adds a data row to sheet 40107012. Only the K column total is rebuilt, and column 0 is
        /// renumbered from 0-based row 9.
        /// </summary>
        private void AddLine_107012()
        {
            // 当前sheet页所在的 tag 值
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 40107012)
                {
                    FarPoint.Win.Spread.SheetView sv = fpSpread1.Sheets[i];
                    // Same insert, copy and blank sequence as the other AddLine_ routines, so the
                    // empty row ends up second from the bottom.
                    sv.AddRows(sv.RowCount - 2, 1);
                    sv.CopyRange(sv.RowCount - 2, 0, sv.RowCount - 3, 0, 1, sv.ColumnCount, false);
                    for (int j = 0; j < sv.ColumnCount - 1; j++)
                    {
                        sv.Cells[sv.RowCount - 2, j + 1].Text = "";
                    }
                    break;
                }
            }

            //加总合计公式
            if (fpSpread1.ActiveSheet.RowCount > 11)
            {
                // At 12 rows, the first count past the threshold, the formula is SUM(K10:K11),
                // covering 0-based rows 9 and 10.
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 10].Formula = "SUM(K10:K" +
                                                                                             (fpSpread1.ActiveSheet.
                                                                                                  RowCount - 1) + ")";
            }

            //序列号自主编列 j+1 从1开始编列 原始数据不变 避免修改
            // i < 总行数 - （增多的行数 - 1） 
            for (int i = 1; i < fpSpread1.ActiveSheet.RowCount - (9 - 1); i++)
            {
                // With 12 rows, i runs from 1 to 3 and writes 1 to 3 into rows 9 to 11. Row 9 is
                // 1-based row 10, the first summed row.
                fpSpread1.ActiveSheet.Cells[i + 8, 0].Text = i.ToString();
            }
        }

        /// <summary>
        /// Inserts a row on sheet 40107014 in the same way as the other AddLine_ routines, then
        /// rebuilds the totals for columns C to T starting at 1-based row 17, and renumbers from
        /// 0-based row 16.
        /// </summary>
        private void AddLine_107014()
        {
            // 当前sheet页所在的 tag 值
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 40107014)
                {
                    FarPoint.Win.Spread.SheetView sv = fpSpread1.Sheets[i];
                    sv.AddRows(sv.RowCount - 2, 1);
                    sv.CopyRange(sv.RowCount - 2, 0, sv.RowCount - 3, 0, 1, sv.ColumnCount, false);
                    for (int j = 0; j < sv.ColumnCount - 1; j++)
                    {
                        sv.Cells[sv.RowCount - 2, j + 1].Text = "";
                    }
                    // The break keeps the insert to the first sheet whose tag matches.
                    break;
                }
            }
            //在合计行向上增行计算公式会乱
            //加总合计公式
            if (fpSpread1.ActiveSheet.RowCount > 18)
            {
                // With 19 rows every total becomes SUM(x17:x18), for example SUM(C17:C18). Each
                // column from C to T gets the same range.
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 2].Formula = "SUM(C17:C" +
                                                                                             (fpSpread1.ActiveSheet.
                                                                                                  RowCount - 1) + ")";
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 3].Formula = "SUM(D17:D" +
                                                                                             (fpSpread1.ActiveSheet.
                                                                                                  RowCount - 1) + ")";
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 4].Formula = "SUM(E17:E" +
                                                                                             (fpSpread1.ActiveSheet.
                                                                                                  RowCount - 1) + ")";
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 5].Formula = "SUM(F17:F" +
                                                                                             (fpSpread1.ActiveSheet.
                                                                                                  RowCount - 1) + ")";
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 6].Formula = "SUM(G17:G" +
                                                                                             (fpSpread1.ActiveSheet.
                                                                                                  RowCount - 1) + ")";
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 7].Formula = "SUM(H17:H" +
                                                                                             (fpSpread1.ActiveSheet.
                                                                                                  RowCount - 1) + ")";
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 8].Formula = "SUM(I17:I" +
                                                                                             (fpSpread1.ActiveSheet.
                                                                                                  RowCount - 1) + ")";
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 9].Formula = "SUM(J17:J" +
                                                                                             (fpSpread1.ActiveSheet.
                                                                                                  RowCount - 1) + ")";

                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 10].Formula = "SUM(K17:K" +
                                                                                             (fpSpread1.ActiveSheet.
                                                                                                  RowCount - 1) + ")";
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 11].Formula = "SUM(L17:L" +
                                                                                             (fpSpread1.ActiveSheet.
                                                                                                  RowCount - 1) + ")";
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 12].Formula = "SUM(M17:M" +
                                                                                             (fpSpread1.ActiveSheet.
                                                                                                  RowCount - 1) + ")";
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 13].Formula = "SUM(N17:N" +
                                                                                             (fpSpread1.ActiveSheet.
                                                                                                  RowCount - 1) + ")";

                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 14].Formula = "SUM(O17:O" +
                                                                                             (fpSpread1.ActiveSheet.
                                                                                                  RowCount - 1) + ")";
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 15].Formula = "SUM(P17:P" +
                                                                                             (fpSpread1.ActiveSheet.
                                                                                                  RowCount - 1) + ")";
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 16].Formula = "SUM(Q17:Q" +
                                                                                             (fpSpread1.ActiveSheet.
                                                                                                  RowCount - 1) + ")";
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 17].Formula = "SUM(R17:R" +
                                                                                             (fpSpread1.ActiveSheet.
                                                                                                  RowCount - 1) + ")";
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 18].Formula = "SUM(S17:S" +
                                                                                             (fpSpread1.ActiveSheet.
                                                                                                  RowCount - 1) + ")";
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 19].Formula = "SUM(T17:T" +
                                                                                             (fpSpread1.ActiveSheet.
                                                                                                  RowCount - 1) + ")";
            }

            //序列号自主编列 j+1 从1开始编列 原始数据不变 避免修改
            // i < 总行数 - （增多的行数 - 1） 
            for (int i = 1; i < fpSpread1.ActiveSheet.RowCount - (16 - 1); i++)
            {
                // With 19 rows, i runs from 1 to 3 and numbers rows 16 to 18. The last of these is
                // the final row.
                fpSpread1.ActiveSheet.Cells[i + 15, 0].Text = i.ToString();
            }
        }

        /// <summary>
        /// Adds a data row to sheet 40108000. Unlike the other AddLine_ routines, it leaves column
        /// 8 of the blanked row filled. It then rebuilds the C to T totals from 1-based row 13 and
        /// renumbers from 0-based row 12.
        /// </summary>
        private void AddLine_108000()
        {
            // 当前sheet页所在的 tag 值
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 40108000)
                {
                    FarPoint.Win.Spread.SheetView sv = fpSpread1.Sheets[i];
                    sv.AddRows(sv.RowCount - 2, 1);
                    // The copy carries formats and formulas into the inserted row, because the
                    // dataOnly argument is false. The column skipped in the blanking loop below
                    // therefore keeps whatever the copy brought.
                    sv.CopyRange(sv.RowCount - 2, 0, sv.RowCount - 3, 0, 1, sv.ColumnCount, false);
                    for (int j = 0; j < sv.ColumnCount - 1; j++)
                    {
                        // Column 8 (j = 7) keeps its copied content, so the new row keeps whatever
                        // value or formula the row above had in that column.
                        if (j != 7)
                        {
                            sv.Cells[sv.RowCount - 2, j + 1].Text = "";
                        }
                    }
                    break;
                }
            }
            //在合计行向上增行计算公式会乱
            //加总合计公式
            if (fpSpread1.ActiveSheet.RowCount > 14)
            {
                // With 15 rows the totals read SUM(C13:C14) and so on, covering 0-based rows 12
                // and 13. Fewer rows keep the existing formulas.
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 2].Formula = "SUM(C13:C" +
                                                                                             (fpSpread1.ActiveSheet.
                                                                                                  RowCount - 1) + ")";
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 3].Formula = "SUM(D13:D" +
                                                                                             (fpSpread1.ActiveSheet.
                                                                                                  RowCount - 1) + ")";
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 4].Formula = "SUM(E13:E" +
                                                                                             (fpSpread1.ActiveSheet.
                                                                                                  RowCount - 1) + ")";
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 5].Formula = "SUM(F13:F" +
                                                                                             (fpSpread1.ActiveSheet.
                                                                                                  RowCount - 1) + ")";
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 6].Formula = "SUM(G13:G" +
                                                                                             (fpSpread1.ActiveSheet.
                                                                                                  RowCount - 1) + ")";
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 7].Formula = "SUM(H13:H" +
                                                                                             (fpSpread1.ActiveSheet.
                                                                                                  RowCount - 1) + ")";
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 8].Formula = "SUM(I13:I" +
                                                                                             (fpSpread1.ActiveSheet.
                                                                                                  RowCount - 1) + ")";
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 9].Formula = "SUM(J13:J" +
                                                                                             (fpSpread1.ActiveSheet.
                                                                                                  RowCount - 1) + ")";

                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 10].Formula = "SUM(K13:K" +
                                                                                             (fpSpread1.ActiveSheet.
                                                                                                  RowCount - 1) + ")";
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 11].Formula = "SUM(L13:L" +
                                                                                             (fpSpread1.ActiveSheet.
                                                                                                  RowCount - 1) + ")";
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 12].Formula = "SUM(M13:M" +
                                                                                             (fpSpread1.ActiveSheet.
                                                                                                  RowCount - 1) + ")";
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 13].Formula = "SUM(N13:N" +
                                                                                             (fpSpread1.ActiveSheet.
                                                                                                  RowCount - 1) + ")";

                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 14].Formula = "SUM(O13:O" +
                                                                                             (fpSpread1.ActiveSheet.
                                                                                                  RowCount - 1) + ")";
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 15].Formula = "SUM(P13:P" +
                                                                                             (fpSpread1.ActiveSheet.
                                                                                                  RowCount - 1) + ")";
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 16].Formula = "SUM(Q13:Q" +
                                                                                             (fpSpread1.ActiveSheet.
                                                                                                  RowCount - 1) + ")";
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 17].Formula = "SUM(R13:R" +
                                                                                             (fpSpread1.ActiveSheet.
                                                                                                  RowCount - 1) + ")";
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 18].Formula = "SUM(S13:S" +
                                                                                             (fpSpread1.ActiveSheet.
                                                                                                  RowCount - 1) + ")";
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 19].Formula = "SUM(T13:T" +
                                                                                             (fpSpread1.ActiveSheet.
                                                                                                  RowCount - 1) + ")";
            }

            //序列号自主编列 j+1 从1开始编列 原始数据不变 避免修改
            // i < 总行数 - （增多的行数 - 1） 
            for (int i = 1; i < fpSpread1.ActiveSheet.RowCount - (12 - 1); i++)
            {
                // With 15 rows, i runs from 1 to 3 and writes 1 to 3 into rows 12 to 14. Row 12 is
                // 1-based row 13, the first summed row.
                fpSpread1.ActiveSheet.Cells[i + 11, 0].Text = i.ToString();
            }
        }

        /// <summary>
        /// Adds a data row to sheet 40108010, then rebuilds the C to S totals from 1-based row 14
        /// and renumbers from 0-based row 13. Column T is not given a total here, unlike the C to T
        /// range of AddLine_108000.
        /// </summary>
        private void AddLine_108010()
        {
            // 当前sheet页所在的 tag 值
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 40108010)
                {
                    FarPoint.Win.Spread.SheetView sv = fpSpread1.Sheets[i];
                    sv.AddRows(sv.RowCount - 2, 1);
                    sv.CopyRange(sv.RowCount - 2, 0, sv.RowCount - 3, 0, 1, sv.ColumnCount, false);
                    for (int j = 0; j < sv.ColumnCount - 1; j++)
                    {
                        sv.Cells[sv.RowCount - 2, j + 1].Text = "";
                    }
                    // The break keeps the insert to the first matching sheet, as in the routines
                    // above.
                    break;
                }
            }

            //在合计行向上增行计算公式会乱
            //加总合计公式
            if (fpSpread1.ActiveSheet.RowCount > 15)
            {
                // At 16 rows each total becomes SUM(x14:x15), for example SUM(C14:C15), covering
                // 0-based rows 13 and 14.
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 2].Formula = "SUM(C14:C" +
                                                                                             (fpSpread1.ActiveSheet.
                                                                                                  RowCount - 1) + ")";
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 3].Formula = "SUM(D14:D" +
                                                                                             (fpSpread1.ActiveSheet.
                                                                                                  RowCount - 1) + ")";
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 4].Formula = "SUM(E14:E" +
                                                                                             (fpSpread1.ActiveSheet.
                                                                                                  RowCount - 1) + ")";
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 5].Formula = "SUM(F14:F" +
                                                                                             (fpSpread1.ActiveSheet.
                                                                                                  RowCount - 1) + ")";
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 6].Formula = "SUM(G14:G" +
                                                                                             (fpSpread1.ActiveSheet.
                                                                                                  RowCount - 1) + ")";
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 7].Formula = "SUM(H14:H" +
                                                                                             (fpSpread1.ActiveSheet.
                                                                                                  RowCount - 1) + ")";
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 8].Formula = "SUM(I14:I" +
                                                                                             (fpSpread1.ActiveSheet.
                                                                                                  RowCount - 1) + ")";
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 9].Formula = "SUM(J14:J" +
                                                                                             (fpSpread1.ActiveSheet.
                                                                                                  RowCount - 1) + ")";

                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 10].Formula = "SUM(K14:K" +
                                                                                             (fpSpread1.ActiveSheet.
                                                                                                  RowCount - 1) + ")";
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 11].Formula = "SUM(L14:L" +
                                                                                             (fpSpread1.ActiveSheet.
                                                                                                  RowCount - 1) + ")";
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 12].Formula = "SUM(M14:M" +
                                                                                             (fpSpread1.ActiveSheet.
                                                                                                  RowCount - 1) + ")";
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 13].Formula = "SUM(N14:N" +
                                                                                             (fpSpread1.ActiveSheet.
                                                                                                  RowCount - 1) + ")";

                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 14].Formula = "SUM(O14:O" +
                                                                                             (fpSpread1.ActiveSheet.
                                                                                                  RowCount - 1) + ")";
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 15].Formula = "SUM(P14:P" +
                                                                                             (fpSpread1.ActiveSheet.
                                                                                                  RowCount - 1) + ")";
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 16].Formula = "SUM(Q14:Q" +
                                                                                             (fpSpread1.ActiveSheet.
                                                                                                  RowCount - 1) + ")";
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 17].Formula = "SUM(R14:R" +
                                                                                             (fpSpread1.ActiveSheet.
                                                                                                  RowCount - 1) + ")";
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 18].Formula = "SUM(S14:S" +
                                                                                             (fpSpread1.ActiveSheet.
                                                                                                  RowCount - 1) + ")";
            }

            //序列号自主编列 j+1 从1开始编列 原始数据不变 避免修改
            // i < 总行数 - （增多的行数 - 1） 
            for (int i = 1; i < fpSpread1.ActiveSheet.RowCount - (13 - 1); i++)
            {
                // With 16 rows, i runs from 1 to 3 and numbers rows 13 to 15. Row 15 is the last
                // row, so column 0 is numbered down to the bottom of the sheet.
                fpSpread1.ActiveSheet.Cells[i + 12, 0].Text = i.ToString();
            }
        }
    }
}
