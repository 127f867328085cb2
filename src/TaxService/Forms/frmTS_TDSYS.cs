/*
 * Fills the sheets of a tax declaration spreadsheet with saved or default values, one sheet per
 * table number. Load_SB_Data finds the sheet whose Tag matches the table number and requires the
 * matching XML entry to be loaded. It reloads formulas on every call, but passes the table to its
 * loader only once, using the entry's IsLoadData flag. Each loader looks up a saved header record
 * by G3_djxh, table number and strSQ. If one exists, the loader restores the formula toggle and
 * copies the saved rows into cells; if not, it fills defaults from PublicInfo.Sys_Comp and SxParm.
 * The loaders share tsbFormula, smallScaleFlag and the ModifyPeriod fields with the rest of the
 * form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Interface;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_TDSYS : Form, IFormState, ITS_SB_DeclareState
    {
        #region 记录申报主表信息
        /// <summary>
        /// Entry point for filling one table, identified by its table number inBDH. It checks
        /// preconditions, loads formulas, then calls at most one per-table loader, and only the
        /// first time the table is loaded.
        /// </summary>
        private void Load_SB_Data(int inBDH)
        {
            SheetView sv = new SheetView();
            // If several sheets carry the same Tag, the last one wins. Every sheet's Tag must hold
            // an int, or the cast throws. If no Tag matches, sv stays a new SheetView that is not
            // part of fpSpread1.
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == inBDH)
                {
                    sv = fpSpread1.Sheets[i];
                }
            }

            // This guard pass runs before anything is changed. Any entry for this table whose XML
            // is not loaded stops the whole load with an exception.
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].TS_BB_BXX.BDH == inBDH)
                {
                    if (!pubXMLFileLst[i].IsLoadXML)
                    {
                        throw new Exception("没有有加载XML");
                    }
                }
            }

            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].TS_BB_BXX.BDH == inBDH)
                {
                    // Formulas are loaded for the first matching entry on every call, even when
                    // its data was loaded before. Only the cell filling below is skipped on repeat
                    // calls.
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, tsbFormula, fpSpread1, inBDH);

                    if (pubXMLFileLst[i].IsLoadData)
                    {
                        return;
                    }
                    // The flag is set before the loader runs. A second call for the same table
                    // therefore returns right after reloading formulas and never refills the
                    // cells.
                    pubXMLFileLst[i].IsLoadData = true;
                    break;
                }
            }

            // Dispatch by table number. A number with no branch here gets formulas and the
            // IsLoadData flag, but no cell values.
            if (inBDH == 21201001)
            {
                LoadTDSYS21201001(sv);
            }

            if (inBDH == 21201002)
            {
                LoadTDSYS21201002(sv);
            }

            if (inBDH == 21201003)
            {
                LoadTDSYS21201003(sv);
            }

            if (inBDH == 21203001)
            {
                LoadTDSYS21203001(sv);
            }
        }
        #endregion


        #region 第8表
        /// <summary>
        /// Fills table 21201001: the header cells, plus three amount columns per saved row, or
        /// defaults when nothing has been saved.
        /// </summary>
        private void LoadTDSYS21201001(SheetView sv)
        {
            int jzdw = PublicInfo.Sys_Comp.CW_YJNBZ;
            string monthSpan = TS_SB_Date.MonthSpanString;

            // These header cells go to the active sheet, not to sv. They only land on this table's
            // sheet when that sheet is the active one.
            fpSpread1.ActiveSheet.Cells[2, 0].Text = monthSpan;
            fpSpread1.ActiveSheet.Cells[2, 9].Text = DateTime.Now.ToString("yyyy年-MM月-dd日");
            // A non-null result means this table was saved before for this taxpayer and strSQ; it
            // decides between the restore path and the defaults path.
            TS_BB_BSY modelBSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21201001, strSQ);
            if (modelBSY != null)
            {
                // A stored SFGSJY of 1 turns the formula toggle on, and any other value turns it
                // off. The handler is called directly after each assignment so the chosen setting
                // is applied on this path.
                if (modelBSY.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                // Detail rows are fetched by the header's BXH. The filter string is built by
                // concatenation, so BXH is sent as it stands.
                IList<TS_TDSYS_21201001> modelLst =
                                BLLInstance.CreateTS_TDSYS_21201001().GetModelList("BXH=" + modelBSY.BXH);

                if (modelLst.Count > 0)
                {
                    // Saved record i goes to row 9 + i, in columns 11, 13 and 14. For example,
                    // three records fill rows 9, 10 and 11. No rows are inserted here, unlike
                    // table 21201002.
                    for (int row = 0; row < modelLst.Count; row++)
                    {
                        sv.Cells[row + 9, 11].Text = modelLst[row].ynse.ToString();//应纳税额
                        sv.Cells[row + 9, 13].Text = modelLst[row].yjse.ToString();//已缴税额
                        sv.Cells[row + 9, 14].Text = modelLst[row].ybse.ToString();//应补税额
                    }
                }
            }
            else
            {
                // Defaults path. Taxpayer ID, name and registration type come from the company
                // settings, and formulas are switched on.
                fpSpread1.ActiveSheet.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
                fpSpread1.ActiveSheet.Cells[3, 6].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
                fpSpread1.ActiveSheet.Cells[4, 6].Text = TS_BB_CodeToText.TS_DM_DJZCLX(PublicInfo.Sys_Comp.G3_djzclxDm);
                // The industry name comes from the HYDM lookup, and its MC is read directly from
                // the result.
                fpSpread1.ActiveSheet.Cells[4, 13].Text = BLLInstance.CreateTS_BB_DM_HYDMMX().GetModel(PublicInfo.Sys_Comp.HYDM).MC.ToString();

                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            // Runs on both the saved and the defaults path, after all cells are filled.
            FpSOperater.DisplayBBZT(fpSpread1, strSQ);
        }
        #endregion

        #region 第01表
        /// <summary>
        /// Fills table 21201002. It sets the checkbox and date rules for the small-scale case, then
        /// either restores saved detail rows and the main header or fills defaults. It then adds
        /// formulas and may show the 50% reduction notice.
        /// </summary>
        private void LoadTDSYS21201002(SheetView sv)
        {
           // Sets up the cell at the active sheet's last row, column 2, with the list named
           // "sfzjlx". It is addressed from the bottom, so it follows the footer when rows are
           // inserted later.
           FpSOperater.SetComLstCodeNameTSDATA(sv, fpSpread1.ActiveSheet.RowCount - 1, 2, "sfzjlx");
            // Cell (7,4) becomes the multi-option cell that later receives "Y" or "N" as its
            // Value.
            fpSpread1.ActiveSheet.Cells[7, 4].CellType = (ICellType)InitMultiOptionCellType();
            // When the company is not flagged small-scale, the option cell is locked and the flag
            // starts as "N". Otherwise it is locked only if cs_xgm_sfqr is "Y", and the flag
            // starts as "Y".
            if (SxParm.cs_sf_xgm == "N")
            {
                sv.Cells[7, 4].Locked = true;   
                smallScaleFlag = "N";
            }
            else
            {
                if (SxParm.cs_xgm_sfqr == "Y")
                {
                    sv.Cells[7, 4].Locked = true;
                }

                // For taxpayer type "08", the two date cells (7,10) and (8,10) are unlocked and
                // given a white background, so the user can edit them.
                if (taxpayerTypeCode == "08")
                {
                    sv.Cells[7, 10].Locked = false;
                    sv.Cells[7, 10].BackColor = Color.FromArgb(255, 255, 255);
                    sv.Cells[8, 10].Locked = false;
                    sv.Cells[8, 10].BackColor = Color.FromArgb(255, 255, 255);
                }
                // This starting value can be replaced below, by the saved-record branch or the
                // defaults branch. It survives only when the saved main record list is empty.
                smallScaleFlag = "Y";
            }

            string startDate, endDate;
            if (taxpayerTypeCode == "06")//注销日期暂定为xx月,非常规处理
            {
                // periodStart and periodEnd must be yyyyMMdd strings of at least eight characters.
                // Each becomes yyyyMM for the ModifyPeriod fields and yyyy-MM-dd for startDate and
                // endDate.
                ModifyPeriodStart = String.Format("{0}{1}", periodStart.Substring(0, 4), periodStart.Substring(4, 2));
                ModifyPeriodEnd = String.Format("{0}{1}", periodEnd.Substring(0, 4), periodEnd.Substring(4, 2));
                startDate = String.Format("{0}-{1}-{2}", periodStart.Substring(0, 4), periodStart.Substring(4, 2), periodStart.Substring(6, 2));
                endDate = String.Format("{0}-{1}-{2}", periodEnd.Substring(0, 4), periodEnd.Substring(4, 2), periodEnd.Substring(6, 2));
            }
            else
            {
                // With no configured small-scale start date, the tax period is used, converted
                // exactly as in the "06" branch.
                if (SxParm.cs_xgm_qssj == string.Empty || SxParm.cs_xgm_qssj == "")
                {
                    ModifyPeriodStart = String.Format("{0}{1}", periodStart.Substring(0, 4), periodStart.Substring(4, 2));
                    ModifyPeriodEnd = String.Format("{0}{1}", periodEnd.Substring(0, 4), periodEnd.Substring(4, 2));
                    startDate = String.Format("{0}-{1}-{2}", periodStart.Substring(0, 4), periodStart.Substring(4, 2), periodStart.Substring(6, 2));
                    endDate = String.Format("{0}-{1}-{2}", periodEnd.Substring(0, 4), periodEnd.Substring(4, 2), periodEnd.Substring(6, 2));
                }
                else
                {
                    // Configured dates are read with the month at index 5, so they must be in
                    // yyyy-MM form. Both cs_xgm_qssj and cs_xgm_zzsj must be long enough, or
                    // Substring throws. startDate and endDate keep the configured text unchanged.
                    ModifyPeriodStart = String.Format("{0}{1}", SxParm.cs_xgm_qssj.Substring(0, 4), SxParm.cs_xgm_qssj.Substring(5, 2));
                    ModifyPeriodEnd = String.Format("{0}{1}", SxParm.cs_xgm_zzsj.Substring(0, 4), SxParm.cs_xgm_zzsj.Substring(5, 2));
                    startDate = SxParm.cs_xgm_qssj;
                    endDate = SxParm.cs_xgm_zzsj;
                }
            }

            // The saved header record for this table; null means nothing has been saved yet for
            // this taxpayer and strSQ.
            TS_BB_BSY modelBSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21201002, strSQ);
            if (modelBSY != null)
            {
                if (modelBSY.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                // Saved detail rows: the first one fills template row 11, and each further one
                // gets a newly inserted row.
                IList<TS_TDSYS_21201002> modelLst =
                                BLLInstance.CreateTS_TDSYS_21201002().GetModelList("BXH=" + modelBSY.BXH);

                if (modelLst.Count > 0)
                {
                    for (int row = 0; row < modelLst.Count; row++)
                    {
                        if (row == 0)
                        {
                            sv.Cells[row + 11, 1].Text = modelLst[row].tdbh.ToString();
                            sv.Cells[row + 11, 3].Text = modelLst[row].dh.ToString();
                            sv.Cells[row + 11, 4].Text = TS_BB_CodeToText.TS_DM_TDDJ(modelLst[row].tddj.ToString());
                            sv.Cells[row + 11, 6].Text = modelLst[row].dwse.ToString();
                            sv.Cells[row + 11, 7].Text = modelLst[row].tdmj.ToString();
                            sv.Cells[row + 11, 8].Text = modelLst[row].sqq.ToString();
                            sv.Cells[row + 11, 10].Text = modelLst[row].sqz.ToString();
                            sv.Cells[row + 11, 12].Text = modelLst[row].ynse.ToString();
                            sv.Cells[row + 11, 13].Text = modelLst[row].jmse.ToString();
                            sv.Cells[row + 11, 15].Text = modelLst[row].jze.ToString();
                            sv.Cells[row + 11, 16].Text = modelLst[row].yjse.ToString();//已缴税额
                            sv.Cells[row + 11, 17].Text = modelLst[row].ybse.ToString();//应补退税额
                        }
                        else
                        {
                            // Inserting at RowCount - 6 keeps the last six rows below the data.
                            // The new row ends up at the new RowCount - 7, and the row above it is
                            // copied into it across all columns before the values are written.
                            // Example: with RowCount 18, the insert at 12 makes RowCount 19, row
                            // 11 is copied to row 12, and the writes target row 12.
                            sv.AddRows(sv.RowCount - 6, 1);
                            sv.CopyRange(sv.RowCount - 8, 1, sv.RowCount - 7, 1, 1, sv.ColumnCount, false);
                            sv.Cells[sv.RowCount - 7, 1].Text = modelLst[row].tdbh.ToString();
                            sv.Cells[sv.RowCount - 7, 3].Text = modelLst[row].dh.ToString();
                            sv.Cells[sv.RowCount - 7, 4].Text = TS_BB_CodeToText.TS_DM_TDDJ(modelLst[row].tddj.ToString());
                            sv.Cells[sv.RowCount - 7, 6].Text = modelLst[row].dwse.ToString();
                            sv.Cells[sv.RowCount - 7, 7].Text = modelLst[row].tdmj.ToString();
                            sv.Cells[sv.RowCount - 7, 8].Text = modelLst[row].sqq.ToString();
                            sv.Cells[sv.RowCount - 7, 10].Text = modelLst[row].sqz.ToString();
                            sv.Cells[sv.RowCount - 7, 12].Text = modelLst[row].ynse.ToString();
                            sv.Cells[sv.RowCount - 7, 13].Text = modelLst[row].jmse.ToString();
                            sv.Cells[sv.RowCount - 7, 15].Text = modelLst[row].jze.ToString();
                            sv.Cells[sv.RowCount - 7, 16].Text = modelLst[row].yjse.ToString();//已缴税额
                            sv.Cells[sv.RowCount - 7, 17].Text = modelLst[row].ybse.ToString();//应补退税额
                        }
                    }
                }

                // Only the first main record is used. Its date strings sqq, sqz and tbrq must be
                // yyyyMMdd with at least eight characters.
                IList<TS_DSSBB_MAIN> modelLst2 =
                               BLLInstance.CreateTS_DSSBB_MAIN().GetModelList("BXH=" + modelBSY.BXH);
                if (modelLst2.Count > 0)
                {
                    sv.Cells[1, 1].Text = modelLst2[0].nsrsbh;
                    // The period label is rebuilt from the saved dates, not from periodStart and
                    // periodEnd, so a restored form shows the period it was saved with.
                    sv.Cells[2, 0].Text = string.Format("税款所属期：{0}年{1}月{2}日 至 {3}年{4}月{5}日",
                                            modelLst2[0].sqq.Substring(0, 4),
                                            modelLst2[0].sqq.Substring(4, 2),
                                            modelLst2[0].sqq.Substring(6, 2),
                                            modelLst2[0].sqz.Substring(0, 4),
                                            modelLst2[0].sqz.Substring(4, 2),
                                            modelLst2[0].sqz.Substring(6, 2));
                    sv.Cells[2, 7].Text = modelLst2[0].tbrq.Substring(0, 4) + "年" + modelLst2[0].tbrq.Substring(4, 2) + "月" + modelLst2[0].tbrq.Substring(6, 2) + "日";
                    sv.Cells[3, 3].Text = modelLst2[0].nsrmc;
                    sv.Cells[3, 13].Text = TS_BB_CodeToText.TS_DM_DJLB(modelLst2[0].nsrlb);
                    sv.Cells[4, 3].Text = TS_BB_CodeToText.TS_DM_DJZCLX(modelLst2[0].zclx);
                    sv.Cells[4, 13].Text = BLLInstance.CreateTS_BB_DM_HYDMMX().GetModel(modelLst2[0].hy).MC.ToString();
                    sv.Cells[5, 3].Text = TS_BB_CodeToText.TS_DM_SFZJLX(modelLst2[0].sfzjlx);
                    sv.Cells[5, 13].Text = modelLst2[0].sfzjhm;
                    sv.Cells[6, 3].Text = modelLst2[0].lxr;
                    sv.Cells[6, 13].Text = modelLst2[0].lxfs;
                    sv.Cells[7, 4].Value = modelLst2[0].yzbm;
                    sv.Cells[7, 10].Text = modelLst2[0].khyh;
                    sv.Cells[8, 10].Text = modelLst2[0].yhzh;
                    sv.Cells[7, 16].Text = modelLst2[0].zgbm;
                    // Footer cells are addressed from the bottom (RowCount - 3 and RowCount - 1),
                    // so they stay correct after detail rows are inserted.
                    sv.Cells[sv.RowCount - 3, 2].Text = modelLst2[0].bsry;
                    sv.Cells[sv.RowCount - 3, 8].Text = modelLst2[0].dlr;
                    sv.Cells[sv.RowCount - 3, 15].Text = modelLst2[0].dlrsfzh;
                    sv.Cells[sv.RowCount - 1, 2].Text = modelLst2[0].jbrlxdh;
                    sv.Cells[sv.RowCount - 1, 8].Text = modelLst2[0].dlrgz;
                    if (modelLst2[0].jbrlxdh != "")
                    {
                        // A non-empty contact number is also written as a Value into the active
                        // sheet's last row. On that sheet this covers the same cell as the line
                        // above.
                        fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 2].Value = modelLst2[0].jbrlxdh;
                    }
                    sv.Cells[sv.RowCount - 1, 15].Text = modelLst2[0].bz;

                    // Recomputes smallScaleFlag for the restored form. Only taxpayer type "06"
                    // checks the configured date range; other small-scale cases get "Y", and
                    // non-small-scale gets "N".
                    if (SxParm.cs_sf_xgm == "Y")
                    {
                        if (taxpayerTypeCode == "06")
                        {
                            if (SxParm.cs_xgm_qssj != string.Empty || SxParm.cs_xgm_qssj != "")
                            {
                                string strQs = String.Format("{0}{1}", SxParm.cs_xgm_qssj.Substring(0, 4), SxParm.cs_xgm_qssj.Substring(5, 2));
                                string strZz = String.Format("{0}{1}", SxParm.cs_xgm_zzsj.Substring(0, 4), SxParm.cs_xgm_zzsj.Substring(5, 2));
                                string strSqq = String.Format("{0}{1}", periodStart.Substring(0, 4), periodStart.Substring(4, 2));
                                // Both sides are six-digit yyyyMM strings, so string comparison
                                // follows calendar order. The flag is "Y" only when the period's
                                // start month lies within the configured range, inclusive.
                                if (string.Compare(strSqq, strQs) >= 0 && string.Compare(strSqq, strZz) <= 0)
                                {
                                    smallScaleFlag = "Y";
                                }
                                else
                                {
                                    sv.Cells[7, 4].Locked = true;
                                    smallScaleFlag = "N";
                                }
                            }
                            else
                            {
                                smallScaleFlag = "Y";
                            }
                        }
                        else
                        {
                            smallScaleFlag = "Y";
                        }

                    }
                    else
                    {
                        smallScaleFlag = "N";
                    }
                }
            }
            else
            {
                // Defaults path. Header cells are filled from company settings, and the period
                // label is built from periodStart and periodEnd.
                sv.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
                sv.Cells[2, 0].Text = string.Format("税款所属期：{0}年{1}月{2}日 至 {3}年{4}月{5}日",
                                        periodStart.Substring(0, 4),
                                        periodStart.Substring(4, 2),
                                        periodStart.Substring(6, 2),
                                        periodEnd.Substring(0, 4),
                                        periodEnd.Substring(4, 2),
                                        periodEnd.Substring(6, 2));
                sv.Cells[2, 7].Text = DateTime.Now.ToString("yyyy年MM月dd日");
                sv.Cells[3, 3].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
                sv.Cells[5, 3].Text = TS_BB_CodeToText.TS_DM_SFZJLX(PublicInfo.Sys_Comp.G3_fddbrsfzjlxDm);
                sv.Cells[5, 13].Text = PublicInfo.Sys_Comp.G3_fddbrsfzjhm.ToString();
                sv.Cells[6, 3].Text = PublicInfo.Sys_Comp.G3_fddbrxm.ToString();
                sv.Cells[6, 13].Text = PublicInfo.Sys_Comp.G3_scjydlxdh ?? string.Empty;
                sv.Cells[4, 3].Text = TS_BB_CodeToText.TS_DM_DJZCLX(PublicInfo.Sys_Comp.G3_djzclxDm);
                sv.Cells[4, 13].Text = BLLInstance.CreateTS_BB_DM_HYDMMX().GetModel(PublicInfo.Sys_Comp.HYDM).MC.ToString();
                // The option cell starts from the configured small-scale flag. The branches below
                // may set it to "N" explicitly.
                sv.Cells[7, 4].Value = SxParm.cs_sf_xgm;

                // Same range rule as the restore path. Here it also writes the reduction ratio in
                // (7,16) and the date cells: "50" with startDate and endDate when the reduction
                // applies, and "0" with empty dates when it does not.
                if (SxParm.cs_sf_xgm == "Y")
                {
                    if (taxpayerTypeCode == "06")
                    {
                        if (SxParm.cs_xgm_qssj != string.Empty || SxParm.cs_xgm_qssj != "")
                        {
                            string strQs = String.Format("{0}{1}", SxParm.cs_xgm_qssj.Substring(0, 4), SxParm.cs_xgm_qssj.Substring(5, 2));
                            string strZz = String.Format("{0}{1}", SxParm.cs_xgm_zzsj.Substring(0, 4), SxParm.cs_xgm_zzsj.Substring(5, 2));
                            string strSqq = String.Format("{0}{1}", periodStart.Substring(0, 4), periodStart.Substring(4, 2));
                            if (string.Compare(strSqq, strQs) >= 0 && string.Compare(strSqq, strZz) <= 0)
                            {
                                // The "50" here matches the 50% reduction named in the notice
                                // shown at the end of this method.
                                sv.Cells[7, 4].Value = "Y";
                                sv.Cells[7, 16].Text = "50";
                                sv.Cells[7, 10].Text = startDate;
                                sv.Cells[8, 10].Text = endDate;
                                smallScaleFlag = "Y";
                            }
                            else//复选框不可用,系统默认为“否”
                            {
                                sv.Cells[7, 4].Value = "N";
                                sv.Cells[7, 4].Locked = true;
                                sv.Cells[7, 16].Text = "0";
                                sv.Cells[7, 10].Text = "";
                                sv.Cells[8, 10].Text = "";
                                smallScaleFlag = "N";
                            }
                        }
                        else
                        {
                            sv.Cells[7, 16].Text = "50";
                            sv.Cells[7, 10].Text = startDate;
                            sv.Cells[8, 10].Text = endDate;
                            smallScaleFlag = "Y";
                        }
                    }
                    else
                    {
                        sv.Cells[7, 16].Text = "50";
                        sv.Cells[7, 10].Text = startDate;
                        sv.Cells[8, 10].Text = endDate;
                        smallScaleFlag = "Y";
                    }


                }
                else
                {
                    // Not small-scale, so the ratio is "0" and the date cells are cleared.
                    sv.Cells[7, 16].Text = "0";
                    sv.Cells[7, 10].Text = "";
                    sv.Cells[8, 10].Text = "";
                    smallScaleFlag = "N";
                }

                // Agent name and address come from company settings, and the last footer cell
                // defaults to "否".
                sv.Cells[sv.RowCount - 3, 8].Text = PublicInfo.Sys_Comp.OD_SB_DLRMC.ToString();
                sv.Cells[sv.RowCount - 3, 15].Text = PublicInfo.Sys_Comp.OD_SB_DLRDZ.ToString();
                sv.Cells[sv.RowCount - 1, 15].Text = "否";
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

            // Runs after any row insertion above, so it works on the final row layout of sv.
            AddFormula(sv);

            // The notice appears only when the company is configured as small-scale and the range
            // check did not turn the flag to "N".
            if (SxParm.cs_sf_xgm == "Y" && smallScaleFlag == "Y")
            {
                MessageEx.ShowInfoMsg("    提示：\r\n        经系统检测，贵单位适用增值税小规模纳税人按50%比例减征地方税费的优惠政策。\r\n        当贵单位增值税年应税销售额超过小规模纳税人标准应当登记为一般纳税人而未登记，经税务机关通知，逾期仍不办理登记，自逾期次月起不再适用减征优惠。\r\n        请确认。");
            }
            FpSOperater.DisplayBBZT(fpSpread1, strSQ);


            // Incremented on each full run of this loader. Load_SB_Data runs it at most once per
            // table.
            li_cnt++;
        }

        #endregion

        #region 第03表
        /// <summary>
        /// Fills table 21201003. It writes the header from company settings, then either copies one
        /// saved record into fixed cells or sets defaults.
        /// </summary>
        private void LoadTDSYS21201003(SheetView sv)
        {
            int jzdw = PublicInfo.Sys_Comp.CW_YJNBZ;

            string monthSpan = TS_SB_Date.MonthSpanString;
            // The fill date, taxpayer ID and name go to the active sheet and are written on both
            // paths. On the saved path, sv's name cell is then overwritten from the record.
            fpSpread1.ActiveSheet.Cells[3, 6].Text = DateTime.Now.ToString("yyyy年MM月dd日");
            fpSpread1.ActiveSheet.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 1].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            // A non-null result means this table was saved before for this taxpayer and strSQ; it
            // selects the restore path.
            TS_BB_BSY modelBSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21201003, strSQ);
            if (modelBSY != null)
            {
                if (modelBSY.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                IList<TS_TDSYS_21201003> modelLst =
                                BLLInstance.CreateTS_TDSYS_21201003().GetModelList("BXH=" + modelBSY.BXH);

                if (modelLst.Count > 0)
                {
                    // Only the first saved record is used, and each field lands in a fixed cell.
                    sv.Cells[2, 1].Text = modelLst[0].nsrmc.ToString();
                    sv.Cells[3, 1].Text = modelLst[0].nsrlb.ToString();

                    sv.Cells[4, 3].Text = TS_BB_CodeToText.TS_DM_SFZJLX(modelLst[0].sfzjlx.ToString());
                    sv.Cells[4, 13].Text = modelLst[0].sfzjhm.ToString();
                    sv.Cells[5, 3].Text = modelLst[0].tdbh.ToString();
                    sv.Cells[5, 8].Text = modelLst[0].dh.ToString();
                    sv.Cells[5, 13].Text = modelLst[0].tdmc.ToString();
                    sv.Cells[6, 3].Text = modelLst[0].nsrlx.ToString();
                    sv.Cells[7, 3].Text = modelLst[0].tdsyqsbh.ToString();
                    sv.Cells[7, 8].Text = modelLst[0].tdsyqmc.ToString();
                    sv.Cells[8, 3].Text = modelLst[0].tdsyqzh.ToString();
                    sv.Cells[8, 8].Text = modelLst[0].tdxz.ToString();
                    sv.Cells[9, 3].Text = modelLst[0].tdqdfs.ToString();
                    sv.Cells[10, 3].Text = modelLst[0].tdyt.ToString();
                    sv.Cells[11, 3].Text = modelLst[0].sheng.ToString();
                    sv.Cells[11, 6].Text = modelLst[0].shi.ToString();
                    sv.Cells[11, 8].Text = modelLst[0].qx.ToString();
                    sv.Cells[11, 11].Text = modelLst[0].jd.ToString();
                    sv.Cells[11, 13].Text = modelLst[0].qtdz.ToString();
                    sv.Cells[12, 3].Text = modelLst[0].zgkg.ToString();
                    sv.Cells[13, 3].Text = modelLst[0].tdqdrq.ToString();
                    // bglx is expected as two comma-separated integers, for (13,7) and (14,7). A
                    // missing part or non-numeric text is silently ignored. If the first part
                    // parses but the second does not, only (13,7) is set.
                    try
                    {
                        string[] split = modelLst[0].bglx.ToString().Split(',');

                        sv.Cells[13, 7].Value = int.Parse(split[0]);
                        sv.Cells[14, 7].Value = int.Parse(split[1]);
                    }
                    catch { }
                    sv.Cells[13, 13].Text = modelLst[0].bgrq.ToString();
                    sv.Cells[15, 3].Text = modelLst[0].zdmj.ToString();
                    sv.Cells[15, 8].Text = modelLst[0].tddj.ToString();
                    sv.Cells[15, 13].Text = modelLst[0].dwse.ToString();
                    sv.Cells[16, 3].Text = modelLst[0].dj.ToString();
                    sv.Cells[16, 8].Text = modelLst[0].zfje.ToString();
                    sv.Cells[16, 13].Text = modelLst[0].kfcb.ToString();
                    // Three reduction groups, each with code, name, start, end, area and amount,
                    // are placed on rows 19, 21 and 23.
                    sv.Cells[19, 2].Text = modelLst[0].jmxzdm1.ToString();
                    sv.Cells[19, 3].Text = modelLst[0].jmxzmc1.ToString();
                    sv.Cells[19, 7].Text = modelLst[0].jmksrq1.ToString();
                    sv.Cells[19, 9].Text = modelLst[0].jmjsrq1.ToString();
                    sv.Cells[19, 11].Text = modelLst[0].jmtdmj1.ToString();
                    sv.Cells[19, 13].Text = modelLst[0].yjmse1.ToString();
                    sv.Cells[21, 2].Text = modelLst[0].jmxzdm2.ToString();
                    sv.Cells[21, 3].Text = modelLst[0].jmxzmc2.ToString();
                    sv.Cells[21, 7].Text = modelLst[0].jmksrq2.ToString();
                    sv.Cells[21, 9].Text = modelLst[0].jmjsrq2.ToString();
                    sv.Cells[21, 11].Text = modelLst[0].jmtdmj2.ToString();
                    sv.Cells[21, 13].Text = modelLst[0].yjmse2.ToString();
                    sv.Cells[23, 2].Text = modelLst[0].jmxzdm3.ToString();
                    sv.Cells[23, 3].Text = modelLst[0].jmxzmc3.ToString();
                    sv.Cells[23, 7].Text = modelLst[0].jmksrq3.ToString();
                    sv.Cells[23, 9].Text = modelLst[0].jmjsrq3.ToString();
                    sv.Cells[23, 11].Text = modelLst[0].jmtdmj3.ToString();
                    sv.Cells[23, 13].Text = modelLst[0].yjmse3.ToString();

                    // Agent details are on row 27, and the acceptance details on row 29.
                    sv.Cells[27, 6].Text = modelLst[0].dlr.ToString();
                    sv.Cells[27, 11].Text = modelLst[0].dlrsfzh.ToString();

                    sv.Cells[29, 2].Text = modelLst[0].slr.ToString();
                    sv.Cells[29, 6].Text = modelLst[0].slrq.ToString();
                    sv.Cells[29, 11].Text = modelLst[0].sljg.ToString();
                }
            }
            else
            {
                // Defaults path. These two option cells get the value -1, and the ID type and
                // number come from the company settings.
                fpSpread1.ActiveSheet.Cells[13, 8].Value = -1;
                fpSpread1.ActiveSheet.Cells[14, 8].Value = -1;


                fpSpread1.ActiveSheet.Cells[4, 3].Text = TS_BB_CodeToText.TS_DM_SFZJLX(PublicInfo.Sys_Comp.G3_fddbrsfzjlxDm);
                fpSpread1.ActiveSheet.Cells[4, 13].Text = PublicInfo.Sys_Comp.G3_fddbrsfzjhm.ToString();
                // Checked is not changed on this path, so the handler applies whatever state
                // tsbFormula already has.
                tsbFormula_CheckedChanged(null, null);
            }
            // Runs on both paths, after the cells are filled.
            FpSOperater.DisplayBBZT(fpSpread1, strSQ);
        }
        #endregion
    }
}
