/*
 * Recalculates and checks cells of a FarPoint spreadsheet declaration form, and handles the
 * toolbar toggles, key and edit events around it. Behaviour is chosen by the active sheet's Tag, a
 * boxed int that decides which locking, formula re-enabling and auto-calculation applies. The
 * per-cell routines take the row and column just changed and recompute derived cells in a fixed
 * order, so later totals read the text earlier steps wrote; cross-row limit checks then clear any
 * value that breaks them. Edit and formula flags are kept through FpSOperater against
 * pubXMLFileLst, shared with the rest of the partial class. The formula toggle saves that flag,
 * re-enables the sheet's formulas, then applies lock state, and some cells are released only after
 * that.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.ClassLib;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_ZZS_YBYQ : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        /// <summary>
        /// 清除数据
        /// </summary>
        private void ClearData()
        {
            // Clears each cell on the active sheet whose Tag string is "1" and leaves every other
            // cell alone; a cell with a null Tag is skipped before ToString is called.
            SheetView mySheetView = fpSpread1.ActiveSheet;

            // 匹配填报说明蓝色必填字体
            for (int i = 0; i < mySheetView.RowCount; i++)
            {
                for (int j = 0; j < mySheetView.ColumnCount; j++)
                {
                    if (mySheetView.Cells[i, j].Tag != null)
                    {
                        if (mySheetView.Cells[i, j].Tag.ToString() == "1")
                        {
                            mySheetView.Cells[i, j].Text = "";
                        }
                    }
                }
            }

            // Moves the active cell one row and one column forward and then back, so it ends on
            // the cell it started on. ActiveCell must be set, since its Row and Column are read
            // directly.
            mySheetView.SetActiveCell(mySheetView.ActiveCell.Row.Index + 1, mySheetView.ActiveCell.Column.Index + 1);
            mySheetView.SetActiveCell(mySheetView.ActiveCell.Row.Index - 1, mySheetView.ActiveCell.Column.Index - 1);
        }

        /// <summary>
        /// FarpointSpread回车左移
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpread1_DialogKey(object sender, DialogKeyEventArgs e)
        {
            // Turns Enter into Tab: SendWait sends a Tab keystroke and waits until it is
            // processed, so the grid moves on as Tab would.
            if (e.KeyData == Keys.Enter)
            {
                System.Windows.Forms.SendKeys.SendWait("{Tab}");
            }
        }

        private void ChoseYW()
        {
            // Only the sheet tagged 100 is affected, and its Tag must hold a boxed int or the cast
            // throws. Rows 9 through 46 (38 rows) get two columns locked: columns 5 and 6 when
            // ZZ_YBYWFW is 0, columns 3 and 4 when it is 1. Any other value locks nothing, and
            // nothing here unlocks a cell.
            SheetView pMySheetView = fpSpread1.ActiveSheet;
            if ((int)pMySheetView.Tag == 100)
            {
                if (PublicInfo.Sys_Comp.ZZ_YBYWFW == 0)
                {
                    //选择"提供交通运输服务"时
                    for (int i = 9; i <= 46; i++)
                    {
                        for (int j = 5; j <= 6; j++)
                        {
                            pMySheetView.Cells[i, j].Locked = true;
                        }
                    }
                }
                else if (PublicInfo.Sys_Comp.ZZ_YBYWFW == 1)
                {
                    //选择"提供邮政服务"时
                    for (int i = 9; i <= 46; i++)
                    {
                        for (int j = 3; j <= 4; j++)
                        {
                            pMySheetView.Cells[i, j].Locked = true;
                        }
                    }
                }
            }
        }

        #region IOD_SB_DeclareState 成员

        public bool IsEditing()
        {
            // Edit state is stored per sheet through FpSOperater in pubXMLFileLst;
            // fpSpread1_EditChange is what sets it to true.
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }

        #endregion

        /// <summary>
        /// 表格编辑事件，记录编辑状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {
            SheetView pMySheetView = fpSpread1.ActiveSheet;

            // Marks the active sheet, keyed by its int Tag, as edited. sender and e are not read,
            // so tsbFormula_Click can call this with nulls.
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)pMySheetView.Tag, true);
        }

        private void fpSpread1_EditModeOn(object sender, EventArgs e)
        {
        }

        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            // Panel2 of scTBSM is shown exactly when the button ends up checked, and collapsed
            // when it ends up unchecked.
            tsbTBSM.Checked = !tsbTBSM.Checked;
            scTBSM.Panel2Collapsed = !tsbTBSM.Checked;
        }

        private void tsbFormula_Click(object sender, EventArgs e)
        {
            // Ends any open cell editor first, so the pending entry is committed to the sheet
            // before the formula flag changes.
            fpSpread1.StopCellEditing();

            // Flipping Checked raises the button's CheckedChanged event; the call after it then
            // flags the active sheet as edited.
            tsbFormula.Checked = !tsbFormula.Checked;
            //用于设置红色字体的公式标志
            fpSpread1_EditChange(null, null);
        }

        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            //1. 数据保存
            SheetView mySheetView = fpSpread1.ActiveSheet;
            // Saves the new formula flag for the active sheet before any sheet-specific handling,
            // so the flag is written even for sheet 101, whose branch later forces the button back
            // off.
            FpSOperater.Write_FormulaEn(pubXMLFileLst, fpSpread1, (int)mySheetView.Tag, tsbFormula.Checked);
            // On sheet 100, formulas are re-enabled only when ZZ_YBYWFW is 0, 1 or 2; the three
            // branches make the same call, and any other value skips it.
            if ((int)mySheetView.Tag == 100)
            {
                if (PublicInfo.Sys_Comp.ZZ_YBYWFW == 0)
                {
                    //选择"提供交通运输服务"时
                    FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)mySheetView.Tag);
                }
                else if (PublicInfo.Sys_Comp.ZZ_YBYWFW == 1)
                {
                    //选择"提供邮政服务"时
                    FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)mySheetView.Tag);
                }
                else if (PublicInfo.Sys_Comp.ZZ_YBYWFW == 2)
                {
                    //选择"其他现代服务"时
                    FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)mySheetView.Tag);
                }
            }
            if ((int)mySheetView.Tag == 101)
            {
                // Sheet 101 never keeps the button checked. When it was checked, setting it false
                // raises CheckedChanged again, so this handler runs once more with the flag false
                // before the outer call goes on with the unchecked state.
                tsbFormula.Checked = false;
            }
            if ((int)mySheetView.Tag == 102)
            {
                FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)mySheetView.Tag);
            }
            if ((int)mySheetView.Tag == 103)
            {
                FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)mySheetView.Tag);
            }
            if ((int)mySheetView.Tag == 104)
            {
                FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)mySheetView.Tag);
            }
            if ((int)mySheetView.Tag == 110)
            {
                FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)mySheetView.Tag);
            }
            if ((int)mySheetView.Tag == 124)
            {
                FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)mySheetView.Tag);
            }
            if ((int)mySheetView.Tag == 107)
            {
                FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)mySheetView.Tag);
            }
            if ((int)mySheetView.Tag == 106)
            {
                FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)mySheetView.Tag);
            }
            if ((int)mySheetView.Tag == 108)
            {
                FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)mySheetView.Tag);
            }
            if ((int)mySheetView.Tag == 109)
            {
                // Sheet 109 calls its own line-adding formula routine in place of EnableFormula.
                tsbAddLine_9Formula();
            }
            if ((int)mySheetView.Tag == 125)
            {
                FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)mySheetView.Tag);
                // Sheets 125 to 129 each re-enable their stored formulas first and then call
                // AddLineFormula.
                this.AddLineFormula();
            }
            if ((int)mySheetView.Tag == 126)
            {
                FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)mySheetView.Tag);
                this.AddLineFormula();
            }
            if ((int)mySheetView.Tag == 127)
            {
                FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)mySheetView.Tag);
                this.AddLineFormula();
            }
            if ((int)mySheetView.Tag == 128)
            {
                FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)mySheetView.Tag);
                this.AddLineFormula();
            }
            if ((int)mySheetView.Tag == 129)
            {
                FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)mySheetView.Tag);
                this.AddLineFormula();
            }
            //蓝色锁定单元格还原
            FpSOperater.Changelockstate(mySheetView, tsbFormula.Checked);

            // This block runs after Changelockstate, so the cells it unlocks stay editable
            // whatever lock state was just applied. With pubIsYZL set, each listed cell has its
            // formula removed and its text set to 0.00, leaving a plain editable value: row 21
            // columns 3 to 5, row 25 columns 3 and 5, row 26 columns 3 to 6 and row 28 columns 3
            // to 5.
            if ((int)mySheetView.Tag == 100)
            {
                if (pubIsYZL)
                {
                    // 【21行,3-6列】 对应zzs中的主表【10行 1、2列】
                    mySheetView.Cells[21, 3].Locked = false;
                    mySheetView.Cells[21, 3].Formula = null;
                    mySheetView.Cells[21, 3].Text = "0.00";

                    mySheetView.Cells[21, 4].Locked = false;
                    mySheetView.Cells[21, 4].Formula = null;
                    mySheetView.Cells[21, 4].Text = "0.00";

                    mySheetView.Cells[21, 5].Locked = false;
                    mySheetView.Cells[21, 5].Formula = null;
                    mySheetView.Cells[21, 5].Text = "0.00";

                    // 【25行,3-6列】 对应zzs中的主表【14行 1、2列】
                    mySheetView.Cells[25, 3].Locked = false;
                    mySheetView.Cells[25, 3].Formula = null;
                    mySheetView.Cells[25, 3].Text = "0.00";

                    mySheetView.Cells[25, 5].Locked = false;
                    mySheetView.Cells[25, 5].Formula = null;
                    mySheetView.Cells[25, 5].Text = "0.00";

                    // 【26行,3-6列】 对应zzs中的主表【15行 1、2列】
                    mySheetView.Cells[26, 3].Locked = false;
                    mySheetView.Cells[26, 3].Formula = null;
                    mySheetView.Cells[26, 3].Text = "0.00";

                    mySheetView.Cells[26, 4].Locked = false;
                    mySheetView.Cells[26, 4].Formula = null;
                    mySheetView.Cells[26, 4].Text = "0.00";

                    mySheetView.Cells[26, 5].Locked = false;
                    mySheetView.Cells[26, 5].Formula = null;
                    mySheetView.Cells[26, 5].Text = "0.00";

                    mySheetView.Cells[26, 6].Locked = false;
                    mySheetView.Cells[26, 6].Formula = null;
                    mySheetView.Cells[26, 6].Text = "0.00";

                    // 【28行,3-6列】 对应zzs中的主表【16行 1、2列】
                    mySheetView.Cells[28, 3].Locked = false;
                    mySheetView.Cells[28, 3].Formula = null;
                    mySheetView.Cells[28, 3].Text = "0.00";

                    mySheetView.Cells[28, 4].Locked = false;
                    mySheetView.Cells[28, 4].Formula = null;
                    mySheetView.Cells[28, 4].Text = "0.00";

                    mySheetView.Cells[28, 5].Locked = false;
                    mySheetView.Cells[28, 5].Formula = null;
                    mySheetView.Cells[28, 5].Text = "0.00";
                }
            }

            // Red text on the button shows formulas as on, black as off.
            if (tsbFormula.Checked)
            {
                tsbFormula.ForeColor = Color.Red;
            }
            else
            {
                tsbFormula.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Sheet1营业税金及附加税目明细表
        /// </summary>
        /// <param name="e"></param>
        private void FLZL1Formula(ChangeEventArgs e)
        {
            // Runs after a change to cell (e.Row, e.Column) of the active sheet and recomputes
            // that row in a fixed order: columns 12 and 13, then 14, then 16, then 17, each step
            // reading the text the step before it wrote.
            SheetView mysheet = fpSpread1.ActiveSheet;
            OD_SB_Confg yjdfjks = null;

            // The yjdfjks config is loaded only on sheet 101; it is read later only when mjdm is
            // non-empty, which likewise can only happen on sheet 101.
            if ((int)mysheet.Tag == 101)
            {
                yjdfjks = BLLFactory.BLLInstance.CreateOD_SB_Config().GetModel(PublicInfo.Sys_Comp.NSRSBH, EnumOD_SB_Config.jytpslbsjxmyzdyklmc.ToString());
            }

            #region 6-20行的自动计算数据
            // The rate multiplication is limited to grid rows 7 to 20, while the totals below
            // apply to whatever row changed.
            if (e.Row >= 7 && e.Row <= 20)
            {
                string inText = mysheet.Cells[e.Row, e.Column - 1].Text;
                decimal inValue = OD_DataConvert.GetDecimalFromCellText(inText);
                decimal outValue = OD_DataConvert.GetDecimalFromCellText(mysheet.Cells[e.Row, e.Column].Text);
                if (e.Column == 4 || e.Column == 6 || e.Column == 8 || e.Column == 10)
                {
                    // An amount typed in column 4, 6, 8 or 10 fills the next column with amount
                    // times getsl(row): 1000 in row 7 column 4 gives 1000 × 0.16 = 160 in column
                    // 5. Rows 13 to 15 map to 0 in getsl, so they get 0.
                    mysheet.Cells[e.Row, e.Column + 1].Text = (outValue * getsl(e.Row)).ToString();
                }
                else if (e.Column == 5 || e.Column == 7 || e.Column == 9 || e.Column == 11)
                {
                }
            }
            // Column 12 totals columns 4, 6, 8 and 10, and is refreshed only when one of those
            // columns was edited.
            if (e.Column == 4 || e.Column == 6 || e.Column == 8 || e.Column == 10)
            {
                // A cell whose text contains "--" is left as it is, here and in each derived
                // column below, so that marker is never overwritten by a total.
                if (!mysheet.Cells[e.Row, 12].Text.Contains("--"))
                    mysheet.Cells[e.Row, 12].Text = (OD_DataConvert.GetDecimalFromCellText(mysheet.Cells[e.Row, 4].Text)
                        + OD_DataConvert.GetDecimalFromCellText(mysheet.Cells[e.Row, 6].Text)
                        + OD_DataConvert.GetDecimalFromCellText(mysheet.Cells[e.Row, 8].Text)
                        + OD_DataConvert.GetDecimalFromCellText(mysheet.Cells[e.Row, 10].Text)).ToString();
            }
            // Column 13 totals columns 5, 7, 9 and 11; any edit in columns 4 to 11 triggers it,
            // since an edit in an even column has just rewritten its odd neighbour.
            if (e.Column >= 4 && e.Column <= 11)
            {
                if (!mysheet.Cells[e.Row, 13].Text.Contains("--"))
                    mysheet.Cells[e.Row, 13].Text = (OD_DataConvert.GetDecimalFromCellText(mysheet.Cells[e.Row, 5].Text)
                        + OD_DataConvert.GetDecimalFromCellText(mysheet.Cells[e.Row, 7].Text)
                        + OD_DataConvert.GetDecimalFromCellText(mysheet.Cells[e.Row, 9].Text)
                        + OD_DataConvert.GetDecimalFromCellText(mysheet.Cells[e.Row, 11].Text)).ToString();
            }
            // Column 14 = column 12 + column 13, then column 16 = column 14 − column 15. Each
            // guard is column < target, so an edit made in the derived column itself does not
            // trigger its own recomputation.
            if (e.Column < 14)
            {
                if (!mysheet.Cells[e.Row, 14].Text.Contains("--"))
                    mysheet.Cells[e.Row, 14].Text = (OD_DataConvert.GetDecimalFromCellText(mysheet.Cells[e.Row, 12].Text)
                         + OD_DataConvert.GetDecimalFromCellText(mysheet.Cells[e.Row, 13].Text)).ToString();
            }
            if (e.Column < 16)
            {
                if (!mysheet.Cells[e.Row, 16].Text.Contains("--"))
                    mysheet.Cells[e.Row, 16].Text = (OD_DataConvert.GetDecimalFromCellText(mysheet.Cells[e.Row, 14].Text)
                        - OD_DataConvert.GetDecimalFromCellText(mysheet.Cells[e.Row, 15].Text)).ToString();
            }
            // Column 17 takes the rate share out of column 16 as col16 / (rate + 1) × rate: row 10
            // with 1100 in column 16 and getsl(10) = 0.1 gives 1100 / 1.1 × 0.1 = 100. The result
            // is not rounded.
            if (e.Column < 17)
            {
                //第10、12、14、17、19、20行的当期缴税按税率折算
                if (!mysheet.Cells[e.Row, 17].Text.Contains("--"))
                    if (e.Row == 10 || e.Row == 12 || e.Row == 14 || e.Row == 17 || e.Row == 19 || e.Row == 20)
                        mysheet.Cells[e.Row, 17].Text = (OD_DataConvert.GetDecimalFromCellText(mysheet.Cells[e.Row, 16].Text) / (getsl(e.Row) + 1M) * getsl(e.Row)).ToString();
            }
            if (e.Column < 17)
            {
                if (!mysheet.Cells[e.Row, 17].Text.Contains("--"))
                {
                    // Rows 8 and 11: when column 15 reads as 0, column 17 copies column 13;
                    // otherwise it uses the same col16 / (rate + 1) × rate split as the rows
                    // above.
                    if (e.Row == 8 || e.Row == 11)
                    {
                        //若为减征额，如减征比例大于0则当期缴税按含减免额进行计算。
                        decimal bqyjsjmsedm15 = OD_DataConvert.GetDecimalFromCellText(mysheet.Cells[e.Row, 15].Text.Trim());
                        decimal bqynsse13 = OD_DataConvert.GetDecimalFromCellText(mysheet.Cells[e.Row, 13].Text.Trim());
                        //如果减征比例为0，则不管实缴税额减免税额，都当期缴税=当期应缴税额
                        if (bqyjsjmsedm15 == 0)
                        {
                            mysheet.Cells[e.Row, 17].Text = bqynsse13.ToString();
                        }
                        else
                            mysheet.Cells[e.Row, 17].Text = (OD_DataConvert.GetDecimalFromCellText(mysheet.Cells[e.Row, 16].Text) / (getsl(e.Row) + 1M) * getsl(e.Row)).ToString();
                    }
                }
            }
            #endregion
            #region 6行9列小于等于1、3行、4a行9列之和
            // The following limit checks run on every call, whichever cell changed. Their messages
            // use the form's printed row and column labels, not grid indexes: form row 6 column 9
            // is grid cell [13,12], checked against grid rows 7, 9 and 10 of column 12. With
            // [7,12] = 100, [9,12] = 50, [10,12] = 0 and [13,12] = 200, 200 > 150, so [13,12] is
            // cleared.
            if (OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[13, 12].Text) > OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[7, 12].Text) + OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[9, 12].Text) + OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[10, 12].Text))
            {
                // The warning is skipped while frm.IsCloseflag is 1, but the offending cell is
                // still cleared.
                if (this.frm.IsCloseflag != 1)
                {
                    MessageEx.ShowWarnMsg(fpSpread1.ActiveSheet.SheetName + "请保证6行9列≤1、3行、4a行9列之和");
                }
                fpSpread1.ActiveSheet.Cells[13, 12].Text = "";
            }
            #endregion
            #region 6行10列小于等于1、3行、4a行10列之和
            if (OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[13, 13].Text) > OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[7, 13].Text) + OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[9, 13].Text) + OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[10, 13].Text))
            {
                if (this.frm.IsCloseflag != 1)
                {
                    MessageEx.ShowWarnMsg(fpSpread1.ActiveSheet.SheetName + "请保证6行10列≤1、3行、4a行10列之和");
                }
                fpSpread1.ActiveSheet.Cells[13, 13].Text = "";
            }
            #endregion
            #region 7行9列小于等于2、4b、5行9列之和
            // Grid row 14 is limited by the sum of grid rows 8, 11 and 12 in the same column,
            // checked for column 12 and then column 13.
            if (OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[14, 12].Text) > OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[8, 12].Text) + OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[11, 12].Text) + OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[12, 12].Text))
            {
                if (this.frm.IsCloseflag != 1)
                {
                    MessageEx.ShowWarnMsg(fpSpread1.ActiveSheet.SheetName + "请保证7行9列≤2、4b、5行9列之和");
                }
                fpSpread1.ActiveSheet.Cells[14, 12].Text = "";
            }
            #endregion
            #region 7行10列小于等于2、4b、5行10列之和
            if (OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[14, 13].Text) > OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[8, 13].Text) + OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[11, 13].Text) + OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[12, 13].Text))
            {
                if (this.frm.IsCloseflag != 1)
                {
                    MessageEx.ShowWarnMsg(fpSpread1.ActiveSheet.SheetName + "请保证7行10列≤2、4b、5行10列之和");
                }
                fpSpread1.ActiveSheet.Cells[14, 13].Text = "";
            }
            #endregion
            #region 14行9列小于等于8、9、10、11行9列之和
            // Grid row 24 is limited by the sum of grid rows 15 through 19 in the same column,
            // checked for column 12 and then column 13.
            if (OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[24, 12].Text) > OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[15, 12].Text) + OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[16, 12].Text) + OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[17, 12].Text) + OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[18, 12].Text) + OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[19, 12].Text))
            {
                if (this.frm.IsCloseflag != 1)
                {
                    MessageEx.ShowWarnMsg(fpSpread1.ActiveSheet.SheetName + "请保证14行9列≤8、9、10、11行9列之和");
                }
                fpSpread1.ActiveSheet.Cells[24, 12].Text = "";
            }
            #endregion
            #region 14行10列小于等于8、9、10、11行10列之和
            if (OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[24, 13].Text) > OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[15, 13].Text) + OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[16, 13].Text) + OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[17, 13].Text) + OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[18, 13].Text) + OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[19, 13].Text))
            {
                if (this.frm.IsCloseflag != 1)
                {
                    MessageEx.ShowWarnMsg(fpSpread1.ActiveSheet.SheetName + "请保证14行10列≤8、9、10、11行10列之和");
                }
                fpSpread1.ActiveSheet.Cells[24, 13].Text = "";
            }
            #endregion
            string mjdm = null;
            if ((int)mysheet.Tag == 101)
            {
                // mjdm stays null on every sheet but 101, and null or empty skips the block below.
                mjdm = new OD_SB_Config().GetValue(EnumOD_SB_Config.jytpslbsjxmyzdyklmc);
            }

            if (!string.IsNullOrEmpty(mjdm))
            {
                if ((e.Row == 21 || e.Row == 22) && e.Column == 17)
                {
                    // 实际申报（月）
                    decimal value1 = OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[21, 12].Text);
                    decimal value2 = OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[22, 12].Text);

                    // 当期应缴增补
                    decimal zbsse1 = OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[21, 17].Text);
                    decimal zbsse2 = OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[22, 17].Text);

                    decimal z1 = Math.Round(value1 * Convert.ToDecimal(yjdfjks.Value), 2, MidpointRounding.AwayFromZero);

                    decimal z2 = Math.Round(value2 * Convert.ToDecimal(yjdfjks.Value), 2, MidpointRounding.AwayFromZero);
                }

                // An edit in row 21 or 22 outside column 17 resets column 17 of both rows to
                // column 12 times the configured value, rounded to 2 places with halves away from
                // zero: 1234.57 × 0.5 = 617.285 becomes 617.29. Convert.ToDecimal must succeed on
                // yjdfjks.Value.
                if ((e.Row == 21 || e.Row == 22) && e.Column != 17)
                {
                    // 实际申报（月）
                    decimal value1 = OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[21, 12].Text);
                    decimal value2 = OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[22, 12].Text);

                    // 当期应缴增补
                    decimal z1 = Math.Round(value1 * Convert.ToDecimal(yjdfjks.Value), 2, MidpointRounding.AwayFromZero);

                    decimal z2 = Math.Round(value2 * Convert.ToDecimal(yjdfjks.Value), 2, MidpointRounding.AwayFromZero);

                    // 当期应缴增补
                    mysheet.Cells[21, 17].Text = z1.ToString();
                    mysheet.Cells[22, 17].Text = z2.ToString();
                }

            }
        }

        /// <summary>
        /// Sheet2增值税减免税申报明细表
        /// </summary>
        /// <param name="e"></param>
        private void JxjgmxbFormula(ChangeEventArgs e)
        {
            SheetView mysheet = fpSpread1.ActiveSheet;

            #region 6-31行的自动计算数据开关函数
            if (e.Row >= 6 && e.Row <= 31)
            {
                // Grid rows 6 to 31: an entry in column 2 sets column 3 to round(col2 ×
                // multiplier, 2), with the multiplier taken from column 3's Tag. Convert.ToDecimal
                // turns a null Tag into 0, so an untagged row gets 0.00; 2000 with a Tag of 0.03
                // gives 60.00.
                if (e.Column == 2)
                {
                    decimal r1 = OD_DataConvert.GetDecimalFromCellText(mysheet.Cells[e.Row, 2].Text);
                    decimal r2 = Convert.ToDecimal(mysheet.Cells[e.Row, 3].Tag);
                    decimal r3 = OD_DataConvert.GetDecimalFromCellText(mysheet.Cells[e.Row, 3].Text);
                    decimal z = Math.Round(r1 * r2, 2, MidpointRounding.AwayFromZero);
                    mysheet.Cells[e.Row, 3].Text = z.ToString();
                }
                if (e.Column == 3) //税额已经计算过，不容许更新
                {
                    decimal r1 = OD_DataConvert.GetDecimalFromCellText(mysheet.Cells[e.Row, 2].Text);
                    decimal r2 = Convert.ToDecimal(mysheet.Cells[e.Row, 3].Tag);
                    decimal r3 = OD_DataConvert.GetDecimalFromCellText(mysheet.Cells[e.Row, 3].Text);
                    decimal z = Math.Round(r1 * r2, 2, MidpointRounding.AwayFromZero);
                }
            }
            #endregion
        }

        /// <summary>
        /// 第2栏到第16栏的计算
        /// </summary>
        /// <param name="inRow"></param>
        /// <param name="inCol"></param>
        private void SffxcsbFormula(int inRow, int inCol)
        {
            // Handles a change at (inRow, inCol) on rows 8 to the last row. Three derived columns
            // share one pattern: an edit to an input column always rewrites the result, while a
            // direct edit to the result is kept unless it is 10000 or more away from the computed
            // value.
            SheetView mysheet = fpSpread1.ActiveSheet;
            #region 第8行开始
            if (inRow >= 8 && inRow < mysheet.Rows.Count)
            {
                // Column 4 = round(col1 × col3, 2), halves away from zero.
                if (inCol == 1 || inCol == 3)
                {
                    decimal r1 = OD_DataConvert.GetDecimalFromCellText(mysheet.Cells[inRow, 1].Text);
                    decimal r2 = OD_DataConvert.GetDecimalFromCellText(mysheet.Cells[inRow, 3].Text);
                    decimal r3 = OD_DataConvert.GetDecimalFromCellText(mysheet.Cells[inRow, 4].Text);
                    decimal z = Math.Round(r2 * r1, 2, MidpointRounding.AwayFromZero);
                    mysheet.Cells[inRow, 4].Text = z.ToString();

                }
                // With col1 = 0.03 and col3 = 100000 the computed value is 3000.00; typing 3500 in
                // column 4 is kept, while typing 13000 (difference 10000) is replaced by 3000.00.
                if (inCol == 4)
                {
                    decimal r1 = OD_DataConvert.GetDecimalFromCellText(mysheet.Cells[inRow, 1].Text);
                    decimal r2 = OD_DataConvert.GetDecimalFromCellText(mysheet.Cells[inRow, 3].Text);
                    decimal r3 = OD_DataConvert.GetDecimalFromCellText(mysheet.Cells[inRow, 4].Text);
                    decimal z = Math.Round(r2 * r1, 2, MidpointRounding.AwayFromZero);
                    if (Math.Abs(r3 - z) >= 10000)
                    {
                        mysheet.Cells[inRow, 4].Text = z.ToString();
                    }
                }

                // Column 8 = round(col7 / (col1 + 1) × col1, 2): col1 = 0.03 and col7 = 10300
                // gives 10300 / 1.03 × 0.03 = 300.00. An edit in column 1 reaches this block after
                // the column 4 block, so the same call refreshes both.
                if (inCol == 1 || inCol == 3 || inCol == 4 || inCol == 7)
                {
                    decimal r1 = OD_DataConvert.GetDecimalFromCellText(mysheet.Cells[inRow, 1].Text);
                    decimal r2 = OD_DataConvert.GetDecimalFromCellText(mysheet.Cells[inRow, 7].Text);
                    decimal r3 = OD_DataConvert.GetDecimalFromCellText(mysheet.Cells[inRow, 8].Text);
                    decimal z = Math.Round(r2 / (r1 + 1M) * r1, 2, MidpointRounding.AwayFromZero);
                    mysheet.Cells[inRow, 8].Text = z.ToString();
                }
                // Same 10000 tolerance as column 4, applied to a direct edit of column 8.
                if (inCol == 8)
                {
                    decimal r1 = OD_DataConvert.GetDecimalFromCellText(mysheet.Cells[inRow, 1].Text);
                    decimal r2 = OD_DataConvert.GetDecimalFromCellText(mysheet.Cells[inRow, 7].Text);
                    decimal r3 = OD_DataConvert.GetDecimalFromCellText(mysheet.Cells[inRow, 8].Text);
                    decimal z = Math.Round(r2 / (r1 + 1M) * r1, 2, MidpointRounding.AwayFromZero);
                    if (Math.Abs(r3 - z) >= 10000)
                    {
                        mysheet.Cells[inRow, 8].Text = z.ToString();
                    }
                }

                // Column 16 = round(col15 × col2, 2), rewritten on edits to columns 2, 3, 4, 13 or
                // 15; here column 2, not column 1, is the multiplier.
                if (inCol == 2 || inCol == 3 || inCol == 4 || inCol == 13 || inCol == 15)
                {
                    decimal r1 = OD_DataConvert.GetDecimalFromCellText(mysheet.Cells[inRow, 2].Text);
                    decimal r2 = OD_DataConvert.GetDecimalFromCellText(mysheet.Cells[inRow, 15].Text);
                    decimal r3 = OD_DataConvert.GetDecimalFromCellText(mysheet.Cells[inRow, 16].Text);
                    decimal z = Math.Round(r2 * r1, 2, MidpointRounding.AwayFromZero);
                    mysheet.Cells[inRow, 16].Text = z.ToString();
                }
                // Same 10000 tolerance, applied to a direct edit of column 16.
                if (inCol == 16)
                {
                    decimal r1 = OD_DataConvert.GetDecimalFromCellText(mysheet.Cells[inRow, 2].Text);
                    decimal r2 = OD_DataConvert.GetDecimalFromCellText(mysheet.Cells[inRow, 15].Text);
                    decimal r3 = OD_DataConvert.GetDecimalFromCellText(mysheet.Cells[inRow, 16].Text);
                    decimal z = Math.Round(r2 * r1, 2, MidpointRounding.AwayFromZero);
                    if (Math.Abs(r3 - z) >= 10000)
                    {
                        mysheet.Cells[inRow, 16].Text = z.ToString();
                    }
                }

                // An edit in column 6 recomputes column 8 with the same formula as the column 7
                // case above.
                if (inCol == 6)
                {
                    decimal r1 = OD_DataConvert.GetDecimalFromCellText(mysheet.Cells[inRow, 1].Text);
                    decimal r2 = OD_DataConvert.GetDecimalFromCellText(mysheet.Cells[inRow, 7].Text);
                    decimal r3 = OD_DataConvert.GetDecimalFromCellText(mysheet.Cells[inRow, 8].Text);
                    decimal z = Math.Round(r2 / (r1 + 1M) * r1, 2, MidpointRounding.AwayFromZero);
                    mysheet.Cells[inRow, 8].Text = z.ToString();
                }
            }
            #endregion
            
        }

        /// <summary>
        /// 处理取值
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        private decimal getsl(int i)
        {
            // Maps a grid row to the multiplier FLZL1Formula applies: rows 7 and 8 give 0.16, row
            // 9 gives 0.13, rows 10 and 11 give 0.1, row 12 gives 0.06, rows 16 and 17 give 0.05,
            // row 18 gives 0.04, rows 19 and 20 give 0.03, and any other row, including 13 to 15,
            // gives 0. new decimal(double) keeps at most 15 significant digits, so 13 * 0.01 comes
            // out as 0.13.
            switch (i)
            {
                case 7:
                    return new decimal(0.16);
                case 8:
                    return new decimal(0.16);
                case 9:
                    return new decimal(13 * 0.01);
                case 10:
                    return new decimal(0.1);
                case 11:
                    return new decimal(0.1);
                case 12:
                    return new decimal(6 * 0.01);
                case 16:
                    return new decimal(5 * 0.01);
                case 17:
                    return new decimal(5 * 0.01);
                case 18:
                    return new decimal(4 * 0.01);
                case 19:
                    return new decimal(3 * 0.01);
                case 20:
                    return new decimal(3 * 0.01);
                default:
                    return new decimal(0);
            }
        }

    }
}
