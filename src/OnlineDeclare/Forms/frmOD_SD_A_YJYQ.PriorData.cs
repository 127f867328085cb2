/*
 * Fills the sheets of a FarPoint spread form from records saved earlier and reacts to user actions
 * on that spread, branching everywhere on the integer Tag of the active sheet. LoadzzsYBSQSJDb
 * copies stored amounts into the sheets tagged 510, 516 and 520. The sheet-change handler then
 * sets toolbar visibility and reloads the active sheet's data, notes, locking and formulas. The
 * bIsClickSheet flag is shared state: the tab-click handler sets it, and the sheet-change handler
 * acts only when it is set and then clears it. The export routine relies on this by raising the
 * tab click before switching each sheet, and only then writes the spread to Excel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using FarPoint.Win.Spread;
using FarPoint.Win;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SD_A_YJYQ : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {

        #region 事件处理中心

                #region 参数设定相关
                /// <summary>
                /// Pre-fills the active sheet from stored records; sheets with any other Tag are
                /// left untouched. A cell whose text contains "--" is never overwritten, so those
                /// cells keep their content.
                /// </summary>
                private void LoadzzsYBSQSJDb()
        {
            // Short alias for the spread; it reads and writes the same sheet as
            // fpSpread1.ActiveSheet.
            FpSpread fp = this.fpSpread1;
            //对于选择的数据
            if ((int)fpSpread1.ActiveSheet.Tag == 510)
            {
                if(pubMMOrSSInt  != 1)
                {
                    OD_BB_BSY BBBSY1 = null;
                    OD_BB_BSY BBBSY2 = null;
                    List<OD_SD_YJ_ZB_CZZS> tempYBSQlist = new List<OD_SD_YJ_ZB_CZZS>();
                    // The header is looked up with pubSQL first, and pubSQLast is tried only when
                    // that finds nothing.
                    BBBSY1 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 510, pubSQL);
                    if (BBBSY1 == null)
                    {
                        BBBSY2 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 510, pubSQLast);
                    }
                    // With neither header found the method returns before SaveSQSJ, so nothing is
                    // saved for this sheet.
                    if (BBBSY1 == null && BBBSY2 == null)
                    { return; }
                    if (BBBSY1 != null)
                    {
                        // Detail rows are filtered by the BXH of whichever header was found.
                        tempYBSQlist = BLLInstance.CreateOD_SD_YJ_ZB_CZZS().GetModelList("BXH=" + BBBSY1.BXH.ToString());
                    }
                    else if (BBBSY2 != null)
                    {
                        tempYBSQlist = BLLInstance.CreateOD_SD_YJ_ZB_CZZS().GetModelList("BXH=" + BBBSY2.BXH.ToString());
                    }
                    for (int k = 0; k < tempYBSQlist.Count; k++)
                    {
                        // Rows with LC 0, 9, 10, 11, 21 or 34 are skipped. Every other LC writes
                        // its LJJE into column 4 of row LC + 5, so LC 3 lands in row 8.
                        if ((tempYBSQlist[k].LC != 00) && (tempYBSQlist[k].LC != 09) && (tempYBSQlist[k].LC != 10) && (tempYBSQlist[k].LC != 11) && (tempYBSQlist[k].LC != 21) && (tempYBSQlist[k].LC != 34))
                        {
                            if (!fp.ActiveSheet.Cells[tempYBSQlist[k].LC + 5, 4].Text.Contains("--"))
                            {
                                fp.ActiveSheet.Cells[tempYBSQlist[k].LC + 5, 4].Text = tempYBSQlist[k].LJJE.ToString();
                            }
                        }

                    }
                  
                }
                // Runs whenever the Tag is 510 and a header was found, or when pubMMOrSSInt is 1,
                // which skips the lookup entirely.
                SaveSQSJ();
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 516)
            {
                string jwStr = string.Empty;
                // The period key depends on QYSDSYJBZ, month or season; for any other value jwStr
                // stays as initialised.
                if (PublicInfo.Sys_Comp.QYSDSYJBZ == (int)YJ_QY_Type.Month)
                {
                    jwStr = OD_SB_Date.MonthStringL;
                }
                else if (PublicInfo.Sys_Comp.QYSDSYJBZ == (int)YJ_QY_Type.Season)
                {
                    jwStr = OD_SB_Date.SeasonStringL;
                }
                OD_BB_BSY BBBSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 516, jwStr);
                if (BBBSY != null)
                {
                    List<OD_SD_YJA_ZB_YJNSSBB> tempYBSQlist = BLLInstance.CreateOD_SD_YJA_ZB_YJNSSBB().GetModelList("BXH = " + BBBSY.BXH);
                    for (int k = 0; k < tempYBSQlist.Count; k++)
                    {
                        if (tempYBSQlist[k].LC == 1)
                        {
                            // Only the LC 1 record supplies these fixed header cells and ratio
                            // cells.
                            fp.ActiveSheet.Cells[3, 1].Value = tempYBSQlist[k].YJFS.ToString();
                            fp.ActiveSheet.Cells[4, 1].Value = (tempYBSQlist[k].QYLX).ToString();
                            fp.ActiveSheet.Cells[30, 1].Value = tempYBSQlist[k].XXWLQY.ToString();
                            fp.ActiveSheet.Cells[30, 3].Value = tempYBSQlist[k].KJXZXQY.ToString();
                            fp.ActiveSheet.Cells[31, 1].Value = tempYBSQlist[k].GXJSQY.ToString();
                            fp.ActiveSheet.Cells[31, 3].Value = tempYBSQlist[k].JSRGDYNSSX.ToString();
                            fp.ActiveSheet.Cells[32, 1].Text = tempYBSQlist[k].QMCYES.ToString();
                            fp.ActiveSheet.Cells[24, 3].Text = tempYBSQlist[k].ZJGFTBL.ToString();
                            fp.ActiveSheet.Cells[25, 3].Text = tempYBSQlist[k].CZJZFPBL.ToString();
                            fp.ActiveSheet.Cells[26, 3].Text = tempYBSQlist[k].QBFZJGFTBL.ToString();
                            fp.ActiveSheet.Cells[26, 5].Text = tempYBSQlist[k].ZJGJYZTSCJYZNBMFTBL.ToString();
                        }
                        // LC 1 to 15 go to column 6 of row LC + 6. LC 16 to 21 go to row LC + 7,
                        // one row further down, so LC 16 lands in row 23.
                        if ((tempYBSQlist[k].LC >= 1) && (tempYBSQlist[k].LC <= 15))
                        {
                            if (!fp.ActiveSheet.Cells[tempYBSQlist[k].LC + 6, 6].Text.Contains("--"))
                            {
                                fp.ActiveSheet.Cells[tempYBSQlist[k].LC + 6, 6].Text = tempYBSQlist[k].BNLJJE.ToString();
                            }
                        }
                        if ((tempYBSQlist[k].LC >= 16) && (tempYBSQlist[k].LC <= 21))
                        {
                            if (!fp.ActiveSheet.Cells[tempYBSQlist[k].LC + 7, 6].Text.Contains("--"))
                            {
                                fp.ActiveSheet.Cells[tempYBSQlist[k].LC + 7, 6].Text = tempYBSQlist[k].BNLJJE.ToString();
                            }
                        }

                        // Runs after the LC 1–15 branch in the same pass, so it overwrites row 14
                        // with a recomputed value.
                        if (tempYBSQlist[k].LC == 8)
                        {
                            decimal TZSDSE = System.Convert.ToDecimal(tempYBSQlist.Find(o => (o.LC == 3)).BNLJJE);
                            decimal LSTZSE = System.Convert.ToDecimal(tempYBSQlist.Find(o => (o.LC == 4)).BNLJJE);
                            decimal JMSE = System.Convert.ToDecimal(tempYBSQlist.Find(o => (o.LC == 5)).BNLJJE);
                            decimal JMSE2 = System.Convert.ToDecimal(tempYBSQlist.Find(o => (o.LC == 6)).BNLJJE);
                            decimal YYYJFJSE = System.Convert.ToDecimal(tempYBSQlist.Find(o => (o.LC == 7)).BNLJJE);
                            decimal LC8LJJE = System.Convert.ToDecimal(tempYBSQlist.Find(o => (o.LC == 8)).BNLJJE);
                            // Computed as LC3 + LC4 − LC5 − LC6 − LC7. For example, 100 + 0 − 10 −
                            // 0 − 30 gives 60, which is non-negative, so the cell gets MinData of
                            // the stored LC 8 amount and 60. A negative sum writes "0.00" instead.
                            decimal LJJE = TZSDSE + LSTZSE - JMSE - JMSE2 - YYYJFJSE;
                            if (!fp.ActiveSheet.Cells[tempYBSQlist[k].LC + 6, 6].Text.Contains("--"))
                            {
                                if (LJJE >= 0.0M)
                                {
                                    fp.ActiveSheet.Cells[tempYBSQlist[k].LC + 6, 6].Text = MinData(LC8LJJE, LJJE);
                                }
                                else
                                {
                                    fp.ActiveSheet.Cells[tempYBSQlist[k].LC + 6, 6].Text = "0.00";
                                }
                            }
                        }
                    }
                }
                // These cells are set and locked even when no stored record was found.
                fpSpread1.ActiveSheet.Cells[16, 6].Text = "0.25";
                fpSpread1.ActiveSheet.Cells[16, 6].Locked = true;
                fpSpread1.ActiveSheet.Cells[17, 6].Locked = true;
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 520)
            {
                string jwStr = string.Empty;
                if (PublicInfo.Sys_Comp.QYSDSYJBZ == (int)YJ_QY_Type.Month)
                {
                    jwStr = OD_SB_Date.MonthStringL;
                }
                else if (PublicInfo.Sys_Comp.QYSDSYJBZ == (int)YJ_QY_Type.Season)
                {
                    jwStr = OD_SB_Date.SeasonStringL;
                }
                OD_BB_BSY BBBSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 520, jwStr);
                if (BBBSY != null)
                {
                    // The handler is called directly because assigning Checked its current value
                    // raises no change event. This way it runs for either state.
                    if (BBBSY.SFGSJY == 1)
                    {
                        this.tsbFormula.Checked = true;
                        tsbFormula_CheckedChanged(null, null);
                    }
                    else
                    {
                        tsbFormula.Checked = false;
                        tsbFormula_CheckedChanged(null, null);
                    }
                    IList<OD_SD_YJA_FZJG_HZNSFZJGFPB1> listOne = BLLInstance.CreateOD_SD_YJA_FZJG_HZNSFZJGFPB1().GetModelList("BXH = " + BBBSY.BXH);
                    IList<OD_SD_YJA_FZJG_HZNSFZJGFPB2> listTow = BLLInstance.CreateOD_SD_YJA_FZJG_HZNSFZJGFPB2().GetModelList("BXH = " + BBBSY.BXH);
                    // Each record overwrites the same cells, so the last one in the list
                    // determines what is shown.
                    for (int k = 0; k < listOne.Count; k++)
                    {
                        fp.ActiveSheet.Cells[2, 1].Text = listOne[k].ZJGMC.Trim();
                        fp.ActiveSheet.Cells[5, 0].Text = listOne[k].ZJGNSRSBH.Trim();
                        fp.ActiveSheet.Cells[5, 1].Text = listOne[k].YNSSDE.ToString();
                        fp.ActiveSheet.Cells[5, 3].Text = listOne[k].ZJGFTSDSE.ToString();
                        fp.ActiveSheet.Cells[5, 5].Text = listOne[k].ZJGCZJZFPSDSE.ToString();
                        fp.ActiveSheet.Cells[5, 7].Text = listOne[k].FZJGFTSDSE.ToString();
                    }
                    // Adds listTow.Count − 2 lines, so five records add three lines before rows 8
                    // onward are filled.
                    for (int l = 0; l < listTow.Count-2; l++)
                    {
                        AddLineHZNSFZJGFPB();
                    }
                    for (int k = 0; k < listTow.Count; k++)
                    {
                        // The last record fills only the value columns 2 to 5 and 8; its
                        // identifier and name cells are left unchanged.
                        if (k != listTow.Count - 1)
                        {
                            fp.ActiveSheet.Cells[k + 8, 0].Text = listTow[k].FZJGNSRSBH.Trim();
                            fp.ActiveSheet.Cells[k + 8, 1].Text = listTow[k].FZJGMC.Trim();
                        }
                        
                        fp.ActiveSheet.Cells[k + 8, 2].Text = listTow[k].YYSR.ToString();
                        fp.ActiveSheet.Cells[k + 8, 3].Text = listTow[k].ZGXC.ToString();
                        fp.ActiveSheet.Cells[k + 8, 4].Text = listTow[k].ZCZE.ToString();
                        fp.ActiveSheet.Cells[k + 8, 5].Text = listTow[k].FPBL.ToString();
                        fp.ActiveSheet.Cells[k + 8, 8].Text = listTow[k].FPSE.ToString();
                    }
                   

                }
                
            }
               
           
        }
        #endregion
        /// <summary>
        /// Turns Enter into a Tab keystroke, so pressing Enter moves to the next cell instead of
        /// staying in place.
        /// </summary>
        private void fpSpread1_DialogKey(object sender, DialogKeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                SendKeys.SendWait("{Tab}");

        }
        /// <summary>
        /// Marks the next sheet change as one the change handler should process.
        /// </summary>
        private void fpSpread1_SheetTabClick(object sender, SheetTabClickEventArgs e)
        {
            bIsClickSheet = true;
        }

        /// <summary>
        /// Reconfigures the toolbar and reloads the sheet that has just become active. It does
        /// nothing unless bIsClickSheet was set first, which the tab click and the export loop both
        /// do.
        /// </summary>
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            if (this.fpSpread1.ActiveSheet == null)
                return;
            if (!bIsClickSheet)
                return;

            // The extract button is hidden for tags 512, 511, 5101, 5102, 5103 and 513, and shown
            // for all others.
            if ((int)fpSpread1.ActiveSheet.Tag == 512
                || (int)fpSpread1.ActiveSheet.Tag == 511
                || (int)fpSpread1.ActiveSheet.Tag == 5101
                || (int)fpSpread1.ActiveSheet.Tag == 5102
                || (int)fpSpread1.ActiveSheet.Tag == 5103
                || (int)fpSpread1.ActiveSheet.Tag == 513
                )
            {
                this.tsbExtract.Visible = false;
            }
            else
            {
                this.tsbExtract.Visible = true;
            }



            // Only sheets 512, 511, 513, 515 and 520 allow adding and deleting lines.
            if ((int)fpSpread1.ActiveSheet.Tag == 512
              || (int)fpSpread1.ActiveSheet.Tag == 511
              || (int)fpSpread1.ActiveSheet.Tag == 513
                || (int)fpSpread1.ActiveSheet.Tag == 515
                || (int)fpSpread1.ActiveSheet.Tag == 520)
            {
                tsbAddLine.Visible = true;
                this.tsbDeleteLine.Visible = true;
            }
            else
            {
                tsbAddLine.Visible = false;
                tsbDeleteLine.Visible = false;
            }

            // Hidden here for 511 and 513; no branch in this method makes it visible again for
            // other sheets.
            if ((int)fpSpread1.ActiveSheet.Tag == 511
                 || (int)fpSpread1.ActiveSheet.Tag == 513)
            {
                this.tsbFormula.Visible = false;
            }
            // Cleared before reloading, so any sheet change raised during the reload is ignored.
            this.bIsClickSheet = false;
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);
            Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);
            OD_BB_TBSM.LoadTBSM(txtTBSM, (int)fpSpread1.ActiveSheet.Tag);
            
            string strSQ = pubSQ;
            // Applies the declaration lock to the sheet, using the period held in pubSQ.
            FpSOperater.DeclareLocked(fpSpread1, 2.ToString(), strSQ);

            AddFormula(fpSpread1.ActiveSheet);

        }
        #region 处理区域
        /// <summary>
        /// Reports whether any sheet has been marked as edited, as recorded by
        /// fpSpread1_EditChange.
        /// </summary>
        public bool IsEditing()
        {
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }

        private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {
            // Marks only the active sheet, found by its Tag, as edited.
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, true);
        }

        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
            if ((int)fpSpread1.ActiveSheet.Tag == 512)
            {
                // On sheet 512, column 2 from row 7 to RowCount − 6 opens the country picker. With
                // 20 rows, that is rows 7 to 14.
                if (e.Column == 2 && (e.Row >= 7 && e.Row <= fpSpread1.ActiveSheet.RowCount - 6))
                {
                    // The picker receives the spread and the clicked position, so it can write its
                    // choice back to that cell. It is shown modally, owned by this form.
                    frmOD_BB_DM_Country frmCountry = new frmOD_BB_DM_Country(fpSpread1, e.Row, e.Column);
                    frmCountry.Owner = this;
                    frmCountry.ShowDialog();
                }
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 5102)
            {
                // On sheet 5102, only the cell at row 8, column 1 opens the HYDM picker, with
                // hydmCD set to "3".
                if (e.Column == 1 && e.Row == 8)
                {
                    frmOD_BB_DM_HYDM frmHYDM = new frmOD_BB_DM_HYDM(fpSpread1, e.Row, e.Column);
                    frmHYDM.hydmCD = "3";
                    frmHYDM.Owner = this;
                    frmHYDM.ShowDialog();
                }
            }
        }


        #endregion


        #endregion
        /// <summary>
        /// Activates each sheet in turn so its data is loaded, then exports the whole spread to
        /// Excel under the form's title.
        /// </summary>
        private void tsbExport_Click(object sender, EventArgs e)
        {
            frmProgress fp = new frmProgress { ProValue = 0, Text = "正在保存报表..." };

            try
            {
                fp.Show();
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Progress is the sheet index over the count; with four sheets it shows 0, 25,
                    // 50 and 75.
                    fp.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    // Indexes pubXMLFileLst by sheet position, so it expects one entry per sheet
                    // in the same order.
                    fp.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].OD_BB_BXX.BJC);
                    //需要调用激活的事件
                    try
                    {
                        // Setting the flag first lets the change handler, called explicitly here,
                        // pass its bIsClickSheet check.
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        // A failure on one sheet is logged, and the loop moves on to the next
                        // sheet.
                        Log.Error(ex);
                    }
                }
                fp.Close();
            }
            catch (Exception ex)
            {
                // Any other error closes the progress window, reports the failure and returns
                // before the export.
                fp.Close();
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
                return;
            }
            // Runs after the loop, so the last sheet is left active.
            FpSOperater.ExportToExcel(fpSpread1, this.Text);
        }


        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            // Toggles the button, and the notes panel is collapsed whenever the button is
            // unchecked.
            tsbTBSM.Checked = !tsbTBSM.Checked;
            this.scTBSM.Panel2Collapsed = !tsbTBSM.Checked;
        }
       
       
        /// <summary>
        /// True only when both column 3 and column 8 are empty starting at row 7. Each check passes
        /// RowCount − 12 as its last argument, and a non-empty column 3 returns false without
        /// checking column 8.
        /// </summary>
        private bool IsKJGEmpty()
        {
            if (FpSOperater.IsCellEmpty(this.fpSpread1.ActiveSheet, 7, 3, this.fpSpread1.ActiveSheet.RowCount - 12))
            {
                if (FpSOperater.IsCellEmpty(this.fpSpread1.ActiveSheet, 7, 8, this.fpSpread1.ActiveSheet.RowCount - 12))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
    }

}
