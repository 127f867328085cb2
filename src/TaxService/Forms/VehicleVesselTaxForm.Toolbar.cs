/*
 * Handles the toolbar and sheet events of a FarPoint spreadsheet form: saving sheets to the
 * database, clearing, printing, declaring, and choosing which report sheets are shown. Each
 * sheet's integer Tag selects both its save routine and its toolbar layout. The shared
 * pubXMLFileLst list drives sheet loading, edit-state tracking and report selection. Saving reads
 * or creates a TS_BB_BSY header for the period strSQ, then writes main and detail rows under that
 * header's BXH. The bIsClickSheet flag must be true before fpSpread1_ActiveSheetChanged runs, or a
 * sheet switch does nothing, and declaring is refused while any sheet is still marked as being
 * edited.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.Common.Utility;
using FarPoint.Win.Spread;
using TS_BB_TBSM = Pelbevio.eTax.TaxService.ClassLib.TS_BB_TBSM;

namespace Pelbevio.eTax.TaxService.Forms
{
	public partial class frmTS_CCS : Form, IFormState, ITS_SB_DeclareState
	{
		/** 
		 * 保存第四张表单
		 * @param sheet 表单对象 
		 */		
		private void SaveSheet4(SheetView sheet)
		{
			// The Tag holds the sheet's form number, and Get_FormulaEn is given it so that the
			// stored SFGSJY value belongs to this sheet.
			int nSHBSH = (int)sheet.Tag;

			int CW_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;

			string strYear = null;

			// 得到申请属期
			string SSSQ = TS_SB_Date.MonthSpanString;

			// 用当前的月份的年确定申报年
			strYear = TS_SB_Date.YearString;

			// Looks up the header for this company, form 21401003 and period strSQ; its BXH keys
			// every row written below.
			TS_BB_BSY model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21401003, strSQ);

			// When no header exists yet, one is added and then read back, so that model carries
			// the stored row, including the BXH used below.
			if (model == null)
			{
				TS_BB_BSY bsy = new TS_BB_BSY()
				{
					NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
					BDH = 21401003,
					SSSQ = strSQ,
					LRSJ = DateTime.Now,
					QSSJ = string.Empty,
					JZSJ = string.Empty,
					SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, nSHBSH),
					DJXH = PublicInfo.Sys_Comp.G3_djxh
				};
				BLLInstance.CreateTS_BB_BSY().Add(bsy);
				model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21401003, strSQ);
			}

			// If the lookup still returns null, nothing below runs and the sheet is not saved.
			if (model != null)
			{
				model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, nSHBSH);
				BLLInstance.CreateTS_BB_BSY().Update(model);

				List<TS_CCS_21401003> ccs_list = new List<TS_CCS_21401003>();
				// The top four rows are skipped, so data rows run from sheet row 4 to the last
				// row; for example, RowCount 6 gives i = 1 and 2, reading rows 4 and 5 with line
				// numbers lc 1 and 2.
				for (int i = 1; i <= sheet.RowCount - 4; i++)
				{
					TS_CCS_21401003 ccs = new TS_CCS_21401003();
					// Date cells 7 to 9 go through DateTime.Parse and are stored as yyyy-MM-dd
					// text, so an empty or non-date cell throws and tsbSave_Click reports the
					// error; cells 11 to 13 go through GetDecimalFromCellText.
					ccs = new TS_CCS_21401003()
					{
						bxh = model.BXH,
						lc = i,
						cbdjh = sheet.Cells[i + 3, 1].Text,
						cbsbh = sheet.Cells[i + 3, 2].Text,
						cbzl = sheet.Cells[i + 3, 3].Value.ToString().Trim(),
						zwcm = sheet.Cells[i + 3, 4].Text,
						ccdjhm = sheet.Cells[i + 3, 5].Text,
						cjg = sheet.Cells[i + 3, 6].Text,
						fzrq = DateTime.Parse(sheet.Cells[i + 3, 7].Text).ToString("yyyy-MM-dd"),
						qdrq = DateTime.Parse(sheet.Cells[i + 3, 8].Text).ToString("yyyy-MM-dd"),
						jcrq = DateTime.Parse(sheet.Cells[i + 3, 9].Text).ToString("yyyy-MM-dd"),
						zjzl = sheet.Cells[i + 3, 10].Text,
						jdw = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 3, 11].Text),
						zjgl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 3, 12].Text),
						cscd = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 3, 13].Text)
					};
					fpSpread1.StopCellEditing();
					ccs_list.Add(ccs);

				}

				// A single main record with lc 1 is written; sbcbsl counts the active sheet's rows
				// minus the same four top rows, which matches the loop when this is called from
				// tsbSave_Click with the active sheet.
				List<TS_DSSBB_MAIN> ck = new List<TS_DSSBB_MAIN>();
				TS_DSSBB_MAIN dssbb = new TS_DSSBB_MAIN();
				dssbb = new TS_DSSBB_MAIN()
					{
						bxh = model.BXH,
						lc = 1,
						bdh = 21401003,
						glbm = PublicInfo.Sys_Comp.NSRSBH.ToString(),
						nsrsbh = PublicInfo.Sys_Comp.NSRSBH.ToString(),
						nsrmc = PublicInfo.Sys_Comp.NSRMC.ToString(),
						xmdm = "",
						xmmc = "",
						sqq = PeriodStart,
						sqz = PeriodEnd,
						tbrq = DateTime.Now.ToString("yyyyMMdd"),
						nsrlb = "",
						zclx = "",
						hy = "",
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
						sbcbsl = fpSpread1.ActiveSheet.RowCount - 4,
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
				fpSpread1.StopCellEditing();
				ck.Add(dssbb);
				// The main record is written before the detail list, and both calls are given the
				// same header BXH.
				BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(model.BXH, ck);

				BLLInstance.CreateTS_CCS_21401003().DeleteAddTran(model.BXH, ccs_list);


				// 添加操作日志
				new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("信息采集-车船税税源明细表（船舶）-保存数据");

				FpSOperater.DisplayBBZT(fpSpread1, strYear);
			}
		}

		/**
		* 加载表单页面
		 */
		private void frmOD_CW_SmallQY_Load(object sender, EventArgs e)
		{
			// 判断是哪个模块调用的打开
			switch (this.ModuleType)
			{
				// In the custom-declaration module, the line-editing and declare buttons are
				// hidden; other module types keep the designer settings here.
				case EnumModuleType.B_GZZD_DZSB:
					{
						// 如果是定制申报页面调用进来的，那么就隐藏不需要的功能按钮
						tsbAddLine.Visible = false;
						tsbDeleteLine.Visible = false;
						tsbDeclare.Visible = false;
						tsbFeedback.Visible = false;
					}
					break;
				default:
					break;
			}

			Application.DoEvents();


			// The review panel starts collapsed and is opened by tsbDeclare_Click when there is
			// something to show; the splitter goes to two thirds of the height, with integer
			// division first, so a height of 600 gives 600 / 3 * 2 = 400.
			ReviewSplitContainer.Panel2Collapsed = true;
			ReviewSplitContainer.SplitterDistance = ReviewSplitContainer.Height / 3 * 2;
			// With column generation off, the grids show only their designer-defined columns when
			// a list is bound.
			ReportInfoGrid.AutoGenerateColumns = false;
			ReviewResultGrid.AutoGenerateColumns = false;
			// Feedback is hidden for every module type, not only for custom declaration.
			tsbFeedback.Visible = false;


		}

		/**
		* 窗体显示事件
		 */
		private void frmOD_CW_XQY_Shown(object sender, System.EventArgs e)
		{
			// The dates are compared as strings, which orders them correctly only when both use
			// the same zero-padded format; after the deadline, any answer other than OK closes the
			// form.
			if (string.Compare(this.deadlineDate, this.currentDate) < 0)
			{
				if (MessageEx.ShowAskMsg("系统提示", "该税种本期申报已逾期！是否继续申报？") != DialogResult.OK)
				{
					this.Close();
					return;
				}
			}

			// 加载文件配置
			LoadTS_XMLFileInfo();

			// 加载单据
			FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);

			// 显示第二个sheet页
			bIsClickSheet = true;			
			// The flag is set first because the handler returns at once while it is false; calling
			// the handler directly applies the toolbar layout and loads data for the initial
			// active sheet.
			fpSpread1_ActiveSheetChanged(null, null);


			// 财务报表选择时间提示
			if (PublicInfo.Sys_Comp.QYDM == 22)
			{
				MessageEx.ShowInfoMsg("友情提示：\r\n如果需要切换财务报表类别，请关闭所有打开的报表后，打开“网上申报设置-税种税期设置”，进行操作。");
			}
		}

		/** 
		 * 保存单个sheet
		 */

		private void tsbSave_Click(object sender, EventArgs e)
		{
			// Committing the cell being edited makes its current text visible to Check_Data and to
			// the save routines.
			fpSpread1.StopCellEditing();

			try
			{
				// When validation fails, the method returns from inside the try, so neither the
				// success message nor the operation log below is written.
				if (!Check_Data(fpSpread1.ActiveSheet))
				{
					return;
				}

				// The Tag picks the save routine; a Tag matching none of the four still shows
				// success and clears the edit flag.
				if ((int)fpSpread1.ActiveSheet.Tag == 21402001)
				{
					SaveSheet1(fpSpread1.ActiveSheet);
				}

				if ((int)fpSpread1.ActiveSheet.Tag == 21401001)
				{
					SaveSheet2(fpSpread1.ActiveSheet);
				}

				if ((int)fpSpread1.ActiveSheet.Tag == 21401002)
				{
					SaveSheet3(fpSpread1.ActiveSheet);
				}

				if ((int)fpSpread1.ActiveSheet.Tag == 21401003)
				{
					SaveSheet4(fpSpread1.ActiveSheet);
				}

				// The edit flag is cleared only after a save completes; tsbDeclare_Click checks
				// this flag before declaring.
				MessageEx.ShowOkMsg("保存成功！");

				// 已保存当前表单
				FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, false);
			}
			catch (Exception ex)
			{
				// Any exception from a save, such as an unparsable date, is logged and shown as a
				// warning, the sheet stays marked as edited, and the operation log below is still
				// written.
				Log.Error(ex);
				MessageEx.ShowWarnMsg("保存过程中出现错误！");
			}

			// 添加操作日志
			new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("信息采集-车船税-保存数据");
		}

		/**
		* 保存全部
		 */
		private void tsbSaveAll_Click(object sender, EventArgs e)
		{
			fpSpread1.StopCellEditing();
			Save_SB_All();
		}

		/**
		* 重填
		 */
		private void tsbClear_Click(object sender, EventArgs e)
		{
			string strDQDate = string.Empty;

			strDQDate = TS_SB_Date.YearString;

			// Editing permission is checked for the declaration year before the user is asked to
			// confirm.
			if (!TS_SB_Declare.IfCanEditMsg((int)fpSpread1.ActiveSheet.Tag, strDQDate))
			{
				return;
			}

			if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
			{
				fpSpread1.StopCellEditing();
				FpSOperater.ClearData(fpSpread1.ActiveSheet);
			}

			// The change handler runs whether or not the user confirmed the refill.
			fpSpread1_Change(null, null);
		}

		/** 
		* 申报
		 */
		private void tsbDeclare_Click(object sender, EventArgs e)
		{
			// Declaring is refused while any sheet is still marked as being edited.
			if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
			{
				MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
				return;
			}
			// The checks use the header of form 21401001: it must have at least one detail row,
			// and its first main record's xmdm must not be "1".
			TS_BB_BSY bb = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh,
				21401001, strSQ);

			if (bb != null)
			{
				IList<TS_CCS_21401001> ccs_list = BLLInstance.CreateTS_CCS_21401001().GetModelList("BXH=" + bb.BXH);
				if (ccs_list.Count == 0)
				{
					MessageEx.ShowWarnMsg("表间审核失败，原因：没有车船税申报信息！");
					return;
				}

				IList<TS_DSSBB_MAIN> dssbb_list = BLLInstance.CreateTS_DSSBB_MAIN().GetModelList("BXH=" + bb.BXH);
				if (dssbb_list[0].xmdm.ToString().Trim() == "1")
				{
					MessageEx.ShowWarnMsg("表间审核失败，原因：车船税申报表没有保存，请保存后再申报！");
					return;
				}
			}
			else
			{
				MessageEx.ShowWarnMsg("表间审核失败，原因：没有车船税申报信息！");
				return;
			}

			// 加载申报窗体并传值
			frmTS_SB_Declare frm = new frmTS_SB_Declare();
			frm.EnumTS_SB_SZ = EnumTS_SB_SZLB.车船税;
			frm.ShowDialog();

			// Once the dialog closes, required reports that are not saved and the review results
			// are bound to the grids; when both exist, the results tab ends up selected.
			List<TS_SB_SBReport> LstReportDollar = frm.LstReport.Where(t => t.IsSaved == false && t.IsMust == true).ToList();
			if (LstReportDollar.Count > 0)
			{
				this.ReportInfoGrid.DataSource = LstReportDollar;
				this.tcInfo.SelectedTab = this.ReportInfoTab;
			}

			if (frm.LstResult.Count > 0)
			{
				this.ReviewResultGrid.DataSource = frm.LstResult;
				this.tcInfo.SelectedTab = this.ReviewResultTab;
			}

			if (LstReportDollar.Count > 0 || frm.LstResult.Count > 0)
			{
				this.ReviewSplitContainer.Panel2Collapsed = false;
				this.ReviewButton.Checked = true;
			}

			// 标示月申报的申报状态
			FpSOperater.DeclareLocked(fpSpread1,
										((int)EnumTS_SB_SZLB.车船税).ToString(),
										this.strSQ);

			// When cell (0,0) is red after DeclareLocked, declare, save and extract are disabled;
			// ActiveSheetChanged applies the same rule.
			if (fpSpread1.ActiveSheet.Cells[0, 0].ForeColor == Color.Red)
			{
				this.tsbDeclare.Enabled = false;
				this.tsbSave.Enabled = false;
				this.tsbExtract.Enabled = false;
			}

		}

		/**
		* 反馈
		 */
		private void tsbFeedback_Click(object sender, EventArgs e)
		{
			frmTS_SB_Result frm = new frmTS_SB_Result();
			frm.ShowDialog();
		}

		/** 
		* 打印
		 */
		private void tsbPrint_Click(object sender, EventArgs e)
		{
			FpSOperater.PrintFPActiveSheet(fpSpread1);
		}

		/** 
		* 选择报表
		 */
		private void tsbSelect_Click(object sender, EventArgs e)
		{
			List<TS_XMLFileInfoEx> selLst = new List<TS_XMLFileInfoEx>();
			// This local strSQ hides the form's field of the same name and only feeds the
			// selection dialog.
			string strSQ = string.Empty;
			frmTS_BB_SelEx _frm;
			strSQ = TS_SB_Date.MonthString;
			_frm = new frmTS_BB_SelEx(strSQ);

			// 加载文件存储信息列表
			System.Collections.Generic.IList<TS_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
			// The current list is kept aside and reloaded fresh for the dialog; OK replaces the
			// list with the dialog's own list and reloads all sheets, and cancel restores the kept
			// list.
			pubXMLFileLst = new List<TS_XMLFileInfoEx>();
			LoadTS_XMLFileInfo();

			_frm.pubXMLFileInfoLst = pubXMLFileLst;
			_frm.pubTS_SB_UISZDM = EnumTS_SB_UISZDM.月车船税;
			if (_frm.ShowDialog() == DialogResult.OK)
			{
				IList<TS_XMLFileInfoEx> xmlLst = _frm.pubXMLFileInfoLst;
				for (int i = 0; i < xmlLst.Count; i++)
				{
					if (!xmlLst[i].IsVisible)
					{
						continue;
					}

					for (int j = 0; j < pubXMLFileLst.Count; j++)
					{
						if (pubXMLFileLst[j].TS_BB_BXX.BJC == xmlLst[i].TS_BB_BXX.BJC)
						{
							if (!pubXMLFileLst[i].IsVisible)
							{
								selLst.Add(xmlLst[i]);
								break;
							}
						}
					}
				}


				pubXMLFileLst = xmlLst;
				// 加载单据
				FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);
			}
			else
			{
				pubXMLFileLst = oldPubFileLst;
			}
		}

		/// <summary>
		/// Only cells whose Tag text is "1" are emptied; all other cells keep their contents.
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
			// 重置当前选中单元格
			fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index + 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index + 1);
			// Moving one cell down and right and then back leaves the active cell at its original
			// position.
			fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index - 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index - 1);
		}

		private void fpSpread1_DialogKey(object sender, DialogKeyEventArgs e)
		{
			// Enter is turned into a Tab key press, so pressing Enter moves to the next cell just
			// as Tab does.
			if (e.KeyData == Keys.Enter)
			{
				System.Windows.Forms.SendKeys.SendWait("{Tab}");
			}
		}

		/** 
		 * 活动表单改变
		 */
		private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
		{
			if (fpSpread1.ActiveSheet == null)
			{
				return;
			}

			// The flag is set only by tab clicks and by the Shown handler, and is cleared below,
			// so sheet changes without a tab click do not reload data.
			if (!bIsClickSheet)
			{
				return;
			}
			// Forms 21401002 and 21401003 hide all editing buttons, while 21401001 shows declare,
			// extract and save; any other Tag leaves the buttons as they were.
			if ((int)fpSpread1.ActiveSheet.Tag == 21401002
				|| (int)fpSpread1.ActiveSheet.Tag == 21401003)
			{
				tsbExcelImport.Visible = false;
				tsbAddLine.Visible = false;
				tsbDeleteLine.Visible = false;
				tsbSave.Visible = false;
				tsbClear.Visible = false;
				tsbExtract.Visible = false;
				tsbDeclare.Visible = false;
			}
			else if ((int)fpSpread1.ActiveSheet.Tag == 21401001)
			{
				tsbDeclare.Visible = true;
				tsbExtract.Visible = true;
				tsbExcelImport.Visible = false;
				tsbAddLine.Visible = false;
				tsbDeleteLine.Visible = false;
				tsbSave.Visible = true;
				tsbClear.Visible = false;
			}
			bIsClickSheet = false;

			// 加载单据ActiveSheet
			FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);

			// 显示数据
			Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);

			// 加载填表说明
			TS_BB_TBSM.LoadTBSM(txtTBSM, (int)fpSpread1.ActiveSheet.Tag);

			string strDQDate = string.Empty;

			strDQDate = TS_SB_Date.YearString;

			// 标示月申报的申报状态
			FpSOperater.DeclareLocked(fpSpread1,
				((int)EnumTS_SB_SZLB.车船税).ToString(),
				this.strSQ);

			fpSpread1_Change(null, null);

			if (fpSpread1.ActiveSheet.Cells[0, 0].ForeColor == Color.Red)
			{
				this.tsbDeclare.Enabled = false;
				this.tsbSave.Enabled = false;
				this.tsbExtract.Enabled = false;
			}

		}

		/**
		* 单击sheet页签
		 */
		private void fpSpread1_SheetTabClick(object sender, FarPoint.Win.Spread.SheetTabClickEventArgs e)
		{
			// Only a tab click arms the reload that fpSpread1_ActiveSheetChanged performs.
			bIsClickSheet = true;
		}

		/// <summary>
		/// 窗体是否有编辑
		/// </summary>
		/// <returns></returns>
		public bool IsEditing()
		{
			// Uses the same edit-state check that tsbDeclare_Click uses to block declaring.
			return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
		}

		private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
		{

		}
	}
}
