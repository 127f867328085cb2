/*
 * Loads, checks and saves the two sheets of an entrusted-withholding tax form: a summary sheet
 * tagged 1501, whose lines start at row 5, and a detail sheet tagged 1502, whose lines start at
 * row 4. Load_SB_Data finds the sheet for a table number and requires its XML to be loaded. It
 * then loads formulas and hands off to that table's loader, but only on the first call for that
 * table. Each loader reads the saved record for the company and the month from TS_SB_Date, sets
 * the formula toggle from the record, grows the grid to fit the saved lines and copies values into
 * cells; with no saved record it writes defaults instead. Save_SB_All activates every sheet, runs
 * Check_Data on each loaded one and stops at the first failure, and only then writes each sheet
 * and clears its editing flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.Common.Utility;
namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_WTDZSK
        : Form
    {
        /// <summary>
        /// Holds one sheet per table; each sheet's Tag holds the table number as a boxed int, which
        /// every method here casts with (int) and compares against 1501 or 1502.
        /// </summary>
        private FarPoint.Win.Spread.FpSpread fpSpread1 = new FarPoint.Win.Spread.FpSpread();
        /// <summary>
        /// inBDH is a table number, such as 1501 or 1502, matched against both the sheet Tags and
        /// the BDH of the entries in pubXMLFileLst.
        /// </summary>
        private void Load_SB_Data(int inBDH)
        {
            // The loop does not break, so if several sheets carry the same Tag the last one is
            // used; if none matches, sv stays the fresh SheetView made here.
            SheetView sv = new SheetView();
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == inBDH)
                {
                    sv = fpSpread1.Sheets[i];
                }
            }
            // First pass: a matching entry whose XML is not loaded aborts with an exception before
            // any formula or cell is touched.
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
            // Second pass: formulas are loaded on every call, but IsLoadData lets the data load
            // run once. The first call sets the flag and falls through to the loaders; later calls
            // return right after the formula load.
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].TS_BB_BXX.BDH == inBDH)
                {
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, tsbFormula, fpSpread1, inBDH);

                    if (pubXMLFileLst[i].IsLoadData)
                    {
                        return;
                    }
                    pubXMLFileLst[i].IsLoadData = true;
                    break;
                }
            }
            // Only 1501 and 1502 have loaders; any other table number gets formulas and the
            // IsLoadData flag but no cell data.
            if (inBDH == 1501)
            {
                LoadEntrustedBalanceSheet(sv);
            }
            if (inBDH == 1502)
            {
                LoadEntrustedDetailSheet(sv);
            }
        }
        /// <summary>
        /// Fills the summary sheet, either from the saved record for this month or with defaults
        /// for a new form. The Tag check makes the call a no-op for any other sheet.
        /// </summary>
        private void LoadEntrustedBalanceSheet(SheetView sv)
        {
            if ((int)sv.Tag == 1501)
            {
                #region 100
                // sbyf is the period key; it is used both for the record lookup below and for
                // DisplayBBZT at the end of both branches.
                string sbyf = TS_SB_Date.TS_SB_WTDZSKMonth();
                // Header cells: rows 2 and 3 of column 3 get the taxpayer's id and name, and row 1
                // of column 0 gets today's date in the yyyy年MM月dd日 pattern.
                sv.Cells[2, 3].Text = string.Format("{0}", PublicInfo.Sys_Comp.NSRSBH);
                sv.Cells[3, 3].Text = string.Format("{0}", PublicInfo.Sys_Comp.NSRMC);
                sv.Cells[1, 0].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
                // The lookup is keyed by the company's G3_djxh, table 1501 and sbyf; null means
                // nothing is saved for this period and sends control to the default branch.
                TS_BB_BSY tsbb = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 1501, sbyf);
                if (tsbb != null)
                {
                    // SFGSJY equal to 1 turns the formula toggle on, and any other value turns it
                    // off. The handler is called explicitly after Checked is set, so the sheet
                    // follows the new state here.
                    if (tsbb.SFGSJY == 1)
                    {
                        tsbFormula.Checked = true;
                        this.tsbFormula_CheckedChanged(null, null);
                    }
                    else
                    {
                        tsbFormula.Checked = false;
                        this.tsbFormula_CheckedChanged(null, null);
                    }
                    // The filter is built by concatenating the record's BXH, so every line saved
                    // under that record is returned.
                    IList<TS_WTDZSK_BGB> tsdzsklist = BLLFactory.BLLInstance.CreateTS_WTDZSK_BGB().GetModelList("BXH=" + tsbb.BXH);
                    // Adds one grid line for each saved line beyond the second. For 5 saved lines,
                    // i takes the values 3, 4 and 5, giving 3 added lines; with 0, 1 or 2 saved
                    // lines nothing is added.
                    for (int i = 1; i <= tsdzsklist.Count; i++)
                    {
                        if (i > 2)
                        {
                            tsbAddLine_TS_WTDZSK_BGB();
                        }
                    }
                    // Saved line i lands in row i + 5, so the lines must already exist, which is
                    // why the growth loop runs first.
                    for (int i = 0; i < tsdzsklist.Count; i++)
                    {
                        // The header period in column 12 is rewritten by each line that carries a
                        // date, so the last such line wins. A value equal to 1900-01-01 counts as
                        // unset and leaves the cell unchanged.
                        if (!string.IsNullOrEmpty(tsdzsklist[i].DZRSKSSQQ + "") && tsdzsklist[i].DZRSKSSQQ != DateTime.Parse("1900-01-01"))
                        {
                            sv.Cells[2, 12].Text = tsdzsklist[i].DZRSKSSQQ.ToShortDateString();
                        }
                        if (!string.IsNullOrEmpty(tsdzsklist[i].DZRSKSSQZ + "") && tsdzsklist[i].DZRSKSSQZ != DateTime.Parse("1900-01-01"))
                        {
                            sv.Cells[3, 12].Text = tsdzsklist[i].DZRSKSSQZ.ToShortDateString();
                        }
                        // the 合计 row, saved as the last line, keeps its own cells (its sums are the formulas set below)
                        if (sv.Cells[i + 5, 0].Text == "合计")
                        {
                            continue;
                        }
                        // a line saved without 所属行业 loads it as null (the DAL reads empty texts so)
                        if ((tsdzsklist[i].SSHY ?? "") != "")
                        {
                            // Only the text before the first '|' is shown. A first part of 合计 or
                            // -- keeps the template's cell type; otherwise the cell becomes a
                            // non-editable combo box over listNeedhydm, with Items and ItemData
                            // set from the same list.
                            string[] xuanze1 = tsdzsklist[i].SSHY.ToString().Split(new char[] { '|' });
                            if (xuanze1[0] != "合计" && xuanze1[0] != "--")
                            {
                                ComboBoxCellType editorcombobox = new ComboBoxCellType();
                                editorcombobox.ItemData = listNeedhydm.ToArray();
                                editorcombobox.Items = listNeedhydm.ToArray();
                                editorcombobox.Editable = false;
                                sv.Cells[i + 5, 0].CellType = editorcombobox;
                                sv.Cells[i + 5, 0].Text = xuanze1[0];
                            }
                        }
                        // Same handling as the industry column, for column 1 with levyItemList as
                        // the choices.
                        if (tsdzsklist[i].ZSXM.ToString() != "")
                        {
                            string[] xuanze2 = tsdzsklist[i].ZSXM.ToString().Split(new char[] { '|' });
                            if (xuanze2[0] != "合计" && xuanze2[0] != "--")
                            {
                                ComboBoxCellType editorcombobox = new ComboBoxCellType();
                                editorcombobox.ItemData = levyItemList.ToArray();
                                editorcombobox.Items = levyItemList.ToArray();
                                editorcombobox.Editable = false;
                                sv.Cells[i + 5, 1].CellType = editorcombobox;
                                sv.Cells[i + 5, 1].Text = xuanze2[0];
                            }

                        }
                        // Same handling again, for column 2 with listNeedzspm as the choices.
                        if (tsdzsklist[i].ZSPM.ToString() != "")
                        {
                            string[] xuanze3 = tsdzsklist[i].ZSPM.ToString().Split(new char[] { '|' });
                            if (xuanze3[0] != "合计" && xuanze3[0] != "--")
                            {
                                ComboBoxCellType editorcombobox = new ComboBoxCellType();
                                editorcombobox.ItemData = listNeedzspm.ToArray();
                                editorcombobox.Items = listNeedzspm.ToArray();
                                editorcombobox.Editable = false;
                                sv.Cells[i + 5, 2].CellType = editorcombobox;
                                sv.Cells[i + 5, 2].Text = xuanze3[0];
                            }

                        }
                        // From column 3 on, a cell whose current template text contains "--" is a
                        // fixed placeholder and is never overwritten. The test reads the cell
                        // before writing it, and the period dates also skip the 1900-01-01
                        // sentinel.
                        if (!sv.Cells[i + 5, 3].Text.Contains("--") && !string.IsNullOrEmpty(tsdzsklist[i].BDZRSKSSQQ + "") && tsdzsklist[i].BDZRSKSSQQ != DateTime.Parse("1900-01-01"))
                        {
                            sv.Cells[i + 5, 3].Text = tsdzsklist[i].BDZRSKSSQQ.ToString();
                        }
                        if (!sv.Cells[i + 5, 4].Text.Contains("--") && !string.IsNullOrEmpty(tsdzsklist[i].BDZRSKSSQZ + "") && tsdzsklist[i].BDZRSKSSQZ != DateTime.Parse("1900-01-01"))
                        {
                            sv.Cells[i + 5, 4].Text = tsdzsklist[i].BDZRSKSSQZ.ToString();
                        }
                        if (!sv.Cells[i + 5, 5].Text.Contains("--"))
                        {
                            sv.Cells[i + 5, 5].Text = tsdzsklist[i].JSYJ.ToString();
                        }
                        if (!sv.Cells[i + 5, 6].Text.Contains("--"))
                        {
                            sv.Cells[i + 5, 6].Text = tsdzsklist[i].SL.ToString();
                        }
                        if (!sv.Cells[i + 5, 7].Text.Contains("--"))
                        {
                            sv.Cells[i + 5, 7].Text = tsdzsklist[i].DWSE.ToString();
                        }
                        if (!sv.Cells[i + 5, 8].Text.Contains("--"))
                        {
                            sv.Cells[i + 5, 8].Text = tsdzsklist[i].YNSE.ToString();
                        }
                        if (!sv.Cells[i + 5, 9].Text.Contains("--"))
                        {
                            sv.Cells[i + 5, 9].Text = tsdzsklist[i].YJSK.ToString();
                        }
                        if (!sv.Cells[i + 5, 10].Text.Contains("--"))
                        {
                            sv.Cells[i + 5, 10].Text = tsdzsklist[i].JMSE.ToString();
                        }
                        if (!sv.Cells[i + 5, 11].Text.Contains("--"))
                        {
                            sv.Cells[i + 5, 11].Text = tsdzsklist[i].YDZSE.ToString();
                        }
                        if (!sv.Cells[i + 5, 12].Text.Contains("--"))
                        {
                            sv.Cells[i + 5, 12].Text = tsdzsklist[i].YJDZSE.ToString();
                        }
                        if (!sv.Cells[i + 5, 13].Text.Contains("--"))
                        {
                            sv.Cells[i + 5, 13].Text = tsdzsklist[i].DZHS.ToString();
                        }
                        if (!sv.Cells[i + 5, 14].Text.Contains("--"))
                        {
                            // BZ and Flag1 go through Convert.ToString rather than an instance
                            // ToString call, so a null value does not throw here.
                            sv.Cells[i + 5, 14].Text = Convert.ToString(tsdzsklist[i].BZ);
                        }
                        if (!sv.Cells[i + 5, 15].Text.Contains("--"))
                        {
                            sv.Cells[i + 5, 15].Text = Convert.ToString(tsdzsklist[i].Flag1);
                        }
                    }
                    // Runs after every line has been added and filled, so the line formulas cover
                    // the final row count.
                    AddLineFormula(true);
                }
                else
                {


                    #region 2
                    // Default branch: the header period becomes the current calendar month.
                    // BeginTime is the 1st, and EndTime is the 1st of the next month minus one
                    // day; in February of a non-leap year that gives the 1st to the 28th.
                    try
                    {
                        DateTime dt = DateTime.Now;

                        DateTime BeginTime = new DateTime(dt.Year, dt.Month, 1);
                        // RowCount - 8 below is the last line that Check_Data scans for this sheet
                        // (its loop stops before RowCount - 7). The casts require those cells to
                        // already be DateTimeCellType.
                        DateTime EndTime = BeginTime.AddMonths(1).AddDays(-1);
                        sv.Cells[2, 12].Text = BeginTime.ToShortDateString().ToString();

                        sv.Cells[3, 12].Text = EndTime.ToShortDateString().ToString();
                        ((DateTimeCellType)sv.Cells[sv.RowCount - 8, 3].CellType).DateDefault = DateTime.Now;
                        ((DateTimeCellType)sv.Cells[sv.RowCount - 8, 4].CellType).DateDefault = DateTime.Now;
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                    #endregion

                    // A new form starts with formulas on, then gets its application period and the
                    // SetBGMZsxm setup.
                    tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                    LoadApplicationPeriod();
                    SetBGMZsxm();
                }
                FpSOperater.DisplayBBZT(fpSpread1, sbyf);
                #endregion
            }
        }
        /// <summary>
        /// Fills the detail sheet in the same two ways as the summary sheet, with lines starting at
        /// row 4 and 29 columns, from 0 to 28.
        /// </summary>
        private void LoadEntrustedDetailSheet(SheetView sv)
        {
            if ((int)sv.Tag == 1502)
            {
                string sbyf = TS_SB_Date.TS_SB_WTDZSKMonth();

                // The header here puts its labels and the company values into rows 1 and 2 of
                // column 0.
                sv.Cells[1, 0].Text = string.Format("纳税人识别号{0}", PublicInfo.Sys_Comp.NSRSBH);
                sv.Cells[2, 0].Text = string.Format("纳税人名称：（盖章）{0}", PublicInfo.Sys_Comp.NSRMC);

                #region wtdzsk_jmmxb_jms
                // Sets up the list for columns 17 and 18 from row 4. A failure there is only
                // logged, so loading goes on without the list.
                try
                {
                    FpSOperater.SetWTDZSKJmListName(sv, 4, 17, "wtdzsk_jmmxb_jms");
                    FpSOperater.SetWTDZSKJmListName(sv, 4, 18, "wtdzsk_jmmxb_jms");
                }
                catch (Exception ex1)
                {
                    Log.Error(ex1);
                }
                #endregion

                // Same lookup as the summary sheet, with table 1502; null leads to the default
                // branch.
                TS_BB_BSY tsbb = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 1502, sbyf);


                if (tsbb != null)
                {
                    if (tsbb.SFGSJY == 1)
                    {
                        tsbFormula.Checked = true;
                        this.tsbFormula_CheckedChanged(null, null);
                    }
                    else
                    {
                        tsbFormula.Checked = false;
                        this.tsbFormula_CheckedChanged(null, null);
                    }
                    IList<TS_WTDZSK_MXBGB> tsdzsklist = BLLFactory.BLLInstance.CreateTS_WTDZSK_MXBGB().GetModelList("BXH=" + tsbb.BXH);
                    // Same growth rule as the summary sheet: one added line for each saved line
                    // beyond the second.
                    for (int i = 1; i <= tsdzsklist.Count; i++)
                    {
                        if (i > 2)
                        {
                            tsbAddLine_TS_WTDZSK_MXBGB();
                        }
                    }
                    // Saved line i lands in row i + 4. Each column is written only when its
                    // current text has no "--".
                    for (int i = 0; i < tsdzsklist.Count; i++)
                    {
                        // the 合计 row, saved as the last line, keeps its own cells (its sums are the formulas set below)
                        if (sv.Cells[i + 4, 0].Text == "合计")
                        {
                            continue;
                        }
                        if (!sv.Cells[i + 4, 0].Text.Contains("--"))
                        {
                            sv.Cells[i + 4, 0].Text = tsdzsklist[i].BDZNSRSBH;
                        }
                        if (!sv.Cells[i + 4, 1].Text.Contains("--"))
                        {
                            sv.Cells[i + 4, 1].Text = tsdzsklist[i].BDZNSRMC;
                        }
                        if (!sv.Cells[i + 4, 2].Text.Contains("--"))
                        {
                            sv.Cells[i + 4, 2].Text = tsdzsklist[i].BDZCBMC;
                        }
                        if (!sv.Cells[i + 4, 3].Text.Contains("--"))
                        {
                            sv.Cells[i + 4, 3].Text = tsdzsklist[i].BDZCBSBH;
                        }
                        if (!sv.Cells[i + 4, 4].Text.Contains("--"))
                        {
                            // Flag1 shows its text before the first '|'. When it is null or empty
                            // the cell is cleared, so no template text is left behind.
                            if ((tsdzsklist[i].Flag1 ?? "") != "")
                            {
                                string[] xuanze1 = tsdzsklist[i].Flag1.ToString().Split(new char[] { '|' });
                                sv.Cells[i + 4, 4].Text = xuanze1[0];
                            }
                            else
                            {
                                sv.Cells[i + 4, 4].Text = "";
                            }
                        }
                        if (!sv.Cells[i + 4, 5].Text.Contains("--"))
                        {
                            // Flag2 is assigned through Value rather than Text, so the cell
                            // receives the typed value.
                            sv.Cells[i + 4, 5].Value = tsdzsklist[i].Flag2;
                        }
                        if (!sv.Cells[i + 4, 6].Text.Contains("--"))
                        {
                            sv.Cells[i + 4, 6].Text = tsdzsklist[i].Flag3;
                        }
                        if (!sv.Cells[i + 4, 7].Text.Contains("--"))
                        {
                            // SSHY, ZSXM and ZSPM in columns 7 to 9 are shown up to their first
                            // '|', as on the summary sheet, but without replacing the cell type.
                            if (tsdzsklist[i].SSHY.ToString() != "")
                            {
                                string[] xuanze2 = tsdzsklist[i].SSHY.ToString().Split(new char[] { '|' });
                                sv.Cells[i + 4, 7].Text = xuanze2[0];

                            }
                        }
                        if (!sv.Cells[i + 4, 8].Text.Contains("--"))
                        {
                            if (tsdzsklist[i].ZSXM.ToString() != "")
                            {
                                string[] xuanze3 = tsdzsklist[i].ZSXM.ToString().Split(new char[] { '|' });
                                sv.Cells[i + 4, 8].Text = xuanze3[0];
                            }

                        }
                        if (!sv.Cells[i + 4, 9].Text.Contains("--"))
                        {
                            if (tsdzsklist[i].ZSPM.ToString() != "")
                            {
                                string[] xuanze4 = tsdzsklist[i].ZSPM.ToString().Split(new char[] { '|' });
                                sv.Cells[i + 4, 9].Text = xuanze4[0];
                            }

                        }
                        if (!sv.Cells[i + 4, 10].Text.Contains("--"))
                        {
                            sv.Cells[i + 4, 10].Text = tsdzsklist[i].ZSZM;
                        }
                        // Period dates follow the same 1900-01-01 sentinel rule as the summary
                        // sheet.
                        if (!sv.Cells[i + 4, 11].Text.Contains("--") && !string.IsNullOrEmpty(tsdzsklist[i].SKSSQQ + "") && tsdzsklist[i].SKSSQQ != DateTime.Parse("1900-01-01"))
                        {
                            sv.Cells[i + 4, 11].Text = tsdzsklist[i].SKSSQQ.ToString();
                        }
                        if (!sv.Cells[i + 4, 12].Text.Contains("--") && !string.IsNullOrEmpty(tsdzsklist[i].SKSSQZ + "") && tsdzsklist[i].SKSSQZ != DateTime.Parse("1900-01-01"))
                        {
                            sv.Cells[i + 4, 12].Text = tsdzsklist[i].SKSSQZ.ToString();
                        }
                        if (!sv.Cells[i + 4, 13].Text.Contains("--"))
                        {
                            sv.Cells[i + 4, 13].Text = tsdzsklist[i].JSYJ.ToString();
                        }
                        if (!sv.Cells[i + 4, 14].Text.Contains("--"))
                        {
                            sv.Cells[i + 4, 14].Text = tsdzsklist[i].SL.ToString();
                        }
                        if (!sv.Cells[i + 4, 15].Text.Contains("--"))
                        {
                            sv.Cells[i + 4, 15].Text = tsdzsklist[i].DWSE.ToString();
                        }
                        if (!sv.Cells[i + 4, 16].Text.Contains("--"))
                        {
                            sv.Cells[i + 4, 16].Text = tsdzsklist[i].YNSE.ToString();
                        }
                        if (!sv.Cells[i + 4, 17].Text.Contains("--"))
                        {
                            sv.Cells[i + 4, 17].Text = Convert.ToString(tsdzsklist[i].JMXZDM);
                        }
                        if (!sv.Cells[i + 4, 18].Text.Contains("--"))
                        {
                            sv.Cells[i + 4, 18].Text = Convert.ToString(tsdzsklist[i].JMXZDM);
                        }
                        if (!sv.Cells[i + 4, 19].Text.Contains("--"))
                        {
                            sv.Cells[i + 4, 19].Text = tsdzsklist[i].JMSE.ToString();
                        }
                        if (!sv.Cells[i + 4, 23].Text.Contains("--"))
                        {
                            sv.Cells[i + 4, 23].Text = tsdzsklist[i].YJSK.ToString();
                        }
                        if (!sv.Cells[i + 4, 21].Text.Contains("--"))
                        {
                            sv.Cells[i + 4, 21].Text = tsdzsklist[i].YDZSE.ToString();
                        }
                        if (!sv.Cells[i + 4, 25].Text.Contains("--"))
                        {
                            sv.Cells[i + 4, 25].Text = tsdzsklist[i].YJDZSE.ToString();
                        }
                        if (!sv.Cells[i + 4, 26].Text.Contains("--"))
                        {
                            sv.Cells[i + 4, 26].Text = Convert.ToString(tsdzsklist[i].SYBZ);
                        }
                        if (!sv.Cells[i + 4, 27].Text.Contains("--"))
                        {
                            sv.Cells[i + 4, 27].Text = Convert.ToString(tsdzsklist[i].SYBH);
                        }
                        if (!sv.Cells[i + 4, 28].Text.Contains("--"))
                        {
                            sv.Cells[i + 4, 28].Text = Convert.ToString(tsdzsklist[i].SYZL);
                        }
                    }
                    // Runs after all lines are filled, as on the summary sheet.
                    AddLineFormula(true);

                }
                else
                {
                    // Default branch: formulas on and application period loaded. RowCount - 3 is
                    // the last line that Check_Data scans here (its loop stops before RowCount -
                    // 2), and its columns 11 and 12 get today as their date default.
                    tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                    LoadApplicationPeriod();
                    ((DateTimeCellType)sv.Cells[sv.RowCount - 3, 11].CellType).DateDefault = DateTime.Now;
                    ((DateTimeCellType)sv.Cells[sv.RowCount - 3, 12].CellType).DateDefault = DateTime.Now;
                }
                FpSOperater.DisplayBBZT(fpSpread1, sbyf);
            }
        }


        /// <summary>
        /// Called only from the default branches of both loaders. Both steps work on whichever
        /// sheet is active.
        /// </summary>
        private void LoadApplicationPeriod()
        {
            LoadApplicationPeriodFromDb();
            SaveSQLJ();
        }
        private void LoadApplicationPeriodFromDb()
        {
            SheetView sv = this.fpSpread1.ActiveSheet;
            string sbyf = TS_SB_Date.MonthStringLast;
        }
        private void LoadApplicationPeriodFromXml()
        {
            SheetView sv = this.fpSpread1.ActiveSheet;
        }

        private void SaveSQLJ()
        {
            SheetView sv = this.fpSpread1.ActiveSheet;


        }

        private void SaveSQSJ()
        {
            SheetView sv = this.fpSpread1.ActiveSheet;
            string sbyf = TS_SB_Date.MonthStringL;
        }

        /// <summary>
        /// Returns false at the first bad cell, after showing a warning, and returns true when
        /// nothing fails. StopCellEditing runs first, so text still being typed is committed before
        /// it is read.
        /// </summary>
        private bool Check_Data(SheetView sv)
        {
            fpSpread1.StopCellEditing();
            if ((int)sv.Tag == 1501)
            {
                // Summary lines are rows 5 through RowCount - 8. Both period dates are required,
                // and any other column is not checked.
                for (int i = 5; i < sv.RowCount - 7; i++)
                {
                    string bdzsklqq = sv.Cells[i, 3].Text.Trim();
                    string bdzsklqz = sv.Cells[i, 4].Text.Trim();

                    if (string.IsNullOrEmpty(bdzsklqq))
                    {
                        MessageEx.ShowWarnMsg("被代征人税款所属期起不能为空，请重新选择");
                        return false;
                    }
                    if (string.IsNullOrEmpty(bdzsklqz))
                    {
                        MessageEx.ShowWarnMsg("被代征人税款所属期止不能为空，请重新选择");
                        return false;
                    }
                }
            }
            if ((int)sv.Tag == 1502)
            {
                // Detail lines are rows 4 through RowCount - 3. Row numbers in the messages are
                // one-based, so i = 4 is reported as 第5行.
                for (int i = 4; i < sv.RowCount - 2; i++)
                {
                    string bdznsrsbh = sv.Cells[i, 0].Text.Trim();
                    // The length is checked after Trim: 18 characters pass, 14 or 21 fail, and an
                    // empty cell fails too.
                    if (bdznsrsbh.Length < 15 || bdznsrsbh.Length > 20)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n第" + (i + 1) + "行被代征纳税人识别号长度必须为15位至20位，保存失败!");
                        return false;
                    }
                    string sshy = sv.Cells[i, 7].Text.Trim();
                    if (string.IsNullOrEmpty(sshy))
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n第" + (i + 1) + "行所属行业不能为空，保存失败!");
                        return false;
                    }
                    string zsxm = sv.Cells[i, 8].Text.Trim();
                    if (string.IsNullOrEmpty(zsxm))
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n第" + (i + 1) + "行征收项目为空，保存失败!");
                        return false;
                    }
                    string zspm = sv.Cells[i, 9].Text.Trim();
                    if (string.IsNullOrEmpty(zspm))
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n第" + (i + 1) + "行征收品目不能为空，保存失败!");
                        return false;
                    }

                    string sklqq = sv.Cells[i, 11].Text.Trim();
                    if (string.IsNullOrEmpty(sklqq))
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n第" + (i + 1) + "行税款所属期起不能为空，保存失败!");
                        return false;
                    }
                    string sklqz = sv.Cells[i, 12].Text.Trim();
                    if (string.IsNullOrEmpty(sklqz))
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n第" + (i + 1) + "行税款所属期止不能为空，保存失败!");
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Saving runs in three passes: activate every sheet, validate the loaded ones, then write
        /// all of them. A validation failure returns before anything is written.
        /// </summary>
        private void Save_SB_All()
        {
            frmProgress pFrm = new frmProgress();
            try
            {
                pFrm = new frmProgress();
                pFrm.Text = "正在保存报表...";
                for (int x = 0; x < fpSpread1.Sheets.Count; x++)
                {
                    // The percentage uses integer division; with 2 sheets it shows 0 and then 50.
                    pFrm.ProValue = (x * 100) / fpSpread1.Sheets.Count;
                    pFrm.Text = string.Format("正在保存“{0}”...", this.pubXMLFileLst[x].TS_BB_BXX.BJC);
                    try
                    {
                        // The tab-click and active-sheet handlers run for each sheet in turn. A
                        // sheet whose handlers throw is logged and skipped, and the loop goes on
                        // to the next sheet.
                        this.fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[x];
                        this.fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                        continue;//哪个有错跳过保存哪个
                    }
                }
                pFrm.Close();
                for (int xh = 0; xh < fpSpread1.Sheets.Count; xh++)
                {
                    // Entries are matched by bdh to the sheet Tag. Sheets whose data was never
                    // loaded are not validated.
                    TS_XMLFileInfoEx ex = this.pubXMLFileLst.FirstOrDefault(f => f.bdh == (int)fpSpread1.Sheets[xh].Tag);
                    if (!ex.IsLoadData)
                    {
                        continue;
                    }
                    // The first sheet that fails is made active so that its warning can be acted
                    // on, and the method returns without saving any sheet or writing the operation
                    // log.
                    if (!Check_Data(fpSpread1.Sheets[xh]))
                    {
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[xh];
                        return;
                    }

                }

                //保存文件
                pFrm = new frmProgress();
                pFrm.ProValue = 0;
                pFrm.Text = "正在保存报表...";
                pFrm.Show();
                for (int x = 0; x < fpSpread1.Sheets.Count; x++)
                {
                    pFrm.ProValue = (x * 100) / fpSpread1.Sheets.Count;
                    pFrm.Text = string.Format("正在保存“{0}”...", fpSpread1.Sheets[x].SheetName);
                    // Each sheet is written by its Tag, and then its editing flag is cleared. A
                    // sheet with any other Tag only has its flag cleared.
                    if ((int)fpSpread1.Sheets[x].Tag == 1501)
                    {
                        SaveTS_WTDZSK_BGB(fpSpread1.Sheets[x]);
                    }
                    if ((int)fpSpread1.Sheets[x].Tag == 1502)
                    {
                        SaveTS_WTDZSK_MXBGB(fpSpread1.Sheets[x]);
                    }
                    FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.Sheets[x].Tag, false);
                }
                pFrm.Close();
                this.Activate();
                MessageEx.ShowOkMsg("全部保存成功！");
            }
            catch (Exception ex)
            {
                pFrm.Close();
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
            }
            // Reached after a full save and after a caught error, but not after the early return
            // on a failed check.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog(string.Format("委托代征税款-全部保存数据"));
        }
    }
}
