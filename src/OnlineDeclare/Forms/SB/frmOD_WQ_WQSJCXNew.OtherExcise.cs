/*
 * Fills the spreadsheet sheets of an excise return, form indexes 280 to 285, from records saved
 * for the current taxpayer and period. Each Load_QT_* method, and Load_XF_JmmxbXFSQT, looks up a
 * header record by identification number, form index and period. It writes the period, name,
 * identification number and fill date into rows 1 to 3. It then sets tsbFormula from the saved
 * SFGSJY flag, or switches it on when nothing is saved. Detail records are fetched by the header's
 * BXH and written cell by cell, and AddRows helpers insert extra rows before those rows are
 * written. LoadSQSJ separately copies three YNSE amounts from a saved 280 return into the active
 * sheet.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread;

using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Forms;

using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.Model;

namespace Pelbevio.eTax.OnlineDeclare.Forms.SB
{
    public partial class frmOD_WQ_WQSJCXNew : Form, IMessageFilter
    {
        /// <summary>
        /// 加载其他应税消费品消费税纳税申报表
        /// </summary>
        /// <param name="sv"></param>
        private void Load_QT_NSZB(SheetView sv)
        {
            // The period key comes from GetShuiQi, and under the "30" setting it is fetched again
            // by the same call, so the key used below is the same in both cases.
            string ssqs = GetShuiQi();
            // sbllx holds the online-declare type setting; in this method the value "30" only
            // changes the period text written into row 1.
            string sbllx = new OD_SB_Config().GetValue(EnumOD_SB_Config.申报类型设置_网上申报);
            if (sbllx == "30")
            {
                ssqs = GetShuiQi();
            }
            // Header record for form index 280 of this taxpayer and period; null means nothing is
            // saved, and each later branch depends on that.
            var qt_nssb = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 280, ssqs);
            // Row 1, column 0 holds the period span text; it defaults to GetSpanStringByPick1 and
            // is replaced by OD_SB_Date.SeasonSpanString under "30".
            sv.Cells[1, 0].Text = GetSpanStringByPick1();
            if (sbllx == "30")
            {
                sv.Cells[1, 0].Text = OD_SB_Date.SeasonSpanString;
            }
            // Row 2 carries the taxpayer name in column 0 and the identification number in column
            // 3 on this sheet; the other sheets use other columns for the number.
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[2, 3].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            // The fill date is the saved LRSJ when a header exists and today otherwise, formatted
            // as yyyy年MM月dd日 in both cases.
            if (qt_nssb != null)
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", Convert.ToDateTime(qt_nssb.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            if (qt_nssb != null)
            {
                // An SFGSJY of 1 turns tsbFormula on and any other value turns it off; the handler
                // is then called directly, so its effect is applied whether or not setting Checked
                // raised the event.
                if (qt_nssb.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                // Detail records are fetched by the header's BXH; each record's LC picks its row,
                // at LC + 4, so LC 1 lands on row 5.
                var qt_nssbdetail = BLLFactory.BLLInstance.CreateOD_XF_QT_NSSB().GetModelList("BXH=" + qt_nssb.BXH);
                for (int i = 0; i < qt_nssbdetail.Count; i++)
                {
                    // Extra rows are inserted for indexes 1 to Count - 9, each before the record
                    // at that index is written, so the target row exists. With 10 records only i =
                    // 1 adds a row.
                    if (i >= 1 && i < qt_nssbdetail.Count - 8)
                    {
                        this.AddRows01XFSQT();
                    }
                    // All but the last seven records fill columns 0 to 4 of their row; with 10
                    // records that is indexes 0 to 2. A cell whose text contains "--" keeps its
                    // text.
                    if (i >= 0 && i < qt_nssbdetail.Count - 7)
                    {

                        //产品税目名称
                        if (!sv.Cells[Convert.ToInt32(qt_nssbdetail[i].LC + 4), 0].Text.Contains("--"))
                            sv.Cells[Convert.ToInt32(qt_nssbdetail[i].LC + 4), 0].Text = qt_nssbdetail[i].XFPMC.ToString();
                        //适用税率
                        if (!sv.Cells[Convert.ToInt32(qt_nssbdetail[i].LC + 4), 1].Text.Contains("--"))
                            sv.Cells[Convert.ToInt32(qt_nssbdetail[i].LC + 4), 1].Text = qt_nssbdetail[i].SYSL.ToString();
                        //销售数量
                        if (!sv.Cells[Convert.ToInt32(qt_nssbdetail[i].LC + 4), 2].Text.Contains("--"))
                            sv.Cells[Convert.ToInt32(qt_nssbdetail[i].LC + 4), 2].Text = qt_nssbdetail[i].XSSL.ToString();
                        //销售额
                        if (!sv.Cells[Convert.ToInt32(qt_nssbdetail[i].LC + 4), 3].Text.Contains("--"))
                            sv.Cells[Convert.ToInt32(qt_nssbdetail[i].LC + 4), 3].Text = qt_nssbdetail[i].XSE.ToString();
                        // Column 4 takes the record's YNSE.
                        if (!sv.Cells[Convert.ToInt32(qt_nssbdetail[i].LC + 4), 4].Text.Contains("--"))
                            sv.Cells[Convert.ToInt32(qt_nssbdetail[i].LC + 4), 4].Text = qt_nssbdetail[i].YNSE.ToString();


                    }
                    // Each of the last seven records only writes its YNSE into column 1 of row LC
                    // + 4; with 10 records these are indexes 3 to 9.
                    if (i >= qt_nssbdetail.Count - 7 && i < qt_nssbdetail.Count)
                        if (!sv.Cells[Convert.ToInt32(qt_nssbdetail[i].LC + 4), 1].Text.Contains("--"))
                            sv.Cells[Convert.ToInt32(qt_nssbdetail[i].LC + 4), 1].Text = qt_nssbdetail[i].YNSE.ToString();
                    // Ends any cell edit still open after each record is written.
                    fpSpread1.StopCellEditing();


                }
            }
            else
            {
                // With no saved return, tsbFormula is switched on and the handler is run the same
                // way as in the saved case.
                tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
            // Codes listed by FxOpr under "10102" are sorted ascending, so product rows follow
            // code order.
            var zsxmlist = new ClassLib.FxOpr().GetZspmByZsxm("10102");
            zsxmlist = zsxmlist.OrderBy(o => o).ToList();
            if (qt_nssb == null)
            {
                // Adds one row for each code after the first; with 4 codes, three rows are added.
                for (int i = 0; i < zsxmlist.Count; i++)
                {
                    if (i > 0)
                        AddRows01XFSQT();
                }
            }
            // The code list fills the product rows only when no saved return was loaded.
            if (qt_nssb == null)
            for (int i = 0; i < zsxmlist.Count; i++)
            {
                // Code i goes to row 5 + i, the row a saved record with LC i + 1 would use.
                var dm = zsxmlist[i];
                // A code with no model leaves its row unwritten.
                var mc = BLLInstance.CreateOD_BB_DM_Zspm().GetModelByDM(dm);
                if (mc != null)
                {
                    sv.Cells[5 + i, 0].Text = mc.ZSPMMC;
                    sv.Cells[5 + i, 1].Text = mc.SL.ToString();
                    // The name cell's Tag keeps the whole model, next to the name and rate written
                    // in columns 0 and 1.
                    sv.Cells[5 + i, 0].Tag = mc;
                }
            }
        }

        /// <summary>
        /// 加载上期数据
        /// </summary>
        private void LoadSQSJ()
        {
            // Only delegates to the database-backed loader.
            LoadXfsQTSQSJDb();
        }
        /// <summary>
        /// 其他应税消费品纳税申报表的上期数据，数据来源于库
        /// </summary>
        private void LoadXfsQTSQSJDb()
        {
            // The unboxing cast needs the active sheet's Tag to hold an int; any other value or
            // null throws before the 280 check.
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)fpSpread1.ActiveSheet.Tag == 280)
            {
                // Only form 280 is handled; for any other sheet the method does nothing.
                int fpidx = 280;
                OD_BB_BSY D = null;
                // The period key is OD_SB_Date.MonthStringL, or SeasonStringL under the "30"
                // setting. Here the variable named ssqs holds that setting, not a period.
                string SSQS = OD_SB_Date.MonthStringL;
                string ssqs = new OD_SB_Config().GetValue(EnumOD_SB_Config.申报类型设置_网上申报);
                if (ssqs == "30")
                {
                    SSQS = OD_SB_Date.SeasonStringL;
                }
                D = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, fpidx, SSQS);
                // With no saved header for that period the sheet is left as it is.
                if (D == null)
                {
                    return;
                }

                List<OD_XF_QT_NSSB> qt_nssblist = new List<OD_XF_QT_NSSB>();
                if (D != null)
                {
                    qt_nssblist = BLLFactory.BLLInstance.CreateOD_XF_QT_NSSB().GetModelList("BXH=" + D.BXH.ToString());
                }
                // Every record is checked; records with LC other than 5, 6 or 7 are ignored.
                for (int i = 0; i < qt_nssblist.Count; i++)
                {
                    // LC 5, 6 and 7 go to column 1 of rows 9, 10 and 11, the same LC + 4 mapping
                    // Load_QT_NSZB uses. YNSE.Value throws if one of these records has no YNSE.
                    if (qt_nssblist[i].LC == 5)
                    {
                        sv.Cells[9, 1].Text = qt_nssblist[i].YNSE.Value.ToString();
                    }
                    if (qt_nssblist[i].LC == 6)
                    {
                        sv.Cells[10, 1].Text = qt_nssblist[i].YNSE.Value.ToString();
                    }
                    if (qt_nssblist[i].LC == 7)
                    {
                        sv.Cells[11, 1].Text = qt_nssblist[i].YNSE.Value.ToString();
                    }
                }
            }


        }

        /// <summary>
        /// 加载本期代收代缴税额计算表
        /// </summary>
        /// <param name="sv"></param>
        private void Load_QT_DSDJ(SheetView sv)
        {
            // The period is looked up the same way as in Load_QT_NSZB.
            string ssqs = GetShuiQi();
            string sbllx = new OD_SB_Config().GetValue(EnumOD_SB_Config.申报类型设置_网上申报);
            if (sbllx == "30")
            {
                ssqs = GetShuiQi();
            }
            // Header record for form index 281; null means nothing is saved.
            var qt_dsdjsb = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 281, ssqs);
            // Unlike Load_QT_NSZB, the "30" setting still writes GetSpanStringByPick1 here.
            sv.Cells[1, 0].Text = GetSpanStringByPick1();
            if (sbllx == "30")
            {
                sv.Cells[1, 0].Text = GetSpanStringByPick1();
            }
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            // On this sheet the identification number sits in column 4 of row 2.
            sv.Cells[2, 4].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            if (qt_dsdjsb != null)
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", Convert.ToDateTime(qt_dsdjsb.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            if (qt_dsdjsb != null)
            {
                // SFGSJY sets tsbFormula, and the handler is run directly, as in Load_QT_NSZB.
                if (qt_dsdjsb.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                // Detail records by BXH; each one lands on row LC + 4. Column 0 is skipped when it
                // already contains "合计", and the other columns when they contain "--".
                var qt_dsdjsbdetail = BLLFactory.BLLInstance.CreateOD_XF_QT_BQDSDJSEJSB().GetModelList("BXH=" + qt_dsdjsb.BXH);
                for (int i = 0; i < qt_dsdjsbdetail.Count; i++)
                {
                    // Rows are inserted for indexes 1 to Count - 2, before that record is written;
                    // with 4 records, i = 1 and 2 add two rows, and the first and last records use
                    // rows already there.
                    if (i >= 1 && i < qt_dsdjsbdetail.Count - 1)
                    {
                        this.AddRows02XFSQT();
                    }
                    //产品税目名称
                    if (!sv.Cells[Convert.ToInt32(qt_dsdjsbdetail[i].LC + 4), 0].Text.Contains("合计"))
                        sv.Cells[Convert.ToInt32(qt_dsdjsbdetail[i].LC + 4), 0].Text = qt_dsdjsbdetail[i].YSXFPMC.ToString();
                    //适用税率
                    if (!sv.Cells[Convert.ToInt32(qt_dsdjsbdetail[i].LC + 4), 1].Text.Contains("--"))
                        sv.Cells[Convert.ToInt32(qt_dsdjsbdetail[i].LC + 4), 1].Text = qt_dsdjsbdetail[i].SYSL.ToString();
                    // Columns 2 to 7 take STJGSL, TLCPXSJG, CLCB, JGF, ZCJSJG and BQDSDJSK, each
                    // under the same "--" check.
                    if (!sv.Cells[Convert.ToInt32(qt_dsdjsbdetail[i].LC + 4), 2].Text.Contains("--"))
                        sv.Cells[Convert.ToInt32(qt_dsdjsbdetail[i].LC + 4), 2].Text = qt_dsdjsbdetail[i].STJGSL.ToString();
                    if (!sv.Cells[Convert.ToInt32(qt_dsdjsbdetail[i].LC + 4), 3].Text.Contains("--"))
                        sv.Cells[Convert.ToInt32(qt_dsdjsbdetail[i].LC + 4), 3].Text = qt_dsdjsbdetail[i].TLCPXSJG.ToString();
                    if (!sv.Cells[Convert.ToInt32(qt_dsdjsbdetail[i].LC + 4), 4].Text.Contains("--"))
                        sv.Cells[Convert.ToInt32(qt_dsdjsbdetail[i].LC + 4), 4].Text = qt_dsdjsbdetail[i].CLCB.ToString();
                    if (!sv.Cells[Convert.ToInt32(qt_dsdjsbdetail[i].LC + 4), 5].Text.Contains("--"))
                        sv.Cells[Convert.ToInt32(qt_dsdjsbdetail[i].LC + 4), 5].Text = qt_dsdjsbdetail[i].JGF.ToString();
                    if (!sv.Cells[Convert.ToInt32(qt_dsdjsbdetail[i].LC + 4), 6].Text.Contains("--"))
                        sv.Cells[Convert.ToInt32(qt_dsdjsbdetail[i].LC + 4), 6].Text = qt_dsdjsbdetail[i].ZCJSJG.ToString();
                    if (!sv.Cells[Convert.ToInt32(qt_dsdjsbdetail[i].LC + 4), 7].Text.Contains("--"))
                        sv.Cells[Convert.ToInt32(qt_dsdjsbdetail[i].LC + 4), 7].Text = qt_dsdjsbdetail[i].BQDSDJSK.ToString();

                }
            }
            else
            {
                // With no saved return, tsbFormula is switched on.
                tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
            // Ends any open cell edit once, after either branch.
            fpSpread1.StopCellEditing();
        }
        /// <summary>
        /// 加载本期准予扣除税额计算表
        /// </summary>
        /// <param name="sv"></param>
        private void Load_QT_KCSE(SheetView sv)
        {
            string ssqs = GetShuiQi();
            string sbllx = new OD_SB_Config().GetValue(EnumOD_SB_Config.申报类型设置_网上申报);
            if (sbllx == "30")
            {
                ssqs = GetShuiQi();
            }
            // Header record for form index 282; the identification number goes to column 6 of row
            // 2 on this sheet.
            var qt_kcsesb = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 282, ssqs);
            sv.Cells[1, 0].Text = GetSpanStringByPick1();
            if (sbllx == "30")
            {
                sv.Cells[1, 0].Text = GetSpanStringByPick1();
            }
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[2, 6].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            if (qt_kcsesb != null)
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", Convert.ToDateTime(qt_kcsesb.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            if (qt_kcsesb != null)
            {
                if (qt_kcsesb.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                // On this sheet a record lands on row LC + 5, one row lower than on the other
                // sheets, so LC 1 lands on row 6.
                var qt_kcsesbdetail = BLLFactory.BLLInstance.CreateOD_XF_QT_BQZYKCSEJSB().GetModelList("BXH=" + qt_kcsesb.BXH);
                for (int i = 0; i < qt_kcsesbdetail.Count; i++)
                {
                    // Rows are inserted for indexes 1 to Count - 2, the same pattern as
                    // Load_QT_DSDJ; with 5 records, three rows are added.
                    if (i >= 1 && i < qt_kcsesbdetail.Count - 1)
                    {
                        this.AddRows03XFSQT();
                    }
                    //产品税目名称
                    if (!sv.Cells[Convert.ToInt32(qt_kcsesbdetail[i].LC + 5), 0].Text.Contains("合计"))
                        sv.Cells[Convert.ToInt32(qt_kcsesbdetail[i].LC + 5), 0].Text = qt_kcsesbdetail[i].YSXFPMC.ToString();
                    // Columns 1 to 10 take ten amounts, from QCKCWTJGSK through BQZYKCSKHJ, each
                    // skipped when the cell already contains "--".
                    if (!sv.Cells[Convert.ToInt32(qt_kcsesbdetail[i].LC + 5), 1].Text.Contains("--"))
                        sv.Cells[Convert.ToInt32(qt_kcsesbdetail[i].LC + 5), 1].Text = qt_kcsesbdetail[i].QCKCWTJGSK.ToString();
                    if (!sv.Cells[Convert.ToInt32(qt_kcsesbdetail[i].LC + 5), 2].Text.Contains("--"))
                        sv.Cells[Convert.ToInt32(qt_kcsesbdetail[i].LC + 5), 2].Text = qt_kcsesbdetail[i].DQSHWTJGSK.ToString();
                    if (!sv.Cells[Convert.ToInt32(qt_kcsesbdetail[i].LC + 5), 3].Text.Contains("--"))
                        sv.Cells[Convert.ToInt32(qt_kcsesbdetail[i].LC + 5), 3].Text = qt_kcsesbdetail[i].QMKCWTJGSK.ToString();
                    if (!sv.Cells[Convert.ToInt32(qt_kcsesbdetail[i].LC + 5), 4].Text.Contains("--"))
                        sv.Cells[Convert.ToInt32(qt_kcsesbdetail[i].LC + 5), 4].Text = qt_kcsesbdetail[i].DQZYKCWTJGSK.ToString();
                    if (!sv.Cells[Convert.ToInt32(qt_kcsesbdetail[i].LC + 5), 5].Text.Contains("--"))
                        sv.Cells[Convert.ToInt32(qt_kcsesbdetail[i].LC + 5), 5].Text = qt_kcsesbdetail[i].QCKCWGMJ.ToString();
                    if (!sv.Cells[Convert.ToInt32(qt_kcsesbdetail[i].LC + 5), 6].Text.Contains("--"))
                        sv.Cells[Convert.ToInt32(qt_kcsesbdetail[i].LC + 5), 6].Text = qt_kcsesbdetail[i].DQGJMJ.ToString();
                    if (!sv.Cells[Convert.ToInt32(qt_kcsesbdetail[i].LC + 5), 7].Text.Contains("--"))
                        sv.Cells[Convert.ToInt32(qt_kcsesbdetail[i].LC + 5), 7].Text = qt_kcsesbdetail[i].QMKCWGMJ.ToString();
                    if (!sv.Cells[Convert.ToInt32(qt_kcsesbdetail[i].LC + 5), 8].Text.Contains("--"))
                        sv.Cells[Convert.ToInt32(qt_kcsesbdetail[i].LC + 5), 8].Text = qt_kcsesbdetail[i].WGSL.ToString();
                    if (!sv.Cells[Convert.ToInt32(qt_kcsesbdetail[i].LC + 5), 9].Text.Contains("--"))
                        sv.Cells[Convert.ToInt32(qt_kcsesbdetail[i].LC + 5), 9].Text = qt_kcsesbdetail[i].DQZYKCWGSK.ToString();
                    if (!sv.Cells[Convert.ToInt32(qt_kcsesbdetail[i].LC + 5), 10].Text.Contains("--"))
                        sv.Cells[Convert.ToInt32(qt_kcsesbdetail[i].LC + 5), 10].Text = qt_kcsesbdetail[i].BQZYKCSKHJ.ToString();

                }
            }
            else
            {
                // With no saved return, tsbFormula is switched on.
                tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
            // Ends any open cell edit once, after either branch.
            fpSpread1.StopCellEditing();
        }
        /// <summary>
        /// 加载生产经营情况表
        /// </summary>
        /// <param name="sv"></param>
        private void Load_QT_SCJY(SheetView sv)
        {
            // This sheet takes its period only from GetShuiQi, with no check of the declare-type
            // setting.
            string ssqs = GetShuiQi();

            // Header record for form index 283.
            var qt_scjysb = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 283, ssqs);
            // Row 1 shows OD_SB_Date.YearSpanString instead of the span used on the other sheets.
            sv.Cells[1, 0].Text = OD_SB_Date.YearSpanString;
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[2, 5].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            if (qt_scjysb != null)
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", Convert.ToDateTime(qt_scjysb.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            if (qt_scjysb != null)
            {
                if (qt_scjysb.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                // Detail records by BXH, written to row LC + 4.
                var qt_scjysbdetail = BLLFactory.BLLInstance.CreateOD_XF_QT_SCJYQKB().GetModelList("BXH=" + qt_scjysb.BXH);
                for (int i = 0; i < qt_scjysbdetail.Count; i++)
                {
                    // Inside the loop this condition always holds, so a row is added for every
                    // record before it is written; with 3 records, three rows are added.
                    if (i >= 0 && i < qt_scjysbdetail.Count)
                    {
                        this.AddRows04XFSQT();
                    }
                    //产品税目名称
                    if (!sv.Cells[Convert.ToInt32(qt_scjysbdetail[i].LC + 4), 0].Text.Contains("--"))
                        sv.Cells[Convert.ToInt32(qt_scjysbdetail[i].LC + 4), 0].Text = qt_scjysbdetail[i].YSXFPMC.ToString();
                    // Columns 1 to 6 take SCSL, XSSL, WTJGSHXSSL, WTJGSHXSE, CKMSXSSL and CKMSXSE,
                    // each under the "--" check.
                    if (!sv.Cells[Convert.ToInt32(qt_scjysbdetail[i].LC + 4), 1].Text.Contains("--"))
                        sv.Cells[Convert.ToInt32(qt_scjysbdetail[i].LC + 4), 1].Text = qt_scjysbdetail[i].SCSL.ToString();
                    //数量
                    if (!sv.Cells[Convert.ToInt32(qt_scjysbdetail[i].LC + 4), 2].Text.Contains("--"))
                        sv.Cells[Convert.ToInt32(qt_scjysbdetail[i].LC + 4), 2].Text = qt_scjysbdetail[i].XSSL.ToString();
                    if (!sv.Cells[Convert.ToInt32(qt_scjysbdetail[i].LC + 4), 3].Text.Contains("--"))
                        sv.Cells[Convert.ToInt32(qt_scjysbdetail[i].LC + 4), 3].Text = qt_scjysbdetail[i].WTJGSHXSSL.ToString();
                    if (!sv.Cells[Convert.ToInt32(qt_scjysbdetail[i].LC + 4), 4].Text.Contains("--"))
                        sv.Cells[Convert.ToInt32(qt_scjysbdetail[i].LC + 4), 4].Text = qt_scjysbdetail[i].WTJGSHXSE.ToString();
                    if (!sv.Cells[Convert.ToInt32(qt_scjysbdetail[i].LC + 4), 5].Text.Contains("--"))
                        sv.Cells[Convert.ToInt32(qt_scjysbdetail[i].LC + 4), 5].Text = qt_scjysbdetail[i].CKMSXSSL.ToString();
                    if (!sv.Cells[Convert.ToInt32(qt_scjysbdetail[i].LC + 4), 6].Text.Contains("--"))
                        sv.Cells[Convert.ToInt32(qt_scjysbdetail[i].LC + 4), 6].Text = qt_scjysbdetail[i].CKMSXSE.ToString();

                }
            }
            else
            {
                // With no saved return, tsbFormula is switched on.
                tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
            // Ends any open cell edit once, after either branch.
            fpSpread1.StopCellEditing();
        }
        /// <summary>
        /// 加载准予扣除消费税凭证明细表
        /// </summary>
        /// <param name="sv"></param>
        private void Load_QT_KCPZ(SheetView sv)
        {
            string ssqs = GetShuiQi();
            string sbllx = new OD_SB_Config().GetValue(EnumOD_SB_Config.申报类型设置_网上申报);
            if (sbllx == "30")
            {
                ssqs = GetShuiQi();
            }
            // Header record for form index 284; the period header uses GetSpanStringByPick1 under
            // either setting.
            var qt_kcpzsb = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 284, ssqs);
            sv.Cells[1, 0].Text = GetSpanStringByPick1();
            if (sbllx == "30")
            {
                sv.Cells[1, 0].Text = GetSpanStringByPick1();
            }
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[2, 5].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            if (qt_kcpzsb != null)
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", Convert.ToDateTime(qt_kcpzsb.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            if (qt_kcpzsb != null)
            {
                if (qt_kcpzsb.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                // Detail records by BXH, written to row LC + 4; column 0 is guarded by "合计" and
                // the rest by "--".
                var qt_kcpzsbdetail = BLLFactory.BLLInstance.CreateOD_XF_QT_ZYKCXFSPZMXB().GetModelList("BXH=" + qt_kcpzsb.BXH);
                for (int i = 0; i < qt_kcpzsbdetail.Count; i++)
                {
                    // Rows are inserted for indexes 1 to Count - 2, the same as Load_QT_DSDJ.
                    if (i >= 1 && i < qt_kcpzsbdetail.Count - 1)
                    {
                        this.AddRows05XFSQT();
                    }
                    //产品税目名称
                    if (!sv.Cells[Convert.ToInt32(qt_kcpzsbdetail[i].LC + 4), 0].Text.Contains("合计"))
                        sv.Cells[Convert.ToInt32(qt_kcpzsbdetail[i].LC + 4), 0].Text = qt_kcpzsbdetail[i].YSXFPMC.ToString();
                    //凭证类别
                    if (!sv.Cells[Convert.ToInt32(qt_kcpzsbdetail[i].LC + 4), 1].Text.Contains("--"))
                        sv.Cells[Convert.ToInt32(qt_kcpzsbdetail[i].LC + 4), 1].Text = qt_kcpzsbdetail[i].PZLBMC.ToString();
                    //凭证号码
                    if (!sv.Cells[Convert.ToInt32(qt_kcpzsbdetail[i].LC + 4), 2].Text.Contains("--"))
                        sv.Cells[Convert.ToInt32(qt_kcpzsbdetail[i].LC + 4), 2].Text = qt_kcpzsbdetail[i].PZHM.ToString();
                    //开票日期
                    if (!sv.Cells[Convert.ToInt32(qt_kcpzsbdetail[i].LC + 4), 3].Text.Contains("--"))
                        sv.Cells[Convert.ToInt32(qt_kcpzsbdetail[i].LC + 4), 3].Text = qt_kcpzsbdetail[i].KPRQ.ToString();
                    //税率
                    if (!sv.Cells[Convert.ToInt32(qt_kcpzsbdetail[i].LC + 4), 4].Text.Contains("--"))
                        sv.Cells[Convert.ToInt32(qt_kcpzsbdetail[i].LC + 4), 4].Text = qt_kcpzsbdetail[i].SL.ToString();
                    //金额
                    if (!sv.Cells[Convert.ToInt32(qt_kcpzsbdetail[i].LC + 4), 5].Text.Contains("--"))
                        sv.Cells[Convert.ToInt32(qt_kcpzsbdetail[i].LC + 4), 5].Text = qt_kcpzsbdetail[i].JE.ToString();
                    // Column 6 takes the record's SYSL, column 4 its SL.
                    if (!sv.Cells[Convert.ToInt32(qt_kcpzsbdetail[i].LC + 4), 6].Text.Contains("--"))
                        sv.Cells[Convert.ToInt32(qt_kcpzsbdetail[i].LC + 4), 6].Text = qt_kcpzsbdetail[i].SYSL.ToString();
                    //消费税税额
                    if (!sv.Cells[Convert.ToInt32(qt_kcpzsbdetail[i].LC + 4), 7].Text.Contains("--"))
                        sv.Cells[Convert.ToInt32(qt_kcpzsbdetail[i].LC + 4), 7].Text = qt_kcpzsbdetail[i].XFSSE.ToString();
                    // Ends any open cell edit after each record.
                    fpSpread1.StopCellEditing();
                }
                // Control.Update repaints the spreadsheet once, after all records are written;
                // this runs only when a saved return was loaded.
                fpSpread1.Update();
            }
            else
            {
                // With no saved return, tsbFormula is switched on.
                tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }


        }
        /// <summary>
        /// 加载消费税减免税明细表
        /// </summary>
        /// <param name="sv"></param>
        private void Load_XF_JmmxbXFSQT(SheetView sv)
        {
            string ssqs = GetShuiQi();

            // The declare-type setting is read, but both branches use the same GetShuiQi key.
            string sbllx = new OD_SB_Config().GetValue(EnumOD_SB_Config.申报类型设置_网上申报);
            if (sbllx == "30")
            {
                ssqs = GetShuiQi();
            }

            // Header record for form index 285; null means nothing is saved.
            var bsy =
                BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH,
                                                             285, ssqs);

            //预设税款所属期起
            sv.Cells[1, 0].Text = GetSpanStringByPick1();
            if (sbllx == "30")
            {
                sv.Cells[1, 0].Text = GetSpanStringByPick1();
            }

            //预设纳税人名称
            sv.Cells[ 2,0].Text = string.Format("纳税人名称（公章）：{0}",PublicInfo.Sys_Comp.NSRMC);  //单位名称
            //预设纳税人识别号
            sv.Cells[2, 5].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            //填表日期
            if (bsy == null)
            {
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            }
            else
            {
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}",
                                                    Convert.ToDateTime(bsy.LRSJ).ToString("yyyy年MM月dd日"));
            }
            // FpSOperater.SetComLstName is given row 7, column 0 and "xf_qt" before any detail row
            // is added or written.
            FpSOperater.SetComLstName(sv, 7, 0, "xf_qt");
            // The active cell is moved to 0,0 and then to 7,0, so row 7, column 0 ends active even
            // if it was active before.
            sv.SetActiveCell(0, 0);
            sv.SetActiveCell(7, 0);
            if (bsy != null)
            {
                if (bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }

                // Records go to rows by their position in the list, row i + 7, not by LC.
                IList<OD_XF_Com_Jmmxb> mx =
                    BLLFactory.BLLInstance.CreateOD_XF_Com_Jmmxb().GetModelList("BXH=" + bsy.BXH);
                for (int i = 0; i < mx.Count; i++)
                {
                    // Each index from 1 to Count - 2 first adds a line. The last record is never
                    // written. With 3 records, indexes 0 and 1 fill rows 7 and 8. With 1 record
                    // the loop breaks at once and writes nothing.
                    if (i > 0 && i < mx.Count - 1)
                    {
                        AddLineJmmxbXFSQT();
                    }
                    else if (i >= mx.Count - 1)
                    {
                        break;
                    }
                    //0  产品税目名称
                    sv.Cells[i + 7, 0].Text = mx[i].YSXFPMC.ToString();
                    //2  减免性质代码
                    sv.Cells[i + 7, 2].Text = mx[i].JmxzDM.ToString();
                    //3  减免性质名称
                    sv.Cells[i + 7, 3].Text = mx[i].JmxzMC.ToString();
                    //4  减免项目名称
                    sv.Cells[i + 7, 4].Text = mx[i].JmxmMC.ToString();
                    //5  减免税金额
                    sv.Cells[i + 7, 5].Text = mx[i].JMJE.ToString();
                    // Column 6 takes SYSL_CJ and column 8 takes SYSL_CL; column 1 is not written
                    // by this loop.
                    sv.Cells[i + 7, 6].Text = mx[i].SYSL_CJ.ToString();
                    //7  减免税数量
                    sv.Cells[i + 7, 7].Text = mx[i].JMSL.ToString();
                    sv.Cells[i + 7, 8].Text = mx[i].SYSL_CL.ToString();
                    // Ends any open cell edit after each written record.
                    fpSpread1.StopCellEditing();
                }
            }
            else
            {
                // With no saved return, tsbFormula is switched on.
                tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }


        }
    }
}
