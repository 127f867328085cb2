/*
 * Fills the FarPoint sheet for the surcharge declaration with taxpayer header data and, when a
 * saved declaration exists, its detail rows. It first writes header cells from the company info in
 * PublicInfo.Sys_Comp, then branches on whether a declaration record (report 286) exists for the
 * current tax period. With no record, it pre-fills the rate column from configuration and may
 * carry the tax amount over from report 280. With a record, it restores the formula toggle,
 * overwrites the header from the saved header row, and writes one grid row per saved detail item
 * before triggering recalculation.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.BLLFactory;
using System.Linq;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win;

namespace Pelbevio.eTax.OnlineDeclare.Forms.SB
{
    public partial class frmOD_WQ_WQSJCXNew : System.Windows.Forms.Form, IMessageFilter
    {
        /// <summary>
        /// 加载附加税费申报表
        /// </summary>
        private void LoadOD_XF_Com_Fjsfb_QT(SheetView sv)
        {
            // Any exception in the load is logged by the catch below, and the rest of the sheet is
            // left as filled so far.
            try
            {
                List<string> list = new List<string>();
                // The tax period string is the key used together with the taxpayer number and
                // report code 286 to find the saved declaration.
                string shuiqi = GetShuiQi();//根据报表名获取税期
                // A null result means nothing has been saved for this period yet, and it selects
                // the first branch below.
                OD_BB_BSY model_bsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 286, shuiqi);
                sv.Cells[2, 0].Text = GetSpanStringByPick1();
                sv.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
                sv.Cells[2, 7].Text = DateTime.Now.ToString("yyyy年MM月dd日");
                sv.Cells[3, 6].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
                // The registration type cell shows the decoded name followed by the raw code,
                // separated by a space.
                sv.Cells[4, 6].Text = (OD_BB_CodeToText.OD_DM_DJZCLX(PublicInfo.Sys_Comp.G3_djzclxDm) + " " + PublicInfo.Sys_Comp.G3_djzclxDm).ToString();
                OD_BB_DM_HYDMMX Com_NSRXX_HYDM = BLLFactory.BLLInstance.CreateOD_BB_DM_HYDMMX().GetModel(PublicInfo.Sys_Comp.HYDM);
                // When the industry code has no lookup entry, the cell is cleared rather than left
                // with earlier text.
                if (Com_NSRXX_HYDM != null)
                {
                    sv.Cells[4, 14].Text = Com_NSRXX_HYDM.MC + " " + Com_NSRXX_HYDM.DM;
                }
                else
                {
                    sv.Cells[4, 14].Text = "";
                }
                sv.Cells[4, 18].Text = OD_BB_CodeToText.OD_DM_SFZJLX(PublicInfo.Sys_Comp.G3_fddbrsfzjlxDm);
                sv.Cells[5, 6].Text = PublicInfo.Sys_Comp.G3_fddbrsfzjhm.ToString();
                sv.Cells[5, 15].Text = PublicInfo.Sys_Comp.G3_scjydlxdh.ToString();
                // The agent rows are addressed from the bottom of the sheet (RowCount - 3), so
                // they stay correct if detail rows are inserted above.
                sv.Cells[sv.RowCount - 3, 6].Text = PublicInfo.Sys_Comp.OD_SB_DLRMC.ToString();
                sv.Cells[sv.RowCount - 3, 16].Text = PublicInfo.Sys_Comp.OD_SB_DLRDZ.ToString();

                // Unsaved declaration: the header is written again from the company info, and the
                // detail grid starts from defaults.
                if (model_bsy == null)
                {
                    sv.Cells[2, 0].Text = GetSpanStringByPick1();
                    sv.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
                    sv.Cells[2, 7].Text = DateTime.Now.ToString("yyyy年MM月dd日");
                    sv.Cells[3, 6].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
                    sv.Cells[4, 6].Text = (OD_BB_CodeToText.OD_DM_DJZCLX(PublicInfo.Sys_Comp.G3_djzclxDm) + " " + PublicInfo.Sys_Comp.G3_djzclxDm).ToString();
                    Com_NSRXX_HYDM = BLLFactory.BLLInstance.CreateOD_BB_DM_HYDMMX().GetModel(PublicInfo.Sys_Comp.HYDM);
                    if (Com_NSRXX_HYDM != null)
                    {
                        sv.Cells[4, 14].Text = Com_NSRXX_HYDM.MC + " " + Com_NSRXX_HYDM.DM;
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


                    // Rows 10 to 12 of column 11 take their default rates from three separate
                    // config entries, one per row.
                    sv.Cells[10, 11].Text = new OD_SB_Config().GetValue(EnumOD_SB_Config.费别5);
                    sv.Cells[11, 11].Text = new OD_SB_Config().GetValue(EnumOD_SB_Config.费别6);
                    sv.Cells[12, 11].Text = new OD_SB_Config().GetValue(EnumOD_SB_Config.费别7);

                    // The carry-over only happens when the sheet is tagged as report 286. The cast
                    // assumes Tag holds a boxed int; any other Tag value throws into the catch.
                    if ((int)sv.Tag == 286)
                    {
                        // Report 280 is read only when IFCZ(280) returns "Y". Its saved record for
                        // the same tax period is then used as the source.
                        if (IFCZ(280) == "Y")
                        {
                            OD_BB_BSY model_bsy5 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 280, shuiqi);
                            if (model_bsy5 != null)
                            {
                                // Detail lines of report 280 are fetched by its BXH key.
                                List<OD_XF_QT_NSSB> xfinfolist = BLLFactory.BLLInstance.CreateOD_XF_QT_NSSB().GetModelList("BXH = " + model_bsy5.BXH);
                                if (xfinfolist != null && xfinfolist.Count > 0)
                                {
                                    // The amount comes from the line whose LC is 8. If no such
                                    // line exists, Find returns null and the dereference throws
                                    // into the catch. The same value is written into column 4 of
                                    // all three rows.
                                    decimal xfse =
                                        Convert.ToDecimal(xfinfolist.Find(o => o.LC == 8).YNSE);
                                    sv.Cells[10, 4].Text = xfse.ToString();
                                    sv.Cells[11, 4].Text = xfse.ToString();
                                    sv.Cells[12, 4].Text = xfse.ToString();
                                }
                            }
                        }
                    }

                }
                else if (model_bsy != null)
                {
                    // SFGSJY on the saved record decides the formula toggle. The handler is called
                    // directly so that its effects apply even when the Checked value does not
                    // change.
                    if (model_bsy.SFGSJY == 1)
                    {
                        tsbFormula.Checked = true;
                        tsbFormula_CheckedChanged(null, null);
                    }
                    else
                    {
                        tsbFormula.Checked = false;
                        tsbFormula_CheckedChanged(null, null);
                    }
                    //声明表头信息
                    IList<OD_XF_Com_Fjsfb_1> list1 = BLLFactory.BLLInstance.CreateOD_XF_Com_Fjsfb_1().GetModelList("BXH = " + model_bsy.BXH);
                    //增值税,消费税 及附加
                    IList<OD_XF_Com_Fjsfb_2> list2 = BLLFactory.BLLInstance.CreateOD_XF_Com_Fjsfb_2().GetModelList("BXH = " + model_bsy.BXH);
                    // The saved header row overwrites the company-derived values. Only the first
                    // element is used.
                    if (list1.Count > 0)
                    {
                        // The date cell is still set to today, not to a saved date.
                        sv.Cells[1, 1].Text = string.Format(PublicInfo.Sys_Comp.NSRSBH, new object[0]);
                        sv.Cells[2, 0].Text = GetSpanStringByPick1();
                        sv.Cells[2, 7].Text = DateTime.Now.ToString("yyyy年MM月dd日");
                        sv.Cells[3, 6].Text = list1[0].MC;
                        sv.Cells[3, 17].Value = list1[0].DJLB;
                        sv.Cells[4, 6].Text = list1[0].DJZCLXDM;
                        sv.Cells[4, 14].Text = list1[0].SSHYDM;
                        sv.Cells[4, 18].Text = list1[0].SFZJLXDM;
                        sv.Cells[5, 6].Text = list1[0].SFZJHM;
                        sv.Cells[5, 15].Text = list1[0].LXFS;
                        sv.Cells[14, 1].Text = list1[0].NSRQZ;
                        sv.Cells[sv.RowCount - 3, 6].Text = list1[0].DLRQZ.ToString();
                        sv.Cells[sv.RowCount - 3, 16].Text = list1[0].DLRSFZH.ToString();
                    }
                    // Each saved detail item maps to sheet row i + 10. For example, the third item
                    // (i = 2) lands on row 12.
                    if (list2.Count > 0)
                    {
                        for (int i = 0; i < list2.Count(); i++)
                        {
                            // The tax category of the item decides which input columns stay
                            // editable. Unlocked cells get a white background and locked ones a
                            // grey (238) background. For VAT, columns 2 and 3 are editable while 4
                            // and 7 are locked.
                            if (OD_BB_CodeToText.OD_DM_ZSPM_LB(list2[i].SFZLX) == EnumOD_XF_SFZLX_LB.增值税.ToString())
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
                            else if (OD_BB_CodeToText.OD_DM_ZSPM_LB(list2[i].SFZLX) == EnumOD_XF_SFZLX_LB.营业税.ToString())
                            {
                                // For business tax, only column 7 is editable among columns 2, 3,
                                // 4 and 7.
                                sv.Cells[i + 10, 2].Locked = true;
                                sv.Cells[i + 10, 2].BackColor = Color.FromArgb(238, 238, 238);
                                sv.Cells[i + 10, 3].Locked = true;
                                sv.Cells[i + 10, 3].BackColor = Color.FromArgb(238, 238, 238);
                                sv.Cells[i + 10, 4].Locked = true;
                                sv.Cells[i + 10, 4].BackColor = Color.FromArgb(238, 238, 238);
                                sv.Cells[i + 10, 7].Locked = false;
                                sv.Cells[i + 10, 7].BackColor = Color.FromArgb(255, 255, 255);
                            }
                            else if (OD_BB_CodeToText.OD_DM_ZSPM_LB(list2[i].SFZLX) == EnumOD_XF_SFZLX_LB.消费税.ToString())
                            {
                                // For consumption tax, only column 4 is editable among columns 2,
                                // 3, 4 and 7.
                                sv.Cells[i + 10, 2].Locked = true;
                                sv.Cells[i + 10, 2].BackColor = Color.FromArgb(238, 238, 238);
                                sv.Cells[i + 10, 3].Locked = true;
                                sv.Cells[i + 10, 3].BackColor = Color.FromArgb(238, 238, 238);
                                sv.Cells[i + 10, 4].Locked = false;
                                sv.Cells[i + 10, 4].BackColor = Color.FromArgb(255, 255, 255);
                                sv.Cells[i + 10, 7].Locked = true;
                                sv.Cells[i + 10, 7].BackColor = Color.FromArgb(238, 238, 238);
                            }
                            // Column 0 keeps the raw tax item code in Tag and shows its decoded
                            // name as text.
                            sv.Cells[i + 10, 0].Tag = list2[i].SFZLX.ToString();
                            sv.Cells[i + 10, 0].Text = OD_BB_CodeToText.OD_DM_ZSPM(list2[i].SFZLX.ToString());

                            // A cell whose text contains "--" is kept as a placeholder and is not
                            // overwritten with saved data. This check is repeated for every column
                            // below.
                            if (!sv.Cells[i + 10, 2].Text.Contains("--"))
                                sv.Cells[i + 10, 2].Text = list2[i].YBZZS.ToString();
                            if (!sv.Cells[i + 10, 3].Text.Contains("--"))
                                sv.Cells[i + 10, 3].Text = list2[i].MDSE.ToString();
                            if (!sv.Cells[i + 10, 4].Text.Contains("--"))
                                sv.Cells[i + 10, 4].Text = list2[i].XFSE.ToString();
                            if (!sv.Cells[i + 10, 7].Text.Contains("--"))
                                sv.Cells[i + 10, 7].Text = list2[i].YYSE.ToString();
                            if (!sv.Cells[i + 10, 8].Text.Contains("--"))
                                sv.Cells[i + 10, 8].Text = list2[i].HJ.ToString();
                            // The rate is stored as a fraction and shown as a percentage. For
                            // example, 0.07 is shown as 7.
                            if (!sv.Cells[i + 10, 11].Text.Contains("--"))
                                sv.Cells[i + 10, 11].Text = (list2[i].SLHZSL * 100).ToString();
                            if (!sv.Cells[i + 10, 14].Text.Contains("--"))
                                sv.Cells[i + 10, 14].Text = list2[i].BQYNSE.ToString();
                            if (!sv.Cells[i + 10, 15].Text.Contains("--"))
                                sv.Cells[i + 10, 15].Text = list2[i].JMXZDM.ToString();
                            if (!sv.Cells[i + 10, 18].Text.Contains("--"))
                                sv.Cells[i + 10, 18].Text = list2[i].JME.ToString();                            
                            if (!sv.Cells[i + 10, 20].Text.Contains("--"))
                                sv.Cells[i + 10, 20].Text = list2[i].BQYJSE.ToString();
                            if (!sv.Cells[i + 10, 22].Text.Contains("--"))
                                sv.Cells[i + 10, 22].Text = list2[i].BQYBTSE.ToString();

                        }
                        // Once all rows are written, the change handler is invoked once to rerun
                        // the sheet's calculations over the restored values.
                        fpSpread1_Change(null, null);
                    }
                    else {
                        // A saved record with no detail rows switches the formula toggle on,
                        // overriding the value just set from SFGSJY.
                        tsbFormula.Checked = true;
                        tsbFormula_CheckedChanged(null, null);
                    }


                }
                // This runs after both branches. A non-empty 费别1 config value replaces the item
                // name shown in row 10, column 0, but does not change its Tag.
                string f = new OD_SB_Config().GetValue(EnumOD_SB_Config.费别1);
                if (!string.IsNullOrEmpty(f))
                {
                    sv.Cells[10, 0].Text = OD_BB_CodeToText.OD_DM_ZSPM(f);
                }


            }
            catch (Exception ex)
            {
                // Errors are logged under the consumption tax surcharge form name and are not
                // rethrown, so the caller sees a partially filled sheet.
                Log.Error("消费税附加税费表", ex);
            }
        }
    }
}
