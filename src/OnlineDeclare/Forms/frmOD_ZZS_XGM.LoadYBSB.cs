/*
 * Loads a small-scale VAT return's saved data into its spreadsheet sheets. The two loaders look up
 * the filing record for the current taxpayer, table code 171 and the period from GetSq. The
 * relief-detail loader first resets the sheet to its base layout. It then either adds rows and
 * fills them from the stored relief records, or, when nothing is saved, pulls prior-period data
 * and writes SUM formulas. The surcharge loader fills rows from row 10 only when the active sheet
 * is tagged 130. Every fill skips cells whose text contains "--", so template placeholder cells
 * keep their text.
 */
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using System.Security.Cryptography;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.DBUtility;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.IBLL;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Ionic.Zip;

using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.IBLL;

using Pelbevio.eTax.TaxService.Model;
using BLLInstance = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 增值税小规模纳税人申报
    /// </summary>
    public partial class frmOD_ZZS_XGM : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        #region YBSB

        /// <summary>
        /// 加载减免税明细表
        /// </summary>
        /// <param name="sv"></param>
        private void Load_YBSB_Jmmxb(SheetView sv)
        {
            // A null record means nothing is saved for this period, which sends control to the
            // else branch that loads prior-period data instead.
            string sq = GetSq();
            OD_BB_BSY bsymodel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 171, sq);
            // Rows above the second section's start are removed one at a time at the position
            // GetJmmxbRg2RowStart reports each time. For example, a start of 11 gives three
            // removals, each just above the current start.
            int jmmxbRg2Start = this.GetJmmxbRg2RowStart(sv);
            if (jmmxbRg2Start > 8)
            {
                for (int i = jmmxbRg2Start; i > 8; i--)
                {
                    sv.RemoveRows(GetJmmxbRg2RowStart(sv) - 1, 1);
                }
            }
            // Drops trailing rows until at most 15 remain, so rows added by an earlier load do not
            // pile up.
            if (sv.RowCount > 15)
            {
                for (int i = sv.RowCount; i > 15; i--)
                {
                    sv.RemoveRows(sv.RowCount - 1, 1);
                }
            }
            if (bsymodel != null)
            {
                // The saved SFGSJY flag sets the formula toggle, and the handler is called
                // directly because setting Checked in code is followed by an explicit call here.
                if (bsymodel.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                List<OD_ZZXGM_YBSB_Jmmxb1> jmmxb1 = BLLInstance.CreateOD_ZZXGM_YBSB_Jmmxb1().GetModelList("BXH = " + bsymodel.BXH);
                List<OD_ZZXGM_YBSB_Jmmxb2> jmmxb2 = BLLInstance.CreateOD_ZZXGM_YBSB_Jmmxb2().GetModelList("BXH = " + bsymodel.BXH);
                // Adds jmmxb1.Count - 2 extra lines to the first section. Four stored records add
                // two lines; two or fewer add none.
                for (int i = 1; i < jmmxb1.Count - 1; i++)
                {
                    this.AddLineJmmxb1();
                }
                // Adds jmmxb2.Count - 4 extra lines to the second section. Six stored records add
                // two lines; four or fewer add none.
                for (int i = 1; i < jmmxb2.Count - 3; i++)
                {
                    this.AddLineJmmxb2();
                }
                // Record i goes to sheet row i + 6, and columns 0 and 3 to 7 receive the name,
                // opening balance, current amount, deductible tax, actual deduction and closing
                // balance.
                for (int i = 0; i < jmmxb1.Count; i++)
                {
                    if (!sv.Cells[i + 6, 0].Text.Contains("--"))
                    {
                        sv.Cells[i + 6, 0].Text = jmmxb1[i].JMXZMC;
                    }
                    if (!sv.Cells[i + 6, 3].Text.Contains("--"))
                    {
                        sv.Cells[i + 6, 3].Text = jmmxb1[i].QCYE.ToString();
                    }
                    if (!sv.Cells[i + 6, 4].Text.Contains("--"))
                    {
                        sv.Cells[i + 6, 4].Text = jmmxb1[i].BQFSE.ToString();
                    }
                    if (!sv.Cells[i + 6, 5].Text.Contains("--"))
                    {
                        sv.Cells[i + 6, 5].Text = jmmxb1[i].BQYDJSE.ToString();
                    }
                    if (!sv.Cells[i + 6, 6].Text.Contains("--"))
                    {
                        sv.Cells[i + 6, 6].Text = jmmxb1[i].BQSJDJSE.ToString();
                    }
                    if (!sv.Cells[i + 6, 7].Text.Contains("--"))
                    {
                        sv.Cells[i + 6, 7].Text = jmmxb1[i].QMYE.ToString();
                    }
                }
                // The start is read again because the lines added above have moved the second
                // section down.
                int jmmxbRg2RowStart = this.GetJmmxbRg2RowStart(sv);
                for (int i = 0; i < jmmxb2.Count; i++)
                {
                    // The first stored record fills only column 3 of the row three below the
                    // section start, which is why the later records begin one row further down.
                    if (i == 0)
                    {
                        if (!sv.Cells[i + jmmxbRg2RowStart + 3, 3].Text.Contains("--"))
                        {
                            sv.Cells[i + jmmxbRg2RowStart + 3, 3].Text = jmmxb2[i].MZZZSXMXSE.ToString();
                        }
                    }
                    else
                    {
                        if (i == 1)
                        {
                            // For the second record, a trimmed name longer than 8 characters must
                            // begin with the expected 7-character label. Otherwise a warning is
                            // shown and the method returns, leaving the first section filled and
                            // the second only partly filled.
                            if (jmmxb2[i].JMXZMC.Trim().Length > 8)
                            {
                                if (jmmxb2[i].JMXZMC.Substring(0, 7) != "其中：跨境服务")
                                {
                                    MessageEx.ShowWarnMsg("您的免税项目数据有误，没有加载。可能是升级之前保存的数据，请重新填写免税项目！");
                                    return;
                                }
                            }
                        }
                        if (!sv.Cells[i + jmmxbRg2RowStart + 3, 0].Text.Contains("--"))
                        {
                            sv.Cells[i + jmmxbRg2RowStart + 3, 0].Text = jmmxb2[i].JMXZMC;
                        }
                        if (!sv.Cells[i + jmmxbRg2RowStart + 3, 3].Text.Contains("--"))
                        {
                            sv.Cells[i + jmmxbRg2RowStart + 3, 3].Text = jmmxb2[i].MZZZSXMXSE.ToString();
                        }
                        if (!sv.Cells[i + jmmxbRg2RowStart + 3, 4].Text.Contains("--"))
                        {
                            sv.Cells[i + jmmxbRg2RowStart + 3, 4].Text = jmmxb2[i].MSXSEKCXMBQSJKCJE.ToString();
                        }
                        if (!sv.Cells[i + jmmxbRg2RowStart + 3, 5].Text.Contains("--"))
                        {
                            sv.Cells[i + jmmxbRg2RowStart + 3, 5].Text = jmmxb2[i].KCHMSXSE.ToString();
                        }
                        if (!sv.Cells[i + jmmxbRg2RowStart + 3, 6].Text.Contains("--"))
                        {
                            sv.Cells[i + jmmxbRg2RowStart + 3, 6].Text = jmmxb2[i].MSXSEDYDJXSE.ToString();
                        }
                        if (!sv.Cells[i + jmmxbRg2RowStart + 3, 7].Text.Contains("--"))
                        {
                            sv.Cells[i + jmmxbRg2RowStart + 3, 7].Text = jmmxb2[i].MSE.ToString();
                        }
                    }
                }
            }
            else
            {
                // With no saved record, formulas are switched on before the prior-period data is
                // loaded.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
                this.LoadSQSJ();
                int jmmxbRg2RowStart = this.GetJmmxbRg2RowStart(sv);
                if (jmmxbRg2RowStart > 8)
                {
                    // Formula addresses are 1-based, so sheet row index 6 is row 7. With a start
                    // of 10, D7 gets SUM(D8:D10), which totals the detail rows below it.
                    sv.Cells[6, 3].Formula = string.Format("SUM(D{0}:D{1})", 8, jmmxbRg2RowStart);
                    sv.Cells[6, 3].Note = sv.Cells[6, 3].Formula;
                    sv.Cells[6, 4].Formula = string.Format("SUM(E{0}:E{1})", 8, jmmxbRg2RowStart);
                    sv.Cells[6, 4].Note = sv.Cells[6, 4].Formula;
                    sv.Cells[6, 5].Formula = string.Format("SUM(F{0}:F{1})", 8, jmmxbRg2RowStart);
                    sv.Cells[6, 5].Note = sv.Cells[6, 5].Formula;
                    sv.Cells[6, 6].Formula = string.Format("SUM(G{0}:G{1})", 8, jmmxbRg2RowStart);
                    sv.Cells[6, 6].Note = sv.Cells[6, 6].Formula;
                    sv.Cells[6, 7].Formula = string.Format("SUM(H{0}:H{1})", 8, jmmxbRg2RowStart);
                    sv.Cells[6, 7].Note = sv.Cells[6, 7].Formula;
                }
                // The trimming above leaves at most 15 rows, so this branch runs only when
                // LoadSQSJ or the toggle handler has added rows.
                if (sv.RowCount > 15)
                {
                    // The total sits at row index start + 3, which is 1-based row start + 4, and
                    // it sums from the next row to the last row. With a start of 8 and 17 rows, it
                    // gets SUM(D13:D17).
                    sv.Cells[jmmxbRg2RowStart + 3, 3].Formula = string.Format("SUM(D{0}:D{1})", jmmxbRg2RowStart + 5, sv.Rows.Count);
                    sv.Cells[jmmxbRg2RowStart + 3, 3].Note = sv.Cells[jmmxbRg2RowStart + 3, 3].Formula;
                    sv.Cells[jmmxbRg2RowStart + 3, 4].Formula = string.Format("SUM(E{0}:E{1})", jmmxbRg2RowStart + 5, sv.Rows.Count);
                    sv.Cells[jmmxbRg2RowStart + 3, 4].Note = sv.Cells[jmmxbRg2RowStart + 3, 4].Formula;
                    sv.Cells[jmmxbRg2RowStart + 3, 5].Formula = string.Format("SUM(F{0}:F{1})", jmmxbRg2RowStart + 5, sv.Rows.Count);
                    sv.Cells[jmmxbRg2RowStart + 3, 5].Note = sv.Cells[jmmxbRg2RowStart + 3, 5].Formula;
                    sv.Cells[jmmxbRg2RowStart + 3, 6].Formula = string.Format("SUM(G{0}:G{1})", jmmxbRg2RowStart + 5, sv.Rows.Count);
                    sv.Cells[jmmxbRg2RowStart + 3, 6].Note = sv.Cells[jmmxbRg2RowStart + 3, 6].Formula;
                    sv.Cells[jmmxbRg2RowStart + 3, 7].Formula = string.Format("SUM(H{0}:H{1})", jmmxbRg2RowStart + 5, sv.Rows.Count);
                    sv.Cells[jmmxbRg2RowStart + 3, 7].Note = sv.Cells[jmmxbRg2RowStart + 3, 7].Formula;
                }
            }
        }


        /// <summary>
        /// 加载附加税费表
        /// </summary>
        private void Load_YBSB_Fjsfb(SheetView sv)
        {
            string sq = GetSq();
            OD_BB_BSY bsymodel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 171, sq);
            // Rows are filled only when the active sheet's Tag is 130, but the writes go to the sv
            // argument.
            if ((int)fpSpread1.ActiveSheet.Tag == 130)
            {

                List<OD_ZZXGM_YBSB_Fjsfb> fjsfb = BLLInstance.CreateOD_ZZXGM_YBSB_Fjsfb().GetModelList("BXH = " + bsymodel.BXH);
                if (fjsfb.Count > 0)
                {
                    // Record i fills sheet row 10 + i across the tax-base, rate, payable, relief,
                    // prepaid and balance-due columns.
                    for (int i = 0; i < fjsfb.Count; i++)
                    {
                        if (!sv.Cells[10 + i, 2].Text.Contains("--"))
                        {
                            sv.Cells[10 + i, 2].Text = fjsfb[i].XGMZZS1.ToString();
                        }
                        if (!sv.Cells[10 + i, 3].Text.Contains("--"))
                        {
                            sv.Cells[10 + i, 3].Text = fjsfb[i].MDSE.ToString();
                        }
                        if (!sv.Cells[10 + i, 8].Text.Contains("--"))
                        {
                            sv.Cells[10 + i, 8].Text = fjsfb[i].HJ.ToString();
                        }
                        if (!sv.Cells[10 + i, 11].Text.Contains("--"))
                        {
                            sv.Cells[10 + i, 11].Text = fjsfb[i].SL.ToString();
                        }
                        if (!sv.Cells[10 + i, 14].Text.Contains("--"))
                        {
                            sv.Cells[10 + i, 14].Text = fjsfb[i].BQYNSFE.ToString();
                        }
                        if (!sv.Cells[10 + i, 15].Text.Contains("--"))
                        {
                            sv.Cells[10 + i, 15].Text = fjsfb[i].JMXZMC.ToString();
                        }
                        if (!sv.Cells[10 + i, 18].Text.Contains("--"))
                        {
                            sv.Cells[10 + i, 18].Text = fjsfb[i].JME.ToString();
                        }
                        if (!sv.Cells[10 + i, 21].Text.Contains("--"))
                        {
                            sv.Cells[10 + i, 21].Text = fjsfb[i].BQYJSFE.ToString();
                        }
                        if (!sv.Cells[10 + i, 22].Text.Contains("--"))
                        {
                            sv.Cells[10 + i, 22].Text = fjsfb[i].BQYBTSFE.ToString();
                        }
                        // Row 14 takes the first record's BY1 to BY4 on every pass, so it always
                        // shows the same values whatever the record count. Column 9 is set through
                        // Value, the rest as text.
                        sv.Cells[14, 9].Value = fjsfb[0].BY1;
                        sv.Cells[14, 14].Text = fjsfb[0].BY2;
                        sv.Cells[14, 18].Text = fjsfb[0].BY3;
                        sv.Cells[14, 22].Text = fjsfb[0].BY4;
                        // BY5 of each record goes to column 20 of that record's row.
                        if (!sv.Cells[i + 10, 20].Text.Contains("--"))
                        {
                            sv.Cells[i + 10, 20].Text = fjsfb[i].BY5.ToString();
                        }
                    }

                }
            }
        }

        #endregion


        #region 前期数据获取


        /// <summary>
        /// Reloads the prior-period values from the stored XML, then calls the change handler with
        /// null arguments so that dependent cells update for the new data.
        /// </summary>
        private void tqsqsj() {
            this.LoadzzsXGMSQSJXml();
            this.fpSpread1_Change(null, null);
        }




        private void fpSpread1_EnterCell(object sender, FarPoint.Win.Spread.EnterCellEventArgs e)
        {
        }
        #endregion

    }
}
