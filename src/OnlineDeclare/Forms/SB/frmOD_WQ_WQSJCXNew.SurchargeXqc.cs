/*
 * Fills the surcharge-declaration sheet that this form shows for report 224. The method writes
 * taxpayer header cells from the company settings. It then looks up a saved declaration for the
 * current tax period. If none exists, it writes new-declaration defaults and may copy an amount
 * from a saved report 220. Otherwise it restores the saved header and detail rows, locks or
 * unlocks cells per tax category, and runs the sheet's change handler.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.Model;
namespace Pelbevio.eTax.OnlineDeclare.Forms.SB
{
    public partial class frmOD_WQ_WQSJCXNew : Form, IMessageFilter
    {
        /// <summary>
        /// Writes header cells, then branches on whether a master record for report 224 exists for
        /// the period from GetShuiQi. Every exception is logged and swallowed, so a failure leaves
        /// the sheet partly filled.
        /// </summary>
        private void LoadOD_XF_Com_Fjsfb_XQC(SheetView sv)
        {
            try
            {
                List<string> Lo_StrDM = new List<string>();

                string LS_SQ; ;
                // The period string is reused for both the report 224 lookup and the report 220
                // lookup, so both must belong to the same period.
                LS_SQ = GetShuiQi();

                // A null result selects the new-declaration branch. A non-null result supplies
                // BXH, which keys both detail tables loaded below.
                OD_BB_BSY ls = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp .NSRSBH , 224, LS_SQ);//获取最近申报的主表
                sv.Cells[2,0].Text = GetSpanStringByPick1();
                sv.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
                sv.Cells[2, 7].Text = System.DateTime.Now.ToString("yyyy年MM月dd日");
                sv.Cells[3, 6].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
                sv.Cells[4, 6].Text = OD_BB_CodeToText.OD_DM_DJZCLX(PublicInfo.Sys_Comp.G3_djzclxDm) + " " + PublicInfo.Sys_Comp.G3_djzclxDm;
                OD_BB_DM_HYDMMX LS_HYDM = BLLInstance.CreateOD_BB_DM_HYDMMX().GetModel(PublicInfo.Sys_Comp.HYDM);
                if (LS_HYDM != null)
                {
                    sv.Cells[4, 14].Text = LS_HYDM.MC + " " + LS_HYDM.DM;
                }
                else
                {
                    sv.Cells[4, 14].Text = "";
                }


                sv.Cells[4, 18].Text = OD_BB_CodeToText.OD_DM_SFZJLX(PublicInfo.Sys_Comp.G3_fddbrsfzjlxDm);
                sv.Cells[5, 6].Text = PublicInfo.Sys_Comp.G3_fddbrsfzjhm.ToString();
                sv.Cells[5, 15].Text = PublicInfo.Sys_Comp.G3_scjydlxdh.ToString();

                // The agent row is addressed from the bottom of the sheet, so it stays third from
                // last however many rows the sheet has.
                sv.Cells[sv.RowCount - 3, 6].Text = PublicInfo.Sys_Comp.OD_SB_DLRMC.ToString();
                sv.Cells[sv.RowCount - 3, 16].Text = PublicInfo.Sys_Comp.OD_SB_DLRDZ.ToString();
               
                if (ls == null)//为空表示为新建申报
                {
                    // This block writes the same header values as the lines above it, so the
                    // new-declaration sheet ends with the company-setting header.
                    sv.Cells[2,0].Text = GetSpanStringByPick1();
                    sv.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
                    sv.Cells[2, 7].Text = System.DateTime.Now.ToString("yyyy年MM月dd日");
                    sv.Cells[3, 6].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
                    sv.Cells[4, 6].Text = OD_BB_CodeToText.OD_DM_DJZCLX(PublicInfo.Sys_Comp.G3_djzclxDm) + " " + PublicInfo.Sys_Comp.G3_djzclxDm;
                    LS_HYDM = BLLInstance.CreateOD_BB_DM_HYDMMX().GetModel(PublicInfo.Sys_Comp.HYDM);
                    if (LS_HYDM != null)
                    {
                        sv.Cells[4, 14].Text = LS_HYDM.MC + " " + LS_HYDM.DM;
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

                        // Three configuration values go into column 11 of rows 10 to 12, one per
                        // row.
                        sv.Cells[10, 11].Text = new OD_SB_Config().GetValue(EnumOD_SB_Config.印花税_税款所属期起);
                        sv.Cells[11,11].Text = new OD_SB_Config().GetValue(EnumOD_SB_Config.印花税_税款所属期止);
                        sv.Cells[12, 11].Text = new OD_SB_Config().GetValue(EnumOD_SB_Config.申报类型代码_新建);

                    // Tag is unboxed as an int, so a sheet whose Tag is missing or not an int
                    // throws here and ends the load through the catch below.
                    if ((int)sv.Tag == 224)
                    {
                        // The amount is copied only when IFCZ reports "Y" for report 220, a master
                        // record exists for the same period, and its detail list is non-empty.
                        if (IFCZ(220) == "Y")//存在220申报表时自动带出其应纳税额
                        {
                            OD_BB_BSY ls670 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 220, LS_SQ);
                            if (ls670 != null)
                            {
                                List<OD_XF_XQC_NSSB> m670 = BLLInstance.CreateOD_XF_XQC_NSSB().GetModelList("BXH = " + ls670.BXH);
                                if (m670 != null && m670.Count > 0)
                                {
                                    // Needs a detail row with LC equal to 15. Its YNSE goes into
                                    // column 4 of rows 10, 11 and 12. For example, a YNSE of
                                    // 1234.50 shows as "1234.50" in all three rows.
                                    decimal YNSE = Convert.ToDecimal(m670.Find(o => o.LC == 15).YNSE);
                                    sv.Cells[10, 4].Text = YNSE.ToString();
                                    sv.Cells[11, 4].Text = YNSE.ToString();
                                    sv.Cells[12, 4].Text = YNSE.ToString();
                                }
                            }
                        }
                    }
                }
                else if (ls != null)
                {
                    // The handler is called explicitly because setting Checked to its current
                    // value raises no CheckedChanged event. Calling it here applies the saved
                    // formula-check setting either way.
                    if (ls.SFGSJY == 1)
                    {
                        tsbFormula.Checked = true;//公式校验
                        tsbFormula_CheckedChanged(null,null);
                    }
                    else
                    {
                        tsbFormula.Checked = false;//公式校验
                        tsbFormula_CheckedChanged(null, null);
                    }

                    // Both detail lists are filtered by the saved BXH. Part 1 holds the header
                    // fields and part 2 holds one entry per tax row.
                    IList<OD_XF_Com_Fjsfb_1> od_XQC_NSSB1 = BLLInstance.CreateOD_XF_Com_Fjsfb_1().GetModelList("BXH = " +ls.BXH);
                    IList<OD_XF_Com_Fjsfb_2> od_XQC_NSSB2 = BLLInstance.CreateOD_XF_Com_Fjsfb_2().GetModelList("BXH = " +ls.BXH);

                    // Only the first part-1 record is used. Its saved values replace the
                    // company-setting header written above. The exceptions are the taxpayer number
                    // and the fill date, which stay current.
                    if (od_XQC_NSSB1.Count > 0)
                    {
                        sv.Cells[1, 1].Text = string.Format(PublicInfo.Sys_Comp.NSRSBH);
                        sv.Cells[2, 0].Text = GetSpanStringByPick1();

                        sv.Cells[2, 7].Text = System.DateTime.Now.ToString("yyyy年MM月dd日");
                        sv.Cells[3, 6].Text = od_XQC_NSSB1[0].MC;
                        // The registration category is set through Value rather than Text.
                        sv.Cells[3, 17].Value = od_XQC_NSSB1[0].DJLB;
                        sv.Cells[4, 6].Text = od_XQC_NSSB1[0].DJZCLXDM;
                        sv.Cells[4, 14].Text = od_XQC_NSSB1[0].SSHYDM;
                        sv.Cells[4, 18].Text = od_XQC_NSSB1[0].SFZJLXDM;
                        sv.Cells[5, 6].Text = od_XQC_NSSB1[0].SFZJHM;
                        sv.Cells[5, 15].Text = od_XQC_NSSB1[0].LXFS;
                        sv.Cells[14, 1].Text = od_XQC_NSSB1[0].NSRQZ;
                        sv.Cells[sv.RowCount - 3, 6].Text = od_XQC_NSSB1[0].DLRQZ.ToString();
                        sv.Cells[sv.RowCount - 3, 16].Text = od_XQC_NSSB1[0].DLRSFZH.ToString();
                    }
                    if (od_XQC_NSSB2.Count > 0)
                    {
                        // Detail record i maps to sheet row i + 10. For example, the third record
                        // (i = 2) fills row 12.
                        for (int i = 0; i < od_XQC_NSSB2.Count(); i++)
                        {
                            // The category of the record's item code decides which amount column
                            // stays editable. VAT opens columns 2 and 3, business tax opens column
                            // 7, and consumption tax opens column 4. The other columns among 2, 3,
                            // 4 and 7 are locked and greyed (238). Editable cells are white. A
                            // category outside these three leaves the cells' existing lock state
                            // unchanged.
                            if (OD_BB_CodeToText.OD_DM_ZSPM_LB(od_XQC_NSSB2[i].SFZLX) == "增值税")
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
                            else if (OD_BB_CodeToText.OD_DM_ZSPM_LB(od_XQC_NSSB2[i].SFZLX) == "营业税")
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
                            else if (OD_BB_CodeToText.OD_DM_ZSPM_LB(od_XQC_NSSB2[i].SFZLX) == "消费税")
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

                            // Tag keeps the raw item code and Text shows its display name, so code
                            // that reads the row can use the code without reverse lookup.
                            sv.Cells[i + 10, 0].Tag = od_XQC_NSSB2[i].SFZLX.ToString();
                            sv.Cells[i + 10, 0].Text = OD_BB_CodeToText.OD_DM_ZSPM(od_XQC_NSSB2[i].SFZLX.ToString());
                            // A cell whose text contains "--" marks a field that does not apply to
                            // that row. It keeps its placeholder instead of receiving the saved
                            // value.
                            if (!sv.Cells[i + 10, 2].Text.Contains("--"))
                                sv.Cells[i + 10, 2].Text = od_XQC_NSSB2[i].YBZZS.ToString();
                            if (!sv.Cells[i + 10, 3].Text.Contains("--"))
                                sv.Cells[i + 10, 3].Text = od_XQC_NSSB2[i].MDSE.ToString();
                            if (!sv.Cells[i + 10, 4].Text.Contains("--"))
                                sv.Cells[i + 10, 4].Text = od_XQC_NSSB2[i].XFSE.ToString();
                            if (!sv.Cells[i + 10, 7].Text.Contains("--"))
                                sv.Cells[i + 10, 7].Text = od_XQC_NSSB2[i].YYSE.ToString();
                            if (!sv.Cells[i + 10, 8].Text.Contains("--"))
                                sv.Cells[i + 10, 8].Text = od_XQC_NSSB2[i].HJ.ToString();
                            // The rate is stored as a fraction and shown as a percentage, so a
                            // stored 0.07 displays as 7.00.
                            if (!sv.Cells[i + 10, 11].Text.Contains("--"))
                                sv.Cells[i + 10, 11].Text = (od_XQC_NSSB2[i].SLHZSL * 100).ToString();
                            if (!sv.Cells[i + 10, 14].Text.Contains("--"))
                                sv.Cells[i + 10, 14].Text = od_XQC_NSSB2[i].BQYNSE.ToString();
                            if (!sv.Cells[i + 10, 15].Text.Contains("--"))
                                sv.Cells[i + 10, 15].Text = od_XQC_NSSB2[i].JMXZDM.ToString();
                            if (!sv.Cells[i + 10, 18].Text.Contains("--"))
                                sv.Cells[i + 10, 18].Text = od_XQC_NSSB2[i].JME.ToString();
                            if (!sv.Cells[i + 10, 20].Text.Contains("--"))
                                sv.Cells[i + 10, 20].Text = od_XQC_NSSB2[i].BQYJSE.ToString();
                            if (!sv.Cells[i + 10, 22].Text.Contains("--"))
                                sv.Cells[i + 10, 22].Text = od_XQC_NSSB2[i].BQYBTSE.ToString();

                        }

                        // The change handler runs once, after every row is written, with null
                        // sender and arguments rather than a real edit event.
                        fpSpread1_Change(null, null);
                    }
                    else
                    {
                        // When there are no part-2 rows, formula checking is switched on. This
                        // overrides the saved SFGSJY setting applied earlier in this branch.
                        tsbFormula.Checked = true;//公式校验
                        tsbFormula_CheckedChanged(null, null);
                    }
                }
                // Runs after both branches. A configured item code replaces the display name in
                // row 10, column 0, including a name restored from a saved row. The Tag written
                // there is left unchanged.
                string LS_ZM = new OD_SB_Config().GetValue(EnumOD_SB_Config.印花税_征收品目);
                if (!string.IsNullOrEmpty(LS_ZM))
                {
                    sv.Cells[10, 0].Text = OD_BB_CodeToText.OD_DM_ZSPM(LS_ZM);
                }
            }
            catch (Exception ex)
            {
                // The exception is logged under the form's name and not rethrown. The caller
                // cannot tell a failed load from a complete one.
                Log.Error("消费税附加税费表", ex);
            }
        }
    }
}
