/*
 * Checks and saves the environmental protection tax return sheets on the spread control.
 * Check_Data runs before a save. It picks one rule set by the sheet's form code (the Tag cast to
 * EnumBDH), walks the data rows, and stops at the first failing cell after showing a warning. Some
 * checks only raise a notice and do not block the save. SaveTS_HBS_10121000 then writes the
 * A-table: it finds or creates the header record for the current period, and replaces the summary
 * rows and detail rows stored under that header's BXH key.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.DBUtility;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;

namespace Pelbevio.eTax.TaxService.Forms
{
	public partial class frmTS_HBS_SBB : Form, IFormState, ITS_SB_DeclareState
	{
		#region 自定义方法           
		/// <summary>
		/// 自定义方法：保存前检查数据
		/// </summary>
		private bool Check_Data(SheetView sv)
		{
			// Commit any cell still being edited, so the checks below read the value the user last
			// typed rather than the previous one.
			fpSpread1.StopCellEditing();
			string strYf = "";
			string strPfkmc = "";
			string strZspm = "";
			int i;
			// The form-code blocks are separate ifs, but a sheet has one Tag, so at most one block
			// runs; a sheet whose code matches none of them passes with true.
			if ((int)sv.Tag == (int)EnumBDH.BDH_10121000)
			{
				// The declarant's document type and number sit in the active sheet's last row,
				// columns 6 and 11, below the detail rows.
				if (fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 6].Text == "")
				{
					MessageEx.ShowWarnMsg("办税人证件类型，请重新填写！");
					return false;
				}
				if (fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 11].Text == "")
				{
					MessageEx.ShowWarnMsg("证件号码为空，请重新填写！");
					return false;
				}
				// Stored on SxParm here so the declarant ID is available to later steps; column 6
				// is read by Value, so its underlying code is kept rather than the displayed text.
				SxParm.cs_bsr_zjlx = fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 6].Value.ToString();
				SxParm.cs_bsr_zjhm = fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 11].Text.ToString();
				// A-table detail rows run from row 6 to RowCount-4, leaving the last three rows
				// for footer content; the save method walks the same range.
				for (i = 6; i <= sv.RowCount - 4; i++)
				{
					if (sv.Cells[i, 2].Text == "")
					{
						MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行，征收品目不为空，请点击提取按钮！");
						return false;
					}
					if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 12].Text) < 0)
					{
						MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行，本期应补（退）税额小于0，请重新确认！如需退税，请到主管税务机关办理。");
						return false;
					}
				}
				// This loop only informs: the first row where Chang_DQS_TQ_jm returns "1" shows a
				// notice and the loop ends, but the save still goes ahead.
				for (i = 6; i <= sv.RowCount - 4; i++)
				{
					if (Chang_DQS_TQ_jm(sv.Cells[i, 2].Tag.ToString(), sv.Cells[i, 4].Tag.ToString()) == "1")
					{
						MessageEx.ShowWarnMsg("系统提示", "提示内容：电子税务局检测到您有初步符合减免税条件的应税污染物但未进行减免税申报，请再次确认是否符合减免税条件及申报情况。");
						break;
					}
				}
			}
			//大气
			if ((int)sv.Tag == (int)EnumBDH.BDH_10121001)
			{
				// Pressing anything other than OK on this confirmation cancels the save before any
				// cell is checked.
				if (DialogResult.OK == MessageEx.ShowAskMsg("请确认同一月份、同一排放口应税大气污染物是按照污染当量数从大到小排序后的前三项污染物进行申报的。如确认请按“确定”进行保存，如有疑问请按“取消”予以调整。"))
				{
				}
				else
				{
					return false;
				}
				// Air rows start at row 7 and run to the last row of the sheet, with no footer
				// rows left out.
				for (i = 7; i <= sv.RowCount - 1; i++)
				{
					if (sv.Cells[i, 0].Text == "")
					{
						MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行，月份不为空，请选择！");
						return false;
					}
					strYf = sv.Cells[i, 0].Text;
					if (sv.Cells[i, 2].Text == "")
					{
						MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行，排放口名称不为空，请选择！");
						return false;
					}
					strPfkmc = sv.Cells[i, 2].Text;
					if (sv.Cells[i, 3].Text == "")
					{
						MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行，征收品目不为空，请核实！");
						return false;
					}
					if (sv.Cells[i, 5].Text == "")
					{
						MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行，污染物排放量计算方法不为空，请选择！");
						return false;
					}
					// Method code "4" (read from the cell's Value, not its text) also requires
					// column 12 to be filled.
					if (sv.Cells[i, 5].Value.ToString() == "4")
					{
						if (sv.Cells[i, 12].Text == "")
						{
							MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行，污染物排放量计算方法为:" + sv.Cells[i, 5].Text + "污染物单位不为空，请重新填写！");
							return false;
						}
					}
					if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 13].Text) < 0)
					{
						MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行，污染物排放量(千克)不小于0，请重新填写！");
						return false;
					}
					// Method "1" with a positive emission amount needs a positive value in column
					// 7; a zero or empty emission amount skips this rule.
					if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 13].Text) > 0 && sv.Cells[i, 5].Value.ToString() == "1")
					{
						if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 7].Text) <= 0)
						{
							MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行，污染物排放量计算方法为:" + sv.Cells[i, 5].Text + "废气排放量(万标立方米)、实测浓度值（毫克/标立方米）不能小于等于0，请重新填写！");
							return false;
						}
					}
					if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 14].Text) < 0)
					{
						MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行，污染当量值不小于0，请重新填写！");
						return false;
					}
				}
				// The row-level checks must all pass before the cross-row checks run; each helper
				// signals failure by returning "1".
				if (ValidateDuplicateRows() == "1")
				{
					return false;
				}
				if (ValidateFb1TopThreePollutants() == "1")
				{
					return false;
				}
				// Advisory pass limited to method codes "1" and "2": the first row that
				// Chang_DQS_jm flags shows a reduction notice, and the save is not blocked.
				for (i = 7; i <= sv.RowCount - 1; i++)
				{
					if (sv.Cells[i, 5].Value.ToString() == "1" || sv.Cells[i, 5].Value.ToString() == "2")
					{
						if (Chang_DQS_jm(sv.Cells[i, 3].Tag.ToString(), sv.Cells[i, 4].Tag.ToString(), sv.Cells[i, 0].Text, sv.Cells[i, 1].Text, sv.Cells[i, 7].Text) == "1")
						{
							MessageEx.ShowWarnMsg("系统提示", "经初步判断，您有符合减免税条件的应税污染物，请确认最高浓度达标后，在《环境保护税减免税明细计算报表》中进行申报。");
							break;
						}
					}
				}
			}
			//水
			if ((int)sv.Tag == (int)EnumBDH.BDH_10121002)
			{
				if (DialogResult.OK == MessageEx.ShowAskMsg("请确认同一月份、同一排放口应税水污染物是对污染当量数从大到小排序后，第一类按前五项、其他类按前三项进行申报的。如确认请按“确定”进行保存，如有疑问请按“取消”予以调整。"))
				{
				}
				else
				{
					return false;
				}
				// Water rows use the same layout as air up to column 5; from there the amount,
				// equivalent value and equivalent count sit one column further right, in columns
				// 14, 15 and 16.
				for (i = 7; i <= sv.RowCount - 1; i++)
				{
					if (sv.Cells[i, 0].Text == "")
					{
						MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行，月份不为空，请选择！");
						return false;
					}
					strYf = sv.Cells[i, 0].Text;
					if (sv.Cells[i, 2].Text == "")
					{
						MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行，排放口名称不为空，请选择！");
						return false;
					}
					strPfkmc = sv.Cells[i, 2].Text;
					if (sv.Cells[i, 3].Text == "")
					{
						MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行，征收品目不为空，请核实！");
						return false;
					}
					if (sv.Cells[i, 5].Text == "")
					{
						MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行，污染物排放量计算方法不为空，请选择！");
						return false;
					}
					if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 14].Text) < 0)
					{
						MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行，污染物排放量(千克)不能小于0，请选择！");
						return false;
					}
					if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 14].Text) > 0 && sv.Cells[i, 5].Value.ToString() == "1")
					{
						// For method "1" with a positive amount, column 6 must be positive. Column
						// 7 must also be positive unless the item tag is one of the four listed
						// codes, which are exempt from the column 7 rule.
						if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 6].Text) <= 0 || (TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 7].Text) <= 0 && sv.Cells[i, 3].Tag.ToString() != "101212301" && sv.Cells[i, 3].Tag.ToString() != "101212302" && sv.Cells[i, 3].Tag.ToString() != "101212303" && sv.Cells[i, 3].Tag.ToString() != "101212304"))
						{
							MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行，污染物排放量计算方法为:" + sv.Cells[i, 5].Text + " 实测浓度值（毫克/升）不能小于等于0，请重新填写！");
							return false;
						}
					}
					if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 15].Text) < 0)
					{
						MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行，污染当量值不能小于0，请选择！");
						return false;
					}
					if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 16].Text) < 0)
					{
						MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行，污染当量数不能小于0，请选择！");
						return false;
					}
				}
				if (ValidateDuplicateRows() == "1")
				{
					return false;
				}
				// Water uses its own per-tag limit check in place of the air sheet's top-three
				// check.
				if (ValidateFb2PollutantLimitsByTag() == "1")
				{
					return false;
				}
				for (i = 7; i <= sv.RowCount - 1; i++)
				{
					if (sv.Cells[i, 5].Value.ToString() == "1" || sv.Cells[i, 5].Value.ToString() == "2")
					{
						if (Chang_DQS_jm(sv.Cells[i, 3].Tag.ToString(), sv.Cells[i, 4].Tag.ToString(), sv.Cells[i, 0].Text, sv.Cells[i, 1].Text, sv.Cells[i, 7].Text) == "1")
						{
							MessageEx.ShowWarnMsg("系统提示", "经初步判断，您有符合减免税条件的应税污染物，请确认最高浓度达标后，在《环境保护税减免税明细计算报表》中进行申报。");
							break;
						}
					}
				}
			}
			//噪声
			if ((int)sv.Tag == (int)EnumBDH.BDH_10121004)
			{
				// Noise rows start at row 6. Every listed column is required, checked left to
				// right, so the first empty one is the one reported.
				for (i = 6; i <= sv.RowCount - 1; i++)
				{
					if (sv.Cells[i, 0].Text == "")
					{
						MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行，月份不为空，请选择！");
						return false;
					}
					strYf = sv.Cells[i, 0].Text;
					if (sv.Cells[i, 1].Text == "")
					{
						MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行，税源编号不为空，请选择！");
						return false;
					}
					if (sv.Cells[i, 2].Text == "")
					{
						MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行，噪声源名称不为空，请选择！");
						return false;
					}
					if (sv.Cells[i, 3].Text == "")
					{
						MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行，噪声时段不为空，请选择！");
						return false;
					}
					if (sv.Cells[i, 4].Text == "")
					{
						MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行，监测分贝数不为空，请选择！");
						return false;
					}
					if (sv.Cells[i, 7].Text == "")
					{
						MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行，征收品目不为空，请选择！");
						return false;
					}
					if (sv.Cells[i, 9].Text == "")
					{
						MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行，超标不足15天不为空，请选择！");
						return false;
					}
					if (sv.Cells[i, 11].Text == "")
					{
						MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行，两处以上噪声超标不为空，请选择！");
						return false;
					}
				}
				// The noise sheet has no numeric range checks; only the duplicate check follows
				// the required-field pass.
				if (ValidateFb4Duplicates() == "1")
				{
					return false;
				}
			}
			//固废
			if ((int)sv.Tag == (int)EnumBDH.BDH_10121003)
			{
				for (i = 6; i <= sv.RowCount - 1; i++)
				{
					if (sv.Cells[i, 0].Text == "")
					{
						MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行，月份不为空，请选择！");
						return false;
					}
					strYf = sv.Cells[i, 0].Text;
					if (sv.Cells[i, 1].Text == "")
					{
						MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行，征收品目不为空，请选择！");
						return false;
					}
					strZspm = sv.Cells[i, 1].Tag.ToString();
					// Only the item tag "101213003" also requires the sub-item in column 2.
					if (strZspm == "101213003")
					{
						if (sv.Cells[i, 2].Text == "")
						{
							MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行，征收品目为危险废物（固）时征收子目不能为空，请选择！");
							return false;
						}
					}
					if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 6].Text) < 0)
					{
						MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行，本月应税固体废物的排放量（吨）不能小于0，请核实！");
						return false;
					}
				}
				if (ValidateFb3Duplicates() == "1")
				{
					return false;
				}
			}
			//减免
			if ((int)sv.Tag == (int)EnumBDH.BDH_10121005)
			{
				// In the reduction sheet a locked month cell may stay empty; only editable month
				// cells must be filled.
				for (i = 6; i <= sv.RowCount - 1; i++)
				{
					if (sv.Cells[i, 0].Text == "" && !sv.Cells[i, 0].Locked)
					{
						MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行，月份不为空，请选择！");
						return false;
					}
					// The item tag must have at least six characters. Its six-character prefix
					// picks which duplicate check runs, and that check runs again for every row in
					// the loop.
					if (sv.Cells[i, 3].Tag.ToString().Substring(0, 6) == "101211" || sv.Cells[i, 3].Tag.ToString().Substring(0, 6) == "101212")
					{
						//大气
						if (ValidateFb5DqsDuplicates() == "1")
						{
							return false;
						}
					}
					else
					{
						//其他
						if (ValidateFb5GtDuplicates() == "1")
						{
							return false;
						}
					}
					// pd_jm signals failure with "0", unlike the duplicate helpers, which use "1".
					if (pd_jm(i) == "0")
					{
						return false;
					}
					if (sv.Cells[i, 12].Text == "")
					{
						MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行，减免性质代码不为空，请填写！");
						return false;
					}
					// This block is reached only when the code is present. The amount must then be
					// non-zero, and the code's Tag, not its displayed text, must be exactly 10
					// characters.
					if (sv.Cells[i, 12].Text != "")
					{
						if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 13].Text) == 0)
						{
							MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行，减免性质代码、减免额必须同时为空或者同时不为空，请审核！");
							return false;
						}
						if (sv.Cells[i, 12].Tag.ToString().Length != 10)
						{
							MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行，减免性质代码不为空,长度必须为10位，请审核！");
							return false;
						}
					}
				}
				// The final duplicate check reuses the Fb1 helper after every reduction row has
				// passed.
				if (ValidateFb1Duplicates() == "1")
				{
					return false;
				}
			}
			return true;
		}

        /// <summary>
        /// 保存环境保护税纳税申报表（A表）
        /// </summary>
		private void SaveTS_HBS_10121000(SheetView sheet)
		{
			// The form code is read from the sheet's Tag; Get_FormulaEn uses it to compute the
			// SFGSJY flag.
			int iBdh = (int)sheet.Tag;

			//查询表数据
			TS_BB_BSY tModel = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumBDH.BDH_10121000, strSQ);
			// The header is keyed by the company's G3_djxh, the form code and the period strSQ.
			// When none exists, one is added and read back, so that its generated BXH key is
			// available below.
			if (tModel == null)
			{
				//新增填写主表数据
				TS_BB_BSY aModel = new TS_BB_BSY
				{
					NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
					BDH = (int)EnumBDH.BDH_10121000,
					SSSQ = strSQ,
					LRSJ = (DateTime?)DateTime.Now,
					QSSJ = string.Empty,
					JZSJ = string.Empty,
					SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iBdh),
					DJXH = PublicInfo.Sys_Comp.G3_djxh
				};
				BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(aModel);
				tModel = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumBDH.BDH_10121000, strSQ);
			}
			// The header's SFGSJY flag is recomputed and saved on every save, including the first.
			if (tModel != null)
			{
				//更新主表
				tModel.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iBdh);
				BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(tModel);
				//综合表
				List<TS_DSSBB_MAIN> lModel = new List<TS_DSSBB_MAIN>();
				// The summary row takes its project code and remark from cell [2,10]. The
				// acceptance date comes from cell [1,5], whose text must be at least 10 characters
				// laid out as yyyy-MM-dd; characters 0-3, 5-6 and 8-9 are joined into yyyyMMdd.
				TS_DSSBB_MAIN mModel = new TS_DSSBB_MAIN { bxh = tModel.BXH, lc = 1, bdh = (int)EnumBDH.BDH_10121000, glbm = PublicInfo.Sys_Comp.NSRSBH.ToString(), nsrsbh = PublicInfo.Sys_Comp.NSRSBH.ToString(), nsrmc = PublicInfo.Sys_Comp.NSRMC.ToString(), xmdm = sheet.Cells[2, 10].Text.Trim(), xmmc = "", sqq = periodStart, sqz = periodEnd, tbrq = System.DateTime.Now.ToString("yyyy-MM-dd"), nsrlb = "", zclx = "", hy = PublicInfo.Sys_Comp.HYDM, sfzjlx = "", sfzjmc = "", sfzjhm = "", lxr = "", lxfs = "", nsrdz = "", xmdz = "", yzbm = "", khyh = "", yhzh = "", zgbm = "", sfqswp = "", ksmj = 0, zyczmj = 0, ysmj = 0, ptysmj = 0, fptysmj = 0, qtysmj = 0, sbclsl = 0, sbcbsl = 0, sgsl = 0, sgjk = 0, qccjlx = 0, yslxzj = 0, bsqr = "", sqr = "", bsqrdz = "", smr = "", bsry = "", cwfzr = "", fddbr = "", fddbrlxdh = "", dlr = "", dlrsfzh = "", dlrdz = "", jbr = "", jbrlxdh = "", dlrgz = "", slr = "", slrq = sheet.Cells[1, 5].Text.Trim().Substring(0, 4) + sheet.Cells[1, 5].Text.Trim().Substring(5, 2) + sheet.Cells[1, 5].Text.Trim().Substring(8, 2), sljg = "", bz = sheet.Cells[2, 10].Text.Trim() };
				fpSpread1.StopCellEditing();
				lModel.Add(mModel);
				//明细表
				List<Pelbevio.eTax.TaxService.Model.TS_HBS_10121000> bModel = new List<Pelbevio.eTax.TaxService.Model.TS_HBS_10121000>();
				SheetView ssv = fpSpread1.ActiveSheet;
				for (int i = 6; i <= ssv.RowCount - 4; i++)
				{
					Pelbevio.eTax.TaxService.Model.TS_HBS_10121000 aModel = new Pelbevio.eTax.TaxService.Model.TS_HBS_10121000();
					// Item and sub-item codes come from the cell Tags in columns 2 and 4, with
					// their names taken from the cell text. Every row carries the same
					// envSourceInfoUuid.
					aModel = new Pelbevio.eTax.TaxService.Model.TS_HBS_10121000
					{
						bxh = tModel.BXH,
						lc = i - 5,
						sybh = ssv.Cells[i, 0].Text,
						pfkmc = ssv.Cells[i, 1].Text,
						zspm = ssv.Cells[i, 2].Tag.ToString(),
						zspm_mc = ssv.Cells[i, 2].Text,
						zszm = ssv.Cells[i, 4].Tag.ToString(),
						zszm_mc = ssv.Cells[i, 4].Text,
						jsyj = TS_DataConvert.GetDecimalFromCellText(ssv.Cells[i, 5].Text),
						dwse = TS_DataConvert.GetDecimalFromCellText(ssv.Cells[i, 6].Text),
						bqyn = TS_DataConvert.GetDecimalFromCellText(ssv.Cells[i, 8].Text),
						bqjm = TS_DataConvert.GetDecimalFromCellText(ssv.Cells[i, 10].Text),
						bqyjse = TS_DataConvert.GetDecimalFromCellText(ssv.Cells[i, 11].Text),
						bqybse = TS_DataConvert.GetDecimalFromCellText(ssv.Cells[i, 12].Text),
						hbsjcxxuuid = envSourceInfoUuid
					};
					fpSpread1.StopCellEditing();
					bModel.Add(aModel);
				}
				// Both DeleteAddTran calls replace everything stored under this BXH, so rows
				// removed from the sheet are removed from storage as well. Details are written
				// before the summary.
				BLLFactory.BLLInstance.CreateTS_HBS_10121000().DeleteAddTran(tModel.BXH, bModel);
				BLLFactory.BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(tModel.BXH, lModel);
				//新增日志信息
				Pelbevio.eTax.Common.Public.PublicInfo pInfo = new Pelbevio.eTax.Common.Public.PublicInfo();
				pInfo.AddOprLog("申报表-环保税-环境保护税纳税申报表（A表）-保存数据");
				// Once the operation log is written, the sheet's status display for the period is
				// refreshed.
				FpSOperater.DisplayBBZT(fpSpread1, strSQ);
			}
        }

		#endregion

	}

}
