/*
 * Fills the active summary sheet from detail schedules already saved for the current month.
 * tsbExtract_Click reads the sheet's Tag to pick one of two summaries, 20301001 or 20302001. For
 * each source schedule it looks up a header record by PublicInfo.Sys_Comp.G3_djxh, the schedule
 * number and TS_SB_Date.MonthString, loads the detail rows by that header's BXH, and writes sums
 * or last-row values as text into fixed cells. The decimal accumulators are shared by every
 * schedule and are reset before each one is summed. A cell is written only when its schedule has
 * rows, so other cells keep whatever they held before.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;
using System.Linq;

using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.DBUtility;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.Model;

using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.BLL;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.ClassLib;

using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Ionic.Zip;
using Pelbevio.eTax.Common.Http4J;
using System.Runtime.Remoting.Messaging;
using FarPoint.Excel;
using TS_BB_BSY = Pelbevio.eTax.TaxService.Model.TS_BB_BSY;
using TS_YYS_20301002 = Pelbevio.eTax.TaxService.Model.TS_YYS_20301002;
using TS_YYS_20301003 = Pelbevio.eTax.TaxService.Model.TS_YYS_20301003;
using TS_YYS_20301005 = Pelbevio.eTax.TaxService.Model.TS_YYS_20301005;
using TS_YYS_20302001 = Pelbevio.eTax.TaxService.Model.TS_YYS_20302001;
using TS_YYS_20302002 = Pelbevio.eTax.TaxService.Model.TS_YYS_20302002;
using TS_YYS_20302003 = Pelbevio.eTax.TaxService.Model.TS_YYS_20302003;
using TS_YYS_20302004 = Pelbevio.eTax.TaxService.Model.TS_YYS_20302004;
using TS_YYS_20302005 = Pelbevio.eTax.TaxService.Model.TS_YYS_20302005;
using TS_YYS_20302006 = Pelbevio.eTax.TaxService.Model.TS_YYS_20302006;
using TS_YYS_20302007 = Pelbevio.eTax.TaxService.Model.TS_YYS_20302007;
using TS_YYS_20302008 = Pelbevio.eTax.TaxService.Model.TS_YYS_20302008;
using TS_YYS_20302009 = Pelbevio.eTax.TaxService.Model.TS_YYS_20302009;
using TS_YYS_20302012 = Pelbevio.eTax.TaxService.Model.TS_YYS_20302012;
using BLLInstance = Pelbevio.eTax.TaxService.BLLFactory.BLLInstance;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_YINGYS : Form, IFormState, ITS_SB_DeclareState
    {

        /// <summary>
        /// Runs when the extract button is clicked. The two Tag checks are independent ifs, but a
        /// sheet's Tag matches at most one of them, so at most one branch runs. Only the 20301001
        /// branch reports a result to the user.
        /// </summary>
        private void tsbExtract_Click(object sender, EventArgs e)
        {

            SheetView currentSheetView = fpSpread1.ActiveSheet;
            // Ends any cell edit still in progress on the spreadsheet before the code overwrites
            // cell text.
            this.fpSpread1.StopCellEditing();
            // Every header lookup below uses this month string together with the company's
            // G3_djxh, so only the current period's saved schedules are read.
            string currentMonth = TS_SB_Date.MonthString;
            // These accumulators hold the column totals for whichever schedule is being summed.
            // Each block clears them before use because earlier blocks leave their own totals
            // behind.
            decimal yssr = 0, ysjce = 0, msr = 0, qcqjse = 0, qqdjse = 0, yjse = 0, hsksr = 0, yjqjse = 0;
            // This flag is only read in the 20301001 branch. There it chooses between the success
            // message and the nothing-to-extract message.
            int foundSchedule = 0;
            // Without an active sheet there is no Tag to dispatch on and no cells to fill, so the
            // handler does nothing.
            if (fpSpread1.ActiveSheet == null) return;
            // Summary 20301001 collects schedules 20301002, 20301003, 20301005 and 20302001. foundSchedule
            // becomes 1 when any of them has a saved record for the month, even if it has no rows.
            if (Convert.ToInt32(fpSpread1.ActiveSheet.Tag) == 20301001)
            {
                TS_BB_BSY model17;
                IList<TS_YYS_20301002> list20301002;

                // A null header means nothing is saved for schedule 20301002 this month, and the
                // whole grouping step is skipped.
                model17 = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20301002, currentMonth);

                if (model17 != null)
                {
                    // The rows are ordered by the rate sl, so rows with equal rates sit next to
                    // each other. The single-pass grouping below relies on that order.
                    list20301002 = BLLInstance.CreateTS_YYS_20301002().GetModelList("BXH=" + model17.BXH + " order by sl  ");
                    foundSchedule = 1;
                    if (list20301002.Count > 0)
                    {

                        // This clears the totals before the grouping starts, so values left from
                        // an earlier run cannot leak into the first group.
                        if (list20301002.Count > 0)
                        {
                            yssr = 0;
                            ysjce = 0;
                            msr = 0;
                            qcqjse = 0;
                            qqdjse = 0;
                            yjse = 0;
                            hsksr = 0;
                            yjqjse = 0;
                        }

                        // temp is the rate of the open group, and 0 means no group is open yet.
                        // temp1 is the rate of the current row. c counts the groups already
                        // written, which decides the target sheet row 12 + c.
                        decimal temp = 0.00M;
                        decimal temp1 = 0.00M;
                        int c = 0;

                        // The loop indexes the first 20 rows, so the list needs at least that
                        // many. Example with rates 0, 0.03, 0.03, 0.05: row 0 is skipped. Row 1
                        // opens group 0.03, and row 2 adds to it. At row 3 the 0.03 totals go to
                        // sheet row 12, c becomes 1, and 0.05 opens the next group.
                        for (int i = 0; i < 20; i++)
                        {


                            // While no group is open, a zero-rate row is ignored and the first
                            // nonzero rate opens a group seeded with that row's amounts.
                            if (i == 0 || temp == 0)
                            {
                                temp = Convert.ToDecimal(list20301002[i].sl);
                                if (temp == 0)
                                {
                                    continue;
                                }
                                yssr += Convert.ToDecimal(list20301002[i].yssr);
                                ysjce += Convert.ToDecimal(list20301002[i].ysjce);
                                msr += Convert.ToDecimal(list20301002[i].msr);
                                qcqjse += Convert.ToDecimal(list20301002[i].qcqjse);
                                qqdjse += Convert.ToDecimal(list20301002[i].qqdjse);
                                yjse += Convert.ToDecimal(list20301002[i].yjse);
                                yjqjse += Convert.ToDecimal(list20301002[i].yjqjse);
                                continue;
                            }
                            temp1 = Convert.ToDecimal(list20301002[i].sl);
                            // A row with the same rate as the open group only adds to its totals.
                            // The group is written out when the rate changes, or after the last
                            // row.
                            if (temp == temp1)
                            {
                                yssr += Convert.ToDecimal(list20301002[i].yssr);
                                ysjce += Convert.ToDecimal(list20301002[i].ysjce);
                                msr += Convert.ToDecimal(list20301002[i].msr);
                                qcqjse += Convert.ToDecimal(list20301002[i].qcqjse);
                                qqdjse += Convert.ToDecimal(list20301002[i].qqdjse);
                                yjse += Convert.ToDecimal(list20301002[i].yjse);
                                yjqjse += Convert.ToDecimal(list20301002[i].yjqjse);
                                continue;
                            }
                            // The rate has changed, so the finished group's amounts go to sheet
                            // row 12 + c in columns 1, 2, 4, 9, 10, 12 and 14. Column 5 takes the
                            // rate.
                            currentSheetView.Cells[12 + c, 1].Text = Convert.ToString(yssr);
                            currentSheetView.Cells[12 + c, 2].Text = Convert.ToString(ysjce);
                            currentSheetView.Cells[12 + c, 4].Text = Convert.ToString(msr);
                            // The rate is shown as a percentage, so sl 0.03 times 100 becomes
                            // 3.00.
                            currentSheetView.Cells[12 + c, 5].Text = Convert.ToString(temp * Convert.ToDecimal(100));
                            currentSheetView.Cells[12 + c, 9].Text = Convert.ToString(qcqjse);
                            currentSheetView.Cells[12 + c, 10].Text = Convert.ToString(qqdjse);
                            currentSheetView.Cells[12 + c, 12].Text = Convert.ToString(yjse);
                            currentSheetView.Cells[12 + c, 14].Text = Convert.ToString(yjqjse);

                            // Moving c sends the next group to the following sheet row. The
                            // current row then becomes the first member of the new group, with its
                            // own rate and amounts.
                            c++;
                            yssr = 0;
                            ysjce = 0;
                            msr = 0;
                            qcqjse = 0;
                            qqdjse = 0;
                            yjse = 0;
                            hsksr = 0;
                            yjqjse = 0;
                            temp = Convert.ToDecimal(list20301002[i].sl);
                            yssr += Convert.ToDecimal(list20301002[i].yssr);
                            ysjce += Convert.ToDecimal(list20301002[i].ysjce);
                            msr += Convert.ToDecimal(list20301002[i].msr);
                            qcqjse += Convert.ToDecimal(list20301002[i].qcqjse);
                            qqdjse += Convert.ToDecimal(list20301002[i].qqdjse);
                            yjse += Convert.ToDecimal(list20301002[i].yjse);
                            yjqjse += Convert.ToDecimal(list20301002[i].yjqjse);
                        }
                        // At the last row no later row can close the open group, so its totals
                        // are written now; temp is still 0 when every row had a zero rate.
                        if (temp != 0)
                        {
                            currentSheetView.Cells[12 + c, 1].Text = Convert.ToString(yssr);
                            currentSheetView.Cells[12 + c, 2].Text = Convert.ToString(ysjce);
                            currentSheetView.Cells[12 + c, 4].Text = Convert.ToString(msr);
                            currentSheetView.Cells[12 + c, 5].Text = Convert.ToString(temp * Convert.ToDecimal(100));
                            currentSheetView.Cells[12 + c, 9].Text = Convert.ToString(qcqjse);
                            currentSheetView.Cells[12 + c, 10].Text = Convert.ToString(qqdjse);
                            currentSheetView.Cells[12 + c, 12].Text = Convert.ToString(yjse);
                            currentSheetView.Cells[12 + c, 14].Text = Convert.ToString(yjqjse);
                        }
                    }

                }

                TS_BB_BSY model03;
                IList<TS_YYS_20301003> list20301003;
                // A header for schedule 20301003 also counts as found even if its list is empty.
                model03 = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20301003, currentMonth);
                if (model03 != null)
                {
                    foundSchedule = 1;
                    list20301003 = BLLInstance.CreateTS_YYS_20301003().GetModelList("BXH=" + model03.BXH);
                    if (list20301003.Count > 0)
                    {
                        // Only the row at index 15 is copied, into sheet row 11, so a non-empty
                        // list must hold at least 16 rows. Column 5 is left untouched for this
                        // line.
                        currentSheetView.Cells[11, 1].Text = Convert.ToString(list20301003[15].yssr);
                        currentSheetView.Cells[11, 2].Text = Convert.ToString(list20301003[15].ysjce);
                        currentSheetView.Cells[11, 4].Text = Convert.ToString(list20301003[15].msr);
                        currentSheetView.Cells[11, 9].Text = Convert.ToString(list20301003[15].qcqjse);
                        currentSheetView.Cells[11, 10].Text = Convert.ToString(list20301003[15].qqdjse);
                        currentSheetView.Cells[11, 12].Text = Convert.ToString(list20301003[15].yjse);
                        currentSheetView.Cells[11, 14].Text = Convert.ToString(list20301003[15].yjqjse);

                    }


                }

                TS_BB_BSY model05;
                IList<TS_YYS_20301005> list20301005;
                // Schedule 20301005 fills sheet row 9 from a fixed subset of its rows.
                model05 = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20301005, currentMonth);
                if (model05 != null)
                {
                    foundSchedule = 1;
                    list20301005 = BLLInstance.CreateTS_YYS_20301005().GetModelList("BXH=" + model05.BXH);
                    if (list20301005.Count > 0)
                    {
                        // The totals still hold the last 20301002 group, so they are cleared
                        // before summing.
                        yssr = 0;
                        ysjce = 0;
                        msr = 0;
                        qcqjse = 0;
                        qqdjse = 0;
                        yjse = 0;
                        hsksr = 0;
                        yjqjse = 0;
                        // The loop indexes 22 rows, so the list needs at least that many.
                        for (int i = 0; i < 22; i++)
                        {
                            // Only the rows at indexes 8, 10, 19 and 21 are added. All other rows
                            // are passed over.
                            if (i == 8 || i == 10 || i == 19 || i == 21)
                            {
                                yssr += Convert.ToDecimal(list20301005[i].yssr);
                                // On this schedule the deducted amount comes from ysjcexj rather
                                // than ysjce.
                                ysjce += Convert.ToDecimal(list20301005[i].ysjcexj);
                                msr += Convert.ToDecimal(list20301005[i].msr);
                                qcqjse += Convert.ToDecimal(list20301005[i].qcqjse);
                                qqdjse += Convert.ToDecimal(list20301005[i].qqdjse);
                                yjse += Convert.ToDecimal(list20301005[i].yjse);
                                // yjkjse is collected in hsksr. It is written to column 13, which
                                // only this schedule fills.
                                hsksr += Convert.ToDecimal(list20301005[i].yjkjse);
                                yjqjse += Convert.ToDecimal(list20301005[i].yjqjse);
                            }
                        }

                        currentSheetView.Cells[9, 1].Text = Convert.ToString(yssr);
                        currentSheetView.Cells[9, 2].Text = Convert.ToString(ysjce);
                        currentSheetView.Cells[9, 4].Text = Convert.ToString(msr);
                        currentSheetView.Cells[9, 9].Text = Convert.ToString(qcqjse);
                        currentSheetView.Cells[9, 10].Text = Convert.ToString(qqdjse);
                        currentSheetView.Cells[9, 12].Text = Convert.ToString(yjse);
                        currentSheetView.Cells[9, 13].Text = Convert.ToString(hsksr);
                        currentSheetView.Cells[9, 14].Text = Convert.ToString(yjqjse);

                    }

                }
                TS_BB_BSY model017;
                IList<TS_YYS_20302001> list20302001;
                // Schedule 20302001 feeds sheet row 15 of the 20301001 summary.
                model017 = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20302001, currentMonth);
                if (model017 != null)
                {
                    foundSchedule = 1;
                    list20302001 = BLLInstance.CreateTS_YYS_20302001().GetModelList("BXH=" + model017.BXH);
                    if (list20302001.Count > 0)
                    {
                        // Only the four totals written below are cleared. The others still hold
                        // 20301005 sums but are not written again.
                        yssr = 0;
                        ysjce = 0;
                        msr = 0;
                        yjse = 0;

                        // The loop needs 13 rows. It adds 11 of them, skipping indexes 9 and 10.
                        for (int i = 0; i < 13; i++)
                        {
                            if (i == 9 || i == 10)
                            {
                                continue;
                            }
                            else
                            {
                                yssr += Convert.ToDecimal(list20302001[i].yssr);
                                ysjce += Convert.ToDecimal(list20302001[i].ysjce);
                                // This schedule stores its exempt amount as mssr. It is added into
                                // msr so it lands in column 4 like the other schedules.
                                msr += Convert.ToDecimal(list20302001[i].mssr);
                                yjse += Convert.ToDecimal(list20302001[i].yjse);
                            }

                        }

                        // Only columns 1, 2, 4 and 12 of sheet row 15 are set. This schedule
                        // supplies no carry-over or prepaid figures.
                        currentSheetView.Cells[15, 1].Text = Convert.ToString(yssr);
                        currentSheetView.Cells[15, 2].Text = Convert.ToString(ysjce);
                        currentSheetView.Cells[15, 4].Text = Convert.ToString(msr);
                        currentSheetView.Cells[15, 12].Text = Convert.ToString(yjse);

                    }

                }

                // The success message shows when any of the four headers exists, even if none had
                // rows to copy.
                if (foundSchedule == 1)
                {
                    // Reports that the declaration data was extracted.
                    MessageEx.ShowOkMsg("系统提示", "申报信息提取成功！");
                }
                else
                {
                    // Reports that no saved declaration data was found for this month.
                    MessageEx.ShowOkMsg("系统提示", "没有可提取的申报信息！");
                }

            }

            if (Convert.ToInt32(fpSpread1.ActiveSheet.Tag) == 20302001)
            {
                // KKSE adds the last-row yslx of 20302002 and 20302003. The total is written to
                // cell (8,2) whenever either schedule has rows.
                decimal KKSE = 0;
                TS_BB_BSY model003;
                IList<TS_YYS_20302002> list20302002;
                // Each schedule below writes one value into column 2 of a fixed sheet row, taken
                // from the last row of its list.
                model003 = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20302002, currentMonth);
                if (model003 != null)
                {
                    list20302002 = BLLInstance.CreateTS_YYS_20302002().GetModelList("BXH=" + model003.BXH);
                    if (list20302002.Count > 0)
                    {
                        KKSE += Convert.ToDecimal(list20302002[list20302002.Count() - 1].yslx);
                        // Cell (8,2) may be written twice. If 20302002 ends with 100 and 20302003
                        // with 50, it shows 100 and then 150.
                        currentSheetView.Cells[8, 2].Text = Convert.ToString(KKSE);
                    }
                }
                TS_BB_BSY model004;
                IList<TS_YYS_20302003> list20302003;
                model004 = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20302003, currentMonth);
                if (model004 != null)
                {
                    list20302003 = BLLInstance.CreateTS_YYS_20302003().GetModelList("BXH=" + model004.BXH);
                    if (list20302003.Count > 0)
                    {
                        KKSE += Convert.ToDecimal(list20302003[list20302003.Count() - 1].yslx);
                        currentSheetView.Cells[8, 2].Text = Convert.ToString(KKSE);
                    }
                }

                TS_BB_BSY model05;
                IList<TS_YYS_20302004> list20302004;
                // Schedule 20302004 puts its final lxsr into cell (10,2).
                model05 = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20302004, currentMonth);
                if (model05 != null)
                {
                    list20302004 = BLLInstance.CreateTS_YYS_20302004().GetModelList("BXH=" + model05.BXH);
                    if (list20302004.Count > 0)
                    {

                        currentSheetView.Cells[10, 2].Text = Convert.ToString(list20302004[list20302004.Count() - 1].lxsr);

                    }
                }
                TS_BB_BSY model08;
                IList<TS_YYS_20302008> list20302008;
                model08 = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20302008, currentMonth);
                if (model08 != null)
                {
                    list20302008 = BLLInstance.CreateTS_YYS_20302008().GetModelList("BXH=" + model08.BXH);
                    if (list20302008.Count > 0)
                    {
                        // Schedule 20302008 fills row 9, which sits between the rows fed by
                        // 20302002/20302003 and 20302004.
                        currentSheetView.Cells[9, 2].Text = Convert.ToString(list20302008[list20302008.Count() - 1].yslx);
                    }
                }
                TS_BB_BSY model009;
                IList<TS_YYS_20302009> list20302009;
                model009 = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20302009, currentMonth);
                if (model009 != null)
                {
                    list20302009 = BLLInstance.CreateTS_YYS_20302009().GetModelList("BXH=" + model009.BXH);
                    if (list20302009.Count > 0)
                    {
                        // The final zrmbjc of schedule 20302009 goes to cell (11,2).
                        currentSheetView.Cells[11, 2].Text = Convert.ToString(list20302009[list20302009.Count() - 1].zrmbjc);
                    }
                }

                TS_BB_BSY model010;
                // A header for schedule 20302010 is looked up, but its rows are loaded through the
                // 20302009 data access object using this header's BXH. They are read as
                // TS_YYS_20302009 rows.
                model010 = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20302010, currentMonth);
                if (model010 != null)
                {
                    // This reuses list20302009, which replaces the 20302009 rows. Those rows have
                    // already been copied to the sheet, so nothing is lost.
                    list20302009 = BLLInstance.CreateTS_YYS_20302009().GetModelList("BXH=" + model010.BXH);
                    if (list20302009.Count > 0)
                    {
                        currentSheetView.Cells[12, 2].Text = Convert.ToString(list20302009[list20302009.Count() - 1].zrmbjc);
                    }
                }

                TS_BB_BSY model011;
                // This follows the same pattern for schedule 20302011, whose final zrmbjc goes to
                // cell (13,2).
                model011 = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20302011, currentMonth);
                if (model011 != null)
                {
                    list20302009 = BLLInstance.CreateTS_YYS_20302009().GetModelList("BXH=" + model011.BXH);
                    if (list20302009.Count > 0)
                    {
                        currentSheetView.Cells[13, 2].Text = Convert.ToString(list20302009[list20302009.Count() - 1].zrmbjc);
                    }
                }

                TS_BB_BSY model012;
                IList<TS_YYS_20302012> list20302012;
                // Schedule 20302012 has its own row type. Its final zrmbjc fills cell (14,2).
                model012 = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20302012, currentMonth);
                if (model012 != null)
                {
                    list20302012 = BLLInstance.CreateTS_YYS_20302012().GetModelList("BXH=" + model012.BXH);
                    if (list20302012.Count > 0)
                    {
                        currentSheetView.Cells[14, 2].Text = Convert.ToString(list20302012[list20302012.Count() - 1].zrmbjc);
                    }
                }

                TS_BB_BSY model005;
                IList<TS_YYS_20302005> list20302005;
                // Schedule 20302005 contributes the xj value of its last row to cell (15,2).
                model005 = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20302005, currentMonth);
                if (model005 != null)
                {
                    list20302005 = BLLInstance.CreateTS_YYS_20302005().GetModelList("BXH=" + model005.BXH);
                    if (list20302005.Count > 0)
                    {
                        currentSheetView.Cells[15, 2].Text = Convert.ToString(list20302005[list20302005.Count() - 1].xj);
                    }
                }

                TS_BB_BSY model07;
                IList<TS_YYS_20302007> list20302007;
                // Schedules 20302007 and 20302006 each put the sum of their last row's rmbyssr and
                // rmbmssr into column 2.
                model07 = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20302007, currentMonth);
                if (model07 != null)
                {
                    list20302007 = BLLInstance.CreateTS_YYS_20302007().GetModelList("BXH=" + model07.BXH);
                    if (list20302007.Count > 0)
                    {
                        // KKSE is cleared so the earlier total written to (8,2) is not carried
                        // into this sum. For example, 300 plus 20 writes 320 to (17,2).
                        KKSE = 0;

                        KKSE += Convert.ToDecimal(list20302007[list20302007.Count() - 1].rmbyssr);
                        KKSE += Convert.ToDecimal(list20302007[list20302007.Count() - 1].rmbmssr);
                        currentSheetView.Cells[17, 2].Text = Convert.ToString(KKSE);
                    }
                }
                TS_BB_BSY model006;
                IList<TS_YYS_20302006> list20302006;
                model006 = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20302006, currentMonth);
                if (model006 != null)
                {
                    list20302006 = BLLInstance.CreateTS_YYS_20302006().GetModelList("BXH=" + model006.BXH);
                    if (list20302006.Count > 0)
                    {
                        // KKSE is cleared again so the 20302007 sum does not carry into cell
                        // (16,2).
                        KKSE = 0;
                        KKSE += Convert.ToDecimal(list20302006[list20302006.Count() - 1].rmbyssr);
                        KKSE += Convert.ToDecimal(list20302006[list20302006.Count() - 1].rmbmssr);
                        currentSheetView.Cells[16, 2].Text = Convert.ToString(KKSE);
                    }
                }

            }



        }

        /// <summary>
        /// Disposes the form's designer component container, but only on an explicit dispose and
        /// only when it was created. The base Form then releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base call must run in both the disposing and finalizing cases so the window and
            // its handle are released.
            base.Dispose(disposing);
        }

    }
}
