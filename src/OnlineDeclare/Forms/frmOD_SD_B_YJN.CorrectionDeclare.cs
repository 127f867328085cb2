/*
 * Runs the correction (re-)declaration of this income tax prepayment form when its declare button
 * is clicked, as one long event handler with no shared state of its own. It first refuses to go on
 * while the spreadsheet has unsaved edits. It then checks the small and micro enterprise rows of
 * the main report and confirms that the related reports exist in the local database. Next it runs
 * the local cross-form checks and queries the tax service for the original declaration. Finally it
 * submits the corrected XML, but only when the new amount payable is not below the original one.
 * On success it updates the local declaration status, refreshes the checklist screens and locks
 * the spreadsheet; each failed step shows a message and returns early.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Pelbevio.eTax.Common.DBUtility;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.TaxService.Model;
using Ionic.Zip;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
	public partial class frmOD_SD_B_YJN : Form, IFormState, IOD_SB_DeclareState
	{

		/// <summary>
		/// Each check below returns as soon as it shows a message, so the user sees only the first
		/// problem found; later checks, the service calls and the submit run only when every
		/// earlier check has passed.
		/// </summary>
		private void gzsbDeclare_Click_Click(object sender, EventArgs e)
		{
			// Period key for the current mode: month, season or year string from OD_SB_Date. It
			// stays empty if MonthSeasonYear matches none of the three, and it is used for every
			// report lookup below.
			string MonthString2 = "";

			if (MonthSeasonYear == EnumMonthSeasonYear.Month)
			{
				MonthString2 = OD_SB_Date.MonthString;
			}
			else if (MonthSeasonYear == EnumMonthSeasonYear.Season)
			{
				MonthString2 = OD_SB_Date.SeasonString;
			}
			else if (MonthSeasonYear == EnumMonthSeasonYear.Year)
			{
				MonthString2 = OD_SB_Date.YearString;
			}
			// Blocks the declaration while pubXMLFileLst or fpSpread1 reports an edit in progress,
			// so the checks below read saved data rather than what is on screen.
			if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
			{
				MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
				return;
			}

			// Company identifier from the system company record; it is passed as the first key to
			// every GetModel lookup below.
			string PZZL_DM = PublicInfo.Sys_Comp.NSRSBH;

			if (MonthSeasonYear == EnumMonthSeasonYear.Year)
			{
				// Only a reminder for year mode: the user dismisses it and processing continues.
				MessageEx.ShowWarnMsg("在年度所得税报表申报之前，请确认 月季 报表已经申报！");
			}
			if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
			{
				MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
				return;
			}

			// These two rates are used only as extra arguments to the middle-tier warning messages
			// further down.
			decimal i = OD_SD_Xiaowei.Get2030YouHuiLv(MonthString2);
			decimal j = OD_SD_Xiaowei.Get2030JianBanLv(MonthString2);

			// The end date is chosen by matching MonthString2 back against the three period
			// strings in order, so if two of them were equal the earlier branch (month before
			// season) would win.
			string EndDateString = "";
			if (MonthString2 == OD_SB_Date.MonthString)
			{
				EndDateString = OD_SB_Date.MonthEndString;
			}
			else if (MonthString2 == OD_SB_Date.SeasonString)
			{
				EndDateString = OD_SB_Date.SeasonEndString;
			}
			else if (MonthString2 == OD_SB_Date.YearString)
			{
				EndDateString = OD_SB_Date.YearEndString;
			}

			#region 享受小微企业优惠验证
			// In month and season mode, the small-enterprise checks run only when the period end
			// parses to a date on or before the cutoff literal. The parse result is nullable, and
			// a lifted <= on null is false, so an unparsable end date skips the checks.
			if (MonthSeasonYear == EnumMonthSeasonYear.Month||MonthSeasonYear==EnumMonthSeasonYear.Season)
			{
				if (!string.IsNullOrEmpty(EndDateString) && OD_DataConvert.GetDatetimeFromCellText2(EndDateString) <= OD_DataConvert.GetDatetimeFromCellText2("2018-05-31"))
				{
					// Prepayment method 1: the computed relief may differ from the entered rows 17
					// and 18 by up to 0.5 before a warning appears. Method 2 below has the same
					// rules but compares exactly.
					if (PublicInfo.Sys_Comp.QYSDSYJ_B_YJFS == 1)
					{
						// Report type 580 holds the main-table header for this company and period;
						// without it, or with fewer than 22 detail rows, the user is told to fill
						// in the main table first.
						var model1 = BLLInstance.CreateOD_BB_BSY().GetModel(PZZL_DM, 580, MonthString2);
						if (model1 == null)
						{
							MessageEx.ShowWarnMsg("请填写主表！");
							return;
						}
						// Detail rows are fetched by the header's BXH key, and each row's LC field
						// gives its line number on the main table.
						var hdzsList = BLLInstance.CreateOD_SD_HDZS().GetModelList("BXH = " + model1.BXH);
						if (hdzsList.Count < 22)
						{
							MessageEx.ShowWarnMsg("请填写主表！");
							return;
						}
						// LJJE is the amount compared in every rule; row 22 acts as the
						// small-enterprise flag, row 16 as the profit that selects the tier, and
						// rows 17 and 18 as the relief amounts being checked.
						var hdxh11 = hdzsList.Find(o => o.LC == 11);
						var hdxh14 = hdzsList.Find(o => o.LC == 14);
						var hdxh16 = hdzsList.Find(o => o.LC == 16);
						var hdxh22 = hdzsList.Find(o => o.LC == 22);
						var hdxh17 = hdzsList.Find(o => o.LC == 17);
						var hdxh18 = hdzsList.Find(o => o.LC == 18);

						// The tiers apply only when row 22 is exactly 1 and profit is positive.
						// When row 22 is 0, rows 17 and 18 must be zero. Any other flag value, or
						// a flag of 1 with profit of 0 or less, skips the checks.
						if (hdxh22.LJJE == 1.00M && hdxh16.LJJE > 0)
						{
							// Lowest tier, profit above 0 and up to 50000: both rows 17 and 18
							// must equal 15% of (row 11 + row 14), rounded half away from zero to
							// 2 places.
							if (hdxh16.LJJE > 0 && hdxh16.LJJE <= 50000)
							{
								decimal cc = 0.00M;
								decimal dd = 0.00M;
								// Example: row 11 = 30000.00 and row 14 = 1000.00 give 4500.00 +
								// 150.00 = 4650.00. The second rounding leaves an already
								// two-place value unchanged, so cc and dd always hold the same
								// number.
								cc = Math.Round(hdxh11.LJJE * 0.15M + hdxh14.LJJE * 0.15M, 2, MidpointRounding.AwayFromZero);
								dd = Math.Round(hdxh11.LJJE * 0.15M + hdxh14.LJJE * 0.15M, 2, MidpointRounding.AwayFromZero);
								cc = Math.Round(cc, 2);
								dd = Math.Round(dd, 2);

								// The difference must exceed 0.5 before the inner inequality can
								// matter. Example: a row 17 of 4650.30 against 4650.00 differs by
								// 0.30 and passes, while 4651.00 differs by 1.00 and shows a
								// difference of -1.00.
								if (Math.Abs(cc - hdxh17.LJJE) > 0.5M)
								{
									if (cc != hdxh17.LJJE)
									{
										MessageEx.ShowWarnMsg("您是小微企业，主表实际利润大于0且小于等于50万时，主表第11行乘以15%或第14行乘以15%应等于第17行。" + "\r\n" + string.Format("差额：{0}", (cc - hdxh17.LJJE)));
										return;
									}
								}
								if (Math.Abs(dd - hdxh18.LJJE) > 0.5M)
								{
									if (dd != hdxh18.LJJE)
									{
										MessageEx.ShowWarnMsg("您是小微企业，主表实际利润大于0且小于等于50万时，主表第11行乘以15%或第14行乘以15%应等于第18行。" + "\r\n" + string.Format("差额：{0}", (dd - hdxh18.LJJE)));
										return;
									}
								}
							}
							else if (hdxh16.LJJE > 50000 && hdxh16.LJJE <= 125000)
							{
								decimal cc = 0.00M;
								decimal dd = 0.00M;
								cc = Math.Round(hdxh11.LJJE * 0.15M + hdxh14.LJJE * 0.15M, 2, MidpointRounding.AwayFromZero);
								dd = Math.Round(hdxh11.LJJE * 0.15M + hdxh14.LJJE * 0.15M, 2, MidpointRounding.AwayFromZero);
								cc = Convert.ToDecimal(cc.ToString("#0.00"));
								dd = Convert.ToDecimal(dd.ToString("#0.00"));

								if (Math.Abs(cc - hdxh17.LJJE) > 0.5M)
								{
									if (cc != hdxh17.LJJE)
									{
										MessageEx.ShowWarnMsg(string.Format("您是小微企业，主表实际利润大于20万且小于等于50万时，主表第11行乘以15%或第14行乘以15%应等于第17行。\r\n", (i * 100).ToString("#0.00")) + string.Format("差额：{0}", cc - hdxh17.LJJE));
										return;
									}
								}
								if (Math.Abs(dd - hdxh18.LJJE) > 0.5M)
								{
									if (dd != hdxh18.LJJE)
									{
										MessageEx.ShowWarnMsg(string.Format("您是小微企业，主表实际利润大于20万且小于等于50万时，主表第11行乘以15%或第14行乘以15%应等于第18行。\r\n", (j * 100).ToString("#0.00")) + string.Format("差额：{0}", dd - hdxh18.LJJE));
										return;
									}
								}
							}
							else if (hdxh16.LJJE > 125000)
							{
								if (hdxh17.LJJE != 0)
								{
									MessageEx.ShowWarnMsg("您不是小微企业，不能享受小微优惠，第17行只能为0。" + "\r\n" + string.Format("差额：{0}", hdxh17.LJJE));
									return;
								}
								else if (hdxh18.LJJE != 0)
								{
									MessageEx.ShowWarnMsg("您不是小微企业，不能享受小微优惠，第18行只能为0。" + "\r\n" + string.Format("差额：{0}", hdxh18.LJJE));
									return;
								}
							}
						}
						else if (hdxh22.LJJE == 0)
						{
							if (hdxh17.LJJE != 0)
							{
								MessageEx.ShowWarnMsg("您不是小微企业，不能享受小微优惠，第17行只能为0。" + "\r\n" + string.Format("差额：{0}", hdxh17.LJJE));
								return;
							}
							else if (hdxh18.LJJE != 0)
							{
								MessageEx.ShowWarnMsg("您不是小微企业，不能享受小微优惠，第18行只能为0。" + "\r\n" + string.Format("差额：{0}", hdxh18.LJJE));
								return;
							}
						}
					}
					else if (PublicInfo.Sys_Comp.QYSDSYJ_B_YJFS == 2)
					{
						var model1 = BLLInstance.CreateOD_BB_BSY().GetModel(PZZL_DM, 580, MonthString2);
						if (model1 == null)
						{
							MessageEx.ShowWarnMsg("请填写主表！");
							return;
						}
						var hdzsList = BLLInstance.CreateOD_SD_HDZS().GetModelList("BXH = " + model1.BXH);
						if (hdzsList.Count < 22)
						{
							MessageEx.ShowWarnMsg("请填写主表！");
							return;
						}
						var hdxh16 = hdzsList.Find(o => o.LC == 16);
						var hdxh11 = hdzsList.Find(o => o.LC == 11);
						var hdxh14 = hdzsList.Find(o => o.LC == 14);
						var hdxh22 = hdzsList.Find(o => o.LC == 22);
						var hdxh17 = hdzsList.Find(o => o.LC == 17);
						var hdxh18 = hdzsList.Find(o => o.LC == 18);

						if (hdxh22.LJJE == 1.00M && hdxh16.LJJE > 0)
						{
							if (hdxh16.LJJE > 0 && hdxh16.LJJE <= 50000)
							{
								decimal aa = 0.00M;
								decimal bb = 0.00M;
								aa = Math.Round(hdxh11.LJJE * 0.15M + hdxh14.LJJE * 0.15M, 2, MidpointRounding.AwayFromZero);
								bb = Math.Round(hdxh11.LJJE * 0.15M + hdxh14.LJJE * 0.15M, 2, MidpointRounding.AwayFromZero);
								aa = Math.Round(aa, 2);
								bb = Math.Round(bb, 2);
								// Example: computed 4650.00 against an entered 4650.30 fails here
								// with a difference of -0.30, although method 1 would accept it.
								if (aa != hdxh17.LJJE)
								{
									MessageEx.ShowWarnMsg("您是小微企业，主表实际利润大于0且小于等于50万时，主表第11行乘以15%或第14行乘以15%应等于第17行。" + "\r\n" + string.Format("差额：{0}", aa - hdxh17.LJJE));
									return;
								}
								if (bb != hdxh18.LJJE)
								{
									MessageEx.ShowWarnMsg("您是小微企业，主表实际利润大于0且小于等于50万时，主表第11行乘以15%或第14行乘以15%应等于第18行。" + "\r\n" + string.Format("差额：{0}", bb - hdxh18.LJJE));
									return;
								}
							}
							else if (hdxh16.LJJE > 50000 && hdxh16.LJJE <= 125000)
							{
								decimal aa = 0.00M;
								decimal bb = 0.00M;
								aa = Math.Round(hdxh11.LJJE * 0.15M + hdxh14.LJJE * 0.15M, 2, MidpointRounding.AwayFromZero);
								bb = Math.Round(hdxh11.LJJE * 0.15M + hdxh14.LJJE * 0.15M, 2, MidpointRounding.AwayFromZero);
								aa = Convert.ToDecimal(aa.ToString("#0.00"));
								bb = Convert.ToDecimal(bb.ToString("#0.00"));
								if (aa != hdxh17.LJJE)
								{
									MessageEx.ShowWarnMsg(string.Format("您是小微企业，主表实际利润大于20万且小于等于50万时，主表第11行乘以15%或第14行乘以15%应等于主表第17行。\r\n", (i * 100).ToString("#0.00")) + string.Format("差额：{0}", aa - hdxh17.LJJE));
									return;
								}

								if (bb != hdxh18.LJJE)
								{
									MessageEx.ShowWarnMsg(string.Format("您是小微企业，主表实际利润大于20万且小于等于50万时，主表第11行乘以15%或第14行乘以15%应等于主表第18行。\r\n", (j * 100).ToString("#0.00")) + string.Format("差额：{0}", bb - hdxh18.LJJE));
									return;
								}
							}
							else if (hdxh16.LJJE > 125000)
							{
								if (hdxh17.LJJE != 0)
								{
									MessageEx.ShowWarnMsg("您不是小微企业，不能享受小微优惠，第17行只能为0。" + "\r\n" + string.Format("差额：{0}", hdxh17.LJJE));
									return;
								}
								else if (hdxh18.LJJE != 0)
								{
									MessageEx.ShowWarnMsg("您不是小微企业，不能享受小微优惠，第18行只能为0。" + "\r\n" + string.Format("差额：{0}", hdxh18.LJJE));
									return;
								}
							}
						}
						else if (hdxh22.LJJE == 0)
						{
							if (hdxh17.LJJE != 0)
							{
								MessageEx.ShowWarnMsg("您不是小微企业，不能享受小微优惠，第17行只能为0。" + "\r\n" + string.Format("差额：{0}", hdxh17.LJJE));
								return;
							}
							else if (hdxh18.LJJE != 0)
							{
								MessageEx.ShowWarnMsg("您不是小微企业，不能享受小微优惠，第18行只能为0。" + "\r\n" + string.Format("差额：{0}", hdxh18.LJJE));
								return;
							}
						}
					}
				}
			}
			else if (MonthSeasonYear == EnumMonthSeasonYear.Year)
			{
				// In year mode, the same rules apply when the year of the period end is at or
				// before the cutoff year. Here .Value is read directly, so the parse must succeed.
				if (!string.IsNullOrEmpty(EndDateString) && OD_DataConvert.GetDatetimeFromCellText2(EndDateString).Value.Year <= 2017)
				{
					// This block and the method 2 block below repeat the month/season rules
					// unchanged, including the tolerance difference between methods 1 and 2.
					if (PublicInfo.Sys_Comp.QYSDSYJ_B_YJFS == 1)
					{
						var model1 = BLLInstance.CreateOD_BB_BSY().GetModel(PZZL_DM, 580, MonthString2);
						if (model1 == null)
						{
							MessageEx.ShowWarnMsg("请填写主表！");
							return;
						}
						var hdzsList = BLLInstance.CreateOD_SD_HDZS().GetModelList("BXH = " + model1.BXH);
						if (hdzsList.Count < 22)
						{
							MessageEx.ShowWarnMsg("请填写主表！");
							return;
						}
						var hdxh11 = hdzsList.Find(o => o.LC == 11);
						var hdxh14 = hdzsList.Find(o => o.LC == 14);
						var hdxh16 = hdzsList.Find(o => o.LC == 16);
						var hdxh22 = hdzsList.Find(o => o.LC == 22);
						var hdxh17 = hdzsList.Find(o => o.LC == 17);
						var hdxh18 = hdzsList.Find(o => o.LC == 18);

						if (hdxh22.LJJE == 1.00M && hdxh16.LJJE > 0)
						{
							if (hdxh16.LJJE > 0 && hdxh16.LJJE <= 50000)
							{
								decimal cc = 0.00M;
								decimal dd = 0.00M;
								cc = Math.Round(hdxh11.LJJE * 0.15M + hdxh14.LJJE * 0.15M, 2, MidpointRounding.AwayFromZero);
								dd = Math.Round(hdxh11.LJJE * 0.15M + hdxh14.LJJE * 0.15M, 2, MidpointRounding.AwayFromZero);
								cc = Math.Round(cc, 2);
								dd = Math.Round(dd, 2);

								if (Math.Abs(cc - hdxh17.LJJE) > 0.5M)
								{
									if (cc != hdxh17.LJJE)
									{
										MessageEx.ShowWarnMsg("您是小微企业，主表实际利润大于0且小于等于50万时，主表第11行乘以15%或第14行乘以15%应等于第17行。" + "\r\n" + string.Format("差额：{0}", (cc - hdxh17.LJJE)));
										return;
									}
								}
								if (Math.Abs(dd - hdxh18.LJJE) > 0.5M)
								{
									if (dd != hdxh18.LJJE)
									{
										MessageEx.ShowWarnMsg("您是小微企业，主表实际利润大于0且小于等于50万时，主表第11行乘以15%或第14行乘以15%应等于第18行。" + "\r\n" + string.Format("差额：{0}", (dd - hdxh18.LJJE)));
										return;
									}
								}
							}
							else if (hdxh16.LJJE > 50000 && hdxh16.LJJE <= 125000)
							{
								decimal cc = 0.00M;
								decimal dd = 0.00M;
								cc = Math.Round(hdxh11.LJJE * 0.15M + hdxh14.LJJE * 0.15M, 2, MidpointRounding.AwayFromZero);
								dd = Math.Round(hdxh11.LJJE * 0.15M + hdxh14.LJJE * 0.15M, 2, MidpointRounding.AwayFromZero);
								cc = Convert.ToDecimal(cc.ToString("#0.00"));
								dd = Convert.ToDecimal(dd.ToString("#0.00"));

								if (Math.Abs(cc - hdxh17.LJJE) > 0.5M)
								{
									if (cc != hdxh17.LJJE)
									{
										MessageEx.ShowWarnMsg(string.Format("您是小微企业，主表实际利润大于20万且小于等于50万时，主表第11行乘以15%或第14行乘以15%应等于第17行。\r\n", (i * 100).ToString("#0.00")) + string.Format("差额：{0}", cc - hdxh17.LJJE));
										return;
									}
								}
								if (Math.Abs(dd - hdxh18.LJJE) > 0.5M)
								{
									if (dd != hdxh18.LJJE)
									{
										MessageEx.ShowWarnMsg(string.Format("您是小微企业，主表实际利润大于20万且小于等于50万时，主表第11行乘以15%或第14行乘以15%应等于第18行。\r\n", (j * 100).ToString("#0.00")) + string.Format("差额：{0}", dd - hdxh18.LJJE));
										return;
									}
								}
							}
							else if (hdxh16.LJJE > 125000)
							{
								if (hdxh17.LJJE != 0)
								{
									MessageEx.ShowWarnMsg("您不是小微企业，不能享受小微优惠，第17行只能为0。" + "\r\n" + string.Format("差额：{0}", hdxh17.LJJE));
									return;
								}
								else if (hdxh18.LJJE != 0)
								{
									MessageEx.ShowWarnMsg("您不是小微企业，不能享受小微优惠，第18行只能为0。" + "\r\n" + string.Format("差额：{0}", hdxh18.LJJE));
									return;
								}
							}
						}
						else if (hdxh22.LJJE == 0)
						{
							if (hdxh17.LJJE != 0)
							{
								MessageEx.ShowWarnMsg("您不是小微企业，不能享受小微优惠，第17行只能为0。" + "\r\n" + string.Format("差额：{0}", hdxh17.LJJE));
								return;
							}
							else if (hdxh18.LJJE != 0)
							{
								MessageEx.ShowWarnMsg("您不是小微企业，不能享受小微优惠，第18行只能为0。" + "\r\n" + string.Format("差额：{0}", hdxh18.LJJE));
								return;
							}
						}
					}
					else if (PublicInfo.Sys_Comp.QYSDSYJ_B_YJFS == 2)
					{
						var model1 = BLLInstance.CreateOD_BB_BSY().GetModel(PZZL_DM, 580, MonthString2);
						if (model1 == null)
						{
							MessageEx.ShowWarnMsg("请填写主表！");
							return;
						}
						var hdzsList = BLLInstance.CreateOD_SD_HDZS().GetModelList("BXH = " + model1.BXH);
						if (hdzsList.Count < 22)
						{
							MessageEx.ShowWarnMsg("请填写主表！");
							return;
						}
						var hdxh16 = hdzsList.Find(o => o.LC == 16);
						var hdxh11 = hdzsList.Find(o => o.LC == 11);
						var hdxh14 = hdzsList.Find(o => o.LC == 14);
						var hdxh22 = hdzsList.Find(o => o.LC == 22);
						var hdxh17 = hdzsList.Find(o => o.LC == 17);
						var hdxh18 = hdzsList.Find(o => o.LC == 18);

						if (hdxh22.LJJE == 1.00M && hdxh16.LJJE > 0)
						{
							if (hdxh16.LJJE > 0 && hdxh16.LJJE <= 50000)
							{
								decimal aa = 0.00M;
								decimal bb = 0.00M;
								aa = Math.Round(hdxh11.LJJE * 0.15M + hdxh14.LJJE * 0.15M, 2, MidpointRounding.AwayFromZero);
								bb = Math.Round(hdxh11.LJJE * 0.15M + hdxh14.LJJE * 0.15M, 2, MidpointRounding.AwayFromZero);
								aa = Math.Round(aa, 2);
								bb = Math.Round(bb, 2);
								if (aa != hdxh17.LJJE)
								{
									MessageEx.ShowWarnMsg("您是小微企业，主表实际利润大于0且小于等于50万时，主表第11行乘以15%或第14行乘以15%应等于第17行。" + "\r\n" + string.Format("差额：{0}", aa - hdxh17.LJJE));
									return;
								}
								if (bb != hdxh18.LJJE)
								{
									MessageEx.ShowWarnMsg("您是小微企业，主表实际利润大于0且小于等于50万时，主表第11行乘以15%或第14行乘以15%应等于第18行。" + "\r\n" + string.Format("差额：{0}", bb - hdxh18.LJJE));
									return;
								}
							}
							else if (hdxh16.LJJE > 50000 && hdxh16.LJJE <= 125000)
							{
								decimal aa = 0.00M;
								decimal bb = 0.00M;
								aa = Math.Round(hdxh11.LJJE * 0.15M + hdxh14.LJJE * 0.15M, 2, MidpointRounding.AwayFromZero);
								bb = Math.Round(hdxh11.LJJE * 0.15M + hdxh14.LJJE * 0.15M, 2, MidpointRounding.AwayFromZero);
								aa = Convert.ToDecimal(aa.ToString("#0.00"));
								bb = Convert.ToDecimal(bb.ToString("#0.00"));
								if (aa != hdxh17.LJJE)
								{
									MessageEx.ShowWarnMsg(string.Format("您是小微企业，主表实际利润大于20万且小于等于50万时，主表第11行乘以15%或第14行乘以15%应等于主表第17行。\r\n", (i * 100).ToString("#0.00")) + string.Format("差额：{0}", aa - hdxh17.LJJE));
									return;
								}

								if (bb != hdxh18.LJJE)
								{
									MessageEx.ShowWarnMsg(string.Format("您是小微企业，主表实际利润大于20万且小于等于50万时，主表第11行乘以15%或第14行乘以15%应等于主表第18行。\r\n", (j * 100).ToString("#0.00")) + string.Format("差额：{0}", bb - hdxh18.LJJE));
									return;
								}
							}
							else if (hdxh16.LJJE > 125000)
							{
								if (hdxh17.LJJE != 0)
								{
									MessageEx.ShowWarnMsg("您不是小微企业，不能享受小微优惠，第17行只能为0。" + "\r\n" + string.Format("差额：{0}", hdxh17.LJJE));
									return;
								}
								else if (hdxh18.LJJE != 0)
								{
									MessageEx.ShowWarnMsg("您不是小微企业，不能享受小微优惠，第18行只能为0。" + "\r\n" + string.Format("差额：{0}", hdxh18.LJJE));
									return;
								}
							}
						}
						else if (hdxh22.LJJE == 0)
						{
							if (hdxh17.LJJE != 0)
							{
								MessageEx.ShowWarnMsg("您不是小微企业，不能享受小微优惠，第17行只能为0。" + "\r\n" + string.Format("差额：{0}", hdxh17.LJJE));
								return;
							}
							else if (hdxh18.LJJE != 0)
							{
								MessageEx.ShowWarnMsg("您不是小微企业，不能享受小微优惠，第18行只能为0。" + "\r\n" + string.Format("差额：{0}", hdxh18.LJJE));
								return;
							}
						}
					}
				}
			}
			#endregion

			#region 享受小型微型企业所得税优惠事项报告表
			// Second presence check: a report type 581 header with at least one YJNB_HDZS detail
			// row must exist for the period, otherwise the user is sent back to the main table.
			if (MonthSeasonYear == EnumMonthSeasonYear.Month)
			{
				var model2 = BLLInstance.CreateOD_BB_BSY().GetModel(PZZL_DM, 581, MonthString2);
				if (model2 == null)
				{
					MessageEx.ShowWarnMsg("请填写主表！");
					return;
				}
				var zbList = BLLInstance.CreateOD_SD_YJNB_HDZS().GetModelList("BXH = " + model2.BXH);
				if (zbList.Count <= 0)
				{
					MessageEx.ShowWarnMsg("请填写主表！");
					return;
				}
			}
			else if (MonthSeasonYear == EnumMonthSeasonYear.Season)
			{
				var model2 = BLLInstance.CreateOD_BB_BSY().GetModel(PZZL_DM, 581, MonthString2);
				if (model2 == null)
				{
					MessageEx.ShowWarnMsg("请填写主表！");
					return;
				}
				var zbList = BLLInstance.CreateOD_SD_YJNB_HDZS().GetModelList("BXH = " + model2.BXH);
				if (zbList.Count <= 0)
				{
					MessageEx.ShowWarnMsg("请填写主表！");
					return;
				}
			}
			else if (MonthSeasonYear == EnumMonthSeasonYear.Year)
			{
				// For year mode, the check depends on the current clock rather than the period.
				// Before the first cutoff nothing is required; the negation makes a null parse
				// count as past the cutoff.
				if (!(DateTime.Now < OD_DataConvert.GetDatetimeFromCellText2("2018-01-01")))
				{
					// Within the window between the two later literals, report type 582 is
					// required instead of 581. Both bounds are exclusive.
					if (DateTime.Now > OD_DataConvert.GetDatetimeFromCellText2("2019-01-01") && DateTime.Now < OD_DataConvert.GetDatetimeFromCellText2("2019-06-01"))
					{
						//2018年数据
						var model18 = BLLInstance.CreateOD_BB_BSY().GetModel(PZZL_DM, 582, MonthString2);
						if (model18 == null)
						{
							MessageEx.ShowWarnMsg("请填写主表！");
							return;
						}
						var zbList18 = BLLInstance.CreateOD_SD_YJNB_HDZS().GetModelList("BXH = " + model18.BXH);
						if (zbList18.Count <= 0)
						{
							MessageEx.ShowWarnMsg("请填写主表！");
							return;
						}
					}
					else
					{
						var model2 = BLLInstance.CreateOD_BB_BSY().GetModel(PZZL_DM, 581, MonthString2);
						if (model2 == null)
						{
							MessageEx.ShowWarnMsg("请填写主表！");
							return;
						}
						var zbList = BLLInstance.CreateOD_SD_YJNB_HDZS().GetModelList("BXH = " + model2.BXH);
						if (zbList.Count <= 0)
						{
							MessageEx.ShowWarnMsg("请填写主表！");
							return;
						}
					}
				}
			}
			#endregion

			// Cross-form checks on the income tax forms of this period; BNGX and BJGS results are
			// merged into one list for display.
			var listJq = new List<OD_SB_SBResult>();
			var listBNGX = new List<OD_SB_SBResult>();
			var listBJGS = new List<OD_SB_SBResult>();
			// This runs before the two checks, which receive only the tax name and period and not
			// the file list.
			OD_SB_ExtractCheck.getXMLlist(pubXMLFileLst);
			listBNGX = OD_SB_ExtractCheck.CheckBNGX("所得税", MonthString2);
			listBJGS = OD_SB_ExtractCheck.CheckBJGS("所得税", MonthString2);
			listJq.AddRange(listBNGX);
			listJq.AddRange(listBJGS);

			// Any result at all blocks the correction. The results are bound to the audit grid,
			// its panel is expanded and the toolbar toggle is checked so the user lands on the
			// list.
			if (listJq.Count > 0)
			{
				dgvSHJG.DataSource = listJq;
				scTBSM.Panel2Collapsed = false;
				tsbTBSM.Checked = true;
				MessageEx.ShowWarnMsg("更正申报审核未通过，请您点击下方“审核结果”选项卡查看审核结果，修改数据后重新更正申报");
				return;
			}

			// The cached declaration checklist is searched for this form's code. A local status of
			// success must be reset before a correction can be sent.
			var FxSbqcxx = FxObjTemp.pubFxSbqcxx;
			var SbResult = FxSbqcxx.FirstOrDefault(o => o.YzpzzlDm == "BDA0610779");
			if (SbResult != null && SbResult.SbResult == "申报成功")
			{
				MessageEx.ShowWarnMsg("请先重置本地申报状态！");
				return;
			}
			else
			{
				// Exceptions thrown outside the inner submit try, such as a missing template, a
				// malformed service reply or a failed number conversion, are only logged, with no
				// message to the user.
				try
				{
					XmlDocument doc1 = new XmlDocument();

					string NowMonthString = OD_SB_Date.MonthString;
					//本期
					string NowMonthStqc = "";
					string NowMonthstqr = "";

					if (MonthSeasonYear == EnumMonthSeasonYear.Month)
					{
						NowMonthString = OD_SB_Date.MonthString;
						NowMonthStqc = OD_SB_Date.MonthStartString;
						NowMonthstqr = OD_SB_Date.MonthEndString;
					}
					if (MonthSeasonYear == EnumMonthSeasonYear.Season)
					{
						NowMonthString = OD_SB_Date.SeasonString;
						NowMonthStqc = OD_SB_Date.SeasonStartString;
						NowMonthstqr = OD_SB_Date.SeasonEndString;
					}

					if (MonthSeasonYear == EnumMonthSeasonYear.Year)
					{
						NowMonthString = OD_SB_Date.YearString;
						NowMonthStqc = OD_SB_Date.YearStartString;
						NowMonthstqr = OD_SB_Date.YearEndString;
					}

					// The query template is read from the program folder, and its placeholders are
					// filled with the period start, the period end and the form code.
					doc1.Load(Path.Combine(Application.StartupPath, "OnlineDeclare\\SBMBG3\\Gz.xml"));
					string yzpzxx = doc1.InnerXml.ToString(); //拼接好的验证凭证信息

					yzpzxx = yzpzxx.Replace("---sssqq---", NowMonthStqc); //税款开始时间 替换之前的属期起
					yzpzxx = yzpzxx.Replace("---sssqz---", NowMonthstqr);//税款结束时间 替换之前的属期止

					// All three period modes put the same form code into the template.
					if (MonthSeasonYear == EnumMonthSeasonYear.Month)
					{
						yzpzxx = yzpzxx.Replace("---yzpzzldm---", "BDA0611038");
					}


					if (MonthSeasonYear == EnumMonthSeasonYear.Season)
					{
						yzpzxx = yzpzxx.Replace("---yzpzzldm---", "BDA0611038");
					}

					if (MonthSeasonYear == EnumMonthSeasonYear.Year)
					{
						yzpzxx = yzpzxx.Replace("---yzpzzldm---", "BDA0611038");
					}

					//调服务验证
					FxResult SBResult1 = new FxSoap().RunSbNew(FxServiceID.SB_Sbuuidcx, yzpzxx, GetYJN());
					// Service lookup of the existing declaration. The reply's nsrxxVO children are
					// read strictly by position, 0 through 6, so a change in element order in the
					// reply would shift every value.
					if (SBResult1.Flag == true)//成功
					{
						XmlDocument doc4 = new XmlDocument();
						string fwfh1 = SBResult1.Value.ToString();
						doc4.InnerXml = fwfh1;
						XmlNode cVO = XmlOpr.GetNodeByPath(doc4, "taxML/nsrxxVO");//服务返回
						string xh = cVO.ChildNodes.Item(0).InnerText;//序号
						string zh = cVO.ChildNodes.Item(1).InnerText;//子序号
						string cc = cVO.ChildNodes.Item(2).InnerText;//uid
						string dd = cVO.ChildNodes.Item(3).InnerText;//申报uuid
						string bdh = cVO.ChildNodes.Item(4).InnerText;//逻辑序号

						string bmc = cVO.ChildNodes.Item(5).InnerText; //表名称
						string bsy = cVO.ChildNodes.Item(6).InnerText;

						// The first ybtse element's first child holds the originally declared
						// amount to pay or refund, which is the lower bound for the correction.
						XmlNodeList cNodeList = doc4.GetElementsByTagName("ybtse");
						string ccc = cNodeList[0].ChildNodes.Item(0).InnerText.ToString();//ybtse  第一次应补退税额

						// PostNsrxxVO builds the taxpayer block from the looked-up identifiers and
						// the period bounds; it is spliced into the body just before submit.
						string nsrxxVO = PostNsrxxVO(xh, zh, cc, dd, bdh, bmc, bsy, NowMonthStqc, NowMonthstqr);
						string nbxxQyvo = "";
						// The body is built by GetBwData with the same arguments in every period
						// mode.
						if (MonthSeasonYear == EnumMonthSeasonYear.Month)
						{
							nbxxQyvo = GetBwData(GetYJN(), xh, zh, cc, dd, bdh, bmc, bsy);
						}
						if (MonthSeasonYear == EnumMonthSeasonYear.Season)
						{
							nbxxQyvo = GetBwData(GetYJN(), xh, zh, cc, dd, bdh, bmc, bsy);
						}
						if (MonthSeasonYear == EnumMonthSeasonYear.Year)
						{
							nbxxQyvo = GetBwData(GetYJN(), xh, zh, cc, dd, bdh, bmc, bsy);
						}

						// Pd extracts the corrected amount from the built body. Both sides are
						// compared as doubles, and an equal amount is allowed.
						string dgvSBSJ = Pd(nbxxQyvo);
						if (Convert.ToDouble(dgvSBSJ) >= Convert.ToDouble(ccc))
						{
							try
							{
								// The text returned by PostNsrxxVO takes the place of the closing
								// taxML tag, so it ends up as the tail of the submitted document.
								nbxxQyvo = nbxxQyvo.Replace("</taxML>", nsrxxVO);
								FxResult SBResult = new FxSoap().RunSbNew("SJJZ.SB.sbSubmit.GzQysds2018YJNdB", nbxxQyvo, GetYJN());

								// On success, the local status for income tax is written as "1"
								// for the current period. The welcome checklist is then rebuilt,
								// and the open checklist form is refreshed if it supports
								// refreshing.
								if (SBResult.Flag)
								{
									// 如果申报成功的
									MessageEx.ShowOkMsg("申报成功！(请进入申报管理--税费缴纳模块进行扣款)");
									//更新本地标识
									WriteSBGL("所得税", "1", GetSQ("所得税"));
									// 重载申报情况信息
									new frmODWelcome().ConstructFxQingce();
									var refreshQC = FxObjTemp.FrmQingce as IFxRfsQingce;
									if (refreshQC != null) refreshQC.RefreshQc();

									// The spreadsheet is locked against further edits with state
									// "2" for month and season and "23" for year, keyed by the
									// matching period string.
									if (MonthSeasonYear == EnumMonthSeasonYear.Month)
									{
										FpSOperater.DeclareLocked(fpSpread1, 2.ToString(),
											OD_SB_Date.MonthString);
									}
									else if (MonthSeasonYear == EnumMonthSeasonYear.Season)
									{
										FpSOperater.DeclareLocked(fpSpread1, 2.ToString(),
											OD_SB_Date.SeasonString);
									}
									else if (MonthSeasonYear == EnumMonthSeasonYear.Year)
									{
										FpSOperater.DeclareLocked(fpSpread1, 23.ToString(),
											OD_SB_Date.YearString);
									}
								}
								else
								{
									// A rejected submit shows the full service result in a modal
									// dialog instead of a one-line message.
									new frmOD_SB_DeclareRst
									{
										FxResult = SBResult
									}.ShowDialog();
								}
							}
							catch (Exception ex)
							{
								// Submit exceptions are shown to the user with the exception
								// message rather than only logged.
								MessageEx.ShowErrorMsg("申报过程出错！" + "\r\n" + ex.Message + "\r\n");
							}
						}
						else
						{
							// A corrected amount below the original one stops the submit, and both
							// amounts are shown as doubles.
							MessageEx.ShowWarnMsg("您更正的应补退税额" + Convert.ToDouble(dgvSBSJ) + "元必须大于等于您第一次申报成功的应补退税额" + Convert.ToDouble(ccc) + "元！");
							return;
						}
					}
					else
					{
						// A failed lookup shows the service's returned value as the warning text
						// and logs the whole result.
						MessageEx.ShowWarnMsg(SBResult1.Value.ToString());
						Log.Error(SBResult1);
					}
				}
				catch (Exception ex)
				{
					// 记录系统日志
					Log.Error(ex);
				}
			}
		}
	}
}
