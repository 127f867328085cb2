/*
 * Maintains spreadsheet sheets on the tax form. The renumbering methods delete the active row from
 * the active sheet and number the remaining detail rows. Get_xmlcode turns an XML code file into a
 * quoted, comma-separated list. The Y/N radio cell type built by InitMultiOptionCellType feeds
 * com_EditorValueChanged, which sets a percentage in cell [5,8], recomputes column 9 and shows
 * notices.
 */
namespace Pelbevio.eTax.TaxService.Forms
{
	using FarPoint.Win;
	using FarPoint.Win.Spread;
	using FarPoint.Win.Spread.CellType;
	using Pelbevio.eTax.Common.Interface;
	using Pelbevio.eTax.Common.Utility;
	using Pelbevio.eTax.TaxService.BLLFactory;
	using Pelbevio.eTax.TaxService.ClassLib;
	using Pelbevio.eTax.TaxService.Model;
	using System;
	using System.IO;
	using System.Windows.Forms;
	using System.Xml;

	public partial class frmTS_ZYS : Form, IFormState, ITS_SB_DeclareState
	{
		// Methods
		private void RefreshRowNumbersForm20703002()
		{
			for (int i = 0; i < this.fpSpread1.Sheets.Count; i++)
			{
				// The tag only decides whether to act; the edits below go to the active sheet, not
				// to sheet i.
				if (((int)this.fpSpread1.Sheets[i].Tag) == 20703002)
				{
					SheetView activeSheet = this.fpSpread1.ActiveSheet;
					// A row is removed only while the active sheet has more than 9 rows, so 9 rows
					// is the floor.
					if ((activeSheet.RowCount - 1) != 8)
					{
						activeSheet.RemoveRows(activeSheet.ActiveCell.Row.Index, 1);
					}
					// Numbers rows 7 through RowCount-2. For example, with 12 rows, j runs 0..3
					// and rows 7..10 get 1..4.
					for (int j = 0; j <= (activeSheet.RowCount - 9); j++)
					{
						activeSheet.Cells[7 + j, 0].Text = (1 + j).ToString();
					}
				}
				// This call sits outside the tag check, so it runs once per sheet in the workbook.
				this.Hz_20703002();
			}
		}
		private void RefreshRowNumbersForm20703003()
		{
			for (int i = 0; i < this.fpSpread1.Sheets.Count; i++)
			{
				if (((int)this.fpSpread1.Sheets[i].Tag) == 20703003)
				{
					SheetView activeSheet = this.fpSpread1.ActiveSheet;
					if ((activeSheet.RowCount - 1) != 8)
					{
						activeSheet.RemoveRows(activeSheet.ActiveCell.Row.Index, 1);
					}
					for (int j = 0; j <= (activeSheet.RowCount - 9); j++)
					{
						activeSheet.Cells[7 + j, 0].Text = (1 + j).ToString();
					}
				}
				this.Hz_20703003();
			}
		}

		private void RefreshRowNumbersForm20703004()
		{
			for (int i = 0; i < this.fpSpread1.Sheets.Count; i++)
			{
				if (((int)this.fpSpread1.Sheets[i].Tag) == 20703004)
				{
					SheetView activeSheet = this.fpSpread1.ActiveSheet;
					if ((activeSheet.RowCount - 1) != 8)
					{
						activeSheet.RemoveRows(activeSheet.ActiveCell.Row.Index, 1);
					}
					for (int j = 0; j <= (activeSheet.RowCount - 9); j++)
					{
						activeSheet.Cells[7 + j, 0].Text = (1 + j).ToString();
					}
				}
				this.Hz_20703004();
			}
		}


		private string Get_xmlcode(string inType)
		{
			string codeList = "";
			string inner = "";
			string path = Path.Combine(Application.StartupPath, @"TaxService\XMLDB\XML_TS_BB_ComLst_Bc.xml");
			XmlDocument document = new XmlDocument();
			document.Load(path);
			// ChildNodes[1] is the document's second top-level node. Each of its children must
			// carry Type and Code attributes.
			foreach (XmlNode node in document.ChildNodes[1].ChildNodes)
			{
				if (node.Attributes["Type"].Value.Trim() == inType.Trim())
				{
					inner = node.Attributes["Code"].Value.Trim();
					codeList = codeList + "'" + inner + "',";
				}
			}
			// Each matching code is quoted and followed by a comma. The closing '-' ends the list.
			// For example, codes A and B give 'A','B','-', and no match gives just '-'.
			return (codeList + "'-'");
		}

		private MultiOptionCellType InitMultiOptionCellType()
		{
			string[] itemData = new string[] { "Y", "N" };
			string[] items = new string[] { "是", "否" };
			MultiOptionCellType type = new MultiOptionCellType();
			type.ItemData = itemData;
			type.Items = items;
			type.Orientation = RadioOrientation.Horizontal;
			// With ItemData as the editor value, a cell's Value holds "Y" or "N" rather than the
			// label, which com_EditorValueChanged compares against.
			type.EditorValue = EditorValue.ItemData;
			type.EditorValueChanged += new System.EventHandler(com_EditorValueChanged);
			return type;
		}
		private void com_EditorValueChanged(object sender, EventArgs e)
		{
			SheetView activeSheet = this.fpSpread1.ActiveSheet;
			// Cell [5,5] holds the Y/N choice, and [5,8] receives the matching percentage: 0 for
			// N, 50 otherwise.
			if (activeSheet.Cells[5, 5].Value.ToString() == "N")
			{
				activeSheet.Cells[5, 8].Text = "0";
			}
			else
			{
				activeSheet.Cells[5, 8].Text = "50";
			}
			if (this.li_cnt > 0.0)
			{
				for (int i = 8; i <= (this.fpSpread1.ActiveSheet.RowCount - 7); i++)
				{
					// Column 9 is (column 7 − column 8) × rate / 100. For example, (1000 − 200) ×
					// 50 / 100 = 400. This loop covers rows 8 through RowCount-7.
					activeSheet.Cells[i, 9].Text = ((TS_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 7].Text) - TS_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 8].Text)) * (TS_DataConvert.GetDecimalFromCellText(activeSheet.Cells[5, 8].Text) / ((Decimal)100))).ToString();
				}
				this.Hz_20703001();
			}
			// This notice appears only when Y is chosen while SxParm.cs_sf_xgm is "N".
			if (((activeSheet.Cells[5, 5].Value.ToString() == "Y") && (SxParm.cs_sf_xgm == "N")) )
			{
				MessageEx.ShowInfoMsg("提示：\r\n\r\n增值税一般纳税人不适用增值税小规模纳税人减征政策，是否确定要申报减征优惠。");
			}
			if (SxParm.cs_sf_xgm == "Y")
			{
				MessageEx.ShowInfoMsg("    提示：\r\n        经系统检测，贵单位适用增值税小规模纳税人按50%比例减征地方税费的优惠政策。\r\n        当贵单位增值税年应税销售额超过小规模纳税人标准应当登记为一般纳税人而未登记，经税务机关通知，逾期仍不办理登记，自逾期次月起不再适用减征优惠。\r\n        请确认。");
			}
		}
	}
}
