/*
 * Loads, edits, exports and locks the three sheets of this declaration form, which are told apart
 * by the integer in each sheet's Tag (BDH70001_B, BDH70002_B and BDH70003_B). Saved figures are
 * found through the form's BSY record for the current taxpayer and filter. They are then written
 * cell by cell into fpSpread1's active sheet. The BDH70003_B sheet is the only one whose length
 * changes: rows are inserted or removed just above its final row, and AddFormula rebuilds each
 * row's formulas and the final-row totals to fit the current row count. Clearing, adding and
 * deleting rows act only on the active sheet, so the wanted sheet must be active before these
 * handlers run. After a declaration, the submission records for the taxpayer and period are
 * queried, and on a match the active sheet's cells are made unfocusable and red.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic;

using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.Common.Public;


namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 补录的数据在Loadxx方法中加入LoadZdsySQSJ_DB();方法，在加载时即可显示补录的数据
    /// </summary>
    public partial class frmOD_SSQYDC : System.Windows.Forms.Form, IOD_SB_DeclareState, IFormState
    {
        /// <summary>
        /// Refills the active sheet from the database, using only the branch whose form number
        /// matches the sheet's Tag. Each branch looks up the BSY header, sets the formula toggle
        /// from its SFGSJY flag and then copies the detail rows keyed by that header's BXH into
        /// cells. Any sheet whose Tag matches none of the three branches is left untouched.
        /// </summary>
        private void LoadZdsySQSJ_DB()                 //读取数据库中自定义数据上报表数据
        {
            FarPoint.Win.Spread.SheetView sheetView = fpSpread1.ActiveSheet;
            string sqlwhere;
            OD_BB_BSY model_OD_BB_BSY;
            IList<OD_SSQYDC_XXB> od_zdsy_List;
            int i;

            if ((int)sheetView.Tag == (int)EnumOD_BDH.BDH70001_B)
            {
                sqlwhere = GetSqL();

                // The header is looked up by taxpayer number, form number and the extra filter
                // from GetSqL. A null result means nothing is saved for this form, so the else
                // branch only switches formula checking on and writes no cells.
                model_OD_BB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_BDH.BDH70001_B, sqlwhere);

                if (model_OD_BB_BSY != null)
                {
                    // SFGSJY equal to 1 turns formula checking on, and any other value turns it
                    // off. The CheckedChanged handler is then called directly with null sender and
                    // args, so it must not rely on either.
                    if (model_OD_BB_BSY.SFGSJY == 1)
                    {
                        tsbFormula.Checked = true;
                        tsbFormula_CheckedChanged(null, null);
                    }
                    else
                    {
                        tsbFormula.Checked = false;
                        tsbFormula_CheckedChanged(null, null);
                    }

                    od_zdsy_List = BLLInstance.CreateOD_SSQYDC_XXB().GetModelList("BXH=" + model_OD_BB_BSY.BXH);
                    for (i = (int)EnumOD_Rind.Rind4; i < od_zdsy_List.Count; i++)
                    {
                        // LC carries the sheet row a record belongs to. Rows 12, 31, 32, 35 and 38
                        // hold several fields spread over fixed columns. Every other record only
                        // fills its name (MC) into column Cind3 of row i + Rind4.
                        if (od_zdsy_List[i].LC == 12)
                        {
                            sheetView.Cells[12, (int)EnumOD_Cind.Cind4].Text = od_zdsy_List[i].SSQYMC_SSGS;
                            sheetView.Cells[12, (int)EnumOD_Cind.Cind6].Text = od_zdsy_List[i].GPDM_SSGS;
                        }
                        else if (od_zdsy_List[i].LC == 31)
                        {
                            // If a date's text contains "1900", the cell is not written and keeps
                            // whatever text it already had.
                            if (!od_zdsy_List[i].KYCLSJ1.ToString().Contains("1900"))
                            {
                                sheetView.Cells[31, (int)EnumOD_Cind.Cind3].Text = od_zdsy_List[i].KYCLSJ1.ToString();
                            }
                        }
                        else if (od_zdsy_List[i].LC == 32)
                        {
                            sheetView.Cells[32, (int)EnumOD_Cind.Cind4].Text = od_zdsy_List[i].QH_NSRTBRLXFS;
                            sheetView.Cells[32, (int)EnumOD_Cind.Cind6].Text = od_zdsy_List[i].DH_NSRTBRLXFS;
                            sheetView.Cells[32, (int)EnumOD_Cind.Cind8].Text = od_zdsy_List[i].SJH_NSRTBRLXFS;
                        }
                        else if (od_zdsy_List[i].LC == 35)
                        {
                            sheetView.Cells[35, (int)EnumOD_Cind.Cind3].Text = od_zdsy_List[i].PWXKZBH;
                            if (!od_zdsy_List[i].QFRQ_PWXKZ1.ToString().Contains("1900"))
                            {
                                sheetView.Cells[35, (int)EnumOD_Cind.Cind6].Text = od_zdsy_List[i].QFRQ_PWXKZ1.ToString();
                            }
                        }
                        else if (od_zdsy_List[i].LC == 38)
                        {
                            sheetView.Cells[38, (int)EnumOD_Cind.Cind1].Text = od_zdsy_List[i].DWFZR;
                            sheetView.Cells[38, (int)EnumOD_Cind.Cind3].Text = od_zdsy_List[i].DWFZR;
                            sheetView.Cells[38, (int)EnumOD_Cind.Cind5].Text = od_zdsy_List[i].TBR;
                            if (!od_zdsy_List[i].BCRQ1.ToString().Contains("1900"))
                            {
                                sheetView.Cells[38, (int)EnumOD_Cind.Cind7].Text = od_zdsy_List[i].BCRQ1.ToString();
                            }
                        }
                        else
                        {
                            sheetView.Cells[i + (int)EnumOD_Rind.Rind4, (int)EnumOD_Cind.Cind3].Text = od_zdsy_List[i].MC;
                        }
                    }
                }
                else
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
            }

            IList<OD_SSQYDC_QYB> od_zdsy_List2;
            if ((int)sheetView.Tag == (int)EnumOD_BDH.BDH70002_B)
            {
                sqlwhere = GetSqL();

                model_OD_BB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_BDH.BDH70002_B, sqlwhere);

                if (model_OD_BB_BSY != null)
                {
                    if (model_OD_BB_BSY.SFGSJY == 1)
                    {
                        tsbFormula.Checked = true;
                        tsbFormula_CheckedChanged(null, null);
                    }
                    else
                    {
                        tsbFormula.Checked = false;
                        tsbFormula_CheckedChanged(null, null);
                    }

                    od_zdsy_List2 = BLLInstance.CreateOD_SSQYDC_QYB().GetModelList("BXH=" + model_OD_BB_BSY.BXH);

                    // Detail records go to consecutive rows starting at Rind5 in column Cind5, in
                    // the order the list returns them. For example, the third record (i = 2) lands
                    // in row Rind5 + 2.
                    for (i = 0; i < od_zdsy_List2.Count; i++)
                    {
                        sheetView.Cells[i + (int)EnumOD_Rind.Rind5, (int)EnumOD_Cind.Cind5].Text = od_zdsy_List2[i].QNLJSHQCQMS.ToString();
                    }
                }
                else
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
            }
            IList<OD_SSQYDC_HWLWFWB> od_zdsy_List3;
            int indexOD_SSQYDC_HWLWFWB2;
            if ((int)sheetView.Tag == (int)EnumOD_BDH.BDH70003_B)
            {
                sqlwhere = GetSqL();

                model_OD_BB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_BDH.BDH70003_B, sqlwhere);

                if (model_OD_BB_BSY != null)
                {
                    if (model_OD_BB_BSY.SFGSJY == 1)
                    {
                        tsbFormula.Checked = true;
                        tsbFormula_CheckedChanged(null, null);
                    }
                    else
                    {
                        tsbFormula.Checked = false;
                        tsbFormula_CheckedChanged(null, null);
                    }

                    od_zdsy_List3 = BLLInstance.CreateOD_SSQYDC_HWLWFWB().GetModelList("BXH=" + model_OD_BB_BSY.BXH);

                    indexOD_SSQYDC_HWLWFWB2 = GetindexOD_SSQYDC_HWLWFWB1();
                    // Adds Count − 2 rows above the final row before any cells are filled, so that
                    // every record has a row. For example, 5 records add 3 rows. With 0, 1 or 2
                    // records the loop does not run at all.
                    for (i = 0; i < od_zdsy_List3.Count - 2; i++)
                    {
                        tsbAddLineOD_SSQYDC_HWLWFWB();
                    }
                    for (i = 0; i < od_zdsy_List3.Count; i++)
                    {

                        // The last record goes into the sheet's final row, and its name column
                        // (Cind0) is skipped. The other records fill columns Cind0 through Cind40
                        // of rows Rind8 + i.
                        if (i != od_zdsy_List3.Count - 1)
                        {

                            sheetView.Cells[i + (int)EnumOD_Rind.Rind8, (int)EnumOD_Cind.Cind0].Text = od_zdsy_List3[i].HWLWFWMC.ToString();
                        }
                        sheetView.Cells[i + (int)EnumOD_Rind.Rind8, (int)EnumOD_Cind.Cind1].Text = od_zdsy_List3[i].JLDW.ToString();
                        sheetView.Cells[i + (int)EnumOD_Rind.Rind8, (int)EnumOD_Cind.Cind2].Text = od_zdsy_List3[i].NCCPKCL1.ToString();
                        sheetView.Cells[i + (int)EnumOD_Rind.Rind8, (int)EnumOD_Cind.Cind3].Text = od_zdsy_List3[i].BNCPCL2.ToString();
                        sheetView.Cells[i + (int)EnumOD_Rind.Rind8, (int)EnumOD_Cind.Cind4].Text = od_zdsy_List3[i].BNCPXL3.ToString();
                        sheetView.Cells[i + (int)EnumOD_Rind.Rind8, (int)EnumOD_Cind.Cind5].Text = od_zdsy_List3[i].QZNXCPXL4.ToString();
                        sheetView.Cells[i + (int)EnumOD_Rind.Rind8, (int)EnumOD_Cind.Cind6].Text = od_zdsy_List3[i].QZCKCPXL5.ToString();
                        sheetView.Cells[i + (int)EnumOD_Rind.Rind8, (int)EnumOD_Cind.Cind7].Text = od_zdsy_List3[i].BNMCPKCL6.ToString();
                        sheetView.Cells[i + (int)EnumOD_Rind.Rind8, (int)EnumOD_Cind.Cind8].Text = od_zdsy_List3[i].BNCPPJXSJG7.ToString();
                        sheetView.Cells[i + (int)EnumOD_Rind.Rind8, (int)EnumOD_Cind.Cind9].Text = od_zdsy_List3[i].BNNXHWJZZZSDXSE8.ToString();
                        sheetView.Cells[i + (int)EnumOD_Rind.Rind8, (int)EnumOD_Cind.Cind10].Text = od_zdsy_List3[i].BNNXHWMZZZSDXSE9.ToString();
                        sheetView.Cells[i + (int)EnumOD_Rind.Rind8, (int)EnumOD_Cind.Cind11].Text = od_zdsy_List3[i].BNCKHWLWFWXSE10.ToString();
                        sheetView.Cells[i + (int)EnumOD_Rind.Rind8, (int)EnumOD_Cind.Cind12].Text = od_zdsy_List3[i].BNSYTMSZCCKHWXSE11.ToString();
                        sheetView.Cells[i + (int)EnumOD_Rind.Rind8, (int)EnumOD_Cind.Cind13].Text = od_zdsy_List3[i].BNSYTMSZCCKLWXSE12.ToString();
                        sheetView.Cells[i + (int)EnumOD_Rind.Rind8, (int)EnumOD_Cind.Cind14].Text = od_zdsy_List3[i].BNSYCKTMSZCDFWXSE13.ToString();
                        sheetView.Cells[i + (int)EnumOD_Rind.Rind8, (int)EnumOD_Cind.Cind15].Text = od_zdsy_List3[i].BNSYZSZCCKHWLWFWXSE14.ToString();
                        sheetView.Cells[i + (int)EnumOD_Rind.Rind8, (int)EnumOD_Cind.Cind16].Text = od_zdsy_List3[i].BNSYMSZCCKHWLWFWXSE15.ToString();
                        sheetView.Cells[i + (int)EnumOD_Rind.Rind8, (int)EnumOD_Cind.Cind17].Text = od_zdsy_List3[i].BNXXSE16.ToString();
                        sheetView.Cells[i + (int)EnumOD_Rind.Rind8, (int)EnumOD_Cind.Cind18].Text = od_zdsy_List3[i].QZSY17SLDXXSE17.ToString();
                        sheetView.Cells[i + (int)EnumOD_Rind.Rind8, (int)EnumOD_Cind.Cind19].Text = od_zdsy_List3[i].SY13SLDXXSE18.ToString();
                        sheetView.Cells[i + (int)EnumOD_Rind.Rind8, (int)EnumOD_Cind.Cind20].Text = od_zdsy_List3[i].SY11SLDXXSE19.ToString();
                        sheetView.Cells[i + (int)EnumOD_Rind.Rind8, (int)EnumOD_Cind.Cind21].Text = od_zdsy_List3[i].SY6SLDXXSE20.ToString();
                        sheetView.Cells[i + (int)EnumOD_Rind.Rind8, (int)EnumOD_Cind.Cind22].Text = od_zdsy_List3[i].BNAJYZSBFJSDYNSE21.ToString();
                        sheetView.Cells[i + (int)EnumOD_Rind.Rind8, (int)EnumOD_Cind.Cind23].Text = od_zdsy_List3[i].BNNXHWJZXFSDXSE22.ToString();
                        sheetView.Cells[i + (int)EnumOD_Rind.Rind8, (int)EnumOD_Cind.Cind24].Text = od_zdsy_List3[i].BNNXHWMZXFSDXSE23.ToString();
                        sheetView.Cells[i + (int)EnumOD_Rind.Rind8, (int)EnumOD_Cind.Cind25].Text = od_zdsy_List3[i].BNCKHWMZXFSDXSE24.ToString();
                        sheetView.Cells[i + (int)EnumOD_Rind.Rind8, (int)EnumOD_Cind.Cind26].Text = od_zdsy_List3[i].XFSDWSE25.ToString();
                        sheetView.Cells[i + (int)EnumOD_Rind.Rind8, (int)EnumOD_Cind.Cind27].Text = od_zdsy_List3[i].XFSSL26.ToString();
                        sheetView.Cells[i + (int)EnumOD_Rind.Rind8, (int)EnumOD_Cind.Cind28].Text = od_zdsy_List3[i].AGDSLSEJSDYJSFSE27.ToString();
                        sheetView.Cells[i + (int)EnumOD_Rind.Rind8, (int)EnumOD_Cind.Cind29].Text = od_zdsy_List3[i].BNYWGHWTJGXFPYKCDXFSE28.ToString();
                        sheetView.Cells[i + (int)EnumOD_Rind.Rind8, (int)EnumOD_Cind.Cind30].Text = od_zdsy_List3[i].BNAZCGDJMDXFSE29.ToString();
                        sheetView.Cells[i + (int)EnumOD_Rind.Rind8, (int)EnumOD_Cind.Cind31].Text = od_zdsy_List3[i].BNYJXFSE30.ToString();
                        sheetView.Cells[i + (int)EnumOD_Rind.Rind8, (int)EnumOD_Cind.Cind32].Text = od_zdsy_List3[i].BNJZZYSDXSE31.ToString();
                        sheetView.Cells[i + (int)EnumOD_Rind.Rind8, (int)EnumOD_Cind.Cind33].Text = od_zdsy_List3[i].ZYSCLJZDESL32.ToString();
                        sheetView.Cells[i + (int)EnumOD_Rind.Rind8, (int)EnumOD_Cind.Cind34].Text = od_zdsy_List3[i].ZYSCJJZBLSL33.ToString();
                        sheetView.Cells[i + (int)EnumOD_Rind.Rind8, (int)EnumOD_Cind.Cind35].Text = od_zdsy_List3[i].BNAZCGDJMDZYSE34.ToString();
                        sheetView.Cells[i + (int)EnumOD_Rind.Rind8, (int)EnumOD_Cind.Cind36].Text = od_zdsy_List3[i].LSYQSJZSL35.ToString();
                        sheetView.Cells[i + (int)EnumOD_Rind.Rind8, (int)EnumOD_Cind.Cind37].Text = od_zdsy_List3[i].BNYJZYSE36.ToString();
                        sheetView.Cells[i + (int)EnumOD_Rind.Rind8, (int)EnumOD_Cind.Cind38].Text = od_zdsy_List3[i].XSSRJEJYSR37.ToString();
                        sheetView.Cells[i + (int)EnumOD_Rind.Rind8, (int)EnumOD_Cind.Cind39].Text = od_zdsy_List3[i].SY13SLDXXSE18.ToString();
                        sheetView.Cells[i + (int)EnumOD_Rind.Rind8, (int)EnumOD_Cind.Cind40].Text = od_zdsy_List3[i].XSMLJYML39.ToString();
                    }
                }
                else
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
            }
        }              //读取数据库中自定义数据上报表数据

        private void fpSpread1_LeaveCell(object sender, FarPoint.Win.Spread.LeaveCellEventArgs e)
        {
        }

        /// <summary>
        /// For a sheet tagged 114, returns the index of the first row whose column 0 reads
        /// "二、免税项目". If no row has that text it returns Rind8, and any other sheet gets 0.
        /// </summary>
        private int GetJmmxbRg2RowStart()
        {
            FarPoint.Win.Spread.SheetView sheetView = fpSpread1.ActiveSheet;
            if ((int)sheetView.Tag == 114)
            {
                for (int i = 0; i < sheetView.RowCount; i++)
                {
                    if (sheetView.Cells[i, 0].Text.Trim() == "二、免税项目") return i;
                }
                return (int)EnumOD_Rind.Rind8;
            }
            else
                return 0;
        }

        /// <summary>
        /// Shows a progress window and visits every sheet in turn by calling the tab-click handler,
        /// making the sheet active and calling the active-sheet-changed handler, as if a user
        /// switched tabs. Only after that does it export the whole spread to Excel, titled with the
        /// form caption.
        /// </summary>
        private void tsbExport_Click(object sender, EventArgs e)
        {
            Common.Utility.frmProgress frmProgress1 = new Common.Utility.frmProgress { ProValue = 0, Text = "正在保存报表..." };

            try
            {
                frmProgress1.Show();

                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Integer percentage of the sheets already visited; with 4 sheets it shows 0,
                    // 25, 50 and 75. The label reads pubXMLFileLst[i], so that list must hold at
                    // least as many entries as there are sheets.
                    frmProgress1.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    frmProgress1.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].OD_BB_BXX.BJC);
                    try
                    {
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        // A failure on one sheet is logged and the loop carries on with the next
                        // sheet.
                        Log.Error(ex);
                    }
                }
                frmProgress1.Close();
            }
            catch (Exception ex)
            {
                frmProgress1.Close();
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
                return;
            }

            // This line is reached only when the loop finished without an outer exception, because
            // the catch block returns first. At this point the active sheet is the last one.
            FpSOperater.ExportToExcel(fpSpread1, this.Text);
        }               

        /// <summary>
        /// Ends any open cell edit so the typed value is committed, flips formula checking and runs
        /// the edit-change handler so the sheet reacts to the new state.
        /// </summary>
        private void tsbFormula_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            tsbFormula.Checked = !tsbFormula.Checked;
            fpSpread1_EditChange(null, null);
        }

        /// <summary>
        /// Prints the active sheet only, not the whole spread.
        /// </summary>
        private void tsbPrint_Click(object sender, EventArgs e)
        {
            FpSOperater.PrintFPActiveSheet(fpSpread1);
        }






        /// <summary>
        /// Wipes the active sheet after the edit-permission check for 7000 and a user confirmation.
        /// It then resets a few cells per form and reloads the base data through LoadSQSJ.
        /// </summary>
        private void tsbClear_Click(object sender, EventArgs e)
        {
            string errMsg = String.Empty;
            if (!OD_SB_Declare.FxIfCanEditMsg(7000)) return;

            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
                fpSpread1.StopCellEditing();
                // Runs the shared clear routine first; the per-form lines that follow then blank
                // or default the cells this sheet needs handled separately.
                FpSOperater.ClearData(fpSpread1.ActiveSheet);

                FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
                if ((int)sv.Tag == (int)EnumOD_BDH.BDH70001_B)
                {
                    sv.Cells[11, (int)EnumOD_Cind.Cind3].Text = "";
                    sv.Cells[13, (int)EnumOD_Cind.Cind3].Text = "";
                    sv.Cells[19, (int)EnumOD_Cind.Cind3].Text = "";
                }
                if ((int)sv.Tag == (int)EnumOD_BDH.BDH70002_B)
                {
                    // On the BDH70002_B sheet, row Rind221 column Cind5 is set to the text
                    // "0.25000" instead of being left empty.
                    sv.Cells[(int)EnumOD_Rind.Rind221, (int)EnumOD_Cind.Cind5].Text = "0.25000";
                }
                if ((int)sv.Tag == (int)EnumOD_BDH.BDH70003_B)
                {
                    // Blanks the name and unit columns of every row from Rind8 down to RowCount −
                    // 2, which leaves the final row untouched. Added rows stay in place; only
                    // their text is cleared.
                    for (int i = (int)EnumOD_Rind.Rind8; i <= sv.RowCount - 2; i++)
                    {
                        sv.Cells[i, (int)EnumOD_Cind.Cind0].Text = "";
                        sv.Cells[i, (int)EnumOD_Cind.Cind1].Text = "";
                    }
                }

                LoadSQSJ();
            }
        }

        /// <summary>
        /// 清除数据
        /// 可以清除允许录入的格
        /// </summary>
        private void ClearData()
        {

            // Empties only the cells whose Tag text is "1", meaning cells with no Tag or with any
            // other Tag keep their contents.
            for (int i = 0; i < this.fpSpread1.ActiveSheet.RowCount; i++)
            {
                for (int j = 0; j < this.fpSpread1.ActiveSheet.ColumnCount; j++)
                {
                    if (this.fpSpread1.ActiveSheet.Cells[i, j].Tag != null)
                    {
                        if (this.fpSpread1.ActiveSheet.Cells[i, j].Tag.ToString() == "1")
                        {
                            this.fpSpread1.ActiveSheet.Cells[i, j].Text = "";
                        }
                    }
                }
            }
            // Moves the active cell one row and one column forward and then back again, so it ends
            // on the cell where it started.
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index + 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index + 1);
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index - 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index - 1);
        }



        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            // The help panel (Panel2) is shown exactly when the button is checked, so both states
            // stay in step.
            tsbTBSM.Checked = !tsbTBSM.Checked;
            scTBSM.Panel2Collapsed = !tsbTBSM.Checked;
        }

        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            for (int i = 0; i < dgvBXX.Rows.Count; i++)
            {
                OD_SB_SBReport report = dgvBXX.Rows[i].DataBoundItem as OD_SB_SBReport;   //初始申报时注意空值
                // Shows each report as "BJC(BSM)". A tick marks required reports, and unsaved ones
                // show "×" in red.
                dgvBXX.Rows[i].Cells[colOD_BB_BXXBSM.Name].Value = string.Format("{0}({1})", report.OD_BB_BXX.BJC, report.OD_BB_BXX.BSM);
                if (report.IsMust)
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "";
                }
                if (report.IsSaved)
                {
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "×";
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Style.ForeColor = System.Drawing.Color.Red;
                }
            }
        }
        /// <summary>
        /// Returns true when every character is a digit 0–9 (codes 48–57) or an upper-case letter
        /// A–Z (codes 65–90). For example, "91A" passes and "9a" fails. An empty string also
        /// returns true, because 0 matching characters equals its length 0.
        /// </summary>
        private bool IsAsc(string str)
        {
            int len = str.Length;
            int n = 0;
            for (int i = 0; i < len; i++)
            {
                if ((Strings.Asc(str[i]) >= 48 && Strings.Asc(str[i]) <= 57) || (Strings.Asc(str[i]) >= 65 && Strings.Asc(str[i]) <= 90))
                {
                    n++;
                }
            }
            if (n == len) return true; else return false;
        }
        /// <summary>
        /// Counts the rows from rowStart up to RowCount − rowEnd − 1 whose text in colIndex is 15,
        /// 18 or 20 characters long and passes IsAsc. Every row that fails becomes the active cell,
        /// so the last failing row is the one left selected.
        /// </summary>
        private bool IsFitRule(FarPoint.Win.Spread.SheetView sv, int rowStart, int colIndex, int rowEnd, int rowAll)
        {
            int n = 0;
            for (int i = rowStart; i < sv.RowCount - rowEnd; i++)
            {
                if ((sv.Cells[i, colIndex].Text.Length == 15 || sv.Cells[i, colIndex].Text.Length == 18 || sv.Cells[i, colIndex].Text.Length == 20) && IsAsc(sv.Cells[i, colIndex].Text))
                {
                    n++;
                }
                else
                    sv.SetActiveCell(i, colIndex);
            }
            // The count is compared with RowCount − rowAll, not with the number of rows checked.
            // For example, RowCount 20, rowStart 8 and rowEnd 1 check rows 8–18 (11 rows), which
            // gives true only when all 11 pass and rowAll is 9.
            if (n == sv.RowCount - rowAll) return true; else return false;
        }

        #region  增加行删除行
        private void tsbAddLine_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            if (fpSpread1.ActiveSheet == null)
            {
                return;
            }
            // Only the BDH70003_B sheet can grow; on any other sheet just the edit-mode handler
            // runs.
            if ((int)sv.Tag == (int)EnumOD_BDH.BDH70003_B)
            {
                tsbAddLineOD_SSQYDC_HWLWFWB();
            }
            fpSpread1_EditModeOn(null, null);
        }
        /// <summary>
        /// Inserts one row at RowCount − 2, so the existing rows there move down by one. The row
        /// now at RowCount − 2 is copied into the new row at RowCount − 3, formats included,
        /// because dataOnly is false. Its text is then blanked. Traced with 10 rows: the insert at
        /// 8 gives 11 rows, row 9 is copied into row 8 and row 9 is emptied. The result is a blank,
        /// formatted row just above the final row.
        /// </summary>
        private void tsbAddLineOD_SSQYDC_HWLWFWB()
        {

            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag == (int)EnumOD_BDH.BDH70003_B)
            {
                sv.AddRows(sv.RowCount - 2, 1);
                sv.CopyRange(sv.RowCount - 2, 0, sv.RowCount - 3, 0, 1, sv.ColumnCount, false);
                for (int i = 0; i < sv.ColumnCount; i++)
                {
                    sv.Cells[sv.RowCount - 2, i].Text = "";
                }
            }
        }
        private void tsbDeleteLine_Click(object sender, EventArgs e)
        {
            string SzSSQ = OD_SB_Date.MonthString;
            // Like clearing, deleting a row needs the edit-permission check for 7000 to pass
            // first.
            if (!OD_SB_Declare.FxIfCanEditMsg(7000)) return;

            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            fpSpread1.StopCellEditing();
            if (fpSpread1.ActiveSheet == null)
            {
                return;
            }
            if ((int)sv.Tag == (int)EnumOD_BDH.BDH70003_B)
            {
                sv = fpSpread1.ActiveSheet;
                int indexOD_HWSR = GetindexOD_SSQYDC_HWLWFWB1();
                // Removes the row just above the final row. At 10 rows or fewer nothing is removed
                // and a message is shown, so one detail row and the final row always remain.
                if (sv.RowCount > 10)
                {
                    sv.RemoveRows(sv.RowCount - 2, 1);
                }
                else
                {
                    MessageEx.ShowInfoMsg("最后一行不能删除！");
                }
            }
        }
        private void AddLineBY()
        {
        }
        private void AddLineLJ()
        {
        }
        /// <summary>
        /// Sets the row formulas and final-row totals of the BDH70003_B sheet. It then caches the
        /// formulas for the matching XML entry while formula checking is on.
        /// </summary>
        private void AddFormula()
        {
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag == (int)EnumOD_BDH.BDH70003_B)
            {
                int rowEnd = sv.RowCount;
                int indexOD_HWSR = GetindexOD_SSQYDC_HWLWFWB1();
                // With exactly 10 rows there is a single detail row, so it gets fixed formulas on
                // spreadsheet row 9, and the final row simply copies that row's value (for example
                // E9) instead of summing.
                if (sv.RowCount == 10)
                {
                    for (int m = 0; m < sv.ColumnCount; m++)
                    {
                        if (m == (int)EnumOD_Cind.Cind4)
                        {
                            // indexOD_HWSR + 2 is the detail row below the note row found by
                            // GetindexOD_SSQYDC_HWLWFWB1. When no note row is found the index is
                            // Rind8 − 2, so this is Rind8.
                            sv.Cells[indexOD_HWSR + 2, m].Formula = "F9+G9";
                            sv.Cells[sv.RowCount - 1, m].Formula = "E9";
                        }
                        else if (m == (int)EnumOD_Cind.Cind7)
                        {
                            sv.Cells[indexOD_HWSR + 2, m].Formula = "C9+D9-E9";
                            sv.Cells[sv.RowCount - 1, m].Formula = "H9";
                        }
                        else if (m == (int)EnumOD_Cind.Cind8)
                        {
                            // IFERROR turns a division by zero in E/AM into 0, and the quotient is
                            // rounded to 5 decimals.
                            sv.Cells[indexOD_HWSR + 2, m].Formula = "IFERROR(ROUND(E9/AM9,5),0)";
                            sv.Cells[sv.RowCount - 1, m].Formula = "I9";
                        }
                        else if (m == (int)EnumOD_Cind.Cind17)
                        {
                            sv.Cells[indexOD_HWSR + 2, m].Formula = "S9+T9+U9+V9";
                            sv.Cells[sv.RowCount - 1, m].Formula = "R9";
                        }
                        else if (m == (int)EnumOD_Cind.Cind28)
                        {
                            sv.Cells[indexOD_HWSR + 2, m].Formula = "ROUND(X9*AB9+F9*AA9,5)";
                            sv.Cells[sv.RowCount - 1, m].Formula = "AC9";
                        }
                        else if (m == (int)EnumOD_Cind.Cind31)
                        {
                            sv.Cells[indexOD_HWSR + 2, m].Formula = "AC9-AD9-AE9";
                            sv.Cells[sv.RowCount - 1, m].Formula = "AF9";
                        }
                        else if (m == (int)EnumOD_Cind.Cind37)
                        {
                            sv.Cells[indexOD_HWSR + 2, m].Formula = "ROUND((E9*AH9+AG9*AI9),5)-AJ9";
                            sv.Cells[sv.RowCount - 1, m].Formula = "AL9";
                        }
                        else if (m == (int)EnumOD_Cind.Cind40)
                        {
                            sv.Cells[indexOD_HWSR + 2, m].Formula = "AM9-AN9";
                            sv.Cells[sv.RowCount - 1, m].Formula = "AO9";
                        }

                    }
                }
                else
                {
                    // Each detail row m gets formulas that point to its own spreadsheet row m + 1,
                    // because formula rows are 1-based while m is 0-based. For example, with
                    // RowCount 12 the loop covers rows 8–10, row 10 gets "F11+G11" and the final
                    // row gets "SUM(E9:E11)". The total formulas are assigned again on every pass
                    // with the same text.
                    for (int m = (int)EnumOD_Rind.Rind8; m < sv.RowCount - 1; m++)  //表格头尾
                    {
                        sv.Cells[m, (int)EnumOD_Cind.Cind4].Formula = "F" + (m + 1) + "+G" + (m + 1);
                        sv.Cells[sv.RowCount - 1, (int)EnumOD_Cind.Cind4].Formula = "SUM(E9:E" + (sv.RowCount - 1) + ")";

                        sv.Cells[m, (int)EnumOD_Cind.Cind7].Formula = "C" + (m + 1) + "+D" + (m + 1) + "-E" + (m + 1);
                        sv.Cells[sv.RowCount - 1, (int)EnumOD_Cind.Cind7].Formula = "SUM(H9:H" + (sv.RowCount - 1) + ")";

                        sv.Cells[m, (int)EnumOD_Cind.Cind8].Formula = "IFERROR(ROUND(E" + (m + 1) + "/AM" + (m + 1) + ",5),0)";
                        sv.Cells[sv.RowCount - 1, (int)EnumOD_Cind.Cind8].Formula = "SUM(I9:I" + (sv.RowCount - 1) + ")";

                        sv.Cells[m, (int)EnumOD_Cind.Cind17].Formula = "S" + (m + 1) + "+T" + (m + 1) + "+U" + (m + 1) + "+V" + (m + 1);
                        sv.Cells[sv.RowCount - 1, (int)EnumOD_Cind.Cind17].Formula = "SUM(R9:R" + (sv.RowCount - 1) + ")";

                        sv.Cells[m, (int)EnumOD_Cind.Cind28].Formula = "ROUND(X" + (m + 1) + "*AB" + (m + 1) + "+F" + (m + 1) + "*AA" + (m + 1) + ",5)";
                        sv.Cells[sv.RowCount - 1, (int)EnumOD_Cind.Cind28].Formula = "SUM(AC9:AC" + (sv.RowCount - 1) + ")";

                        sv.Cells[m, (int)EnumOD_Cind.Cind31].Formula = "AC" + (m + 1) + "-AD" + (m + 1) + "-AE" + (m + 1);
                        sv.Cells[sv.RowCount - 1, (int)EnumOD_Cind.Cind31].Formula = "SUM(AF9:AF" + (sv.RowCount - 1) + ")";

                        sv.Cells[m, (int)EnumOD_Cind.Cind37].Formula = "ROUND((E" + (m + 1) + "*AH" + (m + 1) + "+AG" + (m + 1) + "*AI" + (m + 1) + "),5)-AJ" + (m + 1);
                        sv.Cells[sv.RowCount - 1, (int)EnumOD_Cind.Cind37].Formula = "SUM(AL9:AL" + (sv.RowCount - 1) + ")";

                        sv.Cells[m, (int)EnumOD_Cind.Cind40].Formula = "AM" + (m + 1) + "-AN" + (m + 1);
                        sv.Cells[sv.RowCount - 1, (int)EnumOD_Cind.Cind40].Formula = "SUM(AO9:AO" + (sv.RowCount - 1) + ")";
                    }
                }
                // Formulas are cached only while formula checking is on, and only for the XML
                // entries whose form number equals this sheet's Tag.
                if (this.tsbFormula.Checked)
                {
                    foreach (OD_XMLFileInfoEx info in this.pubXMLFileLst)
                    {
                        if ((info.OD_BB_BXX.BDH == (int)sv.Tag) && this.tsbFormula.Checked)
                        {
                            FpSOperater.CacheFPSFormula(sv, info);  //公式第一次加载
                        }
                    }

                }
            }
        }
        /// <summary>
        /// Returns the index of the row whose column 2 holds the note "仅限于左列“计量单位”栏有计量单位的货物、劳务填写".
        /// If no row has it the fallback is Rind8 − 2, and every other sheet gets 0.
        /// </summary>
        private int GetindexOD_SSQYDC_HWLWFWB1()
        {
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag == (int)EnumOD_BDH.BDH70003_B)
            {
                for (int i = 0; i < sv.RowCount; i++)
                {
                    if (sv.Cells[i, 2].Text.Trim() == "仅限于左列“计量单位”栏有计量单位的货物、劳务填写") return i;
                }
                return (int)EnumOD_Rind.Rind8 - 2;
            }
            else return 0;
        }

        #endregion
        private void fpSpread1_DialogKey(object sender, FarPoint.Win.Spread.DialogKeyEventArgs e)
        {
            // Turns Enter into Tab, so pressing Enter moves to the next cell the same way Tab
            // does. SendWait blocks until the Tab keystroke has been processed.
            if (e.KeyData == Keys.Return)
            {
                System.Windows.Forms.SendKeys.SendWait("{Tab}");
            }
        }

        private string IFCZ(int bdh)
        {
            // Returns "Y" when at least one visible entry in pubXMLFileLst has form number bdh,
            // and "N" otherwise. Duplicate entries do not change the result.
            string ReturnFlag = "N";
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (bdh == pubXMLFileLst[i].OD_BB_BXX.BDH)
                {
                    if (pubXMLFileLst[i].IsVisible)
                    {
                        ReturnFlag = "Y";
                    }
                }
            }
            return ReturnFlag;
        }

        /// <summary>
        /// 获取两个数据中较小的数据(四舍五入6位小数)
        /// </summary>
        /// <param name="s1">参照数据1</param>
        /// <param name="s2">参照数据2</param>
        /// <returns></returns>
        private string MinData(decimal s1, decimal s2)
        {
            // When both values are equal, s2 is returned. Math.Round uses round-half-to-even by
            // default, and ToString follows the current culture; for example, MinData(1.2345678m,
            // 2m) gives "1.234568".
            if (s1 >= s2)
            {
                return Math.Round(s2, 6).ToString();
            }
            else
            {
                return Math.Round(s1, 6).ToString();
            }
        }


       private void tsbDeclare_Click(object sender, EventArgs e)
        {
            // Declaring is refused while any sheet still has unsaved edits.
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            } 

            // The XML list is passed on before the modal declare dialog opens. DeclareLocked then
            // runs once the dialog has closed, with this form's tax type code and the current
            // period.
            OD_SB_ExtractCheck.getXMLlist(pubXMLFileLst);
            frmOD_SB_Declare sb_fm = new frmOD_SB_Declare { EnumOD_SB_SZ = EnumOD_SB_SZLB.WEB_SF_QYSDS_2013XSJ_SSQZXSB };
            sb_fm.ShowDialog();
            FpSOperater.DeclareLocked(fpSpread1, ((int)EnumOD_SB_SZLB.WEB_SF_QYSDS_2013XSJ_SSQZXSB).ToString(), OD_SB_Date.MonthString);


            //申报后锁定
            Sys_Comp sys_comp = PublicInfo.Sys_Comp;
            string SZZQ = OD_SB_Date.MonthString;

            // Reads the submission records with SBBZ = 1 for this taxpayer and period. Single
            // quotes in both values are doubled so they stay inside the SQL string literals, and a
            // null value is treated as empty.
            IList<OD_SB_SBXX> od_sb_SBXX = BLLInstance.CreateOD_SB_SBXX().GetModelList("SBBZ= 1 and NSRSBH='" + (sys_comp.NSRSBH ?? "").Replace("'", "''") + "' and  SSSQ='" + (SZZQ ?? "").Replace("'", "''") + "'");
            for (int rowIndex = 0; rowIndex < od_sb_SBXX.Count; rowIndex++)
            {
                // Any matching record with this ZSXM_DM locks the active sheet. Several matches
                // only repeat the same lock.
                if (od_sb_SBXX[rowIndex].ZSXM_DM == "BDA0610165")
                {
                    FxSbztToLock(fpSpread1, 1);
                }
            }
        }

        #region 安心留抵
        /// <summary>
        /// Returns WeiSB unless inSZLB is 7000. For 7000 it returns 1 when the first cached entry
        /// with YzpzzlDm "BDA0610165" has SbResult "申报成功". Later entries with the same code are not
        /// looked at.
        /// </summary>
        public static int FxGetSbzt(int inSZLB)
        {
            int sbzt = (int)EnumOD_SB_SBZT.WeiSB;    //默认未申报 
            List<FxSbqcxx> pubFxSbqcxx = FxObjTemp.pubFxSbqcxx;
            FxSbqcxx ifFirstSbqcxx;
            int inSZLB2 = Convert.ToInt32(inSZLB);
            switch (inSZLB2)
            {
                case 7000:
                    ifFirstSbqcxx = pubFxSbqcxx.FirstOrDefault(o => o.YzpzzlDm == "BDA0610165");
                    if (ifFirstSbqcxx != null)
                        if (ifFirstSbqcxx.SbResult == "申报成功") sbzt = 1;
                    break;

                default:
                    break;
            }
            return sbzt;

        }

        /// <summary>
        /// A status of 1 or LDZ makes every cell of the active sheet unfocusable and red, and
        /// resets the active cell to (0, 0). Any other status makes every cell focusable and black
        /// again. Other sheets in the spread are not changed.
        /// </summary>
        private static void FxSbztToLock(FarPoint.Win.Spread.FpSpread inFp, int inSbzt)
        {
            if (inSbzt == 1 || inSbzt == (int)EnumOD_SB_SBZT.LDZ)
            {
                for (int rowIndex = 0; rowIndex < inFp.ActiveSheet.RowCount; rowIndex++)
                {
                    for (int colIndex = 0; colIndex < inFp.ActiveSheet.ColumnCount; colIndex++)
                    {
                        // Editing is stopped before each cell changes, so an open editor does not
                        // keep focus on a cell that is about to become unfocusable.
                        inFp.StopCellEditing();    //锁定格轻易不选中
                        inFp.ActiveSheet.SetActiveCell(0, 0);
                        inFp.ActiveSheet.Cells[rowIndex, colIndex].CanFocus = false;
                        inFp.ActiveSheet.Cells[rowIndex, colIndex].ForeColor = Color.Red;
                    }
                }
            }
            else
            {
                for (int rowIndex = 0; rowIndex < inFp.ActiveSheet.RowCount; rowIndex++)
                {
                    for (int colIndex = 0; colIndex < inFp.ActiveSheet.ColumnCount; colIndex++)
                    {
                        inFp.StopCellEditing();    //锁定格轻易不选中
                        inFp.ActiveSheet.Cells[rowIndex, colIndex].CanFocus = true;
                        inFp.ActiveSheet.Cells[rowIndex, colIndex].ForeColor = Color.Black;
                    }
                }
            }
        }
        #endregion
    }
}
