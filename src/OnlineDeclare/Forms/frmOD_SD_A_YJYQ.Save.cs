/*
 * Validates and saves the sheets of a spreadsheet-based monthly/quarterly prepayment return.
 * Save_SB_All first makes each sheet active once through the tab-click and active-sheet-changed
 * handlers. It then runs Check_Data on every sheet whose file entry has IsLoadData set, and stops
 * at the first failure. When all of them pass, it picks a save routine by the sheet's Tag: 510,
 * 512, 511 or 513. Each routine looks up or creates a header record keyed by taxpayer number, form
 * code and the period in pubSQ, refreshes its time and formula flag, and then replaces the detail
 * rows stored under the header's BXH. Check_DataBiaojian holds cross-form rules for the sheets
 * tagged 517 and 519.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.Model;
using Microsoft.VisualBasic;
using NPOI.HPSF;
using NPOI.HSSF.UserModel;
using Pelbevio.eTax.Common.Security;
using BLLInstance = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
	public partial class frmOD_SD_A_YJYQ : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
	{
		/// <summary>
		/// Shows a warning and returns false at the first rule that fails, otherwise returns true;
		/// sheets with any other Tag pass unchecked. The cast requires Tag to hold a boxed int.
		/// </summary>
		private bool Check_DataBiaojian(SheetView sv)
		{
			// Commits any pending cell edit so that the Text values read below include the user's
			// last entry.
			this.fpSpread1.StopCellEditing();
			string sq = this.pubSQ;
			if ((int)sv.Tag == 517)
			{
				// The rule for sheet 517 depends on the main form (516) of the same period; it is
				// skipped unless that header exists and IFCZ(516) returns "Y".
				OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 516, sq);
				if (model != null && this.IFCZ(516) == "Y")
				{
					List<OD_SD_YJA_ZB_YJNSSBB> modelList = BLLInstance.CreateOD_SD_YJA_ZB_YJNSSBB().GetModelList("BXH=" + model.BXH.ToString());
					if (modelList.Count > 0)
					{
						decimal zbLine3 = Convert.ToDecimal(modelList.Find((OD_SD_YJA_ZB_YJNSSBB o) => o.LC == 3).BNLJJE);
						decimal zbLine4 = Convert.ToDecimal(modelList.Find((OD_SD_YJA_ZB_YJNSSBB o) => o.LC == 4).BNLJJE);
						decimal zbLine5 = Convert.ToDecimal(modelList.Find((OD_SD_YJA_ZB_YJNSSBB o) => o.LC == 5).BNLJJE);
						decimal zbAmount = zbLine3 + zbLine4 - zbLine5;
						decimal row4 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[4, 2].Text);
						decimal row19 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[19, 2].Text);
						decimal line24 = default(decimal);
						decimal row32 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[32, 2].Text);
						decimal sheetSum = row4 + row19 + line24;
						// Worked example: zbAmount 900, row 4 = 500, row 19 = 100 gives a limit of
						// 300, so row 32 may be at most 300; if row 4 were 950 the limit would be
						// -50.
						decimal row32Limit = zbAmount - sheetSum;
						if (row32Limit <= 0m)
						{
							for (int i = 32; i <= 43; i++)
							{
								decimal cellAmount = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 2].Text);
								if (cellAmount != 0m)
								{
									MessageEx.ShowWarnMsg("当《企业所得税月（季）度预缴纳税申报表(A类)》（A200000）第3+4-5行减本表第1+16+24行小于等于零时，《免税收入、减计收入、所得减免等优惠明细表》第29至40行都必须为0。保存失败");
									return false;
								}
							}
						}
						if (row32Limit <= 0m && row32 != 0m)
						{
							MessageEx.ShowWarnMsg("当《企业所得税月（季）度预缴纳税申报表(A类)》（A200000）第3+4-5行减本表第1+16+24行小于等于零时，《免税收入减计收入所得减免等优惠明细表》第29应等于0。保存失败");
							return false;
						}
						// With a positive limit, row 32 may equal the limit but not exceed it; 300
						// passes against 300, while 350 fails.
						if (row32Limit > 0m && row32 > row32Limit)
						{
							MessageEx.ShowWarnMsg("当《企业所得税月（季）度预缴纳税申报表(A类)》（A200000）第3+4-5行减本表第1+16+24行大于零时，《免税收入减计收入所得减免等优惠明细表》第29应小于等于《企业所得税月（季）度预缴纳税申报表(A类)》第3+4-5行减《免税收入减计收入所得减免等优惠明细表》第1+16+24行。保存失败");
							return false;
						}
					}
				}
			}
			if ((int)sv.Tag == 519)
			{
				// On sheet 519, a nonzero amount in column 5 of row 32 requires the option in
				// column 2 of that row; a null value or -1 both count as nothing selected.
				decimal row32Col5 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[32, 5].Text);
				object mzjzOption = sv.Cells[32, 2].Value;
				if (row32Col5 != 0m)
				{
					if (mzjzOption == null || (mzjzOption != null && Convert.ToInt32(mzjzOption) == -1))
					{
						MessageEx.ShowWarnMsg("《减免所得税优惠明细表》第29列不等于0时，免征减征选项必须选择，保存失败");
						return false;
					}
				}
			}
			return true;
		}

        private void Save_SB_All()
        {
            // Created before the try so that the catch block always has a form to Close.
            Pelbevio.eTax.Common.Utility.frmProgress frmProgress = new Pelbevio.eTax.Common.Utility.frmProgress();
            try
            {
                // This instance is never shown; it only receives progress values during the pass
                // that activates each sheet.
                frmProgress = new Pelbevio.eTax.Common.Utility.frmProgress
                {
                    ProValue = 0,
                    Text = "正在保存报表..."
                };
                for (int i = 0; i < this.fpSpread1.Sheets.Count; i++)
                {
                    // Integer division: with 4 sheets, i = 2 gives 50.
                    frmProgress.ProValue = i * 100 / this.fpSpread1.Sheets.Count;
                    // Indexes pubXMLFileLst by sheet position, so that list must be in the same
                    // order as the sheets.
                    frmProgress.Text = string.Format("正在保存“{0}”...", this.pubXMLFileLst[i].OD_BB_BXX.BJC);
                    try
                    {
                        // Calling the handlers with null arguments runs their per-sheet work for
                        // every sheet before validation. A failure on one sheet is logged and the
                        // loop moves on.
                        this.fpSpread1_SheetTabClick(null, null);
                        this.fpSpread1.ActiveSheet = this.fpSpread1.Sheets[i];
                        this.fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                    }
                }
                frmProgress.Close();
			    for (var i = 0; i < this.fpSpread1.Sheets.Count; i++) {
				    // The file entry is matched by form code (BDH equals the sheet Tag), not by
				    // position.
				    OD_XMLFileInfoEx od_XMLFileInfoEx = this.pubXMLFileLst.FirstOrDefault((OD_XMLFileInfoEx x) => x.OD_BB_BXX.BDH == (int)this.fpSpread1.Sheets[i].Tag);
				    if (od_XMLFileInfoEx.IsLoadData) {
					    // The first sheet that fails becomes active, and the method returns before
					    // any sheet is written.
					    if (!this.Check_Data(this.fpSpread1.Sheets[i])) {
						    this.fpSpread1.ActiveSheet = this.fpSpread1.Sheets[i];
						    return;
					    }
				    }
			    }
                frmProgress = new Pelbevio.eTax.Common.Utility.frmProgress
                {
                    ProValue = 0,
                    Text = "正在保存报表..."
                };
                frmProgress.Show();
                for (int i = 0; i < this.fpSpread1.Sheets.Count; i++)
                {
                    frmProgress.ProValue = i * 100 / this.fpSpread1.Sheets.Count;
                    frmProgress.Text = string.Format("正在保存“{0}”...", this.fpSpread1.Sheets[i].SheetName);
                    // Sheets whose Tag matches none of these codes are not saved, but their
                    // editing flag is still cleared below.
                    if ((int)this.fpSpread1.Sheets[i].Tag == 510)
                    {
                        this.SaveSheet1(this.fpSpread1.Sheets[i]);
                    }
                    if ((int)this.fpSpread1.Sheets[i].Tag == 512)
                    {
                        this.SaveSheet2(this.fpSpread1.Sheets[i]);
                    }
                    if ((int)this.fpSpread1.Sheets[i].Tag == 511)
                    {
                        this.SaveSheet3(this.fpSpread1.Sheets[i]);
                    }
                    if ((int)this.fpSpread1.Sheets[i].Tag == 513)
                    {
                        this.SaveSheet4(this.fpSpread1.Sheets[i]);
                    }
                    // Clears the editing flag for this form code once its save call has returned.
                    FpSOperater.Write_IsEditing(this.pubXMLFileLst, (int)this.fpSpread1.Sheets[i].Tag, false);
                }
                frmProgress.Close();
                // Brings the form back to the front after the progress window closes.
                this.Activate();
				Pelbevio.eTax.Common.Utility.MessageEx.ShowOkMsg("全部保存成功！");
            }
            catch (Exception ex2)
            {
                // Any exception closes the progress window, is logged and reported with a generic
                // message; save calls already made for earlier sheets are not undone here.
                frmProgress.Close();
                Log.Error(ex2);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
            }
            // Reached after success or a caught exception, but not after a validation failure,
            // because that return leaves the method from inside the try.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("企业所得税-月报A-全部保存数据");
        }

		private void SaveSheet1(SheetView sv)
		{
			// bdh only feeds the formula flag; the header lookup uses the literal form code 510.
			int bdh = (int)sv.Tag;
			string sq = this.pubSQ;
			// Returns null when this taxpayer has no header for form 510 in period sq, which leads
			// to creating one.
			OD_BB_BSY od_BB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 510, sq);
			if (od_BB_BSY == null)
			{
				od_BB_BSY = new OD_BB_BSY
				{
					NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
					BDH = 510,
					SSSQ = sq,
					LRSJ = new DateTime?(DateTime.Now),
					JZSJ = string.Empty,
					QSSJ = string.Empty,
					SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, bdh)
				};
				BLLInstance.CreateOD_BB_BSY().Add(od_BB_BSY);
				// Re-read after Add so that od_BB_BSY holds the stored record, whose BXH keys the
				// detail rows.
				od_BB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 510, sq);
			}
			// If the header is still null, nothing is saved and no message is shown.
			if (od_BB_BSY != null)
			{
				od_BB_BSY.LRSJ = new DateTime?(DateTime.Now);
				od_BB_BSY.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, bdh);
				BLLInstance.CreateOD_BB_BSY().Update(od_BB_BSY);
				List<OD_SD_YJ_ZB_CZZS> list = new List<OD_SD_YJ_ZB_CZZS>();
				for (int i = 1; i <= 34; i++)
				{
					OD_SD_YJ_ZB_CZZS od_SD_YJ_ZB_CZZS = new OD_SD_YJ_ZB_CZZS();
					od_SD_YJ_ZB_CZZS.BXH = od_BB_BSY.BXH;
					od_SD_YJ_ZB_CZZS.LC = i;
					if (i != 34)
					{
						// A row whose column-1 cell spans more than two columns is stored as zero;
						// other rows take BQJE from column 3 and LJJE from column 4.
						od_SD_YJ_ZB_CZZS.BQJE = ((sv.Cells[i + 5, 1].ColumnSpan > 2) ? 0m : OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 3].Text));
						od_SD_YJ_ZB_CZZS.LJJE = ((sv.Cells[i + 5, 1].ColumnSpan > 2) ? 0m : OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 4].Text));
					}
					else
					{
						// Line 34 keeps a single figure in both amount columns. Value is read
						// directly, and an empty cell is read as empty text.
						decimal line34Amount = OD_DataConvert.GetDecimalFromCellText(Convert.ToString(sv.Cells[i + 5, 3].Value));
						od_SD_YJ_ZB_CZZS.BQJE = line34Amount;
						od_SD_YJ_ZB_CZZS.LJJE = line34Amount;
					}
					this.fpSpread1.StopCellEditing();
					list.Add(od_SD_YJ_ZB_CZZS);
				}
				// Replaces every detail row stored under this BXH with the list built above.
				BLLInstance.CreateOD_SD_YJ_ZB_CZZS().DeleteAddTran(od_BB_BSY.BXH, list);
				new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("企业所得税-月报A-月季度预缴纳税申报表-保存数据");
			}
		}

		private void SaveSheet2(SheetView sheet)
		{
			int bdh = (int)sheet.Tag;
			string sq = this.pubSQ;
			// Same look-up-or-create header pattern as SaveSheet1, keyed by form code 512.
			OD_BB_BSY od_BB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 512, sq);
			if (od_BB_BSY == null)
			{
				od_BB_BSY = new OD_BB_BSY
				{
					NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
					BDH = 512,
					SSSQ = sq,
					LRSJ = new DateTime?(DateTime.Now),
					JZSJ = string.Empty,
					QSSJ = string.Empty,
					SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, bdh)
				};
				BLLInstance.CreateOD_BB_BSY().Add(od_BB_BSY);
				od_BB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 512, sq);
			}
			if (od_BB_BSY != null)
			{
				od_BB_BSY.LRSJ = new DateTime?(DateTime.Now);
				od_BB_BSY.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, bdh);
				BLLInstance.CreateOD_BB_BSY().Update(od_BB_BSY);
				List<OD_SD_KJBGB_CZZS> list = new List<OD_SD_KJBGB_CZZS>();
				// The sheet has 12 non-data rows, and line i sits on row i + 6. For example,
				// RowCount 20 gives 8 lines on rows 7–14.
				int lineCount = sheet.RowCount - 12;
				for (int i = 1; i <= lineCount; i++)
				{
					// Code fields come from lookups on the displayed text: the country name in
					// column 2, the item in column 3 and the currency in column 8.
					OD_SD_KJBGB_CZZS od_SD_KJBGB_CZZS = new OD_SD_KJBGB_CZZS
					{
						BXH = od_BB_BSY.BXH,
						LC = i,
						NSRSBH = sheet.Cells[i + 6, 0].Text,
						NSRMC = sheet.Cells[i + 6, 1].Text,
						GJMC = sheet.Cells[i + 6, 2].Text,
						GJDM = BLLInstance.CreateOD_BB_DM_Country().GetModelMC(sheet.Cells[i + 6, 2].Text).gjdm,
						SDXMMC = sheet.Cells[i + 6, 3].Text,
						SDXMDM = OD_BB_TextToCode.OD_SD_YJKJBG_XMDM(sheet.Cells[i + 6, 3].Text),
						HTH = sheet.Cells[i + 6, 4].Text,
						HTMC = sheet.Cells[i + 6, 5].Text,
						QDRQ = sheet.Cells[i + 6, 6].Text,
						RMBJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 7].Text),
						WBMC = sheet.Cells[i + 6, 8].Text,
						WBDM = OD_BB_TextToCode.OD_SD_YJKJBG_HBDM(sheet.Cells[i + 6, 8].Text),
						WBJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 9].Text),
						HL = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 10].Text),
						ZRMB = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 11].Text),
						RMBHJ = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 12].Text),
						KCE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 13].Text),
						YNSSDE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 14].Text),
						SL = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 15].Text.Replace("%", string.Empty)) / 100m,
						KJSDE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 16].Text)
					};
					this.fpSpread1.StopCellEditing();
					list.Add(od_SD_KJBGB_CZZS);
				}
				// Replaces all stored lines for this BXH, so a line deleted from the sheet is also
				// gone from storage.
				BLLInstance.CreateOD_SD_KJBGB_CZZS().DeleteAddTran(od_BB_BSY.BXH, list);
				new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("企业所得税-月报A-扣缴报告表-保存数据");
			}
		}

		private void SaveSheet3(SheetView sheet)
		{
			int bdh = (int)sheet.Tag;
			string sq = this.pubSQ;
			// Same look-up-or-create header pattern, keyed by form code 511.
			OD_BB_BSY od_BB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 511, sq);
			if (od_BB_BSY == null)
			{
				od_BB_BSY = new OD_BB_BSY
				{
					NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
					BDH = 511,
					SSSQ = sq,
					LRSJ = new DateTime?(DateTime.Now),
					QSSJ = string.Empty,
					JZSJ = string.Empty,
					SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, bdh)
				};
				BLLInstance.CreateOD_BB_BSY().Add(od_BB_BSY);
				od_BB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 511, sq);
			}
			if (od_BB_BSY != null)
			{
				od_BB_BSY.LRSJ = new DateTime?(DateTime.Now);
				od_BB_BSY.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, bdh);
				BLLInstance.CreateOD_BB_BSY().Update(od_BB_BSY);
				List<OD_SD_ZJG_YJ_FPB> list = new List<OD_SD_ZJG_YJ_FPB>();
				for (int i = 1; i <= sheet.RowCount - 10; i++)
				{
					OD_SD_ZJG_YJ_FPB od_SD_ZJG_YJ_FPB;
					// Both branches copy the head-office values from row 4 (and its name from row
					// 2, column 1) onto each line record, together with that line's own values.
					if (i != sheet.RowCount - 10)
					{
						od_SD_ZJG_YJ_FPB = new OD_SD_ZJG_YJ_FPB
						{
							BXH = od_BB_BSY.BXH,
							LC = i,
							ZJGNSRSBH = sheet.Cells[4, 0].Text,
							ZJGNSRMC = sheet.Cells[2, 1].Text,
							YNSSDE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[4, 2].Text),
							ZJGFTSDSE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[4, 4].Text),
							ZJGCZJZFPSDSE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[4, 8].Text),
							FZJGFTSDSE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[4, 10].Text),
							NSRSBH = sheet.Cells[i + 6, 1].Text,
							FZJGMC = sheet.Cells[i + 6, 2].Text,
							SRZE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 4].Text),
							GZZE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 6].Text),
							ZCZE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 8].Text),
							FPBL = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 10].Text),
							FPSE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 11].Text)
						};
						this.fpSpread1.StopCellEditing();
						list.Add(od_SD_ZJG_YJ_FPB);
					}
					else
					{
						od_SD_ZJG_YJ_FPB = new OD_SD_ZJG_YJ_FPB
						{
							BXH = od_BB_BSY.BXH,
							LC = i,
							ZJGNSRSBH = sheet.Cells[4, 0].Text,
							ZJGNSRMC = sheet.Cells[2, 1].Text,
							NSRSBH = sheet.Cells[i + 6, 1].Text,
							FZJGMC = sheet.Cells[i + 6, 2].Text,
							SRZE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 4].Text),
							GZZE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 6].Text),
							ZCZE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 8].Text),
							FPBL = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 10].Text),
							FPSE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 11].Text),
							YNSSDE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[4, 2].Text),
							ZJGFTSDSE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[4, 4].Text),
							ZJGCZJZFPSDSE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[4, 8].Text),
							FZJGFTSDSE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[4, 10].Text)
						};
						this.fpSpread1.StopCellEditing();
						list.Add(od_SD_ZJG_YJ_FPB);
					}
				}
				// Replaces every stored line under this BXH with the rebuilt list, then records
				// the save in the operation log.
				BLLInstance.CreateOD_SD_ZJG_YJ_FPB().DeleteAddTran(od_BB_BSY.BXH, list);
				new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("企业所得税-月报A-月季报分支机构分配表-保存数据");
			}
		}
	}
}
