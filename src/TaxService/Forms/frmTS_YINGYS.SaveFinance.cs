/*
 * Saves the grid contents of four report sheets, numbered 20302002 to 20302005, into the database
 * for the current company and filing month. Each save method first finds or creates a TS_BB_BSY
 * record keyed by the company's G3_djxh, the report number and TS_SB_Date.MonthString. That
 * record's BXH then keys everything written afterwards. The method reads the sheet's detail rows
 * into a list of per-report models, builds one TS_DSSBB_MAIN record from the title, total and
 * signature rows, and passes both lists to DeleteAddTran under that BXH. Every method ends with an
 * operation log entry and a FpSOperater.DisplayBBZT call for the month, and all of them take row
 * bounds from fpSpread1.ActiveSheet but cell values from the sheet they are given.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.Forms;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Security;

namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// 文档名称：frmTS_YINGYS.cs
    /// 创建时间：2010/10/03 09:31:47
    /// 文档描述：
    ///		用产品报表处理界面
    /// </summary>
    public partial class frmTS_YINGYS : Form, IFormState, ITS_SB_DeclareState
    {

        #region 保存数据，前提是一定要有表头的数据
        /// <summary>
        /// 生成-贷款（含贴现、押汇、透支等）利息收入明细表-数据
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveYYS_20302002(FarPoint.Win.Spread.SheetView sheet)
        {
            // The sheet's Tag must hold a boxed int, the index of this sheet's entry in
            // pubXMLFileLst. A null Tag or one of an unrelated type makes the cast throw before
            // anything is read or saved.
            int xMLIndex = (int)sheet.Tag;
            int iYJNBZ = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.CW_YJNBZ;
            // The month string is used three ways below: as a lookup key for the TS_BB_BSY record,
            // as SSSQ on a newly created one, and as both sqq and sqz of the main record.
            string month = TS_SB_Date.MonthString;

            //主表
            TS_BB_BSY mBill = BLLInstance.CreateTS_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_djxh, 20302002, month);
            // No record exists yet for this company, report 20302002 and month, so one is created.
            // LRSJ takes the local clock time, QSSJ and JZSJ are left empty, and SFGSJY is taken
            // from this sheet's entry in pubXMLFileLst.
            if (mBill == null)
            {
                TS_BB_BSY mBillTmp = new TS_BB_BSY()
                {
                    NSRSBH = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH
                    ,
                    BDH = 20302002
                    ,
                    SSSQ = month
                    ,
                    LRSJ = DateTime.Now
                    ,
                    QSSJ = string.Empty
                    ,
                    JZSJ = string.Empty
                    ,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, xMLIndex)
                };
                // Only the field values of mBillTmp are stored; the object itself is not used
                // again after this call.
                BLLInstance.CreateTS_BB_BSY().Add(mBillTmp);

                // The record is read back with the same three keys so that mBill carries the
                // stored record's BXH. mBillTmp never had one set, and BXH keys every later write.
                mBill = BLLInstance.CreateTS_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_djxh, 20302002, month);
            }

            // If the lookup still returns null, nothing is written for this report, but the log
            // entry and status display at the end still run.
            if (mBill != null)
            {
                // SFGSJY is recomputed and written back even for a record created a moment ago. A
                // record found from an earlier save therefore gets the value for the sheet as it
                // is now.
                mBill.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, xMLIndex);
                BLLInstance.CreateTS_BB_BSY().Update(mBill);

                List<TS_YYS_20302002> ListSub = new List<TS_YYS_20302002>();
                // Row bounds in the loop come from the spread's active sheet, while every cell
                // value below is read from the sheet argument.
                FarPoint.Win.Spread.SheetView mSheet = fpSpread1.ActiveSheet;
                // This commits a pending edit before Cumulative_20302002 runs, so the cumulative
                // step sees the cell values as last typed.
                fpSpread1.StopCellEditing();
                // Cumulative_20302002 runs before any cell is read, so the values collected below
                // are the ones present after it has run.
                Cumulative_20302002();
                int i = 5;
                // Rows 0 to 4 are skipped, as are the last two rows. With RowCount 20 the loop
                // reads rows 5 to 17, row 18 is not read at all, and row 19 is read separately
                // below for the totals. With RowCount below 8 the loop body never runs, and an
                // empty detail list is passed on.
                for (; i <= mSheet.RowCount - 3; i++)
                {
                    TS_YYS_20302002 tmpBill;
                    tmpBill = new TS_YYS_20302002();
                    // lc stores the one-based sheet row number, so grid row index 5 becomes lc 6.
                    // Columns 0 to 3 and 15 are kept as raw cell text, and columns 4 to 14 go
                    // through TS_DataConvert.GetDecimalFromCellText.
                    tmpBill = new TS_YYS_20302002()
                    {
                        bxh = mBill.BXH
                            ,
                        lc = i + 1
                            ,
                        sbh = sheet.Cells[i, 0].Text
                            ,
                        lxqsrq = sheet.Cells[i, 1].Text
                            ,
                        lxjzrq = sheet.Cells[i, 2].Text
                            ,
                        hbmc = sheet.Cells[i, 3].Text
                        ,
                        zhl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 4].Text)
                        ,
                        dkyb = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 5].Text)
                        ,
                        dkrmb = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 6].Text)
                        ,
                        yl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 7].Text)
                        ,
                        bjlxyb = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 8].Text)
                        ,
                        bjlxrmb = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 9].Text)
                        ,
                        bwlxyb = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 10].Text)
                        ,
                        bwlxrmb = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 11].Text)
                        ,
                        cjlxyb = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 12].Text)
                        ,
                        cjlxrmb = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 13].Text)
                        ,
                        yslx = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 14].Text)
                        ,
                        bz = sheet.Cells[i, 15].Text
                    };
                    // Ending cell edit pushes any value still being typed into its cell; a pending
                    // edit was already committed before the totals were recalculated above.
                    fpSpread1.StopCellEditing();
                    ListSub.Add(tmpBill);
                }

                // The main record takes nsrmc from cell (1,1) trimmed, tbrq as the local date in
                // eight-digit yyyyMMdd form, and both sqq and sqz as the filing month. qccjlx and
                // yslxzj come from columns 3 and 11 of the last row. Every other text field is an
                // empty string and every other number is zero.
                List<TS_DSSBB_MAIN> mListMain = new List<TS_DSSBB_MAIN>();
                TS_DSSBB_MAIN mMain = new TS_DSSBB_MAIN();
                //添加表头数据
                mMain = new TS_DSSBB_MAIN()
                {
                    bxh = mBill.BXH
                    ,
                    lc=1
                    ,
                    bdh =20302002
                    ,
                    glbm ="" 
                    ,
                    nsrsbh = "" 
                    ,
                    nsrmc =sheet.Cells[1,1].Text.Trim()
                    ,
                    xmdm="" 
                    ,
                    xmmc="" 
                    ,
                    sqq = month 
                    ,
                    sqz =month
                    ,
                    tbrq =DateTime.Now.ToString("yyyyMMdd")
                    ,
                    nsrlb ="" 
                    ,
                    zclx="" 
                    ,
                    hy="" 
                    ,
                    sfzjlx="" 
                    ,
                    sfzjmc="" 
                    ,
                    sfzjhm ="" 
                    ,
                    lxr="" 
                    ,
                    lxfs="" 
                    ,
                    nsrdz="" 
                    ,
                    xmdz="" 
                    ,
                    yzbm="" 
                    ,
                    khyh="" 
                    ,
                    yhzh="" 
                    ,
                    zgbm="" 
                    ,
                    sfqswp=""
                    ,
                    ksmj =0
                    ,
                    zyczmj=0
                    ,
                    ysmj =0
                    ,
                    ptysmj=0
                    ,
                    fptysmj=0
                    ,
                    qtysmj=0 
                    ,
                    sbclsl = 0
                    ,
                    sbcbsl =0
                    ,
                    sgsl=0
                    ,
                    sgjk=0
                    ,
                    qccjlx =TS_DataConvert.GetDecimalFromCellText(sheet.Cells[mSheet.RowCount-1, 3].Text)
                    ,
                    yslxzj =TS_DataConvert.GetDecimalFromCellText(sheet.Cells[mSheet.RowCount-1, 11].Text)
                    ,
                    bsqr="" 
                    ,
                    sqr="" 
                    ,
                    bsqrdz="" 
                    ,
                    smr ="" 
                    ,
                    bsry="" 
                    ,
                    cwfzr ="" 
                    ,
                    fddbr=""
                    ,
                    fddbrlxdh="" 
                    ,
                    dlr ="" 
                    ,
                    dlrsfzh="" 
                    ,
                    dlrdz="" 
                    ,
                    jbr ="" 
                    ,
                    jbrlxdh="" 
                    ,
                    dlrgz ="" 
                    ,
                    slr ="" 
                    ,
                    slrq=""
                    ,
                    sljg="" 
                    ,
                    bz =""
                };
                fpSpread1.StopCellEditing();

                mListMain.Add(mMain);
                // Both writes use mBill.BXH as key, and each receives the complete list rebuilt
                // from the whole sheet rather than only changed rows. In this method the
                // one-element main list is written before the detail list.
                BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(mBill.BXH, mListMain);
                BLLInstance.CreateTS_YYS_20302002().DeleteAddTran(mBill.BXH, ListSub);
            }
            // This log entry is written even when no TS_BB_BSY record could be obtained and
            // nothing above was saved.
            new PublicInfo().AddOprLog("贷款（含贴现、押汇、透支等）利息收入明细表-保存数据");

            // The status display for the month is refreshed last, after both writes have returned.
            FpSOperater.DisplayBBZT(fpSpread1, month);
        }

        /// <summary>
        /// 生成-贷款（含贴现、押汇、透支等）利息收入明细表-数据
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveYYS_20302003(FarPoint.Win.Spread.SheetView sheet)
        {
            // Same Tag requirement as in SaveYYS_20302002: a null Tag or one of an unrelated type
            // stops the save here.
            int xMLIndex = (int)sheet.Tag;
            int iYJNBZ = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.CW_YJNBZ;
            string month = TS_SB_Date.MonthString;

            //主表
            TS_BB_BSY mBill = BLLInstance.CreateTS_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_djxh, 20302003, month);
            // Same find-or-create step as for report 20302002, here with report number 20302003 in
            // both the lookup and the new record's BDH.
            if (mBill == null)
            {
                TS_BB_BSY mBillTmp = new TS_BB_BSY()
                {
                    NSRSBH = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH
                    ,
                    BDH = 20302003
                    ,
                    SSSQ = month
                    ,
                    LRSJ = DateTime.Now
                    ,
                    QSSJ = string.Empty
                    ,
                    JZSJ = string.Empty
                    ,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, xMLIndex)
                };
                BLLInstance.CreateTS_BB_BSY().Add(mBillTmp);

                // The record is read back to obtain its BXH, which the detail and main lists below
                // are keyed by.
                mBill = BLLInstance.CreateTS_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_djxh, 20302003, month);
            }

            // A null result here skips both writes, leaving only the log entry and status refresh.
            if (mBill != null)
            {
                // The SFGSJY value is refreshed from pubXMLFileLst at this sheet's index on every
                // save, not only on creation.
                mBill.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, xMLIndex);
                BLLInstance.CreateTS_BB_BSY().Update(mBill);

                List<TS_YYS_20302003> ListSub = new List<TS_YYS_20302003>();
                FarPoint.Win.Spread.SheetView mSheet = fpSpread1.ActiveSheet;
                // Unlike SaveYYS_20302002, no StopCellEditing runs before Cumulative_20302003; the
                // first call to it is inside the loop below.
                Cumulative_20302003();
                int i = 5;
                // The loop stops four rows before the end. Row RowCount-2 holds the totals and row
                // RowCount-1 the signature cells, both read below, and row RowCount-3 is not read.
                // With RowCount 20, rows 5 to 16 are saved with lc 6 to 17.
                for (; i <= mSheet.RowCount - 4; i++)
                {
                    TS_YYS_20302003 tmpBill;
                    tmpBill = new TS_YYS_20302003();
                    // Same sixteen columns, text and decimal split and lc numbering as report
                    // 20302002's rows, stored as TS_YYS_20302003.
                    tmpBill = new TS_YYS_20302003()
                    {
                        bxh = mBill.BXH
                            ,
                        lc = i + 1
                            ,
                        sbh = sheet.Cells[i, 0].Text
                            ,
                        lxqsrq = sheet.Cells[i, 1].Text
                            ,
                        lxjzrq = sheet.Cells[i, 2].Text
                            ,
                        hbmc = sheet.Cells[i, 3].Text
                        ,
                        zhl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 4].Text)
                        ,
                        dkyb = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 5].Text)
                        ,
                        dkrmb = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 6].Text)
                        ,
                        yl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 7].Text)
                        ,
                        bjlxyb = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 8].Text)
                        ,
                        bjlxrmb = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 9].Text)
                        ,
                        bwlxyb = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 10].Text)
                        ,
                        bwlxrmb = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 11].Text)
                        ,
                        cjlxyb = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 12].Text)
                        ,
                        cjlxrmb = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 13].Text)
                        ,
                        yslx = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 14].Text)
                        ,
                        bz = sheet.Cells[i, 15].Text
                    };
                    fpSpread1.StopCellEditing();
                    ListSub.Add(tmpBill);
                }

                #region 主表
                // Unlike report 20302002, the totals come from the second-to-last row at columns 4
                // and 12. bsry, cwfzr and fddbr are filled, trimmed, from columns 1, 9 and 14 of
                // the last row.
                List<TS_DSSBB_MAIN> mListMain = new List<TS_DSSBB_MAIN>();
                TS_DSSBB_MAIN mMain = new TS_DSSBB_MAIN();
                //添加表头数据
                mMain = new TS_DSSBB_MAIN()
                {
                    bxh = mBill.BXH
                    ,
                    lc = 1
                    ,
                    bdh = 20302003
                    ,
                    glbm = ""
                    ,
                    nsrsbh = ""
                    ,
                    nsrmc = sheet.Cells[1, 1].Text.Trim()
                    ,
                    xmdm = ""
                    ,
                    xmmc = ""
                    ,
                    sqq = month
                    ,
                    sqz = month
                    ,
                    tbrq = DateTime.Now.ToString("yyyyMMdd")
                    ,
                    nsrlb = ""
                    ,
                    zclx = ""
                    ,
                    hy = ""
                    ,
                    sfzjlx = ""
                    ,
                    sfzjmc = ""
                    ,
                    sfzjhm = ""
                    ,
                    lxr = ""
                    ,
                    lxfs = ""
                    ,
                    nsrdz = ""
                    ,
                    xmdz = ""
                    ,
                    yzbm = ""
                    ,
                    khyh = ""
                    ,
                    yhzh = ""
                    ,
                    zgbm = ""
                    ,
                    sfqswp = ""
                    ,
                    ksmj = 0
                    ,
                    zyczmj = 0
                    ,
                    ysmj = 0
                    ,
                    ptysmj = 0
                    ,
                    fptysmj = 0
                    ,
                    qtysmj = 0
                    ,
                    sbclsl = 0
                    ,
                    sbcbsl = 0
                    ,
                    sgsl = 0
                    ,
                    sgjk = 0
                    ,
                    qccjlx = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[mSheet.RowCount - 2, 4].Text)
                    ,
                    yslxzj = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[mSheet.RowCount - 2, 12].Text)
                    ,
                    bsqr = ""
                    ,
                    sqr = ""
                    ,
                    bsqrdz = ""
                    ,
                    smr = ""
                    ,
                    bsry = sheet.Cells[mSheet.RowCount - 1, 1].Text.Trim()
                    ,
                    cwfzr = sheet.Cells[mSheet.RowCount - 1, 9].Text.Trim()
                    ,
                    fddbr = sheet.Cells[mSheet.RowCount - 1, 14].Text.Trim()
                    ,
                    fddbrlxdh = ""
                    ,
                    dlr = ""
                    ,
                    dlrsfzh = ""
                    ,
                    dlrdz = ""
                    ,
                    jbr = ""
                    ,
                    jbrlxdh = ""
                    ,
                    dlrgz = ""
                    ,
                    slr = ""
                    ,
                    slrq = ""
                    ,
                    sljg = ""
                    ,
                    bz = ""
                };
                fpSpread1.StopCellEditing();

                mListMain.Add(mMain);
                #endregion

                // In this method the detail list is written before the main record, the reverse of
                // the order in SaveYYS_20302002.
                BLLInstance.CreateTS_YYS_20302003().DeleteAddTran(mBill.BXH, ListSub);

                BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(mBill.BXH, mListMain);

            }
            // This logs the same text as SaveYYS_20302002.
            new PublicInfo().AddOprLog("贷款（含贴现、押汇、透支等）利息收入明细表-保存数据");

            FpSOperater.DisplayBBZT(fpSpread1, month);
        }

        /// <summary>
        /// 生成-融资租赁收入明细表-数据
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveYYS_20302004(FarPoint.Win.Spread.SheetView sheet)
        {
            // The cast takes this sheet's index into pubXMLFileLst, which SFGSJY is computed from
            // below.
            int xMLIndex = (int)sheet.Tag;
            int iYJNBZ = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.CW_YJNBZ;
            string month = TS_SB_Date.MonthString;

            //主表
            TS_BB_BSY mBill = BLLInstance.CreateTS_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_djxh, 20302004, month);
            // Find-or-create for report 20302004, with the same keys and initial field values as
            // the other reports.
            if (mBill == null)
            {
                TS_BB_BSY mBillTmp = new TS_BB_BSY()
                {
                    NSRSBH = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH
                    ,
                    BDH = 20302004
                    ,
                    SSSQ = month
                    ,
                    LRSJ = DateTime.Now
                    ,
                    QSSJ = string.Empty
                    ,
                    JZSJ = string.Empty
                    ,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, xMLIndex)
                };
                BLLInstance.CreateTS_BB_BSY().Add(mBillTmp);

                // The record is read back to get the BXH that the stored record has.
                mBill = BLLInstance.CreateTS_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_djxh, 20302004, month);
            }

            if (mBill != null)
            {
                // SFGSJY is refreshed on every save.
                mBill.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, xMLIndex);
                BLLInstance.CreateTS_BB_BSY().Update(mBill);

                List<TS_YYS_20302004> ListSub = new List<TS_YYS_20302004>();
                FarPoint.Win.Spread.SheetView mSheet = fpSpread1.ActiveSheet;
                // Cumulative_20302004 runs before any cell is read, with no StopCellEditing call
                // ahead of it.
                Cumulative_20302004();
                int i = 5;
                // Only the last row is left out, because it holds the signature cells read below.
                // With RowCount 15, rows 5 to 13 are saved with lc 6 to 14, and row 14 supplies
                // bsry, cwfzr and fddbr.
                for (; i <= mSheet.RowCount - 2; i++)
                {
                    TS_YYS_20302004 tmpBill;
                    tmpBill = new TS_YYS_20302004();
                    // This report has ten columns. Columns 0 to 3 are kept as text in sbh, htqyrq,
                    // jxqyrq and hbmc, and columns 4 to 9 are converted to decimals. No bz column
                    // is read.
                    tmpBill = new TS_YYS_20302004()
                    {
                        bxh = mBill.BXH
                            ,
                        lc = i + 1
                            ,
                        sbh = sheet.Cells[i, 0].Text
                            ,
                        htqyrq = sheet.Cells[i, 1].Text
                            ,
                        jxqyrq = sheet.Cells[i, 2].Text
                            ,
                        hbmc = sheet.Cells[i, 3].Text
                        ,
                        zhl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 4].Text)
                        ,
                        zjsryb = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 5].Text)
                        ,
                        zjsrrmb = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 6].Text)
                        ,
                        sjcbyb = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 7].Text)
                        ,
                        sjcbrmb = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 8].Text)
                        ,
                        lxsr = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 9].Text)
                    };
                    fpSpread1.StopCellEditing();
                    ListSub.Add(tmpBill);
                }

                #region 主表
                // For this report qccjlx and yslxzj are fixed at zero rather than read from a
                // totals row. The signature fields come from columns 1, 5 and 9 of the last row,
                // trimmed.
                List<TS_DSSBB_MAIN> mListMain = new List<TS_DSSBB_MAIN>();
                TS_DSSBB_MAIN mMain = new TS_DSSBB_MAIN();
                //添加表头数据
                mMain = new TS_DSSBB_MAIN()
                {
                    bxh = mBill.BXH
                    ,
                    lc = 1
                    ,
                    bdh = 20302004
                    ,
                    glbm = ""
                    ,
                    nsrsbh = ""
                    ,
                    nsrmc = sheet.Cells[1, 1].Text.Trim()
                    ,
                    xmdm = ""
                    ,
                    xmmc = ""
                    ,
                    sqq = month
                    ,
                    sqz = month
                    ,
                    tbrq = DateTime.Now.ToString("yyyyMMdd")
                    ,
                    nsrlb = ""
                    ,
                    zclx = ""
                    ,
                    hy = ""
                    ,
                    sfzjlx = ""
                    ,
                    sfzjmc = ""
                    ,
                    sfzjhm = ""
                    ,
                    lxr = ""
                    ,
                    lxfs = ""
                    ,
                    nsrdz = ""
                    ,
                    xmdz = ""
                    ,
                    yzbm = ""
                    ,
                    khyh = ""
                    ,
                    yhzh = ""
                    ,
                    zgbm = ""
                    ,
                    sfqswp = ""
                    ,
                    ksmj = 0
                    ,
                    zyczmj = 0
                    ,
                    ysmj = 0
                    ,
                    ptysmj = 0
                    ,
                    fptysmj = 0
                    ,
                    qtysmj = 0
                    ,
                    sbclsl = 0
                    ,
                    sbcbsl = 0
                    ,
                    sgsl = 0
                    ,
                    sgjk = 0
                    ,
                    qccjlx = 0
                    ,
                    yslxzj = 0
                    ,
                    bsqr = ""
                    ,
                    sqr = ""
                    ,
                    bsqrdz = ""
                    ,
                    smr = ""
                    ,
                    bsry = sheet.Cells[mSheet.RowCount - 1, 1].Text.Trim()
                    ,
                    cwfzr = sheet.Cells[mSheet.RowCount - 1, 5].Text.Trim()
                    ,
                    fddbr = sheet.Cells[mSheet.RowCount - 1, 9].Text.Trim()
                    ,
                    fddbrlxdh = ""
                    ,
                    dlr = ""
                    ,
                    dlrsfzh = ""
                    ,
                    dlrdz = ""
                    ,
                    jbr = ""
                    ,
                    jbrlxdh = ""
                    ,
                    dlrgz = ""
                    ,
                    slr = ""
                    ,
                    slrq = ""
                    ,
                    sljg = ""
                    ,
                    bz = ""
                };
                fpSpread1.StopCellEditing();

                mListMain.Add(mMain);
                #endregion

                // The detail list is written before the main record, both under mBill.BXH.
                BLLInstance.CreateTS_YYS_20302004().DeleteAddTran(mBill.BXH, ListSub);
                BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(mBill.BXH, mListMain);
            }
            // Logged even when no record was available and nothing was written.
            new PublicInfo().AddOprLog("融资租赁收入明细表-保存数据");

            FpSOperater.DisplayBBZT(fpSpread1, month);
        }

        /// <summary>
        /// 生成-金融经纪业务及其他金融业务收入月汇总明细表-数据
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveYYS_20302005(FarPoint.Win.Spread.SheetView sheet)
        {
            // As in the other saves, the Tag cast must succeed before any database work starts.
            int xMLIndex = (int)sheet.Tag;
            int iYJNBZ = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.CW_YJNBZ;
            string month = TS_SB_Date.MonthString;

            //主表
            TS_BB_BSY mBill = BLLInstance.CreateTS_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_djxh, 20302005, month);
            // Find-or-create for report 20302005, keyed by G3_djxh, the report number and the
            // month.
            if (mBill == null)
            {
                TS_BB_BSY mBillTmp = new TS_BB_BSY()
                {
                    NSRSBH = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH
                    ,
                    BDH = 20302005
                    ,
                    SSSQ = month
                    ,
                    LRSJ = DateTime.Now
                    ,
                    QSSJ = string.Empty
                    ,
                    JZSJ = string.Empty
                    ,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, xMLIndex)
                };
                BLLInstance.CreateTS_BB_BSY().Add(mBillTmp);

                // The record is read back so mBill holds the stored BXH.
                mBill = BLLInstance.CreateTS_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_djxh, 20302005, month);
            }

            if (mBill != null)
            {
                // SFGSJY is refreshed from this sheet's entry in pubXMLFileLst on every save.
                mBill.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, xMLIndex);
                BLLInstance.CreateTS_BB_BSY().Update(mBill);

                List<TS_YYS_20302005> ListSub = new List<TS_YYS_20302005>();
                FarPoint.Win.Spread.SheetView mSheet = fpSpread1.ActiveSheet;
                // AccumulateTotalsSheet20302005 is called at the point where the other saves call
                // their Cumulative_ methods, before any cell is read.
                AccumulateTotalsSheet20302005();
                int i = 5;
                // The row bounds match report 20302004: rows 5 to RowCount-2 are saved, and the
                // last row is kept for signatures. With RowCount 18, rows 5 to 16 become lc 6 to
                // 17.
                for (; i <= mSheet.RowCount - 2; i++)
                {
                    TS_YYS_20302005 tmpBill;
                    tmpBill = new TS_YYS_20302005();
                    // Column 0 is kept as text in yf, and columns 1 to 11 are all converted to
                    // decimals, ending with xj in column 11.
                    tmpBill = new TS_YYS_20302005()
                    {
                        bxh = mBill.BXH
                            ,
                        lc = i + 1
                            ,
                        yf = sheet.Cells[i, 0].Text
                        ,
                        wtyw = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 1].Text)
                        ,
                        dlfx = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text)
                        ,
                        dlbd = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text)
                        ,
                        dlsj = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 4].Text)
                        ,
                        qtdl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 5].Text)
                        ,
                        zxyw = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 6].Text)
                        ,
                        clw = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 7].Text)
                        ,
                        ydf = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 8].Text)
                        ,
                        gbf = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 9].Text)
                        ,
                        qtyw = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 10].Text)
                        ,
                        xj = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 11].Text)
                    };
                    fpSpread1.StopCellEditing();
                    ListSub.Add(tmpBill);
                }

                // nsrmc comes from cell (1,2) here, not (1,1) as in the other three reports. The
                // totals are zero, and the signature fields come from columns 2, 6 and 10 of the
                // last row, trimmed.
                List<TS_DSSBB_MAIN> mListMain = new List<TS_DSSBB_MAIN>();
                TS_DSSBB_MAIN mMain = new TS_DSSBB_MAIN();
                //添加表头数据
                mMain = new TS_DSSBB_MAIN()
                {
                    bxh = mBill.BXH
                    ,
                    lc = 1
                    ,
                    bdh = 20302005
                    ,
                    glbm = ""
                    ,
                    nsrsbh = ""
                    ,
                    nsrmc = sheet.Cells[1, 2].Text.Trim()
                    ,
                    xmdm = ""
                    ,
                    xmmc = ""
                    ,
                    sqq = month
                    ,
                    sqz = month
                    ,
                    tbrq = DateTime.Now.ToString("yyyyMMdd")
                    ,
                    nsrlb = ""
                    ,
                    zclx = ""
                    ,
                    hy = ""
                    ,
                    sfzjlx = ""
                    ,
                    sfzjmc = ""
                    ,
                    sfzjhm = ""
                    ,
                    lxr = ""
                    ,
                    lxfs = ""
                    ,
                    nsrdz = ""
                    ,
                    xmdz = ""
                    ,
                    yzbm = ""
                    ,
                    khyh = ""
                    ,
                    yhzh = ""
                    ,
                    zgbm = ""
                    ,
                    sfqswp = ""
                    ,
                    ksmj = 0
                    ,
                    zyczmj = 0
                    ,
                    ysmj = 0
                    ,
                    ptysmj = 0
                    ,
                    fptysmj = 0
                    ,
                    qtysmj = 0
                    ,
                    sbclsl = 0
                    ,
                    sbcbsl = 0
                    ,
                    sgsl = 0
                    ,
                    sgjk = 0
                    ,
                    qccjlx = 0
                    ,
                    yslxzj = 0
                    ,
                    bsqr = ""
                    ,
                    sqr = ""
                    ,
                    bsqrdz = ""
                    ,
                    smr = ""
                    ,
                    bsry = sheet.Cells[mSheet.RowCount - 1, 2].Text.Trim()
                    ,
                    cwfzr = sheet.Cells[mSheet.RowCount - 1, 6].Text.Trim()
                    ,
                    fddbr = sheet.Cells[mSheet.RowCount - 1, 10].Text.Trim()
                    ,
                    fddbrlxdh = ""
                    ,
                    dlr = ""
                    ,
                    dlrsfzh = ""
                    ,
                    dlrdz = ""
                    ,
                    jbr = ""
                    ,
                    jbrlxdh = ""
                    ,
                    dlrgz = ""
                    ,
                    slr = ""
                    ,
                    slrq = ""
                    ,
                    sljg = ""
                    ,
                    bz = ""
                };
                fpSpread1.StopCellEditing();
                mListMain.Add(mMain);

                // The detail list is written first and the one-element main list second, both
                // keyed by the same BXH.
                BLLInstance.CreateTS_YYS_20302005().DeleteAddTran(mBill.BXH, ListSub);
                BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(mBill.BXH, mListMain);
            }
            // The operation log entry is written whether or not the writes above ran.
            new PublicInfo().AddOprLog("金融经纪业务及其他金融业务收入月汇总明细表-保存数据");

            // The status display refresh runs last, after both writes.
            FpSOperater.DisplayBBZT(fpSpread1, month);
        }
        #endregion

    }
}
