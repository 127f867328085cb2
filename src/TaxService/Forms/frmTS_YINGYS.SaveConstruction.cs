/*
 * Writes four business-tax declaration sheets (forms 20301004, 20301005, 20301006 and 20302001)
 * from the spreadsheet to the database. Each save method first finds the TS_BB_BSY header for the
 * current filer, form code and period, creating and re-reading it when absent, then stores the
 * sheet's formula-check flag in SFGSJY. It then turns sheet rows into detail records and one
 * TS_DSSBB_MAIN summary record, all keyed by the header's BXH, and replaces the stored rows
 * through DeleteAddTran. Each method ends by writing an operation log entry and refreshing the
 * form status through DisplayBBZT.
 */
namespace Pelbevio.eTax.TaxService.Forms
{
    using FarPoint.Win.Spread;
    using FarPoint.Win.Spread.CellType;
    using FarPoint.Win.Spread.Model;
    using Pelbevio.eTax.Common.DBUtility;
    using Pelbevio.eTax.Common.Interface;
    using Pelbevio.eTax.Common.IBLL;
    using Pelbevio.eTax.Common.Model;
    using Pelbevio.eTax.Common.Security;
    using Pelbevio.eTax.Common.Utility;
    using Pelbevio.eTax.TaxService.BLLFactory;
    using Pelbevio.eTax.TaxService.ClassLib;
    using Pelbevio.eTax.TaxService.Model;
    using System;
    using System.Collections.Generic;
    using System.Timers;
    using System.Windows.Forms;

