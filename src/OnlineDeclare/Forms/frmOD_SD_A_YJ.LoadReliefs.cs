/*
 * Fills three FarPoint spread sheets of the enterprise income tax form with data already saved for
 * the current period. Each loader reads a header record through OD_BB_BSY.GetModel using the
 * company's NSRSBH, a numeric report code and pubSQ, then loads the detail rows linked to it by
 * BXH. When the header exists, the tsbFormula toggle is set from its SFGSJY flag and detail values
 * are written into cells. When no header is found, formulas are switched on and the sheet keeps
 * its template values.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;

using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;

using FarPoint.Win.Spread;
namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 【模式窗体】2009年4月企业所得税A类季度/月
    /// </summary>
    public partial class frmOD_SD_A_YJ : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        #region 初始加载数据

        /// <summary>
        /// 加载减免所得税优惠明细表
        /// </summary>
        /// <param name="sv">sv表</param>
        private void LoadOD_SD_YJA_JMSDSYHMXB(SheetView sv)
        {
            // Rows 1 and 2 of column 0 show the company name and NSRSBH from PublicInfo.Sys_Comp
            // before any saved data is read.
            sv.Cells[1, 0].Text = string.Format("纳税人名称：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[2, 0].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            string NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
            string sq = pubSQ;

            //主表
            OD_BB_BSY mainBsy = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(NSRSBH, 516, sq);
            // The header fetched with code 516 only decides whether cell [5,5] of this sheet can
            // be edited; none of its values are copied into the sheet.
            if (mainBsy != null)
            {
                List<OD_SD_YJA_ZB_YJNSSBB> mainList = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_SD_YJA_ZB_YJNSSBB().GetModelList("BXH = " + mainBsy.BXH);
                if (mainList.Count > 0)
                {
                    // Reads GXJSQY from the detail record whose LC is 1. Only a value of exactly 0
                    // unlocks the cell; null or any other value locks it, clears it and greys it
                    // out.
                    int? gxjsqy = mainList.Find(o => o.LC == 1).GXJSQY;
                    if (gxjsqy.HasValue && gxjsqy.Value == 0)
                    {
                        sv.Cells[5, 5].Locked = false;
                        sv.Cells[5, 5].BackColor = Color.White;
                    }
                    else
                    {
                        sv.Cells[5, 5].Locked = true;
                        sv.Cells[5, 5].Text = "";
                        sv.Cells[5, 5].BackColor = Color.FromArgb(238, 238, 238);
                    }
                }
            }

            OD_BB_BSY bsy = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 519, sq);
            if (bsy != null)
            {
                // Calling the handler with null arguments after setting Checked makes its logic
                // run even when Checked did not change value.
                tsbFormula.Checked = bsy.SFGSJY == 1;
                tsbFormula_CheckedChanged(null, null);

                IList<OD_SD_YJA_JMSDSYHMXB> list = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_SD_YJA_JMSDSYHMXB().GetModelList("BXH = " + bsy.BXH);
                for (int row = 0; row < list.Count; row++)
                {
                    // The record with LC 29 also fills columns 2 and 4 of row 32, which is the
                    // same row its amount lands on (29 + 3).
                    if (list[row].LC == 29)
                    {
                        sv.Cells[32, 2].Value = list[row].JZHMZ.ToString();
                        sv.Cells[32, 4].Text = list[row].JZFD.ToString();
                    }
                    // Each detail's LC maps to sheet row LC + 3, so LC 5 goes to row 8. Cells
                    // whose template text contains "--" are left unchanged.
                    if (!sv.Cells[list[row].LC + 3, 5].Text.Contains("--"))
                    {
                        sv.Cells[list[row].LC + 3, 5].Text = list[row].BNLJJE.ToString();
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            // Ends any active cell edit once values have been written.
            fpSpread1.StopCellEditing();
        }

        /// <summary>
        /// 加载固定资产加速折旧优惠明细表
        /// </summary>
        /// <param name="sv">sv表</param>
        private void LoadOD_SD_YJA_GDZCJSZJYHMXB(SheetView sv)
        {
            sv.Cells[1, 0].Text = string.Format("纳税人名称：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[2, 0].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            string sq = pubSQ;

            OD_BB_BSY bsy = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 518, sq);
            if (bsy != null)
            {
                tsbFormula.Checked = bsy.SFGSJY == 1;
                tsbFormula_CheckedChanged(null, null);

                IList<OD_SD_YJA_GDZCJSZJYHMXB> list = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_SD_YJA_GDZCJSZJYHMXB().GetModelList("BXH = " + bsy.BXH);
                for (int row = 0; row < list.Count; row++)
                {
                    // Detail rows map to sheet row LC + 5, so LC 1 fills row 6. Each of columns 2
                    // to 7 is written only when its template text lacks "--".
                    int line = list[row].LC + 5;
                    if (!sv.Cells[line, 2].Text.Contains("--"))
                    {
                        sv.Cells[line, 2].Text = list[row].ZCYZ.ToString();
                    }
                    if (!sv.Cells[line, 3].Text.Contains("--"))
                    {
                        sv.Cells[line, 3].Text = list[row].ZZZJJE.ToString();
                    }
                    if (!sv.Cells[line, 4].Text.Contains("--"))
                    {
                        sv.Cells[line, 4].Text = list[row].AZSSGDJSDYBZJJE.ToString();
                    }
                    if (!sv.Cells[line, 5].Text.Contains("--"))
                    {
                        sv.Cells[line, 5].Text = list[row].XSJSZJYHJSDZJJE.ToString();
                    }
                    if (!sv.Cells[line, 6].Text.Contains("--"))
                    {
                        sv.Cells[line, 6].Text = list[row].NSTJJE.ToString();
                    }
                    if (!sv.Cells[line, 7].Text.Contains("--"))
                    {
                        sv.Cells[line, 7].Text = list[row].XSJSZJYHJE.ToString();
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            fpSpread1.StopCellEditing();
        }

        /// <summary>
        /// 加载汇总纳税分支机构所得税分配表
        /// </summary>
        /// <param name="sv">sv表</param>
        private void LoadOD_SD_YJA_FZJG_HZNSFZJGFPB(SheetView sv)
        {
            // Row 1 shows pubSQSpanString instead of the company name and NSRSBH used by the other
            // two sheets.
            sv.Cells[1, 0].Text = pubSQSpanString;
            string sq = pubSQ;

            OD_BB_BSY bsy = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 520, sq);
            if (bsy != null)
            {
                tsbFormula.Checked = bsy.SFGSJY == 1;
                tsbFormula_CheckedChanged(null, null);

                // Head-office and branch records are both keyed by the same BXH of the header
                // fetched with code 520.
                IList<OD_SD_YJA_FZJG_HZNSFZJGFPB1> headList = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_SD_YJA_FZJG_HZNSFZJGFPB1().GetModelList("BXH = " + bsy.BXH);
                IList<OD_SD_YJA_FZJG_HZNSFZJGFPB2> branchList = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_SD_YJA_FZJG_HZNSFZJGFPB2().GetModelList("BXH = " + bsy.BXH);

                //总机构
                for (int row = 0; row < headList.Count; row++)
                {
                    // Every head-office record writes to the same cells, so with several records
                    // the last one in the list is what remains.
                    sv.Cells[2, 1].Text = headList[row].ZJGMC.Trim();
                    sv.Cells[5, 0].Text = headList[row].ZJGNSRSBH.Trim();
                    sv.Cells[5, 1].Text = headList[row].YNSSDE.ToString();
                    sv.Cells[5, 3].Text = headList[row].ZJGFTSDSE.ToString();
                    sv.Cells[5, 5].Text = headList[row].ZJGCZJZFPSDSE.ToString();
                    sv.Cells[5, 7].Text = headList[row].FZJGFTSDSE.ToString();
                }

                //分支机构
                for (int row = 0; row < branchList.Count - 2; row++)
                {
                    AddLineHZNSFZJGFPB();
                }
                for (int row = 0; row < branchList.Count; row++)
                {
                    // Branch records fill rows from 8 onward. The final record gets only its
                    // numeric columns written, so with 5 records row 12 receives amounts but no
                    // NSRSBH or name.
                    if (row != branchList.Count - 1)
                    {
                        sv.Cells[row + 8, 0].Text = branchList[row].FZJGNSRSBH.Trim();
                        sv.Cells[row + 8, 1].Text = branchList[row].FZJGMC.Trim();
                    }
                    sv.Cells[row + 8, 2].Text = branchList[row].YYSR.ToString();
                    sv.Cells[row + 8, 3].Text = branchList[row].ZGXC.ToString();
                    sv.Cells[row + 8, 4].Text = branchList[row].ZCZE.ToString();
                    sv.Cells[row + 8, 5].Text = branchList[row].FPBL.ToString();
                    sv.Cells[row + 8, 8].Text = branchList[row].FPSE.ToString();
                }
            }
            else
            {
                // With no saved header, the head-office name and NSRSBH come from the company info
                // and LoadSQSJ is called after formulas are turned on.
                sv.Cells[2, 1].Text = string.Format("{0}", PublicInfo.Sys_Comp.NSRMC);
                sv.Cells[5, 0].Text = string.Format("{0}", PublicInfo.Sys_Comp.NSRSBH);
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
                LoadSQSJ();
            }
        }

        #endregion
    }
}
