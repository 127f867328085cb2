/*
 * Fills a spreadsheet sheet with the consumption-tax surcharge declaration for the current tax
 * period. It first writes taxpayer details from PublicInfo.Sys_Comp into fixed header cells, then
 * looks up a saved record for this period. If there is no saved record, it prefills the signature
 * cells from configuration and may copy an amount from another saved report. If there is one, it
 * restores the formula toggle, the header fields and the detail rows from sheet row 10 down,
 * setting per-row locking by tax category, then runs the change handler so dependent cells
 * recompute. Exceptions are logged and swallowed, so a failure leaves the sheet partly filled.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Keys = System.Windows.Forms.Keys;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Forms;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
using Ionic.Zip;
using Microsoft.VisualBasic;

namespace Pelbevio.eTax.OnlineDeclare.Forms.SB
{
    public partial class frmOD_WQ_WQSJCXNew : Form, IMessageFilter
    {
        #region 消费税附加税费申报表
        private void LoadOD_XF_Com_Fjsfb_CPY(FarPoint.Win.Spread.SheetView sv)
        {
            try
            {
                List<string> strList = new List<string>();
                String OD_SB_PRINT_ZZSTJFJSSM_TBR = "";
                String OD_SB_PRINT_ZZSTJFJSSM_SHR = "";
                String OD_SB_PRINT_ZZSTJFJSSM_DJXH = "";
                // The period string is the key for both saved-record lookups below, the one with
                // 219 and the one with 210, so both read the same period.
                String shuiQi = GetShuiQi();

                // Whether this is null picks the branch: null means a fresh form is prefilled,
                // otherwise the saved form is restored through its BXH key.
                OD_BB_BSY old = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 219, shuiQi);

                // Header cells are written before any lookup result is used, so they show taxpayer
                // data even if a later step throws; the restore branch may overwrite them.
                sv.Cells[2, 0].Text = GetSpanStringByPick1();
                sv.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
                sv.Cells[2, 7].Text = DateTime.Now.ToString("yyyy年MM月dd日");
                sv.Cells[3, 6].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
                // The cell holds the description followed by a space and the raw code.
                sv.Cells[4, 6].Text = OD_BB_CodeToText.OD_DM_DJZCLX(PublicInfo.Sys_Comp.G3_djzclxDm) + " " + PublicInfo.Sys_Comp.G3_djzclxDm;
                OD_BB_DM_HYDMMX hydmModel = BLLFactory.BLLInstance.CreateOD_BB_DM_HYDMMX().GetModel(PublicInfo.Sys_Comp.HYDM);
                // The industry lookup can return null; the cell is then set to empty text so
                // nothing from an earlier load stays visible.
                if (hydmModel != null)
                {
                    sv.Cells[4, 14].Text = hydmModel.MC + " " + hydmModel.DM;
                }
                else
                {
                    sv.Cells[4, 14].Text = "";
                }
                sv.Cells[4, 18].Text = OD_BB_CodeToText.OD_DM_SFZJLX(PublicInfo.Sys_Comp.G3_fddbrsfzjlxDm);
                sv.Cells[5, 6].Text = PublicInfo.Sys_Comp.G3_fddbrsfzjhm.ToString();
                sv.Cells[5, 15].Text = PublicInfo.Sys_Comp.G3_scjydlxdh.ToString();

                // The agent rows are addressed from the bottom of the sheet, so they follow the
                // row count. With 20 rows, for example, they land on row 17.
                sv.Cells[sv.RowCount - 3, 6].Text = PublicInfo.Sys_Comp.OD_SB_DLRMC.ToString();
                sv.Cells[sv.RowCount - 3, 16].Text = PublicInfo.Sys_Comp.OD_SB_DLRDZ.ToString();

                if (old == null)
                {
                    sv.Cells[2, 0].Text = GetSpanStringByPick1();
                    sv.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
                    sv.Cells[2, 7].Text = DateTime.Now.ToString("yyyy年MM月dd日");
                    sv.Cells[3, 6].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
                    sv.Cells[4, 6].Text = OD_BB_CodeToText.OD_DM_DJZCLX(PublicInfo.Sys_Comp.G3_djzclxDm) + " " + PublicInfo.Sys_Comp.G3_djzclxDm;
                    hydmModel = BLLFactory.BLLInstance.CreateOD_BB_DM_HYDMMX().GetModel(PublicInfo.Sys_Comp.HYDM);
                    if (hydmModel != null)
                    {
                        sv.Cells[4, 14].Text = hydmModel.MC + " " + hydmModel.DM;
                    }
                    else
                    {
                        sv.Cells[4, 14].Text = "";
                    }
                    sv.Cells[4, 18].Text = OD_BB_CodeToText.OD_DM_SFZJLX(PublicInfo.Sys_Comp.G3_fddbrsfzjlxDm);
                    sv.Cells[5, 6].Text = PublicInfo.Sys_Comp.G3_fddbrsfzjhm.ToString();
                    sv.Cells[5, 15].Text = PublicInfo.Sys_Comp.G3_scjydlxdh.ToString();

                    sv.Cells[sv.RowCount - 3, 6].Text = PublicInfo.Sys_Comp.OD_SB_DLRMC.ToString();
                    sv.Cells[sv.RowCount - 3, 16].Text = PublicInfo.Sys_Comp.OD_SB_DLRDZ.ToString();

                    #region 签章信息赋值
                    # region 填表人
                    // Each signature value is read from configuration at load time and goes into
                    // column 11, on rows 10, 11 and 12 in turn.
                    OD_SB_PRINT_ZZSTJFJSSM_TBR = new OD_SB_Config().GetValue(EnumOD_SB_Config.OD_SB_CPY_TBR);
                    sv.Cells[10, 11].Text = OD_SB_PRINT_ZZSTJFJSSM_TBR;
                    # endregion

                    # region 审核人

                    OD_SB_PRINT_ZZSTJFJSSM_SHR = new OD_SB_Config().GetValue(EnumOD_SB_Config.OD_SB_CPY_SHR);
                    sv.Cells[11, 11].Text = OD_SB_PRINT_ZZSTJFJSSM_SHR;
                    # endregion

                    # region 登记序号

                    OD_SB_PRINT_ZZSTJFJSSM_DJXH = new OD_SB_Config().GetValue(EnumOD_SB_Config.OD_SB_CPY_DJXH);
                    sv.Cells[12, 11].Text = OD_SB_PRINT_ZZSTJFJSSM_DJXH;
                    # endregion
                    
                    // The sheet's Tag must hold a boxed int for this cast; any other type throws,
                    // the catch at the end logs it, and the rest of the prefill is skipped.
                    if ((int)(sv.Tag) == 219)
                    {
                        // The amount is copied only when IFCZ(210) returns exactly "Y" and a saved
                        // 210 record exists for the same period.
                        if (IFCZ(210) == "Y")
                        {
                            OD_BB_BSY model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 210, shuiQi);
                            if (model != null)
                            {
                                // BXH links a saved header record to its detail rows; the same key
                                // pulls the surcharge rows at 142 and 143.
                                List<OD_XF_CPY_NSBB> nsbbbModels = BLLFactory.BLLInstance.CreateOD_XF_CPY_NSBB().GetModelList("BXH = " + model.BXH);
                                if (nsbbbModels != null && nsbbbModels.Count > 0)
                                {
                                    // Takes YNSE from the detail row whose LC is 18 and writes the
                                    // same value into column 4 of rows 10 to 12; a YNSE of 1500,
                                    // for example, shows "1500" in all three cells.
                                    decimal hj = Convert.ToDecimal(nsbbbModels.Find(o => o.LC == 18).YNSE);

                                    sv.Cells[10, 4].Text = hj.ToString();
                                    sv.Cells[11, 4].Text = hj.ToString();
                                    sv.Cells[12, 4].Text = hj.ToString();
                                }
                            }
                        }
                    }

                    #endregion
                }


                if (old != null)
                {
                    // An SFGSJY of 1 turns the formula toggle on; any other value turns it off.
                    // The handler is called directly with null sender and arguments, so it must
                    // not depend on them.
                    if (old.SFGSJY == 1)
                    {
                        tsbFormula.Checked = true;
                        tsbFormula_CheckedChanged(null, null);
                    }
                    else
                    {
                        tsbFormula.Checked = false;
                        tsbFormula_CheckedChanged(null, null);
                    }

                    // Both lists are filtered by the saved record's BXH, so header and detail data
                    // always come from the same saved form.
                    IList<OD_XF_Com_Fjsfb_1> OD_XF_Com_Fjsfb_1Models = BLLFactory.BLLInstance.CreateOD_XF_Com_Fjsfb_1().GetModelList("BXH = " + old.BXH);
                    IList<OD_XF_Com_Fjsfb_2> OD_XF_Com_Fjsfb_2Models = BLLFactory.BLLInstance.CreateOD_XF_Com_Fjsfb_2().GetModelList("BXH = " + old.BXH);

                    #region 赋值
                    // Only the first header record is used, even if the query returns several.
                    if (OD_XF_Com_Fjsfb_1Models.Count > 0)
                    {
                        sv.Cells[1, 1].Text = string.Format(PublicInfo.Sys_Comp.NSRSBH);
                        sv.Cells[2, 0].Text = GetSpanStringByPick1();
                        sv.Cells[2, 7].Text = DateTime.Now.ToString("yyyy年MM月dd日");
                        sv.Cells[3, 6].Text = OD_XF_Com_Fjsfb_1Models[0].MC;
                        // DJLB is assigned through Value rather than Text, so the cell keeps the
                        // value's type.
                        sv.Cells[3, 17].Value = OD_XF_Com_Fjsfb_1Models[0].DJLB;
                        sv.Cells[4, 6].Text = OD_XF_Com_Fjsfb_1Models[0].DJZCLXDM;
                        sv.Cells[4, 14].Text = OD_XF_Com_Fjsfb_1Models[0].SSHYDM;
                        sv.Cells[4, 18].Text = OD_XF_Com_Fjsfb_1Models[0].SFZJLXDM;
                        sv.Cells[5, 6].Text = OD_XF_Com_Fjsfb_1Models[0].SFZJHM;
                        sv.Cells[5, 15].Text = OD_XF_Com_Fjsfb_1Models[0].LXFS;
                        sv.Cells[14, 1].Text = OD_XF_Com_Fjsfb_1Models[0].NSRQZ;
                        sv.Cells[sv.RowCount - 3, 6].Text = OD_XF_Com_Fjsfb_1Models[0].DLRQZ.ToString();
                        sv.Cells[sv.RowCount - 3, 16].Text = OD_XF_Com_Fjsfb_1Models[0].DLRSFZH.ToString();
                    }

                    if (OD_XF_Com_Fjsfb_2Models.Count > 0)
                    {
                        // Detail record i goes to sheet row i + 10, so record 0 fills row 10 and
                        // record 2 fills row 12.
                        for (int i = 0; i < OD_XF_Com_Fjsfb_2Models.Count; i++)
                        {
                            // The category text decides which amount column stays editable. For
                            // value-added tax, columns 2 and 3 are editable; for business tax,
                            // column 7; for consumption tax, column 4. Editable cells are white
                            // (255) and locked cells grey (238). Any other category leaves locking
                            // and colour unchanged.
                            if (OD_BB_CodeToText.OD_DM_ZSPM_LB(OD_XF_Com_Fjsfb_2Models[i].SFZLX)
                                == "增值税")
                            {
                                sv.Cells[i + 10, 2].Locked = false;
                                sv.Cells[i + 10, 2].BackColor = Color.FromArgb(255, 255, 255);
                                sv.Cells[i + 10, 3].Locked = false;
                                sv.Cells[i + 10, 3].BackColor = Color.FromArgb(255, 255, 255);
                                sv.Cells[i + 10, 4].Locked = true;
                                sv.Cells[i + 10, 4].BackColor = Color.FromArgb(238, 238, 238);
                                sv.Cells[i + 10, 7].Locked = true;
                                sv.Cells[i + 10, 7].BackColor = Color.FromArgb(238, 238, 238);
                            }
                            else if (OD_BB_CodeToText.OD_DM_ZSPM_LB(OD_XF_Com_Fjsfb_2Models[i].SFZLX)
                                == "营业税")
                            {
                                sv.Cells[i + 10, 2].Locked = true;
                                sv.Cells[i + 10, 2].BackColor = Color.FromArgb(238, 238, 238);
                                sv.Cells[i + 10, 3].Locked = true;
                                sv.Cells[i + 10, 3].BackColor = Color.FromArgb(238, 238, 238);
                                sv.Cells[i + 10, 4].Locked = true;
                                sv.Cells[i + 10, 4].BackColor = Color.FromArgb(238, 238, 238);
                                sv.Cells[i + 10, 7].Locked = false;
                                sv.Cells[i + 10, 7].BackColor = Color.FromArgb(255, 255, 255);
                            }
                            else if (OD_BB_CodeToText.OD_DM_ZSPM_LB(OD_XF_Com_Fjsfb_2Models[i].SFZLX)
                                == "消费税")
                            {
                                sv.Cells[i + 10, 2].Locked = true;
                                sv.Cells[i + 10, 2].BackColor = Color.FromArgb(238, 238, 238);
                                sv.Cells[i + 10, 3].Locked = true;
                                sv.Cells[i + 10, 3].BackColor = Color.FromArgb(238, 238, 238);
                                sv.Cells[i + 10, 4].Locked = false;
                                sv.Cells[i + 10, 4].BackColor = Color.FromArgb(255, 255, 255);
                                sv.Cells[i + 10, 7].Locked = true;
                                sv.Cells[i + 10, 7].BackColor = Color.FromArgb(238, 238, 238);
                            }


                            // The Tag keeps the raw category code while Text shows its display
                            // name, so the code can be read back from the cell later.
                            sv.Cells[i + 10, 0].Tag = OD_XF_Com_Fjsfb_2Models[i].SFZLX.ToString();
                            sv.Cells[i + 10, 0].Text = OD_BB_CodeToText.OD_DM_ZSPM(OD_XF_Com_Fjsfb_2Models[i].SFZLX.ToString());

                            // A cell whose text contains "--" is treated as not applicable and
                            // keeps that text; only the other cells receive the stored value.
                            if (!sv.Cells[i + 10, 2].Text.Contains("--"))
                                sv.Cells[i + 10, 2].Text = OD_XF_Com_Fjsfb_2Models[i].YBZZS.ToString();
                            if (!sv.Cells[i + 10, 3].Text.Contains("--"))
                                sv.Cells[i + 10, 3].Text = OD_XF_Com_Fjsfb_2Models[i].MDSE.ToString();
                            if (!sv.Cells[i + 10, 4].Text.Contains("--"))
                                sv.Cells[i + 10, 4].Text = OD_XF_Com_Fjsfb_2Models[i].XFSE.ToString();
                            if (!sv.Cells[i + 10, 7].Text.Contains("--"))
                                sv.Cells[i + 10, 7].Text = OD_XF_Com_Fjsfb_2Models[i].YYSE.ToString();
                            if (!sv.Cells[i + 10, 8].Text.Contains("--"))
                                sv.Cells[i + 10, 8].Text = OD_XF_Com_Fjsfb_2Models[i].HJ.ToString();

                            // The stored rate is multiplied by 100 for display, so a stored 0.07
                            // is shown as 7.
                            if (!sv.Cells[i + 10, 11].Text.Contains("--"))
                                sv.Cells[i + 10, 11].Text = (OD_XF_Com_Fjsfb_2Models[i].SLHZSL * 100).ToString();
                            if (!sv.Cells[i + 10, 14].Text.Contains("--"))
                                sv.Cells[i + 10, 14].Text = OD_XF_Com_Fjsfb_2Models[i].BQYNSE.ToString();
                            if (!sv.Cells[i + 10, 15].Text.Contains("--"))
                                sv.Cells[i + 10, 15].Text = OD_XF_Com_Fjsfb_2Models[i].JMXZDM.ToString();
                            if (!sv.Cells[i + 10, 18].Text.Contains("--"))
                                sv.Cells[i + 10, 18].Text = OD_XF_Com_Fjsfb_2Models[i].JME.ToString();
                            if (!sv.Cells[i + 10, 20].Text.Contains("--"))
                                sv.Cells[i + 10, 20].Text = OD_XF_Com_Fjsfb_2Models[i].BQYJSE.ToString();
                            if (!sv.Cells[i + 10, 22].Text.Contains("--"))
                                sv.Cells[i + 10, 22].Text = OD_XF_Com_Fjsfb_2Models[i].BQYBTSE.ToString();

                        }
                        // The change handler is run once, after all rows are written, so totals
                        // and other derived cells reflect the restored values.
                        fpSpread1_Change(null, null);
                    }
                    else
                    {
                        // When the saved form has no detail rows, formula mode is forced on,
                        // whatever SFGSJY held.
                        tsbFormula.Checked = true;
                        tsbFormula_CheckedChanged(null, null);
                    }
                    #endregion
                }

                // This runs on both branches. A non-empty configured code replaces the display
                // text of row 10, column 0, but leaves that cell's Tag unchanged.
                string shuiZhongHaoSS = new OD_SB_Config().GetValue(EnumOD_SB_Config.OD_SB_TJ_SZZLDHSS);
                if (!String.IsNullOrEmpty(shuiZhongHaoSS)) sv.Cells[10, 0].Text = OD_BB_CodeToText.OD_DM_ZSPM(shuiZhongHaoSS);

            }
            catch (Exception ex)
            {

                // The error is only logged. The caller gets no signal and sees whatever the sheet
                // held when the exception occurred.
                Log.Error("消费税附加税费表", ex);
            }
        }
        #endregion
    }
}
