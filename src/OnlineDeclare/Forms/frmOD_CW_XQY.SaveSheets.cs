/*
 * Copies what the user typed into several spreadsheet sheets into per-statement database tables.
 * Each save method first picks a period string: monthly, quarterly or yearly, chosen by the
 * company's CW_YJNBZ setting, or always yearly when QYDM is 23 in the note-sheet methods. It then
 * finds or creates an OD_BB_BSY header keyed by taxpayer number, a fixed BDH and that period, and
 * refreshes the header's SFGSJY from FpSOperater.Get_FormulaEn using the sheet's Tag. Next it
 * reads fixed cell positions into detail models that carry the header's BXH and passes them to
 * DeleteAddTran. Last it writes an operation log entry. All methods share PublicInfo.Sys_Comp,
 * pubXMLFileLst and fpSpread1, and each needs the header saved and read back before building rows,
 * because the rows need its BXH.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.Common.Interface;
using FarPoint.Win.Spread;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
	public partial class frmOD_CW_XQY : Form, IFormState, IOD_SB_DeclareState
	{
        #region 利润表保存

		/// <summary>
		/// Saves the 32 lines of the sheet under header BDH 911, logged as the small-enterprise
		/// income statement. Each line's current-period and prior-year amounts are read from
		/// columns 2 and 3.
		/// </summary>
		private void SaveSheet2_Lrb(FarPoint.Win.Spread.SheetView sheet)
		{
			// The sheet's Tag must hold a boxed int. A null Tag or another type makes this
			// unboxing throw before anything is saved.
			int TemBDH = (int)sheet.Tag;
			int sssqDW = PublicInfo.Sys_Comp.CW_YJNBZ;
			string strSSSQ = null;
			// CW_YJNBZ 1 gives the month string, 2 the season string and 3 the year string. Any
			// other value, including 0, falls back to the month string, so the header is keyed by
			// month.
			switch (sssqDW) {
				case 1:
					strSSSQ = OD_SB_Date.MonthString;
					break;
				case 2:
					strSSSQ = OD_SB_Date.SeasonString;
					break;
				case 3:
					strSSSQ = OD_SB_Date.YearString;
					break;
				default:
					strSSSQ = OD_SB_Date.MonthString;
					break;
			}

			// Looks up the existing header for this taxpayer, BDH and period. Saving the same
			// period again reuses that header instead of adding a second one.
			OD_BB_BSY bsyModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 911, strSSSQ);
			// LRSJ is stamped only when a header is first created. Later saves go through Update
			// below, which does not touch it.
			if (bsyModel == null) {
				OD_BB_BSY model = new OD_BB_BSY {
					NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
					BDH = 911,
					SSSQ = strSSSQ,
					LRSJ = DateTime.Now,
					QSSJ = string.Empty,
					JZSJ = string.Empty,
					SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, TemBDH)
				};
				BLLInstance.CreateOD_BB_BSY().Add(model);
				// Read back after Add so that bsyModel carries the BXH the store assigned. Without
				// this read the detail rows would have no header key.
				bsyModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 911, strSSSQ);
			}
			// If the header still cannot be found after Add, no detail rows are written, but the
			// log entry below is still recorded.
			if (bsyModel != null) {
				// SFGSJY is recomputed on every save, so a header created just above gets the same
				// value written twice.
				bsyModel.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, TemBDH);
				BLLInstance.CreateOD_BB_BSY().Update(bsyModel);
				List<OD_CW_XQY_Lrb> lst = new List<OD_CW_XQY_Lrb>();
				// LC runs from 1 to 32 and reads row LC+4, so LC 1 comes from row 5 and LC 32 from
				// row 36. Moving rows on the sheet layout means shifting this offset.
				for (int LC = 1; LC <= 32; LC++) {
					OD_CW_XQY_Lrb model = new OD_CW_XQY_Lrb {
						BXH = bsyModel.BXH,
						LC = LC,
						BQJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[LC + 4, 2].Text),
						SNJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[LC + 4, 3].Text)
					};
					// Ends any edit still open in the spread control, so text being typed into a
					// cell is committed before the save continues.
					fpSpread1.StopCellEditing();
					lst.Add(model);
				}
				// Receives the header key and the complete 32-row list. Every line is sent even
				// when its cells are blank.
				BLLInstance.CreateOD_CW_XQY_Lrb().DeleteAddTran(bsyModel.BXH, lst);
			}
			Pelbevio.eTax.Common.Public.PublicInfo publicInfo = new Pelbevio.eTax.Common.Public.PublicInfo();
			// The log entry is written whether or not the header was found.
			publicInfo.AddOprLog("财务报表-小企业-利润表-保存数据");
		}
		#endregion
        #region 现金流量表保存

		/// <summary>
		/// Saves the 22 lines of the sheet under header BDH 912, logged as the small-enterprise
		/// cash flow statement. The lines sit in three blocks separated by rows that are not read.
		/// </summary>
		private void SaveSheet3_Xjllb(FarPoint.Win.Spread.SheetView sheet)
		{
			int TemBDH = (int)sheet.Tag;
			int sssqDW = PublicInfo.Sys_Comp.CW_YJNBZ;
			string strSSSQ = null;
			switch (sssqDW) {
				case 1:
					strSSSQ = OD_SB_Date.MonthString;
					break;
				case 2:
					strSSSQ = OD_SB_Date.SeasonString;
					break;
				case 3:
					strSSSQ = OD_SB_Date.YearString;
					break;
				default:
					strSSSQ = OD_SB_Date.MonthString;
					break;
			}
			OD_BB_BSY bsyModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 912, strSSSQ);
			if (bsyModel == null) {
				OD_BB_BSY model = new OD_BB_BSY {
					NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
					BDH = 912,
					SSSQ = strSSSQ,
					LRSJ = DateTime.Now,
					QSSJ = string.Empty,
					JZSJ = string.Empty,
					SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, TemBDH)
				};
				BLLInstance.CreateOD_BB_BSY().Add(model);
				bsyModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 912, strSSSQ);
			}
			if (bsyModel != null) {
				bsyModel.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, TemBDH);
				BLLInstance.CreateOD_BB_BSY().Update(bsyModel);
				List<OD_CW_XQY_Xjllb> lst = new List<OD_CW_XQY_Xjllb>();
				// Each LC matches exactly one of the three range checks below. The placeholder
				// model created first is therefore always replaced before it is added.
				for (int LC = 1; LC <= 22; LC++) {
					OD_CW_XQY_Xjllb model = new OD_CW_XQY_Xjllb();
					// LC 1 to 7 uses offset 5, reading rows 6 to 12.
					if (LC >= 1 & LC <= 7) {
						model = new OD_CW_XQY_Xjllb {
							BXH = bsyModel.BXH,
							LC = LC,
							BQJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[LC + 5, 2].Text),
							SNJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[LC + 5, 3].Text)
						};
					}
					// LC 8 to 13 uses offset 6, reading rows 14 to 19. Row 13 is skipped.
					if (LC >= 8 & LC <= 13) {
						model = new OD_CW_XQY_Xjllb {
							BXH = bsyModel.BXH,
							LC = LC,
							BQJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[LC + 6, 2].Text),
							SNJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[LC + 6, 3].Text)
						};
					}
					// LC 14 to 22 uses offset 7, reading rows 21 to 29. Row 20 is skipped; for
					// example, LC 14 reads row 21.
					if (LC >= 14 & LC <= 22) {
						model = new OD_CW_XQY_Xjllb {
							BXH = bsyModel.BXH,
							LC = LC,
							BQJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[LC + 7, 2].Text),
							SNJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[LC + 7, 3].Text)
						};
					}
					fpSpread1.StopCellEditing();
					lst.Add(model);
				}
				// Stores the 22-row list under the header's BXH.
				BLLInstance.CreateOD_CW_XQY_Xjllb().DeleteAddTran(bsyModel.BXH, lst);
			}
			Pelbevio.eTax.Common.Public.PublicInfo publicInfo = new Pelbevio.eTax.Common.Public.PublicInfo();
			publicInfo.AddOprLog("财务报表-小企业-现金流量表-保存数据");
		}
		#endregion
		#region 附注-存货披露保存
		/// <summary>
		/// Saves six rows under header BDH 991, logged as the inventory disclosure note. From here
		/// on the period choice has an extra rule keyed on QYDM.
		/// </summary>
		private void SaveSheet1_Chpl(FarPoint.Win.Spread.SheetView sheet)
		{
			int TemBDH = (int)sheet.Tag;
			string strSSSQ = string.Empty;
			// When QYDM is 23 the header is always keyed by the year string, whatever CW_YJNBZ
			// says. Otherwise the same month, season or year mapping as the statement sheets
			// applies.
			if (PublicInfo.Sys_Comp.QYDM == 23) {
				strSSSQ = OD_SB_Date.YearString;
			} else {
				int sssqDW = PublicInfo.Sys_Comp.CW_YJNBZ;
				switch (sssqDW) {
					case 1:
						strSSSQ = OD_SB_Date.MonthString;
						break;
					case 2:
						strSSSQ = OD_SB_Date.SeasonString;
						break;
					case 3:
						strSSSQ = OD_SB_Date.YearString;
						break;
					default:
						strSSSQ = OD_SB_Date.MonthString;
						break;
				}
			}
			OD_BB_BSY bsyModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 991, strSSSQ);
			if (bsyModel == null) {
				OD_BB_BSY model = new OD_BB_BSY {
					NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
					BDH = 991,
					SSSQ = strSSSQ,
					LRSJ = DateTime.Now,
					QSSJ = string.Empty,
					JZSJ = string.Empty,
					SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, TemBDH)
				};
				BLLInstance.CreateOD_BB_BSY().Add(model);
				bsyModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 991, strSSSQ);
			}
			if (bsyModel != null) {
				bsyModel.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, TemBDH);
				BLLInstance.CreateOD_BB_BSY().Update(bsyModel);
				List<OD_CW_FZ_Chpl> lst = new List<OD_CW_FZ_Chpl>();
				// Unlike the other note sheets, the index starts at 0 and LC is RowIndex+1. Rows 3
				// to 8 become LC 1 to 6, read from columns 1 to 3.
				for (int RowIndex = 0; RowIndex <= 5; RowIndex++) {
					OD_CW_FZ_Chpl model = new OD_CW_FZ_Chpl {
						BXH = bsyModel.BXH,
						LC = RowIndex + 1,
						QMZMYE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[RowIndex + 3, 1].Text),
						QMSJ = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[RowIndex + 3, 2].Text),
						CE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[RowIndex + 3, 3].Text)
					};
					fpSpread1.StopCellEditing();
					lst.Add(model);
				}
				BLLInstance.CreateOD_CW_FZ_Chpl().DeleteAddTran(bsyModel.BXH, lst);
			}
			Pelbevio.eTax.Common.Public.PublicInfo publicInfo = new Pelbevio.eTax.Common.Public.PublicInfo();
			publicInfo.AddOprLog("财务报表-小企业附注-存货披露-保存数据");
		}
		#endregion
        #region 附注-短期投资披露保存

		/// <summary>
		/// Saves five rows under header BDH 992, logged as the short-term investment disclosure
		/// note, using the same period rule as the other note sheets.
		/// </summary>
		private void SaveSheet2_Dqtzpl(FarPoint.Win.Spread.SheetView sheet)
		{
			int TemBDH = (int)sheet.Tag;
			string strSSSQ = string.Empty;
			if (PublicInfo.Sys_Comp.QYDM == 23) {
				strSSSQ = OD_SB_Date.YearString;
			} else {
				int sssqDW = PublicInfo.Sys_Comp.CW_YJNBZ;
				switch (sssqDW) {
					case 1:
						strSSSQ = OD_SB_Date.MonthString;
						break;
					case 2:
						strSSSQ = OD_SB_Date.SeasonString;
						break;
					case 3:
						strSSSQ = OD_SB_Date.YearString;
						break;
					default:
						strSSSQ = OD_SB_Date.MonthString;
						break;
				}
			}
			OD_BB_BSY bsyModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 992, strSSSQ);
			if (bsyModel == null) {
				OD_BB_BSY model = new OD_BB_BSY {
					NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
					BDH = 992,
					SSSQ = strSSSQ,
					LRSJ = DateTime.Now,
					QSSJ = string.Empty,
					JZSJ = string.Empty,
					SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, TemBDH)
				};
				BLLInstance.CreateOD_BB_BSY().Add(model);
				bsyModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 992, strSSSQ);
			}
			if (bsyModel != null) {
				bsyModel.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, TemBDH);
				BLLInstance.CreateOD_BB_BSY().Update(bsyModel);
				List<OD_CW_FZ_Dqtzp> lst = new List<OD_CW_FZ_Dqtzp>();
				// RowIndex 1 to 5 reads rows 3 to 7, columns 1 to 3, and LC equals RowIndex.
				for (int RowIndex = 1; RowIndex <= 5; RowIndex++) {
					OD_CW_FZ_Dqtzp model = new OD_CW_FZ_Dqtzp {
						BXH = bsyModel.BXH,
						LC = RowIndex,
						QMZMYE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[RowIndex + 2, 1].Text),
						QMSJ = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[RowIndex + 2, 2].Text),
						CE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[RowIndex + 2, 3].Text)
					};
					fpSpread1.StopCellEditing();
					lst.Add(model);
				}
				BLLInstance.CreateOD_CW_FZ_Dqtzp().DeleteAddTran(bsyModel.BXH, lst);
			}
			Pelbevio.eTax.Common.Public.PublicInfo publicInfo = new Pelbevio.eTax.Common.Public.PublicInfo();
			publicInfo.AddOprLog("财务报表-小企业附注-短期投资披露-保存数据");
		}
        #endregion
        #region 附注-固定资产披露保存
		/// <summary>
		/// Saves eight rows under header BDH 993, logged as the fixed asset disclosure note.
		/// Columns 1 to 3 map to YJ, LJZJ and QMZMJZ.
		/// </summary>
		private void SaveSheet3_Gdzcpl(FarPoint.Win.Spread.SheetView sheet)
		{
			int TemBDH = (int)sheet.Tag;
			string strSSSQ = string.Empty;
			if (PublicInfo.Sys_Comp.QYDM == 23) {
				strSSSQ = OD_SB_Date.YearString;
			} else {
				int sssqDW = PublicInfo.Sys_Comp.CW_YJNBZ;
				switch (sssqDW) {
					case 1:
						strSSSQ = OD_SB_Date.MonthString;
						break;
					case 2:
						strSSSQ = OD_SB_Date.SeasonString;
						break;
					case 3:
						strSSSQ = OD_SB_Date.YearString;
						break;
					default:
						strSSSQ = OD_SB_Date.MonthString;
						break;
				}
			}
			OD_BB_BSY bsyModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 993, strSSSQ);
			if (bsyModel == null) {
				OD_BB_BSY model = new OD_BB_BSY {
					NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
					BDH = 993,
					SSSQ = strSSSQ,
					LRSJ = DateTime.Now,
					QSSJ = string.Empty,
					JZSJ = string.Empty,
					SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, TemBDH)
				};
				BLLInstance.CreateOD_BB_BSY().Add(model);
				bsyModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 993, strSSSQ);
			}
			if (bsyModel != null) {
				bsyModel.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, TemBDH);
				BLLInstance.CreateOD_BB_BSY().Update(bsyModel);
				List<OD_CW_FZ_Gdzcpl> lst = new List<OD_CW_FZ_Gdzcpl>();
				// RowIndex 1 to 8 reads rows 3 to 10. For example, LC 8 comes from row 10.
				for (int RowIndex = 1; RowIndex <= 8; RowIndex++) {
					OD_CW_FZ_Gdzcpl model = new OD_CW_FZ_Gdzcpl {
						BXH = bsyModel.BXH,
						LC = RowIndex,
						YJ = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[RowIndex + 2, 1].Text),
						LJZJ = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[RowIndex + 2, 2].Text),
						QMZMJZ = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[RowIndex + 2, 3].Text)
					};
					fpSpread1.StopCellEditing();
					lst.Add(model);
				}
				BLLInstance.CreateOD_CW_FZ_Gdzcpl().DeleteAddTran(bsyModel.BXH, lst);
			}
			Pelbevio.eTax.Common.Public.PublicInfo publicInfo = new Pelbevio.eTax.Common.Public.PublicInfo();
			publicInfo.AddOprLog("财务报表-小企业附注-固定资产披露-保存数据");
		}
        #endregion
        #region 附注-利润分配表保存

		/// <summary>
		/// Saves 13 rows under header BDH 994, logged as the profit distribution note.
		/// </summary>
		private void SaveSheet4_Lrfpb(FarPoint.Win.Spread.SheetView sheet)
		{
			int TemBDH = (int)sheet.Tag;
			string strSSSQ = string.Empty;
			if (PublicInfo.Sys_Comp.QYDM == 23) {
				strSSSQ = OD_SB_Date.YearString;
			} else {
				int sssqDW = PublicInfo.Sys_Comp.CW_YJNBZ;
				switch (sssqDW) {
					case 1:
						strSSSQ = OD_SB_Date.MonthString;
						break;
					case 2:
						strSSSQ = OD_SB_Date.SeasonString;
						break;
					case 3:
						strSSSQ = OD_SB_Date.YearString;
						break;
					default:
						strSSSQ = OD_SB_Date.MonthString;
						break;
				}
			}
			OD_BB_BSY bsyModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 994, strSSSQ);
			if (bsyModel == null) {
				OD_BB_BSY model = new OD_BB_BSY {
					NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
					BDH = 994,
					SSSQ = strSSSQ,
					LRSJ = DateTime.Now,
					QSSJ = string.Empty,
					JZSJ = string.Empty,
					SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, TemBDH)
				};
				BLLInstance.CreateOD_BB_BSY().Add(model);
				bsyModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 994, strSSSQ);
			}
			if (bsyModel != null) {
				bsyModel.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, TemBDH);
				BLLInstance.CreateOD_BB_BSY().Update(bsyModel);
				List<OD_CW_FZ_Lrfpb> lst = new List<OD_CW_FZ_Lrfpb>();
				// Only columns 2 and 3 are read, into BNJE and SNJE. Column 1 of rows 3 to 15 is
				// not stored.
				for (int RowIndex = 1; RowIndex <= 13; RowIndex++) {
					OD_CW_FZ_Lrfpb model = new OD_CW_FZ_Lrfpb {
						BXH = bsyModel.BXH,
						LC = RowIndex,
						BNJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[RowIndex + 2, 2].Text),
						SNJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[RowIndex + 2, 3].Text)
					};
					fpSpread1.StopCellEditing();
					lst.Add(model);
				}
				BLLInstance.CreateOD_CW_FZ_Lrfpb().DeleteAddTran(bsyModel.BXH, lst);
			}
			Pelbevio.eTax.Common.Public.PublicInfo publicInfo = new Pelbevio.eTax.Common.Public.PublicInfo();
			publicInfo.AddOprLog("财务报表-小企业附注-利润分配表-保存数据");
		}
        #endregion
        #region 附注-应付职工薪酬明细表保存

		/// <summary>
		/// Saves 11 rows under header BDH 995, logged as the payroll payable detail note. Two
		/// amount columns are stored per row.
		/// </summary>
		private void SaveSheet5_Yfzgxcmxb(FarPoint.Win.Spread.SheetView sheet)
		{
			int TemBDH = (int)sheet.Tag;
			string strSSSQ = string.Empty;
			if (PublicInfo.Sys_Comp.QYDM == 23) {
				strSSSQ = OD_SB_Date.YearString;
			} else {
				int sssqDW = PublicInfo.Sys_Comp.CW_YJNBZ;
				switch (sssqDW) {
					case 1:
						strSSSQ = OD_SB_Date.MonthString;
						break;
					case 2:
						strSSSQ = OD_SB_Date.SeasonString;
						break;
					case 3:
						strSSSQ = OD_SB_Date.YearString;
						break;
					default:
						strSSSQ = OD_SB_Date.MonthString;
						break;
				}
			}
			OD_BB_BSY bsyModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 995, strSSSQ);
			if (bsyModel == null) {
				OD_BB_BSY model = new OD_BB_BSY {
					NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
					BDH = 995,
					SSSQ = strSSSQ,
					LRSJ = DateTime.Now,
					QSSJ = string.Empty,
					JZSJ = string.Empty,
					SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, TemBDH)
				};
				BLLInstance.CreateOD_BB_BSY().Add(model);
				bsyModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 995, strSSSQ);
			}
			if (bsyModel != null) {
				bsyModel.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, TemBDH);
				BLLInstance.CreateOD_BB_BSY().Update(bsyModel);
				List<OD_CW_FZ_Yfzgxcmxb> lst = new List<OD_CW_FZ_Yfzgxcmxb>();
				// RowIndex 1 to 11 reads rows 3 to 13. Column 1 goes to QMZMYE and column 2 to
				// NCZMYE.
				for (int RowIndex = 1; RowIndex <= 11; RowIndex++) {
					OD_CW_FZ_Yfzgxcmxb model = new OD_CW_FZ_Yfzgxcmxb {
						BXH = bsyModel.BXH,
						LC = RowIndex,
						QMZMYE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[RowIndex + 2, 1].Text),
						NCZMYE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[RowIndex + 2, 2].Text)
					};
					fpSpread1.StopCellEditing();
					lst.Add(model);
				}
				// Stores the 11-row list under the header's BXH, as the other sheets do.
				BLLInstance.CreateOD_CW_FZ_Yfzgxcmxb().DeleteAddTran(bsyModel.BXH, lst);
			}
			Pelbevio.eTax.Common.Public.PublicInfo publicInfo = new Pelbevio.eTax.Common.Public.PublicInfo();
			publicInfo.AddOprLog("财务报表-小企业附注-应付职工薪酬明细表-保存数据");
		}
        #endregion
	}

}
