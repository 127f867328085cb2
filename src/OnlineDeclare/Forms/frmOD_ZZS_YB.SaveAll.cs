/*
 * Saves every report sheet of the general-taxpayer VAT form to the store, and checks two code
 * sections of a sheet for repeated codes. Save_SB_All activates each sheet and validates each
 * loaded one. It then saves each sheet through a saver chosen by the sheet's integer Tag, leaving
 * the sheets tagged 100 and 117 until last, after tsbExtract_Click and a fresh check. Each saver
 * finds or creates the OD_BB_BSY header for taxpayer, report number and period, refreshes its time
 * and formula flag, and then passes fixed cell ranges, as rows keyed by the header's BXH, to
 * DeleteAddTran.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
	public partial class frmOD_ZZS_YB : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
	{
        /// <summary>
        /// Scans rows fromRow up to but not including toRow, and columns fromColumn up to but not
        /// including toColumn. For each qualifying cell it collects the first 10 characters of the
        /// text. With columns 0 and 1 only column 0 is read.
        /// </summary>
        private List<string> GetCodeList(SheetView sheet, int fromRow, int toRow, int fromColumn, int toColumn)
        {
            List<string> list = new List<string>();
            for (int i = fromRow; i < toRow; i++)
            {
                for (int j = fromColumn; j < toColumn; j++)
                {
                    // Cells that are empty, hold "--", or have 10 characters or fewer are skipped,
                    // so a text of exactly 10 characters is never collected.
                    if (sheet.Cells[i, j].Text != "" && sheet.Cells[i, j].Text != "--" && sheet.Cells[i, j].Text.Length > 10)
                    {
                        string item = sheet.Cells[i, j].Text.Substring(0, 10);
                        list.Add(item);
                    }
                }
            }
            // list is created above and never reassigned, so this branch always returns it,
            // possibly empty, and null is never returned.
            if (list != null)
            {
                return list;
            }
            return null;
        }

        /// <summary>
        /// Returns true after showing a warning when either code section of the sheet holds the
        /// same 10-character prefix twice. It returns false when neither does.
        /// </summary>
        private bool SFCF(SheetView sv)
        {
            int jmmxbRg2RowStart = this.GetJmmxbRg2RowStart(sv);
            // The first section runs from row 7 up to the row GetJmmxbRg2RowStart reports. The
            // second starts six rows below that and runs to the last row. Both read column 0 only.
            List<string> codeList = this.GetCodeList(sv, 7, jmmxbRg2RowStart, 0, 1);
            List<string> codeList2 = this.GetCodeList(sv, jmmxbRg2RowStart + 6, sv.RowCount, 0, 1);
            int count = codeList.Count;
            int count2 = codeList2.Count;
            // Any equal pair lowers count to Count - 1, and several pairs lower it no further. For
            // example, ["0001011814","0001011814","0001129999"] gives count 2, which is less than
            // 3, so the warning is shown.
            if (codeList != null && codeList.Count > 1)
            {
                for (int i = 0; i < codeList.Count; i++)
                {
                    for (int j = i + 1; j < codeList.Count; j++)
                    {
                        if (codeList[i] == codeList[j])
                        {
                            count = codeList.Count - 1;
                        }
                    }
                }
                // A repeat in the first section returns at once, so the second section is only
                // checked when the first has no repeats.
                if (count < codeList.Count)
                {
                    MessageEx.ShowWarnMsg("减税性质代码及名称有重复项");
                    return true;
                }
            }
            if (codeList2 != null && codeList2.Count > 1)
            {
                for (int k = 0; k < codeList2.Count; k++)
                {
                    for (int l = k + 1; l < codeList2.Count; l++)
                    {
                        if (codeList2[k] == codeList2[l])
                        {
                            count2 = codeList2.Count - 1;
                        }
                    }
                }
                if (count2 < codeList2.Count)
                {
                    MessageEx.ShowWarnMsg("免税性质代码及名称有重复项");
                    return true;
                }
            }
            return false;
        }

		/// <summary>
		/// Saves all sheets in three phases: it activates each sheet, validates the loaded sheets,
		/// then saves by Tag. The sheets tagged 100 and 117 are extracted, checked and saved at the
		/// end. Any early return stops the rest of the save and skips the operation log at the end.
		/// </summary>
		private void Save_SB_All()
		{
			Pelbevio.eTax.Common.Utility.frmProgress frmProgress = new Pelbevio.eTax.Common.Utility.frmProgress();
			try
			{
				frmProgress = new Pelbevio.eTax.Common.Utility.frmProgress
				{
					ProValue = 0,
					Text = "正在保存报表..."
				};
				// Each sheet is made active in turn, with the tab-click handler called before each
				// switch. A failure is logged and the loop moves on to the next sheet.
				for (int i = 0; i < this.fpSpread1.Sheets.Count; i++)
				{
					// With 4 sheets the progress value steps 0, 25, 50, 75.
					frmProgress.ProValue = i * 100 / this.fpSpread1.Sheets.Count;
					// pubXMLFileLst is indexed by sheet position here, so it needs at least as
					// many entries as there are sheets.
					frmProgress.Text = string.Format("正在保存“{0}”...", this.pubXMLFileLst[i].OD_BB_BXX.BJC);
					try
					{
						this.fpSpread1_SheetTabClick(null, null);
						this.fpSpread1.ActiveSheet = this.fpSpread1.Sheets[i];
					}
					catch (Exception ex)
					{
						Log.Error(ex);
					}
				}
				frmProgress.Close();
				int sheetIndex = 0;
				while (sheetIndex < this.fpSpread1.Sheets.Count)
				{
					// Sheets are matched to their file entry through the Tag, which must be an int
					// equal to some entry's BDH.
					OD_XMLFileInfoEx oD_XMLFileInfoEx = this.pubXMLFileLst.FirstOrDefault((OD_XMLFileInfoEx m) => m.OD_BB_BXX.BDH == (int)this.fpSpread1.Sheets[sheetIndex].Tag);
                    // Only sheets with loaded data are validated here. Tags 100 and 117 are left out
                    // because they are checked after the extract further down. The first sheet that fails is
                    // shown and nothing at all is saved, and the operation log is not written.
                    if (oD_XMLFileInfoEx.IsLoadData && (int)this.fpSpread1.Sheets[sheetIndex].Tag != 117 && (int)this.fpSpread1.Sheets[sheetIndex].Tag != 100 && !this.Check_Data(this.fpSpread1.Sheets[sheetIndex]))
                    {
                        this.fpSpread1_SheetTabClick(null, null);
                        this.fpSpread1.ActiveSheet = this.fpSpread1.Sheets[sheetIndex];
                        return ;
                    }
					sheetIndex++;
				}
				// Sheets that reach this point have passed validation, so each one is now written
				// by its Tag.
				frmProgress = new Pelbevio.eTax.Common.Utility.frmProgress
				{
					ProValue = 0,
					Text = "正在保存报表..."
				};
				frmProgress.Show();
				// Set to -1 while no sheet is tagged 117; if several are, the last one's index is
				// kept.
				int ygzSffxSheetIndex = -1;
				for (int i = 0; i < this.fpSpread1.Sheets.Count; i++)
				{
					frmProgress.ProValue = i * 100 / this.fpSpread1.Sheets.Count;
					frmProgress.Text = string.Format("正在保存“{0}”...", this.fpSpread1.Sheets[i].SheetName);
					// Each of these Tags maps to exactly one saver. The sheet tagged 117 is only
					// recorded here and is saved after the loop.
					if ((int)this.fpSpread1.Sheets[i].Tag == 101)
					{
						this.Save_SB_2FLZL1(this.fpSpread1.Sheets[i]);
					}
					else if ((int)this.fpSpread1.Sheets[i].Tag == 102)
					{
						this.Save_SB_3FLZL2(this.fpSpread1.Sheets[i]);
					}
					else if ((int)this.fpSpread1.Sheets[i].Tag == 103)
					{
						this.Save_SB_4FLZL3(this.fpSpread1.Sheets[i]);
					}
					else if ((int)this.fpSpread1.Sheets[i].Tag == 104)
					{
						this.Save_SB_5FLZL4(this.fpSpread1.Sheets[i]);
					}
					else if ((int)this.fpSpread1.Sheets[i].Tag == 110)
					{
						this.Save_SB_FLZL5(this.fpSpread1.Sheets[i]);
					}
					else if ((int)this.fpSpread1.Sheets[i].Tag == 124)
					{
						this.Save_SB_FLZL6(this.fpSpread1.Sheets[i]);
					}
					else if ((int)this.fpSpread1.Sheets[i].Tag == 114)
					{
						this.Save_SB_Jmxmb(this.fpSpread1.Sheets[i]);
					}
					else if ((int)this.fpSpread1.Sheets[i].Tag == 107)
					{
						this.Save_SB_7ZCFZB(this.fpSpread1.Sheets[i]);
					}
					else if ((int)this.fpSpread1.Sheets[i].Tag == 106)
					{
						this.Save_SB_8SYB(this.fpSpread1.Sheets[i]);
					}
					else if ((int)this.fpSpread1.Sheets[i].Tag == 108)
					{
						this.Save_SB_9CPYGXCMX(this.fpSpread1.Sheets[i]);
					}
					else if ((int)this.fpSpread1.Sheets[i].Tag == 109)
					{
						this.Save_SB_10YSFP(this.fpSpread1.Sheets[i]);
					}
					else if ((int)this.fpSpread1.Sheets[i].Tag == 112)
					{
						this.Save_SB_11DKSEJSB(this.fpSpread1.Sheets[i]);
					}
					else if ((int)this.fpSpread1.Sheets[i].Tag == 113)
					{
						this.Save_SB_Cpxstj(this.fpSpread1.Sheets[i]);
					}
					else if ((int)this.fpSpread1.Sheets[i].Tag == 115)
					{
						this.Save_FLZL5Ygz(this.fpSpread1.Sheets[i]);
					}
					else if ((int)this.fpSpread1.Sheets[i].Tag == 117)
					{
						ygzSffxSheetIndex = i;
					}
					else
					{
						if ((int)this.fpSpread1.Sheets[i].Tag == 118)
						{
							this.Save_Hznsqyfpb(this.fpSpread1.Sheets[i]);
							continue;
						}
						// These Tags cover sheets whose content is split across several savers,
						// and all of them run on the same sheet.
						if ((int)this.fpSpread1.Sheets[i].Tag == 7004)
						{
							this.Save_ZZS_DX1(this.fpSpread1.Sheets[i]);
							this.Save_ZZS_DX2(this.fpSpread1.Sheets[i]);
							continue;
						}
						if ((int)this.fpSpread1.Sheets[i].Tag == 7003)
						{
							this.Save_ZZS_DL1(this.fpSpread1.Sheets[i]);
							this.Save_ZZS_DL2(this.fpSpread1.Sheets[i]);
							this.Save_ZZS_DL3(this.fpSpread1.Sheets[i]);
							this.Save_ZZS_DL4(this.fpSpread1.Sheets[i]);
							continue;
						}
						if ((int)this.fpSpread1.Sheets[i].Tag == 7005)
						{
							this.Save_ZZS_HK1(this.fpSpread1.Sheets[i]);
							this.Save_ZZS_HK2(this.fpSpread1.Sheets[i]);
							continue;
						}
						if ((int)this.fpSpread1.Sheets[i].Tag == 7007)
						{
							this.Save_ZZS_TL1(this.fpSpread1.Sheets[i]);
							this.Save_ZZS_TL2(this.fpSpread1.Sheets[i]);
							continue;
						}
						if ((int)this.fpSpread1.Sheets[i].Tag == 7008)
						{
							this.Save_ZZS_YZ1(this.fpSpread1.Sheets[i]);
							this.Save_ZZS_YZ2(this.fpSpread1.Sheets[i]);
							continue;
						}
						if ((int)this.fpSpread1.Sheets[i].Tag == 7006)
						{
							this.Save_ZZS_HZ1(this.fpSpread1.Sheets[i]);
							this.Save_ZZS_HZ2(this.fpSpread1.Sheets[i]);
							this.Save_ZZS_HZ3(this.fpSpread1.Sheets[i]);
							continue;
						}
						if ((int)this.fpSpread1.Sheets[i].Tag == 125)
						{
							this.Save_OD_ZZ_Hdkcsbbfj1(this.fpSpread1.Sheets[i]);
							continue;
						}
						if ((int)this.fpSpread1.Sheets[i].Tag == 126)
						{
							this.Save_OD_ZZ_Hdkcsbbfj2(this.fpSpread1.Sheets[i]);
							continue;
						}
						if ((int)this.fpSpread1.Sheets[i].Tag == 127)
						{
							this.Save_OD_ZZ_Hdkcsbbfj3(this.fpSpread1.Sheets[i]);
							continue;
						}
						if ((int)this.fpSpread1.Sheets[i].Tag == 128)
						{
							this.Save_OD_ZZ_Hdkcsbbfj4(this.fpSpread1.Sheets[i]);
							continue;
						}
						if ((int)this.fpSpread1.Sheets[i].Tag == 129)
						{
							this.Save_OD_ZZ_Hdkcsbbfj5(this.fpSpread1.Sheets[i]);
							continue;
						}
						// Any Tag not matched above, including 100, only has its editing flag
						// cleared here. That sheet's data is written after the loop.
						FpSOperater.Write_IsEditing(this.pubXMLFileLst, (int)this.fpSpread1.Sheets[i].Tag, false);
					}
				}
				// Disposed, not closed: Mono ignores Close while another form (the 一表 window) is shown modally.
				frmProgress.Dispose();
				this.fpSpread1_SheetTabClick(null, null);
				this.fpSpread1.ActiveSheet = this.fpSpread1.Sheets[0];
				// Only the first sheet is looked at for Tag 100.
				if ((int)this.fpSpread1.Sheets[0].Tag == 100)
				{
					// The extract runs before Check_Data, so the check sees the freshly extracted
					// values.
					this.tsbExtract_Click(null, null);
					if (!this.Check_Data(this.fpSpread1.Sheets[0]))
					{
						this.fpSpread1.ActiveSheet = this.fpSpread1.Sheets[0];
						// Returning here leaves every sheet saved in the loop stored, and the main
						// sheet is not saved.
						return;
					}
					this.Save_SB_1ZB(this.fpSpread1.Sheets[0]);
					FpSOperater.Write_IsEditing(this.pubXMLFileLst, (int)this.fpSpread1.Sheets[0].Tag, false);
				}
				// The sheet tagged 117 goes through the same extract, check, save and flag-clear
				// steps as the main sheet.
				if (ygzSffxSheetIndex != -1)
				{
					this.fpSpread1_SheetTabClick(null, null);
					this.fpSpread1.ActiveSheet = this.fpSpread1.Sheets[ygzSffxSheetIndex];
					if ((int)this.fpSpread1.Sheets[ygzSffxSheetIndex].Tag == 117)
					{
						this.tsbExtract_Click(null, null);
						if (!this.Check_Data(this.fpSpread1.Sheets[ygzSffxSheetIndex]))
						{
							this.fpSpread1.ActiveSheet = this.fpSpread1.Sheets[ygzSffxSheetIndex];
							return;
						}
						this.Save_YgzSffx(this.fpSpread1.Sheets[ygzSffxSheetIndex]);
						FpSOperater.Write_IsEditing(this.pubXMLFileLst, (int)this.fpSpread1.Sheets[ygzSffxSheetIndex].Tag, false);
					}
				}
				// The success message follows only when every phase has run without returning.
				base.Activate();
				MessageEx.ShowOkMsg("保存完毕！");
			}
			catch (Exception ex2)
			{
				// Any exception ends the save where it happened, so sheets saved before it stay
				// stored.
				frmProgress.Dispose();
				Log.Error(ex2);
				MessageEx.ShowErrorMsg("保存过程中出现错误！");
			}
			// Runs after a full save and after a caught error, but not after either early return.
			new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("增值税-一般纳税人-全部保存数据");
		}

		/// <summary>
		/// Writes the main sheet: it gets or creates the header for this Tag and period, then
		/// replaces its 38 rows.
		/// </summary>
		private void Save_SB_1ZB(SheetView sv)
		{
			int sBBH = (int)sv.Tag;
			string sq = this.GetSq();
			Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY oD_BB_BSY = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, sBBH, sq);
			// When no header exists, one is added with empty JZSJ and QSSJ. It is then read back
			// so that the later steps work on the stored record and its BXH.
			if (oD_BB_BSY == null)
			{
				oD_BB_BSY = new Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY
				{
					NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
					BDH = sBBH,
					SSSQ = sq,
					LRSJ = new DateTime?(DateTime.Now),
					JZSJ = string.Empty,
					QSSJ = string.Empty,
					SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, sBBH)
				};
				Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().Add(oD_BB_BSY);
				oD_BB_BSY = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, sBBH, sq);
			}
			if (oD_BB_BSY != null)
			{
				// LRSJ and SFGSJY are refreshed on every save, whether the header was just created
				// or already existed.
				oD_BB_BSY.LRSJ = new DateTime?(DateTime.Now);
				oD_BB_BSY.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, sBBH);
				Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().Update(oD_BB_BSY);
				List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_ZB> list = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_ZB>();
				// Row LC i is read from sheet row i + 8, so LC 1 comes from row 9 and LC 38 from
				// row 46. Its four values come from columns 3 to 6.
				for (int i = 1; i <= 38; i++)
				{
					Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_ZB item = new Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_ZB
					{
						BXH = oD_BB_BSY.BXH,
						LC = i,
						YBBYS = new decimal?(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 8, 3].Text)),
						YBBNLJ = new decimal?(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 8, 4].Text)),
						JZJTBYS = new decimal?(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 8, 5].Text)),
						JZJTBNLJ = new decimal?(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 8, 6].Text))
					};
					this.fpSpread1.StopCellEditing();
					list.Add(item);
				}
				// The whole 38-row list goes to DeleteAddTran in one call under the header's BXH.
				Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_ZZ_ZB().DeleteAddTran(oD_BB_BSY.BXH, list);
				new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("增值税-一般纳税人-主表-保存数据");
			}
		}

		/// <summary>
		/// Writes the attachment sheet with the same header steps as the main sheet, then stores 22
		/// rows of 14 amounts each.
		/// </summary>
		private void Save_SB_2FLZL1(SheetView sv)
		{
			int sBBH = (int)sv.Tag;
			string sq = this.GetSq();
			Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY oD_BB_BSY = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, sBBH, sq);
			if (oD_BB_BSY == null)
			{
				oD_BB_BSY = new Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY
				{
					NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
					BDH = sBBH,
					SSSQ = sq,
					LRSJ = new DateTime?(DateTime.Now),
					JZSJ = string.Empty,
					QSSJ = string.Empty,
					SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, sBBH)
				};
				Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().Add(oD_BB_BSY);
				oD_BB_BSY = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, sBBH, sq);
			}
			if (oD_BB_BSY != null)
			{
				oD_BB_BSY.LRSJ = new DateTime?(DateTime.Now);
				oD_BB_BSY.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, sBBH);
				Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().Update(oD_BB_BSY);
				List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_FLZL1> list = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_FLZL1>();
				// Row LC i comes from sheet row i + 6, so rows 7 to 28, with columns 4 to 17 read
				// in field order.
				for (int i = 1; i <= 22; i++)
				{
					Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_FLZL1 oD_ZZ_FLZL = new Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_FLZL1();
					oD_ZZ_FLZL.LC = i;
					oD_ZZ_FLZL.BXH = oD_BB_BSY.BXH;
					oD_ZZ_FLZL.KJSKZZSZYFP_XSE = new decimal?(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 4].Text));
					oD_ZZ_FLZL.KJSKZZSZYFP_YNSE = new decimal?(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 5].Text));
					oD_ZZ_FLZL.KJQTFP_XSE = new decimal?(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 6].Text));
					oD_ZZ_FLZL.KJQTFP_YNSE = new decimal?(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 7].Text));
					oD_ZZ_FLZL.WKJFP_XSE = new decimal?(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 8].Text));
					oD_ZZ_FLZL.WKJFP_YNSE = new decimal?(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 9].Text));
					oD_ZZ_FLZL.NSJCTZ_XSE = new decimal?(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 10].Text));
					oD_ZZ_FLZL.NSJCTZ_YNSE = new decimal?(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 11].Text));
					oD_ZZ_FLZL.HJ_XSE = new decimal?(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 12].Text));
					oD_ZZ_FLZL.HJ_YNSE = new decimal?(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 13].Text));
					oD_ZZ_FLZL.JSHJ = new decimal?(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 14].Text));
					oD_ZZ_FLZL.YSFWKCXMBJSJKCJE = new decimal?(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 15].Text));
					oD_ZZ_FLZL.KCH_XSE = new decimal?(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 16].Text));
					oD_ZZ_FLZL.KCH_YNSE = new decimal?(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 17].Text));
					this.fpSpread1.StopCellEditing();
					list.Add(oD_ZZ_FLZL);
				}
				Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_ZZ_FLZL1().DeleteAddTran(oD_BB_BSY.BXH, list);
				new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("增值税-一般纳税人-附表1-保存数据");
			}
		}

		/// <summary>
		/// Identical to Save_SB_2FLZL1 except that it reads 23 rows instead of 22.
		/// </summary>
		private void Save_SB_2FLZL1_1610(SheetView sv)
		{
			int sBBH = (int)sv.Tag;
			string sq = this.GetSq();
			Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY oD_BB_BSY = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, sBBH, sq);
			if (oD_BB_BSY == null)
			{
				oD_BB_BSY = new Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY
				{
					NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
					BDH = sBBH,
					SSSQ = sq,
					LRSJ = new DateTime?(DateTime.Now),
					JZSJ = string.Empty,
					QSSJ = string.Empty,
					SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, sBBH)
				};
				Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().Add(oD_BB_BSY);
				oD_BB_BSY = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, sBBH, sq);
			}
			if (oD_BB_BSY != null)
			{
				oD_BB_BSY.LRSJ = new DateTime?(DateTime.Now);
				oD_BB_BSY.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, sBBH);
				Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().Update(oD_BB_BSY);
				List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_FLZL1> list = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_FLZL1>();
				// The extra row LC 23 reads sheet row 29.
				for (int i = 1; i <= 23; i++)
				{
					Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_FLZL1 oD_ZZ_FLZL = new Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_FLZL1();
					oD_ZZ_FLZL.LC = i;
					oD_ZZ_FLZL.BXH = oD_BB_BSY.BXH;
					oD_ZZ_FLZL.KJSKZZSZYFP_XSE = new decimal?(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 4].Text));
					oD_ZZ_FLZL.KJSKZZSZYFP_YNSE = new decimal?(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 5].Text));
					oD_ZZ_FLZL.KJQTFP_XSE = new decimal?(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 6].Text));
					oD_ZZ_FLZL.KJQTFP_YNSE = new decimal?(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 7].Text));
					oD_ZZ_FLZL.WKJFP_XSE = new decimal?(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 8].Text));
					oD_ZZ_FLZL.WKJFP_YNSE = new decimal?(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 9].Text));
					oD_ZZ_FLZL.NSJCTZ_XSE = new decimal?(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 10].Text));
					oD_ZZ_FLZL.NSJCTZ_YNSE = new decimal?(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 11].Text));
					oD_ZZ_FLZL.HJ_XSE = new decimal?(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 12].Text));
					oD_ZZ_FLZL.HJ_YNSE = new decimal?(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 13].Text));
					oD_ZZ_FLZL.JSHJ = new decimal?(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 14].Text));
					oD_ZZ_FLZL.YSFWKCXMBJSJKCJE = new decimal?(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 15].Text));
					oD_ZZ_FLZL.KCH_XSE = new decimal?(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 16].Text));
					oD_ZZ_FLZL.KCH_YNSE = new decimal?(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 17].Text));
					this.fpSpread1.StopCellEditing();
					list.Add(oD_ZZ_FLZL);
				}
				Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_ZZ_FLZL1().DeleteAddTran(oD_BB_BSY.BXH, list);
				new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("增值税-一般纳税人-附表1-保存数据");
			}
		}
	}
}
