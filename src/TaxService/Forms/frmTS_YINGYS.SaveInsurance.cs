/*
 * Saves data and sets up the window for a tax-form entry screen built on a FarPoint spreadsheet,
 * in which each sheet's Tag holds its numeric form number. tsbSave_Click ends any cell edit, runs
 * Check_Data on the active sheet and then picks a save routine by that Tag. The routines shown
 * here first get or create a TS_BB_BSY record for the company, form number and period, and refresh
 * its SFGSJY value from pubXMLFileLst. They then copy grid rows into model lists keyed by that
 * record's BXH and pass them to each business object's DeleteAddTran, after which a log entry is
 * written and FpSOperater.DisplayBBZT runs for the period. The Load handler adjusts toolbar and
 * layout by ModuleType, and the Shown handler loads the sheets into fpSpread1 through FpSOperater.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;


namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// 申报依据前端录入界面
    /// </summary>
    public partial class frmTS_YINGYS : Form, IFormState, ITS_SB_DeclareState
    {
        /// <summary>
        /// Saves form 20302006: seven columns per detail row (columns 0–6), plus one TS_DSSBB_MAIN
        /// summary row whose signer names come from columns 1, 4 and 6 of the sheet's last row.
        /// </summary>
        private void SaveYYS_20302006(SheetView sheet)
        {
            // The sheet's Tag is cast to int and passed as nXh to look up the formula value in
            // pubXMLFileLst; a Tag that is not a boxed int throws InvalidCastException, which
            // tsbSave_Click catches.
            int nXh = (int)sheet.Tag;

            // The same period string is the lookup key, the new record's SSSQ, the summary's sqq
            // and sqz, and the argument to DisplayBBZT at the end.
            string strSSSQ = TS_SB_Date.MonthString;

            // The lookup key is the company's G3_djxh, the fixed form number and the period; null
            // means no record exists yet for this form and period.
            TS_BB_BSY modelTS_BB_BSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20302006, strSSSQ); ;

            if (modelTS_BB_BSY == null)
            {
                // A new record starts with empty QSSJ and JZSJ, the current time as LRSJ and the
                // company's NSRSBH.
                TS_BB_BSY model = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 20302006,
                    SSSQ = strSSSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, nXh)
                };
                BLLInstance.CreateTS_BB_BSY().Add(model);

                // Re-read after Add so that the object used below, including the BXH that keys
                // every detail row, is the one the lookup returns.
                modelTS_BB_BSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20302006, strSSSQ);
            }
            // If the record still cannot be read, no rows are saved, yet the log entry and
            // DisplayBBZT below still run.
            if (modelTS_BB_BSY != null)
            {
                // SFGSJY is set again on every save, so an existing record takes the current value
                // from pubXMLFileLst rather than the one it was created with.
                modelTS_BB_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, nXh);
                BLLInstance.CreateTS_BB_BSY().Update(modelTS_BB_BSY);

                List<TS_YYS_20302006> ys_50361_2_LST = new List<TS_YYS_20302006>();
                // The row count comes from the active sheet while cells are read from the sheet
                // argument; tsbSave_Click passes the active sheet, so both refer to the same grid.
                SheetView sv = fpSpread1.ActiveSheet; //当前页面
                // Runs before the rows are read, so any values it writes into the grid are part of
                // what gets saved.
                AccumulateTotalsSheet20302006();
                // Rows 0–3 are headings and the last row holds signatures, so data runs from row 4
                // to RowCount-2; lc stores the row index plus one, e.g. with RowCount 12 rows
                // 4..10 become lc 5..11.
                for (int i = 4; i <= sv.RowCount - 2; i++)
                {
                    TS_YYS_20302006 ys_50361_2;
                    ys_50361_2 = new TS_YYS_20302006();
                    ys_50361_2 = new TS_YYS_20302006
                    {
                        bxh = modelTS_BB_BSY.BXH,
                        lc = i + 1,
                        xm = sheet.Cells[i, 0].Text,
                        hbmc = sheet.Cells[i, 1].Text,
                        zhl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                        yssr = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text),
                        rmbyssr = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 4].Text),
                        mssr = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 5].Text),
                        rmbmssr = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 6].Text),
                    };
                    // Called after each row's cells have been read, to close any cell edit still
                    // open.
                    fpSpread1.StopCellEditing();
                    ys_50361_2_LST.Add(ys_50361_2);
                }
                // One summary row per save, with lc 1, the form number, the period as both start
                // and end, and the fill date as yyyyMMdd text; every other text field is empty and
                // every numeric field is zero.
                List<TS_DSSBB_MAIN> tsDssbbmainTs = new List<TS_DSSBB_MAIN>();
                TS_DSSBB_MAIN ts = new TS_DSSBB_MAIN();
                ts = new TS_DSSBB_MAIN
                {
                    bxh = modelTS_BB_BSY.BXH,
                    lc = 1,
                    bdh = 20302006,
                    glbm = "",
                    nsrsbh = "",
                    nsrmc = sheet.Cells[1, 1].Text.Trim(),
                    xmdm = "",
                    xmmc = "",
                    sqq = strSSSQ,
                    sqz = strSSSQ,
                    tbrq = DateTime.Now.ToString("yyyyMMdd"),
                    nsrlb = "",
                    zclx = "",
                    hy = "",
                    sfzjlx = "",
                    sfzjmc = "",
                    sfzjhm = "",
                    lxr = "",
                    lxfs = "",
                    nsrdz = "",
                    xmdz = "",
                    yzbm = "",
                    khyh = "",
                    yhzh = "",
                    zgbm = "",
                    sfqswp = "",
                    ksmj = 0,
                    zyczmj = 0,
                    ysmj = 0,
                    ptysmj = 0,
                    fptysmj = 0,
                    qtysmj = 0,
                    sbclsl = 0,
                    sbcbsl = 0,
                    sgsl = 0,
                    sgjk = 0,
                    qccjlx = 0,
                    yslxzj = 0,
                    bsqr = "",
                    sqr = "",
                    bsqrdz = "",
                    smr = "",
                    bsry = sheet.Cells[sv.RowCount - 1, 1].Text.Trim(), /*经办人*/
                    cwfzr = sheet.Cells[sv.RowCount - 1, 4].Text.Trim(),/*财务负责人*/
                    fddbr = sheet.Cells[sv.RowCount - 1, 6].Text.Trim(),/*法定代表人*/
                    fddbrlxdh = "",
                    dlr = "",/*代理人签章*/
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

                fpSpread1.StopCellEditing();
                tsDssbbmainTs.Add(ts);
                // Detail rows and the summary row go to two separate DeleteAddTran calls, both
                // keyed by the same BXH, with the detail call made first.
                BLLInstance.CreateTS_YYS_20302006().DeleteAddTran(modelTS_BB_BSY.BXH, ys_50361_2_LST);
                BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(modelTS_BB_BSY.BXH, tsDssbbmainTs);
            }

            // The log entry sits outside the null check, so it is written even when no rows were
            // saved.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("保费收入明细表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, strSSSQ);
        }

        /// <summary>
        /// Same flow as the 20302006 save, but with ten columns per detail row (columns 0–9) and
        /// signer names from columns 1, 6 and 9 of the last row.
        /// </summary>
        private void SaveYYS_20302007(SheetView sheet)
        {
            int nXh = (int)sheet.Tag;

            string strSSSQ = TS_SB_Date.MonthString;

            TS_BB_BSY modelTS_BB_BSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20302007, strSSSQ); ;

            if (modelTS_BB_BSY == null)
            {
                TS_BB_BSY model = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 20302007,
                    SSSQ = strSSSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, nXh)
                };

                BLLInstance.CreateTS_BB_BSY().Add(model);

                modelTS_BB_BSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20302007, strSSSQ);
            }
            if (modelTS_BB_BSY != null)
            {
                // As in the other routines, SFGSJY is refreshed and written back before any detail
                // row is built.
                modelTS_BB_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, nXh);
                BLLInstance.CreateTS_BB_BSY().Update(modelTS_BB_BSY);

                List<TS_YYS_20302007> ys_50361_2_LST = new List<TS_YYS_20302007>();
                SheetView sv = fpSpread1.ActiveSheet; //当前页面
                AccumulateTotalsSheet20302007();
                // Same data range as the 20302006 sheet: rows 4 through RowCount-2, with lc equal
                // to the row index plus one.
                for (int i = 4; i <= sv.RowCount - 2; i++)
                {
                    TS_YYS_20302007 ys_50361_2;
                    ys_50361_2 = new TS_YYS_20302007();
                    ys_50361_2 = new TS_YYS_20302007
                    {
                        bxh = modelTS_BB_BSY.BXH,
                        lc = i + 1,
                        xm = sheet.Cells[i, 0].Text,
                        hbmc = sheet.Cells[i, 1].Text,
                        zhl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                        qccjye = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text),
                        qmcjye = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 4].Text),
                        yll = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 5].Text),
                        yssr = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 6].Text),
                        rmbyssr = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 7].Text),
                        mssr = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 8].Text),
                        rmbmssr = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 9].Text),
                    };
                    fpSpread1.StopCellEditing();
                    ys_50361_2_LST.Add(ys_50361_2);
                }
                List<TS_DSSBB_MAIN> tsDssbbmainTs = new List<TS_DSSBB_MAIN>();
                TS_DSSBB_MAIN ts = new TS_DSSBB_MAIN();
                // As in the 20302006 save, nsrmc is read from row 1, column 1, and nsrsbh stays
                // empty.
                ts = new TS_DSSBB_MAIN
                {
                    bxh = modelTS_BB_BSY.BXH,
                    lc = 1,
                    bdh = 20302007,
                    glbm = "",
                    nsrsbh = "",
                    nsrmc = sheet.Cells[1, 1].Text.Trim(),
                    xmdm = "",
                    xmmc = "",
                    sqq = strSSSQ,
                    sqz = strSSSQ,
                    tbrq = DateTime.Now.ToString("yyyyMMdd"),
                    nsrlb = "",
                    zclx = "",
                    hy = "",
                    sfzjlx = "",
                    sfzjmc = "",
                    sfzjhm = "",
                    lxr = "",
                    lxfs = "",
                    nsrdz = "",
                    xmdz = "",
                    yzbm = "",
                    khyh = "",
                    yhzh = "",
                    zgbm = "",
                    sfqswp = "",
                    ksmj = 0,
                    zyczmj = 0,
                    ysmj = 0,
                    ptysmj = 0,
                    fptysmj = 0,
                    qtysmj = 0,
                    sbclsl = 0,
                    sbcbsl = 0,
                    sgsl = 0,
                    sgjk = 0,
                    qccjlx = 0,
                    yslxzj = 0,
                    bsqr = "",
                    sqr = "",
                    bsqrdz = "",
                    smr = "",
                    bsry = sheet.Cells[sv.RowCount - 1, 1].Text.Trim(), /*经办人*/
                    cwfzr = sheet.Cells[sv.RowCount - 1, 6].Text.Trim(),/*财务负责人*/
                    fddbr = sheet.Cells[sv.RowCount - 1, 9].Text.Trim(),/*法定代表人*/
                    fddbrlxdh = "",
                    dlr = "",/*代理人签章*/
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

                fpSpread1.StopCellEditing();
                tsDssbbmainTs.Add(ts);
                BLLInstance.CreateTS_YYS_20302007().DeleteAddTran(modelTS_BB_BSY.BXH, ys_50361_2_LST);
                BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(modelTS_BB_BSY.BXH, tsDssbbmainTs);
            }

            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("储金业务收入明细表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, strSSSQ);
        }

        /// <summary>
        /// Same flow with one more heading row: data starts at row 5, the summary takes the
        /// taxpayer number from row 1 and the name from row 2, and two summary amounts are read
        /// from the grid.
        /// </summary>
        private void SaveYYS_20302012(SheetView sheet)
        {
            int nXh = (int)sheet.Tag;

            string strSSSQ = TS_SB_Date.MonthString;

            TS_BB_BSY modelTS_BB_BSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20302012, strSSSQ); ;

            if (modelTS_BB_BSY == null)
            {
                TS_BB_BSY model = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 20302012,
                    SSSQ = strSSSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, nXh)
                };

                BLLInstance.CreateTS_BB_BSY().Add(model);

                modelTS_BB_BSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20302012, strSSSQ);
            }
            if (modelTS_BB_BSY != null)
            {
                modelTS_BB_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, nXh);
                BLLInstance.CreateTS_BB_BSY().Update(modelTS_BB_BSY);

                List<TS_YYS_20302012> ys_50361_2_LST = new List<TS_YYS_20302012>();
                SheetView sv = fpSpread1.ActiveSheet; //当前页面
                AccumulateTotalsSheet20302012();
                // Starting at row 5 makes the first saved lc 6; the last row read here,
                // RowCount-2, is also the row that supplies qccjlx and yslxzj below.
                for (int i = 5; i <= sv.RowCount - 2; i++)
                {
                    TS_YYS_20302012 ys_50361_2;
                    ys_50361_2 = new TS_YYS_20302012();
                    ys_50361_2 = new TS_YYS_20302012
                    {
                        bxh = modelTS_BB_BSY.BXH,
                        lc = i + 1,
                        dm = sheet.Cells[i, 0].Text,
                        hbmc = sheet.Cells[i, 1].Text,
                        zhl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                        zmcj = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text),
                        zmrj = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 4].Text),
                        jc = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 5].Text),
                        zrmbjc = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 6].Text),
                        sqzrfc = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 7].Text),
                        jcye = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 8].Text),
                    };
                    fpSpread1.StopCellEditing();
                    ys_50361_2_LST.Add(ys_50361_2);
                }

                List<TS_DSSBB_MAIN> tsDssbbmainTs = new List<TS_DSSBB_MAIN>();
                TS_DSSBB_MAIN ts = new TS_DSSBB_MAIN();
                // Unlike the other summaries, qccjlx and yslxzj are parsed from columns 7 and 8 of
                // row RowCount-2, and the signer names come from columns 1, 4 and 7 of the last
                // row.
                ts = new TS_DSSBB_MAIN
                {
                    bxh = modelTS_BB_BSY.BXH,
                    lc = 1,
                    bdh = 20302012,
                    glbm = "",
                    nsrsbh = sheet.Cells[1, 1].Text.Trim(),
                    nsrmc = sheet.Cells[2, 1].Text.Trim(),
                    xmdm = "",
                    xmmc = "",
                    sqq = strSSSQ,
                    sqz = strSSSQ,
                    tbrq = DateTime.Now.ToString("yyyyMMdd"),
                    nsrlb = "",
                    zclx = "",
                    hy = "",
                    sfzjlx = "",
                    sfzjmc = "",
                    sfzjhm = "",
                    lxr = "",
                    lxfs = "",
                    nsrdz = "",
                    xmdz = "",
                    yzbm = "",
                    khyh = "",
                    yhzh = "",
                    zgbm = "",
                    sfqswp = "",
                    ksmj = 0,
                    zyczmj = 0,
                    ysmj = 0,
                    ptysmj = 0,
                    fptysmj = 0,
                    qtysmj = 0,
                    sbclsl = 0,
                    sbcbsl = 0,
                    sgsl = 0,
                    sgjk = 0,
                    qccjlx = TS_DataConvert.GetDecimalFromCellText((sheet.Cells[sv.RowCount - 2, 7].Text)),
                    yslxzj = TS_DataConvert.GetDecimalFromCellText((sheet.Cells[sv.RowCount - 2, 8].Text)),
                    bsqr = "",
                    sqr = "",
                    bsqrdz = "",
                    smr = "",
                    bsry = sheet.Cells[sv.RowCount - 1, 1].Text.Trim(), /*经办人*/
                    cwfzr = sheet.Cells[sv.RowCount - 1, 4].Text.Trim(),/*财务负责人*/
                    fddbr = sheet.Cells[sv.RowCount - 1, 7].Text.Trim(),/*法定代表人*/
                    fddbrlxdh = "",
                    dlr = "",/*代理人签章*/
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

                fpSpread1.StopCellEditing();
                tsDssbbmainTs.Add(ts);
                BLLInstance.CreateTS_YYS_20302012().DeleteAddTran(modelTS_BB_BSY.BXH, ys_50361_2_LST);
                BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(modelTS_BB_BSY.BXH, tsDssbbmainTs);
            }

            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("自营买卖金融商品价差收入明细表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, strSSSQ);
        }

        /// <summary>
        /// Saves form 20303001, which writes only detail rows and creates no TS_DSSBB_MAIN summary.
        /// </summary>
        private void SaveYYS_20303001(SheetView sheet)
        {
            int nXh = (int)sheet.Tag;

            string strSSSQ = TS_SB_Date.MonthString;

            TS_BB_BSY modelTS_BB_BSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20303001, strSSSQ); ;

            if (modelTS_BB_BSY == null)
            {
                TS_BB_BSY model = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 20303001,
                    SSSQ = strSSSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, nXh)
                };

                BLLInstance.CreateTS_BB_BSY().Add(model);

                modelTS_BB_BSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20303001, strSSSQ);
            }
            if (modelTS_BB_BSY != null)
            {
                modelTS_BB_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, nXh);
                BLLInstance.CreateTS_BB_BSY().Update(modelTS_BB_BSY);

                List<TS_YYS_20303001> ys_50362_LST = new List<TS_YYS_20303001>();
                SheetView sv = fpSpread1.ActiveSheet; //当前页面
                // Called before the rows are read, so whatever it writes into the grid is what the
                // loop picks up.
                AccumulateRowsWithSequence20303001();
                // Data starts at row 6 and runs through the last row, RowCount-1, because no
                // signature row is read for this form; column 0 is not saved.
                for (int i = 6; i <= sv.RowCount - 1; i++)
                {
                    TS_YYS_20303001 ys_50362;
                    ys_50362 = new TS_YYS_20303001();
                    // sl is typed as a percentage and stored as a fraction: a cell showing 5 is
                    // saved as 0.05, and 17 as 0.17.
                    ys_50362 = new TS_YYS_20303001
                                      {
                                          bxh = modelTS_BB_BSY.BXH,
                                          lc = i + 1,
                                          zspm = sheet.Cells[i, 1].Text,
                                          jmxzdm = sheet.Cells[i, 2].Text,
                                          jmxzmc = sheet.Cells[i, 3].Text,
                                          jmssr = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 4].Text),
                                          sl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 5].Text) / 100,
                                          jmse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 6].Text),
                                          bz = sheet.Cells[i, 7].Text,
                                      };
                    fpSpread1.StopCellEditing();
                    ys_50362_LST.Add(ys_50362);
                }
                // Only the detail list is handed over here, keyed by the record's BXH.
                BLLInstance.CreateTS_YYS_20303001().DeleteAddTran(modelTS_BB_BSY.BXH, ys_50362_LST);
            }

            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("营业税减免税明细申报表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, strSSSQ);
        }

        /// <summary>
        /// In 报表填写模块 mode the add-line, delete-line, declare and feedback buttons are hidden; 申报模块
        /// keeps them, and any other ModuleType changes nothing in this switch.
        /// </summary>
        private void frmOD_CW_SmallQY_Load(object sender, EventArgs e)
        {
            switch (ModuleType)
            {
                case EnumModuleType.报表填写模块:
                    this.tsbAddLine.Visible = false;
                    this.tsbDeleteLine.Visible = false;
                    this.tsbDeclare.Visible = false;
                    this.tsbFeedback.Visible = false;
                    break;
                case EnumModuleType.申报模块:
                    break;
            }

            // Lets pending window messages be processed before the layout values below are set.
            Application.DoEvents();

            // The second panel is collapsed, then the splitter is set to about two thirds of the
            // height; division happens first, so a Height of 301 gives 301 / 3 = 100, times 2 =
            // 200.
            scTBSM.Panel2Collapsed = true;
            scTBSM.SplitterDistance = scTBSM.Height / 3 * 2;

            // With auto-generation off, the two grids show only the columns set up on them in
            // advance.
            dgvBXX.AutoGenerateColumns = false;
            dgvSHJG.AutoGenerateColumns = false;
            // The feedback button ends up hidden in every mode, including 申报模块.
            tsbFeedback.Visible = false;
        }

        /// <summary>
        /// Loads the XML file information, fills fpSpread1 with sheets, and then calls the
        /// sheet-changed handler directly with null arguments so the first active sheet is set up
        /// as if the user had selected it.
        /// </summary>
        private void frmOD_CW_XQY_Shown(object sender, EventArgs e)
        {
            LoadTS_XMLFileInfo();
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);  //加载Sheet表记录
            // Set to true before the direct handler call, so the handler sees this value when it
            // runs.
            bIsClickSheet = true;
            fpSpread1_ActiveSheetChanged(null, null);

            // Only a company whose QYDM equals 22 is shown the notice about switching the
            // financial statement type.
            if (PublicInfo.Sys_Comp.QYDM == 22)
            {
                MessageEx.ShowInfoMsg("友情提示：\r\n如果需要切换财务报表类别，请关闭所有打开的报表后，打开“网上申报设置-税种税期设置”，进行操作。");
            }
        }

        private void tsbSave_Click(object sender, EventArgs e)
        {
            // Commits the cell being edited so its text is in the grid before Check_Data and the
            // save routine read it.
            fpSpread1.StopCellEditing();
            try
            {
                // A failed check returns from inside try, which also skips the log entry at the
                // end of this method.
                if (!Check_Data(fpSpread1.ActiveSheet))
                {
                    return;
                }
                // Each Tag value is tested in its own if; the values are all different, so at most
                // one routine runs, and a Tag that matches none writes nothing but still reaches
                // the success message.
                if ((int)fpSpread1.ActiveSheet.Tag == 20301001)
                {
                    SaveBusinessTaxReport20301001(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 20301002)
                {
                    SaveEntertainmentTaxReport20301002(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 20301003)
                {
                    SaveEntertainmentTaxReport20301003(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 20301004)
                {
                    SaveYYS_20301004(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 20301005)
                {
                    SaveYYS_20301005(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 20301006)
                {
                    SaveYYS_20301006(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 20302001)
                {
                    SaveYYS_20302001(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 20302002)
                {
                    SaveYYS_20302002(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 20302003)
                {
                    SaveYYS_20302003(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 20302004)
                {
                    SaveYYS_20302004(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 20302005)
                {
                    SaveYYS_20302005(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 20302006)
                {
                    SaveYYS_20302006(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 20302007)
                {
                    SaveYYS_20302007(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 20302012)
                {
                    SaveYYS_20302012(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 20303001)
                {
                    SaveYYS_20303001(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 20302008)
                {
                    SaveYYS20302008(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 20302009)
                {
                    SaveYYS20302009(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 20302010)
                {
                    SaveYYS20302010(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 20302011)
                {
                    SaveYYS20302011(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 20302013)
                {
                    SaveYYS20302013(fpSpread1.ActiveSheet);
                }

                // Reached only when no routine threw; the sheet's editing flag in pubXMLFileLst is
                // then cleared through Write_IsEditing.
                MessageEx.ShowOkMsg("保存成功！");
                FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, false);

            }
            catch (Exception ex)
            {

                // Any exception, including a failed Tag cast, is logged and reported as a warning,
                // and the editing flag is left as it was.
                Log.Error(ex);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
            }
            // Runs after a successful save or a caught error, but not after Check_Data fails.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("营业税纳税申报表-保存数据");
        }

        /// <summary>
        /// Closes the current cell edit, then hands the whole save to Save_SB_All without calling
        /// Check_Data here.
        /// </summary>
        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            Save_SB_All();
        }


    }
}
