/*
 * Copies values typed into a spreadsheet grid into stored report records, with one method for each
 * of the report codes 21304002, 21305001 and 21306001. Each method first finds the period header
 * record for the company, report code and current period, and creates and re-reads it when it is
 * absent. It then updates the header's SFGSJY from Get_FormulaEn. The header's BXH is stamped on
 * every row built from fixed cell positions, and those rows replace the stored ones through
 * DeleteAddTran; the two later methods also write one main record under the same BXH. Each method
 * ends by logging the operation and redrawing the report status in fpSpread1 for the period.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.BLL;
using Pelbevio.eTax.Common.Interface;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;
using Pelbevio.eTax.Common.Utility;
using TS_BB_BSY = Pelbevio.eTax.TaxService.Model.TS_BB_BSY;
using TS_DSSBB_MAIN = Pelbevio.eTax.TaxService.Model.TS_DSSBB_MAIN;
using TS_TDZZS_21304002 = Pelbevio.eTax.TaxService.Model.TS_TDZZS_21304002;
using TS_TDZZS_21305001 = Pelbevio.eTax.TaxService.Model.TS_TDZZS_21305001;
using TS_TDZZS_21306001 = Pelbevio.eTax.TaxService.Model.TS_TDZZS_21306001;
using BLLInstance = Pelbevio.eTax.TaxService.BLLFactory.BLLInstance;


namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_TDZZS : Form,IFormState,ITS_SB_DeclareState 
    {
        /// <summary>
        /// 保存报表账套
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveTDZZS21304002(SheetView sheet)
        {
            // The sheet Tag must hold a boxed int. It is the key passed to Get_FormulaEn, and the
            // cast throws if Tag is null or of another type.
            int dm = (int)sheet.Tag;
            int YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            // The period string is read once and reused for the header lookup, the new header's
            // SSSQ, the sqq and sqz fields and the status refresh, so all of them refer to the
            // same period within one save.
            string currSSSQ = TS_SB_Date.MonthString;
            // Each report code and period has at most one header record, looked up by the
            // company's G3_djxh. Its BXH links every detail row and main record saved below.
            TS_BB_BSY model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21304002, currSSSQ);
            // A null result means no header exists yet for this company, report code and period,
            // and this is the only branch that adds one.
            if (model == null)
            {
                // LRSJ takes the local clock time when the header is created. On later saves only
                // SFGSJY is assigned before Update, so the shown code leaves LRSJ, QSSJ and JZSJ
                // as they were first stored.
                TS_BB_BSY modelNew = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 21304002,
                    SSSQ = currSSSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, dm)
                };
                // No BXH is set on the object passed to Add, so the BXH used for every row below
                // comes only from the record read back afterwards.
                BLLInstance.CreateTS_BB_BSY().Add(modelNew);
                // After Add the record is read back, not taken from modelNew, so the BXH comes
                // from the stored record. If the read-back still returns null, the save below is
                // skipped, but the log entry and status refresh still run.
                model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21304002, currSSSQ);
            }
            if (model != null)
            {
                // SFGSJY is recomputed on every save, so the header tracks the current formula
                // state even when the record already existed.
                model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, dm);
                // The header is updated before any cell is read. If building the detail rows fails
                // afterwards, the new SFGSJY is already stored while the old detail rows stay in
                // place.
                BLLInstance.CreateTS_BB_BSY().Update(model);
                // Rows are collected first and written in one DeleteAddTran call after the loop,
                // so a failure while reading cells stores none of them.
                List<TS_TDZZS_21304002> Data = new List<TS_TDZZS_21304002>();
                // This sheet holds one record per period, so the loop runs once with i = 1. The
                // cell offsets such as i + 3 therefore point at fixed grid rows 4 to 18.
                for (int i = 1; i <= 1; i++)
                {

                    // Cell positions are fixed offsets from i: with i = 1, nsrmc comes from row 4
                    // column 1, lxfs from row 8 column 11 and dlr from row 18 column 6. tbrq is
                    // the save day as eight digits in the order year, month, day. The totals
                    // hj_dwcb and hj_kcje are set to 0 instead of being read, while hj_xsmj is
                    // taken from row 12 column 11. Moving any cell in the sheet layout requires
                    // changing the matching offset here.
                    TS_TDZZS_21304002 modelNew = new TS_TDZZS_21304002()
                    {
                        bxh = model.BXH,
                        lc = i,
                        bdh = 21304002,
                        glbm = "1",
                        nsrsbh = PublicInfo.Sys_Comp.NSRSBH,
                        nsrmc = sheet.Cells[i + 3, 1].Text.Trim(),
                        xmmc = sheet.Cells[i + 3, 5].Text.Trim(),
                        xmdm = sheet.Cells[i + 3, 8].Text.Trim(),
                        sqq = currSSSQ,
                        sqz = currSSSQ,
                        tbrq = DateTime.Now.ToString("yyyyMMdd"),
                        zclx = PublicInfo.Sys_Comp.DJLX,
                        hy = PublicInfo.Sys_Comp.HYDM,
                        lxfs = sheet.Cells[i + 7, 11].Text.Trim(),
                        nsrdz = sheet.Cells[i + 5, 8].Text.Trim(),
                        xmdz = sheet.Cells[i + 3, 11].Text.Trim(),
                        yzbm = sheet.Cells[i + 5, 11].Text.Trim(),
                        khyh = sheet.Cells[i + 7, 1].Text.Trim(),
                        yhzh = sheet.Cells[i + 7, 5].Text.Trim(),
                        zgbm = sheet.Cells[i + 7, 8].Text.Trim(),
                        ksmj = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 9, 1].Text),
                        ysmj = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 9, 5].Text),
                        syksmj = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 9, 8].Text),
                        pt_xsmj = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 11, 5].Text),
                        fpt_xsmj = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 11, 7].Text),
                        qt_xsmj = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 11, 9].Text),
                        hj_xsmj = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 11, 11].Text),
                        pt_dwcb = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 12, 5].Text),
                        fpt_dwcb = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 12, 7].Text),
                        qt_dwcb = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 12, 9].Text),
                        hj_dwcb = 0,
                        pt_kcje = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 13, 5].Text),
                        fpt_kcje = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 13, 7].Text),
                        qt_kcje = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 13, 9].Text),
                        hj_kcje = 0,
                        yys = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 14, 2].Text),
                        cjs = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 14, 7].Text),
                        jyffj = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 14, 11].Text),
                        dlr = sheet.Cells[i + 17, 6].Text.Trim(),
                        dlrsfzh = sheet.Cells[i + 17, 11].Text.Trim()
                    };
                    // Calling StopCellEditing commits any cell still being edited. Cells read
                    // before this call, however, may still hold their old text.
                    fpSpread1.StopCellEditing();
                    Data.Add(modelNew);
                }
                // DeleteAddTran is given the BXH and the new rows, so saving again for the same
                // period replaces the stored rows and does not add copies of them.
                BLLInstance.CreateTS_TDZZS_21304002().DeleteAddTran(model.BXH, Data);
            }
            // The operation log is written even when no header record could be obtained and
            // nothing was saved.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("信息采集-土地增值税-清算后尾盘销售土地增值税扣除项目明细表-保存数据");
            // The status display is refreshed for the period just saved, so the grid shows the new
            // report status.
            FpSOperater.DisplayBBZT(fpSpread1, currSSSQ);
        }

         /// <summary>
        /// 保存报表账套
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveTDZZS21305001(SheetView sheet)
        {
            int dm = (int)sheet.Tag;
            int YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string currSSSQ = TS_SB_Date.MonthString;
            // The report code 21305001 appears in the lookup, the new header, the read-back and
            // the bdh of the main record, and all four must change together. Otherwise the header
            // that is created and the header that is looked up carry different codes.
            TS_BB_BSY model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21305001, currSSSQ);
            if (model == null)
            {
                TS_BB_BSY modelNew = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 21305001,
                    SSSQ = currSSSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, dm)
                };
                BLLInstance.CreateTS_BB_BSY().Add(modelNew);
                model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21305001, currSSSQ);
            }
            if (model != null)
            {
                model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, dm);
                BLLInstance.CreateTS_BB_BSY().Update(model);
                List<TS_TDZZS_21305001> Data = new List<TS_TDZZS_21305001>();
                // Each pass assigns a new object to modelNew before adding it, so the 35 list
                // entries are separate rows and not one object added again and again.
                TS_TDZZS_21305001 modelNew = new TS_TDZZS_21305001();
                // Grid rows start at 12 and run to 46, because line item i sits on grid row i +
                // 11. The line number lc is stored as i, so it runs from 1 to 35.
                for (int i = 1; i <= 35; i++)
                {
                    // Items 23 to 25, on grid rows 34 to 36, are stored as the cell value divided
                    // by 100 in all four amount columns, so a cell showing 12.5 is saved as 0.125.
                    // Every other item is stored as read.
                    if (i == 23 || i == 24 || i == 25)
                    {
                        modelNew = new TS_TDZZS_21305001()
                        {
                            bxh = model.BXH,
                            lc = i,
                            ptje = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 11, 8].Text) / 100,
                            fptje = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 11, 9].Text) / 100,
                            qtje = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 11, 11].Text) / 100,
                            hj = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 11, 12].Text) / 100
                        };
                    }
                    else
                    {
                        // Amounts come from columns 8, 9, 11 and 12 of the item's row, in the
                        // order ptje, fptje, qtje, hj; column 10 is not read.
                        modelNew = new TS_TDZZS_21305001()
                        {
                            bxh = model.BXH,
                            lc = i,
                            ptje = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 11, 8].Text),
                            fptje = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 11, 9].Text),
                            qtje = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 11, 11].Text),
                            hj = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 11, 12].Text),                            
                        };
                    }
                    fpSpread1.StopCellEditing();
                    Data.Add(modelNew);
                }

                // The main-record list always holds exactly one entry, with lc fixed at 1, and it
                // is passed to DeleteAddTran under the same BXH as the detail rows.
                List<TS_DSSBB_MAIN> Data2 = new List<TS_DSSBB_MAIN> ();
                TS_DSSBB_MAIN modelNew2 = new TS_DSSBB_MAIN();              
                // Only the header cells at grid rows 3 to 7 are copied into the main record. Every
                // other field is set to an empty string or 0, so a later save resets any value
                // stored there by another screen.
                modelNew2 = new TS_DSSBB_MAIN()
                {
                    bxh = model.BXH,
                    lc = 1,
                    bdh = 21305001,
                    glbm = "",
                    nsrsbh = PublicInfo.Sys_Comp.NSRSBH,
                    nsrmc = sheet.Cells[3, 2].Text.Trim(),
                    xmdm = sheet.Cells[3, 8].Text.Trim(),
                    xmmc = sheet.Cells[3, 5].Text.Trim(),
                    sqq = currSSSQ,
                    sqz = currSSSQ,
                    tbrq = DateTime.Now.ToString("yyyyMMdd"),
                    nsrlb = "",
                    zclx = PublicInfo.Sys_Comp.DJLX,
                    hy = PublicInfo.Sys_Comp.HYDM,
                    sfzjlx = "",
                    sfzjmc = "",
                    sfzjhm = "",
                    lxr = "",
                    lxfs = sheet.Cells[7, 11].Text.Trim(),
                    nsrdz = sheet.Cells[5, 8].Text.Trim(),
                    xmdz = sheet.Cells[3, 11].Text.Trim(),
                    yzbm = sheet.Cells[5, 11].Text.Trim(),
                    khyh = sheet.Cells[7, 2].Text.Trim(),
                    yhzh = sheet.Cells[7, 5].Text.Trim(),
                    zgbm = sheet.Cells[7, 8].Text.Trim(),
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
                fpSpread1.StopCellEditing();
                Data2.Add(modelNew2);
                // The detail rows and the main record are saved in two separate calls. A failure
                // in the second call can leave new details stored beside an older main record.
                BLLInstance.CreateTS_TDZZS_21305001().DeleteAddTran(model.BXH, Data);
                // The main record uses the same BXH as the detail rows, and that shared key is
                // what ties both to the one period header.
                BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(model.BXH, Data2);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("信息采集-土地增值税-土地增值税纳税申报表（五）-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, currSSSQ);
        }

         /// <summary>
        /// 保存报表账套
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveTDZZS21306001(SheetView sheet)
        {
            // Follows the same find-or-create header sequence as the other two saves, using report
            // code 21306001, which must also match the bdh of the main record below.
            int dm = (int)sheet.Tag;
            int YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string currSSSQ = TS_SB_Date.MonthString;
            TS_BB_BSY model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21306001, currSSSQ);
            if (model == null)
            {
                TS_BB_BSY modelNew = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 21306001,
                    SSSQ = currSSSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, dm)
                };
                BLLInstance.CreateTS_BB_BSY().Add(modelNew);
                model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21306001, currSSSQ);
            }
            if (model != null)
            {
                model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, dm);
                BLLInstance.CreateTS_BB_BSY().Update(model);
                List<TS_TDZZS_21306001> Data = new List<TS_TDZZS_21306001>();
                TS_TDZZS_21306001 modelNew = new TS_TDZZS_21306001();
                // This sheet has 29 line items, on grid rows 12 to 40. The bounds must match the
                // sheet layout, or rows are lost or blank cells are saved as items.
                for (int i = 1; i <= 29; i++)
                {
                    // Items 23 to 25 (grid rows 34 to 36) are stored divided by 100, so 40 in a
                    // cell becomes 0.4. Item 27 takes ptje from row 38 column 4 instead of column
                    // 8, while its fptje and qtje still use columns 9 and 11. On this sheet hj is
                    // 0 for every item, because no total column is read.
                    if (i == 23 || i == 24 || i == 25)
                    {
                        modelNew = new TS_TDZZS_21306001()
                        {
                            bxh = model.BXH,
                            lc = i,
                            ptje = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 11, 8].Text) / 100,
                            fptje = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 11, 9].Text) / 100,
                            qtje = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 11, 11].Text) / 100,
                            hj = 0
                        };
                    }
                    else if (i == 27)
                    {
                        //特殊处理
                        modelNew = new TS_TDZZS_21306001()
                        {
                            bxh = model.BXH,
                            lc = i,
                            ptje = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[38, 4].Text) ,
                            fptje = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 11, 9].Text),
                            qtje = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 11, 11].Text),
                            hj = 0
                        };
                    }
                    else
                    {
                        // Ordinary items read ptje, fptje and qtje from columns 8, 9 and 11 of
                        // grid row i + 11; item 1, for example, reads row 12 and item 29 reads row
                        // 40.
                        modelNew = new TS_TDZZS_21306001()
                        {
                            bxh = model.BXH,
                            lc = i,
                            ptje = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 11, 8].Text),
                            fptje = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 11, 9].Text),
                            qtje = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 11, 11].Text),
                            hj = 0
                        };
                    }
                    fpSpread1.StopCellEditing();
                    Data.Add(modelNew);
                }

                List<TS_DSSBB_MAIN> Data2 = new List<TS_DSSBB_MAIN>();
                TS_DSSBB_MAIN modelNew2 = new TS_DSSBB_MAIN();
                // Several header cells on this sheet sit one column to the left of those on the
                // 21305001 sheet: nsrmc and khyh are in column 1, xmmc and yhzh in column 4, and
                // lxfs, xmdz and yzbm in column 10. The column 8 cells, xmdm, nsrdz and zgbm, are
                // in the same place on both sheets.
                modelNew2 = new TS_DSSBB_MAIN()
                {
                    bxh = model.BXH,
                    lc = 1,
                    bdh = 21306001,
                    glbm = "",
                    nsrsbh = PublicInfo.Sys_Comp.NSRSBH,
                    nsrmc = sheet.Cells[3, 1].Text.Trim(),
                    xmdm = sheet.Cells[3, 8].Text.Trim(),
                    xmmc = sheet.Cells[3, 4].Text.Trim(),
                    sqq = currSSSQ,
                    sqz = currSSSQ,
                    tbrq = DateTime.Now.ToString("yyyyMMdd"),
                    nsrlb = "",
                    zclx = PublicInfo.Sys_Comp.DJLX,
                    hy = PublicInfo.Sys_Comp.HYDM,
                    sfzjlx = "",
                    sfzjmc = "",
                    sfzjhm = "",
                    lxr = "",
                    lxfs = sheet.Cells[7, 10].Text.Trim(),
                    nsrdz = sheet.Cells[5, 8].Text.Trim(),
                    xmdz = sheet.Cells[3, 10].Text.Trim(),
                    yzbm = sheet.Cells[5, 10].Text.Trim(),
                    khyh = sheet.Cells[7, 1].Text.Trim(),
                    yhzh = sheet.Cells[7, 4].Text.Trim(),
                    zgbm = sheet.Cells[7, 8].Text.Trim(),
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
                fpSpread1.StopCellEditing();
                Data2.Add(modelNew2);
                BLLInstance.CreateTS_TDZZS_21306001().DeleteAddTran(model.BXH, Data);
                // Nothing in this method catches exceptions, so if this call throws after the
                // detail write has succeeded, the log entry and status refresh below are not
                // reached.
                BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(model.BXH, Data2);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("信息采集-土地增值税-土地增值税纳税申报表（六）-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, currSSSQ);
        }

    }
}
