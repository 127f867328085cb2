/*
 * Fills FarPoint spread sheets from stored records. Each LoadG1xx method looks up one TS_BB_BSY
 * record by the company's G3_djxh, a fixed numeric code of its own and the current YearString. It
 * sets tsbFormula from that record's SFGSJY flag and runs tsbFormula_CheckedChanged by hand, then
 * loads child rows filtered by the record's BXH and writes them into the given SheetView at fixed
 * row and column offsets. When no record is found, tsbFormula is checked and no cells are written.
 * LoadG107000 also inserts lines through AddLineG107000RR and AddLineG107000RC, so its row
 * positions depend on how many rows come back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using FarPoint.Excel;
using FarPoint.Win.Spread.Model;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_GL : Form
    {
        /// <summary>
        /// Writes list element i to sheet row i + 5, so the list's order must match the sheet
        /// layout. Indexes 6, 13, 21 and 28 fill only columns 4 and 5, and indexes 14 and 29 fill
        /// only column 4; columns 2 and 3 on those rows are left as they are. Every other index
        /// fills columns 2 to 5. Example: modelList[7] goes to row 12, with GLFMC in column 2 and
        /// BL in column 5.
        /// </summary>
        private void LoadG102000(SheetView sv)
        {
            string nsrsbh = PublicInfo.Sys_Comp.G3_djxh;
            string years = ClassLib.TS_SB_Date.YearString;
            string yearSpan = ClassLib.TS_SB_Date.YearSpanString;
            // A null result means no record exists for this G3_djxh, code 8005 and year. The else
            // branch handles that case. Each loader passes a different code here.
            TS_BB_BSY bbbsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(nsrsbh, 8005, years);
            if (bbbsy != null)
            {
                // An SFGSJY of 1 checks tsbFormula, and any other value unchecks it. The handler
                // is called directly, with null sender and arguments, so its effect is applied
                // before any cells are filled, whether or not the Checked change raises the event
                // itself.
                if (bbbsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // All child rows for this sheet are fetched with this single BXH filter.
                string sWhere = "BXH = " + bbbsy.BXH;
                IList<TS_GL_G102000> modelList = BLLFactory.BLLInstance.CreateTS_GL_G102000().GetModelList(sWhere);
                // With a null or empty list nothing is written, but the formula toggle set above
                // stays in effect.
                if (modelList != null && modelList.Count != 0)
                {
                    for (int i = 0; i < modelList.Count; i++)
                    {
                        // Example of the special indexes: i = 6 writes JYJE to row 11, column 4,
                        // and BL to row 11, column 5. i = 14 writes only JYJE, to row 19.
                        if (i == 6 || i == 13 || i == 21 || i == 28)
                        {
                            sv.Cells[i + 5, 4].Value = modelList[i].JYJE;
                            sv.Cells[i + 5, 5].Value = modelList[i].BL;
                        }
                        else if (i == 14 || i == 29)
                        {
                            sv.Cells[i + 5, 4].Value = modelList[i].JYJE;
                        }
                        else
                        {
                            // Names and content go in as Text, while the amount columns get Value,
                            // which keeps their cell type's numeric handling.
                            sv.Cells[i + 5, 2].Text = modelList[i].GLFMC;
                            sv.Cells[i + 5, 3].Text = modelList[i].GLJYNR;
                            sv.Cells[i + 5, 4].Value = modelList[i].JYJE;
                            sv.Cells[i + 5, 5].Value = modelList[i].BL;
                        }

                    }
                }
                else
                {

                }
            }
            else
            {
                // With no stored record the sheet opens with tsbFormula checked.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

        }

        /// <summary>
        /// Follows the same row and column scheme as LoadG102000, but uses code 8006 and
        /// TS_GL_G103000 rows.
        /// </summary>
        private void LoadG103000(SheetView sv)
        {

            string nsrsbh = PublicInfo.Sys_Comp.G3_djxh;
            string years = ClassLib.TS_SB_Date.YearString;
            string yearSpan = ClassLib.TS_SB_Date.YearSpanString;
            TS_BB_BSY bbbsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(nsrsbh, 8006, years);
            if (bbbsy != null)
            {
                if (bbbsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                string sWhere = "BXH = " + bbbsy.BXH;
                IList<TS_GL_G103000> modelList = BLLFactory.BLLInstance.CreateTS_GL_G103000().GetModelList(sWhere);
                if (modelList != null && modelList.Count != 0)
                {
                    for (int i = 0; i < modelList.Count; i++)
                    {
                        if (i == 6 || i == 13 || i == 21 || i == 28)
                        {
                            sv.Cells[i + 5, 4].Value = modelList[i].JYJE;
                            sv.Cells[i + 5, 5].Value = modelList[i].BL;
                        }
                        else if (i == 14 || i == 29)
                        {
                            sv.Cells[i + 5, 4].Value = modelList[i].JYJE;
                        }
                        else
                        {
                            sv.Cells[i + 5, 2].Text = modelList[i].GLFMC;
                            sv.Cells[i + 5, 3].Text = modelList[i].GLJYNR;
                            sv.Cells[i + 5, 4].Value = modelList[i].JYJE;
                            sv.Cells[i + 5, 5].Value = modelList[i].BL;
                        }

                    }
                }
                else
                {

                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

        }

        /// <summary>
        /// Follows the same row and column scheme as LoadG102000, with code 8007 and TS_GL_G104000
        /// rows.
        /// </summary>
        private void LoadG104000(SheetView sv)
        {
            string nsrsbh = PublicInfo.Sys_Comp.G3_djxh;
            string years = ClassLib.TS_SB_Date.YearString;
            string yearSpan = ClassLib.TS_SB_Date.YearSpanString;
            TS_BB_BSY bbbsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(nsrsbh, 8007, years);
            if (bbbsy != null)
            {
                if (bbbsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                string sWhere = "BXH = " + bbbsy.BXH;
                IList<TS_GL_G104000> modelList = BLLFactory.BLLInstance.CreateTS_GL_G104000().GetModelList(sWhere);
                if (modelList != null && modelList.Count != 0)
                {
                    for (int i = 0; i < modelList.Count; i++)
                    {
                        if (i == 6 || i == 13 || i == 21 || i == 28)
                        {
                            sv.Cells[i + 5, 4].Value = modelList[i].JYJE;
                            sv.Cells[i + 5, 5].Value = modelList[i].BL;
                        }
                        else if (i == 14 || i == 29)
                        {
                            sv.Cells[i + 5, 4].Value = modelList[i].JYJE;
                        }
                        else
                        {
                            sv.Cells[i + 5, 2].Text = modelList[i].GLFMC;
                            sv.Cells[i + 5, 3].Text = modelList[i].GLJYNR;
                            sv.Cells[i + 5, 4].Value = modelList[i].JYJE;
                            sv.Cells[i + 5, 5].Value = modelList[i].BL;
                        }

                    }
                }
                else
                {

                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

        }

        /// <summary>
        /// Follows the same row and column scheme as LoadG102000, with code 8008 and TS_GL_G105000
        /// rows.
        /// </summary>
        private void LoadG105000(SheetView sv)
        {
            string nsrsbh = PublicInfo.Sys_Comp.G3_djxh;
            string years = ClassLib.TS_SB_Date.YearString;
            string yearSpan = ClassLib.TS_SB_Date.YearSpanString;
            TS_BB_BSY bbbsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(nsrsbh, 8008, years);
            if (bbbsy != null)
            {
                if (bbbsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                string sWhere = "BXH = " + bbbsy.BXH;
                IList<TS_GL_G105000> modelList = BLLFactory.BLLInstance.CreateTS_GL_G105000().GetModelList(sWhere);
                if (modelList != null && modelList.Count != 0)
                {
                    for (int i = 0; i < modelList.Count; i++)
                    {
                        if (i == 6 || i == 13 || i == 21 || i == 28)
                        {
                            sv.Cells[i + 5, 4].Value = modelList[i].JYJE;
                            sv.Cells[i + 5, 5].Value = modelList[i].BL;
                        }
                        else if (i == 14 || i == 29)
                        {
                            sv.Cells[i + 5, 4].Value = modelList[i].JYJE;
                        }
                        else
                        {
                            sv.Cells[i + 5, 2].Text = modelList[i].GLFMC;
                            sv.Cells[i + 5, 3].Text = modelList[i].GLJYNR;
                            sv.Cells[i + 5, 4].Value = modelList[i].JYJE;
                            sv.Cells[i + 5, 5].Value = modelList[i].BL;
                        }

                    }
                }
                else
                {

                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

        }

        /// <summary>
        /// Follows the same row and column scheme as LoadG102000, with code 8009 and TS_GL_G106000
        /// rows.
        /// </summary>
        private void LoadG106000(SheetView sv)
        {
            string nsrsbh = PublicInfo.Sys_Comp.G3_djxh;
            string years = ClassLib.TS_SB_Date.YearString;
            string yearSpan = ClassLib.TS_SB_Date.YearSpanString;
            TS_BB_BSY bbbsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(nsrsbh, 8009, years);
            if (bbbsy != null)
            {
                if (bbbsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                string sWhere = "BXH = " + bbbsy.BXH;
                IList<TS_GL_G106000> modelList = BLLFactory.BLLInstance.CreateTS_GL_G106000().GetModelList(sWhere);
                if (modelList != null && modelList.Count != 0)
                {
                    for (int i = 0; i < modelList.Count; i++)
                    {
                        if (i == 6 || i == 13 || i == 21 || i == 28)
                        {
                            sv.Cells[i + 5, 4].Value = modelList[i].JYJE;
                            sv.Cells[i + 5, 5].Value = modelList[i].BL;
                        }
                        else if (i == 14 || i == 29)
                        {
                            sv.Cells[i + 5, 4].Value = modelList[i].JYJE;
                        }
                        else
                        {
                            sv.Cells[i + 5, 2].Text = modelList[i].GLFMC;
                            sv.Cells[i + 5, 3].Text = modelList[i].GLJYNR;
                            sv.Cells[i + 5, 4].Value = modelList[i].JYJE;
                            sv.Cells[i + 5, 5].Value = modelList[i].BL;
                        }

                    }
                }
                else
                {

                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

        }

        /// <summary>
        /// Fills two stacked sections from two lists that share one BXH filter. The first list
        /// starts at row 4. The second starts straight after the first list's last row, at row 4 +
        /// modelList.Count. In each list the last element goes on its own row and uses different
        /// columns from the elements before it.
        /// </summary>
        private void LoadG107000(SheetView sv)
        {
            // Ends any active cell edit before cells are rewritten and lines are inserted, so a
            // pending edit is not applied to a row that has moved.
            this.fpSpread1.StopCellEditing();
            string nsrsbh = PublicInfo.Sys_Comp.G3_djxh;
            string years = ClassLib.TS_SB_Date.YearString;
            string yearSpan = ClassLib.TS_SB_Date.YearSpanString;
            TS_BB_BSY bbbsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(nsrsbh, 8010, years);
            if (bbbsy != null)
            {
                if (bbbsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                string sWhere = "BXH = " + bbbsy.BXH;
                IList<TS_GL_G107000_1> modelList = BLLFactory.BLLInstance.CreateTS_GL_G107000_1().GetModelList(sWhere);
                IList<TS_GL_G107000_2> modelListRC = BLLFactory.BLLInstance.CreateTS_GL_G107000_2().GetModelList(sWhere);
                // i is declared outside the loops because the two sections reuse it.
                int i;
                if (modelList != null && modelList.Count != 0)
                {

                    // Only the first Count − 1 elements are written here, to rows 4 onward.
                    // AddLineG107000RR runs after each of them except the last, so Count − 2 lines
                    // are added in all. Example: Count = 4 writes rows 4, 5 and 6, adds two lines,
                    // and the last element then goes to row 7. With Count = 1 the loop does not
                    // run and the last element goes to row 4.
                    for (i = 0; i < modelList.Count - 1; i++)
                    {
                        sv.Cells[i + 4, 2].Text = modelList[i].GLFMC.ToString();
                        sv.Cells[i + 4, 3].Text = modelList[i].GLJYNR.ToString();
                        sv.Cells[i + 4, 4].Text = modelList[i].JDJE.ToString();
                        sv.Cells[i + 4, 5].Text = modelList[i].BNSJZYTS.ToString();
                        sv.Cells[i + 4, 6].Text = modelList[i].JWGLJYJE.ToString();
                        sv.Cells[i + 4, 7].Text = modelList[i].JNGLJYJE.ToString();
                        // Detail rows show "--" in column 8, because only the last element fills
                        // that column, with NDPJGNZQTZJE.
                        sv.Cells[i + 4, 8].Text = "--";
                        if (i != modelList.Count - 2)
                        {
                            AddLineG107000RR();

                        }
                    }
                    // The last element fills only columns 6, 7 and 8 of row Count + 3, set as
                    // Value rather than Text.
                    sv.Cells[modelList.Count - 1 + 4, 6].Value = modelList[modelList.Count - 1].JWGLJYJE;
                    sv.Cells[modelList.Count - 1 + 4, 7].Value = modelList[modelList.Count - 1].JNGLJYJE;
                    sv.Cells[modelList.Count - 1 + 4, 8].Value = modelList[modelList.Count - 1].NDPJGNZQTZJE;
                }
                else
                {

                }
                
                // Unlike the first section, lines are added up front here: Count − 2 calls to
                // AddLineG107000RC before any cells are written. Example: modelList.Count = 4 and
                // modelListRC.Count = 3 add one line, fill detail rows 8 and 9, and put the last
                // element on row 10.
                if (modelListRC != null && modelListRC.Count != 0)
                {
                    // With Count = 1 the bound Count − 2 is negative, so no lines would be added
                    // in either case.
                    if (modelListRC.Count > 1)
                    {
                        for (i = 0; i < modelListRC.Count - 2; i++)
                        {
                            AddLineG107000RC();
                        }
                    }
                    
                    // Row positions are offset by the full first-list count, which covers the
                    // first section's detail rows and its last row.
                    for (i = 0; i < modelListRC.Count - 1; i++)
                    {
                        sv.Cells[i + 4 + modelList.Count, 2].Text = modelListRC[i].GLFMC.ToString();
                        sv.Cells[i + 4 + modelList.Count, 3].Text = modelListRC[i].GLJYNR.ToString();
                        sv.Cells[i + 4 + modelList.Count, 4].Text = modelListRC[i].JDJE.ToString();
                        sv.Cells[i + 4 + modelList.Count, 5].Text = modelListRC[i].BNSJZYTS.ToString();
                        sv.Cells[i + 4 + modelList.Count, 6].Text = modelListRC[i].JWGLJYJE.ToString();
                        sv.Cells[i + 4 + modelList.Count, 7].Text = modelListRC[i].JNGLJYJE.ToString();
                        sv.Cells[i + 4 + modelList.Count, 8].Text = "--";
                    }
                    // The last row of the second section gets "--" in columns 4, 5 and 8 and
                    // amounts only in columns 6 and 7.
                    sv.Cells[modelListRC.Count - 1 + 4 + modelList.Count, 4].Value ="--";
                    sv.Cells[modelListRC.Count - 1 + 4 + modelList.Count, 5].Value ="--";
                    sv.Cells[modelListRC.Count - 1 + 4 + modelList.Count, 6].Value = modelListRC[modelListRC.Count - 1].JWGLJYJE;
                    sv.Cells[modelListRC.Count - 1 + 4 + modelList.Count, 7].Value = modelListRC[modelListRC.Count - 1].JNGLJYJE;
                    sv.Cells[modelListRC.Count - 1 + 4 + modelList.Count, 8].Value = "--";
                }
                else
                {

                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

        }



        /// <summary>
        /// Follows the same row and column scheme as LoadG102000, with code 8011 and TS_GL_G108000
        /// rows.
        /// </summary>
        private void LoadG108000(SheetView sv)
        {
            string nsrsbh = PublicInfo.Sys_Comp.G3_djxh;
            string years = ClassLib.TS_SB_Date.YearString;
            string yearSpan = ClassLib.TS_SB_Date.YearSpanString;
            TS_BB_BSY bbbsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(nsrsbh, 8011, years);
            if (bbbsy != null)
            {
                if (bbbsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                string sWhere = "BXH = " + bbbsy.BXH;
                IList<TS_GL_G108000> modelList = BLLFactory.BLLInstance.CreateTS_GL_G108000().GetModelList(sWhere);
                if (modelList != null && modelList.Count != 0)
                {
                    for (int i = 0; i < modelList.Count; i++)
                    {
                        if (i == 6 || i == 13 || i == 21 || i == 28)
                        {
                            sv.Cells[i + 5, 4].Value = modelList[i].JYJE;
                            sv.Cells[i + 5, 5].Value = modelList[i].BL;
                        }
                        else if (i == 14 || i == 29)
                        {
                            sv.Cells[i + 5, 4].Value = modelList[i].JYJE;
                        }
                        else
                        {
                            sv.Cells[i + 5, 2].Text = modelList[i].GLFMC;
                            sv.Cells[i + 5, 3].Text = modelList[i].GLJYNR;
                            sv.Cells[i + 5, 4].Value = modelList[i].JYJE;
                            sv.Cells[i + 5, 5].Value = modelList[i].BL;
                        }

                    }
                }
                else
                {

                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

        }

        /// <summary>
        /// Fills three regions with fixed start rows from three lists that share one BXH filter.
        /// The first list starts at row 5, the second at row 22 and the third at row 25. Row
        /// positions do not depend on list lengths, so the second region has three rows, 22 to 24,
        /// before the third region begins. No lines are inserted here, unlike in LoadG107000.
        /// </summary>
        private void LoadG109000(SheetView sv)
        {
            string nsrsbh = PublicInfo.Sys_Comp.G3_djxh;
            string years = ClassLib.TS_SB_Date.YearString;
            string yearSpan = ClassLib.TS_SB_Date.YearSpanString;
            TS_BB_BSY bbbsy = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(nsrsbh, 8012, years);
            if (bbbsy != null)
            {
                if (bbbsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                string sWhere = "BXH = " + bbbsy.BXH;
                IList<TS_GL_G109000_1> modelList_1 = BLLFactory.BLLInstance.CreateTS_GL_G109000_1().GetModelList(sWhere);
                IList<TS_GL_G109000_2> modelList_2 = BLLFactory.BLLInstance.CreateTS_GL_G109000_2().GetModelList(sWhere);
                IList<TS_GL_G109000_3> modelList_3 = BLLFactory.BLLInstance.CreateTS_GL_G109000_3().GetModelList(sWhere);
                int i;
                if (modelList_1 != null && modelList_1.Count != 0)
                {

                    // Elements before the last fill columns 2 to 5 of row i + 5. The last element
                    // fills only column 5, with PJQYTZJE. Example: with Count = 3, rows 5 and 6
                    // are filled in full and row 7 gets column 5 only.
                    for (i = 0; i < modelList_1.Count; i++)
                    {
                        if (i == modelList_1.Count - 1)
                        {
                            sv.Cells[i + 5, 5].Value = modelList_1[i].PJQYTZJE;
                        }
                        else
                        {
                            sv.Cells[i + 5, 2].Value = modelList_1[i].SYZQYJE;
                            sv.Cells[i + 5, 3].Value = modelList_1[i].SSZBJE;
                            sv.Cells[i + 5, 4].Value = modelList_1[i].ZBGJJE;
                            sv.Cells[i + 5, 5].Value = modelList_1[i].PJQYTZJE;
                        }
                    }
                }
                else
                {

                }
                if (modelList_2 != null && modelList_2.Count != 0)
                {

                    // The second region starts at column 0 and fills five columns per row, from
                    // GXHLJE to JNFGNFGD.
                    for (i = 0; i < modelList_2.Count; i++)
                    {
                        sv.Cells[i + 22, 0].Value = modelList_2[i].GXHLJE;
                        sv.Cells[i + 22, 1].Value = modelList_2[i].JWGNFGD;
                        sv.Cells[i + 22, 2].Value = modelList_2[i].JWFGNFGD;
                        sv.Cells[i + 22, 3].Value = modelList_2[i].JNGNFGD;
                        sv.Cells[i + 22, 4].Value = modelList_2[i].JNFGNFGD;
                    }
                }
                else
                {

                }
                if (modelList_3 != null && modelList_3.Count != 0)
                {

                    // Third-region rows start at 25. GDMC and GDLX go in as Text, and GXHLJE goes
                    // in as Value in column 4.
                    for (i = 0; i < modelList_3.Count; i++)
                    {
                        sv.Cells[i + 25, 1].Text = modelList_3[i].GDMC;
                        sv.Cells[i + 25, 2].Text = modelList_3[i].GDLX;
                        // A non-empty GJ string is split on spaces, and only the part before the
                        // first space is shown. Example: "AB CD" displays as "AB". A value with no
                        // space is shown whole. An empty GJ clears column 3 to an empty string.
                        if (modelList_3[i].GJ.ToString() != "")
                        {
                            string[] str = modelList_3[i].GJ.ToString().Split(' ');
                            sv.Cells[i + 25, 3].Text = str[0];
                        }
                        else
                        {
                            sv.Cells[i + 25, 3].Text = "";
                        }
                        sv.Cells[i + 25, 4].Value = modelList_3[i].GXHLJE;
                    }
                }
                else
                {

                }
            }
            else
            {
                // As in the other loaders, a missing record leaves tsbFormula checked and writes
                // no cells.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

        }

    }
}
