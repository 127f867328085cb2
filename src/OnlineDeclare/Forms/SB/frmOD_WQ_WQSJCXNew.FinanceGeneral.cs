/*
 * Fills the report-query spreadsheet with financial statement figures already stored for the
 * current taxpayer and period. Each loader gets the period key shuiqi from GetShuiQi and writes
 * header text into fpSpread1.ActiveSheet. It then asks the OD_BB_BSY business object for the
 * record matching PublicInfo.Sys_Comp.NSRSBH, a fixed report number and that period. When a record
 * exists, its BXH selects the detail entries, whose LC values are mapped to sheet rows and written
 * as cell text, except where the target cell shows "--". Every loader, on every path, sets
 * tsbFormula.Checked and then calls tsbFormula_CheckedChanged directly.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
using BLLInstance = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance;

namespace Pelbevio.eTax.OnlineDeclare.Forms.SB
{
    /// <summary>
    /// 这是报表查询界面
    /// </summary>
    public partial class frmOD_WQ_WQSJCXNew : Form, IMessageFilter
    {
        #region 加载数据的方法
        /// <summary>
        /// Loads stored values into a two-sided sheet whose rows 5 to 38 carry a number in column 1
        /// (left half) and column 5 (right half), with 924 passed to GetModel. Entries are matched
        /// by the number written in the sheet rather than by list position, so the order in which
        /// GetModelList returns them does not matter.
        /// </summary>
        private void LoadCW_YBQY_ZCFZ(SheetView sv)
        {
            // CW_YJNBZ picks which span text nsrq receives: 1 from the first picker, 2 the season
            // span, 3 the year span, and any other value leaves it empty. shuiqi comes from
            // GetShuiQi in every branch, so the record lookup below does not vary with this value.
            int yearmoth = PublicInfo.Sys_Comp.CW_YJNBZ;
            string shuiqi = null;
            string nsrq = string.Empty;
            switch (yearmoth)
            {
                case 1://月报
                    shuiqi = GetShuiQi();
                    nsrq = GetSpanStringByPick1();
                    break;
                case 2://季报
                    shuiqi = GetShuiQi();
                    nsrq = OD_SB_Date.SeasonSpanString;
                    break;
                case 3://年报
                    shuiqi = GetShuiQi();
                    nsrq = OD_SB_Date.YearSpanString;
                    break;
                default:
                    shuiqi = GetShuiQi();
                    break;
            }
            // The header goes to fpSpread1.ActiveSheet, not to sv, so header and values only share
            // a sheet when sv is the active one. The dates shown come from the two date pickers,
            // not from shuiqi, and the taxpayer name goes to row 2 column 4 in this layout.
            this.fpSpread1.ActiveSheet.Cells[2, 0].Text = string.Format("税款所属期：{0} 至 {1}", this.dateTimePicker1.Value.ToString("yyyy年MM月dd日"), this.dateTimePicker2.Value.ToString("yyyy年MM月dd日"));
            this.fpSpread1.ActiveSheet.Cells[3, 0].Text = "纳税人识别号:" + PublicInfo.Sys_Comp.NSRSBH.ToString();
            this.fpSpread1.ActiveSheet.Cells[2, 4].Text = "纳税人名称:" + PublicInfo.Sys_Comp.NSRMC.ToString();
            // The lookup key is taxpayer number, the report number 924 and shuiqi. A null result
            // sends control to the else branch, which only sets the toolbar state and leaves every
            // cell of sv as it was.
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 924, shuiqi);
            //已经申报了
            if (bsy != null)
            {
                //如果是已审核的， 则只能查看
                if (bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    // The handler is called directly after each Checked assignment, with null
                    // sender and null event arguments.
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // The filter text is built by concatenating BXH, and all detail entries of the
                // record come back in one call.
                IList<OD_CW_YBQY_Zcfzb> list = BLLInstance.CreateOD_CW_YBQY_Zcfzb().GetModelList("BXH=" + bsy.BXH);
                // i runs 0 to 33, covering sheet rows 5 to 38. For example, if row 7 column 1
                // reads "3", the entry with LC 3 puts QMYE in column 2 and NCYE in column 3 of row
                // 7. Because each match overwrites the cells, the last entry in the list wins when
                // several share an LC.
                for (int i = 0; i <= 33; i++)
                {
                    int rowindex1 = OD_DataConvert.GetInt32FromCellText(sv.Cells[i + 5, 1].Text);
                    for (int j = 0; j < list.Count; j++)
                    {
                        if (list[j].LC == rowindex1)
                        {
                            // Only column 2 is tested for "--"; when it is clear, both column 2
                            // and column 3 are overwritten.
                            if (!sv.Cells[i + 5, 2].Text.Contains("--"))
                            {
                                sv.Cells[i + 5, 2].Text = list[j].QMYE.ToString();
                                sv.Cells[i + 5, 3].Text = list[j].NCYE.ToString();
                            }
                        }
                    }
                }
                // The same pass for the right half: the number comes from column 5, values go to
                // columns 6 and 7, and the guard looks at column 6 only.
                for (int i = 0; i <= 33; i++)
                {
                    int rowindex1 = OD_DataConvert.GetInt32FromCellText(sv.Cells[i + 5, 5].Text);
                    for (int j = 0; j < list.Count; j++)
                    {
                        if (list[j].LC == rowindex1)
                        {
                            if (!sv.Cells[i + 5, 6].Text.Contains("--"))
                            {
                                sv.Cells[i + 5, 6].Text = list[j].QMYE.ToString();
                                sv.Cells[i + 5, 7].Text = list[j].NCYE.ToString();
                            }
                        }
                    }
                }
            }
            else
            {
                // With no stored record, Checked is set to true, the same state used when SFGSJY
                // is 1.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        /// <summary>
        /// Loads the 923 record, placing each entry on row LC + 5 by its own LC rather than by a
        /// number read from the sheet.
        /// </summary>
        private void LoadCW_YBQY_XJLL(SheetView sv)
        {
            int yearmoth = PublicInfo.Sys_Comp.CW_YJNBZ;
            string shuiqi = null;
            string nsrq = string.Empty;
            switch (yearmoth)
            {
                case 1://月报
                    shuiqi = GetShuiQi();
                    nsrq = GetSpanStringByPick1();
                    break;
                case 2://季报
                    shuiqi = GetShuiQi();
                    nsrq = OD_SB_Date.SeasonSpanString;
                    break;
                case 3://年报
                    shuiqi = GetShuiQi();
                    nsrq = OD_SB_Date.YearSpanString;
                    break;
                default:
                    shuiqi = GetShuiQi();
                    break;
            }
            this.fpSpread1.ActiveSheet.Cells[2, 0].Text = string.Format("税款所属期：{0} 至 {1}", this.dateTimePicker1.Value.ToString("yyyy年MM月dd日"), this.dateTimePicker2.Value.ToString("yyyy年MM月dd日"));
            this.fpSpread1.ActiveSheet.Cells[3, 0].Text = "纳税人识别号:" + PublicInfo.Sys_Comp.NSRSBH.ToString();
            // This layout writes no taxpayer name header, only period and taxpayer number.
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 923, shuiqi);
            //已经申报了
            if (bsy != null)
            {
                //如果是已审核的， 则只能查看
                if (bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_CW_YBQY_Xjllb> list = BLLInstance.CreateOD_CW_YBQY_Xjllb().GetModelList("BXH=" + bsy.BXH);
                // The loop stops after 38 entries even if more are returned. For example, an entry
                // with LC 1 lands on row 6, taking BQJE in column 2 and SNJE in column 3. Each
                // column has its own "--" test, so a dash in one cell does not block the other.
                for (int i = 0; i < list.Count; i++)
                {
                    if (i >= 38)
                        break;
                    if (!sv.Cells[list[i].LC + 5, 2].Text.Contains("--"))
                        sv.Cells[list[i].LC + 5, 2].Text = list[i].BQJE.ToString();
                    if (!sv.Cells[list[i].LC + 5, 3].Text.Contains("--"))
                        sv.Cells[list[i].LC + 5, 3].Text = list[i].SNJE.ToString();
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        /// <summary>
        /// Loads the 922 record into a wide grid. Each entry fills row LC + 5: columns 2 to 8 from
        /// BN1, BN2, BN3, BnQtzhsy, BN4, BN5, BN6, and columns 9 to 15 from SN1, SN2, SN3,
        /// SnQtzhsy, SN4, SN5, SN6.
        /// </summary>
        private void LoadCW_YBQY_QYBD(SheetView sv)
        {
            int yearmoth = PublicInfo.Sys_Comp.CW_YJNBZ;
            string shuiqi = null;
            string nsrq = string.Empty;
            switch (yearmoth)
            {
                case 1://月报
                    shuiqi = GetShuiQi();
                    nsrq = GetSpanStringByPick1();
                    break;
                case 2://季报
                    shuiqi = GetShuiQi();
                    nsrq = OD_SB_Date.SeasonSpanString;
                    break;
                case 3://年报
                    shuiqi = GetShuiQi();
                    nsrq = OD_SB_Date.YearSpanString;
                    break;
                default:
                    shuiqi = GetShuiQi();
                    break;
            }
            this.fpSpread1.ActiveSheet.Cells[2, 0].Text = string.Format("税款所属期：{0} 至 {1}", this.dateTimePicker1.Value.ToString("yyyy年MM月dd日"), this.dateTimePicker2.Value.ToString("yyyy年MM月dd日"));
            this.fpSpread1.ActiveSheet.Cells[3, 0].Text = "纳税人识别号:" + PublicInfo.Sys_Comp.NSRSBH.ToString();
            // Unlike LoadCW_YBQY_ZCFZ, the name header goes to row 2 column 1 here.
            this.fpSpread1.ActiveSheet.Cells[2, 1].Text = "纳税人名称:" + PublicInfo.Sys_Comp.NSRMC.ToString();
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 922, shuiqi);
            //已经申报了
            if (bsy != null)
            {
                //如果是已审核的， 则只能查看
                if (bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_CW_YBQY_Syzqybdb> list = BLLInstance.CreateOD_CW_YBQY_Syzqybdb().GetModelList("BXH=" + bsy.BXH);
                // No cap is placed on the number of entries. Each of the fourteen target cells is
                // tested for "--" on its own and skipped individually.
                for (int i = 0; i < list.Count; i++)
                {
                    if (!sv.Cells[list[i].LC + 5, 2].Text.Contains("--"))
                        sv.Cells[list[i].LC + 5, 2].Text = list[i].BN1.ToString();
                    if (!sv.Cells[list[i].LC + 5, 3].Text.Contains("--"))
                        sv.Cells[list[i].LC + 5, 3].Text = list[i].BN2.ToString();
                    if (!sv.Cells[list[i].LC + 5, 4].Text.Contains("--"))
                        sv.Cells[list[i].LC + 5, 4].Text = list[i].BN3.ToString();
                    if (!sv.Cells[list[i].LC + 5, 5].Text.Contains("--"))
                        sv.Cells[list[i].LC + 5, 5].Text = list[i].BnQtzhsy.ToString();
                    if (!sv.Cells[list[i].LC + 5, 6].Text.Contains("--"))
                        sv.Cells[list[i].LC + 5, 6].Text = list[i].BN4.ToString();
                    if (!sv.Cells[list[i].LC + 5, 7].Text.Contains("--"))
                        sv.Cells[list[i].LC + 5, 7].Text = list[i].BN5.ToString();
                    if (!sv.Cells[list[i].LC + 5, 8].Text.Contains("--"))
                        sv.Cells[list[i].LC + 5, 8].Text = list[i].BN6.ToString();
                    if (!sv.Cells[list[i].LC + 5, 9].Text.Contains("--"))
                        sv.Cells[list[i].LC + 5, 9].Text = list[i].SN1.ToString();
                    if (!sv.Cells[list[i].LC + 5, 10].Text.Contains("--"))
                        sv.Cells[list[i].LC + 5, 10].Text = list[i].SN2.ToString();
                    if (!sv.Cells[list[i].LC + 5, 11].Text.Contains("--"))
                        sv.Cells[list[i].LC + 5, 11].Text = list[i].SN3.ToString();
                    if (!sv.Cells[list[i].LC + 5, 12].Text.Contains("--"))
                        sv.Cells[list[i].LC + 5, 12].Text = list[i].SnQtzhsy.ToString();
                    if (!sv.Cells[list[i].LC + 5, 13].Text.Contains("--"))
                        sv.Cells[list[i].LC + 5, 13].Text = list[i].SN4.ToString();
                    if (!sv.Cells[list[i].LC + 5, 14].Text.Contains("--"))
                        sv.Cells[list[i].LC + 5, 14].Text = list[i].SN5.ToString();
                    if (!sv.Cells[list[i].LC + 5, 15].Text.Contains("--"))
                        sv.Cells[list[i].LC + 5, 15].Text = list[i].SN6.ToString();
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        //这个函数的作用是：检查数据库中是否已经存在该报表数据，
        //如果存在的话，那么直接将数据库中的数据显示
        private void LoadCW_XQY_ZCFZ(SheetView sv)
        {
            int yearmoth = PublicInfo.Sys_Comp.CW_YJNBZ;
            string shuiqi = null;
            string nsrq = string.Empty;
            switch (yearmoth)
            {
                case 1://月报
                    shuiqi = GetShuiQi();
                    nsrq = GetSpanStringByPick1();
                    break;
                case 2://季报
                    shuiqi = GetShuiQi();
                    nsrq = OD_SB_Date.SeasonSpanString;
                    break;
                case 3://年报
                    shuiqi = GetShuiQi();
                    nsrq = OD_SB_Date.YearSpanString;
                    break;
                default:
                    shuiqi = GetShuiQi();
                    break;
            }
            this.fpSpread1.ActiveSheet.Cells[2, 0].Text = string.Format("税款所属期：{0} 至 {1}", this.dateTimePicker1.Value.ToString("yyyy年MM月dd日"), this.dateTimePicker2.Value.ToString("yyyy年MM月dd日"));
            this.fpSpread1.ActiveSheet.Cells[3, 0].Text = "纳税人识别号:" + PublicInfo.Sys_Comp.NSRSBH.ToString();
            // Same period and header steps as the other loaders, with 913 as the report number for
            // the lookup.
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 913, shuiqi);
            //已经申报了
            if (bsy != null)
            {
                //如果是已审核的， 则只能查看
                if (bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_CW_XQY_Zcfzb> list = BLLInstance.CreateOD_CW_XQY_Zcfzb().GetModelList("BXH=" + bsy.BXH);
                // The scan covers sheet rows 6 to 36 and reads numbers from columns 1 and 5 in one
                // pass, testing every entry against both. For example, row 10 with "4" in column 1
                // and "35" in column 5 takes QMYE and NCYE from the LC 4 entry on the left and the
                // LC 35 entry on the right. No "--" test is made here, so a matching entry always
                // overwrites its two cells.
                for (int i = 6; i <= 36; i++)
                {
                    int rowindex1 = OD_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                    int rowindex2 = OD_DataConvert.GetInt32FromCellText(sv.Cells[i, 5].Text);
                    for (int j = 0; j < list.Count; j++)
                    {
                        if (list[j].LC == rowindex1)
                        {
                            sv.Cells[i, 2].Text = list[j].QMYE.ToString();
                            sv.Cells[i, 3].Text = list[j].NCYE.ToString();
                        }
                        if (list[j].LC == rowindex2)
                        {
                            sv.Cells[i, 6].Text = list[j].QMYE.ToString();
                            sv.Cells[i, 7].Text = list[j].NCYE.ToString();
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
        /// Loads the 911 record with a row offset of 4 rather than 5. For example, an entry with LC
        /// 1 fills row 5, putting BQJE in column 2 and SNJE in column 3, unless a cell shows "--".
        /// </summary>
        private void LoadCW_XQY_LRB(SheetView sv)
        {
            int yearmoth = PublicInfo.Sys_Comp.CW_YJNBZ;
            string shuiqi = null;
            string nsrq = string.Empty;
            switch (yearmoth)
            {
                case 1://月报
                    shuiqi = GetShuiQi();
                    nsrq = GetSpanStringByPick1();
                    break;
                case 2://季报
                    shuiqi = GetShuiQi();
                    nsrq = OD_SB_Date.SeasonSpanString;
                    break;
                case 3://年报
                    shuiqi = GetShuiQi();
                    nsrq = OD_SB_Date.YearSpanString;
                    break;
                default:
                    shuiqi = GetShuiQi();
                    break;
            }
            this.fpSpread1.ActiveSheet.Cells[2, 0].Text = string.Format("税款所属期：{0} 至 {1}", this.dateTimePicker1.Value.ToString("yyyy年MM月dd日"), this.dateTimePicker2.Value.ToString("yyyy年MM月dd日"));
            this.fpSpread1.ActiveSheet.Cells[3, 0].Text = "纳税人识别号:" + PublicInfo.Sys_Comp.NSRSBH.ToString();
            // No cap is applied to the entry count, and each value cell is guarded separately.
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 911, shuiqi);
            //已经申报了
            if (bsy != null)
            {
                //如果是已审核的， 则只能查看
                if (bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_CW_XQY_Lrb> list = BLLInstance.CreateOD_CW_XQY_Lrb().GetModelList("BXH=" + bsy.BXH);
                for (int i = 0; i < list.Count; i++)
                {
                    if (!sv.Cells[list[i].LC + 4, 2].Text.Contains("--"))
                        sv.Cells[list[i].LC + 4, 2].Text = list[i].BQJE.ToString();
                    if (!sv.Cells[list[i].LC + 4, 3].Text.Contains("--"))
                        sv.Cells[list[i].LC + 4, 3].Text = list[i].SNJE.ToString();
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        /// <summary>
        /// Loads the 912 record into three bands with different row offsets. Which offset an entry
        /// gets depends on its position in the returned list, not on its LC.
        /// </summary>
        private void LoadCW_XQY_XJLL(SheetView sv)
        {
            int yearmoth = PublicInfo.Sys_Comp.CW_YJNBZ;
            string shuiqi = null;
            string nsrq = string.Empty;
            switch (yearmoth)
            {
                case 1://月报
                    shuiqi = GetShuiQi();
                    nsrq = GetSpanStringByPick1();
                    break;
                case 2://季报
                    shuiqi = GetShuiQi();
                    nsrq = OD_SB_Date.SeasonSpanString;
                    break;
                case 3://年报
                    shuiqi = GetShuiQi();
                    nsrq = OD_SB_Date.YearSpanString;
                    break;
                default:
                    shuiqi = GetShuiQi();
                    break;
            }
            this.fpSpread1.ActiveSheet.Cells[2, 0].Text = string.Format("税款所属期：{0} 至 {1}", this.dateTimePicker1.Value.ToString("yyyy年MM月dd日"), this.dateTimePicker2.Value.ToString("yyyy年MM月dd日"));
            this.fpSpread1.ActiveSheet.Cells[3, 0].Text = "纳税人识别号:" + PublicInfo.Sys_Comp.NSRSBH.ToString();
            // Same lookup pattern as the other loaders, keyed on 912 and shuiqi.
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 912, shuiqi);
            //已经申报
            if (bsy != null)
            {
                //如果是已审核的， 则只能查看
                if (bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_CW_XQY_Xjllb> list = BLLInstance.CreateOD_CW_XQY_Xjllb().GetModelList("BXH=" + bsy.BXH);
                // Entries 0 to 6 use LC + 5, entries 7 to 12 use LC + 6, and entries 13 to 21 use
                // LC + 7. For example, list[7] with LC 8 lands on row 14, and list[13] with LC 14
                // lands on row 21.
                for (int i = 0; i <= 6; i++)
                {
                    // Each band checks the count first, so a short list ends the band early and
                    // later bands break at once. Entries past index 21 are never written.
                    if (i >= list.Count)
                        break;
                    if (!sv.Cells[list[i].LC + 5, 2].Text.Contains("--"))
                        sv.Cells[list[i].LC + 5, 2].Text = list[i].BQJE.ToString();
                    if (!sv.Cells[list[i].LC + 5, 3].Text.Contains("--"))
                        sv.Cells[list[i].LC + 5, 3].Text = list[i].SNJE.ToString();
                }
                for (int i = 7; i <= 12; i++)
                {
                    if (i >= list.Count)
                        break;
                    if (!sv.Cells[list[i].LC + 6, 2].Text.Contains("--"))
                        sv.Cells[list[i].LC + 6, 2].Text = list[i].BQJE.ToString();
                    if (!sv.Cells[list[i].LC + 6, 3].Text.Contains("--"))
                        sv.Cells[list[i].LC + 6, 3].Text = list[i].SNJE.ToString();
                }
                for (int i = 13; i <= 21; i++)
                {
                    if (i >= list.Count)
                        break;
                    if (!sv.Cells[list[i].LC + 7, 2].Text.Contains("--"))
                        sv.Cells[list[i].LC + 7, 2].Text = list[i].BQJE.ToString();
                    if (!sv.Cells[list[i].LC + 7, 3].Text.Contains("--"))
                        sv.Cells[list[i].LC + 7, 3].Text = list[i].SNJE.ToString();
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        /// <summary>
        /// Loads the 991 record. Unlike the statement loaders, it writes the span text nsrq into
        /// row 1 column 0 and writes no taxpayer header cells.
        /// </summary>
        private void LoadCW_Chpl(SheetView sv)
        {
            string shuiqi = string.Empty;
            string nsrq = string.Empty; ;
            // QYDM 23 forces the yearly span whatever CW_YJNBZ says. Otherwise CW_YJNBZ picks
            // month, season or year, and any other value falls back to the monthly span from the
            // first picker, so nsrq is never left empty here.
            if (PublicInfo.Sys_Comp.QYDM == 23)
            {
                nsrq = OD_SB_Date.YearSpanString;
                shuiqi = GetShuiQi();
            }
            else
            {
                switch (PublicInfo.Sys_Comp.CW_YJNBZ)
                {
                    case 1:
                        nsrq = GetSpanStringByPick1();
                        shuiqi = GetShuiQi();
                        break;
                    case 2:
                        nsrq = OD_SB_Date.SeasonSpanString;
                        shuiqi = GetShuiQi();
                        break;
                    case 3:
                        nsrq = OD_SB_Date.YearSpanString;
                        shuiqi = GetShuiQi();
                        break;
                    default:
                        nsrq = GetSpanStringByPick1();
                        shuiqi = GetShuiQi();
                        break;
                }
            }
            // The span chosen above is shown as-is on the active sheet. It is written before the
            // lookup, so it appears even when no record is stored.
            this.fpSpread1.ActiveSheet.Cells[1, 0].Text = nsrq;

            // The lookup key is taxpayer number, 991 and the shuiqi chosen above.
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 991, shuiqi);
            //纳税人已经存在申报表格
            if (bsy != null)
            {
                //如果是已审核的， 则只能查看
                if (bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_CW_FZ_Chpl> list = BLLInstance.CreateOD_CW_FZ_Chpl().GetModelList("BXH=" + bsy.BXH);
                // At most 6 entries are written. Each goes to row LC + 2, with QMZMYE, QMSJ and CE
                // in columns 1 to 3, so an entry with LC 1 fills row 3.
                for (int i = 0; i < list.Count; i++)
                {
                    if (i >= 6)
                        break;
                    if (!sv.Cells[list[i].LC + 2, 1].Text.Contains("--"))
                        sv.Cells[list[i].LC + 2, 1].Text = list[i].QMZMYE.ToString();
                    if (!sv.Cells[list[i].LC + 2, 2].Text.Contains("--"))
                        sv.Cells[list[i].LC + 2, 2].Text = list[i].QMSJ.ToString();
                    if (!sv.Cells[list[i].LC + 2, 3].Text.Contains("--"))
                        sv.Cells[list[i].LC + 2, 3].Text = list[i].CE.ToString();
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        /// <summary>
        /// Loads the 992 record with the same period choice, span header and LC + 2 row layout as
        /// LoadCW_Chpl.
        /// </summary>
        private void LoadCW_Dqtzpl(SheetView sv)
        {
            string shuiqi = string.Empty;
            string nsrq = string.Empty;
            if (PublicInfo.Sys_Comp.QYDM == 23)
            {
                //企业类型是小企业会计准则的话，只能是年报
                nsrq = OD_SB_Date.YearSpanString;
                shuiqi = GetShuiQi();
            }
            else
            {
                switch (PublicInfo.Sys_Comp.CW_YJNBZ)
                {
                    case 1:
                        nsrq = GetSpanStringByPick1();
                        shuiqi = GetShuiQi();
                        break;
                    case 2:
                        nsrq = OD_SB_Date.SeasonSpanString;
                        shuiqi = GetShuiQi();
                        break;
                    case 3:
                        nsrq = OD_SB_Date.YearSpanString;
                        shuiqi = GetShuiQi();
                        break;
                    default:
                        nsrq = GetSpanStringByPick1();
                        shuiqi = GetShuiQi();
                        break;
                }
            }
            this.fpSpread1.ActiveSheet.Cells[1, 0].Text = nsrq;

            // On a null result, the only changes are the span text in row 1 column 0 and the
            // toolbar state.
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 992, shuiqi);
            if (bsy != null)
            {
                //如果是已审核的， 则只能查看
                if (bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_CW_FZ_Dqtzp> list = BLLInstance.CreateOD_CW_FZ_Dqtzp().GetModelList("BXH=" + bsy.BXH);
                // Unlike LoadCW_Chpl, no entry cap is applied. Each entry fills row LC + 2,
                // columns 1 to 3, from QMZMYE, QMSJ and CE, skipping any cell that shows "--".
                for (int i = 0; i < list.Count; i++)
                {
                    if (!sv.Cells[list[i].LC + 2, 1].Text.Contains("--"))
                        sv.Cells[list[i].LC + 2, 1].Text = list[i].QMZMYE.ToString();
                    if (!sv.Cells[list[i].LC + 2, 2].Text.Contains("--"))
                        sv.Cells[list[i].LC + 2, 2].Text = list[i].QMSJ.ToString();
                    if (!sv.Cells[list[i].LC + 2, 3].Text.Contains("--"))
                        sv.Cells[list[i].LC + 2, 3].Text = list[i].CE.ToString();
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        /// <summary>
        /// Loads the 993 record with the same QYDM check, span header and LC + 2 row layout as
        /// LoadCW_Chpl and LoadCW_Dqtzpl.
        /// </summary>
        private void LoadCW_Gdzcpl(SheetView sv)
        {
            string shuiqi = string.Empty;
            string nsrq = string.Empty; ;
            if (PublicInfo.Sys_Comp.QYDM == 23)
            {
                nsrq = OD_SB_Date.YearSpanString;
                shuiqi = GetShuiQi();
            }
            else
            {
                switch (PublicInfo.Sys_Comp.CW_YJNBZ)
                {
                    case 1:
                        nsrq = GetSpanStringByPick1();
                        shuiqi = GetShuiQi();
                        break;
                    case 2:
                        nsrq = OD_SB_Date.SeasonSpanString;
                        shuiqi = GetShuiQi();
                        break;
                    case 3:
                        nsrq = OD_SB_Date.YearSpanString;
                        shuiqi = GetShuiQi();
                        break;
                    default:
                        nsrq = GetSpanStringByPick1();
                        shuiqi = GetShuiQi();
                        break;
                }
            }
            this.fpSpread1.ActiveSheet.Cells[1, 0].Text = nsrq;

            // The lookup uses 993 with the same taxpayer number and shuiqi as above.
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 993, shuiqi);
            if (bsy != null)
            {
                //如果是已审核的， 则只能查看
                if (bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_CW_FZ_Gdzcpl> list = BLLInstance.CreateOD_CW_FZ_Gdzcpl().GetModelList("BXH=" + bsy.BXH);
                // Columns 1 to 3 take YJ, LJZJ and QMZMJZ. For example, an entry with LC 4 fills
                // row 6. No entry cap is applied.
                for (int i = 0; i < list.Count; i++)
                {
                    if (!sv.Cells[list[i].LC + 2, 1].Text.Contains("--"))
                        sv.Cells[list[i].LC + 2, 1].Text = list[i].YJ.ToString();
                    if (!sv.Cells[list[i].LC + 2, 2].Text.Contains("--"))
                        sv.Cells[list[i].LC + 2, 2].Text = list[i].LJZJ.ToString();
                    if (!sv.Cells[list[i].LC + 2, 3].Text.Contains("--"))
                        sv.Cells[list[i].LC + 2, 3].Text = list[i].QMZMJZ.ToString();
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        #endregion
    }
}
