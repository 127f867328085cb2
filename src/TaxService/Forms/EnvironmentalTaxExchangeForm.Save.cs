/*
 * Persists three environmental-tax collection sheets from the fpSpread1 grid. Each save method
 * follows the same order. It finds or creates the submission-status record (TS_BB_BSY) for its
 * form number and the period in strSQ, refreshes that record's SFGSJY value, builds one header row
 * (TS_DSSBB_MAIN) and a list of detail rows from sheet cells, replaces the stored rows keyed by
 * the record's BXH through DeleteAddTran, logs the operation and redraws the status display. The
 * methods share form state: strSQ, sq_q, sq_z, pubXMLFileLst and fpSpread1.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.BLL;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.BLLFactory;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxService;
using TS_BB_BSY = Pelbevio.eTax.TaxService.Model.TS_BB_BSY;
using TS_DSSBB_MAIN = Pelbevio.eTax.TaxService.Model.TS_DSSBB_MAIN;
using TS_HBS_10121022 = Pelbevio.eTax.TaxService.Model.TS_HBS_10121022;
using TS_HBS_10121023 = Pelbevio.eTax.TaxService.Model.TS_HBS_10121023;



namespace Pelbevio.eTax.TaxService.Forms
{
	public partial class frmTS_HBS_CJB : System.Windows.Forms.Form, IFormState, ITS_SB_DeclareState
	{
		/// <summary>
		/// Header cells are read from sheet, but the row count and every detail row come from
		/// fpSpread1.ActiveSheet, so both refer to the same grid only when the caller passes the
		/// active sheet.
		/// </summary>
		private void SaveTS_HBS_10121021(SheetView sheet)
		{
			// sheet.Tag must hold a boxed int, or this cast throws; the value selects the sheet's
			// entry in pubXMLFileLst for Get_FormulaEn.
			int intSheetTag = (int)sheet.Tag;
			// The status record is keyed by the company's G3_djxh, the form number 10121021 and
			// the period strSQ, so each form and period has its own record.
			TS_BB_BSY bDHMode = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 10121021, strSQ);
			// The inserted object gets no BXH here, so the BXH used below comes from the re-read
			// after Add.
			if (bDHMode == null)
			{
				//没有报送记录,先insert报送记录							
				TS_BB_BSY objBSY = new TS_BB_BSY
				{
					NSRSBH =PublicInfo.Sys_Comp.NSRSBH,
					BDH =10121021,
					SSSQ = strSQ,
                    LRSJ =DateTime.Now,
					QSSJ =string.Empty,
					JZSJ =string.Empty,
					SFGSJY =FpSOperater.Get_FormulaEn(pubXMLFileLst, intSheetTag),
					DJXH =PublicInfo.Sys_Comp.G3_djxh
				};
				//保存报送表
				BLLInstance.CreateTS_BB_BSY().Add(objBSY);
				//重新获取一次，让后续处理拿到正确的值。
				bDHMode = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 10121021, strSQ);

			}

			// If the re-read still finds nothing, the method returns without saving, logging or
			// redrawing anything.
			if (bDHMode != null)
			{
				// SFGSJY is recomputed on every save, so an existing record picks up the current
				// formula setting, not the one stored when it was created.
				bDHMode.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, intSheetTag);
				//更新报送状态
				BLLInstance.CreateTS_BB_BSY().Update(bDHMode);

				#region 主表信息
				//主表信息
				List<TS_DSSBB_MAIN> lstMain = new List<TS_DSSBB_MAIN>();
				TS_DSSBB_MAIN objMain = new TS_DSSBB_MAIN();
				// This commit runs before any cell is read, so the values below include a cell the
				// user is still typing in.
				fpSpread1.StopCellEditing();
				// tbrq comes from row RowCount-2, column 6. If the trimmed text is shorter than 10
				// characters, today's date in yyyyMMdd is used. Otherwise characters 0–3, 5–6 and
				// 8–9 are joined, so text shaped yyyy-MM-dd becomes yyyyMMdd. sljg calls ToString
				// on the Tag of cell [2,2], so that Tag must be set.
				objMain = new TS_DSSBB_MAIN
				{
					bxh = bDHMode.BXH,
					lc = 1,
					bdh = 30088021,
					glbm =PublicInfo.Sys_Comp.NSRSBH.ToString(),
					nsrsbh =PublicInfo.Sys_Comp.NSRSBH.ToString(),
					nsrmc =PublicInfo.Sys_Comp.NSRMC.ToString(),
					xmdm = "",
					xmmc = "",
					sqq = sq_q,
					sqz = sq_z,
					tbrq = sheet.Cells[fpSpread1.ActiveSheet.RowCount - 2, 6].Text.Trim().Length < 10 ? DateTime.Now.ToString("yyyyMMdd") : sheet.Cells[fpSpread1.ActiveSheet.RowCount - 2, 6].Text.Trim().Substring(0, 4) + sheet.Cells[fpSpread1.ActiveSheet.RowCount - 2, 6].Text.Trim().Substring(5, 2) + sheet.Cells[fpSpread1.ActiveSheet.RowCount - 2, 6].Text.Trim().Substring(8, 2),
					nsrlb = "",
					zclx = "",
					hy =PublicInfo.Sys_Comp.HYDM,
					sfzjlx = "",
					sfzjmc = "",
					sfzjhm = "",
					lxr = sheet.Cells[2, 7].Text.Trim(),
					lxfs = sheet.Cells[2, 10].Text.Trim(),
					nsrdz = "",
					xmdz = "",
					yzbm = "",
					khyh = "",
					yhzh = "",
					zgbm = "",
					sfqswp = "",
					ksmj = 0,
					zyczmj = 0,
					ysmj = 0,
					ptysmj = 0,
					fptysmj = 0,
					qtysmj = 0,
					sbclsl = 0,
					sbcbsl = 0,
					sgsl = 0,
					sgjk = 0,
					qccjlx = 0,
					yslxzj = 0,
					bsqr = "",
					sqr = "",
					bsqrdz = "",
					smr = "",
					bsry = "",
					cwfzr = "",
					fddbr = sheet.Cells[2, 12].Text.Trim(),
					fddbrlxdh = "",
					dlr = sheet.Cells[1, 12].Text.Trim(),
					dlrsfzh = sheet.Cells[1, 17].Text.Trim(),
					dlrdz = sheet.Cells[2, 17].Text.Trim(),
					jbr = sheet.Cells[fpSpread1.ActiveSheet.RowCount - 2, 2].Text.Trim(),
					jbrlxdh = "",
					dlrgz = "",
					slr = sheet.Cells[fpSpread1.ActiveSheet.RowCount - 2, 14].Text.Trim(),
					slrq = sheet.Cells[fpSpread1.ActiveSheet.RowCount - 2, 18].Text.Trim(),
					sljg = sheet.Cells[2, 2].Tag.ToString(),
					bz = sheet.Cells[2, 2].Text.Trim()					
				};
				// Commits any cell still being edited. It also runs before the cells above are read, so
				// an unfinished edit in a header cell is included.
				fpSpread1.StopCellEditing();
				lstMain.Add(objMain);
				#endregion 

				// Detail records are collected first and written in one DeleteAddTran call after
				// the loop.
				List<TaxSourceRecord> lstCaiJiJiBenXX = new List<TaxSourceRecord>();

				SheetView sv = fpSpread1.ActiveSheet;
				// Rows 5 through RowCount-5 inclusive hold detail data; the rows above and the
				// last four rows are skipped. With RowCount 20, rows 5..15 give 11 records.
				for (int i = 5; i <= sv.RowCount - 5; i++)
				{
					// The "0" defaults give Convert.ToDecimal a parseable value when the
					// longitude/latitude cells are not read.
					string jd = "0";
					string jdmc = "";
					string wd = "0";
					string wdmc = "";

					// When this branch runs, the cell's Tag must be set, because ToString is
					// called on it. The Tag supplies the stored code and the Text supplies the
					// display name.
					if (sv.Cells[i, 13].Text != ""||sv.Cells[i, 13].Text!=string.Empty)
					{
						// The Tag string is later parsed by Convert.ToDecimal, so a non-numeric
						// Tag throws FormatException.
						jd = sv.Cells[i, 13].Tag.ToString();
						jdmc = sv.Cells[i, 13].Text.ToString();
					}

					if (sv.Cells[i, 14].Text != "" || sv.Cells[i, 14].Text != string.Empty)
					{
						wd = sv.Cells[i, 14].Tag.ToString();
						wdmc = sv.Cells[i, 14].Text.ToString();
					}

					// LC = i - 4 numbers the records by sheet position: row 5 gives LC 1, row 6
					// gives LC 2.
					TaxSourceRecord objCaiJiJiBenXX = new TaxSourceRecord();
					objCaiJiJiBenXX = new TaxSourceRecord
					{
						BXH = bDHMode.BXH,
						LC = i - 4,
						PWXKZBH = sv.Cells[i, 0].Text.Trim(),
						SCJYCSDZ = sv.Cells[i, 1].Text.Trim(),
						XKZYXQXQ = sv.Cells[i, 2].Text,
						XKZYXQXZ = sv.Cells[i, 3].Text,
						PFKDL = sv.Cells[i, 4].Text.Trim(),
						SYBH = sv.Cells[i, 5].Text.Trim(),
						SYYXQXQ = sv.Cells[i, 6].Text.Trim(),
						SYYXQXZ = sv.Cells[i, 7].Text.Trim(),
						PFKBH = sv.Cells[i, 8].Text.Trim(),
						PFKMC = sv.Cells[i, 9].Text.Trim(),
						XZQH = sv.Cells[i, 10].Tag.ToString(),
						YL1 = sv.Cells[i, 10].Text.ToString(),
						JDXZ = sv.Cells[i, 11].Tag.ToString(),
						YL2 = sv.Cells[i, 11].Text.ToString(),
						PFKWZ = sv.Cells[i, 12].Text.Trim(),
						JD_MC = jdmc,
						JD = Convert.ToDecimal(jd),
						WD_MC = wdmc,
						WD = Convert.ToDecimal(wd),
						PFFS = sv.Cells[i, 15].Text.Trim(),
						PSQX = sv.Cells[i, 16].Text.Trim(),
						XKZGKYQ = sv.Cells[i, 17].Text.Trim(),
						DQWRWPFKLB = sv.Cells[i, 18].Text.Trim(),
						HJBHZGBM = sv.Cells[i, 19].Tag.ToString(),
						YL3 = sv.Cells[i, 19].Text.Trim(),
						ZGSWJ = sv.Cells[i, 20].Tag.ToString()
					};
					fpSpread1.StopCellEditing();
					lstCaiJiJiBenXX.Add(objCaiJiJiBenXX);
				}
				//批量保存数据  
				BLLInstance.CreateTS_HBS_10121021().DeleteAddTran(bDHMode.BXH, lstCaiJiJiBenXX);

				//批量保存数据  
				BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(bDHMode.BXH, lstMain);

				// The log entry is written only after both DeleteAddTran calls return.
				Pelbevio.eTax.Common.Public.PublicInfo objPub = new Pelbevio.eTax.Common.Public.PublicInfo();
				objPub.AddOprLog("信息采集-环保税-环境保护税基础信息采集表-保存数据");

				// Redraws the submission-status display for period strSQ once the new data is
				// stored.
				FpSOperater.DisplayBBZT(fpSpread1, strSQ);
			}
		}

		/// <summary>
		/// The header row for this sheet carries only identity, period and industry values; every
		/// other header field is blank or zero.
		/// </summary>
		private void SaveTS_HBS_10121022(SheetView sheet)
		{
			int intSheetTag = (int)sheet.Tag;
			// Same lookup as the other save methods, keyed here by form number 10121022.
			TS_BB_BSY bDHMode = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 10121022, strSQ);

			// A new record is inserted and re-read so that BXH is available for the header and
			// detail rows.
			if (bDHMode == null)
			{
				//没有报送记录,先insert报送记录							
				TS_BB_BSY objBSY = new TS_BB_BSY
				{
					NSRSBH =PublicInfo.Sys_Comp.NSRSBH,
					BDH =10121022,
					SSSQ = strSQ,
					LRSJ =DateTime.Now,
					QSSJ =string.Empty,
					JZSJ =string.Empty,
					SFGSJY =FpSOperater.Get_FormulaEn(pubXMLFileLst, intSheetTag),
					DJXH =PublicInfo.Sys_Comp.G3_djxh
				};
				//保存报送表
				BLLInstance.CreateTS_BB_BSY().Add(objBSY);
				//重新获取一次，让后续处理拿到正确的值。
				bDHMode = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 10121022, strSQ);

			}

			// A failed re-read skips the whole save.
			if (bDHMode != null)
			{
				// SFGSJY is refreshed on every save, as in the other sheets.
				bDHMode.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, intSheetTag);
				//更新报送状态
				BLLInstance.CreateTS_BB_BSY().Update(bDHMode);

				#region 主表信息
				//主表信息
				List<TS_DSSBB_MAIN> lstMain = new List<TS_DSSBB_MAIN>();
				TS_DSSBB_MAIN objMain = new TS_DSSBB_MAIN();
				objMain = new TS_DSSBB_MAIN
				{
					bxh = bDHMode.BXH,
					lc = 1,
					bdh = 30088022,
					glbm =PublicInfo.Sys_Comp.NSRSBH.ToString(),
					nsrsbh =PublicInfo.Sys_Comp.NSRSBH.ToString(),
					nsrmc =PublicInfo.Sys_Comp.NSRMC.ToString(),
					xmdm = "",
					xmmc = "",
					sqq = sq_q,
					sqz = sq_z,
					tbrq = "",
					nsrlb = "",
					zclx = "",
					hy =PublicInfo.Sys_Comp.HYDM,
					sfzjlx = "",
					sfzjmc = "",
					sfzjhm = "",
					lxr = "",
					lxfs = "",
					nsrdz = "",
					xmdz = "",
					yzbm = "",
					khyh = "",
					yhzh = "",
					zgbm = "",
					sfqswp = "",
					ksmj = 0,
					zyczmj = 0,
					ysmj = 0,
					ptysmj = 0,
					fptysmj = 0,
					qtysmj = 0,
					sbclsl = 0,
					sbcbsl = 0,
					sgsl = 0,
					sgjk = 0,
					qccjlx = 0,
					yslxzj = 0,
					bsqr = "",
					sqr = "",
					bsqrdz = "",
					smr = "",
					bsry = "",
					cwfzr = "",
					fddbr = "",
					fddbrlxdh = "",
					dlr = "",
					dlrsfzh = "",
					dlrdz = "",
					jbr = "",
					jbrlxdh = "",
					dlrgz = "",
					slr = "",
					slrq = "",
					sljg = "",
					bz = ""
				};
				// Commits any pending edit before the detail rows are read.
				fpSpread1.StopCellEditing();
				lstMain.Add(objMain);
				#endregion

				List<TS_HBS_10121022> lstEdt = new List<TS_HBS_10121022>();

				// Detail rows start at row 4 and run to the last row, RowCount-1, with no footer
				// rows excluded. With RowCount 10, rows 4..9 give 6 records.
				int i = 4;
				SheetView sv = fpSpread1.ActiveSheet;
				for (; i <= sv.RowCount - 1; i++)
				{
                    TS_HBS_10121022 objCaiJiJiBenXX = new TS_HBS_10121022();
                    // LC is parsed from the column 0 text through TS_DataConvert rather than taken
                    // from the row position, so the sheet's own numbering decides LC. Columns 5
                    // and 6 each give two fields: the Tag is stored as ZSPM/ZSZM and the Text as
                    // YL1/YL2.
                    objCaiJiJiBenXX = new TS_HBS_10121022
					{
						BXH = bDHMode.BXH,
						LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 0].Text),
						PFKDL = sv.Cells[i, 1].Text.Trim(),
						SYBH = sv.Cells[i, 2].Text.Trim(),
						PFKBH = sv.Cells[i, 3].Text.Trim(),
						PFKMC = sv.Cells[i, 4].Text.Trim(),
						YL1 = sv.Cells[i, 5].Text.ToString(),
						ZSPM = sv.Cells[i, 5].Tag.ToString(),
						YL2 = sv.Cells[i, 6].Text.ToString(),
						ZSZM = sv.Cells[i, 6].Tag.ToString(),
						XKPFNDXZ = TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 7].Text.Trim()),
						BZPFXZ_ZXBZ = sv.Cells[i, 8].Text.Trim(),
						BZPFXZ_BZNDZ = TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 9].Text.Trim()),
						WRWPFLJSFF = sv.Cells[i, 10].Text.Trim()						
					};
					fpSpread1.StopCellEditing();
					lstEdt.Add(objCaiJiJiBenXX);

				}

				//批量保存数据  
				BLLInstance.CreateTS_HBS_10121022().DeleteAddTran(bDHMode.BXH, lstEdt);

				// The header list is replaced after the detail list; both are keyed by the same
				// BXH.
				BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(bDHMode.BXH, lstMain);

				Pelbevio.eTax.Common.Public.PublicInfo objPub = new Pelbevio.eTax.Common.Public.PublicInfo();
				objPub.AddOprLog("信息采集-环保税-大气、水污染物基础信息采集表-保存数据");

				// Refreshes the status display for strSQ after both lists are stored.
				FpSOperater.DisplayBBZT(fpSpread1, strSQ);
			}

		}

		/// <summary>
		/// This sheet holds five sections. Their row ranges come from Return_10121023, and each
		/// record is tagged by section in LB.
		/// </summary>
		private void SaveTS_HBS_10121023(SheetView sheet)
		{
			int intSheetTag = (int)sheet.Tag;
			// Same lookup, keyed by form number 10121023.
			TS_BB_BSY bDHMode = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 10121023, strSQ);

			if (bDHMode == null)
			{
				//没有报送记录,先insert报送记录							
				TS_BB_BSY objBSY = new TS_BB_BSY
				{
					NSRSBH =PublicInfo.Sys_Comp.NSRSBH,
					BDH =10121023,
					SSSQ = strSQ,
					LRSJ =DateTime.Now,
					QSSJ =string.Empty,
					JZSJ =string.Empty,
					SFGSJY =FpSOperater.Get_FormulaEn(pubXMLFileLst, intSheetTag),
					DJXH =PublicInfo.Sys_Comp.G3_djxh
				};
				//保存报送表
				BLLInstance.CreateTS_BB_BSY().Add(objBSY);
				//重新获取一次，让后续处理拿到正确的值。
				bDHMode = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 10121023, strSQ);

			}

			// Nothing is saved if no status record can be found or created.
			if (bDHMode != null)
			{
				bDHMode.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, intSheetTag);
				//更新报送状态
				BLLInstance.CreateTS_BB_BSY().Update(bDHMode);

				#region 主表信息
				//主表信息
				List<TS_DSSBB_MAIN> lstMain = new List<TS_DSSBB_MAIN>();
				TS_DSSBB_MAIN objMain = new TS_DSSBB_MAIN();
				// Agent fields come from row 3. jbr and jbrlxdh call ToString on the Tags of cells
				// [3,2] and [3,6], the same cells whose Text fills dlr and dlrsfzh, so those Tags
				// must be set.
				objMain = new TS_DSSBB_MAIN
				{
					bxh = bDHMode.BXH,
					lc = 1,
					bdh = 30088023,
					glbm =PublicInfo.Sys_Comp.NSRSBH.ToString(),
					nsrsbh =PublicInfo.Sys_Comp.NSRSBH.ToString(),
					nsrmc =PublicInfo.Sys_Comp.NSRMC.ToString(),
					xmdm = "",
					xmmc = "",
					sqq = sq_q,
					sqz = sq_z,
					tbrq = "",
					nsrlb = "",
					zclx = "",
					hy =PublicInfo.Sys_Comp.HYDM,
					sfzjlx = "",
					sfzjmc = "",
					sfzjhm = "",
					lxr = "",
					lxfs = "",
					nsrdz = "",
					xmdz = "",
					yzbm = "",
					khyh = "",
					yhzh = "",
					zgbm = "",
					sfqswp = "",
					ksmj = 0,
					zyczmj = 0,
					ysmj = 0,
					ptysmj = 0,
					fptysmj = 0,
					qtysmj = 0,
					sbclsl = 0,
					sbcbsl = 0,
					sgsl = 0,
					sgjk = 0,
					qccjlx = 0,
					yslxzj = 0,
					bsqr = "",
					sqr = "",
					bsqrdz = "",
					smr = "",
					bsry = "",
					cwfzr = "",
					fddbr = "",
					fddbrlxdh = "",
					dlr = sheet.Cells[3, 2].Text.Trim(),
					dlrsfzh = sheet.Cells[3, 6].Text.Trim(),
					dlrdz = sheet.Cells[3, 9].Text.Trim(),
					jbr = sheet.Cells[3, 2].Tag.ToString(),
					jbrlxdh = sheet.Cells[3, 6].Tag.ToString(),
					dlrgz = "",
					slr = "",
					slrq = "",
					sljg = "",
					bz = ""
				};
				fpSpread1.StopCellEditing();
				lstMain.Add(objMain);
				#endregion

				List<TS_HBS_10121023> lstEdt = new List<TS_HBS_10121023>();

				SheetView sv = fpSpread1.ActiveSheet;

				// Row k of intValue gives the inclusive first and last sheet rows of section k,
				// for k = 0..4. If intValue[1,*] is {12, 15}, rows 12..15 become four LB "1"
				// records with LC 12..15. A start greater than its end adds nothing for that
				// section.
				int[,] intValue = (int[,])Return_10121023();

				#region 跨省（区、市）转移的一般工业固态废物清单

				// In this sheet LC is the sheet row index itself, not a position counted from the
				// first detail row.
				int intXh = intValue[0, 0];

				for (; intXh <= intValue[0, 1]; intXh++)
				{
					TS_HBS_10121023 objCaiJiJiBenXX = new TS_HBS_10121023();
					// The ZSPM code is read from the Tag of column 3, while ZSZM comes from the
					// Text of column 5.
					objCaiJiJiBenXX = new TS_HBS_10121023
					{
						BXH = bDHMode.BXH,
						LC = intXh,
						LB = "0",
						GTFW_XH = sv.Cells[intXh, 2].Text.Trim(),
						GTFW_ZSPM = sv.Cells[intXh, 3].Tag.ToString(),
						GTFW_ZSZM = sv.Cells[intXh, 5].Text.ToString(),
						GTFW_YL1 = sv.Cells[intXh, 3].Text.Trim(),
						GTFW_GTFWMS = sv.Cells[intXh, 7].Text.Trim()						
					};
					fpSpread1.StopCellEditing();
					lstEdt.Add(objCaiJiJiBenXX);

				}
				#endregion

				#region 合规综合利用一般工业固体废物情况
				intXh = intValue[1, 0];

				for (; intXh <= intValue[1, 1]; intXh++)
				{
					TS_HBS_10121023 objCaiJiJiBenXX = new TS_HBS_10121023();
					// In the LB "1" section, the Tags of columns 5 and 6 give the ZSPM/ZSZM codes
					// and their Texts give YL1/YL2. Column 10 is parsed as a decimal through
					// TS_DataConvert.
					objCaiJiJiBenXX = new TS_HBS_10121023
					{
						BXH = bDHMode.BXH,
						LC = intXh,
						LB = "1",
						HGZH_SSBM = sv.Cells[intXh, 2].Text.Trim(),
						HGZH_SSMC = sv.Cells[intXh, 3].Text.Trim(),
						HGZH_ZSPM = sv.Cells[intXh, 5].Tag.ToString(),
						HGZH_ZSZM = sv.Cells[intXh, 6].Tag.ToString(),
						HGZH_YL1 = sv.Cells[intXh, 5].Text.Trim(),
						HGZH_YL2 = sv.Cells[intXh, 6].Text.Trim(),
						HGZH_ZHLYGT = sv.Cells[intXh, 7].Text.Trim(),
						HGZH_ZHLYCW = sv.Cells[intXh, 8].Text.Trim(),
						HGZH_ZHLYFS = sv.Cells[intXh, 9].Text.Trim(),
						HGZH_ZHLYNL = TS_DataConvert.GetDecimalFromCellText(sv.Cells[intXh, 10].Text.Trim())
					};
					fpSpread1.StopCellEditing();
					lstEdt.Add(objCaiJiJiBenXX);

				}
				#endregion

				#region 合规处置一般工业固体废物情况

				intXh = intValue[2, 0];

				for (; intXh <= intValue[2, 1]; intXh++)
				{
					TS_HBS_10121023 objCaiJiJiBenXX = new TS_HBS_10121023();
					// In the LB "2" section, columns 5 and 6 are mapped as in section 1, and
					// column 9 is not read; the capacity comes from column 10.
					objCaiJiJiBenXX = new TS_HBS_10121023
					{
						BXH = bDHMode.BXH,
						LC = intXh,
						LB = "2",
						HGCZ_SSBM = sv.Cells[intXh, 2].Text.Trim(),
						HGCZ_SSMC = sv.Cells[intXh, 3].Text.Trim(),
						HGCZ_ZSPM = sv.Cells[intXh, 5].Tag.ToString(),
						HGCZ_ZSZM = sv.Cells[intXh, 6].Tag.ToString(),
						HGCZ_YL1 = sv.Cells[intXh, 5].Text.Trim(),
						HGCZ_YL2 = sv.Cells[intXh, 6].Text.Trim(),
						HGCZ_CZGTFWLY = sv.Cells[intXh, 7].Text.Trim(),
						HGCZ_CZFS = sv.Cells[intXh, 8].Text.Trim(),
						HGCZ_CZNL = TS_DataConvert.GetDecimalFromCellText(sv.Cells[intXh, 10].Text.Trim())
					};
					fpSpread1.StopCellEditing();
					lstEdt.Add(objCaiJiJiBenXX);

				}
				#endregion

				#region 不合规暂存一般工业固体废物情况
				intXh = intValue[3, 0];

				for (; intXh <= intValue[3, 1]; intXh++)
				{
					TS_HBS_10121023 objCaiJiJiBenXX = new TS_HBS_10121023();
					// In the LB "3" section, the codes sit in columns 7 and 8 and the capacity in
					// column 9, so this layout differs from sections 1 and 2.
					objCaiJiJiBenXX = new TS_HBS_10121023
					{
						BXH = bDHMode.BXH,
						LC = intXh,
						LB = "3",
						HGZC_SSBM = sv.Cells[intXh, 2].Text.Trim(),
						HGZC_SSMC = sv.Cells[intXh, 3].Text.Trim(),
						HGZC_JBQK = sv.Cells[intXh, 5].Text.Trim(),
						HGZC_ZSPM = sv.Cells[intXh, 7].Tag.ToString(),
						HGZC_ZSZM = sv.Cells[intXh, 8].Tag.ToString(),
						HGZC_YL1 = sv.Cells[intXh, 7].Text.Trim(),
						HGZC_YL2 = sv.Cells[intXh, 8].Text.Trim(),
						HGZC_ZCNL = TS_DataConvert.GetDecimalFromCellText(sv.Cells[intXh, 9].Text.Trim()),
					};
					fpSpread1.StopCellEditing();
					lstEdt.Add(objCaiJiJiBenXX);

				}
				#endregion

				#region 接受危废清单信息

				intXh = intValue[4, 0];

				for (; intXh <= intValue[4, 1]; intXh++)
				{
					TS_HBS_10121023 objCaiJiJiBenXX = new TS_HBS_10121023();
					// In the LB "4" section, the Tags of columns 6 and 7 are the codes and their
					// Texts are YL1/YL2. The remaining columns are stored as trimmed text.
					objCaiJiJiBenXX = new TS_HBS_10121023
					{
						BXH = bDHMode.BXH,
						LC = intXh,
						LB = "4",
						JSWT_XH = sv.Cells[intXh, 2].Text.Trim(),
						JSWT_LX = sv.Cells[intXh, 3].Text.Trim(),
						JSWT_WTDWMC = sv.Cells[intXh, 4].Text.Trim(),
						JSWT_NSRSBH = sv.Cells[intXh, 5].Text.Trim(),
						JSWT_ZSPM = sv.Cells[intXh, 6].Tag.ToString(),
						JSWT_ZSZM = sv.Cells[intXh, 7].Tag.ToString(),
						JSWT_YL1 = sv.Cells[intXh, 6].Text.Trim(),
						JSWT_YL2 = sv.Cells[intXh, 7].Text.Trim(),
						JSWT_CZFS = sv.Cells[intXh, 8].Text.Trim(),
						JSWT_ZZHFXSM = sv.Cells[intXh, 9].Text.Trim(),
						JSWT_LXDH = sv.Cells[intXh, 10].Text.Trim()
					};
					fpSpread1.StopCellEditing();
					lstEdt.Add(objCaiJiJiBenXX);

				}

				#endregion

				//批量保存数据  
				BLLInstance.CreateTS_HBS_10121023().DeleteAddTran(bDHMode.BXH, lstEdt);

				// All five sections go into one list, so a single DeleteAddTran replaces every
				// section for this BXH before the header is replaced.
				BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(bDHMode.BXH, lstMain);

				Pelbevio.eTax.Common.Public.PublicInfo objPub = new Pelbevio.eTax.Common.Public.PublicInfo();
				objPub.AddOprLog("信息采集-环保税-固体废物基础信息采集表-保存数据");

				// Refreshes the status display for strSQ after the data is stored.
				FpSOperater.DisplayBBZT(fpSpread1, strSQ);
			}
		}
	}
}
