/*
 * Copies four refined-oil consumption-tax report sheets from the spreadsheet grid into storage.
 * Every save method follows the same order: pick the period string, find or create the header
 * record for the taxpayer, report number and period, and refresh its formula field. It then builds
 * detail rows from fixed cell positions, passes them with the header's BXH to a DeleteAddTran
 * call, and writes an operation log entry. The header has to exist first, because every detail row
 * takes its BXH key from it. The methods share fpSpread1, pubXMLFileLst and the integer stored in
 * each sheet's Tag.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.Utility;

using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 消费税申报－成品油报表
    /// </summary>
    public partial class frmOD_Xfs_Cpy : Form, IFormState, IOD_SB_DeclareState
    {
        #region 抵扣税款台账
        private void SaveDKSKTZ(SheetView sheet)
        {
            // The sheet's Tag must hold a boxed int; a null Tag throws NullReferenceException and
            // any other type throws InvalidCastException before anything is saved.
            int bbbs = (int)sheet.Tag;

            // The monthly period string is used unless the config value is exactly "30", in which
            // case the season string replaces it; any other value, null included, keeps the
            // monthly period.
            string strSSSQ = OD_SB_Date.MonthString;
            OD_SB_Config sbConfig = new OD_SB_Config();
            if (sbConfig.GetValue(EnumOD_SB_Config.BSYDefaultDataDate) == "30")
            {
                strSSSQ = OD_SB_Date.SeasonString;
            }

            // The header is looked up by taxpayer number, report number 216 and the period chosen
            // above, so saving the same period again reuses the same header.
            OD_BB_BSY dataBSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 216, strSSSQ);
            if (dataBSY == null)
            {
                OD_BB_BSY data = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 216,
                    SSSQ = strSSSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, bbbs)
                };
                // The new header never sets BXH, so it is read back right after Add; the detail
                // rows below take their key from that re-read record.
                BLLInstance.CreateOD_BB_BSY().Add(data);
                dataBSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 216, strSSSQ);
            }
            // If the re-read still returns null, no detail rows are written, but the log entry at
            // the end is still added.
            if (dataBSY != null)
            {
                // SFGSJY is recomputed and updated even for a header created a moment ago, so both
                // paths store the value from the current XML file list.
                dataBSY.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, bbbs);
                BLLInstance.CreateOD_BB_BSY().Update(dataBSY);

                List<OD_XF_CPY_DKSKTZ> listData = new List<OD_XF_CPY_DKSKTZ>();
                // Two fixed rows come first, with LC -1 and -2, so they never collide with the
                // positive LC of the detail rows. Only their summary text is read, from sheet rows
                // 2 and 3 of column 1 (r = 1 reads row 2), and every amount is set to zero.
                for (int r = 1; r < 3; r++)
                {
                    OD_XF_CPY_DKSKTZ item = new OD_XF_CPY_DKSKTZ();
                    item.BXH = dataBSY.BXH;
                    item.LC = -r;
                    item.RQ = string.Empty;
                    item.ZY = sheet.Cells[r + 1, 1].Text.ToString();
                    item.DKPZZL = string.Empty;
                    item.DKPZHM = string.Empty;
                    item.DKPZKJRQ = string.Empty;
                    item.SLGJ = 0.00M;
                    item.SLQTLY = 0.00M;
                    item.SLLXLY = 0.00M;
                    item.SLYE = 0.00M;
                    item.XFSSL = 0.00M;
                    item.YNGJ = 0.00M;
                    item.YNQTLY = 0.00M;
                    item.YNLXLY = 0.00M;
                    item.YNYE = 0.00M;
                    this.fpSpread1.StopCellEditing();
                    listData.Add(item);
                }

                // Detail rows start at sheet row 8 (r + 7) and run to the last row. For example, a
                // sheet of 10 rows gives count 2 and reads rows 8 and 9 with LC 1 and 2. With 8
                // rows or fewer the count is zero or negative and no detail rows are added.
                int count = sheet.Rows.Count - 8;
                for (int r = 1; r <= count; r++)
                {
                    OD_XF_CPY_DKSKTZ item = new OD_XF_CPY_DKSKTZ();
                    item.BXH = dataBSY.BXH;
                    item.LC = r;
                    // A text column whose cell contains "--" is left unassigned, so that field
                    // keeps whatever value a new item starts with.
                    if (!sheet.Cells[r + 7, 0].Text.Contains("--"))
                        item.RQ = sheet.Cells[r + 7, 0].Text.ToString();
                    if (!sheet.Cells[r + 7, 1].Text.Contains("--"))
                        item.ZY = sheet.Cells[r + 7, 1].Text.ToString();
                    if (!sheet.Cells[r + 7, 2].Text.Contains("--"))
                        item.DKPZZL = sheet.Cells[r + 7, 2].Text.ToString();
                    if (!sheet.Cells[r + 7, 3].Text.Contains("--"))
                        item.DKPZHM = sheet.Cells[r + 7, 3].Text.ToString();
                    if (!sheet.Cells[r + 7, 4].Text.Contains("--"))
                        item.DKPZKJRQ = sheet.Cells[r + 7, 4].Text.ToString();
                    // Columns 5 to 13 are parsed as decimals in this order: column 6 goes to
                    // SLLXLY and column 7 to SLQTLY, and columns 11 and 12 map to YNLXLY and
                    // YNQTLY the same way.
                    item.SLGJ = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[r + 7, 5].Text);
                    item.SLLXLY = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[r + 7, 6].Text);
                    item.SLQTLY = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[r + 7, 7].Text);
                    item.SLYE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[r + 7, 8].Text);
                    item.XFSSL = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[r + 7, 9].Text);
                    item.YNGJ = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[r + 7, 10].Text);
                    item.YNLXLY = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[r + 7, 11].Text);
                    item.YNQTLY = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[r + 7, 12].Text);
                    item.YNYE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[r + 7, 13].Text);
                    this.fpSpread1.StopCellEditing();
                    listData.Add(item);
                }
                // Both fixed and detail rows for this BXH are rebuilt from the sheet on every save
                // and handed over together in one call.
                BLLInstance.CreateOD_XF_CPY_DKSKTZ().DeleteAddTran(dataBSY.BXH, listData); //改成事务方式
            }
            // The log entry is written whether or not a header record was found.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("消费税-成品油-抵扣税款台账-保存数据");
        }
        #endregion

        #region 消费税纳税人本期准予扣除税额计算表（新）
        private void SaveBQZYKCSEJSBNew(SheetView sv)
        {
            // As in the other save methods, the Tag must be a boxed int that identifies this sheet
            // inside pubXMLFileLst.
            int bbbs = (int)sv.Tag;

            string strSSSQ = OD_SB_Date.MonthString;
            OD_SB_Config sbConfig = new OD_SB_Config();
            if (sbConfig.GetValue(EnumOD_SB_Config.BSYDefaultDataDate) == "30")
            {
                strSSSQ = OD_SB_Date.SeasonString;
            }

            // The same find-or-create header sequence is used here with report number 287.
            OD_BB_BSY dataBSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 287, strSSSQ);
            if (dataBSY == null)
            {
                OD_BB_BSY data = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 287,
                    SSSQ = strSSSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, bbbs)
                };
                BLLInstance.CreateOD_BB_BSY().Add(data);
                dataBSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 287, strSSSQ);
            }
            if (dataBSY != null)
            {
                dataBSY.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, bbbs);
                BLLInstance.CreateOD_BB_BSY().Update(dataBSY);

                List<OD_XF_CPY_BQZYKCSEJSBNew> listData = new List<OD_XF_CPY_BQZYKCSEJSBNew>();
                // Rows with LC 1 to 6 read sheet rows 6 to 11 (r + 5). For example, LC 1 reads row
                // 6. Columns 1 to 6 and column 8 are read; column 7 is not stored.
                for (int r = 1; r <= 6; r++)
                {
                    OD_XF_CPY_BQZYKCSEJSBNew item = new OD_XF_CPY_BQZYKCSEJSBNew();
                    item.BXH = dataBSY.BXH;
                    item.LC = r;
                    item.SQKCSL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[r + 5, 1].Text);
                    item.BQWGRKSL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[r + 5, 2].Text);
                    item.WTJGSHSL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[r + 5, 3].Text);
                    item.BQZYKCSL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[r + 5, 4].Text);
                    item.BQZYKCSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[r + 5, 5].Text);
                    item.BQLYWYYLXSCBZYKCSL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[r + 5, 6].Text);
                    item.QMKCSL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[r + 5, 8].Text);
                    listData.Add(item);
                }
                // Rows with LC 7 and 8 read sheet rows 14 and 15 (r + 7), so sheet rows 12 and 13
                // are skipped. Only columns 1, 3, 5 and 7 are read, into the second set of stock
                // fields. The list therefore always holds exactly 8 items, whatever the sheet
                // size.
                for (int r = 7; r <= 8; r++)
                {
                    OD_XF_CPY_BQZYKCSEJSBNew item = new OD_XF_CPY_BQZYKCSEJSBNew();
                    item.BXH = dataBSY.BXH;
                    item.LC = r;
                    item.SQKCSL2 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[r + 7, 1].Text);
                    item.BQRKSL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[r + 7, 3].Text);
                    item.BQSCLYSL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[r + 7, 5].Text);
                    item.QMKCSL2 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[r + 7, 7].Text);
                    listData.Add(item);
                }
                // All 8 rows are handed over in one call keyed by the header's BXH.
                BLLInstance.CreateOD_XF_CPY_BQZYKCSEJSBNew().DeleteAddTran(dataBSY.BXH, listData);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("消费税-成品油-本期准予扣除税额计算表（新）-保存数据");
        }
        #endregion

        #region 消费税纳税人本期委托加工情况报告表
        private void SaveBQWTJGQKBGB(SheetView sv)
        {
            int bbbs = (int)sv.Tag;

            string strSSSQ = OD_SB_Date.MonthString;
            OD_SB_Config sbConfig = new OD_SB_Config();
            if (sbConfig.GetValue(EnumOD_SB_Config.BSYDefaultDataDate) == "30")
            {
                strSSSQ = OD_SB_Date.SeasonString;
            }

            // The same find-or-create header sequence is used here with report number 288.
            OD_BB_BSY dataBSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 288, strSSSQ);
            if (dataBSY == null)
            {
                OD_BB_BSY data = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 288,
                    SSSQ = strSSSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, bbbs)
                };
                BLLInstance.CreateOD_BB_BSY().Add(data);
                dataBSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 288, strSSSQ);
            }
            if (dataBSY != null)
            {
                dataBSY.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, bbbs);
                BLLInstance.CreateOD_BB_BSY().Update(dataBSY);

                #region 1.委托方纳税人情况
                List<OD_XF_CPY_BQWTJGQKBGB_1> listData_1 = new List<OD_XF_CPY_BQWTJGQKBGB_1>();
                // The sheet holds three stacked sections. nIdc1 and nIdc2 are the row indices
                // returned by GetBQWTJGBGBIndex1 and GetBQWTJGBGBIndex2, and the three loops
                // derive their row ranges from these two values.
                int nIdc1 = GetBQWTJGBGBIndex1();
                int nIdc2 = GetBQWTJGBGBIndex2();
                // Section 1 reads sheet rows 6 through nIdc1 - 2. For example, with nIdc1 = 10 the
                // count is 3 and rows 6, 7 and 8 become LC 1 to 3. If nIdc1 is 7 or less, no rows
                // are read.
                for (int r = 1; r <= (nIdc1 - 7); r++)
                {
                    OD_XF_CPY_BQWTJGQKBGB_1 item = new OD_XF_CPY_BQWTJGQKBGB_1();
                    item.BXH = dataBSY.BXH;
                    item.LC = r;
                    item.WTFNSRMC = sv.Cells[r + 5, 0].Text.Trim();
                    item.WTFNSRSBH = sv.Cells[r + 5, 2].Text.Trim();
                    item.YSXFPMC = sv.Cells[r + 5, 3].Text.Trim();
                    item.SPHFWSSFLBM = sv.Cells[r + 5, 5].Text.Trim();
                    item.SYSL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[r + 5, 6].Text);
                    item.STJGSL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[r + 5, 7].Text);
                    item.BQDSDJSK = OD_DataConvert.GetDecimalFromCellText(sv.Cells[r + 5, 8].Text);
                    this.fpSpread1.StopCellEditing();
                    listData_1.Add(item);
                }
                // The three sections are saved with three separate calls. An exception thrown by
                // one of them stops the calls after it, while the sections already handed over
                // stay as written.
                BLLInstance.CreateOD_XF_CPY_BQWTJGQKBGB_1().DeleteAddTran(dataBSY.BXH, listData_1);
                #endregion

                #region 2.受托方代收代缴税款情况
                List<OD_XF_CPY_BQWTJGQKBGB_2> listData_2 = new List<OD_XF_CPY_BQWTJGQKBGB_2>();
                // Section 2 reads rows nIdc1 + 2 through nIdc2 - 1. For example, with nIdc1 = 10
                // and nIdc2 = 15 the count is 3, and rows 12, 13 and 14 are read.
                for (int r = 1; r <= (nIdc2 - nIdc1 - 2); r++)
                {
                    OD_XF_CPY_BQWTJGQKBGB_2 item = new OD_XF_CPY_BQWTJGQKBGB_2();
                    item.BXH = dataBSY.BXH;
                    item.LC = r;
                    item.STFKJYWRMC = sv.Cells[r + nIdc1 + 1, 0].Text.Trim();
                    item.STFKJYWRSBH = sv.Cells[r + nIdc1 + 1, 1].Text.Trim();
                    item.SSJKSHM = sv.Cells[r + nIdc1 + 1, 2].Text.Trim();
                    // Only this column is converted to a date; the other text columns of the
                    // section are stored trimmed, as typed.
                    item.SSJKSKJRQ = OD_DataConvert.GetDatetimeFromCellText(sv.Cells[r + nIdc1 + 1, 3].Text.Trim());
                    item.YSXFPMC = sv.Cells[r + nIdc1 + 1, 4].Text.Trim();
                    item.SPHFWSSFLBM = sv.Cells[r + nIdc1 + 1, 5].Text.Trim();
                    item.SYSL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[r + nIdc1 + 1, 6].Text);
                    item.WTJGSHSL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[r + nIdc1 + 1, 7].Text);
                    item.DSDJDSK = OD_DataConvert.GetDecimalFromCellText(sv.Cells[r + nIdc1 + 1, 8].Text);
                    this.fpSpread1.StopCellEditing();
                    listData_2.Add(item);
                }
                BLLInstance.CreateOD_XF_CPY_BQWTJGQKBGB_2().DeleteAddTran(dataBSY.BXH, listData_2);
                #endregion

                #region 3.委托加工收回应税消费品领用存情况
                List<OD_XF_CPY_BQWTJGQKBGB_3> listData_3 = new List<OD_XF_CPY_BQWTJGQKBGB_3>();
                // Section 3 reads rows nIdc2 + 2 through the last sheet row. For example, with 20
                // rows and nIdc2 = 15 the count is 3, and rows 17, 18 and 19 are read.
                for (int r = 1; r <= (sv.RowCount - nIdc2 - 2); r++)
                {
                    OD_XF_CPY_BQWTJGQKBGB_3 item = new OD_XF_CPY_BQWTJGQKBGB_3();
                    item.BXH = dataBSY.BXH;
                    item.LC = r;
                    item.YSXFPMC = sv.Cells[r + nIdc2 + 1, 0].Text.Trim();
                    item.SPHFWSSFLBM = sv.Cells[r + nIdc2 + 1, 1].Text.Trim();
                    item.SYSL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[r + nIdc2 + 1, 2].Text);
                    item.SQKCSL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[r + nIdc2 + 1, 3].Text);
                    item.BQWTJGSHSL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[r + nIdc2 + 1, 4].Text);
                    item.BQWTJGSHZJXSSL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[r + nIdc2 + 1, 5].Text);
                    item.BQWTJGSHYYLXSCSL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[r + nIdc2 + 1, 6].Text);
                    // Column 7 is not read in this section; the value for BQJCSL comes from column
                    // 8.
                    item.BQJCSL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[r + nIdc2 + 1, 8].Text);
                    this.fpSpread1.StopCellEditing();
                    listData_3.Add(item);
                }
                BLLInstance.CreateOD_XF_CPY_BQWTJGQKBGB_3().DeleteAddTran(dataBSY.BXH, listData_3);
                #endregion
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("消费税-成品油-本期委托加工情况报告表-保存数据");
        }
        #endregion

        #region 减免附件
        private void Save_XF_Jmmxb(SheetView sv)
        {
            // Editing is stopped before any cell is read, so text still in the editor is committed
            // and included in what is saved.
            this.fpSpread1.StopCellEditing();
            int bbbs = (int)sv.Tag;

            string strSSSQ = OD_SB_Date.MonthString;
            OD_SB_Config sbConfig = new OD_SB_Config();
            if (sbConfig.GetValue(EnumOD_SB_Config.BSYDefaultDataDate) == "30")
            {
                strSSSQ = OD_SB_Date.SeasonString;
            }

            // The same find-or-create header sequence is used here with report number 218.
            OD_BB_BSY dataBSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 218, strSSSQ);
            if (dataBSY == null)
            {
                OD_BB_BSY data = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 218,
                    SSSQ = strSSSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, bbbs)
                };
                BLLInstance.CreateOD_BB_BSY().Add(data);
                dataBSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 218, strSSSQ);
            }
            if (dataBSY != null)
            {
                dataBSY.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, bbbs);
                BLLInstance.CreateOD_BB_BSY().Update(dataBSY);

                List<OD_XF_Com_Jmmxb> listData = new List<OD_XF_Com_Jmmxb>();
                // Detail rows run from sheet row 7 to the last row, with LC = r + 1. For example,
                // a 9-row sheet yields LC 1 and 2 from rows 7 and 8. With 7 rows or fewer the list
                // stays empty, and the empty list is still passed to DeleteAddTran.
                for (int r = 0; r < sv.Rows.Count - 7; r++)
                {
                    // The trimmed column 4 text is used twice: JmxmDM keeps at most its first 12
                    // characters, while JmxmMC stores the whole text. For example, a 20-character
                    // entry gives a 12-character JmxmDM. The product code comes from
                    // OD_BB_TextToCode applied to the column 0 text, and both JmlxDM and JmlxMC
                    // are always empty.
                    string jmxmmc = sv.Cells[r + 7, 4].Text.Trim();
                    listData.Add(new OD_XF_Com_Jmmxb
                    {
                        BXH = dataBSY.BXH,
                        LC = r + 1,
                        YSXFPDM = OD_BB_TextToCode.OD_XF_CPY_XFPDM(sv.Cells[r + 7, 0].Text.Trim()),
                        YSXFPMC = sv.Cells[r + 7, 0].Text.Trim(),
                        JmxzDM = sv.Cells[r + 7, 2].Text.Trim(),
                        JmxzMC = sv.Cells[r + 7, 3].Text.Trim(),
                        JmxmDM = jmxmmc.Length > 12 ? jmxmmc.Substring(0, 12) : jmxmmc,
                        JmxmMC = sv.Cells[r + 7, 4].Text.Trim(),
                        JmlxDM = string.Empty,
                        JmlxMC = string.Empty,
                        JMJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[r + 7, 5].Text),
                        SYSL_CJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[r + 7, 6].Text),
                        JMSL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[r + 7, 7].Text),
                        SYSL_CL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[r + 7, 8].Text),
                        JMSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[r + 7, 9].Text)
                    });
                }
                // The whole list, empty or not, goes to one DeleteAddTran call keyed by the
                // header's BXH.
                BLLInstance.CreateOD_XF_Com_Jmmxb().DeleteAddTran(dataBSY.BXH, listData);
            }
            // As in the other save methods, this log entry is added even when no header record
            // could be obtained.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("消费税-成品油-抵扣税款台账-保存数据");
        }
        #endregion
    }
}
