/*
 * Drives the toolbar and sheet switching of the VAT declaration form, where each sheet of the
 * fpSpread1 workbook is one report identified by the integer in its Tag. When the form is shown it
 * loads the report templates, runs the sheet-change handler once and may start the one-table
 * assisted declaration. Switching sheets shows or hides the toolbar buttons for that report, loads
 * its data and locks cells when declaring. The save, export, declare and add-line handlers then
 * dispatch on the active sheet's Tag. The bIsClickSheet flag is shared: it must be set before
 * fpSpread1_ActiveSheetChanged is called, or that handler returns without doing anything.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using NPOI.XSSF.UserModel;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.Common.Http4J;
using FarPoint.Win.Spread.UndoRedo;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Interface;
using FarPoint.Win.Spread.CellType;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_ZZS_YB : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        private void frmOD_ZZS_YB_Shown(object sender, EventArgs e)
        {
            // The template list must be loaded first, because the spreadsheet loader and the
            // sheet-change handler both read pubXMLFileLst.
            LoadOD_XMLFileInfo();
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);
            // Setting the flag before the direct call lets fpSpread1_ActiveSheetChanged run its
            // full body for the first sheet, since it returns early while the flag is false.
            bIsClickSheet = true;
            fpSpread1_ActiveSheetChanged(null, null);
            fpSpread1_Change(null, null);

            var nsrsbh = PublicInfo.Sys_Comp.NSRSBH;
            var monthStart = OD_SB_Date.MonthStartString;
            var monthEnd = OD_SB_Date.MonthEndString;
            var seasonStart = OD_SB_Date.SeasonStartString;
            var seasonEnd = OD_SB_Date.SeasonEndString;
            var yearmonth = OD_DataConvert.GetDatetimeToString10_31(DateTime.Now.AddMonths(-1));

            var lst = BLLInstance.CreateOD_BB_ZZSYB_SWDKWCBDCJXSEQC().GetModelListAll();
            // NF is compared with the first four characters of the month start string and JZ with
            // the two characters starting at offset 5. Any matching record triggers the
            // information message below; with no match nothing is shown.
            var temp = lst.FirstOrDefault(etk => etk.NF == monthStart.Substring(0, 4) && etk.JZ == monthStart.Substring(5, 2));
            if (temp != null)
            {

                MessageEx.ShowInfoMsg("尊敬的纳税人：\r\n                \u00A0\u00A0\u00A0\u00A0\u00A0\u00A0 根据《国家税务总局关于调整增值税申报有关事项的公告》（国家税务总局公告2019年第15号）规定，你单位截至2019年3月税款所属期《增值税纳税申报表附列资料（五）》第6栏“期末待抵扣不动产进项税额”的期末余额，可在2019年5月1日起结转填入《增值税纳税申报表附列资料（二）》第8b栏“其他”。");

            }


            // When Gz is "1" the edit-permission check and the assisted declaration prompt are
            // skipped entirely, and tsbYBSB keeps whatever enabled state it already has.
            if (Gz != "1")
            {
                if (OD_SB_Declare.FxIfCanEditMsg(1)) //正向申报
                {
                    tsbYBSB.Enabled = true;
                    if (MessageEx.ShowAskMsg("是否进行一表式辅助申报") == DialogResult.OK)
                    {
                        // Only an OK result from this dialog continues to save every sheet and
                        // then run the same declare handler as the toolbar button. Editing is
                        // stopped first so the value in the cell being typed is committed before
                        // saving.
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            fpSpread1.StopCellEditing();
                            Save_SB_All();
                            tsbDeclare_Click(null, null);
                        }
                    }
                }
                else
                {
                    tsbYBSB.Enabled = false;
                }
            }
        }

        #region Sheet相关操作
        /// <summary>
        /// Only raises the flag. The sheet-change handler that follows reads it and resets it after
        /// updating the toolbar.
        /// </summary>
        private void fpSpread1_SheetTabClick(object sender, SheetTabClickEventArgs e)
        {
            bIsClickSheet = true;
        }

        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            SheetView SheetViewx = fpSpread1.ActiveSheet;
            // SheetViewx is read before this null check, but it is only used after the check.
            // Every Tag cast below assumes the sheet Tag holds a boxed int.
            if (fpSpread1.ActiveSheet == null || !bIsClickSheet) return;
            // The import button is shown only for report tags 109 and 118.
            if ((int)SheetViewx.Tag == 109 || (int)SheetViewx.Tag == 118)
            {
                tsbPutin.Visible = true;
            }
            else
            {
                tsbPutin.Visible = false;
            }

            if ((int)SheetViewx.Tag == 100 || (int)SheetViewx.Tag == 103 || (int)SheetViewx.Tag == 112 || (int)SheetViewx.Tag == 117 || (int)SheetViewx.Tag == 118 || (int)SheetViewx.Tag == 119)
            {//按税局要求增加117和118

                tsbExtract.Visible = true;
            }
            else
            {
                tsbExtract.Visible = false;
            }

            if ((int)SheetViewx.Tag == 118)
            {
                toolStripButton1.Visible = true;
            }
            else
            {
                toolStripButton1.Visible = false;
            }

            // Add-line and delete-line are shown for the listed tags, which include the detail
            // reports that have their own add-line routines below (108, 109, 110, 117, 124).
            if ((int)SheetViewx.Tag == 108
                || (int)SheetViewx.Tag == 110
                || (int)SheetViewx.Tag == 109
                || (int)SheetViewx.Tag == 124
                || (int)SheetViewx.Tag == 124
                || (int)SheetViewx.Tag == 117
                || (int)SheetViewx.Tag == 118
                || (int)SheetViewx.Tag == 7004
                || (int)SheetViewx.Tag == 7005
                || (int)SheetViewx.Tag == 7007
                || (int)SheetViewx.Tag == 7008
                || (int)SheetViewx.Tag == 126
                || (int)SheetViewx.Tag == 127
                || (int)SheetViewx.Tag == 128
                || (int)SheetViewx.Tag == 129

             )
            {
                tsbAddLine.Visible = true;
                tsbDeleteLine.Visible = true;
            }
            else
            {
                tsbAddLine.Visible = false;
                tsbDeleteLine.Visible = false;
            }

            // The formula toggle is set several times below, and each later block overwrites the
            // earlier ones. The final result is that tag 119 hides the toggle and forces it
            // checked, while every other tag leaves it visible.
            if ((int)SheetViewx.Tag == 101)
            {
                tsbFormula.Visible = false;
            }
            else
            {
                tsbFormula.Visible = true;
            }

            if (PublicInfo.Sys_Comp.QYDM == 23 && (int)SheetViewx.Tag == 100)
            {
                tsbFormula.Visible = true;
            }
            else
            {
                tsbFormula.Visible = false;
            }

            if ((int)SheetViewx.Tag == 114)
            {
                // Both the selection button and the help button depend on tag 114, but the
                // selection button stays hidden in both branches.
                tsbJmXZDMXZ.Visible = false;//2016年底，去掉“选择管理”的操作，故隐藏
                tsbJmHelp.Visible = true;
            }
            else
            {
                tsbJmXZDMXZ.Visible = false;
                tsbJmHelp.Visible = false;
            }


            if ((int)SheetViewx.Tag == 119)
            {
                tsbFormula.Visible = false;//万能模板的时候隐藏
                tsbFormula.Checked = true;
            }
            else
            {
                tsbFormula.Visible = true;
            }

            if (PublicInfo.Sys_Comp.QYDM == 23 && (int)SheetViewx.Tag == 100)
            {
                tsbFormula.Visible = true;//库表共有 第一张表
            }

            // The flag is cleared before the active-sheet data is loaded. Any later
            // ActiveSheetChanged event now returns at the guard above until a tab click or a
            // direct assignment sets the flag again.
            bIsClickSheet = false;
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);

            foreach (OD_XMLFileInfoEx item in pubXMLFileLst)
            {
                // Only for tag 102, and only while that report's entry is not yet marked as
                // loaded: the previous month's saved rows are fetched and list item 27 fills cells
                // (35,5) to (35,7). The Count > 27 test ensures index 27 exists. For example, a
                // 27-row list copies nothing.
                if ((int)SheetViewx.Tag == 102)
                {
                    if (item.OD_BB_BXX.BDH == (int)SheetViewx.Tag)
                    {
                        if (!item.IsLoadData)
                        {
                            if ((int)SheetViewx.Tag == 102)
                            {
                                var YearMonthLast = OD_SB_Date.MonthStringLast;
                                var model_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 102, YearMonthLast);
                                if (model_bsy != null)
                                {
                                    IList<OD_ZZ_FLZL2> lst = BLLInstance.CreateOD_ZZ_FLZL2().GetModelList($"BXH = {model_bsy.BXH}");
                                    if (lst.Count > 27)
                                    {
                                        SheetViewx.Cells[35, 5].Text = lst[27].FS.ToString();
                                        SheetViewx.Cells[35, 6].Text = lst[27].JE.ToString();
                                        SheetViewx.Cells[35, 7].Text = lst[27].SE.ToString();
                                    }
                                }
                            }
                        }


                    }
                }
            }


            // Load_SB_Data runs after the previous-month values above have been placed in the
            // sheet.
            Load_SB_Data((int)SheetViewx.Tag);

            OD_BB_TBSM.LoadTBSM(txtTBSM, (int)SheetViewx.Tag);

            var YearMonth = OD_SB_Date.MonthString;
            if (Gz == "1")
            {
                //预填时需要使能
            }
            else
            {
                // The sheets are locked for the current month only when Gz is not "1". In prefill
                // mode the cells stay editable.
                FpSOperater.DeclareLocked(fpSpread1, 1.ToString(), YearMonth);
            }
            // A single DateTimeCellType instance with today as its default time replaces the cell
            // type of every date cell. The nested loop visits RowCount × ColumnCount cells, so
            // large sheets make this slow.
            DateTimeCellType date = new DateTimeCellType();
            date.TimeDefault = DateTime.Now;
            for (int i = 0; i < SheetViewx.RowCount; i++)
            {
                for (int j = 0; j < SheetViewx.ColumnCount; j++)
                {
                    if (SheetViewx.Cells[i, j].CellType is DateTimeCellType)
                    {
                        SheetViewx.Cells[i, j].CellType = date; //耗时大户加载优化
                    }
                }
            }
            // pubIsYZL is recomputed on every sheet change. On the main table (tag 100) a true
            // result unlocks the listed cells in rows 21, 25, 26 and 28 and removes their
            // formulas, so these values must be typed in instead of calculated.
            pubIsYZL = GetIsYuZhengLv();
            if ((int)SheetViewx.Tag == 100 && pubIsYZL == true)
            {
                SheetViewx.Cells[21, 3].Locked = false;
                SheetViewx.Cells[21, 3].Formula = null;
                SheetViewx.Cells[21, 4].Locked = false;
                SheetViewx.Cells[21, 4].Formula = null;
                SheetViewx.Cells[21, 5].Locked = false;
                SheetViewx.Cells[21, 5].Formula = null;
                SheetViewx.Cells[25, 3].Locked = false;
                SheetViewx.Cells[25, 3].Formula = null;
                SheetViewx.Cells[25, 5].Locked = false;
                SheetViewx.Cells[25, 5].Formula = null;

                SheetViewx.Cells[26, 3].Locked = false;
                SheetViewx.Cells[26, 3].Formula = null;
                SheetViewx.Cells[26, 4].Locked = false;
                SheetViewx.Cells[26, 4].Formula = null;
                SheetViewx.Cells[26, 5].Locked = false;
                SheetViewx.Cells[26, 5].Formula = null;
                SheetViewx.Cells[26, 6].Locked = false;
                SheetViewx.Cells[26, 6].Formula = null;

                SheetViewx.Cells[28, 3].Locked = false;
                SheetViewx.Cells[28, 3].Formula = null;
                SheetViewx.Cells[28, 4].Locked = false;
                SheetViewx.Cells[28, 4].Formula = null;
                SheetViewx.Cells[28, 5].Locked = false;
                SheetViewx.Cells[28, 5].Formula = null;
            }

            // When the field frm reports IsCloseflag equal to 1, extraction runs after the sheet
            // has been loaded.
            if (frm.IsCloseflag==1)
            {
                YBExtact();
            }
        }
        #endregion

        #region 操作
        private void tsbSave_Click(object sender, EventArgs e)
        {
            var gz = GetSq();
            // Outside prefill mode, saving is blocked when the edit-permission check fails. That
            // check also supplies the user message.
            if (Gz != "1")
            {
                if (OD_SB_Declare.FxIfCanEditMsg(1) == false)
                {
                    return;
                }
            }

            fpSpread1.StopCellEditing();
            SheetView SheetViewx = fpSpread1.ActiveSheet;

            // Check_Data validates the active sheet. On failure nothing is written and the editing
            // flag stays set.
            if (!Check_Data(SheetViewx))
            {
                return;
            }

            fpSpread1.StopCellEditing();
            // Each Tag can match at most one of the independent if statements below, so one
            // report's save path runs. Some tags save several tables in a fixed order, for example
            // 7003 writes four tables.
            if ((int)SheetViewx.Tag == 100) Save_SB_1ZB(SheetViewx);

            if ((int)SheetViewx.Tag == 101) Save_SB_2FLZL1(SheetViewx);
            if ((int)SheetViewx.Tag == 1011610) Save_SB_2FLZL1_1610(SheetViewx);

            if ((int)SheetViewx.Tag == 102) Save_SB_3FLZL2(SheetViewx);
            if ((int)SheetViewx.Tag == 1021610) Save_SB_3FLZL2_1610(SheetViewx);

            if ((int)SheetViewx.Tag == 103) Save_SB_4FLZL3(SheetViewx);
            if ((int)SheetViewx.Tag == 1031610) Save_SB_4FLZL3_1610(SheetViewx);

            if ((int)SheetViewx.Tag == 104) Save_SB_5FLZL4(SheetViewx);
            if ((int)SheetViewx.Tag == 1041610) Save_SB_5FLZL4_1610(SheetViewx);

            if ((int)SheetViewx.Tag == 110) Save_SB_FLZL5(SheetViewx);

            if ((int)SheetViewx.Tag == 124) Save_SB_FLZL6(SheetViewx);

            if ((int)SheetViewx.Tag == 107) Save_SB_7ZCFZB(SheetViewx);

            if ((int)SheetViewx.Tag == 106) Save_SB_8SYB(SheetViewx);

            if ((int)SheetViewx.Tag == 108) Save_SB_9CPYGXCMX(SheetViewx);

            if ((int)SheetViewx.Tag == 109) Save_SB_10YSFP(SheetViewx);

            if ((int)SheetViewx.Tag == 112) Save_SB_11DKSEJSB(SheetViewx);

            if ((int)SheetViewx.Tag == 113) Save_SB_Cpxstj(SheetViewx);
            if ((int)SheetViewx.Tag == 114) Save_SB_Jmxmb(SheetViewx);
            if ((int)SheetViewx.Tag == 115) Save_FLZL5Ygz(SheetViewx);
            if ((int)SheetViewx.Tag == 117) Save_YgzSffx(SheetViewx);
            if ((int)SheetViewx.Tag == 118) Save_Hznsqyfpb(SheetViewx);

            //新库新添报表
            if ((int)SheetViewx.Tag == 7004) { Save_ZZS_DX1(SheetViewx); Save_ZZS_DX2(SheetViewx); }
            if ((int)SheetViewx.Tag == 7003)
            {
                Save_ZZS_DL1(SheetViewx);
                Save_ZZS_DL2(SheetViewx);
                Save_ZZS_DL3(SheetViewx);
                Save_ZZS_DL4(SheetViewx);
            }
            if ((int)SheetViewx.Tag == 7005)
            {
                Save_ZZS_HK1(SheetViewx);
                Save_ZZS_HK2(SheetViewx);
            }
            if ((int)SheetViewx.Tag == 7007)
            {
                Save_ZZS_TL1(SheetViewx);
                Save_ZZS_TL2(SheetViewx);
            }
            if ((int)SheetViewx.Tag == 7008)
            {
                Save_ZZS_YZ1(SheetViewx);
                Save_ZZS_YZ2(SheetViewx);
            }
            if ((int)SheetViewx.Tag == 7006)
            {
                Save_ZZS_HZ1(SheetViewx);
                Save_ZZS_HZ2(SheetViewx);
                Save_ZZS_HZ3(SheetViewx);
            }

            //20180606新增表
            if ((int)SheetViewx.Tag == 125) Save_OD_ZZ_Hdkcsbbfj1(SheetViewx);
            if ((int)SheetViewx.Tag == 126) Save_OD_ZZ_Hdkcsbbfj2(SheetViewx);
            if ((int)SheetViewx.Tag == 127) Save_OD_ZZ_Hdkcsbbfj3(SheetViewx);
            if ((int)SheetViewx.Tag == 128) Save_OD_ZZ_Hdkcsbbfj4(SheetViewx);
            if ((int)SheetViewx.Tag == 129) Save_OD_ZZ_Hdkcsbbfj5(SheetViewx);

            if ((int)SheetViewx.Tag == 119) SaveOD_ZZ_YB_Com_Fjsfb(SheetViewx);
            // The success message and the reset of the unsaved-edit flag for this tag run for any
            // tag that passed Check_Data.
            MessageEx.ShowOkMsg("保存成功！");
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)SheetViewx.Tag, false);
        }

        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();

            // Editing is stopped first so that an uncommitted cell value is included in the full
            // save.
            Save_SB_All();
        }
        /// <summary>
        /// Each sheet is activated in turn so that the sheet-change handler loads its data, and
        /// only then is the whole workbook written to Excel.
        /// </summary>
        private void tsbExport_Click(object sender, EventArgs e)
        {
            frmProgress fzbck = new frmProgress();
            fzbck.ProValue = 0;
            fzbck.Text = "正在保存报表...";
            try
            {
                fzbck.Show();
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Integer division gives the progress percentage, for example sheet 3 of 8
                    // shows 37. The label reads pubXMLFileLst[i], which assumes the list order
                    // matches the sheet order.
                    fzbck.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    fzbck.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].OD_BB_BXX.BJC);
                    try
                    {
                        // Calling the tab-click handler sets bIsClickSheet so that the direct call
                        // to the change handler below is not skipped by its guard.
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                       
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                    }
                }
                fzbck.Close();
            }
            catch (Exception ex)
            {
                fzbck.Close();
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
                return;
            }
            FpSOperater.ExportToExcel(fpSpread1, this.Text);
        }

        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            if (OD_SB_Declare.FxIfCanEditMsg(1) == false) return;

            // Declaring is refused while any report still has unsaved edits, as tracked by
            // Write_IsEditing in the save handler.
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }

            var model1 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 101, OD_SB_Date.MonthString);
            if (model1 != null)
            {
                List<OD_ZZ_FLZL1> lst101 = BLLInstance.CreateOD_ZZ_FLZL1().GetModelList($"BXH = {model1.BXH}");

                // If the current month's annex 1 has fewer than 22 saved rows, or annex 4 below
                // has fewer than 5, the data is treated as not in the 2016 layout. Declaring stops
                // until the user refills that annex.
                if (lst101.Count < 22)
                {
                    MessageEx.ShowWarnMsg("附表1并非2016新报表数据，请点击附表1上的重填按钮进行重填！"); return;
                }
            }
            var model2 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 104, OD_SB_Date.MonthString);
            if (model2 != null)
            {
                List<OD_ZZ_FLZL4> lst104 = BLLInstance.CreateOD_ZZ_FLZL4().GetModelList($"BXH = {model2.BXH}");

                if (lst104.Count < 5)
                {
                    MessageEx.ShowWarnMsg("附表4并非2016新报表数据，请点击附表4上的重填按钮进行重填！"); return;
                }
            }

            // The template list is passed to the extract check before the declaration dialog
            // opens. The dialog's results are read after it closes.
            OD_SB_ExtractCheck.getXMLlist(pubXMLFileLst);
            frmOD_SB_Declare frm = new frmOD_SB_Declare();
            frm.EnumOD_SB_SZ = EnumOD_SB_SZLB.ZZS;
            frm.ShowDialog();
            // Required reports that are not saved go to the info grid, and declaration results go
            // to the result grid. When either is non-empty the hidden info panel is expanded.
            var lst_bxx = frm.LstReport.Where(t => t.IsSaved == false && t.IsMust == true).ToList<OD_SB_SBReport>();
            if (lst_bxx.Count > 0)
            {
                dgvBXX.DataSource = lst_bxx;
                tcInfo.SelectedTab = tpBXX;
            }
            if (frm.LstResult.Count > 0)
            {
                dgvSHJG.DataSource = frm.LstResult;
                tcInfo.SelectedTab = tpSHJG;
            }
            if (lst_bxx.Count > 0 || frm.LstResult.Count > 0)
            {
                scTBSM.Panel2Collapsed = false;
                tsbTBSM.Checked = true;
            }

            // The sheets are locked again for the current month because the declaration state may
            // have changed.
            FpSOperater.DeclareLocked(fpSpread1, 1.ToString(), OD_SB_Date.MonthString);
        }

        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            if (OD_SB_Declare.FxIfCanEditMsg(1) == false) return;
            new frmOD_SB_Feedback { EnumOD_SB_SZ = EnumOD_SB_SZLB.ZZS }.ShowDialog();
        }
        #endregion
       /// <summary>
       /// Adds a detail row to the annex 5 sheet (tag 110) just above its last two rows, copying
       /// the formatting of the row above the insert point and clearing its text. The total formula
       /// in the last row is then rewritten.
       /// </summary>
       private void tsbAddLine_5()
        {
            SheetView sheet1 = fpSpread1.ActiveSheet;
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 110)
                {
                    // The loop only checks whether some sheet has tag 110. The insert, copy and
                    // clear operations act on the active sheet captured above.
                    sheet1.AddRows(sheet1.RowCount - 2, 1);
                    sheet1.CopyRange(sheet1.RowCount - 2, 0, sheet1.RowCount - 3, 0, 1, sheet1.ColumnCount, false);
                    // All rows from index 4 down to the new row get a fixed height of 20 so that
                    // inserted rows match the template.
                    for (int k = 4; k <= sheet1.RowCount - 2; k++)
                    {
                        sheet1.Rows[k].Height = 20;
                    }
                    for (int j = 0; j < sheet1.ColumnCount; j++)
                    {
                        sheet1.Cells[sheet1.RowCount - 2, j].Text = "";
                    }
                    break;
                }
            }

            if ((int)sheet1.Tag == 110)
            {
                int curcount = sheet1.RowCount;
                // The total cell in column F of the last row points to F5 alone while the sheet
                // has at most 6 rows. Otherwise it sums F5 down to the row above the total. For
                // example, 8 rows give SUM(F5:F7) in row 8.
                if (curcount <= 6)
                {
                    for (int i = 0; i < sheet1.ColumnCount; i++)
                    {
                        if (i == 5)
                            sheet1.Cells[sheet1.RowCount - 1, i].Formula = "F5"; // 求和公式
                    }
                }
                else
                {
                    for (int i = 0; i < sheet1.ColumnCount; i++)
                    {
                        if (i == 5)
                            sheet1.Cells[sheet1.RowCount - 1, i].Formula = "SUM(F5:F" + (sheet1.RowCount - 1).ToString() + ")"; // 求和公式
                    }
                }
            }
        }
        /// <summary>
        /// Same insert-and-total pattern as the annex 5 routine, but for the tag 124 sheet with the
        /// total in column G. Here the row is added to the matching sheet itself, not to the active
        /// sheet.
        /// </summary>
        private void tsbAddLine_6()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 124)
                {
                    SheetView ShV = fpSpread1.Sheets[i];
                    ShV.AddRows(ShV.RowCount - 2, 1);
                    ShV.CopyRange(ShV.RowCount - 2, 0, ShV.RowCount - 3, 0, 1, ShV.ColumnCount, false);
                    for (int j = 0; j < ShV.ColumnCount; j++)
                    {
                        ShV.Cells[ShV.RowCount - 2, j].Text = "";
                    }
                    break;
                }
            }

            if ((int)fpSpread1.ActiveSheet.Tag == 124)
            {
                int curcount = fpSpread1.ActiveSheet.RowCount;
                // With 9 rows, for example, the last-row total becomes SUM(G5:G8). At 6 rows or
                // fewer it is simply G5.
                if (curcount <= 6)
                {
                    for (int i = 0; i < fpSpread1.ActiveSheet.ColumnCount; i++)
                    {
                        if (i == 6)
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i].Formula = "G5"; // 求和公式
                    }
                }
                else
                {
                    for (int i = 0; i < fpSpread1.ActiveSheet.ColumnCount; i++)
                    {
                        if (i == 6)
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i].Formula = "SUM(G5:G" + (fpSpread1.ActiveSheet.RowCount - 1).ToString() + ")"; // 求和公式
                    }
                }
            }
        }
        /// <summary>
        /// Appends a row at the bottom of the tag 117 sheet by inserting before the last row and
        /// copying the row above it. Unlike the other reports, its total row (row index 7, sheet
        /// row 8) sits above the detail rows.
        /// </summary>
        private void tsbAddLine_Ygzsffx()
        {
            SheetView sheetView = fpSpread1.ActiveSheet;
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 117)
                {
                    sheetView.AddRows(sheetView.RowCount - 1, 1);
                    sheetView.CopyRange(sheetView.RowCount - 1, 0, sheetView.RowCount - 2, 0, 1, sheetView.ColumnCount, false);
                    for (int j = 0; j < sheetView.ColumnCount; j++)
                    {
                        sheetView.Cells[sheetView.RowCount - 1, j].Text = "";
                    }
                    break;
                }
            }

            if ((int)sheetView.Tag == 117)
            {
                // At 9 rows or fewer there is one detail row, so each total in columns D to Q
                // points to row 9. Beyond that, each sums from row 9 to the last row, for example
                // 12 rows give SUM(D9:D12).
                if (sheetView.RowCount <= 9)
                {
                    sheetView.Cells[7, 3].Formula = "D9";
                    sheetView.Cells[7, 4].Formula = "E9";
                    sheetView.Cells[7, 5].Formula = "F9";
                    sheetView.Cells[7, 6].Formula = "G9";
                    sheetView.Cells[7, 7].Formula = "H9";
                    sheetView.Cells[7, 8].Formula = "I9";
                    sheetView.Cells[7, 9].Formula = "J9";
                    sheetView.Cells[7, 10].Formula = "K9";
                    sheetView.Cells[7, 11].Formula = "L9";
                    sheetView.Cells[7, 12].Formula = "M9";
                    sheetView.Cells[7, 13].Formula = "N9";
                    sheetView.Cells[7, 14].Formula = "O9";
                    sheetView.Cells[7, 15].Formula = "P9";
                    sheetView.Cells[7, 16].Formula = "Q9";
                }//求和公式
                else if (sheetView.RowCount > 9)
                {
                    sheetView.Cells[7, 3].Formula = string.Format("SUM(D9:D{0})", sheetView.RowCount);
                    sheetView.Cells[7, 4].Formula = string.Format("SUM(E9:E{0})", sheetView.RowCount);
                    sheetView.Cells[7, 5].Formula = string.Format("SUM(F9:F{0})", sheetView.RowCount);
                    sheetView.Cells[7, 6].Formula = string.Format("SUM(G9:G{0})", sheetView.RowCount);
                    sheetView.Cells[7, 7].Formula = string.Format("SUM(H9:H{0})", sheetView.RowCount);
                    sheetView.Cells[7, 8].Formula = string.Format("SUM(I9:I{0})", sheetView.RowCount);
                    sheetView.Cells[7, 9].Formula = string.Format("SUM(J9:J{0})", sheetView.RowCount);
                    sheetView.Cells[7, 10].Formula = string.Format("SUM(K9:K{0})", sheetView.RowCount);
                    sheetView.Cells[7, 11].Formula = string.Format("SUM(L9:L{0})", sheetView.RowCount);
                    sheetView.Cells[7, 12].Formula = string.Format("SUM(M9:M{0})", sheetView.RowCount);
                    sheetView.Cells[7, 13].Formula = string.Format("SUM(N9:N{0})", sheetView.RowCount);
                    sheetView.Cells[7, 14].Formula = string.Format("SUM(O9:O{0})", sheetView.RowCount);
                    sheetView.Cells[7, 15].Formula = string.Format("SUM(P9:P{0})", sheetView.RowCount);
                    sheetView.Cells[7, 16].Formula = string.Format("SUM(Q9:Q{0})", sheetView.RowCount);
                }

                // In debug run mode each cell of the total row gets its formula as a note so the
                // formulas can be checked on screen.
                if (PublicInfo.RunAsMode == Motion.Debug)
                {
                    for (int i = 0; i < sheetView.ColumnCount; i++)
                    {
                        sheetView.Cells[7, i].Note = sheetView.Cells[7, i].Formula;
                    }
                }

            }
        }
        /// <summary>
        /// Adds a row to the tag 108 sheet above its last three rows and clears the copied text.
        /// Columns 4, 8, 14 and 18 keep the copied content, so whatever those template cells hold
        /// is carried into the new row.
        /// </summary>
        private void tsbAddLine_8()
        {
            SheetView ShV = fpSpread1.ActiveSheet;
            if ((int)ShV.Tag == 108)
            {
                ShV.AddRows(ShV.RowCount - 3, 1);
                ShV.CopyRange(ShV.RowCount - 3, 0, ShV.RowCount - 4, 0, 1, ShV.ColumnCount, false);
                for (int j = 0; j < ShV.ColumnCount; j++)
                {
                    if (!(j == 4 || j == 8 || j == 14 || j == 18))
                        ShV.Cells[ShV.RowCount - 3, j].Text = "";
                }
            }

            if ((int)ShV.Tag == 108)
            {
                int curcount = ShV.RowCount;
                // The total row is second from the bottom. With 11 rows or fewer its five total
                // columns (D, H, K, N, R) point to row 9. Otherwise each sums from row 9 to the
                // row above the total: for example 13 rows put SUM(D9:D11) in row 12.
                if (curcount <= 11)
                {
                    for (int i = 0; i < ShV.ColumnCount; i++)
                    {
                        if (i == 3)
                            ShV.Cells[ShV.RowCount - 2, i].Formula = "D9"; // 求和公式
                        else if (i == 7)
                            ShV.Cells[ShV.RowCount - 2, i].Formula = "H9";
                        else if (i == 10)
                            ShV.Cells[ShV.RowCount - 2, i].Formula = "K9";
                        else if (i == 13)
                            ShV.Cells[ShV.RowCount - 2, i].Formula = "N9";
                        else if (i == 17)
                            ShV.Cells[ShV.RowCount - 2, i].Formula = "R9";
                    }
                }
                else
                {
                    for (int i = 0; i < ShV.ColumnCount; i++)
                    {
                        if (i == 3)
                            ShV.Cells[ShV.RowCount - 2, i].Formula = "SUM(D9:D" + (ShV.RowCount - 2).ToString() + ")"; // 求和公式
                        else if (i == 7)
                            ShV.Cells[ShV.RowCount - 2, i].Formula = "SUM(H9:H" + (ShV.RowCount - 2).ToString() + ")";
                        else if (i == 10)
                            ShV.Cells[ShV.RowCount - 2, i].Formula = "SUM(K9:K" + (ShV.RowCount - 2).ToString() + ")";
                        else if (i == 13)
                            ShV.Cells[ShV.RowCount - 2, i].Formula = "SUM(N9:N" + (ShV.RowCount - 2).ToString() + ")";
                        else if (i == 17)
                            ShV.Cells[ShV.RowCount - 2, i].Formula = "SUM(R9:R" + (ShV.RowCount - 2).ToString() + ")";
                    }
                }
                // When the formula toggle is checked, the rewritten formulas are cached against
                // this report's template entry so they are kept with the sheet.
                foreach (OD_XMLFileInfoEx item in pubXMLFileLst)
                {
                    if (item.OD_BB_BXX.BDH == (int)ShV.Tag)
                    {
                        if (tsbFormula.Checked)
                        {
                            FpSOperater.CacheFPSFormula(ShV, item);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Adds a row to every tag 109 sheet, since this loop has no break, and renumbers the
        /// serial column. With 10 rows after the insert, the new row (index 8) gets 4 and the row
        /// above it gets 3.
        /// </summary>
        private void tsbAddLine_9()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 109)
                {
                    SheetView ShV = fpSpread1.Sheets[i];
                    ShV.AddRows(ShV.RowCount - 2, 1);
                    ShV.CopyRange(ShV.RowCount - 2, 0, ShV.RowCount - 3, 0, 1, ShV.ColumnCount, false);
                    ShV.Cells[ShV.RowCount - 2, 0].Text = (ShV.RowCount - 6).ToString();
                    ShV.Cells[ShV.RowCount - 3, 0].Text = (ShV.RowCount - 7).ToString();
                    for (int k = 5; k <= ShV.RowCount - 2; k++)
                    {
                        ShV.Rows[k].Height = 20;
                    }
                    // Only columns from index 8 onward are cleared. The first eight columns keep
                    // what was copied from the row above, apart from the serial number set just
                    // before.
                    for (int j = 8; j < ShV.ColumnCount; j++)
                    {
                        ShV.Cells[ShV.RowCount - 2, j].Text = "";
                    }
                }
            }
            // The totals for this report are rebuilt after the insert by a separate formula
            // routine.
            tsbAddLine_9Formula();
        }
    }
}
