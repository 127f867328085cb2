/*
 * Saves four environmental protection tax calculation sheets of the declaration form, one private
 * method per form code from 10121001 to 10121004, covering the air, water, solid and noise
 * variants named in their log texts. Each method finds or creates the header record (TS_BB_BSY)
 * for the company's G3_djxh, the form code and the period strSQ, then refreshes its SFGSJY value
 * from pubXMLFileLst and the sheet's Tag. It builds one TS_DSSBB_MAIN row from company data and
 * periodStart/periodEnd, plus one detail row per data row of fpSpread1.ActiveSheet. Both lists go
 * to the DeleteAddTran methods under the header's BXH, detail first. The method then logs the
 * save, calls FpSOperater.DisplayBBZT for the period, and in the first two methods sets import
 * flag fields.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FarPoint.Excel;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;
using System.Collections;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_HBS_SBB : Form, IFormState, ITS_SB_DeclareState
    {
        //保存申报表
        private void SaveTS_HBS_10121001(SheetView sheet)
        {
            // The sheet's Tag is unboxed straight to int, so a Tag that is null or not a boxed int
            // throws here before anything is read or written. The parameter is used only for this
            // Tag; the rows saved below are read from fpSpread1.ActiveSheet.
            int SHEETINFO = (int)sheet.Tag;
            // The header lookup key is company G3_djxh, form code 10121001 and the period string
            // strSQ, so each period has its own header and its own BXH.
            TS_BB_BSY bsyModel = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 10121001, strSQ);
            // On the first save for this period no header exists yet, so one is created with blank
            // QSSJ and JZSJ and the current time as LRSJ.
            if (bsyModel == null)
            {
                TS_BB_BSY bsyModel_add = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 10121001,
                    SSSQ = strSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, SHEETINFO),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                // Add returns nothing that is used here, and bsyModel_add never gets a BXH set,
                // which is why the record is looked up again on the next line.
                BLLInstance.CreateTS_BB_BSY().Add(bsyModel_add);
                // Reading the header back supplies the stored BXH that keys every main and detail
                // row written below. If this lookup still returns null, the whole save is skipped
                // without any message.
                bsyModel = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 10121001, strSQ);
            }
            // Only a found or newly created header lets the save go on; everything from here to
            // the end of the method depends on bsyModel.BXH.
            if (bsyModel != null)
            {
                // SFGSJY is recomputed on every save, not only on insert, so an existing header
                // always carries the value from the current pubXMLFileLst and sheet info.
                bsyModel.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, SHEETINFO);
                BLLInstance.CreateTS_BB_BSY().Update(bsyModel);

                //插入主表
                IList<TS_DSSBB_MAIN> mainlist = new List<TS_DSSBB_MAIN>();
                TS_DSSBB_MAIN mainModel = new TS_DSSBB_MAIN();
                // The single main row always has lc 1 and this form code. glbm and nsrsbh both
                // take the company NSRSBH, nsrmc takes NSRMC, sqq and sqz take periodStart and
                // periodEnd, and hy takes HYDM. Every other text field is an empty string and
                // every numeric field is 0.
                mainModel = new TS_DSSBB_MAIN 
                {
                    bxh = bsyModel.BXH,
                    lc = 1,
                    bdh = 10121001,
                    glbm = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                    nsrsbh = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                    nsrmc = PublicInfo.Sys_Comp.NSRMC.ToString(),
                    xmdm = "",
                    xmmc = "",
                    sqq = periodStart,
                    sqz = periodEnd,
                    tbrq = "",
                    nsrlb = "",
                    zclx = "",
                    hy = PublicInfo.Sys_Comp.HYDM,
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

                // Ends any cell edit in progress so the text being typed is committed to the sheet
                // before the rows are read. Without it, the cell still being edited could be saved
                // with its earlier value.
                fpSpread1.StopCellEditing();
                
                mainlist.Add(mainModel);
                
                // Holds one detail model per sheet row from the first data row to the last. If the
                // sheet has no data rows the list stays empty, and the empty list is still passed
                // to DeleteAddTran.
                IList<TS_HBS_10121001> detaillist = new List<TS_HBS_10121001>();

                SheetView activeSheet = fpSpread1.ActiveSheet;
                // Rows 0 to 6 are header rows, so reading starts at row 7 and runs through
                // RowCount - 1. Every row in that range is saved, blank ones included.
                for (int row = 7; row <= activeSheet.RowCount - 1; row++)
                {

                    TS_HBS_10121001 detailModel = new TS_HBS_10121001();
                    // lc is the 1-based data line number: row 7 gives lc 1 and row 10 gives lc 4.
                    // Columns 3 and 4 supply both a code from the cell Tag and a name from the
                    // text; Convert.ToString turns a null Tag into an empty string. Column 5 uses
                    // Value.ToString(), so an empty Value there throws. Numeric cells are parsed
                    // from text by GetDecimalFromCellText, column 8 is not read, and column 12's
                    // unit text is turned into a unit code by TS_DM_JLDW.
                    detailModel = new TS_HBS_10121001
                    {
                        bxh = bsyModel.BXH,
                        lc = row - 6,
                        yf = activeSheet.Cells[row, 0].Text,
                        sybh = activeSheet.Cells[row, 1].Text,
                        pfkmc = activeSheet.Cells[row, 2].Text,
                        zspm = Convert.ToString(activeSheet.Cells[row, 3].Tag),
                        zspm_mc = activeSheet.Cells[row, 3].Text,
                        zszm =  Convert.ToString(activeSheet.Cells[row, 4].Tag),
                        zszm_mc = activeSheet.Cells[row, 4].Text,
                        wrwpfljsff = activeSheet.Cells[row, 5].Value.ToString(),
                        fqpfl = TS_DataConvert.GetDecimalFromCellText(activeSheet.Cells[row, 6].Text),
                        scndz = TS_DataConvert.GetDecimalFromCellText(activeSheet.Cells[row, 7].Text),
                        jsjs = TS_DataConvert.GetDecimalFromCellText(activeSheet.Cells[row, 9].Text),
                        cwxs = TS_DataConvert.GetDecimalFromCellText(activeSheet.Cells[row, 10].Text),
                        pwxs = TS_DataConvert.GetDecimalFromCellText(activeSheet.Cells[row, 11].Text),
                        wrwpfl = TS_DataConvert.GetDecimalFromCellText(activeSheet.Cells[row, 13].Text),
                        wrdlz = TS_DataConvert.GetDecimalFromCellText(activeSheet.Cells[row, 14].Text),
                        wrdls = TS_DataConvert.GetDecimalFromCellText(activeSheet.Cells[row, 15].Text),
                        syyxqq = activeSheet.Cells[row, 16].Text.ToString(),
                        syyxqz = activeSheet.Cells[row, 17].Text.ToString(),
                        pwxs_dw = TS_BB_TextToCode.TS_DM_JLDW(activeSheet.Cells[row, 12].Text.ToString())
                    };
                    // Ends cell editing again after each row is built, before the model is added.
                    fpSpread1.StopCellEditing();
                    detaillist.Add(detailModel);
                }


                // The detail rows are written under the header's BXH before the main row; the two
                // calls are separate, so the detail write has finished by the time the main row is
                // written.
                BLLInstance.CreateTS_HBS_10121001().DeleteAddTran(bsyModel.BXH, detaillist);
                // The main list always holds exactly one row, built above.
                BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(bsyModel.BXH, mainlist);
                // Records an operation log entry whose text names this form and the save action.
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("申报表-环保税-环境保护税纳税申报计算表（大气污染物适用）-保存数据");
                // Runs only after both writes, so whatever it shows for strSQ reflects the data
                // just saved.
                FpSOperater.DisplayBBZT(fpSpread1, strSQ);
                // This method sets importFlag to 3 and importFlagA to 1 after a successful save;
                // the 10121002 method sets a different flag set, and the last two methods set
                // none.
                importFlag = 3;
                importFlagA = 1;
            }

        }
        //保存申报表
        private void SaveTS_HBS_10121002(SheetView sheet)
        {
            // Same Tag unboxing as the first method: a null or non-int Tag throws before any
            // lookup.
            int SHEETINFO = (int)sheet.Tag;
            // The header is keyed by form code 10121002 and the same G3_djxh and strSQ, so it is
            // separate from the 10121001 header for the same period.
            TS_BB_BSY bsyModel = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 10121002, strSQ);
            // Creates the header on first save for this period, with the same fields as the first
            // method apart from BDH.
            if (bsyModel == null)
            {
                TS_BB_BSY bsyModel_add = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 10121002,
                    SSSQ = strSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, SHEETINFO),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                // The new record's BXH is only known once it is stored, so it is looked up again
                // on the next line.
                BLLInstance.CreateTS_BB_BSY().Add(bsyModel_add);
                // If this second lookup returns null, nothing below runs and the sheet is not
                // saved.
                bsyModel = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 10121002, strSQ);
            }
            // Every write below depends on this header's BXH.
            if (bsyModel != null)
            {
                // SFGSJY is refreshed from pubXMLFileLst and this sheet's info on every save.
                bsyModel.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, SHEETINFO);
                BLLInstance.CreateTS_BB_BSY().Update(bsyModel);

                //插入主表
                IList<TS_DSSBB_MAIN> mainlist = new List<TS_DSSBB_MAIN>();
                TS_DSSBB_MAIN mainModel = new TS_DSSBB_MAIN();
                // Same single main row as the first method, apart from bdh 10121002.
                mainModel = new TS_DSSBB_MAIN
                {
                    bxh = bsyModel.BXH,
                    lc = 1,
                    bdh = 10121002,
                    glbm = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                    nsrsbh = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                    nsrmc = PublicInfo.Sys_Comp.NSRMC.ToString(),
                    xmdm = "",
                    xmmc = "",
                    sqq = periodStart,
                    sqz = periodEnd,
                    tbrq = "",
                    nsrlb = "",
                    zclx = "",
                    hy = PublicInfo.Sys_Comp.HYDM,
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

                // Commits any pending cell edit before the rows are read.
                fpSpread1.StopCellEditing();
                
                mainlist.Add(mainModel);
                
                // One entry per sheet row from row 7 to the last row. An empty range yields an
                // empty list that is still written.
                IList<TS_HBS_10121002> detaillist = new List<TS_HBS_10121002>();

                SheetView activeSheet = fpSpread1.ActiveSheet;

                // Same row layout as the first method: data starts at row 7 and lc is row - 6, so
                // row 9 becomes lc 3.
                for (int row = 7; row <= activeSheet.RowCount - 1; row++)
                {

                    TS_HBS_10121002 detailModel = new TS_HBS_10121002();
                    // Columns match the first method up to column 12, except that column 6 fills
                    // fspfl. Column 13 is a unit whose code is read from the cell Tag with
                    // Tag.ToString(), so a row with no Tag there throws, as does an empty Value in
                    // column 5. Because of that extra column, wrwpfl, wrdlz and wrdls come from
                    // columns 14 to 16 and the validity dates from 17 and 18. je1 and je2 are
                    // always 0.
                    detailModel = new TS_HBS_10121002
                    {
                        bxh = bsyModel.BXH,
                        lc = row - 6,
                        yf = activeSheet.Cells[row, 0].Text,
                        sybh = activeSheet.Cells[row, 1].Text,
                        pfkmc = activeSheet.Cells[row, 2].Text,
                        zspm = Convert.ToString(activeSheet.Cells[row, 3].Tag),
                        zspm_mc = activeSheet.Cells[row, 3].Text,
                        zszm =  Convert.ToString(activeSheet.Cells[row, 4].Tag),
                        zszm_mc = activeSheet.Cells[row, 4].Text,
                        wrwpfljsff = activeSheet.Cells[row, 5].Value.ToString(),
                        fspfl = TS_DataConvert.GetDecimalFromCellText(activeSheet.Cells[row, 6].Text),
                        scndz = TS_DataConvert.GetDecimalFromCellText(activeSheet.Cells[row, 7].Text),
                        jsjs = TS_DataConvert.GetDecimalFromCellText(activeSheet.Cells[row, 9].Text),
                        cwxs = TS_DataConvert.GetDecimalFromCellText(activeSheet.Cells[row, 10].Text),
                        pwxs = TS_DataConvert.GetDecimalFromCellText(activeSheet.Cells[row, 11].Text),
                        dw = activeSheet.Cells[row, 13].Tag.ToString(),
                        wrwpfl = TS_DataConvert.GetDecimalFromCellText(activeSheet.Cells[row, 14].Text),
                        wrdlz = TS_DataConvert.GetDecimalFromCellText(activeSheet.Cells[row, 15].Text),
                        wrdls = TS_DataConvert.GetDecimalFromCellText(activeSheet.Cells[row, 16].Text),
                        je1 = 0,
                        je2 = 0,
                        syyxqq = activeSheet.Cells[row, 17].Text.ToString(),
                        syyxqz = activeSheet.Cells[row, 18].Text.ToString(),
                        pwxs_dw = TS_BB_TextToCode.TS_DM_JLDW(activeSheet.Cells[row, 12].Text)
                    };
                    // Ends cell editing again after each row.
                    fpSpread1.StopCellEditing();
                    detaillist.Add(detailModel);
                }


                // Detail rows are written first under BXH, then the main row on the next line.
                BLLInstance.CreateTS_HBS_10121002().DeleteAddTran(bsyModel.BXH, detaillist);
                // The main list always holds the one row built above.
                BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(bsyModel.BXH, mainlist);
                // Logs the save with this form's description.
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("申报表-环境保护税纳税申报计算表（水污染物适用）-保存数据");
                // Runs after both writes for the period strSQ.
                FpSOperater.DisplayBBZT(fpSpread1, strSQ);
                // After a water form save, importFlag becomes 3, importFlagW1 becomes 3 and
                // importFlagW becomes 1.
                importFlag = 3;
                importFlagW1 = 3;
                importFlagW = 1;
            }

        }
        //保存申报表
        private void SaveTS_HBS_10121003(SheetView sheet)
        {
            // Unboxes the sheet Tag used below for the SFGSJY value; a null or non-int Tag throws
            // here.
            int SHEETINFO = (int)sheet.Tag;
            // Looks up the header for form 10121003 in this period.
            TS_BB_BSY bsyModel = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 10121003, strSQ);
            // Creates the header on the first save for this period.
            if (bsyModel == null)
            {
                TS_BB_BSY bsyModel_add = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 10121003,
                    SSSQ = strSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, SHEETINFO),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                // Stores the new header, which is then read back for its BXH.
                BLLInstance.CreateTS_BB_BSY().Add(bsyModel_add);
                // A null result here skips the whole save.
                bsyModel = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 10121003, strSQ);
            }
            // Everything below is keyed by this header's BXH.
            if (bsyModel != null)
            {
                // SFGSJY is recomputed on every save.
                bsyModel.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, SHEETINFO);
                BLLInstance.CreateTS_BB_BSY().Update(bsyModel);

                //插入主表
                IList<TS_DSSBB_MAIN> mainlist = new List<TS_DSSBB_MAIN>();
                TS_DSSBB_MAIN mainModel = new TS_DSSBB_MAIN();
                // Same single main row as the other methods, apart from bdh 10121003.
                mainModel = new TS_DSSBB_MAIN
                {
                    bxh = bsyModel.BXH,
                    lc = 1,
                    bdh = 10121003,
                    glbm = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                    nsrsbh = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                    nsrmc = PublicInfo.Sys_Comp.NSRMC.ToString(),
                    xmdm = "",
                    xmmc = "",
                    sqq = periodStart,
                    sqz = periodEnd,
                    tbrq = "",
                    nsrlb = "",
                    zclx = "",
                    hy = PublicInfo.Sys_Comp.HYDM,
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

                // Commits any pending cell edit before the rows are read.
                fpSpread1.StopCellEditing();
                
                mainlist.Add(mainModel);
                
                // One entry per sheet row from row 6 onward; an empty range still leads to a
                // DeleteAddTran call with an empty list.
                IList<TS_HBS_10121003> detaillist = new List<TS_HBS_10121003>();

                SheetView activeSheet = fpSpread1.ActiveSheet;
                // This sheet has one header row fewer, so data starts at row 6 and lc is row - 5:
                // row 6 gives lc 1 and row 8 gives lc 3.
                for (int row = 6; row <= activeSheet.RowCount - 1; row++)
                {

                    TS_HBS_10121003 detailModel = new TS_HBS_10121003();
                    // Column 1 gives the item name from its text and the code from its Tag, and
                    // column 2 likewise gives the sub-item. Columns 3 to 6 are parsed as decimals
                    // from their text. Every cell is read with Text, or with Convert.ToString for
                    // Tags, so empty cells in this sheet do not throw here.
                    detailModel = new TS_HBS_10121003
                    {
                        bxh = bsyModel.BXH,
                        lc = row - 5,
                        yf = activeSheet.Cells[row, 0].Text,
                        zspm_mc = activeSheet.Cells[row, 1].Text,
                        zspm = Convert.ToString(activeSheet.Cells[row, 1].Tag),
                        zszm_mc = activeSheet.Cells[row, 2].Text,
                        zszm = Convert.ToString(activeSheet.Cells[row, 2].Tag),
                        bygtfwcl = TS_DataConvert.GetDecimalFromCellText(activeSheet.Cells[row, 3].Text),
                        bygtfwccl = TS_DataConvert.GetDecimalFromCellText(activeSheet.Cells[row, 4].Text),
                        bygtfwczl = TS_DataConvert.GetDecimalFromCellText(activeSheet.Cells[row, 5].Text),
                        byysgtfwppl = TS_DataConvert.GetDecimalFromCellText(activeSheet.Cells[row, 6].Text)
                    };
                    // Ends cell editing again after each row.
                    fpSpread1.StopCellEditing();
                    detaillist.Add(detailModel);
                }


                // Detail rows for this BXH are written before the main row.
                BLLInstance.CreateTS_HBS_10121003().DeleteAddTran(bsyModel.BXH, detaillist);
                // Writes the single main row under the same BXH.
                BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(bsyModel.BXH, mainlist);
                // Logs the save of the solid form.
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("申报表-环境保护税纳税申报计算表（固体染物适用）-保存数据");
                // This method ends after this call and leaves the import flag fields unchanged.
                FpSOperater.DisplayBBZT(fpSpread1, strSQ);
            }

        }
        //保存申报表
        private void SaveTS_HBS_10121004(SheetView sheet)
        {
            // Unboxes the sheet Tag for the SFGSJY value; a null or non-int Tag throws here.
            int SHEETINFO = (int)sheet.Tag;
            // Looks up the header for form 10121004 in this period.
            TS_BB_BSY bsyModel = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 10121004, strSQ);
            // Creates the header on the first save for this period.
            if (bsyModel == null)
            {
                TS_BB_BSY bsyModel_add = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 10121004,
                    SSSQ = strSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, SHEETINFO),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                // Stores the new header, which is read back on the next line for its BXH.
                BLLInstance.CreateTS_BB_BSY().Add(bsyModel_add);
                // A null result here skips the whole save.
                bsyModel = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 10121004, strSQ);
            }
            // Everything below is keyed by this header's BXH.
            if (bsyModel != null)
            {
                // SFGSJY is refreshed on every save.
                bsyModel.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, SHEETINFO);
                BLLInstance.CreateTS_BB_BSY().Update(bsyModel);

                //插入主表
                IList<TS_DSSBB_MAIN> mainlist = new List<TS_DSSBB_MAIN>();
                TS_DSSBB_MAIN mainModel = new TS_DSSBB_MAIN();
                // Same single main row as the other methods, apart from bdh 10121004.
                mainModel = new TS_DSSBB_MAIN
                {
                    bxh = bsyModel.BXH,
                    lc = 1,
                    bdh = 10121004,
                    glbm = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                    nsrsbh = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                    nsrmc = PublicInfo.Sys_Comp.NSRMC.ToString(),
                    xmdm = "",
                    xmmc = "",
                    sqq = periodStart,
                    sqz = periodEnd,
                    tbrq = "",
                    nsrlb = "",
                    zclx = "",
                    hy = PublicInfo.Sys_Comp.HYDM,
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

                // Commits any pending cell edit before the rows are read.
                fpSpread1.StopCellEditing();
                
                mainlist.Add(mainModel);
                
                // One entry per sheet row from row 6 to the end.
                IList<TS_HBS_10121004> detaillist = new List<TS_HBS_10121004>();

                // zysd is declared outside the loop but reassigned from each row's column 3 before
                // use, so no value carries over from one row to the next.
                SheetView activeSheet = fpSpread1.ActiveSheet;
                string zysd = "";
                // Data starts at row 6 and lc is row - 5, so row 7 gives lc 2.
                for (int row = 6; row <= activeSheet.RowCount - 1; row++)
                {
                    zysd = activeSheet.Cells[row, 3].Text;
                    // The daytime label in column 3 is stored as code "1".
                    if (zysd == "昼间（6时-22时）")
                    {
                        zysd = "1";
                    }
                    else if (zysd == "夜间（22时-次日6时）")
                    {
                        zysd = "2";
                    }
                    TS_HBS_10121004 detailModel = new TS_HBS_10121004();
                    // Columns 9 and 11 are stored through Convert.ToString of the cell Value, so
                    // an empty Value gives an empty string rather than an exception. Column 7
                    // gives the item name and its Tag code, column 8 is not read, and columns 14
                    // and 15 give the validity dates as text.
                    detailModel = new TS_HBS_10121004
                    {
                        bxh = bsyModel.BXH,
                        lc = row - 5,
                        yf = activeSheet.Cells[row, 0].Text,
                        sybh = activeSheet.Cells[row, 1].Text,
                        pfkmc = activeSheet.Cells[row, 2].Text,
                        zysd = zysd,
                        jcfbs = TS_DataConvert.GetDecimalFromCellText(activeSheet.Cells[row, 4].Text),
                        bzxz = TS_DataConvert.GetDecimalFromCellText(activeSheet.Cells[row, 5].Text),
                        cbfbs = TS_DataConvert.GetDecimalFromCellText(activeSheet.Cells[row, 6].Text),
                        zspm_mc = activeSheet.Cells[row, 7].Text,
                        zspm =  Convert.ToString(activeSheet.Cells[row, 7].Tag),
                        cbbz15 = Convert.ToString(activeSheet.Cells[row, 9].Value),
                        cbtsxs = TS_DataConvert.GetDecimalFromCellText(activeSheet.Cells[row, 10].Text),
                        lcyscb = Convert.ToString(activeSheet.Cells[row, 11].Value),
                        bjcbxs = TS_DataConvert.GetDecimalFromCellText(activeSheet.Cells[row, 12].Text),
                        jsyj = TS_DataConvert.GetDecimalFromCellText(activeSheet.Cells[row, 13].Text),
                        syyxqq = activeSheet.Cells[row, 14].Text,
                        syyxqz = activeSheet.Cells[row, 15].Text
                    };
                    // Ends cell editing again after each row.
                    fpSpread1.StopCellEditing();
                    detaillist.Add(detailModel);
                }


                // Detail rows for this BXH are written before the main row.
                BLLInstance.CreateTS_HBS_10121004().DeleteAddTran(bsyModel.BXH, detaillist);
                // Writes the single main row under the same BXH.
                BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(bsyModel.BXH, mainlist);
                // Logs the save of the noise form.
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("申报表-环境保护税纳税申报计算表（噪声染物适用）-保存数据");
                // Runs after both writes. Like the 10121003 method, this one changes no import
                // flags.
                FpSOperater.DisplayBBZT(fpSpread1, strSQ);
            }

        }
    }
}
