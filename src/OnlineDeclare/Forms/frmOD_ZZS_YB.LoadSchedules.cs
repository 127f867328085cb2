/*
 * Fills the FarPoint Spread sheets of three attached schedules on this declaration form, with a
 * second row layout, marked by the 1610 suffix, for the first two. Each loader writes the period
 * span and taxpayer name into the header cells, then asks OD_BB_BSY for the saved record matching
 * the taxpayer's NSRSBH, a fixed schedule number (101, 102 or 103) and the period from GetSq. If a
 * record exists, its SFGSJY sets the tsbFormula toggle and its detail rows, fetched by BXH, are
 * copied into the grid. Otherwise formula mode is switched on and LoadSQSJ is called. The FLZL1
 * and FLZL2 loaders then lock cells based on flags in PublicInfo.Sys_Comp, a config entry and an
 * optional text file.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Public;
using System.Windows.Forms;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.ClassLib;
using FarPoint.Win.Spread;
using FarPoint.Win;
using System.IO;
using visual = System.Windows.Forms.Application;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_ZZS_YB : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        /// <summary>
        /// Loads the first schedule in its older layout, where line LC sits on grid row LC + 6.
        /// Header and rate labels are written first, then saved data or LoadSQSJ, then locking.
        /// Lock flags are only set after the values are written, and a locked cell still receives
        /// saved text because writing Text ignores Locked.
        /// </summary>
        private void Load_SB_2FLZL1(SheetView sv)
        {
            // Period key passed to the OD_BB_BSY lookup, so the record found belongs to the period
            // shown in the header.
            string sq = GetSq();
            string prerate = null;
            // The unboxing cast needs sv.Tag to hold a boxed int, or it throws
            // InvalidCastException. Only a sheet tagged 101 reads the DJZRXMYZL rate from config.
            if ((Int32)sv.Tag == 101)
            {
                prerate = new OD_SB_Config().GetValue(EnumOD_SB_Config.DJZRXMYZL);
            }
            // When the rate is null or empty, rows 20 and 21 of column 2 keep their template text.
            // For example, a stored "0.03" times 100 gives the decimal 3.00, so both cells read
            // 预征率3.00%.
            if (!string.IsNullOrEmpty(prerate))
            {
                sv.Cells[20, 2].Text = string.Format("预征率{0}%", Convert.ToDecimal(prerate) * Convert.ToDecimal(100));
                sv.Cells[21, 2].Text = string.Format("预征率{0}%", Convert.ToDecimal(prerate) * Convert.ToDecimal(100));
            }
            // Row 2 and row 3 of column 0 are header cells holding the period span and the
            // taxpayer name. Both are rewritten on every load.
            sv.Cells[2, 0].Text = GetSpanString();
            sv.Cells[3, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            // Looks up the saved header record for schedule 101. A null result means nothing was
            // saved for this taxpayer and period, and the code takes the else branch further down.
            OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 101, sq);
            if (model != null)
            {
                // Both branches set the toggle and then call its handler directly, with null for
                // sender and args. The handler must therefore not rely on either argument.
                if (model.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                // Detail rows are fetched with a filter string built from the header's BXH. Each
                // row's LC gives its line number on the sheet.
                IList<OD_ZZ_FLZL1> list = BLLInstance.CreateOD_ZZ_FLZL1().GetModelList("BXH = " + model.BXH);
                // Fixed offset of 6 from LC to grid row: LC 1 lands on row 7 and LC 22 on row 28.
                int line = 6;
                for (int i = 0; i < list.Count; i++)
                {
                    // LC values above 22 have no row in this layout and are dropped. With LC 23
                    // the target row would be 29.
                    if (list[i].LC > 22)
                    {
                        continue;
                    }
                    line = 6;
                    // A cell whose template text contains "--" is a not-applicable slot and keeps
                    // that marker. The same test guards each of the fourteen columns from 4 to 17,
                    // each holding one field of the row.
                    if (!sv.Cells[list[i].LC + line, 4].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + line, 4].Text = list[i].KJSKZZSZYFP_XSE.ToString();
                    }
                    if (!sv.Cells[list[i].LC + line, 5].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + line, 5].Text = list[i].KJSKZZSZYFP_YNSE.ToString();
                    }
                    if (!sv.Cells[list[i].LC + line, 6].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + line, 6].Text = list[i].KJQTFP_XSE.ToString();
                    }
                    if (!sv.Cells[list[i].LC + line, 7].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + line, 7].Text = list[i].KJQTFP_YNSE.ToString();
                    }
                    if (!sv.Cells[list[i].LC + line, 8].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + line, 8].Text = list[i].WKJFP_XSE.ToString();
                    }
                    if (!sv.Cells[list[i].LC + line, 9].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + line, 9].Text = list[i].WKJFP_YNSE.ToString();
                    }
                    if (!sv.Cells[list[i].LC + line, 10].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + line, 10].Text = list[i].NSJCTZ_XSE.ToString();
                    }
                    if (!sv.Cells[list[i].LC + line, 11].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + line, 11].Text = list[i].NSJCTZ_YNSE.ToString();
                    }
                    if (!sv.Cells[list[i].LC + line, 12].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + line, 12].Text = list[i].HJ_XSE.ToString();
                    }
                    if (!sv.Cells[list[i].LC + line, 13].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + line, 13].Text = list[i].HJ_YNSE.ToString();
                    }
                    if (!sv.Cells[list[i].LC + line, 14].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + line, 14].Text = list[i].JSHJ.ToString();
                    }
                    if (!sv.Cells[list[i].LC + line, 15].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + line, 15].Text = list[i].YSFWKCXMBJSJKCJE.ToString();
                    }
                    if (!sv.Cells[list[i].LC + line, 16].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + line, 16].Text = list[i].KCH_XSE.ToString();
                    }
                    if (!sv.Cells[list[i].LC + line, 17].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + line, 17].Text = list[i].KCH_YNSE.ToString();
                    }
                }
            }
            else
            {
                // No saved record: formula mode is forced on and LoadSQSJ supplies the initial
                // content instead of saved rows.
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
                this.LoadSQSJ();
            }

            // Extra row locking applies only when QYDM is 23. For any other value, rows 20 to 22
            // stay as the template left them.
            if (PublicInfo.Sys_Comp.QYDM == 23)
            {
                OD_SB_Confg model1 = BLLFactory.BLLInstance.CreateOD_SB_Config().GetModel(PublicInfo.Sys_Comp.NSRSBH, EnumOD_SB_Config.DJZRXMYZLKZ.ToString());
                if (model1 != null)
                {
                    // With a config entry present, locking happens only when its value converts to
                    // 1. Any other value skips all of the locking below.
                    int bz = OD_DataConvert.GetInt32FromCellText(model1.Value);
                    if (bz == 1)
                    {
                        int bz1 = 1;
                        // The file is looked for under OnlineDeclare in the application startup
                        // folder, read one identifier per line. A line has to equal NSRSBH
                        // exactly, with no trimming, to set bz1 to 2. Duplicate lines change
                        // nothing.
                        if (File.Exists(visual.StartupPath + "\\OnlineDeclare\\zzsfb1kz.txt"))
                        {
                            string[] nsrArr = File.ReadAllLines(Path.Combine(visual.StartupPath, @"OnlineDeclare\zzsfb1kz.txt"));
                            foreach (string nsrsbh in nsrArr)
                            {
                                if (PublicInfo.Sys_Comp.NSRSBH == nsrsbh)
                                {
                                    bz1 = 2;
                                }
                            }
                        }
                        // bz1 1, meaning no file or no match, locks rows 21 and 22 from column 4
                        // to 17. bz1 2 locks rows 20 and 22 instead, so exactly one of rows 20 and
                        // 21 stays editable.
                        if (bz1 == 1)
                        {
                            FpSOperater.LockBlock(sv, 21, 21, 4, 17);
                            FpSOperater.LockBlock(sv, 22, 22, 4, 17);
                        }
                        else if (bz1 == 2)
                        {
                            FpSOperater.LockBlock(sv, 20, 20, 4, 17);
                            FpSOperater.LockBlock(sv, 22, 22, 4, 17);
                        }

                    }
                }
                else
                {
                    // With no DJZRXMYZLKZ entry at all, the same file check and locking run
                    // unconditionally. A missing entry therefore behaves like a value of 1.
                    int bz1 = 1;
                    if (File.Exists(visual.StartupPath + "\\OnlineDeclare\\zzsfb1kz.txt"))
                    {
                        string[] nsrArr = File.ReadAllLines(Path.Combine(visual.StartupPath, @"OnlineDeclare\zzsfb1kz.txt"));
                        foreach (string nsrsbh in nsrArr)
                        {
                            if (PublicInfo.Sys_Comp.NSRSBH == nsrsbh)
                            {
                                bz1 = 2;
                            }
                        }
                    }
                    if (bz1 == 1)
                    {
                        FpSOperater.LockBlock(sv, 21, 21, 4, 17);
                        FpSOperater.LockBlock(sv, 22, 22, 4, 17);
                    }
                    else if (bz1 == 2)
                    {
                        FpSOperater.LockBlock(sv, 20, 20, 4, 17);
                        FpSOperater.LockBlock(sv, 22, 22, 4, 17);
                    }
                }
            }

            // Line labels read from column 3 that keep columns 12, 13, 14 and 16 editable. The
            // labels are matched as trimmed text, which is why codes such as 13a can be listed.
            List<string> unlockLC = new List<string>() { "6", "7", "14", "15", "13a", "13b", "13c" };
            for (int i = 1; i <= 22; i++)
            {
                string lc = sv.Cells[i + 6, 3].Text.Trim();
                if (unlockLC.Contains(lc))
                {
                    continue;
                }
                else
                {
                    // Column 15 is left out, so it keeps whatever lock state the template or
                    // earlier steps gave it.
                    sv.Cells[i + 6, 12].Locked = true;
                    sv.Cells[i + 6, 13].Locked = true;
                    sv.Cells[i + 6, 14].Locked = true;
                    sv.Cells[i + 6, 16].Locked = true;
                }
            }

            //等于0时不放开
            if (PublicInfo.Sys_Comp.ZZ_YBYWFW == 0)
            {
                // Locks rows 12, 13, 23 and 24 across every column from 4 to the sheet's last
                // column. This runs only in the zero case named by the comment above.
                for (int c = 4; c < sv.ColumnCount; c++)
                {
                    sv.Cells[12, c].Locked = true;
                    sv.Cells[13, c].Locked = true;
                    sv.Cells[23, c].Locked = true;
                    sv.Cells[24, c].Locked = true;
                }
            }
            // Column 17 on rows 10, 11, 16 and 19 is unlocked after the block locks above. None of
            // those rows is locked by the ZZ_YBYWFW loop, so the order does not matter here.
            sv.Cells[10, 17].Locked = false;
            sv.Cells[11, 17].Locked = false;
            sv.Cells[16, 17].Locked = false;
            sv.Cells[19, 17].Locked = false;
            // Row 14 is locked from column 4 onward in every case, regardless of any flag.
            for (int c = 4; c < sv.ColumnCount; c++)
            {
                sv.Cells[14, c].Locked = true;
            }
        }

        /// <summary>
        /// Loads the same schedule in the 1610 layout, which has one extra line: the bound moves to
        /// LC 23 and every fixed row below the data start is shifted down by one. The lookup still
        /// uses schedule number 101.
        /// </summary>
        private void Load_SB_2FLZL1_1610(SheetView sv)
        {
            string sq = GetSq();
            string prerate = null;
            // Only a sheet tagged 1011610 reads the rate. The same boxed-int precondition on Tag
            // applies as in the older loader.
            if ((Int32)sv.Tag == 1011610)
            {
                prerate = new OD_SB_Config().GetValue(EnumOD_SB_Config.DJZRXMYZL);
            }
            if (!string.IsNullOrEmpty(prerate))
            {
                // The rate labels sit on rows 21 and 22 here, one below the older layout.
                sv.Cells[21, 2].Text = string.Format("预征率{0}%", Convert.ToDecimal(prerate) * Convert.ToDecimal(100));
                sv.Cells[22, 2].Text = string.Format("预征率{0}%", Convert.ToDecimal(prerate) * Convert.ToDecimal(100));
            }
            sv.Cells[2, 0].Text = GetSpanString();
            sv.Cells[3, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 101, sq);
            if (model != null)
            {
                if (model.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_ZZ_FLZL1> list = BLLInstance.CreateOD_ZZ_FLZL1().GetModelList("BXH = " + model.BXH);
                int line = 6;
                for (int i = 0; i < list.Count; i++)
                {
                    // Still LC + 6, so LC 23 maps to row 29, the last data row of this layout.
                    if (list[i].LC > 23)
                    {
                        continue;
                    }
                    line = 6;
                    if (!sv.Cells[list[i].LC + line, 4].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + line, 4].Text = list[i].KJSKZZSZYFP_XSE.ToString();
                    }
                    if (!sv.Cells[list[i].LC + line, 5].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + line, 5].Text = list[i].KJSKZZSZYFP_YNSE.ToString();
                    }
                    if (!sv.Cells[list[i].LC + line, 6].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + line, 6].Text = list[i].KJQTFP_XSE.ToString();
                    }
                    if (!sv.Cells[list[i].LC + line, 7].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + line, 7].Text = list[i].KJQTFP_YNSE.ToString();
                    }
                    if (!sv.Cells[list[i].LC + line, 8].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + line, 8].Text = list[i].WKJFP_XSE.ToString();
                    }
                    if (!sv.Cells[list[i].LC + line, 9].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + line, 9].Text = list[i].WKJFP_YNSE.ToString();
                    }
                    if (!sv.Cells[list[i].LC + line, 10].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + line, 10].Text = list[i].NSJCTZ_XSE.ToString();
                    }
                    if (!sv.Cells[list[i].LC + line, 11].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + line, 11].Text = list[i].NSJCTZ_YNSE.ToString();
                    }
                    if (!sv.Cells[list[i].LC + line, 12].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + line, 12].Text = list[i].HJ_XSE.ToString();
                    }
                    if (!sv.Cells[list[i].LC + line, 13].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + line, 13].Text = list[i].HJ_YNSE.ToString();
                    }
                    if (!sv.Cells[list[i].LC + line, 14].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + line, 14].Text = list[i].JSHJ.ToString();
                    }
                    if (!sv.Cells[list[i].LC + line, 15].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + line, 15].Text = list[i].YSFWKCXMBJSJKCJE.ToString();
                    }
                    if (!sv.Cells[list[i].LC + line, 16].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + line, 16].Text = list[i].KCH_XSE.ToString();
                    }
                    if (!sv.Cells[list[i].LC + line, 17].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + line, 17].Text = list[i].KCH_YNSE.ToString();
                    }
                }
            }
            else
            {
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
                this.LoadSQSJ();
            }

            // The same QYDM 23 gate and config and file rules as the older loader, with every
            // locked row moved down one. bz1 1 locks rows 22 and 23, and bz1 2 locks rows 21 and
            // 23.
            if (PublicInfo.Sys_Comp.QYDM == 23)
            {
                OD_SB_Confg model1 = BLLFactory.BLLInstance.CreateOD_SB_Config().GetModel(PublicInfo.Sys_Comp.NSRSBH, EnumOD_SB_Config.DJZRXMYZLKZ.ToString());
                if (model1 != null)
                {
                    int bz = OD_DataConvert.GetInt32FromCellText(model1.Value);
                    if (bz == 1)
                    {
                        int bz1 = 1;
                        if (File.Exists(visual.StartupPath + "\\OnlineDeclare\\zzsfb1kz.txt"))
                        {
                            string[] nsrArr = File.ReadAllLines(Path.Combine(visual.StartupPath, @"OnlineDeclare\zzsfb1kz.txt"));
                            foreach (string nsrsbh in nsrArr)
                            {
                                if (PublicInfo.Sys_Comp.NSRSBH == nsrsbh)
                                {
                                    bz1 = 2;
                                }
                            }
                        }
                        if (bz1 == 1)
                        {
                            FpSOperater.LockBlock(sv, 22, 22, 4, 17);
                            FpSOperater.LockBlock(sv, 23, 23, 4, 17);
                        }
                        else if (bz1 == 2)
                        {
                            FpSOperater.LockBlock(sv, 21, 21, 4, 17);
                            FpSOperater.LockBlock(sv, 23, 23, 4, 17);
                        }

                    }
                }
                else
                {
                    int bz1 = 1;
                    if (File.Exists(visual.StartupPath + "\\OnlineDeclare\\zzsfb1kz.txt"))
                    {
                        string[] nsrArr = File.ReadAllLines(Path.Combine(visual.StartupPath, @"OnlineDeclare\zzsfb1kz.txt"));
                        foreach (string nsrsbh in nsrArr)
                        {
                            if (PublicInfo.Sys_Comp.NSRSBH == nsrsbh)
                            {
                                bz1 = 2;
                            }
                        }
                    }
                    if (bz1 == 1)
                    {
                        FpSOperater.LockBlock(sv, 22, 22, 4, 17);
                        FpSOperater.LockBlock(sv, 23, 23, 4, 17);
                    }
                    else if (bz1 == 2)
                    {
                        FpSOperater.LockBlock(sv, 21, 21, 4, 17);
                        FpSOperater.LockBlock(sv, 23, 23, 4, 17);
                    }
                }
            }

            // Here rows are chosen by index rather than by label. i runs 0 to 22, covering grid
            // rows 7 to 29. Indices 6, 7 and 14 to 18 (grid rows 13, 14 and 21 to 25) keep columns
            // 12, 13, 14 and 16 as they are; every other row has them locked.
            for (int i = 0; i < 23; i++)
            {
                if (i == 6 || i == 7 || i == 14 || i == 15 || i == 16 || i == 17 || i == 18)
                {
                    continue;
                }
                else
                {
                    sv.Cells[i + 7, 12].Locked = true;
                    sv.Cells[i + 7, 13].Locked = true;
                    sv.Cells[i + 7, 14].Locked = true;
                    sv.Cells[i + 7, 16].Locked = true;
                }
            }
            //等于0时不放开
            if (PublicInfo.Sys_Comp.ZZ_YBYWFW == 0)
            {
                // The same zero-case lock as the older layout, moved down one row to rows 13, 14,
                // 24 and 25.
                for (int c = 4; c < sv.ColumnCount; c++)
                {
                    sv.Cells[13, c].Locked = true;
                    sv.Cells[14, c].Locked = true;
                    sv.Cells[24, c].Locked = true;
                    sv.Cells[25, c].Locked = true;
                }
            }
            // Unlocks column 17 on rows 9, 11, 12, 17 and 20.
            sv.Cells[9, 17].Locked = false;
            sv.Cells[11, 17].Locked = false;
            sv.Cells[12, 17].Locked = false;
            sv.Cells[17, 17].Locked = false;
            sv.Cells[20, 17].Locked = false;
            // Row 15 is locked from column 4 onward in every case.
            for (int c = 4; c < sv.ColumnCount; c++)
            {
                sv.Cells[15, c].Locked = true;
            }

            // This later assignment wins over the unlock above, so cell [9,17] ends up locked.
            sv.Cells[9, 17].Locked = true;
        }

        /// <summary>
        /// Loads the second schedule. Its saved rows are laid out by position in the list rather
        /// than by an LC bound. Optional locking of row 8 comes before the data load, and locking
        /// of row 12 comes after it.
        /// </summary>
        private void Load_SB_3FLZL2(SheetView sv)
        {
            // When QYDM is 22 and SFFDQ_BZ is 0, columns 5 to 7 of row 8 are locked. They can
            // still be filled by the load below, since only editing is blocked.
            if (PublicInfo.Sys_Comp.QYDM == 22)
            {
                if (PublicInfo.Sys_Comp.SFFDQ_BZ == 0)
                {
                    for (int i = 0; i < 3; i++)
                    {
                        sv.Cells[8, 5 + i].Locked = true;
                    }
                }
            }
            string sq = GetSq();
            sv.Cells[2, 0].Text = GetSpanString();
            // This header label differs from the first schedule's: it omits the （公章） suffix.
            sv.Cells[3, 0].Text = string.Format("纳税人名称：{0}", PublicInfo.Sys_Comp.NSRMC);
            // Schedule number 102 selects this schedule's saved record for the same taxpayer and
            // period.
            OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 102, sq);
            if (model != null)
            {
                if (model.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                // The placement depends on the order in which GetModelList returns rows, because
                // the section a row falls into is chosen by its index.
                IList<OD_ZZ_FLZL2> list = BLLInstance.CreateOD_ZZ_FLZL2().GetModelList("BXH = " + model.BXH);
                // The saved rows are placed by list position, not by LC. Positions 0–12, 13–23,
                // 24–34 and 35–36 fall into four sections, offset by 5, 7, 9 and 11 grid rows, to
                // make room for the section headings. The `i < list.Count` guard makes a short
                // list fill only the sections it reaches.
                for (int i = 0; i <= 12; i++)
                {
                    if (i < list.Count)
                    {
                        if (!sv.Cells[list[i].LC + 5, 5].Text.Contains("--"))
                        {
                            sv.Cells[list[i].LC + 5, 5].Text = list[i].FS.ToString();
                        }
                        if (!sv.Cells[list[i].LC + 5, 6].Text.Contains("--"))
                        {
                            sv.Cells[list[i].LC + 5, 6].Text = list[i].JE.ToString();
                        }
                        if (!sv.Cells[list[i].LC + 5, 7].Text.Contains("--"))
                        {
                            sv.Cells[list[i].LC + 5, 7].Text = list[i].SE.ToString();
                        }
                    }
                }

                // The second section writes only SE, and writes it into column 5. Columns 6 and 7
                // of those rows are never filled from saved data.
                for (int i = 13; i <= 23; i++)
                {
                    if (i < list.Count)
                    {
                        if (!sv.Cells[list[i].LC + 7, 5].Text.Contains("--"))
                        {
                            sv.Cells[list[i].LC + 7, 5].Text = list[i].SE.ToString();
                        }
                    }
                }

                // The third section uses offset 9. A row at index 24 with LC 1 would land on grid
                // row 10.
                for (int i = 24; i <= 34; i++)
                {
                    if (i < list.Count)
                    {
                        if (!sv.Cells[list[i].LC + 9, 5].Text.Contains("--"))
                        {
                            sv.Cells[list[i].LC + 9, 5].Text = list[i].FS.ToString();
                        }
                        if (!sv.Cells[list[i].LC + 9, 6].Text.Contains("--"))
                        {
                            sv.Cells[list[i].LC + 9, 6].Text = list[i].JE.ToString();
                        }
                        if (!sv.Cells[list[i].LC + 9, 7].Text.Contains("--"))
                        {
                            sv.Cells[list[i].LC + 9, 7].Text = list[i].SE.ToString();
                        }
                    }
                }

                // The last section holds at most two rows, indexes 35 and 36. Any rows past index
                // 36 are ignored.
                for (int i = 35; i <= 36; i++)
                {
                    if (i < list.Count)
                    {
                        if (!sv.Cells[list[i].LC + 11, 5].Text.Contains("--"))
                        {
                            sv.Cells[list[i].LC + 11, 5].Text = list[i].FS.ToString();
                        }
                        if (!sv.Cells[list[i].LC + 11, 6].Text.Contains("--"))
                        {
                            sv.Cells[list[i].LC + 11, 6].Text = list[i].JE.ToString();
                        }
                        if (!sv.Cells[list[i].LC + 11, 7].Text.Contains("--"))
                        {
                            sv.Cells[list[i].LC + 11, 7].Text = list[i].SE.ToString();
                        }
                    }
                }

            }
            else
            {
                // With no saved record, formula mode is forced on and LoadSQSJ is called, as in
                // the other loaders.
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
                this.LoadSQSJ();
            }

            //先买后卖企业
            if (PublicInfo.Sys_Comp.SD_SFFSDKDJYW == 0)
            {
                // Columns 5 to 7 of row 12 are locked only when SD_SFFSDKDJYW is 0. This runs
                // after the data load, so saved values there still appear.
                FpSOperater.LockBlock(sv, 12, 12, 5, 7);
            }
        }

        /// <summary>
        /// Loads the second schedule's 1610 layout. Its code matches the older loader step for
        /// step, including the QYDM 22 lock, the section offsets and the row 12 lock. A change to
        /// either loader would need copying to the other to keep both layouts in line.
        /// </summary>
        private void Load_SB_3FLZL2_1610(SheetView sv)
        {
            if (PublicInfo.Sys_Comp.QYDM == 22)
            {
                if (PublicInfo.Sys_Comp.SFFDQ_BZ == 0)
                {
                    for (int i = 0; i < 3; i++)
                    {
                        sv.Cells[8, 5 + i].Locked = true;
                    }
                }
            }
            string sq = GetSq();
            sv.Cells[2, 0].Text = GetSpanString();
            sv.Cells[3, 0].Text = string.Format("纳税人名称：{0}", PublicInfo.Sys_Comp.NSRMC);
            // The lookup still uses schedule number 102, the same as the older layout.
            OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 102, sq);
            if (model != null)
            {
                if (model.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_ZZ_FLZL2> list = BLLInstance.CreateOD_ZZ_FLZL2().GetModelList("BXH = " + model.BXH);
                // The same position-based sections and row offsets as the older layout.
                for (int i = 0; i <= 12; i++)
                {
                    if (i < list.Count)
                    {
                        if (!sv.Cells[list[i].LC + 5, 5].Text.Contains("--"))
                        {
                            sv.Cells[list[i].LC + 5, 5].Text = list[i].FS.ToString();
                        }
                        if (!sv.Cells[list[i].LC + 5, 6].Text.Contains("--"))
                        {
                            sv.Cells[list[i].LC + 5, 6].Text = list[i].JE.ToString();
                        }
                        if (!sv.Cells[list[i].LC + 5, 7].Text.Contains("--"))
                        {
                            sv.Cells[list[i].LC + 5, 7].Text = list[i].SE.ToString();
                        }
                    }
                }

                for (int i = 13; i <= 23; i++)
                {
                    if (i < list.Count)
                    {
                        if (!sv.Cells[list[i].LC + 7, 5].Text.Contains("--"))
                        {
                            sv.Cells[list[i].LC + 7, 5].Text = list[i].SE.ToString();
                        }
                    }
                }

                for (int i = 24; i <= 34; i++)
                {
                    if (i < list.Count)
                    {
                        if (!sv.Cells[list[i].LC + 9, 5].Text.Contains("--"))
                        {
                            sv.Cells[list[i].LC + 9, 5].Text = list[i].FS.ToString();
                        }
                        if (!sv.Cells[list[i].LC + 9, 6].Text.Contains("--"))
                        {
                            sv.Cells[list[i].LC + 9, 6].Text = list[i].JE.ToString();
                        }
                        if (!sv.Cells[list[i].LC + 9, 7].Text.Contains("--"))
                        {
                            sv.Cells[list[i].LC + 9, 7].Text = list[i].SE.ToString();
                        }
                    }
                }

                for (int i = 35; i <= 36; i++)
                {
                    if (i < list.Count)
                    {
                        if (!sv.Cells[list[i].LC + 11, 5].Text.Contains("--"))
                        {
                            sv.Cells[list[i].LC + 11, 5].Text = list[i].FS.ToString();
                        }
                        if (!sv.Cells[list[i].LC + 11, 6].Text.Contains("--"))
                        {
                            sv.Cells[list[i].LC + 11, 6].Text = list[i].JE.ToString();
                        }
                        if (!sv.Cells[list[i].LC + 11, 7].Text.Contains("--"))
                        {
                            sv.Cells[list[i].LC + 11, 7].Text = list[i].SE.ToString();
                        }
                    }
                }

            }
            else
            {
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
                this.LoadSQSJ();
            }

            //先买后卖企业
            if (PublicInfo.Sys_Comp.SD_SFFSDKDJYW == 0)
            {
                FpSOperater.LockBlock(sv, 12, 12, 5, 7);
            }
        }

        /// <summary>
        /// Loads the third schedule. It has no rate labels and no conditional locking: it fills the
        /// header, then either copies saved rows or falls back to LoadSQSJ.
        /// </summary>
        private void Load_SB_4FLZL3(SheetView sv)
        {
            string sq = GetSq();
            sv.Cells[2, 0].Text = GetSpanString();
            sv.Cells[3, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            // Schedule number 103 selects the saved record.
            OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 103, sq);
            if (model != null)
            {
                if (model.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_ZZ_FLZL3> list = BLLInstance.CreateOD_ZZ_FLZL3().GetModelList("BXH = " + model.BXH);
                // Each row goes to grid row LC + 6, with no upper bound on LC. An LC beyond the
                // sheet's last row would therefore address a row outside the template.
                for (int i = 0; i < list.Count; i++)
                {
                    // Six value columns, 2 to 7, are filled in the order MSXSE, QCYE, BQFSE,
                    // BQYKCJE, BQSJKCJE, QMYE. Each one is skipped when the template cell contains
                    // "--".
                    if (!sv.Cells[list[i].LC + 6, 2].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 6, 2].Text = list[i].MSXSE.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 6, 3].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 6, 3].Text = list[i].QCYE.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 6, 4].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 6, 4].Text = list[i].BQFSE.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 6, 5].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 6, 5].Text = list[i].BQYKCJE.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 6, 6].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 6, 6].Text = list[i].BQSJKCJE.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 6, 7].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 6, 7].Text = list[i].QMYE.ToString();
                    }
                }
            }
            else
            {
                // Fallback when nothing is saved for this period: formula mode on, then LoadSQSJ.
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
                this.LoadSQSJ();
            }
        }
    }
}
