/*
 * Writes the resource tax declaration sheets to storage, with one save method per form number,
 * which Save_SB_All picks by the sheet's Tag. Each method first finds or creates the report record
 * for the registration id, the form number and the period in strSQ, and stores the current formula
 * value on it. It then turns the sheet's line rows into line models and a set of fixed cells into
 * a single header model, and both go to storage under the record's BXH. The methods share form
 * state: fpSpread1, strSQ, sq_q, sq_z and pubXMLFileLst. Each one ends with an operation log entry
 * and a status refresh.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using FarPoint.Win.Spread;

using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_TDSY : Form, IFormState, ITS_SB_DeclareState
    {
        /// <summary>
        /// No errors are caught here. An exception from a data call or a cell read leaves the
        /// method before the log entry and the status refresh. Steps already done stay done, such
        /// as a newly created report record or its updated SFGSJY.
        /// </summary>
        private void SaveZYS20701001(SheetView sheet)
        {
            // The sheet's Tag must hold a boxed int, or this cast throws. That number picks the
            // formula entry that Get_FormulaEn reads for this form.
            int bdh = (int)sheet.Tag;
            // The period's report record is looked up by registration id, form number and period.
            // It is created only when none exists yet, so saving again updates the same record
            // instead of adding another.
            TS_BB_BSY tS_BB_BSY= BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh , 20701001, strSQ);
            // An existing record is reused as found, so its LRSJ, QSSJ and JZSJ from the first
            // save are kept, and LRSJ takes the clock time only when the record is created here.
            if (tS_BB_BSY == null)
            {
                TS_BB_BSY TZ_new = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 20701001,
                    SSSQ = this.strSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst,bdh)
                };
                // Add does not hand back the stored record, so it is read again. Later steps need
                // its BXH key, which the lines and the header are filed under.
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(TZ_new);
                tS_BB_BSY = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20701001, strSQ);
            }
            // If the record still cannot be read, no lines or header are saved. The operation log
            // and the status refresh below still run.
            if (tS_BB_BSY != null)
            {
                // The formula value is written on every save, including right after a create, so
                // the stored value follows the current formula file.
                tS_BB_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst,bdh);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(tS_BB_BSY);
                // Lines are only collected in this loop. Storage changes only at the DeleteAddTran
                // calls below, after the header is written.
                List<TS_ZYS_20701001> ZYS_20701001_lst = new List<TS_ZYS_20701001>();
                // SV is used only for its RowCount, both in this bound and for the header's footer
                // row RowCount - 3. Every cell is read through the sheet argument.
                SheetView SV = fpSpread1.Sheets[0];
                // Line rows run from 7 to RowCount - 6 inclusive, and lc = row - 6 numbers them
                // from 1. For example, with RowCount 20 this reads rows 7..14 as lines 1..8. The
                // bound comes from fpSpread1.Sheets[0], not from the sheet passed in.
                for (int row = 7; row <= SV.RowCount - 6; row++)
                {
                    // A blank column-2 cell is set to an empty string so that Value.ToString()
                    // below has an object to call. Column 1 gets no such step; a null Value
                    // there is read as an empty string.
                    if (sheet.Cells[row, 2].Text == null || sheet.Cells[row, 2].Text == "")
                    {
                        // Setting Value writes into the sheet itself, so after a save the blank
                        // cells hold an empty string. Text made only of spaces passes this check
                        // and is trimmed to empty below.
                        sheet.Cells[row, 2].Value = string.Empty;
                    }
                    TS_ZYS_20701001 TZY1 = new TS_ZYS_20701001();
                    // Amounts are parsed from each cell's displayed Text through
                    // GetDecimalFromCellText, not from its Value. Columns 3, 7, 9, 13, 16 and 17
                    // are not read, and jmxzdm takes column 14's text untrimmed.
                    TZY1 = new TS_ZYS_20701001()
                    {
                        bxh = tS_BB_BSY.BXH,
                        lc = row - 6,
                        zspm = Convert.ToString(sheet.Cells[row, 1].Value).Trim(),
                        zszm = sheet.Cells[row, 2].Value.ToString().Trim(),
                        xsl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 4].Text),
                        xse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 5].Text),
                        zsl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 6].Text),
                        sl= TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 8].Text),
                        bqynse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 10].Text),
                        jzbl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 11].Text),
                        bqjmse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 12].Text),
                        jmxzdm= sheet.Cells[row,14].Text,
                        bqyjse= TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 15].Text),
                        bqybse= TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 18].Text),
                    };
                    // Ends any pending edit and recomputes the totals. This runs once per line
                    // row, after that row's cells have already been read.
                    fpSpread1.StopCellEditing();
                    Hz_20701001();
                    // Lines are added in row order, so their list position matches lc 1, 2, 3 and
                    // so on.
                    ZYS_20701001_lst.Add(TZY1);
                }

                // This list always holds exactly one header record, with lc 1.
                List<TS_DSSBB_MAIN> TS_DSSBB_MAIN_list = new List<TS_DSSBB_MAIN>();
                TS_DSSBB_MAIN TDM1 = new TS_DSSBB_MAIN();
                // Only a few fields carry data. glbm and nsrsbh both take NSRSBH, nsrmc takes the
                // company name, and sqq and sqz take the form's sq_q and sq_z. dlr, dlrsfzh and bz
                // come from columns 9, 16 and 2 of row RowCount - 3, which is row 17 when RowCount
                // is 20. tbrq joins three slices of the trimmed text in cell (3, 4): four
                // characters from index 5, then two from 10 and two from 13, so ABCDE1234F56G78
                // gives 12345678. Text shorter than 15 characters makes Substring throw
                // ArgumentOutOfRangeException. All other fields are empty strings or zero.
                TDM1 = new TS_DSSBB_MAIN()
                {
                    bxh = tS_BB_BSY.BXH,
                    lc = 1,
                    bdh = 20701001,
                    glbm = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                    nsrsbh = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                    nsrmc = PublicInfo.Sys_Comp.NSRMC.ToString(),
                    xmdm = "",
                    xmmc = "",
                    sqq = sq_q,
                    sqz = sq_z,
                    tbrq = sheet.Cells[3, 4].Text.Trim().Substring(5, 4) + sheet.Cells[3, 4].Text.Trim().Substring(10, 2) + sheet.Cells[3, 4].Text.Trim().Substring(13, 2),
                    nsrlb = "",
                    zclx ="",
                    hy = "",
                    sfzjlx = "",
                    sfzjmc = "",
                    sfzjhm = "",
                    lxr = "",
                    lxfs = "",
                    nsrdz = "",
                    xmdz = "",
                    yzbm = "",
                    khyh="",
                    yhzh="",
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
                    dlr = sheet.Cells[SV.RowCount - 3, 9].Text,
                    dlrsfzh = sheet.Cells[SV.RowCount - 3, 16].Text,
                    dlrdz = "",
                    jbr = "",
                    jbrlxdh = "",
                    dlrgz = "",
                    slr = "",
                    slrq = "",
                    sljg = "",
                    bz= sheet.Cells[SV.RowCount - 3, 2].Text
                };
                // An edit ended here does not reach TDM1, because its cells were already read.
                fpSpread1.StopCellEditing();
                TS_DSSBB_MAIN_list.Add(TDM1);
                // Each DeleteAddTran call replaces everything stored under this BXH with the given
                // list. The header goes first, then the lines. The two calls are separate, so a
                // failure in the second leaves the new header with the old lines.
                BLLFactory.BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(tS_BB_BSY.BXH, TS_DSSBB_MAIN_list);
                // Every row in the loop range is stored as a line, even when all its cells are
                // blank, so the stored line count equals the number of rows read.
                BLLFactory.BLLInstance.CreateTS_ZYS_20701001().DeleteAddTran(tS_BB_BSY.BXH, ZYS_20701001_lst);
            }
            // Logged even when no report record was obtained.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("信息采集-资源税-资源税纳税申报表（一）-保存数据");
            // Refreshes the form status display for the period after the data has been written.
            FpSOperater.DisplayBBZT(fpSpread1, strSQ);
        }
        /// <summary>
        /// Save_SB_All passes whichever sheet carries Tag 20702001, while the row bound is always
        /// read from fpSpread1.Sheets[1]. The two must have the same row layout for the rows to
        /// line up.
        /// </summary>
        private void SaveZYS20702001(SheetView sheet)
        {
            // Same flow as form 20701001. Only the form number, the sheet used for the row bound
            // and the column layout differ.
            int bdh = (int)sheet.Tag;
            TS_BB_BSY tS_BB_BSY= BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20702001, strSQ);
            if (tS_BB_BSY == null)
            {
                TS_BB_BSY TZ_new = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 20702001,
                    SSSQ = this.strSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh)
                };
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(TZ_new);
                tS_BB_BSY = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20702001, strSQ);
            }
            if (tS_BB_BSY != null)
            {
                tS_BB_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(tS_BB_BSY);
                List<TS_ZYS_20702001> ZYS_20702001_lst = new List<TS_ZYS_20702001>();
                // The row bound is taken from fpSpread1.Sheets[1].
                SheetView SV = fpSpread1.Sheets[1];
                for (int row = 7; row <= SV.RowCount - 6; row++)
                {
                    if (sheet.Cells[row, 2].Text == null || sheet.Cells[row, 2].Text == "")
                    {
                        sheet.Cells[row, 2].Value = string.Empty;
                    }
                    // Columns 3, 6, 9, 12 and 14 are not read, and jmxzdm comes from column 13 as
                    // raw text.
                    TS_ZYS_20702001 TZY1 = new TS_ZYS_20702001();
                    // In this layout the unit (jsdw) is kept as raw text from column 4 and is not
                    // trimmed. Amounts start at column 5.
                    TZY1 = new TS_ZYS_20702001()
                    {
                        bxh = tS_BB_BSY.BXH,
                        lc = row - 6,
                        zspm = Convert.ToString(sheet.Cells[row, 1].Value).Trim(),
                        zszm = sheet.Cells[row, 2].Value.ToString().Trim(),
                        jsdw= sheet.Cells[row, 4].Text,
                        xsl= TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 5].Text),
                        dwse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 7].Text),
                        bqynse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 8].Text),
                        bqjmxl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 10].Text),
                        bqjmse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 11].Text),
                        jmxzdm = sheet.Cells[row, 13].Text,
                        bqyjse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 15].Text),
                        bqybse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 16].Text),
                   
                    };
                    fpSpread1.StopCellEditing();
                    Hz_20702001();
                    ZYS_20702001_lst.Add(TZY1);
                }

                List<TS_DSSBB_MAIN> TS_DSSBB_MAIN_list = new List<TS_DSSBB_MAIN>();
                TS_DSSBB_MAIN TDM1 = new TS_DSSBB_MAIN();
                // The header differs from form 20701001 only in where cells are read. tbrq is
                // sliced the same way from cell (3, 7), and dlr, dlrsfzh and bz come from columns
                // 10, 15 and 2 of row RowCount - 3, with RowCount taken from Sheets[1].
                TDM1 = new TS_DSSBB_MAIN()
                {
                    bxh = tS_BB_BSY.BXH,
                    lc = 1,
                    bdh = 20702001,
                    glbm = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                    nsrsbh = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                    nsrmc = PublicInfo.Sys_Comp.NSRMC.ToString(),
                    xmdm = "",
                    xmmc = "",
                    sqq = sq_q,
                    sqz = sq_z,
                    tbrq = sheet.Cells[3, 7].Text.Trim().Substring(5, 4) + sheet.Cells[3, 7].Text.Trim().Substring(10, 2) + sheet.Cells[3, 7].Text.Trim().Substring(13, 2),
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
                    bsry = "",
                    cwfzr = "",
                    fddbr = "",
                    fddbrlxdh = "",
                    dlr = sheet.Cells[SV.RowCount - 3, 10].Text,
                    dlrsfzh = sheet.Cells[SV.RowCount - 3, 15].Text,
                    dlrdz = "",
                    jbr = "",
                    jbrlxdh = "",
                    dlrgz = "",
                    slr = "",
                    slrq = "",
                    sljg = "",
                    bz = sheet.Cells[SV.RowCount - 3, 2].Text
                };
                fpSpread1.StopCellEditing();
                TS_DSSBB_MAIN_list.Add(TDM1);
                // If this header write throws, the line write below never runs and the previously
                // stored lines remain.
                BLLFactory.BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(tS_BB_BSY.BXH, TS_DSSBB_MAIN_list);
                BLLFactory.BLLInstance.CreateTS_ZYS_20702001().DeleteAddTran(tS_BB_BSY.BXH, ZYS_20702001_lst);
            }
            // This log text differs from form 20701001's only in the numeral inside the
            // parentheses.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("信息采集-资源税-资源税纳税申报表（二）-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, strSQ);
        }
        /// <summary>
        /// Same flow again, but this layout is one column to the left. The item name is in column
        /// 0, the sub-item in column 1, and amounts run from column 2 to column 10.
        /// </summary>
        private void SaveZYS20703001(SheetView sheet)
        {
            // bdh only selects the formula entry for SFGSJY, while the lookups and the stored BDH
            // use the literal 20703001. Under Save_SB_All the two agree, since it calls this
            // method only for a Tag of 20703001.
            int bdh = (int)sheet.Tag;
            TS_BB_BSY tS_BB_BSY= BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20703001, strSQ);
            if (tS_BB_BSY == null)
            {
                TS_BB_BSY TZ_new = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 20703001,
                    SSSQ = this.strSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst,bdh)
                };
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(TZ_new);
                tS_BB_BSY = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20703001, strSQ);
            }
            if (tS_BB_BSY != null)
            {
                tS_BB_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst,bdh);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(tS_BB_BSY);
                List<TS_ZYS_20703001> ZYS_20703001_lst = new List<TS_ZYS_20703001>();
                // Sheets[0] also fixes the footer rows RowCount - 4 and RowCount - 2, which the
                // header reads through ActiveSheet.
                SheetView SV = fpSpread1.Sheets[0];
                for (int row = 7; row <= SV.RowCount - 6; row++)
                {
                    // Column 1 is normalized here because it holds the sub-item in this layout.
                    // A null column-0 Value is read as an empty string.
                    if (sheet.Cells[row, 1].Text == null || sheet.Cells[row, 1].Text == "")
                    {
                        sheet.Cells[row, 1].Value = string.Empty;
                    }
                    TS_ZYS_20703001 TZY1 = new TS_ZYS_20703001();
                    // Here the unit in column 3 is trimmed, unlike in form 20702001. hsl is read
                    // from column 2, the amounts fill every column from 4 to 10, and this model
                    // has no jmxzdm field.
                    TZY1 = new TS_ZYS_20703001()
                    {
                        bxh = tS_BB_BSY.BXH,
                        lc = row - 6,
                        zspm = Convert.ToString(sheet.Cells[row, 0].Value).Trim(),
                        zszm = sheet.Cells[row, 1].Value.ToString().Trim(),
                        hsl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 2].Text),
                        jsdw =sheet.Cells[row, 3].Text.ToString().Trim(),
                        xsl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 4].Text),
                        xse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 5].Text),
                        sl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 6].Text),
                        bqynse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 7].Text),
                        bqjmse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 8].Text),
                        bqyjse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 9].Text),
                        bqybse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 10].Text),
                       
                    };
                    fpSpread1.StopCellEditing();
                    Hz_20703001();
                    ZYS_20703001_lst.Add(TZY1);
                }

                List<TS_DSSBB_MAIN> TS_DSSBB_MAIN_list = new List<TS_DSSBB_MAIN>();
                TS_DSSBB_MAIN TDM1 = new TS_DSSBB_MAIN();
                // Several header cells come from fpSpread1.ActiveSheet, not from the sheet
                // argument: lxfs (4,3), khyh (4,5), nsrdz (4,8), xmdz (3,8) and fddbr (3,5). bsqr,
                // bsqrdz, sqr and smr come from rows RowCount - 4 and RowCount - 2. Save_SB_All
                // does not change ActiveSheet while it saves, so in that path these cells come
                // from whichever sheet the user had open. glbm takes G3_djxh here instead of
                // NSRSBH, and zclx takes G3_djzclxDm. tbrq is sliced as in form 20701001, but from
                // cell (2, 4).
                TDM1 = new TS_DSSBB_MAIN()
                {
                    bxh = tS_BB_BSY.BXH,
                    lc = 1,
                    bdh = 20703001,
                    glbm = PublicInfo.Sys_Comp.G3_djxh.ToString(),
                    nsrsbh = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                    nsrmc = PublicInfo.Sys_Comp.NSRMC.ToString(),
                    xmdm = "",
                    xmmc = "",
                    sqq = sq_q,
                    sqz = sq_z,
                    tbrq = sheet.Cells[2, 4].Text.Trim().Substring(5, 4) + sheet.Cells[2, 4].Text.Trim().Substring(10, 2) + sheet.Cells[2, 4].Text.Trim().Substring(13, 2),
                    nsrlb = "",
                    zclx =PublicInfo.Sys_Comp.G3_djzclxDm.ToString(),
                    hy = "",
                    sfzjlx = "",
                    sfzjmc ="",
                    sfzjhm = "",
                    lxr = "",
                    lxfs = fpSpread1.ActiveSheet.Cells[4, 3].Text,
                    nsrdz = fpSpread1.ActiveSheet.Cells[4, 8].Text,
                    xmdz = fpSpread1.ActiveSheet.Cells[3, 8].Text,
                    yzbm = "",
                    khyh =fpSpread1.ActiveSheet.Cells[4, 5].Text,
                    yhzh ="",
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
                    bsqr = fpSpread1.ActiveSheet.Cells[SV.RowCount - 4, 2].Text,
                    sqr = fpSpread1.ActiveSheet.Cells[SV.RowCount-2, 5].Text,
                    bsqrdz = fpSpread1.ActiveSheet.Cells[SV.RowCount - 4, 5].Text,
                    smr = fpSpread1.ActiveSheet.Cells[SV.RowCount - 2, 10].Text,
                    bsry = "",
                    cwfzr = "",
                    fddbr = fpSpread1.ActiveSheet.Cells[3, 5].Text,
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
                TS_DSSBB_MAIN_list.Add(TDM1);
                BLLFactory.BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(tS_BB_BSY.BXH, TS_DSSBB_MAIN_list);
                BLLFactory.BLLInstance.CreateTS_ZYS_20703001().DeleteAddTran(tS_BB_BSY.BXH, ZYS_20703001_lst);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("信息采集-资源税-资源税纳税申报表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, strSQ);
        }
        /// <summary>
        /// Same flow, but the line rows run to the last row of Sheets[1], and the totals come from
        /// SummarizeSheet1Totals.
        /// </summary>
        private void SaveZYS20703002(SheetView sheet)
        {
            int bdh = (int)sheet.Tag;
            TS_BB_BSY tS_BB_BSY= BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20703002, strSQ);
            if (tS_BB_BSY == null)
            {
                TS_BB_BSY TZ_new = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 20703002,
                    SSSQ = this.strSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst,bdh)
                };
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(TZ_new);
                tS_BB_BSY = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20703002, strSQ);
            }
            if (tS_BB_BSY != null)
            {
                tS_BB_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst,bdh);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(tS_BB_BSY);
                List<TS_ZYS_20703002> ZYS_20703002_lst = new List<TS_ZYS_20703002>();
                // Rows from 7 through the last row are read from the sheet argument. The header
                // below reads no footer rows.
                SheetView SV = fpSpread1.Sheets[1];
                // Only the footer limit differs from the other forms: every row from 7 through
                // RowCount - 1 becomes a line. For example, RowCount 12 gives lines 1..5.
                for (int row = 7; row <= SV.RowCount - 1; row++)
                {
                    if (sheet.Cells[row, 2].Text == null || sheet.Cells[row, 2].Text == "")
                    {
                        sheet.Cells[row, 2].Value = string.Empty;
                    }
                    TS_ZYS_20703002 TZY1 = new TS_ZYS_20703002();
                    // Every column from 3 to 15 is read. jsdw sits in column 10 between the two
                    // amount groups and is trimmed, and this model has no jmxzdm field.
                    TZY1 = new TS_ZYS_20703002()
                    {
                        bxh = tS_BB_BSY.BXH,
                        lc = row - 6,
                        zspm = Convert.ToString(sheet.Cells[row, 1].Value).Trim(),
                        zszm = sheet.Cells[row, 2].Value.ToString().Trim(),
                        ykxse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 3].Text),
                        jkxse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 4].Text),
                        zsl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 5].Text),
                        zsxse =TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 6].Text),
                        kcyzf = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 7].Text),
                        kcwgje = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 8].Text),
                        xse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 9].Text),
                        jsdw = sheet.Cells[row, 10].Text.ToString().Trim(),
                        ykxsl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 11].Text),
                        jkxsl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 12].Text),
                        xkb = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 13].Text),
                        zsxsl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 14].Text),
                        xsl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 15].Text),
                    };
                    fpSpread1.StopCellEditing();
                    // Recomputes the totals for this sheet after each row. The row's cells have
                    // already been read at this point.
                    SummarizeSheet1Totals();
                    ZYS_20703002_lst.Add(TZY1);
                }

                List<TS_DSSBB_MAIN> TS_DSSBB_MAIN_list = new List<TS_DSSBB_MAIN>();
                TS_DSSBB_MAIN TDM1 = new TS_DSSBB_MAIN();
                // Here tbrq is sliced from cell (4, 4), glbm takes G3_djxh and zclx takes
                // G3_djzclxDm. No agent, signer or remark cells are read, so every field other
                // than identity, period, tbrq and zclx is an empty string or zero.
                TDM1 = new TS_DSSBB_MAIN()
                {
                    bxh = tS_BB_BSY.BXH,
                    lc = 1,
                    bdh = 20703002,
                    glbm = PublicInfo.Sys_Comp.G3_djxh.ToString(),
                    nsrsbh = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                    nsrmc = PublicInfo.Sys_Comp.NSRMC.ToString(),
                    xmdm = "",
                    xmmc = "",
                    sqq = sq_q,
                    sqz = sq_z,
                    tbrq = sheet.Cells[4, 4].Text.Trim().Substring(5, 4) + sheet.Cells[4, 4].Text.Trim().Substring(10, 2) + sheet.Cells[4, 4].Text.Trim().Substring(13, 2),
                    nsrlb = "",
                    zclx = PublicInfo.Sys_Comp.G3_djzclxDm.ToString(),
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
                    sqr = "" ,
                    bsqrdz = "" ,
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
                TS_DSSBB_MAIN_list.Add(TDM1);
                BLLFactory.BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(tS_BB_BSY.BXH, TS_DSSBB_MAIN_list);
                BLLFactory.BLLInstance.CreateTS_ZYS_20703002().DeleteAddTran(tS_BB_BSY.BXH, ZYS_20703002_lst);
            }
            // This log text is the same as in form 20703001, so the log does not tell the two
            // forms apart.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("信息采集-资源税-资源税纳税申报表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, strSQ);
        }
    }
}
