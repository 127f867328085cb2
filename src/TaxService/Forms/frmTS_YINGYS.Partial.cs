/*
 * Saves five tax-return sheets from the spread control fpSpread1 into the database. Each handler
 * first picks a period string. It then looks up the TS_BB_BSY record for its fixed report number
 * and that period, creates it if it is missing, and refreshes its SFGSJY. Next it turns grid rows
 * into model objects keyed by that record's BXH and passes them to the BLL's DeleteAddTran. All
 * handlers share PublicInfo.Sys_Comp, TS_SB_Date, pubXMLFileLst and fpSpread1. After saving they
 * write an operation log entry and call FpSOperater.DisplayBBZT to redraw the report status.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.Model;
using FarPoint.Win.Spread;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.Common.Utility;


namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// 营业税申报窗体
    /// </summary>
    public partial class frmTS_YINGYS : Form, Pelbevio.eTax.Common.Interface.IFormState, ITS_SB_DeclareState
    {
        #region 保存数据
           /// <summary>
           /// 外汇转贷利息收入明细表
           /// </summary>
           /// <param name="sheet"></param>
        private void SaveYYS20302008(SheetView sheet)
        {
            #region 表体
            // The sheet's Tag must hold a boxed int, or this cast throws; the value indexes
            // pubXMLFileLst when Get_FormulaEn is called below.
            int xmlindex = (int)sheet.Tag;
            // YJNBZ is read here, but this handler always uses the monthly period string and never
            // uses it.
            int YJNBZ = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.CW_YJNBZ;
            string strSSSQ = TS_SB_Date.MonthString;
            // Looks up this report's record by G3_djxh, report number 20302008 and the period, so
            // each period has its own record.
            TS_BB_BSY modelBSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh,  20302008, strSSSQ);
            if (modelBSY == null)//创建此报表bsy
            {
                // A new record takes NSRSBH, the report number, the current time and empty QSSJ
                // and JZSJ. SFGSJY comes from the sheet's XML entry.
                TS_BB_BSY modelBBSY = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH =  20302008,
                    SSSQ = strSSSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, xmlindex)
                };

                BLLInstance.CreateTS_BB_BSY().Add(modelBBSY);
                // The record is re-read after Add, so modelBSY is the stored row. Its BXH keys
                // every detail and main row written below.
                modelBSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh,  20302008, strSSSQ);
            }
            // If the record still cannot be found after Add, no data rows are written. The
            // operation log and the status refresh after this block still run.
            if (modelBSY != null)
            {
                // SFGSJY is set again on every save, so a record that already existed also gets
                // the current value before Update.
                modelBSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, xmlindex);
                BLLInstance.CreateTS_BB_BSY().Update(modelBSY);
                List<TS_YYS_20302008> yys20302008LST = new List<TS_YYS_20302008>();
                // Row bounds come from fpSpread1.Sheets[13], while cell values are read from the
                // sheet parameter.
                SheetView spSheet = fpSpread1.Sheets[13];
                // The loop skips six header rows and three trailing rows. For example, RowCount 20
                // reads rows 6 through 16, giving lc values 1 through 11.
                for (int i = 6; i <= spSheet.RowCount - 4; i++)
                {
                    TS_YYS_20302008 model = new TS_YYS_20302008();
                    // The model's columns map to grid columns 0–2, 4–9, 11–13 and 15–20. Columns
                    // 3, 10 and 14 are not read. Numeric cells go through GetDecimalFromCellText.
                    model = new TS_YYS_20302008
                        {
                            bxh = modelBSY.BXH,
                            lc = i - 5,
                            sbh = sheet.Cells[i, 0].Text,
                            qyrq = sheet.Cells[i, 1].Text,
                            hbmc = sheet.Cells[i, 2].Text,
                            zhl =TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 4].Text),
                            dkyb = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 5].Text),
                            dkrmb = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 6].Text),
                            yl1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 7].Text),
                            bjlxyb = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 8].Text),
                            bjlxrmb = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 9].Text),
                            bwlxyb = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 11].Text),
                            bwlxrmb = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 12].Text),
                            yl2 =TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 13].Text),
                            zdlxyb =TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 15].Text),
                            zdlxrmb =TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 16].Text),
                            cjlxyb = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 17].Text),
                            cjlxrmb = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 18].Text),
                            yslx =TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 19].Text),
                            bz = sheet.Cells[i, 20].Text
                        };

                    #region 声明表中数据的合计值不是企业录入的,
                    // StopCellEditing commits any cell still in edit mode. This block runs once
                    // for each row, after that row's cells have already been read into the model.
                    fpSpread1.StopCellEditing();
                    // Recomputes the sheet's total cells. It runs again for each data row, so the
                    // totals match the grid once the loop ends.
                    SumSparseColumnTotals();
                    #endregion

                    // Rows are added in grid order, so lc runs in sequence with the list.
                    yys20302008LST.Add(model);

                }
                #region 主表
                // The main table gets exactly one row for this report, with lc fixed at 1 and bdh
                // 20302008.
                List<TS_DSSBB_MAIN> dsMainList = new List<TS_DSSBB_MAIN>();
                TS_DSSBB_MAIN mainModel = new TS_DSSBB_MAIN();
                // Only identity, period and two interest totals are filled. The other text fields
                // are empty strings and the area and count fields are zero.
                mainModel = new TS_DSSBB_MAIN
                    {
                        
                        bxh = modelBSY.BXH,
                        lc = 1,
                        bdh =  20302008,
                        glbm = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                        nsrsbh = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                        nsrmc = PublicInfo.Sys_Comp.NSRMC.ToString(),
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
                        qccjlx = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[spSheet.RowCount - 2, 2].Text),
                        yslxzj = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[spSheet.RowCount - 2, 14].Text),
                        bsqr = "",
                        sqr="",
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

                #region 声明表中数据的合计值不是企业录入的,
                // Commits any pending edit once more before the main row is queued. mainModel is
                // fully built by this point.
                fpSpread1.StopCellEditing();
                dsMainList.Add(mainModel);
                #endregion
                #endregion

                // Detail rows are written first, keyed by BXH. An empty list is still passed when
                // the sheet has no data rows.
                BLLInstance.CreateTS_YYS_20302008().DeleteAddTran(modelBSY.BXH, yys20302008LST);
                // The single main-table row is written with the same BXH, so it pairs with the
                // detail rows above.
                BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(modelBSY.BXH, dsMainList);
            }
            // The log entry is written whether or not the record was found, so a save with no data
            // still leaves a trace.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("外汇转贷利息收入明细表-保存数据");

            // Redraws the report status in fpSpread1 for the saved period.
            FpSOperater.DisplayBBZT(fpSpread1, strSSSQ);

            #endregion

        }
        /// <summary>
        /// 自营买卖股票
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveYYS20302009(SheetView sheet)
        {
            #region 表体
            // As in the other handlers, the sheet's Tag must be a boxed int index into
            // pubXMLFileLst.
            int xmlindex = (int)sheet.Tag;
            int YJNBZ = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.CW_YJNBZ;
             string strSSSQ = string.Empty;
            // YJNBZ chooses the period: 1 for month, 2 for quarter, 3 for year. Any other value
            // falls back to month, so strSSSQ is never left empty.
            switch (YJNBZ)
            {
                case 1:
                    strSSSQ = TS_SB_Date.MonthString;
                    break;
                case 2:
                    strSSSQ = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    strSSSQ = TS_SB_Date.YearString;
                    break;
                default:
                    strSSSQ = TS_SB_Date.MonthString;
                    break;
            }
            // The record lookup depends on strSSSQ. A company set to quarterly gets a separate
            // record from one set to monthly, even for the same dates.
            TS_BB_BSY modelBSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh,  20302009, strSSSQ);
            if (modelBSY == null)//创建此报表bsy
            {
                TS_BB_BSY modelBBSY = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH =  20302009,
                    SSSQ = strSSSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, xmlindex)
                };

                BLLInstance.CreateTS_BB_BSY().Add(modelBBSY);
                modelBSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh,  20302009, strSSSQ);
            }
            if (modelBSY != null)
            {
                modelBSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, xmlindex);
                BLLInstance.CreateTS_BB_BSY().Update(modelBSY);
                List<TS_YYS_20302009> yys20302009LST = new List<TS_YYS_20302009>();
                // Row bounds come from fpSpread1.Sheets[14], while cell text is read from the
                // sheet argument.
                SheetView spSheet = fpSpread1.Sheets[14];
                // The loop reads from row 5 to the second-to-last row. For example, RowCount 12
                // gives rows 5 through 10 and lc 1 through 6.
                for (int i = 5; i <= spSheet.RowCount - 2; i++)
                {

                    TS_YYS_20302009 model = new TS_YYS_20302009();
                    // Reads nine consecutive columns, 0 through 8: code, currency name, rate, sale
                    // and buy amounts, difference, and the remaining difference columns.
                    model = new TS_YYS_20302009
                        {
                            bxh = modelBSY.BXH,
                            lc = i - 4,
                            dm = sheet.Cells[i, 0].Text,
                            hbmc = sheet.Cells[i, 1].Text,
                            zhl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                            zmcj = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text),
                            zmrj = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 4].Text),
                            jc = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 5].Text),
                            zrmbjc = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 6].Text),
                            sqzrfc = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 7].Text),
                            jcye = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 8].Text)
                        };

                    #region 声明表中数据的合计值不是企业录入的,
                    fpSpread1.StopCellEditing();
                    // Totals for this sheet are recomputed after each row, alongside the commit of
                    // pending edits.
                    SumColumns678Totals();
                    #endregion

                    yys20302009LST.Add(model);

                }

                // The rows are stored through the 20302009 BLL under this record's BXH.
                BLLInstance.CreateTS_YYS_20302009().DeleteAddTran(modelBSY.BXH, yys20302009LST);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("自营买卖股票-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, strSSSQ);
            #endregion
        }
        /// <summary>
        /// 自营买卖债券差价收入明细表
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveYYS20302010(SheetView sheet)
        {
            #region 表体
            // The period selection below matches SaveYYS20302009. The report number here is
            // 20302010.
            int xmlindex = (int)sheet.Tag;
            int YJNBZ = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.CW_YJNBZ;
            string strSSSQ = string.Empty;
            switch (YJNBZ)
            {
                case 1:
                    strSSSQ = TS_SB_Date.MonthString;
                    break;
                case 2:
                    strSSSQ = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    strSSSQ = TS_SB_Date.YearString;
                    break;
                default:
                    strSSSQ = TS_SB_Date.MonthString;
                    break;
            }
            TS_BB_BSY modelBSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh,  20302010, strSSSQ);
            if (modelBSY == null)//创建此报表bsy
            {
                TS_BB_BSY modelBBSY = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH =  20302010,
                    SSSQ = strSSSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, xmlindex)
                };

                BLLInstance.CreateTS_BB_BSY().Add(modelBBSY);
                modelBSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh,  20302010, strSSSQ);
            }
            if (modelBSY != null)
            {
                modelBSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, xmlindex);
                BLLInstance.CreateTS_BB_BSY().Update(modelBSY);
                // This report reuses the TS_YYS_20302009 row type. The rows are told apart only by
                // the BXH of the 20302010 record.
                List<TS_YYS_20302009> yys20302010LST = new List<TS_YYS_20302009>();
                // Row bounds come from fpSpread1.Sheets[15], with the same 5 to RowCount−2 range
                // as the stock sheet.
                SheetView spSheet = fpSpread1.Sheets[15];
                for (int i = 5; i <= spSheet.RowCount - 2; i++)
                {

                    TS_YYS_20302009 model = new TS_YYS_20302009();
                    // The column layout matches SaveYYS20302009, columns 0 through 8.
                    model = new TS_YYS_20302009
                    {
                        bxh = modelBSY.BXH,
                        lc = i - 4,
                        dm = sheet.Cells[i, 0].Text,
                        hbmc = sheet.Cells[i, 1].Text,
                        zhl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                        zmcj = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text),
                        zmrj = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 4].Text),
                        jc = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 5].Text),
                        zrmbjc = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 6].Text),
                        sqzrfc = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 7].Text),
                        jcye = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 8].Text)
                    };

                    #region 声明表中数据的合计值不是企业录入的,
                    fpSpread1.StopCellEditing();
                    // This report uses its own totals routine, SumColumns678TotalsVariant, and
                    // calls it once per row.
                    SumColumns678TotalsVariant();
                    #endregion

                    yys20302010LST.Add(model);

                }

                // Saved through the 20302009 BLL, but keyed by the 20302010 record's BXH, so it
                // does not replace that report's rows.
                BLLInstance.CreateTS_YYS_20302009().DeleteAddTran(modelBSY.BXH, yys20302010LST);
            }
            // The log text names the bond price-difference detail table.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("自营买卖债券价差收入明细表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, strSSSQ);
            #endregion

        }
        /// <summary>
        /// Saves report 20302011 with the same lookup-or-create flow as the other handlers. It
        /// writes a narrower six-column layout into TS_YYS_20302009 rows.
        /// </summary>
        private void SaveYYS20302011(SheetView sheet)
        {
            #region 表体
            int xmlindex = (int)sheet.Tag;
            int YJNBZ = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.CW_YJNBZ;
            string strSSSQ = string.Empty;
            switch (YJNBZ)
            {
                case 1:
                    strSSSQ = TS_SB_Date.MonthString;
                    break;
                case 2:
                    strSSSQ = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    strSSSQ = TS_SB_Date.YearString;
                    break;
                default:
                    strSSSQ = TS_SB_Date.MonthString;
                    break;
            }
            TS_BB_BSY modelBSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh,  20302011, strSSSQ);
            if (modelBSY == null)//创建此报表bsy
            {
                TS_BB_BSY modelBBSY = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH =  20302011,
                    SSSQ = strSSSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, xmlindex)
                };

                BLLInstance.CreateTS_BB_BSY().Add(modelBBSY);
                modelBSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh,  20302011, strSSSQ);
            }
            if (modelBSY != null)
            {
                modelBSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, xmlindex);
                BLLInstance.CreateTS_BB_BSY().Update(modelBSY);
                List<TS_YYS_20302009> yys20302011LST = new List<TS_YYS_20302009>();
                // Row bounds come from whichever sheet is active in fpSpread1, not a fixed index,
                // while cells are read from the sheet parameter.
                SheetView spSheet = fpSpread1.ActiveSheet;
                // The loop reads rows 5 through RowCount−2. For example, RowCount 9 gives rows 5
                // through 7, stored as lc 1 through 3.
                for (int i = 5; i <= spSheet.RowCount - 2; i++)
                {

                    TS_YYS_20302009 model = new TS_YYS_20302009();
                    // The grid has no code, rate or RMB-difference columns here. dm is stored as
                    // an empty string and zhl and zrmbjc as zero, and the other fields shift to
                    // columns 0 through 5.
                    model = new TS_YYS_20302009
                        {
                            bxh = modelBSY.BXH,
                            lc = i - 4,
                            dm = "",
                            hbmc = sheet.Cells[i, 0].Text,
                            zhl = 0,
                            zmcj = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 1].Text),
                            zmrj = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                            jc = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text),
                            zrmbjc = 0,
                            sqzrfc = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 4].Text),
                            jcye = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 5].Text)
                        };

                    #region 声明表中数据的合计值不是企业录入的,
                    fpSpread1.StopCellEditing();
                    // Recomputes totals over grid columns 1 through 5 after each row.
                    SumColumns1To5Totals();
                    #endregion

                    yys20302011LST.Add(model);

                }

                // Stored with the 20302009 BLL under the 20302011 record's BXH.
                BLLInstance.CreateTS_YYS_20302009().DeleteAddTran(modelBSY.BXH, yys20302011LST);
            }
            // The log text is the same as for report 20302010, so the two saves cannot be told
            // apart in the operation log.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("自营买卖债券价差收入明细表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, strSSSQ);
            #endregion

        }
        /// <summary>
        /// Saves report 20302013, a fixed-layout supplementary schedule. It uses the same period
        /// choice and record lookup-or-create as the others, and reads a fixed block of rows.
        /// </summary>
        private void SaveYYS20302013(SheetView sheet)
        {
            #region 表体
            int xmlindex = (int)sheet.Tag;
            int YJNBZ = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.CW_YJNBZ;
            string strSSSQ = string.Empty;
            switch (YJNBZ)
            {
                case 1:
                    strSSSQ = TS_SB_Date.MonthString;
                    break;
                case 2:
                    strSSSQ = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    strSSSQ = TS_SB_Date.YearString;
                    break;
                default:
                    strSSSQ = TS_SB_Date.MonthString;
                    break;
            }
            TS_BB_BSY modelBSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh,  20302013, strSSSQ);
            if (modelBSY == null)//创建此报表bsy
            {
                TS_BB_BSY modelBBSY = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH =  20302013,
                    SSSQ = strSSSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, xmlindex)
                };

                BLLInstance.CreateTS_BB_BSY().Add(modelBBSY);
                modelBSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh,  20302013, strSSSQ);
            }
            if (modelBSY != null)
            {
                modelBSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, xmlindex);
                BLLInstance.CreateTS_BB_BSY().Update(modelBSY);
                List<TS_YYS_20302013> yys20302013LST = new List<TS_YYS_20302013>();
                // Reads the fixed rows 4 through 42, which is 39 rows, whatever the sheet's
                // RowCount.
                for (int i = 4; i <= 42; i++)
                {

                    TS_YYS_20302013 model = new TS_YYS_20302013();
                    // lc is not counted from the loop. It is parsed from grid column 4 with
                    // GetInt32FromCellText, so it follows the row numbers printed in the sheet.
                    // Columns 5 through 8 hold the current-period, same-period-last-year,
                    // year-to-date and last-year-to-date amounts.
                    model = new TS_YYS_20302013
                        {
                            bxh = modelBSY.BXH,
                            lc = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 4].Text),
                            bjs = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 5].Text),
                            sntq = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 6].Text),
                            bnlj = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 7].Text),
                            sntqlj = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 8].Text)
                        };

                    #region 声明表中数据的合计值不是企业录入的,
                    // Only commits pending edits. No totals routine is called for this sheet.
                    fpSpread1.StopCellEditing();
                    #endregion

                    yys20302013LST.Add(model);

                }

                // All 39 rows are written under this record's BXH through the 20302013 BLL.
                BLLInstance.CreateTS_YYS_20302013().DeleteAddTran(modelBSY.BXH, yys20302013LST);
            }
            // The log entry names the business-tax declaration attachment and is written even when
            // no record was found.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("营业税纳税申报附列资料-保存数据");
            // Refreshes the report status for the period chosen by YJNBZ above.
            FpSOperater.DisplayBBZT(fpSpread1, strSSSQ);
            #endregion

        }
        #endregion
    }

}
