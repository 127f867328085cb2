/*
 * Fills the active FarPoint sheet with data pulled from stored report records, choosing what to do
 * by the sheet's integer Tag. The click handler first trims the sheet back to its template rows
 * and clears the first data row, then writes the data, adding rows through the form's Add_line
 * helpers as it goes. For Tag 10121000 it stacks four grouped sources one after another, sharing a
 * running row index and a last-written zspm value. The other tags load lookup records or call
 * Get_fb3 and Get_fb4. Any exception is logged and reported with a warning, and rows already
 * written are left in place.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;

namespace Pelbevio.eTax.TaxService.Forms
{
	public partial class frmTS_HBS_SBB : Form, IFormState, ITS_SB_DeclareState
	{
		/// <summary>
		/// Runs one extraction for the active sheet, ending with a success message and an editing
		/// flag cleared for that sheet's Tag.
		/// </summary>
		private void tsbExtract_Click(object sender, EventArgs e)
		{
			// A red foreground on the top-left cell makes the whole extraction a no-op.
			if (this.fpSpread1.ActiveSheet.Cells[0, 0].ForeColor == Color.Red)
			{
				return;
			}
			// Ends any open cell edit so the editor cannot write its value back over cells this
			// handler is about to rewrite.
			this.fpSpread1.StopCellEditing();
			try
			{
				string beginDate = "";
				string endDate = "";
				string sybh = "";
				string pfkdl = "";
				string pfkmc = "";
				string zspm = "";
				string zszm = "";
				string zszmCode = "";
				List<string> zspmList = new List<string>();
				int rowIndex = 0;
				// Only the 10121003 branch uses this as a row offset from row 6, and it resets it
				// to 0 before use.
				int rowOffset = 6;
				int colonPos = 0;
				decimal reducedTotal = 0.00m;
				string currentZspm = "";
				int addedCount = 0;
				// Characters 4–5 of periodEnd select the quarter's first-month offset, so a value
				// whose fifth and sixth characters are "06" gives 3. Any other pair leaves
				// quarterOffset unchanged. A periodEnd shorter than six characters throws and
				// reaches the catch.
				if (this.periodEnd.Substring(4, 2) == "03")
				{
					this.quarterOffset = 0;
				}
				else if (this.periodEnd.Substring(4, 2) == "06")
				{
					this.quarterOffset = 3;
				}
				else if (this.periodEnd.Substring(4, 2) == "09")
				{
					this.quarterOffset = 6;
				}
				else if (this.periodEnd.Substring(4, 2) == "12")
				{
					this.quarterOffset = 9;
				}
				// A Tag that is not a boxed int throws InvalidCastException here, which the outer
				// catch turns into the failure message.
				if ((int)this.fpSpread1.ActiveSheet.Tag == 10121000)
				{
					// Removing RowCount − 10 rows starting at row 6 leaves exactly 10 rows, so row
					// 6 is the only data row left and is blanked across columns 0–12.
					if (this.fpSpread1.ActiveSheet.RowCount > 10)
					{
						this.fpSpread1.ActiveSheet.RemoveRows(6, this.fpSpread1.ActiveSheet.RowCount - 10);
						this.fpSpread1.ActiveSheet.Cells[6, 0].Text = "";
						this.fpSpread1.ActiveSheet.Cells[6, 1].Text = "";
						this.fpSpread1.ActiveSheet.Cells[6, 2].Text = "";
						this.fpSpread1.ActiveSheet.Cells[6, 3].Text = "";
						this.fpSpread1.ActiveSheet.Cells[6, 4].Text = "";
						this.fpSpread1.ActiveSheet.Cells[6, 5].Text = "";
						this.fpSpread1.ActiveSheet.Cells[6, 6].Text = "";
						this.fpSpread1.ActiveSheet.Cells[6, 7].Text = "";
						this.fpSpread1.ActiveSheet.Cells[6, 8].Text = "";
						this.fpSpread1.ActiveSheet.Cells[6, 9].Text = "";
						this.fpSpread1.ActiveSheet.Cells[6, 10].Text = "";
						this.fpSpread1.ActiveSheet.Cells[6, 11].Text = "";
						this.fpSpread1.ActiveSheet.Cells[6, 12].Text = "";
					}
					// After trimming this is 0. A sheet already shorter than 10 rows makes it
					// negative, and the addedCount >= 0 test below then blocks every
					// Add_line_10121000 call in this block.
					addedCount = this.fpSpread1.ActiveSheet.RowCount - 10;
					TS_BB_BSY model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 10121001, this.strSQ);
					if (model != null)
					{
						// rowIndex stays 0 until the first source is found. Setting it to 5 makes
						// the first write land on row 6 (rowIndex + 1), the row just cleared, and
						// later blocks continue from where earlier ones stopped.
						if (rowIndex == 0)
						{
							rowIndex = 5;
						}
						IList<TS_HBS_10121001> modelList = BLLInstance.CreateTS_HBS_10121001().GetModelList("BXH=" + model.BXH + " order by zspm  ");
						if (modelList.Count > 0)
						{
							// Rows sharing zspm, zszm and sybh become one summary row. Names and
							// pfkmc come from the group's first record, and wrdls values are
							// summed, so records with wrdls 3 and 4 in one group yield 7 in column
							// 5.
							IEnumerable<TaxSummaryRow<string, string, string, string, string, string, decimal>> summaryRows = from x in modelList
							group x by new KeyTriple<string, string, string>(x.zspm, x.zszm, x.sybh) into g
							select new TaxSummaryRow<string, string, string, string, string, string, decimal>(g.Key.zspm, g.Key.zszm, g.First<TS_HBS_10121001>().zspm_mc, g.First<TS_HBS_10121001>().zszm_mc, g.First<TS_HBS_10121001>().sybh, g.First<TS_HBS_10121001>().pfkmc, g.Sum((TS_HBS_10121001 item) => item.wrdls));
							foreach (TaxSummaryRow<string, string, string, string, string, string, decimal> row in summaryRows)
							{
								// currentZspm is empty only before the first row written across
								// all four blocks. Every later row therefore inserts a line first,
								// unless the previous row's zspm was itself empty.
								if (summaryRows.Count<TaxSummaryRow<string, string, string, string, string, string, decimal>>() > 0 && addedCount >= 0 && (currentZspm != ""))
								{
									this.Add_line_10121000();
								}
								currentZspm = row.zspm;
								this.fpSpread1.ActiveSheet.Cells[rowIndex + 1, 0].Text = row.sybh;
								this.fpSpread1.ActiveSheet.Cells[rowIndex + 1, 1].Text = row.pfkmc;
								this.fpSpread1.ActiveSheet.Cells[rowIndex + 1, 2].Text = row.zspmmc;
								this.fpSpread1.ActiveSheet.Cells[rowIndex + 1, 2].Tag = row.zspm;
								this.fpSpread1.ActiveSheet.Cells[rowIndex + 1, 5].Text = row.byysgtfwppl.ToString();
								this.fpSpread1.ActiveSheet.Cells[rowIndex + 1, 4].Tag = row.zszm;
								this.fpSpread1.ActiveSheet.Cells[rowIndex + 1, 4].Text = row.zszmmc;
								// Get_zhi_0 receives the zspm and the target row after columns 0–5
								// are filled.
								this.Get_zhi_0(row.zspm, rowIndex + 1);
								reducedTotal = 0.00m;
								addedCount++;
								// Each summary row fetches the 10121005 source again. That
								// source's jmwrdls for the same sybh and zspm is summed into
								// column 10.
								TS_BB_BSY model2 = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 10121005, this.strSQ);
								if (model2 != null)
								{
									IList<TS_HBS_10121005> modelList2 = BLLInstance.CreateTS_HBS_10121005().GetModelList(string.Concat(new object[]
									{
										"BXH=",
										model2.BXH,
										" and sybh= '",
										frmTS_HBS_SBB.EscapeSqlValue(row.sybh),
										"' and zspm ='",
										frmTS_HBS_SBB.EscapeSqlValue(row.zspm),
										"' "
									}));
									if (modelList2.Count > 0)
									{
										for (int i = 0; i <= modelList2.Count - 1; i++)
										{
											reducedTotal += modelList2[i].jmwrdls;
										}
										// The sum is scaled by 1.2 and rounded to six places.
										// jmwrdls of 10.5 and 2.25 give 12.75 × 1.2 = 15.300.
										// Column 10 stays untouched when no 10121005 records
										// match.
										this.fpSpread1.ActiveSheet.Cells[rowIndex + 1, 10].Text = Math.Round(reducedTotal * 1.2m, 6).ToString();
									}
								}
								rowIndex++;
							}
						}
					}
					// Recomputed from the current RowCount so rows added by the previous block
					// count toward the test.
					addedCount = this.fpSpread1.ActiveSheet.RowCount - 10;
					TS_BB_BSY model3 = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 10121002, this.strSQ);
					if (model3 != null)
					{
						if (rowIndex == 0)
						{
							rowIndex = 5;
						}
						IList<TS_HBS_10121002> modelList3 = BLLInstance.CreateTS_HBS_10121002().GetModelList("BXH=" + model3.BXH + " order by zspm  ");
						if (modelList3.Count > 0)
						{
							// Same grouping as the first block, but wrdls is nullable here, so the
							// sum is a decimal? and prints as an empty string when it is null.
							IEnumerable<TaxSummaryRow<string, string, string, string, string, string, decimal?>> summaryRows2 = from x in modelList3
							group x by new KeyTriple<string, string, string>(x.zspm, x.zszm, x.sybh) into g
							select new TaxSummaryRow<string, string, string, string, string, string, decimal?>(g.Key.zspm, g.Key.zszm, g.First<TS_HBS_10121002>().zspm_mc, g.First<TS_HBS_10121002>().zszm_mc, g.First<TS_HBS_10121002>().sybh, g.First<TS_HBS_10121002>().pfkmc, g.Sum((TS_HBS_10121002 item) => item.wrdls));
							foreach (TaxSummaryRow<string, string, string, string, string, string, decimal?> row in summaryRows2)
							{
								if (summaryRows2.Count<TaxSummaryRow<string, string, string, string, string, string, decimal?>>() > 0 && addedCount >= 0 && (currentZspm != ""))
								{
									this.Add_line_10121000();
								}
								currentZspm = row.zspm;
								this.fpSpread1.ActiveSheet.Cells[rowIndex + 1, 0].Text = row.sybh;
								this.fpSpread1.ActiveSheet.Cells[rowIndex + 1, 1].Text = row.pfkmc;
								this.fpSpread1.ActiveSheet.Cells[rowIndex + 1, 2].Text = row.zspmmc;
								this.fpSpread1.ActiveSheet.Cells[rowIndex + 1, 2].Tag = row.zspm;
								this.fpSpread1.ActiveSheet.Cells[rowIndex + 1, 5].Text = row.byysgtfwppl.ToString();
								this.fpSpread1.ActiveSheet.Cells[rowIndex + 1, 4].Tag = row.zszm;
								this.fpSpread1.ActiveSheet.Cells[rowIndex + 1, 4].Text = row.zszmmc;
								this.Get_zhi_0(row.zspm, rowIndex + 1);
								addedCount++;
								reducedTotal = 0.00m;
								TS_BB_BSY model2 = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 10121005, this.strSQ);
								if (model2 != null)
								{
									// Unlike the first block, this lookup also filters by zszm, so
									// only reductions for that exact zspm and zszm pair are
									// counted.
									IList<TS_HBS_10121005> modelList2 = BLLInstance.CreateTS_HBS_10121005().GetModelList(string.Concat(new object[]
									{
										"BXH=",
										model2.BXH,
										" and sybh= '",
										frmTS_HBS_SBB.EscapeSqlValue(row.sybh),
										"' and zspm ='",
										frmTS_HBS_SBB.EscapeSqlValue(row.zspm),
										"' and zszm ='",
										frmTS_HBS_SBB.EscapeSqlValue(row.zszm),
										"' "
									}));
									if (modelList2.Count > 0)
									{
										for (int j = 0; j <= modelList2.Count - 1; j++)
										{
											reducedTotal += modelList2[j].jmwrdls;
										}
										// This block scales by 1.4 instead of 1.2. A summed
										// jmwrdls of 5 gives 7.0.
										this.fpSpread1.ActiveSheet.Cells[rowIndex + 1, 10].Text = Math.Round(reducedTotal * 1.4m, 6).ToString();
									}
								}
								rowIndex++;
							}
						}
					}
					addedCount = this.fpSpread1.ActiveSheet.RowCount - 10;
					TS_BB_BSY model4 = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 10121003, this.strSQ);
					if (model4 != null)
					{
						if (rowIndex == 0)
						{
							rowIndex = 5;
						}
						// This source is grouped by zspm and zszm only. Columns 0 and 1 are not
						// written, so they keep whatever the row already held.
						IList<TS_HBS_10121003> modelList4 = BLLInstance.CreateTS_HBS_10121003().GetModelList("BXH=" + model4.BXH + "  order by zspm ,zszm  ");
						if (modelList4.Count > 0)
						{
							IEnumerable<SummaryA<string, string, string, string, decimal>> summaryRows3 = from x in modelList4
							group x by new KeyPairA<string, string>(x.zspm, x.zszm) into g
							select new SummaryA<string, string, string, string, decimal>(g.Key.zspm, g.Key.zszm, g.First<TS_HBS_10121003>().zspm_mc, g.First<TS_HBS_10121003>().zszm_mc, g.Sum((TS_HBS_10121003 item) => item.byysgtfwppl));
							foreach (SummaryA<string, string, string, string, decimal> row in summaryRows3)
							{
								if (summaryRows3.Count<SummaryA<string, string, string, string, decimal>>() > 0 && addedCount >= 0 && (currentZspm != ""))
								{
									this.Add_line_10121000();
								}
								currentZspm = row.zspm;
								this.fpSpread1.ActiveSheet.Cells[rowIndex + 1, 2].Text = row.zspmmc;
								this.fpSpread1.ActiveSheet.Cells[rowIndex + 1, 2].Tag = row.zspm;
								this.fpSpread1.ActiveSheet.Cells[rowIndex + 1, 5].Text = row.byysgtfwppl.ToString();
								this.fpSpread1.ActiveSheet.Cells[rowIndex + 1, 4].Tag = row.zszm;
								this.fpSpread1.ActiveSheet.Cells[rowIndex + 1, 4].Text = row.zszmmc;
								this.Get_zhi_0(row.zspm, rowIndex + 1);
								addedCount++;
								reducedTotal = 0.00m;
								TS_BB_BSY model2 = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 10121005, this.strSQ);
								if (model2 != null)
								{
									// This lookup has no sybh filter and sums byjmse. The total
									// goes into column 10 without scaling or rounding.
									IList<TS_HBS_10121005> modelList2 = BLLInstance.CreateTS_HBS_10121005().GetModelList(string.Concat(new object[]
									{
										"BXH=",
										model2.BXH,
										"  and zspm ='",
										frmTS_HBS_SBB.EscapeSqlValue(row.zspm),
										"'   and zszm ='",
										frmTS_HBS_SBB.EscapeSqlValue(row.zszm),
										"'"
									}));
									if (modelList2.Count > 0)
									{
										for (int k = 0; k <= modelList2.Count - 1; k++)
										{
											reducedTotal += modelList2[k].byjmse;
										}
										this.fpSpread1.ActiveSheet.Cells[rowIndex + 1, 10].Text = reducedTotal.ToString();
									}
								}
								rowIndex++;
							}
						}
					}
					addedCount = this.fpSpread1.ActiveSheet.RowCount - 10;
					TS_BB_BSY model5 = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 10121004, this.strSQ);
					if (model5 != null)
					{
						if (rowIndex == 0)
						{
							rowIndex = 5;
						}
						IList<TS_HBS_10121004> modelList5 = BLLInstance.CreateTS_HBS_10121004().GetModelList("BXH=" + model5.BXH + " order by zspm  ");
						if (modelList5.Count > 0)
						{
							// Grouped by zspm and sybh, with jsyj summed into column 5. Column 4's
							// text and Tag are cleared because there is no zszm.
							IEnumerable<SummaryB<string, string, string, string, decimal>> summaryRows4 = from x in modelList5
							group x by new KeyPairB<string, string>(x.zspm, x.sybh) into g
							select new SummaryB<string, string, string, string, decimal>(g.Key.zspm, g.First<TS_HBS_10121004>().zspm_mc, g.First<TS_HBS_10121004>().sybh, g.First<TS_HBS_10121004>().pfkmc, g.Sum((TS_HBS_10121004 item) => item.jsyj));
							foreach (SummaryB<string, string, string, string, decimal> row in summaryRows4)
							{
								if (summaryRows4.Count<SummaryB<string, string, string, string, decimal>>() > 0 && addedCount >= 0 && (currentZspm != ""))
								{
									this.Add_line_10121000();
								}
								currentZspm = row.zspm;
								this.fpSpread1.ActiveSheet.Cells[rowIndex + 1, 0].Text = row.sybh;
								this.fpSpread1.ActiveSheet.Cells[rowIndex + 1, 1].Text = row.pfkmc;
								this.fpSpread1.ActiveSheet.Cells[rowIndex + 1, 2].Text = row.zspmmc;
								this.fpSpread1.ActiveSheet.Cells[rowIndex + 1, 2].Tag = row.zspm;
								this.fpSpread1.ActiveSheet.Cells[rowIndex + 1, 5].Text = row.byysgtfwppl.ToString();
								this.fpSpread1.ActiveSheet.Cells[rowIndex + 1, 4].Text = "";
								this.fpSpread1.ActiveSheet.Cells[rowIndex + 1, 4].Tag = "";
								this.Get_zhi_0(row.zspm, rowIndex + 1);
								addedCount++;
								// No reduction lookup is done for this source, so column 10 is
								// left as the new row had it.
								rowIndex++;
							}
						}
					}
					// Hz_10121000 runs after all four blocks have written their rows.
					this.Hz_10121000();
				}
				if ((int)this.fpSpread1.ActiveSheet.Tag == 10121001 || (int)this.fpSpread1.ActiveSheet.Tag == 10121002)
				{
					// The two sheets share an eight-row template. Row 7 is the single data row
					// kept, and column 8 is never cleared.
					if (this.fpSpread1.ActiveSheet.RowCount > 8)
					{
						this.fpSpread1.ActiveSheet.RemoveRows(8, this.fpSpread1.ActiveSheet.RowCount - 8);
					}
					if ((int)this.fpSpread1.ActiveSheet.Tag == 10121001)
					{
						// ls_pdkdl_Tmp selects which PFKDL value the 10121021 records must match:
						// "A" here, "W" for the other sheet. The "W" sheet also clears column 15.
						this.ls_pdkdl_Tmp = "A";
						this.fpSpread1.ActiveSheet.Cells[7, 0].Text = "";
						this.fpSpread1.ActiveSheet.Cells[7, 1].Text = "";
						this.fpSpread1.ActiveSheet.Cells[7, 2].Text = "";
						this.fpSpread1.ActiveSheet.Cells[7, 3].Text = "";
						this.fpSpread1.ActiveSheet.Cells[7, 4].Text = "";
						this.fpSpread1.ActiveSheet.Cells[7, 5].Text = "";
						this.fpSpread1.ActiveSheet.Cells[7, 6].Text = "";
						this.fpSpread1.ActiveSheet.Cells[7, 7].Text = "";
						this.fpSpread1.ActiveSheet.Cells[7, 9].Text = "";
						this.fpSpread1.ActiveSheet.Cells[7, 10].Text = "";
						this.fpSpread1.ActiveSheet.Cells[7, 11].Text = "";
						this.fpSpread1.ActiveSheet.Cells[7, 12].Text = "";
						this.fpSpread1.ActiveSheet.Cells[7, 13].Text = "";
						this.fpSpread1.ActiveSheet.Cells[7, 14].Text = "";
					}
					else
					{
						this.ls_pdkdl_Tmp = "W";
						this.fpSpread1.ActiveSheet.Cells[7, 0].Text = "";
						this.fpSpread1.ActiveSheet.Cells[7, 1].Text = "";
						this.fpSpread1.ActiveSheet.Cells[7, 2].Text = "";
						this.fpSpread1.ActiveSheet.Cells[7, 3].Text = "";
						this.fpSpread1.ActiveSheet.Cells[7, 4].Text = "";
						this.fpSpread1.ActiveSheet.Cells[7, 5].Text = "";
						this.fpSpread1.ActiveSheet.Cells[7, 6].Text = "";
						this.fpSpread1.ActiveSheet.Cells[7, 7].Text = "";
						this.fpSpread1.ActiveSheet.Cells[7, 9].Text = "";
						this.fpSpread1.ActiveSheet.Cells[7, 10].Text = "";
						this.fpSpread1.ActiveSheet.Cells[7, 11].Text = "";
						this.fpSpread1.ActiveSheet.Cells[7, 12].Text = "";
						this.fpSpread1.ActiveSheet.Cells[7, 13].Text = "";
						this.fpSpread1.ActiveSheet.Cells[7, 14].Text = "";
						this.fpSpread1.ActiveSheet.Cells[7, 15].Text = "";
					}
					TS_BB_BSY model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 10121021, this.strSQ);
					if (model != null)
					{
						IList<TaxSourceRecord> modelList6 = BLLInstance.CreateTS_HBS_10121021().GetModelList("BXH=" + model.BXH);
						if (modelList6.Count > 0)
						{
							for (int i = 0; i <= modelList6.Count - 1; i++)
							{
								pfkdl = modelList6[i].PFKDL;
								sybh = modelList6[i].SYBH;
								// Records whose PFKDL differs from the sheet's value are skipped
								// entirely.
								if (pfkdl == this.ls_pdkdl_Tmp)
								{
									// Takes characters 0–3, 5–6 and 8–9, so a value laid out as
									// YYYY-MM-DD becomes YYYYMMDD. A value shorter than ten
									// characters throws, and the catch reports failure.
									beginDate = modelList6[i].SYYXQXQ.Substring(0, 4) + modelList6[i].SYYXQXQ.Substring(5, 2) + modelList6[i].SYYXQXQ.Substring(8, 2);
									endDate = modelList6[i].SYYXQXZ.Substring(0, 4) + modelList6[i].SYYXQXZ.Substring(5, 2) + modelList6[i].SYYXQXZ.Substring(8, 2);
									// For each matching record, every 10121022 entry with the same
									// SYBH and PFKDL adds its ZSPM to zspmList, and the last
									// entry's PFKMC and ZSZM remain in the locals.
									IList<TS_HBS_10121022> modelList7 = BLLInstance.CreateTS_HBS_10121022().GetModelList(" SYBH='" + frmTS_HBS_SBB.EscapeSqlValue(sybh) + "' and PFKDL ='" + frmTS_HBS_SBB.EscapeSqlValue(pfkdl) + "' ");
									for (int j = 0; j <= modelList7.Count - 1; j++)
									{
										pfkmc = modelList7[j].PFKMC;
										zspm = modelList7[j].ZSPM;
										zszm = modelList7[j].ZSZM;
										zspmList.Add(zspm);
									}
								}
							}
						}
					}
				}
				if ((int)this.fpSpread1.ActiveSheet.Tag == 10121003)
				{
					// Trims to a seven-row template and blanks columns 0–6 of row 6 before Get_fb3
					// runs. The loops below then read codelst_zspm and codelst_zszm.
					if (this.fpSpread1.ActiveSheet.RowCount > 7)
					{
						this.fpSpread1.ActiveSheet.RemoveRows(7, this.fpSpread1.ActiveSheet.RowCount - 7);
					}
					this.fpSpread1.ActiveSheet.Cells[6, 0].Text = "";
					this.fpSpread1.ActiveSheet.Cells[6, 1].Text = "";
					this.fpSpread1.ActiveSheet.Cells[6, 2].Text = "";
					this.fpSpread1.ActiveSheet.Cells[6, 3].Text = "";
					this.fpSpread1.ActiveSheet.Cells[6, 4].Text = "";
					this.fpSpread1.ActiveSheet.Cells[6, 5].Text = "";
					this.fpSpread1.ActiveSheet.Cells[6, 6].Text = "";
					this.Get_fb3();
					rowOffset = 0;
					// Each codelst_zspm entry gets three rows, one per month of the quarter. Every
					// row after the very first is added with Add_line_10121001. Two ordinary
					// entries produce six rows, 6 to 11, from five added lines.
					for (int i = 0; i <= this.codelst_zspm.Count - 1; i++)
					{
						for (int k = 0; k < 3; k++)
						{
							if (k > 0 || i > 0)
							{
								this.Add_line_10121001();
							}
							// Column 0 shows the month number within the year: k + quarterOffset +
							// 1, so quarterOffset 6 gives 7, 8 and 9.
							this.fpSpread1.ActiveSheet.Cells[rowOffset + 6, 0].Text = (k + this.quarterOffset + 1).ToString();
							this.fpSpread1.ActiveSheet.Cells[rowOffset + 6, 1].Text = this.Get_xmlcode_Gt("hbs_zspm", this.codelst_zspm[i].ToString());
							this.fpSpread1.ActiveSheet.Cells[rowOffset + 6, 1].Tag = this.codelst_zspm[i].ToString();
							// Only this zspm code expands into one row per codelst_zszm entry;
							// other codes leave column 2 blank.
							if (this.codelst_zspm[i].ToString() == "101213003")
							{
								// The loop stops at Count − 2, so it covers every codelst_zszm
								// entry except the last. Entry 0 fills the current row, and each
								// later entry adds and fills a further row.
								for (int j = 0; j < this.codelst_zszm.Count - 1; j++)
								{
									if (j > 0)
									{
										this.Add_line_10121001();
										// rowOffset advances before the writes so each extra zszm
										// row lands below the previous one. The increment at the
										// bottom of the k loop then moves past the last of them.
										rowOffset++;
										// zszmCode is the 16 characters after the first colon.
										// Without a colon IndexOf returns −1 and the code starts
										// at character 0. Fewer than 16 characters there throws,
										// and the catch reports failure.
										colonPos = this.codelst_zszm[j].ToString().IndexOf(":");
										this.fpSpread1.ActiveSheet.Cells[rowOffset + 6, 0].Text = (k + this.quarterOffset + 1).ToString();
										this.fpSpread1.ActiveSheet.Cells[rowOffset + 6, 1].Text = this.Get_xmlcode_Gt("hbs_zspm", this.codelst_zspm[i].ToString());
										this.fpSpread1.ActiveSheet.Cells[rowOffset + 6, 1].Tag = this.codelst_zspm[i].ToString();
										zszmCode = this.codelst_zszm[j].ToString().Substring(colonPos + 1, 16);
										this.fpSpread1.ActiveSheet.Cells[rowOffset + 6, 2].Text = this.Get_xmlcode_Gt("hbs_zszm", zszmCode);
										this.fpSpread1.ActiveSheet.Cells[rowOffset + 6, 2].Tag = zszmCode;
									}
									else
									{
										colonPos = this.codelst_zszm[j].ToString().IndexOf(":");
										zszmCode = this.codelst_zszm[j].ToString().Substring(colonPos + 1, 16);
										this.fpSpread1.ActiveSheet.Cells[rowOffset + 6, 2].Text = this.Get_xmlcode_Gt("hbs_zszm", zszmCode);
										this.fpSpread1.ActiveSheet.Cells[rowOffset + 6, 2].Tag = zszmCode;
									}
								}
							}
							else
							{
								this.fpSpread1.ActiveSheet.Cells[rowOffset + 6, 2].Text = "";
								this.fpSpread1.ActiveSheet.Cells[rowOffset + 6, 2].Tag = "";
							}
							rowOffset++;
						}
					}
				}
				// Trims to seven rows, clears row 6, sets the PFKDL value to "N", then calls
				// Get_fb4 with an empty string and 1.
				if ((int)this.fpSpread1.ActiveSheet.Tag == 10121004)
				{
					if (this.fpSpread1.ActiveSheet.RowCount > 7)
					{
						this.fpSpread1.ActiveSheet.RemoveRows(7, this.fpSpread1.ActiveSheet.RowCount - 7);
					}
					this.fpSpread1.ActiveSheet.Cells[6, 0].Text = "";
					this.fpSpread1.ActiveSheet.Cells[6, 1].Text = "";
					this.fpSpread1.ActiveSheet.Cells[6, 2].Text = "";
					this.fpSpread1.ActiveSheet.Cells[6, 3].Text = "";
					this.fpSpread1.ActiveSheet.Cells[6, 4].Text = "";
					this.fpSpread1.ActiveSheet.Cells[6, 5].Text = "";
					this.fpSpread1.ActiveSheet.Cells[6, 6].Text = "";
					this.ls_pdkdl_Tmp = "N";
					this.Get_fb4("", 1);
				}
				// Shown after whichever branch ran, including when the Tag matched none of them.
				MessageEx.ShowOkMsg("提取成功！审核无误后点击“保存”按钮保存。");
				// Clears the editing flag in pubXMLFileLst for this sheet's Tag. It is skipped
				// when an exception occurs, so a failed extraction leaves the flag unchanged.
				FpSOperater.Write_IsEditing(this.pubXMLFileLst, (int)this.fpSpread1.ActiveSheet.Tag, false);
			}
			catch (Exception ex)
			{
				// Rows already removed, added or written before the exception stay on the sheet.
				// Only the log entry and warning mark the failure.
				Log.Error(ex);
				MessageEx.ShowWarnMsg("提取失败！");
			}
		}

		/// <summary>
		/// Doubles each single quote so the value stays one SQL string literal inside the
		/// surrounding quotes, turning a'b into a''b. Null passes through, and string concatenation
		/// then inserts nothing between the quotes.
		/// </summary>
		private static string EscapeSqlValue(string value)
		{
			if (value == null)
			{
				return null;
			}
			return value.Replace("'", "''");
		}
	}
}
