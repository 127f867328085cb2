/*
 * Loads saved tax-declaration data into FarPoint spreadsheet sheets, one loader per form layout.
 * Each loader writes header text (period span, taxpayer name, sometimes the taxpayer id and a fill
 * date) and looks up a header record by taxpayer id, a tag and the tax period. It sets the shared
 * tsbFormula toggle from that record's SFGSJY flag, or turns it on when no record exists, and runs
 * tsbFormula_CheckedChanged. It then fetches the detail rows linked by the record's BXH and writes
 * their values into cells placed relative to each row's LC. Because most writes are skipped when a
 * cell's current text holds a dash, the sheet's template text must already be in place before a
 * loader runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.Model;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;

namespace Pelbevio.eTax.OnlineDeclare.Forms.SB
{
    public partial class frmOD_WQ_WQSJCXNew : Form, IMessageFilter
    {
        #region 申报相关 增值税一般纳税人
        // 增值税一般纳税人 主表
        private void Load_ZZ_ZB(SheetView sv)
        {
            // The sheet's Tag holds the tag used in the record lookup; the unboxing cast throws if
            // Tag is null or is not a boxed int.
            int tag = (int)sv.Tag;
            var isZB = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, tag, GetShuiQi());
            
            sv.Cells[3, 0].Text = GetSpanStringByPick1();//期间起始
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[1, 0].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            // Uses the saved entry time LRSJ as the fill date when a record exists, and today's
            // date otherwise.
            if (isZB != null)
            {
                sv.Cells[3, 5].Text = string.Format("填表日期：{0}", Convert.ToDateTime(isZB.LRSJ).ToString("yyyy年MM月dd日"));//坑2 税款加载日期要从数据库中再读取一次
            }
            else
            {
                sv.Cells[3, 5].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));//坑2 税款加载日期要从数据库中再读取一次
            }
            if (isZB != null)//zz_hdgj主表
            {
                // Only SFGSJY equal to 1 turns the formula toggle on. The handler is then called
                // directly with null arguments so its logic runs for the state just set.
                if (isZB.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // Detail rows are selected by a filter string built from the record's BXH. Each
                // row's LC picks the sheet row LC + 5, so LC 1 lands on row 6.
                var items = BLLFactory.BLLInstance.CreateOD_ZZ_XGM_ZB().GetModelList("BXH=" + isZB.BXH);
                for (int i = 0; i < items.Count; i++)
                {
                    // A cell whose current text contains "-" is left as it is, so dash cells in
                    // the template are never overwritten. Columns 4 to 7 take BQYSHW, BQYSFW,
                    // LJYSHW and LJYSFW in that order.
                    if (!sv.Cells[items[i].LC + 5, 4].Text.Contains("-"))
                    {
                        sv.Cells[items[i].LC + 5, 4].Text = items[i].BQYSHW.ToString();
                    }
                    if (!sv.Cells[items[i].LC + 5, 5].Text.Contains("-"))
                    {
                        sv.Cells[items[i].LC + 5, 5].Text = items[i].BQYSFW.ToString();
                    }
                    if (!sv.Cells[items[i].LC + 5, 6].Text.Contains("-"))
                    {
                        sv.Cells[items[i].LC + 5, 6].Text = items[i].LJYSHW.ToString();
                    }
                    if (!sv.Cells[items[i].LC + 5, 7].Text.Contains("-"))
                    {
                        sv.Cells[items[i].LC + 5, 7].Text = items[i].LJYSFW.ToString();
                    }
                }
            }
            else
            {
                // With no saved record the formula toggle is always switched on.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            // Runs whether or not a record was found. "01" locks column 5 and "02" locks column 4
            // over rows 6 to 27 and shades those cells light grey; any other value leaves both
            // columns editable.
            var value = new OD_SB_Config().GetValue(EnumOD_SB_Config.增值税主表0真或7假公式用哪个);
            if (value == "01")
            {
                for (int i = 6; i <= 27; i++)
                {
                    sv.Cells[i, 5].Locked = true;
                    sv.Cells[i, 5].BackColor = Color.FromArgb(238, 238, 238);
                }
            }
            else if (value == "02")
            {
                for (int i = 6; i <= 27; i++)
                {
                    sv.Cells[i, 4].Locked = true;
                    sv.Cells[i, 4].BackColor = Color.FromArgb(238, 238, 238);
                }
            }
        }
        // 增值税一般纳税人 附表01
        private void Load_ZZ_FB01(SheetView sv)
        {
            // Like Load_ZZ_ZB, the lookup uses the sheet's Tag. The period header then depends on
            // ZZ_XGMLX: 20 writes the month span, 30 the season span, and any other value leaves
            // cell [1,0] unchanged.
            int tag = (int)sv.Tag;
            var isFB = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, tag, GetShuiQi());
            if (PublicInfo.Sys_Comp.ZZ_XGMLX == 20)
            {
                sv.Cells[1, 0].Text = OD_SB_Date.MonthSpanString;
            }
            if (PublicInfo.Sys_Comp.ZZ_XGMLX == 30)
            {
                sv.Cells[1, 0].Text = OD_SB_Date.SeasonSpanString;
            }
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            // The fill date goes into cell [1,2] here, not the [3,5] used by the main sheet.
            if (isFB != null)
                sv.Cells[1, 2].Text = string.Format("填表日期：{0}", Convert.ToDateTime(isFB.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[1, 2].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));

            if (isFB != null)//zz_hdgj附表
            {
                if (isFB.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // Each detail row fills four blocks of four cells, in columns 0 to 3, at rows LC +
                // 5, LC + 9, LC + 13 and LC + 17. For LC 1 that gives rows 6, 10, 14 and 18, so
                // one record writes up to sixteen cells.
                var items = BLLFactory.BLLInstance.CreateOD_ZZ_XGM_FB01().GetModelList("BXH=" + isFB.BXH);
                for (int i = 0; i < items.Count; i++)
                {
                    if (!sv.Cells[items[i].LC + 5, 0].Text.Contains("-"))
                    {
                        sv.Cells[items[i].LC + 5, 0].Text = items[i].QCYE.ToString();
                    }
                    if (!sv.Cells[items[i].LC + 5, 1].Text.Contains("-"))
                    {
                        sv.Cells[items[i].LC + 5, 1].Text = items[i].BQFSE.ToString();
                    }
                    if (!sv.Cells[items[i].LC + 5, 2].Text.Contains("-"))
                    {
                        sv.Cells[items[i].LC + 5, 2].Text = items[i].BQKCE1.ToString();
                    }
                    if (!sv.Cells[items[i].LC + 5, 3].Text.Contains("-"))
                    {
                        sv.Cells[items[i].LC + 5, 3].Text = items[i].QMYE.ToString();
                    }

                    // The second block holds QBSR, BQKCE2, HSXSE and BHSXSE four rows below the
                    // first.
                    if (!sv.Cells[items[i].LC + 9, 0].Text.Contains("-"))
                    {
                        sv.Cells[items[i].LC + 9, 0].Text = items[i].QBSR.ToString();
                    }
                    if (!sv.Cells[items[i].LC + 9, 1].Text.Contains("-"))
                    {
                        sv.Cells[items[i].LC + 9, 1].Text = items[i].BQKCE2.ToString();
                    }
                    if (!sv.Cells[items[i].LC + 9, 2].Text.Contains("-"))
                    {
                        sv.Cells[items[i].LC + 9, 2].Text = items[i].HSXSE.ToString();
                    }
                    if (!sv.Cells[items[i].LC + 9, 3].Text.Contains("-"))
                    {
                        sv.Cells[items[i].LC + 9, 3].Text = items[i].BHSXSE.ToString();
                    }

                    // The third and fourth blocks take the L9 to L16 fields, again four rows
                    // apart.
                    if (!sv.Cells[items[i].LC + 13, 0].Text.Contains("-"))
                    {
                        sv.Cells[items[i].LC + 13, 0].Text = items[i].L9Qcye.ToString();
                    }
                    if (!sv.Cells[items[i].LC + 13, 1].Text.Contains("-"))
                    {
                        sv.Cells[items[i].LC + 13, 1].Text = items[i].L10Bqfse.ToString();
                    }
                    if (!sv.Cells[items[i].LC + 13, 2].Text.Contains("-"))
                    {
                        sv.Cells[items[i].LC + 13, 2].Text = items[i].L11Bqkce.ToString();
                    }
                    if (!sv.Cells[items[i].LC + 13, 3].Text.Contains("-"))
                    {
                        sv.Cells[items[i].LC + 13, 3].Text = items[i].L12Qmye.ToString();
                    }
                    if (!sv.Cells[items[i].LC + 17, 0].Text.Contains("-"))
                    {
                        sv.Cells[items[i].LC + 17, 0].Text = items[i].L13Qbhssr.ToString();
                    }
                    if (!sv.Cells[items[i].LC + 17, 1].Text.Contains("-"))
                    {
                        sv.Cells[items[i].LC + 17, 1].Text = items[i].L14Bqkce.ToString();
                    }
                    if (!sv.Cells[items[i].LC + 17, 2].Text.Contains("-"))
                    {
                        sv.Cells[items[i].LC + 17, 2].Text = items[i].L15Hsxse.ToString();
                    }
                    if (!sv.Cells[items[i].LC + 17, 3].Text.Contains("-"))
                    {
                        sv.Cells[items[i].LC + 17, 3].Text = items[i].L16Bhsxse.ToString();
                    }
                }
            }
            else
            {
                // No record: the formula toggle is turned on and no detail cells are touched.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        // 增值税一般纳税人 附表02
        private void Load_ZZ_FB02(SheetView sv)
        {
            int tag = (int)sv.Tag;

            // Every branch assigns GetShuiQi(), so sq is the same period value whatever ZZ_XGMLX
            // holds.
            string sq = GetShuiQi();
            if (PublicInfo.Sys_Comp.ZZ_XGMLX == 20)
            {
                sq = GetShuiQi();
            }
            if (PublicInfo.Sys_Comp.ZZ_XGMLX == 30)
            {
                sq = GetShuiQi();
            }
            if (PublicInfo.Sys_Comp.ZZ_XGMLX == 20)
            {
                sv.Cells[2, 0].Text = OD_SB_Date.MonthSpanString;
            }
            if (PublicInfo.Sys_Comp.ZZ_XGMLX == 30)
            {
                sv.Cells[2, 0].Text = OD_SB_Date.SeasonSpanString;
            }
            sv.Cells[3, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);

            // The lookup runs after the header text is written, so the headers are set even when
            // no record is found.
            var isFB = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, tag, sq);
            if (isFB != null)
            {
                if (isFB.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // Row LC + 5, columns 2 to 6 take QCYE, BQFSE, YDJSE, SJDJSE and QMYE.
                var items = BLLFactory.BLLInstance.CreateOD_ZZ_XGM_FB02().GetModelList("BXH=" + isFB.BXH);
                for (int i = 0; i < items.Count; i++)
                {
                    if (!sv.Cells[items[i].LC + 5, 2].Text.Contains("-"))
                    {
                        sv.Cells[items[i].LC + 5, 2].Text = items[i].QCYE.ToString();
                    }
                    if (!sv.Cells[items[i].LC + 5, 3].Text.Contains("-"))
                    {
                        sv.Cells[items[i].LC + 5, 3].Text = items[i].BQFSE.ToString();
                    }
                    if (!sv.Cells[items[i].LC + 5, 4].Text.Contains("-"))
                    {
                        sv.Cells[items[i].LC + 5, 4].Text = items[i].YDJSE.ToString();
                    }
                    if (!sv.Cells[items[i].LC + 5, 5].Text.Contains("-"))
                    {
                        sv.Cells[items[i].LC + 5, 5].Text = items[i].SJDJSE.ToString();
                    }
                    if (!sv.Cells[items[i].LC + 5, 6].Text.Contains("-"))
                    {
                        sv.Cells[items[i].LC + 5, 6].Text = items[i].QMYE.ToString();
                    }
                }
                // Ends any cell edit still active on the spread control, and only after every
                // detail value has been written.
                fpSpread1.StopCellEditing();
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        // 小规模纳税人 六税两费
        private void Load_SB_FLZL6XGM(SheetView sv)
        {
            string sq = GetShuiQi();
            if (PublicInfo.Sys_Comp.ZZ_XGMLX == 20)
            {
                sq = GetShuiQi();
            }
            if (PublicInfo.Sys_Comp.ZZ_XGMLX == 30)
            {
                sq = GetShuiQi();
            }
            // This lookup uses the fixed tag 124 instead of the sheet's Tag.
            OD_BB_BSY od_bb_bsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 124, sq);
            if (PublicInfo.Sys_Comp.ZZ_XGMLX == 20)
            {
                sv.Cells[1, 0].Text = OD_SB_Date.MonthSpanString;
            }
            if (PublicInfo.Sys_Comp.ZZ_XGMLX == 30)
            {
                sv.Cells[1, 0].Text = OD_SB_Date.SeasonSpanString;
            }
            // Unlike the other loaders, the fill date is written before the taxpayer name, into
            // cell [1,4].
            if (od_bb_bsy != null)
                sv.Cells[1, 4].Text = string.Format("填表日期：{0}", Convert.ToDateTime(od_bb_bsy.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[1, 4].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);

            if (od_bb_bsy != null)//六税两费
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
                // Rows are matched with "BXH = " and a spaced filter string. Cells are skipped
                // only when their text contains a double dash "--", not a single "-".
                var items = BLLFactory.BLLInstance.CreateOD_ZZ_FLZL6().GetModelList("BXH = " + od_bb_bsy.BXH);
                for (int i = 0; i < items.Count; i++)
                {
                    // tsbAddLine_6XGM runs once for each record except the first and the last, so
                    // n records call it n - 2 times. For example, four records call it for i = 1
                    // and i = 2.
                    if (i >= 1 && i < items.Count - 1)
                    {
                        tsbAddLine_6XGM();
                    }
                    // The last record writes only column 6 (JE). Every earlier record also fills
                    // columns 0 to 5, at row LC + 3.
                    if (i != items.Count - 1)
                    {
                        if (!sv.Cells[items[i].LC + 3, 0].Text.Contains("--"))
                        {
                            sv.Cells[items[i].LC + 3, 0].Text = items[i].KPFNSRSBH.ToString();
                        }
                        if (!sv.Cells[items[i].LC + 3, 1].Text.Contains("--"))
                        {
                            sv.Cells[items[i].LC + 3, 1].Text = items[i].KPFDWMC.ToString();
                        }
                        if (!sv.Cells[items[i].LC + 3, 2].Text.Contains("--"))
                        {
                            sv.Cells[items[i].LC + 3, 2].Text = items[i].PZZLMC.ToString();
                        }
                        if (!sv.Cells[items[i].LC + 3, 3].Text.Contains("--"))
                        {
                            sv.Cells[items[i].LC + 3, 3].Text = items[i].FPDM.ToString();
                        }
                        if (!sv.Cells[items[i].LC + 3, 4].Text.Contains("--"))
                        {
                            sv.Cells[items[i].LC + 3, 4].Text = items[i].FPHM.ToString();
                        }
                        if (!sv.Cells[items[i].LC + 3, 5].Text.Contains("--"))
                        {
                            sv.Cells[items[i].LC + 3, 5].Text = items[i].FWXMMC.ToString();
                        }
                    }
                    if (!sv.Cells[items[i].LC + 3, 6].Text.Contains("--"))
                    {
                        sv.Cells[items[i].LC + 3, 6].Text = items[i].JE.ToString();
                    }
                    // StopCellEditing runs inside the loop, once after each record is written.
                    fpSpread1.StopCellEditing();
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        // 小规模纳税人 减免明细表
        private void Load_SB_JmxmbXGM(SheetView sv)
        {
            
#region
            // As in Load_ZZ_FB02, sq ends up as GetShuiQi() on every path.
            string sq = GetShuiQi();
            if (PublicInfo.Sys_Comp.ZZ_XGMLX == 20)
            {
                sq = GetShuiQi();
            }
            if (PublicInfo.Sys_Comp.ZZ_XGMLX == 30)
            {
                sq = GetShuiQi();
            }
            if (PublicInfo.Sys_Comp.ZZ_XGMLX == 20)
            {
                sv.Cells[1, 0].Text = OD_SB_Date.MonthSpanString;
            }
            if (PublicInfo.Sys_Comp.ZZ_XGMLX == 30)
            {
                sv.Cells[1, 0].Text = OD_SB_Date.SeasonSpanString;
            }
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            //设置应税明细
            List<string> ysminjmcode = new List<string>() { "0001129902", "0001129914", "0001129917", "0001129924", "0001011604", "0001011605", "0001013602", "0001013603", "0001013604", "0001011705", "0001011805", "0001011808", "0001012716", "0001013605", "0001081520", "0001129932" };
            // Passes a fixed code list to FpSOperater.SetJmCode, anchored at row 7, column 0,
            // under the key "zz_jmmxb_js".
            FpSOperater.SetJmCode(sv, 7, 0, "zz_jmmxb_js", ysminjmcode);
            //设置减免明细
            List<string> jmminjmcode = new List<string>() { "0001129902", "0001129914", "0001129917", "0001129924", "0001013602", "0001013603", "0001013604",
                                                               "0001030302","0001012701","0001012706","0001021902","0001024102","0001024103",
                                                               "0001064204","0001064015","0001064016","0001083910","0001120401","0001121309","0001129901",
                                                               "0001103222","0001045301","0001045302","0001042801","0001042802","0001042803","0001042804"};
            // A second, longer code list goes to SetDonotNeedJmCode at row 14, column 0, under the
            // key "zz_jmmxb_ms".
            FpSOperater.SetDonotNeedJmCode(sv, 14, 0, "zz_jmmxb_ms", jmminjmcode);
#endregion
            OD_BB_BSY od_BB_BSY = null;
            OD_BB_BSY od_BB_BSY_123 = null;
            // The data record is looked up with tag 123. If that is missing, tag 114 is tried. If
            // both are missing the method returns early, before the formula toggle is touched.
            od_BB_BSY = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 123, sq);
            if (od_BB_BSY == null)//说明是123 减免表
            {//壹般说两个不为空只跟其中一个有关系
                od_BB_BSY_123 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 114, sq);
                if (od_BB_BSY_123 == null)
                    return;
            }
            // When only the tag-114 record exists, control falls to the else branch, which just
            // turns the formula toggle on.
            if (od_BB_BSY != null)
            {
                int jmcount = 0;//定义减免信息的总行数
                var jmItems = BLLFactory.BLLInstance.CreateOD_ZZ_Com_Jmmxb().GetModelList("BXH = " + od_BB_BSY.BXH);
                // When the BXH query returns no rows, nothing more is done: no rows are added, no
                // cells are filled and the toggle keeps its prior state.
                if (jmItems.Count > 0)//如果有表xh 说明由数据库的历史数据
                {
                    int ysrows = 0;
                    int jmrows = 0;
                    // This second lookup uses OD_SB_Date.MonthString rather than sq. Rows are
                    // inserted only when it finds nothing and the active sheet of fpSpread1 (not
                    // necessarily sv) has exactly 15 rows.
                    OD_BB_BSY bbobj = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 114, OD_SB_Date.MonthString);
                    bool addRows = bbobj == null && fpSpread1.ActiveSheet.RowCount == 15;//这证明没有申报主表，是小规模。
                    {
                        //如果保存模版是59，说明之前保存小规模主表是复制小规模。就应该统计正常的数据
                        //如果申报税种里面不包含小规模申报主表003，则为复制的表格--
                        for (int i = 0; i < jmItems.Count; i++)
                        {
                            // ysrows counts rows with JmType "0" and jmrows counts rows with
                            // JmType "1". Both counts are taken even when addRows is false,
                            // because the fill code below uses them.
                            var jmType = jmItems[i].JmType.ToString();
                            if (jmType.Equals("0"))
                            {
                                ysrows++;
                            }
                        }
                        // Inserts ysrows - 2 rows, each just before the row
                        // GetJmmxbRg2RowStartXGM() - 1 and formatted by copying the row above
                        // across all columns. For example, ysrows 5 adds 3 rows; ysrows 2 or fewer
                        // adds none.
                        for (int i = 0; addRows && i < ysrows - 2; i++)
                        {
                            sv.AddRows(GetJmmxbRg2RowStartXGM() - 1, 1);//减免信息行数默认从11-15  16-17   增加一行则sv.AddRows(15, 1); 即15-19   18-19
                            sv.CopyRange(GetJmmxbRg2RowStartXGM() - 1, 0, GetJmmxbRg2RowStartXGM() - 2, 0, 1, sv.ColumnCount, false);
                        }
                        for (int i = 0; i < jmItems.Count; i++)
                        {
                            var jmType = jmItems[i].JmType.ToString();
                            if (jmType.Equals("1"))
                            {
                                jmrows++;
                            }
                        }
                        // Inserts jmrows - 4 rows before the sheet's last row, each copied from
                        // the row above it. For example, jmrows 6 adds 2 rows.
                        for (int i = 0; addRows && i < jmrows - 4; i++)
                        {
                            sv.AddRows(sv.RowCount - 1, 1);
                            sv.CopyRange(sv.RowCount - 1, 0, sv.RowCount - 2, 0, 1, sv.ColumnCount, false);
                        }
                    }

                    // A JmType "0" row at list index i goes to sheet row 6 + i with sequence
                    // number i + 1. Index 2, for example, lands on row 8 with sequence "3".
                    // Because the position uses the overall list index, these rows are placed
                    // contiguously only when they come before the JmType "1" rows.
                    for (int i = 0; i < jmItems.Count; i++)
                    {
                        var jmType = jmItems[i].JmType.ToString();
                        if (jmType.Equals("0"))//第一行表示合计
                        {
                            var mc = OD_BB_ComLstOpr.GetComLstNameByCode(jmItems[i].JmxzDM.ToString());
                            // Index 0 is skipped entirely, so the first list entry is never
                            // written to the sheet.
                            if (i == 0)
                            {//如果是0就表示合计暂时不用管
                            }
                            else
                            {
                                // Column 0 shows the code alone when the lookup returns an empty
                                // name, and otherwise the code, a space and the name.
                                if (mc.Equals(""))
                                {
                                    sv.Cells[6 + i, 0].Text = jmItems[i].JmxzDM.ToString();
                                }
                                else
                                {
                                    sv.Cells[6 + i, 0].Text = jmItems[i].JmxzDM.ToString() + " " + mc;
                                }
                                sv.Cells[6 + i, 2].Text = (i + 1).ToString();
                                sv.Cells[6 + i, 3].Text = jmItems[i].QCYE + "";
                                sv.Cells[6 + i, 4].Text = jmItems[i].BQFSE + "";
                                sv.Cells[6 + i, 5].Text = jmItems[i].BQYDJSE + "";
                                sv.Cells[6 + i, 6].Text = jmItems[i].BQSJDJSE + "";
                                sv.Cells[6 + i, 7].Text = jmItems[i].QMYE + "";

                            }
                        }
                        else if (jmType.Equals("1"))
                        {
                        }
                    }
                    // The A1-style ranges start at D8/E8, which is 0-based row 7, and end at row 6
                    // + ysrows. For example, ysrows 5 gives SUM(D8:D11), covering the rows filled
                    // for indexes 1 to 4. Only columns 3 and 4 of row 6 get formulas.
                    sv.Cells[6, 3].Formula = string.Format("SUM(D8:D{0})", 6  + ysrows);
                    sv.Cells[6, 4].Formula = string.Format("SUM(E8:E{0})", 6  + ysrows);
                    // JmType "1" rows are read at list index ysrows + i, which assumes they follow
                    // all the JmType "0" rows. When ysrows is 1 they go to sheet row 10 + ysrows +
                    // i, so i = 1 lands on row 12.
                    if (ysrows == 1)
                    {
                        for (int i = 0; i < jmrows; i++)
                        {
                            if (i == 0)
                            {//如果是0就表示合计暂时不用管
                            }
                            else if (i == 1)
                            {
                                // The second and third entries (i = 1 and i = 2) keep only QCYE in
                                // column 3. Columns 4 to 7 are set to "--", which the dash checks
                                // used elsewhere treat as cells not to overwrite.
                                sv.Cells[10  + ysrows + i, 3].Text = jmItems[ysrows + i].QCYE + "";
                                sv.Cells[10  + ysrows + i, 4].Text = "--";
                                sv.Cells[10  + ysrows + i, 5].Text = "--";
                                sv.Cells[10  + ysrows + i, 6].Text = "--";
                                sv.Cells[10  + ysrows + i, 7].Text = "--";
                            }
                            else if (i == 2)
                            {
                                sv.Cells[10  + ysrows + i, 3].Text = jmItems[ysrows + i].QCYE + "";
                                sv.Cells[10  + ysrows + i, 4].Text = "--";
                                sv.Cells[10  + ysrows + i, 5].Text = "--";
                                sv.Cells[10  + ysrows + i, 6].Text = "--";
                                sv.Cells[10  + ysrows + i, 7].Text = "--";
                            }
                            else
                            {
                                // From i = 3 on, each entry gets its code and name, sequence i + 1
                                // and the five amount columns.
                                var mc = OD_BB_ComLstOpr.GetComLstNameByCode(jmItems[i + ysrows].JmxzDM.ToString());
                                if (mc.Equals(""))
                                {
                                    sv.Cells[10  + ysrows + i, 0].Text = jmItems[ysrows + i].JmxzDM.ToString();
                                }
                                else
                                {
                                    sv.Cells[10  + ysrows + i, 0].Text = jmItems[ysrows + i].JmxzDM.ToString() + " " + mc;
                                }
                                sv.Cells[10  + ysrows + i, 2].Text = (i + 1).ToString();
                                sv.Cells[10  + ysrows + i, 3].Text = jmItems[ysrows + i].QCYE + "";
                                sv.Cells[10  + ysrows + i, 4].Text = jmItems[ysrows + i].BQFSE + "";
                                sv.Cells[10  + ysrows + i, 5].Text = jmItems[ysrows + i].BQYDJSE + "";
                                sv.Cells[10  + ysrows + i, 6].Text = jmItems[ysrows + i].BQSJDJSE + "";
                                sv.Cells[10  + ysrows + i, 7].Text = jmItems[ysrows + i].QMYE + "";
                            }
                        }

                    }
                    else
                    {
                        // For any other ysrows the base row is 9 + ysrows + i, one row higher than
                        // in the branch above. For example, ysrows 3 and i = 3 write list item 6
                        // to row 15 with sequence "4".
                        for (int i = 0; i < jmrows; i++)
                        {
                            if (i == 0)
                            {//如果是0就表示合计暂时不用管
                            }
                            else if (i == 1)
                            {
                                sv.Cells[9  + ysrows + i, 3].Text = jmItems[ysrows + i].QCYE + "";
                                sv.Cells[9  + ysrows + i, 4].Text = "--";
                                sv.Cells[9  + ysrows + i, 5].Text = "--";
                                sv.Cells[9  + ysrows + i, 6].Text = "--";
                                sv.Cells[9  + ysrows + i, 7].Text = "--";
                            }
                            else if (i == 2)
                            {
                                sv.Cells[9  + ysrows + i, 3].Text = jmItems[ysrows + i].QCYE + "";
                                sv.Cells[9  + ysrows + i, 4].Text = "--";
                                sv.Cells[9  + ysrows + i, 5].Text = "--";
                                sv.Cells[9  + ysrows + i, 6].Text = "--";
                                sv.Cells[9  + ysrows + i, 7].Text = "--";
                            }
                            else
                            {
                                var mc = OD_BB_ComLstOpr.GetComLstNameByCode(jmItems[i + ysrows].JmxzDM.ToString());
                                if (mc.Equals(""))
                                {
                                    sv.Cells[9  + ysrows + i, 0].Text = jmItems[ysrows + i].JmxzDM.ToString();
                                }
                                else
                                {
                                    sv.Cells[9  + ysrows + i, 0].Text = jmItems[ysrows + i].JmxzDM.ToString() + " " + mc;
                                }
                                sv.Cells[9  + ysrows + i, 2].Text = (i + 1).ToString();
                                sv.Cells[9  + ysrows + i, 3].Text = jmItems[ysrows + i].QCYE + "";
                                sv.Cells[9  + ysrows + i, 4].Text = jmItems[ysrows + i].BQFSE + "";
                                sv.Cells[9  + ysrows + i, 5].Text = jmItems[ysrows + i].BQYDJSE + "";
                                sv.Cells[9  + ysrows + i, 6].Text = jmItems[ysrows + i].BQSJDJSE + "";
                                sv.Cells[9  + ysrows + i, 7].Text = jmItems[ysrows + i].QMYE + "";
                            }
                        }
                    }
                }
            }
            else
            {
                // Reached when the tag-123 record is missing but the tag-114 record exists; the
                // formula toggle is turned on and no cells are filled.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        #endregion

    }
}
