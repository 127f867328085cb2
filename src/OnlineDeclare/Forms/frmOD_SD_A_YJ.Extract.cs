/*
 * Fills the active sheet of the income-tax prepayment form from data already stored for other
 * reports of the same company and period. It also handles the formula toggle button and provides a
 * check that a string has only digits and capital letters. The extract handler first passes the
 * sheet to OD_SB_ExtractCheck.ExtractData, then branches on the sheet's integer Tag. For 510 it
 * copies quarterly amounts and allocation-table amounts, and for 516 it copies totals from reports
 * 517 to 520 and then the allocation tables. A source report is read only when its header model
 * exists and IFCZ returns "Y", and both button handlers finish by calling fpSpread1_Change.
 */
#region Using

using System;

using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using NPOI.XSSF.UserModel;
using NPOI.SS.UserModel;
using Pelbevio.eTax.Common.Utility;

using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;

using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;


#endregion


namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SD_A_YJ : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        #region Constructor


        #endregion

        #region Properties


        #endregion

        #region Event Methods

        /// <summary>
        /// The generic ExtractData call runs before the specific cell writes below, so in any cell
        /// both touch, the later writes take precedence. A single fpSpread1_Change call at the end
        /// then recalculates the sheet.
        /// </summary>
        private void tsbExtract_Click(object sender, EventArgs e)
        {
            try
            {
                // pubSQ is the period key used for every header lookup in this handler; the 5103
                // lookup further down reads this.pubSQ directly, which is the same value.
                string strBBQJ = pubSQ;
                OD_SB_ExtractCheck.ExtractData(fpSpread1.ActiveSheet, strBBQJ);

                FarPoint.Win.Spread.SheetView sheetView1 = fpSpread1.ActiveSheet;

                #region 企业所得税月（季）度预缴纳税申报表（A类-企业）

                // The sheet's Tag carries an integer report code. Only codes 510 and 516 get extra
                // filling; any other sheet gets only ExtractData and the final recalculation.
                if ((int)fpSpread1.ActiveSheet.Tag == 510)
                {
                    /*报表的SD_SFFZJG取值为：（1、主报表） （2、汇总纳税的总机构表）（3、汇总纳税的分支机构表）*/

                    #region 总机构表
                    OD_BB_BSY omodelZJG = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 513,
                        strBBQJ);
                    // Both header lookups (513 and 511) run before either is tested. A null result
                    // skips the matching block below, and a non-null one still needs IFCZ to
                    // return "Y".
                    OD_BB_BSY omodelFZJG = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 511,
                        strBBQJ);
                    //判断历史数据是否存在
                    bool isExistsLSYJ1 = new OD_SB_Declare().IfExistsBxxSel(5103, strBBQJ);

                    //是否存在季度申报的报表数据
                    if (isExistsLSYJ1)
                    {
                        //汇总纳税的总机构并且进行合并纳税的采用季度的分月纳税（需要取得以前月份的纳税申报金额。不以前月份的纳税申报金额）
                        if (PublicInfo.Sys_Comp.SD_SFFZJG != 2 && PublicInfo.Sys_Comp.QYSDSYJ_A_YJFS != 3)
                        {
                            // This point is reached only when 5103 history exists, SD_SFFZJG is
                            // not 2 and the prepayment mode is not 3. The header's BXH is the key
                            // into the detail record read next.
                            OD_BB_BSY omodelLSYJ1 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH,
                                5103, this.pubSQ);
                            if (omodelLSYJ1 != null)
                            {
                                OD_SD_YJ_FB3Jm ofb3 =
                                    BLLFactory.BLLInstance.CreateOD_SD_YJ_FB3Jm().GetModel(omodelLSYJ1.BXH, 1);
                                // Mode 1 writes BQJE and LJJE into row 17, columns 3 and 4; any
                                // other mode reaching here writes row 28. Example: mode 2 with
                                // BQJE 1200 and LJJE 4800 puts 1200 in [28,3] and 4800 in [28,4].
                                if (PublicInfo.Sys_Comp.QYSDSYJ_A_YJFS == 1)//正常的季度申报
                                {
                                    //实际利润总额.本季度金额
                                    this.fpSpread1.ActiveSheet.Cells[17, 3].Text = ofb3.BQJE.ToString();
                                    //实际利润总额.累计金额
                                    this.fpSpread1.ActiveSheet.Cells[17, 4].Text = ofb3.LJJE.ToString();
                                }
                                else//跨年季度申报
                                {
                                    /*本次跨年后的的季度值*/
                                    this.fpSpread1.ActiveSheet.Cells[28, 3].Text = ofb3.BQJE.ToString();
                                    this.fpSpread1.ActiveSheet.Cells[28, 4].Text = ofb3.LJJE.ToString();
                                }
                            }
                        }
                    }
                    //汇总纳税的总机构取得【总机构备案表】数据，否则不处理
                    if (omodelZJG != null && IFCZ(513) == "Y")
                    {
                        // The filter string is built by appending the header's BXH to "BXH=". From
                        // the returned rows, only the one with LC 1 is used.
                        List<OD_SD_FZJG_YJ_FPB> lstFZJGYJFPB = BLLFactory.BLLInstance.CreateOD_SD_FZJG_YJ_FPB().GetModelList("BXH=" + omodelZJG.BXH);

                        if (lstFZJGYJFPB.Count > 0)
                        {
                            // Each value repeats the same Find for LC 1. The five amounts go to
                            // column 3 in rows 33, 34, 35, 37 and 38; row 36 is not written here.
                            decimal de_ZJGFTSDSE = lstFZJGYJFPB.Find(o => o.LC == 1).ZJGFTSDSE;//总机构分摊所得税额
                            decimal de_ZJGCZJZFPSDSE = lstFZJGYJFPB.Find(o => o.LC == 1).ZJGCZJZFPSDSE;//总机构财政集中支付分配金额
                            decimal de_FZJGFTSDSE = lstFZJGYJFPB.Find(o => o.LC == 1).FZJGFTSDSE;//汇总纳税的分支机构分摊所得税额
                            decimal de_FPBL = lstFZJGYJFPB.Find(o => o.LC == 1).FPBL;//总机构分配比例(%)
                            decimal de_FPSE = lstFZJGYJFPB.Find(o => o.LC == 1).FPSE;//总机构分配金额

                            this.fpSpread1.ActiveSheet.Cells[33, 3].Text = de_ZJGFTSDSE.ToString();
                            this.fpSpread1.ActiveSheet.Cells[34, 3].Text = de_ZJGCZJZFPSDSE.ToString();
                            this.fpSpread1.ActiveSheet.Cells[35, 3].Text = de_FZJGFTSDSE.ToString();
                            this.fpSpread1.ActiveSheet.Cells[37, 3].Text = de_FPBL.ToString();
                            this.fpSpread1.ActiveSheet.Cells[38, 3].Text = de_FPSE.ToString();

                        }
                    }
                    #endregion

                    #region 分支机构表
                    // This block uses the same five fields and cells as the 513 block but reads
                    // the other allocation table, keyed by report 511's BXH. When both reports
                    // apply, this block runs second, so its values are the ones left in rows 33 to
                    // 38.
                    if (omodelFZJG != null && IFCZ(511) == "Y")
                    {
                        List<OD_SD_ZJG_YJ_FPB> lstZJGYJFPB = BLLFactory.BLLInstance.CreateOD_SD_ZJG_YJ_FPB().GetModelList("BXH=" + omodelFZJG.BXH);

                        if (lstZJGYJFPB.Count > 0)
                        {
                            decimal de_ZJGFTSDSE = lstZJGYJFPB.Find(o => o.LC == 1).ZJGFTSDSE;//总机构分摊所得税额
                            decimal de_ZJGCZJZFPSDSE = lstZJGYJFPB.Find(o => o.LC == 1).ZJGCZJZFPSDSE;//总机构财政集中支付分配金额
                            decimal de_FZJGFTSDSE = lstZJGYJFPB.Find(o => o.LC == 1).FZJGFTSDSE;//汇总纳税的分支机构分摊所得税额
                            decimal de_FPBL = lstZJGYJFPB.Find(o => o.LC == 1).FPBL;//总机构分配比例(%)
                            decimal de_FPSE = lstZJGYJFPB.Find(o => o.LC == 1).FPSE;//总机构分配金额

                            this.fpSpread1.ActiveSheet.Cells[33, 3].Text = de_ZJGFTSDSE.ToString();
                            this.fpSpread1.ActiveSheet.Cells[34, 3].Text = de_ZJGCZJZFPSDSE.ToString();
                            this.fpSpread1.ActiveSheet.Cells[35, 3].Text = de_FZJGFTSDSE.ToString();
                            this.fpSpread1.ActiveSheet.Cells[37, 3].Text = de_FPBL.ToString();
                            this.fpSpread1.ActiveSheet.Cells[38, 3].Text = de_FPSE.ToString();

                        }

                    }
                    #endregion
                }
                #endregion


                #region 企业所得税月（季）度预缴纳税申报表（A类-金融企业）
                // For code 516, reports 517, 518, 519 and 520 each feed column 6. The 513/511
                // allocation logic then fills rows 21 and 24 to 26 again.
                if ((int)fpSpread1.ActiveSheet.Tag == 516)
                {
                    OD_BB_BSY omodelA11 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH,
                        517, strBBQJ);
                    if (omodelA11 != null && IFCZ(517) == "Y")
                    {
                        List<OD_SD_YJA_MSJJSDJMYHMXB> lstMSJJSDJMYHMXB = BLLFactory.BLLInstance.CreateOD_SD_YJA_MSJJSDJMYHMXB().GetModelList("BXH=" + omodelA11.BXH);
                        if (lstMSJJSDJMYHMXB.Count > 0)
                        {
                            // Only the row whose LC equals the enum member F41 is read, and its
                            // BNLJJE goes to [12,6]. If that field is a nullable value holding
                            // null, Convert.ToDecimal turns it into 0.
                            decimal de_BNLJJE = Convert.ToDecimal(lstMSJJSDJMYHMXB.Find(o => o.LC == (int)ConstDefine.EnumOD_SD_YJA_MSJJSDJMYHMXB.F41).BNLJJE);
                            fpSpread1.ActiveSheet.Cells[12, 6].Text = de_BNLJJE.ToString();
                        }
                    }

                    OD_BB_BSY omodelA12 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH,
                        518, strBBQJ);
                    if (omodelA12 != null && IFCZ(518) == "Y")
                    {
                        List<OD_SD_YJA_GDZCJSZJYHMXB> lstGDZCJSZJYHMXB = BLLFactory.BLLInstance.CreateOD_SD_YJA_GDZCJSZJYHMXB().GetModelList("BXH=" + omodelA12.BXH);
                        if (lstGDZCJSZJYHMXB.Count > 0)
                        {
                            // This follows the same pattern as report 517, with a different row
                            // selector and target: the NSTJJE of row F5 is written to [13,6].
                            decimal de_NSTJJE = Convert.ToDecimal(lstGDZCJSZJYHMXB.Find(o => o.LC == (int)ConstDefine.EnumOD_SD_YJA_GDZCJSZJYHMXB.F5).NSTJJE);
                            fpSpread1.ActiveSheet.Cells[13, 6].Text = de_NSTJJE.ToString();
                        }
                    }

                    OD_BB_BSY omodelA13 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH,
                        519, strBBQJ);
                    if (omodelA13 != null && IFCZ(519) == "Y")
                    {
                        List<OD_SD_YJA_JMSDSYHMXB> lstJMSDSYHMXB = BLLFactory.BLLInstance.CreateOD_SD_YJA_JMSDSYHMXB().GetModelList("BXH=" + omodelA13.BXH);
                        if (lstJMSDSYHMXB.Count > 0)
                        {
                            // For report 519, the BNLJJE of row F30 is written to [18,6].
                            decimal de_BNLJJE = Convert.ToDecimal(lstJMSDSYHMXB.Find(o => o.LC == (int)ConstDefine.EnumOD_SD_YJA_JMSDSYHMXB.F30).BNLJJE);
                            fpSpread1.ActiveSheet.Cells[18, 6].Text = de_BNLJJE.ToString();
                        }
                    }

                    OD_BB_BSY omodelA14 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH,
                        520, strBBQJ);
                    if (omodelA14 != null && IFCZ(520) == "Y")
                    {
                        // omodelFZJGFPB2 is shared by the two blocks below. The second block
                        // repeats the lookup, so the ratio in [26,5] is set even when the FPB1
                        // list is empty.
                        OD_SD_YJA_FZJG_HZNSFZJGFPB2 omodelFZJGFPB2 = null;
                        List<OD_SD_YJA_FZJG_HZNSFZJGFPB1> lstFZJGFPB1 = BLLFactory.BLLInstance.CreateOD_SD_YJA_FZJG_HZNSFZJGFPB1().GetModelList("BXH=" + omodelA14.BXH);
                        List<OD_SD_YJA_FZJG_HZNSFZJGFPB2> lstFzjgfpb2 = BLLFactory.BLLInstance.CreateOD_SD_YJA_FZJG_HZNSFZJGFPB2().GetModelList("BXH=" + omodelA14.BXH);

                        if (lstFZJGFPB1.Count > 0)
                        {
                            // The three head-office amounts come from the FPB1 row with LC 1.
                            // YNSSDE goes to [21,6] unconditionally, while the others depend on
                            // the configuration read next.
                            decimal de_YNSSDE = Convert.ToDecimal(lstFZJGFPB1.Find(o => o.LC == 1).YNSSDE);
                            decimal de_FTSDSE = Convert.ToDecimal(lstFZJGFPB1.Find(o => o.LC == 1).ZJGFTSDSE);
                            decimal de_ZJGCZJZFPSDSE = Convert.ToDecimal(lstFZJGFPB1.Find(o => o.LC == 1).ZJGCZJZFPSDSE);
                            // The branch row is matched on this company's NSRSBH; if no row
                            // matches, the amount is taken as zero, as the ratio handling below
                            // treats a missing match as a normal case.
                            omodelFZJGFPB2 = lstFzjgfpb2.Find(o => o.FZJGNSRSBH == PublicInfo.Sys_Comp.NSRSBH);
                            decimal de_FPSE = omodelFZJGFPB2 != null ? Convert.ToDecimal(omodelFZJGFPB2.FPSE) : 0;
                            fpSpread1.ActiveSheet.Cells[21, 6].Text = de_YNSSDE.ToString();

                            // Rows 24 to 26 of column 6 are filled here only when the
                            // QYSDS_WLZJGSZ setting is exactly "1". With any other value, or none,
                            // they are left as they are at this point, although the 513/511 blocks
                            // further down may still write them.
                            string strValue = new OD_SB_Config().GetValue(EnumOD_SB_Config.QYSDS_WLZJGSZ);
                            if (!string.IsNullOrEmpty(strValue) && strValue == "1")
                            {
                                fpSpread1.ActiveSheet.Cells[24, 6].Text = de_FTSDSE.ToString();
                                fpSpread1.ActiveSheet.Cells[25, 6].Text = de_ZJGCZJZFPSDSE.ToString();
                                fpSpread1.ActiveSheet.Cells[26, 6].Text = de_FPSE.ToString();
                            }


                        }
                        // The ratio goes to column 5 and the amount to column 6 of the same row
                        // 26. Both come from the FPB2 row whose FZJGNSRSBH equals this company's
                        // NSRSBH.
                        if (lstFzjgfpb2.Count > 0)
                        {
                            omodelFZJGFPB2 = lstFzjgfpb2.Find(o => o.FZJGNSRSBH == PublicInfo.Sys_Comp.NSRSBH);
                            if (omodelFZJGFPB2 != null)//分支机构有分配金额，取上次申报的
                            {
                                decimal de_FPBL = Convert.ToDecimal(omodelFZJGFPB2.FPBL);
                                fpSpread1.ActiveSheet.Cells[26, 5].Text = de_FPBL.ToString();
                            }
                            else
                            {
                                // When branch rows exist but none match this company, the ratio is
                                // written as zero with ten decimal places. When there are no
                                // branch rows at all, [26,5] is left untouched.
                                fpSpread1.ActiveSheet.Cells[26, 5].Text = "0.0000000000";
                            }
                        }
                    }



                    /*
                     * 分支机构取得【总机构分摊汇总纳税企业所得税计算表】数据
                     * 总机构取得【分支机构分摊汇总纳税企业所得税计算表】数据
                     */
                    #region 总机构表
                    OD_BB_BSY omodelZJG = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 513,
                        strBBQJ);
                    // This repeats the 513 and 511 header lookups used for code 510, for the same
                    // period. They are fetched again because the earlier variables belong to the
                    // 510 block.
                    OD_BB_BSY omodelFZJG = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 511,
                        strBBQJ);

                    //汇总纳税的总机构取得【总机构备案表】数据，否则不处理
                    if (omodelZJG != null && IFCZ(513) == "Y")
                    {
                        List<OD_SD_FZJG_YJ_FPB> lstFZJGYJFPB = BLLFactory.BLLInstance.CreateOD_SD_FZJG_YJ_FPB().GetModelList("BXH=" + omodelZJG.BXH);

                        if (lstFZJGYJFPB.Count > 0)
                        {
                            decimal de_YNSSDE = lstFZJGYJFPB.Find(o => o.LC == 1).YNSSDE;//应纳所得税额
                            decimal de_ZJGFTSDSE = lstFZJGYJFPB.Find(o => o.LC == 1).ZJGFTSDSE;//总机构分摊所得税额
                            decimal de_ZJGCZJZFPSDSE = lstFZJGYJFPB.Find(o => o.LC == 1).ZJGCZJZFPSDSE;//总机构财政集中支付分配金额
                            decimal de_FZJGFTSDSE = lstFZJGYJFPB.Find(o => o.LC == 1).FZJGFTSDSE;//汇总纳税的分支机构分摊所得税额
                            decimal de_FPBL = lstFZJGYJFPB.Find(o => o.LC == 1).FPBL;//总机构分配比例(%)
                            decimal de_FPSE = lstFZJGYJFPB.Find(o => o.LC == 1).FPSE;//总机构分配金额

                            // These writes come after the 520 block, so when report 513 applies
                            // they replace the values it put in [21,6] and [24,6] to [26,6].
                            // Example: if FPB1 gave YNSSDE 500 and this table's LC 1 row gives
                            // 620, the cell ends at 620.
                            this.fpSpread1.ActiveSheet.Cells[21, 6].Text = de_YNSSDE.ToString();

                            this.fpSpread1.ActiveSheet.Cells[24, 6].Text = de_ZJGFTSDSE.ToString();
                            this.fpSpread1.ActiveSheet.Cells[25, 6].Text = de_ZJGCZJZFPSDSE.ToString();
                            this.fpSpread1.ActiveSheet.Cells[26, 6].Text = de_FPSE.ToString();
                        }
                    }
                    #endregion

                    #region 分支机构表
                    if (omodelFZJG != null && IFCZ(511) == "Y")
                    {
                        List<OD_SD_ZJG_YJ_FPB> lstZJGYJFPB = BLLFactory.BLLInstance.CreateOD_SD_ZJG_YJ_FPB().GetModelList("BXH=" + omodelFZJG.BXH);

                        if (lstZJGYJFPB.Count > 0)
                        {
                            decimal de_YNSSDE = lstZJGYJFPB.Find(o => o.LC == 1).YNSSDE;//应纳所得税额
                            decimal de_ZJGFTSDSE = lstZJGYJFPB.Find(o => o.LC == 1).ZJGFTSDSE;//总机构分摊所得税额
                            decimal de_ZJGCZJZFPSDSE = lstZJGYJFPB.Find(o => o.LC == 1).ZJGCZJZFPSDSE;//总机构财政集中支付分配金额
                            decimal de_FZJGFTSDSE = lstZJGYJFPB.Find(o => o.LC == 1).FZJGFTSDSE;//汇总纳税的分支机构分摊所得税额
                            decimal de_FPBL = lstZJGYJFPB.Find(o => o.LC == 1).FPBL;//总机构分配比例(%)
                            decimal de_FPSE = lstZJGYJFPB.Find(o => o.LC == 1).FPSE;//总机构分配金额

                            // This block runs after the 513 block. When both reports apply, the
                            // 511 amounts are the ones left in rows 21 and 24 to 26 of column 6.
                            this.fpSpread1.ActiveSheet.Cells[21, 6].Text = de_YNSSDE.ToString();

                            this.fpSpread1.ActiveSheet.Cells[24, 6].Text = de_ZJGFTSDSE.ToString();
                            this.fpSpread1.ActiveSheet.Cells[25, 6].Text = de_ZJGCZJZFPSDSE.ToString();
                            this.fpSpread1.ActiveSheet.Cells[26, 6].Text = de_FPSE.ToString();

                        }
                    }
                    #endregion

                    // Called only for code 516, after every column-6 write above and before the
                    // general recalculation. It receives row 9 and column 6.
                    changeEventTrigger(9, 6);
                }
                #endregion

                // Runs for every sheet code with a null sender and null arguments. It is reached
                // only when no earlier step threw.
                fpSpread1_Change(null, null);
            }
            catch (Exception ex)
            {
                // A failure at any step stops the remaining fills, and cells written before the
                // failure keep their new values. The user sees the fixed prefix followed by the
                // exception message.
                Log.Error(ex);
                MessageEx.ShowErrorMsg("提取数据失败。\r\n" + ex.Message);
            }
        }

        #endregion

        #region Support Methods
        /// <summary>
        /// Stops cell editing first so that a pending edit is committed before the formula mode
        /// flips. The formula work itself is done in tsbFormula_CheckedChanged, and
        /// fpSpread1_EditChange is then called with null arguments.
        /// </summary>
        private void tsbFormula_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            tsbFormula.Checked = !tsbFormula.Checked;
            fpSpread1_EditChange(null, null);
        }

        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            // Both calls take the same file list, spread and sheet code. Only the first receives
            // the new checked state, and the second is called after it.
            FpSOperater.Write_FormulaEn(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag, tsbFormula.Checked);
            FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag);

            // The button's text colour shows the mode: red while formulas are switched on, black
            // while they are off.
            if (tsbFormula.Checked)
            {
                tsbFormula.ForeColor = Color.Red;
            }
            else
            {
                tsbFormula.ForeColor = Color.Black;
            }

            // Recalculates after the formula state changes, in the same way the extract handler
            // finishes, passing null for both sender and arguments.
            fpSpread1_Change(null, null);
        }

        private void fpSpread1_LeaveCell(object sender, LeaveCellEventArgs e)
        {
        }

        /// <summary>
        /// Returns true when every character is a digit 0 to 9 (codes 48 to 57) or a capital letter
        /// A to Z (codes 65 to 90); lowercase letters, spaces and other characters count as
        /// mismatches. An empty string gives 0 matches against a length of 0, so it returns true.
        /// Example: "91A3" matches 4 of 4 and returns true, while "91a3" matches 3 of 4 and returns
        /// false.
        /// </summary>
        private bool IsAsc(string str)
        {
            int length = str.Length;
            int matchCount = 0; //记录数字、字母的数量
            for (int i = 0; i < length; i++)
            {
                if ((Microsoft.VisualBasic.Strings.Asc(str[i]) >= 48) && (Microsoft.VisualBasic.Strings.Asc(str[i]) <= 57) || (Microsoft.VisualBasic.Strings.Asc(str[i]) >= 65) && ((Microsoft.VisualBasic.Strings.Asc(str[i]) <= 90)))
                {
                    matchCount++;
                }
            }

            if (matchCount == length) return true;
            else return false;
        }
        #endregion

    }
}
