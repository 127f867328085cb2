/*
 * Drives the toolbar actions and the first display of the monthly income-tax prepayment form held
 * in a multi-sheet spreadsheet. Each sheet's integer Tag picks which table code runs: the shown
 * handler loads the sheets and locks cells by company settings, save checks the active sheet and
 * then sends it to one table-specific save method, and clear blanks the input cells. Save and
 * clear first call StopCellEditing so that an edit still open in a cell is committed before any
 * checks or clearing.
 */
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Microsoft.VisualBasic;
using System;
using System.Windows.Forms;
namespace Pelbevio.eTax.OnlineDeclare.Forms
{
	public partial class frmOD_SD_A_YJ : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
	{
		private void frmOD_SD_A_YJ_Shown(object sender, EventArgs e)
		{
			// The XML file info must load first, because LoadSpreadSheetEx builds the sheets from
			// pubXMLFileLst.
			LoadOD_XMLFileInfo();
			FpSOperater.LoadSpreadSheetEx(this, fpSpread1, this.pubXMLFileLst, true);
			// The flag is set before ActiveSheetChanged is called directly with null arguments, so
			// the handler runs as if the user had clicked the first sheet.
			this.bIsClickSheet = true;
			this.fpSpread1_ActiveSheetChanged(null, null);
			MessageEx.ShowInfoMsg("注意事项：请确认填报数据为本年累计金额。\r\n   小型微利优惠提醒：季度预缴申报时，对从事国家非限制和禁止行业，且同时符合实际利润额不超过300万元、从业人数不超过300人、资产总额不超过5000万元三个条件的必须享受小型微利企业所得税优惠。详细政策请查询《财政部 税务总局关于实施小微企业普惠性税收减免政策的通知》（财税〔2019〕13号）");
			// Unboxing Tag to int throws if a sheet's Tag is null or not an int.
			if ((int)this.fpSpread1.ActiveSheet.Tag == 510)
			{
				if (PublicInfo.Sys_Comp.QYDM == 22)
				{
					// Mode 1 or 2 locks only row 31, columns 3 to 4, and mode 3 locks rows 7 to
					// 29. Any other mode leaves all cells editable.
					if (PublicInfo.Sys_Comp.QYSDSYJ_A_YJFS == 1 || PublicInfo.Sys_Comp.QYSDSYJ_A_YJFS == 2)
					{
						FpSOperater.LockBlock(this.fpSpread1.ActiveSheet, 31, 31, 3, 4);
					}
					else if (PublicInfo.Sys_Comp.QYSDSYJ_A_YJFS == 3)
					{
						FpSOperater.LockBlock(this.fpSpread1.ActiveSheet, 7, 29, 3, 4);
					}
				}
			}
		}

		private void tsbSave_Click(object sender, EventArgs e)
		{
			this.fpSpread1.StopCellEditing();
			// Either check returning false stops the save with nothing written.
			if (!this.Check_Data(this.fpSpread1.ActiveSheet))
			{
				return;
			}
			if (!this.Check_DataBiaojian(this.fpSpread1.ActiveSheet))
			{
				return;
			}
			// The checks are independent ifs, but each Tag value matches at most one, so at most
			// one save method runs.
			if ((int)this.fpSpread1.ActiveSheet.Tag == 510)
			{
				this.SaveSheet1(this.fpSpread1.ActiveSheet);
			}
			if ((int)this.fpSpread1.ActiveSheet.Tag == 512)
			{
				this.SaveSheet2(this.fpSpread1.ActiveSheet);
			}
			if ((int)this.fpSpread1.ActiveSheet.Tag == 511)
			{
				this.SaveSheet3(this.fpSpread1.ActiveSheet);
			}
			if ((int)this.fpSpread1.ActiveSheet.Tag == 513)
			{
				this.SaveSheet4(this.fpSpread1.ActiveSheet);
			}
			if ((int)this.fpSpread1.ActiveSheet.Tag == 5101)
			{
				this.SaveFB1(this.fpSpread1.ActiveSheet);
			}
			if ((int)this.fpSpread1.ActiveSheet.Tag == 5102)
			{
				this.SaveFB2(this.fpSpread1.ActiveSheet);
			}
			if ((int)this.fpSpread1.ActiveSheet.Tag == 5103)
			{
				this.SaveFB3(this.fpSpread1.ActiveSheet);
			}
			if ((int)this.fpSpread1.ActiveSheet.Tag == 515)
			{
				this.SaveDYNSBAB(this.fpSpread1.ActiveSheet);
			}
			if ((int)this.fpSpread1.ActiveSheet.Tag == 516)
			{
				this.SaveOD_SD_YJA_ZB_YJNSSBB(this.fpSpread1.ActiveSheet);
			}
			if ((int)this.fpSpread1.ActiveSheet.Tag == 517)
			{
				this.SaveOD_SD_YJA_MSJJSDJMYHMXB(this.fpSpread1.ActiveSheet);
			}
			if ((int)this.fpSpread1.ActiveSheet.Tag == 519)
			{
				this.SaveOD_SD_YJA_JMSDSYHMXB(this.fpSpread1.ActiveSheet);
			}
			if ((int)this.fpSpread1.ActiveSheet.Tag == 518)
			{
				this.SaveOD_SD_YJA_GDZCJSZJYHMXB(this.fpSpread1.ActiveSheet);
			}
			if ((int)this.fpSpread1.ActiveSheet.Tag == 520)
			{
				this.SaveOD_SD_YJA_FZJG_HZNSFZJGFPB(this.fpSpread1.ActiveSheet);
			}
			MessageEx.ShowOkMsg("保存成功！");
			// Clears the editing flag for this sheet's Tag in the file list once the save path has
			// finished.
			FpSOperater.Write_IsEditing(this.pubXMLFileLst, (int)this.fpSpread1.ActiveSheet.Tag, false);
			new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-所得税月报A-保存数据");
		}

