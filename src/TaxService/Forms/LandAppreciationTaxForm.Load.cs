/*
 * Fills four sheets of the land appreciation tax return, identified by form numbers 21304001,
 * 21304002, 21305001 and 21306001. Each loader takes the month key and period text from
 * TS_SB_Date, writes the period into the active sheet, and looks up the saved declaration record
 * for the company, form number and month. When a record exists, it restores the formula-checking
 * switch and fills amounts and header from records sharing that record's BXH. Otherwise it fills
 * the header from the company's registered details and turns formula checking on. Every loader
 * ends by showing the filing status for the month.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Excel;

using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.Common.Http4J;
using BaseDataBLL = Pelbevio.eTax.Common.BLLFactory.BLLInstance;
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.Common.Interface;
using BLLInstance = Pelbevio.eTax.TaxService.BLLFactory.BLLInstance;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_TDZZS : Form, IFormState, ITS_SB_DeclareState
    {
        /// <summary>
        /// Fills sheet 21304001 from the declaration saved for the current month, or from the
        /// company's registered details when none is saved, then shows the filing status. Saved
        /// item i always goes to sheet row i + 12, so item 0 lands on row 12.
        /// </summary>
        private void LoadLandValueTaxForm21304001(SheetView sv)
        {
            // BBZTBH keys both the saved-record lookup and the status display at the end. The
            // period text goes to the active sheet rather than to sv, so sv is expected to be the
            // active sheet when this runs.
            string BBZTBH = TS_SB_Date.MonthString;
            string LRGS = TS_SB_Date.MonthSpanString;
            fpSpread1.ActiveSheet.Cells[2, 0].Text = LRGS;
            // A null result means nothing is saved for this company, form and month, and it
            // selects the fallback branch.
            TS_BB_BSY bb_BSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21304001, BBZTBH);			
            if (bb_BSY != null)
            {
                // tsbFormula_CheckedChanged is called directly after setting Checked, so the
                // formula state is applied whatever the setter raises. Sender and args are null,
                // so the handler must not rely on them.
                if (bb_BSY.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // The filter is built by concatenating BXH, so it matches only lines of this saved
                // declaration.
                IList<TS_TDZZS_21304001> _modelList = BLLInstance.CreateTS_TDZZS_21304001().GetModelList("BXH=" + bb_BSY.BXH);
                // The three text buffers are shared across items, but each is reassigned from its
                // own amount before use, so no text carries over from one item to the next.
                string ptjeText = "";
                string fptjeText = "";
                string qtjeText = "";
                int padLength = 0;
                // An empty list leaves the amount rows as the template has them, while the header
                // is still filled below.
                if (_modelList.Count > 0)
                {
                    // The loop index is the item number. The special cases below are reached only
                    // when the list holds enough lines; for example, a list of 10 lines never
                    // reaches items 11, 13 or 15.
                    for (int i = 0; i < _modelList.Count; i++)
                    {
                        // Items 11, 13 and 15 are shown as 8-digit, zero-padded text. For example,
                        // 123 becomes "00000123". A value already 8 or more characters long is
                        // left unchanged, because padLength is then zero or negative and the loop
                        // does not run.
                        if (((i == 11) || (i == 13)) || (i == 15))
                        {
                            // A value of zero skips the cell, so the template's content stays. A
                            // null value passes the check and ToString gives "", which pads to
                            // "00000000".
                            if ((_modelList[i].ptje != decimal.Zero) || (!_modelList[i].ptje.HasValue))
                            {
                                ptjeText = _modelList[i].ptje.ToString();
                                if (ptjeText.Length != 8)
                                {
                                    // padLength is reused for all three amounts and recalculated
                                    // each time. It must be set before each loop.
                                    padLength = 8 - ptjeText.Length;
                                    for (int j = 0; j < padLength; j++)
                                    {
                                        ptjeText = "0" + ptjeText;
                                    }
                                }
                                // The padded text goes to column 8. A cell skipped because its
                                // amount is zero keeps the template's content.
                                sv.Cells[i + 12, 8].Text = ptjeText;
                            }
                            if ((_modelList[i].fptje != decimal.Zero) || (!_modelList[i].fptje.HasValue))
                            {
                                fptjeText = _modelList[i].fptje.ToString();
                                if (fptjeText.Length != 8)
                                {
                                    padLength = 8 - fptjeText.Length;
                                    for (int j = 0; j < padLength; j++)
                                    {
                                        fptjeText = "0" + fptjeText;
                                    }
                                }
                                sv.Cells[i + 12, 9].Text = fptjeText;
                            }
                            if ((_modelList[i].qtje != decimal.Zero) || (!_modelList[i].qtje.HasValue))
                            {
                                qtjeText = _modelList[i].qtje.ToString();
                                if (qtjeText.Length != 8)
                                {
                                    padLength = 8 - qtjeText.Length;
                                    for (int j = 0; j < padLength; j++)
                                    {
                                        qtjeText = "0" + qtjeText;
                                    }
                                }
                                sv.Cells[i + 12, 10].Text = qtjeText;
                            }
                        }
                        else if (((i == 6) || (i == 7)) || (i == 8))
                        {
                            // Items 6, 7 and 8 hold fractions and are shown as percentages. A
                            // stored 0.3 becomes "30.0", because decimal multiplication keeps the
                            // scale of 0.3. A null amount stays null and shows as empty. The total
                            // column gets "--" in place of hj.
                            sv.Cells[i + 12, 8].Text = (_modelList[i].ptje * 100).ToString();
                            sv.Cells[i + 12, 9].Text = (_modelList[i].fptje * 100).ToString();
                            sv.Cells[i + 12, 10].Text = (_modelList[i].qtje * 100).ToString();
                            sv.Cells[i + 12, 11].Text = "--";
                        }
                        else
                        {
                            // All other items are shown as stored, with hj in column 11. A null
                            // amount gives an empty cell, since ToString on a null nullable
                            // returns "".
                            sv.Cells[i + 12, 8].Text = _modelList[i].ptje.ToString();
                            sv.Cells[i + 12, 9].Text = _modelList[i].fptje.ToString();
                            sv.Cells[i + 12, 10].Text = _modelList[i].qtje.ToString();
                            sv.Cells[i + 12, 11].Text = _modelList[i].hj.ToString();
                        }
                    }
                }
                // The header comes from a separate main record with the same BXH. Only the first
                // match is used.
                IList<TS_DSSBB_MAIN> _modelList5 = BLLInstance.CreateTS_DSSBB_MAIN().GetModelList("BXH=" + bb_BSY.BXH);
                // A missing main record leaves every header cell untouched, even though the
                // amounts above are already filled.
                if (_modelList5.Count > 0)
                {
                    // None of these header cells comes from the company's registered details, so a
                    // saved declaration shows only what was stored with it.
                    sv.Cells[1, 2].Text = _modelList5[0].nsrsbh;
                    // tbrq must hold at least 8 characters laid out as yyyyMMdd. "20240315" shows
                    // as "2024年-03月-15日". A shorter or null string throws here.
                    sv.Cells[2, 8].Text = _modelList5[0].tbrq.Substring(0, 4) + "年-" + _modelList5[0].tbrq.Substring(4, 2) + "月-" + _modelList5[0].tbrq.Substring(6, 2) + "日";
                    sv.Cells[3, 2].Text = _modelList5[0].nsrmc;
                    sv.Cells[3, 8].Text = _modelList5[0].xmdm;
                    sv.Cells[3, 5].Text = _modelList5[0].xmmc;
                    // zclx is a code that TS_DM_DJZCLX turns into display text.
                    sv.Cells[5, 5].Text = TS_BB_CodeToText.TS_DM_DJZCLX(_modelList5[0].zclx);
                    // The industry name comes from looking up hy. MC is read without a null check,
                    // so a lookup record must exist for the code.
                    sv.Cells[5, 2].Text = BLLInstance.CreateTS_BB_DM_HYDMMX().GetModel(_modelList5[0].hy).MC.ToString();
                    sv.Cells[7, 10].Text = _modelList5[0].lxfs;
                    sv.Cells[5, 8].Text = _modelList5[0].nsrdz;
                    sv.Cells[3, 10].Text = _modelList5[0].xmdz;
                    sv.Cells[5, 10].Text = _modelList5[0].yzbm;
                    sv.Cells[7, 2].Text = _modelList5[0].khyh;
                    sv.Cells[7, 5].Text = _modelList5[0].yhzh;
                    sv.Cells[7, 8].Text = _modelList5[0].zgbm;
                }
            }
            else
            {
                // The fallback date uses the same 年-月-日 form as saved records. The project cells
                // in row 3 (xmdm, xmmc, xmdz) are not written here, so they keep the template's
                // content, and the amount rows are left untouched.
                sv.Cells[2, 8].Text = DateTime.Now.ToString("yyyy年-MM月-dd日");
                sv.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH;
                sv.Cells[3, 2].Text = PublicInfo.Sys_Comp.NSRMC;
                sv.Cells[5, 2].Text = BLLInstance.CreateTS_BB_DM_HYDMMX().GetModel(PublicInfo.Sys_Comp.HYDM).MC.ToString();
                sv.Cells[5, 5].Text = TS_BB_CodeToText.TS_DM_DJZCLX(PublicInfo.Sys_Comp.DJLX);
                sv.Cells[5, 8].Text = PublicInfo.Sys_Comp.ZCDZ;
                sv.Cells[5, 10].Text = PublicInfo.Sys_Comp.YB;
                sv.Cells[7, 2].Text = PublicInfo.Sys_Comp.KHYH;
                sv.Cells[7, 5].Text = PublicInfo.Sys_Comp.KHZH;
                sv.Cells[7, 8].Text = PublicInfo.Sys_Comp.ZGSWJG;
                sv.Cells[7, 10].Text = PublicInfo.Sys_Comp.DHHM;
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            // This runs on both paths, so the status for the month in BBZTBH is always shown.
            FpSOperater.DisplayBBZT(fpSpread1, BBZTBH);
        }
        /// <summary>
        /// Sheet 21304002 keeps header and amounts in one record, laid out in fixed rows 3 to 18.
        /// The taxpayer name is written into the title cell before anything is loaded.
        /// </summary>
        private void LoadLandValueTaxForm21304002(SheetView sv)
        {
            // As in 21304001, the month key drives both the lookup and the status display, and the
            // period goes to the active sheet.
            string BBZTBH = TS_SB_Date.MonthString;
            string LRGS = TS_SB_Date.MonthSpanString;
            fpSpread1.ActiveSheet.Cells[2, 0].Text = LRGS;
            // The title comes from the company's registered name on both paths, even when a saved
            // record exists.
            fpSpread1.ActiveSheet.Cells[1, 0].Text = string.Format("纳税人名称：{0}", PublicInfo.Sys_Comp.NSRMC);
            TS_BB_BSY bb_BSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21304002, BBZTBH);
            if (bb_BSY != null)
            {
                if (bb_BSY.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // With a saved record but no 21304002 line, only the title, period, formula state
                // and status are filled. The identification number, date and header cells keep the
                // template's content.
                IList<TS_TDZZS_21304002> model = BLLInstance.CreateTS_TDZZS_21304002().GetModelList("BXH=" + bb_BSY.BXH);
                if (model.Count > 0)
                {
                    // This loop runs exactly once, with i = 0, so only the first record is shown.
                    // The i + n offsets therefore equal the fixed rows n.
                    for (int i = 0; i <= 0; i++)
                    {
                        // Every field goes through ToString on a member, so a null string field
                        // throws. The date needs an 8-character tbrq, as in 21304001.
                        sv.Cells[3, 0].Text = "纳税人识别号：" + model[i].nsrsbh;
                        sv.Cells[2, 5].Text = (model[0].tbrq.Substring(0, 4) + "年-" + model[0].tbrq.Substring(4, 2) + "月-" + model[0].tbrq.Substring(6, 2) + "日");
                        sv.Cells[i + 4, 1].Text = model[i].nsrmc.ToString();
                        sv.Cells[i + 4, 5].Text = model[i].xmmc.ToString();
                        sv.Cells[i + 4, 8].Text = model[i].xmdm.ToString();
                        sv.Cells[i + 6, 5].Text = TS_BB_CodeToText.TS_DM_DJZCLX(model[i].zclx.ToString());
                        sv.Cells[i + 6, 1].Text = BLLInstance.CreateTS_BB_DM_HYDMMX().GetModel(model[i].hy.ToString()).MC.ToString();
                        sv.Cells[i + 8, 11].Text = model[i].lxfs.ToString();
                        sv.Cells[i + 6, 8].Text = model[i].nsrdz.ToString();
                        sv.Cells[i + 4, 11].Text = model[i].xmdz.ToString();
                        sv.Cells[i + 6, 11].Text = model[i].yzbm.ToString();
                        sv.Cells[i + 8, 1].Text = model[i].khyh.ToString();
                        sv.Cells[i + 8, 5].Text = model[i].yhzh.ToString();
                        sv.Cells[i + 8, 8].Text = model[i].zgbm.ToString();
                        // Rows 10 to 14 hold the amounts in fixed cells. Row 10 has three values.
                        // Row 12 has four, with hj_xsmj in column 11. Rows 13 and 14 have three
                        // each, with nothing written to column 11.
                        sv.Cells[i + 10, 1].Text = model[i].ksmj.ToString();
                        sv.Cells[i + 10, 5].Text = model[i].ysmj.ToString();
                        sv.Cells[i + 10, 8].Text = model[i].syksmj.ToString();
                        sv.Cells[i + 12, 5].Text = model[i].pt_xsmj.ToString();
                        sv.Cells[i + 12, 7].Text = model[i].fpt_xsmj.ToString();
                        sv.Cells[i + 12, 9].Text = model[i].qt_xsmj.ToString();
                        sv.Cells[i + 12, 11].Text = model[i].hj_xsmj.ToString();
                        sv.Cells[i + 13, 5].Text = model[i].pt_dwcb.ToString();
                        sv.Cells[i + 13, 7].Text = model[i].fpt_dwcb.ToString();
                        sv.Cells[i + 13, 9].Text = model[i].qt_dwcb.ToString();
                        sv.Cells[i + 14, 5].Text = model[i].pt_kcje.ToString();
                        sv.Cells[i + 14, 7].Text = model[i].fpt_kcje.ToString();
                        sv.Cells[i + 14, 9].Text = model[i].qt_kcje.ToString();
                        // Row 15 takes three further amounts in columns 2, 7 and 11. Row 18 takes
                        // dlr and dlrsfzh. Rows 16 and 17 are not written.
                        sv.Cells[i + 15, 2].Text = model[i].yys.ToString();
                        sv.Cells[i + 15, 7].Text = model[i].cjs.ToString();
                        sv.Cells[i + 15, 11].Text = model[i].jyffj.ToString();
                        sv.Cells[i + 18, 6].Text = model[i].dlr.ToString();
                        sv.Cells[i + 18, 11].Text = model[i].dlrsfzh.ToString();
                    }
                }
            }
            else
            {
                // The fallback leaves the project cells (xmmc, xmdm, xmdz) and every amount row as
                // the template has them.
                sv.Cells[2, 5].Text = DateTime.Now.ToString("yyyy年-MM月-dd日");
                sv.Cells[3, 0].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
                sv.Cells[4, 1].Text = PublicInfo.Sys_Comp.NSRMC;
                sv.Cells[6, 1].Text = BLLInstance.CreateTS_BB_DM_HYDMMX().GetModel(PublicInfo.Sys_Comp.HYDM).MC.ToString();
                sv.Cells[6, 5].Text = TS_BB_CodeToText.TS_DM_DJZCLX(PublicInfo.Sys_Comp.DJLX);
                sv.Cells[6, 8].Text = PublicInfo.Sys_Comp.ZCDZ;
                fpSpread1.ActiveSheet.Cells[6, 11].Text = PublicInfo.Sys_Comp.YB;
                sv.Cells[8, 1].Text = PublicInfo.Sys_Comp.KHYH;
                sv.Cells[8, 5].Text = PublicInfo.Sys_Comp.KHZH;
                sv.Cells[8, 8].Text = PublicInfo.Sys_Comp.ZGSWJG;
                sv.Cells[8, 11].Text = PublicInfo.Sys_Comp.DHHM;
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            FpSOperater.DisplayBBZT(fpSpread1, BBZTBH);
        }
        /// <summary>
        /// Sheet 21305001 follows the same flow as 21304001, but with its own item numbers and
        /// columns. Column 10 is never written for the amounts; the third amount goes to column 11
        /// and the total to column 12.
        /// </summary>
        private void LoadLandValueTaxForm21305001(SheetView sv)
        {
            string BBZTBH = TS_SB_Date.MonthString;
            string LRGS = TS_SB_Date.MonthSpanString;
            fpSpread1.ActiveSheet.Cells[2, 0].Text = LRGS;
            // This record is keyed by form number 21305001; a null result selects the
            // registered-details fallback.
            TS_BB_BSY bb_BSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21305001, BBZTBH);
            if (bb_BSY != null)
            {
                if (bb_BSY.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // Only lines sharing this declaration's BXH are read. An empty list leaves every
                // amount row as the template has it.
                IList<TS_TDZZS_21305001> _modelList = BLLInstance.CreateTS_TDZZS_21305001().GetModelList("BXH=" + bb_BSY.BXH);
                string ptjeText = "";
                string fptjeText = "";
                string qtjeText = "";
                int padLength = 0;
                if (_modelList.Count > 0)
                {
                    // Rows again follow list position, so a list of fewer than 23 lines never
                    // reaches the percentage branch, and one of fewer than 28 never reaches the
                    // padded items.
                    for (int i = 0; i < _modelList.Count; i++)
                    {
                        // Items 27, 29 and 31 get the 8-digit zero padding described for 21304001.
                        // For example, 45 becomes "00000045".
                        if (((i == 27) || (i == 29)) || (i == 31))
                        {
                            // A zero amount leaves the template's cell in place and a non-zero one
                            // is padded. The third amount is written to column 11, not column 10.
                            if ((_modelList[i].ptje != decimal.Zero) || (!_modelList[i].ptje.HasValue))
                            {
                                ptjeText = _modelList[i].ptje.ToString();
                                if (ptjeText.Length != 8)
                                {
                                    padLength = 8 - ptjeText.Length;
                                    for (int j = 0; j < padLength; j++)
                                    {
                                        ptjeText = "0" + ptjeText;
                                    }
                                }
                                sv.Cells[i + 12, 8].Text = ptjeText;
                            }
                            if ((_modelList[i].fptje != decimal.Zero) || (!_modelList[i].fptje.HasValue))
                            {
                                fptjeText = _modelList[i].fptje.ToString();
                                if (fptjeText.Length != 8)
                                {
                                    padLength = 8 - fptjeText.Length;
                                    for (int j = 0; j < padLength; j++)
                                    {
                                        fptjeText = "0" + fptjeText;
                                    }
                                }
                                sv.Cells[i + 12, 9].Text = fptjeText;
                            }
                            if ((_modelList[i].qtje != decimal.Zero) || (!_modelList[i].qtje.HasValue))
                            {
                                qtjeText = _modelList[i].qtje.ToString();
                                if (qtjeText.Length != 8)
                                {
                                    padLength = 8 - qtjeText.Length;
                                    for (int j = 0; j < padLength; j++)
                                    {
                                        qtjeText = "0" + qtjeText;
                                    }
                                }
                                sv.Cells[i + 12, 11].Text = qtjeText;
                            }
                        }
                        else if (((i == 22) || (i == 23)) || (i == 24))
                        {
                            // Items 22, 23 and 24 are shown as percentages, so a stored 0.05
                            // becomes "5.00" because its scale of two digits is kept. Column 12
                            // gets "--" in place of a total.
                            sv.Cells[i + 12, 8].Text = (_modelList[i].ptje * 100).ToString();
                            sv.Cells[i + 12, 9].Text = (_modelList[i].fptje * 100).ToString();
                            sv.Cells[i + 12, 11].Text = (_modelList[i].qtje * 100).ToString();
                            sv.Cells[i + 12, 12].Text = "--";
                        }
                        else
                        {
                            // All other items are shown as stored, and a null amount gives an
                            // empty cell. The total hj goes to column 12.
                            sv.Cells[i + 12, 8].Text = _modelList[i].ptje.ToString();
                            sv.Cells[i + 12, 9].Text = _modelList[i].fptje.ToString();
                            sv.Cells[i + 12, 11].Text = _modelList[i].qtje.ToString();
                            sv.Cells[i + 12, 12].Text = _modelList[i].hj.ToString();
                        }
                    }
                }
                IList<TS_DSSBB_MAIN> _modelList5 = BLLInstance.CreateTS_DSSBB_MAIN().GetModelList("BXH=" + bb_BSY.BXH);
                if (_modelList5.Count > 0)
                {
                    // The header layout matches 21304001, except that lxfs, xmdz and yzbm move
                    // from column 10 to column 11, and the date sits in column 6.
                    sv.Cells[1, 2].Text = _modelList5[0].nsrsbh;
                    // The fill-in date here goes to column 6. tbrq needs the yyyyMMdd form.
                    sv.Cells[2, 6].Text = _modelList5[0].tbrq.Substring(0, 4) + "年-" + _modelList5[0].tbrq.Substring(4, 2) + "月-" + _modelList5[0].tbrq.Substring(6, 2) + "日";
                    sv.Cells[3, 2].Text = _modelList5[0].nsrmc;
                    sv.Cells[3, 8].Text = _modelList5[0].xmdm;
                    sv.Cells[3, 5].Text = _modelList5[0].xmmc;
                    sv.Cells[5, 5].Text = TS_BB_CodeToText.TS_DM_DJZCLX(_modelList5[0].zclx);
                    sv.Cells[5, 2].Text = BLLInstance.CreateTS_BB_DM_HYDMMX().GetModel(_modelList5[0].hy).MC.ToString();
                    sv.Cells[7, 11].Text = _modelList5[0].lxfs;
                    sv.Cells[5, 8].Text = _modelList5[0].nsrdz;
                    sv.Cells[3, 11].Text = _modelList5[0].xmdz;
                    sv.Cells[5, 11].Text = _modelList5[0].yzbm;
                    sv.Cells[7, 2].Text = _modelList5[0].khyh;
                    sv.Cells[7, 5].Text = _modelList5[0].yhzh;
                    sv.Cells[7, 8].Text = _modelList5[0].zgbm;
                }
            }
            else
            {
                // This fallback date uses yyyy-MM-dd, not the 年-月-日 form that saved records get.
                sv.Cells[2, 6].Text = DateTime.Now.ToString("yyyy-MM-dd");
                // As in 21304001, the fallback writes only the company's registered details. The
                // project cells in row 3 and the amount rows keep the template's content.
                sv.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH;
                sv.Cells[3, 2].Text = PublicInfo.Sys_Comp.NSRMC;
                sv.Cells[5, 2].Text = BLLInstance.CreateTS_BB_DM_HYDMMX().GetModel(PublicInfo.Sys_Comp.HYDM).MC.ToString();
                sv.Cells[5, 5].Text = TS_BB_CodeToText.TS_DM_DJZCLX(PublicInfo.Sys_Comp.DJLX);
                sv.Cells[5, 8].Text = PublicInfo.Sys_Comp.ZCDZ;
                sv.Cells[5, 11].Text = PublicInfo.Sys_Comp.YB;
                sv.Cells[7, 2].Text = PublicInfo.Sys_Comp.KHYH;
                sv.Cells[7, 5].Text = PublicInfo.Sys_Comp.KHZH;
                sv.Cells[7, 8].Text = PublicInfo.Sys_Comp.ZGSWJG;
                sv.Cells[7, 11].Text = PublicInfo.Sys_Comp.DHHM;
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            FpSOperater.DisplayBBZT(fpSpread1, BBZTBH);
        }

        /// <summary>
        /// Sheet 21306001 shows one amount per row in column 11. Row offset is again i + 12.
        /// </summary>
        private void LoadLandValueTaxForm21306001(SheetView sv)
        {
            // The month key, the period text and the handling of the formula state follow the same
            // pattern as the other loaders; only the form number and the cell layout differ.
            string BBZTBH = TS_SB_Date.MonthString;
            string LRGS = TS_SB_Date.MonthSpanString;
            fpSpread1.ActiveSheet.Cells[2, 0].Text = LRGS;
            TS_BB_BSY bb_BSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21306001, BBZTBH);
            if (bb_BSY != null)
            {
                if (bb_BSY.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // Rows follow list position, not any item number stored on a line, so the order of
                // the returned list decides where each value lands. A list of fewer than 27 lines
                // never reaches the item-26 branch.
                IList<TS_TDZZS_21306001> _modelList = BLLInstance.CreateTS_TDZZS_21306001().GetModelList("BXH=" + bb_BSY.BXH);
                string ptjeText = "";
                int padLength = 0;
                if (_modelList.Count > 0)
                {
                    for (int i = 0; i < _modelList.Count; i++)
                    {
                        // Items 22, 23 and 24 hold fractions and are shown times 100. Every other
                        // item shows qtje as stored.
                        if (((i != 22) && (i != 23)) && (i != 24))
                        {
                            // Item 26 is the only one that also uses ptje. Besides qtje in column
                            // 11, its ptje is zero-padded to 8 digits in column 4, so 7 becomes
                            // "00000007". A zero ptje leaves column 4 as the template has it.
                            if (i != 26)
                            {
                                sv.Cells[i + 12, 11].Text = _modelList[i].qtje.ToString();
                            }
                            else
                            {
                                sv.Cells[i + 12, 11].Text = _modelList[i].qtje.ToString();
                                if ((_modelList[i].ptje != decimal.Zero) || (!_modelList[i].ptje.HasValue))
                                {
                                    ptjeText = _modelList[i].ptje.ToString();
                                    if (ptjeText.Length != 8)
                                    {
                                        padLength = 8 - ptjeText.Length;
                                        for (int j = 0; j < padLength; j++)
                                        {
                                            ptjeText = "0" + ptjeText;
                                        }
                                    }
                                    sv.Cells[i + 12, 4].Text = ptjeText;
                                }
                            }
                        }
                        else
                        {
                            // A stored 0.4 shows as "40.0", because the decimal product keeps the
                            // scale of 0.4. A null qtje gives an empty cell.
                            sv.Cells[i + 12, 11].Text = (_modelList[i].qtje * 100).ToString();
                        }
                    }
                }
                // The header comes from the first main record with the same BXH. If there is none,
                // only the amounts, formula state and status are shown.
                IList<TS_DSSBB_MAIN> _modelList2 = BLLInstance.CreateTS_DSSBB_MAIN().GetModelList("BXH=" + bb_BSY.BXH);
                if (_modelList2.Count > 0)
                {
                    // The identification number is written with its label into column 0, unlike
                    // 21304001 and 21305001.
                    sv.Cells[1, 0].Text = "纳税人识别号：" + _modelList2[0].nsrsbh;
                    sv.Cells[2, 7].Text = _modelList2[0].tbrq.Substring(0, 4) + "年-" + _modelList2[0].tbrq.Substring(4, 2) + "月-" + _modelList2[0].tbrq.Substring(6, 2) + "日";
                    // The name, project and bank cells sit one column further left than in
                    // 21304001, in columns 1 and 4 instead of 2 and 5. Columns 8 and 10 keep the
                    // same fields.
                    sv.Cells[3, 1].Text = _modelList2[0].nsrmc;
                    sv.Cells[3, 8].Text = _modelList2[0].xmdm;
                    sv.Cells[3, 4].Text = _modelList2[0].xmmc;
                    sv.Cells[5, 4].Text = TS_BB_CodeToText.TS_DM_DJZCLX(_modelList2[0].zclx);
                    sv.Cells[5, 1].Text = BLLInstance.CreateTS_BB_DM_HYDMMX().GetModel(_modelList2[0].hy).MC.ToString();
                    sv.Cells[7, 10].Text = _modelList2[0].lxfs;
                    sv.Cells[5, 8].Text = _modelList2[0].nsrdz;
                    sv.Cells[3, 10].Text = _modelList2[0].xmdz;
                    sv.Cells[5, 10].Text = _modelList2[0].yzbm;
                    sv.Cells[7, 1].Text = _modelList2[0].khyh;
                    sv.Cells[7, 4].Text = _modelList2[0].yhzh;
                    sv.Cells[7, 8].Text = _modelList2[0].zgbm;
                }
            }
            else
            {
                // A new sheet gets today's date as yyyy-MM-dd and the company's registered
                // details, with formula checking on.
                sv.Cells[2, 7].Text = DateTime.Now.ToString("yyyy-MM-dd");
                sv.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH;
                sv.Cells[3, 1].Text = PublicInfo.Sys_Comp.NSRMC;
                sv.Cells[5, 1].Text = BLLInstance.CreateTS_BB_DM_HYDMMX().GetModel(PublicInfo.Sys_Comp.HYDM).MC.ToString();
                sv.Cells[5, 4].Text = TS_BB_CodeToText.TS_DM_DJZCLX(PublicInfo.Sys_Comp.DJLX);
                sv.Cells[5, 8].Text = PublicInfo.Sys_Comp.ZCDZ;
                sv.Cells[5, 10].Text = PublicInfo.Sys_Comp.YB;
                sv.Cells[7, 1].Text = PublicInfo.Sys_Comp.KHYH;
                sv.Cells[7, 4].Text = PublicInfo.Sys_Comp.KHZH;
                sv.Cells[7, 8].Text = PublicInfo.Sys_Comp.ZGSWJG;
                sv.Cells[7, 10].Text = PublicInfo.Sys_Comp.DHHM;
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            // The status display runs on both paths, as in the other loaders, so the saved and the
            // new sheet both show the month's filing status.
            FpSOperater.DisplayBBZT(fpSpread1, BBZTBH);
        }
    }
}
