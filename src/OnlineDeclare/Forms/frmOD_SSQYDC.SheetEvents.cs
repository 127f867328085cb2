/*
 * Handles the spread-control and toolbar events of a three-sheet declaration form whose sheets are
 * told apart by their integer Tag (70001, 70002, 70003). Edits on sheet 70001 fill dependent
 * choice cells and lock or unlock one cell. While formula mode (tsbFormula) is checked, edits on
 * 70002 recompute cells from the saved rows of sheet 70001 for the period, and edits on 70003 lock
 * columns 18–21 row by row and refresh a totals row. A sheet switch does its work only after a tab
 * click or sheet selection has set bIsClickSheet; it then sets toolbar visibility, loads the
 * sheet's data and notes, and locks the form when a completed declaration exists for the month.
 * Edits set a per-sheet editing flag in pubXMLFileLst, which IsEditing reads and saving clears.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.Common.Public;
using System.Linq;
using Pelbevio.eTax.OnlineDeclare.BLLFactory.SBBLL;
using BLLInstance = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SSQYDC : Form, IFormState, IOD_SB_DeclareState
    {
        #region 控件触发事件

        /// <summary>
        /// Runs after every committed cell change and branches on the active sheet's Tag; the cell
        /// rules for sheet 70001 apply whether or not formula mode is on, while the recalculations
        /// for 70002 and 70003 run only while tsbFormula is checked.
        /// </summary>
        private void fpSpread1_Change(object sender, ChangeEventArgs e)
        {
            SheetView sheetView = fpSpread1.ActiveSheet;
            if ((int)fpSpread1.ActiveSheet.Tag == 70001)
            {
                if (e != null)
                {
                    // Picking the row-14 option whose code is 0 resets column 3 of rows 15–18 to
                    // fixed options (codes 100, 0, 0, 0); any other choice leaves those rows as
                    // the user set them.
                    if (e.Row == 14 && e.Column == 3)//TD_14_C3
                    {
                        if (sheetView.Cells[14, 3].Text == "0 非增值税纳税人")
                        {
                            sheetView.Cells[15, 3].Text = "100 不享受增值税优惠政策";//TD_15_C3
                            sheetView.Cells[16, 3].Text = "0 未实行出口退税的纳税人";//TD_16_C3
                            sheetView.Cells[17, 3].Text = "0 非加工贸易企业";//TD_17_C3
                            sheetView.Cells[18, 3].Text = "0 本年未发生加工贸易服务";//TD_18_C3
                        }
                    }
                    // Row 18 depends on row 17 alone as well, so it is also reset when row 17
                    // itself is changed to its code-0 option.
                    if (e.Row == 17 && e.Column == 3)//TD_17_C3
                    {
                        if (sheetView.Cells[17, 3].Text == "0 非加工贸易企业")
                        {
                            sheetView.Cells[18, 3].Text = "0 本年未发生加工贸易服务";//TD_18_C3
                        }
                    }

                    if (e.Row == 22 && e.Column == 3)//TD_22_C3
                    {
                        if (sheetView.Cells[22, 3].Text == "0 非企业所得税纳税人")
                        {
                            sheetView.Cells[23, 3].Text = "0 非企业所得税纳税人";//TD_23_C3
                        }
                    }
                    // Column 6 of row 35 is open for input only while column 3 of that row holds
                    // non-blank text; blanking column 3 empties column 6 and passes it to
                    // LockandClearBlock.
                    if (e.Row == 35 && e.Column == 3)//TD_35_C3
                    {
                        if (string.IsNullOrEmpty(sheetView.Cells[35, 3].Text.Trim()))
                        {
                            sheetView.Cells[35, 6].Text = "";
                            FpSOperater.LockandClearBlock(sheetView, 35, 35, 6, 6);
                        }
                        else
                        {
                            FpSOperater.UnLockBlock(sheetView, 35, 35, 6, 6);
                        }
                    }
                }
            }

            // The 70001 branch inside this block does nothing; only sheets 70002 and 70003 are
            // recalculated here.
            if (tsbFormula.Checked)
            {
                if ((int)fpSpread1.ActiveSheet.Tag == 70001)
                {
                    if (e != null)
                    {
                    }
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 70002)
                {
                    if (e != null)
                    {
                        string sq = GetSq();
                        // Looks up the saved record of sheet 70001 for this taxpayer and period;
                        // when none exists, no cell of sheet 70002 is recomputed.
                        OD_BB_BSY modelBsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 70001, sq);
                        if (modelBsy != null)
                        {
                            // Loads the stored rows of sheet 70001 by that record's BXH and takes
                            // each needed row's MC text by its LC value, so choices made on sheet
                            // 70001 but not yet saved are not seen here.
                            List<OD_SSQYDC_XXB> XXBModelList = BLLInstance.CreateOD_SSQYDC_XXB().GetModelList("BXH=" + modelBsy.BXH);
                            string H14 = XXBModelList.Find(o => o.LC == 14).MC;
                            string I15 = "";
                            string H15 = XXBModelList.Find(o => o.LC == 15).MC;
                            string I16 = "";
                            string H17 = XXBModelList.Find(o => o.LC == 17).MC;
                            string I18 = "";
                            string H19 = XXBModelList.Find(o => o.LC == 19).MC;
                            string I19 = "";
                            string H24 = XXBModelList.Find(o => o.LC == 24).MC;
                            string I24 = "";
                            string H25 = XXBModelList.Find(o => o.LC == 25).MC;
                            string I25 = "";
                            string H26 = XXBModelList.Find(o => o.LC == 26).MC;
                            string I26 = "";
                            string H27 = XXBModelList.Find(o => o.LC == 27).MC;
                            string I27 = "";
                            string H28 = XXBModelList.Find(o => o.LC == 28).MC;
                            string I28 = "";
                            string H29 = XXBModelList.Find(o => o.LC == 29).MC;
                            string I29 = "";
                            string H22 = XXBModelList.Find(o => o.LC == 22).MC;
                            string J23 = "";
                            string H30 = XXBModelList.Find(o => o.LC == 30).MC;
                            string H31 = "";

                            // All column-5 amounts are read once before any write below, so every
                            // formula uses the values as they stood when the change fired; the
                            // variable names do not follow the row indexes (J189 is read from row
                            // 198).
                            decimal G15 = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[15, 5].Text);
                            decimal G26 = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[26, 5].Text);
                            decimal G27 = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[27, 5].Text);
                            decimal G60 = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[60, 5].Text);
                            decimal J189 = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[198, 5].Text);
                            decimal G189 = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[199, 5].Text);
                            decimal F201 = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[207, 5].Text);
                            decimal G248 = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[258, 5].Text);
                            decimal H248 = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[259, 5].Text);
                            decimal I248 = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[260, 5].Text);
                            decimal J248 = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[261, 5].Text);
                            decimal K248 = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[262, 5].Text);
                            decimal L248 = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[263, 5].Text);
                            decimal M248 = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[264, 5].Text);
                            decimal N248 = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[265, 5].Text);
                            decimal O248 = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[266, 5].Text);
                            decimal Q248 = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[269, 5].Text);
                            decimal R248 = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[270, 5].Text);
                            decimal S248 = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[271, 5].Text);
                            decimal T248 = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[272, 5].Text);
                            decimal U248 = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[273, 5].Text);
                            decimal V248 = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[274, 5].Text);
                            decimal W248 = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[275, 5].Text);

                            // The option code is the text before the first space of MC. Example
                            // with G15=100, G26=30, G27=10, G60=5: code "1" gives row 28 =
                            // 100-30+10-5 = 75, any other code gives 80.
                            if (!string.IsNullOrEmpty(H14))
                            {
                                string[] strArray = H14.Split(' ');
                                I15 = strArray[0];
                                if (I15 == "1")
                                {
                                    sheetView.Cells[28, 5].Text = (G15 - G26 + G27 - G60).ToString();
                                }
                                else
                                {
                                    sheetView.Cells[28, 5].Text = (G15 - G26 + G27).ToString();
                                }
                            }
                            // Sets row 104 to 0.00000 for code "0" and to 0.01200 otherwise; this
                            // value stays only when H22 is empty, because the H22 block below
                            // writes row 104 again.
                            if (!string.IsNullOrEmpty(H24))
                            {
                                string[] strArray = H24.Split(' ');
                                I24 = strArray[0];
                                if (I24 == "0")
                                {
                                    sheetView.Cells[104, 5].Text = "0.00000";
                                }
                                else
                                {
                                    sheetView.Cells[104, 5].Text = "0.01200";
                                }
                            }
                            // The H22 code chooses three results: the row-104 rate (0.25000 only
                            // for codes "1" and "4"), the row-249 rate (0.25000 only for code
                            // "2"), and whether rows 258, 261 and 276 are calculated or copied.
                            if (!string.IsNullOrEmpty(H22))
                            {
                                string[] strArray = H22.Split(' ');
                                J23 = strArray[0];
                                if (J23 != "1" && J23 != "4")
                                {
                                    sheetView.Cells[104, 5].Text = "0.00000";
                                }
                                else
                                {
                                    sheetView.Cells[104, 5].Text = "0.25000";

                                }
                                if (J23 != "2")
                                {
                                    sheetView.Cells[249, 5].Text = "0.00000";
                                }
                                else
                                {
                                    sheetView.Cells[249, 5].Text = "0.25000";
                                }
                                // For any code but "1", rows 258, 261 and 276 take the amounts of
                                // rows 198, 199 and 207 unchanged.
                                if (J23 != "1")
                                {
                                    sheetView.Cells[258, 5].Text = J189.ToString();
                                    sheetView.Cells[261, 5].Text = G189.ToString();
                                    sheetView.Cells[276, 5].Text = F201.ToString();
                                }
                                else
                                {
                                    // Example for code "1": H248=10, I248=5, K248=3, L248=2 and
                                    // the other terms zero make row 258 = 15, row 261 = 5 and row
                                    // 276 = 15-5 = 10.
                                    sheetView.Cells[258, 5].Text = (H248 + I248).ToString();
                                    sheetView.Cells[261, 5].Text = (K248 + L248).ToString();
                                    // Rows 258 and 261 enter this result with the values just
                                    // written above.
                                    sheetView.Cells[276, 5].Text = ((H248 + I248) - (K248 + L248) - M248 - N248 - O248 - Q248 - R248 + S248 + T248 + V248 + W248).ToString();
                                }
                            }




                        }

                    }
                }
                // Any exception in the lock pass or the totals pass is logged and swallowed, so
                // the sheet keeps whatever was written before the failure.
                if ((int)fpSpread1.ActiveSheet.Tag == 70003)
                {
                    try
                    {
                        int hwlwfwbIndex = GetindexOD_SSQYDC_HWLWFWB1();
                        if (e != null)
                        {
                            // Only an edit in columns 18–21 starts the lock pass, which then
                            // rechecks every data row from row 8 to RowCount-2; the last row is
                            // the totals row and is skipped.
                            if (e.Column >= 18 && e.Column <= 21)
                            {
                                for (int r = 8; r <= sheetView.RowCount - 2; r++)
                                {
                                    string CurrDM = sheetView.Cells[r, 0].Text.Trim();
                                    string CurrPreDM = "";
                                    string CurrPreTwoDM = "";
                                    decimal clyw1 = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[r, 18].Text);
                                    decimal clyw2 = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[r, 19].Text);
                                    decimal clyw3 = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[r, 20].Text);
                                    decimal clyw4 = OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[r, 21].Text);


                                    // Each allclywN is the sum of the other three columns of the
                                    // row, so a column is tested on whether any sibling column
                                    // holds a nonzero amount.
                                    decimal allclyw1 = clyw2 + clyw3 + clyw4;
                                    decimal allclyw2 = clyw1 + clyw3 + clyw4;
                                    decimal allclyw3 = clyw1 + clyw2 + clyw4;
                                    decimal allclyw4 = clyw1 + clyw2 + clyw3;


                                    // Code lists allowed per column: dm2 is dm1 plus seventeen
                                    // codes, dm3 is dm2 plus four more, and dm4 is a separate set.
                                    string[] dm1 = new string[5] { "2803", "2804", "0428", "0429", "0902" };
                                    string[] dm2 = new string[22] { "2803", "2804", "0428", "0429", "0902", "0507", "0601", "0602", "0603", "0605", "0606", "0607", "0608", "0804", "0903", "1811", "2002", "2408", "2409", "2410", "2503", "2701" };
                                    string[] dm3 = new string[26] { "4001", "4002", "3908", "4506", "2803", "2804", "0428", "0429", "0902", "0507", "0601", "0602", "0603", "0605", "0606", "0607", "0608", "0804", "0903", "1811", "2002", "2408", "2409", "2410", "2503", "2701" };
                                    string[] dm4 = new string[9] { "3901", "3902", "3903", "3904", "3906", "3907", "3909", "3910", "4003" };
                                    #region 锁定区域
                                    if (!string.IsNullOrEmpty(CurrDM))
                                    {
                                        // The row code is the text before the first space of
                                        // column 0; the two-character prefix is filled only when
                                        // that code has at least two characters, otherwise it
                                        // stays empty and meets no prefix rule.
                                        string[] strArray = CurrDM.Split(' ');
                                        CurrPreDM = strArray[0];
                                        if (CurrPreDM.Length >= 2)
                                        {
                                            CurrPreTwoDM = CurrPreDM.Substring(0, 2);
                                        }
                                        //锁定第1列
                                        if (allclyw1 != 0)
                                        {
                                            // Example: a row coded "3901" with 5 in column 19 has
                                            // allclyw1 = 5, and "3901" is not in dm1, so column 18
                                            // is locked and cleared; allclyw4 is also 5 and dm4
                                            // holds "3901", so column 21 stays open.
                                            if (!dm1.Contains(CurrPreDM))
                                            {
                                                FpSOperater.LockandClearBlock(sheetView, r, r, 18, 18);
                                            }
                                            else
                                            {
                                                FpSOperater.UnLockBlock(sheetView, r, r, 18, 18);
                                            }
                                        }
                                        else
                                        {
                                            // When all sibling columns are zero the column is
                                            // unlocked whatever the code, so a row with no amounts
                                            // keeps all four columns open.
                                            FpSOperater.UnLockBlock(sheetView, r, r, 18, 18);
                                        }

                                        //锁定第2列
                                        if (allclyw2 != 0)
                                        {
                                            if (!dm2.Contains(CurrPreDM))
                                            {
                                                FpSOperater.LockandClearBlock(sheetView, r, r, 19, 19);
                                            }
                                            else
                                            {
                                                FpSOperater.UnLockBlock(sheetView, r, r, 19, 19);
                                            }
                                        }
                                        else
                                        {
                                            FpSOperater.UnLockBlock(sheetView, r, r, 19, 19);
                                        }
                                        //锁定第3列
                                        if (allclyw3 != 0)
                                        {
                                            // Column 20 is also kept open for codes beginning with
                                            // 38, 41 or 46, beyond those listed in dm3.
                                            if (!dm3.Contains(CurrPreDM) && (CurrPreTwoDM != "38" && CurrPreTwoDM != "41" && CurrPreTwoDM != "46"))
                                            {
                                                FpSOperater.LockandClearBlock(sheetView, r, r, 20, 20);
                                            }
                                            else
                                            {
                                                FpSOperater.UnLockBlock(sheetView, r, r, 20, 20);
                                            }
                                        }
                                        else
                                        {
                                            FpSOperater.UnLockBlock(sheetView, r, r, 20, 20);
                                        }
                                        //锁定第4列
                                        if (allclyw4 != 0)
                                        {
                                            // Column 21 is also kept open for codes beginning with
                                            // 42, 44 or 45, beyond those listed in dm4.
                                            if (!dm4.Contains(CurrPreDM) && (CurrPreTwoDM != "42" && CurrPreTwoDM != "44" && CurrPreTwoDM != "45"))
                                            {
                                                FpSOperater.LockandClearBlock(sheetView, r, r, 21, 21);
                                            }
                                            else
                                            {
                                                FpSOperater.UnLockBlock(sheetView, r, r, 21, 21);
                                            }
                                        }
                                        else
                                        {
                                            FpSOperater.UnLockBlock(sheetView, r, r, 21, 21);
                                        }
                                    }
                                    #endregion
                                }
                            }
                        }
                        if (tsbFormula.Checked)
                        {
                            if (e != null)
                            {
                                // Totals are refreshed only when the edited cell is in a data row
                                // at column 2 or beyond. Example: RowCount 12 gives data rows
                                // 8–10; with 1, 2 and 3 in column 5, row 11 of column 5 ends as 6.
                                if (e.Row >= 8 && e.Row <= sheetView.RowCount - 2 && e.Column >= 2)
                                {
                                    for (int curCol = 2; curCol <= 40; curCol++)
                                    {
                                        decimal hj = new decimal(0);
                                        for (int curRow = 8; curRow <= sheetView.RowCount - 2; curRow++)
                                        {
                                            hj = hj + OD_DataConvert.GetDecimalFromCellText(sheetView.Cells[curRow, curCol].Text);
                                            // The total is written after each addition; the value
                                            // left in the last row is the sum over all data rows.
                                            sheetView.Cells[sheetView.RowCount - 1, curCol].Text = hj.ToString();
                                        }
                                    }
                                }
                            }                        
                        }                       
                    }
                    catch (Exception ex)
                    {
                        Log.Error("非居民核定征收计算和锁表：", ex);
                    }

                }
            }
        }

        private void fpSpread1_ButtonClicked(object sender, EditorNotifyEventArgs e)
        {

        }

        /// <summary>
        /// 切换Sheet
        /// </summary>
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            // The sheet can be null while the control is being rebuilt, which ends the handler
            // before any Tag is cast.
            SheetView curSheet = fpSpread1.ActiveSheet;
            if (fpSpread1.ActiveSheet == null) { return; }
            // Sheet switches not started by a tab click or by tsbSelectSheet_Click return here, so
            // those loads run only for user-driven switches.
            if (!bIsClickSheet) { return; }

            #region 菜单按钮
            // Toolbar visibility depends only on the Tag: add and delete line show only on 70003,
            // and the formula toggle is hidden on 70001 and 806.
            if ((int)curSheet.Tag == 109 || (int)curSheet.Tag == 118)
            {
                tsbPutin.Visible = true;
            }
            else
            {
                tsbPutin.Visible = false;
            }
            if ((int)curSheet.Tag == 802 || (int)curSheet.Tag == 807)
            {
                tsbExtract.Visible = true;
            }
            else
            {
                tsbExtract.Visible = false;
            }
            if ((int)curSheet.Tag == 118)
            {
                toolStripButton1.Visible = true;
            }
            else
            {
                toolStripButton1.Visible = false;
            }
            if ((int)curSheet.Tag == 70003)
            {
                tsbAddLine.Visible = true;
                tsbDeleteLine.Visible = true;
            }
            else
            {
                tsbAddLine.Visible = false;
                tsbDeleteLine.Visible = false;
            }

            if ((int)curSheet.Tag == 70001 || (int)curSheet.Tag == 806)
            {
                tsbFormula.Visible = false;
            }
            else
            {
                tsbFormula.Visible = true;
            }
            #endregion

            // The flag is cleared before loading, so any further ActiveSheetChanged raised before
            // the next tab click returns at the flag check.
            bIsClickSheet = false;//切换回去
            // Loads the sheet layout first, then the saved data for its Tag, then the explanatory
            // notes into txtTBSM.
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);
            //附表申报数据加载
            Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);
            //加载辅助申报说明
            OD_BB_TBSM.LoadTBSM(txtTBSM, (int)fpSpread1.ActiveSheet.Tag);

            //根据申报状态锁定区域
            Sys_Comp companyModel = PublicInfo.Sys_Comp;
            //获得所属月份
            string sq = OD_SB_Date.MonthString;
            //查询这张表的所有单位信息
            IList<OD_SB_SBXX> sbxxModel = BLLInstance.CreateOD_SB_SBXX().GetModelList("SBBZ= " + (int)FxSbjzzt.申报完成 + " and NSRSBH='" + (companyModel.NSRSBH ?? "").Replace("'", "''") + "' and  SSSQ='" + (sq ?? "").Replace("'", "''") + "'");

            // FxSbztToLock is called once per completed declaration with the matching ZSXM_DM, so
            // duplicate rows repeat the same lock call.
            for (int i = 0; i < sbxxModel.Count; i++)
            {
                if (sbxxModel[i].ZSXM_DM == "BDA0610165")
                {
                    FxSbztToLock(fpSpread1, (int)FxSbjzzt.申报完成);
                }
            }

        }

        private void fpSpread1_EditModeOn(object sender, EventArgs e)
        {

        }

        private void fpSpread1_SheetTabClick(object sender, SheetTabClickEventArgs e)
        {
            // Marks the next ActiveSheetChanged as user-driven; the tab click is handled before
            // the sheet change it leads to.
            bIsClickSheet = true;
        }
        #endregion
        #region 菜单栏相关操作
        private void frmOD_SSQYDC_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e != null)
            {
                // Escape goes through the same handler as the full-screen button, so it toggles
                // full screen on and off.
                if (e.KeyCode == Keys.Escape)
                {
                    tsbFullScreen_Click(null, null);
                }
            }
        }

        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            FullScreenForm.FullUnFull(this, tsbFullScreen);
        }

        /// <summary>
        /// Opens the sheet-selection dialog on a fresh file list; on OK the dialog's list replaces
        /// the form's list and the spread is rebuilt, on cancel the previous list is restored.
        /// </summary>
        private void tsbSelectSheet_Click(object sender, EventArgs e)
        {
            string sq = GetSq();
            // Returns without showing the dialog when FxIfCanEditMsg reports the declaration
            // cannot be edited.
            if (!OD_SB_Declare.FxIfCanEditMsg((int)EnumOD_SB_UISZDM.大型企业所得税年度纳税申报表_A类)) return;

            List<OD_XMLFileInfoEx> visableFiles = new List<OD_XMLFileInfoEx>();

            frmOD_BB_SelEx selExForm = new frmOD_BB_SelEx(GetSq2());
            // pubXMLFileLst is replaced by an empty list before LoadOD_XMLFileInfo, and that list
            // is what the dialog receives; the old list is kept only to restore it on cancel.
            IList<OD_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
            pubXMLFileLst = new List<OD_XMLFileInfoEx>();
            LoadOD_XMLFileInfo();
            selExForm.pubXMLFileInfoLst = pubXMLFileLst;
            selExForm.pubOD_SB_UISZDM = EnumOD_SB_UISZDM.大型企业所得税年度纳税申报表_A类;
            if (selExForm.ShowDialog() == DialogResult.OK)
            {
                //重新装配界面显示值
                IList<OD_XMLFileInfoEx> curPubXMLFileLst = selExForm.pubXMLFileInfoLst;
                for (int i = 0; i < curPubXMLFileLst.Count; i++)
                {
                    if (!curPubXMLFileLst[i].IsVisible)
                    {
                        continue;
                    }
                    else
                    {
                        for (int j = 0; j < pubXMLFileLst.Count; j++)
                        {
                            if (pubXMLFileLst[j].OD_BB_BXX.BJC == curPubXMLFileLst[i].OD_BB_BXX.BJC
                                && !pubXMLFileLst[i].IsVisible)
                            {
                                visableFiles.Add(curPubXMLFileLst[i]);
                                break;
                            }
                        }
                    }
                }
                // After the rebuild the flag is set and the switch handler is called directly, so
                // toolbar visibility, data and locks follow the newly active sheet.
                this.pubXMLFileLst = curPubXMLFileLst;
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);
                bIsClickSheet = true;
                fpSpread1_ActiveSheetChanged(null, null);
            }
            else
            {
                pubXMLFileLst = oldPubFileLst;
            }
        }

        /// <summary>
        /// Stores the toggle state for the active sheet in pubXMLFileLst before EnableFormula reads
        /// the list; the red caption marks formula mode as on.
        /// </summary>
        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            //设置公式写入快关闭
            FpSOperater.Write_FormulaEn(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag, tsbFormula.Checked);

            FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag);
            if (tsbFormula.Checked)
            {
                tsbFormula.ForeColor = Color.Red;
            }
            else
            {
                tsbFormula.ForeColor = Color.Black;
            }
        }

        private void tsbSave_Click(object sender, EventArgs e)
        {
            string sq = GetSq();
            // Saving stops here when FxIfCanEditMsg reports the declaration cannot be edited.
            if (!OD_SB_Declare.FxIfCanEditMsg((int)EnumOD_SB_UISZDM.大型企业所得税年度纳税申报表_A类)) return;
            // Ends any open cell editor first, so text still being typed is in the sheet when
            // Check_DataBJandSQ and Check_Data run.
            fpSpread1.StopCellEditing();
            SheetView curSheet = fpSpread1.ActiveSheet;
            if (!Check_DataBJandSQ(curSheet))
            { return; }
            if (!Check_Data(curSheet)) { return; }
            fpSpread1.StopCellEditing();
            //保存获得页面信息
            if ((int)curSheet.Tag == 70001)
            {
                SaveOD_SSQYDC_XBB(curSheet);
            }
            if ((int)curSheet.Tag == 70002)
            {
                SaveOD_SSQYDC_QYB(curSheet);
            }
            if ((int)curSheet.Tag == 70003)
            {
                SaveOD_SSQYDC_HWLWFWB(curSheet);
            }
            MessageEx.ShowOkMsg("保存成功！");
            // Clears the editing flag only for the active sheet; other sheets keep their unsaved
            // state.
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)curSheet.Tag, false);
        }

        /// <summary>
        /// Reads the per-sheet editing flags held in pubXMLFileLst, which fpSpread1_EditChange sets
        /// and the save paths clear.
        /// </summary>
        public bool IsEditing()
        {
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }

        private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {
            SheetView curSheet = fpSpread1.ActiveSheet;
            // Every keystroke change in an editor marks the active sheet as edited, before the
            // change is committed to the cell.
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)curSheet.Tag, true);
        }
        #endregion

        #region 中间类

        public void UpdateSBState()
        {
            // Locks the spread with the completed-declaration status for the current month held in
            // OD_SB_Date.MonthString.
            FpSOperater.DeclareLocked(fpSpread1, Convert.ToString((int)FxSbjzzt.申报完成), OD_SB_Date.MonthString);
        }
        #endregion

        #region 数据保存
        /// <summary>
        /// 保存申请临机
        /// </summary>
        private void SaveSQLJ()
        {
            SheetView sheetView = fpSpread1.ActiveSheet;
        }

        private void SaveSQSJ()
        {
            SheetView sheetView = fpSpread1.ActiveSheet;
            // Commits any open cell edit and then clears the active sheet's editing flag whatever
            // its Tag.
            fpSpread1.StopCellEditing();
            if ((int)sheetView.Tag == 70001)
            {

            }
            if ((int)sheetView.Tag == 70002)
            {

            }
            if ((int)sheetView.Tag == 70003)
            {

            }

            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)sheetView.Tag, false);
        }

        #endregion

        #region 中间类
        private void LoadSQSJ()
        {
            // Delegates loading entirely to LoadZdsySQSJ_DB.
            LoadZdsySQSJ_DB();
        }
        #endregion
    }
}
