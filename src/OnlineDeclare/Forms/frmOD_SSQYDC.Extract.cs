/*
 * Fills a fixed block of cells on the active spreadsheet sheet with figures from a saved quarterly
 * record when the user clicks Extract. It proceeds only if editing is allowed, the sheet's Tag is
 * 802 or 807, IFCZ(804) returns "Y" and GetZDSYNowMonthjb() returns true. It then looks up the
 * header record for table 804 by taxpayer number and current season string. Next it loads that
 * record's detail rows and copies chosen fields, matched by their LC value, into columns 4 and 6.
 * Sheet 807 gets the same values as sheet 802, one row lower.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using FarPoint.Win.Spread;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SSQYDC : Form, IFormState,IOD_SB_DeclareState
    {
        /// <summary>
        /// 获取表单数据
        /// </summary>
        private void tsbExtract_Click(object sender, EventArgs e)
        {
            string month = OD_SB_Date.MonthString;//当前月份
            // When this check returns false the handler returns before tq_tag is set, so nothing
            // on the sheet changes.
            if (!OD_SB_Declare.FxIfCanEditMsg(7000))
                return;
            // The form field is set before the sheet checks below, so it stays true even when
            // neither tag branch writes any cells.
            tq_tag = true;
            SheetView sv = fpSpread1.ActiveSheet;
            // The cast unboxes Tag directly: a null Tag throws NullReferenceException and a
            // non-int Tag throws InvalidCastException, so every sheet must carry an int Tag.
            if ((int)sv.Tag == 802 && IFCZ(804) == "Y")
            {
                // If this returns false the branch ends silently, with no message and no cells
                // written.
                if (GetZDSYNowMonthjb())
                {
                    string qString = OD_SB_Date.SeasonString;
                    // The header is keyed by taxpayer number, the table code 804 and the season
                    // string rather than the month.
                    OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 804, qString);
                    if (bsy != null)
                    {
                        // The filter is built by concatenation, so a BXH of 15 gives the condition
                        // "BXH=15".
                        IList<OD_ZDSY_ZDSYQYCWXXB> zdsyqycNowlists = BLLInstance.CreateOD_ZDSY_ZDSYQYCWXXB().GetModelList("BXH=" + bsy.BXH);
                        // First throws InvalidOperationException if no row has the given LC, so
                        // the saved record must contain LC 3, 4, 7, 8, 12, 13, 14, 15, 20 and 22.
                        // Each call scans the list again.
                        sv.Cells[183, 4].Text = zdsyqycNowlists.First(o => o.LC == 3).YLJ1.ToString();
                        sv.Cells[184, 4].Text = zdsyqycNowlists.First(o => o.LC == 4).YLJ1.ToString();
                        sv.Cells[185, 4].Text = zdsyqycNowlists.First(o => o.LC == 7).YLJ1.ToString();
                        sv.Cells[186, 4].Text = zdsyqycNowlists.First(o => o.LC == 12).YLJ1.ToString();
                        sv.Cells[187, 4].Text = zdsyqycNowlists.First(o => o.LC == 15).YLJ1.ToString();
                        sv.Cells[188, 4].Text = zdsyqycNowlists.First(o => o.LC == 20).YLJ1.ToString();

                        // The six QM1 values fill rows 189 to 194, right below the six YLJ1 values
                        // in rows 183 to 188. They use a different LC set: 3, 8, 12, 13, 14, 22.
                        sv.Cells[189, 4].Text = zdsyqycNowlists.First(o => o.LC == 3).QM1.ToString();
                        sv.Cells[190, 4].Text = zdsyqycNowlists.First(o => o.LC == 8).QM1.ToString();
                        sv.Cells[191, 4].Text = zdsyqycNowlists.First(o => o.LC == 12).QM1.ToString();
                        sv.Cells[192, 4].Text = zdsyqycNowlists.First(o => o.LC == 13).QM1.ToString();
                        sv.Cells[193, 4].Text = zdsyqycNowlists.First(o => o.LC == 14).QM1.ToString();
                        sv.Cells[194, 4].Text = zdsyqycNowlists.First(o => o.LC == 22).QM1.ToString();

                        // Column 6 takes the second field of the same LC rows in the same sheet
                        // rows as column 4.
                        sv.Cells[183, 6].Text = zdsyqycNowlists.First(o => o.LC == 3).YLJ2.ToString();
                        sv.Cells[184, 6].Text = zdsyqycNowlists.First(o => o.LC == 4).YLJ2.ToString();
                        sv.Cells[185, 6].Text = zdsyqycNowlists.First(o => o.LC == 7).YLJ2.ToString();
                        sv.Cells[186, 6].Text = zdsyqycNowlists.First(o => o.LC == 12).YLJ2.ToString();
                        sv.Cells[187, 6].Text = zdsyqycNowlists.First(o => o.LC == 15).YLJ2.ToString();
                        sv.Cells[188, 6].Text = zdsyqycNowlists.First(o => o.LC == 20).YLJ2.ToString();

                        sv.Cells[189, 6].Text = zdsyqycNowlists.First(o => o.LC == 3).QM2.ToString();
                        sv.Cells[190, 6].Text = zdsyqycNowlists.First(o => o.LC == 8).QM2.ToString();
                        sv.Cells[191, 6].Text = zdsyqycNowlists.First(o => o.LC == 12).QM2.ToString();
                        sv.Cells[192, 6].Text = zdsyqycNowlists.First(o => o.LC == 13).QM2.ToString();
                        sv.Cells[193, 6].Text = zdsyqycNowlists.First(o => o.LC == 14).QM2.ToString();
                        sv.Cells[194, 6].Text = zdsyqycNowlists.First(o => o.LC == 22).QM2.ToString();
                    }
                    else
                    {
                        // Shown when no header exists for table 804 in the current season; the
                        // sheet is left unchanged.
                        MessageEx.ShowInfoMsg("“2017年 季度重点税源企业财务信息（季报）表”没有保存，请先保存报表");
                    }
                }
            }
            // This branch has the same conditions, lookup and fields as the 802 branch. Since a
            // sheet has one Tag, at most one of the two runs.
            if ((int)sv.Tag == 807 && IFCZ(804) == "Y")
            {
                if (GetZDSYNowMonthjb())
                {
                    string qString = OD_SB_Date.SeasonString;
                    OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 804, qString);
                    if (bsy != null)
                    {
                        IList<OD_ZDSY_ZDSYQYCWXXB> zdsyqycNowlists = BLLInstance.CreateOD_ZDSY_ZDSYQYCWXXB().GetModelList("BXH=" + bsy.BXH);
                        // Every target row here is one lower than on sheet 802. For example, the
                        // LC 3 YLJ1 value goes to row 184 instead of 183, and the YLJ block spans
                        // rows 184 to 189.
                        sv.Cells[184, 4].Text = zdsyqycNowlists.First(o => o.LC == 3).YLJ1.ToString();
                        sv.Cells[185, 4].Text = zdsyqycNowlists.First(o => o.LC == 4).YLJ1.ToString();
                        sv.Cells[186, 4].Text = zdsyqycNowlists.First(o => o.LC == 7).YLJ1.ToString();
                        sv.Cells[187, 4].Text = zdsyqycNowlists.First(o => o.LC == 12).YLJ1.ToString();
                        sv.Cells[188, 4].Text = zdsyqycNowlists.First(o => o.LC == 15).YLJ1.ToString();
                        sv.Cells[189, 4].Text = zdsyqycNowlists.First(o => o.LC == 20).YLJ1.ToString();

                        // The QM1 block moves to rows 190 to 195, so the LC 22 value lands in row
                        // 195.
                        sv.Cells[190, 4].Text = zdsyqycNowlists.First(o => o.LC == 3).QM1.ToString();
                        sv.Cells[191, 4].Text = zdsyqycNowlists.First(o => o.LC == 8).QM1.ToString();
                        sv.Cells[192, 4].Text = zdsyqycNowlists.First(o => o.LC == 12).QM1.ToString();
                        sv.Cells[193, 4].Text = zdsyqycNowlists.First(o => o.LC == 13).QM1.ToString();
                        sv.Cells[194, 4].Text = zdsyqycNowlists.First(o => o.LC == 14).QM1.ToString();
                        sv.Cells[195, 4].Text = zdsyqycNowlists.First(o => o.LC == 22).QM1.ToString();

                        // The YLJ2 and QM2 values mirror column 4 in column 6, using the same
                        // one-row shift.
                        sv.Cells[184, 6].Text = zdsyqycNowlists.First(o => o.LC == 3).YLJ2.ToString();
                        sv.Cells[185, 6].Text = zdsyqycNowlists.First(o => o.LC == 4).YLJ2.ToString();
                        sv.Cells[186, 6].Text = zdsyqycNowlists.First(o => o.LC == 7).YLJ2.ToString();
                        sv.Cells[187, 6].Text = zdsyqycNowlists.First(o => o.LC == 12).YLJ2.ToString();
                        sv.Cells[188, 6].Text = zdsyqycNowlists.First(o => o.LC == 15).YLJ2.ToString();
                        sv.Cells[189, 6].Text = zdsyqycNowlists.First(o => o.LC == 20).YLJ2.ToString();

                        sv.Cells[190, 6].Text = zdsyqycNowlists.First(o => o.LC == 3).QM2.ToString();
                        sv.Cells[191, 6].Text = zdsyqycNowlists.First(o => o.LC == 8).QM2.ToString();
                        sv.Cells[192, 6].Text = zdsyqycNowlists.First(o => o.LC == 12).QM2.ToString();
                        sv.Cells[193, 6].Text = zdsyqycNowlists.First(o => o.LC == 13).QM2.ToString();
                        sv.Cells[194, 6].Text = zdsyqycNowlists.First(o => o.LC == 14).QM2.ToString();
                        sv.Cells[195, 6].Text = zdsyqycNowlists.First(o => o.LC == 22).QM2.ToString();
                    }
                    else
                    {
                        // Shown when no table 804 header is saved for the season, as in the 802
                        // branch.
                        MessageEx.ShowInfoMsg("“2017年 季度重点税源企业财务信息（季报）表”没有保存，请先保存报表");
                    }
                }
            }
        }
    }
}
