/*
 * Fills a FarPoint Spread sheet for the consumption-tax surcharge form, using company details from
 * PublicInfo.Sys_Comp and, when the period already has a saved filing, the stored header and
 * detail records. The period from GetShuiQi and the report code 236 select an OD_BB_BSY record.
 * When there is none, the sheet gets defaults: rates from OD_SB_Config and, if report 230 has a
 * filing, its line-11 YNSE amount. When there is one, the saved SFGSJY flag sets tsbFormula, the
 * detail rows are written from row 10 down, and fpSpread1_Change runs over them. Exceptions are
 * logged, not rethrown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;

namespace Pelbevio.eTax.OnlineDeclare.Forms.SB
{
    public partial class frmOD_WQ_WQSJCXNew : Form, IMessageFilter
    {

        /// <summary>
        /// 加载消费税附加税费表数据
        /// </summary>
        /// <param name="sv">工作表</param>
        private void LoadOD_XF_Com_Fjsfb_YL(SheetView sv)
        {
            // An exception anywhere below is logged and swallowed, so the caller sees no failure
            // and the sheet keeps whatever cells were written before it.
            try
            {
                string yuefen = GetShuiQi();
                // Looks up the filing by taxpayer id, report code and period. A null result means
                // nothing is saved for this period and selects the initial-page branch below.
                OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 236, yuefen);
                sv.Cells[2, 0].Text = GetSpanStringByPick1();
                sv.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
                sv.Cells[2, 7].Text = DateTime.Now.ToString("yyyy年MM月dd日");
                sv.Cells[3, 6].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
                // Shows the registration type as its text, a space, then its code.
                sv.Cells[4, 6].Text = OD_BB_CodeToText.OD_DM_DJZCLX(PublicInfo.Sys_Comp.G3_djzclxDm) + " " + PublicInfo.Sys_Comp.G3_djzclxDm;
                var HyModel = BLLInstance.CreateOD_BB_DM_HYDMMX().GetModel(PublicInfo.Sys_Comp.HYDM);
                // When the industry code has no match, the cell is cleared so no earlier text
                // stays in it.
                if (HyModel != null)
                {
                    sv.Cells[4, 14].Text = HyModel.MC + " " + HyModel.DM;
                }
                else
                {
                    sv.Cells[4, 14].Text = "";
                }
                sv.Cells[4, 18].Text = OD_BB_CodeToText.OD_DM_SFZJLX(PublicInfo.Sys_Comp.G3_fddbrsfzjlxDm);

                sv.Cells[5, 6].Text = PublicInfo.Sys_Comp.G3_fddbrsfzjhm.ToString();
                sv.Cells[5, 15].Text = PublicInfo.Sys_Comp.G3_scjydlxdh.ToString();

                // Agent cells are placed three rows above the sheet's last row, so they track the
                // bottom of the layout rather than a fixed row; adding or removing trailing rows
                // moves them.
                sv.Cells[sv.RowCount - 3, 6].Text = PublicInfo.Sys_Comp.OD_SB_DLRMC.ToString();
                sv.Cells[sv.RowCount - 3, 16].Text = PublicInfo.Sys_Comp.OD_SB_DLRDZ.ToString();
                if (bsy == null)
                {
                    #region 加载初始页面
                    // The new-filing branch writes the same header cells again before adding its
                    // defaults.
                    sv.Cells[2, 0].Text = GetSpanStringByPick1();
                    sv.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
                    sv.Cells[2, 7].Text = DateTime.Now.ToString("yyyy年MM月dd日");
                    sv.Cells[3, 6].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
                    sv.Cells[4, 6].Text = OD_BB_CodeToText.OD_DM_DJZCLX(PublicInfo.Sys_Comp.G3_djzclxDm) + " " + PublicInfo.Sys_Comp.G3_djzclxDm;
                    var hyModel = BLLInstance.CreateOD_BB_DM_HYDMMX().GetModel(PublicInfo.Sys_Comp.HYDM);
                    if (hyModel != null)
                    {
                        sv.Cells[4, 14].Text = HyModel.MC + " " + HyModel.DM;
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
                    // Each rate is read from config as a string and placed in column 11 of rows
                    // 10, 11 and 12, one surcharge per row, without parsing, so it appears exactly
                    // as configured.
                    string cjsl = new OD_SB_Config().GetValue(EnumOD_SB_Config.城市维护建设税税率);
                    sv.Cells[10, 11].Text = cjsl;
                    string jyfjl = new OD_SB_Config().GetValue(EnumOD_SB_Config.教育费附加征收率);
                    sv.Cells[11, 11].Text = jyfjl;
                    string dfjyfjl = new OD_SB_Config().GetValue(EnumOD_SB_Config.地方教育附加征收率);
                    sv.Cells[12, 11].Text = dfjyfjl;

                    // The sheet's Tag is unboxed to int, so it must hold a boxed int; anything
                    // else throws and ends up in the catch below.
                    if ((int)sv.Tag == 236)
                    {
                        // Only when IFCZ(230) returns "Y" is the report-230 filing for the same
                        // period read.
                        if (IFCZ(230) == "Y")
                        {
                            OD_BB_BSY bsymodel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 230, yuefen);

                            if (bsymodel != null)
                            {
                                //从YL表加载数据
                                List<OD_XF_YL_NSSB> lstYL = BLLInstance.CreateOD_XF_YL_NSSB().GetModelList("BXH = " + bsymodel.BXH);

                                // A null or empty list leaves column 4 of the three rows
                                // untouched.
                                if (lstYL != null && lstYL.Count > 0)
                                {
                                    // The YNSE of the row with LC 11 is copied into column 4 of
                                    // all three surcharge rows, e.g. a YNSE of 1200 puts "1200" in
                                    // each.
                                    decimal fhsje = Convert.ToDecimal(lstYL.Find(o => o.LC == 11).YNSE);
                                    sv.Cells[10, 4].Text = fhsje.ToString();
                                    sv.Cells[11, 4].Text = fhsje.ToString();
                                    sv.Cells[12, 4].Text = fhsje.ToString();

                                }
                            }
                        }

                    }

                    #endregion
                }
                else if (bsy != null)
                {
                    // An SFGSJY of 1 turns formula mode on and any other value turns it off. The
                    // handler is called directly so it runs even when Checked already held that
                    // value.
                    if (bsy.SFGSJY == 1)
                    {
                        tsbFormula.Checked = true;
                        tsbFormula_CheckedChanged(null, null);
                    }
                    else
                    {
                        tsbFormula.Checked = false;
                        tsbFormula_CheckedChanged(null, null);
                    }
                    // Header records and detail records are both fetched by the filing's BXH.
                    var fjsfybmodel1 = BLLInstance.CreateOD_XF_Com_Fjsfb_1().GetModelList("BXH = " + bsy.BXH);
                    var fjsfybmodle2 = BLLInstance.CreateOD_XF_Com_Fjsfb_2().GetModelList("BXH = " + bsy.BXH);
                    #region 加载申报数据
                    // Only the first header record is used; saved header values replace the
                    // company defaults written above.
                    if (fjsfybmodel1.Count > 0)
                    {
                        sv.Cells[1, 1].Text = string.Format(PublicInfo.Sys_Comp.NSRSBH);
                        sv.Cells[2, 0].Text = GetSpanStringByPick1();
                        sv.Cells[2, 7].Text = DateTime.Now.ToString("yyyy年MM月dd日");
                        sv.Cells[3, 6].Text = fjsfybmodel1[0].MC;
                        // DJLB is assigned through Value rather than Text, so the cell's type
                        // decides how it is shown.
                        sv.Cells[3, 17].Value = fjsfybmodel1[0].DJLB;
                        sv.Cells[4, 6].Text = fjsfybmodel1[0].DJZCLXDM;
                        sv.Cells[4, 14].Text = fjsfybmodel1[0].SSHYDM;
                        sv.Cells[4, 18].Text = fjsfybmodel1[0].SFZJLXDM;
                        sv.Cells[5, 6].Text = fjsfybmodel1[0].SFZJHM;
                        sv.Cells[5, 15].Text = fjsfybmodel1[0].LXFS;
                        sv.Cells[14, 1].Text = fjsfybmodel1[0].NSRQZ;
                        sv.Cells[sv.RowCount - 3, 6].Text = fjsfybmodel1[0].DLRQZ.ToString();
                        sv.Cells[sv.RowCount - 3, 16].Text = fjsfybmodel1[0].DLRSFZH.ToString();

                    }
                    if (fjsfybmodle2.Count > 0)
                    {
                        // Detail record i goes to sheet row i + 10, so the order of the returned
                        // list decides which row each levy item lands on.
                        for (int i = 0; i < fjsfybmodle2.Count(); i++)
                        {
                            // The category text of the item code decides which base column is
                            // editable. "增值税" unlocks columns 2 and 3, "营业税" unlocks column 7, and
                            // "消费税" unlocks column 4. The other base columns are locked and shaded
                            // gray (238), while editable cells are white. Any other category
                            // leaves the lock state as it was.
                            if (OD_BB_CodeToText.OD_DM_ZSPM_LB(fjsfybmodle2[i].SFZLX) == "增值税")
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
                            else if (OD_BB_CodeToText.OD_DM_ZSPM_LB(fjsfybmodle2[i].SFZLX) == "营业税")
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
                            else if (OD_BB_CodeToText.OD_DM_ZSPM_LB(fjsfybmodle2[i].SFZLX) == "消费税")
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
                            // The Tag keeps the raw item code for later reads, and the Text shows
                            // its name.
                            sv.Cells[i + 10, 0].Tag = fjsfybmodle2[i].SFZLX.ToString();
                            sv.Cells[i + 10, 0].Text = OD_BB_CodeToText.OD_DM_ZSPM(fjsfybmodle2[i].SFZLX.ToString());
                            // A cell whose text contains "--" is treated as not applicable and
                            // kept as it is; every other cell is overwritten with the saved value.
                            if (!sv.Cells[i + 10, 2].Text.Contains("--"))
                            {
                                sv.Cells[i + 10, 2].Text = fjsfybmodle2[i].YBZZS.ToString();
                            }
                            if (!sv.Cells[i + 10, 3].Text.Contains("--"))
                            {
                                sv.Cells[i + 10, 3].Text = fjsfybmodle2[i].MDSE.ToString();
                            }
                            if (!sv.Cells[i + 10, 4].Text.Contains("--"))
                            {
                                sv.Cells[i + 10, 4].Text = fjsfybmodle2[i].XFSE.ToString();
                            }
                            if (!sv.Cells[i + 10, 7].Text.Contains("--"))
                            {
                                sv.Cells[i + 10, 7].Text = fjsfybmodle2[i].YYSE.ToString();
                            }
                            if (!sv.Cells[i + 10, 8].Text.Contains("--"))
                            {
                                sv.Cells[i + 10, 8].Text = fjsfybmodle2[i].HJ.ToString();
                            }
                            if (!sv.Cells[i + 10, 11].Text.Contains("--"))
                            {
                                // The stored rate is multiplied by 100 for display, so a stored
                                // 0.07 is shown as 7.
                                sv.Cells[i + 10, 11].Text = (fjsfybmodle2[i].SLHZSL * 100).ToString();
                            }
                            if (!sv.Cells[i + 10, 14].Text.Contains("--"))
                            {
                                sv.Cells[i + 10, 14].Text = fjsfybmodle2[i].BQYNSE.ToString();
                            }
                            if (!sv.Cells[i + 10, 15].Text.Contains("--"))
                            {
                                sv.Cells[i + 10, 15].Text = fjsfybmodle2[i].JMXZDM.ToString();
                            }
                            if (!sv.Cells[i + 10, 18].Text.Contains("--"))
                            {
                                sv.Cells[i + 10, 18].Text = fjsfybmodle2[i].JME.ToString();
                            }
                            if (!sv.Cells[i + 10, 21].Text.Contains("--"))
                            {
                                sv.Cells[i + 10, 21].Text = fjsfybmodle2[i].BQYJSE.ToString();
                            }
                            if (!sv.Cells[i + 10, 22].Text.Contains("--"))
                            {
                                sv.Cells[i + 10, 22].Text = fjsfybmodle2[i].BQYBTSE.ToString();
                            }
                        }

                        // Runs the change handler once after all rows are filled, so its handling
                        // sees the loaded values rather than the values of a single edited cell.
                        fpSpread1_Change(null, null);
                    }
                    else
                    {
                        // A saved filing with no detail rows falls back to formula mode on.
                        tsbFormula.Checked = true;
                        tsbFormula_CheckedChanged(null, null);
                    }
                    #endregion
                }
                // This runs after both branches. When the config value is not empty, its item name
                // replaces the text of row 10, column 0, but not that cell's Tag.
                string ss = new OD_SB_Config().GetValue(EnumOD_SB_Config.ODSBFJSFWSL);

                if (!string.IsNullOrEmpty(ss))
                {
                    sv.Cells[10, 0].Text = OD_BB_CodeToText.OD_DM_ZSPM(ss);

                }
            }
            catch (Exception e)
            {
                // Logged under the form's title; the method then returns normally.
                eTax.Common.Utility.Log.Error("消费税附加税费表", e);
            }
        }
    }
}