		private void tsbSaveAll_Click(object sender, EventArgs e)
		{
			this.fpSpread1.StopCellEditing();
			this.Save_SB_All();
		}

		private void tsbClear_Click(object sender, EventArgs e)
		{
			// The edit-permission check runs before the confirmation dialog, and a failure at
			// either step leaves the sheet untouched.
			if (!OD_SB_Declare.FxIfCanEditMsg(2))
			{
				return;
			}
			if (MessageEx.ShowAskMsg("确定要重填吗？") != DialogResult.OK)
			{
				return;
			}
			this.fpSpread1.StopCellEditing();
			if ((int)this.fpSpread1.ActiveSheet.Tag == 510)
			{
				// Walks sheet rows 6 to 38 (i + 5) in columns 3 and 4. i = 11 and i = 23 skip rows
				// 16 and 28, for example.
				int i = 1;
				while (i <= 33)
				{
					checked
					{
						if (i != 11)
						{
							if (i != 23)
							{
								int col = 3;
								while (col <= 4)
								{
									// A cell is cleared only when column 1 of its row spans two
									// columns or fewer and the cell does not contain "--".
									if (this.fpSpread1.ActiveSheet.Cells[i + 5, 1].ColumnSpan <= 2)
									{
										if (!this.fpSpread1.ActiveSheet.Cells[i + 5, col].Text.Contains("--"))
										{
											this.fpSpread1.ActiveSheet.Cells[i + 5, col].Text = string.Empty;
										}
									}
									col++;
								}
							}
						}
						i++;
					}
				}
				this.fpSpread1.ActiveSheet.Cells[39, 3].Text = "是";
				this.LoadSQSJ();
				// Calls the change handler once after the reset so it runs over the cleared
				// values.
				this.fpSpread1_Change(null, null);
				return;
			}
			// Any sheet other than 510 or 516 is cleared wholesale by ClearData.
			if ((int)this.fpSpread1.ActiveSheet.Tag != 516)
			{
				FpSOperater.ClearData(this.fpSpread1.ActiveSheet);
				return;
			}
			// Clears column 6 on rows 7 to 21 (j + 6). The skip at j = 10 leaves row 16, the rate
			// cell, to be reset below.
			int j = 1;
			while (j <= 15)
			{
				checked
				{
					if (j != 10)
					{
						if (this.fpSpread1.ActiveSheet.Cells[j + 6, 6].ColumnSpan <= 2)
						{
							if (!this.fpSpread1.ActiveSheet.Cells[j + 6, 6].Text.Contains("--"))
							{
								this.fpSpread1.ActiveSheet.Cells[j + 6, 6].Text = string.Empty;
							}
						}
					}
					j++;
				}
			}
			int row = 16;
			// Clears column 6 on rows 23 to 28 (row + 7), with the same span and "--" guards as
			// above.
			while (row <= 21)
			{
				if (this.fpSpread1.ActiveSheet.Cells[row + 7, 6].ColumnSpan <= 2)
				{
					if (!this.fpSpread1.ActiveSheet.Cells[row + 7, 6].Text.Contains("--"))
					{
						this.fpSpread1.ActiveSheet.Cells[row + 7, 6].Text = string.Empty;
					}
				}
				row = checked(row + 1);
			}
			this.fpSpread1.ActiveSheet.Cells[24, 3].Text = string.Empty;
			this.fpSpread1.ActiveSheet.Cells[25, 3].Text = string.Empty;
			this.fpSpread1.ActiveSheet.Cells[26, 3].Text = string.Empty;
			this.fpSpread1.ActiveSheet.Cells[26, 5].Text = string.Empty;
			this.fpSpread1.ActiveSheet.Cells[33, 1].Text = "";
			this.fpSpread1.ActiveSheet.Cells[33, 5].Text = "";
			this.fpSpread1.ActiveSheet.Cells[34, 1].Text = "";
			this.fpSpread1.ActiveSheet.Cells[34, 5].Text = "";
			// The rate cell is given a fixed value of 0.25 and is locked together with the cell
			// below it.
			this.fpSpread1.ActiveSheet.Cells[16, 6].Text = "0.25";
			this.fpSpread1.ActiveSheet.Cells[16, 6].Locked = true;
			this.fpSpread1.ActiveSheet.Cells[17, 6].Locked = true;
			this.LoadSQSJ();
			// This cell is set only after LoadSQSJ has run.
			this.fpSpread1.ActiveSheet.Cells[35, 1].Text = "否";
			this.fpSpread1_Change(null, null);
		}
	}
}
