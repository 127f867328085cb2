/*
 * Handles the Extract toolbar action of the VAT declaration form. After an edit-permission check,
 * it calls OD_SB_ExtractCheck.ExtractData for the active sheet. It then runs extra steps chosen by
 * the integer held in the sheet's Tag. For Tag 100 it reads saved reports 101 and 102 for the same
 * taxpayer and period into the form fields temp1 to temp5, then replays the leave-cell handler;
 * Tags 117, 118 and 119 fill computed columns from the saved main table (100) and schedule one
 * (101). Every run that passes the permission check ends with calDKSE and a change-handler pass,
 * so the grid is recalculated after the cells are written.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.Common.Interface;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.DBUtility;

namespace Pelbevio.eTax.OnlineDeclare.Forms {
    public partial class frmOD_ZZS_YBYQ : Form, IFormState, IOD_SB_DeclareState, IFinalGetData {
        #region 窗体事件
        private void tsbExtract_Click(object sender, EventArgs e) {
            // The period from GetSq is read once and passed to every lookup below, so all records
            // read here belong to one period.
            string SSQZ = GetSq();
            // When Gz is not "1", FxIfCanEditMsg(1) must return true, or the method returns before
            // any cell is touched.
            if (Gz != "1") {
                if (!OD_SB_Declare.FxIfCanEditMsg(1)) return;
            }
            // tq_tag is set before extraction and is not cleared anywhere in this method.
            tq_tag = true;
            FarPoint.Win.Spread.SheetView view = fpSpread1.ActiveSheet;
            bool isZZ_YBYZLNoSh = OD_SB_ExtractCheck.GetIsZZ_YBYZLNoSh();
            // The Tag casts throw unless the sheet's Tag holds a boxed int. Cells (19,3) and
            // (19,5) are blanked before ExtractData, and only when the YBYZL_HSBCYH setting has a
            // value and GetIsZZ_YBYZLNoSh returned false.
            if ((int)view.Tag == 100) {
                string MenuValue = null;
                MenuValue = new OD_SB_Config().GetValue(EnumOD_SB_Config.YBYZL_HSBCYH);
                if (!string.IsNullOrEmpty(MenuValue) && !isZZ_YBYZLNoSh) {
                    fpSpread1.ActiveSheet.Cells[19, 3].Text = string.Empty;
                    fpSpread1.ActiveSheet.Cells[19, 5].Text = string.Empty;
                }
            }
            OD_SB_ExtractCheck.ExtractData(view, SSQZ);
            if ((int)view.Tag == 100) {
                // Cleared after extraction, so whatever ExtractData wrote to cell (27,3) is
                // removed.
                view.Cells[27, 3].Text = string.Empty;
                #region 既有生产又有生活的一般纳税人月（季）度申报表附列资料（一）
                OD_BB_BSY BSYModel2 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 101, SSQZ);
                if (BSYModel2 != null) {
                    // The list is read by position, not by line number, so it needs at least 19
                    // entries in the order GetModelList returns them.
                    List<OD_ZZ_FLZL1> FLZL1List = BLLInstance.CreateOD_ZZ_FLZL1().GetModelList("BXH=" + BSYModel2.BXH);
                    // Example: positions 8 to 15 each at 100, with 50 and 30 at positions 17 and
                    // 18, give temp1 = 800 − 80 = 720, while temp2 holds the 80 that was
                    // subtracted.
                    temp1 = OD_DataConvert.GetDecimalFromCellText(((FLZL1List[8].HJ_XSE + FLZL1List[9].HJ_XSE + FLZL1List[10].HJ_XSE + FLZL1List[11].HJ_XSE + FLZL1List[12].HJ_XSE + FLZL1List[13].HJ_XSE + FLZL1List[14].HJ_XSE + FLZL1List[15].HJ_XSE - FLZL1List[17].HJ_XSE) - FLZL1List[18].HJ_XSE).ToString());
                    temp2 = OD_DataConvert.GetDecimalFromCellText((FLZL1List[17].HJ_XSE + FLZL1List[18].HJ_XSE).ToString());
                    temp3 = OD_DataConvert.GetDecimalFromCellText((FLZL1List[0].NSJCTZ_YNSE + FLZL1List[1].NSJCTZ_YNSE + FLZL1List[2].NSJCTZ_YNSE + FLZL1List[3].NSJCTZ_YNSE + FLZL1List[4].NSJCTZ_YNSE + FLZL1List[5].NSJCTZ_YNSE).ToString());
                }
                #endregion
                #region 税额抵减情况表
                OD_BB_BSY BSYModel3 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 102, SSQZ);
                if (BSYModel3 != null) {
                    List<OD_ZZ_FLZL2> FLZL2List = BLLInstance.CreateOD_ZZ_FLZL2().GetModelList("BXH=" + BSYModel3.BXH);
                    if (FLZL2List.Count > 0) {
                        // Adds position 19 of schedule 102 to the temp3 total of positions 0 to 5
                        // set above; positions 12 and 13 become temp4 and temp5.
                        temp3 += OD_DataConvert.GetDecimalFromCellText(FLZL2List[19].SE.ToString());
                        temp4 = OD_DataConvert.GetDecimalFromCellText(FLZL2List[12].SE.ToString());
                        temp5 = OD_DataConvert.GetDecimalFromCellText(FLZL2List[13].SE.ToString());
                    }
                }
                #endregion
                // The active cell is passed as both source and target, so the leave-cell handler
                // runs once for the current position after temp1 to temp5 are refreshed.
                fpSpread1_LeaveCell(null, new FarPoint.Win.Spread.LeaveCellEventArgs(null, view.ActiveRowIndex, view.ActiveColumnIndex,
                    view.ActiveRowIndex, view.ActiveColumnIndex));
            }
            #region 营改增税负分析表第7列自动计算
            if ((int)view.Tag == 117) {
                FarPoint.Win.Spread.SheetView ssheet = fpSpread1.ActiveSheet;
                OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 100, SSQZ);
                if (model != null) {
                    for (int i = 8; i < ssheet.RowCount; i++) {
                        List<OD_ZZ_ZB> ZBList = BLLInstance.CreateOD_ZZ_ZB().GetModelList("BXH=" + model.BXH);
                        decimal? HJ1 = (ZBList.Find(o => o.LC == 11).YBBYS + ZBList.Find(o => o.LC == 11).JZJTBYS);
                        decimal? HJ2 = (ZBList.Find(o => o.LC == 19).YBBYS + ZBList.Find(o => o.LC == 19).JZJTBYS);
                        decimal SZ = OD_DataConvert.GetDecimalFromCellText(ssheet.Cells[i, 1].Text);
                        decimal HJ_XSE = OD_DataConvert.GetDecimalFromCellText(view.Cells[i, 8].Text);
                        if (HJ1 == 0) { continue; }
                        if (SZ == 6 / 100m || SZ == 1 / 10m || SZ == 16 / 100m || SZ == 11 / 100m || SZ == 17 / 100m) {
                            decimal? XSEHJ = HJ_XSE / HJ1 * HJ2;
                            decimal XSE = Math.Round(Convert.ToDecimal(XSEHJ), 2, MidpointRounding.AwayFromZero);
                            ssheet.Cells[i, 9].Text = XSE.ToString();
                        }
                        if (SZ == 3 / 100m || SZ == 5 / 100m) {
                            ssheet.Cells[i, 9].Text = ssheet.Cells[i, 8].Text;
                        }
                    }
                }
                else if (model == null) {
                    MessageEx.ShowInfoMsg("增值税主表没有保存，无法提取营改增税负分析表第7列数据");
                }
            }
            #endregion
            #region 汇总纳税企业增值税分配表提取
            if ((int)view.Tag == 118) {
                FarPoint.Win.Spread.SheetView ssheet = fpSpread1.ActiveSheet;
                OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 100, SSQZ);
                OD_BB_BSY FlModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 101, SSQZ);
                // Both the main table and schedule one must be saved; otherwise only a message is
                // shown and no cell changes.
                if (model != null && FlModel != null) {
                    List<OD_ZZ_ZB> ZBList = BLLInstance.CreateOD_ZZ_ZB().GetModelList("BXH=" + model.BXH);
                    List<OD_ZZ_FLZL1> flzl1 = BLLInstance.CreateOD_ZZ_FLZL1().GetModelList("BXH=" + FlModel.BXH);
                    decimal? XSR = 0.00m, DKSE = 0.00m, se1 = 0.00m, se2 = 0.00m, se3 = 0.00m, se4 = 0.00m, se5 = 0.00m, se6 = 0.00m;
                    // XSR and DKSE are signed sums of schedule-one HJ_XSE, selected by LC line
                    // number rather than list position. A null term makes the sum null.
                    XSR = flzl1.Find(o => o.LC == 1).HJ_XSE + flzl1.Find(o => o.LC == 3).HJ_XSE + flzl1.Find(o => o.LC == 4).HJ_XSE - flzl1.Find(o => o.LC == 7).HJ_XSE + flzl1.Find(o => o.LC == 9).HJ_XSE + flzl1.Find(o => o.LC == 10).HJ_XSE + flzl1.Find(o => o.LC == 12).HJ_XSE + flzl1.Find(o => o.LC == 13).HJ_XSE - flzl1.Find(o => o.LC == 18).HJ_XSE;
                    DKSE = flzl1.Find(o => o.LC == 2).HJ_XSE + flzl1.Find(o => o.LC == 5).HJ_XSE + flzl1.Find(o => o.LC == 6).HJ_XSE - flzl1.Find(o => o.LC == 8).HJ_XSE + flzl1.Find(o => o.LC == 11).HJ_XSE + flzl1.Find(o => o.LC == 14).HJ_XSE - flzl1.Find(o => o.LC == 19).HJ_XSE;
                    if (ZBList.Find(o => o.LC == 11).YBBYS != 0) {
                        se1 = Math.Round(Convert.ToDecimal((flzl1.Find(o => o.LC == 1).HJ_YNSE + flzl1.Find(o => o.LC == 3).HJ_YNSE - flzl1.Find(o => o.LC == 4).HJ_YNSE - flzl1.Find(o => o.LC == 7).HJ_YNSE) / ZBList.Find(o => o.LC == 11).YBBYS), 6, MidpointRounding.AwayFromZero);
                    }
                    else {
                        se1 = 0.00m;
                    }
                    se2 = Math.Round(Convert.ToDecimal((ZBList.Find(o => o.LC == 11).YBBYS - ZBList.Find(o => o.LC == 17).YBBYS) * se1 - ZBList.Find(o => o.LC == 18).YBBNLJ), 2, MidpointRounding.AwayFromZero);
                    se3 = flzl1.Find(o => o.LC == 9).HJ_YNSE + flzl1.Find(o => o.LC == 10).HJ_YNSE + flzl1.Find(o => o.LC == 12).HJ_YNSE + flzl1.Find(o => o.LC == 13).HJ_YNSE - flzl1.Find(o => o.LC == 18).HJ_YNSE;
                    if (ZBList.Find(o => o.LC == 19).YBBYS + ZBList.Find(o => o.LC == 21).YBBYS != 0) {
                        se4 = Math.Round(Convert.ToDecimal((se2 + se3) / (ZBList.Find(o => o.LC == 19).YBBYS + ZBList.Find(o => o.LC == 21).YBBYS)), 6, MidpointRounding.AwayFromZero);
                    }
                    else {
                        se4 = 0.00m;
                    }
                    se5 = Math.Round(Convert.ToDecimal(ZBList.Find(o => o.LC == 34).YBBYS * (1 - se4)), 2, MidpointRounding.AwayFromZero);
                    se6 = Math.Round(Convert.ToDecimal(ZBList.Find(o => o.LC == 34).YBBYS * se4), 2, MidpointRounding.AwayFromZero);
                    decimal qykjsb = 0.00m;
                    // Row 4: column 8 = column 4 / XSR and column 10 = column 6 / DKSE, six places
                    // each. A zero divisor leaves 0. A null divisor gives a null quotient, which
                    // Convert.ToDecimal turns into 0.
                    if (XSR != 0) {
                        decimal HZNSYSBL1 = OD_DataConvert.GetDecimalFromCellText(ssheet.Cells[4, 4].Text);
                        if (XSR != 0) {
                            qykjsb = Math.Round(Convert.ToDecimal(HZNSYSBL1 / XSR), 6, MidpointRounding.AwayFromZero);
                        }
                    }
                    ssheet.Cells[4, 8].Text = qykjsb.ToString();
                    decimal zzstysbl = 0.00m;
                    if (DKSE != 0) {
                        decimal HZNSYSYSE1 = OD_DataConvert.GetDecimalFromCellText(ssheet.Cells[4, 6].Text);
                        if (DKSE != 0) {
                            zzstysbl = Math.Round(Convert.ToDecimal(HZNSYSYSE1 / DKSE), 6, MidpointRounding.AwayFromZero);
                        }
                    }
                    ssheet.Cells[4, 10].Text = zzstysbl.ToString();
                    // The ratios are read back from the cells just written. Column 12 = column 8 ×
                    // se6 and column 14 = column 10 × se5, each rounded to two places.
                    decimal nr1 = OD_DataConvert.GetDecimalFromCellText(ssheet.Cells[4, 8].Text);
                    decimal sj1 = Math.Round(Convert.ToDecimal(nr1 * se6), 2, MidpointRounding.AwayFromZero);
                    ssheet.Cells[4, 12].Text = sj1.ToString();
                    decimal nr2 = OD_DataConvert.GetDecimalFromCellText(ssheet.Cells[4, 10].Text);
                    decimal sj2 = Math.Round(Convert.ToDecimal(nr2 * se5), 2, MidpointRounding.AwayFromZero);
                    ssheet.Cells[4, 14].Text = sj2.ToString();//第四行赋值
                    decimal xsbl = 0.00m, dkbl = 0.00m, fpje1 = 0.00m, fpje2 = 0.00m;
                    // Repeats the row 4 formulas for rows 7 to RowCount − 3, leaving the last two
                    // rows alone. xsbl and dkbl live outside the loop and are assigned only when
                    // the divisor is non-zero, so a zero XSR or DKSE writes 0 on every row.
                    for (int i = 0; i < ssheet.RowCount - 9; i++) {
                        if (XSR != 0 || XSR == null) {
                            decimal HZNSYSYSE1 = OD_DataConvert.GetDecimalFromCellText(ssheet.Cells[i + 7, 4].Text);
                            if (XSR != 0) {
                                xsbl = Math.Round(Convert.ToDecimal(HZNSYSYSE1 / XSR), 6, MidpointRounding.AwayFromZero);
                            }
                        }
                        ssheet.Cells[i + 7, 8].Text = xsbl.ToString();
                        if (DKSE != 0 || DKSE == null) {
                            decimal HZNSYSYSE2 = OD_DataConvert.GetDecimalFromCellText(ssheet.Cells[i + 7, 6].Text);
                            if (DKSE != 0) {
                                dkbl = Math.Round(Convert.ToDecimal(HZNSYSYSE2 / DKSE), 6, MidpointRounding.AwayFromZero);
                            }
                        }
                        ssheet.Cells[i + 7, 10].Text = dkbl.ToString();
                        decimal n1 = OD_DataConvert.GetDecimalFromCellText(ssheet.Cells[i + 7, 8].Text);
                        fpje1 = Math.Round(Convert.ToDecimal(n1 * se6), 2, MidpointRounding.AwayFromZero);
                        ssheet.Cells[i + 7, 12].Text = fpje1.ToString();
                        decimal n2 = OD_DataConvert.GetDecimalFromCellText(ssheet.Cells[i + 7, 10].Text);
                        fpje2 = Math.Round(Convert.ToDecimal(n2 * se5), 2, MidpointRounding.AwayFromZero);
                        ssheet.Cells[i + 7, 14].Text = fpje2.ToString();
                    }
                }
                else if (model == null || FlModel == null) {
                    MessageEx.ShowInfoMsg("增值税主表或附表一没有保存，无法提取汇总纳税企业增值税分配表数据");
                }
            }
            #endregion
            #region 附加税费明细表页提取
            if ((int)view.Tag == 119) {
                string zzsse = new OD_SB_Config().GetValue(EnumOD_SB_Config.城市维护建设税);
                view.Cells[10, 11].Text = zzsse;
                string xfsse = new OD_SB_Config().GetValue(EnumOD_SB_Config.教育费附加);
                view.Cells[11, 11].Text = xfsse;
                string hhzbh = new OD_SB_Config().GetValue(EnumOD_SB_Config.地方教育费附加);
                view.Cells[12, 11].Text = hhzbh;
                if ((int)view.Tag == 119) {
                    if (IFCZ(100) == "Y") {
                        int bxh1 = 100;
                        OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bxh1, SSQZ);
                        if (model != null) {
                            List<OD_ZZ_ZB> modelList = BLLInstance.CreateOD_ZZ_ZB().GetModelList("BXH = " + model.BXH);
                            if (modelList != null) {
                                if (modelList.Count > 0) {
                                    decimal sumHJ = Convert.ToDecimal(modelList.Find(o => o.LC == 34).YBBYS) + Convert.ToDecimal(modelList.Find(o => o.LC == 34).JZJTBYS);
                                    view.Cells[10, 2].Text = sumHJ.ToString();
                                    view.Cells[11, 2].Text = sumHJ.ToString();
                                    view.Cells[12, 2].Text = sumHJ.ToString();
                                }
                            }
                        }
                    }
                }
                // A change for cell (10,2) is raised by hand so the handler recomputes from the
                // new bases. DoEvents lets pending window messages run before StopCellEditing ends
                // any open edit.
                ChangeEventArgs ceaTemp = new ChangeEventArgs(null, 10, 2);
                fpSpread1_Change(null, ceaTemp);
                Application.DoEvents();
                fpSpread1.StopCellEditing();
            }
            #endregion
            // Runs for every Tag. calDKSE works on the active sheet, and the change handler is
            // then called with null arguments.
            calDKSE(view);
            fpSpread1_Change(null, null);
        }
        #endregion
    }
}
