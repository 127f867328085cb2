/*
 * Handles the spreadsheet and toolbar events of the annual declaration form frmOD_SD_A_N. A cell
 * click reads the integer Tag of the active sheet and, for fixed cell ranges, opens a picker
 * dialog (country, industry code or code list) bound to the clicked cell. Entering edit mode
 * recomputes derived cells on a few sheets, and every edit change sets the sheet's editing flag in
 * pubXMLFileLst through FpSOperater, which IsEditing reads back. Export steps through all sheets
 * with the same handlers a tab switch uses, then writes the workbook to Excel. Other handlers
 * toggle panels, formulas and full screen, fill a cell from a local XML file, decorate the report
 * list and lock the declaration.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using FarPoint.Win.Spread;
using FarPoint.Win;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.HSSF.UserModel;
using System.Xml;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using BLLInstance = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SD_A_N : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        /// <summary>
        /// Reports whether any sheet is marked as edited, using the per-sheet flags that
        /// fpSpread1_EditChange writes into pubXMLFileLst.
        /// </summary>
        public bool IsEditing()
        {
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }

        private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {
            // Marks the active sheet, keyed by its integer Tag, as edited. The event arguments are
            // not read, which is why tsbFormula_Click can call this handler with nulls.
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, true);
            if ((int)fpSpread1.ActiveSheet.Tag == 40000003)
            {
            }
        }

        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
            // When the declaration may not be edited (the same code 22 that UpdateSBState passes
            // to DeclareLocked), no picker opens at all.
            if (!OD_SB_Declare.FxIfCanEditMsg(22)) 
                return;
            // Every branch below tests the Tag of the active sheet and then a 0-based row and
            // column range. A picker opens only when both match, and it writes its choice back
            // into that cell of fpSpread1.
            SheetView my_sheet = fpSpread1.ActiveSheet;
            if ((int)(my_sheet.Tag) == 40109010)
            {
            }
            #region 大类代码——>开始
            //选择国家
            if ((int)(my_sheet.Tag) == 40000000)
            {
                // Country picker for column 7 on rows 30 to 34 inclusive. Column 2 of row 6 opens
                // the industry-code picker instead.
                if (e.Column == 7 && (e.Row >= 30 && e.Row <= 34))
                {
                    // Owner is set before ShowDialog, so the picker runs modal over this form and
                    // the click handler waits until it closes.
                    frmOD_BB_DM_Country frmDM = new frmOD_BB_DM_Country(fpSpread1, e.Row, e.Column);
                    frmDM.Owner = this;
                    frmDM.ShowDialog();
                }

                //国民经济行业代码，必须修改为地税局要求的代码
                if (e.Column == 2 && (e.Row == 6))
                {
                    frmOD_BB_DM_HYDM frmDM = new frmOD_BB_DM_HYDM(fpSpread1, e.Row, e.Column);
                    frmDM.Owner = this;
                    frmDM.ShowDialog();
                }
            }

            //选择国家
            if ((int)(my_sheet.Tag) == 40108000)
            {
                // The upper bound follows the sheet's current row count and leaves out the last
                // row. For example, with 20 rows the country picker answers on rows 12 to 18.
                if (e.Column == 1 && (e.Row >= 12 && e.Row <= my_sheet.RowCount - 2))
                {
                    frmOD_BB_DM_Country frmDM = new frmOD_BB_DM_Country(fpSpread1, e.Row, e.Column);
                    frmDM.Owner = this;
                    frmDM.ShowDialog();
                }
            }
            if ((int)(my_sheet.Tag) == 40108010)
            {
                if (e.Column == 1 && (e.Row >= 13 && e.Row <= my_sheet.RowCount - 2))
                {
                    frmOD_BB_DM_Country frmDM = new frmOD_BB_DM_Country(fpSpread1, e.Row, e.Column);
                    frmDM.Owner = this;
                    frmDM.ShowDialog();
                }
            }
            if ((int)(my_sheet.Tag) == 40108030)
            {
                if (e.Column == 1 && (e.Row >= 7 && e.Row <= my_sheet.RowCount - 2))
                {
                    frmOD_BB_DM_Country frmDM = new frmOD_BB_DM_Country(fpSpread1, e.Row, e.Column);
                    frmDM.Owner = this;
                    frmDM.ShowDialog();
                }
            }
            if ((int)(my_sheet.Tag) == 536)
            {
                // On sheet 536 the bound is RowCount - 3, so the last two rows never open the
                // picker. With 15 rows, rows 4 to 12 qualify.
                if (e.Column == 1 && (e.Row >= 4 && e.Row <= my_sheet.RowCount - 3))
                {
                    frmOD_BB_DM_Country frmDM = new frmOD_BB_DM_Country(fpSpread1, e.Row, e.Column);
                    frmDM.Owner = this;
                    frmDM.ShowDialog();
                }
            }

            //国民经济行业代码
            if ((int)(my_sheet.Tag) == 40105081)
            {
                if (e.Column == 1 && (e.Row == 6))
                {
                    frmOD_BB_DM_HYDM frmDM = new frmOD_BB_DM_HYDM(fpSpread1, e.Row, e.Column);
                    frmDM.Owner = this;
                    frmDM.ShowDialog();
                }
            }
            #endregion <——开始

            #region 小类代码——>开始
            //国民经济行业代码，重点检测
            if ((int)(my_sheet.Tag) == 40000002)
            {
                if (e.Column == 2 && (e.Row == 9))
                {
                    frmOD_BB_DM_HBDM frmDM = new frmOD_BB_DM_HBDM(fpSpread1, e.Row, e.Column);
                    frmDM.Owner = this;
                    frmDM.ShowDialog();
                }
            }

            //特殊纳税调整情况表附表二
            if ((int)(my_sheet.Tag) == 40000003)
            {
                // The picker rows start two rows below the index this helper returns and stop
                // before the last row. For example, xx = 30 with 40 rows gives rows 32 to 38 in
                // column 7.
                int xx = GetA000000IndexZYGD();
                if (e.Row >= xx + 2 && e.Row < my_sheet.RowCount - 1 && e.Column == 7)
                {
                    frmOD_BB_DM_Country frmDM = new frmOD_BB_DM_Country(fpSpread1, e.Row, e.Column);
                    frmDM.Owner = this;
                    frmDM.ShowDialog();
                }

                // Rows 21 and 22 open the generic code-list chooser rather than the country
                // picker. jibie, BMCMJ and XxmclxBZ tell it which table and item list to offer,
                // and the same label is used as its window title.
                if (e.Row == 21 && e.Column == 6 && e != null)//重组类型
                {
                    frmOD_BB_ComXLXX frmChoose = new frmOD_BB_ComXLXX(fpSpread1, e.Row, e.Column);

                    frmChoose.jibie = "明细";
                    frmChoose.BMCMJ = "OD_SDSAN2017_A000000";
                    frmChoose.XxmclxBZ = "213重组交易类型（填写代码）";
                    frmChoose.Text = "213重组交易类型（填写代码）";

                    frmChoose.Owner = this;
                    frmChoose.ShowDialog();
                }

                if (e.Row == 22 && e.Column == 2 && e != null)//重组当事方类型
                {
                    frmOD_BB_ComXLXX frmChoose = new frmOD_BB_ComXLXX(fpSpread1, e.Row, e.Column);

                    frmChoose.jibie = "明细";
                    frmChoose.BMCMJ = "OD_SDSAN2017_A000000";
                    frmChoose.XxmclxBZ = "214重组当事方类型（填写代码）";
                    frmChoose.Text = "214重组当事方类型（填写代码）";

                    frmChoose.Owner = this;
                    frmChoose.ShowDialog();
                }
            }

            //40000016表A107042 软件企业优惠明细表 ----->开始先判断基础信息表208有没有填写
            if ((int)(fpSpread1.ActiveSheet.Tag) == 40000016)
            {
                // This prerequisite check runs on every click on this sheet, before any cell
                // position is tested. Until the condition holds, clicking any cell here shows the
                // message.
                string year = OD_SB_Date.YearString;

                // Looks up the saved record of the basic-information sheet (Tag 40000003) for the
                // current taxpayer and year. With no record, the click ends with the message
                // below.
                OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(
                    PublicInfo.Sys_Comp.NSRSBH, 40000003, year);
                if (model != null)
                {
                    // Loads the detail rows of the basic-information table that belong to the
                    // saved record's BXH.
                    List<OD_SDSAN2019_A000000_1> list =
                        BLLInstance.CreateOD_SDSAN2019_A000000_1().GetModelList("BXH = " + model.BXH);

                    // Only the first returned row is read. An empty field 208 blocks the chooser
                    // in the same way as a missing record.
                    string ss = list[0].RJJCDLQYLXMC208;
                    if (!string.IsNullOrEmpty(ss))
                    {
                        // With field 208 filled, only row 4, column 1 opens the chooser. It is
                        // also given the year and this sheet's number, unlike the choosers on
                        // sheet 40000003.
                        if (e.Row == 4 && e.Column == 1 && e != null)//软件、集成电路企业类别
                        {
                            frmOD_BB_ComXLXX frmChoose = new frmOD_BB_ComXLXX(fpSpread1, e.Row, e.Column);

                            frmChoose.jibie = "明细";
                            frmChoose.SSSQ = year;
                            frmChoose.BMCMJ = "OD_SDSAN2017_A107042";
                            frmChoose.XxmclxBZ = "减免方式1";
                            frmChoose.Text = "减免方式1";
                            frmChoose.BDH = 40000016;

                            frmChoose.Owner = this;
                            frmChoose.ShowDialog();
                        }
                    }
                    else
                    {
                        // Returning here ends the handler, so none of the later sheet checks run
                        // for this click.
                        MessageEx.ShowInfoMsg("请先填写表A000000基础信息表“208软件、集成电路企业类型（填写代码）”并保存报表"); 
                        return;
                    }
                }
                else
                {
                    MessageEx.ShowInfoMsg("请先填写表A000000基础信息表“208软件、集成电路企业类型（填写代码）”并保存报表"); 
                    return;
                }
            }
            //40000016表A107042 软件企业优惠明细表 ——>结束

            if ((int)(my_sheet.Tag) == 40108020)
            {
                // Sheet 40108020 follows the same pattern as the other country sheets: column 1,
                // from row 6 down to the second-to-last row.
                if (e.Column == 1 && (e.Row >= 6 && e.Row <= my_sheet.RowCount - 2))
                {
                    frmOD_BB_DM_Country frmDM = new frmOD_BB_DM_Country(fpSpread1, e.Row, e.Column);
                    frmDM.Owner = this;
                    frmDM.ShowDialog();
                }
            }

            if ((int)(my_sheet.Tag) == 40000023)
            {
                // Industry picker for column 2, from row 4 up to but not including the last row.
                if (e != null && e.Row >= 4 && e.Row < my_sheet.RowCount - 1 && e.Column == 2)
                {
                    frmOD_BB_DM_HYDM frmDM = new frmOD_BB_DM_HYDM(fpSpread1, e.Row, e.Column);
                    // hydmCD is set to "4" only here. The other industry-code pickers in this
                    // handler are shown with the default.
                    frmDM.hydmCD = "4";
                    frmDM.Owner = this;
                    frmDM.ShowDialog();
                }
            }
            #endregion 小类代码——>结束
        }

        /// <summary>
        /// Runs each time a cell enters edit mode and recomputes derived cells of the active sheet
        /// from the cells' current texts. The results are therefore as fresh as the last edit, not
        /// the one about to start.
        /// </summary>
        private void fpSpread1_EditModeOn(object sender, EventArgs e)
        {
            SheetView my_sheet = fpSpread1.ActiveSheet;

            decimal dj;

            // On sheet 533, row 25, column 3 is the base dj. Rows 26, 27 and 28 are capped at 14%,
            // 2.5% and 2% of it.
            if ((int)fpSpread1.ActiveSheet.Tag == 533)
            {
                dj = OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[25, 3].Text);

                // A capped cell keeps its text when it is within the cap and is overwritten with a
                // zero text otherwise. For example, with dj = 1000 a value of 120 stays (limit
                // 140), but 150 is replaced.
                if (OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[26, 3].Text) <= dj * 0.14M)
                    fpSpread1.ActiveSheet.Cells[26, 3].Text = fpSpread1.ActiveSheet.Cells[26, 3].Text.ToString();
                else fpSpread1.ActiveSheet.Cells[26, 3].Text = "0.00M";

                // When column 2 is at least column 3, column 4 gets the difference; for example,
                // 500 and 120 give 380. Otherwise column 4 is locked. Nothing in this handler
                // unlocks it again.
                if (OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[26, 2].Text)
                    >= OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[26, 3].Text))
                    fpSpread1.ActiveSheet.Cells[26, 4].Text = (OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[26, 2].Text) - OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[26, 3].Text)).ToString();
                else fpSpread1.ActiveSheet.Cells[26, 4].Locked = true;

                if (OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[27, 3].Text) <= dj * 0.025M)
                    fpSpread1.ActiveSheet.Cells[27, 3].Text = fpSpread1.ActiveSheet.Cells[27, 3].Text.ToString();
                else fpSpread1.ActiveSheet.Cells[27, 3].Text = "0.00M";

                if (OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[27, 2].Text)
                    >= OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[27, 3].Text))
                    fpSpread1.ActiveSheet.Cells[27, 4].Text = (OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[27, 2].Text) - OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[27, 3].Text)).ToString();
                else fpSpread1.ActiveSheet.Cells[27, 4].Locked = true;

                if (OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[28, 3].Text) <= dj * 0.02M)
                    fpSpread1.ActiveSheet.Cells[28, 3].Text = fpSpread1.ActiveSheet.Cells[28, 3].Text.ToString();
                else fpSpread1.ActiveSheet.Cells[28, 3].Text = "0.00M";

                if (OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[28, 2].Text)
                    >= OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[28, 3].Text))
                    fpSpread1.ActiveSheet.Cells[28, 4].Text = (OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[28, 2].Text) - OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[28, 3].Text)).ToString();
                else fpSpread1.ActiveSheet.Cells[28, 4].Locked = true;

                // Row 29 writes the difference and locks column 5 when column 2 is at least column
                // 3. In the other case it changes nothing.
                if (OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[29, 2].Text)
                    >= OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[29, 3].Text))
                {
                    fpSpread1.ActiveSheet.Cells[29, 4].Text = (OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[29, 2].Text) - OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[29, 3].Text)).ToString();
                    fpSpread1.ActiveSheet.Cells[29, 5].Locked = true;
                }

                // For row 31, a shortfall locks both column 4 and column 5 instead of writing a
                // difference.
                if (OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[31, 2].Text)
                    >= OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[31, 3].Text))
                {
                    fpSpread1.ActiveSheet.Cells[31, 4].Text = (OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[31, 2].Text) - OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[31, 3].Text)).ToString();
                }
                else
                {
                    fpSpread1.ActiveSheet.Cells[31, 4].Locked = true;
                    fpSpread1.ActiveSheet.Cells[31, 5].Locked = true;
                }

                // For row 32, both directions produce a value. A surplus goes to column 4 and a
                // shortfall to column 5; for example, 100 against 150 writes 50 into column 5.
                if (OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[32, 2].Text)
                    >= OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[32, 3].Text))
                    fpSpread1.ActiveSheet.Cells[32, 4].Text = (OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[32, 2].Text) - OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[32, 3].Text)).ToString();
                else fpSpread1.ActiveSheet.Cells[32, 5].Text = (OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[32, 3].Text) - OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[32, 2].Text)).ToString();

                if (OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[33, 2].Text)
                    >= OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[33, 3].Text))
                {
                    fpSpread1.ActiveSheet.Cells[33, 4].Text = (OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[33, 2].Text) - OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[33, 3].Text)).ToString();
                }
                else
                {
                    fpSpread1.ActiveSheet.Cells[33, 4].Locked = true;
                    fpSpread1.ActiveSheet.Cells[33, 5].Locked = true;
                }

                // Row 34 copies column 2 straight into column 4 and locks columns 3 and 5 whatever
                // the values.
                fpSpread1.ActiveSheet.Cells[34, 4].Text = fpSpread1.ActiveSheet.Cells[34, 2].Text.ToString();
                fpSpread1.ActiveSheet.Cells[34, 3].Locked = true;
                fpSpread1.ActiveSheet.Cells[34, 5].Locked = true;
            }

            // On sheet 536, every row from 4 up to but not including the last two is recomputed.
            if ((int)fpSpread1.ActiveSheet.Tag == 536)
            {
                for (int i = 4; i < fpSpread1.ActiveSheet.RowCount - 2; i++)
                {
                    // Column 7 is zeroed only when column 6 is zero or negative and column 7 does
                    // not exceed it. Otherwise column 7 keeps its own text.
                    if (OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 7].Text) <= OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 6].Text)
                        && OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 6].Text) <= 0)
                        fpSpread1.ActiveSheet.Cells[i, 7].Text = "0.00M";
                    else fpSpread1.ActiveSheet.Cells[i, 7].Text = fpSpread1.ActiveSheet.Cells[i, 7].Text.ToString();

                    // Column 13 takes the smaller of columns 11 and 12, and column 14 takes what
                    // column 12 exceeds it by, never less than zero. For example, 120 against 100
                    // gives 100 and 20, while 80 against 100 gives 80 and 0.
                    if (OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 12].Text) < OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 11].Text))
                        fpSpread1.ActiveSheet.Cells[i, 13].Text = fpSpread1.ActiveSheet.Cells[i, 12].Text;
                    else fpSpread1.ActiveSheet.Cells[i, 13].Text = fpSpread1.ActiveSheet.Cells[i, 11].Text;

                    if ((OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 12].Text)
                        - OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 13].Text)) < 0) fpSpread1.ActiveSheet.Cells[i, 14].Text = "0.00M";
                    else fpSpread1.ActiveSheet.Cells[i, 14].Text = (OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 12].Text)
                        - OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 13].Text)).ToString();
                }
            }

            // On sheet 541, the layout is chosen by row count. Sheets of up to 17 rows get
            // reference formulas in the last row. Longer sheets get SUM totals on the row 10 rows
            // above the end.
            if ((int)fpSpread1.ActiveSheet.Tag == 541)
            {
                int a = fpSpread1.ActiveSheet.RowCount;
                if (a <= 17)
                {
                    for (int i = 0; i < fpSpread1.ActiveSheet.ColumnCount; i++)
                    {
                        if (i == 2) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i].Formula = "C7";
                        else if (i == 3) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i].Formula = "D7";
                        else if (i == 4) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i].Formula = "E7";
                        else if (i == 5) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i].Formula = "F7";
                        else if (i == 6) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i].Formula = "G7";
                        else if (i == 7) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i].Formula = "H7";
                        else if (i == 8) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i].Formula = "I9";
                        else if (i == 9) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i].Formula = "J9";
                        else if (i == 10) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i].Formula = "K9";
                        else if (i == 11) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i].Formula = "L9";
                        else if (i == 12) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i].Formula = "M9";
                        else if (i == 13) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i].Formula = "N9";
                        else if (i == 14) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i].Formula = "O9";
                        else if (i == 15) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i].Formula = "P9";
                        else if (i == 16) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i].Formula = "Q9";
                    }
                }
                else
                {
                    // The total row is at 0-based index RowCount - 10, and its formula sums from
                    // spreadsheet row 7 down to row RowCount - 10, which is the row just above it.
                    // For example, with 20 rows index 10 gets SUM(C7:C10).
                    for (int i = 0; i < fpSpread1.ActiveSheet.ColumnCount; i++)
                    {
                        //计算 合计
                        if (i == 2) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 10, i].Formula = "SUM(C7:C" + (fpSpread1.ActiveSheet.RowCount - 10).ToString() + ")";
                        else if (i == 3) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 10, i].Formula = "SUM(D7:D" + (fpSpread1.ActiveSheet.RowCount - 10).ToString() + ")";
                        else if (i == 4) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 10, i].Formula = "SUM(E7:E" + (fpSpread1.ActiveSheet.RowCount - 10).ToString() + ")";
                        else if (i == 5) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 10, i].Formula = "SUM(F7:F" + (fpSpread1.ActiveSheet.RowCount - 10).ToString() + ")";
                        else if (i == 6) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 10, i].Formula = "SUM(G7:G" + (fpSpread1.ActiveSheet.RowCount - 10).ToString() + ")";
                        else if (i == 7) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 10, i].Formula = "SUM(H7:H" + (fpSpread1.ActiveSheet.RowCount - 10).ToString() + ")";
                        else if (i == 8) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 10, i].Formula = "SUM(I7:I" + (fpSpread1.ActiveSheet.RowCount - 10).ToString() + ")";
                        else if (i == 9) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 10, i].Formula = "SUM(J7:J" + (fpSpread1.ActiveSheet.RowCount - 10).ToString() + ")";
                        else if (i == 10) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 10, i].Formula = "SUM(K7:K" + (fpSpread1.ActiveSheet.RowCount - 10).ToString() + ")";
                        else if (i == 11) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 10, i].Formula = "SUM(L7:L" + (fpSpread1.ActiveSheet.RowCount - 10).ToString() + ")";
                        else if (i == 12) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 10, i].Formula = "SUM(M7:M" + (fpSpread1.ActiveSheet.RowCount - 10).ToString() + ")";
                        else if (i == 13) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 10, i].Formula = "SUM(N7:N" + (fpSpread1.ActiveSheet.RowCount - 10).ToString() + ")";
                        else if (i == 14) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 10, i].Formula = "SUM(O7:O" + (fpSpread1.ActiveSheet.RowCount - 10).ToString() + ")";
                        else if (i == 15) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 10, i].Formula = "SUM(P7:P" + (fpSpread1.ActiveSheet.RowCount - 10).ToString() + ")";
                        else if (i == 16) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 10, i].Formula = "SUM(Q7:Q" + (fpSpread1.ActiveSheet.RowCount - 10).ToString() + ")";
                    }
                }
            }
        }

        /// <summary>
        /// Visits every sheet before exporting, with a progress window open. If the outer loop
        /// throws, the error is shown and no export happens.
        /// </summary>
        private void tsbExport_Click(object sender, EventArgs e)
        {
            frmProgress frm = new frmProgress() { ProValue = 0, Text = "正在保存报表..." };
            try
            {
                frm.Show();
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // The percentage uses integer division. With 3 sheets the progress reads 0, 33
                    // and 66, and the window closes before reaching 100.
                    frm.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    // The title reads pubXMLFileLst[i], so this list must hold one entry per
                    // sheet, in the same order as fpSpread1.Sheets.
                    frm.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].OD_BB_BXX.BJC);
                    try
                    {
                        // Calls the tab-click handler before switching and the sheet-changed
                        // handler after it, the same handlers a user's tab switch triggers. A
                        // failure on one sheet is logged, and the loop moves on to the next sheet.
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                    }
                }
                frm.Close();
            }
            catch (Exception ex)
            {
                frm.Close();
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
                return;
            }

            // This runs once the loop has finished, and also when single sheets failed inside it.
            // The form's caption is passed along with the spreadsheet.
            FpSOperater.ExportToExcel(fpSpread1, this.Text);
        }

        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            // The button's checked state and the visibility of the instructions panel are kept
            // opposite to each other: checked shows Panel2.
            tsbTBSM.Checked = !tsbTBSM.Checked;
            scTBSM.Panel2Collapsed = !tsbTBSM.Checked;
        }

        private void tsbFormula_Click(object sender, EventArgs e)
        {
            // Editing is ended first so that a pending cell value is committed before the formula
            // mode changes.
            fpSpread1.StopCellEditing();//结束单元格编辑状态
            tsbFormula.Checked = !tsbFormula.Checked;
            // Marks the active sheet as edited, since switching formulas can change its cell
            // values. The null arguments are fine because fpSpread1_EditChange does not read them.
            fpSpread1_EditChange(null, null);
        }


        //是否显示公式，决定显示那份公式
        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            //写允许公式的注册表
            FpSOperater.Write_FormulaEn(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag, tsbFormula.Checked);

            //根据允许公式的注册表来取公式
            FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag);

            // Red text shows that formulas are switched on.
            if (tsbFormula.Checked)
            {
                tsbFormula.ForeColor = Color.Red;
            }
            else
            {
                tsbFormula.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Thin wrapper around LoadsdsNASQSJXml.
        /// </summary>
        void tqsqsj()
        {
            LoadsdsNASQSJXml();
        }

        /// <summary>
        /// 读取税前数据文件，将其中的数据填入当前报表
        /// </summary>
        void LoadsdsNASQSJXml()
        {
            // The file is optional: when it does not exist, nothing on the sheet changes.
            System.Xml.XmlDocument myXmlDoc = new System.Xml.XmlDocument();//创建实例化对象
            // With no resolver, the parser does not fetch external DTDs or entities while loading.
            myXmlDoc.XmlResolver = null;
            // The path under the startup folder combines the taxpayer number with the start and
            // end of the declaration year, so each company and period has its own file.
            string str = System.Windows.Forms.Application.StartupPath + "\\OnlineDeclare\\SQSJ\\" + PublicInfo.Sys_Comp.NSRSBH.ToString() + "_SD_NA_"
                          + OD_SB_Date.YearStartString + "_" + OD_SB_Date.YearEndString + ".xml";//读税前数据的路径
            if (File.Exists(str))//如果文件存在，则打开读取
            {
                myXmlDoc.Load(str);

                // Only sheet 530 takes a value from this file, and only into row 38, column 6.
                if ((int)fpSpread1.ActiveSheet.Tag == 530)
                {
                    // ChildNodes[1] skips the document's first node (the XML declaration when the
                    // file has one). The yjje attribute of its first child is copied in as text.
                    fpSpread1.ActiveSheet.Cells[38, 6].Text
                        = myXmlDoc.ChildNodes[1].ChildNodes[0].Attributes["yjje"].Value.ToString();
                }
            }
        }

        private void tsbExtrSvr_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// After each binding, every row's display columns are filled from its OD_SB_SBReport. The
        /// name column shows BJC followed by BSM in parentheses.
        /// </summary>
        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            for (int i = 0; i < dgvBXX.Rows.Count; i++)
            {
                OD_SB_SBReport obj = dgvBXX.Rows[i].DataBoundItem as OD_SB_SBReport;
                dgvBXX.Rows[i].Cells[colOD_BB_BXXBSM.Name].Value
                    = string.Format("{0}({1})", obj.OD_BB_BXX.BJC, obj.OD_BB_BXX.BSM);
                // The required column shows a check mark or stays blank.
                if (obj.IsMust)
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "";
                }
                if (obj.IsSaved)
                {
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "√";
                }
                else
                {
                    // Unsaved reports show a red cross; saved ones show a check mark.
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "×";
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Style.ForeColor = Color.Red;
                }
            }
        }

        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            // The same toggle handles both entering and leaving full screen, with the button
            // passed along to FullUnFull.
            FullScreenForm.FullUnFull(this, tsbFullScreen);
        }

        private void frmOD_SD_A_N_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Escape calls the same toggle, so it also switches into full screen when the form is
            // not full screen.
            if (e.KeyCode == Keys.Escape)
            {
                tsbFullScreen_Click(null, null);
            }
        }

        /// <summary>
        /// Locks the spreadsheet for this declaration, identified by type code 22 and the current
        /// year; the same code gates cell clicks in fpSpread1_CellClick.
        /// </summary>
        public void UpdateSBState()
        {
            FpSOperater.DeclareLocked(fpSpread1, 22.ToString(), OD_SB_Date.YearString);
        }
    }
}
