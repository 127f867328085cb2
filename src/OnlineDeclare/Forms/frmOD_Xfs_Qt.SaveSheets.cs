/*
 * Saves four declaration sheets of the spreadsheet control to storage and loads one of them back
 * into its sheet. Each save method finds or creates a header record keyed by taxpayer number, a
 * fixed form number and a period string. It then refreshes the header's formula flag from the
 * sheet's form index, reads every data row into a model object and passes the whole list, tagged
 * with the header's BXH, to DeleteAddTran. The period is the month string unless a config value
 * equals "30", in which case the season string is used; the annual sheet always uses the year
 * string. Every save ends by writing an operation log entry. Load_XF_Jmmxb and Save_XF_Jmmxb share
 * form number 285, the same period rule and a layout whose data begins at row 7.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.Common.Interface;
using Microsoft.VisualBasic;


namespace Pelbevio.eTax.OnlineDeclare.Forms
{
	public partial class frmOD_Xfs_Qt : Form, IFormState, IOD_SB_DeclareState
	{
		private void SaveSheet3(SheetView sheet)
		{
			// The sheet's Tag must hold a boxed int, or this cast throws; it is the index passed
			// with pubXMLFileLst to read the formula flag.
			int formIndex = (int)sheet.Tag;

			string sssq = OD_SB_Date.MonthString;

			// When the config returns "30" the period becomes the season string, so monthly and
			// seasonal filers store headers under different SSSQ values.
			string value = new OD_SB_Config().GetValue(EnumOD_SB_Config._70_XF_BB_BQZYKCSEJSB_SBLX);

			if (value == "30")
			{
				sssq = OD_SB_Date.SeasonString;
			}

			OD_BB_BSY oD_BB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 282, sssq);

			if (oD_BB_BSY == null)
			{
				OD_BB_BSY newBsy = new OD_BB_BSY();

				newBsy.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
				newBsy.BDH = 282;

				newBsy.SSSQ = sssq;
				newBsy.LRSJ = DateTime.Now;

				newBsy.QSSJ = string.Empty;
				newBsy.JZSJ = string.Empty;
				newBsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, formIndex);

				BLLInstance.CreateOD_BB_BSY().Add(newBsy);
				// Re-read after Add so that oD_BB_BSY carries the BXH held in storage; BXH is
				// never set on newBsy here, and every detail row needs it.
				oD_BB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 282, sssq);
			}

			// Covers both a found header and a freshly added one; if the re-read still returns
			// null, no rows are saved but the log entry is still written.
			if (oD_BB_BSY != null)
			{
				oD_BB_BSY.LRSJ = DateTime.Now;
				oD_BB_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, formIndex);

				BLLInstance.CreateOD_BB_BSY().Update(oD_BB_BSY);

				List<OD_XF_QT_BQZYKCSEJSB> list = new List<OD_XF_QT_BQZYKCSEJSB>();

				// Data rows start at row index 6 (lc + 5 with lc = 1) and run to the last row; a
				// sheet of 10 rows gives lineCount 4 and reads rows 6 to 9, while fewer than 7
				// rows gives an empty list.
				int lineCount = sheet.Rows.Count - 6;

				int lc = 1;

				while (lc <= lineCount)
				{
					// Column 0 supplies both the product name and, through OD_XF_QT_XFPDM, its
					// code; columns 1 to 10 are parsed to decimals in order.
					OD_XF_QT_BQZYKCSEJSB oD_XF_QT_BQZYKCSEJSB = new OD_XF_QT_BQZYKCSEJSB()
					{
						BXH = oD_BB_BSY.BXH,
						LC = lc,
						YSXFPMC = sheet.Cells[lc + 5, 0].Text.ToString(),
						YSXFPDM = OD_BB_TextToCode.OD_XF_QT_XFPDM(sheet.Cells[lc + 5, 0].Text.ToString()),
						QCKCWTJGSK = new decimal?(OD_DataConvert.GetDecimalFromCellText(sheet.Cells[lc + 5, 1].Text)),
						DQSHWTJGSK = new decimal?(OD_DataConvert.GetDecimalFromCellText(sheet.Cells[lc + 5, 2].Text)),
						QMKCWTJGSK = new decimal?(OD_DataConvert.GetDecimalFromCellText(sheet.Cells[lc + 5, 3].Text)),
						DQZYKCWTJGSK = new decimal?(OD_DataConvert.GetDecimalFromCellText(sheet.Cells[lc + 5, 4].Text)),
						QCKCWGMJ = new decimal?(OD_DataConvert.GetDecimalFromCellText(sheet.Cells[lc + 5, 5].Text)),
						DQGJMJ = new decimal?(OD_DataConvert.GetDecimalFromCellText(sheet.Cells[lc + 5, 6].Text)),
						QMKCWGMJ = new decimal?(OD_DataConvert.GetDecimalFromCellText(sheet.Cells[lc + 5, 7].Text)),
						WGSL = new decimal?(OD_DataConvert.GetDecimalFromCellText(sheet.Cells[lc + 5, 8].Text)),
						DQZYKCWGSK = new decimal?(OD_DataConvert.GetDecimalFromCellText(sheet.Cells[lc + 5, 9].Text)),
						BQZYKCSKHJ = new decimal?(OD_DataConvert.GetDecimalFromCellText(sheet.Cells[lc + 5, 10].Text))
					};

					fpSpread1.StopCellEditing();
					list.Add(oD_XF_QT_BQZYKCSEJSB);

					lc++;
				}

				// One call hands over all rows, numbered by LC from 1, together with the header's
				// BXH.
				BLLInstance.CreateOD_XF_QT_BQZYKCSEJSB().DeleteAddTran(oD_BB_BSY.BXH, list);
			}

			Pelbevio.eTax.Common.Public.PublicInfo publicInfo = new Pelbevio.eTax.Common.Public.PublicInfo();

			publicInfo.AddOprLog("消费税-其他-本期准予扣除税额计算表-保存数据");
		}

		/// <summary>
		/// Uses the year string as period regardless of the config value, so this sheet keeps one
		/// header per year.
		/// </summary>
		private void SaveSheet4(SheetView sheet)
		{
			int formIndex = (int)sheet.Tag;

			string yearString = OD_SB_Date.YearString;

			OD_BB_BSY oD_BB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 283, yearString);

			if (oD_BB_BSY == null)
			{
				OD_BB_BSY newBsy = new OD_BB_BSY();

				newBsy.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
				newBsy.BDH = 283;

				newBsy.SSSQ = yearString;
				newBsy.LRSJ = DateTime.Now;

				newBsy.QSSJ = string.Empty;
				newBsy.JZSJ = string.Empty;
				newBsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, formIndex);

				BLLInstance.CreateOD_BB_BSY().Add(newBsy);
				oD_BB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 283, yearString);
			}

			if (oD_BB_BSY != null)
			{
				oD_BB_BSY.LRSJ = DateTime.Now;
				oD_BB_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, formIndex);

				BLLInstance.CreateOD_BB_BSY().Update(oD_BB_BSY);

				List<OD_XF_QT_SCJYQKB> list = new List<OD_XF_QT_SCJYQKB>();
				// Data rows start at row index 5 (lc + 4); a sheet of 9 rows gives lineCount 4 and
				// reads rows 5 to 8.
				int lineCount = sheet.Rows.Count - 5;

				int lc = 1;

				while (lc <= lineCount)
				{
					OD_XF_QT_SCJYQKB oD_XF_QT_SCJYQKB = new OD_XF_QT_SCJYQKB()
					{
						BXH = oD_BB_BSY.BXH,
						LC = lc,
						YSXFPMC = sheet.Cells[lc + 4, 0].Text.ToString(),
						YSXFPDM = OD_BB_TextToCode.OD_XF_QT_XFPDM(sheet.Cells[lc + 4, 0].Text.ToString()),
						SCSL = new decimal?(OD_DataConvert.GetDecimalFromCellText(sheet.Cells[lc + 4, 1].Text)),
						XSSL = new decimal?(OD_DataConvert.GetDecimalFromCellText(sheet.Cells[lc + 4, 2].Text)),
						WTJGSHXSSL = new decimal?(OD_DataConvert.GetDecimalFromCellText(sheet.Cells[lc + 4, 3].Text)),
						WTJGSHXSE = new decimal?(OD_DataConvert.GetDecimalFromCellText(sheet.Cells[lc + 4, 4].Text)),
						CKMSXSSL = new decimal?(OD_DataConvert.GetDecimalFromCellText(sheet.Cells[lc + 4, 5].Text)),
						CKMSXSE = new decimal?(OD_DataConvert.GetDecimalFromCellText(sheet.Cells[lc + 4, 6].Text))
					};

					fpSpread1.StopCellEditing();
					list.Add(oD_XF_QT_SCJYQKB);
					lc++;
				}

				BLLInstance.CreateOD_XF_QT_SCJYQKB().DeleteAddTran(oD_BB_BSY.BXH, list);
			}

			new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("消费税-其他-生产经营情况表-保存数据");
		}

		private void SaveSheet5(SheetView sheet)
		{
			// Ends any cell edit in progress before the texts are read, so a value still being
			// typed is included in the save.
			fpSpread1.StopCellEditing();

			int formIndex = (int)sheet.Tag;

			string sssq = OD_SB_Date.MonthString;

			string value = new OD_SB_Config().GetValue(EnumOD_SB_Config._70_XF_BB_BQZYKCSEJSB_SBLX);

			if (value == "30")
			{
				sssq = OD_SB_Date.SeasonString;
			}

			OD_BB_BSY oD_BB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 284, sssq);

			if (oD_BB_BSY == null)
			{
				OD_BB_BSY newBsy = new OD_BB_BSY();

				newBsy.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
				newBsy.BDH = 284;

				newBsy.SSSQ = sssq;
				newBsy.LRSJ = DateTime.Now;

				newBsy.QSSJ = string.Empty;
				newBsy.JZSJ = string.Empty;
				newBsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, formIndex);

				BLLInstance.CreateOD_BB_BSY().Add(newBsy);
				oD_BB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 284, sssq);
			}

			if (oD_BB_BSY != null)
			{
				oD_BB_BSY.LRSJ = DateTime.Now;
				oD_BB_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, formIndex);

				BLLInstance.CreateOD_BB_BSY().Update(oD_BB_BSY);

				List<OD_XF_QT_ZYKCXFSPZMXB> list = new List<OD_XF_QT_ZYKCXFSPZMXB>();

				// Same layout as SaveSheet4: data from row index 5 to the last row.
				int lineCount = sheet.Rows.Count - 5;

				int lc = 1;

				while (lc <= lineCount)
				{
					OD_XF_QT_ZYKCXFSPZMXB oD_XF_QT_ZYKCXFSPZMXB = new OD_XF_QT_ZYKCXFSPZMXB()
					{
						BXH = oD_BB_BSY.BXH,
						LC = lc,
						YSXFPMC = sheet.Cells[lc + 4, 0].Text.ToString(),
						YSXFPDM = OD_BB_TextToCode.OD_XF_QT_XFPDM(sheet.Cells[lc + 4, 0].Text.ToString()),
						PZLBMC = sheet.Cells[lc + 4, 1].Text.ToString(),
						PZLBDM = OD_BB_TextToCode.OD_XF_QT_PZLBDM(sheet.Cells[lc + 4, 1].Text.ToString()),
						PZHM = sheet.Cells[lc + 4, 2].Text.ToString(),
						KPRQ = sheet.Cells[lc + 4, 3].Text.ToString(),
						SL = new decimal?(OD_DataConvert.GetDecimalFromCellText(sheet.Cells[lc + 4, 4].Text)),
						JE = new decimal?(OD_DataConvert.GetDecimalFromCellText(sheet.Cells[lc + 4, 5].Text)),
						SYSL = new decimal?(OD_DataConvert.GetDecimalFromCellText(sheet.Cells[lc + 4, 6].Text)),
						XFSSE = new decimal?(OD_DataConvert.GetDecimalFromCellText(sheet.Cells[lc + 4, 7].Text))
					};

					list.Add(oD_XF_QT_ZYKCXFSPZMXB);

					lc++;
				}

				BLLInstance.CreateOD_XF_QT_ZYKCXFSPZMXB().DeleteAddTran(oD_BB_BSY.BXH, list);
			}

			Pelbevio.eTax.Common.Public.PublicInfo publicInfo = new Pelbevio.eTax.Common.Public.PublicInfo();

			publicInfo.AddOprLog("消费税-其他-扣除凭证明细表-保存数据");
		}

		/// <summary>
		/// Fills the title area from the current period and taxpayer, sets the formula toggle from
		/// the stored header and writes the stored detail rows into the sheet from row 7. No header
		/// is created here.
		/// </summary>
		private void Load_XF_Jmmxb(SheetView sv)
		{
			string sssq;
			string value;

			sssq = OD_SB_Date.MonthString;
			value = new OD_SB_Config().GetValue(EnumOD_SB_Config._70_XF_BB_BQZYKCSEJSB_SBLX);

			if (value == "30")
			{
				sssq = OD_SB_Date.SeasonString;
			}

			OD_BB_BSY oD_BB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 285, sssq);

			sv.Cells[1, 0].Text = OD_SB_Date.MonthSpanString;

			// The config is read again to pick the span text for row 1, month span by default and
			// season span for "30".
			value = new OD_SB_Config().GetValue(EnumOD_SB_Config._70_XF_BB_BQZYKCSEJSB_SBLX);

			if (value == "30")
			{
				sv.Cells[1, 0].Text = OD_SB_Date.SeasonSpanString;
			}

			sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);

			sv.Cells[2, 5].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);

			// Without a stored header the fill date shows today; otherwise it shows the date part
			// of LRSJ in the yyyy年MM月dd日 pattern.
			if (oD_BB_BSY == null)
			{
				sv.Cells[3, 0].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
			}
			else
			{
				sv.Cells[3, 0].Text = string.Format("填表日期：{0}", Convert.ToDateTime(oD_BB_BSY.LRSJ).ToString("yyyy年MM月dd日"));
			}

			FpSOperater.SetComLstName(sv, 7, 0, "xf_qt");

			sv.SetActiveCell(0, 0);
			sv.SetActiveCell(7, 0);

			// SFGSJY equal to 1 turns the formula toggle on and any other value turns it off; with
			// no header it defaults to on. The handler is called directly so it runs even when
			// Checked already had the assigned value.
			if (oD_BB_BSY != null)
			{
				if (oD_BB_BSY.SFGSJY == 1)
				{
					tsbFormula.Checked = true;

					tsbFormula_CheckedChanged(null, null);
				}
				else
				{
					tsbFormula.Checked = false;

					tsbFormula_CheckedChanged(null, null);
				}

				// Detail records are fetched with a filter text built from the header's BXH.
				IList<OD_XF_Com_Jmmxb> modelList = BLLInstance.CreateOD_XF_Com_Jmmxb().GetModelList("BXH=" + oD_BB_BSY.BXH);

				int index = 0;
				int count = modelList.Count;

				// Record index i is written to row i + 7; for indices after the first,
				// AddLineJmmxb is called before writing to add a sheet line.
				while (index < count)
				{
					if (index > 0 && index < modelList.Count - 1)
					{
						AddLineJmmxb();
					}
					else if (index >= modelList.Count - 1)
					{
						break;
					}

					sv.Cells[index + 7, 0].Text = modelList[index].YSXFPMC.ToString();
					sv.Cells[index + 7, 2].Text = modelList[index].JmxzDM.ToString();
					sv.Cells[index + 7, 3].Text = modelList[index].JmxzMC.ToString();
					sv.Cells[index + 7, 4].Text = modelList[index].JmxmMC.ToString();
					sv.Cells[index + 7, 5].Text = modelList[index].JMJE.ToString();
					sv.Cells[index + 7, 6].Text = modelList[index].SYSL_CJ.ToString();
					sv.Cells[index + 7, 7].Text = modelList[index].JMSL.ToString();
					sv.Cells[index + 7, 8].Text = modelList[index].SYSL_CL.ToString();

					fpSpread1.StopCellEditing();
					index++;
				}
			}
			else
			{
				tsbFormula.Checked = true;

				tsbFormula_CheckedChanged(null, null);
			}
		}

		/// <summary>
		/// Saves the sheet filled by Load_XF_Jmmxb under the same form number and period rule, so a
		/// save followed by a load works on one header.
		/// </summary>
		private void Save_XF_Jmmxb(SheetView sv)
		{
			fpSpread1.StopCellEditing();

			int formIndex = (int)sv.Tag;

			string sssq = OD_SB_Date.MonthString;

			string value = new OD_SB_Config().GetValue(EnumOD_SB_Config._70_XF_BB_BQZYKCSEJSB_SBLX);

			if (value == "30")
			{
				sssq = OD_SB_Date.SeasonString;
			}

			OD_BB_BSY oD_BB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 285, sssq);

			if (oD_BB_BSY == null)
			{
				OD_BB_BSY newBsy = new OD_BB_BSY();

				newBsy.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
				newBsy.BDH = 285;

				newBsy.SSSQ = sssq;
				newBsy.LRSJ = DateTime.Now;

				newBsy.QSSJ = string.Empty;
				newBsy.JZSJ = string.Empty;
				newBsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, formIndex);

				BLLInstance.CreateOD_BB_BSY().Add(newBsy);
				oD_BB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 285, sssq);
			}

			if (oD_BB_BSY != null)
			{
				// Unlike the other saves, LRSJ is not refreshed here for an existing header, so
				// the fill date shown by Load_XF_Jmmxb stays at the time the header was created.
				oD_BB_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, formIndex);

				BLLInstance.CreateOD_BB_BSY().Update(oD_BB_BSY);

				List<OD_XF_Com_Jmmxb> list = new List<OD_XF_Com_Jmmxb>();
				int row = 0;

				// Every row from index 7 to the last becomes a record, blank rows included; LC is
				// row + 1, so the first data row has LC 1.
				while (row < sv.Rows.Count - 7)
				{
					// The trimmed item text also yields JmxmDM, cut to its first 12 characters: a
					// 15-character text keeps characters 0 to 11, and a text of 12 or fewer is
					// kept whole.
					string itemText = Strings.Trim(sv.Cells[row + 7, 4].Text);

					list.Add(new OD_XF_Com_Jmmxb
					{
						BXH = oD_BB_BSY.BXH,
						LC = row + 1,
						YSXFPDM = OD_BB_TextToCode.OD_XF_QT_XFPDM(Strings.Trim(sv.Cells[row + 7, 0].Text)),
						YSXFPMC = Strings.Trim(sv.Cells[row + 7, 0].Text),
						JmxzDM = Strings.Trim(sv.Cells[row + 7, 2].Text),
						JmxzMC = Strings.Trim(sv.Cells[row + 7, 3].Text),
						JmxmDM = ((Strings.Len(itemText) > 12) ? itemText.Substring(0, 12) : itemText),
						JmxmMC = Strings.Trim(sv.Cells[row + 7, 4].Text),
						JmlxDM = string.Empty,
						JmlxMC = string.Empty,
						JMJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[row + 7, 5].Text),
						SYSL_CJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[row + 7, 6].Text),
						JMSL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[row + 7, 7].Text),
						SYSL_CL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[row + 7, 8].Text),
						JMSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[row + 7, 9].Text)
					});
					row++;
				}

				// The list goes to DeleteAddTran in one call together with the header's BXH.
				BLLInstance.CreateOD_XF_Com_Jmmxb().DeleteAddTran(oD_BB_BSY.BXH, list);
			}

			Pelbevio.eTax.Common.Public.PublicInfo publicInfo = new Pelbevio.eTax.Common.Public.PublicInfo();

			publicInfo.AddOprLog("消费税-成品油-抵扣税款台账-保存数据");
		}

	}
}
