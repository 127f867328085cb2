/*
 * Recomputes the total cells of the form's FarPoint Spread sheets after their data cells change.
 * Some methods scan every sheet in fpSpread1 and act on those whose Tag equals a given code;
 * others act on whichever sheet is active. Each method parses cell text with
 * TS_DataConvert.GetDecimalFromCellText, adds up a run of data rows column by column, and writes
 * the sums back as text. In every method the totals row lies outside the summed rows, so running a
 * method again does not count an earlier total into itself.
 */
using System.Windows.Forms;
using System;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.IBLL;
using FarPoint.PluginCalendar.WinForms;
using AxCRYPTOCXLib;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Public;
using System.Security.Cryptography; 
namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_YINGYS : Form, IFormState, ITS_SB_DeclareState
    {
        /// <summary>
        /// Handles each sheet tagged 20302005. Columns 1 to 10 are summed down the data rows into
        /// the totals row. Each data row also gets its own total of columns 1 to 10 in column 11,
        /// and those row totals are added up for the totals row's column 11.
        /// </summary>
        private void AccumulateTotalsSheet20302005()
        {
            for (int i = 0; i < this.fpSpread1.Sheets.Count; i++)
            {
                // The cast unboxes Tag as an int, so each sheet visited before a match must carry
                // an int Tag; a null or non-int Tag throws here.
                if ((int)this.fpSpread1.Sheets[i].Tag == 20302005)
                {
                    SheetView sv = this.fpSpread1.Sheets[i];
                    decimal dSum1 = 0.00m,
     dSum2 = 0.00m,
     dSum3 = 0.00m,
     dSum4 = 0.00m,
     dSum5 = 0.00m,
     dSum6 = 0.00m,
     dSum7 = 0.00m,
     dSum8 = 0.00m,
     dSum9 = 0.00m,
     dSum10 = 0.00m,
    dSum11 = 0.00m,
    dSumTotalQC = 0.00m;
                    // Data rows run from 5 to RowCount - 3 inclusive. For example, with RowCount
                    // 10 the loop reads rows 5, 6 and 7 and the totals go to row 8. If RowCount is
                    // below 8, the loop does not run and zeros are written.
                    for (int iRow = 5; iRow <= sv.RowCount - 3; iRow++)
                    {
                        dSum1 = dSum1 + TS_DataConvert.GetDecimalFromCellText(sv.Cells[iRow, 1].Text);
                        dSum2 = dSum2 + TS_DataConvert.GetDecimalFromCellText(sv.Cells[iRow, 2].Text);
                        dSum3 = dSum3 + TS_DataConvert.GetDecimalFromCellText(sv.Cells[iRow, 3].Text);
                        dSum4 = dSum4 + TS_DataConvert.GetDecimalFromCellText(sv.Cells[iRow, 4].Text);
                        dSum5 = dSum5 + TS_DataConvert.GetDecimalFromCellText(sv.Cells[iRow, 5].Text);
                        dSum6 = dSum6 + TS_DataConvert.GetDecimalFromCellText(sv.Cells[iRow, 6].Text);
                        dSum7 = dSum7 + TS_DataConvert.GetDecimalFromCellText(sv.Cells[iRow, 7].Text);
                        dSum8 = dSum8 + TS_DataConvert.GetDecimalFromCellText(sv.Cells[iRow, 8].Text);
                        dSum9 = dSum9 + TS_DataConvert.GetDecimalFromCellText(sv.Cells[iRow, 9].Text);
                        dSum10 = dSum10 + TS_DataConvert.GetDecimalFromCellText(sv.Cells[iRow, 10].Text);
                        // dSum11 is reset for each row rather than carried over. For example, a
                        // row with 100 in column 1, 50 in column 2 and the rest zero gets 150 in
                        // column 11.
                        dSum11 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[iRow, 1].Text) + TS_DataConvert.GetDecimalFromCellText(sv.Cells[iRow, 2].Text) + TS_DataConvert.GetDecimalFromCellText(sv.Cells[iRow, 3].Text) + TS_DataConvert.GetDecimalFromCellText(sv.Cells[iRow, 4].Text) + TS_DataConvert.GetDecimalFromCellText(sv.Cells[iRow, 5].Text) + TS_DataConvert.GetDecimalFromCellText(sv.Cells[iRow, 6].Text) + TS_DataConvert.GetDecimalFromCellText(sv.Cells[iRow, 7].Text) + TS_DataConvert.GetDecimalFromCellText(sv.Cells[iRow, 8].Text) + TS_DataConvert.GetDecimalFromCellText(sv.Cells[iRow, 9].Text) + TS_DataConvert.GetDecimalFromCellText(sv.Cells[iRow, 10].Text);
                        sv.Cells[iRow, 11].Text = Convert.ToString(dSum11);
                        // Adding every row's total gives the same figure as adding dSum1 through
                        // dSum10, so column 11 of the totals row matches the sum of that row's
                        // other ten totals.
                        dSumTotalQC = dSumTotalQC + dSum11;
                    }
                    // The totals row is the second-to-last row, just below the last summed row.
                    sv.Cells[sv.RowCount - 2, 1].Text = Convert.ToString(dSum1);
                    sv.Cells[sv.RowCount - 2, 2].Text = Convert.ToString(dSum2);
                    sv.Cells[sv.RowCount - 2, 3].Text = Convert.ToString(dSum3);
                    sv.Cells[sv.RowCount - 2, 4].Text = Convert.ToString(dSum4);
                    sv.Cells[sv.RowCount - 2, 5].Text = Convert.ToString(dSum5);
                    sv.Cells[sv.RowCount - 2, 6].Text = Convert.ToString(dSum6);
                    sv.Cells[sv.RowCount - 2, 7].Text = Convert.ToString(dSum7);
                    sv.Cells[sv.RowCount - 2, 8].Text = Convert.ToString(dSum8);
                    sv.Cells[sv.RowCount - 2, 9].Text = Convert.ToString(dSum9);
                    sv.Cells[sv.RowCount - 2, 10].Text = Convert.ToString(dSum10);
                    sv.Cells[sv.RowCount - 2, 11].Text = Convert.ToString(dSumTotalQC);
                }
            }
        }

        /// <summary>
        /// Handles each sheet tagged 20302006. Columns 3 to 6 from row 27 to RowCount - 3 are
        /// summed into the fixed row 26, which sits above the rows it totals.
        /// </summary>
        private void AccumulateTotalsSheet20302006()
        {
            for (int i = 0; i < this.fpSpread1.Sheets.Count; i++)
            {
                if ((int)this.fpSpread1.Sheets[i].Tag == 20302006)
                {
                    SheetView sv = this.fpSpread1.Sheets[i];
                    decimal dSum1 = 0.00m,
                        dSum2 = 0.00m,
                        dSum3 = 0.00m,
                        dSum4 = 0.00m;
                    // The start row is fixed while the end follows RowCount. For example, with
                    // RowCount 30 only rows 27 and 28 are summed.
                    for (int iRow = 27; iRow <= sv.RowCount - 3; iRow++)
                    {
                        dSum1 = dSum1 + TS_DataConvert.GetDecimalFromCellText(sv.Cells[iRow, 3].Text);
                        dSum2 = dSum2 + TS_DataConvert.GetDecimalFromCellText(sv.Cells[iRow, 4].Text);
                        dSum3 = dSum3 + TS_DataConvert.GetDecimalFromCellText(sv.Cells[iRow, 5].Text);
                        dSum4 = dSum4 + TS_DataConvert.GetDecimalFromCellText(sv.Cells[iRow, 6].Text);
                    }
                    // Row 26 is written even when the loop found no rows, which leaves zeros
                    // there.
                    sv.Cells[26, 3].Text = Convert.ToString(dSum1);
                    sv.Cells[26, 4].Text = Convert.ToString(dSum2);
                    sv.Cells[26, 5].Text = Convert.ToString(dSum3);
                    sv.Cells[26, 6].Text = Convert.ToString(dSum4);
                }
            }
             
        }
        /// <summary>
        /// Handles each sheet tagged 20302007, the same way as the 20302006 sheet but one row
        /// higher and wider. Columns 3 to 9 from row 26 to RowCount - 3 are summed into the fixed
        /// row 25.
        /// </summary>
        private void AccumulateTotalsSheet20302007()
        {
            for (int i = 0; i < this.fpSpread1.Sheets.Count; i++)
            {
                if ((int)this.fpSpread1.Sheets[i].Tag == 20302007)
                {
                    SheetView sv = this.fpSpread1.Sheets[i];
                    decimal dSum1 = 0.00m,
                        dSum2 = 0.00m,
                        dSum3 = 0.00m,
                        dSum4 = 0.00m,
                        dSum5 = 0.00m,
                        dSum6=0.00m,
                        dSum7=0.00m;
                    for (int iRow = 26; iRow <= sv.RowCount - 3; iRow++)
                    {
                        
                        dSum1 = dSum1 + TS_DataConvert.GetDecimalFromCellText(sv.Cells[iRow, 3].Text);
                        dSum2 = dSum2 + TS_DataConvert.GetDecimalFromCellText(sv.Cells[iRow, 4].Text);
                        dSum3 = dSum3 + TS_DataConvert.GetDecimalFromCellText(sv.Cells[iRow, 5].Text);
                        dSum4 = dSum4 + TS_DataConvert.GetDecimalFromCellText(sv.Cells[iRow, 6].Text);
                        dSum5 = dSum5 + TS_DataConvert.GetDecimalFromCellText(sv.Cells[iRow, 7].Text);
                        dSum6 = dSum6 + TS_DataConvert.GetDecimalFromCellText(sv.Cells[iRow, 8].Text);
                        dSum7 = dSum7 + TS_DataConvert.GetDecimalFromCellText(sv.Cells[iRow, 9].Text);
                    }
                    // The target row 25 is one row above the first summed row, so it is never read
                    // back as data.
                    sv.Cells[25, 3].Text = Convert.ToString(dSum1);
                    sv.Cells[25, 4].Text = Convert.ToString(dSum2);
                    sv.Cells[25, 5].Text = Convert.ToString(dSum3);
                    sv.Cells[25, 6].Text = Convert.ToString(dSum4);
                    sv.Cells[25, 7].Text = Convert.ToString(dSum5);
                    sv.Cells[25, 8].Text = Convert.ToString(dSum6);
                    sv.Cells[25, 9].Text = Convert.ToString(dSum7);
                
                }
            }
        }

        /// <summary>
        /// Handles each sheet tagged 20302012 by totalling column 6 from row 5 to RowCount - 3 into
        /// the second-to-last row.
        /// </summary>
        private void AccumulateTotalsSheet20302012()
        {
            for (int i = 0; i < this.fpSpread1.Sheets.Count; i++)
            {
                if ((int)this.fpSpread1.Sheets[i].Tag == 20302012)
                {
                    SheetView sv = this.fpSpread1.Sheets[i];
                    decimal dSum1 = 0.00m;
                    for (int iRow = 5; iRow <= sv.RowCount - 3; iRow++)
                    {
                        dSum1 = dSum1 + TS_DataConvert.GetDecimalFromCellText(sv.Cells[iRow, 6].Text);
                        
                    }
                    sv.Cells[sv.RowCount - 2, 6].Text = Convert.ToString(dSum1);
                }
            }
        }

        /// <summary>
        /// Handles each sheet tagged 20303001. Each data row is renumbered from 1 in column 0, and
        /// column 6 is filled as column 4 times column 5 divided by 100. The last row receives the
        /// totals of columns 4 and 6.
        /// </summary>
        private void AccumulateRowsWithSequence20303001()
        {
            for (int i = 0; i < this.fpSpread1.Sheets.Count; i++)
            {
                if ((int)this.fpSpread1.Sheets[i].Tag == 20303001)
                {
                    SheetView sv = this.fpSpread1.Sheets[i];
                    decimal dSum1 = 0.00m,
                    dSum2 = 0.00m,
                    dSum3 = 0.00m,
                    dSum4 = 0.00m;
                    int iXh = 1;
                    // Data rows run from 6 to RowCount - 2, one row further down than the other
                    // methods, because the totals sit in the very last row.
                    for (int iRow = 6; iRow <= sv.RowCount - 2; iRow++)
                    {
                        // Numbering is rewritten on every call, so it stays consecutive after rows
                        // are inserted or removed.
                        sv.Cells[iRow, 0].Text = Convert.ToString(iXh);
                        dSum1 = dSum1 + TS_DataConvert.GetDecimalFromCellText(sv.Cells[iRow, 4].Text);
                        dSum2 = dSum2 + TS_DataConvert.GetDecimalFromCellText(sv.Cells[iRow, 5].Text);
                        // Column 5 is applied as a percentage of column 4. For example, 2000 in
                        // column 4 and 3 in column 5 give 60 in column 6.
                        dSum3 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[iRow, 4].Text) * TS_DataConvert.GetDecimalFromCellText(sv.Cells[iRow, 5].Text) / 100;
                        sv.Cells[iRow, 6].Text = Convert.ToString(dSum3);
                        // The column 6 total comes from the freshly computed products rather than
                        // from the text already in column 6.
                        dSum4 = dSum4 + dSum3;
                        iXh = iXh + 1;
                    }
                    // The last row gets only the column 4 and column 6 totals.
                    sv.Cells[sv.RowCount - 1, 4].Text = Convert.ToString(dSum1);
                    sv.Cells[sv.RowCount - 1, 6].Text = Convert.ToString(dSum4);
                }
            }
        }

        /// <summary>
        /// Works on the active sheet, not on a tagged one, so the caller must activate the right
        /// sheet first. The method totals columns 6, 9, 12, 13, 16, 17 and 19. The dSum names do
        /// not match the column numbers.
        /// </summary>
        private void SumSparseColumnTotals()
        {
            decimal dSum1 = 0.00m,

      dSum4 = 0.00m,

      dSum7 = 0.00m,

      dSum8 = 0.00m,

      dSum11 = 0.00m,

      dSum12 = 0.00m,

      dSum14 = 0.00m;
            SheetView svForm2 = this.fpSpread1.ActiveSheet;
            // The strict bound stops at RowCount - 5. For example, with RowCount 20 rows 6 to 15
            // are summed and row 16, which is fourth from the end, takes the totals.
            for (int iRow = 6; iRow < svForm2.RowCount - 4; iRow++)
            {

                dSum1 = dSum1 + TS_DataConvert.GetDecimalFromCellText(svForm2.Cells[iRow, 6].Text);

                dSum4 = dSum4 + TS_DataConvert.GetDecimalFromCellText(svForm2.Cells[iRow, 9].Text);

                dSum7 = dSum7 + TS_DataConvert.GetDecimalFromCellText(svForm2.Cells[iRow, 12].Text);

                dSum8 = dSum8 + TS_DataConvert.GetDecimalFromCellText(svForm2.Cells[iRow, 13].Text);

                dSum11 = dSum11 + TS_DataConvert.GetDecimalFromCellText(svForm2.Cells[iRow, 16].Text);

                dSum12 = dSum12 + TS_DataConvert.GetDecimalFromCellText(svForm2.Cells[iRow, 17].Text);

                dSum14 = dSum14 + TS_DataConvert.GetDecimalFromCellText(svForm2.Cells[iRow, 19].Text);

            }
            svForm2.Cells[svForm2.RowCount - 4, 6].Text = dSum1.ToString();

            svForm2.Cells[svForm2.RowCount - 4, 9].Text = dSum4.ToString();

            svForm2.Cells[svForm2.RowCount - 4, 12].Text = dSum7.ToString();

            svForm2.Cells[svForm2.RowCount - 4, 13].Text = dSum8.ToString();

            svForm2.Cells[svForm2.RowCount - 4, 16].Text = dSum11.ToString();

            svForm2.Cells[svForm2.RowCount - 4, 17].Text = dSum12.ToString();

            svForm2.Cells[svForm2.RowCount - 4, 19].Text = dSum14.ToString();
        }

        /// <summary>
        /// Works on the active sheet. Columns 6, 7 and 8 from row 5 to RowCount - 3 are summed into
        /// the second-to-last row.
        /// </summary>
        private void SumColumns678Totals()
        {
            decimal dSum1 = 0.00m,

      dSum2 = 0.00m,

      dSum3 = 0.00m;
            SheetView svForm2 = this.fpSpread1.ActiveSheet;

            for (int iRow = 5; iRow <= svForm2.RowCount - 3; iRow++)
            {

                dSum1 = dSum1 + TS_DataConvert.GetDecimalFromCellText(svForm2.Cells[iRow, 6].Text);

                dSum2 = dSum2 + TS_DataConvert.GetDecimalFromCellText(svForm2.Cells[iRow, 7].Text);

                dSum3 = dSum3 + TS_DataConvert.GetDecimalFromCellText(svForm2.Cells[iRow, 8].Text);
            }
            svForm2.Cells[svForm2.RowCount - 2, 6].Text = dSum1.ToString();

            svForm2.Cells[svForm2.RowCount - 2, 7].Text = dSum2.ToString();

            svForm2.Cells[svForm2.RowCount - 2, 8].Text = dSum3.ToString();
        }

        /// <summary>
        /// Does the same sums on the active sheet as SumColumns678Totals, over the same rows and
        /// columns with the same target row.
        /// </summary>
        private void SumColumns678TotalsVariant()
        {
            decimal dSum1 = 0.00m,

            dSum2 = 0.00m,

            dSum3 = 0.00m;

            SheetView svForm2 = this.fpSpread1.ActiveSheet;

            for (int iRow = 5; iRow <= svForm2.RowCount - 3; iRow++)
            {

                dSum1 = dSum1 + TS_DataConvert.GetDecimalFromCellText(svForm2.Cells[iRow, 6].Text);

                dSum2 = dSum2 + TS_DataConvert.GetDecimalFromCellText(svForm2.Cells[iRow, 7].Text);

                dSum3 = dSum3 + TS_DataConvert.GetDecimalFromCellText(svForm2.Cells[iRow, 8].Text);
            }
            svForm2.Cells[svForm2.RowCount - 2, 6].Text = dSum1.ToString();

            svForm2.Cells[svForm2.RowCount - 2, 7].Text = dSum2.ToString();

            svForm2.Cells[svForm2.RowCount - 2, 8].Text = dSum3.ToString();
        }

        /// <summary>
        /// Works on the active sheet. Columns 1 to 5 from row 5 to RowCount - 3 are summed into the
        /// second-to-last row, and other columns are left as they are.
        /// </summary>
        private void SumColumns1To5Totals()
        {
            decimal dSum1 = 0.00m,

            dSum2 = 0.00m,

            dSum3 = 0.00m,

            dSum4 = 0.00m,

            dSum5 = 0.00m;
            SheetView svForm2 = this.fpSpread1.ActiveSheet;
            for (int iRow = 5; iRow <= svForm2.RowCount - 3; iRow++)
            {

                dSum1 = dSum1 + TS_DataConvert.GetDecimalFromCellText(svForm2.Cells[iRow, 1].Text);

                dSum2 = dSum2 + TS_DataConvert.GetDecimalFromCellText(svForm2.Cells[iRow, 2].Text);

                dSum3 = dSum3 + TS_DataConvert.GetDecimalFromCellText(svForm2.Cells[iRow, 3].Text);

                dSum4 = dSum4 + TS_DataConvert.GetDecimalFromCellText(svForm2.Cells[iRow, 4].Text);

                dSum5 = dSum5 + TS_DataConvert.GetDecimalFromCellText(svForm2.Cells[iRow, 5].Text);
            }
            svForm2.Cells[svForm2.RowCount - 2, 1].Text = dSum1.ToString();

            svForm2.Cells[svForm2.RowCount - 2, 2].Text = dSum2.ToString();

            svForm2.Cells[svForm2.RowCount - 2, 3].Text = dSum3.ToString();

            svForm2.Cells[svForm2.RowCount - 2, 4].Text = dSum4.ToString();

            svForm2.Cells[svForm2.RowCount - 2, 5].Text = dSum5.ToString();
        }
    }
}
