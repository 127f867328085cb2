/*
 * Adds blank rows to, and removes rows from, the declaration schedules shown in the fpSpread1
 * workbook, then rewrites their row numbers and labels. Most methods act on the active sheet and
 * pick a branch by its integer Tag, so one toolbar action can serve every schedule. The add
 * routines insert a row, copy a neighbouring row into it to carry over formatting, and clear one
 * of the two rows so a blank row remains. Tags 40000019, 40000020, 40000024 and the two companies'
 * schedules are split into sections, and the active row decides which section grows.
 * AddlineandDeleteLineJisuan re-fires changeEventTrigger only while tsbFormula is checked, and the
 * SetHc methods renumber column 0 after rows change.
 */
#region << Using >>
#endregion

using System.Windows.Forms;

using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.Model;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Http4J;
using FarPoint.Win;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.Interface;
using FarPoint.Win.Spread;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.TaxService.Forms;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SD_A_N : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        /// <summary>
        /// 增加界面行
        ///  (40000020)添加行    
        /// </summary>

        private void AddLineZCSGBGB1()
        {
            #region 逻辑处理
            FarPoint.Win.Spread.SheetView activeSheet = fpSpread1.ActiveSheet;

            // (int)activeSheet.Tag unboxes the tag, so the active sheet must carry an int Tag or
            // the cast throws; any other tag leaves the sheet untouched.
            if ((int)activeSheet.Tag == 40000020)
            {

                // The section indexes are read before the insert, but only iStart2 places the new
                // row; the lines after AddRows call GetZCSGBGBIndex2 again, so they use whatever
                // it returns once the sheet has one more row.
                int iStart1 = GetZCSGBGBIndex1();
                int iStart2 = GetZCSGBGBIndex2();
                int iStart3 = GetZCSGBGBIndex3();
                int iStart4 = GetZCSGBGBIndex4();
                int iStart5 = GetZCSGBGBIndex5();
                // AddRows inserts one row at iStart2 - 2 and pushes that row and everything below
                // it down by one.
                activeSheet.AddRows(iStart2 - 2, 1);
                // CopyRange copies one full-width row from (index - 2) into the row just above it
                // (index - 3); with the last argument false, formatting and cell types travel with
                // the text, so the new row matches its neighbour.
                activeSheet.CopyRange(GetZCSGBGBIndex2() - 2, 0, GetZCSGBGBIndex2() - 2 - 1, 0, 1,
                activeSheet.ColumnCount, false);

                // The row at index - 2 is then emptied cell by cell, so it keeps its styling but
                // holds no values.
                for (int j = 0; j < activeSheet.ColumnCount; j++)
                {
                    activeSheet.Cells[GetZCSGBGBIndex2() - 2, j].Text = "";
                }

            }
            #endregion
        }


        private void AddLineZCSGBGB2()
        {
            #region 逻辑处理
            FarPoint.Win.Spread.SheetView activeSheet = fpSpread1.ActiveSheet;

            if ((int)activeSheet.Tag == 40000020)
            {

                int iStart1 = GetZCSGBGBIndex1();
                int iStart2 = GetZCSGBGBIndex2();
                int iStart3 = GetZCSGBGBIndex3();
                int iStart4 = GetZCSGBGBIndex4();
                int iStart5 = GetZCSGBGBIndex5();
                // Same insert, copy and clear sequence as AddLineZCSGBGB1, placed two rows above
                // the row returned by GetZCSGBGBIndex3.
                activeSheet.AddRows(iStart3 - 2, 1);
                activeSheet.CopyRange(GetZCSGBGBIndex3() - 2, 0, GetZCSGBGBIndex3() - 2 - 1, 0, 1,
                    activeSheet.ColumnCount, false);

                for (int j = 0; j < activeSheet.ColumnCount; j++)
                {
                    activeSheet.Cells[GetZCSGBGBIndex3() - 2, j].Text = "";
                }

            }
            #endregion
        }
        /// <summary>
        /// 增加界面行
        ///  (40000020)添加行    
        /// </summary>

        private void AddLineZCSGBGB3()
        {
            #region 逻辑处理
            FarPoint.Win.Spread.SheetView activeSheet = fpSpread1.ActiveSheet;

            if ((int)activeSheet.Tag == 40000020)
            {

                int iStart1 = GetZCSGBGBIndex1();
                int iStart2 = GetZCSGBGBIndex2();
                int iStart3 = GetZCSGBGBIndex3();
                int iStart4 = GetZCSGBGBIndex4();
                int iStart5 = GetZCSGBGBIndex5();
                // Same sequence again, placed two rows above the row returned by GetZCSGBGBIndex5.
                activeSheet.AddRows(iStart5 - 2, 1);
                activeSheet.CopyRange(GetZCSGBGBIndex5() - 2, 0, GetZCSGBGBIndex5() - 2 - 1, 0, 1,
                    activeSheet.ColumnCount, false);

                for (int j = 0; j < activeSheet.ColumnCount; j++)
                {
                    activeSheet.Cells[GetZCSGBGBIndex5() - 2, j].Text = "";
                }

            }
            #endregion
        }
        /// <summary>
        /// 增加界面行
        ///  (40000020)添加行    
        /// </summary>

        private void AddLineZCSGBGB4()
        {
            #region 逻辑处理
            FarPoint.Win.Spread.SheetView activeSheet = fpSpread1.ActiveSheet;

            if ((int)activeSheet.Tag == 40000020)
            {

                int iStart1 = GetZCSGBGBIndex1();
                int iStart2 = GetZCSGBGBIndex2();
                int iStart3 = GetZCSGBGBIndex3();
                int iStart4 = GetZCSGBGBIndex4();
                int iStart5 = GetZCSGBGBIndex5();
                // The tail section is found from RowCount, not a marker. With 20 rows: insert at
                // 15, RowCount becomes 21, row 16 is copied into row 15, and row 16 is cleared,
                // leaving four rows (17 to 20) below the blank row.
                activeSheet.AddRows(activeSheet.RowCount - 5, 1);
                activeSheet.CopyRange(activeSheet.RowCount - 5, 0, activeSheet.RowCount - 5 - 1, 0, 1,
                    activeSheet.ColumnCount, false);
                for (int j = 0; j < activeSheet.ColumnCount; j++)
                {
                    activeSheet.Cells[activeSheet.RowCount - 5, j].Text = "";
                }
            }
            #endregion
        }

        /// <summary>
        /// 增加界面行 企业合并月度 
        ///  (40000021)添加行    
        /// </summary>
        private void AddLineQYHBBGB()
        {
            #region 逻辑处理
            FarPoint.Win.Spread.SheetView activeSheet = fpSpread1.ActiveSheet;

            if ((int)activeSheet.Tag == 40000021)
            {

                int iStart1 = GetQYHBBGBIndex1();
                int iStart2 = GetQYHBBGBIndex2();
                int iStart3 = GetQYHBBGBIndex3();
                int iStart4 = GetQYHBBGBIndex4();
                // The three ranges are separate ifs tested in order against the active row. Rows 0
                // to 6, and rows from GetQYHBBGBIndex3 through GetQYHBBGBIndex4 + 1, match none of
                // them and add nothing.
                if (activeSheet.ActiveRowIndex > 6 && activeSheet.ActiveRowIndex < GetQYHBBGBIndex2())
                {
                    AddLineQYHBBGB1();
                }
                if (activeSheet.ActiveRowIndex > GetQYHBBGBIndex2() + 1 && activeSheet.ActiveRowIndex < GetQYHBBGBIndex3())
                {
                    AddLineQYHBBGB2();
                }
                if (activeSheet.ActiveRowIndex > GetQYHBBGBIndex4() + 1 && activeSheet.ActiveRowIndex <
                    activeSheet.RowCount - 2)
                {
                    AddLineQYHBBGB3();
                }

            }
            #endregion
        }


        private void AddLineQYHBBGB1()
        {

            #region 逻辑处理
            FarPoint.Win.Spread.SheetView activeSheet = fpSpread1.ActiveSheet;

            if ((int)activeSheet.Tag == 40000021)
            {

                int iStart1 = GetQYHBBGBIndex1();
                int iStart2 = GetQYHBBGBIndex2();
                int iStart3 = GetQYHBBGBIndex3();
                int iStart4 = GetQYHBBGBIndex4();
                // Uses an offset of one rather than two: row (index - 1) is copied into row (index
                // - 2) after the insert, then row (index - 1) is cleared.
                activeSheet.AddRows(iStart2 - 1, 1);
                activeSheet.CopyRange(GetQYHBBGBIndex2() - 1, 0, GetQYHBBGBIndex2() - 1 - 1, 0, 1,
                activeSheet.ColumnCount, false);

                for (int j = 0; j < activeSheet.ColumnCount; j++)
                {
                    activeSheet.Cells[GetQYHBBGBIndex2() - 1, j].Text = "";
                }

            }
            #endregion
        }


        private void AddLineQYHBBGB2()
        {

            #region 逻辑处理
            FarPoint.Win.Spread.SheetView activeSheet = fpSpread1.ActiveSheet;

            if ((int)activeSheet.Tag == 40000021)
            {

                int iStart1 = GetQYHBBGBIndex1();
                int iStart2 = GetQYHBBGBIndex2();
                int iStart3 = GetQYHBBGBIndex3();
                int iStart4 = GetQYHBBGBIndex4();
                // Same one-row offset, placed at GetQYHBBGBIndex3() - 1.
                activeSheet.AddRows(iStart3 - 1, 1);
                activeSheet.CopyRange(GetQYHBBGBIndex3() - 1, 0, GetQYHBBGBIndex3() - 1 - 1, 0, 1,
                activeSheet.ColumnCount, false);

                for (int j = 0; j < activeSheet.ColumnCount; j++)
                {
                    activeSheet.Cells[GetQYHBBGBIndex3() - 1, j].Text = "";
                }

            }
            #endregion
        }


        private void AddLineQYHBBGB3()
        {

            #region 逻辑处理
            FarPoint.Win.Spread.SheetView activeSheet = fpSpread1.ActiveSheet;

            if ((int)activeSheet.Tag == 40000021)
            {

                int iStart1 = GetQYHBBGBIndex1();
                int iStart2 = GetQYHBBGBIndex2();
                int iStart3 = GetQYHBBGBIndex3();
                int iStart4 = GetQYHBBGBIndex4();
                // With 15 rows: insert at 12, RowCount becomes 16, row 13 is copied into row 12
                // and cleared, and rows 14 and 15 stay below the blank row.
                activeSheet.AddRows(activeSheet.RowCount - 3, 1);
                activeSheet.CopyRange(activeSheet.RowCount - 3, 0, activeSheet.RowCount - 3 - 1, 0, 1,
                activeSheet.ColumnCount, false);

                for (int j = 0; j < activeSheet.ColumnCount; j++)
                {
                    activeSheet.Cells[activeSheet.RowCount - 3, j].Text = "";
                }

            }
            #endregion
        }





        /// <summary>
        /// 增加界面行 企业分立月度 
        ///  (40000022)添加行    
        /// </summary>
        private void AddLineQYFLBGB()
        {
            #region 逻辑处理
            FarPoint.Win.Spread.SheetView activeSheet = fpSpread1.ActiveSheet;

            if ((int)activeSheet.Tag == 40000022)
            {

                int iStart1 = GetQYFLBGBIndex1();
                int iStart2 = GetQYFLBGBIndex2();
                int iStart3 = GetQYFLBGBIndex3();
                int iStart4 = GetQYFLBGBIndex4();
                // Same three ranges as the 40000021 dispatcher, using the QYFL section indexes for
                // tag 40000022.
                if (activeSheet.ActiveRowIndex > 6 && activeSheet.ActiveRowIndex < GetQYFLBGBIndex2())
                {
                    AddLineQYFLBGB1();
                }
                if (activeSheet.ActiveRowIndex > GetQYFLBGBIndex2() + 1 && activeSheet.ActiveRowIndex < GetQYFLBGBIndex3())
                {
                    AddLineQYFLBGB2();
                }
                if (activeSheet.ActiveRowIndex > GetQYFLBGBIndex4() + 1 && activeSheet.ActiveRowIndex <
                    activeSheet.RowCount - 2)
                {
                    AddLineQYFLBGB3();
                }

            }
            #endregion
        }


        private void AddLineQYFLBGB1()
        {
            #region 逻辑处理
            FarPoint.Win.Spread.SheetView activeSheet = fpSpread1.ActiveSheet;

            if ((int)activeSheet.Tag == 40000022)
            {

                int iStart1 = GetQYFLBGBIndex1();
                int iStart2 = GetQYFLBGBIndex2();
                int iStart3 = GetQYFLBGBIndex3();
                int iStart4 = GetQYFLBGBIndex4();
                // Insert, copy and clear one row above the row returned by GetQYFLBGBIndex2.
                activeSheet.AddRows(iStart2 - 1, 1);
                activeSheet.CopyRange(GetQYFLBGBIndex2() - 1, 0, GetQYFLBGBIndex2() - 1 - 1, 0, 1,
                activeSheet.ColumnCount, false);

                for (int j = 0; j < activeSheet.ColumnCount; j++)
                {
                    activeSheet.Cells[GetQYFLBGBIndex2() - 1, j].Text = "";
                }

            }
            #endregion
        }


        private void AddLineQYFLBGB2()
        {

            #region 逻辑处理
            FarPoint.Win.Spread.SheetView activeSheet = fpSpread1.ActiveSheet;

            if ((int)activeSheet.Tag == 40000022)
            {

                int iStart1 = GetQYFLBGBIndex1();
                int iStart2 = GetQYFLBGBIndex2();
                int iStart3 = GetQYFLBGBIndex3();
                int iStart4 = GetQYFLBGBIndex4();
                // Same sequence placed one row above the row returned by GetQYFLBGBIndex3.
                activeSheet.AddRows(iStart3 - 1, 1);
                activeSheet.CopyRange(GetQYFLBGBIndex3() - 1, 0, GetQYFLBGBIndex3() - 1 - 1, 0, 1,
                activeSheet.ColumnCount, false);

                for (int j = 0; j < activeSheet.ColumnCount; j++)
                {
                    activeSheet.Cells[GetQYFLBGBIndex3() - 1, j].Text = "";
                }

            }
            #endregion
        }


        private void AddLineQYFLBGB3()
        {

            #region 逻辑处理
            FarPoint.Win.Spread.SheetView activeSheet = fpSpread1.ActiveSheet;

            if ((int)activeSheet.Tag == 40000022)
            {

                int iStart1 = GetQYFLBGBIndex1();
                int iStart2 = GetQYFLBGBIndex2();
                int iStart3 = GetQYFLBGBIndex3();
                int iStart4 = GetQYFLBGBIndex4();
                // Adds a blank row third from the bottom, so two trailing rows stay last, as in
                // AddLineQYHBBGB3.
                activeSheet.AddRows(activeSheet.RowCount - 3, 1);
                activeSheet.CopyRange(activeSheet.RowCount - 3, 0, activeSheet.RowCount - 3 - 1, 0, 1,
                activeSheet.ColumnCount, false);

                for (int j = 0; j < activeSheet.ColumnCount; j++)
                {
                    activeSheet.Cells[activeSheet.RowCount - 3, j].Text = "";
                }

            }
            #endregion
        }



        /// <summary>
        /// 增加界面行 超过三百万 合伙企业 
        ///  (40000023)添加行    
        /// </summary>
        private void AddLineQYCZSDSTSXSWCLTJB()
        {
            #region 逻辑处理
            FarPoint.Win.Spread.SheetView activeSheet = fpSpread1.ActiveSheet;

            if ((int)activeSheet.Tag == 40000023)
            {
                // This schedule has no sections. With 10 rows: insert at 8, RowCount becomes 11,
                // row 9 is copied into row 8 and cleared, and row 10 stays the single trailing
                // row.
                activeSheet.AddRows(activeSheet.RowCount - 2, 1);
                activeSheet.CopyRange(activeSheet.RowCount - 2, 0, activeSheet.RowCount - 2 - 1, 0, 1,
                activeSheet.ColumnCount, false);
                for (int j = 0; j < activeSheet.ColumnCount; j++)
                {
                    activeSheet.Cells[activeSheet.RowCount - 2, j].Text = "";
                }
            }
            #endregion
        }

        /// <summary>
        /// 增加界面行 境外投资抵免 
        ///  (40000024)添加行    
        /// </summary>
        private void AddLineJMQYZCHZTSXSWCLSBB()
        {
            #region 逻辑处理
            FarPoint.Win.Spread.SheetView activeSheet = fpSpread1.ActiveSheet;

            if ((int)activeSheet.Tag == 40000024)
            {
                // Active rows 14 up to two rows above the HCF marker grow the first section. Rows
                // beyond the HCF marker + 1 and before HRF grow the second, and rows beyond HRF +
                // 1 up to RowCount - 3 grow the third.
                if (activeSheet.ActiveRowIndex > 13 && activeSheet.ActiveRowIndex < GetJMQYZCHZTSXSWCLSBBIndexHCF() - 1)
                {
                    AddLineJMQYZCHZTSXSWCLSBB1();
                }
                if (activeSheet.ActiveRowIndex > GetJMQYZCHZTSXSWCLSBBIndexHCF() + 1 && activeSheet.ActiveRowIndex <
                    GetJMQYZCHZTSXSWCLSBBIndexHRF())
                {
                    AddLineJMQYZCHZTSXSWCLSBB2();
                }
                if (activeSheet.ActiveRowIndex > GetJMQYZCHZTSXSWCLSBBIndexHRF() + 1 && activeSheet.ActiveRowIndex <
                    activeSheet.RowCount - 2)
                {
                    AddLineJMQYZCHZTSXSWCLSBB3();
                }

            }
            #endregion
        }


        private void AddLineJMQYZCHZTSXSWCLSBB1()
        {
            #region 逻辑处理
            FarPoint.Win.Spread.SheetView activeSheet = fpSpread1.ActiveSheet;

            if ((int)activeSheet.Tag == 40000024)
            {

                int iStart1 = GetJMQYZCHZTSXSWCLSBBIndexHCF();
                int iStart2 = GetJMQYZCHZTSXSWCLSBBIndexHRF();
                // The first section's new row goes two rows above the HCF marker, copying row (HCF
                // - 2) into row (HCF - 3).
                activeSheet.AddRows(iStart1 - 2, 1);
                activeSheet.CopyRange(GetJMQYZCHZTSXSWCLSBBIndexHCF() - 2, 0, GetJMQYZCHZTSXSWCLSBBIndexHCF() - 2 - 1, 0, 1,
                activeSheet.ColumnCount, false);

                // Clearing starts at column 3, so columns 0 to 2 keep the text copied from the
                // neighbouring row.
                for (int j = 3; j < activeSheet.ColumnCount; j++)
                {
                    activeSheet.Cells[GetJMQYZCHZTSXSWCLSBBIndexHCF() - 2, j].Text = "";
                }
            }
            #endregion
        }


        private void AddLineJMQYZCHZTSXSWCLSBB2()
        {

            #region 逻辑处理
            FarPoint.Win.Spread.SheetView activeSheet = fpSpread1.ActiveSheet;

            if ((int)activeSheet.Tag == 40000024)
            {

                int iStart1 = GetJMQYZCHZTSXSWCLSBBIndexHCF();
                int iStart2 = GetJMQYZCHZTSXSWCLSBBIndexHRF();
                // The second section's new row goes one row above the HRF marker, and every column
                // is cleared.
                activeSheet.AddRows(iStart2 - 1, 1);
                activeSheet.CopyRange(GetJMQYZCHZTSXSWCLSBBIndexHRF() - 1, 0, GetJMQYZCHZTSXSWCLSBBIndexHRF() - 1 - 1, 0, 1,
                activeSheet.ColumnCount, false);
                for (int j = 0; j < activeSheet.ColumnCount; j++)
                {
                    activeSheet.Cells[GetJMQYZCHZTSXSWCLSBBIndexHRF() - 1, j].Text = "";
                }

            }
            #endregion
        }


        private void AddLineJMQYZCHZTSXSWCLSBB3()
        {

            #region 逻辑处理
            FarPoint.Win.Spread.SheetView activeSheet = fpSpread1.ActiveSheet;

            if ((int)activeSheet.Tag == 40000024)
            {

                int iStart1 = GetJMQYZCHZTSXSWCLSBBIndexHCF();
                int iStart2 = GetJMQYZCHZTSXSWCLSBBIndexHRF();
                // Adds a blank row third from the bottom of the sheet, keeping two trailing rows
                // after it.
                activeSheet.AddRows(activeSheet.RowCount - 3, 1);
                activeSheet.CopyRange(activeSheet.RowCount - 3, 0, activeSheet.RowCount - 3 - 1, 0, 1,
                activeSheet.ColumnCount, false);
                for (int j = 0; j < activeSheet.ColumnCount; j++)
                {
                    activeSheet.Cells[activeSheet.RowCount - 3, j].Text = "";
                }

            }
            #endregion
        }




        /// <summary>
        /// 增加界面行  非货币性资产
        ///  (40000025)添加行    
        /// </summary>
        private void AddLineFHBXZCTZDYNSTZMXB()
        {
            #region 逻辑处理
            FarPoint.Win.Spread.SheetView activeSheet = fpSpread1.ActiveSheet;

            if ((int)activeSheet.Tag == 40000025)
            {
                // With 12 rows: insert at 8, RowCount becomes 13, row 9 is copied into row 8 and
                // cleared, and rows 10 to 12 stay below it.
                activeSheet.AddRows(activeSheet.RowCount - 4, 1);
                activeSheet.CopyRange(activeSheet.RowCount - 4, 0, activeSheet.RowCount - 4 - 1, 0, 1,
                activeSheet.ColumnCount, false);
                // Column 0 is skipped here, so the blank row keeps the copied column-0 text;
                // SetHcSDSTSXZ is not called for this tag.
                for (int j = 1; j < activeSheet.ColumnCount; j++)
                {
                    activeSheet.Cells[activeSheet.RowCount - 4, j].Text = "";
                }
            }
            #endregion
        }

        /// <summary>
        /// 增加界面行  股权支付递延
        ///  (40000026)添加行    
        /// </summary>
        private void AddLineHZNSQYFZJGYBAYHSXQD()
        {
            #region 逻辑处理
            FarPoint.Win.Spread.SheetView activeSheet = fpSpread1.ActiveSheet;

            if ((int)activeSheet.Tag == 40000026)
            {
                // The blank row becomes the last row. With 8 rows: insert at 7, RowCount becomes
                // 9, row 8 is copied into row 7, and row 8 is cleared from column 1 on.
                activeSheet.AddRows(activeSheet.RowCount - 1, 1);
                activeSheet.CopyRange(activeSheet.RowCount - 1, 0, activeSheet.RowCount - 1 - 1, 0, 1,
                activeSheet.ColumnCount, false);
                for (int j = 1; j < activeSheet.ColumnCount; j++)
                {
                    activeSheet.Cells[activeSheet.RowCount - 1, j].Text = "";
                }
                // Renumbering follows at once, so the copied column-0 value in the new last row is
                // replaced by its sequence number.
                SetHcSDSTSXZ();
            }
            #endregion
        }

        /// <summary>
        /// 删除增加界面行
        /// </summary>
        public void DeleteLineZhijie()
        {


            // Walks every sheet, not just the active one, so every sheet needs an int Tag for the
            // cast to succeed; each sheet tagged 536 is handled.
            for (int j = 0; j < fpSpread1.Sheets.Count; j++)
            {
                if ((int)(fpSpread1.Sheets[j].Tag) == 536)
                {
                    FarPoint.Win.Spread.SheetView activeSheet = fpSpread1.Sheets[j];
                    // Removes a row only when GetJianjieIndex() is at least 7; for example, 7
                    // removes row 5, while 6 or less removes nothing.
                    if ((GetJianjieIndex() - 5) > 1)
                    {
                        activeSheet.RemoveRows(GetJianjieIndex() - 2, 1);
                    }


                }
            }
        }

        /// <summary>
        /// 删除增加界面行
        /// </summary>
        public void DeleteLineJianjie()
        {
            for (int j = 0; j < fpSpread1.Sheets.Count; j++)
            {
                if ((int)(fpSpread1.Sheets[j].Tag) == 536)
                {
                    FarPoint.Win.Spread.SheetView activeSheet = fpSpread1.Sheets[j];



                    // Removes the row third from the bottom only while more than three rows follow
                    // the index; for example, RowCount 12 with index 8 removes row 9.
                    if ((activeSheet.RowCount - GetJianjieIndex()) > 3)
                    {
                        activeSheet.RemoveRows(activeSheet.RowCount - 3, 1);
                    }
                }
            }
        }
        /// <summary>
        /// TabPage通用的行删除
        /// 40000012
        /// </summary>
        public void DeleteLineSDS2017A107020_1()
        {
            FarPoint.Win.Spread.SheetView SD = fpSpread1.ActiveSheet;
      
            // Ends any open cell edit before rows are removed and renumbered.
            fpSpread1.StopCellEditing();
            if (fpSpread1.ActiveSheet == null)
                return;
            
            if((int)SD.Tag==40000012)
            {
                SD = fpSpread1.ActiveSheet;
                // Twenty-one rows is the floor. With 22 rows, row 19 is removed and 21 remain; the
                // next call shows a message instead of deleting.
                if (SD.RowCount > 21)
                {
                    SD.RemoveRows(SD.RowCount - 3, 1);
                }
                else
                {
                    MessageEx.ShowInfoMsg("最后一行不能删除！");
                }
            }
            //重新编号
            SetHcSDS2017();



        }


        /// <summary>
        /// -3行和-2行后面的数字计算方法
        /// </summary>
        private void AddlineandDeleteLineJisuan()
        {
            #region 增加界面 （固定行，根据数据增行）

            // Re-fires changeEventTrigger for the section the active row sits in, and only while
            // tsbFormula is checked; otherwise this method changes nothing.
            FarPoint.Win.Spread.SheetView activeSheet = fpSpread1.ActiveSheet;
            //增加界面 (40000019)($DS1_表5_罚没、赞助、债务重组及损失等纳税调整表.reportType)添加行
            if ((int)activeSheet.Tag == 40000019)
            {

                int iStart1 = GetGQSGBGBIndex1();
                int iStart2 = GetGQSGBGBIndex2();
                int iStart3 = GetGQSGBGBIndex3();
                int iStart4 = GetGQSGBGBIndex4();
                int iStart5 = GetGQSGBGBIndex5();
                if (tsbFormula.Checked)
                {
                    if (activeSheet.ActiveRowIndex > 6 && activeSheet.ActiveRowIndex < GetGQSGBGBIndex2())
                    {
                    }
                    if (activeSheet.ActiveRowIndex > GetGQSGBGBIndex2() + 1 && activeSheet.ActiveRowIndex < GetGQSGBGBIndex3())
                    {
                    }
                    if (activeSheet.ActiveRowIndex > GetGQSGBGBIndex3() + 1 && activeSheet.ActiveRowIndex < GetGQSGBGBIndex4() - 1)
                    {
                        // The row passed is two below the section start read before the call
                        // (iStart3 + 2), with 3 as the second argument.
                        changeEventTrigger(iStart3 + 2, 3);
                    }
                    if (activeSheet.ActiveRowIndex > GetGQSGBGBIndex5() + 4 && activeSheet.ActiveRowIndex < activeSheet.RowCount - 2)
                    {
                        changeEventTrigger(iStart5 + 6, 2);
                    }
                }
            }

            //增加界面 (40000020)($DS1_表4_资产损失（专项申报）.reportType)添加行 
            if ((int)activeSheet.Tag == 40000020)
            {

                int iStart1 = GetZCSGBGBIndex1();
                int iStart2 = GetZCSGBGBIndex2();
                int iStart3 = GetZCSGBGBIndex3();
                int iStart4 = GetZCSGBGBIndex4();
                int iStart5 = GetZCSGBGBIndex5();
                if (tsbFormula.Checked)
                {
                    // For tag 40000020, each of the four active-row ranges passes its section
                    // start plus a fixed offset; the first range begins at row 12.
                    if (activeSheet.ActiveRowIndex > 11 && activeSheet.ActiveRowIndex < GetZCSGBGBIndex2())
                    {
                        changeEventTrigger(iStart1 + 2, 1);
                    }
                    if (activeSheet.ActiveRowIndex > GetZCSGBGBIndex2() + 1 && activeSheet.ActiveRowIndex < GetZCSGBGBIndex3())
                    {
                        changeEventTrigger(iStart2 + 2, 2);
                    }
                    if (activeSheet.ActiveRowIndex > GetZCSGBGBIndex4() && activeSheet.ActiveRowIndex < GetZCSGBGBIndex5())
                    {
                        changeEventTrigger(iStart4 + 1, 1);
                    }
                    if (activeSheet.ActiveRowIndex > GetZCSGBGBIndex5() + 1 && activeSheet.ActiveRowIndex < activeSheet.RowCount - 4)
                    {
                        changeEventTrigger(iStart5 + 2, 2);
                    }
                }
            }


            //增加界面 (40000023)($DS1_表10_资产损失（专项申报）.qyszdstszbzdytjb.reportType)添加行
            if ((int)activeSheet.Tag == 40000023)
            {


                if (tsbFormula.Checked)
                {
                    // Uses fixed row 4 regardless of where the active row is.
                    changeEventTrigger(4, 5);
                }
            }
            //增加界面 (40000023)($DS1_表10_资产损失（专项申报）.qyszdstszbzdytjb.reportType)添加行
            if ((int)activeSheet.Tag == 40000024)
            {

                // This check on 40000024 uses the HCF/HRF markers of the 40000024 schedule.
                // Only the first range triggers a calculation.
                if (tsbFormula.Checked)
                {
                    // Row 14 matches the lower bound of the first range in
                    // AddLineJMQYZCHZTSXSWCLSBB, which also starts above row 13.
                    if (activeSheet.ActiveRowIndex > 13 && activeSheet.ActiveRowIndex < GetJMQYZCHZTSXSWCLSBBIndexHCF() - 1)
                    {
                        changeEventTrigger(14, 4);
                    }
                    if (activeSheet.ActiveRowIndex > GetJMQYZCHZTSXSWCLSBBIndexHCF() + 1 && activeSheet.ActiveRowIndex < GetJMQYZCHZTSXSWCLSBBIndexHRF())
                    {
                    }
                    if (activeSheet.ActiveRowIndex > GetJMQYZCHZTSXSWCLSBBIndexHRF() + 1 && activeSheet.ActiveRowIndex < activeSheet.RowCount - 2)
                    {
                    }
                }
            }

            if ((int)activeSheet.Tag == 40000025)
            {

                if (tsbFormula.Checked)
                {
                    // RowCount - 4 is the row that AddLineFHBXZCTZDYNSTZMXB leaves blank after an
                    // insert. With 13 rows, that is row 9.
                    changeEventTrigger(activeSheet.RowCount - 4, 5);
                }
            }

            if ((int)activeSheet.Tag == 40108020)
            {

                if (tsbFormula.Checked)
                {
                    // Row 6 is the first row that SetHcSDS2017 numbers for tag 40108020.
                    changeEventTrigger(6, 2);
                }
            }
            #endregion
        }

        #region 和差申报2017年版的方法

        public void SetHcSDS2017()
        {
            FarPoint.Win.Spread.SheetView SD = fpSpread1.ActiveSheet;
           
            // Commits any open cell edit before labels are rewritten.
            fpSpread1.StopCellEditing();
            if (fpSpread1.ActiveSheet == null)
                return;

            //企业基础信息表
            if ((int)SD.Tag == 40000003)
            {
                // Rows strictly between the 210 and 211 markers receive paired labels, and rows
                // strictly between the 211 marker and the 212 marker receive the 211 labels.
                int iQYBASE_210_START = GetA000000Index210();
                int iQYBASE_211_START = GetA000000Index211();
                int iQYBASE_SJCS_START = GetA000000Index212();
                for (int i = 1; i < iQYBASE_211_START - iQYBASE_210_START; i++)
                {
                    // For the i-th row after the 210 marker, column 0 gets "210-(2i-1)" and column
                    // 6 gets "210-2i" plus text; i = 1 gives "210-1" and "210-2…", and i = 2 gives
                    // "210-3" and "210-4…".
                    SD.Cells[iQYBASE_210_START + i, 0].Text = "210" + "-" + ((i - 1) * 2 + 1);
                    SD.Cells[iQYBASE_210_START + i, 3].Text = "（申报所属期年度）入库编号" + i;
                    SD.Cells[iQYBASE_210_START + i, 6].Text = "210" + "-" + (i * 2 + 0) + "入库时间" + i;
                }
                for (int i = 1; i < iQYBASE_SJCS_START - iQYBASE_211_START; i++)
                {
                    // The 211 rows follow the same odd and even scheme: i = 1 writes "211-1…" in
                    // column 0 and "211-2…" in column 6.
                    SD.Cells[iQYBASE_211_START + i, 0].Text = "211" + "-" + ((i - 1) * 2 + 1) + "证书编号" + i;
                    SD.Cells[iQYBASE_211_START + i, 6].Text = "211" + "-" + (i * 2 + 0) + "发证时间" + i;
                }
            }
            //7.企业所得税归集费用明细表
            if ((int)SD.Tag == 40000010)
            {
                // Numbering starts at row 6, and the last six rows' worth of count is excluded.
                // With RowCount 10, rows 6 to 9 get 1 to 4.
                for (int i = 1; i <= SD.RowCount - 6; i++)
                {
                    SD.Cells[i + 5, 0].Text = i.ToString();
                }
            }
            if ((int)SD.Tag == 40000012)
            {
                int iA107020BTNIndex1 = GetA107020BTNIndex1();
                int iA107020BTNIndex2 = GetA107020BTNIndex2();
                int iA107020BTNIndex3 = GetA107020BTNIndex3();
                int iA107020BTNIndex4 = GetA107020BTNIndex4();
                int iA107020BTNIndex5 = GetA107020BTNIndex5();
                int iA107020BTNIndex6 = GetA107020BTNIndex6();
                int iA107020BTNIndex7 = GetA107020BTNIndex7();
                int iA107020BTNIndex8 = GetA107020BTNIndex8();
                int iA107020BTNIndex9 = GetA107020BTNIndex9();

                // Plain sequence numbers run first; the "--" fills below touch only columns 4, 5
                // and 11 to 13, so they never overwrite them.
                for (int i = 1; i <= SD.RowCount - 6; i++)
                {
                    SD.Cells[i + 5, 0].Text = i.ToString();
                }

                // Column 4 shows "--" from the third button row to the sixth inclusive, and column
                // 5 from the third to the fourth inclusive.
                for (int i = iA107020BTNIndex3; i <= iA107020BTNIndex6; i++)
                {
                    SD.Cells[i, 4].Text = "--";
                }
                for (int i = iA107020BTNIndex3; i <= iA107020BTNIndex4; i++)
                {
                    SD.Cells[i, 5].Text = "--";
                }

                // Columns 11 to 13 get "--" only on rows strictly between the third and fourth
                // button rows, so the two boundary rows keep their values.
                for (int i = iA107020BTNIndex3 + 1; i <= iA107020BTNIndex4 - 1; i++)
                {
                    SD.Cells[i, 11].Text = "--";
                    SD.Cells[i, 12].Text = "--";
                    SD.Cells[i, 13].Text = "--";
                }

            }
            if ((int)SD.Tag == 40108020)
            {
                // Same 1-based numbering from row 6 as for tag 40000010.
                for (int i = 1; i <= SD.RowCount - 6; i++)
                {
                    SD.Cells[i + 5, 0].Text = i.ToString();
                }
            }
        }

        /// <summary>
        /// 变了之后重新编号
        /// </summary>
        public void SetHcSDSTSXZ()
        {
            FarPoint.Win.Spread.SheetView SD = fpSpread1.ActiveSheet;

            // Commits any open cell edit before renumbering.
            fpSpread1.StopCellEditing();
            if (fpSpread1.ActiveSheet == null)
                return;

            //非货币性资产对外投资暂不纳税明细表
            if ((int)SD.Tag == 40000025)
            {
                // Stops nine rows short of the count, so the three trailing rows added around by
                // AddLineFHBXZCTZDYNSTZMXB stay unnumbered. With RowCount 12, rows 6 to 8 get 1 to
                // 3 and rows 9 to 11 are left alone.
                for (int i = 1; i <= SD.RowCount - 9; i++)
                {
                    SD.Cells[i + 5, 0].Text = i.ToString();
                }
            }
            //限售股转让所得递延纳税情况明细表
            if ((int)SD.Tag == 40000026)
            {
                // Numbers every row from 6 to the last, which matches AddLineHZNSQYFZJGYBAYHSXQD
                // placing its new row last.
                for (int i = 1; i <= SD.RowCount - 6; i++)
                {
                    SD.Cells[i + 5, 0].Text = i.ToString();
                }
            }
            //其它税收优惠政策优惠情况明细表
            if ((int)SD.Tag == 40000001)
            {
                int YFXGQKGJB6rowStart = GetYFXGQKGJB6rowStart();
                int YFXGQKGJB7rowStart = GetYFXGQKGJB7rowStart();
                // Rows strictly between the two start rows get "6.1", "6.2" and so on in column 0;
                // if the starts are adjacent, nothing is written.
                for (int i = 1; i < YFXGQKGJB7rowStart - YFXGQKGJB6rowStart; i++)
                {
                    SD.Cells[YFXGQKGJB6rowStart + i, 0].Text = "6." + i;
                }
            }
        }
    }
        #endregion
}
