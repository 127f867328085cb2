/*
 * Fills the FarPoint sheet of the VAT general-taxpayer surcharge return for the current period,
 * either as a fresh form with defaults or from a previously saved return. It takes the period from
 * GetShuiQi and looks up the saved header record for report code 119 for the company. It also
 * writes the company's identity cells from PublicInfo.Sys_Comp. With no header, it adds configured
 * default rates and may seed a tax amount from report 100; with a header, it sets formula mode
 * from SFGSJY, binds the saved main and detail rows and then calls fpSpread1_Change. Any exception
 * is logged, and the sheet keeps whatever was written before it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.Model;
using FarPoint.Win.Spread;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using System.Collections;
using NPOI.HPSF;
using NPOI.HSSF.Model;
using NPOI.HSSF.UserModel;
using NPOI.POIFS.FileSystem;
using Pelbevio.eTax.Common.Utility; 

namespace Pelbevio.eTax.OnlineDeclare.Forms.SB
{
    public partial class frmOD_WQ_WQSJCXNew : Form, IMessageFilter
    {
        /// <summary>
        /// The sheet is addressed by fixed row and column positions, with the signer cells counted
        /// from RowCount. In the new-return branch sv.Tag must hold a boxed int, since a null or
        /// other type throws at the cast and ends in the catch.
        /// </summary>
        private void LoadOD_ZZ_YB_Com_Fjsfb(FarPoint.Win.Spread.SheetView sv)
        {
            //-------增值税一般纳税人纳税申报表--附加税费申报表------
            try
            {
                List<string> ttssl = new List<string>();

                // This one period string is passed to every GetModel call below, so the header,
                // report 100 and this report all resolve to the same period.
                string swssq = GetShuiQi();

                IOD_BB_BSY BLL_OD_BB_BSY = BLLFactory.BLLInstance.CreateOD_BB_BSY();
                // A null result means nothing is saved for this taxpayer and period, and that null
                // alone picks between the two branches below.
                OD_BB_BSY _OD_BB_BSY = BLL_OD_BB_BSY.GetModel(PublicInfo.Sys_Comp.NSRSBH, 119, swssq);

                sv.Cells[2, 0].Text = GetSpanStringByPick1();

                sv.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
                // The fill date is always today, written as a four-digit year, two-digit month and
                // day with the 年, 月 and 日 markers.
                sv.Cells[2, 7].Text = DateTime.Now.ToString("yyyy年MM月dd日");
                sv.Cells[3, 6].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
                // The registration type cell shows the code's text name, then a space, then the
                // raw code.
                sv.Cells[4, 6].Text = OD_BB_CodeToText.OD_DM_DJZCLX(PublicInfo.Sys_Comp.G3_djzclxDm) + " " + PublicInfo.Sys_Comp.G3_djzclxDm;

                IOD_BB_DM_HYDMMX BLL_OD_BB_DM_HYDMMX = BLLFactory.BLLInstance.CreateOD_BB_DM_HYDMMX();
                // The industry lookup by HYDM may return null, in which case the industry cell is
                // blanked rather than left with earlier text.
                OD_BB_DM_HYDMMX _OD_BB_DM_HYDMMX = BLL_OD_BB_DM_HYDMMX.GetModel(PublicInfo.Sys_Comp.HYDM);

                if (_OD_BB_DM_HYDMMX != null)
                {
                    sv.Cells[4, 14].Text = _OD_BB_DM_HYDMMX.MC + " " + _OD_BB_DM_HYDMMX.DM;
                }
                else
                {
                    sv.Cells[4, 14].Text = "";
                }

                sv.Cells[4, 18].Text = OD_BB_CodeToText.OD_DM_SFZJLX(PublicInfo.Sys_Comp.G3_fddbrsfzjlxDm);
                sv.Cells[5, 6].Text = PublicInfo.Sys_Comp.G3_fddbrsfzjhm.ToString();
                sv.Cells[5, 15].Text = PublicInfo.Sys_Comp.G3_scjydlxdh.ToString();

                // The agent name and address go on the third row from the bottom, counted from
                // RowCount, so they follow the sheet's last rows.
                sv.Cells[sv.RowCount - 3, 6].Text = PublicInfo.Sys_Comp.OD_SB_DLRMC.ToString();
                sv.Cells[sv.RowCount - 3, 16].Text = PublicInfo.Sys_Comp.OD_SB_DLRDZ.ToString();

                // For a new return the same header cells are written again from the company data,
                // and then defaults are applied.
                if (_OD_BB_BSY == null)
                {
                    sv.Cells[2, 0].Text = GetSpanStringByPick1();

                    sv.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
                    sv.Cells[2, 7].Text = DateTime.Now.ToString("yyyy年MM月dd日");
                    sv.Cells[3, 6].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
                    sv.Cells[4, 6].Text = OD_BB_CodeToText.OD_DM_DJZCLX(PublicInfo.Sys_Comp.G3_djzclxDm) + " " + PublicInfo.Sys_Comp.G3_djzclxDm;

                    OD_BB_DM_HYDMMX _OD_BB_DM_HYDMMX2 = BLL_OD_BB_DM_HYDMMX.GetModel(PublicInfo.Sys_Comp.HYDM);

                    if (_OD_BB_DM_HYDMMX2 != null)
                    {
                        sv.Cells[4, 14].Text = _OD_BB_DM_HYDMMX.MC + " " + _OD_BB_DM_HYDMMX.DM;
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

                    // Default rates for the three surcharges come from local configuration and
                    // fill rows 10 to 12, column 11, only when no return is saved.
                    string cjssl = new OD_SB_Config().GetValue(EnumOD_SB_Config.城市维护建设税);
                    sv.Cells[10, 11].Text = cjssl;

                    string jyfjsl = new OD_SB_Config().GetValue(EnumOD_SB_Config.教育费附加);
                    sv.Cells[11, 11].Text = jyfjsl;

                    string dfjyfjsl = new OD_SB_Config().GetValue(EnumOD_SB_Config.地方教育费附加);
                    sv.Cells[12, 11].Text = dfjyfjsl;

                    // The seeding below runs only when the sheet's Tag is 119, IFCZ(100) returns
                    // "Y" and a saved report 100 header exists for the same period.
                    if ((int)sv.Tag == 119)
                    {
                        if (IFCZ(100) == "Y")
                        {
                            OD_BB_BSY _OD_BB_BSY_100 = BLL_OD_BB_BSY.GetModel(PublicInfo.Sys_Comp.NSRSBH, 100, swssq);
                            if (_OD_BB_BSY_100 != null)
                            {
                                IOD_ZZ_ZB BLL_OD_ZZ_ZB = BLLFactory.BLLInstance.CreateOD_ZZ_ZB();
                                // The filter is built by concatenating the report 100 header's BXH
                                // into the condition string.
                                List<OD_ZZ_ZB> _OD_ZZ_ZB_List = BLL_OD_ZZ_ZB.GetModelList("BXH = " + _OD_BB_BSY_100.BXH);
                                if (_OD_ZZ_ZB_List != null && _OD_ZZ_ZB_List.Count > 0)
                                {
                                    // The base amount is row LC 34's YBBYS plus JZJTBYS, for
                                    // example 1200.50 + 300 = 1500.50, written into column 2 of
                                    // all three surcharge rows. If no row has LC 34, Find returns
                                    // null, the access throws and the catch logs it.
                                    decimal shuie = Convert.ToDecimal(_OD_ZZ_ZB_List.Find(o => o.LC == 34).YBBYS) +
                                       Convert.ToDecimal(_OD_ZZ_ZB_List.Find(o => o.LC == 34).JZJTBYS);
                                    sv.Cells[10, 2].Text = shuie.ToString();
                                    sv.Cells[11, 2].Text = shuie.ToString();
                                    sv.Cells[12, 2].Text = shuie.ToString();
                                }
                            }
                        }
                    }
                }
                else if (_OD_BB_BSY != null)
                {
                    // SFGSJY equal to 1 turns formula mode on, and any other value turns it off.
                    // The handler is called directly so the mode is applied even when Checked
                    // already held that value and no change event fires.
                    if (_OD_BB_BSY.SFGSJY == 1)
                    {
                        //该表已经打开过并且已经计算过对象
                        this.tsbFormula.Checked = true;
                        this.tsbFormula_CheckedChanged(null, null);
                    }
                    else
                    {
                        this.tsbFormula.Checked = false;
                        this.tsbFormula_CheckedChanged(null, null);
                    }

                    //绑定主表数据
                    IOD_ZZ_Com_Fjsfb_1 BLL_OD_ZZ_Com_Fjsfb_1 = BLLFactory.BLLInstance.CreateOD_ZZ_Com_Fjsfb_1();
                    // The main and detail rows are both fetched by the saved header's BXH, and
                    // only the first main row is used.
                    IList<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_Com_Fjsfb_1> _OD_ZZ_Com_Fjsfb_1_List = BLL_OD_ZZ_Com_Fjsfb_1.GetModelList("BXH = " + _OD_BB_BSY.BXH);

                    IOD_ZZ_Com_Fjsfb_2 BLL_OD_ZZ_Com_Fjsfb_2 = BLLFactory.BLLInstance.CreateOD_ZZ_Com_Fjsfb_2();
                    IList<OD_ZZ_Com_Fjsfb_2> _OD_ZZ_Com_Fjsfb_2_List = BLL_OD_ZZ_Com_Fjsfb_2.GetModelList("BXH = " + _OD_BB_BSY.BXH);

                    // Saved header values overwrite the company values written above, except the
                    // fill date, which is reset to today.
                    if (_OD_ZZ_Com_Fjsfb_1_List.Count > 0)
                    {
                        sv.Cells[1, 1].Text = string.Format(PublicInfo.Sys_Comp.NSRSBH);
                        sv.Cells[2, 0].Text = GetSpanStringByPick1();

                        sv.Cells[2, 7].Text = DateTime.Now.ToString("yyyy年MM月dd日");
                        sv.Cells[3, 6].Text = _OD_ZZ_Com_Fjsfb_1_List[0].MC;
                        sv.Cells[3, 17].Value = _OD_ZZ_Com_Fjsfb_1_List[0].DJLB;
                        sv.Cells[4, 6].Text = _OD_ZZ_Com_Fjsfb_1_List[0].DJZCLXDM;
                        sv.Cells[4, 14].Text = _OD_ZZ_Com_Fjsfb_1_List[0].SSHYDM;
                        sv.Cells[4, 18].Text = _OD_ZZ_Com_Fjsfb_1_List[0].SFZJLXDM;
                        sv.Cells[5, 6].Text = _OD_ZZ_Com_Fjsfb_1_List[0].SFZJHM;
                        sv.Cells[5, 15].Text = _OD_ZZ_Com_Fjsfb_1_List[0].LXFS;
                        sv.Cells[14, 1].Text = _OD_ZZ_Com_Fjsfb_1_List[0].NSRQZ;
                        sv.Cells[sv.RowCount - 3, 6].Text = _OD_ZZ_Com_Fjsfb_1_List[0].DLRQZ.ToString();
                        sv.Cells[sv.RowCount - 3, 16].Text = _OD_ZZ_Com_Fjsfb_1_List[0].DLRSFZH.ToString();
                    }
                    // Each detail record goes to sheet row 10 plus its index in the list, so the
                    // list's order decides which surcharge lands on which row.
                    if (_OD_ZZ_Com_Fjsfb_2_List.Count > 0)
                    {
                        for (int ik = 0; ik < _OD_ZZ_Com_Fjsfb_2_List.Count(); ik++)
                        {
                            // The record's tax category decides which base columns are editable
                            // (white, RGB 255) and which are locked (grey, RGB 238). VAT opens
                            // columns 2 and 3, business tax opens column 7 and consumption tax
                            // opens column 4. Any other category leaves those cells as they were.
                            if (OD_BB_CodeToText.OD_DM_ZSPM_LB(_OD_ZZ_Com_Fjsfb_2_List[ik].SFZLX) == "增值税")
                            {
                                sv.Cells[ik + 10, 2].Locked = false;
                                sv.Cells[ik + 10, 2].BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
                                sv.Cells[ik + 10, 3].Locked = false;
                                sv.Cells[ik + 10, 3].BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
                                sv.Cells[ik + 10, 4].Locked = true;
                                sv.Cells[ik + 10, 4].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                                sv.Cells[ik + 10, 7].Locked = true;
                                sv.Cells[ik + 10, 7].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                            }
                            else if (OD_BB_CodeToText.OD_DM_ZSPM_LB(_OD_ZZ_Com_Fjsfb_2_List[ik].SFZLX) == "营业税")
                            {
                                sv.Cells[ik + 10, 2].Locked = true;
                                sv.Cells[ik + 10, 2].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                                sv.Cells[ik + 10, 3].Locked = true;
                                sv.Cells[ik + 10, 3].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                                sv.Cells[ik + 10, 4].Locked = true;
                                sv.Cells[ik + 10, 4].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                                sv.Cells[ik + 10, 7].Locked = false;
                                sv.Cells[ik + 10, 7].BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
                            }
                            else if (OD_BB_CodeToText.OD_DM_ZSPM_LB(_OD_ZZ_Com_Fjsfb_2_List[ik].SFZLX) == "消费税")
                            {
                                sv.Cells[ik + 10, 2].Locked = true;
                                sv.Cells[ik + 10, 2].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                                sv.Cells[ik + 10, 3].Locked = true;
                                sv.Cells[ik + 10, 3].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                                sv.Cells[ik + 10, 4].Locked = false;
                                sv.Cells[ik + 10, 4].BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
                                sv.Cells[ik + 10, 7].Locked = true;
                                sv.Cells[ik + 10, 7].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                            }
                            // The raw SFZLX code is kept in the first cell's Tag, while its Text
                            // shows the item name looked up from that code.
                            sv.Cells[ik + 10, 0].Tag = _OD_ZZ_Com_Fjsfb_2_List[ik].SFZLX.ToString();
                            sv.Cells[ik + 10, 0].Text = OD_BB_CodeToText.OD_DM_ZSPM(_OD_ZZ_Com_Fjsfb_2_List[ik].SFZLX.ToString());
                            //应纳增值税额
                            if (!sv.Cells[ik + 10, 2].Text.Contains("--"))
                            {
                                sv.Cells[ik + 10, 2].Text = _OD_ZZ_Com_Fjsfb_2_List[ik].YBZZS.ToString();
                            }
                            //免抵税额
                            if (!sv.Cells[ik + 10, 3].Text.Contains("--"))
                            {
                                sv.Cells[ik + 10, 3].Text = _OD_ZZ_Com_Fjsfb_2_List[ik].MDSE.ToString();
                            }
                            //消费金额
                            if (!sv.Cells[ik + 10, 4].Text.Contains("--"))
                            {
                                sv.Cells[ik + 10, 4].Text = _OD_ZZ_Com_Fjsfb_2_List[ik].XFSE.ToString();
                            }
                            //应纳营业税额
                            if (!sv.Cells[ik + 10, 7].Text.Contains("--"))
                            {
                                sv.Cells[ik + 10, 7].Text = _OD_ZZ_Com_Fjsfb_2_List[ik].YYSE.ToString();
                            }
                            //合计金额
                            if (!sv.Cells[ik + 10, 8].Text.Contains("--"))
                            {
                                sv.Cells[ik + 10, 8].Text = _OD_ZZ_Com_Fjsfb_2_List[ik].HJ.ToString();
                            }
                            //税率或预算科目税率
                            if (!sv.Cells[ik + 10, 11].Text.Contains("--"))
                            {
                                // The rate is stored as a fraction and shown multiplied by 100, so
                                // a stored 0.07 is displayed as 7.
                                sv.Cells[ik + 10, 11].Text = (_OD_ZZ_Com_Fjsfb_2_List[ik].SLHZSL * 100).ToString();
                            }
                            //本期已缴税额
                            if (!sv.Cells[ik + 10, 14].Text.Contains("--"))
                            {
                                sv.Cells[ik + 10, 14].Text = _OD_ZZ_Com_Fjsfb_2_List[ik].BQYNSE.ToString();
                            }
                            //减免性质代码
                            if (!sv.Cells[ik + 10, 15].Text.Contains("--"))
                            {
                                sv.Cells[ik + 10, 15].Text = _OD_ZZ_Com_Fjsfb_2_List[ik].JMXZDM.ToString();
                            }
                            //税减免额
                            if (!sv.Cells[ik + 10, 18].Text.Contains("--"))
                            {
                                sv.Cells[ik + 10, 18].Text = _OD_ZZ_Com_Fjsfb_2_List[ik].JME.ToString();
                            }
                            //本期应缴税额
                            if (!sv.Cells[ik + 10, 20].Text.Contains("--"))
                            {
                                sv.Cells[ik + 10, 20].Text = _OD_ZZ_Com_Fjsfb_2_List[ik].BQYJSE.ToString();
                            }
                            //本期已补（退）税额
                            if (!sv.Cells[ik + 10, 22].Text.Contains("--"))
                            {
                                sv.Cells[ik + 10, 22].Text = _OD_ZZ_Com_Fjsfb_2_List[ik].BQYBTSE.ToString();
                            }

                        }
                        // This runs once, with null arguments, after all detail rows are written,
                        // rather than once per cell.
                        fpSpread1_Change(null, null);
                    }
                    else
                    {
                        // A saved header with no detail rows is treated as a fresh sheet, with
                        // formula mode switched on.
                        this.tsbFormula.Checked = true;
                        this.tsbFormula_CheckedChanged(null, null);
                    }
                }
                // This runs after either branch: a configured item code for other consumption
                // items replaces the item name in row 10, column 0, while an empty or null setting
                // leaves that cell unchanged.
                string xfqtz = new OD_SB_Config().GetValue(EnumOD_SB_Config.消费其他所属税目);
                if (!String.IsNullOrEmpty(xfqtz))
                {
                    sv.Cells[10, 0].Text = OD_BB_CodeToText.OD_DM_ZSPM(xfqtz);
                }

            }
            catch (Exception ex)
            {
                // The exception is logged under this form's title and not rethrown, so the caller
                // goes on with a partly filled sheet.
                Log.Error("增值税一般附加税费表", ex);
            }

        }
    }
}
