/*
 * Fills FarPoint Spread sheets for eleven report layouts from saved records, one Load_SB_* method
 * per layout, each writing into the SheetView it is given. Each method looks up a header record
 * through BLLInstance.CreateOD_BB_BSY().GetModel, keyed by the company's NSRSBH from
 * PublicInfo.Sys_Comp, a numeric form code and the period string from GetShuiQi. It then uses that
 * record's BXH to fetch a detail list and writes the list cell by cell. Sheets with a variable
 * number of rows first get extra rows, either by copying a template row or by calling the form's
 * add-line helpers. When no header record is found, every method sets tsbFormula.Checked to true
 * and calls tsbFormula_CheckedChanged directly; the Hdkcsbbfj methods also use the record's SFGSJY
 * to pick the Checked value when a record exists.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.Model;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.DBUtility;
using Pelbevio.eTax.Common.Utility;
namespace Pelbevio.eTax.OnlineDeclare.Forms.SB
{
    public partial class frmOD_WQ_WQSJCXNew : Form, IMessageFilter
    {
        /// <summary>
        /// Fills a sheet whose detail rows start at row 10, one record per row. The sheet is first
        /// grown so there is a row for each record. Each record's FPDM, JE, JXSE, RZ and BZ then go
        /// to columns 0, 2, 3, 4 and 5.
        /// </summary>
        private void Load_SB_TL2(SheetView sv)
        {
            // The period string from GetShuiQi, together with the company identifier and a form
            // code, is the key for the header lookup below.
            string swq = GetShuiQi();
            // The code 7007 selects this sheet's header record; a null result sends control to the
            // else branch instead of filling any rows.
            OD_BB_BSY od_bb_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 7007, swq);
            if (od_bb_bsy != null)
            {
                // The detail list is filtered on the header record's BXH, whose value is appended
                // to the filter text as it stands.
                IList<OD_ZZ_CDD_TL2> od_cc_cdd_tl2 = BLLInstance.CreateOD_ZZ_CDD_TL2().GetModelList("BXH = " + od_bb_bsy.BXH);

                // The sheet already has room for one record, so Count - 1 rows are added. For 3
                // records the loop runs twice and the records land in rows 10, 11 and 12. With
                // zero records Count - 1 is -1, so nothing is added.
                for (int i = 0; i < od_cc_cdd_tl2.Count - 1; i++)
                {

                    int count = sv.RowCount;
                    // Each new row is inserted just above the sheet's final row, so that row stays
                    // at the bottom and the new row sits at RowCount - 2 after the insert.
                    sv.AddRows(sv.RowCount - 1, 1);

                    // Copies row 10 across every column into the new row so it gets the template's
                    // cell setup; the copied values in columns 0 to 4 are then blanked.
                    sv.CopyRange(10, 0, sv.RowCount - 2, 0, 1, sv.ColumnCount, false);
                    sv.Cells[sv.RowCount - 2, 0].Text = "";
                    sv.Cells[sv.RowCount - 2, 1].Text = "";
                    sv.Cells[sv.RowCount - 2, 2].Text = "";
                    sv.Cells[sv.RowCount - 2, 3].Text = "";
                    sv.Cells[sv.RowCount - 2, 4].Text = "";
                }
                for (int i = 0; i < od_cc_cdd_tl2.Count; i++)
                {
                    // A cell whose text contains "--" is a marker from the template and keeps its
                    // text; every other cell gets the record's value.
                    if (!sv.Cells[10 + i, 0].Text.Contains("--"))
                    {
                        sv.Cells[10 + i, 0].Text = od_cc_cdd_tl2[i].FPDM.ToString();
                    }
                    if (!sv.Cells[10 + i, 2].Text.Contains("--"))
                    {
                        sv.Cells[10 + i, 2].Text = od_cc_cdd_tl2[i].JE.ToString();
                    }
                    if (!sv.Cells[10 + i, 3].Text.Contains("--"))
                    {
                        sv.Cells[10 + i, 3].Text = od_cc_cdd_tl2[i].JXSE.ToString();
                    }
                    if (!sv.Cells[10 + i, 4].Text.Contains("--"))
                    {
                        sv.Cells[10 + i, 4].Text = od_cc_cdd_tl2[i].RZ.ToString();
                    }
                    if (!sv.Cells[10 + i, 5].Text.Contains("--"))
                    {
                        sv.Cells[10 + i, 5].Text = od_cc_cdd_tl2[i].BZ.ToString();
                    }
                }
            }
            else
            {
                // Setting Checked and then calling the handler directly makes the handler run
                // whatever Checked held before.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        /// <summary>
        /// Fills the heading cells and a fixed block starting at row 6. Every record but the last
        /// goes to row 6 + i in columns 1 to 8, and the last record supplies only column 1 of row
        /// 15.
        /// </summary>
        private void Load_SB_YZ1(SheetView sv)
        {
            string swq = GetShuiQi();
            sv.Cells[1, 5].Text =GetSpanStringByPick1();
            sv.Cells[1, 0].Text = string.Format("纳税人名称：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[2, 0].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            // Code 7008 is also used by Load_SB_YZ2, so both sheets read detail lists tied to the
            // same header record.
            OD_BB_BSY od_bb_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 7008, swq);
            if (od_bb_bsy != null)
            {
                IList<OD_ZZ_CDD_YZ1> od_cc_cdd_yz1 = BLLInstance.CreateOD_ZZ_CDD_YZ1().GetModelList("BXH = " + od_bb_bsy.BXH);
                for (int i = 0; i < od_cc_cdd_yz1.Count; i++)
                {
                    // With 4 records, records 0, 1 and 2 go to rows 6, 7 and 8, and record 3 goes
                    // to row 15. This method inserts no rows, so it writes only into rows the
                    // sheet already has.
                    if (i != od_cc_cdd_yz1.Count - 1)
                    {
                        // On this sheet the marker tested is the long dash "—" rather than "--".
                        if (!sv.Cells[6 + i, 1].Text.Contains("—"))
                        {
                            sv.Cells[6 + i, 1].Text = od_cc_cdd_yz1[i].XSE.ToString();
                        }
                        if (!sv.Cells[6 + i, 2].Text.Contains("—"))
                        {
                            sv.Cells[6 + i, 2].Text = od_cc_cdd_yz1[i].YDK.ToString();
                        }
                        if (!sv.Cells[6 + i, 3].Text.Contains("—"))
                        {
                            sv.Cells[6 + i, 3].Text = od_cc_cdd_yz1[i].YZL.ToString();
                        }
                        if (!sv.Cells[6 + i, 4].Text.Contains("—"))
                        {
                            sv.Cells[6 + i, 4].Text = od_cc_cdd_yz1[i].YJSE.ToString();
                        }
                        if (!sv.Cells[6 + i, 5].Text.Contains("—"))
                        {
                            sv.Cells[6 + i, 5].Text = od_cc_cdd_yz1[i].CBXSE.ToString();
                        }
                        if (!sv.Cells[6 + i, 6].Text.Contains("—"))
                        {
                            sv.Cells[6 + i, 6].Text = od_cc_cdd_yz1[i].SYSL.ToString();
                        }
                        if (!sv.Cells[6 + i, 7].Text.Contains("—"))
                        {
                            sv.Cells[6 + i, 7].Text = od_cc_cdd_yz1[i].CBSE.ToString();
                        }
                        if (!sv.Cells[6 + i, 8].Text.Contains("—"))
                        {
                            sv.Cells[6 + i, 8].Text = od_cc_cdd_yz1[i].BZ.ToString();
                        }
                    }
                    else
                    {
                        if (!sv.Cells[15, 1].Text.Contains("—"))
                        {
                            sv.Cells[15, 1].Text = od_cc_cdd_yz1[i].XSE.ToString();
                        }
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        /// <summary>
        /// Fills a list that starts at row 18 and ends with a total row followed by one more row.
        /// Rows are inserted for extra records and numbered in column 0, and the total row gets SUM
        /// formulas over the data rows in columns D and F.
        /// </summary>
        private void Load_SB_YZ2(SheetView sv)
        {
            string swq = GetShuiQi();
            OD_BB_BSY od_bb_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 7008, swq);
            if (od_bb_bsy != null)
            {
                IList<OD_ZZ_CDD_YZ2> od_cc_cdd_yz2 = BLLInstance.CreateOD_ZZ_CDD_YZ2().GetModelList("BXH = " + od_bb_bsy.BXH);
                // The loop leaves room for two records without inserting, so Count - 2 rows are
                // added; with 0, 1 or 2 records nothing is added.
                for (int i = 0; i < od_cc_cdd_yz2.Count - 2; i++)
                {

                    int count = sv.RowCount;
                    // Inserting at RowCount - 2 keeps the total row and the row after it at the
                    // bottom, and the new row ends up at RowCount - 3.
                    sv.AddRows(sv.RowCount - 2, 1);
                    sv.CopyRange(18, 0, sv.RowCount - 3, 0, 1, sv.ColumnCount, false);
                    // Sequence number taken from the row count: if the sheet had 22 rows, the
                    // insert makes 23, and the new row at index 20 gets 23 - 20 = 3.
                    sv.Cells[sv.RowCount - 3, 0].Text = (sv.RowCount-20).ToString();
                    sv.Cells[sv.RowCount - 3, 1].Text = "";
                    sv.Cells[sv.RowCount - 3, 3].Text = "";
                    sv.Cells[sv.RowCount - 3, 5].Text = "";
                    sv.Cells[sv.RowCount - 3, 7].Text = "";
                }
                for (int i = 0; i < od_cc_cdd_yz2.Count; i++)
                {
                    // Columns 1, 7 and 8 test for the long dash "—", while columns 3 and 5 test
                    // for "--".
                    if (!sv.Cells[18 + i, 1].Text.Contains("—"))
                    {
                        sv.Cells[18 + i, 1].Text = od_cc_cdd_yz2[i].PZZL.ToString();
                    }
                    if (!sv.Cells[18 + i, 3].Text.Contains("--"))
                    {
                        sv.Cells[18 + i, 3].Text = od_cc_cdd_yz2[i].JE.ToString();
                    }
                    if (!sv.Cells[18 + i, 5].Text.Contains("--"))
                    {
                        sv.Cells[18 + i, 5].Text = od_cc_cdd_yz2[i].JXSE.ToString();
                    }
                    if (!sv.Cells[18 + i, 7].Text.Contains("—"))
                    {
                        sv.Cells[18 + i, 7].Text = od_cc_cdd_yz2[i].RZ.ToString();
                    }
                    if (!sv.Cells[18 + i, 8].Text.Contains("—"))
                    {
                        sv.Cells[18 + i, 8].Text = od_cc_cdd_yz2[i].BZ.ToString();
                    }
                }
                // A1 references count rows from 1, so zero-based row 18 is D19 and the last data
                // row, index RowCount - 3, is A1 row RowCount - 2. With 23 rows this gives
                // SUM(D19:D21) in the total row at index 21. D and F are columns 3 and 5, which
                // hold JE and JXSE.
                sv.Cells[sv.RowCount - 2, 3].Formula = "SUM(D19:D" + (sv.RowCount - 2).ToString() + ")";
                sv.Cells[sv.RowCount - 2, 5].Formula = "SUM(F19:F" + (sv.RowCount - 2).ToString() + ")";
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// Fills the heading block: fill date, company name and identifier, then contact and bank
        /// fields in rows 3 to 5. These fields come from the saved detail records when a header
        /// record exists and from PublicInfo.Sys_Comp when it does not.
        /// </summary>
        private void Load_SB_HZ1(SheetView sv)
        {
            string swq = GetShuiQi();
            sv.Cells[1, 0].Text =GetSpanStringByPick1();
            sv.Cells[2, 2].Text = string.Format("纳税人名称：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[2, 0].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            OD_BB_BSY od_bb_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 7006, swq);
            // Without a header record the fill date is today. Otherwise it is the record's LRSJ,
            // converted with Convert.ToDateTime and formatted with year, month and day characters.
            if (od_bb_bsy == null)
            {
                sv.Cells[1, 2].Text = string.Format("填表日期：{0}",DateTime.Now.ToString("yyyy年MM月dd日"));
            }
            else
            {
                sv.Cells[1, 2].Text = string.Format("填表日期：{0}", Convert.ToDateTime(od_bb_bsy.LRSJ).ToString("yyyy年MM月dd日"));
            }
            sv.Cells[1, 0].Text = GetSpanStringByPick1();
            sv.Cells[2, 0].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            sv.Cells[2, 2].Text = string.Format("纳税人名称：{0}", PublicInfo.Sys_Comp.NSRMC);
            if (od_bb_bsy != null)
            {
                IList<OD_ZZ_CDD_HZ1> od_cc_cdd_100 = BLLInstance.CreateOD_ZZ_CDD_HZ1().GetModelList("BXH = " + od_bb_bsy.BXH);
                // Every record writes the same fixed cells, so when several records exist the last
                // one's values are the ones left on the sheet.
                for (int i = 0; i < od_cc_cdd_100.Count; i++)
                {
                    if (!sv.Cells[3, 1].Text.Contains("--"))
                    {
                        sv.Cells[3, 1].Text = od_cc_cdd_100[i].FDDBRXM.ToString();
                    }
                    if (!sv.Cells[3, 3].Text.Contains("--"))
                    {
                        sv.Cells[3, 3].Text = od_cc_cdd_100[i].LXDH.ToString();
                    }
                    if (!sv.Cells[3, 5].Text.Contains("--"))
                    {
                        sv.Cells[3, 5].Text = od_cc_cdd_100[i].YYDZ.ToString();
                    }
                    if (!sv.Cells[4, 1].Text.Contains("--"))
                    {
                        sv.Cells[4, 1].Text = od_cc_cdd_100[i].KHYH.ToString();
                    }
                    if (!sv.Cells[5, 1].Text.Contains("--"))
                    {
                        // The account number is read from PublicInfo.Sys_Comp, not from the
                        // record; an empty value leaves the cell blank.
                        if (PublicInfo.Sys_Comp.KHZH.Equals(""))
                        {
                            sv.Cells[5, 1].Text = "";
                        }
                        else
                        {
                            // Keeps the first and last four characters and replaces the rest with
                            // '*'. A 16-character number shows 4 characters, 8 asterisks and 4
                            // characters. The value needs at least 8 characters for PadRight's
                            // count to be non-negative.
                            sv.Cells[5, 1].Text = PublicInfo.Sys_Comp.KHZH.Substring(0, 4) + string.Empty.PadRight(PublicInfo.Sys_Comp.KHZH.Length - 8, '*') + PublicInfo.Sys_Comp.KHZH.Substring(PublicInfo.Sys_Comp.KHZH.Length - 4, 4);
                        }

                    }
                    if (!sv.Cells[4, 3].Text.Contains("--"))
                    {
                        sv.Cells[4, 3].Text = od_cc_cdd_100[i].BSRY.ToString();
                    }
                    if (!sv.Cells[4, 5].Text.Contains("--"))
                    {
                        sv.Cells[4, 5].Text = od_cc_cdd_100[i].DUHM.ToString();
                    }
                }
            }
            else
            {
                // Defaults come from the company info: the same FxScjydlxdh value fills cells 3,3
                // and 4,5, and cell 4,3 starts blank.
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
                // The formula toggle is switched on only in this branch, after the defaults are
                // written.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        /// <summary>
        /// Fills rows from 10 down, one record each, in columns 0 to 5. AddLineJmmxb1HZ is called
        /// once for each record beyond the first.
        /// </summary>
        private void Load_SB_HZ2(SheetView sv)
        {
            string swq = GetShuiQi();
            // Code 7006 is shared with Load_SB_HZ1 and Load_SB_HZ3, so all three read detail lists
            // under the same header record.
            OD_BB_BSY od_bb_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 7006, swq);
            if (od_bb_bsy != null)
            {
                IList<OD_ZZ_CDD_HZ2> od_cc_cdd_200 = BLLInstance.CreateOD_ZZ_CDD_HZ2().GetModelList("BXH = " + od_bb_bsy.BXH);
                // With 3 records AddLineJmmxb1HZ runs twice, and the fill loop then writes rows
                // 10, 11 and 12.
                for (int i = 0; i < od_cc_cdd_200.Count - 1; i++)
                {
                    AddLineJmmxb1HZ();
                }
                for (int i = 0; i < od_cc_cdd_200.Count; i++)
                {
                    if (
!sv.Cells[10 + i, 0].Text.Contains("--"))
                    {
                        sv.Cells[10 + i, 0].Text = od_cc_cdd_200[i].YSXM.ToString();
                    }
                    if (!sv.Cells[10 + i, 1].Text.Contains("--"))
                    {
                        sv.Cells[10 + i, 1].Text = od_cc_cdd_200[i].YSXSSR.ToString();
                    }
                    if (!sv.Cells[10 + i, 2].Text.Contains("--"))
                    {
                        sv.Cells[10 + i, 2].Text = od_cc_cdd_200[i].YZL.ToString();
                    }
                    if (!sv.Cells[10 + i, 3].Text.Contains("--"))
                    {
                        sv.Cells[10 + i, 3].Text = od_cc_cdd_200[i].YNSE.ToString();
                    }
                    if (!sv.Cells[10 + i, 4].Text.Contains("--"))
                    {
                        sv.Cells[10 + i, 4].Text = od_cc_cdd_200[i].FPSK.ToString();
                    }
                    if (!sv.Cells[10 + i, 5].Text.Contains("--"))
                    {
                        sv.Cells[10 + i, 5].Text = od_cc_cdd_200[i].YJSK.ToString();
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        /// <summary>
        /// Finds the data area by its heading text rather than by a fixed row number. The search
        /// runs after AddLineJmmxb1HZ2 has been called once for each record beyond the first, and
        /// each record goes to row h + 5 + i.
        /// </summary>
        private void Load_SB_HZ3(SheetView sv)
        {
            string swq = GetShuiQi();
            OD_BB_BSY od_bb_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 7006, swq);
            if (od_bb_bsy != null)
            {
                IList<OD_ZZ_CDD_HZ3> od_cc_cdd_300 = BLLInstance.CreateOD_ZZ_CDD_HZ3().GetModelList("BXH = " + od_bb_bsy.BXH);
                for (int i = 0; i < od_cc_cdd_300.Count - 1; i++)
                {
                    AddLineJmmxb1HZ2();
                }
                // h stays 0 if no row matches. The scan does not stop at a match, so the last
                // matching row is the one used.
                int h = 0;
                for (int m = 0; m < sv.RowCount; m++)
                {
                    if (sv.Cells[m, 0].Text.Trim() == "进\u00a0\u00a0\u00a0\u00a0\u00a0\u00a0 项\u00a0\u00a0\u00a0\u00a0\u00a0 税\u00a0\u00a0\u00a0\u00a0\u00a0 额")
                        h = m;
                }
                for (int i = 0; i < od_cc_cdd_300.Count; i++)
                {
                    // With the heading at row 12, the records go to rows 17, 18 and so on.
                    if (!sv.Cells[h + 5 + i, 0].Text.Contains("--"))
                    {
                        sv.Cells[h + 5 + i, 0].Text = od_cc_cdd_300[i].BQFSJX.ToString();
                    }
                    if (!sv.Cells[h + 5 + i, 1].Text.Contains("--"))
                    {
                        sv.Cells[h + 5 + i, 1].Text = od_cc_cdd_300[i].MSHWY.ToString();
                    }
                    if (!sv.Cells[h + 5 + i, 2].Text.Contains("--"))
                    {
                        sv.Cells[h + 5 + i, 2].Text = od_cc_cdd_300[i].FZCSS.ToString();
                    }
                    if (!sv.Cells[h + 5 + i, 3].Text.Contains("--"))
                    {
                        sv.Cells[h + 5 + i, 3].Text = od_cc_cdd_300[i].QT.ToString();
                    }
                    if (!sv.Cells[h + 5 + i, 4].Text.Contains("--"))
                    {
                        sv.Cells[h + 5 + i, 4].Text = od_cc_cdd_300[i].XJ.ToString();
                    }
                    if (!sv.Cells[h + 5 + i, 5].Text.Contains("--"))
                    {
                        sv.Cells[h + 5 + i, 5].Text = od_cc_cdd_300[i].BQSJDKE.ToString();
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// Writes the heading cells and then fills columns 3 and 4 from row 6 down under code 125.
        /// Before filling, it sets tsbFormula from the record's SFGSJY.
        /// </summary>
        private void Load_SB_Hdkcsbbfj1(SheetView sv)
        {
            string swq = GetShuiQi();
            OD_BB_BSY od_bb_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 125, swq);

            sv.Cells[2, 0].Text = GetSpanStringByPick1();
            sv.Cells[3, 0].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            sv.Cells[4, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            if (od_bb_bsy != null)
            {
                // SFGSJY equal to 1 turns tsbFormula on and any other value turns it off; the
                // handler is called directly in both cases.
                if (od_bb_bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_ZZ_Hdkcsbbfj1> od_cc_cdd_200 = BLLInstance.CreateOD_ZZ_Hdkcsbbfj1().GetModelList("BXH = " + od_bb_bsy.BXH);
                // No rows are inserted here, so record i goes to row 6 + i.
                for (int i = 0; i < od_cc_cdd_200.Count; i++)
                {
                    sv.Cells[i + 6, 3].Text = od_cc_cdd_200[i].DQYXDKNCPZZSJXSE.ToString();
                    sv.Cells[i + 6, 4].Text = od_cc_cdd_200[i].BZ.ToString();
                    // StopCellEditing ends any edit in progress on fpSpread1 after each record's
                    // cells are set.
                    this.fpSpread1.StopCellEditing();
                }

            }

            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// Writes the heading cells and fills rows from 5 down in columns 0 to 11 under code 126.
        /// Lines are added with tsbAddLine_Hdkcsbbfj2 while the records are written.
        /// </summary>
        private void Load_SB_Hdkcsbbfj2(SheetView sv)
        {
            string swq = GetShuiQi();
            OD_BB_BSY od_bb_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 126, swq);
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[2, 5].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            sv.Cells[2, 9].Text = GetSpanStringByPick1();
            if (od_bb_bsy != null)
            {
                if (od_bb_bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_ZZ_Hdkcsbbfj2> od_cc_cdd_200 = BLLInstance.CreateOD_ZZ_Hdkcsbbfj2().GetModelList("BXH = " + od_bb_bsy.BXH);
                for (int i = 0; i < od_cc_cdd_200.Count; i++)
                {
                    // A line is added for each of the first Count - 2 records, so two rows come
                    // from the sheet itself. With 4 records, lines are added in iterations 0 and
                    // 1.
                    if (i < od_cc_cdd_200.Count - 2)
                    {
                        tsbAddLine_Hdkcsbbfj2();
                    }
                    // Every record but the last fills all twelve columns of row i + 5, and the
                    // last record sets only column 11. With 4 records, rows 5, 6 and 7 are full
                    // and row 8 gets column 11 only.
                    if (i != od_cc_cdd_200.Count - 1)
                    {
                        sv.Cells[i + 5, 0].Text = od_cc_cdd_200[i].XH.ToString();
                        sv.Cells[i + 5, 1].Text = od_cc_cdd_200[i].CPMC.ToString();
                        sv.Cells[i + 5, 2].Text = od_cc_cdd_200[i].HYNCPMC.ToString();
                        sv.Cells[i + 5, 3].Text = od_cc_cdd_200[i].HDDXHSL.ToString();
                        sv.Cells[i + 5, 4].Text = od_cc_cdd_200[i].QCKCNCPSL.ToString();
                        sv.Cells[i + 5, 5].Text = od_cc_cdd_200[i].QCPJSJ.ToString();
                        sv.Cells[i + 5, 6].Text = od_cc_cdd_200[i].DQGJNCPSL.ToString();
                        sv.Cells[i + 5, 7].Text = od_cc_cdd_200[i].DQMJ.ToString();
                        sv.Cells[i + 5, 8].Text = od_cc_cdd_200[i].PJGMDJ.ToString();
                        sv.Cells[i + 5, 9].Text = od_cc_cdd_200[i].DQXSHWSL.ToString();
                        sv.Cells[i + 5, 10].Text = od_cc_cdd_200[i].KCL.ToString();
                        sv.Cells[i + 5, 11].Text = od_cc_cdd_200[i].DQYXDKNCPJXSE.ToString();
                    }
                    sv.Cells[i + 5, 11].Text = od_cc_cdd_200[i].DQYXDKNCPJXSE.ToString();
                    this.fpSpread1.StopCellEditing();
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        /// <summary>
        /// Works like Load_SB_Hdkcsbbfj2 but under code 127, with rows starting at 4 and six
        /// columns. The last record sets only column 5.
        /// </summary>
        private void Load_SB_Hdkcsbbfj3(SheetView sv)
        {
            string swq = GetShuiQi();
            OD_BB_BSY od_bb_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 127, swq);
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[2, 2].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            sv.Cells[2, 4].Text = GetSpanStringByPick1();
            if (od_bb_bsy != null)
            {
                if (od_bb_bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_ZZ_Hdkcsbbfj3> od_cc_cdd_200 = BLLInstance.CreateOD_ZZ_Hdkcsbbfj3().GetModelList("BXH = " + od_bb_bsy.BXH);
                for (int i = 0; i < od_cc_cdd_200.Count; i++)
                {
                    // tsbAddLine_Hdkcsbbfj3 runs Count - 2 times in total; with 2 or fewer records
                    // it never runs.
                    if (i < od_cc_cdd_200.Count - 2)
                    {
                        tsbAddLine_Hdkcsbbfj3();
                    }
                    // With 3 records, rows 4 and 5 get all six columns and row 6 gets column 5
                    // only.
                    if (i != od_cc_cdd_200.Count - 1)
                    {
                        sv.Cells[i + 4, 0].Text = od_cc_cdd_200[i].XH.ToString();
                        sv.Cells[i + 4, 1].Text = od_cc_cdd_200[i].CPMC.ToString();
                        sv.Cells[i + 4, 2].Text = od_cc_cdd_200[i].KCL.ToString();
                        sv.Cells[i + 4, 3].Text = od_cc_cdd_200[i].DQZYYWCB.ToString();

                        sv.Cells[i + 4, 4].Text = od_cc_cdd_200[i].NCPHYL.ToString();

                        sv.Cells[i + 4, 5].Text = od_cc_cdd_200[i].DQYXDLNCPJXSE.ToString();
                    }
                    sv.Cells[i + 4, 5].Text = od_cc_cdd_200[i].DQYXDLNCPJXSE.ToString();
                    this.fpSpread1.StopCellEditing();
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        /// <summary>
        /// Works like Load_SB_Hdkcsbbfj2 under code 128, filling rows from 5 down in columns 0 to
        /// 12. The last record sets only column 12.
        /// </summary>
        private void Load_SB_Hdkcsbbfj4(SheetView sv)
        {
            string swq = GetShuiQi();
            OD_BB_BSY od_bb_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 128, swq);
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[2, 4].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            sv.Cells[2, 9].Text =GetSpanStringByPick1();
            if (od_bb_bsy != null)
            {
                if (od_bb_bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_ZZ_Hdkcsbbfj4> od_cc_cdd_200 = BLLInstance.CreateOD_ZZ_Hdkcsbbfj4().GetModelList("BXH = " + od_bb_bsy.BXH);
                for (int i = 0; i < od_cc_cdd_200.Count; i++)
                {
                    // One line is added for each of the first Count - 2 records, so two rows come
                    // from the sheet itself.
                    if (i < od_cc_cdd_200.Count - 2)
                    {
                        tsbAddLine_Hdkcsbbfj4();
                    }
                    if (i != od_cc_cdd_200.Count - 1)
                    {
                        sv.Cells[i + 5, 0].Text = od_cc_cdd_200[i].XH.ToString();
                        sv.Cells[i + 5, 1].Text = od_cc_cdd_200[i].CPMC.ToString();
                        sv.Cells[i + 5, 2].Text = od_cc_cdd_200[i].DQXSNCPSL.ToString();
                        sv.Cells[i + 5, 3].Text = od_cc_cdd_200[i].SHSL.ToString();
                        sv.Cells[i + 5, 4].Text = od_cc_cdd_200[i].NCPGJSL.ToString();
                        sv.Cells[i + 5, 5].Text = od_cc_cdd_200[i].SHL.ToString();
                        sv.Cells[i + 5, 6].Text = od_cc_cdd_200[i].QCKCNCPSL.ToString();
                        sv.Cells[i + 5, 7].Text = od_cc_cdd_200[i].QCPJMJ.ToString();
                        sv.Cells[i + 5, 8].Text = od_cc_cdd_200[i].DQGJNCPSL.ToString();
                        sv.Cells[i + 5, 9].Text = od_cc_cdd_200[i].DQMJ.ToString();
                        sv.Cells[i + 5, 10].Text = od_cc_cdd_200[i].NCPPJGMDJ.ToString();
                        sv.Cells[i + 5, 11].Text = od_cc_cdd_200[i].KCL.ToString();
                        sv.Cells[i + 5, 12].Text = od_cc_cdd_200[i].DQYXDKNCPJXSE.ToString();
                    }
                    sv.Cells[i + 5, 12].Text = od_cc_cdd_200[i].DQYXDKNCPJXSE.ToString();
                    this.fpSpread1.StopCellEditing();
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        /// <summary>
        /// Works like Load_SB_Hdkcsbbfj2 under code 129, filling rows from 5 down in columns 0 to
        /// 10. The last record sets only column 10.
        /// </summary>
        private void Load_SB_Hdkcsbbfj5(SheetView sv)
        {
            string swq = GetShuiQi();
            OD_BB_BSY od_bb_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 129, swq);
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[2, 4].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            sv.Cells[2, 7].Text = GetSpanStringByPick1();
            if (od_bb_bsy != null)
            {
                if (od_bb_bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_ZZ_Hdkcsbbfj5> od_cc_cdd_200 = BLLInstance.CreateOD_ZZ_Hdkcsbbfj5().GetModelList("BXH = " + od_bb_bsy.BXH);
                for (int i = 0; i < od_cc_cdd_200.Count; i++)
                {
                    // One line is added for each of the first Count - 2 records; with 5 records
                    // tsbAddLine_Hdkcsbbfj5 runs three times.
                    if (i < od_cc_cdd_200.Count - 2)
                    {
                        tsbAddLine_Hdkcsbbfj5();
                    }
                    if (i != od_cc_cdd_200.Count - 1)
                    {
                        sv.Cells[i + 5, 0].Text = od_cc_cdd_200[i].XH.ToString();
                        sv.Cells[i + 5, 1].Text = od_cc_cdd_200[i].CPMC.ToString();
                        sv.Cells[i + 5, 2].Text = od_cc_cdd_200[i].HYNCPMC.ToString();
                        sv.Cells[i + 5, 3].Text = od_cc_cdd_200[i].DQHYNCPSL.ToString();
                        sv.Cells[i + 5, 4].Text = od_cc_cdd_200[i].QCKCNCPSL.ToString();
                        sv.Cells[i + 5, 5].Text = od_cc_cdd_200[i].QCPJMJ.ToString();
                        sv.Cells[i + 5, 6].Text = od_cc_cdd_200[i].DQGJNCPSL.ToString();
                        sv.Cells[i + 5, 7].Text = od_cc_cdd_200[i].DQMJ.ToString();
                        sv.Cells[i + 5, 8].Text = od_cc_cdd_200[i].NCPPJGMDJ.ToString();
                        sv.Cells[i + 5, 9].Text = od_cc_cdd_200[i].KCL.ToString();
                        sv.Cells[i + 5, 10].Text = od_cc_cdd_200[i].DQYXDKNCPJXSE.ToString();
                    }
                    sv.Cells[i + 5, 10].Text = od_cc_cdd_200[i].DQYXDKNCPJXSE.ToString();
                    this.fpSpread1.StopCellEditing();
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
    }
}
