/*
 * Loads and saves land-use-tax declaration sheets for this form, moving values between fixed cells
 * of a FarPoint Spread sheet and the tax-service business layer. Each sheet hangs off a TS_BB_BSY
 * header record, found by the company's G3_djxh, a form number and the period in strSQ. The
 * header's BXH keys both the per-row detail records and a single TS_DSSBB_MAIN record. Loading
 * restores the formula-check flag (SFGSJY) and rebuilds the detail rows. Saving finds or creates
 * the header, stores the current formula flag, then replaces the details and the main record under
 * that BXH.
 */
#pragma warning disable 1591

namespace Pelbevio.eTax.TaxService.Forms
{
    using FarPoint.Win;
    using FarPoint.Win.Spread;
    using Pelbevio.eTax.Common.DBUtility;
    using Pelbevio.eTax.Common.Interface;
    using Pelbevio.eTax.Common.Model;
    using Pelbevio.eTax.Common.Utility;
    using Pelbevio.eTax.TaxService.BLLFactory;
    using Pelbevio.eTax.TaxService.ClassLib;
    using Pelbevio.eTax.TaxService.Model;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Windows.Forms;

    public partial class frmTS_TDSYS : Form, IFormState, ITS_SB_DeclareState
    {
        /// <summary>
        /// Fills sheet sv for form 21203001. Saved data is used if a header exists for the period;
        /// otherwise the sheet gets company defaults. In both cases the formula toolbar state is
        /// set and its handler is run, so the sheet matches the flag.
        /// </summary>
        private void LoadTDSYS21203001(SheetView sv)
        {
            // The header is the only link to saved data, and its BXH selects both the detail rows
            // and the main record below. A null result means nothing was saved for this company,
            // form and period.
            TS_BB_BSY ts_bb_bsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21203001, this.strSQ);
            if (ts_bb_bsy != null)
            {
                // Only a stored SFGSJY of exactly 1 turns formula checking on; any other value
                // turns it off.
                if (ts_bb_bsy.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    // The handler is called directly with null sender and args, so the formula
                    // state is applied now and does not depend on the CheckedChanged event firing.
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                // Detail rows are fetched by BXH. Each record fills one two-row block, in list
                // order.
                IList<TS_TDSYS_21203001> modelList = BLLInstance.CreateTS_TDSYS_21203001().GetModelList("BXH=" + ts_bb_bsy.BXH);
                if (modelList.Count > 0)
                {
                    int recordIndex = 0;
                    while (recordIndex < modelList.Count)
                    {
                        // The first record goes into the block the template already has at row 5.
                        // Column 0 (lc) is not written here, so the template's own value in that
                        // cell stays.
                        if (recordIndex == 0)
                        {
                            sv.Cells[recordIndex + 5, 1].Text = modelList[recordIndex].tdbh.ToString();
                            sv.Cells[recordIndex + 5, 3].Text = modelList[recordIndex].sqq.ToString();
                            sv.Cells[recordIndex + 5, 4].Text = modelList[recordIndex].sqz.ToString();
                            sv.Cells[recordIndex + 5, 5].Text = modelList[recordIndex].jmxzdm.ToString();
                            sv.Cells[recordIndex + 5, 6].Text = modelList[recordIndex].jmxzmc.ToString();
                            sv.Cells[recordIndex + 5, 10].Text = modelList[recordIndex].jmsmj.ToString();
                            sv.Cells[recordIndex + 5, 11].Text = TS_BB_CodeToText.TS_DM_TDDJ(modelList[recordIndex].tddj.ToString());
                            sv.Cells[recordIndex + 5, 12].Text = modelList[recordIndex].dwse.ToString();
                            sv.Cells[recordIndex + 5, 13].Text = modelList[recordIndex].jmse.ToString();
                        }
                        else
                        {
                            // Each later record inserts two rows six rows above the bottom, then
                            // copies the previous block's formatting and content into them.
                            // Example: with 13 rows, two rows go in at row 7, RowCount becomes 15,
                            // and rows 5–6 are copied to rows 7–8 (RowCount−10 to RowCount−8). The
                            // new lc and values are then written into row 7.
                            sv.AddRows(sv.RowCount - 6, 2);
                            sv.CopyRange((sv.RowCount - 10), 0, (sv.RowCount - 8), 0, 2, sv.ColumnCount, false);
                            sv.Cells[sv.RowCount - 8, 0].Text = modelList[recordIndex].lc.ToString();
                            sv.Cells[sv.RowCount - 8, 1].Text = modelList[recordIndex].tdbh.ToString();
                            sv.Cells[sv.RowCount - 8, 3].Text = modelList[recordIndex].sqq.ToString();
                            sv.Cells[sv.RowCount - 8, 4].Text = modelList[recordIndex].sqz.ToString();
                            sv.Cells[sv.RowCount - 8, 5].Text = modelList[recordIndex].jmxzdm.ToString();
                            sv.Cells[sv.RowCount - 8, 6].Text = modelList[recordIndex].jmxzmc.ToString();
                            sv.Cells[sv.RowCount - 8, 10].Text = modelList[recordIndex].jmsmj.ToString();
                            sv.Cells[sv.RowCount - 8, 11].Text = TS_BB_CodeToText.TS_DM_TDDJ(modelList[recordIndex].tddj.ToString());
                            sv.Cells[sv.RowCount - 8, 12].Text = modelList[recordIndex].dwse.ToString();
                            sv.Cells[sv.RowCount - 8, 13].Text = modelList[recordIndex].jmse.ToString();
                        }
                        recordIndex++;
                    }
                }
                else
                {
                    // A header with no detail rows ends the load here. The main record is not
                    // read, AddFormula and DisplayBBZT are skipped, and the sheet keeps only the
                    // formula state set above.
                    return;
                }
                // Only the first main record for this BXH is used. If there are none, the header
                // cells keep their template contents.
                IList<TS_DSSBB_MAIN> list = BLLInstance.CreateTS_DSSBB_MAIN().GetModelList("BXH=" + ts_bb_bsy.BXH);
                if (list.Count > 0)
                {
                    sv.Cells[1, 1].Text = list[0].nsrsbh;
                    sv.Cells[2, 1].Text = list[0].nsrmc;
                    // sqq, sqz and tbrq are read as yyyyMMdd by position, so each must have at
                    // least 8 characters or Substring throws. For example, characters 0–3 give the
                    // year, 4–5 the month and 6–7 the day.
                    sv.Cells[3, 0].Text = string.Format("税款所属期：{0}年{1}月{2}日 至 {3}年{4}月{5}日", new object[] { list[0].sqq.Substring(0, 4), list[0].sqq.Substring(4, 2), list[0].sqq.Substring(6, 2), list[0].sqz.Substring(0, 4), list[0].sqz.Substring(4, 2), list[0].sqz.Substring(6, 2) });
                    sv.Cells[3, 7].Text = list[0].tbrq.Substring(0, 4) + "年" + list[0].tbrq.Substring(4, 2) + "月" + list[0].tbrq.Substring(6, 2) + "日";
                    // The preparer and agent fields sit three rows from the bottom, so this works
                    // for any number of inserted detail rows.
                    sv.Cells[sv.RowCount - 3, 2].Text = list[0].bsry;
                    sv.Cells[sv.RowCount - 3, 6].Text = list[0].dlr;
                    sv.Cells[sv.RowCount - 3, 11].Text = list[0].dlrsfzh;
                }
            }
            else
            {
                // With no saved header, the taxpayer cells come from the logged-in company. The
                // period comes from periodStart and periodEnd, which need the same 8-character
                // yyyyMMdd form. The fill date is today, in the same yyyy年MM月dd日 layout that the
                // save for 21201002 later parses back.
                sv.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
                sv.Cells[2, 1].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
                sv.Cells[3, 0].Text = string.Format("税款所属期：{0}年{1}月{2}日 至 {3}年{4}月{5}日", new object[] { this.periodStart.Substring(0, 4), this.periodStart.Substring(4, 2), this.periodStart.Substring(6, 2), this.periodEnd.Substring(0, 4), this.periodEnd.Substring(4, 2), this.periodEnd.Substring(6, 2) });
                sv.Cells[3, 7].Text = DateTime.Now.ToString("yyyy年MM月dd日");
                sv.Cells[sv.RowCount - 3, 6].Text = PublicInfo.Sys_Comp.OD_SB_DLRMC.ToString();
                sv.Cells[sv.RowCount - 3, 11].Text = PublicInfo.Sys_Comp.OD_SB_DLRDZ.ToString();
                // A new sheet starts with formula checking on.
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
            // Formulas are added only after all cells and rows are in place, so they cover the
            // inserted detail blocks.
            this.AddFormula(sv);
            FpSOperater.DisplayBBZT(this.fpSpread1, this.strSQ);
        }

        /// <summary>
        /// Saves the summary land-use-tax sheet (form 21201001). Detail rows and one main record
        /// are written under the BXH of the period's header, which is created first if missing.
        /// </summary>
        private void SaveTDSYS21201001(SheetView sheet)
        {
            // sheet.Tag must hold a boxed int, or the cast throws. It selects this sheet's entry
            // in pubXMLFileLst when reading the formula flag.
            int tag = (int)sheet.Tag;
            int cW_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            // Find-or-create: a missing header is added with empty QSSJ/JZSJ and the current
            // formula flag, then read back. The BXH used below therefore comes from the stored
            // record.
            TS_BB_BSY model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21201001, this.strSQ);
            if (model == null)
            {
                BLLInstance.CreateTS_BB_BSY().Add(new TS_BB_BSY { NSRSBH = PublicInfo.Sys_Comp.NSRSBH, BDH = 21201001, SSSQ = this.strSQ, LRSJ = new DateTime?(DateTime.Now), QSSJ = string.Empty, JZSJ = string.Empty, SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, tag), DJXH = PublicInfo.Sys_Comp.G3_djxh });
                model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21201001, this.strSQ);
            }
            // If the header still cannot be read, nothing is saved, but the log entry and status
            // refresh below still run.
            if (model != null)
            {
                // The formula flag is written again on every save, so an existing header follows
                // the current toolbar state.
                model.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, tag);
                BLLInstance.CreateTS_BB_BSY().Update(model);
                List<TS_TDSYS_21201001> tss_tdsys_ = new List<TS_TDSYS_21201001>();
                // The detail rows start at row 9 (i + 8), and there are RowCount − 15 of them. For
                // example, with 20 rows, i runs 1–5 and reads rows 9–13, leaving the last six rows
                // out. A sheet with 15 or fewer rows produces an empty list, which still replaces
                // any saved details.
                for (int i = 1; i <= (sheet.RowCount - 15); i++)
                {
                    TS_TDSYS_21201001 item = new TS_TDSYS_21201001();
                    item = new TS_TDSYS_21201001
                    {
                        bxh = model.BXH,
                        lc = i,
                        xmdm = "",
                        xmmc = "",
                        tddj = sheet.Cells[i + 8, 2].Text.Trim(),
                        dwse = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 8, 4].Text)),
                        tdmj = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 8, 5].Text)),
                        sqq = sheet.Cells[i + 8, 8].Text.Trim(),
                        sqz = sheet.Cells[i + 8, 9].Text.Trim(),
                        ynse = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 8, 11].Text)),
                        jmse = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 8, 12].Text)),
                        yjse = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 8, 13].Text)),
                        ybse = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 8, 14].Text))
                    };
                    // Editing is ended on every row, so a cell still being edited is committed to
                    // the control.
                    this.fpSpread1.StopCellEditing();
                    tss_tdsys_.Add(item);
                }
                List<TS_DSSBB_MAIN> list4 = new List<TS_DSSBB_MAIN>();
                TS_DSSBB_MAIN tss_dssbb_main = new TS_DSSBB_MAIN();
                // The period fields both take strSQ. The fill date is always today, not a sheet
                // value. sfzjlx and sfzjmc both read the text of cell [5, 6]. Fields not on this
                // sheet are stored as empty strings or zero.
                tss_dssbb_main = new TS_DSSBB_MAIN
                {
                    bxh = model.BXH,
                    lc = 1,
                    bdh = 21201001,
                    glbm = "",
                    nsrsbh = sheet.Cells[1, 1].Text.Trim(),
                    nsrmc = sheet.Cells[3, 6].Text.Trim(),
                    xmdm = "",
                    xmmc = "",
                    sqq = this.strSQ,
                    sqz = this.strSQ,
                    tbrq = DateTime.Now.ToString("yyyyMMdd"),
                    nsrlb = sheet.Cells[3, 13].Text.Trim(),
                    zclx = PublicInfo.Sys_Comp.DJLX,
                    hy = PublicInfo.Sys_Comp.HYDM,
                    sfzjlx = sheet.Cells[5, 6].Text.Trim(),
                    sfzjmc = sheet.Cells[5, 6].Text.Trim(),
                    sfzjhm = sheet.Cells[5, 13].Text.Trim(),
                    lxr = sheet.Cells[6, 6].Text.Trim(),
                    lxfs = sheet.Cells[6, 13].Text.Trim(),
                    nsrdz = "",
                    xmdz = "",
                    yzbm = "",
                    khyh = "",
                    yhzh = "",
                    zgbm = "",
                    sfqswp = "",
                    ksmj = new decimal?(0M),
                    zyczmj = new decimal?(0M),
                    ysmj = new decimal?(0M),
                    ptysmj = new decimal?(0M),
                    fptysmj = new decimal?(0M),
                    qtysmj = new decimal?(0M),
                    sbclsl = 0,
                    sbcbsl = 0,
                    sgsl = new decimal?(0M),
                    sgjk = new decimal?(0M),
                    qccjlx = new decimal?(0M),
                    yslxzj = new decimal?(0M),
                    bsqr = "",
                    sqr = "",
                    bsqrdz = "",
                    smr = "",
                    bsry = "",
                    cwfzr = "",
                    fddbr = "",
                    fddbrlxdh = "",
                    dlr = "",
                    dlrsfzh = "",
                    dlrdz = "",
                    jbr = "",
                    jbrlxdh = "",
                    dlrgz = "",
                    slr = "",
                    slrq = "",
                    sljg = "",
                    bz = ""
                };
                this.fpSpread1.StopCellEditing();
                list4.Add(tss_dssbb_main);
                // DeleteAddTran replaces all records under this BXH with the given list. Details
                // are written first, then the single main record, in separate calls.
                BLLInstance.CreateTS_TDSYS_21201001().DeleteAddTran(model.BXH, tss_tdsys_);
                BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(model.BXH, list4);
            }
            // The log entry and status refresh run whether or not a header was found.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("信息采集-土地使用税-城镇土地使用税纳税申报表(汇总版)-保存数据");
            FpSOperater.DisplayBBZT(this.fpSpread1, this.strSQ);
        }

        /// <summary>
        /// Saves the full land-use-tax sheet (form 21201002). It follows the same find-or-create
        /// header and replace-by-BXH pattern as form 21201001, but reads a wider layout, converts
        /// display text to codes, and stores the totals and footer fields.
        /// </summary>
        private void SaveTDSYS21201002(SheetView sheet)
        {
            int tag = (int)sheet.Tag;
            string text = "";
            // The handler contact comes from column 2 of the last row of fpSpread1's active sheet,
            // not from sheet. A non-empty display text is swapped for the cell Value as a string,
            // so the raw value is stored. The second check repeats the same assignment.
            text = this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 1, 2].Text;
            if (text != "")
            {
                text = this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 1, 2].Value.ToString();
            }
            if (text != "")
            {
                text = this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 1, 2].Value.ToString();
            }
            // Same find-or-create step as form 21201001. The re-read gives the BXH that keys both
            // replaced record sets.
            TS_BB_BSY model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21201002, this.strSQ);
            if (model == null)
            {
                BLLInstance.CreateTS_BB_BSY().Add(new TS_BB_BSY { NSRSBH = PublicInfo.Sys_Comp.NSRSBH, BDH = 21201002, SSSQ = this.strSQ, LRSJ = new DateTime?(DateTime.Now), QSSJ = string.Empty, JZSJ = string.Empty, SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, tag), DJXH = PublicInfo.Sys_Comp.G3_djxh });
                model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21201002, this.strSQ);
            }
            if (model != null)
            {
                model.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, tag);
                BLLInstance.CreateTS_BB_BSY().Update(model);
                List<TS_TDSYS_21201002> tss_tdsys_ = new List<TS_TDSYS_21201002>();
                // The detail rows start at row 11 (i + 10), and there are RowCount − 17 of them.
                // For example, with 20 rows, i runs 1–3 and reads rows 11–13. The detail block
                // then ends just above the totals row at RowCount − 6 (row 14), which the main
                // record reads.
                for (int i = 1; i <= (sheet.RowCount - 17); i++)
                {
                    TS_TDSYS_21201002 item = new TS_TDSYS_21201002();
                    // Land grade (tddj) is stored as a code through TS_BB_TextToCode, the reverse
                    // of the TS_BB_CodeToText lookup used when loading. Columns 0x10 and 0x11 are
                    // columns 16 and 17.
                    item = new TS_TDSYS_21201002
                    {
                        bxh = model.BXH,
                        lc = i,
                        xmdm = "",
                        xmmc = "",
                        tdbh = sheet.Cells[i + 10, 1].Text.Trim(),
                        dh = sheet.Cells[i + 10, 3].Text.Trim(),
                        tddj = TS_BB_TextToCode.TS_DM_TDDJ(sheet.Cells[i + 10, 4].Text.Trim()),
                        dwse = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 10, 6].Text)),
                        tdmj = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 10, 7].Text)),
                        sqq = sheet.Cells[i + 10, 8].Text.Trim(),
                        sqz = sheet.Cells[i + 10, 10].Text.Trim(),
                        ynse = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 10, 12].Text)),
                        jmse = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 10, 13].Text)),
                        jze = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 10, 15].Text)),
                        yjse = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 10, 0x10].Text)),
                        ybse = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 10, 0x11].Text))
                    };
                    this.fpSpread1.StopCellEditing();
                    tss_tdsys_.Add(item);
                }
                List<TS_DSSBB_MAIN> list2 = new List<TS_DSSBB_MAIN>();
                TS_DSSBB_MAIN tss_dssbb_main = new TS_DSSBB_MAIN();
                // The fill date is rebuilt from cell [2, 7] as yyyyMMdd. Characters 0–3, 5–6 and
                // 8–9 are taken, which fits yyyy年MM月dd日; text shorter than ten characters throws.
                // The area totals come from the totals row six rows from the bottom. Taxpayer
                // category and ID type are converted to codes, while sfzjmc keeps the raw text.
                tss_dssbb_main = new TS_DSSBB_MAIN
                {
                    bxh = model.BXH,
                    lc = 1,
                    bdh = 21201002,
                    glbm = "",
                    nsrsbh = sheet.Cells[1, 1].Text.Trim(),
                    nsrmc = sheet.Cells[3, 3].Text.Trim(),
                    xmdm = "",
                    xmmc = "",
                    sqq = this.periodStart,
                    sqz = this.periodEnd,
                    tbrq = sheet.Cells[2, 7].Text.Trim().Substring(0, 4) + sheet.Cells[2, 7].Text.Trim().Substring(5, 2) + sheet.Cells[2, 7].Text.Trim().Substring(8, 2),
                    nsrlb = TS_BB_TextToCode.TS_DM_DJLB(sheet.Cells[3, 13].Text),
                    zclx = PublicInfo.Sys_Comp.G3_djzclxDm,
                    hy = PublicInfo.Sys_Comp.HYDM,
                    sfzjlx = TS_BB_TextToCode.TS_DM_SFZJLX(sheet.Cells[5, 3].Text),
                    sfzjmc = sheet.Cells[5, 3].Text.Trim(),
                    sfzjhm = sheet.Cells[5, 13].Text.Trim(),
                    lxr = sheet.Cells[6, 3].Text.Trim(),
                    lxfs = sheet.Cells[6, 13].Text.Trim(),
                    nsrdz = "",
                    xmdz = "",
                    yzbm = Convert.ToString(sheet.Cells[7, 4].Value),
                    khyh = sheet.Cells[7, 10].Text.Trim(),
                    yhzh = sheet.Cells[8, 10].Text.Trim(),
                    zgbm = sheet.Cells[7, 0x10].Text.Trim(),
                    sfqswp = "",
                    ksmj = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[sheet.RowCount - 6, 7].Text)),
                    zyczmj = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[sheet.RowCount - 6, 12].Text)),
                    ysmj = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[sheet.RowCount - 6, 13].Text)),
                    ptysmj = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[sheet.RowCount - 6, 15].Text)),
                    fptysmj = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[sheet.RowCount - 6, 0x10].Text)),
                    qtysmj = new decimal?(0M),
                    sbclsl = 0,
                    sbcbsl = 0,
                    sgsl = new decimal?(0M),
                    sgjk = new decimal?(0M),
                    qccjlx = new decimal?(0M),
                    yslxzj = new decimal?(0M),
                    bsqr = "",
                    sqr = "",
                    bsqrdz = "",
                    smr = "",
                    bsry = sheet.Cells[sheet.RowCount - 3, 2].Text.Trim(),
                    cwfzr = "",
                    fddbr = "",
                    fddbrlxdh = "",
                    dlr = sheet.Cells[sheet.RowCount - 3, 8].Text.Trim(),
                    dlrsfzh = sheet.Cells[sheet.RowCount - 3, 15].Text.Trim(),
                    dlrdz = "",
                    jbr = "",
                    jbrlxdh = text,
                    dlrgz = sheet.Cells[sheet.RowCount - 1, 8].Text.Trim(),
                    slr = "",
                    slrq = "",
                    sljg = "",
                    bz = sheet.Cells[sheet.RowCount - 1, 15].Text.Trim()
                };
                this.fpSpread1.StopCellEditing();
                list2.Add(tss_dssbb_main);
                // Details are replaced before the main record, each in its own DeleteAddTran call
                // keyed by the header's BXH.
                BLLInstance.CreateTS_TDSYS_21201002().DeleteAddTran(model.BXH, tss_tdsys_);
                BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(model.BXH, list2);
            }
            // The log entry and status refresh run even when no header could be obtained.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("信息采集-土地使用税-城镇土地使用税纳税申报表-保存数据");
            FpSOperater.DisplayBBZT(this.fpSpread1, this.strSQ);
        }
    }
}
