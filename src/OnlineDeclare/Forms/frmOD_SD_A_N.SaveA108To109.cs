/*
 * Saves five annual enterprise income tax schedule sheets from the spreadsheet grid into the
 * database, one method per schedule. Each method looks up a header record (OD_BB_BSY) by the
 * company's taxpayer ID, a fixed form code and the period year string, and creates it if it is
 * missing. It then refreshes the header's SFGSJY from the form's formula state and reads the
 * sheet's data rows into model objects keyed by the header's BXH and a line number LC. It passes
 * that list to the schedule's DeleteAddTran and writes an operation log entry. The methods share
 * sv.Tag as the form number, OD_SB_Date.YearString as the period, pubXMLFileLst for the formula
 * lookup, and fpSpread1.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using NPOI;
using Ionic.Zlib;
using Ionic.Zip;

using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.DBUtility;

using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.Forms;
using Pelbevio.eTax.TaxService.ClassLib;

using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.Forms;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using FarPoint.Win;
using FarPoint.Win.Spread;

using BLLInstance = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
	public partial class frmOD_SD_A_N : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
	{
		/*境外所得纳税调整后所得明细表*/
		private void SaveSD_A_N_108010(SheetView sv)
		{
			// sv.Tag must hold a boxed int form number; any other tag value makes this cast throw
			// before anything is saved.
			int iFormNo = (int)sv.Tag;
			String sSSSQ = OD_SB_Date.YearString;
			// The header is found by three keys: the current company's NSRSBH, the fixed form code
			// for this schedule, and the year string, so each company has one header per schedule
			// per year.
			OD_BB_BSY OD_BB_BSY_model = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 40108010, sSSSQ);
			if (null == OD_BB_BSY_model)
			{
				OD_BB_BSY_model = new OD_BB_BSY()
				{
					NSRSBH = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH,
					BDH = 40108010,
					SSSQ = sSSSQ,
					LRSJ = DateTime.Now,
					QSSJ = String.Empty,
					JZSJ = String.Empty,
					SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iFormNo),
				};
				// The header is read back after Add so that the rows below use the BXH of the
				// stored record, not the BXH of the locally built object.
				BLLInstance.CreateOD_BB_BSY().Add(OD_BB_BSY_model);
				OD_BB_BSY_model = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 40108010, sSSSQ);
			}

			// If the read-back still returns null, no rows are written and no log entry is made.
			if (null != OD_BB_BSY_model)
			{
				// SFGSJY is recomputed here for both new and existing headers, so every save
				// refreshes it from the current formula state.
				OD_BB_BSY_model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iFormNo);
				BLLInstance.CreateOD_BB_BSY().Update(OD_BB_BSY_model);

				List<OD_SD_A_N_108010> dbOD_SD_A_N_108010_model_lst = new List<OD_SD_A_N_108010>();
				// Data rows start at sheet row 13, and the loop runs RowCount - 13 times. For
				// example, with RowCount 20, i runs from 1 to 7 and reads rows 13 to 19, which
				// ends at the last sheet row.
				for (int i = 1; i <= (sv.RowCount - 13); i++)
				{
					String GJDQ1 = String.Empty;
					// The final row (i equal to RowCount - 13) keeps an empty GJDQ1 and skips the
					// country lookup. Every other row stores the column 1 name joined to the gjdm
					// code found for that name.
					if (i != sv.RowCount - 13)
					{   //国家名称和代码的结构:中文名称|代码,如:阿尔巴尼亚|ALB
						GJDQ1 = sv.Cells[i + 12, 1].Text + "|" +
							BLLInstance.CreateOD_BB_DM_Country().GetModelMC(sv.Cells[i + 12, 1].Text).gjdm;
					}
					OD_SD_A_N_108010 dbOD_SD_A_N_108010_model = new OD_SD_A_N_108010()
					{
						BXH = OD_BB_BSY_model.BXH,
						LC = i,
						GJDQ1 = GJDQ1,
						FZJG2 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 12, 2].Text),
						GX3 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 12, 3].Text),
						LXSD4 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 12, 4].Text),
						ZJSD5 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 12, 5].Text),
						TXQ6 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 12, 6].Text),
						CC7 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 12, 7].Text),
						QT8 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 12, 8].Text),
						XJ9 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 12, 9].Text),
						ZJ10 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 12, 10].Text),
						JJ11 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 12, 11].Text),
						XS12 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 12, 12].Text),
						XJ13 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 12, 13].Text),
						JW14 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 12, 14].Text),
						JW15 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 12, 15].Text),
						JW16 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 12, 16].Text),
						JW17 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 12, 17].Text),
						JW18 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 12, 18].Text)
					};
					fpSpread1.StopCellEditing();
					dbOD_SD_A_N_108010_model_lst.Add(dbOD_SD_A_N_108010_model);
				}
				// The whole row list goes to DeleteAddTran together with the header's BXH, which
				// every row also carries.
				BLLInstance.CreateOD_SD_A_N_108010().DeleteAddTran(OD_BB_BSY_model.BXH, dbOD_SD_A_N_108010_model_lst);

				new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("企业所得税-OD_SD_A_N_108010-境外所得纳税调整后所得明细表");
			}
		}

		/// <summary>
		/// Follows the same header-then-rows flow under form code 40108020, but fills
		/// OD_SDSAN2019_A108020 models with explicit assignments instead of an initializer.
		/// </summary>
		private void SaveSD_A_N_108020(SheetView sv)
		{
			int iFormNo = (int)sv.Tag;
			String sSSSQ = OD_SB_Date.YearString;
			OD_BB_BSY OD_BB_BSY_model = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 40108020, sSSSQ);
			if (null == OD_BB_BSY_model)
			{
				OD_BB_BSY_model = new OD_BB_BSY()
				{
					NSRSBH = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH,
					BDH = 40108020,
					SSSQ = sSSSQ,
					LRSJ = DateTime.Now,
					QSSJ = String.Empty,
					JZSJ = String.Empty,
					SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iFormNo),
				};
				BLLInstance.CreateOD_BB_BSY().Add(OD_BB_BSY_model);
				OD_BB_BSY_model = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 40108020, sSSSQ);
			}

			if (null != OD_BB_BSY_model)
			{
				OD_BB_BSY_model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iFormNo);
				BLLInstance.CreateOD_BB_BSY().Update(OD_BB_BSY_model);

				List<OD_SDSAN2019_A108020> dbOD_SD_A_N_108020_model_lst = new List<OD_SDSAN2019_A108020>();
				// Data rows start at sheet row 6. For example, with RowCount 10, i runs from 1 to
				// 4 and reads rows 6 to 9, and the country lookup is skipped only for i = 4.
				for (int i = 1; i <= (sv.RowCount - 6); i++)
				{
					OD_SDSAN2019_A108020 dbOD_SD_A_N_108020_model = new OD_SDSAN2019_A108020();
					dbOD_SD_A_N_108020_model.BXH = OD_BB_BSY_model.BXH;
					dbOD_SD_A_N_108020_model.LC = i;
					if (i != sv.RowCount - 6)
					{
						// GJDQ stores the "name|code" pair, as in the other country schedules.
						dbOD_SD_A_N_108020_model.GJDQ = sv.Cells[i + 5, 1].Text + "|" + BLLInstance.CreateOD_BB_DM_Country().GetModelMC(sv.Cells[i + 5, 1].Text).gjdm;//国家名称和代码的结构:中文名称|代码,如:阿尔巴尼亚|ALB
						// GJDQDM stores the code alone. The lookup runs a second time for the same
						// name.
						dbOD_SD_A_N_108020_model.GJDQDM = BLLInstance.CreateOD_BB_DM_Country().GetModelMC(sv.Cells[i + 5, 1].Text).gjdm;
					}
					// Columns 2 to 5 fill the FSJKSEDMB fields and columns 6 to 9 fill the
					// SJKSEDMB fields, numbered to match their column.
					dbOD_SD_A_N_108020_model.FSJKSEDMB2 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 2].Text);
					dbOD_SD_A_N_108020_model.FSJKSEDMB3 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 3].Text);
					dbOD_SD_A_N_108020_model.FSJKSEDMB4 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 4].Text);
					dbOD_SD_A_N_108020_model.FSJKSEDMB5 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 5].Text);
					dbOD_SD_A_N_108020_model.SJKSEDMB6 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 6].Text);
					dbOD_SD_A_N_108020_model.SJKSEDMB7 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 7].Text);
					dbOD_SD_A_N_108020_model.SJKSEDMB8 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 8].Text);
					dbOD_SD_A_N_108020_model.SJKSEDMB9 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 9].Text);
					fpSpread1.StopCellEditing();
					dbOD_SD_A_N_108020_model_lst.Add(dbOD_SD_A_N_108020_model);
				}
				// The header's BXH and the full list go to the A108020 business object's
				// DeleteAddTran.
				BLLInstance.CreateOD_SDSAN2019_A108020().DeleteAddTran(OD_BB_BSY_model.BXH, dbOD_SD_A_N_108020_model_lst);

				new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("企业所得税-OD_SD_A_N_108010-境外所得纳税调整后所得明细表");
			}
		}

		/*跨年度结转抵免境外所得税明细表*/
		private void SaveSD_A_N_108030(SheetView sv)
		{
			int iFormNo = (int)sv.Tag;
			String sSSSQ = OD_SB_Date.YearString;
			// This method uses form code 40108030 and otherwise follows the same header lookup,
			// create and read-back steps as the other schedules.
			OD_BB_BSY OD_BB_BSY_model = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 40108030, sSSSQ);
			if (null == OD_BB_BSY_model)
			{
				OD_BB_BSY_model = new OD_BB_BSY()
				{
					NSRSBH = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH,
					BDH = 40108030,
					SSSQ = sSSSQ,
					LRSJ = DateTime.Now,
					QSSJ = String.Empty,
					JZSJ = String.Empty,
					SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iFormNo),
				};
				BLLInstance.CreateOD_BB_BSY().Add(OD_BB_BSY_model);
				OD_BB_BSY_model = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 40108030, sSSSQ);
			}

			if (null != OD_BB_BSY_model)
			{
				OD_BB_BSY_model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iFormNo);
				BLLInstance.CreateOD_BB_BSY().Update(OD_BB_BSY_model);

				List<OD_SD_A_N_108030> dbOD_SD_A_N_108030_model_lst = new List<OD_SD_A_N_108030>();
				// Data rows start at sheet row 7. The last iteration (i = RowCount - 7) leaves
				// GJDQ empty, and every earlier row gets a "name|code" value.
				for (int i = 1; i <= sv.RowCount - 7; i++)
				{
					String GJDQ = String.Empty;
					if (i != (sv.RowCount - 7))
					{
						GJDQ = sv.Cells[i + 6, 1].Text + "|" +
							BLLInstance.CreateOD_BB_DM_Country().GetModelMC(sv.Cells[i + 6, 1].Text).gjdm;
					}
					OD_SD_A_N_108030 dbOD_SD_A_N_108030_model = new OD_SD_A_N_108030()
					{
						BXH = OD_BB_BSY_model.BXH,
						LC = i,
						GJDQ = GJDQ,
						QWU = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 2].Text),
						QSI = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 3].Text),
						QSAN = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 4].Text),
						QER = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 5].Text),
						QYI = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 6].Text),
						QXJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 7].Text),
						BWU = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 8].Text),
						BSI = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 9].Text),
						BSAN = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 10].Text),
						BER = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 11].Text),
						BYI = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 12].Text),
						BXJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 13].Text),
						JSI = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 14].Text),
						JSAN = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 15].Text),
						JER = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 16].Text),
						JYI = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 17].Text),
						JBN = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 18].Text),
						JXJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 19].Text)
					};
					fpSpread1.StopCellEditing();
					dbOD_SD_A_N_108030_model_lst.Add(dbOD_SD_A_N_108030_model);
				}
				// All rows are handed over in one call with the header's BXH.
				BLLInstance.CreateOD_SD_A_N_108030().DeleteAddTran(OD_BB_BSY_model.BXH, dbOD_SD_A_N_108030_model_lst);

				new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("企业所得税-OD_SD_A_N_108030-跨年度结转抵免境外所得税明细表");
			}
		}

		/// <summary>
		/// Uses form code 40109000 and saves a single amount column of a fixed-length schedule.
		/// </summary>
		private void SaveSD_A_N_109000(SheetView sv)
		{
			int iFormNo = (int)sv.Tag;
			String sSSSQ = OD_SB_Date.YearString;
			OD_BB_BSY OD_BB_BSY_model = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 40109000, sSSSQ);
			if (null == OD_BB_BSY_model)
			{
				OD_BB_BSY_model = new OD_BB_BSY()
				{
					NSRSBH = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH,
					BDH = 40109000,
					SSSQ = sSSSQ,
					LRSJ = DateTime.Now,
					QSSJ = String.Empty,
					JZSJ = String.Empty,
					SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iFormNo),
				};
				BLLInstance.CreateOD_BB_BSY().Add(OD_BB_BSY_model);
				OD_BB_BSY_model = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 40109000, sSSSQ);
			}

			if (null != OD_BB_BSY_model)
			{
				OD_BB_BSY_model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iFormNo);
				BLLInstance.CreateOD_BB_BSY().Update(OD_BB_BSY_model);

				List<OD_SD_A_N_109000> dbOD_SD_A_N_109000_model_lst = new List<OD_SD_A_N_109000>();
				// Unlike the other methods, the row count here is fixed at 17 and does not depend
				// on sv.RowCount: i runs from 1 to 17, reading sheet rows 3 to 19 from column 2
				// into JE.
				for (int i = 1; i <= 17; i++)
				{
					OD_SD_A_N_109000 dbOD_SD_A_N_109000_model = new OD_SD_A_N_109000()
					{
						BXH = OD_BB_BSY_model.BXH,
						LC = i,
						JE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 2, 2].Text)
					};
					fpSpread1.StopCellEditing();
					dbOD_SD_A_N_109000_model_lst.Add(dbOD_SD_A_N_109000_model);
				}
				// The seventeen rows with LC 1 to 17 are passed to DeleteAddTran under the
				// header's BXH.
				BLLInstance.CreateOD_SD_A_N_109000().DeleteAddTran(OD_BB_BSY_model.BXH, dbOD_SD_A_N_109000_model_lst);

				new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("企业所得税-OD_SD_A_N_109000-跨地区经营汇总纳税企业年度分摊企业所得税明细表");
			}
		}

		/*跨地区经营汇总纳税企业分支机构企业所得税分配表*/
		private void SaveSD_A_N_109010(SheetView sv)
		{
			int iFormNo = (int)sv.Tag;
			String sSSSQ = OD_SB_Date.YearString;
			// This schedule, under form code 40109010, has two row types: one head-office row and
			// a variable number of branch rows.
			OD_BB_BSY OD_BB_BSY_model = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 40109010, sSSSQ);
			if (null == OD_BB_BSY_model)
			{
				OD_BB_BSY_model = new OD_BB_BSY()
				{
					NSRSBH = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH,
					BDH = 40109010,
					SSSQ = sSSSQ,
					LRSJ = DateTime.Now,
					QSSJ = String.Empty,
					JZSJ = String.Empty,
					SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iFormNo),
				};
				BLLInstance.CreateOD_BB_BSY().Add(OD_BB_BSY_model);
				OD_BB_BSY_model = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 40109010, sSSSQ);
			}

			if (null != OD_BB_BSY_model)
			{
				OD_BB_BSY_model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iFormNo);
				BLLInstance.CreateOD_BB_BSY().Update(OD_BB_BSY_model);

				List<OD_SD_A_N_109010_1> dbOD_SD_A_N_109010_model_lst = new List<OD_SD_A_N_109010_1>();
				List<OD_SD_A_N_109010_2> dbOD_SD_A_N_109010_2_model_lst = new List<OD_SD_A_N_109010_2>();
				// The head-office record always takes LC 1. Its taxpayer ID and name come from
				// Sys_Comp, not from the sheet, and its amounts come from row 5, columns 0, 3, 5
				// and 7.
				OD_SD_A_N_109010_1 dbOD_SD_A_N_109010_1_model = new OD_SD_A_N_109010_1()
				{
					BXH = OD_BB_BSY_model.BXH,
					LC = 1,
					NSRSBH = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH,
					ZJGMC = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRMC,
					YNSDS = OD_DataConvert.GetDecimalFromCellText(sv.Cells[5, 0].Text),
					ZJGFT = OD_DataConvert.GetDecimalFromCellText(sv.Cells[5, 3].Text),
					ZJGCZ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[5, 5].Text),
					FZJGFT = OD_DataConvert.GetDecimalFromCellText(sv.Cells[5, 7].Text)
				};
				fpSpread1.StopCellEditing();
				dbOD_SD_A_N_109010_model_lst.Add(dbOD_SD_A_N_109010_1_model);
				// Branch rows start at sheet row 8. For example, with RowCount 12, i runs from 1
				// to 4 over rows 8 to 11.
				for (int i = 1; i <= sv.RowCount - 8; i++)
				{
					OD_SD_A_N_109010_2 dbOD_SD_A_N_109010_2_model = new OD_SD_A_N_109010_2();
					// The last iteration stores empty NSRSBH and FZJGMC values. Earlier rows take
					// the branch ID and name from columns 1 and 2.
					if (i == (sv.RowCount - 8))
					{
						dbOD_SD_A_N_109010_2_model.NSRSBH = String.Empty;
						dbOD_SD_A_N_109010_2_model.FZJGMC = String.Empty;
					}
					else
					{
						dbOD_SD_A_N_109010_2_model.NSRSBH = sv.Cells[i + 7, 1].Text;
						dbOD_SD_A_N_109010_2_model.FZJGMC = sv.Cells[i + 7, 2].Text;
					}
					dbOD_SD_A_N_109010_2_model.BXH = OD_BB_BSY_model.BXH;
					// LC is i + 1 so that branch numbering continues after the head office's LC 1.
					// The first branch gets LC 2.
					dbOD_SD_A_N_109010_2_model.LC = i + 1;
					dbOD_SD_A_N_109010_2_model.YYSR = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 3].Text);
					dbOD_SD_A_N_109010_2_model.ZGXC = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 4].Text);
					dbOD_SD_A_N_109010_2_model.ZCZE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 5].Text);
					// FPBL is capped at 1. A cell value of 1.25 is stored as 1, while 0.4 is
					// stored unchanged, and values of 1 or below, including negatives, pass
					// through as parsed.
					if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 6].Text) > 1.0M)
					{
						dbOD_SD_A_N_109010_2_model.FPBL = 1;
					}
					else
					{
						dbOD_SD_A_N_109010_2_model.FPBL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 6].Text);
					}

					dbOD_SD_A_N_109010_2_model.FPSDS = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 7].Text);
					fpSpread1.StopCellEditing();
					dbOD_SD_A_N_109010_2_model_lst.Add(dbOD_SD_A_N_109010_2_model);
				}
				// The head-office list and the branch list go to DeleteAddTran together, both tied
				// to the same BXH.
				BLLInstance.CreateOD_SD_A_N_109010().DeleteAddTran(OD_BB_BSY_model.BXH, dbOD_SD_A_N_109010_model_lst, dbOD_SD_A_N_109010_2_model_lst);

				new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("企业所得税-OD_SD_A_N_109010-企业所得税汇总纳税分支机构所得税分配表-保存数据");
			}
		}
	}
}
