/*
 * Recalculates the tax declaration workbook whenever a cell changes, using the active sheet's
 * integer Tag to pick which block of rules applies. While the formula toggle tsbFormula is
 * checked, the main sheet (Tag 100) is refilled from stored attachment records (101, 102, 104) and
 * the prior period's main record. In the same mode, the detail sheets (108–110, 124, 126–129) get
 * their total and per-row formulas rebuilt for the current row count and cached through
 * FpSOperater.CacheFPSFormula. A second block runs whether or not the toggle is on: it applies
 * per-sheet arithmetic, clamps values, and validates identifier and invoice cells on sheets 109,
 * 110 and 124. On a validation failure it shows a message, reopens the cell editor and returns
 * early. The Tag 100 steps depend on their order, because later steps read cells that earlier
 * steps wrote (rows 19, 21 and 26). The class-level fields temp1–temp5, tq_tag, pubIsYZL and
 * pubXMLFileLst are read here.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using Pelbevio.eTax.OnlineDeclare.Model;
using FarPoint.Win.Spread;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.DBUtility;
using NPOI.HSSF.UserModel;
using NPOI.HPSF;
using NPOI.POIFS.FileSystem;
using Ionic.Zip;
using Pelbevio.eTax.TaxService.ClassLib;
using FP_Str_Check = Pelbevio.eTax.TaxService.ClassLib.FP_Str_Check;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_ZZS_YB : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        /// <summary>
        /// Spread Change handler. Blocks that use the edited cell are skipped when e is null. The
        /// Tag 100 blocks, the formula rebuilding and the Tag 104 and 119 logic ignore e and run
        /// either way.
        /// </summary>
        private void fpSpread1_Change(object sender, ChangeEventArgs e)
        {
            // Every block unboxes Tag with (int), so the active sheet's Tag must hold a boxed int.
            // A null Tag throws NullReferenceException, and any other type throws
            // InvalidCastException.
            SheetView sheetView1 = fpSpread1.ActiveSheet;
            // nyq is the period used to look up attachments 101, 102 and 104 in several Tag 100
            // blocks. Other lookups below use OD_SB_Date.MonthString, MonthStringL, MonthStringP
            // or MonthStringLast instead, so the period each lookup uses depends on the line.
            string nyq = GetSq();

            //纳税人经营地与机构所在地不一致 
            string isSetLocalCityCollectionRate = new OD_SB_Config().GetValue(EnumOD_SB_Config.IsSetLocalCityCollectionRate);
            //开启了
            string isSettingLocalCityCollectionRate = new OD_SB_Config().GetValue(EnumOD_SB_Config.isSettingLocalCityCollectionRate);

            // Everything up to the tax calculation block is formula-mode work. When tsbFormula is
            // unchecked, only the second block further down runs.
            if (tsbFormula.Checked)
            {
                OD_SB_Confg model = null;
                if ((int)sheetView1.Tag == 100)
                {
                    model = BLLFactory.BLLInstance.CreateOD_SB_Config().GetModel(PublicInfo.Sys_Comp.NSRSBH, EnumOD_SB_Config.开票机是否为主开票机.ToString());
                }
                // The Tag 100 steps are split into separate checks of the same Tag and run top to
                // bottom. Steps further down read cells that these ones write, so moving a step
                // can change the results.
                if ((int)sheetView1.Tag == 100)
                {
                    string zhuji = null;
                    // zhuji is multiplied in as a decimal factor with Convert.ToDecimal. A
                    // non-empty value that is not numeric throws FormatException, and no catch
                    // surrounds this step.
                    zhuji = new OD_SB_Config().GetValue(EnumOD_SB_Config.开票机是否为主开票机);
                    bool ZZ_YBYZLNoSh = OD_SB_ExtractCheck.GetIsZZ_YBYZLNoSh();
                    // fpSpread1.ActiveSheet is the same sheet as sheetView1, so this reads row 9,
                    // columns 3 and 5, of the sheet being recalculated.
                    decimal totalSaleAndServe = OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[9, 3].Text);//9-3
                    decimal irarbIncomeAndSale = OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[9, 5].Text);//9-5
                    // Row 19 is written only when the config value is present and
                    // GetIsZZ_YBYZLNoSh returns false. Otherwise row 19 keeps whatever it already
                    // holds.
                    if (!string.IsNullOrEmpty(zhuji) && !ZZ_YBYZLNoSh)
                    {
                        // Rounds to two places away from zero. Example: 100.25 × 0.1 = 10.025
                        // becomes 10.03, where banker's rounding would give 10.02.
                        decimal djse = Math.Round(totalSaleAndServe * Convert.ToDecimal(zhuji), 2, MidpointRounding.AwayFromZero);
                        sheetView1.Cells[19, 3].Text = (djse).ToString();  //19-3
                        decimal djseAndOut = Math.Round(irarbIncomeAndSale * Convert.ToDecimal(zhuji), 2, MidpointRounding.AwayFromZero);
                        sheetView1.Cells[19, 5].Text = (djseAndOut).ToString(); //19-5
                    }
                }
                if ((int)sheetView1.Tag == 100)
                {
                    // Runs only when ZZ_YBYWFW is 2. This lookup uses OD_SB_Date.MonthString, not
                    // nyq.
                    if (PublicInfo.Sys_Comp.ZZ_YBYWFW == 2)
                    {
                        OD_BB_BSY flzl2Model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 102, OD_SB_Date.MonthString);
                        if (flzl2Model != null)
                        {
                            List<OD_ZZ_FLZL2> flzl2Lst = BLLFactory.BLLInstance.CreateOD_ZZ_FLZL2().GetModelList("BXH=" + flzl2Model.BXH);
                            if (flzl2Lst.Count > 0)
                            {
                                // temp3 is added to on every change event, while temp4 and temp5
                                // are overwritten each time. The indexes 12, 13 and 19 need at
                                // least 20 records once the list is non-empty.
                                temp3 += OD_DataConvert.GetDecimalFromCellText(flzl2Lst[19].SE.ToString());
                                temp4 = OD_DataConvert.GetDecimalFromCellText(flzl2Lst[12].SE.ToString());
                                temp5 = OD_DataConvert.GetDecimalFromCellText(flzl2Lst[13].SE.ToString());
                                // Row 20 column 3 becomes temp4 minus the current value in row 20
                                // column 5. Row 22 follows the same pattern with temp5. Example:
                                // temp4 500 and column 5 at 120 give 380.
                                sheetView1.Cells[20, 3].Text = (temp4 - OD_DataConvert.GetDecimalFromCellText(sheetView1.Cells[20, 5].Text)).ToString();
                                sheetView1.Cells[22, 3].Text = (temp5 - OD_DataConvert.GetDecimalFromCellText(sheetView1.Cells[22, 5].Text)).ToString();
                            }
                        }
                    }
                }
                if ((int)sheetView1.Tag == 100)
                {
                    // Starts at zero so that a missing attachment 101 or 102 leaves only the part
                    // that was found.
                    decimal xseTotal = new decimal(0);
                    OD_BB_BSY flzl1Model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 101, nyq);
                    if (flzl1Model != null)
                    {
                        List<OD_ZZ_FLZL1> flzl1Lst = BLLFactory.BLLInstance.CreateOD_ZZ_FLZL1().GetModelList("BXH=" + flzl1Model.BXH);
                        // Adds HJ_XSE of list items 8 through 15 and subtracts items 17 and 18.
                        // The list therefore needs at least 19 records, and no Count check guards
                        // this line. Example: items 8–15 summing to 1000 and items 17 and 18 at 30
                        // and 20 give 950.
                        xseTotal = OD_DataConvert.GetDecimalFromCellText((flzl1Lst[8].HJ_XSE + flzl1Lst[9].HJ_XSE + flzl1Lst[10].HJ_XSE + flzl1Lst[11].HJ_XSE
                            + flzl1Lst[12].HJ_XSE + flzl1Lst[13].HJ_XSE + flzl1Lst[14].HJ_XSE + flzl1Lst[15].HJ_XSE
                            - flzl1Lst[17].HJ_XSE - flzl1Lst[18].HJ_XSE).ToString());
                    }
                    OD_BB_BSY flzl2Model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 102, nyq);
                    if (flzl2Model != null)
                    {
                        List<OD_ZZ_FLZL2> flzl2Lst = BLLFactory.BLLInstance.CreateOD_ZZ_FLZL2().GetModelList("BXH=" + flzl2Model.BXH);
                        if (flzl2Lst.Count > 0)
                        {
                            // Adds SE of attachment 102 item 19 to the total. As above, this needs
                            // at least 20 records.
                            xseTotal = xseTotal + OD_DataConvert.GetDecimalFromCellText(flzl2Lst[19].SE.ToString());
                        }
                    }
                    // Acts only when tq_tag is set and both attachments exist for nyq. It raises
                    // row 13 to a floor and never lowers it. Example: cell at 80 with floor 100
                    // becomes 100; a cell at 120 is left as is.
                    if (tq_tag && flzl1Model != null && flzl2Model != null)
                    {
                        // ZZ_YBYWFW of 0 or 2 selects column 3 with temp1. Any other value selects
                        // column 5 with temp2.
                        if (PublicInfo.Sys_Comp.ZZ_YBYWFW == 0 || PublicInfo.Sys_Comp.ZZ_YBYWFW == 2)
                        {
                            if (OD_DataConvert.GetDecimalFromCellText(sheetView1.Cells[13, 3].Text) < temp1)
                            {
                                sheetView1.Cells[13, 3].Text = temp1.ToString();
                            }
                        }
                        else
                        {
                            if (OD_DataConvert.GetDecimalFromCellText(sheetView1.Cells[13, 5].Text) < temp2)
                            {
                                sheetView1.Cells[13, 5].Text = temp2.ToString();
                            }
                        }
                    }
                }
                if ((int)sheetView1.Tag == 100)
                {
                    // With pubIsYZL set, row 21 columns 3–5 are zeroed and no prior-period values
                    // are carried in.
                    if (pubIsYZL)
                    {
                        sheetView1.Cells[21, 3].Text = "0.00";
                        sheetView1.Cells[21, 4].Text = "0.00";
                        sheetView1.Cells[21, 5].Text = "0.00";
                    }
                    else
                    {
                        if (PublicInfo.Sys_Comp.QYDM == 22)
                        {
                            string lastMonth = OD_SB_Date.MonthStringL;
                            OD_BB_BSY sqModel = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 100, lastMonth);
                            if (sqModel != null)
                            {
                                // Row 21 changes only when ZZ_SFGZLD is 1. With any other value,
                                // this branch leaves the row as it was.
                                if (PublicInfo.Sys_Comp.ZZ_SFGZLD == 1)
                                {
                                    // ZZ_SFXGZSY 1 puts the prior YBBYS into column 4 and zeroes
                                    // column 3. Otherwise column 3 gets YBBYS and column 4 gets
                                    // YBBNLJ. Column 3 is written only while ZZ_QXSQLD is 0.
                                    if (PublicInfo.Sys_Comp.ZZ_SFXGZSY == 1)
                                    {
                                        if (PublicInfo.Sys_Comp.ZZ_QXSQLD == 0)
                                        {
                                            sheetView1.Cells[21, 3].Text = "0.00";
                                        }
                                        // Each GetModel call fetches the line-20 record again. It
                                        // is used directly, so the prior record must contain that
                                        // line.
                                        sheetView1.Cells[21, 4].Text = BLLFactory.BLLInstance.CreateOD_ZZ_ZB().GetModel(sqModel.BXH, 20).YBBYS.ToString();
                                    }
                                    else
                                    {
                                        if (PublicInfo.Sys_Comp.ZZ_QXSQLD == 0)
                                        {
                                            sheetView1.Cells[21, 3].Text = BLLFactory.BLLInstance.CreateOD_ZZ_ZB().GetModel(sqModel.BXH, 20).YBBYS.ToString();
                                        }
                                        sheetView1.Cells[21, 4].Text = BLLFactory.BLLInstance.CreateOD_ZZ_ZB().GetModel(sqModel.BXH, 20).YBBNLJ.ToString();
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Prior main record for MonthStringL. When it is absent, sqZbLst stays
                            // empty and the Count check below leaves row 21 untouched.
                            OD_BB_BSY sqModel = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 100, OD_SB_Date.MonthStringL);
                            List<OD_ZZ_ZB> sqZbLst = new List<OD_ZZ_ZB>();
                            if (sqModel != null)
                                sqZbLst = BLLFactory.BLLInstance.CreateOD_ZZ_ZB().GetModelList("BXH=" + sqModel.BXH.ToString());
                            // Index 12 requires at least 13 records in the prior list.
                            if (sqZbLst.Count > 0)
                            {
                                if (PublicInfo.Sys_Comp.ZZ_SFGZLD == 1)
                                {
                                    // ZZ_SFXGZSY 1 puts YBBYS in column 4 and zeroes column 3.
                                    // Otherwise column 3 gets YBBYS and column 4 gets YBBNLJ.
                                    if (PublicInfo.Sys_Comp.ZZ_SFXGZSY == 1)
                                    {
                                        sheetView1.Cells[21, 4].Text = sqZbLst[12].YBBYS.ToString();
                                        sheetView1.Cells[21, 3].Text = "0.00";
                                    }
                                    else
                                    {
                                        sheetView1.Cells[21, 3].Text = sqZbLst[12].YBBYS.ToString();
                                        sheetView1.Cells[21, 4].Text = sqZbLst[12].YBBNLJ.ToString();
                                    }
                                }
                                else
                                {
                                    // When ZZ_SFGZLD is not 1, column 3 still takes the prior
                                    // YBBYS and column 4 is set to zero.
                                    sheetView1.Cells[21, 3].Text = sqZbLst[12].YBBYS.ToString();
                                    sheetView1.Cells[21, 4].Text = "0.00";
                                }
                            }
                        }
                    }
                }
                if ((int)sheetView1.Tag == 100)
                {
                    if (pubIsYZL)
                    {
                        sheetView1.Cells[26, 3].Text = "0.00";
                        sheetView1.Cells[26, 4].Text = "0.00";
                        sheetView1.Cells[26, 5].Text = "0.00";
                        sheetView1.Cells[26, 6].Text = "0.00";
                    }
                    else
                    {
                        // With ZZ_SFGZLD 1, row 26 column 4 becomes the smaller of qmld (row 21
                        // column 4) and kdld. Otherwise it becomes "0".
                        if (PublicInfo.Sys_Comp.ZZ_SFGZLD == 1)
                        {
                            // Reads row 21 column 4, which the previous step may just have filled.
                            // That is why this step must come after it.
                            decimal? qmld = OD_DataConvert.GetDecimalFromCellText(sheetView1.Cells[21, 4].Text);
                            // ldBl stays 0 when attachment 101 is missing or empty. kdld is then
                            // 0, and row 26 column 4 becomes min(qmld, 0).
                            decimal? ldBl = new decimal(0);
                            decimal? kdld;
                            OD_BB_BSY flzl1Model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 101, OD_SB_Date.MonthString);
                            if (flzl1Model != null)
                            {
                                List<OD_ZZ_FLZL1> flzl1Lst = BLLFactory.BLLInstance.CreateOD_ZZ_FLZL1().GetModelList("BXH = " + flzl1Model.BXH);
                                if (flzl1Lst.Count != 0)
                                {
                                    // A zero in row 19 column 3 skips the division, which would
                                    // otherwise throw DivideByZeroException.
                                    if (OD_DataConvert.GetDecimalFromCellText(sheetView1.Cells[19, 3].Text) == new decimal(0))
                                    {
                                        ldBl = new decimal(0);
                                    }
                                    else
                                    {
                                        // Ratio = (HJ_YNSE of items 0 + 2 − 6) ÷ row 19 column 3,
                                        // and it is not rounded. Example: (300 + 100 − 50) / 700 =
                                        // 0.5.
                                        ldBl = (flzl1Lst[0].HJ_YNSE + flzl1Lst[2].HJ_YNSE - flzl1Lst[6].HJ_YNSE) / OD_DataConvert.GetDecimalFromCellText(sheetView1.Cells[19, 3].Text);
                                    }
                                }
                            }
                            if (OD_DataConvert.GetDecimalFromCellText(sheetView1.Cells[19, 3].Text) == new decimal(0))
                            {
                                kdld = new decimal(0);
                            }
                            else
                            {
                                // kdld = (row 19 column 3 − row 26 column 3) × ldBl. Example: (700
                                // − 100) × 0.5 = 300. With qmld 200, column 4 becomes 200.
                                kdld = (OD_DataConvert.GetDecimalFromCellText(sheetView1.Cells[19, 3].Text) - OD_DataConvert.GetDecimalFromCellText(sheetView1.Cells[26, 3].Text)) * ldBl;
                            }
                            sheetView1.Cells[26, 4].Text = (qmld < kdld ? qmld : kdld).ToString();
                        }
                        else
                        {
                            // Writes "0", not "0.00", in this case.
                            sheetView1.Cells[26, 4].Text = "0";
                        }
                    }
                }
                if ((int)sheetView1.Tag == 100)
                {
                    // Row 25 columns 3 and 5 are zeroed only under pubIsYZL. Otherwise this step
                    // leaves them unchanged.
                    if (pubIsYZL)
                    {
                        sheetView1.Cells[25, 3].Text = "0.00";
                        sheetView1.Cells[25, 5].Text = "0.00";
                    }
                }
                if ((int)sheetView1.Tag == 100)
                {
                    // Attachment 104 for nyq supplies the deduction amounts. Rows 19 and 26 read
                    // below are the ones earlier steps may have rewritten.
                    OD_BB_BSY flzl4Model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 104, nyq);
                    decimal ynse = OD_DataConvert.GetDecimalFromCellText(sheetView1.Cells[19, 3].Text);
                    decimal sjdk = OD_DataConvert.GetDecimalFromCellText(sheetView1.Cells[26, 3].Text);
                    decimal ynseJzjt = OD_DataConvert.GetDecimalFromCellText(sheetView1.Cells[19, 5].Text);
                    decimal sjdkJzjt = OD_DataConvert.GetDecimalFromCellText(sheetView1.Cells[26, 5].Text);
                    decimal djje = new decimal(0);
                    decimal djjeJzjt = new decimal(0);
                    // If either Find returns no record for LC 6 or 7, reading BQSJDJE throws
                    // NullReferenceException. The catch below then writes row 27 without the
                    // deduction. An empty list leaves both amounts at 0.
                    try
                    {
                        if (flzl4Model != null)
                        {
                            List<OD_ZZ_FLZL4_2SEDJQKB> djLst = BLLFactory.BLLInstance.CreateOD_ZZ_FLZL4_2SEDJQKB().GetModelList("BXH=" + flzl4Model.BXH);
                            if (djLst.Count > 0)
                            {
                                djje = djLst.Find(o => o.LC == 6).BQSJDJE;
                                djjeJzjt = djLst.Find(o => o.LC == 7).BQSJDJE;
                            }
                        }
                        // Row 27 is written only when cell (0,0) is not drawn in red. Otherwise it
                        // keeps its current text.
                        if (tsbFormula.Checked && sheetView1.Cells[0, 0].ForeColor != Color.Red)
                        {
                            // The deduction is subtracted only when
                            // isSettingLocalCityCollectionRate is "Y" and
                            // isSetLocalCityCollectionRate is not "ignore". Example: 1000 − 200 −
                            // 50 = 750, compared with 800 without it.
                            if (isSettingLocalCityCollectionRate == "Y" && isSetLocalCityCollectionRate != "ignore")
                            {
                                sheetView1.Cells[27, 3].Text = (ynse - sjdk - djje).ToString();
                                sheetView1.Cells[27, 5].Text = (ynseJzjt - sjdkJzjt - djjeJzjt).ToString();
                            }
                            else
                            {
                                sheetView1.Cells[27, 3].Text = (ynse - sjdk).ToString();
                                sheetView1.Cells[27, 5].Text = (ynseJzjt - sjdkJzjt).ToString();
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // Any exception in the try block lands here, and row 27 is then recomputed
                        // from rows 19 and 26 alone.
                        if (tsbFormula.Checked)
                        {
                            sheetView1.Cells[27, 3].Text = (ynse - sjdk).ToString();
                            sheetView1.Cells[27, 5].Text = (ynseJzjt - sjdkJzjt).ToString();
                        }
                    }
                }
                if ((int)sheetView1.Tag == 100)
                {
                    if (pubIsYZL)
                    {
                        sheetView1.Cells[28, 3].Text = "0.00";
                        sheetView1.Cells[28, 4].Text = "0.00";
                        sheetView1.Cells[28, 5].Text = "0.00";
                    }
                    else
                    {
                        // Row 28 column 4 = max(row 21 column 4 − row 26 column 4, 0). Example:
                        // 500 − 300 gives 200; 200 − 300 gives 0.
                        if (PublicInfo.Sys_Comp.ZZ_SFGZLD == 1)
                        {
                            decimal qmldye = OD_DataConvert.GetDecimalFromCellText(sheetView1.Cells[21, 4].Text) - OD_DataConvert.GetDecimalFromCellText(sheetView1.Cells[26, 4].Text);
                            sheetView1.Cells[28, 4].Text = (qmldye > new decimal(0) ? qmldye : new decimal(0)).ToString();
                        }
                        else
                        {
                            // Writes "0" when ZZ_SFGZLD is not 1.
                            sheetView1.Cells[28, 4].Text = "0";
                        }
                    }
                }
                if ((int)sheetView1.Tag == 100)
                {
                    //本年累计 = 上期本年累计 + 本月数
                    OD_BB_BSY sqZbModel = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 100, OD_SB_Date.MonthStringP);
                    // Year-to-date cells are rebuilt only when a prior main record exists for
                    // MonthStringP. They are recomputed from stored values, so repeated change
                    // events do not keep adding.
                    if (sqZbModel != null)
                    {
                        int[] ybbnljLcs = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 14, 15, 16, 19, 21, 22, 23, 24, 26, 27, 30, 31, 37 };
                        // Line numbers whose column 6 receives the running total of column 5.
                        int[] jzjtbnljLcs = { 1, 2, 3, 4, 5, 6, 11, 12, 14, 18, 19, 21, 24, 27, 30, 31, 35 };
                        List<OD_ZZ_ZB> sqZbLst = BLLFactory.BLLInstance.CreateOD_ZZ_ZB().GetModelList("BXH=" + sqZbModel.BXH.ToString());
                        foreach (OD_ZZ_ZB zbItem in sqZbLst)
                        {
                            int lc = Convert.ToInt32(zbItem.LC);
                            // Line LC appears on sheet row index LC + 8. Example: LC 1 maps to row
                            // 9, LC 11 to row 19, and LC 37 to row 45.
                            int row = lc + 8;
                            if (System.Array.IndexOf(ybbnljLcs, lc) >= 0)
                            {
                                // Column 4 = prior YBBNLJ + this period's column 3. Example: 5000
                                // + 1200 = 6200.
                                sheetView1.Cells[row, 4].Text = (zbItem.YBBNLJ + OD_DataConvert.GetDecimalFromCellText(sheetView1.Cells[row, 3].Text)).ToString();
                            }
                            if (System.Array.IndexOf(jzjtbnljLcs, lc) >= 0)
                            {
                                // Column 6 = prior JZJTBNLJ + this period's column 5, for the
                                // lines in jzjtbnljLcs only.
                                sheetView1.Cells[row, 6].Text = (zbItem.JZJTBNLJ + OD_DataConvert.GetDecimalFromCellText(sheetView1.Cells[row, 5].Text)).ToString();
                            }
                        }
                    }
                }
                if ((int)sheetView1.Tag == 102)
                {
                    if (e != null)
                    {
                        // An edit to row 7 columns 5–7 raises the matching cell in row 47 to at
                        // least the row 7 value. A cell is never lowered. Example: row 7 at 30 and
                        // row 47 at 20 makes row 47 30.
                        if (e.Row == 7 && (e.Column == 5 || e.Column == 6 || e.Column == 7))
                        {
                            decimal dgsl = OD_DataConvert.GetDecimalFromCellText(sheetView1.Cells[7, 5].Text);
                            decimal dgje = OD_DataConvert.GetDecimalFromCellText(sheetView1.Cells[7, 6].Text);
                            decimal hjsl = OD_DataConvert.GetDecimalFromCellText(sheetView1.Cells[7, 7].Text);
                            decimal dgsl2 = OD_DataConvert.GetDecimalFromCellText(sheetView1.Cells[47, 5].Text);
                            decimal dgje2 = OD_DataConvert.GetDecimalFromCellText(sheetView1.Cells[47, 6].Text);
                            decimal hjsl2 = OD_DataConvert.GetDecimalFromCellText(sheetView1.Cells[47, 7].Text);
                            if (dgsl2 < dgsl)
                            {
                                sheetView1.Cells[47, 5].Text = dgsl.ToString();
                            }
                            if (dgje2 < dgje)
                            {
                                sheetView1.Cells[47, 6].Text = dgje.ToString();
                            }
                            if (hjsl2 < hjsl)
                            {
                                sheetView1.Cells[47, 7].Text = hjsl.ToString();
                            }
                        }
                        // With QYDM 22 and SFFDQ_BZ 0, row 8 columns 5–7 are locked after any edit
                        // on this sheet. Nothing here unlocks them.
                        if (PublicInfo.Sys_Comp.QYDM == 22)
                        {
                            if (PublicInfo.Sys_Comp.SFFDQ_BZ == 0)
                            {
                                for (int i = 0; i < 3; i++)
                                {
                                    sheetView1.Cells[8, 5 + i].Locked = true;
                                }
                            }
                        }
                    }
                }
                if ((int)sheetView1.Tag == 106)
                {
                    try
                    {
                        if (e != null)
                        {
                            string lastMonth = OD_SB_Date.MonthStringLast;
                            // In January the year-to-date value equals the month value. Column 2
                            // is copied into column 3, and a direct edit of column 3 is
                            // overwritten from column 2.
                            if (OD_SB_Date.MonthDate.Month == 1)
                            {
                                if (e.Column == 2 && e.Row >= 5 && e.Row <= 21)
                                {
                                    sheetView1.Cells[e.Row, e.Column + 1].Text = sheetView1.Cells[e.Row, e.Column].Text;
                                }
                                if (e.Column == 3 && e.Row >= 5 && e.Row <= 21)
                                {
                                    sheetView1.Cells[e.Row, e.Column].Text = sheetView1.Cells[e.Row, e.Column - 1].Text;
                                }
                            }
                            else
                            {
                                // Prior record for MonthStringLast. When it is missing, the code
                                // falls back to the January behaviour below.
                                OD_BB_BSY lastBBBMDJ = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 106, lastMonth);
                                if (lastBBBMDJ != null)
                                {
                                    List<OD_ZZ_SYB> szybModelLst = BLLFactory.BLLInstance.CreateOD_ZZ_SYB().GetModelList("BXH = " + lastBBBMDJ.BXH);
                                    // return leaves the whole handler. No later block applies to
                                    // Tag 106, so nothing else is skipped for this sheet.
                                    if (szybModelLst.Count == 0)
                                        return;
                                    // Edited rows 5–21 map to list items 0–16, so the list must
                                    // hold 17 items. An out-of-range index is caught and reported
                                    // below. A column 3 cell containing "--" is left alone.
                                    if (e.Column == 2 && e.Row >= 5 && e.Row <= 21 && !sheetView1.Cells[e.Row, e.Column + 1].Text.Contains("--"))
                                    {
                                        // Column 3 = prior BNLJ + this period's column 2. Example:
                                        // 3000 + 400 = 3400.
                                        sheetView1.Cells[e.Row, e.Column + 1].Text = ((szybModelLst[e.Row - 5].BNLJ) + OD_DataConvert.GetDecimalFromCellText(sheetView1.Cells[e.Row, e.Column].Text)).ToString();
                                    }
                                    else if (e.Column == 3 && e.Row >= 5 && e.Row <= 21)
                                    {
                                        // Editing column 3 directly recomputes it from column 2
                                        // and the prior BNLJ, so a typed value there does not
                                        // stay.
                                        sheetView1.Cells[e.Row, e.Column].Text = ((szybModelLst[e.Row - 5].BNLJ) + OD_DataConvert.GetDecimalFromCellText(sheetView1.Cells[e.Row, e.Column - 1].Text)).ToString();
                                    }
                                }
                                else
                                {
                                    if (e.Column == 2 && e.Row >= 5 && e.Row <= 21)
                                    {
                                        sheetView1.Cells[e.Row, e.Column + 1].Text = sheetView1.Cells[e.Row, e.Column].Text;
                                    }
                                    if (e.Column == 3 && e.Row >= 5 && e.Row <= 21)
                                    {
                                        sheetView1.Cells[e.Row, e.Column].Text = sheetView1.Cells[e.Row, e.Column - 1].Text;
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any failure in the accumulation, including a short prior list, is shown
                        // as an error message and otherwise ignored.
                        MessageEx.ShowErrorMsg("本年数据累加出错！" + ex.Message);
                    }
                }
                if ((int)sheetView1.Tag == 110)
                {
                    // The last row holds the total of column F, and data starts at sheet row 5.
                    // With 6 rows or fewer there is a single data row, referenced directly as F5.
                    int rowCount = sheetView1.RowCount;
                    if (rowCount <= 6)
                    {
                        for (int col = 0; col < sheetView1.ColumnCount; col++)
                        {
                            if (col == 5) sheetView1.Cells[sheetView1.RowCount - 1, col].Formula = "F5";
                        }
                    }
                    else
                    {
                        for (int col = 0; col < sheetView1.ColumnCount; col++)
                        {
                            // Example: RowCount 10 puts SUM(F5:F9) in row index 9, which is sheet
                            // row 10. The column loop only acts when col is 5.
                            if (col == 5) sheetView1.Cells[sheetView1.RowCount - 1, col].Formula = "SUM(F5:F" + (sheetView1.RowCount - 1) + ")";
                        }
                    }
                    // Caches the rebuilt formulas for the XML file entry whose BDH equals this
                    // sheet's Tag, so the rebuild is stored with that file's data.
                    foreach (OD_XMLFileInfoEx fileInfo in pubXMLFileLst)
                    {
                        if (fileInfo.OD_BB_BXX.BDH == (int)sheetView1.Tag && tsbFormula.Checked)
                        {
                            FpSOperater.CacheFPSFormula(sheetView1, fileInfo);
                        }
                    }
                }
                if ((int)sheetView1.Tag == 124)
                {
                    // Same layout as Tag 110, but the total is in column G. Example: RowCount 10
                    // gives SUM(G5:G9).
                    int rowCount = sheetView1.RowCount;
                    if (rowCount <= 6)
                    {
                        for (int col = 0; col < sheetView1.ColumnCount; col++)
                        {
                            if (col == 6) sheetView1.Cells[sheetView1.RowCount - 1, col].Formula = "G5";
                        }
                    }
                    else
                    {
                        for (int col = 0; col < sheetView1.ColumnCount; col++)
                        {
                            if (col == 6) sheetView1.Cells[sheetView1.RowCount - 1, col].Formula = "SUM(G5:G" + (sheetView1.RowCount - 1) + ")";
                        }
                    }
                    foreach (OD_XMLFileInfoEx fileInfo in pubXMLFileLst)
                    {
                        if (fileInfo.OD_BB_BXX.BDH == (int)sheetView1.Tag && tsbFormula.Checked)
                        {
                            FpSOperater.CacheFPSFormula(sheetView1, fileInfo);
                        }
                    }
                }
                if ((int)sheetView1.Tag == 108)
                {
                    // The totals sit on the second-to-last row and data starts at sheet row 9.
                    // Columns D, H, K, N and R are summed. Example: RowCount 14 puts SUM(D9:D12)
                    // in row index 12, which is sheet row 13.
                    int rowCount = sheetView1.RowCount;
                    if (rowCount <= 11)
                    {
                        for (int col = 0; col < sheetView1.ColumnCount; col++)
                        {
                            if (col == 3) sheetView1.Cells[sheetView1.RowCount - 2, col].Formula = "D9";
                            else if (col == 7) sheetView1.Cells[sheetView1.RowCount - 2, col].Formula = "H9";
                            else if (col == 10) sheetView1.Cells[sheetView1.RowCount - 2, col].Formula = "K9";
                            else if (col == 13) sheetView1.Cells[sheetView1.RowCount - 2, col].Formula = "N9";
                            else if (col == 17) sheetView1.Cells[sheetView1.RowCount - 2, col].Formula = "R9";
                        }
                    }
                    else
                    {
                        for (int col = 0; col < sheetView1.ColumnCount; col++)
                        {
                            if (col == 3) sheetView1.Cells[sheetView1.RowCount - 2, col].Formula = "SUM(D9:D" + (sheetView1.RowCount - 2) + ")";
                            else if (col == 7) sheetView1.Cells[sheetView1.RowCount - 2, col].Formula = "SUM(H9:H" + (sheetView1.RowCount - 2) + ")";
                            else if (col == 10) sheetView1.Cells[sheetView1.RowCount - 2, col].Formula = "SUM(K9:K" + (sheetView1.RowCount - 2) + ")";
                            else if (col == 13) sheetView1.Cells[sheetView1.RowCount - 2, col].Formula = "SUM(N9:N" + (sheetView1.RowCount - 2) + ")";
                            else if (col == 17) sheetView1.Cells[sheetView1.RowCount - 2, col].Formula = "SUM(R9:R" + (sheetView1.RowCount - 2) + ")";
                        }
                    }
                    foreach (OD_XMLFileInfoEx fileInfo in pubXMLFileLst)
                    {
                        if (fileInfo.OD_BB_BXX.BDH == (int)sheetView1.Tag && tsbFormula.Checked)
                        {
                            FpSOperater.CacheFPSFormula(sheetView1, fileInfo);
                        }
                    }
                }
                if ((int)sheetView1.Tag == 109)
                {
                    // The total is on the last row and data starts at sheet row 6. Columns J, K
                    // and L are summed. With 7 rows or fewer, the total references row 6 alone.
                    int rowCount = sheetView1.RowCount;
                    if (rowCount <= 7)
                    {
                        for (int col = 0; col < sheetView1.ColumnCount; col++)
                        {
                            if (col == 9) sheetView1.Cells[sheetView1.RowCount - 1, col].Formula = "J6";
                            else if (col == 10) sheetView1.Cells[sheetView1.RowCount - 1, col].Formula = "K6";
                            else if (col == 11) sheetView1.Cells[sheetView1.RowCount - 1, col].Formula = "L6";
                        }
                    }
                    else
                    {
                        for (int col = 0; col < sheetView1.ColumnCount; col++)
                        {
                            if (col == 9) sheetView1.Cells[sheetView1.RowCount - 1, col].Formula = "SUM(J6:J" + (sheetView1.RowCount - 1) + ")";
                            else if (col == 10) sheetView1.Cells[sheetView1.RowCount - 1, col].Formula = "SUM(K6:K" + (sheetView1.RowCount - 1) + ")";
                            else if (col == 11) sheetView1.Cells[sheetView1.RowCount - 1, col].Formula = "SUM(L6:L" + (sheetView1.RowCount - 1) + ")";
                        }
                    }
                    foreach (OD_XMLFileInfoEx fileInfo in pubXMLFileLst)
                    {
                        if (fileInfo.OD_BB_BXX.BDH == (int)sheetView1.Tag && tsbFormula.Checked)
                        {
                            FpSOperater.CacheFPSFormula(sheetView1, fileInfo);
                        }
                    }
                }
                if ((int)sheetView1.Tag == 126)
                {
                    int rowCount = sheetView1.RowCount;
                    if (rowCount == 7)
                    {
                        sheetView1.Cells[5, 8].Formula = "IFERROR(ROUND((E6 *F6 + G6*H6)/(E6+G6),2),0)";
                        sheetView1.Cells[5, 11].Formula = "ROUND((J6 *D6 * I6*K6)/(1+K6),2)";
                        sheetView1.Cells[6, 11].Formula = "L6";
                    }
                    else
                    {
                        // Data row index i + 4 is sheet row i + 5. Example: RowCount 9 covers
                        // indexes 5–7 (sheet rows 6–8) and puts SUM(L6:L8) at index 8. The total
                        // formula is reassigned with the same text on each pass, and a RowCount
                        // below 7 runs no pass.
                        for (int i = 1; i < sheetView1.RowCount - 5; i++)
                        {
                            sheetView1.Cells[i + 4, 8].Formula = "IFERROR(ROUND((E" + (i + 5) + "*F" + (i + 5) + "+G" + (i + 5) + "*H" + (i + 5) + ")/(E" + (i + 5) + "+G" + (i + 5) + "),2),0)";
                            sheetView1.Cells[i + 4, 11].Formula = "ROUND((J" + (i + 5) + "*D" + (i + 5) + "*I" + (i + 5) + "*K" + (i + 5) + ")/(1+K" + (i + 5) + "),2)";
                            sheetView1.Cells[rowCount - 1, 11].Formula = "SUM(L6:L" + (rowCount - 1) + ")";
                        }
                    }
                    foreach (OD_XMLFileInfoEx fileInfo in pubXMLFileLst)
                    {
                        if (fileInfo.OD_BB_BXX.BDH == (int)sheetView1.Tag && tsbFormula.Checked)
                        {
                            FpSOperater.CacheFPSFormula(sheetView1, fileInfo);
                        }
                    }
                }
                if ((int)sheetView1.Tag == 127)
                {
                    int rowCount = sheetView1.RowCount;
                    // Exactly 6 rows means one data row at index 4 (sheet row 5) and the total at
                    // index 5, referenced as F5.
                    if (rowCount == 6)
                    {
                        sheetView1.Cells[4, 5].Formula = "ROUND((C5*D5*E5)/(1+C5),2)";
                        sheetView1.Cells[5, 5].Formula = "F5";
                    }
                    else
                    {
                        // Data row index i + 3 is sheet row i + 4. Example: RowCount 8 covers
                        // indexes 4–6 (sheet rows 5–7), and the last row holds SUM(F5:F7).
                        for (int i = 1; i < sheetView1.RowCount - 4; i++)
                        {
                            sheetView1.Cells[i + 3, 5].Formula = "ROUND((C" + (i + 4) + "*D" + (i + 4) + "*E" + (i + 4) + ")/(1+C" + (i + 4) + "),2)";
                            sheetView1.Cells[rowCount - 1, 5].Formula = "SUM(F5:F" + (rowCount - 1) + ")";
                        }
                    }
                    foreach (OD_XMLFileInfoEx fileInfo in pubXMLFileLst)
                    {
                        if (fileInfo.OD_BB_BXX.BDH == (int)sheetView1.Tag && tsbFormula.Checked)
                        {
                            FpSOperater.CacheFPSFormula(sheetView1, fileInfo);
                        }
                    }
                }
                if ((int)sheetView1.Tag == 128)
                {
                    int rowCount = sheetView1.RowCount;
                    // Exactly 7 rows means one data row at sheet row 6. Columns F and K wrap their
                    // division in IFERROR so a zero divisor yields 0, and column M is totalled in
                    // the last row.
                    if (rowCount == 7)
                    {
                        sheetView1.Cells[5, 5].Formula = "IFERROR(ROUND(D6/E6 ,2),0)";
                        sheetView1.Cells[5, 10].Formula = "IFERROR(ROUND((G6*H6+I6*J6)/(G6+I6),2),0)";
                        sheetView1.Cells[5, 12].Formula = "IFERROR(ROUND(C6/(1-F6)*K6*L6/(1+L6),2),0)";
                        sheetView1.Cells[6, 12].Formula = "M6";
                    }
                    else
                    {
                        // Data row index i + 4 is sheet row i + 5, as for Tag 126. The last row
                        // sums column M from row 6 to the row above it.
                        for (int i = 1; i < sheetView1.RowCount - 5; i++)
                        {
                            sheetView1.Cells[i + 4, 5].Formula = "IFERROR(ROUND(D" + (i + 5) + "/E" + (i + 5) + ",2),0)";
                            sheetView1.Cells[i + 4, 10].Formula = "IFERROR(ROUND((G" + (i + 5) + "*H" + (i + 5) + "+I" + (i + 5) + "*J" + (i + 5) + ")/(G" + (i + 5) + "+I" + (i + 5) + "),2),0)";
                            sheetView1.Cells[i + 4, 12].Formula = "IFERROR(ROUND(C" + (i + 5) + "/(1-F" + (i + 5) + ")*K" + (i + 5) + "*L" + (i + 5) + "/(1+L" + (i + 5) + "),2),0)";
                            sheetView1.Cells[rowCount - 1, 12].Formula = "SUM(M6:M" + (rowCount - 1) + ")";
                        }
                    }
                    foreach (OD_XMLFileInfoEx fileInfo in pubXMLFileLst)
                    {
                        if (fileInfo.OD_BB_BXX.BDH == (int)sheetView1.Tag && tsbFormula.Checked)
                        {
                            FpSOperater.CacheFPSFormula(sheetView1, fileInfo);
                        }
                    }
                }
                if ((int)sheetView1.Tag == 129)//地方教育清缴表
                {
                    int rowCount = sheetView1.RowCount;
                    if (rowCount == 7)
                    {
                        sheetView1.Cells[5, 8].Formula = "IFERROR(ROUND((E6*F6+G6*H6)/(E6+G6),2),0)";
                        sheetView1.Cells[5, 10].Formula = "ROUND((D6*I6*J6)/(1+J6),2)";
                        sheetView1.Cells[6, 10].Formula = "K6";
                    }
                    else
                    {
                        for (int i = 1; i < sheetView1.RowCount - 5; i++)
                        {
                            sheetView1.Cells[i + 4, 8].Formula = "IFERROR(ROUND((E" + (i + 5) + "*F" + (i + 5) + "+G" + (i + 5) + "*H" + (i + 5) + ")/(E" + (i + 5) + "+G" + (i + 5) + "),2),0)";
                            sheetView1.Cells[i + 4, 10].Formula = "ROUND((D" + (i + 5) + "*I" + (i + 5) + "*J" + (i + 5) + ")/(1+J" + (i + 5) + "),2)";
                            sheetView1.Cells[rowCount - 1, 10].Formula = "SUM(K6:K" + (rowCount - 1) + ")";
                        }
                    }
                    foreach (OD_XMLFileInfoEx fileInfo in pubXMLFileLst)
                    {
                        if (fileInfo.OD_BB_BXX.BDH == (int)sheetView1.Tag && tsbFormula.Checked)
                        {
                            FpSOperater.CacheFPSFormula(sheetView1, fileInfo);
                        }
                    }
                }
            }
            {//税款计算方法  
                // Tag 101 delegates to FLZL1Formula, and only when an edited cell is known.
                if ((int)sheetView1.Tag == 101)
                {
                    if (e != null)
                    {
                        FLZL1Formula(e);
                    }
                }
                if ((int)sheetView1.Tag == 104)
                {
                    // For rows 6 and 7, a column 5 value larger than column 4 is reset to "0.00".
                    // Otherwise the text is written back unchanged. Example: column 4 at 100 and
                    // column 5 at 150 gives 0.00.
                    for (int i = 1; i < 3; i++)
                    {
                        if (OD_DataConvert.GetDecimalFromCellText(sheetView1.Cells[i + 5, 5].Text) <=
                            OD_DataConvert.GetDecimalFromCellText(sheetView1.Cells[i + 5, 4].Text))
                        {
                            sheetView1.Cells[i + 5, 5].Text = sheetView1.Cells[i + 5, 5].Text;
                        }
                        else
                        {
                            sheetView1.Cells[i + 5, 5].Text = "0.00";
                        }

                    }
                    // Rows 15 and 16: column 5 = column 2 + column 3 − column 4. Example: 100 + 50
                    // − 30 = 120. The variable is named e2 because e is already the event
                    // argument.
                    for (int i = 6; i < 8; i++)
                    {
                        decimal b = OD_DataConvert.GetDecimalFromCellText(sheetView1.Cells[i + 9, 2].Text.Trim());
                        decimal e2 = OD_DataConvert.GetDecimalFromCellText(sheetView1.Cells[i + 9, 3].Text.Trim());
                        decimal f = OD_DataConvert.GetDecimalFromCellText(sheetView1.Cells[i + 9, 4].Text.Trim());
                        decimal sum2 = b + e2 - f;
                        sheetView1.Cells[i + 9, 5].Text = sum2.ToString();
                    }
                }
                if ((int)sheetView1.Tag == 109)
                {
                    try
                    {
                        if (e != null)
                        {

                            // Only rows whose column 1 text is exactly "联运" are validated.
                            if (sheetView1.Cells[e.Row, 1].Text == "联运")
                            {
                                // Checks apply to data rows from index 5 up to, but not including,
                                // the last (total) row. Column 6 is checked as a taxpayer
                                // identifier, column 2 as an invoice code and column 3 as an
                                // invoice number.
                                if (e.Row >= 5 && e.Row < (sheetView1.RowCount - 1) && e.Column == 6)
                                {
                                    if (!FP_Str_Check.IsFitRule(sheetView1, e.Row, e.Column, 1))
                                    {
                                        // The message states the accepted identifier lengths, 15,
                                        // 18 or 20, made of digits and uppercase letters.
                                        // StartCellEditing then reopens the editor on the active
                                        // cell, and return skips the rest of the handler.
                                        MessageEx.ShowInfoMsg("纳税人识别号长度为15、18或20，且只需要输入数字和大写字母，请重新录入。");
                                        fpSpread1.StartCellEditing(null, false);
                                        return;

                                    }
                                }
                                if (e.Row >= 5 && e.Row < (sheetView1.RowCount - 1) && e.Column == 2)
                                {
                                    if (!FP_Str_Check.IsFitFPDM(sheetView1, e.Row, e.Column, 1))
                                    {
                                        // Message for an invoice code, stated as 10 to 12 digits.
                                        // As above, the editor is reopened and the handler
                                        // returns.
                                        MessageEx.ShowInfoMsg("发票代码长度为10到12之间，且只需要输入数字，请重新录入。");
                                        fpSpread1.StartCellEditing(null, false);
                                        return;

                                    }
                                }

                                if (e.Row >= 5 && e.Row < (sheetView1.RowCount - 1) && e.Column == 3)
                                {
                                    if (!FP_Str_Check.IsFitFPHM(sheetView1, e.Row, e.Column, 1))
                                    {
                                        MessageEx.ShowInfoMsg("发票号码长度为8到10之间，且只需要输入数字，请重新录入。");
                                        fpSpread1.StartCellEditing(null, false);
                                        return;

                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Exceptions from the checks are reported as errors. The edit itself is
                        // kept.
                        MessageEx.ShowErrorMsg("校验失败！" + ex.Message);
                    }
                }
                else if ((int)sheetView1.Tag == 110)
                {

                    try
                    {
                        //附加税表
                        if (e != null)
                        {

                            // Sheet 110 checks only column 0, as a taxpayer identifier, on data
                            // rows from index 4 to the row before the total.
                            if (e.Row >= 4 && e.Row < (sheetView1.RowCount - 1) && e.Column == 0)
                            {
                                if (!FP_Str_Check.IsFitRule(sheetView1, e.Row, e.Column, 1))
                                {
                                    MessageEx.ShowInfoMsg("纳税人识别号长度为15、18或20，且只需要输入数字和大写字母，请重新录入。");
                                    fpSpread1.StartCellEditing(null, false);
                                    return;

                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageEx.ShowErrorMsg("纳税人识别号验证出错！" + ex.Message);
                    }
                }
                else if ((int)sheetView1.Tag == 124)
                {
                    //清缴
                    try
                    {
                        if (e != null)
                        {

                            // Sheet 124 checks column 0 as an identifier, column 3 as an invoice
                            // code and column 4 as an invoice number, on rows from index 4 to the
                            // row before the total.
                            if (e.Row >= 4 && e.Row < (sheetView1.RowCount - 1) && e.Column == 0)
                            {
                                if (!FP_Str_Check.IsFitRule(sheetView1, e.Row, e.Column, 1))
                                {
                                    MessageEx.ShowInfoMsg("纳税人识别号长度为15、18或20，且只需要输入数字和大写字母，请重新录入。");
                                    fpSpread1.StartCellEditing(null, false);
                                    return;
                                }
                            }
                            if (e.Row >= 4 && e.Row < (sheetView1.RowCount - 1) && e.Column == 3)
                            {
                                if (!FP_Str_Check.IsFitFPDM(sheetView1, e.Row, e.Column, 1))
                                {
                                    MessageEx.ShowInfoMsg("发票代码长度为10至12之间，且只需要输入数字，请重新录入。");
                                    fpSpread1.StartCellEditing(null, false);
                                    return;
                                }
                            }

                            if (e.Row >= 4 && e.Row < (sheetView1.RowCount - 1) && e.Column == 4)
                            {
                                if (!FP_Str_Check.IsFitFPHM(sheetView1, e.Row, e.Column, 1))
                                {
                                    MessageEx.ShowInfoMsg("发票号码长度为8至10之间，且只需要输入数字，请重新录入。");
                                    fpSpread1.StartCellEditing(null, false);
                                    return;
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageEx.ShowErrorMsg("验证失败！" + ex.Message);
                    }

                }
                if ((int)sheetView1.Tag == 117)
                {
                    if (e != null)
                    {
                        // Tag 117 passes the edited row and column to SffxcsbFormula.
                        SffxcsbFormula(e.Row, e.Column);
                    }
                }
                if ((int)sheetView1.Tag == 114)
                {
                    // After a column 6 edit, each row from 7 up to the start of the second region
                    // has column 6 capped at column 5. Example: column 5 at 80 and column 6 at 100
                    // gives 80.
                    if (e != null && e.Column == 6)
                    {
                        int rowStart = 7;
                        for (int i = rowStart; i < GetJmmxbRg2RowStart(sheetView1); i++)
                        {
                            decimal jmsejd = OD_DataConvert.GetDecimalFromCellText(sheetView1.Cells[i, 5].Text);
                            decimal jmse = OD_DataConvert.GetDecimalFromCellText(sheetView1.Cells[i, 6].Text);
                            if (jmse > jmsejd)
                            {
                                sheetView1.Cells[i, 6].Text = jmsejd.ToString();
                            }
                        }
                    }
                    // When the first region has a single data row (second region starting at 8),
                    // summary row 6 references row 8 directly in columns D, E and G.
                    if (e != null && e.Row == 7)
                    {

                        int rowStart2 = GetJmmxbRg2RowStart(sheetView1);
                        if (rowStart2 == 8)
                        {
                            sheetView1.Cells[6, 3].Formula = string.Format("D8");
                            sheetView1.Cells[6, 4].Formula = string.Format("E8");
                            sheetView1.Cells[6, 6].Formula = string.Format("G8");
                        }
                    }
                    if (e != null && e.Row > 11)
                    {
                        int rowStart2 = GetJmmxbRg2RowStart(sheetView1);

                        // Summary row 6 sums columns D to H from sheet row 8 through sheet row
                        // rowStart2. Each formula text is also stored in the cell's Note.
                        if (rowStart2 > 8)
                        {
                            sheetView1.Cells[6, 3].Formula = string.Format("SUM(D{0}:D{1})", 8, rowStart2);
                            sheetView1.Cells[6, 3].Note = sheetView1.Cells[6, 3].Formula;

                            sheetView1.Cells[6, 4].Formula = string.Format("SUM(E{0}:E{1})", 8, rowStart2);
                            sheetView1.Cells[6, 4].Note = sheetView1.Cells[6, 4].Formula;

                            sheetView1.Cells[6, 5].Formula = string.Format("SUM(F{0}:F{1})", 8, rowStart2);
                            sheetView1.Cells[6, 5].Note = sheetView1.Cells[6, 5].Formula;

                            sheetView1.Cells[6, 6].Formula = string.Format("SUM(G{0}:G{1})", 8, rowStart2);
                            sheetView1.Cells[6, 6].Note = sheetView1.Cells[6, 6].Formula;

                            sheetView1.Cells[6, 7].Formula = string.Format("SUM(H{0}:H{1})", 8, rowStart2);
                            sheetView1.Cells[6, 7].Note = sheetView1.Cells[6, 7].Formula;
                        }
                        // With at least 15 rows, row index rowStart2 + 3 sums columns E to H from
                        // sheet row rowStart2 + 5 to the last row. Example: rowStart2 10 and
                        // RowCount 20 give SUM(E15:E20) at index 13.
                        if (sheetView1.RowCount >= 15)
                        {
                            sheetView1.Cells[rowStart2 + 3, 4].Formula = string.Format("SUM(E{0}:E{1})", rowStart2 + 5, sheetView1.Rows.Count);
                            sheetView1.Cells[rowStart2 + 3, 4].Note = sheetView1.Cells[rowStart2 + 3, 4].Formula;

                            sheetView1.Cells[rowStart2 + 3, 5].Formula = string.Format("SUM(F{0}:F{1})", rowStart2 + 5, sheetView1.Rows.Count);
                            sheetView1.Cells[rowStart2 + 3, 5].Note = sheetView1.Cells[rowStart2 + 3, 5].Formula;

                            sheetView1.Cells[rowStart2 + 3, 6].Formula = string.Format("SUM(G{0}:G{1})", rowStart2 + 5, sheetView1.Rows.Count);
                            sheetView1.Cells[rowStart2 + 3, 6].Note = sheetView1.Cells[rowStart2 + 3, 6].Formula;

                            sheetView1.Cells[rowStart2 + 3, 7].Formula = string.Format("SUM(H{0}:H{1})", rowStart2 + 5, sheetView1.Rows.Count);
                            sheetView1.Cells[rowStart2 + 3, 7].Note = sheetView1.Cells[rowStart2 + 3, 7].Formula;

                            // Column 3 of that row is the sum of column 3 from index rowStart2 + 4
                            // to the end, minus the value at index rowStart2 + 5. Example: 900 −
                            // 200 = 700.
                            decimal tongji = new decimal(0);
                            for (int i = rowStart2 + 4; i < sheetView1.RowCount; i++)
                            {
                                tongji += OD_DataConvert.GetDecimalFromCellText(sheetView1.Cells[i, 3].Text);
                            }
                            decimal zongjiaZongHao = OD_DataConvert.GetDecimalFromCellText(sheetView1.Cells[rowStart2 + 5, 3].Text);
                            decimal fengsan = tongji - zongjiaZongHao;

                            sheetView1.Cells[rowStart2 + 3, 3].Text = fengsan.ToString();
                        }
                    }
                    if (e != null)
                    {

                        // Caches the sheet's formulas on the matching XML file entry after any
                        // edit while formula mode is on.
                        if (tsbFormula.Checked)
                        {
                            foreach (OD_XMLFileInfoEx item in pubXMLFileLst)
                            {
                                OD_XMLFileInfoEx fileInfo = (OD_XMLFileInfoEx)item;
                                if (fileInfo.OD_BB_BXX.BDH == (int)sheetView1.Tag)
                                {
                                    if (tsbFormula.Checked)
                                    {
                                        FpSOperater.CacheFPSFormula(sheetView1, fileInfo);
                                    }
                                }
                            }
                        }
                    }
                }
                if ((int)sheetView1.Tag == 119)
                {
                    // Cumulative_OD_ZZ_Com_Fjsfb runs on every change to sheet 119, even with a
                    // null e.
                    Cumulative_OD_ZZ_Com_Fjsfb();
                    // The check targets the cell six rows from the bottom in column 9. It only
                    // warns and leaves the value as it is. Convert.ToInt32 throws on non-numeric
                    // content.
                    if (e != null && e.Row == sheetView1.RowCount - 6 && e.Column == 9)
                    {
                        object currentValue = sheetView1.Cells[sheetView1.RowCount - 6, 9].Value;
                        if (currentValue != null)
                        {
                            if (Convert.ToInt32(currentValue) == 0)
                            {
                                MessageEx.ShowInfoMsg("“增值税一般纳税人不适用增值税小规模纳税人减征政策，是否确定要申报减征优惠”");
                            }
                        }
                    }
                }
            }
        }
    }
}
