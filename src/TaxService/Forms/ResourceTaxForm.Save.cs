/*
 * Saves four resource-tax report sheets to the database, with one private method per report number
 * (20701001, 20702001, 20703001, 20703002). Each method takes the same path. It finds the report
 * header for the company, report number and period strSQ, inserting and re-reading it when absent,
 * and refreshes its check-formula text. It then walks the grid rows into detail models and builds
 * one main-info record from header and footer cells. Both are handed to DeleteAddTran under the
 * header's BXH. Finally an operation log entry is written and the report status on fpSpread1 is
 * redisplayed. All four share the form's fpSpread1, pubXMLFileLst, strSQ and ApplyPeriodStart/End
 * fields.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FarPoint.Win;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_FCSY : Form, IFormState, ITS_SB_DeclareState
    {
        #region<函数>
        /// <summary>
        /// 保存20701表
        /// </summary>
        private void SaveZYS20701001(SheetView sheet)
        {
            // sheet.Tag must hold a boxed int, or this cast throws InvalidCastException. The
            // number is passed with pubXMLFileLst to Get_FormulaEn to obtain the check-formula
            // text for this sheet.
            int sheetNumber = (int)sheet.Tag;   //获取页数

            // The header is looked up by the company's G3_djxh, the report number 20701001 and the
            // period strSQ. A null result means no header exists yet for this period.
            TS_BB_BSY bsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20701001, strSQ);

            if (bsy == null)   //第一次从库里无记录导入
            {
                // BXH is not set on the new header, so the header is read back after Add to learn
                // the key that every detail row and the main record will carry.
                TS_BB_BSY addBSY = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 20701001,
                    SSSQ = strSQ,
                    LRSJ = System.DateTime.Now,
                    QSSJ = string.Empty,            //空
                    JZSJ = string.Empty,            //空
                    SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, sheetNumber)//校验公式
                };
                BLLInstance.CreateTS_BB_BSY().Add(addBSY);

                // Re-reading gives bsy the record as stored, including its BXH. If this lookup
                // still returns null, the whole save block below is skipped, but the log entry and
                // status refresh at the end still run.
                bsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20701001, strSQ);  //查询刚刚加入的申报
            }

            if (bsy != null)     //从数据库读取
            {
                // The formula text is rewritten on every save, so an existing header also picks up
                // the current formulas from pubXMLFileLst, not only a newly inserted one.
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, sheetNumber);  //公式
                BLLInstance.CreateTS_BB_BSY().Update(bsy);

                List<TS_ZYS_20701001> lst = new List<TS_ZYS_20701001>();

                // sv supplies only the row count for the loop bound and the footer row positions.
                // Every cell value is read from the sheet argument.
                SheetView sv = this.fpSpread1.Sheets[0];  //获取子表sheet

                //行循环 开始
                for (int Ind = 7; Ind <= sv.RowCount - 6; Ind++)              //一行一行取fpsheet的并存入List集合中（save）
                {
                    #region 防止 Cells[Ind, 2]里面有值为NULL报错 ，2010年5月28日
                    // Column 2 is read below through Value.ToString(), which throws on a null
                    // Value. A null or empty Text is therefore replaced by an empty string first.
                    // This writes back into the grid cell itself.
                    if (sheet.Cells[Ind, 2].Text == null || sheet.Cells[Ind, 2].Text == "")
                        sheet.Cells[Ind, 2].Value = string.Empty;
                    #endregion

                    // Rows 7 through RowCount - 6 are detail rows, and lc numbers them from 1 as
                    // Ind - 6. With RowCount 20, Ind runs 7..14, giving eight models with lc 1..8.
                    // Below RowCount 13 the loop does not run and an empty list is saved. Numeric
                    // cells are parsed from their display Text by GetDecimalFromCellText, while
                    // column 14 is kept as raw text.
                    TS_ZYS_20701001 model = new TS_ZYS_20701001()
                    {
                        bxh = bsy.BXH,
                        lc = Ind - 6,
                        zspm = sheet.Cells[Ind, 1].Value.ToString().Trim(),
                        zszm = sheet.Cells[Ind, 2].Value.ToString().Trim(),
                        xsl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[Ind, 4].Text),
                        xse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[Ind, 5].Text),
                        zsl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[Ind, 6].Text),
                        sl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[Ind, 8].Text),
                        bqynse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[Ind, 10].Text),
                        jzbl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[Ind, 11].Text),
                        bqjmse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[Ind, 12].Text),
                        jmxzdm = sheet.Cells[Ind, 14].Text,
                        bqyjse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[Ind, 15].Text),
                        bqybse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[Ind, 18].Text)
                    };
                    // StopCellEditing ends any edit in progress on the grid before Hz_20701001
                    // runs. Both are called once per detail row, after that row's model has been
                    // built.
                    this.fpSpread1.StopCellEditing();
                    Hz_20701001();  //统计合计

                    lst.Add(model);
                }
                //行循环 结束

                #region DSSBB_Main 基础信息表必须填入
                List<TS_DSSBB_MAIN> mainTS = new List<TS_DSSBB_MAIN>();
                // The fill-in date is read as text from row 3, column 4. It must be at least 15
                // characters long, or the Substring calls below throw ArgumentOutOfRangeException.
                string tbrqText = sheet.Cells[3, 4].Text.Trim();   //填表日期
                // tbrq joins characters 5–8, 10–11 and 13–14 of that text. A text holding YYYY, MM
                // and DD at those positions becomes YYYYMMDD, dropping the characters at 9 and 12.
                // One record with lc 1 is saved per report. Most fields are blank or zero; agent
                // name (column 9), agent ID (column 16) and remark (column 2) come from row
                // RowCount - 3, row 17 when RowCount is 20.
                TS_DSSBB_MAIN mainTSModel = new TS_DSSBB_MAIN()
                {
                    bxh = bsy.BXH,
                    lc = 1,
                    bdh = 20701001,
                    glbm = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                    nsrsbh = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                    nsrmc = PublicInfo.Sys_Comp.NSRMC.ToString(),
                    xmdm = "",
                    xmmc = "",
                    sqq = this.ApplyPeriodStart,
                    sqz = this.ApplyPeriodEnd,
                    tbrq = tbrqText.Substring(5, 4) + tbrqText.Substring(10, 2) + tbrqText.Substring(13, 2),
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
                    ksmj = 0m,
                    zyczmj = 0m,
                    ysmj = 0m,
                    ptysmj = 0m,
                    fptysmj = 0m,
                    qtysmj = 0m,
                    sbclsl = 0,
                    sbcbsl = 0,
                    sgsl = 0m,
                    sgjk = 0m,
                    qccjlx = 0m,
                    yslxzj = 0m,
                    bsqr = "",
                    sqr = "",
                    bsqrdz = "",
                    smr = "",
                    bsry = "",
                    cwfzr = "",
                    fddbr = "",
                    fddbrlxdh = "",
                    dlr = sheet.Cells[sv.RowCount - 3, 9].Text,
                    dlrsfzh = sheet.Cells[sv.RowCount - 3, 16].Text,
                    dlrdz = "",
                    jbr = "",
                    jbrlxdh = "",
                    dlrgz = "",
                    slr = "",
                    slrq = "",
                    sljg = "",
                    bz = sheet.Cells[sv.RowCount - 3, 2].Text
                };
                // Called again once the main record is built, so no edit is pending when the two
                // records are written.
                this.fpSpread1.StopCellEditing();
                mainTS.Add(mainTSModel);
                #endregion

                // The main record is written first and the detail list second. They are two
                // separate calls, both keyed by the same BXH, each given the complete list for
                // that key.
                BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(bsy.BXH, mainTS);//需要10表数据插入数据库中
                BLLInstance.CreateTS_ZYS_20701001().DeleteAddTran(bsy.BXH, lst);//插入数据库操作
            }
            // This log entry and the status refresh run whether or not a header was found or
            // created.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("信息采集-资源税-资源税纳税申报表（一）-保存数据");

            FpSOperater.DisplayBBZT(fpSpread1, strSQ);//设置报表状态
        }

        /// <summary>
        /// 保存20702表
        /// </summary>
        private void SaveZYS20702001(SheetView sheet)
        {
            // Same cast rule as the first save: Tag must be a boxed int.
            int sheetNumber = (int)sheet.Tag;//获取页数

            // Same header lookup as the first save, here for report number 20702001.
            TS_BB_BSY bsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20702001, strSQ);

            if (bsy == null)   //第一次从库里无记录导入
            {
                TS_BB_BSY addBSY = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 20702001,
                    SSSQ = strSQ,
                    LRSJ = System.DateTime.Now,
                    QSSJ = string.Empty,            //空
                    JZSJ = string.Empty,            //空
                    SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, sheetNumber)//校验公式
                };
                BLLInstance.CreateTS_BB_BSY().Add(addBSY);

                // Read back to obtain the stored BXH. A null here skips straight to logging and
                // the status refresh.
                bsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20702001, strSQ);  //查询刚刚加入的申报
            }

            if (bsy != null)     //从数据库读取
            {
                // Refreshed on each save, as in the first report.
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst,sheetNumber);  //公式
                BLLInstance.CreateTS_BB_BSY().Update(bsy);

                List<TS_ZYS_20702001> lst = new List<TS_ZYS_20702001>();

                // Here the row bound and footer rows come from the second sheet, Sheets[1]. Cell
                // values still come from the sheet argument.
                SheetView sv = this.fpSpread1.Sheets[1];  //获取子表sheet

                //行循环 开始
                for (int Ind = 7; Ind <= sv.RowCount - 6; Ind++)              //一行一行取fpsheet的并存入List集合中（save）
                {
                    #region 防止 Cells[Ind, 2].Text里面有值为NULL报错  2010年5月28日
                    // Same guard as the first report: column 2 must hold a non-null Value before
                    // its Value.ToString() call below.
                    if (sheet.Cells[Ind, 2].Text == null || sheet.Cells[Ind, 2].Text == "")
                        sheet.Cells[Ind, 2].Value = string.Empty;
                    #endregion

                    // Same row range 7..RowCount - 6 and lc = Ind - 6 as the first report. This
                    // layout keeps column 4 (jsdw) and column 13 (jmxzdm) as text, and parses the
                    // other listed columns as decimals.
                    TS_ZYS_20702001 model = new TS_ZYS_20702001()
                    {
                        bxh = bsy.BXH,
                        lc = Ind - 6,
                        zspm = sheet.Cells[Ind, 1].Value.ToString().Trim(),
                        zszm = sheet.Cells[Ind, 2].Value.ToString().Trim(),
                        jsdw = sheet.Cells[Ind, 4].Text,
                        xsl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[Ind, 5].Text),
                        dwse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[Ind, 7].Text),
                        bqynse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[Ind, 8].Text),
                        bqjmxl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[Ind, 10].Text),
                        bqjmse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[Ind, 11].Text),
                        jmxzdm = sheet.Cells[Ind, 13].Text,
                        bqyjse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[Ind, 15].Text),
                        bqybse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[Ind, 16].Text)
                    };
                    // Runs once per detail row, after the model is built, before Hz_20702001.
                    this.fpSpread1.StopCellEditing();
                    Hz_20702001();  //统计合计

                    lst.Add(model);
                }
                //行循环 结束

                #region DSSBB_Main 基础信息表必须填入
                List<TS_DSSBB_MAIN> mainTS = new List<TS_DSSBB_MAIN>();
                // The date is read from row 3, column 7 here. The same 15-character minimum and
                // YYYYMMDD slicing apply.
                string tbrqText = sheet.Cells[3, 7].Text.Trim();   //填表日期
                // Footer fields differ from the first report: agent name at column 10 and agent ID
                // at column 15 of row RowCount - 3, remark at column 2.
                TS_DSSBB_MAIN mainTSModel = new TS_DSSBB_MAIN()
                {
                    bxh = bsy.BXH,
                    lc = 1,
                    bdh = 20702001,
                    glbm = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                    nsrsbh = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                    nsrmc = PublicInfo.Sys_Comp.NSRMC.ToString(),
                    xmdm = "",
                    xmmc = "",
                    sqq = this.ApplyPeriodStart,
                    sqz = this.ApplyPeriodEnd,
                    tbrq = tbrqText.Substring(5, 4) + tbrqText.Substring(10, 2) + tbrqText.Substring(13, 2),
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
                    ksmj = 0m,
                    zyczmj = 0m,
                    ysmj = 0m,
                    ptysmj = 0m,
                    fptysmj = 0m,
                    qtysmj = 0m,
                    sbclsl = 0,
                    sbcbsl = 0,
                    sgsl = 0m,
                    sgjk = 0m,
                    qccjlx = 0m,
                    yslxzj = 0m,
                    bsqr = "",
                    sqr = "",
                    bsqrdz = "",
                    smr = "",
                    bsry = "",
                    cwfzr = "",
                    fddbr = "",
                    fddbrlxdh = "",
                    dlr = sheet.Cells[sv.RowCount - 3, 10].Text,
                    dlrsfzh = sheet.Cells[sv.RowCount - 3, 15].Text,
                    dlrdz = "",
                    jbr = "",
                    jbrlxdh = "",
                    dlrgz = "",
                    slr = "",
                    slrq = "",
                    sljg = "",
                    bz = sheet.Cells[sv.RowCount - 3, 2].Text
                };
                this.fpSpread1.StopCellEditing();

                mainTS.Add(mainTSModel);
                #endregion

                // Main record first, then the detail rows, both under bsy.BXH.
                BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(bsy.BXH, mainTS);//需要10表数据插入数据库中
                BLLInstance.CreateTS_ZYS_20702001().DeleteAddTran(bsy.BXH, lst);//插入数据库操作

            }
            // Logged even when no header could be obtained.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("信息采集-资源税-资源税纳税申报表（二）-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, strSQ);//设置报表状态
        }

        /// <summary>
        /// 保存20703001表
        /// </summary>
        private void SaveZYS20703001(SheetView sheet)
        {
            // Same boxed-int requirement on Tag as the other saves.
            int sheetNumber = (int)sheet.Tag;//获取页数

            // Header lookup for report number 20703001, same period and company keys.
            TS_BB_BSY bsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20703001, strSQ);

            if (bsy == null)   //第一次从库里无记录导入
            {
                TS_BB_BSY addBSY = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 20703001,
                    SSSQ = strSQ,
                    LRSJ = System.DateTime.Now,
                    QSSJ = string.Empty,            //空
                    JZSJ = string.Empty,            //空
                    SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, sheetNumber)//校验公式
                };
                BLLInstance.CreateTS_BB_BSY().Add(addBSY);

                // Read back so bsy carries the stored BXH; a null result skips the save block.
                bsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20703001, strSQ);  //查询刚刚加入的申报
            }

            if (bsy != null)     //从数据库读取
            {
                // Formula text refreshed on every save.
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, sheetNumber);  //公式
                BLLInstance.CreateTS_BB_BSY().Update(bsy);

                List<TS_ZYS_20703001> lst = new List<TS_ZYS_20703001>();

                // Sheets[0] provides the row count and footer row positions, as in the first
                // report.
                SheetView sv = this.fpSpread1.Sheets[0];  //获取子表sheet

                //行循环 开始
                for (int Ind = 7; Ind <= sv.RowCount - 6; Ind++)              //一行一行取fpsheet的并存入List集合中（save）
                {
                    #region 防止 Cells[Ind, 1]里面有值为NULL报错    2010年5月28日
                    // In this layout zspm and zszm sit in columns 0 and 1, so the guard covers
                    // column 1, which is read through Value.ToString() below.
                    if (sheet.Cells[Ind, 1].Text == null || sheet.Cells[Ind, 1].Text == "")
                        sheet.Cells[Ind, 1].Value = string.Empty;
                    #endregion

                    // Columns 0..10 map in order. jsdw in column 3 is trimmed text and the columns
                    // after zszm are otherwise decimals. Rows and lc follow the same 7..RowCount -
                    // 6 rule as the first report.
                    TS_ZYS_20703001 model = new TS_ZYS_20703001()
                    {
                        bxh = bsy.BXH,
                        lc = Ind - 6,
                        zspm = sheet.Cells[Ind, 0].Value.ToString().Trim(),
                        zszm = sheet.Cells[Ind, 1].Value.ToString().Trim(),
                        hsl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[Ind, 2].Text),
                        jsdw = sheet.Cells[Ind, 3].Text.Trim(),
                        xsl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[Ind, 4].Text),
                        xse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[Ind, 5].Text),
                        sl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[Ind, 6].Text),
                        bqynse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[Ind, 7].Text),
                        bqjmse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[Ind, 8].Text),
                        bqyjse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[Ind, 9].Text),
                        bqybse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[Ind, 10].Text)
                    };
                    this.fpSpread1.StopCellEditing();
                    // Hz_20703001 runs once per detail row, after StopCellEditing.
                    Hz_20703001();  //统计合计

                    lst.Add(model);
                }
                //行循环 结束

                #region DSSBB_Main 基础信息表必须填入
                List<TS_DSSBB_MAIN> mainTS = new List<TS_DSSBB_MAIN>();
                // The date is read from row 2, column 4, with the same 15-character minimum.
                string tbrqText = sheet.Cells[2, 4].Text.Trim();   //填表日期
                // Unlike the first two reports, glbm takes G3_djxh instead of NSRSBH and zclx
                // takes G3_djzclxDm. Contact, address, bank and legal-representative cells, plus
                // signer fields from rows RowCount - 4 and RowCount - 2, are read from
                // fpSpread1.ActiveSheet, not from sheet. The saved values therefore depend on
                // which sheet is active when this runs.
                TS_DSSBB_MAIN mainTSModel = new TS_DSSBB_MAIN()
                {
                    bxh = bsy.BXH,
                    lc = 1,
                    bdh = 20703001,
                    glbm = PublicInfo.Sys_Comp.G3_djxh.ToString(),
                    nsrsbh = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                    nsrmc = PublicInfo.Sys_Comp.NSRMC.ToString(),
                    xmdm = "",
                    xmmc = "",
                    sqq = this.ApplyPeriodStart,
                    sqz = this.ApplyPeriodEnd,
                    tbrq = tbrqText.Substring(5, 4) + tbrqText.Substring(10, 2) + tbrqText.Substring(13, 2),
                    nsrlb = "",
                    zclx = PublicInfo.Sys_Comp.G3_djzclxDm.ToString(),
                    hy = "",
                    sfzjlx = "",
                    sfzjmc = "",
                    sfzjhm = "",
                    lxr = "",
                    lxfs = this.fpSpread1.ActiveSheet.Cells[4, 3].Text,
                    nsrdz = this.fpSpread1.ActiveSheet.Cells[4, 8].Text,
                    xmdz = this.fpSpread1.ActiveSheet.Cells[3, 8].Text,
                    yzbm = "",
                    khyh = this.fpSpread1.ActiveSheet.Cells[4, 5].Text,
                    yhzh = "",
                    zgbm = "",
                    sfqswp = "",
                    ksmj = 0m,
                    zyczmj = 0m,
                    ysmj = 0m,
                    ptysmj = 0m,
                    fptysmj = 0m,
                    qtysmj = 0m,
                    sbclsl = 0,
                    sbcbsl = 0,
                    sgsl = 0m,
                    sgjk = 0m,
                    qccjlx = 0m,
                    yslxzj = 0m,
                    bsqr = this.fpSpread1.ActiveSheet.Cells[sv.RowCount - 4, 2].Text,
                    sqr = this.fpSpread1.ActiveSheet.Cells[sv.RowCount - 2, 5].Text,
                    bsqrdz = this.fpSpread1.ActiveSheet.Cells[sv.RowCount - 4, 5].Text,
                    smr = this.fpSpread1.ActiveSheet.Cells[sv.RowCount - 2, 10].Text,
                    bsry = "",
                    cwfzr = "",
                    fddbr = this.fpSpread1.ActiveSheet.Cells[3, 5].Text,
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
                // Ends any pending edit before the records are written.
                this.fpSpread1.StopCellEditing();

                mainTS.Add(mainTSModel);
                #endregion

                // Main record first, then the detail rows, both keyed by bsy.BXH.
                BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(bsy.BXH, mainTS);//需要10表数据插入数据库中
                BLLInstance.CreateTS_ZYS_20703001().DeleteAddTran(bsy.BXH, lst);//插入数据库操作
            }
            // Runs regardless of whether the save block executed.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("信息采集-资源税-资源税纳税申报表-保存数据");

            // Status redisplay for period strSQ, as in the other saves.
            FpSOperater.DisplayBBZT(fpSpread1, strSQ);
        }

        /// <summary>
        /// 保存20703002表
        /// </summary>
        private void SaveZYS20703002(SheetView sheet)
        {
            // Tag must hold a boxed int here too.
            int sheetNumber = (int)sheet.Tag;//获取页数

            // Header lookup for report number 20703002.
            TS_BB_BSY bsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20703002, strSQ);

            if (bsy == null)   //第一次从库里无记录导入
            {
                TS_BB_BSY addBSY = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 20703002,
                    SSSQ = strSQ,
                    LRSJ = System.DateTime.Now,
                    QSSJ = string.Empty,            //空
                    JZSJ = string.Empty,            //空
                    SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, sheetNumber)//校验公式
                };
                BLLInstance.CreateTS_BB_BSY().Add(addBSY);

                // Read back after Add so bsy carries the stored BXH.
                bsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20703002, strSQ);  //查询刚刚加入的申报
            }

            if (bsy != null)     //从数据库读取
            {
                // Formula text refreshed on every save.
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, sheetNumber);  //公式
                BLLInstance.CreateTS_BB_BSY().Update(bsy);

                List<TS_ZYS_20703002> lst = new List<TS_ZYS_20703002>();

                // Sheets[1] supplies the loop bound for this report.
                SheetView sv = this.fpSpread1.Sheets[1];  //获取子表sheet

                //行循环 开始
                for (int Ind = 7; Ind <= sv.RowCount - 1; Ind++)              //一行一行取fpsheet的并存入List集合中（save）
                {
                    #region 防止 Cells[Ind, 2].Text里面有值为NULL报错    2010年5月28日
                    // Column 2 is guarded because it is read through Value.ToString() as zszm
                    // below.
                    if (sheet.Cells[Ind, 2].Text == null || sheet.Cells[Ind, 2].Text == "")
                        sheet.Cells[Ind, 2].Value = string.Empty;
                    #endregion

                    // Unlike the other three, this loop runs to RowCount - 1, so every row from 7
                    // to the last is a detail row. With RowCount 20 that is Ind 7..19, thirteen
                    // models with lc 1..13. Columns 1..15 map in order: zspm and zszm come from
                    // Value, jsdw in column 10 is trimmed text, and the rest are decimals.
                    TS_ZYS_20703002 model = new TS_ZYS_20703002()
                    {
                        bxh = bsy.BXH,
                        lc = Ind - 6,
                        zspm = sheet.Cells[Ind, 1].Value.ToString().Trim(),
                        zszm = sheet.Cells[Ind, 2].Value.ToString().Trim(),
                        ykxse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[Ind, 3].Text),
                        jkxse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[Ind, 4].Text),
                        zsl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[Ind, 5].Text),
                        zsxse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[Ind, 6].Text),
                        kcyzf = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[Ind, 7].Text),
                        kcwgje = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[Ind, 8].Text),
                        xse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[Ind, 9].Text),
                        jsdw = sheet.Cells[Ind, 10].Text.Trim(),
                        ykxsl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[Ind, 11].Text),
                        jkxsl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[Ind, 12].Text),
                        xkb = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[Ind, 13].Text),
                        zsxsl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[Ind, 14].Text),
                        xsl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[Ind, 15].Text)
                    };
                    this.fpSpread1.StopCellEditing();
                    // Hz_20703002 runs once per detail row, after StopCellEditing.
                    Hz_20703002();  //统计合计

                    lst.Add(model);
                }
                //行循环 结束

                #region DSSBB_Main 基础信息表必须填入
                List<TS_DSSBB_MAIN> mainTS = new List<TS_DSSBB_MAIN>();
                // The date is read from row 4, column 4, with the same slicing into YYYYMMDD.
                string tbrqText = sheet.Cells[4, 4].Text.Trim();   //填表日期
                // Only key, period, date, company identity, glbm from G3_djxh and zclx from
                // G3_djzclxDm are filled. No footer or ActiveSheet cells are read for this report.
                TS_DSSBB_MAIN mainTSModel = new TS_DSSBB_MAIN()
                {
                    bxh = bsy.BXH,
                    lc = 1,
                    bdh = 20703002,
                    glbm = PublicInfo.Sys_Comp.G3_djxh.ToString(),
                    nsrsbh = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                    nsrmc = PublicInfo.Sys_Comp.NSRMC.ToString(),
                    xmdm = "",
                    xmmc = "",
                    sqq = this.ApplyPeriodStart,
                    sqz = this.ApplyPeriodEnd,
                    tbrq = tbrqText.Substring(5, 4) + tbrqText.Substring(10, 2) + tbrqText.Substring(13, 2),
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
                    ksmj = 0m,
                    zyczmj = 0m,
                    ysmj = 0m,
                    ptysmj = 0m,
                    fptysmj = 0m,
                    qtysmj = 0m,
                    sbclsl = 0,
                    sbcbsl = 0,
                    sgsl = 0m,
                    sgjk = 0m,
                    qccjlx = 0m,
                    yslxzj = 0m,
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
                this.fpSpread1.StopCellEditing();

                mainTS.Add(mainTSModel);
                #endregion

                // Main record first, then the detail rows, both under bsy.BXH.
                BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(bsy.BXH, mainTS);//需要10表数据插入数据库中
                BLLInstance.CreateTS_ZYS_20703002().DeleteAddTran(bsy.BXH, lst);//插入数据库操作
            }
            // Logged even when no header could be obtained.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("信息采集-资源税-资源税纳税申报表-保存数据");

            // Status redisplayed for period strSQ after the save.
            FpSOperater.DisplayBBZT(fpSpread1, strSQ);//设置报表状态
        }
        #endregion
    }
}
