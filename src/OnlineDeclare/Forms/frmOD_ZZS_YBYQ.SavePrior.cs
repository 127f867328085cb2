/*
 * Copies figures from the active spreadsheet sheet into stored tables and fills one computed row,
 * choosing what to do by the integer report code kept in the sheet's Tag. Each save branch first
 * finds or creates a header record (OD_BB_BSY) keyed by taxpayer number, report code and period
 * string. It then builds a detail list tagged with that header's BXH and hands the header key and
 * the list to DeleteAddTran. SaveSQLJ stores only the cumulative columns of report 100 for the
 * MonthStringP period, and SaveSQSJ stores reports 100, 102, 103, 104 and 117 for the MonthStringL
 * period. LoadSQSJ runs the loader and then SaveSQLJ, while calDKSE reads saved rows of reports
 * 100 and 101 for MonthString and writes seven derived values into report 112's sheet.
 */
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_ZZS_YBYQ : Form, IFormState, Pelbevio.eTax.OnlineDeclare.ClassLib.IOD_SB_DeclareState, IFinalGetData
    {
        /// <summary>
        /// Saves the cumulative columns of report 100 for the MonthStringP period; any sheet whose
        /// Tag is not 100 is ignored.
        /// </summary>
        private void SaveSQLJ()
        {
            // The Tag must hold a boxed int, because the unboxing cast below throws on null or on
            // any other type.
            SheetView sv = this.fpSpread1.ActiveSheet;
            if ((int)sv.Tag == 100)
            {
                string pubSSSQ = OD_SB_Date.MonthStringP;
                // Looks up the header by taxpayer number, report code 100 and period; one header
                // per combination is what every branch here relies on.
                OD_BB_BSY model_bb = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 100, pubSSSQ);
                if (model_bb == null)
                {
                    // A missing header is created with empty JZSJ and QSSJ and the current time as
                    // LRSJ, and SFGSJY comes from FpSOperater.Get_FormulaEn for report 100.
                    model_bb = new OD_BB_BSY()
                    {
                        NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                        BDH = 100,
                        SSSQ = pubSSSQ,
                        LRSJ = System.DateTime.Now,
                        JZSJ = string.Empty,
                        QSSJ = string.Empty,
                        SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, 100)
                    };
                    BLLInstance.CreateOD_BB_BSY().Add(model_bb);
                    // Re-reads the header by the same key so the instance used below carries the
                    // BXH as stored; if this still returns null, nothing is saved.
                    model_bb = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 100, pubSSSQ);
                }
                if (model_bb != null)
                {
                    List<OD_ZZ_ZB> listZB = new List<OD_ZZ_ZB>();
                    // Always builds exactly 38 rows, LC 1 to 38, read from sheet rows 9 to 46 (for
                    // example i = 1 reads row 9 and i = 38 reads row 46).
                    for (int i = 1; i <= 38; i++)
                    {
                        // Only the cumulative columns (sheet columns 4 and 6) are read; both
                        // monthly amounts are stored as 0.00 here, unlike the matching branch in
                        // SaveSQSJ.
                        OD_ZZ_ZB model_zb = new OD_ZZ_ZB()
                        {
                            BXH = model_bb.BXH,
                            LC = i,
                            YBBYS = 0.00M,
                            YBBNLJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 8, 4].Text),
                            JZJTBYS = 0.00M,
                            JZJTBNLJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 8, 6].Text)
                        };
                        listZB.Add(model_zb);
                    }
                    // The whole list goes to DeleteAddTran with the header key, so each of the 38
                    // row numbers is written on every save, zeros included.
                    BLLInstance.CreateOD_ZZ_ZB().DeleteAddTran(model_bb.BXH, listZB);

                    new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("增值税-一般纳税人-主表-保存基础数据的累计数据");
                }
            }
        }

        /// <summary>
        /// Saves the base data of the sheet that is active for the MonthStringL period; the Tag
        /// picks at most one of the five branches (100, 102, 103, 104, 117), and any other Tag
        /// saves nothing.
        /// </summary>
        private void SaveSQSJ()
        {
            string pubSSSQ = OD_SB_Date.MonthStringL;
            SheetView sv = this.fpSpread1.ActiveSheet;
            // Report 100 branch: same header handling as SaveSQLJ, but every one of the four
            // amount columns is read.
            if ((int)sv.Tag == 100) 
            {
                OD_BB_BSY model_bb = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)sv.Tag, pubSSSQ);
                if (model_bb == null)
                {
                    model_bb = new OD_BB_BSY()
                    {
                        NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                        BDH = (int)sv.Tag,
                        SSSQ = pubSSSQ,
                        LRSJ = System.DateTime.Now,
                        JZSJ = string.Empty,
                        QSSJ = string.Empty,
                        SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, (int)sv.Tag)
                    };
                    BLLInstance.CreateOD_BB_BSY().Add(model_bb);
                    model_bb = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)sv.Tag, pubSSSQ);
                }
                if (model_bb != null)
                {
                    // An existing header has its SFGSJY refreshed and is updated, so a re-save
                    // picks up the current value from Get_FormulaEn; a new header is updated right
                    // after being added.
                    model_bb.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, (int)sv.Tag);
                    BLLInstance.CreateOD_BB_BSY().Update(model_bb);

                    List<OD_ZZ_ZB> listZB = new List<OD_ZZ_ZB>();
                    // 38 rows again, sheet rows 9 to 46, reading columns 3 to 6 into the two
                    // monthly and two cumulative fields.
                    for (int i = 1; i <= 38; i++)
                    {
                        OD_ZZ_ZB model_zb = new OD_ZZ_ZB()
                        {
                            BXH = model_bb.BXH,
                            LC = i,
                            YBBYS = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 8, 3].Text),
                            YBBNLJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 8, 4].Text),
                            JZJTBYS = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 8, 5].Text),
                            JZJTBNLJ=OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 8, 6].Text)
                        };
                        this.fpSpread1.StopCellEditing();
                        listZB.Add(model_zb);
                    }
                    BLLInstance.CreateOD_ZZ_ZB().DeleteAddTran(model_bb.BXH, listZB);

                    new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("增值税-一般纳税人-主表-保存基础数据的累计数据");
                }
            }
            ////附表2
            if ((int)sv.Tag == 102)
            {
                 // Report 102 branch; the header steps match the other branches, only the code
                 // changes.
                 int pubReportCode = (int)sv.Tag;
                OD_BB_BSY model_bb = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, pubReportCode, pubSSSQ);
                if (model_bb == null)
                {
                    model_bb = new OD_BB_BSY()
                    {
                        NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                        BDH = pubReportCode,
                        SSSQ = pubSSSQ,
                        LRSJ = System.DateTime.Now,
                        JZSJ = string.Empty,
                        QSSJ = string.Empty,
                        SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, pubReportCode)
                    };
                    BLLInstance.CreateOD_BB_BSY().Add(model_bb);
                    model_bb = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, pubReportCode, pubSSSQ);
                }
                if (model_bb != null)
                {
                    model_bb.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, pubReportCode);                  
                    BLLInstance.CreateOD_BB_BSY().Update(model_bb);

                    List<OD_ZZ_FLZL2> listZL2 = new List<OD_ZZ_FLZL2>();
                    // Builds 37 rows, LC 1 to 37, all with zero count and amounts, so rows not
                    // filled below are stored as zeros.
                    for (int i = 0; i < 37; i++)
                    {
                        OD_ZZ_FLZL2 model = new OD_ZZ_FLZL2();
                        model.BXH = model_bb.BXH;
                        model.LC = i + 1;
                        model.FS = 0;
                        model.JE =  0;
                        model.SE = 0;
                        listZL2.Add(model);
                    }
                    // Only list index 25, which is LC 26, takes values from the sheet: count,
                    // amount and tax from row 35, columns 5 to 7. The count is read as an integer,
                    // the other two as decimals.
                    listZL2[25].FS = OD_DataConvert.GetInt32FromCellText((sv.Cells[35, 5].Text));
                    listZL2[25].JE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[35, 6].Text);
                    listZL2[25].SE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[35, 7].Text);
                    BLLInstance.CreateOD_ZZ_FLZL2().DeleteAddTran(model_bb.BXH, listZL2);

                    new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("增值税-一般纳税人-附表2-保存基础数据");
                }
            }
            ////附表3
            if ((int)sv.Tag == 103)
            {
                // Report 103 branch.
                int pubReportCode = (int)sv.Tag;
                OD_BB_BSY model_bb = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, pubReportCode, pubSSSQ);
                if (model_bb == null)
                {
                    model_bb = new OD_BB_BSY()
                    {
                        NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                        BDH = pubReportCode,
                        SSSQ = pubSSSQ,
                        LRSJ = System.DateTime.Now,
                        JZSJ = string.Empty,
                        QSSJ = string.Empty,
                        SFGSJY =FpSOperater.Get_FormulaEn(pubXMLFileLst, pubReportCode)
                    };
                    BLLInstance.CreateOD_BB_BSY().Add(model_bb);
                    model_bb = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, pubReportCode, pubSSSQ);
                }
                if (model_bb != null)
                {
                    model_bb.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, pubReportCode);
                    BLLInstance.CreateOD_BB_BSY().Update(model_bb);

                    List<OD_ZZ_FLZL3> listZL3 = new List<OD_ZZ_FLZL3>();
                    // Eight rows, LC 1 to 8, read from sheet rows 7 to 14 (i + 6).
                    for (int i = 1; i <= 8; i++)
                    {
                        // Only QCYE comes from the sheet (column 3); every other amount is stored
                        // as zero.
                        OD_ZZ_FLZL3 model = new OD_ZZ_FLZL3()
                        {
                            BXH = model_bb.BXH,
                            LC = i,
                            MSXSE = 0,
                            QCYE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 3].Text),
                            BQFSE =0,
                            BQYKCJE = 0,
                            BQSJKCJE = 0,
                            QMYE = 0
                        };
                        this.fpSpread1.StopCellEditing();
                        listZL3.Add(model);
                    }
                    BLLInstance.CreateOD_ZZ_FLZL3().DeleteAddTran(model_bb.BXH, listZL3);

                    new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("增值税-一般纳税人-附表3-保存期末余额基础数据");
                }
            }
            ////附表4
            if ((int)sv.Tag == 104)
            {
                // Report 104 branch.
                int pubReportCode = (int)sv.Tag;
                OD_BB_BSY model_bb = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, pubReportCode, pubSSSQ);
                if (model_bb == null)
                {
                    model_bb = new OD_BB_BSY()
                    {
                        NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                        BDH = pubReportCode,
                        SSSQ = pubSSSQ,
                        LRSJ = System.DateTime.Now,
                        JZSJ = string.Empty,
                        QSSJ = string.Empty,
                        SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, pubReportCode)
                    };
                    BLLInstance.CreateOD_BB_BSY().Add(model_bb);
                    model_bb = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, pubReportCode, pubSSSQ);
                }
                if (model_bb != null)
                {
                    model_bb.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, pubReportCode);
                    BLLInstance.CreateOD_BB_BSY().Update(model_bb);

                    List<OD_ZZ_FLZL4> listZL4 = new List<OD_ZZ_FLZL4>();
                    // Two rows are always written; LC 1 takes QCYE and BQFSE from sheet row 6,
                    // columns 2 and 3, and LC 2 is all zeros.
                    for (int i = 1; i <= 2; i++)
                    {
                        OD_ZZ_FLZL4 model = new OD_ZZ_FLZL4();
                        model.BXH = model_bb.BXH;
                        model.LC = i;
                        if (i == 1)
                        {
                            model.QCYE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 2].Text);
                            model.BQFSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 3].Text);
                        }
                        else
                        {
                            model.QCYE = 0;
                            model.BQFSE = 0;
                        }
                        // The deduction and closing amounts are zero on both rows.
                        model.BQYDJSE = 0;
                        model.BQSJDJSE = 0;
                        model.QMYE = 0;
                        this.fpSpread1.StopCellEditing();
                        listZL4.Add(model);
                    }
                    BLLInstance.CreateOD_ZZ_FLZL4().DeleteAddTran(model_bb.BXH, listZL4);

                    new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("增值税-一般纳税人-附表4-保存数据");
                }
            }
            ////税负分析
            if ((int)sv.Tag == 117)
            {
                // Report 117 branch; unlike the others it also stamps LRSJ with the current time
                // before updating the header.
                int pubReportCode = (int)sv.Tag;
                OD_BB_BSY model_bb = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, pubReportCode, pubSSSQ);
                if (model_bb == null)
                {
                    model_bb = new OD_BB_BSY()
                    {
                        NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                        BDH = pubReportCode,
                        SSSQ = pubSSSQ,
                        LRSJ = System.DateTime.Now,
                        JZSJ = string.Empty,
                        QSSJ = string.Empty,
                        SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, pubReportCode)
                    };
                    BLLInstance.CreateOD_BB_BSY().Add(model_bb);
                    model_bb = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, pubReportCode, pubSSSQ);
                }
                if (model_bb != null)
                {
                    model_bb.LRSJ = System.DateTime.Now;
                    model_bb.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, pubReportCode);

                    BLLInstance.CreateOD_BB_BSY().Update(model_bb);

                    #region "数据保存处理"
                    List<OD_ZZ_Ygzsffx> listYgzsFFX = new List<OD_ZZ_Ygzsffx>();
                    // Data rows begin at sheet row 7, so the count is RowCount minus 7; with
                    // RowCount 20 this reads rows 7 to 19 as LC 1 to 13.
                    for (int i = 0; i < this.fpSpread1.ActiveSheet.RowCount - 7; i++)
                    {
                        // The project code is the first six characters of the trimmed column 0
                        // text for every row after the first; the first row (i = 0) keeps its
                        // whole trimmed text.
                        string SL_DM = (i > 0) ? this.fpSpread1.ActiveSheet.Cells[i + 7, 0].Text.Trim().Substring(0, 6) : this.fpSpread1.ActiveSheet.Cells[i + 7, 0].Text.Trim();
                        // Reads the rate from Value rather than Text. A cell with no value gives
                        // an empty string.
                        decimal SL = OD_DataConvert.GetDecimalFromCellText(Convert.ToString((fpSpread1.ActiveSheet.Cells[i + 7, 1]).Value));
                        decimal YYSSE = OD_DataConvert.GetDecimalFromCellText(this.fpSpread1.ActiveSheet.Cells[i + 7, 2].Text.Trim());
                        // XMMC stores the full trimmed column 0 text, while XMDM holds the
                        // shortened code; columns 3 to 16 fill the remaining amounts in order.
                        OD_ZZ_Ygzsffx myygzffx = new OD_ZZ_Ygzsffx()
                        {
                            BXH = model_bb.BXH,
                            LC = i + 1,
                            XMDM = SL_DM,
                            XMMC = this.fpSpread1.ActiveSheet.Cells[i + 7, 0].Text.Trim(),
                            ZzSlOrZsl = SL,
                            YysSl = YYSSE,
                            ZZ_Bhsxse = OD_DataConvert.GetDecimalFromCellText(this.fpSpread1.ActiveSheet.Cells[i + 7, 3].Text.Trim()),
                            ZZ_Xxse = OD_DataConvert.GetDecimalFromCellText(this.fpSpread1.ActiveSheet.Cells[i + 7, 4].Text.Trim()),
                            ZZ_Jshj = OD_DataConvert.GetDecimalFromCellText(this.fpSpread1.ActiveSheet.Cells[i + 7, 5].Text.Trim()),
                            ZZ_Bqsjkcje = OD_DataConvert.GetDecimalFromCellText(this.fpSpread1.ActiveSheet.Cells[i + 7, 6].Text.Trim()),
                            ZZ_KchHsxse = OD_DataConvert.GetDecimalFromCellText(this.fpSpread1.ActiveSheet.Cells[i + 7, 7].Text.Trim()),
                            ZZ_KchXxse = OD_DataConvert.GetDecimalFromCellText(this.fpSpread1.ActiveSheet.Cells[i + 7, 8].Text.Trim()),
                            ZZ_Ynse = OD_DataConvert.GetDecimalFromCellText(this.fpSpread1.ActiveSheet.Cells[i + 7, 9].Text.Trim()),
                            YY_Qcye = OD_DataConvert.GetDecimalFromCellText(this.fpSpread1.ActiveSheet.Cells[i + 7, 10].Text.Trim()),
                            YY_Bqfse = OD_DataConvert.GetDecimalFromCellText(this.fpSpread1.ActiveSheet.Cells[i + 7, 11].Text.Trim()),
                            YY_Bqykcje = OD_DataConvert.GetDecimalFromCellText(this.fpSpread1.ActiveSheet.Cells[i + 7, 12].Text.Trim()),
                            YY_Bqsjkcje = OD_DataConvert.GetDecimalFromCellText(this.fpSpread1.ActiveSheet.Cells[i + 7, 13].Text.Trim()),
                            YY_Qmye = OD_DataConvert.GetDecimalFromCellText(this.fpSpread1.ActiveSheet.Cells[i + 7, 14].Text.Trim()),
                            YY_Ysyye = OD_DataConvert.GetDecimalFromCellText(this.fpSpread1.ActiveSheet.Cells[i + 7, 15].Text.Trim()),
                            YY_Ynse = OD_DataConvert.GetDecimalFromCellText(this.fpSpread1.ActiveSheet.Cells[i + 7, 16].Text.Trim()),
                        };
                        listYgzsFFX.Add(myygzffx);
                    }
                    // The list size follows the sheet's current row count, not a fixed number.
                    BLLInstance.CreateOD_ZZ_Ygzsffx().DeleteAddTran(model_bb.BXH, listYgzsFFX);
                    #endregion 

                    new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("增值税-一般纳税人-税负分析表-基础数据(上期数据)保存");
                }
            }
        }

        /// <summary>
        /// Order matters: the loader runs first, and SaveSQLJ then reads whatever sheet is active
        /// and saves its cumulative columns only if that sheet's Tag is 100.
        /// </summary>
        private void LoadSQSJ()
        {
            this.LoadzzsYBSQSJ_DB();

            this.SaveSQLJ();
        }

        /// <summary>
        /// Fills the seven cells of row 5 on the report 112 sheet from stored data; any other Tag
        /// leaves the sheet unchanged.
        /// </summary>
        private void calDKSE(SheetView sv)
        {
            if ((int)sv.Tag == 112)
            {
                // Reads for the MonthString period, not the P or L periods used by the save
                // methods.
                string msssq = OD_SB_Date.MonthString;

                decimal? dKCS, dYBZZS, dBQFSE, dZZZE1, ZZZE, JZSE, YNSE;
                // Header of report 100 provides the main table rows, and the header of report 101
                // provides the rows of the first attached table.
                OD_BB_BSY model_bsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 100, msssq);
                OD_BB_BSY model_bsy3 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 101, msssq);
                if (model_bsy != null)
                {
                    // The list is indexed by position, so indices 10, 12 and 17 assume the
                    // returned rows come back in LC order with at least 18 rows present.
                    List<OD_ZZ_ZB> listZB = BLLFactory.BLLInstance.CreateOD_ZZ_ZB().GetModelList("BXH=" + model_bsy.BXH);
                    dKCS= listZB[12].YBBNLJ;
                    dYBZZS = listZB[10].YBBYS;
                    dBQFSE = listZB[17].YBBYS;
                    List<OD_ZZ_FLZL1> listFB11;
                    if (model_bsy3 != null)
                    {
                        listFB11 = BLLFactory.BLLInstance.CreateOD_ZZ_FLZL1().GetModelList("BXH=" + model_bsy3.BXH);
                        // A zero base amount gives a ratio of 0 instead of dividing by zero.
                        if (dYBZZS == 0)
                        {
                            dZZZE1 = 0;
                        }
                        else
                        {
                            // Ratio = (index 0 + index 2 - index 6 of HJ_YNSE) / dYBZZS; for
                            // example (300 + 300 - 100) / 10000 = 0.05. Any null operand makes the
                            // ratio null.
                            dZZZE1 = ((listFB11[0].HJ_YNSE + listFB11[2].HJ_YNSE)-( listFB11[6].HJ_YNSE)) / dYBZZS;
                        }
                    }
                    else
                    {
                        // With no report 101 header the ratio is 0.
                        dZZZE1 = 0;
                    }

                   
                    // Lifted comparison on nullable decimals is false when either side is null, so
                    // a null goes to the else branch and gives a null ZZZE.
                    if (dBQFSE > dYBZZS && dBQFSE.HasValue && dYBZZS.HasValue)
                    {
                        ZZZE = 0;
                    }
                    else
                    {
                        // Example: (10000 - 2000) * 0.05 = 400.
                        ZZZE = (dYBZZS - dBQFSE) * dZZZE1;
                    }
                    // JZSE is the smaller of dKCS and ZZZE; with dKCS = 500 and ZZZE = 400 it is
                    // 400. If either value is null, JZSE takes dKCS.
                    if (dKCS > ZZZE && dKCS.HasValue && ZZZE.HasValue)
                        JZSE = ZZZE;
                    else
                        JZSE = dKCS;

                    // Continuing the example, 500 - 400 = 100; when JZSE equals dKCS, YNSE is 0.
                    YNSE = dKCS - JZSE;
                }
                else
                {
                    // With no report 100 header every value is shown as 0.0.
                    YNSE = 0.0M;
                    JZSE = YNSE;
                    ZZZE = YNSE;
                    dZZZE1 = YNSE;
                    dBQFSE = YNSE;
                    dYBZZS = YNSE;
                    dKCS = YNSE;
                }

                // A null nullable decimal turns into an empty string through ToString, so null
                // results appear as blank cells.
                sv.Cells[5, 0].Text = dKCS.ToString();
                sv.Cells[5, 1].Text = dYBZZS.ToString();
                sv.Cells[5, 2].Text = dBQFSE.ToString();
                sv.Cells[5, 3].Text = dZZZE1.ToString();
                sv.Cells[5, 4].Text = ZZZE.ToString();
                sv.Cells[5, 5].Text = JZSE.ToString();
                sv.Cells[5, 6].Text = YNSE.ToString();
            }
        }
    }
}
