/*
 * Fills FarPoint sheets for several saved declaration reports so they can be viewed or edited
 * again. Each loader writes header cells such as the taxpayer id, name, period caption and fill
 * date. It then asks BLLInstance.CreateOD_BB_BSY().GetModel for a header record, keyed by
 * PublicInfo.Sys_Comp.NSRSBH, a DM.BBZLDM report code and the period string from GetShuiQi. When a
 * record exists, the loader sets tsbFormula from its SFGSJY flag, calls tsbFormula_CheckedChanged,
 * and loads the detail rows whose BXH matches. Most loaders place each detail row by its LC value,
 * while two place rows by list position. When no record exists, formula checking is switched on
 * for fresh entry.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.Forms.SB;
using BLLInstance = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance;

namespace Pelbevio.eTax.OnlineDeclare.Forms.SB
{
    public partial class frmOD_WQ_WQSJCXNew : Form,IMessageFilter
    {
        #region 初始化页面方法
        #region 财务相关表的初始化
        /// <summary>
        /// 初始化页面-现金流量表 申报缴款
        /// </summary>
        /// <param name="sv"></param>
        private void LoadCW_ZQ_XJLL(FarPoint.Win.Spread.SheetView sv)
        {
            // CW_YJNBZ only chooses the period caption: 1 uses GetSpanStringByPick1, 2 the season
            // span and 3 the year span. Any other value leaves the caption empty. strSBQ comes
            // from GetShuiQi in every branch, so the lookup period does not depend on this value.
            int nCwType = PublicInfo.Sys_Comp.CW_YJNBZ;
            string strSBQ = null;
            string strTitle2 = string.Empty;
            switch (nCwType)
            {
                case 1:
                    strSBQ = GetShuiQi();
                    strTitle2 = GetSpanStringByPick1();
                    break;
                case 2:
                    strSBQ = GetShuiQi();
                    strTitle2 = OD_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    strSBQ = GetShuiQi();
                    strTitle2 = OD_SB_Date.YearSpanString;
                    break;
                default:
                    strSBQ = GetShuiQi();
                    break;
            }
            // These header cells are written through fpSpread1.ActiveSheet, not through sv. They
            // therefore land on sv only when sv is the active sheet at the time of the call.
            fpSpread1.ActiveSheet.Cells[3, 0].Text = strTitle2;
            fpSpread1.ActiveSheet.Cells[2, 0].Text = "纳税人识别号:" + PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 4].Text = "纳税人名称:" + PublicInfo.Sys_Comp.NSRMC.ToString();
            //加载主表
            OD_BB_BSY bsyModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)DM.BBZLDM.XJLLB_ZQSBJKB, strSBQ);
            if (bsyModel != null)
            {
                //加载电子申戟楼展示数据
                IList<OD_CW_ZQ_Xjllb> models = BLLInstance.CreateOD_CW_ZQ_Xjllb().GetModelList("BXH=" + bsyModel.BXH);
                // Nothing in this body depends on i, so each pass rewrites the same cells with the
                // same values. If the list is empty nothing runs, and tsbFormula keeps whatever
                // state it already had.
                for (int i = 0; i < models.Count; i++)
                {
                    // The handler is called directly with null sender and null args to apply the
                    // new Checked state, so it must not depend on either argument.
                    if (bsyModel.SFGSJY == 1)
                    {
                        tsbFormula.Checked = true;
                        tsbFormula_CheckedChanged(null, null);
                    }
                    else 
                    {
                        tsbFormula.Checked = false;
                        tsbFormula_CheckedChanged(null, null);
                    } 
                    // Left half of the sheet covers rows 5 to 24. Column 1 holds the template's
                    // line number, and the model with that LC writes BQJE to column 3 and SNJE to
                    // column 2. Example: if cell (7,1) reads 3, the model with LC 3 fills (7,3)
                    // and (7,2). If two models share an LC, the later one wins.
                    for (int h = 0; h < 20; h++)
                    {
                        int LCI = OD_DataConvert.GetInt32FromCellText(sv.Cells[h + 5, 1].Text);
                        for (int j = 0; j < models.Count; j++)
                        {
                            if (models[j].LC == LCI)
                            {
                                sv.Cells[h + 5, 3].Text = models[j].BQJE.ToString();
                                sv.Cells[h + 5, 2].Text = models[j].SNJE.ToString();
                            }
                        }
                    }
                    // Right half covers rows 5 to 23, one row fewer than the left half. Its line
                    // number is in column 5, with BQJE going to column 7 and SNJE to column 6.
                    for (int h = 0; h < 19; h++)
                    {
                        int LCII = OD_DataConvert.GetInt32FromCellText(sv.Cells[h + 5, 5].Text);
                        for (int j = 0; j < models.Count; j++)
                        {
                            if (models[j].LC == LCII)
                            {
                                sv.Cells[h + 5, 7].Text = models[j].BQJE.ToString();
                                sv.Cells[h + 5, 6].Text = models[j].SNJE.ToString();
                            }
                        }
                    }
                }
           }
            else
            {
                // No saved report exists for this period, so formula checking is turned on for a
                // new entry.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }

        /// <summary>
        ///初始化页面-企业会计报表 ：所有者权益变动表 
        /// </summary>
        /// <param name="sv"></param>
        private void LoadCW_ZQ_QYBD(FarPoint.Win.Spread.SheetView sv)
        {
            // Period selection matches the cash-flow loader, but the caption goes to cell (2,10)
            // and the name to (2,2).
            int nCwType = PublicInfo.Sys_Comp.CW_YJNBZ;
            string strSBQ = null;
            string strTitle2 = string.Empty; 
            switch (nCwType)
            {
                case 1:
                    strSBQ = GetShuiQi();
                    strTitle2 = GetSpanStringByPick1();
                    break;
                case 2:
                    strSBQ = GetShuiQi();
                    strTitle2 = OD_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    strSBQ = GetShuiQi();
                    strTitle2 = OD_SB_Date.YearSpanString;
                    break;
                default:
                    strSBQ = GetShuiQi();
                    break;
            }
            fpSpread1.ActiveSheet.Cells[2, 10].Text = strTitle2;
            fpSpread1.ActiveSheet.Cells[2, 0].Text = "纳税人识别号:" + PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 2].Text = "纳税人名称:" + PublicInfo.Sys_Comp.NSRMC.ToString();
            //加载主表
            OD_BB_BSY bsyModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)DM.BBZLDM.SYZQYBDB_ZQSBJKB, strSBQ);
            if (bsyModel != null)
            {
                // Unlike the cash-flow loader, the toggle is set once before the rows are read. It
                // therefore applies even when the detail list is empty.
                if (bsyModel.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                } 

                //加载电子申戟楼展示数据
                IList<OD_CW_ZQ_Syzqybdb> models = BLLInstance.CreateOD_CW_ZQ_Syzqybdb().GetModelList("BXH=" + bsyModel.BXH);
                // At most the first 29 detail rows are read. Each model's row is LC + 6, so LC 1
                // lands on sheet row 7. Columns 2 to 10 take BN1 to BN9, and columns 11 to 19 take
                // SN1 to SN9.
                for (int i = 0; i < models.Count && i<29; i++)//添加机器判断    防止list的列数过大
				{
					// A template cell whose text contains "--" is treated as not fillable and
					// keeps its template text. The same test guards each of the eighteen columns
					// below.
					if (!sv.Cells[models[i].LC + 6, 2].Text.Contains("--"))
					{
						sv.Cells[models[i].LC + 6, 2].Text = models[i].BN1.ToString();
					}
					
					if (!sv.Cells[models[i].LC + 6, 3].Text.Contains("--"))
					{
						sv.Cells[models[i].LC + 6, 3].Text = models[i].BN2.ToString();
					}
					
					if (!sv.Cells[models[i].LC + 6, 4].Text.Contains("--"))
					{
						sv.Cells[models[i].LC + 6, 4].Text = models[i].BN3.ToString();
					}
					
					if (!sv.Cells[models[i].LC + 6, 5].Text.Contains("--"))
					{
						sv.Cells[models[i].LC + 6, 5].Text = models[i].BN4.ToString();
					}
					
					if (!sv.Cells[models[i].LC + 6, 6].Text.Contains("--"))
					{
						sv.Cells[models[i].LC + 6, 6].Text = models[i].BN5.ToString();
					}
					
					if (!sv.Cells[models[i].LC + 6, 7].Text.Contains("--"))
					{
						sv.Cells[models[i].LC + 6, 7].Text = models[i].BN6.ToString();
					}
					
					if (!sv.Cells[models[i].LC + 6, 8].Text.Contains("--"))
					{
						sv.Cells[models[i].LC + 6, 8].Text = models[i].BN7.ToString();
					}
					
					if (!sv.Cells[models[i].LC + 6, 9].Text.Contains("--"))
					{
						sv.Cells[models[i].LC + 6, 9].Text = models[i].BN8.ToString();
					}
					
					if (!sv.Cells[models[i].LC + 6, 10].Text.Contains("--"))
					{
						sv.Cells[models[i].LC + 6, 10].Text = models[i].BN9.ToString();
					}					
					
					if (!sv.Cells[models[i].LC + 6, 11].Text.Contains("--"))
					{
						sv.Cells[models[i].LC + 6, 11].Text = models[i].SN1.ToString();
					}
					
					if (!sv.Cells[models[i].LC + 6, 12].Text.Contains("--"))
					{
						sv.Cells[models[i].LC + 6, 12].Text = models[i].SN2.ToString();
					}
					
					if (!sv.Cells[models[i].LC + 6, 13].Text.Contains("--"))
					{
						sv.Cells[models[i].LC + 6, 13].Text = models[i].SN3.ToString();
					}
					
					if (!sv.Cells[models[i].LC + 6, 14].Text.Contains("--"))
					{
						sv.Cells[models[i].LC + 6, 14].Text = models[i].SN4.ToString();
					}
					
					if (!sv.Cells[models[i].LC + 6, 15].Text.Contains("--"))
					{
						sv.Cells[models[i].LC + 6, 15].Text = models[i].SN5.ToString();
					}
					
					if (!sv.Cells[models[i].LC + 6, 16].Text.Contains("--"))
					{
						sv.Cells[models[i].LC + 6, 16].Text = models[i].SN6.ToString();
					}
					
					if (!sv.Cells[models[i].LC + 6, 17].Text.Contains("--"))
					{
						sv.Cells[models[i].LC + 6, 17].Text = models[i].SN7.ToString();
					}
					
					if (!sv.Cells[models[i].LC + 6, 18].Text.Contains("--"))
					{
						sv.Cells[models[i].LC + 6, 18].Text = models[i].SN8.ToString();
					}
					
					if (!sv.Cells[models[i].LC + 6, 19].Text.Contains("--"))
					{
						sv.Cells[models[i].LC + 6, 19].Text = models[i].SN9.ToString();
					}
				}
			}
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        #endregion

        #region 外汇损益表
        // 初始化页面 外汇（包括单户借款本金账面记录人民币余额表、外汇（包括其他固定资产账面记录人民币余额表）
        private void Load_WHSY_ZB(FarPoint.Win.Spread.SheetView sv)
        {
            string strSBRQ = GetShuiQi();
            // Header lookup with the report code for this sheet. The period is obtained again from
            // GetShuiQi.
            OD_BB_BSY bsyModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)DM.BBZLDM.WHKJSY_JKWBJYEB_ZQSBJKJC, GetShuiQi());

            // The period caption here always comes from GetSpanStringByPick1, whatever CW_YJNBZ
            // holds, and these cells are written to sv directly.
            sv.Cells[3, 0].Text = GetSpanStringByPick1();
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[1, 0].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            // The fill date shows the saved record's LRSJ when a record exists, otherwise today's
            // date, both in the year-month-day Chinese format.
            if (bsyModel != null)
                sv.Cells[3, 5].Text = string.Format("填表日期：{0}", Convert.ToDateTime(bsyModel.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[3, 5].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            if (bsyModel != null)
            {
                if (bsyModel.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                IList<OD_WH_ZB> models = BLLInstance.CreateOD_WH_ZB().GetModelList("BXH = " + bsyModel.BXH);
                // Each model goes to sheet row LC + 4, so LC 1 lands on row 5. BYS goes to column
                // 4 and BNLJ to column 5, and any cell containing "--" is skipped.
                for (int i = 0; i < models.Count; i++)
                {
                    if (!sv.Cells[models[i].LC + 4, 4].Text.Contains("--"))
                    {
                        sv.Cells[models[i].LC + 4, 4].Text = models[i].BYS.ToString();
                    }
                    if (!sv.Cells[models[i].LC + 4, 5].Text.Contains("--"))
                    {
                        sv.Cells[models[i].LC + 4, 5].Text = models[i].BNLJ.ToString();
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }

        // 初始化页面  外汇（包括境外汇款-来料加工专户核销表）
        private void Load_WHSY_FB(FarPoint.Win.Spread.SheetView sv)
        {
            string strSBRQ = GetShuiQi();
            // Header lookup for the remittance write-off sheet. Unlike the sheet above, no
            // taxpayer-id row is written here, and the fill date goes to (3,3).
            OD_BB_BSY bsyModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)DM.BBZLDM.WHKJSY_JWHKSYJGC_ZQSBJKJC, GetShuiQi());
            sv.Cells[3, 0].Text = GetSpanStringByPick1();
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            if (bsyModel != null)
                sv.Cells[3, 3].Text = string.Format("填表日期：{0}", Convert.ToDateTime(bsyModel.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[3, 3].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            if (bsyModel != null)
            {
                if (bsyModel.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                IList<OD_WH_FB> models = BLLInstance.CreateOD_WH_FB().GetModelList("BXH = " + bsyModel.BXH);
                for (int i = 0; i < models.Count; i++)
                {
                    // i >= 0 always holds inside the loop, so AddLineWHSY runs for i = 0 up to
                    // Count − 3. The sheet grows by Count − 2 rows, or none when there are two or
                    // fewer models. Example: five models give calls at i = 0, 1 and 2, which is
                    // three added rows.
                    if (i >= 0 && i < models.Count-2)
                    {                       
                        AddLineWHSY();
                    }

                    // This sheet treats "_" rather than "--" as the not-fillable marker. Columns 0
                    // to 4 take the text fields unchanged, and column 5 takes JE as text.
                    if (!sv.Cells[models[i].LC + 4, 0].Text.Contains("_"))
                    {
                        sv.Cells[models[i].LC + 4, 0].Text = models[i].KPFNSRSBH;
                    }
                    if (!sv.Cells[models[i].LC + 4, 1].Text.Contains("_"))
                    {
                        sv.Cells[models[i].LC + 4, 1].Text = models[i].KPFDWMC;
                    }
                    if (!sv.Cells[models[i].LC + 4, 2].Text.Contains("_"))
                    {
                        sv.Cells[models[i].LC + 4, 2].Text = models[i].FWXMMC;
                    }
                    if (!sv.Cells[models[i].LC + 4, 3].Text.Contains("_"))
                    {
                        sv.Cells[models[i].LC + 4, 3].Text = models[i].PZZLMC;
                    }
                    if (!sv.Cells[models[i].LC + 4, 4].Text.Contains("_"))
                    {
                        sv.Cells[models[i].LC + 4, 4].Text = models[i].PZHM;
                    }
                    if (!sv.Cells[models[i].LC + 4, 5].Text.Contains("_"))
                    {
                        sv.Cells[models[i].LC + 4, 5].Text = models[i].JE.ToString();
                    }
                    // Ends any cell edit in progress on fpSpread1 after each model's row is
                    // written.
                    fpSpread1.StopCellEditing();
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        #endregion

        #region 境外投资扣除额计算表
        // 初始化页面 外汇（包括境外投资扣除额计算表
        private void Load_WHKJ_SYKJ(FarPoint.Win.Spread.SheetView sv)
        {
            string strSBRQ = GetShuiQi();
            // Header lookup with this sheet's report code. The layout rules match the balance
            // sheet above: row LC + 4, BYS in column 4, BNLJ in column 5, and "--" cells skipped.
            OD_BB_BSY bsyModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)DM.BBZLDM.WHKJSY_JWJZKJSYJGC_ZQSBJKJC, strSBRQ);

            sv.Cells[3, 0].Text = GetSpanStringByPick1();
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[1, 0].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            if (bsyModel != null)
                sv.Cells[3, 5].Text = string.Format("填表日期：{0}", Convert.ToDateTime(bsyModel.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[3, 5].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            if (bsyModel != null)
            {
                if (bsyModel.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_WHKJ_DKDJBGB> models = BLLInstance.CreateOD_WHKJ_DKDJBGB().GetModelList("BXH = " + bsyModel.BXH);
                for (int i = 0; i < models.Count; i++)
                {
                    if (!sv.Cells[models[i].LC + 4, 4].Text.Contains("--"))
                    {
                        sv.Cells[models[i].LC + 4, 4].Text = models[i].BYS.ToString();
                    }
                    if (!sv.Cells[models[i].LC + 4, 5].Text.Contains("--"))
                    {
                        sv.Cells[models[i].LC + 4, 5].Text = models[i].BNLJ.ToString();
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }

       
        #endregion

        #region 境外投资收益企业所得税抵免计算表
        // 初始化页面 境外投资收益企业所得税抵免计算表
        private void Load_FQ_DQDZ(FarPoint.Win.Spread.SheetView sv)
        {
            string strSBRQ = GetShuiQi();
            // Header lookup for the foreign investment income credit sheet, using this sheet's
            // report code.
            OD_BB_BSY bsyModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)DM.BBZLDM.FQ_JWTZSYQYSDSDMJSSDB, strSBRQ);

            // The period caption is built from the two date pickers instead of
            // GetSpanStringByPick1. The fill date for this sheet goes to cell (3,0).
            sv.Cells[3, 2].Text = string.Format("税款所属期：{0} 至 {1}", dateTimePicker1.Value.ToString("yyyy年MM月dd日"), dateTimePicker2.Value.ToString("yyyy年MM月dd日"));
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[1, 0].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            if (bsyModel != null)
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", Convert.ToDateTime(bsyModel.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            if (bsyModel != null)
            {
                if (bsyModel.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // Detail rows go to row LC + 4, columns 2 to 7, and any cell containing "_" is
                // skipped.
                IList<OD_FQ_CLJJSBB> models = BLLInstance.CreateOD_FQ_CLJJSBB().GetModelList("BXH = " + bsyModel.BXH);
                for (int i = 0; i < models.Count; i++)
                {
                    if (!sv.Cells[models[i].LC + 4, 2].Text.Contains("_"))
                    {
                        // Only the first model in list order has its CPZL values passed through
                        // OD_BB_CodeToText.OD_FQ_CLJJSBB to get display text. Later models are
                        // written as stored, so the result depends on the order GetModelList
                        // returns. The same rule repeats for CPZL2 to CPZL5.
                        if (i == 0) 
                        {
                            sv.Cells[models[i].LC + 4, 2].Text = OD_BB_CodeToText.OD_FQ_CLJJSBB(models[i].CPZL1);
                        }
                        else
                        {
                            sv.Cells[models[i].LC + 4, 2].Text = models[i].CPZL1;
                        }
                        
                    }
                    if (!sv.Cells[models[i].LC + 4, 3].Text.Contains("_"))
                    {
                        if (i == 0)
                        {
                            sv.Cells[models[i].LC + 4, 3].Text = OD_BB_CodeToText.OD_FQ_CLJJSBB(models[i].CPZL2);
                        }
                        else
                        {
                            sv.Cells[models[i].LC + 4, 3].Text = models[i].CPZL2;
                        }
                    }
                    if (!sv.Cells[models[i].LC + 4, 4].Text.Contains("_"))
                    {
                        if (i == 0)
                        {
                            sv.Cells[models[i].LC + 4, 4].Text = OD_BB_CodeToText.OD_FQ_CLJJSBB(models[i].CPZL3);
                        }
                        else
                        {
                            sv.Cells[models[i].LC + 4, 4].Text = models[i].CPZL3;
                        }
                    }
                    if (!sv.Cells[models[i].LC + 4, 5].Text.Contains("_"))
                    {
                        if (i == 0)
                        {
                            sv.Cells[models[i].LC + 4, 5].Text = OD_BB_CodeToText.OD_FQ_CLJJSBB(models[i].CPZL4);
                        }
                        else
                        {
                            sv.Cells[models[i].LC + 4, 5].Text = models[i].CPZL4;
                        }
                    }
                    if (!sv.Cells[models[i].LC + 4, 6].Text.Contains("_"))
                    {
                        if (i == 0)
                        {
                            sv.Cells[models[i].LC + 4, 6].Text = OD_BB_CodeToText.OD_FQ_CLJJSBB(models[i].CPZL5);
                        }
                        else
                        {
                            sv.Cells[models[i].LC + 4, 6].Text = models[i].CPZL5;
                        }
                    }
                    // HJ is written as stored, with no code conversion for any row.
                    if (!sv.Cells[models[i].LC + 4, 7].Text.Contains("_"))
                    {
                        sv.Cells[models[i].LC + 4, 7].Text = models[i].HJ;
                    }                  
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }

    

        #endregion
        #region 附表一
        //页面加载数据——基本信息表
        private void Load_SB_OD_ZDSYQY_JBXXB(FarPoint.Win.Spread.SheetView sv)
        {
            string strSBRQ = GetShuiQi();
            // This header cell goes through ActiveSheet, while every other cell in this method
            // goes through sv. Cells (3,2) and (4,2) both show NSRSBH, and (5,2) shows NSRMC.
            fpSpread1.ActiveSheet.Cells[2, 0].Text = "统一社会信用代码：" + PublicInfo.Sys_Comp.NSRSBH.ToString();
            sv.Cells[3, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            sv.Cells[4, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            sv.Cells[5, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            // Looks up the industry by HYDM and shows it as name|code after the label. When no
            // entry is found, only the label is written.
            OD_BB_DM_HYDMMX jbdmModel = BLLInstance.CreateOD_BB_DM_HYDMMX().GetModel(PublicInfo.Sys_Comp.HYDM);
            if (jbdmModel != null)
            {
                sv.Cells[6, 2].Text = string.Format("所属行业：{0}|{1}",jbdmModel.MC, jbdmModel.DM);
            }
            else
            {
                sv.Cells[6, 2].Text = string.Format("所属行业：{0}", string.Empty);
            }
            // The header lookup runs after the company cells are filled, so those cells are set
            // whether or not a saved report exists.
            OD_BB_BSY bsyModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)DM.BBZLDM.ZDSYBB_ZLQYJBXXJYQKFYHB, strSBRQ);
            if (bsyModel != null)
            {
                if (bsyModel.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_ZDSY_QYJBXXB> models = BLLInstance.CreateOD_ZDSY_QYJBXXB().GetModelList("BXH=" + bsyModel.BXH);
                // The loop starts at list index 4, so the first four returned entries are never
                // copied to the sheet.
                for (int i = 4; i < models.Count; i++)
                {
                    // Indices 7, 15 and 21 are chosen by list position, not by LC, and go to the
                    // fixed rows 10, 18 and 24. Only the text before the first '|' is kept, so
                    // "A|B" shows "A" and text without '|' is shown whole. An empty JBXX leaves
                    // the cell unchanged.
                    if (i == 7)//lc=7的单元格只要第一个数据放入，在这屏蔽了第二个数据
                    {
                        if (models[i].JBXX.ToString() != "")
                        {
                            string str = models[i].JBXX.ToString();
                            string[] arr = str.Split('|');
                            sv.Cells[10, 2].Text = arr[0];
                        }
                    }
                    else if (i == 15)
                    {
                        if (models[i].JBXX.ToString() != "")
                        {
                            string str = models[i].JBXX.ToString();
                            string[] arr = str.Split('|');
                            sv.Cells[18, 2].Text = arr[0];
                        }
                    }
                    else if (i == 21)
                    {
                        if (models[i].JBXX.ToString() != "")
                        {
                            string str = models[i].JBXX.ToString();
                            string[] arr = str.Split('|');
                            sv.Cells[24, 2].Text = arr[0];
                        }
                    }
                    else
                    {
                        // Every other entry goes to sheet row LC + 2 in column 2.
                        sv.Cells[models[i].LC + 2, 2].Text = models[i].JBXX.ToString();
                    }
                  
                  
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }


        //页面加载数据——损益信息表
        private void Load_SB_OD_ZDSYQY_SSXXB(FarPoint.Win.Spread.SheetView sv)
        {
            string strSBRQ = GetShuiQi();
            sv.Cells[2, 0].Text = string.Format("企业名称：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[2, 2].Text = string.Format("企业主代码：{0}", PublicInfo.Sys_Comp.NSRSBH);
            // The picker's month decides the two year captions. From February onward, column 3
            // shows the picker's year and column 5 the year before. In January both shift back one
            // year, so year Y shows Y−1 and Y−2.
            if (dateTimePicker1.Value.Month >= 2)
            {
                sv.Cells[3, 3].Text = string.Format("{0}年", dateTimePicker1.Value.Year);
                sv.Cells[3, 5].Text = string.Format("{0}年", dateTimePicker1.Value.Year - 1);
            }
            else 
            {
                sv.Cells[3, 3].Text = string.Format("{0}年", dateTimePicker1.Value.Year - 1);
                sv.Cells[3, 5].Text = string.Format("{0}年", dateTimePicker1.Value.Year - 2);
            }
            // Header lookup with the profit-and-loss report code.
            OD_BB_BSY bsyModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)DM.BBZLDM.ZDSYBB_ZDSYQYSSXXB, strSBRQ);
            if (bsyModel != null)
            {
                if (bsyModel.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_ZDSY_ZDSYQYSSXXB> models = BLLInstance.CreateOD_ZDSY_ZDSYQYSSXXB().GetModelList("BXH=" + bsyModel.BXH);
                // Rows are placed by list position, not by LC: the i-th model goes to sheet row i
                // + 5. BQ1 and LJ1 go to columns 3 and 4, and BQ2 and LJ2 go to columns 5 and 6.
                // The order GetModelList returns therefore decides the placement.
                for (int i = 0; i < models.Count; i++)
                {
                    sv.Cells[i + 5, 3].Text = models[i].BQ1.ToString();
                    sv.Cells[i + 5, 4].Text = models[i].LJ1.ToString();
                    sv.Cells[i + 5, 5].Text = models[i].BQ2.ToString();
                    sv.Cells[i + 5, 6].Text = models[i].LJ2.ToString();
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        #endregion
        #endregion

    }
}
