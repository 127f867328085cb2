/*
 * Fills four fund report sheets from data saved for the current reporting period. Each loader
 * picks a period key: the month, or the season when the period setting reads "30", while the
 * production sheet always uses the year. It then fetches the saved report header for the company's
 * tax ID, report type and period, and writes the title cells. If a header exists, it restores the
 * formula-check toggle from it and copies the detail records into grid rows addressed by each
 * record's LC. Without a header, formula checking is switched on and the sheet body is left as the
 * template has it; detail cells whose text contains "--" are never overwritten.
 */
#region 引用命名空间
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using System.Xml.XPath;

using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;

using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Public;

using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread;
using FarPoint.Win;
using Ionic.Zip;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using BLLInstance = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance;
#endregion
namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_Xfs_Jjjj : Form, IFormState, IOD_SB_DeclareState
    {
        #region 基金报表

        #region 保障资金使用情况报表
        /// <summary>
        /// Loads the usage report: the header, then three detail groups selected by BJ (0, 1 and 2)
        /// that land at different row offsets, with rows inserted for the two variable-length
        /// groups.
        /// </summary>
        private void Load_JJ_DJSE(SheetView sv)
        {
            // The month key is the default and is replaced by the season key when the period
            // setting is "30"; the same setting is read again for the caption in row 1, so the
            // lookup and the caption follow one period choice.
            string bssj = OD_SB_Date.MonthString;
            OD_SB_Config conf = new OD_SB_Config();
            if (conf.GetValue(EnumOD_SB_Config.SBQ_XG_ZQSZ) == "30")//周期设置 为30 为季表几报送期
            {
                bssj = OD_SB_Date.SeasonString;
            }
            // A null result means nothing is saved for this taxpayer, report and period; it
            // decides both the fill date and whether any detail is loaded.
            OD_BB_BSY bby = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumBB.基金保障资金使用情况报表, bssj);
            sv.Cells[1, 0].Text = OD_SB_Date.MonthSpanString;
            if (conf.GetValue(EnumOD_SB_Config.SBQ_XG_ZQSZ) == "30")//周期设置 为30 为季表几报送期
            {
                sv.Cells[1, 0].Text = OD_SB_Date.SeasonSpanString;
            }
            sv.Cells[2, 0].Text = String.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[2, 4].Text = String.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);

            // The fill date is the saved entry time LRSJ when a header exists, otherwise today,
            // formatted as a Chinese year-month-day string.
            if (bby != null)
                sv.Cells[3, 0].Text = String.Format("填表日期：{0}", Convert.ToDateTime(bby.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[3, 0].Text = String.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));

            if (bby != null)
            {
                #region 数字验算默认状态
                // An SFGSJY of 1 turns formula checking on and any other value turns it off; the
                // handler is then called directly with null arguments, so its effect is applied
                // even if setting Checked raised no event.
                if (bby.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                #endregion
                // Each BJ=0 record carries one quantity, written to column 3 of row LC+4.
                IList<OD_XF_JJJJ_BQZYDJSEJSB> list = BLLInstance.CreateOD_XF_JJJJ_BQZYDJSEJSB().GetModelList("BXH=" + bby.BXH + " AND BJ=0");
                for (int i = 0; i < list.Count; i++)
                {
                    // Cells containing "--" are left as they are, which keeps template markers in
                    // place.
                    if (!sv.Cells[list[i].LC + 4, 3].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 4, 3].Text = list[i].SL.ToString();
                    }
                }
                // BJ=1 records are a variable-length list at row LC+6, filling columns 1 to 5 with
                // HM, KPRQ, SL, DJ and DESL.
                IList<OD_XF_JJJJ_BQZYDJSEJSB> list2 = BLLInstance.CreateOD_XF_JJJJ_BQZYDJSEJSB().GetModelList("BXH=" + bby.BXH + " AND BJ=1");
                for (int i = 0; i < list2.Count; i++)
                {
                    // The i >= 0 test always holds, so a row is inserted for every record except
                    // the last two, and n records add n−2 rows (none when n ≤ 2). With 5 records,
                    // AddLinePiJiu runs for i = 0, 1 and 2. Because rows are inserted before each
                    // write, the sheet has grown by the time later records are written.
                    if (i >= 0 && i < list2.Count - 2)
                    {
                        AddLinePiJiu();
                    }
                    if (!sv.Cells[list2[i].LC + 6, 1].Text.Contains("--"))
                    {
                        sv.Cells[list2[i].LC + 6, 1].Text = list2[i].HM.ToString();
                    }
                    if (!sv.Cells[list2[i].LC + 6, 2].Text.Contains("--"))
                    {
                        sv.Cells[list2[i].LC + 6, 2].Text = list2[i].KPRQ.ToString();
                    }
                    if (!sv.Cells[list2[i].LC + 6, 3].Text.Contains("--"))
                    {
                        sv.Cells[list2[i].LC + 6, 3].Text = list2[i].SL.ToString();
                    }
                    if (!sv.Cells[list2[i].LC + 6, 4].Text.Contains("--"))
                    {
                        sv.Cells[list2[i].LC + 6, 4].Text = list2[i].DJ.ToString();
                    }
                    if (!sv.Cells[list2[i].LC + 6, 5].Text.Contains("--"))
                    {
                        sv.Cells[list2[i].LC + 6, 5].Text = list2[i].DESL.ToString();
                    }
                }
                // BJ=2 records follow the same pattern one row lower, at LC+7, inserting rows with
                // AddLinePuTaoJiu under the same n−2 rule.
                IList<OD_XF_JJJJ_BQZYDJSEJSB> list3 = BLLInstance.CreateOD_XF_JJJJ_BQZYDJSEJSB().GetModelList("BXH=" + bby.BXH + " AND BJ=2");
                for (int i = 0; i < list3.Count; i++)
                {
                    if (i >= 0 && i < list3.Count - 2)
                    {
                        AddLinePuTaoJiu();
                    }
                    if (!sv.Cells[list3[i].LC + 7, 1].Text.Contains("--"))
                    {
                        sv.Cells[list3[i].LC + 7, 1].Text = list3[i].HM.ToString();
                    }
                    if (!sv.Cells[list3[i].LC + 7, 2].Text.Contains("--"))
                    {
                        sv.Cells[list3[i].LC + 7, 2].Text = list3[i].KPRQ.ToString();
                    }
                    if (!sv.Cells[list3[i].LC + 7, 3].Text.Contains("--"))
                    {
                        sv.Cells[list3[i].LC + 7, 3].Text = list3[i].SL.ToString();
                    }
                    if (!sv.Cells[list3[i].LC + 7, 4].Text.Contains("--"))
                    {
                        sv.Cells[list3[i].LC + 7, 4].Text = list3[i].DJ.ToString();
                    }
                    if (!sv.Cells[list3[i].LC + 7, 5].Text.Contains("--"))
                    {
                        sv.Cells[list3[i].LC + 7, 5].Text = list3[i].DESL.ToString();
                    }
                }
                // Commits any cell still in edit mode, once all three groups are written.
                fpSpread1.StopCellEditing();
            }
            else
            {
                // With no saved report for the period, formula checking defaults to on.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        #endregion
        #region 生产经营情况表
        /// <summary>
        /// Loads the production report for the year period only; it reads no period setting and
        /// inserts no rows, so every record has to map into existing rows at LC+6, columns 1 to 6.
        /// </summary>
        private void Load_JJ_SCJY(SheetView sv)
        {
            string bssj = OD_SB_Date.YearString;
            OD_BB_BSY bby = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumBB.基金生产经营情况表, bssj);
            sv.Cells[1, 0].Text = OD_SB_Date.YearSpanString;
            sv.Cells[2, 0].Text = String.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[2, 4].Text = String.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);

            if (bby != null)
                sv.Cells[3, 0].Text = String.Format("填表日期：{0}", Convert.ToDateTime(bby.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[3, 0].Text = String.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));

            if (bby != null)
            {
                #region 数字验算默认状态
                if (bby.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                #endregion
                // Reads all of the header's detail records, with no BJ filter.
                IList<OD_XF_JJJJ_SCJYQKB> list = BLLInstance.CreateOD_XF_JJJJ_SCJYQKB().GetModelList("BXH=" + bby.BXH);
                for (int i = 0; i < list.Count; i++)
                {
                    if (!sv.Cells[list[i].LC + 6, 1].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 6, 1].Text = list[i].LSBJ.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 6, 2].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 6, 2].Text = list[i].SLBJ.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 6, 3].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 6, 3].Text = list[i].PJ250.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 6, 4].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 6, 4].Text = list[i].PJ220.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 6, 5].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 6, 5].Text = list[i].HUANGJ.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 6, 6].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 6, 6].Text = list[i].QTJ.ToString();
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        #endregion
        #region 保障资金占地情况表
        /// <summary>
        /// Loads the land-use report; unlike the usage report it writes no taxpayer ID cell, and it
        /// reads a single detail list into row LC+4, columns 1 to 8.
        /// </summary>
        private void Load_JJ_BJSB(SheetView sv)
        {
            string bssj = OD_SB_Date.MonthString;
            OD_SB_Config conf = new OD_SB_Config();
            if (conf.GetValue(EnumOD_SB_Config.SBQ_XG_ZQSZ) == "30")//周期设置 为30 为季表几报送期
            {
                bssj = OD_SB_Date.SeasonString;
            }
            OD_BB_BSY bby = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumBB.基金保障资金占地情况表, bssj);
            sv.Cells[1, 0].Text = OD_SB_Date.MonthSpanString;
            if (conf.GetValue(EnumOD_SB_Config.SBQ_XG_ZQSZ) == "30")//周期设置 为30 为季表几报送期
            {
                sv.Cells[1, 0].Text = OD_SB_Date.SeasonSpanString;
            }
            sv.Cells[2, 0].Text = String.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);

            if (bby != null)
                sv.Cells[3, 0].Text = String.Format("填表日期：{0}", Convert.ToDateTime(bby.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[3, 0].Text = String.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));

            if (bby != null)
            {
                #region 数字验算默认状态
                if (bby.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                #endregion
                IList<OD_XF_JJJJ_BJZBSBB> list = BLLInstance.CreateOD_XF_JJJJ_BJZBSBB().GetModelList("BXH=" + bby.BXH);
                for (int i = 0; i < list.Count; i++)
                {
                    // A row is inserted for every record but the last, so n records add n−1 rows;
                    // 3 records call AddLine5 twice, for i = 0 and 1.
                    if (i >= 0 && i < list.Count - 1)
                    {
                        AddLine5();
                    }
                    if (!sv.Cells[list[i].LC + 4, 1].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 4, 1].Text = list[i].DWMC.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 4, 2].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 4, 2].Text = list[i].PM.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 4, 3].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 4, 3].Text = list[i].GG.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 4, 4].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 4, 4].Text = list[i].CCJG.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 4, 5].Text.Contains("--"))
                    {
                        // LYL is scaled by 0.01 before display, so a stored 15 is written as 0.15.
                        sv.Cells[list[i].LC + 4, 5].Text =(list[i].LYL*Convert.ToDecimal(0.01)).ToString();//库中的数字是1，表格中数字是1%
                    }
                    if (!sv.Cells[list[i].LC + 4, 6].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 4, 6].Text = list[i].XSJG.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 4, 7].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 4, 7].Text = list[i].XSSR.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 4, 8].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 4, 8].Text = list[i].BZ.ToString();
                    }
                    // Here editing is stopped after each record, not once after the loop.
                    fpSpread1.StopCellEditing();
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        #endregion
        #region 建设价格标准清单、
        /// <summary>
        /// Loads the construction price list; it has the same shape as the land-use loader, but the
        /// fill date goes to row 2, column 4, and records start at row LC+3, columns 1 to 5.
        /// </summary>
        private void Load_JJ_ZDJS(SheetView sv)
        {
            string bssj = OD_SB_Date.MonthString;
            OD_SB_Config conf = new OD_SB_Config();
            if (conf.GetValue(EnumOD_SB_Config.SBQ_XG_ZQSZ) == "30")//周期设置 为30 为季表几报送期
            {
                bssj = OD_SB_Date.SeasonString;
            }
            OD_BB_BSY bby = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumBB.基金建设价格标准清单, bssj);
            sv.Cells[1, 0].Text = OD_SB_Date.MonthSpanString;
            if (conf.GetValue(EnumOD_SB_Config.SBQ_XG_ZQSZ) == "30")//周期设置 为30 为季表几报送期
            {
                sv.Cells[1, 0].Text = OD_SB_Date.SeasonSpanString;
            }
            sv.Cells[2, 0].Text = String.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            // This sheet has no row 3 header line, so the fill date shares row 2 with the taxpayer
            // name.
            if (bby != null)
                sv.Cells[2, 4].Text = String.Format("填表日期：{0}", Convert.ToDateTime(bby.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[2, 4].Text = String.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));

            if (bby != null)
            {
                #region 数字验算默认状态
                if (bby.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                #endregion
                IList<OD_XF_JJJJ_JSJGBJQD> list = BLLInstance.CreateOD_XF_JJJJ_JSJGBJQD().GetModelList("BXH=" + bby.BXH);
                for (int i = 0; i < list.Count; i++)
                {
                    // This uses the same n−1 rule as the land-use loader; 4 records call AddLine6
                    // three times.
                    if (i >= 0 && i < list.Count - 1)
                    {
                        AddLine6();
                    }
                    if (!sv.Cells[list[i].LC + 3, 1].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 3, 1].Text = list[i].PM.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 3, 2].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 3, 2].Text = list[i].GG.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 3, 3].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 3, 3].Text = list[i].CCJG.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 3, 4].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 3, 4].Text = list[i].JSJG.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 3, 5].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 3, 5].Text = list[i].BZ.ToString();
                    }
                    fpSpread1.StopCellEditing();
                }
            }
            else
            {
                // With no saved report, formula checking defaults to on, as in the other loaders.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        #endregion
        #endregion
    }
}
