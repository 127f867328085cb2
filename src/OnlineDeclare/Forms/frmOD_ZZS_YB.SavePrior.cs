/*
 * Saves spreadsheet figures for the active sheet into stored records, and fills sheet 112 with
 * values computed from records already saved for forms 100 and 101. Each save first looks up a
 * header by taxpayer number, form number (taken from the sheet's Tag) and a period string,
 * creating and re-reading it when missing so that it carries a BXH. It then builds a full list of
 * detail rows stamped with that BXH, hands the list to DeleteAddTran, and writes an operation log
 * entry. All methods share fpSpread1, PublicInfo.Sys_Comp.NSRSBH and, for the SFGSJY string,
 * pubXMLFileLst. LoadSQSJ chains a load and then SaveSQLJ, so the sheet must hold the data before
 * it is read.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.DBUtility;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.Common.Utility;
using BLLInstance = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_ZZS_YB : Form, Pelbevio.eTax.Common.Interface.IFormState, IOD_SB_DeclareState, Pelbevio.eTax.Common.Interface.IFinalGetData
    {

        #region 特殊计算（给每个升级单元中特定的nColde 设置税率）税率  0.16
        /// <summary>
        /// Picks a fixed rate by row number: 7 and 8 give 0.16, 9 gives 0.13, 10 and 11 give 0.1,
        /// 12 gives 0.06, 16 and 17 give 0.05, 18 gives 0.04, and 19 and 20 give 0.03.
        /// </summary>
        private decimal getsl_1610(int i)
        {
            // Result for every number the switch does not list, including 13 to 15, negatives and
            // anything above 20.
            decimal retn = 0.00M;
            switch (i)
            {
                case 7:
                    retn = 0.16M;
                    break;
                case 8:
                    retn = 0.16M;
                    break;
                case 9:
                    retn = 0.13M;
                    break;
                case 10:
                    retn = 0.1M;
                    break;
                case 11:
                    retn = 0.1M;
                    break;
                case 12:
                    retn = 0.06M;
                    break;

                case 16:
                    retn = 0.05M;
                    break;
                case 17:
                    retn = 0.05M;
                    break;
                case 18:
                    retn = 0.04M;
                    break;
                case 19:
                    retn = 0.03M;
                    break;
                case 20:
                    retn = 0.03M;
                    break;
            }

            return retn;
        }
        #endregion
        #region 变动
        private void calDKSE(FarPoint.Win.Spread.SheetView sv)
        {
            // Only the sheet tagged 112 is filled, and any other sheet is left untouched. Tag is
            // unboxed to int, so a sheet whose Tag is not a boxed int throws InvalidCastException.
            if ((int)sv.Tag == 112)
            {
                string month = OD_SB_Date.MonthString;
                // Both headers are looked up for the same company and the MonthString period. Form
                // 100 supplies the three amounts and form 101 supplies the numerator of the rate.
                OD_BB_BSY zbHeader = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 100, month);
                OD_BB_BSY flzl1Header = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 101, month);
                decimal? ybbnlj;
                decimal? ybbys;
                decimal? ybbys18;
                decimal? rate;
                decimal? calcSE;
                decimal? minSE;
                decimal? restSE;
                if (zbHeader != null)
                {
                    // Rows are addressed by list position (12, 10 and 17), so the list for this
                    // header must hold at least 18 entries or the indexer throws.
                    List<OD_ZZ_ZB> modelList = BLLInstance.CreateOD_ZZ_ZB().GetModelList("BXH=" + zbHeader.BXH);
                    ybbnlj = modelList[12].YBBNLJ;
                    ybbys = modelList[10].YBBYS;
                    ybbys18 = modelList[17].YBBYS;
                    if (flzl1Header != null)
                    {
                        List<OD_ZZ_FLZL1> flzl1Rows = BLLInstance.CreateOD_ZZ_FLZL1().GetModelList("BXH=" + flzl1Header.BXH);
                        // The zero test prevents a DivideByZeroException. A null ybbys compares
                        // unequal to 0, so it reaches the division and rate becomes null.
                        if (ybbys != 0)
                        {
                            // Example: HJ_YNSE values of 1300, 200 and 100 at positions 0, 2 and
                            // 6, with ybbys at 10000, give (1300 + 200 - 100) / 10000 = 0.14.
                            rate = (flzl1Rows[0].HJ_YNSE + flzl1Rows[2].HJ_YNSE - flzl1Rows[6].HJ_YNSE) / ybbys;
                        }
                        else
                        {
                            rate = 0M;
                        }
                    }
                    else
                    {
                        // A missing form 101 header gives a rate of 0, so calcSE, and therefore
                        // minSE, become 0 whenever ybbys and ybbnlj hold values.
                        rate = 0M;
                    }

                    // With nullable decimals, a comparison that involves null is false. A null
                    // ybbys18 or ybbys therefore goes to the else branch, where the arithmetic
                    // yields a null calcSE.
                    if (ybbys18 > ybbys)
                    {
                        calcSE = 0M;
                    }
                    else
                    {
                        calcSE = (ybbys - ybbys18) * rate;
                    }
                    // Takes the smaller of ybbnlj and calcSE, falling back to ybbnlj when either
                    // is null. Example: ybbnlj 500, ybbys 10000, ybbys18 4000 and rate 0.14 give
                    // calcSE 840, minSE 500 and restSE 0.
                    minSE = (ybbnlj > calcSE) ? calcSE : ybbnlj;
                    restSE = ybbnlj - minSE;
                }
                else
                {
                    // With no form 100 header for the period, every result is 0, so row 5 is still
                    // overwritten, this time with zeros.
                    decimal? zero = 0M;
                    restSE = zero;
                    minSE = zero;
                    calcSE = zero;
                    rate = zero;
                    ybbys18 = zero;
                    ybbys = zero;
                    ybbnlj = zero;
                }
                // Results go to sheet row 5, columns 0 to 6, in the order they were computed.
                // Convert.ToString on a null nullable decimal returns an empty string, so null
                // results leave the cell blank.
                sv.Cells[5, 0].Text = Convert.ToString(ybbnlj);
                sv.Cells[5, 1].Text = Convert.ToString(ybbys);
                sv.Cells[5, 2].Text = Convert.ToString(ybbys18);
                sv.Cells[5, 3].Text = Convert.ToString(rate);
                sv.Cells[5, 4].Text = Convert.ToString(calcSE);
                sv.Cells[5, 5].Text = Convert.ToString(minSE);
                sv.Cells[5, 6].Text = Convert.ToString(restSE);
            }
        }
        #endregion

        #region 保存数据

        #region 基础数据 保存
        /// <summary>
        /// 保存累计数据
        /// </summary>
        private void SaveSQLJ()
        {
            // Works on whichever sheet is active, and only the sheet tagged 100 is saved.
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            if (((int)sv.Tag) == 100)
            {
                // Uses the MonthStringP period, whereas SaveSQSJ uses MonthStringL, so the two
                // methods key their headers by different period strings.
                string month = OD_SB_Date.MonthStringP;
                // When no header exists, one is created with empty JZSJ and QSSJ, the current time
                // in LRSJ, and the SFGSJY string built from pubXMLFileLst for form 100.
                OD_BB_BSY header = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 100, month);
                if (header == null) //入库
                {
                    if (header == null)
                    {
                        header = new OD_BB_BSY();
                        header.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                        header.BDH = 100;
                        header.SSSQ = month;
                        header.LRSJ = new DateTime?(DateTime.Now);
                        header.JZSJ = string.Empty;
                        header.QSSJ = string.Empty;
                        header.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, 100);
                        BLLInstance.CreateOD_BB_BSY().Add(header);
                        // The header is read back after Add so that header carries the BXH the store
                        // assigned. The detail rows are keyed by that value.
                        header = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 100, month);
                    }
                }

                // A null here means the read-back after Add found nothing, and then nothing is
                // saved. An existing header is used as it is; unlike SaveSQSJ, this method does
                // not recompute or update its SFGSJY.
                if (header != null)
                {
                    List<OD_ZZ_ZB> modelList = new List<OD_ZZ_ZB>();
                    // Builds exactly 38 rows, LC 1 to 38, from sheet rows 9 to 46 (sheet row = LC
                    // + 8). Only the cumulative columns 4 and 6 are read, and both monthly amounts
                    // are stored as 0.
                    for (int i = 1; i <= 38; i++)
                    {
                        OD_ZZ_ZB item = new OD_ZZ_ZB();
                        item.BXH = header.BXH;
                        item.LC = i;
                        item.YBBYS = 0.00M;

                        item.YBBNLJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 8, 4].Text);

                        item.JZJTBYS = 0.00M;
                        item.JZJTBNLJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 8, 6].Text);
                        modelList.Add(item);
                    }
                    // The complete 38-row list goes to DeleteAddTran in one call, together with
                    // the header's BXH.
                    BLLInstance.CreateOD_ZZ_ZB().DeleteAddTran(header.BXH, modelList);
                    // The log entry is written only after the rows have been handed to
                    // DeleteAddTran.
                    new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("增值税-一般纳税人-主表-保存基础数据的累计数据");
                }

            }
        }

        /// <summary>
        /// 保存上期数据
        /// </summary>
        private void SaveSQSJ()
        {
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            // Every branch below uses the MonthStringL period and is chosen by the active sheet's
            // Tag, so at most one branch runs per call.
            string month = OD_SB_Date.MonthStringL;


            #region 一般纳税人 主表 保存
            if (((int)sv.Tag) == 100)
            {
                OD_BB_BSY header = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 100, month);
                if (header == null) //入库
                {
                    if (header == null)
                    {
                        header = new OD_BB_BSY();
                        header.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                        header.BDH = 100;
                        header.SSSQ = month;
                        header.LRSJ = new DateTime?(DateTime.Now);
                        header.JZSJ = string.Empty;
                        header.QSSJ = string.Empty;
                        header.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, 100);
                        BLLInstance.CreateOD_BB_BSY().Add(header);
                        header = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 100, month);
                    }
                }
                if (header != null)
                {


                    // A header, whether found or just created, gets its SFGSJY recomputed and
                    // written back through Update before its detail rows are built.
                    header.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, 100);
                    BLLInstance.CreateOD_BB_BSY().Update(header);


                    List<OD_ZZ_ZB> modelList = new List<OD_ZZ_ZB>();
                    // Same 38-row layout as SaveSQLJ (sheet row = LC + 8), but here all four
                    // amount columns, 3 to 6, are read from the sheet.
                    for (int i = 1; i <= 38; i++)
                    {
                        OD_ZZ_ZB item = new OD_ZZ_ZB();
                        item.BXH = header.BXH;
                        item.LC = i;

                        item.YBBYS = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 8, 3].Text);

                        item.YBBNLJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 8, 4].Text);

                        item.JZJTBYS = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 8, 5].Text);

                        item.JZJTBNLJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 8, 6].Text);

                        fpSpread1.StopCellEditing();
                        modelList.Add(item);
                    }
                    BLLInstance.CreateOD_ZZ_ZB().DeleteAddTran(header.BXH, modelList);
                    new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("增值税-一般纳税人-主表-保存基础数据的累计数据");
                }
            }
            #endregion

            #region 附表 ----2保存
            if (((int)sv.Tag) == 102)
            {
                // nBDH serves as the form number for the header lookup, the new header's BDH and
                // the SFGSJY string.
                int nBDH = (int)sv.Tag;
                OD_BB_BSY header = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, nBDH, month);
                if (header == null) //入库
                {
                    header = new OD_BB_BSY();
                    header.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                    header.BDH = nBDH;
                    header.SSSQ = month;
                    header.LRSJ = new DateTime?(DateTime.Now);
                    header.JZSJ = string.Empty;
                    header.QSSJ = string.Empty;
                    header.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, nBDH);
                    BLLInstance.CreateOD_BB_BSY().Add(header);
                    header = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, nBDH, month);
                }
                if (header != null)
                {


                    header.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, nBDH);
                    BLLInstance.CreateOD_BB_BSY().Update(header);


                    List<OD_ZZ_FLZL2> modelList = new List<OD_ZZ_FLZL2>();
                    // All 37 rows, LC 1 to 37, start with FS, JE and SE at zero so that the stored
                    // set is always complete.
                    for (int i = 0; i < 37; i++)
                    {
                        OD_ZZ_FLZL2 item = new OD_ZZ_FLZL2();
                        item.BXH = header.BXH;
                        item.LC = i + 1;

                        item.FS = 0;
                        item.JE = 0;
                        item.SE = 0;



                        modelList.Add(item);
                    }

                    // Only list index 25, which is LC 26, takes values from the sheet, from row
                    // 35, columns 5 to 7. FS is parsed as an integer, while JE and SE are parsed
                    // as decimals.
                    modelList[25].FS = OD_DataConvert.GetInt32FromCellText(sv.Cells[35, 5].Text);
                    modelList[25].JE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[35, 6].Text);
                    modelList[25].SE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[35, 7].Text);



                    BLLInstance.CreateOD_ZZ_FLZL2().DeleteAddTran(header.BXH, modelList);
                    new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("增值税-一般纳税人-附表2-保存基础数据");
                }
            }
            #endregion

            #region 附表 ----3保存
            if (((int)sv.Tag) == 103)
            {
                int nBDH = (int)sv.Tag;
                OD_BB_BSY header = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, nBDH, month);
                if (header == null) //入库
                {
                    header = new OD_BB_BSY();
                    header.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                    header.BDH = nBDH;
                    header.SSSQ = month;
                    header.LRSJ = new DateTime?(DateTime.Now);
                    header.JZSJ = string.Empty;
                    header.QSSJ = string.Empty;
                    header.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, nBDH);
                    BLLInstance.CreateOD_BB_BSY().Add(header);
                    header = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, nBDH, month);
                }
                if (header != null)
                {
                    header.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, nBDH);
                    BLLInstance.CreateOD_BB_BSY().Update(header);


                    List<OD_ZZ_FLZL3> modelList = new List<OD_ZZ_FLZL3>();
                    // Eight rows, LC 1 to 8, read only QCYE, from column 3 of sheet rows 7 to 14
                    // (sheet row = LC + 6). Every other amount is stored as 0.
                    for (int i = 1; i <= 8; i++)
                    {
                        OD_ZZ_FLZL3 item = new OD_ZZ_FLZL3();
                        item.BXH = header.BXH;
                        item.LC = i;

                        item.MSXSE = 0.00M;

                        item.QCYE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 3].Text);

                        item.BQFSE = 0.00M;
                        item.BQYKCJE = 0.00M;
                        item.BQSJKCJE = 0.00M;
                        item.QMYE = 0.00M;
                        fpSpread1.StopCellEditing();
                        modelList.Add(item);
                    }
                    BLLInstance.CreateOD_ZZ_FLZL3().DeleteAddTran(header.BXH, modelList);
                    new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("增值税-一般纳税人-附表3-保存期末余额基础数据");
                }
            }
            #endregion

            #region 附表 ----4保存
            if (((int)sv.Tag) == 104)
            {
                int nBDH = (int)sv.Tag;
                OD_BB_BSY header = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, nBDH, month);
                if (header == null) //入库
                {
                    header = new OD_BB_BSY();
                    header.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                    header.BDH = nBDH;
                    header.SSSQ = month;
                    header.LRSJ = new DateTime?(DateTime.Now);
                    header.JZSJ = string.Empty;
                    header.QSSJ = string.Empty;
                    header.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, nBDH);
                    BLLInstance.CreateOD_BB_BSY().Add(header);
                    header = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, nBDH, month);
                }
                if (header != null)
                {

                    header.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, nBDH);
                    BLLInstance.CreateOD_BB_BSY().Update(header);


                    List<OD_ZZ_FLZL4> modelList = new List<OD_ZZ_FLZL4>();
                    for (int i = 1; i <= 2; i++)
                    {
                        OD_ZZ_FLZL4 item = new OD_ZZ_FLZL4();
                        item.BXH = header.BXH;
                        item.LC = i;

                        // Only LC 1 reads the sheet, taking QCYE and BQFSE from row 6, columns 2
                        // and 3. LC 2 is stored with zero amounts.
                        if (i == 1)
                        {
                            item.QCYE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 2].Text);

                            item.BQFSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 3].Text);
                        }
                        else
                        {
                            item.QCYE = 0.00M;
                            item.BQFSE = 0.00M;
                        }
                        item.BQYDJSE = 0.00M;
                        item.BQSJDJSE = 0.00M;
                        item.QMYE = 0.00M;
                        fpSpread1.StopCellEditing();
                        modelList.Add(item);
                    }
                    BLLInstance.CreateOD_ZZ_FLZL4().DeleteAddTran(header.BXH, modelList);
                    new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("增值税-一般纳税人-附表4-保存数据");
                }
            }
            #endregion

            #region 附表 ----5（税负率） 保存
            if (((int)sv.Tag) == 117)
            {
                int nBDH = (int)sv.Tag;
                OD_BB_BSY header = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, nBDH, month);
                if (header == null) //入库
                {
                    header = new OD_BB_BSY();
                    header.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                    header.BDH = nBDH;
                    header.SSSQ = month;
                    header.LRSJ = new DateTime?(DateTime.Now);
                    header.JZSJ = string.Empty;
                    header.QSSJ = string.Empty;
                    header.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, nBDH);
                    BLLInstance.CreateOD_BB_BSY().Add(header);
                    header = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, nBDH, month);
                }
                if (header != null)
                {
                    // This branch alone also resets LRSJ to the current time before the header is
                    // updated.
                    header.LRSJ = new DateTime?(DateTime.Now);
                    header.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, nBDH);
                    BLLInstance.CreateOD_BB_BSY().Update(header);


                    List<OD_ZZ_Ygzsffx> modelList = new List<OD_ZZ_Ygzsffx>();
                    // Rows run from sheet row 7 to the last row, so the list length follows
                    // RowCount. With 7 rows or fewer, no rows are built and an empty list is
                    // passed on.
                    for (int i = 0; i < (sv.RowCount - 7); i++)
                    {
                        // The first data row keeps its full trimmed column-0 text as the code,
                        // while later rows use its first six characters. A later row whose trimmed
                        // text is shorter than six characters makes Substring throw
                        // ArgumentOutOfRangeException.
                        string strcode = (i > 0) ? sv.Cells[i + 7, 0].Text.Trim().Substring(0, 6) : sv.Cells[i + 7, 0].Text.Trim();

                        // Column 1 is read through Value, not Text; a cell with no value gives "".
                        decimal decimalClean = OD_DataConvert.GetDecimalFromCellText(Convert.ToString(sv.Cells[i + 7, 1].Value));
                        // Column 2, unlike column 1, is read through its trimmed Text and goes to
                        // YysSl.
                        decimal bad = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 2].Text.Trim());


                        OD_ZZ_Ygzsffx item = new OD_ZZ_Ygzsffx();
                        item.BXH = header.BXH;
                        item.LC = i + 1;
                        item.XMDM = strcode;
                        // XMMC always keeps the full trimmed text, whereas XMDM holds the possibly
                        // shortened code.
                        item.XMMC = sv.Cells[i + 7, 0].Text.Trim();
                        item.ZzSlOrZsl = decimalClean;
                        item.YysSl = bad;
                        // Columns 3 to 9 fill the ZZ_ amounts and columns 10 to 16 fill the YY_
                        // amounts, each trimmed before parsing.
                        item.ZZ_Bhsxse = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 3].Text.Trim());
                        item.ZZ_Xxse = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 4].Text.Trim());
                        item.ZZ_Jshj = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 5].Text.Trim());
                        item.ZZ_Bqsjkcje = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 6].Text.Trim());
                        item.ZZ_KchHsxse = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 7].Text.Trim());
                        item.ZZ_KchXxse = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 8].Text.Trim());
                        item.ZZ_Ynse = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 9].Text.Trim());

                        item.YY_Qcye = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 10].Text.Trim());
                        item.YY_Bqfse = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 11].Text.Trim());
                        item.YY_Bqykcje = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 12].Text.Trim());
                        item.YY_Bqsjkcje = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 13].Text.Trim());
                        item.YY_Qmye = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 14].Text.Trim());
                        item.YY_Ysyye = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 15].Text.Trim());
                        item.YY_Ynse = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 16].Text.Trim());

                        modelList.Add(item);
                    }
                    // LC follows sheet order from 1, so the stored rows mirror the sheet rows one
                    // for one.
                    BLLInstance.CreateOD_ZZ_Ygzsffx().DeleteAddTran(header.BXH, modelList);
                    new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("增值税-一般纳税人-税负分析表-基础数据(上期数据)保存");
                }
            }
            #endregion

        }
        #endregion

        #endregion

        /// <summary>
        /// 加载上期数据并保存累计数据
        /// </summary>
        private void LoadSQSJ()
        {
            // SaveSQLJ reads the active sheet's cell text at the moment it runs, so it must come
            // after LoadzzsYBSQSJ_DB; reversing the calls would save whatever the sheet held
            // before the load.
            LoadzzsYBSQSJ_DB();
            SaveSQLJ();
        }



    }
}
