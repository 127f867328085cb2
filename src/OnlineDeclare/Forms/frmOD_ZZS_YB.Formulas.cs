/*
 * Keeps the declaration spreadsheet fpSpread1 consistent as the user types, with each sheet
 * identified by the integer in its Tag. The change handlers call a per-sheet routine. FLZL1Formula
 * derives row amounts, totals and tax from fixed per-row rates supplied by getsl, then checks
 * cross-row limits. JxjgmxbFormula and SffxcsbFormula multiply a base by a rate and round the
 * result to two decimals. The formula toolbar button switches formula mode and stores that flag,
 * and the per-sheet editing flag, through FpSOperater in pubXMLFileLst, then re-applies cell
 * locking. ClearData blanks every cell whose Tag is "1".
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
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.Model;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Http4J;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{ 
    /// <summary>
    /// 增值税申报（一般纳税人适用）
    /// </summary>
    public partial class frmOD_ZZS_YB : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        #region IOD_SB_DeclareState 成员

        /// <summary>
        /// 清空数据,要填写的单元格的Tag都填写了"1"
        /// </summary>
        private void ClearData()
        {
            // Works only on the sheet currently shown, so the other sheets keep their values.
            FarPoint.Win.Spread.SheetView activeSheet = fpSpread1.ActiveSheet;
            for (int rowIndex = 0; rowIndex < activeSheet.RowCount; rowIndex++)
            {
                for (int colIndex = 0; colIndex < activeSheet.ColumnCount; colIndex++)
                {
                    // Cells with no Tag are labels or computed cells and are skipped; the null
                    // test must come before ToString to avoid an exception.
                    if (activeSheet.Cells[rowIndex, colIndex].Tag != null)
                    {
                        if (activeSheet.Cells[rowIndex, colIndex].Tag.ToString() == "1")
                        {
                            activeSheet.Cells[rowIndex, colIndex].Text = "";
                        }
                    }
                }
            }
            // Moves the active cell one row and one column forward and then back, so it ends where
            // it started.
            activeSheet.SetActiveCell(activeSheet.ActiveCell.Row.Index + 1, activeSheet.ActiveCell.Column.Index + 1);
            activeSheet.SetActiveCell(activeSheet.ActiveCell.Row.Index - 1, activeSheet.ActiveCell.Column.Index - 1);
        }


        #endregion

        private void fpSpread1_DialogKey(object sender, FarPoint.Win.Spread.DialogKeyEventArgs e)
        {
            // Enter is turned into a Tab keystroke, so pressing Enter moves to the next cell as
            // Tab would. SendWait waits until the Tab has been handled.
            if (e.KeyData == Keys.Return)
            {
                SendKeys.SendWait("{Tab}");
            }
        }

        /// <summary>
        /// 从子页依据字典项eneradio选择数据源
        /// </summary>
        private void ChoseYW()
        {
            FarPoint.Win.Spread.SheetView activeSheet = fpSpread1.ActiveSheet;
         
            // Only the sheet tagged 100 is affected. ZZ_YBYWFW selects which pair of columns is
            // read-only on rows 9 to 46: 0 locks columns 5 and 6, 1 locks columns 3 and 4, and any
            // other value locks nothing.
            if ((int)activeSheet.Tag == 100)
            {
                if (PublicInfo.Sys_Comp.ZZ_YBYWFW == 0)
                {
                    for (int i = 9; i <= 46; i++)
                    {
                        for (int j = 5; j <= 6; j++)
                        {
                            activeSheet.Cells[i, j].Locked = true;
                        }
                    }
                }
                else if (PublicInfo.Sys_Comp.ZZ_YBYWFW == 1)
                {
                    for (int i = 9; i <= 46; i++)
                    {
                        for (int j = 3; j <= 4; j++)
                        {
                            activeSheet.Cells[i, j].Locked = true;
                        }
                    }
                }
            }
        
        }
        #region IOD_SB_DeclareState 成员


        /// <summary>
        /// 得到是否编辑标记
        /// </summary>
        /// <returns></returns>
        public bool IsEditing()
        {
            // The editing state is read back from pubXMLFileLst, the same store that
            // fpSpread1_EditChange writes to.
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }


        #endregion

        private void fpSpread1_EditChange(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
        {
            FarPoint.Win.Spread.SheetView activeSheet = fpSpread1.ActiveSheet;
            // Marks the sheet whose Tag is given as edited. The flag is keyed by that tag, not by
            // the sheet's position.
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)activeSheet.Tag, true);
        }

        private void fpSpread1_EditModeOn(object sender, EventArgs e)
        {
            
        }

        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            // The button acts as a toggle. The second panel is collapsed whenever the button ends
            // up unchecked.
            tsbTBSM.Checked = !tsbTBSM.Checked;
            scTBSM.Panel2Collapsed = !tsbTBSM.Checked;
        }

     
        private void tsbFormula_Click(object sender, EventArgs e)
        {
            // Ends any cell edit in progress first, so a pending value is committed before formula
            // mode changes.
            fpSpread1.StopCellEditing();
            // Changing Checked raises tsbFormula_CheckedChanged, which does the real work of
            // switching formula mode.
            tsbFormula.Checked = !tsbFormula.Checked;
            // The handler does not use its sender or arguments, so nulls are enough to record the
            // current sheet as edited.
            fpSpread1_EditChange(null, null);
        }

        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            FarPoint.Win.Spread.SheetView activeSheet = fpSpread1.ActiveSheet;
            // The new formula flag is stored for the current sheet before any formulas are
            // enabled.
            FpSOperater.Write_FormulaEn(pubXMLFileLst, fpSpread1, (int)activeSheet.Tag, tsbFormula.Checked);           
            // On the sheet tagged 100, formulas are enabled only when ZZ_YBYWFW is 0, 1 or 2; the
            // call is the same in all three cases.
            if ((int)activeSheet.Tag == 100)
            {
                if (PublicInfo.Sys_Comp.ZZ_YBYWFW == 0)
                {
                    FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)activeSheet.Tag);
                }
                else if (PublicInfo.Sys_Comp.ZZ_YBYWFW == 1)
                {
                    FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)activeSheet.Tag);
                }
                else if (PublicInfo.Sys_Comp.ZZ_YBYWFW == 2)
                {
                    FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)activeSheet.Tag);
                }
            }
            // On the sheet tagged 101 the button is forced off. If it was on, this raises
            // CheckedChanged again, and that second pass stores false for the sheet.
            if ((int)activeSheet.Tag == 101)
            {
                tsbFormula.Checked = false;
            }
            if ((int)activeSheet.Tag == 102)
            {
                FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)activeSheet.Tag);
            }
            if ((int)activeSheet.Tag == 103)
            {
                FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)activeSheet.Tag);
            }
            if ((int)activeSheet.Tag == 104)
            {
                FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)activeSheet.Tag);
            }
            if ((int)activeSheet.Tag == 110)
            {
                FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)activeSheet.Tag);
            }
            if ((int)activeSheet.Tag == 124)
            {
                FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)activeSheet.Tag);
            }
            if ((int)activeSheet.Tag == 107)
            {
                FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)activeSheet.Tag);
            }
            if ((int)activeSheet.Tag == 106)
            {
                FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)activeSheet.Tag);
            }
            if ((int)activeSheet.Tag == 108)
            {
                FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)activeSheet.Tag);
            }
            // The sheet tagged 109 uses its own line-formula routine instead of EnableFormula.
            if ((int)activeSheet.Tag == 109)
            {
                tsbAddLine_9Formula();
            }

            // Sheets tagged 125 to 129 first enable the stored formulas and then apply
            // AddLineFormula, in that order.
            if ((int)activeSheet.Tag == 125)
            {
                FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)activeSheet.Tag);
                AddLineFormula();
            }
            if ((int)activeSheet.Tag == 126)
            {
                FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)activeSheet.Tag);
                AddLineFormula();
            }
            if ((int)activeSheet.Tag == 127)
            {
                FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)activeSheet.Tag);
                AddLineFormula();
            }
            if ((int)activeSheet.Tag == 128)
            {
                FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)activeSheet.Tag);
                AddLineFormula();
            }
            if ((int)activeSheet.Tag == 129)
            {
                FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)activeSheet.Tag);
                AddLineFormula();
            }


            // Locking is re-applied from the final Checked value, which on the sheet tagged 101
            // has already been forced to false.
            FpSOperater.Changelockstate(activeSheet, tsbFormula.Checked);
            // This runs after Changelockstate so its settings win. When pubIsYZL is set, each
            // listed cell on the sheet tagged 100 is unlocked, loses its formula and is reset to
            // 0.00, so the user can type into it whatever mode is on.
            if ((int)activeSheet.Tag == 100)
            {
                if (pubIsYZL)
                {
                    activeSheet.Cells[21, 3].Locked = false;
                    activeSheet.Cells[21, 3].Formula = null;
                    activeSheet.Cells[21, 3].Text = "0.00";
                    activeSheet.Cells[21, 4].Locked = false;
                    activeSheet.Cells[21, 4].Formula = null;
                    activeSheet.Cells[21, 4].Text = "0.00";
                    activeSheet.Cells[21, 5].Locked = false;
                    activeSheet.Cells[21, 5].Formula = null;
                    activeSheet.Cells[21, 5].Text = "0.00";
                    activeSheet.Cells[25, 3].Locked = false;
                    activeSheet.Cells[25, 3].Formula = null;
                    activeSheet.Cells[25, 3].Text = "0.00";
                    activeSheet.Cells[25, 5].Locked = false;
                    activeSheet.Cells[25, 5].Formula = null;
                    activeSheet.Cells[25, 5].Text = "0.00";
                    activeSheet.Cells[26, 3].Locked = false;
                    activeSheet.Cells[26, 3].Formula = null;
                    activeSheet.Cells[26, 3].Text = "0.00";
                    activeSheet.Cells[26, 4].Locked = false;
                    activeSheet.Cells[26, 4].Formula = null;
                    activeSheet.Cells[26, 4].Text = "0.00";
                    activeSheet.Cells[26, 5].Locked = false;
                    activeSheet.Cells[26, 5].Formula = null;
                    activeSheet.Cells[26, 5].Text = "0.00";
                    activeSheet.Cells[26, 6].Locked = false;
                    activeSheet.Cells[26, 6].Formula = null;
                    activeSheet.Cells[26, 6].Text = "0.00";
                    activeSheet.Cells[28, 3].Locked = false;
                    activeSheet.Cells[28, 3].Formula = null;
                    activeSheet.Cells[28, 3].Text = "0.00";
                    activeSheet.Cells[28, 4].Locked = false;
                    activeSheet.Cells[28, 4].Formula = null;
                    activeSheet.Cells[28, 4].Text = "0.00";
                    activeSheet.Cells[28, 5].Locked = false;
                    activeSheet.Cells[28, 5].Formula = null;
                    activeSheet.Cells[28, 5].Text = "0.00";
                }

            }

            // A red caption shows that formula mode is on; black shows that it is off.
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
        /// 附列资料表1栏目输入汇总
        /// </summary>
        private void FLZL1Formula(FarPoint.Win.Spread.ChangeEventArgs e)
        {
            FarPoint.Win.Spread.SheetView activeSheet = fpSpread1.ActiveSheet;
            OD_SB_Confg config = null;
            // The IsCalculatedSJ setting is looked up for the taxpayer NSRSBH only on the sheet
            // tagged 101; on any other sheet config stays null.
            if ((int)activeSheet.Tag == 101)
            {
                config = BLLInstance.CreateOD_SB_Config().GetModel
                    (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, EnumOD_SB_Config.IsCalculatedSJ.ToString());
            }

           
            //修正明细行计算
            if (e.Row >= 7 && e.Row <= 19)
            {
                string UserInputText = activeSheet.Cells[e.Row, e.Column -1].Text;
                decimal UserInputDec = OD_DataConvert.GetDecimalFromCellText(UserInputText);               
                decimal CellDec = OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[e.Row, e.Column].Text);
                if (e.Column == 4 || e.Column == 6 || e.Column == 8 || e.Column == 10)
                {
                    activeSheet.Cells[e.Row, e.Column + 1].Text = (CellDec * getsl(e.Row)).ToString();
                }
                else if (e.Column == 5 || e.Column == 7 || e.Column == 9 || e.Column == 11)
                {
                }
            }

            // Column 12 is the sum of the amount columns 4, 6, 8 and 10. A cell containing "--"
            // marks a field that does not apply, and it is never overwritten.
            if (e.Column == 4 || e.Column == 6 || e.Column == 8 || e.Column == 10)
            {
                if (!activeSheet.Cells[e.Row, 12].Text.Contains("--")) 
                    activeSheet.Cells[e.Row, 12].Text = 
                        (OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[e.Row, 4].Text)
                    + OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[e.Row, 6].Text)
                    + OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[e.Row, 8].Text)
                    + OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[e.Row, 10].Text)).ToString();
            }

            //修正栏目13
            if (e.Column >= 4 && e.Column <= 11)
            {
                if (!activeSheet.Cells[e.Row, 13].Text.Contains("--")) 
                    activeSheet.Cells[e.Row, 13].Text =
                    (OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[e.Row, 5].Text)
                    + OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[e.Row, 7].Text)
                    + OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[e.Row, 9].Text)
                    + OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[e.Row, 11].Text)).ToString();
            }

            //修正栏目14
            if(e.Column < 14)
            {
                if (!activeSheet.Cells[e.Row, 14].Text.Contains("--")) 
                    activeSheet.Cells[e.Row, 14].Text = (OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[e.Row, 12].Text)
                    + OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[e.Row, 13].Text)).ToString();
            }

            //修正栏目16
            if (e.Column < 16)
            {
                if (!activeSheet.Cells[e.Row, 16].Text.Contains("--")) 
                    activeSheet.Cells[e.Row, 16].Text = (
                        OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[e.Row, 14].Text)
                        - OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[e.Row, 15].Text)).ToString();
            }

            //修正栏目17
            if (e.Column < 17)
            {
                if (!activeSheet.Cells[e.Row, 17].Text.Contains("--"))
                if(e.Row == 10 || e.Row == 11 || e.Row == 13 || e.Row == 16 || e.Row == 18 || e.Row == 19)
                activeSheet.Cells[e.Row, 17].Text = (
                    OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[e.Row, 16].Text) 
                    / (1 + getsl(e.Row)) * getsl(e.Row)).ToString();
            }


            //18行
            if (e.Column < 17)
            {
                if (!activeSheet.Cells[e.Row, 17].Text.Contains("--"))
                {
                    if (e.Row == 8 || e.Row ==10 )
                    {
                        decimal dec15 = OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[e.Row, 15].Text.Trim());
                        decimal dec13 = OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[e.Row, 13].Text.Trim());
                        if (dec15 == 0)
                        {
                            activeSheet.Cells[e.Row, 17].Text = dec13.ToString();
                        }
                        else
                        activeSheet.Cells[e.Row, 17].Text =
                        (OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[e.Row, 16].Text)
                        / (1 + getsl(e.Row)) * getsl(e.Row)).ToString();
                    }
                }
            }

            //检查12栏数据11 ≤ 1+2+3
            if (OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[12, 12].Text)
                > OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[7, 12].Text) + 
                OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[9, 12].Text))
            {
                // The warning is suppressed while frm.IsCloseflag is 1, but the cell is still
                // cleared.
                if (!(frm.IsCloseflag == 1))
                {
                    MessageEx.ShowWarnMsg(activeSheet.SheetName + "请保证6行9列≤1、3行9列之和");

                }
                activeSheet.Cells[12, 12].Text = "";
            }

            //检查12栏数据11 ≤ 1+2+3
            if (OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[12, 13].Text)
                > OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[7, 13].Text) +
                OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[9, 13].Text))
            {
                if (!(frm.IsCloseflag == 1))
                {
                    MessageEx.ShowWarnMsg(activeSheet.SheetName + "请保证6行10列≤1、3行行10列之和");

                }
                activeSheet.Cells[12, 13].Text = "";
            }

            //检查13栏数据12 ≤ 4+4.1+5+6
            if (OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[13, 12].Text)
                > OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[8, 12].Text) +
                OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[10, 12].Text) + 
                OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[11, 12].Text))
            {
                if (!(frm.IsCloseflag == 1))
                {
                    MessageEx.ShowWarnMsg(activeSheet.SheetName+ "请保证7行9列≤2、4、5行9列之和");
                }
                activeSheet.Cells[13, 12].Text = "";
            }

            //检查13栏数据12 ≤ 4+4.1+5+6
            if (OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[13, 13].Text)
                > OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[8, 13].Text) +
                OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[10, 13].Text) +
                OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[11, 13].Text))
            {
                if (!(frm.IsCloseflag == 1))
                {
                    MessageEx.ShowWarnMsg(activeSheet.SheetName + "请保证7行10列≤2、4、5行10列之和");

                }
                activeSheet.Cells[13, 13].Text = "";
            }

            //检查24列栏数据15 ≤ 9+6+7+8+11+14
            if (OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[23, 12].Text)
             > OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[14, 12].Text) +
             OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[15, 12].Text) +
             OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[16, 12].Text) +
             OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[17, 12].Text) +
             OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[18, 12].Text))
            {
                if (!(frm.IsCloseflag == 1))
                {
                    MessageEx.ShowWarnMsg(activeSheet.SheetName + "请保证14行9列≤8、9、10、11行9列之和");

                }
                activeSheet.Cells[23, 12].Text = "";
            }
            //检查24列栏数据15 ≤ 9+6+7+8+11+14
            if (OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[23, 13].Text)
             > OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[14, 13].Text) +
             OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[15, 13].Text) +
             OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[16, 13].Text) +
             OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[17, 13].Text) +
             OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[18, 13].Text))
            {
                if (!(frm.IsCloseflag == 1))
                {
                    MessageEx.ShowWarnMsg(activeSheet.SheetName + "请保证14行10列≤8、9、10、11行10列之和");

                }
                activeSheet.Cells[23, 13].Text = "";
            }

            string isCalculatedSJ = null ;
            // The setting is read only on the sheet tagged 101, the same sheet for which config
            // was loaded above. A null or empty value skips the row 20 and 21 calculation.
            if ((int)activeSheet.Tag == 101) isCalculatedSJ = new OD_SB_Config().GetValue(EnumOD_SB_Config.IsCalculatedSJ);                   
            if (!string.IsNullOrEmpty(isCalculatedSJ))
            {
                // When column 17 of row 20 or 21 is edited directly, nothing is written, so the
                // typed value stays.
                if ((e.Row == 20 || e.Row == 21) && e.Column == 17)
                {
                    decimal sl20 = OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[20, 12].Text);
                    decimal sl21 = OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[21, 12].Text);
                    decimal dec20 = OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[20, 17].Text);
                    decimal dec21 = OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[21, 17].Text);
                    decimal d20 = Math.Round(sl20 * Convert.ToDecimal(config.Value), 2, MidpointRounding.AwayFromZero);
                    decimal d21 = Math.Round(sl21 * Convert.ToDecimal(config.Value), 2, MidpointRounding.AwayFromZero);
                }
                // Any other edit on row 20 or 21 recomputes column 17 for both rows as column 12 ×
                // config.Value, rounded to two decimals with halves away from zero. For example,
                // 10.50 × 0.05 = 0.525 becomes 0.53.
                if ((e.Row == 20 || e.Row == 21) && e.Column != 17)
                {
                    decimal sl20 = OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[20, 12].Text);
                    decimal sl21 = OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[21, 12].Text);

                    decimal d20 = Math.Round(sl20 * Convert.ToDecimal(config.Value), 2, MidpointRounding.AwayFromZero);
                    decimal d21 = Math.Round(sl21 * Convert.ToDecimal(config.Value), 2, MidpointRounding.AwayFromZero);
                    activeSheet.Cells[20, 17].Text = d20.ToString();
                    activeSheet.Cells[21, 17].Text = d21.ToString();
                }
            }
        }

        /// <summary>
        /// 加计扣除
        /// </summary>
        /// <param name="e"></param>
        private void JxjgmxbFormula(FarPoint.Win.Spread.ChangeEventArgs e)
        {
            FarPoint.Win.Spread.SheetView activeSheet = fpSpread1.ActiveSheet;
            // Only rows 6 to 31 hold rate lines. The rate for each row is stored in the Tag of its
            // column-3 cell, not shown as text.
            if (e.Row >= 6 && e.Row <= 31)
            {                
                // Editing the base in column 2 rewrites column 3 as base × rate, rounded to two
                // decimals with halves away from zero. For example, 200.25 × 0.1 = 20.025 becomes
                // 20.03. A null Tag converts to a rate of 0.
                if (e.Column == 2)
                {
                    decimal inputDec = OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[e.Row, 2].Text);
                    decimal sl = Convert.ToDecimal(activeSheet.Cells[e.Row, 3].Tag);
                    decimal outputDec = OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[e.Row, 3].Text);
                    decimal v = Math.Round(inputDec * sl, 2, MidpointRounding.AwayFromZero);
                    activeSheet.Cells[e.Row, 3].Text = v.ToString();
                }
                // Editing column 3 directly writes nothing, so a typed amount is kept.
                if (e.Column == 3)
                {
                    decimal inputDec = OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[e.Row, 2].Text);
                    decimal sl = Convert.ToDecimal(activeSheet.Cells[e.Row, 3].Tag);
                    decimal outputDec = OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[e.Row, 3].Text);
                    decimal v = Math.Round(inputDec * sl, 2, MidpointRounding.AwayFromZero);
                }
            }
        }
        /// <summary>
        /// 水利基金
        /// </summary>
        /// <param name="inRow"></param>
        /// <param name="inCol"></param>
        private void SffxcsbFormula(int inRow, int inCol)
        {
            FarPoint.Win.Spread.SheetView activeSheet = fpSpread1.ActiveSheet;
            // Rows before 8 are the heading; every row from 8 to the last is a data line. inRow
            // and inCol give the edited cell, and one edit can trigger several of the blocks
            // below.
            if (inRow >= 8 && inRow < activeSheet.Rows.Count)
            {
                //当更改计税依据列时候计算应纳金额,检查是否手工填写金额,如果金额大于计算值超过100元,保留已填金额,否则按公式计算金额
                if (inCol == 1 || inCol == 3)
                {
                    decimal input = OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[inRow, 1].Text);
                    decimal sl = OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[inRow, 3].Text);
                    decimal output = OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[inRow, 4].Text);
                    decimal v = Math.Round(sl * input, 2, MidpointRounding.AwayFromZero);
                    activeSheet.Cells[inRow, 4].Text = v.ToString();
                }
                // When column 4 is edited directly, the typed amount is kept only if it is within
                // 100 of the computed value. For example, with a computed value of 100, typing 150
                // is kept and typing 250 is replaced by 100.
                if (inCol == 4)
                {
                    decimal input = OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[inRow, 1].Text);
                    decimal sl = OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[inRow, 3].Text);
                    decimal output = OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[inRow, 4].Text);
                    decimal v = Math.Round(sl * input, 2, MidpointRounding.AwayFromZero);
                    if (Math.Abs(output - v) >= 100)
                    {
                        activeSheet.Cells[inRow, 4].Text = v.ToString();
                    }
                }

                // Column 8 is column 7 ÷ (1 + column 1) × column 1, rounded to two decimals. For
                // example, column 1 = 0.06 and column 7 = 1060 give 60. It is recomputed when
                // column 1, 7 or 15 changes.
                if (inCol == 1 || inCol == 7 || inCol == 15)
                {
                    decimal input = OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[inRow, 1].Text);
                    decimal sl = OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[inRow, 7].Text);
                    decimal output = OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[inRow, 8].Text);
                    decimal v = Math.Round(sl / (1 + input) * input, 2, MidpointRounding.AwayFromZero);
                    activeSheet.Cells[inRow, 8].Text = v.ToString();
                }
                // A typed column-8 amount gets the same 100 tolerance against the computed value
                // as column 4.
                if (inCol == 8)
                {
                    decimal input = OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[inRow, 1].Text);
                    decimal sl = OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[inRow, 7].Text);
                    decimal output = OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[inRow, 8].Text);
                    decimal v = Math.Round(sl / (1 + input) * input, 2, MidpointRounding.AwayFromZero);
                    if (Math.Abs(output - v) >= 100)
                    {
                        activeSheet.Cells[inRow, 8].Text = v.ToString();
                    }
                }


                // Column 16 is column 15 × column 2, rounded to two decimals, and is recomputed
                // when column 2, 3, 4, 13 or 15 changes.
                if (inCol == 2 || inCol == 3 || inCol == 4 || inCol == 13 || inCol == 15)
                {
                    decimal input = OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[inRow, 2].Text);
                    decimal sl = OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[inRow, 15].Text);
                    decimal output = OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[inRow, 16].Text);
                    decimal v = Math.Round(sl * input, 2, MidpointRounding.AwayFromZero);
                    activeSheet.Cells[inRow, 16].Text = v.ToString();
                }
                // A typed column-16 amount gets the same 100 tolerance against the computed value.
                if (inCol == 16)
                {
                    decimal input = OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[inRow, 2].Text);
                    decimal sl = OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[inRow, 15].Text);
                    decimal output = OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[inRow, 16].Text);
                    decimal v = Math.Round(sl * input, 2, MidpointRounding.AwayFromZero);
                    if (Math.Abs(output - v) >= 100)
                    {
                        activeSheet.Cells[inRow, 16].Text = v.ToString();
                    }
                }

                // Editing column 6 also recomputes column 8, using the same formula as the column
                // 7 path.
                if (inCol == 6)
                {
                    decimal input = OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[inRow, 1].Text);
                    decimal sl = OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[inRow, 7].Text);
                    decimal output = OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[inRow, 8].Text);
                    decimal v = Math.Round(sl / (1 + input) * input, 2, MidpointRounding.AwayFromZero);
                    activeSheet.Cells[inRow, 8].Text = v.ToString();
                }
            }
        }

        /// <summary>
        /// Maps a row index on the sheet handled by FLZL1Formula to that row's rate. Rows 7 to 11
        /// and 15 to 19 have rates; any other row returns 0, so amount × rate is 0 there.
        /// FLZL1Formula's column-17 formula calls this only for rows that have a rate.
        /// </summary>
        private decimal getsl(int i)
        {
            switch (i)
            {
                case 7: return 0.13M;
                case 8: return 0.13M;
                case 9: return 0.09M;
                case 10: return 0.09M;
                case 11: return 0.06M;
                case 15: return 0.05M;
                case 16: return 0.05M;
                case 17: return 0.04M;
                case 18: return 0.03M;
                case 19: return 0.03M;
                default: return 0;
            }
        }
    }
}
