/*
 * Saves three business-tax return sheets from the FarPoint spread into storage, one method per
 * form number: 20301001, 20301002 and 20301003. Each method looks up the header record (TS_BB_BSY)
 * for the taxpayer, form number and period string, and creates it first if it is missing. It then
 * refreshes the header's SFGSJY value and builds the detail rows from a fixed block of sheet rows.
 * It also builds a single summary record (TS_DSSBB_MAIN) from header and footer cells. Both lists
 * are written through DeleteAddTran under the header's BXH, and the method then logs the operation
 * and redraws the report status.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_YINGYS : Form, IFormState, ITS_SB_DeclareState
    {
        #region 营业税纳税申报表
        /// <summary>
        /// 保存申报数据
        /// </summary>
        private void SaveBusinessTaxReport20301001(SheetView sheet)
        {
            // The sheet's Tag must hold a boxed int. A null or non-int Tag makes this unboxing
            // cast throw before anything is saved. The number selects this sheet's entry in
            // pubXMLFileLst when reading the formula value below.
            int sheetNo = (int)sheet.Tag;//表格对应序号
            int sbzq = PublicInfo.Sys_Comp.CW_YJNBZ;//申报周期
            // This form always keys its header by the month string, whatever the company's filing
            // cycle. The two entertainment forms below choose month, season or year instead.
            string myear = TS_SB_Date.MonthString;//申报月份

            // The header is found by registration key (G3_djxh), form number and period. A match
            // means this save overwrites the existing return for that period instead of creating a
            // second one.
            TS_BB_BSY model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20301001, myear);

            //如果不存在报表信息，则新增一条报表信息
            if (model == null)
            {
                // The new header gets its form number, period, entry time and formula value. No
                // BXH is set here.
                TS_BB_BSY bsymodel = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 20301001,
                    SSSQ = myear,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, sheetNo)
                };

                BLLInstance.CreateTS_BB_BSY().Add(bsymodel);

                // The new header is read back so that model holds the stored record, including the
                // BXH that every detail and summary record below is keyed by.
                model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20301001, myear);

            }

            //如果通过表单号和年份，取得主表对象,则保存此表至数据库
            if (model != null)
            {
                // SFGSJY is set again, so an existing header also gets the sheet's current formula
                // value. On a new header this repeats the value given at creation.
                model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, sheetNo);

                // The header is updated before the details are written, so its SFGSJY is already
                // saved even if a later write fails.
                BLLInstance.CreateTS_BB_BSY().Update(model);

                //***************************第1张表***************************
                List<TS_YYS_20301001> list = new List<TS_YYS_20301001>();

                // Sheet rows 8 to 23 (zero-based) give 16 detail lines. Each stored line number is
                // the row plus one, so row 8 becomes lc 9 and row 23 becomes lc 24.
                for (int row = 8; row <= 23; row++)
                {
                    var yys = new TS_YYS_20301001();

                    // Column 0 holds the item name as raw text, and columns 1 to 17 are parsed as
                    // decimals. The rate column is entered as a percentage and stored as a
                    // fraction, so a cell showing 5 is saved as 0.05.
                    yys = new TS_YYS_20301001()
                    {
                        bxh = model.BXH,
                        lc = row + 1,
                        xm = sheet.Cells[row, 0].Text,
                        yssr = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 1].Text),
                        ysjcxmje = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 2].Text),
                        ysyye = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 3].Text),
                        mssr = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 4].Text),
                        sl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 5].Text) / 100,
                        bqsk_xj = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 6].Text),
                        bqsk_ynse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 7].Text),
                        bqsk_mse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 8].Text),
                        cqqjse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 9].Text),
                        qqdjse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 10].Text),
                        bqyj_xj = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 11].Text),
                        bqyj_ynse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 12].Text),
                        bqyj_kjse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 13].Text),
                        bqyj_qjse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 14].Text),
                        bqyn_xj = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 15].Text),
                        bqyn_ynse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 16].Text),
                        bqyn_qjse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 17].Text)
                    };
                    // This ends any active cell edit on fpSpread1 once per row, after that row's
                    // cell texts have already been read into yys.
                    this.fpSpread1.StopCellEditing();
                    list.Add(yys);
                }
                //***************************第1张表***************************


                //***************************第2张表***************************
                List<TS_DSSBB_MAIN> list2 = new List<TS_DSSBB_MAIN>();
                TS_DSSBB_MAIN swb = new TS_DSSBB_MAIN();
                // The summary record takes the taxpayer ID and name from rows 1 and 2, and
                // personnel names and phone numbers from rows 26 and 28. It takes the acceptor,
                // acceptance date and accepting office from row 30. Every other text field is
                // empty and every area or count field is zero.
                swb = new TS_DSSBB_MAIN()
                {
                    bxh = model.BXH,
                    lc = 1,
                    bdh = 20301001,
                    glbm = "",
                    nsrsbh = sheet.Cells[1, 1].Text.Trim(),
                    nsrmc = sheet.Cells[2, 1].Text.Trim(),
                    xmdm = "",
                    xmmc = "",
                    sqq = myear,
                    sqz = myear,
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
                    bsry = sheet.Cells[26, 7].Text.Trim(),
                    cwfzr = sheet.Cells[26, 11].Text.Trim(),
                    fddbr = sheet.Cells[26, 14].Text.Trim(),
                    fddbrlxdh = sheet.Cells[26, 17].Text.Trim(),
                    dlr = sheet.Cells[28, 7].Text.Trim(),
                    dlrsfzh = "",
                    dlrdz = "",
                    jbr = sheet.Cells[28, 11].Text.Trim(),
                    jbrlxdh = sheet.Cells[28, 14].Text.Trim(),
                    dlrgz = "",
                    slr = sheet.Cells[30, 1].Text.Trim(),
                    slrq = sheet.Cells[30, 7].Text.Trim(),
                    sljg = sheet.Cells[30, 15].Text.Trim(),
                    bz = ""
                };

                // The summary list always holds exactly this one record with lc 1.
                this.fpSpread1.StopCellEditing();
                list2.Add(swb);
                //***************************第2张表***************************


                BLLInstance.CreateTS_YYS_20301001().DeleteAddTran(model.BXH, list);
                // The detail table and the summary table are written by two separate calls, each
                // given the same BXH. The summary write runs only after the detail call returns.
                BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(model.BXH, list2);
            }

            // Logging runs even when no header could be found or created, in which case nothing
            // above was saved.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("营业税纳税申报表-保存数据");

            // The status display is refreshed using the same month string that keyed the header.
            FpSOperater.DisplayBBZT(fpSpread1, myear);
        }
        #endregion

        #region 娱乐业营业税纳税申报表
        /// <summary>
        /// 保存申报数据
        /// </summary>
        private void SaveEntertainmentTaxReport20301002(SheetView sheet)
        {
            int sheetNo = (int)sheet.Tag;//表格对应序号
            int sbzq = PublicInfo.Sys_Comp.CW_YJNBZ;//申报周期
            // The plain month string is kept apart from the period key because the summary
            // record's start and end fields use it below.
            string month = TS_SB_Date.MonthString;//申报月份

            string myear = null;
            // The filing cycle picks the period key: 1 uses the month string, 2 the season string
            // and 3 the year string. Any other value uses the month string. For example, a cycle
            // of 2 stores and finds the header under SeasonString.
            switch (sbzq)
            {
                case 1:
                    myear = TS_SB_Date.MonthString;
                    break;
                case 2:
                    myear = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    myear = TS_SB_Date.YearString;
                    break;
                default:
                    myear = TS_SB_Date.MonthString;
                    break;
            }

            // The lookup uses the period key chosen above, so a quarterly filer gets one header
            // per season for form 20301002.
            TS_BB_BSY model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20301002, myear);

            //如果不存在报表信息，则新增一条报表信息
            if (model == null)
            {
                TS_BB_BSY bsymodel = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 20301002,
                    SSSQ = myear,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, sheetNo)
                };
                BLLInstance.CreateTS_BB_BSY().Add(bsymodel);
                // The header is read back after Add so that model carries the stored BXH. If the
                // read still returns null, the detail and summary saves are skipped.
                model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20301002, myear);
            }

            //如果通过表单号和年份，取得主表对象,则保存此表至数据库
            if (model != null)
            {
                // The formula value is refreshed on both new and existing headers, and the header
                // is saved before any detail rows.
                model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, sheetNo);
                BLLInstance.CreateTS_BB_BSY().Update(model);

                //***************************第1张表***************************
                List<TS_YYS_20301002> list = new List<TS_YYS_20301002>();
                // Sheet rows 9 to 28 (zero-based) give 20 detail lines, stored with lc 10 to 29.
                // This layout starts one row lower than form 20301001.
                for (int row = 9; row <= 28; row++)
                {
                    var yys = new TS_YYS_20301002();

                    // The item name comes from column 1, not column 0, and the category field lb
                    // is always empty. Columns 2 to 17 are parsed as decimals, and column 6's
                    // percentage is divided by 100, so 20 becomes 0.20.
                    yys = new TS_YYS_20301002()
                    {
                        bxh = model.BXH,
                        lc = row + 1,
                        lb = "",
                        xm = sheet.Cells[row, 1].Text,
                        yssr = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 2].Text),
                        ysjce = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 3].Text),
                        ysyye = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 4].Text),
                        msr = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 5].Text),
                        sl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 6].Text) / 100,
                        skxj = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 7].Text),
                        ynse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 8].Text),
                        jmse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 9].Text),
                        qcqjse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 10].Text),
                        qqdjse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 11].Text),
                        yjxj = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 12].Text),
                        yjse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 13].Text),
                        yjqjse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 14].Text),
                        ybxj = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 15].Text),
                        ybse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 16].Text),
                        ybqjse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 17].Text)
                    };
                    // This ends any active edit on the spread once per row, after that row's
                    // values were read.
                    this.fpSpread1.StopCellEditing();
                    list.Add(yys);
                }
                //***************************第1张表***************************


                //***************************第2张表***************************
                List<TS_DSSBB_MAIN> list2 = new List<TS_DSSBB_MAIN>();
                TS_DSSBB_MAIN swb = new TS_DSSBB_MAIN();
                // The summary's start and end period both hold the month string, even when the
                // header is keyed by a season or year string. The taxpayer ID and name come from
                // rows 2 and 3. Only the acceptor and acceptance date are read from row 31, and
                // all personnel fields are empty.
                swb = new TS_DSSBB_MAIN()
                {
                    bxh = model.BXH,
                    lc = 1,
                    bdh = 20301002,
                    glbm = "",
                    nsrsbh = sheet.Cells[2, 1].Text.Trim(),
                    nsrmc = sheet.Cells[3, 1].Text.Trim(),
                    xmdm = "",
                    xmmc = "",
                    sqq = month,
                    sqz = month,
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
                    slr = sheet.Cells[31, 2].Text.Trim(),
                    slrq = sheet.Cells[31, 8].Text.Trim(),
                    sljg = "",
                    bz = ""
                };

                // The summary list holds only this single record.
                this.fpSpread1.StopCellEditing();
                list2.Add(swb);
                //***************************第2张表***************************

                BLLInstance.CreateTS_YYS_20301002().DeleteAddTran(model.BXH, list);
                // The detail and summary tables are written by separate calls keyed by the same
                // BXH.
                BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(model.BXH, list2);
            }

            // This log entry runs whether or not the header existed, and uses the same text as
            // form 20301003.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("娱乐业营业税纳税申报表-保存数据");
            // The status display gets the period key chosen by the filing cycle, which may be a
            // season or year string rather than a month.
            FpSOperater.DisplayBBZT(fpSpread1, myear);
        }
        #endregion

        #region 娱乐业营业税纳税申报表
        /// <summary>
        /// 保存申报数据
        /// </summary>
        private void SaveEntertainmentTaxReport20301003(SheetView sheet)
        {
            int sheetNo = (int)sheet.Tag;//表格对应序号
            int sbzq = PublicInfo.Sys_Comp.CW_YJNBZ;//申报周期

            string myear = null;
            // The period key follows the same rule as form 20301002: 1 gives month, 2 gives
            // season, 3 gives year, and anything else falls back to month.
            switch (sbzq)
            {
                case 1:
                    myear = TS_SB_Date.MonthString;
                    break;
                case 2:
                    myear = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    myear = TS_SB_Date.YearString;
                    break;
                default:
                    myear = TS_SB_Date.MonthString;
                    break;
            }

            // The header for form 20301003 is looked up under the cycle-dependent period key, and
            // is created if it is missing.
            TS_BB_BSY model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20301003, myear);

            //如果不存在报表信息，则新增一条报表信息
            if (model == null)
            {
                TS_BB_BSY bsymodel = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 20301003,
                    SSSQ = myear,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, sheetNo)
                };
                BLLInstance.CreateTS_BB_BSY().Add(bsymodel);
                // The header is read back so that its BXH is available for the detail and summary
                // records. A null result skips every write below.
                model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20301003, myear);
            }

            //如果通过表单号和年份，取得主表对象,则保存此表至数据库
            if (model != null)
            {
                model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, sheetNo);
                BLLInstance.CreateTS_BB_BSY().Update(model);

                //***************************第1张表***************************
                string sqq = TS_SB_Date.MonthString;//起始月份，表头部分没有对起始月份的取值
                List<TS_YYS_20301003> list = new List<TS_YYS_20301003>();
                // Sheet rows 9 to 24 (zero-based) give 16 detail lines, stored with lc 10 to 25.
                for (int row = 9; row <= 24; row++)
                {
                    var yys = new TS_YYS_20301003();

                    // The column layout matches form 20301002: the name is in column 1, amounts
                    // are in columns 2 to 17, and the column 6 percentage is stored divided by
                    // 100.
                    yys = new TS_YYS_20301003()
                    {
                        bxh = model.BXH,
                        lc = row + 1,
                        lb = "",
                        xm = sheet.Cells[row, 1].Text,
                        yssr = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 2].Text),
                        ysjce = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 3].Text),
                        ysyye = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 4].Text),
                        msr = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 5].Text),
                        sl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 6].Text) / 100,
                        skxj = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 7].Text),
                        ynse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 8].Text),
                        jmse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 9].Text),
                        qcqjse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 10].Text),
                        qqdjse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 11].Text),
                        yjxj = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 12].Text),
                        yjse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 13].Text),
                        yjqjse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 14].Text),
                        ybxj = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 15].Text),
                        ybse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 16].Text),
                        ybqjse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 17].Text)
                    };
                    // This ends any active cell edit once per row, after the row's values were
                    // copied into yys.
                    this.fpSpread1.StopCellEditing();
                    list.Add(yys);
                }
                //***************************第1张表***************************


                //***************************第2张表***************************
                List<TS_DSSBB_MAIN> list2 = new List<TS_DSSBB_MAIN>();
                // Both period fields of the summary use the month string held in sqq, independent
                // of the header's period key.
                TS_DSSBB_MAIN swb = new TS_DSSBB_MAIN();
                // The taxpayer ID and name come from rows 1 and 2, and the acceptor and acceptance
                // date from row 26. The other personnel fields are stored empty.
                swb = new TS_DSSBB_MAIN()
                {
                    bxh = model.BXH,
                    lc = 1,
                    bdh = 20301003,
                    glbm = "",
                    nsrsbh = sheet.Cells[1, 1].Text.Trim(),
                    nsrmc = sheet.Cells[2, 1].Text.Trim(),
                    xmdm = "",
                    xmmc = "",
                    sqq = sqq,
                    sqz = sqq,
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
                    slr = sheet.Cells[26, 1].Text.Trim(),
                    slrq = sheet.Cells[26, 7].Text.Trim(),
                    sljg = "",
                    bz = ""
                };

                // The summary list always contains exactly one record.
                this.fpSpread1.StopCellEditing();
                list2.Add(swb);
                //***************************第2张表***************************

                BLLInstance.CreateTS_YYS_20301003().DeleteAddTran(model.BXH, list);
                // The summary write follows the detail write, and both calls use the same BXH.
                BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(model.BXH, list2);
            }

            // The log text is the same as the 20301002 form's, so the two saves cannot be told
            // apart in the operation log.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("娱乐业营业税纳税申报表-保存数据");
            // The status display is refreshed with the cycle-dependent period key used for the
            // header.
            FpSOperater.DisplayBBZT(fpSpread1, myear);
        }
        #endregion
    }
}
