/*
 * Fills the annual-return schedule sheets of the declaration form from saved records. Each loader
 * looks up the company's report header (OD_BB_BSY) by taxpayer ID, a fixed per-loader code and the
 * declaration year. When a header exists, its SFGSJY flag sets tsbFormula, and its detail records,
 * fetched by the header's BXH, are copied into the given SheetView at row LC plus a per-sheet
 * offset. Cells whose current text contains "--" are left as they are. In every branch
 * tsbFormula_CheckedChanged is called directly with null arguments after Checked is assigned, and
 * when no header exists the button is checked before that call. Some loaders call AddLine* helpers
 * before or while filling, so that variable-length sections get a row for each record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.Utility;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;
using Pelbevio.eTax.Common.Interface;

using FarPoint.Win.Spread.CellType;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SD_A_N : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        #region '填报' 
        /// <summary>
        /// FB06组加载
        /// </summary>
        /// <param name="sv"></param>
        private void Load_SDS_FB06(FarPoint.Win.Spread.SheetView sv)
        {
            //获取年份
            string nd = OD_SB_Date.YearString;

            // Looks up the saved header for this company, code 536 and the year; a null result
            // means nothing was saved for this schedule and sends control to the else branch at
            // the end.
            OD_BB_BSY mod = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH,536,nd);
            if (mod != null)
            {
                // SFGSJY equal to 1 checks the formula button; any other value, including 0,
                // clears it. The handler is then called explicitly with null sender and args, so
                // it runs whether or not the assignment changed Checked.
                if (mod.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                //通过BXH到表中查找表单元值
                IList<OD_SD_FLZL_06> lists = BLLInstance.CreateOD_SD_FLZL_06().GetModelList("BXH = " + mod.BXH + " and BZ=0");
                // This pass handles the records whose BZ is 0, writing GJMC to column 1 and ITEM1
                // to ITEM16 to columns 2 through 17 of row LC + 3.
                for (int i = 0; i < lists.Count; i++)
                {
                    // The i >= 0 test always holds, so AddLineZhijie is called once for each
                    // record except the last. With 4 records it runs 3 times, and with 1 record
                    // not at all. Each call comes before that record's cells are written, so the
                    // calls are spread through the loop rather than made up front.
                    if (i>=0&&i<lists.Count-1)
                        {
                            AddLineZhijie();
                        }
                    // A cell is written only when its current text lacks "--"; cells showing that
                    // marker keep their text, and the same field is still written into the other
                    // columns of the row.
                    if (!sv.Cells[lists[i].LC + 3, 1].Text.Contains("--"))
                    {
                        sv.Cells[lists[i].LC + 3, 1].Text = lists[i].GJMC.ToString();//国家名称
                    }
                    if (!sv.Cells[lists[i].LC + 3, 2].Text.Contains("--"))
                    {
                        sv.Cells[lists[i].LC + 3, 2].Text = lists[i].ITEM1.ToString();
                    }
                    if (!sv.Cells[lists[i].LC + 3, 3].Text.Contains("--"))
                    {
                        sv.Cells[lists[i].LC + 3, 3].Text = lists[i].ITEM2.ToString();
                    }
                    if (!sv.Cells[lists[i].LC + 3, 4].Text.Contains("--"))
                    {
                        sv.Cells[lists[i].LC + 3, 4].Text = lists[i].ITEM3.ToString();
                    }
                    if (!sv.Cells[lists[i].LC + 3, 5].Text.Contains("--"))
                    {
                        sv.Cells[lists[i].LC + 3, 5].Text = lists[i].ITEM4.ToString();
                    }
                    if (!sv.Cells[lists[i].LC + 3, 6].Text.Contains("--"))
                    {
                        sv.Cells[lists[i].LC + 3, 6].Text = lists[i].ITEM5.ToString();
                    }
                    if (!sv.Cells[lists[i].LC + 3, 7].Text.Contains("--"))
                    {
                        sv.Cells[lists[i].LC + 3, 7].Text = lists[i].ITEM6.ToString();
                    }
                    if (!sv.Cells[lists[i].LC + 3, 8].Text.Contains("--"))
                    {
                        sv.Cells[lists[i].LC + 3, 8].Text = lists[i].ITEM7.ToString();
                    }
                    if (!sv.Cells[lists[i].LC + 3, 9].Text.Contains("--"))
                    {
                        sv.Cells[lists[i].LC + 3, 9].Text = lists[i].ITEM8.ToString();
                    }
                    if (!sv.Cells[lists[i].LC + 3, 10].Text.Contains("--"))
                    {
                        sv.Cells[lists[i].LC + 3, 10].Text = lists[i].ITEM9.ToString();
                    }
                    if (!sv.Cells[lists[i].LC + 3, 11].Text.Contains("--"))
                    {
                        sv.Cells[lists[i].LC + 3, 11].Text = lists[i].ITEM10.ToString();
                    }
                    if (!sv.Cells[lists[i].LC + 3, 12].Text.Contains("--"))
                    {
                        sv.Cells[lists[i].LC + 3, 12].Text = lists[i].ITEM11.ToString();
                    }
                    if (!sv.Cells[lists[i].LC + 3, 13].Text.Contains("--"))
                    {
                        sv.Cells[lists[i].LC + 3, 13].Text = lists[i].ITEM12.ToString();
                    }
                    if (!sv.Cells[lists[i].LC + 3, 14].Text.Contains("--"))
                    {
                        sv.Cells[lists[i].LC + 3, 14].Text = lists[i].ITEM13.ToString();
                    }
                    if (!sv.Cells[lists[i].LC + 3, 15].Text.Contains("--"))
                    {
                        sv.Cells[lists[i].LC + 3, 15].Text = lists[i].ITEM14.ToString();
                    }
                    if (!sv.Cells[lists[i].LC + 3, 16].Text.Contains("--"))
                    {
                        sv.Cells[lists[i].LC + 3, 16].Text = lists[i].ITEM15.ToString();
                    }
                    if (!sv.Cells[lists[i].LC + 3, 17].Text.Contains("--"))
                    {
                        sv.Cells[lists[i].LC + 3, 17].Text = lists[i].ITEM16.ToString();
                    }
                    // Ends any cell edit in progress in fpSpread1 once each record's cells are
                    // set.
                    fpSpread1.StopCellEditing();
                }

                // Second pass over the records whose BZ is 1, using the same 17-column layout and
                // the same LC + 3 offset, so LC alone decides which row each of them lands on.
                IList<OD_SD_FLZL_06> items = BLLInstance.CreateOD_SD_FLZL_06().GetModelList("BXH = " + mod.BXH + " and BZ=1");
                for (int i = 0; i < items.Count; i++)
                {
                    // AddLineJianjie is skipped for the first and the last record, so it runs
                    // Count - 2 times when there are at least two records. 4 records give 2 calls;
                    // 1 or 2 records give none.
                    if (i >= 1 && i < items.Count - 1)
                    {
                        AddLineJianjie();
                    }
                    if (!sv.Cells[items[i].LC + 3, 1].Text.Contains("--"))
                    {
                        sv.Cells[items[i].LC + 3, 1].Text = items[i].GJMC.ToString();//国家名称
                    }
                    if (!sv.Cells[items[i].LC + 3, 2].Text.Contains("--"))
                    {
                        sv.Cells[items[i].LC + 3, 2].Text = items[i].ITEM1.ToString();
                    }
                    if (!sv.Cells[items[i].LC + 3, 3].Text.Contains("--"))
                    {
                        sv.Cells[items[i].LC + 3, 3].Text = items[i].ITEM2.ToString();
                    }
                    if (!sv.Cells[items[i].LC + 3, 4].Text.Contains("--"))
                    {
                        sv.Cells[items[i].LC + 3, 4].Text = items[i].ITEM3.ToString();
                    }
                    if (!sv.Cells[items[i].LC + 3, 5].Text.Contains("--"))
                    {
                        sv.Cells[items[i].LC + 3, 5].Text = items[i].ITEM4.ToString();
                    }
                    if (!sv.Cells[items[i].LC + 3, 6].Text.Contains("--"))
                    {
                        sv.Cells[items[i].LC + 3, 6].Text = items[i].ITEM5.ToString();
                    }
                    if (!sv.Cells[items[i].LC + 3, 7].Text.Contains("--"))
                    {
                        sv.Cells[items[i].LC + 3, 7].Text = items[i].ITEM6.ToString();
                    }
                    if (!sv.Cells[items[i].LC + 3, 8].Text.Contains("--"))
                    {
                        sv.Cells[items[i].LC + 3, 8].Text = items[i].ITEM7.ToString();
                    }
                    if (!sv.Cells[items[i].LC + 3, 9].Text.Contains("--"))
                    {
                        sv.Cells[items[i].LC + 3, 9].Text = items[i].ITEM8.ToString();
                    }
                    if (!sv.Cells[items[i].LC + 3, 10].Text.Contains("--"))
                    {
                        sv.Cells[items[i].LC + 3, 10].Text = items[i].ITEM9.ToString();
                    }
                    if (!sv.Cells[items[i].LC + 3, 11].Text.Contains("--"))
                    {
                        sv.Cells[items[i].LC + 3, 11].Text = items[i].ITEM10.ToString();
                    }
                    if (!sv.Cells[items[i].LC + 3, 12].Text.Contains("--"))
                    {
                        sv.Cells[items[i].LC + 3, 12].Text = items[i].ITEM11.ToString();
                    }
                    if (!sv.Cells[items[i].LC + 3, 13].Text.Contains("--"))
                    {
                        sv.Cells[items[i].LC + 3, 13].Text = items[i].ITEM12.ToString();
                    }
                    if (!sv.Cells[items[i].LC + 3, 14].Text.Contains("--"))
                    {
                        sv.Cells[items[i].LC + 3, 14].Text = items[i].ITEM13.ToString();
                    }
                    if (!sv.Cells[items[i].LC + 3, 15].Text.Contains("--"))
                    {
                        sv.Cells[items[i].LC + 3, 15].Text = items[i].ITEM14.ToString();
                    }
                    if (!sv.Cells[items[i].LC + 3, 16].Text.Contains("--"))
                    {
                        sv.Cells[items[i].LC + 3, 16].Text = items[i].ITEM15.ToString();
                    }
                    if (!sv.Cells[items[i].LC + 3, 17].Text.Contains("--"))
                    {
                        sv.Cells[items[i].LC + 3, 17].Text = items[i].ITEM16.ToString();
                    }
                    fpSpread1.StopCellEditing();
                }       
            }
            else
            {
                // No saved header: the formula button is checked, its handler runs, and the sheet
                // keeps whatever it already shows.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        /// <summary>
        /// FB07组加载
        /// </summary>
        /// <param name="sv"></param>
        private void Load_SDS_FB07(FarPoint.Win.Spread.SheetView sv)
        {
            //获取年份 
            string nd = OD_SB_Date.YearString;
            
            // Same header lookup as the other loaders, here with code 537.
            OD_BB_BSY mod = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH,537,nd);
            if (mod != null)
            {
                if (mod.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                //通过BXH到表中查找表单元值
                IList<OD_SD_FLZL_07> lists = BLLInstance.CreateOD_SD_FLZL_07().GetModelList("BXH = " + mod.BXH);
                // Records are filtered only by BXH here, with no BZ condition.
                for (int i = 0; i < lists.Count; i++)
                {
                    // List positions 0 and 4 are skipped entirely. The test uses the index in the
                    // returned list, not LC, so which records are dropped depends on the order
                    // GetModelList returns them. Every other record fills columns 2 to 6 of row LC
                    // + 4, from QCZZJE to NSTZE.
                    if (i != 0 && i != 4)
                    {
                        if (!sv.Cells[lists[i].LC + 4, 2].Text.Contains("--"))
                        {
                            sv.Cells[lists[i].LC + 4, 2].Text = lists[i].QCZZJE.ToString();
                        }
                        if (!sv.Cells[lists[i].LC + 4, 3].Text.Contains("--"))
                        {
                            sv.Cells[lists[i].LC + 4, 3].Text = lists[i].QCJSJC.ToString();
                        }
                        if (!sv.Cells[lists[i].LC + 4, 4].Text.Contains("--"))
                        {
                            sv.Cells[lists[i].LC + 4, 4].Text = lists[i].QMZZJE.ToString();
                        }
                        if (!sv.Cells[lists[i].LC + 4, 5].Text.Contains("--"))
                        {
                            sv.Cells[lists[i].LC + 4, 5].Text = lists[i].QMJSJC.ToString();
                        }
                        if (!sv.Cells[lists[i].LC + 4, 6].Text.Contains("--"))
                        {
                            sv.Cells[lists[i].LC + 4, 6].Text = lists[i].NSTZE.ToString();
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
        /// FB08组加载
        /// </summary>
        /// <param name="sv"></param>
        private void Load_SDS_FB08(FarPoint.Win.Spread.SheetView sv)
        {
            //获取年份        
            string nd = OD_SB_Date.YearString;
            
            // Header lookup with code 538. Each record supplies a single value, JE, to column 2 of
            // row LC + 2.
            OD_BB_BSY mod = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH,538, nd);
            if (mod != null)
            {
                if (mod.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                //通过BXH到表中查找表单元值
                IList<OD_SD_FLZL_08> lists = BLLInstance.CreateOD_SD_FLZL_08().GetModelList("BXH = " + mod.BXH);
                for (int i = 0; i < lists.Count; i++)
                {
                    if (!sv.Cells[lists[i].LC + 2, 2].Text.Contains("--"))
                    {
                        sv.Cells[lists[i].LC + 2, 2].Text = lists[i].JE.ToString();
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
        /// FB09组加载
        /// </summary>
        /// <param name="sv"></param>
        private void Load_SDS_FB09(FarPoint.Win.Spread.SheetView sv)
        {
            //获取年份      
            string nd = OD_SB_Date.YearString;
            
            // Header lookup with code 539, followed by the same flag handling as the other
            // loaders.
            OD_BB_BSY mod = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 539, nd);
            if (mod != null)
            {
                if (mod.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                //通过BXH到表中查找表单元值
                IList<OD_SD_FLZL_09> lists = BLLInstance.CreateOD_SD_FLZL_09().GetModelList("BXH = " + mod.BXH);
                for (int i = 0; i < lists.Count; i++)
                {
                    // List positions 0, 6 and 9 are skipped by index, as in the 537 loader. Every
                    // other record fills columns 2 to 8 of row LC + 4, from ZZJE through NSTZE.
                    if (i != 0 && i != 6 && i != 9)
                    {
                        if (!sv.Cells[lists[i].LC + 4, 2].Text.Contains("--"))
                        {
                            sv.Cells[lists[i].LC + 4, 2].Text = lists[i].ZZJE.ToString();
                        }
                        if (!sv.Cells[lists[i].LC + 4, 3].Text.Contains("--"))
                        {
                            sv.Cells[lists[i].LC + 4, 3].Text = lists[i].JSJC.ToString();
                        }
                        if (!sv.Cells[lists[i].LC + 4, 4].Text.Contains("--"))
                        {
                            sv.Cells[lists[i].LC + 4, 4].Text = lists[i].KJ.ToString();
                        }
                        if (!sv.Cells[lists[i].LC + 4, 5].Text.Contains("--"))
                        {
                            sv.Cells[lists[i].LC + 4, 5].Text = lists[i].SS.ToString();
                        }
                        if (!sv.Cells[lists[i].LC + 4, 6].Text.Contains("--"))
                        {
                            sv.Cells[lists[i].LC + 4, 6].Text = lists[i].BQKJ.ToString();
                        }
                        if (!sv.Cells[lists[i].LC + 4, 7].Text.Contains("--"))
                        {
                            sv.Cells[lists[i].LC + 4, 7].Text = lists[i].BQSS.ToString();
                        }
                        if (!sv.Cells[lists[i].LC + 4, 8].Text.Contains("--"))
                        {
                            sv.Cells[lists[i].LC + 4, 8].Text = lists[i].NSTZE.ToString();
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
        /// FB010组加载
        /// </summary>
        /// <param name="sv"></param>
        private void Load_SDS_FB10(FarPoint.Win.Spread.SheetView sv)
        {
            //获取年份        
            string nd = OD_SB_Date.YearString;
            
            // Header lookup with code 540. Records fill columns 2 to 6 of row LC + 3, from QCYE to
            // NSTZE, with no positions skipped.
            OD_BB_BSY mod = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 540, nd);
            if (mod != null)
            {
                if (mod.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                //通过BXH到表中查找表单元值
                IList<OD_SD_FLZL_10> lists = BLLInstance.CreateOD_SD_FLZL_10().GetModelList("BXH = " + mod.BXH);
                for (int i = 0; i < lists.Count; i++)
                {
                    if (!sv.Cells[lists[i].LC + 3, 2].Text.Contains("--"))
                    {
                        sv.Cells[lists[i].LC + 3, 2].Text = lists[i].QCYE.ToString();
                    }
                    if (!sv.Cells[lists[i].LC + 3, 3].Text.Contains("--"))
                    {
                        sv.Cells[lists[i].LC + 3, 3].Text = lists[i].BQZHE.ToString();
                    }

                    if (!sv.Cells[lists[i].LC + 3, 4].Text.Contains("--"))
                    {
                        sv.Cells[lists[i].LC + 3, 4].Text = lists[i].BQJTE.ToString();
                    }
                    if (!sv.Cells[lists[i].LC + 3, 5].Text.Contains("--"))
                    {
                        sv.Cells[lists[i].LC + 3, 5].Text = lists[i].QMYE.ToString();
                    }
                    if (!sv.Cells[lists[i].LC + 3, 6].Text.Contains("--"))
                    {
                        sv.Cells[lists[i].LC + 3, 6].Text = lists[i].NSTZE.ToString();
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
        /// FB011组加载
        /// </summary>
        /// <param name="sv"></param>
        
        private void Load_SDS_FB11(FarPoint.Win.Spread.SheetView sv)
        {
            //获取年份     
            string nd = OD_SB_Date.YearString;
            //在OD_BB_BSY表中查找该企业的报表
            
            OD_BB_BSY mod = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 541, nd);
            // Header lookup with code 541. The records are split into two parts. All but the last
            // six go to a 16-column block at row LC + 5, and the last six go to a separate block
            // at row LC + 7.
            if (mod != null)
            {
                if (mod.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                //通过BXH到表中查找表单元值

                IList<OD_SD_FLZL_11> lists = BLLInstance.CreateOD_SD_FLZL_11().GetModelList("BXH = " + mod.BXH);
                // AddLine11 runs Count - 8 times before any cell is written. With 8 or fewer
                // records the loop body never runs, and with 10 records it runs twice.
                for (int j = 0; j < lists.Count-8; j++)
                {
                    AddLine11();
                }
                // Upper block: indices 0 to Count - 7, for example 0 to 3 when there are 10
                // records. With 6 or fewer records this loop does not run. It sits outside the try
                // below, so an exception here is not caught there.
                for (int i = 0; i < lists.Count-6; i++)
                {
                    // ITEM1 to ITEM16 map to columns 1 to 16 here, one column to the left of the
                    // 536 loader's layout, because this sheet has no name column.
                    if (!sv.Cells[lists[i].LC + 5, 1].Text.Contains("--"))
                    {
                        sv.Cells[lists[i].LC + 5, 1].Text = lists[i].ITEM1.ToString();
                    }
                    if (!sv.Cells[lists[i].LC + 5, 2].Text.Contains("--"))
                    {
                        sv.Cells[lists[i].LC + 5, 2].Text = lists[i].ITEM2.ToString();
                    }
                    if (!sv.Cells[lists[i].LC + 5, 3].Text.Contains("--"))
                    {
                        sv.Cells[lists[i].LC + 5, 3].Text = lists[i].ITEM3.ToString();
                    }
                    if (!sv.Cells[lists[i].LC + 5, 4].Text.Contains("--"))
                    {
                        sv.Cells[lists[i].LC + 5, 4].Text = lists[i].ITEM4.ToString();
                    }
                    if (!sv.Cells[lists[i].LC + 5, 5].Text.Contains("--"))
                    {
                        sv.Cells[lists[i].LC + 5, 5].Text = lists[i].ITEM5.ToString();
                    }
                    if (!sv.Cells[lists[i].LC + 5, 6].Text.Contains("--"))
                    {
                        sv.Cells[lists[i].LC + 5, 6].Text = lists[i].ITEM6.ToString();
                    }
                    if (!sv.Cells[lists[i].LC + 5, 7].Text.Contains("--"))
                    {
                        sv.Cells[lists[i].LC + 5, 7].Text = lists[i].ITEM7.ToString();
                    }
                    if (!sv.Cells[lists[i].LC + 5, 8].Text.Contains("--"))
                    {
                        sv.Cells[lists[i].LC + 5, 8].Text = lists[i].ITEM8.ToString();
                    }
                    if (!sv.Cells[lists[i].LC + 5, 9].Text.Contains("--"))
                    {
                        sv.Cells[lists[i].LC + 5, 9].Text = lists[i].ITEM9.ToString();
                    }

                    if (!sv.Cells[lists[i].LC + 5, 10].Text.Contains("--"))
                    {
                        sv.Cells[lists[i].LC + 5, 10].Text = lists[i].ITEM10.ToString();
                    }
                    if (!sv.Cells[lists[i].LC + 5, 11].Text.Contains("--"))
                    {
                        sv.Cells[lists[i].LC + 5, 11].Text = lists[i].ITEM11.ToString();
                    }
                    if (!sv.Cells[lists[i].LC + 5, 12].Text.Contains("--"))
                    {
                        sv.Cells[lists[i].LC + 5, 12].Text = lists[i].ITEM12.ToString();
                    }
                    if (!sv.Cells[lists[i].LC + 5, 13].Text.Contains("--"))
                    {
                        sv.Cells[lists[i].LC + 5, 13].Text = lists[i].ITEM13.ToString();
                    }
                    if (!sv.Cells[lists[i].LC + 5, 14].Text.Contains("--"))
                    {
                        sv.Cells[lists[i].LC + 5, 14].Text = lists[i].ITEM14.ToString();
                    }
                    if (!sv.Cells[lists[i].LC + 5, 15].Text.Contains("--"))
                    {
                        sv.Cells[lists[i].LC + 5, 15].Text = lists[i].ITEM15.ToString();
                    }
                    if (!sv.Cells[lists[i].LC + 5, 16].Text.Contains("--"))
                    {
                        sv.Cells[lists[i].LC + 5, 16].Text = lists[i].ITEM16.ToString();
                    }
                    fpSpread1.StopCellEditing();
                }
                // Any exception from the lower block is caught and reported with an info message,
                // and the method then returns normally. This includes the case of fewer than six
                // records: Count - 6 is then negative, so lists[i] throws on the first pass.
                try
                {
                    // Starting at Count - 6 picks the last six records; with 10 records, i runs
                    // from 4 to 9.
                    for (int i = lists.Count - 6  ; i < lists.Count; i++)
                    {
                        // The first five of those six records fill columns 2 to 6 (ND, NDJZJE,
                        // YMBJE, BNDMBJE, JZMBJE). The final record takes the else branch. With 10
                        // records, indices 4 to 8 go here and index 9 goes to the else branch.
                        if (i != lists.Count - 1)
                        {
                            if (!sv.Cells[lists[i].LC + 7, 2].Text.Contains("--"))
                            {
                                sv.Cells[lists[i].LC + 7, 2].Text = lists[i].ND.ToString();
                            }
                            if (!sv.Cells[lists[i].LC + 7, 3].Text.Contains("--"))
                            {
                                sv.Cells[lists[i].LC + 7, 3].Text = lists[i].NDJZJE.ToString();
                            }
                            if (!sv.Cells[lists[i].LC + 7, 4].Text.Contains("--"))
                            {
                                sv.Cells[lists[i].LC + 7, 4].Text = lists[i].YMBJE.ToString();
                            }
                            if (!sv.Cells[lists[i].LC + 7, 5].Text.Contains("--"))
                            {
                                sv.Cells[lists[i].LC + 7, 5].Text = lists[i].BNDMBJE.ToString();
                            }
                            if (!sv.Cells[lists[i].LC + 7, 6].Text.Contains("--"))
                            {
                                sv.Cells[lists[i].LC + 7, 6].Text = lists[i].JZMBJE.ToString();
                            }
                            // Only the first of the six records, at index Count - 6, also writes
                            // its BZ into column 7.
                            if (i == lists.Count - 6)//第一个备注
                            {
                                if (!sv.Cells[lists[i].LC + 7, 7].Text.Contains("--"))
                                {
                                    sv.Cells[lists[i].LC + 7, 7].Text = lists[i].BZ.ToString();
                                }
                            }

                        }
                        else
                        {
                            // The final record writes only BNDMBJE, into column 5 of its row; its
                            // other fields are not shown.
                            if (!sv.Cells[lists[i].LC + 7, 5].Text.Contains("--"))
                            {
                                sv.Cells[lists[i].LC + 7, 5].Text = lists[i].BNDMBJE.ToString();
                            }

                        }
                    }
                }
                catch (Exception)
                {
                    MessageEx.ShowInfoMsg("没有上期数据");
                }
            }
            else
            {
                // No saved header: the formula button is checked and its handler runs. AddLine11
                // is not called, so the sheet keeps its default rows.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        #endregion
        /// <summary>
        /// 装载20开始
        /// </summary>
        /// <param name="sv"></param>
        private void Load_SDS_ZB(FarPoint.Win.Spread.SheetView sv)
        {
            // The header cells in column 0 are filled before the lookup: year span in row 1,
            // taxpayer ID in row 2 and taxpayer name in row 3. They therefore appear even when no
            // saved data exists.
            sv.Cells[1, 0].Text = OD_SB_Date.YearSpanString;
            sv.Cells[3, 0].Text = string.Format("纳税人名称：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[2, 0].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            string nd = OD_SB_Date.YearString;

            // Header lookup with code 530. Each record writes only JE, to column 6 of row LC + 4.
            OD_BB_BSY mod = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH,530,nd);
            if (mod != null)
            {
                if (mod.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                //通过BXH到表中查找表单元值
                IList<OD_SD_ND_ZB_CZZS> lists = BLLInstance.CreateOD_SD_ND_ZB_CZZS().GetModelList("BXH = " + mod.BXH);
                for (int i = 0; i < lists.Count; i++)
                {
                    if (!sv.Cells[lists[i].LC + 4, 6].Text.Contains("--"))
                    {
                        sv.Cells[lists[i].LC + 4, 6].Text = lists[i].JE.ToString();
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
                // Among these loaders, only this one calls tqsqsj when nothing is saved, and it
                // does so after the formula handler has run.
                tqsqsj();  
            }

        }

        /// <summary>
        /// 装载21开始
        /// </summary>
        /// <param name="sv"></param>
        private void Load_SDS_FZJGFPB(FarPoint.Win.Spread.SheetView sv)
        {
            // The year span and taxpayer ID are written into the header rows before the lookup, as
            // in the 530 loader, but no taxpayer name is written here.
            sv.Cells[1, 0].Text = OD_SB_Date.YearSpanString;
            sv.Cells[2, 0].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
           string nd = OD_SB_Date.YearString;

            // Header lookup with code 542. Unlike the other loaders, rows here come from each
            // record's position in the list (i + 9), not from LC, and no cell is protected by the
            // "--" check.
            OD_BB_BSY mod = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH,542,nd);
            if (mod != null)
            {
                if (mod.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                //通过BXH到表中查找表单元值
                IList<OD_SD_ZJG_ND_FPB> lists = BLLInstance.CreateOD_SD_ZJG_ND_FPB().GetModelList("BXH = " + mod.BXH);
                // AddLineFPB runs Count - 2 times and does not run when there are 2 or fewer
                // records. With 5 records it runs 3 times, and the records occupy rows 9 to 13.
                for (int j = 0; j < lists.Count - 2; j++)
                {
                    AddLineFPB();
                }
                // Every record fills the amount columns 4, 6, 8, 10 and 11 (SRZE, GZZE, ZCZE,
                // FPBL, FPSE); the odd columns in between are not written.
                for (int i = 0; i < lists.Count; i++)
                {
                    // Every record except the last also writes NSRSBH to column 1 and FZJGMC to
                    // column 2. The last record's row gets only the amount columns.
                    if (i != lists.Count - 1)
                    {
                        sv.Cells[i + 9, 1].Text = lists[i].NSRSBH.ToString();
                        sv.Cells[i + 9, 2].Text = lists[i].FZJGMC.ToString();

                    }
                    sv.Cells[i + 9, 4].Text = lists[i].SRZE.ToString();
                    sv.Cells[i + 9, 6].Text = lists[i].GZZE.ToString();
                    sv.Cells[i + 9, 8].Text = lists[i].ZCZE.ToString();
                    sv.Cells[i + 9, 10].Text = lists[i].FPBL.ToString();
                    sv.Cells[i + 9, 11].Text = lists[i].FPSE.ToString();

                }
                // The four summary cells in rows 3 and 4 are read from the last record, so at
                // least one record must exist. With an empty list, Count - 1 is -1, the indexer
                // throws, and nothing here catches it.
                sv.Cells[3, 3].Text = lists[lists.Count - 1].YNSSDE.ToString();
                sv.Cells[3, 9].Text = lists[lists.Count - 1].ZJGFTSDSE.ToString();
                sv.Cells[4, 3].Text = lists[lists.Count - 1].ZJGCZJZFPSDSE.ToString();
                sv.Cells[4, 9].Text = lists[lists.Count - 1].FZJGFTSDSE.ToString();
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }


    }
}
