/*
 * Saves three spreadsheet forms of frmTS_FCS, numbered 21001001, 21001003 and 21001004, from
 * FarPoint sheet cells into storage through the BLLFactory business objects. Each save method
 * first finds or creates the TS_BB_BSY header for the company's G3_djxh, the form number and the
 * period strSQ, then refreshes its SFGSJY value from FpSOperater.Get_FormulaEn. It then reads
 * fixed cell positions into model objects whose bxh is the header's BXH and hands them to
 * DeleteAddTran: the form's own detail rows plus exactly one TS_DSSBB_MAIN summary row per save.
 * Every method ends by writing an operation log entry and calling FpSOperater.DisplayBBZT for the
 * same period.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.BLLFactory;
using FarPoint.Win.Spread;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_FCS : Form, IFormState, ITS_SB_DeclareState
    {
        #region 金财房产税纳税申报表（汇总版） 21001001
        /// <summary>
        /// 保存21001001界面数据 “房产税纳税申报表（汇总版）”
        /// </summary>
        private void SaveFCS21001001(SheetView sheet)
        {
            // sheet.Tag must hold a boxed int or this cast throws; the id selects this sheet's
            // entry in pubXMLFileLst when Get_FormulaEn computes SFGSJY, both for a new header and
            // for the update below.
            int sheetid = (int)sheet.Tag;

            // This local copies the form's strSQ, so the header lookup, the insert and the status
            // refresh in this method all use the current period.
            string strSQ = this.strSQ;

            // The header is looked up by company G3_djxh, form number 21001001 and period; a null
            // result sends control into the creation branch.
            TS_BB_BSY model_bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21001001, strSQ);
            if (model_bsy == null)
            {
                // The new header's initializer never sets BXH; QSSJ and JZSJ start empty and LRSJ
                // takes the local clock at the moment of creation.
                TS_BB_BSY model = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 21001001,
                    SSSQ = strSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, sheetid),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };

                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(model);
                // The header is read back after Add rather than reusing model, because model never
                // had BXH set and every row built below takes its bxh from model_bsy.
                model_bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21001001, strSQ);
            }
            // If the header is still null after the add and the read-back, no rows are written,
            // yet the log entry and the status refresh at the end of the method still run.
            if (model_bsy != null)
            {
                // SFGSJY is recomputed on every save, so an existing header picks up the sheet's
                // current value; a header created just above gets the same value a second time.
                model_bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, sheetid);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(model_bsy);

                List<TS_FCS_21001001_cj> listcj = new List<TS_FCS_21001001_cj>();
                // sheetload is the second sheet of fpSpread1; only its RowCount is used, to end
                // the second loop and to find the row three above its end, while all cell text is
                // read from sheet.
                SheetView sheetload = this.fpSpread1.Sheets[1];

                // FindLeaseSectionRow is called right before cj_count is read, and both loop
                // ranges below are measured from cj_count.
                FindLeaseSectionRow();
                // The range is rows 10 through cj_count - 2 inclusive: with cj_count 20 that is
                // rows 10 to 18, and with cj_count below 12 the loop does not run and an empty
                // listcj is passed on.
                for (int i = 10; i <= cj_count - 2; i++)
                {
                    TS_FCS_21001001_cj modelload = new TS_FCS_21001001_cj();

                    // Numeric fields go through TS_DataConvert, while sqq and sqz keep the raw
                    // cell text; the column numbers are fixed positions in the sheet layout, so
                    // inserting or moving a column shifts every mapping after it.
                    modelload = new TS_FCS_21001001_cj()
                    {
                        bxh = model_bsy.BXH,
                        lc = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 0].Text),
                        fcyz = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 1].Text),
                        czfcyz = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 5].Text),
                        jsbl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 7].Text),
                        sl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 8].Text),
                        sqq = sheet.Cells[i, 11].Text,
                        sqz = sheet.Cells[i, 12].Text,
                        ynse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 15].Text),
                        jmse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 18].Text),
                        yjse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 21].Text),
                        ybse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 22].Text),
                    };
                    fpSpread1.StopCellEditing();
                    listcj.Add(modelload);
                }

                List<TS_FCS_21001001_cz> listcz = new List<TS_FCS_21001001_cz>();
                // The second range starts at cj_count + 2, so rows cj_count - 1 to cj_count + 1
                // are read by neither loop, and it stops seven rows before the end of Sheets[1];
                // with cj_count 20 and 40 rows it reads rows 22 to 33.
                for (int i = cj_count + 2; i <= sheetload.RowCount - 7; i++)
                {
                    TS_FCS_21001001_cz modelrent = new TS_FCS_21001001_cz();

                    // This section uses its own column layout, with sbsr from column 2, sl from
                    // column 5 and the tax amounts from columns 9, 12, 18 and 19, and each row
                    // carries the same bxh as the first section.
                    modelrent = new TS_FCS_21001001_cz()
                    {
                        bxh = model_bsy.BXH,
                        lc = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 0].Text),
                        sbsr = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                        sl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 5].Text),
                        ynse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 9].Text),
                        jmse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 12].Text),
                        yjse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 18].Text),
                        ybse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 19].Text)
                    };
                    fpSpread1.StopCellEditing();
                    listcz.Add(modelrent);
                }
                List<TS_DSSBB_MAIN> maxList = new List<TS_DSSBB_MAIN>();
                TS_DSSBB_MAIN maxmodel = new TS_DSSBB_MAIN();
                // The summary row always has lc 1 and xmdm "1"; nsrlb, zclx, hy, the identity
                // values and the contact values are raw cell text from rows 3 to 6, and both
                // sfzjlx and sfzjmc read cell (5, 4). tbrq is the local date as an eight-digit
                // yyyyMMdd string, sqq and sqz come from the form's periodStart and periodEnd, and
                // dlr, dlrsfzh and bz come from row RowCount - 3 of Sheets[1], for example row 37
                // when that sheet has 40 rows.
                maxmodel = new TS_DSSBB_MAIN()
                {
                    bxh = model_bsy.BXH,
                    lc = 1,
                    bdh = 21001001,
                    glbm = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                    nsrsbh = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                    nsrmc = PublicInfo.Sys_Comp.NSRMC.ToString(),
                    xmdm = "1",
                    xmmc = "",
                    sqq = periodStart,
                    sqz = periodEnd,
                    tbrq = System.DateTime.Now.ToString("yyyyMMdd"),
                    nsrlb = sheet.Cells[3, 14].Text,
                    zclx = sheet.Cells[4, 4].Text,
                    hy = sheet.Cells[4, 14].Text,
                    sfzjlx = sheet.Cells[5, 4].Text,
                    sfzjmc = sheet.Cells[5, 4].Text,
                    sfzjhm = sheet.Cells[5, 14].Text,
                    lxr = sheet.Cells[6, 4].Text,
                    lxfs = sheet.Cells[6, 14].Text,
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
                    sgsl = 0M,
                    sgjk = 0M,
                    qccjlx = 0M,
                    yslxzj = 0M,
                    bsqr = "",
                    sqr = "",
                    bsqrdz = "",
                    smr = "",
                    bsry = "",
                    cwfzr = "",
                    fddbr = "",
                    fddbrlxdh = "",
                    dlr = sheet.Cells[sheetload.RowCount - 3, 9].Text,
                    dlrsfzh = sheet.Cells[sheetload.RowCount - 3, 14].Text,
                    dlrdz = "",
                    jbr = "",
                    jbrlxdh = "",
                    dlrgz = "",
                    slr = "",
                    slrq = "",
                    sljg = "",
                    bz = sheet.Cells[sheetload.RowCount - 3, 3].Text
                };
                fpSpread1.StopCellEditing();
                maxList.Add(maxmodel);

                // All three calls pass the same model_bsy.BXH, tying the first-section rows, the
                // second-section rows and the summary row to one header.
                BLLFactory.BLLInstance.CreateTS_FCS_21001001_cj().DeleteAddTran(model_bsy.BXH, listcj);
                BLLFactory.BLLInstance.CreateTS_FCS_21001001_cz().DeleteAddTran(model_bsy.BXH, listcz);
                BLLFactory.BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(model_bsy.BXH, maxList);

            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("信息采集-房产税-房产税纳税申报表（汇总版）-保存数据");
            // The refresh uses the same period value the header was looked up with.
            FpSOperater.DisplayBBZT(fpSpread1, strSQ);
        }
        #endregion


        #region 金财21001003 从价计征房产税税源明细表
        /// <summary>
        /// 保存21001003界面数据
        /// “从价计征房产税税源明细表”
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveFCS21001003(SheetView sheet)
        {
            // As in SaveFCS21001001, the Tag cast throws unless the sheet carries a boxed int id.
            int sheetid = (int)sheet.Tag;

            // Same find-or-create sequence as form 21001001, but this.strSQ is read from the field
            // at each use.
            TS_BB_BSY model_bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21001003, this.strSQ);
            if (model_bsy == null)
            {
                TS_BB_BSY model = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 21001003,
                    SSSQ = this.strSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, sheetid),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };

                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(model);
                // The read-back gives model_bsy the stored BXH that the detail and summary rows
                // are keyed on.
                model_bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21001003, this.strSQ);
            }
            // A header that is still null skips all writes, but the log and status refresh at the
            // end still run.
            if (model_bsy != null)
            {
                model_bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, sheetid);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(model_bsy);

                List<TS_FCS_21001003> list = new List<TS_FCS_21001003>();
                // sheetload is the first sheet; only its RowCount is used, to pick row RowCount -
                // 3 for the summary's dlr, dlrsfzh and bz.
                SheetView sheetload = this.fpSpread1.Sheets[0];

                // bglx joins the values of cells (12, 6) and (13, 6), in that order, with commas;
                // a null value, a value that int.Parse rejects, and -1 itself all contribute -1,
                // and a value that parses is kept as its own text.
                string bglx = "";
                if (sheet.Cells[12, 6].Value != null)
                {
                    try
                    {
                        // For example a value of 3 appends ",3", a value of -1 appends ",-1", and
                        // a non-numeric value throws inside int.Parse and is caught below.
                        if (int.Parse(sheet.Cells[12, 6].Value.ToString()) != -1)
                            bglx = bglx + "," + sheet.Cells[12, 6].Value.ToString();
                        else bglx += ",-1";
                    }
                    catch
                    {
                        // The catch turns any parse failure into -1, so a bad cell value never
                        // stops the save.
                        bglx += ",-1";
                    }
                }
                else bglx += ",-1";
                // The second cell follows the same rules, so exactly one entry is appended for
                // each of the two cells.
                if (sheet.Cells[13, 6].Value != null)
                {
                    try
                    {
                        if (int.Parse(sheet.Cells[13, 6].Value.ToString()) != -1)
                            bglx = bglx + "," + sheet.Cells[13, 6].Value.ToString();
                        else bglx += ",-1";
                    }
                    catch
                    {
                        bglx += ",-1";
                    }
                }
                else bglx += ",-1";
                // Trim removes the leading comma left by the first append: 3 in the first cell and
                // null in the second gives ",3,-1" and then "3,-1", and two empty cells give
                // "-1,-1"; the result always holds exactly two entries.
                bglx = bglx.Trim(new char[] { ',' });

                // The loop runs exactly once, because i only takes the value 0, producing a single
                // detail record with lc 1.
                for (int i = 0; i <= 0; i++)
                {
                    // Address parts come from row 7, columns 2 to 10; rows 18, 19 and 20 fill the
                    // fields suffixed 1, 2 and 3; dlr and dlrsfzh come from row 23 and slr, slrq
                    // and sljg from row 25. nsrlb is stored here as raw cell text, unlike the
                    // summary row below.
                    TS_FCS_21001003 modelload = new TS_FCS_21001003()
                    {
                        bxh = model_bsy.BXH,
                        lc = 1,
                        bdh = 21001003,
                        glbm = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                        nsrsbh = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                        nsrmc = PublicInfo.Sys_Comp.NSRMC.ToString(),
                        tbrq = System.DateTime.Now.ToString("yyyyMMdd"),
                        nsrlb = sheet.Cells[3, 1].Text,
                        sfzjlx = sheet.Cells[4, 2].Text,
                        sfzjmc = sheet.Cells[4, 2].Text,
                        sfzjhm = sheet.Cells[4, 9].Text,
                        fcbh = sheet.Cells[5, 2].Text,
                        cqzsh = sheet.Cells[5, 9].Text,
                        fcmc = sheet.Cells[6, 2].Text,
                        nsrlx = sheet.Cells[9, 2].Text,
                        syqsbh = sheet.Cells[10, 7].Text,
                        syqmc = sheet.Cells[10, 2].Text,
                        tdbh = sheet.Cells[11, 2].Text,
                        fcyt = sheet.Cells[11, 7].Text,
                        sheng = sheet.Cells[7, 2].Text,
                        shi = sheet.Cells[7, 4].Text,
                        qx = sheet.Cells[7, 6].Text,
                        jd = sheet.Cells[7, 8].Text,
                        qtdz = sheet.Cells[7, 10].Text,
                        zgkg = "",
                        fcqdrq = sheet.Cells[12, 2].Text,
                        bglx = bglx,
                        bgrq = sheet.Cells[12, 11].Text,
                        jzmj = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[14, 2].Text),
                        czmj = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[14, 7].Text),
                        fcyz = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[15, 2].Text),
                        czfcyz = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[15, 7].Text),
                        jsbl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[15, 11].Text),
                        jmxzdm1 = sheet.Cells[18, 2].Text,
                        jmxzmc1 = sheet.Cells[18, 4].Text,
                        jmksrq1 = sheet.Cells[18, 7].Text,
                        jmjsrq1 = sheet.Cells[18, 8].Text,
                        jmfcyz1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[18, 9].Text),
                        yjmse1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[18, 10].Text),
                        jmxzdm2 = sheet.Cells[19, 2].Text,
                        jmxzmc2 = sheet.Cells[19, 4].Text,
                        jmksrq2 = sheet.Cells[19, 7].Text,
                        jmjsrq2 = sheet.Cells[19, 8].Text,
                        jmfcyz2 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[19, 9].Text),
                        yjmse2 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[19, 10].Text),
                        jmxzdm3 = sheet.Cells[20, 2].Text,
                        jmxzmc3 = sheet.Cells[20, 4].Text,
                        jmksrq3 = sheet.Cells[20, 7].Text,
                        jmjsrq3 = sheet.Cells[20, 8].Text,
                        jmfcyz3 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[20, 9].Text),
                        yjmse3 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[20, 10].Text),
                        dlr = sheet.Cells[23, 5].Text,
                        dlrsfzh = sheet.Cells[23, 9].Text,
                        slr = sheet.Cells[25, 1].Text,
                        slrq = sheet.Cells[25, 5].Text,
                        sljg = sheet.Cells[25, 9].Text
                    };
                    fpSpread1.StopCellEditing();
                    list.Add(modelload);
                }
                List<TS_DSSBB_MAIN> maxList = new List<TS_DSSBB_MAIN>();
                TS_DSSBB_MAIN maxmodel = new TS_DSSBB_MAIN();
                // Unlike the 21001001 summary, xmdm, zclx, hy, lxr and lxfs are empty, and nsrlb
                // is the trimmed text of cell (3, 1) converted by TS_BB_TextToCode.TS_DM_DJLB.
                // dlr, dlrsfzh and bz come from row RowCount - 3 of Sheets[0], which is row 23,
                // the row the detail record's dlr uses, only when that sheet has 26 rows.
                maxmodel = new TS_DSSBB_MAIN()
                {
                    bxh = model_bsy.BXH,
                    lc = 1,
                    bdh = 21001003,
                    glbm = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                    nsrsbh = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                    nsrmc = PublicInfo.Sys_Comp.NSRMC.ToString(),
                    xmdm = "",
                    xmmc = "",
                    sqq = periodStart,
                    sqz = periodEnd,
                    tbrq = System.DateTime.Now.ToString("yyyyMMdd"),
                    nsrlb = TS_BB_TextToCode.TS_DM_DJLB(sheet.Cells[3, 1].Text.Trim()),
                    zclx = "",
                    hy = "",
                    sfzjlx = sheet.Cells[4, 2].Text,
                    sfzjmc = sheet.Cells[4, 2].Text,
                    sfzjhm = sheet.Cells[4, 9].Text,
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
                    dlr = sheet.Cells[sheetload.RowCount - 3, 5].Text,
                    dlrsfzh = sheet.Cells[sheetload.RowCount - 3, 9].Text,
                    dlrdz = "",
                    jbr = "",
                    jbrlxdh = "",
                    dlrgz = "",
                    slr = "",
                    slrq = "",
                    sljg = "",
                    bz = sheet.Cells[sheetload.RowCount - 3, 1].Text
                };
                fpSpread1.StopCellEditing();//停止所有单元格的编辑状态
                maxList.Add(maxmodel);

                // The detail row and the summary row are both keyed by model_bsy.BXH.
                BLLFactory.BLLInstance.CreateTS_FCS_21001003().DeleteAddTran(model_bsy.BXH, list);
                BLLFactory.BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(model_bsy.BXH, maxList);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("信息采集-房产税-从价计征房产税税源明细表-保存数据");
            // The status refresh reads this.strSQ again, the same field the header lookup used.
            FpSOperater.DisplayBBZT(fpSpread1, this.strSQ);
        }
        #endregion

        #region 金财21001004 从租计征房产税税源明细表
        /// <summary>
        /// 保存21001004界面数据
        /// “从租计征房产税税源明细表”
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveFCS21001004(SheetView sheet)
        {
            // The Tag cast has the same requirement here: sheet.Tag must hold a boxed int.
            int sheetid = (int)sheet.Tag;

            // Same find-or-create sequence for form 21001004, keyed by company, form number and
            // this.strSQ.
            TS_BB_BSY model_bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21001004, this.strSQ);
            if (model_bsy == null)
            {
                TS_BB_BSY model = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 21001004,
                    SSSQ = this.strSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, sheetid),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };

                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(model);
                // The read-back supplies the BXH used by both record lists below.
                model_bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21001004, this.strSQ);
            }
            // With no header, nothing is written, but logging and the status refresh still run.
            if (model_bsy != null)
            {
                model_bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, sheetid);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(model_bsy);

                List<TS_FCS_21001004> list = new List<TS_FCS_21001004>();
                // sheetload is whatever sheet is active when the save runs, so row RowCount - 3
                // for the summary is counted on that sheet even though the cell text is read from
                // sheet.
                SheetView sheetload = this.fpSpread1.ActiveSheet;

                // The loop body runs once, giving one detail record with lc 1.
                for (int i = 0; i <= 0; i++)
                {
                    // Fixed cells from rows 3 to 17 fill the record: amounts such as czmj, htzjsr,
                    // sbzjsr, jmzjsr and jmse go through TS_DataConvert, the date fields keep raw
                    // cell text, czfsbh and czfmc both read cell (9, 2), and dlr and dlrsfzh come
                    // from row 17.
                    TS_FCS_21001004 modelload = new TS_FCS_21001004()
                    {
                        bxh = model_bsy.BXH,
                        lc = 1,
                        bdh = 21001004,
                        glbm = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                        nsrsbh = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                        nsrmc = PublicInfo.Sys_Comp.NSRMC.ToString(),
                        tbrq = System.DateTime.Now.ToString("yyyyMMdd"),
                        nsrlb = sheet.Cells[3, 1].Text,
                        sfzjlx = sheet.Cells[4, 2].Text,
                        sfzjmc = sheet.Cells[4, 2].Text,
                        sfzjhm = sheet.Cells[4, 8].Text,
                        fcbh = sheet.Cells[5, 2].Text,
                        fcmc = sheet.Cells[5, 8].Text,
                        fcyt = sheet.Cells[6, 2].Text,
                        sheng = sheet.Cells[7, 2].Text,
                        shi = sheet.Cells[7, 4].Text,
                        qx = sheet.Cells[7, 6].Text,
                        jd = sheet.Cells[7, 8].Text,
                        qtdz = sheet.Cells[7, 10].Text,
                        czfsbh = sheet.Cells[9, 2].Text,
                        czfmc = sheet.Cells[9, 2].Text,
                        czmj = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[10, 2].Text),
                        htzjsr = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[10, 8].Text),
                        htrqq = sheet.Cells[11, 2].Text,
                        htrqz = sheet.Cells[11, 8].Text,
                        sbzjsr = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[12, 2].Text),
                        sbrqq = sheet.Cells[12, 4].Text,
                        sbrqz = sheet.Cells[12, 8].Text,
                        jmxzdm = sheet.Cells[13, 2].Text,
                        jmxzmc = sheet.Cells[13, 4].Text,
                        jmzjsr = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[13, 8].Text),
                        jmse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[14, 2].Text),
                        dlr = sheet.Cells[17, 4].Text,
                        dlrsfzh = sheet.Cells[17, 8].Text
                    };
                    fpSpread1.StopCellEditing();
                    list.Add(modelload);
                }
                List<TS_DSSBB_MAIN> maxList = new List<TS_DSSBB_MAIN>();
                TS_DSSBB_MAIN maxmodel = new TS_DSSBB_MAIN();
                // nsrlb is converted from the trimmed cell (3, 1) text as in form 21001003; dlr
                // comes from column 4 and dlrsfzh from column 8 of row RowCount - 3, for example
                // row 17 when the active sheet has 20 rows, which is the row the detail record's
                // dlr uses.
                maxmodel = new TS_DSSBB_MAIN()
                {
                    bxh = model_bsy.BXH,
                    lc = 1,
                    bdh = 21001004,
                    glbm = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                    nsrsbh = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                    nsrmc = PublicInfo.Sys_Comp.NSRMC.ToString(),
                    xmdm = "",
                    xmmc = "",
                    sqq = periodStart,
                    sqz = periodEnd,
                    tbrq = System.DateTime.Now.ToString("yyyyMMdd"),
                    nsrlb = TS_BB_TextToCode.TS_DM_DJLB(sheet.Cells[3, 1].Text.Trim()),
                    zclx = "",
                    hy = "",
                    sfzjlx = sheet.Cells[4, 2].Text,
                    sfzjmc = sheet.Cells[4, 2].Text,
                    sfzjhm = sheet.Cells[4, 8].Text,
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
                    dlr = sheet.Cells[sheetload.RowCount - 3, 4].Text,
                    dlrsfzh = sheet.Cells[sheetload.RowCount - 3, 8].Text,
                    dlrdz = "",
                    jbr = "",
                    jbrlxdh = "",
                    dlrgz = "",
                    slr = "",
                    slrq = "",
                    sljg = "",
                    bz = sheet.Cells[sheetload.RowCount - 3, 1].Text
                };
                fpSpread1.StopCellEditing();
                maxList.Add(maxmodel);

                // Both lists carry the same BXH, so the detail record and the summary row belong
                // to one header.
                BLLFactory.BLLInstance.CreateTS_FCS_21001004().DeleteAddTran(model_bsy.BXH, list);
                BLLFactory.BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(model_bsy.BXH, maxList);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("信息采集-房产税-从租计征房产税税源明细表-保存数据");
            // The refresh uses the same period value as the header lookup at the top of the
            // method.
            FpSOperater.DisplayBBZT(fpSpread1, this.strSQ);
        }
        #endregion
    }
}
