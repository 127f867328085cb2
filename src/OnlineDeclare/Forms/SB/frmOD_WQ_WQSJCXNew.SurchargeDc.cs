/*
 * Fills a FarPoint sheet with header and detail data for report 264 in the current tax period. It
 * first writes company details into the header. If no saved record for report 264 exists in that
 * period, it writes defaults: config values in rows 10 to 12, plus an amount copied from report
 * 260 when the sheet's Tag is 264. Otherwise it sets the formula toggle from the saved record. It
 * then restores the header from the OD_XF_Com_Fjsfb_1 rows and the detail rows from
 * OD_XF_Com_Fjsfb_2, starting at sheet row 10. Any exception is logged and swallowed, so the sheet
 * may be left partly filled.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Http4J;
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
using NPOI.HSSF.UserModel;
using BLLInstance = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance;

namespace Pelbevio.eTax.OnlineDeclare.Forms.SB
{
    public partial class frmOD_WQ_WQSJCXNew : Form, IMessageFilter
    {
		private void LoadOD_XF_Com_Fjsfb_DC(SheetView sv)
		{
			try
			{
				string shuiQi = this.GetShuiQi();
				// A null result means nothing was saved for this period, which sends control to
				// the default branch below.
				OD_BB_BSY oD_BB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 264, shuiQi);
				// These header cells are written from company info whatever the lookup returned,
				// and both branches below overwrite some of them.
				sv.Cells[2, 0].Text = this.GetSpanStringByPick1();
				sv.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
				sv.Cells[2, 7].Text = DateTime.Now.ToString("yyyy年MM月dd日");
				sv.Cells[3, 6].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
				// The cell shows the text for the registration type code followed by the code
				// itself, separated by a space.
				sv.Cells[4, 6].Text = OD_BB_CodeToText.OD_DM_DJZCLX(PublicInfo.Sys_Comp.G3_djzclxDm) + " " + PublicInfo.Sys_Comp.G3_djzclxDm;
				OD_BB_DM_HYDMMX model = BLLInstance.CreateOD_BB_DM_HYDMMX().GetModel(PublicInfo.Sys_Comp.HYDM);
				// With no matching industry record the cell is cleared, so an earlier value does
				// not remain.
				if (model != null)
				{
					sv.Cells[4, 14].Text = model.MC + " " + model.DM;
				}
				else
				{
					sv.Cells[4, 14].Text = "";
				}
				sv.Cells[4, 18].Text = OD_BB_CodeToText.OD_DM_SFZJLX(PublicInfo.Sys_Comp.G3_fddbrsfzjlxDm);
				sv.Cells[5, 6].Text = PublicInfo.Sys_Comp.G3_fddbrsfzjhm.ToString();
				sv.Cells[5, 15].Text = PublicInfo.Sys_Comp.G3_scjydlxdh.ToString();
				// The agent cells are addressed from the bottom (RowCount - 3), so their position
				// follows the sheet's current row count.
				sv.Cells[sv.RowCount - 3, 6].Text = PublicInfo.Sys_Comp.OD_SB_DLRMC.ToString();
				sv.Cells[sv.RowCount - 3, 16].Text = PublicInfo.Sys_Comp.OD_SB_DLRDZ.ToString();
				if (oD_BB_BSY == null)
				{
					sv.Cells[2, 0].Text = this.GetSpanStringByPick1();
					sv.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
					sv.Cells[2, 7].Text = DateTime.Now.ToString("yyyy年MM月dd日");
					sv.Cells[3, 6].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
					sv.Cells[4, 6].Text = OD_BB_CodeToText.OD_DM_DJZCLX(PublicInfo.Sys_Comp.G3_djzclxDm) + " " + PublicInfo.Sys_Comp.G3_djzclxDm;
					OD_BB_DM_HYDMMX model2 = BLLInstance.CreateOD_BB_DM_HYDMMX().GetModel(PublicInfo.Sys_Comp.HYDM);
					if (model2 != null)
					{
						sv.Cells[4, 14].Text = model.MC + " " + model.DM;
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
					// Rows 10, 11 and 12 of column 11 each take a separate config entry, and each
					// read creates a new OD_SB_Config.
					sv.Cells[10, 11].Text = new OD_SB_Config().GetValue(EnumOD_SB_Config.VAT_TZZSP_JBDZSLK201607);
					sv.Cells[11, 11].Text = new OD_SB_Config().GetValue(EnumOD_SB_Config.VAT_TZZSP_JBDZSLK201610);
					sv.Cells[12, 11].Text = new OD_SB_Config().GetValue(EnumOD_SB_Config.VAT_TZZSP_JBDZSLK201701);
					// Tag is unboxed as int, so a missing or non-int Tag throws here and ends up
					// in the catch.
					if ((int)sv.Tag == 264)
					{
						// Report 260 data is read only when IFCZ(260) returns exactly "Y" and a
						// saved record for 260 exists in the same period.
						if (this.IFCZ(260) == "Y")
						{
							OD_BB_BSY oD_BB_BSY2 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 260, shuiQi);
							if (oD_BB_BSY2 != null)
							{
								List<OD_XF_DC_ZB> modelList = BLLInstance.CreateOD_XF_DC_ZB().GetModelList("BXH = " + oD_BB_BSY2.BXH);
								if (modelList != null && modelList.Count > 0)
								{
									// Only the row with LC 9 is used. If no row has LC 9, Find
									// returns null, the YNSE access throws, and the exception is
									// logged. The one value fills column 4 of all three rows.
									decimal ynse = Convert.ToDecimal(modelList.Find((OD_XF_DC_ZB o) => o.LC == 9).YNSE);
									sv.Cells[10, 4].Text = ynse.ToString();
									sv.Cells[11, 4].Text = ynse.ToString();
									sv.Cells[12, 4].Text = ynse.ToString();
								}
							}
						}
					}
				}
				else if (oD_BB_BSY != null)
				{
					// An SFGSJY of 1 turns the formula toggle on and any other value turns it off.
					// The handler is called directly with null sender and args.
					if (oD_BB_BSY.SFGSJY == 1)
					{
						this.tsbFormula.Checked = true;
						this.tsbFormula_CheckedChanged(null, null);
					}
					else
					{
						this.tsbFormula.Checked = false;
						this.tsbFormula_CheckedChanged(null, null);
					}
					// Header and detail rows are both fetched with a string filter on the saved
					// record's BXH.
					IList<OD_XF_Com_Fjsfb_1> modelList2 = BLLInstance.CreateOD_XF_Com_Fjsfb_1().GetModelList("BXH = " + oD_BB_BSY.BXH);
					IList<OD_XF_Com_Fjsfb_2> modelList3 = BLLInstance.CreateOD_XF_Com_Fjsfb_2().GetModelList("BXH = " + oD_BB_BSY.BXH);
					// Only the first header row is used; extra rows are ignored.
					if (modelList2.Count > 0)
					{
						sv.Cells[1, 1].Text = string.Format(PublicInfo.Sys_Comp.NSRSBH, new object[0]);
						sv.Cells[2, 0].Text = this.GetSpanStringByPick1();
						sv.Cells[2, 7].Text = DateTime.Now.ToString("yyyy年MM月dd日");
						sv.Cells[3, 6].Text = modelList2[0].MC;
						sv.Cells[3, 17].Value = modelList2[0].DJLB;
						sv.Cells[4, 6].Text = modelList2[0].DJZCLXDM;
						sv.Cells[4, 14].Text = modelList2[0].SSHYDM;
						sv.Cells[4, 18].Text = modelList2[0].SFZJLXDM;
						sv.Cells[5, 6].Text = modelList2[0].SFZJHM;
						sv.Cells[5, 15].Text = modelList2[0].LXFS;
						sv.Cells[14, 1].Text = modelList2[0].NSRQZ;
						sv.Cells[sv.RowCount - 3, 6].Text = modelList2[0].DLRQZ.ToString();
						sv.Cells[sv.RowCount - 3, 16].Text = modelList2[0].DLRSFZH.ToString();
					}
					// Detail item i is written to sheet row i + 10, so list order fixes placement:
					// the third item (i = 2) lands in row 12.
					if (modelList3.Count > 0)
					{
						for (int i = 0; i < modelList3.Count<OD_XF_Com_Fjsfb_2>(); i++)
						{
							// The category text picks which amount columns stay editable (white)
							// and which are locked and grey. The first category opens columns 2
							// and 3, the second opens column 7, and the third opens column 4. Any
							// other category leaves the lock state as it was.
							if (OD_BB_CodeToText.OD_DM_ZSPM_LB(modelList3[i].SFZLX) == "增值税")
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
							else if (OD_BB_CodeToText.OD_DM_ZSPM_LB(modelList3[i].SFZLX) == "营业税")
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
							else if (OD_BB_CodeToText.OD_DM_ZSPM_LB(modelList3[i].SFZLX) == "消费税")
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
							// Tag keeps the raw code and Text shows its name, so later code can
							// read the code back from the cell.
							sv.Cells[i + 10, 0].Tag = modelList3[i].SFZLX.ToString();
							sv.Cells[i + 10, 0].Text = OD_BB_CodeToText.OD_DM_ZSPM(modelList3[i].SFZLX.ToString());
							// A cell whose text contains "--" is treated as not applicable and
							// keeps its text. The same guard is repeated for every column below.
							if (!sv.Cells[i + 10, 2].Text.Contains("--"))
							{
								Cell cell = sv.Cells[i + 10, 2];
								decimal? ybzzs = modelList3[i].YBZZS;
								// A null amount becomes an empty string through Nullable.ToString.
								cell.Text = ybzzs.ToString();
							}
							if (!sv.Cells[i + 10, 3].Text.Contains("--"))
							{
								Cell cell2 = sv.Cells[i + 10, 3];
								decimal? mdse = modelList3[i].MDSE;
								cell2.Text = mdse.ToString();
							}
							if (!sv.Cells[i + 10, 4].Text.Contains("--"))
							{
								Cell cell3 = sv.Cells[i + 10, 4];
								decimal? xfse = modelList3[i].XFSE;
								cell3.Text = xfse.ToString();
							}
							if (!sv.Cells[i + 10, 7].Text.Contains("--"))
							{
								Cell cell4 = sv.Cells[i + 10, 7];
								decimal? yyse = modelList3[i].YYSE;
								cell4.Text = yyse.ToString();
							}
							if (!sv.Cells[i + 10, 8].Text.Contains("--"))
							{
								Cell cell5 = sv.Cells[i + 10, 8];
								decimal? hj = modelList3[i].HJ;
								cell5.Text = hj.ToString();
							}
							if (!sv.Cells[i + 10, 11].Text.Contains("--"))
							{
								// The stored rate is shown multiplied by 100: 0.07 becomes 7.00
								// through decimal multiplication. A null rate leaves the cell
								// empty.
								Cell cell6 = sv.Cells[i + 10, 11];
								decimal? slhzsl = modelList3[i].SLHZSL;
								decimal? ratePercent;
								if (slhzsl.HasValue)
								{
									decimal? rate = slhzsl;
									ratePercent = new decimal?(rate.GetValueOrDefault() * 100m);
								}
								else
								{
									ratePercent = default(decimal?);
								}
								cell6.Text = ratePercent.ToString();
							}
							if (!sv.Cells[i + 10, 14].Text.Contains("--"))
							{
								Cell cell7 = sv.Cells[i + 10, 14];
								decimal? bqynse = modelList3[i].BQYNSE;
								cell7.Text = bqynse.ToString();
							}
							if (!sv.Cells[i + 10, 15].Text.Contains("--"))
							{
								sv.Cells[i + 10, 15].Text = modelList3[i].JMXZDM.ToString();
							}
							if (!sv.Cells[i + 10, 18].Text.Contains("--"))
							{
								Cell cell8 = sv.Cells[i + 10, 18];
								decimal? jme = modelList3[i].JME;
								cell8.Text = jme.ToString();
							}
							if (!sv.Cells[i + 10, 20].Text.Contains("--"))
							{
								Cell cell9 = sv.Cells[i + 10, 20];
								decimal? bqyjse = modelList3[i].BQYJSE;
								cell9.Text = bqyjse.ToString();
							}
							if (!sv.Cells[i + 10, 22].Text.Contains("--"))
							{
								Cell cell10 = sv.Cells[i + 10, 22];
								decimal? bqybtse = modelList3[i].BQYBTSE;
								cell10.Text = bqybtse.ToString();
							}
						}
						// The change handler runs once after all rows are written, not once per
						// cell, and with null arguments.
						this.fpSpread1_Change(null, null);
					}
					else
					{
						// A saved record with no detail rows forces the formula toggle on,
						// overriding the SFGSJY choice made just above.
						this.tsbFormula.Checked = true;
						this.tsbFormula_CheckedChanged(null, null);
					}
				}
				// This runs after either branch. A non-empty config value relabels row 10 column 0
				// with its name, replacing any name loaded from saved details.
				string zspmdm = new OD_SB_Config().GetValue(EnumOD_SB_Config.VAT_TZZSP_JZWZSSLK5);
				if (!string.IsNullOrEmpty(zspmdm))
				{
					sv.Cells[10, 0].Text = OD_BB_CodeToText.OD_DM_ZSPM(zspmdm);
				}
			}
			catch (Exception ex)
			{
				// The exception is logged under a fixed label and not rethrown, so callers see no
				// failure.
				Log.Error("消费税附加税费表", ex);
			}
		}
    }
}
