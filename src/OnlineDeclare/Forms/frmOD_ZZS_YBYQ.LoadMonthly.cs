/*
 * Fills the FarPoint sheets of several declaration schedules from saved records, or starts a fresh
 * sheet when no saved record exists. The methods come in pairs, and each pair shares a report
 * code: 7003, 7005, 7007, 7008 and 7006. Every method builds the period key with GetSq, then looks
 * up the header record with BLLInstance.CreateOD_BB_BSY().GetModel using the company's NSRSBH.
 * When a header record exists, its BXH selects the detail rows. The sheet grows to fit them, and
 * each value is written into its cell unless that cell holds a dash placeholder. When no header
 * record exists, the method switches the tsbFormula toggle on, runs its handler and calls
 * LoadSQSJ. All of them share PublicInfo.Sys_Comp, tsbFormula and the period strings SSSQStr and
 * SSSZStr.
 */
namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    using FarPoint.Win.Spread;
    using Pelbevio.eTax.Common.Interface;
    using Pelbevio.eTax.Common.Model;
    using Pelbevio.eTax.OnlineDeclare.BLLFactory;
    using Pelbevio.eTax.OnlineDeclare.ClassLib;
    using Pelbevio.eTax.OnlineDeclare.Model;
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class frmOD_ZZS_YBYQ : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        /// <summary>
        /// Loads the DL3 detail list for report code 7003 into a growable block. It adds rows so
        /// there is one row per record, finds the heading row, and writes five columns per record
        /// starting four rows below that heading.
        /// </summary>
        private void Load_SB_DL3(SheetView sv)
        {
            string sq = this.GetSq();
            OD_BB_BSY _sy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 7003, sq);
            if (_sy != null)
            {
                IList<OD_ZZ_CDD_DL3> modelList = BLLInstance.CreateOD_ZZ_CDD_DL3().GetModelList("BXH = " + _sy.BXH);
                // Loops Count - 1 times, because the template already holds one data row; with 3
                // records it adds 2 rows and with 0 or 1 record it adds none.
                for (int j = 0; j < (modelList.Count - 1); j++)
                {
                    // Ends any active cell edit before the row layout shifts underneath it.
                    this.fpSpread1.StopCellEditing();
                    // Before the insert the sheet has N rows, so the new row lands at index N-9,
                    // which is RowCount-10 after the insert.
                    sv.AddRows(sv.RowCount - 9, 1);
                    // Copies the single row directly above the inserted one, at RowCount-11, into
                    // the new row at RowCount-10. The final false makes it copy formatting and
                    // formulas as well as data.
                    sv.CopyRange(sv.RowCount - 11, 0, sv.RowCount - 10, 0, 1, sv.ColumnCount, false);
                }
                int headingRow = 0;
                // The whole sheet is scanned with no break, so if the heading text appears more
                // than once the last match wins. If it is not found, headingRow stays 0 and data is
                // written from row 4.
                for (int k = 0; k < sv.RowCount; k++)
                {
                    // The text must match exactly, including the run of non-breaking spaces inside
                    // it. Trim strips only leading and trailing whitespace.
                    if (sv.Cells[k, 0].Text.Trim() == "进\x00a0\x00a0\x00a0\x00a0\x00a0\x00a0\x00a0\x00a0\x00a0\x00a0\x00a0\x00a0\x00a0\x00a0\x00a0\x00a0\x00a0\x00a0\x00a0\x00a0\x00a0\x00a0\x00a0\x00a0\x00a0\x00a0\x00a0\x00a0\x00a0\x00a0\x00a0\x00a0\x00a0\x00a0\x00a0\x00a0\x00a0 项")
                    {
                        headingRow = k;
                    }
                }
                for (int index = 0; index < modelList.Count; index++)
                {
                    OD_ZZ_CDD_DL3 current = modelList[index];
                    // A cell whose text contains "--" is a placeholder in the template and is
                    // never overwritten. The same check guards every column below.
                    if (!sv.Cells[index + headingRow + 4, 0].Text.Contains("--"))
                    {
                        sv.Cells[index + headingRow + 4, 0].Text = current.BQFSJX.ToString();
                    }
                    if (!sv.Cells[index + headingRow + 4, 1].Text.Contains("--"))
                    {
                        sv.Cells[index + headingRow + 4, 1].Text = current.FSHWY.ToString();
                    }
                    if (!sv.Cells[index + headingRow + 4, 2].Text.Contains("--"))
                    {
                        sv.Cells[index + headingRow + 4, 2].Text = current.FZCSS.ToString();
                    }
                    if (!sv.Cells[index + headingRow + 4, 3].Text.Contains("--"))
                    {
                        sv.Cells[index + headingRow + 4, 3].Text = current.ZR.ToString();
                    }
                    if (!sv.Cells[index + headingRow + 4, 4].Text.Contains("--"))
                    {
                        sv.Cells[index + headingRow + 4, 4].Text = current.BQSJDKJX.ToString();
                    }
                }
            }
            else
            {
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
                this.LoadSQSJ();
            }
        }

        /// <summary>
        /// Loads the DL4 list for the same report code 7003 into a single fixed row, two rows below
        /// a located heading. It adds no rows.
        /// </summary>
        private void Load_SB_DL4(SheetView sv)
        {
            string sq = this.GetSq();
            OD_BB_BSY _sy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 7003, sq);
            if (_sy != null)
            {
                IList<OD_ZZ_CDD_DL4> modelList = BLLInstance.CreateOD_ZZ_CDD_DL4().GetModelList("BXH = " + _sy.BXH);
                int headingRow = 0;
                int i = 0;
                while (i < sv.RowCount)
                {
                    // Same exact-match heading scan as in Load_SB_DL3, with no break, so the last
                    // match wins and a missing heading leaves headingRow at 0.
                    if (sv.Cells[i, 0].Text.Trim() == "税\x00a0\x00a0\x00a0\x00a0 款\x00a0\x00a0\x00a0\x00a0\x00a0\x00a0 征\x00a0\x00a0\x00a0\x00a0\x00a0 收")
                    {
                        headingRow = i;
                    }
                    i++;
                }
                // i is reused as the record index after the heading scan.
                i = 0;
                // Every record writes to the same row, headingRow + 2, so with several records
                // only the last one's values remain. With none, the row is left as loaded.
                while (i < modelList.Count)
                {
                    if (!sv.Cells[headingRow + 2, 0].Text.Contains("--"))
                    {
                        sv.Cells[headingRow + 2, 0].Text = modelList[i].BQYJZZS.ToString();
                    }
                    if (!sv.Cells[headingRow + 2, 1].Text.Contains("--"))
                    {
                        sv.Cells[headingRow + 2, 1].Text = modelList[i].BQYJZZSH.ToString();
                    }
                    // Column 2 is skipped, so that cell keeps whatever the template holds.
                    if (!sv.Cells[headingRow + 2, 3].Text.Contains("--"))
                    {
                        sv.Cells[headingRow + 2, 3].Text = modelList[i].BQQJZZS.ToString();
                    }
                    if (!sv.Cells[headingRow + 2, 4].Text.Contains("--"))
                    {
                        sv.Cells[headingRow + 2, 4].Text = modelList[i].BNLJJNZZS.ToString();
                    }
                    i++;
                }
            }
            else
            {
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
                this.LoadSQSJ();
            }
        }

        /// <summary>
        /// Fills the HK1 sheet for report code 7005. It writes the taxpayer name and period header,
        /// then one row per record starting at row 4, with no rows added.
        /// </summary>
        private void Load_SB_HK1(SheetView sv)
        {
            string sq = this.GetSq();
            sv.Cells[1, 0].Text = $"纳税人名称：{PublicInfo.Sys_Comp.NSRMC}";
            // SSSQStr and SSSZStr must each be at least ten characters laid out like yyyy-MM-dd.
            // Substring picks the year at 0-3, the month at 5-6 and the day at 8-9, so a shorter
            // string throws.
            sv.Cells[1, 4].Text = "税款所属期： " + this.SSSQStr.Substring(0, 4) + "年" + this.SSSQStr.Substring(5, 2) + "月" + this.SSSQStr.Substring(8, 2) + "日 至" + this.SSSZStr.Substring(0, 4) + "年" + this.SSSZStr.Substring(5, 2) + "月" + this.SSSZStr.Substring(8, 2) + "日";
            // The header cells are written before the lookup, so they are filled even when no
            // saved record exists.
            OD_BB_BSY _sy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 7005, sq);
            if (_sy != null)
            {
                IList<OD_ZZ_CDD_HK1> modelList = BLLInstance.CreateOD_ZZ_CDD_HK1().GetModelList("BXH = " + _sy.BXH);
                // Rows are written at fixed positions 4 + i. If there are more records than
                // template rows, the writes run past the intended block.
                for (int i = 0; i < modelList.Count; i++)
                {
                    if (!sv.Cells[4 + i, 1].Text.Contains("--"))
                    {
                        sv.Cells[4 + i, 1].Text = modelList[i].XSE.ToString();
                    }
                    if (!sv.Cells[4 + i, 2].Text.Contains("--"))
                    {
                        sv.Cells[4 + i, 2].Text = modelList[i].YZL.ToString();
                    }
                    if (!sv.Cells[4 + i, 3].Text.Contains("--"))
                    {
                        sv.Cells[4 + i, 3].Text = modelList[i].YJSE.ToString();
                    }
                    if (!sv.Cells[4 + i, 4].Text.Contains("--"))
                    {
                        sv.Cells[4 + i, 4].Text = modelList[i].BJSE.ToString();
                    }
                    if (!sv.Cells[4 + i, 5].Text.Contains("--"))
                    {
                        sv.Cells[4 + i, 5].Text = modelList[i].BZ.ToString();
                    }
                }
            }
            else
            {
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
                this.LoadSQSJ();
            }
        }

        /// <summary>
        /// Fills the HK2 invoice list for report code 7005. Row 10 is the template data row, and
        /// extra rows are inserted just above the sheet's last row.
        /// </summary>
        private void Load_SB_HK2(SheetView sv)
        {
            string sq = this.GetSq();
            OD_BB_BSY _sy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 7005, sq);
            if (_sy != null)
            {
                IList<OD_ZZ_CDD_HK2> modelList = BLLInstance.CreateOD_ZZ_CDD_HK2().GetModelList("BXH = " + _sy.BXH);
                // Adds Count - 1 rows, since row 10 already serves the first record.
                for (int k = 0; k < (modelList.Count - 1); k++)
                {
                    // rowCount is not read.
                    int rowCount = sv.RowCount;
                    // Inserting at RowCount - 1 keeps the final row last. After the insert the new
                    // row sits at RowCount - 2.
                    sv.AddRows(sv.RowCount - 1, 1);
                    // Copies row 10, including its formatting and formulas, into the new row, and
                    // the following lines blank columns 0 to 4. Each added row therefore starts
                    // styled like the template but empty.
                    sv.CopyRange(10, 0, sv.RowCount - 2, 0, 1, sv.ColumnCount, false);
                    sv.Cells[sv.RowCount - 2, 0].Text = "";
                    sv.Cells[sv.RowCount - 2, 1].Text = "";
                    sv.Cells[sv.RowCount - 2, 2].Text = "";
                    sv.Cells[sv.RowCount - 2, 3].Text = "";
                    sv.Cells[sv.RowCount - 2, 4].Text = "";
                }
                // Records fill rows 10, 11, 12 and so on in list order. This relies on the
                // inserted rows being contiguous after row 10, which holds because each insert
                // lands directly above the last row.
                for (int i = 0; i < modelList.Count; i++)
                {
                    if (!sv.Cells[10 + i, 0].Text.Contains("--"))
                    {
                        sv.Cells[10 + i, 0].Text = modelList[i].FPDM.ToString();
                    }
                    if (!sv.Cells[10 + i, 1].Text.Contains("--"))
                    {
                        sv.Cells[10 + i, 1].Text = modelList[i].JE.ToString();
                    }
                    if (!sv.Cells[10 + i, 2].Text.Contains("--"))
                    {
                        sv.Cells[10 + i, 2].Text = modelList[i].JXSE.ToString();
                    }
                    if (!sv.Cells[10 + i, 3].Text.Contains("--"))
                    {
                        sv.Cells[10 + i, 3].Text = modelList[i].RZ.ToString();
                    }
                    if (!sv.Cells[10 + i, 4].Text.Contains("--"))
                    {
                        sv.Cells[10 + i, 4].Text = modelList[i].BZ.ToString();
                    }
                }
            }
            else
            {
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
                this.LoadSQSJ();
            }
        }

        /// <summary>
        /// Fills the TL1 sheet for report code 7007. It writes the header text, then eight columns
        /// per record starting at row 5, with no rows added.
        /// </summary>
        private void Load_SB_TL1(SheetView sv)
        {
            string sq = this.GetSq();
            sv.Cells[2, 0].Text = "税款所属期： " + this.SSSQStr.Substring(0, 4) + "年" + this.SSSQStr.Substring(5, 2) + "月" + this.SSSQStr.Substring(8, 2) + "日 至" + this.SSSZStr.Substring(0, 4) + "年" + this.SSSZStr.Substring(5, 2) + "月" + this.SSSZStr.Substring(8, 2) + "日";
            sv.Cells[1, 0].Text = $"纳税人名称：{PublicInfo.Sys_Comp.NSRMC}";
            sv.Cells[1, 5].Text = $"纳税人识别号：{PublicInfo.Sys_Comp.NSRSBH}";
            OD_BB_BSY _sy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 7007, sq);
            if (_sy != null)
            {
                IList<OD_ZZ_CDD_TL1> modelList = BLLInstance.CreateOD_ZZ_CDD_TL1().GetModelList("BXH = " + _sy.BXH);
                for (int i = 0; i < modelList.Count; i++)
                {
                    if (!sv.Cells[5 + i, 1].Text.Contains("--"))
                    {
                        sv.Cells[5 + i, 1].Text = modelList[i].XSE.ToString();
                    }
                    if (!sv.Cells[5 + i, 2].Text.Contains("--"))
                    {
                        sv.Cells[5 + i, 2].Text = modelList[i].YZL.ToString();
                    }
                    if (!sv.Cells[5 + i, 3].Text.Contains("--"))
                    {
                        sv.Cells[5 + i, 3].Text = modelList[i].YJSE.ToString();
                    }
                    if (!sv.Cells[5 + i, 4].Text.Contains("--"))
                    {
                        sv.Cells[5 + i, 4].Text = modelList[i].CBXSE.ToString();
                    }
                    if (!sv.Cells[5 + i, 5].Text.Contains("--"))
                    {
                        sv.Cells[5 + i, 5].Text = modelList[i].SL.ToString();
                    }
                    if (!sv.Cells[5 + i, 6].Text.Contains("--"))
                    {
                        sv.Cells[5 + i, 6].Text = modelList[i].CBSE.ToString();
                    }
                    if (!sv.Cells[5 + i, 7].Text.Contains("--"))
                    {
                        sv.Cells[5 + i, 7].Text = modelList[i].TLJSJJ.ToString();
                    }
                }
            }
            else
            {
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
                this.LoadSQSJ();
            }
        }

        /// <summary>
        /// Fills the TL2 invoice list for report code 7007. It uses the same row growth as
        /// Load_SB_HK2, but writes the values into columns 0, 2, 3, 4 and 5.
        /// </summary>
        private void Load_SB_TL2(SheetView sv)
        {
            string sq = this.GetSq();
            OD_BB_BSY _sy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 7007, sq);
            if (_sy != null)
            {
                IList<OD_ZZ_CDD_TL2> modelList = BLLInstance.CreateOD_ZZ_CDD_TL2().GetModelList("BXH = " + _sy.BXH);
                for (int k = 0; k < (modelList.Count - 1); k++)
                {
                    int rowCount = sv.RowCount;
                    sv.AddRows(sv.RowCount - 1, 1);
                    sv.CopyRange(10, 0, sv.RowCount - 2, 0, 1, sv.ColumnCount, false);
                    // Only columns 0 to 4 of the copied row are blanked, so column 5 keeps
                    // whatever was copied from row 10 until the fill loop overwrites it.
                    sv.Cells[sv.RowCount - 2, 0].Text = "";
                    sv.Cells[sv.RowCount - 2, 1].Text = "";
                    sv.Cells[sv.RowCount - 2, 2].Text = "";
                    sv.Cells[sv.RowCount - 2, 3].Text = "";
                    sv.Cells[sv.RowCount - 2, 4].Text = "";
                }
                for (int i = 0; i < modelList.Count; i++)
                {
                    if (!sv.Cells[10 + i, 0].Text.Contains("--"))
                    {
                        sv.Cells[10 + i, 0].Text = modelList[i].FPDM.ToString();
                    }
                    // Column 1 is never written here, so that cell keeps its template or copied
                    // content.
                    if (!sv.Cells[10 + i, 2].Text.Contains("--"))
                    {
                        sv.Cells[10 + i, 2].Text = modelList[i].JE.ToString();
                    }
                    if (!sv.Cells[10 + i, 3].Text.Contains("--"))
                    {
                        sv.Cells[10 + i, 3].Text = modelList[i].JXSE.ToString();
                    }
                    if (!sv.Cells[10 + i, 4].Text.Contains("--"))
                    {
                        sv.Cells[10 + i, 4].Text = modelList[i].RZ.ToString();
                    }
                    if (!sv.Cells[10 + i, 5].Text.Contains("--"))
                    {
                        sv.Cells[10 + i, 5].Text = modelList[i].BZ.ToString();
                    }
                }
            }
            else
            {
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
                this.LoadSQSJ();
            }
        }

        /// <summary>
        /// Fills the YZ1 sheet for report code 7008. All records except the last fill rows starting
        /// at 6, and the last record supplies only XSE, which goes into the fixed cell at row 15.
        /// </summary>
        private void Load_SB_YZ1(SheetView sv)
        {
            string sq = this.GetSq();
            sv.Cells[1, 5].Text = "税款所属期： " + this.SSSQStr.Substring(0, 4) + "年" + this.SSSQStr.Substring(5, 2) + "月" + this.SSSQStr.Substring(8, 2) + "日 至" + this.SSSZStr.Substring(0, 4) + "年" + this.SSSZStr.Substring(5, 2) + "月" + this.SSSZStr.Substring(8, 2) + "日";
            sv.Cells[1, 0].Text = $"纳税人名称：{PublicInfo.Sys_Comp.NSRMC}";
            sv.Cells[2, 0].Text = $"纳税人识别号：{PublicInfo.Sys_Comp.NSRSBH}";
            OD_BB_BSY _sy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 7008, sq);
            if (_sy != null)
            {
                IList<OD_ZZ_CDD_YZ1> modelList = BLLInstance.CreateOD_ZZ_CDD_YZ1().GetModelList("BXH = " + _sy.BXH);
                int index = 0;
                while (index < modelList.Count)
                {
                    // The last record in the list is treated as a separate line. With 4 records,
                    // indexes 0 to 2 go to rows 6 to 8 and index 3 goes to row 15, column 1.
                    if (index != (modelList.Count - 1))
                    {
                        // This sheet marks its placeholders with an em dash "—" instead of the
                        // "--" used elsewhere, and the check follows that.
                        if (!sv.Cells[6 + index, 1].Text.Contains("—"))
                        {
                            sv.Cells[6 + index, 1].Text = modelList[index].XSE.ToString();
                        }
                        if (!sv.Cells[6 + index, 2].Text.Contains("—"))
                        {
                            sv.Cells[6 + index, 2].Text = modelList[index].YDK.ToString();
                        }
                        if (!sv.Cells[6 + index, 3].Text.Contains("—"))
                        {
                            sv.Cells[6 + index, 3].Text = modelList[index].YZL.ToString();
                        }
                        if (!sv.Cells[6 + index, 4].Text.Contains("—"))
                        {
                            sv.Cells[6 + index, 4].Text = modelList[index].YJSE.ToString();
                        }
                        if (!sv.Cells[6 + index, 5].Text.Contains("—"))
                        {
                            sv.Cells[6 + index, 5].Text = modelList[index].CBXSE.ToString();
                        }
                        if (!sv.Cells[6 + index, 6].Text.Contains("—"))
                        {
                            sv.Cells[6 + index, 6].Text = modelList[index].SYSL.ToString();
                        }
                        if (!sv.Cells[6 + index, 7].Text.Contains("—"))
                        {
                            sv.Cells[6 + index, 7].Text = modelList[index].CBSE.ToString();
                        }
                        if (!sv.Cells[6 + index, 8].Text.Contains("—"))
                        {
                            sv.Cells[6 + index, 8].Text = modelList[index].BZ.ToString();
                        }
                    }
                    else
                    {
                        if (!sv.Cells[15, 1].Text.Contains("—"))
                        {
                            sv.Cells[15, 1].Text = modelList[index].XSE.ToString();
                        }
                    }
                    index++;
                }
            }
            else
            {
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
                this.LoadSQSJ();
            }
        }

        /// <summary>
        /// Fills the YZ2 list for report code 7008. It starts at row 18, numbers the rows it adds,
        /// and rebuilds two SUM formulas in the total row just above the last row.
        /// </summary>
        private void Load_SB_YZ2(SheetView sv)
        {
            string sq = this.GetSq();
            OD_BB_BSY _sy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 7008, sq);
            if (_sy != null)
            {
                IList<OD_ZZ_CDD_YZ2> modelList = BLLInstance.CreateOD_ZZ_CDD_YZ2().GetModelList("BXH = " + _sy.BXH);
                // Adds Count - 2 rows, because the template already provides two data rows. With
                // 0, 1 or 2 records nothing is added.
                for (int k = 0; k < (modelList.Count - 2); k++)
                {
                    int rowCount = sv.RowCount;
                    // Inserting at RowCount - 2 keeps the last two rows, including the total row,
                    // at the bottom. The new row ends up at RowCount - 3.
                    sv.AddRows(sv.RowCount - 2, 1);
                    sv.CopyRange(18, 0, sv.RowCount - 3, 0, 1, sv.ColumnCount, false);
                    // Writes a running sequence number. For example, a 22-row sheet with data rows
                    // 18 and 19 grows to 23 rows, and the new row at index 20 gets 23 - 20 = 3.
                    sv.Cells[sv.RowCount - 3, 0].Text = (sv.RowCount - 20).ToString();
                    sv.Cells[sv.RowCount - 3, 1].Text = "";
                    sv.Cells[sv.RowCount - 3, 3].Text = "";
                    sv.Cells[sv.RowCount - 3, 5].Text = "";
                    sv.Cells[sv.RowCount - 3, 7].Text = "";
                }
                for (int i = 0; i < modelList.Count; i++)
                {
                    // Columns 1, 7 and 8 check for an em dash, while columns 3 and 5 check for
                    // "--". Each check must match the marker its column actually uses.
                    if (!sv.Cells[18 + i, 1].Text.Contains("—"))
                    {
                        sv.Cells[18 + i, 1].Text = modelList[i].PZZL.ToString();
                    }
                    if (!sv.Cells[18 + i, 3].Text.Contains("--"))
                    {
                        sv.Cells[18 + i, 3].Text = modelList[i].JE.ToString();
                    }
                    if (!sv.Cells[18 + i, 5].Text.Contains("--"))
                    {
                        sv.Cells[18 + i, 5].Text = modelList[i].JXSE.ToString();
                    }
                    if (!sv.Cells[18 + i, 7].Text.Contains("—"))
                    {
                        sv.Cells[18 + i, 7].Text = modelList[i].RZ.ToString();
                    }
                    if (!sv.Cells[18 + i, 8].Text.Contains("—"))
                    {
                        sv.Cells[18 + i, 8].Text = modelList[i].BZ.ToString();
                    }
                }
                // A1 references are 1-based, so D19 is row index 18. The end row number RowCount -
                // 2 equals the last data row index plus one. With 23 rows the total sits at index
                // 21 and sums D19:D21, which covers indexes 18 to 20.
                sv.Cells[sv.RowCount - 2, 3].Formula = "SUM(D19:D" + (sv.RowCount - 2) + ")";
                sv.Cells[sv.RowCount - 2, 5].Formula = "SUM(F19:F" + (sv.RowCount - 2) + ")";
            }
            else
            {
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
                this.LoadSQSJ();
            }
        }

        /// <summary>
        /// Fills the HZ1 header sheet for report code 7006. It uses the saved record's contact
        /// fields when one exists, and company defaults otherwise.
        /// </summary>
        private void Load_SB_HZ1(SheetView sv)
        {
            string sq = this.GetSq();
            sv.Cells[1, 0].Text = $"税款所属期： {this.SSSQStr.Substring(0, 4)}年{this.SSSQStr.Substring(5, 2)}月{this.SSSQStr.Substring(8, 2)}日 至{this.SSSZStr.Substring(0, 4)}年{this.SSSZStr.Substring(5, 2)}月{this.SSSZStr.Substring(8, 2)}日";
            sv.Cells[2, 2].Text = $"纳税人名称：{PublicInfo.Sys_Comp.NSRMC}";
            sv.Cells[2, 0].Text = $"纳税人识别号：{PublicInfo.Sys_Comp.NSRSBH}";
            OD_BB_BSY _sy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 7006, sq);
            if (_sy == null)
            {
                // With no saved record, the fill date is today's date; otherwise it is the
                // record's LRSJ, converted by Convert.ToDateTime.
                sv.Cells[1, 2].Text = $"填表日期：{DateTime.Now.ToString("yyyy年MM月dd日")}";
            }
            else
            {
                sv.Cells[1, 2].Text = $"填表日期：{Convert.ToDateTime(_sy.LRSJ).ToString("yyyy年MM月dd日")}";
            }
            sv.Cells[1, 0].Text = "税款所属期： " + this.SSSQStr.Substring(0, 4) + "年" + this.SSSQStr.Substring(5, 2) + "月" + this.SSSQStr.Substring(8, 2) + "日 至" + this.SSSZStr.Substring(0, 4) + "年" + this.SSSZStr.Substring(5, 2) + "月" + this.SSSZStr.Substring(8, 2) + "日";
            sv.Cells[2, 0].Text = $"纳税人识别号：{PublicInfo.Sys_Comp.NSRSBH}";
            sv.Cells[2, 2].Text = $"纳税人名称：{PublicInfo.Sys_Comp.NSRMC}";
            if (_sy != null)
            {
                IList<OD_ZZ_CDD_HZ1> modelList = BLLInstance.CreateOD_ZZ_CDD_HZ1().GetModelList("BXH = " + _sy.BXH);
                int index = 0;
                // Every record writes the same fixed cells in rows 3 to 5, so with several records
                // the last one's values remain.
                while (index < modelList.Count)
                {
                    if (!sv.Cells[3, 1].Text.Contains("--"))
                    {
                        sv.Cells[3, 1].Text = modelList[index].FDDBRXM.ToString();
                    }
                    if (!sv.Cells[3, 3].Text.Contains("--"))
                    {
                        sv.Cells[3, 3].Text = modelList[index].LXDH.ToString();
                    }
                    if (!sv.Cells[3, 5].Text.Contains("--"))
                    {
                        sv.Cells[3, 5].Text = modelList[index].YYDZ.ToString();
                    }
                    if (!sv.Cells[4, 1].Text.Contains("--"))
                    {
                        sv.Cells[4, 1].Text = modelList[index].KHYH.ToString();
                    }
                    if (!sv.Cells[5, 1].Text.Contains("--"))
                    {
                        // The account number always comes from PublicInfo.Sys_Comp.KHZH, never
                        // from the record, even when a saved record exists.
                        if (PublicInfo.Sys_Comp.KHZH.Equals(""))
                        {
                            sv.Cells[5, 1].Text = "";
                        }
                        else
                        {
                            // Shows the first four and last four characters with asterisks in
                            // between. A 16-character number becomes four characters, eight
                            // asterisks and four characters. The account number needs at least
                            // eight characters, since PadRight receives Length - 8.
                            sv.Cells[5, 1].Text = PublicInfo.Sys_Comp.KHZH.Substring(0, 4) + string.Empty.PadRight(PublicInfo.Sys_Comp.KHZH.Length - 8, '*') + PublicInfo.Sys_Comp.KHZH.Substring(PublicInfo.Sys_Comp.KHZH.Length - 4, 4);
                        }
                    }
                    if (!sv.Cells[4, 3].Text.Contains("--"))
                    {
                        sv.Cells[4, 3].Text = modelList[index].BSRY.ToString();
                    }
                    if (!sv.Cells[4, 5].Text.Contains("--"))
                    {
                        sv.Cells[4, 5].Text = modelList[index].DUHM.ToString();
                    }
                    index++;
                }
            }
            else
            {
                // Without a saved record, the contact cells come from company data. Both column 5
                // and column 3 of row 3 use FxScjydlxdh, and the cell at row 4, column 3 is
                // cleared.
                sv.Cells[3, 1].Text = PublicInfo.Sys_Comp.FRXM;
                sv.Cells[3, 3].Text = PublicInfo.Sys_Comp.FxScjydlxdh;
                sv.Cells[3, 5].Text = PublicInfo.Sys_Comp.YYDZ;
                sv.Cells[4, 1].Text = PublicInfo.Sys_Comp.KHYH;
                sv.Cells[4, 3].Text = "";
                sv.Cells[4, 5].Text = PublicInfo.Sys_Comp.FxScjydlxdh;
                if (PublicInfo.Sys_Comp.KHZH.Equals(""))
                {
                    sv.Cells[5, 1].Text = "";
                }
                else
                {
                    sv.Cells[5, 1].Text = PublicInfo.Sys_Comp.KHZH.Substring(0, 4) + string.Empty.PadRight(PublicInfo.Sys_Comp.KHZH.Length - 8, '*') + PublicInfo.Sys_Comp.KHZH.Substring(PublicInfo.Sys_Comp.KHZH.Length - 4, 4);
                }
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
                this.LoadSQSJ();
            }
        }

        /// <summary>
        /// Fills the HZ2 list for report code 7006 starting at row 10. The extra rows come from
        /// calling AddLineJmmxb1HZ once per record beyond the first, rather than from inserting
        /// rows directly.
        /// </summary>
        private void Load_SB_HZ2(SheetView sv)
        {
            string sq = this.GetSq();
            OD_BB_BSY _sy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 7006, sq);
            if (_sy != null)
            {
                IList<OD_ZZ_CDD_HZ2> modelList = BLLInstance.CreateOD_ZZ_CDD_HZ2().GetModelList("BXH = " + _sy.BXH);
                for (int j = 0; j < (modelList.Count - 1); j++)
                {
                    this.AddLineJmmxb1HZ();
                }
                // The fill assumes AddLineJmmxb1HZ leaves the data rows contiguous from row 10 on
                // the sheet passed in as sv.
                for (int i = 0; i < modelList.Count; i++)
                {
                    if (!sv.Cells[10 + i, 0].Text.Contains("--"))
                    {
                        sv.Cells[10 + i, 0].Text = modelList[i].YSXM.ToString();
                    }
                    if (!sv.Cells[10 + i, 1].Text.Contains("--"))
                    {
                        sv.Cells[10 + i, 1].Text = modelList[i].YSXSSR.ToString();
                    }
                    if (!sv.Cells[10 + i, 2].Text.Contains("--"))
                    {
                        sv.Cells[10 + i, 2].Text = modelList[i].YZL.ToString();
                    }
                    if (!sv.Cells[10 + i, 3].Text.Contains("--"))
                    {
                        sv.Cells[10 + i, 3].Text = modelList[i].YNSE.ToString();
                    }
                    if (!sv.Cells[10 + i, 4].Text.Contains("--"))
                    {
                        sv.Cells[10 + i, 4].Text = modelList[i].FPSK.ToString();
                    }
                    if (!sv.Cells[10 + i, 5].Text.Contains("--"))
                    {
                        sv.Cells[10 + i, 5].Text = modelList[i].YJSK.ToString();
                    }
                }
            }
            else
            {
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
                this.LoadSQSJ();
            }
        }
    }
}
