/*
 * Fills the form's active spreadsheet with data that was loaded earlier, choosing a sheet layout
 * by the voucher type code. Data_Loading reads company details from PublicInfo.Sys_Comp and
 * per-form lists held on the form, so those lists must be filled before it runs. The first entry
 * of a basic-info list supplies the header values, and each item list supplies one detail row per
 * entry. For each handled layout it writes the header cells, then grows the detail block one row
 * per item by inserting a row and copying the previous row into it. It then writes total formulas
 * whose ranges cover the grown block. Voucher codes listed with a bare break, and any code not
 * listed, leave the sheet untouched.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FarPoint.Win;

using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.IBLL;

using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxService.Model;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class GovFundReturnForm : Form
    {
        /// <summary>
        /// Every row position is computed from RowCount after each insertion, so each branch
        /// depends on its template having a fixed number of footer rows below the detail block.
        /// Adding or removing a footer row in a template shifts every RowCount-relative index in
        /// that branch.
        /// </summary>
        private void Data_Loading()
        {
            // sheetView and fpSpread1.ActiveSheet are used interchangeably below; they refer to
            // the same sheet only while the active sheet is not switched during this call.
            var sheetView = fpSpread1.ActiveSheet;
            switch (VoucherTypeCode)
            {
                case "BDA0610750":
                case "BDA0610133":
                case "BDA0610791":
                case "BDA0610286":
                    break;
                case "BDA0610100":
                    // Both branches fill the same layout. TYSB_Sign only selects whether the Cbj
                    // lists or the Jjgf lists supply the data, along with two differences: the two
                    // locked cells and the scaling of sflhdwse.
                    if (TYSB_Sign == 1)
                    {
                        fpSpread1.ActiveSheet.Cells[1, 6].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
                        fpSpread1.ActiveSheet.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
                        fpSpread1.ActiveSheet.Cells[sheetView.RowCount - 2, 1].Text = PublicInfo.Sys_Comp.G3_bsrxm.ToString();
                        // Index 0 is read without a count check, so CbjBasicInfoList must hold at
                        // least one entry or this throws ArgumentOutOfRangeException.
                        fpSpread1.ActiveSheet.Cells[sheetView.RowCount - 2, 3].Text = this.CbjBasicInfoList[0].sbrq1;
                        // The cell is set up from the "sfzjlx" list first, and only then is its
                        // Value assigned the code on the next line.
                        FpSOperater.SetComLstCodeNameTSDATA(sheetView, fpSpread1.ActiveSheet.RowCount - 1, 3, "sfzjlx");
                        fpSpread1.ActiveSheet.Cells[sheetView.RowCount - 1, 3].Value = this.CbjBasicInfoList[0].blrysfzjlxDm;
                        fpSpread1.ActiveSheet.Cells[sheetView.RowCount - 1, 9].Text = this.CbjBasicInfoList[0].blrysfzjhm;
                        // Only the first detail row's two code columns are locked, and only in
                        // this branch.
                        fpSpread1.ActiveSheet.Cells[5, 0].Locked = true;
                        fpSpread1.ActiveSheet.Cells[5, 1].Locked = true;
                        // An empty item list skips the loop, leaving template row 5 as it was,
                        // while the totals still receive formulas.
                        for (int j = 0; j <= CbjItemList.Count - 1; j++)
                        {
                            if (j > 0)
                            {
                                // Data rows occupy index 5 through RowCount-4, with totals at
                                // RowCount-3 and two more footer rows below. Inserting at
                                // RowCount-4 puts the new row just above the last data row, and
                                // the copy then moves that row's cells into the new one. The old
                                // row, now at RowCount-4, is the one that gets reset and refilled.
                                // Example: with 9 rows and j=1, a row is added at 5, row 6 is
                                // copied into 5, and item 1 is written into row 6, which equals
                                // j+5.
                                sheetView.AddRows(sheetView.RowCount - 4, 1);
                                sheetView.CopyRange(sheetView.RowCount - 4, 0, sheetView.RowCount - 5, 0, 1, sheetView.ColumnCount, false);
                                // Columns 0 through ColumnCount-2 are reset; the last column keeps
                                // whatever the copy put there.
                                for (int i = 0; i < sheetView.ColumnCount - 1; i++)
                                {
                                    // Amount columns restart at "0.00", while the code, period and
                                    // column 10 cells go blank.
                                    if (i == 4 || i == 5 || i == 6 || i == 7 || i == 8 || i == 9 || i == 11 || i == 12)
                                    {
                                        sheetView.Cells[sheetView.RowCount - 4, i].Text = "0.00";
                                    }
                                    else
                                    {
                                        sheetView.Cells[sheetView.RowCount - 4, i].Text = "";
                                    }
                                }
                            }
                            // Writing at j+5 lands in the row just reset only if the template
                            // started with a single data row at index 5, which keeps j+5 equal to
                            // RowCount-4.
                            sheetView.Cells[j + 5, 0].Value = CbjItemList[j].zsxmDm.ToString();
                            sheetView.Cells[j + 5, 1].Value = CbjItemList[j].zspmDm.ToString();
                            sheetView.Cells[j + 5, 2].Text = CbjItemList[j].sfkssqq.ToString();
                            sheetView.Cells[j + 5, 3].Text = CbjItemList[j].sfkssqz.ToString();
                            // Each cell's list is configured after its code Value was assigned
                            // above; the list for column 1 is chosen from the item's zsxmDm.
                            FpSOperater.SetComLstCodeNameTSDATA(sheetView, j + 5, 0, "zsxm");
                            FpSOperater.SetComLstCodeNameTSDATA(sheetView, j + 5, 1, TS_BB_CodeToText.TS_SD_Comlst_ZSXM(CbjItemList[j].zsxmDm.ToString()));
                            sheetView.Cells[j + 5, 4].Text = CbjItemList[j].ysx.ToString();
                            sheetView.Cells[j + 5, 5].Text = CbjItemList[j].jcx.ToString();
                            sheetView.Cells[j + 5, 6].Text = CbjItemList[j].jsfyj.ToString();
                            sheetView.Cells[j + 5, 7].Text = CbjItemList[j].sflhdwse.ToString();
                            sheetView.Cells[j + 5, 8].Text = CbjItemList[j].sskcs.ToString();
                            sheetView.Cells[j + 5, 9].Text = CbjItemList[j].bqynsfe.ToString();
                            sheetView.Cells[j + 5, 10].Text = CbjItemList[j].bqjmsfe.ToString();
                            sheetView.Cells[j + 5, 11].Text = CbjItemList[j].bqyjsfe.ToString();
                            sheetView.Cells[j + 5, 12].Text = CbjItemList[j].bqybtsfe.ToString();
                        }
                        // The formula text is A1-style and 1-based, so J6 is row index 5 and
                        // J(RowCount-3) is index RowCount-4, the last data row. Example: with 10
                        // rows this becomes SUM(J6:J7) over indexes 5 and 6.
                        sheetView.Cells[sheetView.RowCount - 3, 9].Formula = "SUM(J6:J" + (sheetView.RowCount - 3).ToString() + ")";
                        sheetView.Cells[sheetView.RowCount - 3, 10].Formula = "SUM(K6:K" + (sheetView.RowCount - 3).ToString() + ")";
                        sheetView.Cells[sheetView.RowCount - 3, 11].Formula = "SUM(L6:L" + (sheetView.RowCount - 3).ToString() + ")";
                        sheetView.Cells[sheetView.RowCount - 3, 12].Formula = "SUM(M6:M" + (sheetView.RowCount - 3).ToString() + ")";
                        break;
                    }
                    else
                    {
                        fpSpread1.ActiveSheet.Cells[1, 6].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
                        fpSpread1.ActiveSheet.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
                        fpSpread1.ActiveSheet.Cells[sheetView.RowCount - 2, 1].Text = PublicInfo.Sys_Comp.G3_bsrxm.ToString();
                        // Same header layout as the Cbj branch, but reading from
                        // JjgfBasicInfoList, which likewise must be non-empty.
                        fpSpread1.ActiveSheet.Cells[sheetView.RowCount - 2, 3].Text = this.JjgfBasicInfoList[0].sbrq1;
                        FpSOperater.SetComLstCodeNameTSDATA(sheetView, sheetView.RowCount - 1, 3, "sfzjlx");
                        fpSpread1.ActiveSheet.Cells[sheetView.RowCount - 1, 3].Value = this.JjgfBasicInfoList[0].blrysfzjlxDm;
                        fpSpread1.ActiveSheet.Cells[sheetView.RowCount - 1, 9].Text = this.JjgfBasicInfoList[0].blrysfzjhm;
                        for (int j = 0; j <= JjgfItemList.Count - 1; j++)
                        {
                            if (j > 0)
                            {
                                // Row growth and reset follow the same arithmetic as the Cbj
                                // branch above.
                                sheetView.AddRows(sheetView.RowCount - 4, 1);
                                sheetView.CopyRange(sheetView.RowCount - 4, 0, sheetView.RowCount - 5, 0, 1, sheetView.ColumnCount, false);
                                for (int i = 0; i < sheetView.ColumnCount - 1; i++)
                                {
                                    if (i == 4 || i == 5 || i == 6 || i == 7 || i == 8 || i == 9 || i == 11 || i == 12)
                                    {
                                        sheetView.Cells[sheetView.RowCount - 4, i].Text = "0.00";
                                    }
                                    else
                                    {
                                        sheetView.Cells[sheetView.RowCount - 4, i].Text = "";
                                    }
                                }
                            }
                            sheetView.Cells[j + 5, 0].Value = JjgfItemList[j].zsxmDm.ToString();
                            sheetView.Cells[j + 5, 1].Value = JjgfItemList[j].zspmDm.ToString();
                            sheetView.Cells[j + 5, 2].Text = JjgfItemList[j].sfkssqq.ToString();
                            sheetView.Cells[j + 5, 3].Text = JjgfItemList[j].sfkssqz.ToString();
                            FpSOperater.SetComLstCodeNameTSDATA(sheetView, j + 5, 0, "zsxm");
                            FpSOperater.SetComLstCodeNameTSDATA(sheetView, j + 5, 1, TS_BB_CodeToText.TS_SD_Comlst_ZSXM(JjgfItemList[j].zsxmDm.ToString()));
                            sheetView.Cells[j + 5, 4].Text = JjgfItemList[j].ysx.ToString();
                            sheetView.Cells[j + 5, 5].Text = JjgfItemList[j].jcx.ToString();
                            sheetView.Cells[j + 5, 6].Text = JjgfItemList[j].jsfyj.ToString();
                            // Unlike the Cbj branch, sflhdwse is scaled by 100 before display. For
                            // example, a stored 0.03 shows as 3.00, because decimal multiplication
                            // keeps the scale.
                            sheetView.Cells[j + 5, 7].Text = (Convert.ToDecimal(JjgfItemList[j].sflhdwse) * 100).ToString();
                            sheetView.Cells[j + 5, 8].Text = JjgfItemList[j].sskcs.ToString();
                            sheetView.Cells[j + 5, 9].Text = JjgfItemList[j].bqynsfe.ToString();
                            sheetView.Cells[j + 5, 10].Text = JjgfItemList[j].bqjmsfe.ToString();
                            sheetView.Cells[j + 5, 11].Text = JjgfItemList[j].bqyjsfe.ToString();
                            sheetView.Cells[j + 5, 12].Text = JjgfItemList[j].bqybtsfe.ToString();
                        }
                        // Same total ranges as in the Cbj branch, covering index 5 through
                        // RowCount-4.
                        sheetView.Cells[sheetView.RowCount - 3, 9].Formula = "SUM(J6:J" + (sheetView.RowCount - 3).ToString() + ")";
                        sheetView.Cells[sheetView.RowCount - 3, 10].Formula = "SUM(K6:K" + (sheetView.RowCount - 3).ToString() + ")";
                        sheetView.Cells[sheetView.RowCount - 3, 11].Formula = "SUM(L6:L" + (sheetView.RowCount - 3).ToString() + ")";
                        sheetView.Cells[sheetView.RowCount - 3, 12].Formula = "SUM(M6:M" + (sheetView.RowCount - 3).ToString() + ")";
                        break;
                    }
                case "BDA0610007":
                case "BDA0610040":
                case "BDA0610756":
                case "BDA0610764":
                case "BDA0610088":
                    break;
                case "BDA0610683":
                    {
                        ITS_BB_BSY tS_BB_BSY = BLLFactory.BLLInstance.CreateTS_BB_BSY();
                        // The period argument is built as yyyyMMdd-yyyyMMdd from skssqq and
                        // skssqz, which must therefore have the year at offsets 0-3, the month at
                        // 5-6 and the day at 8-9; shorter strings make Substring throw.
                        // LandTaxTaxpayerRecords must be non-empty.
                        TS_BB_BSY model = tS_BB_BSY.GetModel(PublicInfo.Sys_Comp.G3_djxh, 21301001, string.Format("{0}{1}{2}-{3}{4}{5}", LandTaxTaxpayerRecords[0].skssqq.Substring(0, 4), LandTaxTaxpayerRecords[0].skssqq.Substring(5, 2), LandTaxTaxpayerRecords[0].skssqq.Substring(8, 2), LandTaxTaxpayerRecords[0].skssqz.Substring(0, 4), LandTaxTaxpayerRecords[0].skssqz.Substring(5, 2), LandTaxTaxpayerRecords[0].skssqz.Substring(8, 2)), LandTaxTaxpayerRecords[0].bdcxmbh);
                        // If no record matches, the applicant and remark cells keep their template
                        // content and the rest of the branch still runs.
                        if (model != null)
                        {
                            // The filter is a text condition built by concatenating BXH, and only
                            // the first returned row is used.
                            List<TS_DSSBB_MAIN> modelList = BLLFactory.BLLInstance.CreateTS_DSSBB_MAIN().GetModelList("BXH=" + model.BXH);
                            if (modelList.Count > 0)
                            {
                                // Rows are inserted above the footer, so RowCount-8 names the same
                                // footer row whether it is written before or after the detail
                                // loop.
                                sheetView.Cells[sheetView.RowCount - 8, 1].Text = modelList[0].sqr;
                                sheetView.Cells[sheetView.RowCount - 8, 11].Text = modelList[0].bz;
                            }
                        }
                        sheetView.Cells[sheetView.RowCount - 8, 4].Text = PublicInfo.Sys_Comp.G3_fddbrxm.ToString();
                        // The agent name falls back to an empty string when there is no attachment
                        // entry.
                        sheetView.Cells[sheetView.RowCount - 8, 7].Text = ((AttachmentInfoList.Count > 0) ? AttachmentInfoList[0].swdlrmc : "");
                        // tbrq must use the same year, month and day offsets (0, 5 and 8) so the
                        // 年月日 text picks the right parts.
                        sheetView.Cells[1, 6].Text = string.Format("{0}年{1}月{2}日", LandTaxTaxpayerRecords[0].tbrq.Substring(0, 4), LandTaxTaxpayerRecords[0].tbrq.Substring(5, 2), LandTaxTaxpayerRecords[0].tbrq.Substring(8, 2));
                        sheetView.Cells[1, 0].Text = string.Format("税款所属期：{0}年{1}月{2}日 至 {3}年{4}月{5}日", LandTaxTaxpayerRecords[0].skssqq.Substring(0, 4), LandTaxTaxpayerRecords[0].skssqq.Substring(5, 2), LandTaxTaxpayerRecords[0].skssqq.Substring(8, 2), LandTaxTaxpayerRecords[0].skssqz.Substring(0, 4), LandTaxTaxpayerRecords[0].skssqz.Substring(5, 2), LandTaxTaxpayerRecords[0].skssqz.Substring(8, 2));
                        sheetView.Cells[2, 1].Text = LandTaxTaxpayerRecords[0].xmmc;
                        sheetView.Cells[2, 6].Text = LandTaxTaxpayerRecords[0].bdcxmbh;
                        // Detail rows start at index 6, and the totals row sits at RowCount-12
                        // with eleven footer rows below it.
                        for (int j = 0; j < LandTaxDeclarationRecords.Count; j++)
                        {
                            if (j != 0)
                            {
                                // The new row lands at the pre-insert RowCount-12, which after
                                // insertion is RowCount-13. The copy takes the row above it,
                                // RowCount-14, which is the last filled detail row, so the new row
                                // inherits its cells and style before being overwritten at j+6.
                                // Example: starting from 19 rows, j=1 adds row 7, copies row 6
                                // into it, and the totals move to row 8.
                                sheetView.AddRows(sheetView.RowCount - 12, 1);
                                sheetView.CopyRange(sheetView.RowCount - 14, 0, sheetView.RowCount - 13, 0, 1, sheetView.ColumnCount, false);
                            }
                            // The list entry is stored in the cell's Tag and read back for its
                            // Name. If GetModel returns no entry, the as-cast gives null and
                            // reading Name throws NullReferenceException.
                            sheetView.Cells[j + 6, 0].Tag = BLLFactory.BLLInstance.CreateTS_BB_ComLst().GetModel("zspm", LandTaxDeclarationRecords[j].zspmDm);
                            TS_BB_ComLst tS_BB_ComLst = sheetView.Cells[j + 6, 0].Tag as TS_BB_ComLst;
                            sheetView.Cells[j + 6, 0].Text = tS_BB_ComLst.Name.ToString();
                            sheetView.Cells[j + 6, 2].Tag = BLLFactory.BLLInstance.CreateTS_BB_ComLst().GetModel("zszm", LandTaxDeclarationRecords[j].zszmDm);
                            TS_BB_ComLst tS_BB_ComLst2 = sheetView.Cells[j + 6, 2].Tag as TS_BB_ComLst;
                            sheetView.Cells[j + 6, 2].Text = tS_BB_ComLst2.Name.ToString();
                            sheetView.Cells[j + 6, 4].Text = LandTaxDeclarationRecords[j].yssr;
                            sheetView.Cells[j + 6, 5].Text = LandTaxDeclarationRecords[j].hbsr;
                            sheetView.Cells[j + 6, 6].Text = LandTaxDeclarationRecords[j].swsrjqtsr;
                            sheetView.Cells[j + 6, 7].Text = LandTaxDeclarationRecords[j].stxssr;
                            // yzl is shown multiplied by 100, the same scaling as sflhdwse in the
                            // Jjgf branch.
                            sheetView.Cells[j + 6, 8].Text = (Convert.ToDecimal(LandTaxDeclarationRecords[j].yzl) * 100).ToString();
                            sheetView.Cells[j + 6, 9].Text = LandTaxDeclarationRecords[j].ynse;
                            sheetView.Cells[j + 6, 10].Text = LandTaxDeclarationRecords[j].yjse;
                            sheetView.Cells[j + 6, 11].Text = LandTaxDeclarationRecords[j].ybtse;
                        }
                        // 19 rows means no row was added, so there were zero or one detail
                        // records, and the totals point straight at row 7 (index 6) instead of a
                        // range.
                        if (sheetView.RowCount == 19)
                        {
                            sheetView.Cells[sheetView.RowCount - 12, 4].Formula = "E7";
                            sheetView.Cells[sheetView.RowCount - 12, 5].Formula = "F7";
                            sheetView.Cells[sheetView.RowCount - 12, 6].Formula = "G7";
                            sheetView.Cells[sheetView.RowCount - 12, 7].Formula = "H7";
                            sheetView.Cells[sheetView.RowCount - 12, 9].Formula = "J7";
                            sheetView.Cells[sheetView.RowCount - 12, 10].Formula = "K7";
                            sheetView.Cells[sheetView.RowCount - 12, 11].Formula = "L7";
                        }
                        else
                        {
                            // Otherwise each total spans index 6 through RowCount-13; for 3
                            // records RowCount is 21 and this gives SUM(E7:E9). Column 8, the
                            // scaled rate, gets no total.
                            sheetView.Cells[sheetView.RowCount - 12, 4].Formula = "SUM(E7:E" + (sheetView.RowCount - 12).ToString() + ")";
                            sheetView.Cells[sheetView.RowCount - 12, 5].Formula = "SUM(F7:F" + (sheetView.RowCount - 12).ToString() + ")";
                            sheetView.Cells[sheetView.RowCount - 12, 6].Formula = "SUM(G7:G" + (sheetView.RowCount - 12).ToString() + ")";
                            sheetView.Cells[sheetView.RowCount - 12, 7].Formula = "SUM(H7:H" + (sheetView.RowCount - 12).ToString() + ")";
                            sheetView.Cells[sheetView.RowCount - 12, 9].Formula = "SUM(J7:J" + (sheetView.RowCount - 12).ToString() + ")";
                            sheetView.Cells[sheetView.RowCount - 12, 10].Formula = "SUM(K7:K" + (sheetView.RowCount - 12).ToString() + ")";
                            sheetView.Cells[sheetView.RowCount - 12, 11].Formula = "SUM(L7:L" + (sheetView.RowCount - 12).ToString() + ")";
                        }
                        break;
                    }
                case "BDA0610099":
                case "BDA0610108":
                case "BDA0610790":
                case "BDA0610794":
                case "BDA0610136":
                case "BDA0610678":
                case "BDA0610887":
                case "BDA0610130":
                case "BDA0610980":
                case "BDA0610986":
                case "BDA0610688":
                case "BDA0610779":
                case "BDA0610922":
                    break;
                case "BDA0611054":
                    {
                        // The header cells sit at different positions than in the BDA0610100
                        // layout, and IncomeBasicInfoList must be non-empty.
                        sheetView.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
                        sheetView.Cells[2, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
                        sheetView.Cells[1, 7].Text = this.IncomeBasicInfoList[0].sksqq;
                        sheetView.Cells[2, 7].Text = this.IncomeBasicInfoList[0].sksqz;
                        sheetView.Cells[2, 11].Text = this.IncomeBasicInfoList[0].sbrq;
                        // Each item is written into row RowCount-2, the last detail row just above
                        // the single totals row, rather than at an index derived from j.
                        for (int j = 0; j <= IncomeItemList.Count - 1; j++)
                        {
                            if (j > 0)
                            {
                                // Inserting at RowCount-2 places the new row just above the
                                // current last detail row. The copy then moves that row's
                                // contents, the previous item, up into the new row at RowCount-3,
                                // and the old row, now at RowCount-2, is cleared for item j.
                                // Example: with 7 rows and j=1, a row is added at 5, row 6 is
                                // copied into 5, and item 1 is written into row 6, so the items
                                // keep their order.
                                sheetView.AddRows(sheetView.RowCount - 2, 1);
                                sheetView.CopyRange(sheetView.RowCount - 2, 0, sheetView.RowCount - 3, 0, 1, sheetView.ColumnCount, false);
                                // Every column except the last is blanked, including amounts,
                                // unlike the zero-filled reset in the BDA0610100 layout.
                                for (int i = 0; i < sheetView.ColumnCount - 1; i++)
                                {
                                    sheetView.Cells[sheetView.RowCount - 2, i].Text = "";
                                }
                            }
                            // The Tag keeps the raw code, while the Text shows the name looked up
                            // for it.
                            sheetView.Cells[sheetView.RowCount - 2, 0].Tag = IncomeItemList[j].zsxmDm;
                            sheetView.Cells[sheetView.RowCount - 2, 0].Text = TS_BB_CodeToText.TS_FSSR_ZSXM(IncomeItemList[j].zsxmDm);
                            sheetView.Cells[sheetView.RowCount - 2, 1].Tag = IncomeItemList[j].zspmDm;
                            sheetView.Cells[sheetView.RowCount - 2, 1].Text = TS_BB_CodeToText.TS_FSSR_ZSPM(IncomeItemList[j].zspmDm);
                            sheetView.Cells[sheetView.RowCount - 2, 3].Text = IncomeItemList[j].sksqq;
                            sheetView.Cells[sheetView.RowCount - 2, 4].Text = IncomeItemList[j].sksqz;
                            sheetView.Cells[sheetView.RowCount - 2, 5].Text = IncomeItemList[j].yjfjs;
                            sheetView.Cells[sheetView.RowCount - 2, 6].Text = IncomeItemList[j].jcx;
                            sheetView.Cells[sheetView.RowCount - 2, 8].Text = IncomeItemList[j].sfl;
                            sheetView.Cells[sheetView.RowCount - 2, 9].Text = IncomeItemList[j].sskcs;
                            sheetView.Cells[sheetView.RowCount - 2, 10].Text = IncomeItemList[j].zsbl;
                            sheetView.Cells[sheetView.RowCount - 2, 11].Text = IncomeItemList[j].bqynsfe;
                            sheetView.Cells[sheetView.RowCount - 2, 12].Text = IncomeItemList[j].jmsfe;
                            sheetView.Cells[sheetView.RowCount - 2, 13].Text = IncomeItemList[j].ssjmxzDm;
                            sheetView.Cells[sheetView.RowCount - 2, 14].Text = IncomeItemList[j].bqyjsfe;
                            sheetView.Cells[sheetView.RowCount - 2, 15].Text = IncomeItemList[j].bqybtsfe;
                        }
                        // 1-based F6 is index 5 and F(RowCount-1) is index RowCount-2, so each
                        // total covers every detail row from index 5 down; with 8 rows this is
                        // SUM(F6:F7). Column 7 is summed even though no item value is written to
                        // it here.
                        sheetView.Cells[sheetView.RowCount - 1, 5].Formula = "SUM(F6:F" + (sheetView.RowCount - 1).ToString() + ")";
                        sheetView.Cells[sheetView.RowCount - 1, 6].Formula = "SUM(G6:G" + (sheetView.RowCount - 1).ToString() + ")";
                        sheetView.Cells[sheetView.RowCount - 1, 7].Formula = "SUM(H6:H" + (sheetView.RowCount - 1).ToString() + ")";
                        sheetView.Cells[sheetView.RowCount - 1, 11].Formula = "SUM(L6:L" + (sheetView.RowCount - 1).ToString() + ")";
                        sheetView.Cells[sheetView.RowCount - 1, 12].Formula = "SUM(M6:M" + (sheetView.RowCount - 1).ToString() + ")";
                        sheetView.Cells[sheetView.RowCount - 1, 14].Formula = "SUM(O6:O" + (sheetView.RowCount - 1).ToString() + ")";
                        sheetView.Cells[sheetView.RowCount - 1, 15].Formula = "SUM(P6:P" + (sheetView.RowCount - 1).ToString() + ")";
                        break;
                    }
            }
        }
    }
}
