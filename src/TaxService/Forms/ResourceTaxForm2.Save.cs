/*
 * Saves three resource tax declaration sheets from the fpSpread1 grid to storage. Each method
 * finds or inserts a TS_BB_BSY header for its form number and the current period strSQ, then
 * records the formula check result from pubXMLFileLst for the sheet's Tag step. Its BXH is the key
 * for the rest of the save. The method then turns each item row into a form-specific model and
 * builds one TS_DSSBB_MAIN row from header and signature cells. It hands both lists to
 * DeleteAddTran under that BXH. Every call ends by writing an operation log entry and refreshing
 * the status display through FpSOperater.DisplayBBZT. The header must exist before any row is
 * built, because every row carries its BXH.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System.Data.SqlClient;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxService.ClassLib.Properties;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Interface;
using NPOI.SS.Formula;
using FarPoint.Excel;

namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// 资源税纳税申报表
    /// </summary>
    public partial class frmTS_ZYS : Form, IFormState, ITS_SB_DeclareState
    {
        #region 资源税

        #region 直接保存
        /// <summary>
        /// 保存资源税20701001（资源税纳税申报表（一））
        /// </summary>
        private void SaveZYS20701001(FarPoint.Win.Spread.SheetView sheet)
        {
            // Step is the sheet's Tag as an int and goes to Get_FormulaEn twice: when a new header
            // is inserted and when an existing one is updated.
            int Step = (int)sheet.Tag;
            // The header record is keyed by registration number, form number and period; it holds
            // the BXH that ties the item and main rows to this form.
            TS_BB_BSY model_bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20701001, strSQ);

            // On the first save for this period the header record is inserted, then read back so
            // the database-assigned BXH is available.
            if (model_bsy == null)
            {
                // The new header starts with empty QSSJ and JZSJ strings and LRSJ set to the
                // current local time. DJXH repeats the key used by GetModel, so the lookup on the
                // next lines can find it.
                TS_BB_BSY model = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 20701001,
                    SSSQ = strSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, Step),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                // Add does not return the key, so the code has no BXH until the record is read
                // back.
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(model);
                // The read-back uses the same three keys as the first lookup. Only this second
                // result decides whether the rest of the save runs.
                model_bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20701001, strSQ);
            }

            // If the header is still null after the insert and read-back, no item or main rows are
            // written. The log entry and display refresh below still run.
            if (model_bsy != null)
            {

                // The formula check result is refreshed on every save, including for a header that
                // was just inserted with the same value.
                model_bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, Step);
                // Update writes the whole header model back, carrying the freshly computed SFGSJY.
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(model_bsy);


                // One model per item row is collected here in sheet order and stored in a single
                // DeleteAddTran call after the main row.
                List<TS_ZYS_20701001> list = new List<TS_ZYS_20701001>();

                // The row bound comes from the first sheet of fpSpread1, while the cells are read
                // from the sheet passed in, so the two must have the same row layout.
                var count = fpSpread1.Sheets[0];
                // The variable is reassigned on each pass. Each iteration adds a new instance, so
                // the list entries are distinct objects.
                TS_ZYS_20701001 model_716;

                // Item rows start at sheet row 7 and stop six rows above the bottom of the first
                // sheet, which leaves the signature and footer rows out of the item list.
                for (int i = 7; i <= count.RowCount - 6; i++)
                {
                    // A blank code cell is given an empty string value so the Value.ToString()
                    // call below does not fail on a null value.
                    if (sheet.Cells[i, 2].Text == null || sheet.Cells[i, 2].Text == "")
                    {
                        // The empty string is written into the sheet cell itself, so a blank code
                        // cell keeps that value on screen after the save.
                        sheet.Cells[i, 2].Value = string.Empty;
                    }

                    model_716 = new TS_ZYS_20701001();
                    // lc is the line number counted from the first item row. On a sheet with 20
                    // rows the loop covers rows 7 to 14, giving lc 1 to 8. Convert.ToString
                    // returns an empty string for a null name cell, so that field needs no blank
                    // check. Columns 3, 7, 9, 13, 16 and 17 are not stored.
                    model_716 = new TS_ZYS_20701001
                    {
                        bxh = model_bsy.BXH,
                        lc = i - 6,
                        zspm = Convert.ToString(sheet.Cells[i, 1].Value).Trim(),
                        zszm = sheet.Cells[i, 2].Value.ToString().Trim(),
                        xsl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 4].Text),
                        xse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 5].Text),
                        zsl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 6].Text), 
                        sl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 8].Text),
                        bqynse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 10].Text),
                        jzbl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 11].Text),
                        bqjmse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 12].Text),
                        jmxzdm = sheet.Cells[i, 14].Text,
                        bqyjse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 15].Text),
                        bqybse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 18].Text)
                        
                    };
                    // Each row ends any cell still being edited and recomputes the totals, so the
                    // figures read for later rows reflect the current entries.
                    this.fpSpread1.StopCellEditing();
                    this.Hz_20701001();
                    // The model added holds the values read before this row's StopCellEditing and
                    // Hz_20701001 call.
                    list.Add(model_716);
                }



                // A single-element list is built because DeleteAddTran takes a list of main rows.
                List<TS_DSSBB_MAIN> list1 = new List<TS_DSSBB_MAIN>();
                TS_DSSBB_MAIN model_DSSBB_MAIN = new TS_DSSBB_MAIN();

                // tbrq joins characters 5 to 8, 10 to 11 and 13 to 14 of the trimmed date cell
                // [3,4] with no separator. Trimmed text shorter than 15 characters makes Substring
                // throw. The agent fields dlr, dlrsfzh and bz come from the row three above the
                // bottom of the first sheet, in columns 9, 16 and 2. Fields with no cell source
                // are stored as empty strings or zeros.
                model_DSSBB_MAIN = new TS_DSSBB_MAIN
                {
                    bxh = model_bsy.BXH,
                    lc = 1,
                    bdh = 20701001,
                    glbm = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                    nsrsbh = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                    nsrmc = PublicInfo.Sys_Comp.NSRMC.ToString(),
                    xmdm = "",
                    xmmc = "",
                    sqq = periodStart,
                    sqz = periodEnd,
                    tbrq = sheet.Cells[3, 4].Text.Trim().Substring(5, 4) + sheet.Cells[3, 4].Text.Trim().Substring(10, 2) + sheet.Cells[3, 4].Text.Trim().Substring(13, 2),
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
                    dlr = sheet.Cells[count.RowCount - 3, 9].Text,
                    dlrsfzh = sheet.Cells[count.RowCount - 3, 16].Text,
                    dlrdz = "",
                    jbr = "",
                    jbrlxdh = "",
                    dlrgz = "",
                    slr = "",
                    slrq = "",
                    sljg = "",
                    bz = sheet.Cells[count.RowCount - 3, 2].Text
                };
                // This call runs after the main row's fields have already been read from the
                // sheet.
                this.fpSpread1.StopCellEditing();
                // The main row always has lc 1 and bdh equal to the form number, so each form has
                // exactly one main row per BXH.
                list1.Add(model_DSSBB_MAIN);

                // Each list replaces the rows stored under this BXH: the main row first, then the
                // item rows.
                BLLFactory.BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(model_bsy.BXH, list1);
                // The item rows are written only after the main row call returns. If that call
                // throws, the item rows are not replaced.
                BLLFactory.BLLInstance.CreateTS_ZYS_20701001().DeleteAddTran(model_bsy.BXH, list);
            }
            // The log entry and the status refresh run even when no header record could be
            // obtained.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("信息采集-资源税-资源税纳税申报表（一）-保存数据");
            // The whole grid is passed with the period so its shown status reflects the save just
            // made.
            FpSOperater.DisplayBBZT(fpSpread1, strSQ);
        }

        /// <summary>
        /// 保存资源税20702001（资源税纳税申报表（二））
        /// </summary>
        private void SaveZYS20702001(FarPoint.Win.Spread.SheetView sheet)
        {
            // The sheet Tag must hold the boxed int step index used to look up the formula check;
            // any other value makes the cast throw.
            int Step = (int)sheet.Tag;
            // The same find-or-insert sequence as in SaveZYS20701001 follows, keyed on form number
            // 20702001.
            TS_BB_BSY model_bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20702001, strSQ);

            if (model_bsy == null)
            {
                TS_BB_BSY model = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 20702001,
                    SSSQ = strSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, Step),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(model);
                model_bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20702001, strSQ);
            }

            // As in the first form, a header that cannot be read back skips every row write but
            // not the log entry.
            if (model_bsy != null)
            {

                // SFGSJY is recomputed from the same Step even when the header was inserted a
                // moment earlier.
                model_bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, Step);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(model_bsy);


                // Holds the item models for form 20702001 until they replace the stored rows under
                // BXH.
                List<TS_ZYS_20702001> list = new List<TS_ZYS_20702001>();

                // The row bound and the signature cells come from the sheet passed in.
                var count = sheet;
                TS_ZYS_20702001 model_716;

                // On a sheet with 18 rows the loop reads rows 7 to 12, giving lc 1 to 6.
                for (int i = 7; i <= count.RowCount - 6; i++)
                {
                    if (sheet.Cells[i, 2].Text == null || sheet.Cells[i, 2].Text == "")
                    {
                        // As in the first form, the blank code cell is filled so the
                        // Value.ToString() call in the initializer gets a non-null value.
                        sheet.Cells[i, 2].Value = string.Empty;
                    }

                    model_716 = new TS_ZYS_20702001();
                    // jsdw keeps the text before the first hyphen of column 4, so "A-B" becomes
                    // "A" and text with no hyphen is kept whole. Columns 6, 9, 12 and 14 are not
                    // stored.
                    model_716 = new TS_ZYS_20702001
                    {
                        bxh = model_bsy.BXH,
                        lc = i - 6,
                        zspm = Convert.ToString(sheet.Cells[i, 1].Value).Trim(),
                        zszm = sheet.Cells[i, 2].Value.ToString().Trim(),
                        jsdw = sheet.Cells[i, 4].Text.Split('-')[0],
                        xsl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 5].Text),
                        dwse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 7].Text),
                        bqynse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 8].Text),
                        bqjmxl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 10].Text),
                        bqjmse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 11].Text),
                        jmxzdm = sheet.Cells[i, 13].Text, 
                        bqyjse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 15].Text),
                        bqybse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 16].Text)

                    };
                    this.fpSpread1.StopCellEditing();
                    // Totals for this layout are recomputed once per item row, after that row's
                    // values were read.
                    this.Hz_20702001();
                    list.Add(model_716);
                }



                // Wrapped in a list for DeleteAddTran, as in the first form.
                List<TS_DSSBB_MAIN> list1 = new List<TS_DSSBB_MAIN>();
                TS_DSSBB_MAIN model_DSSBB_MAIN = new TS_DSSBB_MAIN();

                // The fill date is taken from cell [3,7] with the same character positions as the
                // first form. Agent name and ID come from columns 10 and 15 of the row three above
                // the bottom of this sheet, and bz from column 2.
                model_DSSBB_MAIN = new TS_DSSBB_MAIN
                {
                    bxh = model_bsy.BXH,
                    lc = 1,
                    bdh = 20702001,
                    glbm = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                    nsrsbh = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                    nsrmc = PublicInfo.Sys_Comp.NSRMC.ToString(),
                    xmdm = "",
                    xmmc = "",
                    sqq = periodStart,
                    sqz = periodEnd,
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
                    dlr = sheet.Cells[count.RowCount - 3, 10].Text,
                    dlrsfzh = sheet.Cells[count.RowCount - 3, 15].Text,
                    dlrdz = "",
                    jbr = "",
                    jbrlxdh = "",
                    dlrgz = "",
                    slr = "",
                    slrq = "",
                    sljg = "",
                    bz = sheet.Cells[count.RowCount - 3, 2].Text
                };
                this.fpSpread1.StopCellEditing();
                list1.Add(model_DSSBB_MAIN);

                // The main row is replaced first, then the item rows, both under the header's BXH.
                BLLFactory.BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(model_bsy.BXH, list1);
                BLLFactory.BLLInstance.CreateTS_ZYS_20702001().DeleteAddTran(model_bsy.BXH, list);
            }
            // The log entry is written whether or not a header was found, as in the first form.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("信息采集-资源税-资源税纳税申报表（二）-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, strSQ);
        }

        /// <summary>
        /// 保存资源税20703001（资源税纳税申报表）
        /// </summary>
        private void SaveZYS20703001(FarPoint.Win.Spread.SheetView sheet)
        {
            int Step = (int)sheet.Tag;
            // The same find-or-insert sequence applies, keyed on form number 20703001.
            TS_BB_BSY model_bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20703001, strSQ);

            if (model_bsy == null)
            {
                TS_BB_BSY model = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 20703001,
                    SSSQ = strSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, Step),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(model);
                model_bsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20703001, strSQ);
            }

            if (model_bsy != null)
            {

                // The formula check result is refreshed before any row of this form is rebuilt.
                model_bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, Step);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(model_bsy);


                // Holds one model per item row of the 20703001 layout, from row 8 down to six rows
                // above the bottom.
                List<TS_ZYS_20703001> list = new List<TS_ZYS_20703001>();

                var count = sheet;
                // The variable is reused across rows, and each pass adds a new instance to the
                // list.
                TS_ZYS_20703001 model_716;

                // Item rows begin one row lower here, at row 8, yet lc still subtracts 6, so the
                // first stored line is numbered 2.
                for (int i = 8; i <= count.RowCount - 6; i++)
                {
                    // In this layout the code sits in column 1 and the item name in column 0, one
                    // column to the left of the other two layouts.
                    if (sheet.Cells[i, 1].Text == null || sheet.Cells[i, 1].Text == "")
                    {
                        sheet.Cells[i, 1].Value = string.Empty;
                    }

                    model_716 = new TS_ZYS_20703001();
                    // jze is read from column 9. The yes/no handler in the row-number partial
                    // fills that column as (column 7 - column 8) * rate / 100 and then calls
                    // Hz_20703001. jsdw is trimmed before the hyphen split, unlike the second
                    // form.
                    model_716 = new TS_ZYS_20703001
                    {
                        bxh = model_bsy.BXH,
                        lc = i - 6,
                        zspm = Convert.ToString(sheet.Cells[i, 0].Value).Trim(),
                        zszm = sheet.Cells[i, 1].Value.ToString().Trim(),
                        hsl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                        jsdw = sheet.Cells[i, 3].Text.ToString().Trim().Split('-')[0],
                        xsl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 4].Text),
                        xse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 5].Text),
                        sl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 6].Text), 
                        bqynse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 7].Text),
                        bqjmse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 8].Text),
                        jze = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 9].Text), 
                        bqyjse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 10].Text),
                        bqybse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 11].Text)
                        
                    };
                    this.fpSpread1.StopCellEditing();
                    // Hz_20703001 is also called by the yes/no handler, so totals can change both
                    // on edit and during each save pass.
                    this.Hz_20703001();
                    list.Add(model_716);
                }



                List<TS_DSSBB_MAIN> list1 = new List<TS_DSSBB_MAIN>();
                TS_DSSBB_MAIN model_DSSBB_MAIN = new TS_DSSBB_MAIN();

                // glbm is filled from G3_djxh, and zclx from G3_djzclxDm. The contact, address,
                // bank, signature and legal representative fields are read from
                // fpSpread1.ActiveSheet rather than from the sheet passed in. Those values match
                // the saved sheet only while it is the active one. The fill date comes from cell
                // [2,4]. Cells [5,5] and [5,8], read into jbr and jbrlxdh, are the same cells the
                // yes/no handler reads and writes.
                model_DSSBB_MAIN = new TS_DSSBB_MAIN
                {
                    bxh = model_bsy.BXH,
                    lc = 1,
                    bdh = 20703001,
                    glbm = PublicInfo.Sys_Comp.G3_djxh.ToString(),
                    nsrsbh = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                    nsrmc = PublicInfo.Sys_Comp.NSRMC.ToString(),
                    xmdm = "",
                    xmmc = "",
                    sqq = periodStart,
                    sqz = periodEnd,
                    tbrq = sheet.Cells[2, 4].Text.Trim().Substring(5, 4) + sheet.Cells[2, 4].Text.Trim().Substring(10, 2) + sheet.Cells[2, 4].Text.Trim().Substring(13, 2),
                    nsrlb = "",
                    zclx = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_djzclxDm.ToString(),
                    hy = "",
                    sfzjlx = "",
                    sfzjmc = "",
                    sfzjhm = "",
                    lxr = "",
                    lxfs = fpSpread1.ActiveSheet.Cells[4, 3].Text,
                    nsrdz = fpSpread1.ActiveSheet.Cells[4, 8].Text,
                    xmdz = fpSpread1.ActiveSheet.Cells[3, 8].Text,
                    yzbm = "",
                    khyh = fpSpread1.ActiveSheet.Cells[4, 5].Text,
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
                    bsqr = fpSpread1.ActiveSheet.Cells[count.RowCount - 4, 2].Text,
                    sqr = fpSpread1.ActiveSheet.Cells[count.RowCount - 2, 5].Text,
                    bsqrdz = fpSpread1.ActiveSheet.Cells[count.RowCount - 4, 5].Text,
                    smr = fpSpread1.ActiveSheet.Cells[count.RowCount - 2, 10].Text,
                    bsry = "",
                    cwfzr = "",
                    fddbr = fpSpread1.ActiveSheet.Cells[3, 5].Text,
                    fddbrlxdh = "",
                    dlr = "",
                    dlrsfzh = "",
                    dlrdz = "",
                    jbr = Convert.ToString(fpSpread1.ActiveSheet.Cells[5, 5].Value),
                    jbrlxdh = fpSpread1.ActiveSheet.Cells[5, 8].Text,
                    dlrgz = "",
                    slr = "",
                    slrq = "",
                    sljg = "",
                    bz = ""
                };
                // Any edit still open is ended after the main row fields have been read.
                this.fpSpread1.StopCellEditing();
                list1.Add(model_DSSBB_MAIN);

                // Main row and item rows are replaced under the same BXH, in that order.
                BLLFactory.BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(model_bsy.BXH, list1);
                BLLFactory.BLLInstance.CreateTS_ZYS_20703001().DeleteAddTran(model_bsy.BXH, list);
            }
            // The log text names this form. It is recorded even when no header was obtained.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("信息采集-资源税-资源税纳税申报表-保存数据");
            // The grid's status display is refreshed for the current period after every call,
            // whatever the outcome of the row writes.
            FpSOperater.DisplayBBZT(fpSpread1, strSQ);
        }
        #endregion

        #endregion
    }
}