    public partial class frmTS_YINGYS : Form, ITS_SB_DeclareState, IFormState
    {
        /// <summary>
        /// Saves the 20301004 sheet. The header period depends on CW_YJNBZ, the detail pairs come
        /// from sheet rows 5 to 14, and the summary's acceptor fields come from row 17.
        /// </summary>
        private void SaveYYS_20301004(SheetView sheet)
        {
            // The unboxing cast needs Tag to hold a boxed int, or it throws InvalidCastException.
            // tag is the key that Get_FormulaEn uses to find this sheet's entry in pubXMLFileLst.
            int tag = (int) sheet.Tag;
            int YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string monthString = TS_SB_Date.MonthString;
            string str2 = null;
            // The header's tax period follows the company's filing frequency in CW_YJNBZ: 1 is
            // monthly, 2 is quarterly, 3 is yearly, and any other value falls back to monthly. The
            // summary record below still uses the month string for sqq and sqz.
            switch (YJNBZ)
            {
                case 1:
                    str2 = TS_SB_Date.MonthString;
                    break;

                case 2:
                    str2 = TS_SB_Date.SeasonString;
                    break;

                case 3:
                    str2 = TS_SB_Date.YearString;
                    break;

                default:
                    str2 = TS_SB_Date.MonthString;
                    break;
            }
            // Looks up the form header for this filer, form number and period. The detail and
            // summary rows are keyed by its BXH, so a header must exist before anything else is
            // saved.
            TS_BB_BSY model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20301004, str2);
            if (model == null)
            {
                // LRSJ is set only when the header is first created, so it records when the header
                // was created, not the time of the latest save.
                TS_BB_BSY ts_bb_bsy2 = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 20301004,
                    SSSQ = str2,
                    LRSJ = new DateTime?(DateTime.Now),
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, tag)
                };
                BLLInstance.CreateTS_BB_BSY().Add(ts_bb_bsy2);
                // The header is read back after Add so that model.BXH holds the key assigned on
                // insert. If the read still returns null, nothing is saved, but the log entry and
                // status refresh still run.
                model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20301004, str2);
            }
            if (model != null)
            {
                // SFGSJY is refreshed on every save, including right after creation, so the header
                // reflects the sheet's current formula state.
                model.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, tag);
                // Update runs on both paths, so a header created just above is written twice, once
                // by Add and once here with the same SFGSJY.
                BLLInstance.CreateTS_BB_BSY().Update(model);
                // Details are collected in memory and written only after the summary is built. An
                // exception while reading cells leaves the stored details untouched, but by then
                // the header update above has already run.
                List<TS_YYS_20301004> ts_yys_DeleteAddTran = new List<TS_YYS_20301004>();
                // lc is a running counter across all saved label rows, not the sheet row. With
                // five label rows and seven columns (2..8), lc runs 0..34 for 35 detail records.
                int nextLc = 0;
                // Trace: lbNo 1 gives lb "01", xm from row 5 column 0, labels from row 5 and
                // amounts from row 6, lc 0 to 6. lbNo 3 gives lb "03", rows 7 and 8, lc 7 to 13.
                // lbNo 9 gives lb "09", rows 13 and 14, lc 28 to 34.
                int lbNo = 1;
                // Only odd lb values 1, 3, 5, 7 and 9 are stored. Each such row holds the item
                // labels, and the row just below it (lbNo + 5) holds their amounts, so the even
                // rows are skipped.
                while (lbNo <= 9)
                {
                    // Any change to the row layout must keep each label row directly above its
                    // amount row. Otherwise jcxm and je pair text and numbers from unrelated rows.
                    if (((lbNo != 2) && (lbNo != 4)) && ((lbNo != 6) && (lbNo != 8)))
                    {
                        // xm is the same for all seven records of a label row because it is read
                        // from column 0 of that row. Only jcxm and je change with the column.
                        for (int i = 2; i <= 8; i++)
                        {
                            TS_YYS_20301004 item = new TS_YYS_20301004
                            {
                                bxh = model.BXH,
                                lc = nextLc++,
                                lb = "0" + lbNo,
                                xm = sheet.Cells[lbNo + 4, 0].Text,
                                jcxm = sheet.Cells[lbNo + 4, i].Text,
                                je = 
                                    new decimal?(
                                        TS_DataConvert.GetDecimalFromCellText(
                                            sheet.Cells[lbNo + 5, i].Text))
                            };
                            // StopCellEditing runs only after the cell text has been read. An edit
                            // still in progress when saving starts may not show up in the Text
                            // values captured above.
                            this.fpSpread1.StopCellEditing();
                            ts_yys_DeleteAddTran.Add(item);
                        }
                    }
                    lbNo++;
                }
                // The summary takes the filer number and name from rows 1 and 2 and the acceptor
                // and acceptance date from row 17, columns 1 and 4. Every other field is empty or
                // zero. tbrq is today's date as yyyyMMdd, so it changes on each save.
                List<TS_DSSBB_MAIN> main = new List<TS_DSSBB_MAIN>();
                TS_DSSBB_MAIN ts_dssbb_main2 = new TS_DSSBB_MAIN();
                ts_dssbb_main2 = new TS_DSSBB_MAIN
                {
                    bxh = model.BXH,
                    lc = 1,
                    bdh = 20301004,
                    glbm = "",
                    nsrsbh = sheet.Cells[1, 1].Text.Trim(),
                    nsrmc = sheet.Cells[2, 1].Text.Trim(),
                    xmdm = "",
                    xmmc = "",
                    sqq = monthString,
                    sqz = monthString,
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
                    slr = sheet.Cells[17, 1].Text.Trim(),
                    slrq = sheet.Cells[17, 4].Text.Trim(),
                    sljg = "",
                    bz = ""
                };
                this.fpSpread1.StopCellEditing();
                main.Add(ts_dssbb_main2);
                // DeleteAddTran replaces every detail row under this BXH with the new list. Rows
                // left out of the list are removed, so the list must cover the whole form.
                BLLInstance.CreateTS_YYS_20301004().DeleteAddTran(model.BXH, ts_yys_DeleteAddTran);
                // The summary record is replaced the same way, as a single row with lc 1. The
                // details and the summary are written in two separate calls.
                BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(model.BXH, main);
            }
            // The log entry is written whether or not the header lookup succeeded.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("娱乐业营业税纳税申报表-保存数据");
            // Refreshes the on-screen form status for the same period string that keyed the
            // header.
            FpSOperater.DisplayBBZT(this.fpSpread1, str2);
        }

        /// <summary>
        /// Saves the 20301005 sheet. Unlike SaveYYS_20301004, the header is keyed by the month
        /// string whatever CW_YJNBZ holds, and a fixed block of 22 detail rows is read.
        /// </summary>
        private void SaveYYS_20301005(SheetView sheet)
        {
            // Same unboxing rule as in SaveYYS_20301004: Tag must be a boxed int.
            int tag = (int) sheet.Tag;
            int YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string monthString = TS_SB_Date.MonthString;
            TS_BB_BSY model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20301005, monthString);
            if (model == null)
            {
                TS_BB_BSY ts_bb_bsy2 = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 20301005,
                    SSSQ = monthString,
                    LRSJ = new DateTime?(DateTime.Now),
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, tag)
                };
                BLLInstance.CreateTS_BB_BSY().Add(ts_bb_bsy2);
                model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20301005, monthString);
            }
            // From here the flow matches SaveYYS_20301004: refresh SFGSJY, build the details and
            // one summary, replace both under BXH, then log and refresh the status.
            if (model != null)
            {
                model.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, tag);
                BLLInstance.CreateTS_BB_BSY().Update(model);
                string str2 = "01";
                List<TS_YYS_20301005> ts_yys_DeleteAddTran = new List<TS_YYS_20301005>();
                // Rows 9 to 30 give 22 records with lc 10 to 31, because lc is the sheet row plus
                // one. For example, row 19 is saved as lc 20 with lb "01", and row 20 as lc 21
                // with lb "02".
                for (int i = 9; i <= 30; i++)
                {
                    // Sheet rows 9 through 19 (0x13) are category "01" and rows 20 through 30 are
                    // "02". Moving either block means changing this boundary.
                    if (i <= 0x13)
                    {
                        str2 = "01";
                    }
                    else
                    {
                        str2 = "02";
                    }
                    TS_YYS_20301005 item = new TS_YYS_20301005();
                    // Each row reads columns 1 to 21, where 0x10 to 0x15 are 16 to 21. Column 0 is
                    // not stored. The rate in column 9 is divided by 100, so a cell showing 5 is
                    // stored as 0.05. Every other numeric column is stored as
                    // GetDecimalFromCellText returns it.
                    item = new TS_YYS_20301005
                    {
                        bxh = model.BXH,
                        lc = i + 1,
                        lb = str2,
                        xm = sheet.Cells[i, 1].Text,
                        yssr = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text)),
                        ysjcexj = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text)),
                        yszfje = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 4].Text)),
                        yssbje = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 5].Text)),
                        ysqtje = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 6].Text)),
                        ysyye = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 7].Text)),
                        msr = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 8].Text)),
                        sl = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 9].Text) / 100M),
                        skxj = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 10].Text)),
                        ynse = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 11].Text)),
                        jmse = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 12].Text)),
                        qcqjse = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 13].Text)),
                        qqdjse = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 14].Text)),
                        yjxj = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 15].Text)),
                        yjse = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 0x10].Text)),
                        yjkjse = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 0x11].Text)),
                        yjqjse = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 0x12].Text)),
                        ybxj = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 0x13].Text)),
                        ybse = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 20].Text)),
                        ybqjse = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 0x15].Text))
                    };
                    this.fpSpread1.StopCellEditing();
                    ts_yys_DeleteAddTran.Add(item);
                }
                // This layout sits one row lower than 20301004. The filer number and name come
                // from rows 2 and 3, and the acceptor and acceptance date from row 32, columns 1
                // and 10.
                List<TS_DSSBB_MAIN> main = new List<TS_DSSBB_MAIN>();
                TS_DSSBB_MAIN ts_dssbb_main2 = new TS_DSSBB_MAIN();
                ts_dssbb_main2 = new TS_DSSBB_MAIN
                {
                    bxh = model.BXH,
                    lc = 1,
                    bdh = 20301005,
                    glbm = "",
                    nsrsbh = sheet.Cells[2, 1].Text.Trim(),
                    nsrmc = sheet.Cells[3, 1].Text.Trim(),
                    xmdm = "",
                    xmmc = "",
                    sqq = monthString,
                    sqz = monthString,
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
                    slr = sheet.Cells[32, 1].Text.Trim(),
                    slrq = sheet.Cells[32, 10].Text.Trim(),
                    sljg = "",
                    bz = ""
                };
                this.fpSpread1.StopCellEditing();
                main.Add(ts_dssbb_main2);
                // Saving again for the same month finds the existing header, so both sets of rows
                // are replaced under the same BXH and repeated saves do not pile up rows.
                BLLInstance.CreateTS_YYS_20301005().DeleteAddTran(model.BXH, ts_yys_DeleteAddTran);
                BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(model.BXH, main);
            }
            // The log entry and the status refresh run even when no header could be read back. In
            // that case nothing else was written.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("建筑业营业税纳税申报表-保存数据");
            FpSOperater.DisplayBBZT(this.fpSpread1, monthString);
        }

        /// <summary>
        /// Saves the 20301006 sheet, whose row count varies. Unlike the other save methods here, a
        /// newly created header also gets DJXH, the same filer key used in the lookup.
        /// </summary>
        private void SaveYYS_20301006(SheetView sheet)
        {
            int tag = (int) sheet.Tag;
            int YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string monthString = TS_SB_Date.MonthString;
            TS_BB_BSY model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20301006, monthString);
            if (model == null)
            {
                TS_BB_BSY ts_bb_bsy2 = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    DJXH = PublicInfo.Sys_Comp.G3_djxh,
                    BDH = 20301006,
                    SSSQ = monthString,
                    LRSJ = new DateTime?(DateTime.Now),
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, tag)
                };
                BLLInstance.CreateTS_BB_BSY().Add(ts_bb_bsy2);
                model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20301006, monthString);
            }
            if (model != null)
            {
                model.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, tag);
                BLLInstance.CreateTS_BB_BSY().Update(model);
                // These three values carry state across loop passes. strB is the label of the
                // current group, groupNo is its number, and newValue is the lb given to each row.
                int groupNo = 1;
                string newValue = "";
                string strB = "";
                // Row bounds come from the active sheet, while the cells are read from the sheet
                // parameter. These are expected to be the same sheet.
                SheetView activeSheet = this.fpSpread1.ActiveSheet;
                List<TS_YYS_20301006> ts_yys_DeleteAddTran = new List<TS_YYS_20301006>();
                // Cumulative_20301006 runs before the rows are read so that any totals it
                // recalculates are already in the cells captured below.
                this.Cumulative_20301006();
                // The detail rows run from row 8 to three rows before the end, because this
                // sheet's row count varies. The acceptor fields are read from the last row.
                for (int i = 8; i <= (activeSheet.RowCount - 3); i++)
                {
                    // Row 8 always starts group 1, whatever its text.
                    if (i == 8)
                    {
                        // Convert.ToSingle(groupNo) formats as a plain integer, so the first group
                        // gets lb "01". From 10 groups onward the "0" prefix produces three
                        // characters, such as "010".
                        newValue = "0" + Convert.ToSingle(groupNo);
                        strB = sheet.Cells[i, 0].Text;
                    }
                    else if (sheet.Cells[i, 0].Text == "合计")
                    {
                        // A 合计 row is saved with an empty lb and changes neither strB nor groupNo.
                        // The next row keeps the empty lb if its label equals strB, and starts a
                        // new group if it differs. Trace: labels A, A, B, 合计, C give lb 01, 01,
                        // 02, empty, 03.
                        newValue = "";
                    }
                    else if (strB != sheet.Cells[i, 0].Text)
                    {
                        strB = sheet.Cells[i, 0].Text;
                        groupNo++;
                        newValue = "0" + Convert.ToSingle(groupNo);
                    }
                    TS_YYS_20301006 item = new TS_YYS_20301006();
                    // Amounts in columns 1, 3, 8 and 12 go through GetDecimalFromCellText. The
                    // other columns are stored as the cell's raw text, untrimmed.
                    item = new TS_YYS_20301006
                    {
                        bxh = model.BXH,
                        lc = i + 1,
                        lb = newValue,
                        xm = sheet.Cells[i, 0].Text,
                        ynse = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 1].Text)),
                        jkpzh = sheet.Cells[i, 2].Text,
                        dkdjsk = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text)),
                        dkdjpzh = sheet.Cells[i, 4].Text,
                        dkdjsqq = sheet.Cells[i, 5].Text,
                        dkdjsqz = sheet.Cells[i, 6].Text,
                        dkdjsbh = sheet.Cells[i, 7].Text,
                        rkyyse = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 8].Text)),
                        rkpzh = sheet.Cells[i, 9].Text,
                        rksqq = sheet.Cells[i, 10].Text,
                        rksqz = sheet.Cells[i, 11].Text,
                        jmse = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 12].Text)),
                        jmswsh = sheet.Cells[i, 13].Text,
                        jmssqq = sheet.Cells[i, 14].Text,
                        jmssqz = sheet.Cells[i, 15].Text
                    };
                    this.fpSpread1.StopCellEditing();
                    ts_yys_DeleteAddTran.Add(item);
                }
                List<TS_DSSBB_MAIN> main = new List<TS_DSSBB_MAIN>();
                TS_DSSBB_MAIN ts_dssbb_main2 = new TS_DSSBB_MAIN();
                // The filer number and name come from rows 1 and 2. slr and slrq come from columns
                // 1 and 7 of the last row, whose index follows the active sheet's RowCount.
                ts_dssbb_main2 = new TS_DSSBB_MAIN
                {
                    bxh = model.BXH,
                    lc = 1,
                    bdh = 20301006,
                    glbm = "",
                    nsrsbh = sheet.Cells[1, 1].Text.Trim(),
                    nsrmc = sheet.Cells[2, 1].Text.Trim(),
                    xmdm = "",
                    xmmc = "",
                    sqq = monthString,
                    sqz = monthString,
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
                    slr = sheet.Cells[activeSheet.RowCount - 1, 1].Text.Trim(),
                    slrq = sheet.Cells[activeSheet.RowCount - 1, 7].Text.Trim(),
                    sljg = "",
                    bz = ""
                };
                this.fpSpread1.StopCellEditing();
                main.Add(ts_dssbb_main2);
                // The detail list covers rows 8 to RowCount - 3 as they stand now, so rows removed
                // from the sheet since the last save are gone after this replacement.
                BLLInstance.CreateTS_YYS_20301006().DeleteAddTran(model.BXH, ts_yys_DeleteAddTran);
                BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(model.BXH, main);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("异地提供建筑业劳务税款缴纳情况申报表-保存数据");
            FpSOperater.DisplayBBZT(this.fpSpread1, monthString);
        }

        /// <summary>
        /// Saves the 20302001 sheet from thirteen fixed detail rows. Unlike the other three forms
        /// here, its summary also carries signer, agent and note fields, read from rows 21 to 26.
        /// </summary>
        private void SaveYYS_20302001(SheetView sheet)
        {
            int tag = (int) sheet.Tag;
            int YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string monthString = TS_SB_Date.MonthString;
            TS_BB_BSY model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20302001, monthString);
            if (model == null)
            {
                TS_BB_BSY ts_bb_bsy2 = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 20302001,
                    SSSQ = monthString,
                    LRSJ = new DateTime?(DateTime.Now),
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, tag)
                };
                BLLInstance.CreateTS_BB_BSY().Add(ts_bb_bsy2);
                model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20302001, monthString);
            }
            if (model != null)
            {
                model.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, tag);
                BLLInstance.CreateTS_BB_BSY().Update(model);
                List<TS_YYS_20302001> ts_yys_DeleteAddTran = new List<TS_YYS_20302001>();
                // Rows 8 to 20 read column 0 and columns 2 to 12, and column 1 is not stored. The
                // rate in column 8 is divided by 100, so a cell showing 3 is stored as 0.03.
                for (int i = 8; i <= 20; i++)
                {
                    TS_YYS_20302001 item = new TS_YYS_20302001();
                    // No lb is set for this form. Rows 8 through 20 are saved with lc equal to the
                    // sheet row plus one, which gives lc 9 through 21.
                    item = new TS_YYS_20302001
                    {
                        bxh = model.BXH,
                        lc = i + 1,
                        xm = sheet.Cells[i, 0].Text,
                        yssr = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text)),
                        ysjce = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text)),
                        ysyye = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 4].Text)),
                        mssr = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 5].Text)),
                        msjce = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 6].Text)),
                        msyye = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 7].Text)),
                        sl = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 8].Text) / 100M),
                        ynse = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 9].Text)),
                        jmse = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 10].Text)),
                        yjse = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 11].Text)),
                        ybse = new decimal?(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 12].Text))
                    };
                    this.fpSpread1.StopCellEditing();
                    ts_yys_DeleteAddTran.Add(item);
                }
                List<TS_DSSBB_MAIN> main = new List<TS_DSSBB_MAIN>();
                TS_DSSBB_MAIN ts_dssbb_main2 = new TS_DSSBB_MAIN();
                // Field positions: bz comes from row 21 column 10; cwfzr, fddbr and dlr from row
                // 22 columns 2, 6 and 9; dlrdz from row 23 column 9; jbr and jbrlxdh from row 24
                // columns 9 and 11; slrq and slr from row 26 columns 4 and 11. Each value is
                // trimmed. The filer number and name come from rows 1 and 2.
                ts_dssbb_main2 = new TS_DSSBB_MAIN
                {
                    bxh = model.BXH,
                    lc = 1,
                    bdh = 20302001,
                    glbm = "",
                    nsrsbh = sheet.Cells[1, 1].Text.Trim(),
                    nsrmc = sheet.Cells[2, 1].Text.Trim(),
                    xmdm = "",
                    xmmc = "",
                    sqq = monthString,
                    sqz = monthString,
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
                    cwfzr = sheet.Cells[22, 2].Text.Trim(),
                    fddbr = sheet.Cells[22, 6].Text.Trim(),
                    fddbrlxdh = "",
                    dlr = sheet.Cells[22, 9].Text.Trim(),
                    dlrsfzh = "",
                    dlrdz = sheet.Cells[23, 9].Text.Trim(),
                    jbr = sheet.Cells[24, 9].Text.Trim(),
                    jbrlxdh = sheet.Cells[24, 11].Text.Trim(),
                    dlrgz = "",
                    slr = sheet.Cells[26, 11].Text.Trim(),
                    slrq = sheet.Cells[26, 4].Text.Trim(),
                    sljg = "",
                    bz = sheet.Cells[21, 10].Text.Trim()
                };
                this.fpSpread1.StopCellEditing();
                main.Add(ts_dssbb_main2);
                // As in the other save methods, the detail list is written first and the summary
                // second, in separate calls under the same BXH.
                BLLInstance.CreateTS_YYS_20302001().DeleteAddTran(model.BXH, ts_yys_DeleteAddTran);
                BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(model.BXH, main);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("金融保险业营业税纳税申报表-保存数据");
            FpSOperater.DisplayBBZT(this.fpSpread1, monthString);
        }
    }
}
