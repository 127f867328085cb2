/*
 * Fills the active spreadsheet sheet of this declaration form with figures taken from related
 * schedules for the same period, and handles the toolbar switch that turns cell formulas on or
 * off. The extract handler first runs the shared extraction for the sheet, then picks a branch by
 * the sheet's Tag. Each branch looks up a schedule record by code for the taxpayer ID and period,
 * checks it with IFCZ, loads its detail rows by BXH and writes chosen row values into fixed cells.
 * Later writes to the same cell replace earlier ones, and the handler ends by calling
 * fpSpread1_Change to refresh dependent values. A helper at the end checks whether a string holds
 * only digits and capital letters.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using FarPoint.Win.Spread;
using Microsoft.VisualBasic;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SD_A_YJYQ : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        #region 继承的方法接口实现
        /// <summary>
        /// Runs when the extract button is clicked; any exception from the lookups or cell writes
        /// is logged and shown to the user, and no value is rolled back.
        /// </summary>
        private void tsbExtract_Click(object sender, EventArgs e)
        {
            try
            {
                // The period key is read once into SQ and passed to every lookup below, except the
                // code 5103 record, which reads pubSQ again.
                string SQ = pubSQ;
                // The shared extraction runs first, so the schedule values written below overwrite
                // anything it put in the same cells.
                OD_SB_ExtractCheck.ExtractData(fpSpread1.ActiveSheet, SQ);

                #region 公共
                SheetView ASheet = fpSpread1.ActiveSheet;
                // The sheet's Tag holds the sheet-type enum value cast to int; a sheet matching
                // neither type gets only the shared extraction and the final refresh.
                if ((Int32)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_SheetType.A200000_YJYQ)
                {
                    #region 补交遗漏的预缴时已分摊的税额
                    // Codes 513 and 511 select the two allocation schedules; GetModel returns null
                    // when the record does not exist, and each use below checks for that.
                    var xxBsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 513, SQ);
                    var jmBsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 511, SQ);
                    // Cells from the code 5103 schedule are filled only when it has been selected
                    // for this period, SD_SFFZJG is not 2, and QYSDSYJ_A_YJFS is not 3.
                    var flag = new OD_SB_Declare().IfExistsBxxSel(5103, SQ);
                    if (flag == true)
                    {
                        if (PublicInfo.Sys_Comp.SD_SFFZJG != 2 && PublicInfo.Sys_Comp.QYSDSYJ_A_YJFS != 3)
                        {
                            var bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 5103, pubSQ);
                            if (bsy != null)
                            {
                                // Reads the detail with row key 1 of the 5103 record and copies
                                // its BQJE and LJJE into columns 3 and 4.
                                var fb3Jm = BLLInstance.CreateOD_SD_YJ_FB3Jm().GetModel(bsy.BXH, 1);
                                // The prepayment mode picks the target row: mode 1 writes row 17,
                                // any other allowed mode writes row 28.
                                if (PublicInfo.Sys_Comp.QYSDSYJ_A_YJFS == 1)
                                {
                                    fpSpread1.ActiveSheet.Cells[17, 3].Text = fb3Jm.BQJE.ToString();
                                    fpSpread1.ActiveSheet.Cells[17, 4].Text = fb3Jm.LJJE.ToString();
                                }
                                else
                                {
                                    fpSpread1.ActiveSheet.Cells[28, 3].Text = fb3Jm.BQJE.ToString();
                                    fpSpread1.ActiveSheet.Cells[28, 4].Text = fb3Jm.LJJE.ToString();
                                }
                            }
                        }
                    }
                    //新旧政方式对应附表
                    if (xxBsy != null && IFCZ(513) == "Y")
                    {
                        // The filter string is built as "BXH=" plus the record's BXH, and only the
                        // LC 1 row of the result is used.
                        var lstFZJGYJFPB = BLLInstance.CreateOD_SD_FZJG_YJ_FPB().GetModelList("BXH=" + xxBsy.BXH);
                        if (lstFZJGYJFPB.Count > 0)
                        {
                            // Find returns null if no LC 1 row exists, so a non-empty list without
                            // that row makes the next property read throw and the catch reports
                            // it.
                            var ynssde = lstFZJGYJFPB.Find(o => o.LC == 1).ZJGFTSDSE;
                            var zjgftsdse = lstFZJGYJFPB.Find(o => o.LC == 1).ZJGCZJZFPSDSE;
                            var fzjgftsdse = lstFZJGYJFPB.Find(o => o.LC == 1).FZJGFTSDSE;
                            var fpbl = lstFZJGYJFPB.Find(o => o.LC == 1).FPBL;
                            var fpse = lstFZJGYJFPB.Find(o => o.LC == 1).FPSE;

                            fpSpread1.ActiveSheet.Cells[33, 3].Text = ynssde.ToString(); //应纳所得税额
                            fpSpread1.ActiveSheet.Cells[34, 3].Text = zjgftsdse.ToString(); //总机构分摊所得税额
                            fpSpread1.ActiveSheet.Cells[35, 3].Text = fzjgftsdse.ToString();
                            fpSpread1.ActiveSheet.Cells[37, 3].Text = fpbl.ToString();//总机构统一计算的分摊比例（%）
                            fpSpread1.ActiveSheet.Cells[38, 3].Text = fpse.ToString();//分支机构分摊税额
                        }
                    }
                    //省级汇总新旧政方式对应附表
                    if (jmBsy != null && IFCZ(511) == "Y")
                    {
                        // This block writes the same cells as the code 513 block just above, so
                        // when both schedules exist and pass IFCZ, the code 511 values are the
                        // ones that remain.
                        var lstZJGYJFPB = BLLInstance.CreateOD_SD_ZJG_YJ_FPB().GetModelList("BXH=" + jmBsy.BXH);
                        if (lstZJGYJFPB.Count > 0)
                        {
                            var ynssde = lstZJGYJFPB.Find(o => o.LC == 1).ZJGFTSDSE;
                            var zjgftsdse = lstZJGYJFPB.Find(o => o.LC == 1).ZJGCZJZFPSDSE;
                            var fzjgftsdse = lstZJGYJFPB.Find(o => o.LC == 1).FZJGFTSDSE;
                            var fpbl = lstZJGYJFPB.Find(o => o.LC == 1).FPBL;
                            var fpse = lstZJGYJFPB.Find(o => o.LC == 1).FPSE;

                            fpSpread1.ActiveSheet.Cells[33, 3].Text = ynssde.ToString(); //应纳所得税额
                            fpSpread1.ActiveSheet.Cells[34, 3].Text = zjgftsdse.ToString(); //总机构分摊所得税额
                            fpSpread1.ActiveSheet.Cells[35, 3].Text = fzjgftsdse.ToString();
                            fpSpread1.ActiveSheet.Cells[37, 3].Text = fpbl.ToString();//总机构统一计算的分摊比例（%）
                            fpSpread1.ActiveSheet.Cells[38, 3].Text = fpse.ToString();//分支机构分摊税额
                        }
                    }
                    #endregion
                }
                else if ((Int32)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_SheetType.A201000_YJYQ)
                {
                    //提取明 细减免所得税优惠明细表（A107010）
                    var a107010 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 517, SQ);
                    // The four lookups below use codes 517 to 520, each with its own detail table
                    // and row key, and each writes only when the record exists and IFCZ returns
                    // "Y".
                    if (a107010 != null && IFCZ(517) == "Y")
                    {
                        var lstA107010 = BLLInstance.CreateOD_SD_YJA_MSJJSDJMYHMXB().GetModelList("BXH=" + a107010.BXH);
                        if (lstA107010.Count > 0)
                        {
                            // Takes BNLJJE from row LC 41 into row 12, column 6; the 518 and 519
                            // lookups below use row LC 5 into row 13 and row LC 30 into row 18 in
                            // the same way.
                            var lst4010201 = Convert.ToDecimal(lstA107010.Find(o => o.LC == 41).BNLJJE);
                            ASheet.Cells[12, 6].Text = lst4010201.ToString();
                        }
                    }
                    //加速折旧、摊销（扣除）调整
                    var a1050 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 518, SQ);
                    if (a1050 != null && IFCZ(518) == "Y")
                    {
                        var lstA1050 = BLLInstance.CreateOD_SD_YJA_GDZCJSZJYHMXB().GetModelList("BXH=" + a1050.BXH);
                        if (lstA1050.Count > 0)
                        {
                            var nstjje = Convert.ToDecimal(lstA1050.Find(o => o.LC == 5).NSTJJE);
                            ASheet.Cells[13, 6].Text = nstjje.ToString();
                        }
                    }
                    //减免所得税优惠明细表（A107030）
                    var a107030 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 519, SQ);
                    if (a107030 != null && IFCZ(519) == "Y")
                    {
                        var lstA107030 = BLLInstance.CreateOD_SD_YJA_JMSDSYHMXB().GetModelList("BXH=" + a107030.BXH);
                        if (lstA107030.Count > 0)
                        {
                            var lst107030 = Convert.ToDecimal(lstA107030.Find(o => o.LC == 30).BNLJJE);
                            ASheet.Cells[18, 6].Text = lst107030.ToString();
                        }
                    }
                    //（非跨省市）分支机构所得税分摊比例情况表(A108000)
                    var a108000 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 520, SQ);
                    // Both detail lists are loaded up front because the second list serves two
                    // purposes: finding this taxpayer's share amount and, further down, its ratio.
                    if (a108000 != null && IFCZ(520) == "Y")
                    {
                        OD_SD_YJA_FZJG_HZNSFZJGFPB2 xxx = null;
                        var lstA108000 = BLLInstance.CreateOD_SD_YJA_FZJG_HZNSFZJGFPB1().GetModelList("BXH=" + a108000.BXH);
                        var lstFzjgfpb2 =BLLInstance.CreateOD_SD_YJA_FZJG_HZNSFZJGFPB2().GetModelList("BXH=" + a108000.BXH);
                        if (lstA108000.Count > 0)
                        {
                            var ynssde = Convert.ToDecimal(lstA108000.Find(o => o.LC == 1).YNSSDE);
                            var zjgftsdse = Convert.ToDecimal(lstA108000.Find(o => o.LC == 1).ZJGFTSDSE);
                            var zjgczjzfpsdse = Convert.ToDecimal(lstA108000.Find(o => o.LC == 1).ZJGCZJZFPSDSE);
                            // The branch's own row is the one whose FZJGNSRSBH equals the
                            // logged-in taxpayer ID; when there is no such row, the share amount
                            // is 0.
                            var fzjgRow = lstFzjgfpb2.Find(o => o.FZJGNSRSBH == PublicInfo.Sys_Comp.NSRSBH);
                            var fzjgftseSum = fzjgRow != null ? Convert.ToDecimal(fzjgRow.FPSE) : 0m;
                            ASheet.Cells[21, 6].Text = ynssde.ToString();
                            var thisZjgSdjm = new OD_SB_Config().GetValue(EnumOD_SB_Config.ThisZjgSdjm);
                            // Rows 24 to 26 are filled only when the ThisZjgSdjm setting is
                            // exactly "1"; row 21 is written whatever the setting.
                            if (!string.IsNullOrEmpty(thisZjgSdjm) && thisZjgSdjm == "1")
                            {
                                ASheet.Cells[24, 6].Text = zjgftsdse.ToString();
                                ASheet.Cells[25, 6].Text = zjgczjzfpsdse.ToString();
                                ASheet.Cells[26, 6].Text = fzjgftseSum.ToString();
                            }
                        }
                        // The ratio goes to column 5 of row 26 whenever the second list has rows,
                        // even if the first list was empty. For example, a taxpayer with no
                        // matching row gets "0.0000000000".
                        if (lstFzjgfpb2.Count>0)
                        {
                       xxx = lstFzjgfpb2.Find(o => o.FZJGNSRSBH == PublicInfo.Sys_Comp.NSRSBH);//保存金额，本年度修改点   
                        if (xxx != null)
                        {
                        var bnssfpbl = Convert.ToDecimal(xxx.FPBL);
                        ASheet.Cells[26, 5].Text = bnssfpbl.ToString();//保存金额，本年度修改点
                                    }
                        else
                           { 
                        ASheet.Cells[26, 5].Text = "0.0000000000";//保存金额，本年度修改点
                            }
                            }
                    }
                    #region 补交遗漏的预缴时已分摊的税额
                    // The 513 and 511 records are loaded again here because this branch has its
                    // own local copies of them.
                    var xxBsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 513, SQ);
                    var jmBsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 511, SQ);
                    //新旧政方式对应附表
                    if (xxBsy != null && IFCZ(513) == "Y")
                    {
                        // Runs after the 520 block and writes rows 21, 24, 25 and 26 of column 6,
                        // so a present 513 schedule replaces the values the 520 block put in those
                        // cells.
                        var lstFZJGYJFPB = BLLInstance.CreateOD_SD_FZJG_YJ_FPB().GetModelList("BXH=" + xxBsy.BXH);
                        if (lstFZJGYJFPB.Count > 0)
                        {
                            var ynssde = lstFZJGYJFPB.Find(o => o.LC == 1).YNSSDE;
                            var zjgftsdse = lstFZJGYJFPB.Find(o => o.LC == 1).ZJGFTSDSE;
                            var zjgczjzfpsdse = lstFZJGYJFPB.Find(o => o.LC == 1).ZJGCZJZFPSDSE;
                            var fzjgftsdse = lstFZJGYJFPB.Find(o => o.LC == 1).FZJGFTSDSE;
                            var fpbl = lstFZJGYJFPB.Find(o => o.LC == 1).FPBL;
                            var fpse = lstFZJGYJFPB.Find(o => o.LC == 1).FPSE;

                            ASheet.Cells[21, 6].Text = ynssde.ToString(); //应纳所得税额

                            fpSpread1.ActiveSheet.Cells[24, 6].Text = zjgftsdse.ToString(); //总机构分摊所得税额
                            fpSpread1.ActiveSheet.Cells[25, 6].Text = zjgczjzfpsdse.ToString();
                           
                            fpSpread1.ActiveSheet.Cells[26, 6].Text = fpse.ToString();//分支机构分摊税额
                        }
                    }
                    //省级汇总新旧政方式对应附表
                    if (jmBsy != null && IFCZ(511) == "Y")
                    {
                        // As in the first branch, this code 511 block runs last and has the final
                        // say over rows 21 and 24 to 26 when its schedule exists.
                        var lstZJGYJFPB = BLLInstance.CreateOD_SD_ZJG_YJ_FPB().GetModelList("BXH=" + jmBsy.BXH);
                        if (lstZJGYJFPB.Count > 0)
                        {
                            var ynssde = lstZJGYJFPB.Find(o => o.LC == 1).YNSSDE;
                            var zjgftsdse = lstZJGYJFPB.Find(o => o.LC == 1).ZJGFTSDSE;
                            var zjgczjzfpsdse = lstZJGYJFPB.Find(o => o.LC == 1).ZJGCZJZFPSDSE;
                            var fzjgftsdse = lstZJGYJFPB.Find(o => o.LC == 1).FZJGFTSDSE;
                            var fpbl = lstZJGYJFPB.Find(o => o.LC == 1).FPBL;
                            var fpse = lstZJGYJFPB.Find(o => o.LC == 1).FPSE;

                            ASheet.Cells[21, 6].Text = ynssde.ToString(); //应纳所得税额

                            fpSpread1.ActiveSheet.Cells[24, 6].Text = zjgftsdse.ToString(); //总机构分摊所得税额
                            fpSpread1.ActiveSheet.Cells[25, 6].Text = zjgczjzfpsdse.ToString();
                            fpSpread1.ActiveSheet.Cells[26, 6].Text = fpse.ToString();//分支机构分摊税额
                        }
                    }
                    // Called after all cell writes so that whatever changeEventTrigger does with
                    // row 9, column 6 uses the final extracted values.
                    changeEventTrigger(9, 6);
                    #endregion
                }
                // Passing null sender and args runs the sheet's change logic once for the whole
                // sheet rather than for one edited cell.
                fpSpread1_Change(null, null);
                #endregion
            }
            catch (Exception ex)
            {
                // Both the exception message and the fixed text are shown, so the user sees why
                // the extraction stopped.
                Log.Error(ex);
                MessageEx.ShowErrorMsg("提取数据失败。"
                                              + "\r\n" + ex.Message);
            }
        }
        /// <summary>
        /// Toggles whether formulas are in force on the current sheet.
        /// </summary>
        private void tsbFormula_Click(object sender, EventArgs e)
        {
            // Ending cell editing first commits the value being typed before the formula state
            // changes.
            fpSpread1.StopCellEditing();
            // Flipping Checked raises CheckedChanged, which does the actual formula switch in
            // tsbFormula_CheckedChanged.
            tsbFormula.Checked = !tsbFormula.Checked;
            fpSpread1_EditChange(null, null);
        }

        /// <summary>
        /// Runs on every change of the button's Checked state, whether from a click or from code.
        /// </summary>
        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            // The flag is written for the sheet type in the active sheet's Tag before
            // EnableFormula reads the same XML file list, so the write must come first.
            FpSOperater.Write_FormulaEn(pubXMLFileLst, this.fpSpread1, (Int32)fpSpread1.ActiveSheet.Tag, tsbFormula.Checked);
            FpSOperater.EnableFormula(pubXMLFileLst, this.fpSpread1, (Int32)fpSpread1.ActiveSheet.Tag);
            // Red text shows that formulas are on, and black shows they are off.
            if (tsbFormula.Checked)
            {
                tsbFormula.ForeColor = Color.Red;
            }
            else
            {
                tsbFormula.ForeColor = Color.Black;
            }
            fpSpread1_Change(null, null);
        }
        private void fpSpread1_LeaveCell(object sender, LeaveCellEventArgs e)
        {
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// 判断字符串是字母或数字
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private bool IsAsc(string str)
        {
            // An empty string gives len 0 and temp 0, so it returns true.
            int len = str.Length;
            int temp = 0;
            for (int i = 0; i < len; i++)
            {
                // Only codes 48 to 57 ('0' to '9') and 65 to 90 ('A' to 'Z') are counted;
                // lowercase letters, punctuation and other characters are not. For example, "AB12"
                // counts 4 of 4, but "ab1" counts 1 of 3.
                if ((Strings.Asc(str[i]) >= 48 && Strings.Asc(str[i]) <= 57)
                    || (Strings.Asc(str[i]) >= 65 && Strings.Asc(str[i]) <= 90))
                {
                    temp++;
                }
            }
            // The result is true only when every character was counted.
            if (temp == len)
                return true;
            else
                return false;
        }
        #endregion
    }
}
