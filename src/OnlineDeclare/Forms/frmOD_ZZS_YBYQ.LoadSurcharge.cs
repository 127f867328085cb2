/*
 * Fills the additional tax and fee (附加税费) sheet passed in as `sv`. It first writes the header from
 * the current company's registration data. It then looks for a saved return for table 119 under
 * the taxpayer ID and the request type from `GetSq`. With no saved return, it writes default rates
 * from configuration and, for a sheet tagged 119, copies a tax base from the main table 100 return
 * when one exists. With a saved return, it restores the formula mode, the header fields, and each
 * tax row's amounts and cell locks, then calls `fpSpread1_Change` so dependent cells are
 * recomputed. Any exception is logged, which leaves the sheet only partly filled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.Common.Public;
using Microsoft.VisualBasic;
using Pelbevio.eTax.Common.Interface;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_ZZS_YBYQ : Form, IFormState, IOD_SB_DeclareState, Pelbevio.eTax.Common.Interface.IFinalGetData
    {
        /// <summary>
        /// Cell positions are fixed to this sheet's layout: header cells sit in rows 1 to 5, and
        /// tax rows start at row 10. The signature cells are placed relative to `RowCount`, so they
        /// follow the sheet however many rows it has.
        /// </summary>
        private void LoadOD_ZZ_YB_Com_Fjsfb(SheetView sv)
        {
            try
            {
                //获取申请类型
                string oswb = GetSq();
                // `smw` is the saved return header for table 119. Whether it is null decides below
                // between filling defaults and loading saved data.
                OD_BB_BSY smw = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 119, oswb);

                // These header values are written before the branch, so they show even when a
                // saved return exists but has no part-one rows.
                sv.Cells[2, 0].Text = GetSpanString();
                sv.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
                sv.Cells[2, 7].Text = DateTime.Now.ToString("yyyy年MM月dd日");
                sv.Cells[3, 6].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
                sv.Cells[4, 6].Text = OD_BB_CodeToText.OD_DM_DJZCLX(PublicInfo.Sys_Comp.G3_djzclxDm) + " " + PublicInfo.Sys_Comp.G3_djzclxDm;

                OD_BB_DM_HYDMMX hdmx = BLLFactory.BLLInstance.CreateOD_BB_DM_HYDMMX().GetModel(PublicInfo.Sys_Comp.HYDM);
                if (hdmx != null)
                {
                    sv.Cells[4, 14].Text = hdmx.MC + " " + hdmx.DM;
                }
                else
                {
                    // When the industry code is not found, the cell is set to empty rather than
                    // left with any earlier text.
                    sv.Cells[4, 14].Text = "";
                }
                sv.Cells[4, 18].Text = OD_BB_CodeToText.OD_DM_SFZJLX(PublicInfo.Sys_Comp.G3_fddbrsfzjlxDm);
                sv.Cells[5, 6].Text = PublicInfo.Sys_Comp.G3_fddbrsfzjhm.ToString();
                sv.Cells[5, 15].Text = PublicInfo.Sys_Comp.G3_scjydlxdh.ToString();

                // `RowCount - 3` is the signature row, holding the agent's name and address.
                sv.Cells[sv.RowCount - 3, 6].Text = PublicInfo.Sys_Comp.OD_SB_DLRMC.ToString();
                sv.Cells[sv.RowCount - 3, 16].Text = PublicInfo.Sys_Comp.OD_SB_DLRDZ.ToString();
                // Line 15 (六税两费) opens with 否; a saved choice replaces it below.
                sv.Cells[14, 9].Text = "否";


                // New return: the header is rewritten, and rows 10 to 12 get their rates in column
                // 11 from local configuration, one per tax.
                if (smw == null)
                {
                    sv.Cells[2, 0].Text = GetSpanString();
                    sv.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
                    sv.Cells[2, 7].Text = DateTime.Now.ToString("yyyy年MM月dd日");
                    sv.Cells[3, 6].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
                    sv.Cells[4, 6].Text = OD_BB_CodeToText.OD_DM_DJZCLX(PublicInfo.Sys_Comp.G3_djzclxDm) + " " + PublicInfo.Sys_Comp.G3_djzclxDm;

                    OD_BB_DM_HYDMMX hdmx2 = BLLFactory.BLLInstance.CreateOD_BB_DM_HYDMMX().GetModel(PublicInfo.Sys_Comp.HYDM);
                    if (hdmx2 != null)
                    {
                        sv.Cells[4, 14].Text = hdmx.MC + " " + hdmx.DM;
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

                    string nd = new OD_SB_Config().GetValue(EnumOD_SB_Config.城市维护建设税);
                    sv.Cells[10, 11].Text = nd;

                    string nd1 = new OD_SB_Config().GetValue(EnumOD_SB_Config.教育费附加);
                    sv.Cells[11, 11].Text = nd1;

                    string yd = new OD_SB_Config().GetValue(EnumOD_SB_Config.地方教育费附加);
                    sv.Cells[12, 11].Text = yd;

                    // Only a sheet whose `Tag` is 119 pulls its base from the main return. The
                    // cast throws if `Tag` is not an int, and the catch below would then log it.
                    if ((int)sv.Tag == 119)
                    {

                        // `IFCZ(100) == "Y"` gates the lookup of a saved table 100 return for the
                        // same request type.
                        if (IFCZ(100) == "Y")
                        {

                            OD_BB_BSY smw2 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 100, oswb);
                            if (smw2 != null)
                            {
                                // The main-table rows are filtered by that return's `BXH`, the
                                // same key used for the surcharge tables below.
                                List<OD_ZZ_ZB> listZB = BLLFactory.BLLInstance.CreateOD_ZZ_ZB().GetModelList("BXH = " + smw2.BXH);

                                if (listZB != null && listZB.Count > 0)
                                {

                                    decimal ybbys = Convert.ToDecimal(listZB.Find(o => o.LC == 34).YBBYS) + Convert.ToDecimal(listZB.Find(o => o.LC == 34).JZJTBYS);
                                    sv.Cells[10, 2].Text = ybbys.ToString();
                                    sv.Cells[11, 2].Text = ybbys.ToString();
                                    sv.Cells[12, 2].Text = ybbys.ToString();
                                }
                            }
                        }
                    }

                }
                else if (smw != null)
                {

                    #region 读取申报表

                    // The saved `SFGSJY` flag restores formula display. Calling
                    // `tsbFormula_CheckedChanged` directly applies the change even if `Checked`
                    // did not change.
                    if (smw.SFGSJY == 1)//是公式校验 显示公式
                    {
                        tsbFormula.Checked = true;
                        tsbFormula_CheckedChanged(null, null);
                    }
                    else //不是公式校验 不显示公式
                    {
                        tsbFormula.Checked = false;
                        tsbFormula_CheckedChanged(null, null);
                    }

                    // Both parts of the saved surcharge return are read by the header's `BXH`.
                    // `nd` holds the header fields and `yd` holds one record per tax row.
                    IList<OD_ZZ_Com_Fjsfb_1> nd = BLLFactory.BLLInstance.CreateOD_ZZ_Com_Fjsfb_1().GetModelList("BXH = " + smw.BXH);
                    IList<OD_ZZ_Com_Fjsfb_2> yd = BLLFactory.BLLInstance.CreateOD_ZZ_Com_Fjsfb_2().GetModelList("BXH = " + smw.BXH);

                    if (nd.Count > 0)
                    {
                        sv.Cells[1, 1].Text = string.Format(PublicInfo.Sys_Comp.NSRSBH);
                        //添加时间
                        sv.Cells[2, 0].Text = GetSpanString();
                        sv.Cells[2, 7].Text = DateTime.Now.ToString("yyyy年MM月dd日");


                        // From here the header shows the saved values, not the current company
                        // data written above.
                        sv.Cells[3, 6].Text = nd[0].MC;

                        sv.Cells[3, 17].Value = nd[0].DJLB;
                        sv.Cells[4, 6].Text = nd[0].DJZCLXDM;

                        sv.Cells[4, 14].Text = nd[0].SSHYDM;


                        sv.Cells[4, 18].Text = nd[0].SFZJLXDM;
                        sv.Cells[5, 6].Text = nd[0].SFZJHM;
                        sv.Cells[5, 15].Text = nd[0].LXFS;
                        sv.Cells[sv.RowCount - 3, 1].Text = nd[0].NSRQZ;

                        sv.Cells[sv.RowCount - 3, 6].Text = nd[0].DLRQZ.ToString();
                        sv.Cells[sv.RowCount - 3, 16].Text = nd[0].DLRSFZH.ToString();

                    }


                    // Record `yd[i]` maps to sheet row `i + 10`. For example, `yd[0]` goes to row
                    // 10 and `yd[4]` goes to row 14.
                    if (yd.Count > 0)
                    {
                        for (int i = 0; i < yd.Count; i++)
                        {
                            // The tax category named by `SFZLX` decides which base column is
                            // editable. 增值税 unlocks columns 2 and 3, 营业税 unlocks column 7, and 消费税
                            // unlocks column 4. White marks an editable cell and grey (238) a
                            // locked one.
                            if (OD_BB_CodeToText.OD_DM_ZSPM_LB(yd[i].SFZLX) == "增值税")
                            {
                                sv.Cells[i + 10, 2].Locked = false;
                                sv.Cells[i + 10, 2].BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
                                sv.Cells[i + 10, 3].Locked = false;
                                sv.Cells[i + 10, 3].BackColor = System.Drawing.Color.FromArgb(255, 255, 255);

                                sv.Cells[i + 10, 4].Locked = true;
                                sv.Cells[i + 10, 4].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);

                                sv.Cells[i + 10, 7].Locked = true;
                                sv.Cells[i + 10, 7].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                            }
                            else if (OD_BB_CodeToText.OD_DM_ZSPM_LB(yd[i].SFZLX) == "营业税")
                            {
                                sv.Cells[i + 10, 2].Locked = true;
                                sv.Cells[i + 10, 2].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                                sv.Cells[i + 10, 3].Locked = true;
                                sv.Cells[i + 10, 3].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);

                                sv.Cells[i + 10, 4].Locked = true;
                                sv.Cells[i + 10, 4].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);

                                sv.Cells[i + 10, 7].Locked = false;
                                sv.Cells[i + 10, 7].BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
                            }
                            else if (OD_BB_CodeToText.OD_DM_ZSPM_LB(yd[i].SFZLX) == "消费税")
                            {
                                sv.Cells[i + 10, 2].Locked = true;
                                sv.Cells[i + 10, 2].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                                sv.Cells[i + 10, 3].Locked = true;
                                sv.Cells[i + 10, 3].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);

                                sv.Cells[i + 10, 4].Locked = false;
                                sv.Cells[i + 10, 4].BackColor = System.Drawing.Color.FromArgb(255, 255, 255);

                                sv.Cells[i + 10, 7].Locked = true;
                                sv.Cells[i + 10, 7].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                            }
                            // The 合计 row (RowCount - 7, stored as line 14) keeps its label and empty
                            // bases; only its sums below are loaded.
                            if (i + 10 < sv.RowCount - 7)
                            {
                                // Column 0 keeps the raw category code in `Tag` and shows its
                                // display name as text.
                                sv.Cells[i + 10, 0].Tag = yd[i].SFZLX.ToString();
                                sv.Cells[i + 10, 0].Text = OD_BB_CodeToText.OD_DM_ZSPM(yd[i].SFZLX.ToString());


                                // A cell whose text contains "--" is a placeholder and is left
                                // untouched. This rule applies to every amount written in this
                                // loop.
                                if (sv.Cells[i + 10, 2].Text.Contains("--") == false)
                                    sv.Cells[i + 10, 2].Text = yd[i].YBZZS.ToString();
                                if (sv.Cells[i + 10, 3].Text.Contains("--") == false)
                                    sv.Cells[i + 10, 3].Text = yd[i].MDSE.ToString();
                                if (sv.Cells[i + 10, 4].Text.Contains("--") == false)
                                    sv.Cells[i + 10, 4].Text = yd[i].XFSE.ToString();
                                if (sv.Cells[i + 10, 7].Text.Contains("--") == false)
                                    sv.Cells[i + 10, 7].Text = yd[i].YYSE.ToString();
                                if (sv.Cells[i + 10, 8].Text.Contains("--") == false)
                                    sv.Cells[i + 10, 8].Text = yd[i].HJ.ToString();
                                // The rate is stored as a fraction and shown multiplied by 100.
                                // For example, a stored 0.07 is shown as 7.
                                if (sv.Cells[i + 10, 11].Text.Contains("--") == false)
                                    sv.Cells[i + 10, 11].Text = (yd[i].SLHZSL * 100).ToString();
                            }
                            // The payable, relief and paid columns are written for every row,
                            // including the 合计 row.
                            if (sv.Cells[i + 10, 14].Text.Contains("--") == false)
                                sv.Cells[i + 10, 14].Text = yd[i].BQYNSE.ToString();
                            if (sv.Cells[i + 10, 15].Text.Contains("--") == false)
                                sv.Cells[i + 10, 15].Text = yd[i].JMXZDM.ToString();
                            if (sv.Cells[i + 10, 18].Text.Contains("--") == false)
                                sv.Cells[i + 10, 18].Text = yd[i].JME.ToString();
                            if (sv.Cells[i + 10, 20].Text.Contains("--") == false)
                                sv.Cells[i + 10, 20].Text = yd[i].BQYJSE.ToString();
                            if (sv.Cells[i + 10, 22].Text.Contains("--") == false)
                                sv.Cells[i + 10, 22].Text = yd[i].BQYBTSE.ToString();
                        }
                        // `BY1` through `BY4` belong to the first record but are shown on row 14.
                        // `BY1` replaces the default 否 only when it is non-empty.
                        if (!string.IsNullOrEmpty(yd[0].BY1))
                            sv.Cells[14, 9].Value = yd[0].BY1;
                        sv.Cells[14, 14].Text = yd[0].BY2;
                        sv.Cells[14, 18].Text = yd[0].BY3;
                        sv.Cells[14, 22].Text = yd[0].BY4;

                        // Called with nulls so the sheet recomputes its totals from the loaded
                        // values.
                        fpSpread1_Change(null, null);
                    }
                    else
                    {
                        // A saved header with no row records turns formula display on, whatever
                        // `SFGSJY` said.
                        tsbFormula.Checked = true;
                        tsbFormula_CheckedChanged(null,null);
                    }
                    #endregion
                }

                // When this configuration value is set, it overrides the name in row 10, column 0,
                // in both branches.
                string md = new OD_SB_Config().GetValue(EnumOD_SB_Config.m_msgCurrTaxGroupType991011);
                if (!string.IsNullOrEmpty(md))
                {
                    sv.Cells[10, 0].Text = OD_BB_CodeToText.OD_DM_ZSPM(md);
                }

            }
            catch (Exception ex)
            {
                // Failures are only logged. The user sees no message, and the sheet keeps whatever
                // was written before the error.
                Log.Error("增值税一般附加税费表", ex);
            }
        }
    }



}
