/*
 * Toolbar handlers for a spreadsheet form that choose which report sheets to show, toggle formula
 * recalculation and a side panel, delete a data row, clear the active sheet, print, and export
 * every sheet to Excel. Editing actions first ask OD_SB_Declare.FxIfCanEditMsg about D150 and stop
 * if it refuses. The form field pubXMLFileLst is shared state: tsbSelect_Click replaces it, and
 * tsbExport_Click indexes it in step with fpSpread1.Sheets.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
	public partial class frmOD_WTDZSK : Form, IFormState, IOD_SB_DeclareState
	{
		#region 工具栏BUTTON点击事件
		private void tsbSelect_Click(object sender, EventArgs e)
		{
			string szBB = this.GetSq();
			string szSKYF = OD_SB_Date.OD_SB_WTDZSKMonth();
			if (!OD_SB_Declare.FxIfCanEditMsg((int)EnumOD_SB_UISZDM.D150))
			{
				return;
			}
			List<OD_XMLFileInfoEx> listAddition = new List<OD_XMLFileInfoEx>();
			frmOD_BB_SelEx frmSelEx = new frmOD_BB_SelEx(szSKYF);
			// The current list is kept aside so it can be restored on Cancel, because the next two
			// lines replace it with a freshly loaded full list for the dialog.
			IList<OD_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
			pubXMLFileLst = new List<OD_XMLFileInfoEx>();
			this.LoadOD_XMLFileInfo();
			frmSelEx.pubXMLFileInfoLst = this.pubXMLFileLst;
			frmSelEx.pubOD_SB_UISZDM = EnumOD_SB_UISZDM.D150;
			if (frmSelEx.ShowDialog() == DialogResult.OK) //如果选完报表了
			{
				IList<OD_XMLFileInfoEx> lstXMLInfo = frmSelEx.pubXMLFileInfoLst;
				for (int idx0 = 0, n = lstXMLInfo.Count; idx0 < n; idx0++)
				{
					// Entries the dialog left hidden are skipped.
					if (!lstXMLInfo[idx0].IsVisible)
					{
						continue;
					}
					for (int i = 0; i < pubXMLFileLst.Count; i++)
					{
						if (pubXMLFileLst[i].OD_BB_BXX.BJC == lstXMLInfo[idx0].OD_BB_BXX.BJC && !pubXMLFileLst[idx0].IsVisible)
						{
							listAddition.Add(lstXMLInfo[idx0]);
							break;
						}
					}
				}
				// The dialog's list becomes the form's list and the spreadsheet is rebuilt from
				// it. The sheet-change handler then runs with bIsClickSheet set, as if the user
				// had clicked a tab.
				this.pubXMLFileLst = lstXMLInfo;
				FpSOperater.LoadSpreadSheetEx(this, fpSpread1,
				 pubXMLFileLst, false);
				this.bIsClickSheet = true;
				fpSpread1_ActiveSheetChanged(null, null);
			}
			else
			{
				pubXMLFileLst = oldPubFileLst;
			}
		}

		private void tsbFormula_Click(object sender, EventArgs e)
		{
			// Any cell still being edited is committed first, so fpSpread1_EditChange works on the
			// final values.
			fpSpread1.StopCellEditing();
			tsbFormula.Checked = !tsbFormula.Checked;
			fpSpread1_EditChange(null, null);
		}
		private void tsbTBSM_Click(object sender, EventArgs e)
		{
			tsbTBSM.Checked = !tsbTBSM.Checked;
			// The panel is shown exactly when the button is checked.
			scTBSM.Panel2Collapsed = !tsbTBSM.Checked;
		}

		private void tsbDeleteLine_Click(object sender, EventArgs e)
		{
			//判断日期是否可操作
			string szSKYF = OD_SB_Date.OD_SB_WTDZSKMonth();
			if (!OD_SB_Declare.FxIfCanEditMsg((int)EnumOD_SB_UISZDM.D150))
			{
				return;
			}
			FarPoint.Win.Spread.SheetView objSV = this.fpSpread1.ActiveSheet;
			fpSpread1.StopCellEditing();
			if (fpSpread1.ActiveSheet == null)
			{
				return;
			}
			// A sheet's Tag holds its EnumOD_BB_BXX value. On the report sheet the row at
			// RowCount-8 is removed, above the fixed trailing rows. For example, 20 rows removes
			// row 12, and deletion stops once 13 rows remain. AddLineFormula then runs whether or
			// not a row was removed.
			if ((int)objSV.Tag == (int)EnumOD_BB_BXX.委托代征税款报告表)
			{
				objSV = fpSpread1.ActiveSheet;
				if (objSV.RowCount > 13)
				{
					objSV.RemoveRows(objSV.RowCount - 8, 1);
				}
				else
				{
					MessageEx.ShowInfoMsg("最后一行不能删除！");
				}
				AddLineFormula();
			}
			if ((int)objSV.Tag == (int)EnumOD_BB_BXX.委托代征税款明细报告表)
			{
				objSV = fpSpread1.ActiveSheet;
				// On the detail sheet the row at RowCount-3 is removed, so 10 rows removes row 7,
				// and at least 7 rows are always kept.
				if (objSV.RowCount > 7)
				{
					objSV.RemoveRows(objSV.RowCount - 3, 1);
				}
				else
				{
					MessageEx.ShowInfoMsg("最后一行不能删除！");
				}
				//执行计算公式
				if (tsbFormula.Checked)
				{
					changeEventTrigger(4, 19);
				}
			}
		}

		private void tsbClear_Click(object sender, EventArgs e)
		{
			string szSKYF = OD_SB_Date.OD_SB_WTDZSKMonth();
			if (!OD_SB_Declare.FxIfCanEditMsg((int)EnumOD_SB_UISZDM.D150))
			{
				return;
			}
			FarPoint.Win.Spread.SheetView objSV = this.fpSpread1.ActiveSheet;
			if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
			{
				fpSpread1.StopCellEditing();
				FpSOperater.ClearData(fpSpread1.ActiveSheet);

				// After the generic clear, the detail sheet also blanks column 4 from row 4 to
				// RowCount-2. It clears the column 0 Tag on those rows except RowCount-2.
				if ((int)objSV.Tag == (int)EnumOD_BB_BXX.委托代征税款明细报告表)
				{
					for (int i = 4; i < fpSpread1.ActiveSheet.RowCount - 1; i++)
					{
						fpSpread1.ActiveSheet.Cells[i, 4].Text = "";
						if (i != fpSpread1.ActiveSheet.RowCount - 2)
						{
							fpSpread1.ActiveSheet.Cells[i, 0].Tag = "";
						}
					}
				}
				if ((int)objSV.Tag == (int)EnumOD_BB_BXX.委托代征税款报告表)
				{
					// On the report sheet, columns 0–2 are blanked from row 5 up to the row before
					// RowCount-7.
					for (int i = 5; i < fpSpread1.ActiveSheet.RowCount - 7; i++)
					{
						fpSpread1.ActiveSheet.Cells[i, 0].Text = "";
						fpSpread1.ActiveSheet.Cells[i, 1].Text = "";
						fpSpread1.ActiveSheet.Cells[i, 2].Text = "";
					}
				}
			}
		}
		/// <summary>
		/// Blanks every cell whose Tag reads "1". It then moves the active cell one step down-right
		/// and back, ending on the cell it started from.
		/// </summary>
		private void ClearData()
		{
			for (int i = 0; i < fpSpread1.ActiveSheet.RowCount; i++)
			{
				for (int j = 0; j < fpSpread1.ActiveSheet.ColumnCount; j++)
				{
					if (fpSpread1.ActiveSheet.Cells[i, j].Tag != null)
					{
						if (fpSpread1.ActiveSheet.Cells[i, j].Tag.ToString() == "1")
						{
							fpSpread1.ActiveSheet.Cells[i, j].Text = "";
						}
					}
				}
			}
			fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index + 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index + 1);
			fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index - 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index - 1);
		}
		private void tsbPrint_Click(object sender, EventArgs e)
		{
			FpSOperater.PrintFPActiveSheet(fpSpread1);
		}
		#endregion

		private void tsbExport_Click(object sender, EventArgs e)
		{
			frmProgress frmPg = new frmProgress();
			frmPg.ProValue = 0;
			frmPg.Text = "正在保存报表...";
			try
			{
				frmPg.Show();
				for (int i = 0; i < fpSpread1.Sheets.Count; i++)
				{
					// The progress value is a percentage of sheets done. With 4 sheets, i=2 gives
					// 50.
					frmPg.ProValue = i * 100 / this.fpSpread1.Sheets.Count;
					frmPg.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].OD_BB_BXX.BJC);
					try
					{
						// Each sheet is activated in turn, wrapped by the tab-click and
						// sheet-change handlers. An error on one sheet is logged and the loop goes
						// on.
						this.fpSpread1_SheetTabClick(null, null);
						this.fpSpread1.ActiveSheet = this.fpSpread1.Sheets[i];
						this.fpSpread1_ActiveSheetChanged(null, null);
					}
					catch (Exception ex)
					{
						Log.Error(ex);
					}
				}
				frmPg.Close();
			}
			catch (Exception ex)
			{
				frmPg.Close();
				Log.Error(ex);
				MessageEx.ShowErrorMsg("保存过程中出现错误！");
				return;
			}
			// The export is reached only when the outer try finished without an exception.
			FpSOperater.ExportToExcel(fpSpread1, this.Text);
		}
	}
}
