/*
 * Fills a FarPoint sheet for a surcharge declaration form from company settings, saved declaration
 * records and configuration values. It first writes header cells from the shared Sys_Comp state,
 * then looks up a saved record for report code 242 in the period from GetShuiQi. If there is none,
 * it writes defaults: rates from OD_SB_Config and, for a sheet tagged 242, a figure taken from
 * report 240. If a record exists, it reloads the saved header and detail rows, sets which cells
 * can be edited and reruns the sheet's change and formula handlers. A configured default item name
 * is applied last, and any exception is logged and swallowed.
 */
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Pelbevio.eTax.OnlineDeclare.Forms.SB
{
    public partial class frmOD_WQ_WQSJCXNew : Form, IMessageFilter
    {

        /// <summary>
        /// The sheet needs detail rows 10 to 12 and at least 3 rows at the bottom for the agent
        /// fields. Its Tag must hold a boxed int, or the cast further down throws.
        /// </summary>
        private void LoadOD_XF_Com_Fjsfb_JYPF(FarPoint.Win.Spread.SheetView sv)
        {
            try
            {
         

                List<string> RetList = new List<string>();
                // The same period string is used for the report 242 and report 240 lookups, so
                // both refer to the same period.
                string strSq = GetShuiQi();

                // A null result means nothing has been saved for this period, and it selects the
                // default branch below.
                OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(Sys_Comp.NSRSBH, 242, strSq);

                // Header cells are written before the branch, so they hold company data even if
                // the saved-record branch later overwrites them or an exception ends the fill
                // early.
                sv.Cells[2, 0].Text = GetSpanStringByPick1();
                sv.Cells[1, 1].Text = Sys_Comp.NSRSBH.ToString();
                // The format string puts a literal character after the four-digit year, the
                // two-digit month and the two-digit day.
                sv.Cells[2, 7].Text = DateTime.Now.ToString("yyyy" + "年" + "MM" + "月" + "dd" + "日");
                sv.Cells[3, 6].Text = Sys_Comp.NSRMC.ToString();
                // Shows the looked-up text, a space, and then the raw code, so the code stays
                // visible even when the lookup text is empty.
                sv.Cells[4, 6].Text = OD_BB_CodeToText.OD_DM_DJZCLX(Sys_Comp.G3_djzclxDm) + " " + Sys_Comp.G3_djzclxDm;
                OD_BB_DM_HYDMMX modelHY = BLLInstance.CreateOD_BB_DM_HYDMMX().GetModel(Sys_Comp.HYDM);
                if (modelHY != null)
                {
                    sv.Cells[4, 14].Text = modelHY.MC + " " + modelHY.DM;
                }
                else
                {
                    // Writing an empty string when no matching row exists clears any text left
                    // from an earlier load.
                    sv.Cells[4, 14].Text = "";
                }
                sv.Cells[4, 18].Text = OD_BB_CodeToText.OD_DM_SFZJLX(Sys_Comp.G3_fddbrsfzjlxDm);
                // ToString on these fields throws if a value is null; the catch at the end then
                // stops the fill, leaving the remaining cells unwritten.
                sv.Cells[5, 6].Text = Sys_Comp.G3_fddbrsfzjhm.ToString();
                sv.Cells[5, 15].Text = Sys_Comp.G3_scjydlxdh.ToString();
                if (string.IsNullOrEmpty(Sys_Comp.NSRSBH))
                {
                }
                else
                {
                }
                // Rows counted from the bottom keep the agent fields on the third-last row
                // whatever the sheet size; a 20-row sheet uses row 17.
                sv.Cells[sv.RowCount - 3, 6].Text = Sys_Comp.OD_SB_DLRMC.ToString();
                sv.Cells[sv.RowCount - 3, 16].Text = Sys_Comp.OD_SB_DLRDZ.ToString();

                if (model == null)
                {
                    sv.Cells[2, 0].Text = GetSpanStringByPick1();
                    sv.Cells[1, 1].Text = Sys_Comp.NSRSBH.ToString();
                    sv.Cells[2, 7].Text = DateTime.Now.ToString("yyyy" + "年" + "MM" + "月" + "dd" + "日");
                    sv.Cells[3, 6].Text = Sys_Comp.NSRMC.ToString();
                    sv.Cells[4, 6].Text = OD_BB_CodeToText.OD_DM_DJZCLX(Sys_Comp.G3_djzclxDm) + " " + Sys_Comp.G3_djzclxDm;
                    modelHY = BLLInstance.CreateOD_BB_DM_HYDMMX().GetModel(Sys_Comp.HYDM);
                    if (modelHY != null)
                    {
                        sv.Cells[4, 14].Text = modelHY.MC + " " + modelHY.DM;
                    }
                    else
                    {
                        sv.Cells[4, 14].Text = "";
                    }
                    sv.Cells[4, 18].Text = OD_BB_CodeToText.OD_DM_SFZJLX(Sys_Comp.G3_fddbrsfzjlxDm);
                    sv.Cells[5, 6].Text = Sys_Comp.G3_fddbrsfzjhm.ToString();
                    sv.Cells[5, 15].Text = Sys_Comp.G3_scjydlxdh.ToString();
                    if (string.IsNullOrEmpty(Sys_Comp.NSRSBH))
                    {
                    }
                    else
                    {
                    }
                    sv.Cells[sv.RowCount - 3, 6].Text = Sys_Comp.OD_SB_DLRMC.ToString();
                    sv.Cells[sv.RowCount - 3, 16].Text = Sys_Comp.OD_SB_DLRDZ.ToString();
                    // Each rate comes from a fresh OD_SB_Config read and lands in column 11 of
                    // detail rows 10, 11 and 12, one rate per row.
                    string strCJSLL = new OD_SB_Config().GetValue(EnumOD_SB_Config.G2_CJSLL);
                    sv.Cells[10,11].Text = strCJSLL;
                    string strJYFJLL = new OD_SB_Config().GetValue(EnumOD_SB_Config.G2_JYFJLL);
                    sv.Cells[11, 11].Text = strJYFJLL;
                    string strDFJYFJLL = new OD_SB_Config().GetValue(EnumOD_SB_Config.G2_DFJYFJLL);
                    sv.Cells[12, 11].Text = strDFJYFJLL;
                    // Only a sheet tagged 242 is prefilled from report 240, and only when
                    // IFCZ(240) returns "Y" and a report 240 record exists for this period.
                    if ((int)sv.Tag == 242)
                    {

                        if (IFCZ(240) == "Y")
                        {
                            OD_BB_BSY modelbsy = BLLInstance.CreateOD_BB_BSY().GetModel(Sys_Comp.NSRSBH, 240, strSq);
                            if (modelbsy != null)
                            {
                                // The filter is built by concatenating the record's BXH into the
                                // condition text.
                                List<OD_XF_JYPF_NSSBPF> listNew = BLLInstance.CreateOD_XF_JYPF_NSSBPF().GetModelList("BXH = " + modelbsy.BXH);
                                if (listNew != null && listNew.Count > 0)
                                {
                                    // Takes YNSE from the line whose LC is 8. If there is no such
                                    // line, Find returns null, and the property access throws into
                                    // the catch. The same amount goes into column 4 of all three
                                    // detail rows.
                                    decimal fee = Convert.ToDecimal(listNew.Find(o => o.LC == 8).YNSE);
                                    sv.Cells[10, 4].Text = fee.ToString();
                                    sv.Cells[11,4].Text =fee.ToString();
                                    sv.Cells[12, 4].Text = fee.ToString();
                                }
                            }
                        }

                    }
                }
                else
                {
                    if (model != null)
                    {
                        // An SFGSJY of 1 turns the formula toggle on; any other value turns it
                        // off. The handler is called with null sender and args, so it must not
                        // depend on them.
                        if (model.SFGSJY == 1)
                        {
                            tsbFormula.Checked = true;
                            tsbFormula_CheckedChanged(null, null);
                        }
                        else
                        {
                            tsbFormula.Checked = false;
                            tsbFormula_CheckedChanged(null, null);
                        }
                        // Both lists are keyed by the saved record's BXH. The first holds header
                        // values and the second holds one entry per detail row.
                        IList<OD_XF_Com_Fjsfb_1> listbsz1 = BLLInstance.CreateOD_XF_Com_Fjsfb_1().GetModelList("BXH = " + model.BXH);
                        IList<OD_XF_Com_Fjsfb_2> listbsz2 = BLLInstance.CreateOD_XF_Com_Fjsfb_2().GetModelList("BXH = " + model.BXH);
                        // Only the first header entry is used. Its stored codes and signatures
                        // replace the company-derived header text written earlier.
                        if (listbsz1.Count > 0)
                        {
                            sv.Cells[1, 1].Text = string.Format(Sys_Comp.NSRSBH);
                            sv.Cells[2, 0].Text = GetSpanStringByPick1();
                            sv.Cells[2, 7].Text = DateTime.Now.ToString("yyyy" + "年" + "MM" + "月" + "dd" + "日");
                            sv.Cells[3, 6].Text = listbsz1[0].MC;
                            // DJLB is set through Value rather than Text, so the cell gets the raw
                            // value instead of a string.
                            sv.Cells[3, 17].Value = listbsz1[0].DJLB;
                            sv.Cells[4, 6].Text = listbsz1[0].DJZCLXDM;
                            sv.Cells[4, 14].Text = listbsz1[0].SSHYDM;
                            sv.Cells[4, 18].Text = listbsz1[0].SFZJLXDM;
                            sv.Cells[5, 6].Text = listbsz1[0].SFZJHM;
                            sv.Cells[5, 15].Text = listbsz1[0].LXFS;
                            sv.Cells[14, 1].Text = listbsz1[0].NSRQZ;
                            sv.Cells[sv.RowCount - 3, 6].Text = listbsz1[0].DLRQZ.ToString();
                            sv.Cells[sv.RowCount - 3, 16].Text = listbsz1[0].DLRSFZH.ToString();

                        }
                        if (listbsz2.Count > 0)
                        {
                            // Detail entry i maps to sheet row i + 10, so the third entry fills
                            // row 12.
                            for (int i = 0; i < listbsz2.Count(); i++)
                            {
                                // The category name from SFZLX decides which amount column is
                                // editable. For "增值税", columns 2 and 3 open and 4 and 7 lock. For
                                // "营业税", only column 7 opens. For "消费税", only column 4 opens.
                                // Locked cells are grey (238), editable cells are white (255). Any
                                // other category keeps the lock state the sheet already had.
                                if (OD_BB_CodeToText.OD_DM_ZSPM_LB(listbsz2[i].SFZLX) == "增值税")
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
                                else if (OD_BB_CodeToText.OD_DM_ZSPM_LB(listbsz2[i].SFZLX) == "营业税")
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
                                else if (OD_BB_CodeToText.OD_DM_ZSPM_LB(listbsz2[i].SFZLX) == "消费税")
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
                                // The Tag keeps the raw SFZLX code, while the Text shows its
                                // looked-up name.
                                sv.Cells[i + 10, 0].Tag = listbsz2[i].SFZLX.ToString();
                                sv.Cells[i + 10, 0].Text = OD_BB_CodeToText.OD_DM_ZSPM(listbsz2[i].SFZLX.ToString());
                                // A cell whose text contains "--" marks a field that does not
                                // apply, so its placeholder is kept and the saved value is not
                                // written.
                                if (!sv.Cells[i + 10, 2].Text.Contains("--"))
                                {
                                    sv.Cells[i + 10, 2].Text = listbsz2[i].YBZZS.ToString();
                                }
                                if (!sv.Cells[i + 10, 3].Text.Contains("--"))
                                {
                                    sv.Cells[i + 10, 3].Text = listbsz2[i].MDSE.ToString();
                                }
                                if (!sv.Cells[i + 10, 4].Text.Contains("--"))
                                {
                                    sv.Cells[i + 10, 4].Text = listbsz2[i].XFSE.ToString();
                                }
                                if (!sv.Cells[i + 10, 7].Text.Contains("--"))
                                {
                                    sv.Cells[i + 10, 7].Text = listbsz2[i].YYSE.ToString();
                                }

                                if (!sv.Cells[i + 10, 8].Text.Contains("--"))
                                {
                                    sv.Cells[i + 10, 8].Text = listbsz2[i].HJ.ToString();
                                }
                                if (!sv.Cells[i + 10, 11].Text.Contains("--"))
                                {
                                    // SLHZSL is scaled by 100 for display, so a stored 0.05 shows
                                    // as 5.
                                    sv.Cells[i + 10, 11].Text = (listbsz2[i].SLHZSL * 100).ToString();
                                }
                                if (!sv.Cells[i + 10, 14].Text.Contains("--"))
                                {
                                    sv.Cells[i + 10, 14].Text = listbsz2[i].BQYNSE.ToString();
                                }
                                if (!sv.Cells[i + 10, 15].Text.Contains("--"))
                                {
                                    sv.Cells[i + 10, 15].Text = listbsz2[i].JMXZDM.ToString();
                                }
                                if (!sv.Cells[i + 10, 18].Text.Contains("--"))
                                {
                                    sv.Cells[i + 10, 18].Text = listbsz2[i].JME.ToString();
                                }
                                if (!sv.Cells[i + 10, 20].Text.Contains("--"))
                                {
                                    sv.Cells[i + 10, 20].Text = listbsz2[i].BQYJSE.ToString();
                                }
                                if (!sv.Cells[i + 10, 22].Text.Contains("--"))
                                {
                                    sv.Cells[i + 10, 22].Text = listbsz2[i].BQYBTSE.ToString();
                                }


                            }
                            // Once every detail row is written, the change handler is run once
                            // with null arguments to bring the sheet's derived cells in line with
                            // the loaded values.
                            fpSpread1_Change(null, null);
                        }
                        else
                        {
                            // A saved record with no detail rows falls back to formula mode on,
                            // the same as an SFGSJY of 1.
                            tsbFormula.Checked = true;
                            tsbFormula_CheckedChanged(null, null);
                        }
                    }
                }
                // This step runs after either branch. A non-empty configured value replaces only
                // the name text in row 10, column 0; that cell's Tag is not changed here.
                string strCZZ = new OD_SB_Config().GetValue(EnumOD_SB_Config.G2_CZZFLODEFAULT);
                if (!string.IsNullOrEmpty(strCZZ))
                {
                    sv.Cells[10, 0].Text = OD_BB_CodeToText.OD_DM_ZSPM(strCZZ);
                }
            }
            catch (Exception ee)
            {
                // Every failure ends up here. It is logged under this fixed message and not
                // rethrown, so the sheet keeps whatever was filled before the error.
                Log.Error("消费税附加税费表", ee);
            }
        }
    }
}
