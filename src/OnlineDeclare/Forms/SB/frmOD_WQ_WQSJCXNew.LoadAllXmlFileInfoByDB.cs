/*
 * Builds the ordered list of catalog forms (OD_BB_BXX rows) to show for one tax kind, named by the
 * label in SZ, for the company in PublicInfo.Sys_Comp and the period set in dateTimePicker1 and
 * dateTimePicker2. Each case picks a category code and reads two lists for it: the company's
 * selected forms, through the OD_BB_BXXSel factory, and the full catalog, through the OD_BB_BXX
 * factory. Each selection is then mapped to the catalog row with the same BDH, or the whole
 * catalog is used when nothing is selected. Some cases first drop forms based on company type,
 * saved settings, period length or period end date. Every matched case sorts its result by
 * OrderNo, and an SZ that matches no case returns an empty list.
 */
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using NPOI.SS.UserModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using BLLInstance = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance;

namespace Pelbevio.eTax.OnlineDeclare.Forms.SB
{
	public partial class frmOD_WQ_WQSJCXNew : Form, IMessageFilter
	{
		/// <summary>
		/// SZ is compared by exact string equality against the case labels. Both dates are read
		/// from the pickers when the method runs, so a caller changes the period by setting the
		/// pickers before calling.
		/// </summary>
		private List<OD_BB_BXX> LoadAllOD_XMLFileInfoByDB(string SZ)
		{
			// The form's pubXMLFileLst is emptied before any lookup. Nothing in this method adds
			// to it again, so it stays empty after the call until other code fills it.
			this.pubXMLFileLst.Clear();
			// Value carries the picker's time of day, so an end date of 2019-04-01 at any time
			// after midnight already counts as later than the 2019-04-01 cutoff below.
			DateTime periodStart = this.dateTimePicker1.Value;
			DateTime periodEnd = this.dateTimePicker2.Value;
			List<OD_BB_BXX> list = new List<OD_BB_BXX>();
			// Period key for the selection lookups: the result of GetShuiQi with "_WQSJ" appended.
			// Every selection GetModelList call passes this key together with the company's NSRSBH
			// and a category code, so selections are looked up per company, category and period.
			string currentValue = this.GetShuiQi() + "_WQSJ";
			string currentValue2 = this.GetShuiQi_JMQYQSSDS() + "_WQSJ";
			// configValue is declared outside the switch so that the VAT and income-tax branches
			// can share it. Each of those branches loads a different saved setting into it.
			string configValue;
			string zzsZgfs;
			int catalogCount;
			// Pattern used by every case: read the selections and the catalog for one code, then
			// sort the catalog by OrderNo. If the selections are non-empty, look up each one with
			// List.Find by BDH, which yields null when no row matches; otherwise take the catalog
			// whole. For example, selections 12 and 10 against catalog 10, 11, 12 give rows 12 and
			// 10, and the final OrderBy restores OrderNo order.
			switch (SZ)
			{
			case "增值税":
				// An NSRLB of 1 uses category 10 with exclusions that depend on the period. Any
				// other NSRLB value uses category 11, with exclusions chosen by two saved
				// settings.
				if (PublicInfo.Sys_Comp.NSRLB == 1)
				{
					// The excluded selections are collected into list2 and removed afterwards with
					// Except in a single step, instead of being deleted while the list is being
					// indexed.
					List<OD_BB_BXXSel> modelList = BLLInstance.CreateOD_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, 10, currentValue);
					List<OD_BB_BXXSel> list2 = new List<OD_BB_BXXSel>();
					// An end date strictly after 2019-04-01 excludes 110, 115, 117 and the four
					// seven-digit codes. An earlier or equal end date excludes 101 through 104.
					// For example, an end of 2019-06-30 drops 110, while 2019-03-31 drops 101.
					if (periodEnd > Convert.ToDateTime("2019-04-01"))
					{
						for (int i = 0; i < modelList.Count; i++)
						{
							if (modelList[i].BDH == 110 || modelList[i].BDH == 115 || modelList[i].BDH == 117 || modelList[i].BDH == 1011610 || modelList[i].BDH == 1021610 || modelList[i].BDH == 1031610 || modelList[i].BDH == 1041610)
							{
								list2.Add(modelList[i]);
							}
						}
					}
					else
					{
						for (int j = 0; j < modelList.Count; j++)
						{
							if (modelList[j].BDH == 101 || modelList[j].BDH == 102 || modelList[j].BDH == 103 || modelList[j].BDH == 104)
							{
								list2.Add(modelList[j]);
							}
						}
					}
					// Except matches by equality, and list2 holds the very instances taken from
					// modelList, so each of them is removed. Except also yields distinct elements,
					// so entries that compare equal appear only once afterwards, and the remaining
					// order follows modelList.
					modelList = modelList.Except(list2).ToList<OD_BB_BXXSel>();
					// The catalog for category 10 is sorted before its exclusions. Except keeps
					// that order for the rows that remain.
					List<OD_BB_BXX> list3 = BLLInstance.CreateOD_BB_BXX().GetModelList(10);
					list3 = list3.OrderBy((OD_BB_BXX r) => r.OrderNo).ToList<OD_BB_BXX>();
					List<OD_BB_BXX> list4 = new List<OD_BB_BXX>();
					// The same cutoff and code sets are applied to the catalog, so a form excluded
					// from the selections cannot return through the catalog fallback.
					if (periodEnd > Convert.ToDateTime("2019-04-01"))
					{
						for (int k = 0; k < list3.Count; k++)
						{
							if (list3[k].BDH == 110 || list3[k].BDH == 115 || list3[k].BDH == 117 || list3[k].BDH == 1011610 || list3[k].BDH == 1021610 || list3[k].BDH == 1031610 || list3[k].BDH == 1041610)
							{
								list4.Add(list3[k]);
							}
						}
					}
					else
					{
						for (int l = 0; l < list3.Count; l++)
						{
							if (list3[l].BDH == 101 || list3[l].BDH == 102 || list3[l].BDH == 103 || list3[l].BDH == 104)
							{
								list4.Add(list3[l]);
							}
						}
					}
					list3 = list3.Except(list4).ToList<OD_BB_BXX>();
					// A non-empty selection list picks rows from the filtered catalog. An empty
					// one takes the filtered catalog whole.
					if (modelList != null && modelList.Count > 0)
					{
						using (List<OD_BB_BXXSel>.Enumerator enumerator = modelList.GetEnumerator())
						{
							while (enumerator.MoveNext())
							{
								OD_BB_BXXSel item = enumerator.Current;
								// Each selection adds one entry, so a BDH selected twice is added
								// twice.
								list.Add(list3.Find((OD_BB_BXX o) => o.BDH == item.BDH));
							}
						}
					}
					else
					{
						// list now refers to the filtered catalog itself. The final OrderBy builds
						// a new list, so the returned list is not the list3 instance.
						list = list3;
					}
					// The BDH 119 entry is removed after the mapping, so it is dropped whether it
					// came from a selection or from the catalog fallback.
					if (this.radJdcx.Checked)
					{
						for (int m = 0; m < list.Count; m++)
						{
							if (list[m].BDH == 119)
							{
								list.Remove(list[m]);
							}
						}
					}
					// The final sort is needed because the mapping follows selection order, not
					// catalog order.
					list = list.OrderBy((OD_BB_BXX r) => r.OrderNo).ToList<OD_BB_BXX>();
				}
				else
				{
					// Category 11 is used for any NSRLB other than 1. The same three removal rules
					// run on the catalog first and then on the selections.
					List<OD_BB_BXXSel> modelList2 = BLLInstance.CreateOD_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, 11, currentValue);
					List<OD_BB_BXX> list5 = BLLInstance.CreateOD_BB_BXX().GetModelList(11);
					// Both settings are read through OD_SB_Config and may come back null or empty.
					// The checks below treat that as its own case.
					configValue = new OD_SB_Config().GetValue(EnumOD_SB_Config.进项税额抵扣表附表2);
					zzsZgfs = new OD_SB_Config().GetValue(EnumOD_SB_Config.一般纳税人增值税征管方式);
					// A setting of "01" drops form 121. Any other value, including null, keeps it.
					if (configValue != null && !string.IsNullOrEmpty(configValue) && configValue == "01")
					{
						for (int n = 0; n < list5.Count; n++)
						{
							if (list5[n].BDH == 121)
							{
								list5.Remove(list5[n]);
							}
						}
					}
					// zzsZgfs chooses between forms 130 and 132. "Y" drops 130 and keeps 132,
					// while null, empty or "N" drop 132 and keep 130. Any other value matches
					// neither test and keeps both forms.
					if (zzsZgfs != null && !string.IsNullOrEmpty(zzsZgfs) && zzsZgfs == "Y")
					{
						for (int i = 0; i < list5.Count; i++)
						{
							if (list5[i].BDH == 130)
							{
								list5.Remove(list5[i]);
							}
						}
					}
					if (zzsZgfs == null || zzsZgfs == "" || zzsZgfs == "N")
					{
						for (int i = 0; i < list5.Count; i++)
						{
							if (list5[i].BDH == 132)
							{
								list5.Remove(list5[i]);
							}
						}
					}
					// The same three rules are repeated for the selections, so a selected 121, 130
					// or 132 that the settings exclude is never looked up in the catalog.
					if (configValue != null && !string.IsNullOrEmpty(configValue) && configValue == "01")
					{
						for (int i = 0; i < modelList2.Count; i++)
						{
							if (modelList2[i].BDH == 121)
							{
								modelList2.Remove(modelList2[i]);
							}
						}
					}
					if (zzsZgfs != null && !string.IsNullOrEmpty(zzsZgfs) && zzsZgfs == "Y")
					{
						for (int i = 0; i < modelList2.Count; i++)
						{
							if (modelList2[i].BDH == 130)
							{
								modelList2.Remove(modelList2[i]);
							}
						}
					}
					if (zzsZgfs == null || zzsZgfs == "" || zzsZgfs == "N")
					{
						for (int i = 0; i < modelList2.Count; i++)
						{
							if (modelList2[i].BDH == 132)
							{
								modelList2.Remove(modelList2[i]);
							}
						}
					}
					list5 = list5.OrderBy((OD_BB_BXX r) => r.OrderNo).ToList<OD_BB_BXX>();
					if (modelList2 != null && modelList2.Count > 0)
					{
						using (List<OD_BB_BXXSel>.Enumerator enumerator = modelList2.GetEnumerator())
						{
							while (enumerator.MoveNext())
							{
								OD_BB_BXXSel item = enumerator.Current;
								list.Add(list5.Find((OD_BB_BXX o) => o.BDH == item.BDH));
							}
						}
					}
					else
					{
						list = list5;
					}
					// The result is sorted so that selection order does not leak into the returned
					// list.
					list = list.OrderBy((OD_BB_BXX r) => r.OrderNo).ToList<OD_BB_BXX>();
				}
				break;
			case "增值税预缴税款":
			{
				// Category 13 uses the plain pattern with no filtering.
				List<OD_BB_BXXSel> modelList3 = BLLInstance.CreateOD_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, 13, currentValue);
				List<OD_BB_BXX> list6 = BLLInstance.CreateOD_BB_BXX().GetModelList(13);
				list6 = list6.OrderBy((OD_BB_BXX r) => r.OrderNo).ToList<OD_BB_BXX>();
				if (modelList3 != null && modelList3.Count > 0)
				{
					using (List<OD_BB_BXXSel>.Enumerator enumerator = modelList3.GetEnumerator())
					{
						while (enumerator.MoveNext())
						{
							OD_BB_BXXSel item = enumerator.Current;
							list.Add(list6.Find((OD_BB_BXX o) => o.BDH == item.BDH));
						}
					}
				}
				else
				{
					list = list6;
				}
				list = list.OrderBy((OD_BB_BXX r) => r.OrderNo).ToList<OD_BB_BXX>();
				break;
			}
			case "所得税":
			{
				DateTime dateTime = this.dateTimePicker2.Value;
				int month = dateTime.Month;
				dateTime = this.dateTimePicker1.Value;
				// The month span counts the years too. January to December gives 11, so it takes
				// the annual branch. March to June gives 3, which is not greater than 3, so it
				// falls to the quarterly branches.
				if (GetMonthSpan() > 3)
				{
					// A QYSDSNLB of "A" uses category 1440 with no filtering. Any other value uses
					// category 422 with the 580/581 swap below.
					if (PublicInfo.Sys_Comp.QYSDSNLB == "A")
					{
						List<OD_BB_BXXSel> modelList4 = BLLInstance.CreateOD_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, 1440, currentValue);
						List<OD_BB_BXX> list7 = BLLInstance.CreateOD_BB_BXX().GetModelList(1440);
						list7 = list7.OrderBy((OD_BB_BXX r) => r.OrderNo).ToList<OD_BB_BXX>();
						if (modelList4 != null && modelList4.Count > 0)
						{
							using (List<OD_BB_BXXSel>.Enumerator enumerator = modelList4.GetEnumerator())
							{
								while (enumerator.MoveNext())
								{
									OD_BB_BXXSel item = enumerator.Current;
									list.Add(list7.Find((OD_BB_BXX o) => o.BDH == item.BDH));
								}
							}
						}
						else
						{
							list = list7;
						}
						list = list.OrderBy((OD_BB_BXX r) => r.OrderNo).ToList<OD_BB_BXX>();
					}
					else
					{
						List<OD_BB_BXXSel> modelList5 = BLLInstance.CreateOD_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, 422, currentValue);
						dateTime = this.dateTimePicker2.Value;
						// GetDatetimeFromCellText2 returns a nullable date. An end strictly before
						// 2018-05-31 drops 581 and keeps 580, and a later or equal end drops 580.
						// If the helper returns null, the lifted < comparison is false and the
						// else branch runs, so 580 is dropped.
						DateTime? datetimeFromCellText = OD_DataConvert.GetDatetimeFromCellText2("2018-05-31");
						if (dateTime < datetimeFromCellText)
						{
							for (int i = 0; i < modelList5.Count; i++)
							{
								if (modelList5[i].BDH == 581)
								{
									modelList5.Remove(modelList5[i]);
								}
							}
						}
						else
						{
							for (int i = 0; i < modelList5.Count; i++)
							{
								if (modelList5[i].BDH == 580)
								{
									modelList5.Remove(modelList5[i]);
								}
							}
						}
						// The catalog gets the same date swap as the selections, so the fallback
						// path offers the same one of forms 580 and 581.
						List<OD_BB_BXX> list8 = BLLInstance.CreateOD_BB_BXX().GetModelList(422);
						dateTime = this.dateTimePicker2.Value;
						datetimeFromCellText = OD_DataConvert.GetDatetimeFromCellText2("2018-05-31");
						if (dateTime < datetimeFromCellText)
						{
							for (int i = 0; i < list8.Count; i++)
							{
								if (list8[i].BDH == 581)
								{
									list8.Remove(list8[i]);
								}
							}
						}
						else
						{
							for (int i = 0; i < list8.Count; i++)
							{
								if (list8[i].BDH == 580)
								{
									list8.Remove(list8[i]);
								}
							}
						}
						list8 = list8.OrderBy((OD_BB_BXX r) => r.OrderNo).ToList<OD_BB_BXX>();
						// After the swap, at most one of 580 and 581 can be mapped or taken from
						// the catalog.
						if (modelList5 != null && modelList5.Count > 0)
						{
							using (List<OD_BB_BXXSel>.Enumerator enumerator = modelList5.GetEnumerator())
							{
								while (enumerator.MoveNext())
								{
									OD_BB_BXXSel item = enumerator.Current;
									list.Add(list8.Find((OD_BB_BXX o) => o.BDH == item.BDH));
								}
							}
						}
						else
						{
							list = list8;
						}
						list = list.OrderBy((OD_BB_BXX r) => r.OrderNo).ToList<OD_BB_BXX>();
					}
				}
				else if (PublicInfo.Sys_Comp.QYSDSYJLB == "A")
				{
					// This quarterly path runs when QYSDSYJLB is "A". It uses category 421,
					// narrowed by the setting loaded into configValue.
					List<OD_BB_BXXSel> modelList6 = BLLInstance.CreateOD_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, 421, currentValue);
					// Any value other than "1" drops form 520, and "2" goes further, keeping only
					// forms 515, 516 and 518. For example, "1" keeps the list whole, "2" leaves at
					// most 515, 516 and 518, and null or any other value removes only 520.
					configValue = new OD_SB_Config().GetValue(EnumOD_SB_Config.本年企业所得税季预缴纳税申报采用的营业收入全额计算方法);
					if (configValue != "1")
					{
						for (int i = 0; i < modelList6.Count; i++)
						{
							if (modelList6[i].BDH == 520)
							{
								modelList6.Remove(modelList6[i]);
							}
						}
					}
					// The narrowing builds a new list with only the kept entries, in their
					// original order, and replaces modelList6 with it.
					if (configValue == "2")
					{
						List<OD_BB_BXXSel> list9 = new List<OD_BB_BXXSel>();
						for (int i = 0; i < modelList6.Count; i++)
						{
							if (modelList6[i].BDH == 518 || modelList6[i].BDH == 515 || modelList6[i].BDH == 516)
							{
								list9.Add(modelList6[i]);
							}
						}
						modelList6 = list9;
					}
					List<OD_BB_BXXSel> list10 = new List<OD_BB_BXXSel>();
					dateTime = this.dateTimePicker2.Value;
					DateTime? datetimeFromCellText = OD_DataConvert.GetDatetimeFromCellText2("2018-05-31");
					if (dateTime < datetimeFromCellText)
					{
						for (int i = 0; i < modelList6.Count; i++)
						{
							if (modelList6[i].BDH == 518 || modelList6[i].BDH == 519 || modelList6[i].BDH == 517 || modelList6[i].BDH == 516)
							{
								list10.Add(modelList6[i]);
							}
						}
					}
					else
					{
						for (int i = 0; i < modelList6.Count; i++)
						{
							if (modelList6[i].BDH == 510 || modelList6[i].BDH == 5101 || modelList6[i].BDH == 5102 || modelList6[i].BDH == 5103)
							{
								list10.Add(modelList6[i]);
							}
						}
					}
					// The catalog goes through the same two rules, so the fallback path offers
					// exactly the forms the selection path could.
					List<OD_BB_BXX> list11 = BLLInstance.CreateOD_BB_BXX().GetModelList(421);
					if (configValue != "1")
					{
						for (int i = 0; i < list11.Count; i++)
						{
							if (list11[i].BDH == 520)
							{
								list11.Remove(list11[i]);
							}
						}
					}
					if (configValue == "2")
					{
						List<OD_BB_BXX> list12 = new List<OD_BB_BXX>();
						for (int i = 0; i < list11.Count; i++)
						{
							if (list11[i].BDH == 518 || list11[i].BDH == 515 || list11[i].BDH == 516)
							{
								list12.Add(list11[i]);
							}
						}
						list11 = list12;
					}
					List<OD_BB_BXX> list13 = new List<OD_BB_BXX>();
					dateTime = this.dateTimePicker2.Value;
					datetimeFromCellText = OD_DataConvert.GetDatetimeFromCellText2("2018-05-31");
					if (dateTime < datetimeFromCellText)
					{
						for (int i = 0; i < list11.Count; i++)
						{
							if (list11[i].BDH == 518 || list11[i].BDH == 519 || list11[i].BDH == 517 || list11[i].BDH == 516)
							{
								list13.Add(list11[i]);
							}
						}
					}
					else
					{
						for (int i = 0; i < list11.Count; i++)
						{
							if (list11[i].BDH == 510 || list11[i].BDH == 5101 || list11[i].BDH == 5102 || list11[i].BDH == 5103)
							{
								list13.Add(list11[i]);
							}
						}
					}
					list11 = list11.OrderBy((OD_BB_BXX r) => r.OrderNo).ToList<OD_BB_BXX>();
					// The selections were narrowed first, so only forms that the setting allows
					// can be looked up here.
					if (modelList6 != null && modelList6.Count > 0)
					{
						using (List<OD_BB_BXXSel>.Enumerator enumerator = modelList6.GetEnumerator())
						{
							while (enumerator.MoveNext())
							{
								OD_BB_BXXSel item = enumerator.Current;
								list.Add(list11.Find((OD_BB_BXX o) => o.BDH == item.BDH));
							}
						}
					}
					else
					{
						list = list11;
					}
					list = list.OrderBy((OD_BB_BXX r) => r.OrderNo).ToList<OD_BB_BXX>();
				}
				else
				{
					// Any other QYSDSYJLB value takes the same category 422 route as the annual
					// branch for a non-"A" QYSDSNLB, including the 580/581 date swap.
					List<OD_BB_BXXSel> modelList7 = BLLInstance.CreateOD_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, 422, currentValue);
					dateTime = this.dateTimePicker2.Value;
					DateTime? datetimeFromCellText = OD_DataConvert.GetDatetimeFromCellText2("2018-05-31");
					if (dateTime < datetimeFromCellText)
					{
						for (int i = 0; i < modelList7.Count; i++)
						{
							if (modelList7[i].BDH == 581)
							{
								modelList7.Remove(modelList7[i]);
							}
						}
					}
					else
					{
						for (int i = 0; i < modelList7.Count; i++)
						{
							if (modelList7[i].BDH == 580)
							{
								modelList7.Remove(modelList7[i]);
							}
						}
					}
					// The catalog is filtered by the same end-date test as the selections just
					// above.
					List<OD_BB_BXX> list14 = BLLInstance.CreateOD_BB_BXX().GetModelList(422);
					dateTime = this.dateTimePicker2.Value;
					datetimeFromCellText = OD_DataConvert.GetDatetimeFromCellText2("2018-05-31");
					if (dateTime < datetimeFromCellText)
					{
						for (int i = 0; i < list14.Count; i++)
						{
							if (list14[i].BDH == 581)
							{
								list14.Remove(list14[i]);
							}
						}
					}
					else
					{
						for (int i = 0; i < list14.Count; i++)
						{
							if (list14[i].BDH == 580)
							{
								list14.Remove(list14[i]);
							}
						}
					}
					list14 = list14.OrderBy((OD_BB_BXX r) => r.OrderNo).ToList<OD_BB_BXX>();
					if (modelList7 != null && modelList7.Count > 0)
					{
						using (List<OD_BB_BXXSel>.Enumerator enumerator = modelList7.GetEnumerator())
						{
							while (enumerator.MoveNext())
							{
								OD_BB_BXXSel item = enumerator.Current;
								list.Add(list14.Find((OD_BB_BXX o) => o.BDH == item.BDH));
							}
						}
					}
					else
					{
						list = list14;
					}
					list = list.OrderBy((OD_BB_BXX r) => r.OrderNo).ToList<OD_BB_BXX>();
				}
				break;
			}
			case "固定资产加速折旧":
			{
				// Category 424 uses the plain pattern.
				List<OD_BB_BXXSel> modelList8 = BLLInstance.CreateOD_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, 424, currentValue);
				List<OD_BB_BXX> list15 = BLLInstance.CreateOD_BB_BXX().GetModelList(424);
				list15 = list15.OrderBy((OD_BB_BXX r) => r.OrderNo).ToList<OD_BB_BXX>();
				if (modelList8 != null && modelList8.Count > 0)
				{
					using (List<OD_BB_BXXSel>.Enumerator enumerator = modelList8.GetEnumerator())
					{
						while (enumerator.MoveNext())
						{
							OD_BB_BXXSel item = enumerator.Current;
							list.Add(list15.Find((OD_BB_BXX o) => o.BDH == item.BDH));
						}
					}
				}
				else
				{
					list = list15;
				}
				list = list.OrderBy((OD_BB_BXX r) => r.OrderNo).ToList<OD_BB_BXX>();
				break;
			}
			case "分支机构年报":
			{
				// Category 423 uses the plain pattern.
				List<OD_BB_BXXSel> modelList9 = BLLInstance.CreateOD_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, 423, currentValue);
				List<OD_BB_BXX> list16 = BLLInstance.CreateOD_BB_BXX().GetModelList(423);
				list16 = list16.OrderBy((OD_BB_BXX r) => r.OrderNo).ToList<OD_BB_BXX>();
				if (modelList9 != null && modelList9.Count > 0)
				{
					using (List<OD_BB_BXXSel>.Enumerator enumerator = modelList9.GetEnumerator())
					{
						while (enumerator.MoveNext())
						{
							OD_BB_BXXSel item = enumerator.Current;
							list.Add(list16.Find((OD_BB_BXX o) => o.BDH == item.BDH));
						}
					}
				}
				else
				{
					list = list16;
				}
				list = list.OrderBy((OD_BB_BXX r) => r.OrderNo).ToList<OD_BB_BXX>();
				break;
			}
			case "财务报表":
				// CW_LB picks the category: 0 gives 92, 1 gives 91, 3 gives 93, 4 gives 94, 5
				// gives 95 and 6 gives 96. The tests are separate ifs on the same value, so at
				// most one of them runs. A CW_LB of 2 or any other unlisted value leaves the list
				// empty.
				if (PublicInfo.Sys_Comp.CW_LB == 0)
				{
					List<OD_BB_BXXSel> modelList10 = BLLInstance.CreateOD_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, 92, currentValue);
					List<OD_BB_BXX> list17 = BLLInstance.CreateOD_BB_BXX().GetModelList(92);
					list17 = list17.OrderBy((OD_BB_BXX r) => r.OrderNo).ToList<OD_BB_BXX>();
					if (modelList10 != null && modelList10.Count > 0)
					{
						using (List<OD_BB_BXXSel>.Enumerator enumerator = modelList10.GetEnumerator())
						{
							while (enumerator.MoveNext())
							{
								OD_BB_BXXSel item = enumerator.Current;
								list.Add(list17.Find((OD_BB_BXX o) => o.BDH == item.BDH));
							}
						}
					}
					else
					{
						list = list17;
					}
					list = list.OrderBy((OD_BB_BXX r) => r.OrderNo).ToList<OD_BB_BXX>();
				}
				if (PublicInfo.Sys_Comp.CW_LB == 1)
				{
					List<OD_BB_BXXSel> modelList11 = BLLInstance.CreateOD_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, 91, currentValue);
					List<OD_BB_BXX> list18 = BLLInstance.CreateOD_BB_BXX().GetModelList(91);
					list18 = list18.OrderBy((OD_BB_BXX r) => r.OrderNo).ToList<OD_BB_BXX>();
					if (modelList11 != null && modelList11.Count > 0)
					{
						using (List<OD_BB_BXXSel>.Enumerator enumerator = modelList11.GetEnumerator())
						{
							while (enumerator.MoveNext())
							{
								OD_BB_BXXSel item = enumerator.Current;
								list.Add(list18.Find((OD_BB_BXX o) => o.BDH == item.BDH));
							}
						}
					}
					else
					{
						list = list18;
					}
					list = list.OrderBy((OD_BB_BXX r) => r.OrderNo).ToList<OD_BB_BXX>();
				}
				if (PublicInfo.Sys_Comp.CW_LB == 3)
				{
					List<OD_BB_BXXSel> modelList12 = BLLInstance.CreateOD_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, 93, currentValue);
					List<OD_BB_BXX> list19 = BLLInstance.CreateOD_BB_BXX().GetModelList(93);
					list19 = list19.OrderBy((OD_BB_BXX r) => r.OrderNo).ToList<OD_BB_BXX>();
					if (modelList12 != null && modelList12.Count > 0)
					{
						using (List<OD_BB_BXXSel>.Enumerator enumerator = modelList12.GetEnumerator())
						{
							while (enumerator.MoveNext())
							{
								OD_BB_BXXSel item = enumerator.Current;
								list.Add(list19.Find((OD_BB_BXX o) => o.BDH == item.BDH));
							}
						}
					}
					else
					{
						list = list19;
					}
					list = list.OrderBy((OD_BB_BXX r) => r.OrderNo).ToList<OD_BB_BXX>();
				}
				if (PublicInfo.Sys_Comp.CW_LB == 4)
				{
					List<OD_BB_BXXSel> modelList13 = BLLInstance.CreateOD_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, 94, currentValue);
					List<OD_BB_BXX> list20 = BLLInstance.CreateOD_BB_BXX().GetModelList(94);
					list20 = list20.OrderBy((OD_BB_BXX r) => r.OrderNo).ToList<OD_BB_BXX>();
					if (modelList13 != null && modelList13.Count > 0)
					{
						using (List<OD_BB_BXXSel>.Enumerator enumerator = modelList13.GetEnumerator())
						{
							while (enumerator.MoveNext())
							{
								OD_BB_BXXSel item = enumerator.Current;
								list.Add(list20.Find((OD_BB_BXX o) => o.BDH == item.BDH));
							}
						}
					}
					else
					{
						list = list20;
					}
					list = list.OrderBy((OD_BB_BXX r) => r.OrderNo).ToList<OD_BB_BXX>();
				}
				if (PublicInfo.Sys_Comp.CW_LB == 5)
				{
					List<OD_BB_BXXSel> modelList14 = BLLInstance.CreateOD_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, 95, currentValue);
					List<OD_BB_BXX> list21 = BLLInstance.CreateOD_BB_BXX().GetModelList(95);
					list21 = list21.OrderBy((OD_BB_BXX r) => r.OrderNo).ToList<OD_BB_BXX>();
					if (modelList14 != null && modelList14.Count > 0)
					{
						using (List<OD_BB_BXXSel>.Enumerator enumerator = modelList14.GetEnumerator())
						{
							while (enumerator.MoveNext())
							{
								OD_BB_BXXSel item = enumerator.Current;
								list.Add(list21.Find((OD_BB_BXX o) => o.BDH == item.BDH));
							}
						}
					}
					else
					{
						list = list21;
					}
					list = list.OrderBy((OD_BB_BXX r) => r.OrderNo).ToList<OD_BB_BXX>();
				}
				if (PublicInfo.Sys_Comp.CW_LB == 6)
				{
					List<OD_BB_BXXSel> modelList15 = BLLInstance.CreateOD_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, 96, currentValue);
					List<OD_BB_BXX> list22 = BLLInstance.CreateOD_BB_BXX().GetModelList(96);
					list22 = list22.OrderBy((OD_BB_BXX r) => r.OrderNo).ToList<OD_BB_BXX>();
					if (modelList15 != null && modelList15.Count > 0)
					{
						using (List<OD_BB_BXXSel>.Enumerator enumerator = modelList15.GetEnumerator())
						{
							while (enumerator.MoveNext())
							{
								OD_BB_BXXSel item = enumerator.Current;
								list.Add(list22.Find((OD_BB_BXX o) => o.BDH == item.BDH));
							}
						}
					}
					else
					{
						list = list22;
					}
					list = list.OrderBy((OD_BB_BXX r) => r.OrderNo).ToList<OD_BB_BXX>();
				}
				break;
			case "消费税":
				// XF_LB picks the category, but not in numeric order: 0 gives 301, 1 gives 302, 2
				// gives 305, 3 gives 303, 4 gives 308, 5 gives 304, 6 gives 306 and 7 gives 307.
				// Any other value returns an empty list.
				if (PublicInfo.Sys_Comp.XF_LB == 0)
				{
					List<OD_BB_BXXSel> modelList16 = BLLInstance.CreateOD_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, 301, currentValue);
					List<OD_BB_BXX> list23 = BLLInstance.CreateOD_BB_BXX().GetModelList(301);
					list23 = list23.OrderBy((OD_BB_BXX r) => r.OrderNo).ToList<OD_BB_BXX>();
					if (modelList16 != null && modelList16.Count > 0)
					{
						using (List<OD_BB_BXXSel>.Enumerator enumerator = modelList16.GetEnumerator())
						{
							while (enumerator.MoveNext())
							{
								OD_BB_BXXSel item = enumerator.Current;
								list.Add(list23.Find((OD_BB_BXX o) => o.BDH == item.BDH));
							}
						}
					}
					else
					{
						list = list23;
					}
					list = list.OrderBy((OD_BB_BXX r) => r.OrderNo).ToList<OD_BB_BXX>();
				}
				if (PublicInfo.Sys_Comp.XF_LB == 1)
				{
					List<OD_BB_BXXSel> modelList17 = BLLInstance.CreateOD_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, 302, currentValue);
					List<OD_BB_BXX> list24 = BLLInstance.CreateOD_BB_BXX().GetModelList(302);
					list24 = list24.OrderBy((OD_BB_BXX r) => r.OrderNo).ToList<OD_BB_BXX>();
					if (modelList17 != null && modelList17.Count > 0)
					{
						using (List<OD_BB_BXXSel>.Enumerator enumerator = modelList17.GetEnumerator())
						{
							while (enumerator.MoveNext())
							{
								OD_BB_BXXSel item = enumerator.Current;
								list.Add(list24.Find((OD_BB_BXX o) => o.BDH == item.BDH));
							}
						}
					}
					else
					{
						list = list24;
					}
					list = list.OrderBy((OD_BB_BXX r) => r.OrderNo).ToList<OD_BB_BXX>();
				}
				if (PublicInfo.Sys_Comp.XF_LB == 2)
				{
					List<OD_BB_BXXSel> modelList18 = BLLInstance.CreateOD_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, 305, currentValue);
					List<OD_BB_BXX> list25 = BLLInstance.CreateOD_BB_BXX().GetModelList(305);
					list25 = list25.OrderBy((OD_BB_BXX r) => r.OrderNo).ToList<OD_BB_BXX>();
					if (modelList18 != null && modelList18.Count > 0)
					{
						using (List<OD_BB_BXXSel>.Enumerator enumerator = modelList18.GetEnumerator())
						{
							while (enumerator.MoveNext())
							{
								OD_BB_BXXSel item = enumerator.Current;
								list.Add(list25.Find((OD_BB_BXX o) => o.BDH == item.BDH));
							}
						}
					}
					else
					{
						list = list25;
					}
					list = list.OrderBy((OD_BB_BXX r) => r.OrderNo).ToList<OD_BB_BXX>();
				}
				if (PublicInfo.Sys_Comp.XF_LB == 3)
				{
					List<OD_BB_BXXSel> modelList19 = BLLInstance.CreateOD_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, 303, currentValue);
					List<OD_BB_BXX> list26 = BLLInstance.CreateOD_BB_BXX().GetModelList(303);
					list26 = list26.OrderBy((OD_BB_BXX r) => r.OrderNo).ToList<OD_BB_BXX>();
					if (modelList19 != null && modelList19.Count > 0)
					{
						using (List<OD_BB_BXXSel>.Enumerator enumerator = modelList19.GetEnumerator())
						{
							while (enumerator.MoveNext())
							{
								OD_BB_BXXSel item = enumerator.Current;
								list.Add(list26.Find((OD_BB_BXX o) => o.BDH == item.BDH));
							}
						}
					}
					else
					{
						list = list26;
					}
					list = list.OrderBy((OD_BB_BXX r) => r.OrderNo).ToList<OD_BB_BXX>();
				}
				if (PublicInfo.Sys_Comp.XF_LB == 4)
				{
					List<OD_BB_BXXSel> modelList20 = BLLInstance.CreateOD_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, 308, currentValue);
					List<OD_BB_BXX> list27 = BLLInstance.CreateOD_BB_BXX().GetModelList(308);
					list27 = list27.OrderBy((OD_BB_BXX r) => r.OrderNo).ToList<OD_BB_BXX>();
					if (modelList20 != null && modelList20.Count > 0)
					{
						using (List<OD_BB_BXXSel>.Enumerator enumerator = modelList20.GetEnumerator())
						{
							while (enumerator.MoveNext())
							{
								OD_BB_BXXSel item = enumerator.Current;
								list.Add(list27.Find((OD_BB_BXX o) => o.BDH == item.BDH));
							}
						}
					}
					else
					{
						list = list27;
					}
					list = list.OrderBy((OD_BB_BXX r) => r.OrderNo).ToList<OD_BB_BXX>();
				}
				if (PublicInfo.Sys_Comp.XF_LB == 5)
				{
					List<OD_BB_BXXSel> modelList21 = BLLInstance.CreateOD_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, 304, currentValue);
					List<OD_BB_BXX> list28 = BLLInstance.CreateOD_BB_BXX().GetModelList(304);
					list28 = list28.OrderBy((OD_BB_BXX r) => r.OrderNo).ToList<OD_BB_BXX>();
					if (modelList21 != null && modelList21.Count > 0)
					{
						using (List<OD_BB_BXXSel>.Enumerator enumerator = modelList21.GetEnumerator())
						{
							while (enumerator.MoveNext())
							{
								OD_BB_BXXSel item = enumerator.Current;
								list.Add(list28.Find((OD_BB_BXX o) => o.BDH == item.BDH));
							}
						}
					}
					else
					{
						list = list28;
					}
					list = list.OrderBy((OD_BB_BXX r) => r.OrderNo).ToList<OD_BB_BXX>();
				}
				if (PublicInfo.Sys_Comp.XF_LB == 6)
				{
					List<OD_BB_BXXSel> modelList22 = BLLInstance.CreateOD_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, 306, currentValue);
					List<OD_BB_BXX> list29 = BLLInstance.CreateOD_BB_BXX().GetModelList(306);
					list29 = list29.OrderBy((OD_BB_BXX r) => r.OrderNo).ToList<OD_BB_BXX>();
					if (modelList22 != null && modelList22.Count > 0)
					{
						using (List<OD_BB_BXXSel>.Enumerator enumerator = modelList22.GetEnumerator())
						{
							while (enumerator.MoveNext())
							{
								OD_BB_BXXSel item = enumerator.Current;
								list.Add(list29.Find((OD_BB_BXX o) => o.BDH == item.BDH));
							}
						}
					}
					else
					{
						list = list29;
					}
					list = list.OrderBy((OD_BB_BXX r) => r.OrderNo).ToList<OD_BB_BXX>();
				}
				if (PublicInfo.Sys_Comp.XF_LB == 7)
				{
					List<OD_BB_BXXSel> modelList23 = BLLInstance.CreateOD_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, 307, currentValue);
					List<OD_BB_BXX> list30 = BLLInstance.CreateOD_BB_BXX().GetModelList(307);
					list30 = list30.OrderBy((OD_BB_BXX r) => r.OrderNo).ToList<OD_BB_BXX>();
					if (modelList23 != null && modelList23.Count > 0)
					{
						using (List<OD_BB_BXXSel>.Enumerator enumerator = modelList23.GetEnumerator())
						{
							while (enumerator.MoveNext())
							{
								OD_BB_BXXSel item = enumerator.Current;
								list.Add(list30.Find((OD_BB_BXX o) => o.BDH == item.BDH));
							}
						}
					}
					else
					{
						list = list30;
					}
					list = list.OrderBy((OD_BB_BXX r) => r.OrderNo).ToList<OD_BB_BXX>();
				}
				break;
			case "文化事业":
			{
				// Category 60 uses the plain pattern.
				List<OD_BB_BXXSel> modelList24 = BLLInstance.CreateOD_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, 60, currentValue);
				List<OD_BB_BXX> list31 = BLLInstance.CreateOD_BB_BXX().GetModelList(60);
				list31 = list31.OrderBy((OD_BB_BXX r) => r.OrderNo).ToList<OD_BB_BXX>();
				if (modelList24 != null && modelList24.Count > 0)
				{
					using (List<OD_BB_BXXSel>.Enumerator enumerator = modelList24.GetEnumerator())
					{
						while (enumerator.MoveNext())
						{
							OD_BB_BXXSel item = enumerator.Current;
							list.Add(list31.Find((OD_BB_BXX o) => o.BDH == item.BDH));
						}
					}
				}
				else
				{
					list = list31;
				}
				list = list.OrderBy((OD_BB_BXX r) => r.OrderNo).ToList<OD_BB_BXX>();
				break;
			}
			case "文化扣缴":
			{
				// Category 62 uses the plain pattern.
				List<OD_BB_BXXSel> modelList25 = BLLInstance.CreateOD_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, 62, currentValue);
				List<OD_BB_BXX> list32 = BLLInstance.CreateOD_BB_BXX().GetModelList(62);
				list32 = list32.OrderBy((OD_BB_BXX r) => r.OrderNo).ToList<OD_BB_BXX>();
				if (modelList25 != null && modelList25.Count > 0)
				{
					using (List<OD_BB_BXXSel>.Enumerator enumerator = modelList25.GetEnumerator())
					{
						while (enumerator.MoveNext())
						{
							OD_BB_BXXSel item = enumerator.Current;
							list.Add(list32.Find((OD_BB_BXX o) => o.BDH == item.BDH));
						}
					}
				}
				else
				{
					list = list32;
				}
				list = list.OrderBy((OD_BB_BXX r) => r.OrderNo).ToList<OD_BB_BXX>();
				break;
			}
			case "废弃电子":
			{
				// Category 61 uses the plain pattern.
				List<OD_BB_BXXSel> modelList26 = BLLInstance.CreateOD_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, 61, currentValue);
				List<OD_BB_BXX> list33 = BLLInstance.CreateOD_BB_BXX().GetModelList(61);
				list33 = list33.OrderBy((OD_BB_BXX r) => r.OrderNo).ToList<OD_BB_BXX>();
				if (modelList26 != null && modelList26.Count > 0)
				{
					using (List<OD_BB_BXXSel>.Enumerator enumerator = modelList26.GetEnumerator())
					{
						while (enumerator.MoveNext())
						{
							OD_BB_BXXSel item = enumerator.Current;
							list.Add(list33.Find((OD_BB_BXX o) => o.BDH == item.BDH));
						}
					}
				}
				else
				{
					list = list33;
				}
				list = list.OrderBy((OD_BB_BXX r) => r.OrderNo).ToList<OD_BB_BXX>();
				break;
			}
			case "重点税源":
			{
				// Category 8001 differs from the other cases: a selection with no matching catalog
				// row is skipped instead of being added.
				List<OD_BB_BXXSel> modelList27 = BLLInstance.CreateOD_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, 8001, currentValue);
				List<OD_BB_BXX> list34 = BLLInstance.CreateOD_BB_BXX().GetModelList(8001);
				list34 = list34.OrderBy((OD_BB_BXX r) => r.OrderNo).ToList<OD_BB_BXX>();
				DateTime dateTime = this.dateTimePicker2.Value;
				int month = dateTime.Month;
				dateTime = this.dateTimePicker1.Value;
				// Same month span test as the income tax case. A span of more than three months
				// drops form 804 from the catalog.
				if (GetMonthSpan() > 3)
				{
					// The scan runs from the end of the list downward, so removing an entry never
					// shifts one that has not been visited yet.
					catalogCount = list34.Count;
					for (int i = catalogCount - 1; i > 0; i--)
					{
						if (list34[i].BDH == 804)
						{
							list34.Remove(list34[i]);
						}
					}
				}
				if (modelList27 != null && modelList27.Count > 0)
				{
					using (List<OD_BB_BXXSel>.Enumerator enumerator = modelList27.GetEnumerator())
					{
						while (enumerator.MoveNext())
						{
							OD_BB_BXXSel item = enumerator.Current;
							// Find returns null when the catalog has no row with this BDH, for
							// example a selected 804 after the span check removed it. The null
							// check keeps such selections out of the result.
							OD_BB_BXX found = list34.Find((OD_BB_BXX o) => o.BDH == item.BDH);
							if (found != null)
							{
								list.Add(found);
							}
						}
					}
				}
				else
				{
					list = list34;
				}
				list = list.OrderBy((OD_BB_BXX r) => r.OrderNo).ToList<OD_BB_BXX>();
				break;
			}
			case "委托代征":
			{
				// Category 150 uses the plain pattern.
				List<OD_BB_BXXSel> modelList28 = BLLInstance.CreateOD_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, 150, currentValue);
				List<OD_BB_BXX> list35 = BLLInstance.CreateOD_BB_BXX().GetModelList(150);
				list35 = list35.OrderBy((OD_BB_BXX r) => r.OrderNo).ToList<OD_BB_BXX>();
				if (modelList28 != null && modelList28.Count > 0)
				{
					using (List<OD_BB_BXXSel>.Enumerator enumerator = modelList28.GetEnumerator())
					{
						while (enumerator.MoveNext())
						{
							OD_BB_BXXSel item = enumerator.Current;
							list.Add(list35.Find((OD_BB_BXX o) => o.BDH == item.BDH));
						}
					}
				}
				else
				{
					list = list35;
				}
				list = list.OrderBy((OD_BB_BXX r) => r.OrderNo).ToList<OD_BB_BXX>();
				break;
			}
			case "扣缴企业所得税":
			{
				// Category 160 uses the plain pattern.
				List<OD_BB_BXXSel> modelList29 = BLLInstance.CreateOD_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, 160, currentValue);
				List<OD_BB_BXX> list36 = BLLInstance.CreateOD_BB_BXX().GetModelList(160);
				list36 = list36.OrderBy((OD_BB_BXX r) => r.OrderNo).ToList<OD_BB_BXX>();
				if (modelList29 != null && modelList29.Count > 0)
				{
					using (List<OD_BB_BXXSel>.Enumerator enumerator = modelList29.GetEnumerator())
					{
						while (enumerator.MoveNext())
						{
							OD_BB_BXXSel item = enumerator.Current;
							list.Add(list36.Find((OD_BB_BXX o) => o.BDH == item.BDH));
						}
					}
				}
				else
				{
					list = list36;
				}
				list = list.OrderBy((OD_BB_BXX r) => r.OrderNo).ToList<OD_BB_BXX>();
				break;
			}
			case "附加税费":
			{
				// Category 12 is cut down to form 1208 on both sides. The result therefore holds
				// only 1208 rows: the mapped selections, or, when no 1208 is selected, the
				// catalog's 1208 rows, which may be none.
				List<OD_BB_BXXSel> list37 = BLLInstance.CreateOD_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, 12, currentValue);
				list37 = list37.FindAll((OD_BB_BXXSel o) => o.BDH == 1208);
				List<OD_BB_BXX> list38 = BLLInstance.CreateOD_BB_BXX().GetModelList(12);
				list38 = list38.FindAll((OD_BB_BXX o) => o.BDH == 1208);
				list38 = list38.OrderBy((OD_BB_BXX r) => r.OrderNo).ToList<OD_BB_BXX>();
				if (list37 != null && list37.Count > 0)
				{
					using (List<OD_BB_BXXSel>.Enumerator enumerator = list37.GetEnumerator())
					{
						while (enumerator.MoveNext())
						{
							OD_BB_BXXSel item = enumerator.Current;
							list.Add(list38.Find((OD_BB_BXX o) => o.BDH == item.BDH));
						}
					}
				}
				else
				{
					list = list38;
				}
				list = list.OrderBy((OD_BB_BXX r) => r.OrderNo).ToList<OD_BB_BXX>();
				break;
			}
			}
			// An SZ that matches no case reaches this point with the empty list created at the
			// start.
			return list;
		}
	}
}
