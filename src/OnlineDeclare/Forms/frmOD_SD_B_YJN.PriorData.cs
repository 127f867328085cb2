/*
 * Restores previously saved declaration data into the active sheet of the spreadsheet control,
 * choosing what to do from the integer held in the sheet's Tag (580, 581 or 582). For each sheet
 * it builds a period string from MonthSeasonYear and OD_SB_Date and looks up a saved header record
 * by taxpayer id, sheet number and period. It then loads that header's detail rows by BXH and
 * writes their values into fixed cells. For 581 and 582 it also sets the formula toolbar toggle
 * from the header's SFGSJY flag. It then locks or unlocks blocks in column 4 according to the code
 * the load left in cell (3,1).
 */
using System;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.Model;
using System.Collections;
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.DBUtility;
using Pelbevio.eTax.Common.Http4J;
using Microsoft.VisualBasic;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using System.Linq;
using BLLInstance = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance;


namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 申报界面
    /// </summary>
    public partial class frmOD_SD_B_YJN : Form, IFormState, IOD_SB_DeclareState
    {
        /// <summary>
        /// 源数据加载
        /// </summary>
        private void LoadzzsYBSQSJDb()
        {
            // Only the active sheet is filled, so the caller must have made the target sheet
            // active first; its Tag must hold a boxed int, because the cast in the switch cannot
            // unbox null or another type.
            FarPoint.Win.Spread.SheetView sheet = this.fpSpread1.ActiveSheet;

            // Any other Tag value reaches the default branch and leaves the sheet unchanged.
            switch ((int)sheet.Tag)
            {
                #region 核定征收申报主表
                case 580:
                    //加载需要显示的数据
                    string strzzsSBYF = string.Empty;
                    // The period string must match the form used when the record was saved,
                    // because it is part of the lookup key along with the taxpayer id and sheet
                    // number 580.
                    if (MonthSeasonYear == EnumMonthSeasonYear.Month)
                    {
                        strzzsSBYF = OD_SB_Date.MonthStringL;
                    }
                    else if (MonthSeasonYear == EnumMonthSeasonYear.Season)
                    {
                        strzzsSBYF = OD_SB_Date.SeasonStringL;
                    }
                    else if (MonthSeasonYear == EnumMonthSeasonYear.Year)
                    {
                        strzzsSBYF = OD_SB_Date.YearStringL;
                    }
                    else
                    {
                        // An unrecognised period mode leaves the switch at once, so nothing is
                        // loaded for sheet 580.
                        break;
                    }

                    OD_BB_BSY model = null;

                    OD_BB_BSY modelYB = null;

                    List<Model.OD_SD_HDZS> modelqysdshdzs = new List<Model.OD_SD_HDZS>();

                    // Looks up the saved header for this taxpayer, sheet 580 and period; null
                    // means nothing has been saved yet.
                    modelYB = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 580, strzzsSBYF);

                    if (modelYB == null)
                    {
                        // Runs the same lookup a second time, into model, only when the first
                        // returned null.
                        model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 580, strzzsSBYF);
                    }

                    // With no header from either lookup, the whole method returns, so the sheet
                    // keeps its defaults.
                    if (modelYB == null && model == null)
                    {
                        return;
                    }

                    // The detail list is filtered by the BXH of whichever lookup returned a
                    // record; the filter text is built by joining "BXH=" and the number.
                    if (modelYB != null)
                    {
                        modelqysdshdzs = BLLInstance.CreateOD_SD_HDZS().GetModelList("BXH=" + modelYB.BXH);
                    }
                    else if (model != null)
                    {
                        modelqysdshdzs = BLLInstance.CreateOD_SD_HDZS().GetModelList("BXH=" + model.BXH);
                    }

                    // Rows are read by list position, not by line number. In month or season mode,
                    // YJFS 1 writes element 18's cumulative amount to row 24, column 9, and YJFS 2
                    // writes element 11's to row 17, column 9. Element 9 goes to row 15, column 9
                    // in every mode. The list must therefore hold at least 19 rows when YJFS is 1
                    // and at least 12 otherwise.
                    if (MonthSeasonYear == EnumMonthSeasonYear.Season || MonthSeasonYear == EnumMonthSeasonYear.Month)
                    {
                        if (PublicInfo.Sys_Comp.QYSDSYJ_B_YJFS == 1)
                        {
                            //销售额(营业额)
                            sheet.Cells[24, 9].Text = modelqysdshdzs[18].LJJE.ToString();
                        }
                        else if (PublicInfo.Sys_Comp.QYSDSYJ_B_YJFS == 2)//成本费用法
                        {
                            //成本费用
                            sheet.Cells[17, 9].Text = modelqysdshdzs[11].LJJE.ToString();
                        }
                    }
                    //应纳税所得额
                    sheet.Cells[15, 9].Text = modelqysdshdzs[9].LJJE.ToString();
                    #endregion
                    break;
                //承包年度企业所得税自行纳税申报附表

                case 581:

                    //加载需要显示的数据
                    string strzzsSBYF_cbnd = string.Empty;

                    // Unlike sheet 580, an unrecognised period mode falls back to the year string,
                    // so a lookup is always made.
                    if (MonthSeasonYear == EnumMonthSeasonYear.Month)
                    {
                        strzzsSBYF_cbnd = OD_SB_Date.MonthStringL;
                    }
                    else if (MonthSeasonYear == EnumMonthSeasonYear.Season)
                    {
                        strzzsSBYF_cbnd = OD_SB_Date.SeasonStringL;
                    }
                    else if (MonthSeasonYear == EnumMonthSeasonYear.Year)
                    {
                        strzzsSBYF_cbnd = OD_SB_Date.YearStringL;
                    }
                    else
                    {
                        strzzsSBYF_cbnd = OD_SB_Date.YearStringL;
                    }

                    OD_BB_BSY modelcbnd = null;

                    // Fetches the saved header for sheet 581; null means nothing was saved and the
                    // else branch applies defaults.
                    modelcbnd = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 581, strzzsSBYF_cbnd);

                    //加载需要显示的数据
                    if (modelcbnd != null)
                    {
                        // An SFGSJY of 1 turns the formula toggle on, and any other value turns it
                        // off.
                        if (modelcbnd.SFGSJY == 1)
                        {
                            this.tsbFormula.Checked = true;
                            // The change handler is called directly with null sender and args, so
                            // it must not depend on either; this applies the saved formula setting
                            // before any cells are written.
                            tsbFormula_CheckedChanged(null, null);
                        }
                        else
                        {
                            this.tsbFormula.Checked = false;
                            tsbFormula_CheckedChanged(null, null);
                        }
                        IList<Model.OD_SD_YJNB_HDZS> modelcbnd_qysdshdzs = new List<Model.OD_SD_YJNB_HDZS>();
                        // Loads the detail rows that belong to this header's BXH.
                        modelcbnd_qysdshdzs = BLLInstance.CreateOD_SD_YJNB_HDZS().GetModelList("BXH = " + modelcbnd.BXH);

                        for (int i = 0; i < modelcbnd_qysdshdzs.Count; i++)
                        {
                            // The line-1 row also carries the header-level fields: the assessment
                            // mode code goes into cell (3,1), which later drives the locking, and
                            // the staff and asset figures go into rows 23 to 27.
                            if (modelcbnd_qysdshdzs[i].LC == 1)
                            {
                                sheet.Cells[3, 1].Value = modelcbnd_qysdshdzs[i].HDZSFS.ToString();
                                sheet.Cells[25, 1].Text = "否";
                                sheet.Cells[25, 3].Value = modelcbnd_qysdshdzs[i].XXWLQY.ToString();
                                sheet.Cells[27, 1].Value = modelcbnd_qysdshdzs[i].Xxwlqy2.ToString();
                                sheet.Cells[23, 1].Text = modelcbnd_qysdshdzs[i].Jccyrs.ToString();
                                sheet.Cells[23, 3].Text = modelcbnd_qysdshdzs[i].Jmcyrs.ToString();
                                sheet.Cells[24, 1].Text = modelcbnd_qysdshdzs[i].Jczcze.ToString();
                                sheet.Cells[24, 3].Text = modelcbnd_qysdshdzs[i].Jmzcze.ToString();
                                if (!sheet.Cells[modelcbnd_qysdshdzs[i].LC + 4, 4].Text.Contains("--"))
                                {
                                    sheet.Cells[modelcbnd_qysdshdzs[i].LC + 4, 4].Text = modelcbnd_qysdshdzs[i].BNLJJE.ToString();
                                }
                            }
                            // Lines other than 1 only put their cumulative amount into row LC + 4,
                            // under the same "--" rule.
                            if (modelcbnd_qysdshdzs[i].LC != 1)
                            {
                                if (!sheet.Cells[modelcbnd_qysdshdzs[i].LC + 4, 4].Text.Contains("--"))
                                {
                                    sheet.Cells[modelcbnd_qysdshdzs[i].LC + 4, 4].Text = modelcbnd_qysdshdzs[i].BNLJJE.ToString();
                                }
                            }
                        }
                    }
                    else
                    {
                        // With no saved record, the formula toggle defaults to on.
                        this.tsbFormula.Checked = true;
                        tsbFormula_CheckedChanged(null, null);
                    }


                    //锁定表格
                    object obj = sheet.Cells[3, 1].Value;
                    // Locking depends on the mode code in cell (3,1), which must be numeric. A
                    // null value or -1 skips all of this, including the 0.25 written to row 17.
                    if (obj != null && Convert.ToInt32(obj.ToString()) != -1)
                    {
                        // Code 0 unlocks column 4 on rows 5–6, 8–16 and 19–20, so rows 7, 17 and
                        // 18 keep whatever lock state they already had.
                        if (Convert.ToInt32(obj.ToString()) == 0)
                        {
                            //解锁
                            FpSOperater.UnLockBlock(sheet, 5, 6, 4, 4);
                            FpSOperater.UnLockBlock(sheet, 8, 16, 4, 4);
                            FpSOperater.UnLockBlock(sheet, 19, 20, 4, 4);
                        }
                        // Code 1 locks column 4 on rows 5–13 and 15–21. LockCell is also applied
                        // to row 11, which is then greyed (238,238,238) to show it is read-only.
                        if (Convert.ToInt32(obj.ToString()) == 1)
                        {
                            //锁定需要的表格
                            FpSOperater.LockBlock(sheet, 5, 13, 4, 4);
                            FpSOperater.LockBlock(sheet, 15, 21, 4, 4);
                            LockCell(sheet, 11, 11, 4, 4);
                            sheet.Cells[11, 4].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                        }
                        // Code 2 locks column 4 on rows 5 through 20 in one block.
                        if (Convert.ToInt32(obj.ToString()) == 2)
                        {
                            //锁定需要的表格
                            FpSOperater.LockBlock(sheet, 5, 20, 4, 4);
                        }
                        // Row 17, column 4 gets the fixed value 0.25 whenever a valid mode code is
                        // present, replacing any loaded amount there.
                        sheet.Cells[17, 4].Text = "0.25";
                    }
                    break;

                case 582:

                    //加载需要显示的数据
                    string strzzsSBYF_jy = string.Empty;
                    // Same period choice as sheet 581, with a fallback to the year string.
                    if (MonthSeasonYear == EnumMonthSeasonYear.Month)
                    {
                        strzzsSBYF_jy = OD_SB_Date.MonthStringL;
                    }
                    else if (MonthSeasonYear == EnumMonthSeasonYear.Season)
                    {
                        strzzsSBYF_jy = OD_SB_Date.SeasonStringL;
                    }
                    else if (MonthSeasonYear == EnumMonthSeasonYear.Year)
                    {
                        strzzsSBYF_jy = OD_SB_Date.YearStringL;
                    }
                    else
                    {
                        strzzsSBYF_jy = OD_SB_Date.YearStringL;
                    }

                    OD_BB_BSY modeljy = null;

                    // Fetches the saved header for sheet 582 with the same key layout as the other
                    // sheets.
                    modeljy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 582, strzzsSBYF_jy);

                    //加载需要显示的数据
                    if (modeljy != null)
                    {
                        // Same formula-toggle handling as sheet 581: flag 1 turns it on, anything
                        // else turns it off, then the handler is called directly.
                        if (modeljy.SFGSJY == 1)
                        {
                            this.tsbFormula.Checked = true;
                            tsbFormula_CheckedChanged(null, null);
                        }
                        else
                        {
                            this.tsbFormula.Checked = false;
                            tsbFormula_CheckedChanged(null, null);
                        }
                        IList<Model.OD_SD_YJNB_HDZS> modeljy_qysdshdzs = new List<Model.OD_SD_YJNB_HDZS>();
                        modeljy_qysdshdzs = BLLInstance.CreateOD_SD_YJNB_HDZS().GetModelList("BXH = " + modeljy.BXH);

                        for (int i = 0; i < modeljy_qysdshdzs.Count; i++)
                        {
                            // For this sheet the line-1 row fills the mode code in (3,1), the size
                            // flags and staff counts in rows 22–24, and writes the stored industry
                            // detail code as text into (23,2).
                            if (modeljy_qysdshdzs[i].LC == 1)
                            {
                                sheet.Cells[3, 1].Value = modeljy_qysdshdzs[i].HDZSFS.ToString();
                                sheet.Cells[22, 2].Value = modeljy_qysdshdzs[i].XXWLQY.ToString();
                                sheet.Cells[23, 4].Value = modeljy_qysdshdzs[i].GJXZHJZHY.ToString();
                                sheet.Cells[22, 4].Text = modeljy_qysdshdzs[i].QMCYRS.ToString();
                                // The industry name found here is not written to any cell in this
                                // branch; (23,2) receives the stored code two lines below.
                                OD_BB_DM_HYDMMX hy_mx = BLLInstance.CreateOD_BB_DM_HYDMMX().GetModel(PublicInfo.Sys_Comp.HYDM);
                                string hymc = "";
                                if (hy_mx != null)
                                {
                                    hymc = hy_mx.MC;
                                }
                                sheet.Cells[23, 2].Text = modeljy_qysdshdzs[i].SSHYMXDM.ToString();
                                sheet.Cells[24, 2].Text = modeljy_qysdshdzs[i].CYRS.ToString();
                                sheet.Cells[24, 4].Text = modeljy_qysdshdzs[i].ZCZE.ToString();
                                // Amounts follow the same LC + 4 row mapping and "--" skip as
                                // sheet 581.
                                if (!sheet.Cells[modeljy_qysdshdzs[i].LC + 4, 4].Text.Contains("--"))
                                {
                                    sheet.Cells[modeljy_qysdshdzs[i].LC + 4, 4].Text = modeljy_qysdshdzs[i].BNLJJE.ToString();
                                }
                            }
                            if (modeljy_qysdshdzs[i].LC != 1)
                            {
                                if (!sheet.Cells[modeljy_qysdshdzs[i].LC + 4, 4].Text.Contains("--"))
                                {
                                    sheet.Cells[modeljy_qysdshdzs[i].LC + 4, 4].Text = modeljy_qysdshdzs[i].BNLJJE.ToString();
                                }
                            }
                        }
                    }
                    else
                    {
                        // With no saved record, the formula toggle defaults to on and the industry
                        // cell is filled from the company's industry code instead.
                        this.tsbFormula.Checked = true;
                        tsbFormula_CheckedChanged(null, null);
                        // Looks up the industry by the company's HYDM. If nothing is found, the
                        // name stays empty and an empty string is written into (23,2).
                        OD_BB_DM_HYDMMX hy_mx = BLLInstance.CreateOD_BB_DM_HYDMMX().GetModel(PublicInfo.Sys_Comp.HYDM);
                        string hymc = "";
                        if (hy_mx != null)
                        {
                            hymc = hy_mx.MC;
                        }
                        //替换表头行业代码 替换表头行业代码为名称
                        this.fpSpread1.ActiveSheet.Cells[23, 2].Text = hymc;
                    }

                    //锁定表格
                    object obj_jy = sheet.Cells[3, 1].Value;
                    // Applies the same mode-code rules as sheet 581: codes 0, 1 and 2 unlock or
                    // lock the same column-4 blocks.
                    if (obj_jy != null && Convert.ToInt32(obj_jy.ToString()) != -1)
                    {
                        if (Convert.ToInt32(obj_jy.ToString()) == 0)
                        {
                            //解锁
                            FpSOperater.UnLockBlock(sheet, 5, 6, 4, 4);
                            FpSOperater.UnLockBlock(sheet, 8, 16, 4, 4);
                            FpSOperater.UnLockBlock(sheet, 19, 20, 4, 4);
                        }
                        if (Convert.ToInt32(obj_jy.ToString()) == 1)
                        {
                            //锁定需要的表格
                            FpSOperater.LockBlock(sheet, 5, 13, 4, 4);
                            FpSOperater.LockBlock(sheet, 15, 21, 4, 4);
                            LockCell(sheet, 11, 11, 4, 4);
                            sheet.Cells[11, 4].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                        }
                        if (Convert.ToInt32(obj_jy.ToString()) == 2)
                        {
                            //锁定需要的表格
                            FpSOperater.LockBlock(sheet, 5, 20, 4, 4);
                        }
                        // As for sheet 581, row 17, column 4 is set to 0.25 whenever the mode code
                        // is present and not -1.
                        sheet.Cells[17, 4].Text = "0.25";
                    }
                    break;
                // Tags other than 580–582 load nothing.
                default: break;
            }
        }
        private void tsbExtrSvr_Click(object sender, EventArgs e)
        {
        }
    }
}
