/*
 * Fills the spreadsheet sheets of several attached schedules with data saved for the current
 * filing, one loader method per sheet. Most loaders write heading cells (period span, taxpayer
 * name or fill date) and fetch a header record from OD_BB_BSY by taxpayer id, a fixed per-sheet
 * code and the GetSq value. They then set the shared tsbFormula toggle from the header's SFGSJY
 * flag, read detail rows linked by the header's BXH and copy them into cells, leaving any cell
 * whose text contains "--" as it is. When no header exists the formula toggle is switched on, and
 * three loaders also call LoadSQSJ. Load_SB_5FLZL4 also queries a remote service and, depending on
 * the answer, a config flag and two modal dialogs, locks or unlocks rows 15 to 17.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.IO;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.CellType.DynamicCellType;
using FarPoint.Win.Spread.DrawingSpace;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using System.Linq;

using System.Xml;
namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_ZZS_YB : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        /// <summary>
        /// Loads the schedule saved under code 103 into sv. Each detail record goes to sheet row LC
        /// + 6, so a record with LC 1 lands in row 7 and LC 4 in row 10. Columns 2 to 7 receive
        /// MSXSE, QCYE, BQFSE, BQYKCJE, BQSJKCJE and QMYE in that order. Rows are placed by LC, not
        /// by position in the list, so missing or unordered records leave gaps instead of shifting
        /// data.
        /// </summary>
        private void Load_SB_4FLZL3_1610(SheetView sv)
        {
            string Sq = GetSq();
            // The heading cells are written before the lookup, so they show even when nothing was
            // saved.
            sv.Cells[2, 0].Text = GetSpanString();
            sv.Cells[3, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);

            OD_BB_BSY m = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 103, Sq);
            if (m != null)
            {
                // An SFGSJY of 1 switches formula mode on and any other value switches it off. A
                // ToolStripButton raises CheckedChanged only when the value actually changes, so
                // the handler is called directly with null arguments to apply the mode even when
                // Checked already held that value.
                if (m.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                IList<OD_ZZ_FLZL3> list = BLLFactory.BLLInstance.CreateOD_ZZ_FLZL3().GetModelList("BXH = " + m.BXH);
                for (int i = 0; i < list.Count; i++)
                {
                    // A cell whose template text contains "--" is a fixed non-entry cell; skipping
                    // it keeps the marker instead of overwriting it with a number.
                    if (!sv.Cells[list[i].LC + 6, 2].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 6, 2].Text = list[i].MSXSE.ToString();
                    }
                    
                    if (!sv.Cells[list[i].LC + 6, 3].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 6, 3].Text = list[i].QCYE.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 6, 4].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 6, 4].Text = list[i].BQFSE.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 6, 5].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 6, 5].Text = list[i].BQYKCJE.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 6, 6].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 6, 6].Text = list[i].BQSJKCJE.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 6, 7].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 6, 7].Text = list[i].QMYE.ToString();
                    }
                    
                }
            }
            else
            {
                // Without a saved header the sheet starts in formula mode, and LoadSQSJ supplies
                // the starting data in place of stored rows.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
                LoadSQSJ();
            }
        }
        /// <summary>
        /// Loads the code 104 schedule in the layout without the _1610 suffix, then runs the remote
        /// check that decides whether the block at rows 15 to 17, columns 2 to 7, can be edited.
        /// Here detail records are placed by list position, not by LC: the first record goes to row
        /// 7 and the fifth to row 11. A second list, jgList, is read by the same BXH and written
        /// from row 15 down.
        /// </summary>
        private void Load_SB_5FLZL4(SheetView sv)
        {
            string Sq = GetSq();
            sv.Cells[2, 0].Text = GetSpanString();
            sv.Cells[3, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);


            OD_BB_BSY m = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 104, Sq);
            if (m != null)
            {
                if (m.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

            // Both lists are read only inside the m != null branch, because BXH comes from the
            // header.
            IList<OD_ZZ_FLZL4> list = BLLFactory.BLLInstance.CreateOD_ZZ_FLZL4().GetModelList("BXH = " + m.BXH);

            List<OD_ZZ_FLZL4_2SEDJQKB> jgList = BLLFactory.BLLInstance.CreateOD_ZZ_FLZL4_2SEDJQKB().GetModelList("BXH = " + m.BXH);

            for (int i = 0; i < list.Count; i++)
            {
                // The upper block has room for five rows (7 to 11), so records beyond the fifth
                // are ignored.
                if (i >= 5)
                {
                    break;
                }
                if (!sv.Cells[i + 7, 2].Text.Contains("--"))
                {
                    sv.Cells[i + 7, 2].Text = list[i].QCYE.ToString();
                }
                if (!sv.Cells[i + 7, 3].Text.Contains("--"))
                {
                    sv.Cells[i + 7, 3].Text = list[i].BQFSE.ToString();
                }
                if (!sv.Cells[i + 7, 4].Text.Contains("--"))
                {
                    sv.Cells[i + 7, 4].Text = list[i].BQYDJSE.ToString();
                }
                if (!sv.Cells[i + 7, 5].Text.Contains("--"))
                {
                    sv.Cells[i + 7, 5].Text = list[i].BQSJDJSE.ToString();
                }
                if (!sv.Cells[i + 7, 6].Text.Contains("--"))
                {
                    sv.Cells[i + 7, 6].Text = list[i].QMYE.ToString();
                }
            }
            // jgList has no cap. Its first record fills row 15 and the second row 16, with QCYE,
            // BQFSE, BQTJE, BQKDJE, BQSJDJE and QMYE in columns 2 to 7.
            for (int i = 0; i < jgList.Count; i++)
            {
                if (!sv.Cells[i + 15, 2].Text.Contains("--"))
                {
                    sv.Cells[i + 15, 2].Text = jgList[i].QCYE.ToString();
                }
                if (!sv.Cells[i + 15, 3].Text.Contains("--"))
                {
                    sv.Cells[i + 15, 3].Text = jgList[i].BQFSE.ToString();
                }

                if (!sv.Cells[i + 15, 4].Text.Contains("--"))
                {
                    sv.Cells[i + 15, 4].Text = jgList[i].BQTJE.ToString();
                }
                if (!sv.Cells[i + 15, 5].Text.Contains("--"))
                {
                    sv.Cells[i + 15, 5].Text = jgList[i].BQKDJE.ToString();
                }
                if (!sv.Cells[i + 15, 6].Text.Contains("--"))
                {
                    sv.Cells[i + 15, 6].Text = jgList[i].BQSJDJE.ToString();
                }
                if (!sv.Cells[i + 15, 7].Text.Contains("--"))
                {
                    sv.Cells[i + 15, 7].Text = jgList[i].QMYE.ToString();
                }
        
            }
             }
             else 
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
                LoadSQSJ();
            }

            //==========增值税纳税申报表附表五优化税报部分 begin ====
            string fb5Flag = new OD_SB_Config().GetValue(EnumOD_SB_Config.FB5);
            // The remote part below runs whether or not a saved header was found. When fb5Flag,
            // read just above, equals "ignore", the dialogs are skipped and the block ends up
            // locked.
            XmlDocument xml;
            string requestCon;
            FxResult result;
            try
            {
                xml = new XmlDocument();
                // The request body comes from an XML template under the application's startup
                // folder. Its placeholders ---djxh--- and ---nd--- are replaced with the
                // taxpayer's FxDjxh and the year before sending. A missing file or bad XML throws
                // and is handled by the catch below.
                xml.Load(System.IO.Path.Combine(Application.StartupPath, "OnlineDeclare\\SBMBG3\\HXZGSB10575Request.xml"));
                requestCon = xml.InnerXml.ToString();
                requestCon = requestCon.Replace("---djxh---", PublicInfo.Sys_Comp.FxDjxh.ToString());
                // The year sent is the four-digit calendar year of the period being filed.
                requestCon = requestCon.Replace("---nd---", OD_SB_Date.MonthDate.Year.ToString());


                // GetYJN supplies the third argument. result.Flag tells whether the call
                // succeeded, and result.Value carries the answer text.
                result = new FxSoap().RunSbNew("SJJZ.SB.sbInit.QUERYZCSMBYDJXHANDND", requestCon, GetYJN());
                // A successful call with an empty Value and fb5Flag not "ignore" locks and clears
                // the block and shows the prompt dialogs. A successful call with a non-empty
                // Value, or with fb5Flag "ignore", takes the unlock branch; in the "ignore" case
                // the check at the end locks the block again. A failed call locks and clears the
                // block, and shows the dialogs unless fb5Flag is "ignore".
                if (result.Flag == true)
                {
                    //判断税报精确化改造是否开启
                    if (string.IsNullOrEmpty(result.Value)&&fb5Flag!="ignore") //全核心模式
                    {
                        //锁定前将内容清空。
                        FpSOperater.LockandClearBlock2(sv, 15, 2, 17, 7);

                        // FrmTSSM, TssmFlag, frmSMMX and TijiaoFlag are form members, so their
                        // values outlive this call. ShowDialog blocks until the user closes the
                        // dialog. Only a TssmFlag of "TXSM" opens the second dialog, and that
                        // dialog's TijiaoFlag decides the unlock further down.
                        FrmTSSM = new ZZS_YB_JJDJ.frmOD_TSSM();
                        FrmTSSM.ShowDialog();
                        TssmFlag = FrmTSSM.TssmFlag;
                        if (TssmFlag == "TXSM")
                        {
                            frmSMMX = new ZZS_YB_JJDJ.frmOD_ZZS_YB_SYJJDJSMMX();
                            frmSMMX.ShowDialog();
                            TijiaoFlag = frmSMMX.TijiaoFlag;
                        }
                    }
                    else
                    {
                        FpSOperater.UnLockBlock(sv, 15, 17, 2, 7); //去掉对结转调整额的锁定
                    }
                }
                else
                {
                    FpSOperater.LockandClearBlock2(sv, 15, 2, 17, 7);// 锁定5SK36、5SK37、5SK50、5SK63、5SK64、5SK65

                    if (fb5Flag != "ignore")
                    {
                        FrmTSSM = new ZZS_YB_JJDJ.frmOD_TSSM();
                        FrmTSSM.ShowDialog();
                        TssmFlag = FrmTSSM.TssmFlag;
                        if (TssmFlag == "TXSM")
                        {
                            FpSOperater.LockandClearBlock2(sv, 15, 2, 17, 7);// 锁定5SK36、5SK37、5SK50、5SK63、5SK64、5SK65
                            frmSMMX = new ZZS_YB_JJDJ.frmOD_ZZS_YB_SYJJDJSMMX();
                            frmSMMX.ShowDialog();
                            TijiaoFlag = frmSMMX.TijiaoFlag;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from loading the template, building the request or calling the
                // service leaves the block locked and cleared and is only logged. No dialog is
                // shown, and loading carries on with the checks below.
                FpSOperater.LockandClearBlock2(sv, 15, 2, 17, 7);// 锁定5SK36、5SK37、5SK50、5SK63、5SK64、5SK65
                Log.Error(ex);
            }

            // TijiaoFlag is compared with the exact text "sucess". That value reopens the block
            // even if a branch above locked it. The flag is a form member that is not reset here,
            // so a value left from an earlier load also counts.
            if (TijiaoFlag == "sucess")
            {
                FpSOperater.UnLockBlock(sv, 15, 17, 2, 7); //去掉对结转调整额的锁定
            }

            // This check runs last, so "ignore" overrides every unlock above: with that flag the
            // block is locked and cleared at the end.
            if (fb5Flag == "ignore")
            {
                FpSOperater.LockandClearBlock2(sv, 15, 2, 17, 7);// 锁定5SK36、5SK37、5SK50、5SK63、5SK64、5SK65
            }
            //==========增值税纳税申报表附表五优化税报部分 end ====
        }
        /// <summary>
        /// Loads the code 104 schedule in the _1610 layout. Records go to row LC + 5, so LC 2 lands
        /// in row 7. Columns 2 to 6 take QCYE, BQFSE, BQYDJSE, BQSJDJSE and QMYE. This variant
        /// reads no second list and makes no remote check.
        /// </summary>
        private void Load_SB_5FLZL4_1610(SheetView sv)
        {
            string Sq = GetSq();
            sv.Cells[2, 0].Text = GetSpanString();
            sv.Cells[3, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);

            OD_BB_BSY m = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 104, Sq);
            if (m != null)
            {
                if (m.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                IList<OD_ZZ_FLZL4> list = BLLFactory.BLLInstance.CreateOD_ZZ_FLZL4().GetModelList("BXH = " + m.BXH);
                for (int i = 0; i < list.Count; i++)
                {
                    // The cap counts list positions, not LC values, so only the first six records
                    // returned are written, whatever their LC.
                    if (i >= 6)
                    {
                        break;
                    }
                   
                    if (!sv.Cells[list[i].LC + 5, 2].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC+5, 2].Text = list[i].QCYE.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 5, 3].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC+5, 3].Text = list[i].BQFSE.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 5, 4].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC+5, 4].Text = list[i].BQYDJSE.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 5, 5].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC+5, 5].Text = list[i].BQSJDJSE.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 5, 6].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC+5, 6].Text = list[i].QMYE.ToString();
                    }                
                }
                

            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
                LoadSQSJ();
            }

        }
        /// <summary>
        /// Loads the code 110 list schedule, whose row count grows with the data. The fill date in
        /// cell (1,3) comes from the header's LRSJ, or today's date when there is no header, and is
        /// written in the year-month-day Chinese format. Records go to row LC + 3.
        /// </summary>
        private void Load_SB_FLZL5(SheetView sv)
        {
            string Sq = GetSq();
            OD_BB_BSY m = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 110, Sq);

            sv.Cells[1, 0].Text = GetSpanString();
            if (m != null)
            {
                sv.Cells[1, 3].Text = string.Format("填表日期：{0}", Convert.ToDateTime(m.LRSJ).ToString("yyyy年MM月dd日"));
            }
            else
            {
                sv.Cells[1, 3].Text = string.Format("填表日期：{0}", System.DateTime.Now.ToString("yyyy年MM月dd日"));
            }
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            //加载记录			
            if (m != null)
            {
                if (m.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                IList<OD_ZZ_FLZL5> list = BLLFactory.BLLInstance.CreateOD_ZZ_FLZL5().GetModelList("BXH = " + m.BXH);
                for (int i = 0; i < list.Count; i++)
                {
                    // tsbAddLine_5 runs once for each record except the first and the last. So 4
                    // records make two calls, and 1 or 2 records make none.
                    if (i >= 1 && i < list.Count - 1)
                    {
                        tsbAddLine_5();
                    }

                    // The last record writes only its SE, in column 5; every other record also
                    // fills the five text columns. With four records, the first three fill columns
                    // 0 to 5 and the fourth fills column 5 alone.
                    if (i != list.Count - 1)
                    {
                        if (!sv.Cells[list[i].LC + 3, 0].Text.Contains("--"))
                        {
                            sv.Cells[list[i].LC + 3, 0].Text = list[i].KJRNSRSBH.ToString();
                        }

                        if (!sv.Cells[list[i].LC + 3, 1].Text.Contains("--"))
                        {
                            sv.Cells[list[i].LC + 3, 1].Text = list[i].KJRMC.ToString();
                        }

                        if (!sv.Cells[list[i].LC + 3, 2].Text.Contains("--"))
                        {
                            sv.Cells[list[i].LC + 3, 2].Text = list[i].ZSJGMC.ToString();
                        }

                        if (!sv.Cells[list[i].LC + 3, 3].Text.Contains("--"))
                        {
                            sv.Cells[list[i].LC + 3, 3].Text = list[i].DKDJXM.ToString();
                        }

                        if (!sv.Cells[list[i].LC + 3, 4].Text.Contains("--"))
                        {
                            sv.Cells[list[i].LC + 3, 4].Text = list[i].DKDJPZBH.ToString();
                        }
                    }

                    if (!sv.Cells[list[i].LC + 3, 5].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 3, 5].Text = list[i].SE.ToString();
                    }
                    // Any cell edit in progress on fpSpread1 is ended after each record.
                    fpSpread1.StopCellEditing();
                }
            }
            else
            {
                // Unlike the code 103 and 104 loaders, there is no LoadSQSJ fallback here.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

        }
        /// <summary>
        /// Follows the Load_SB_FLZL5 pattern for code 124. The fill date goes to cell (1,4),
        /// tsbAddLine_6 adds the extra rows, and records land in row LC + 3. Columns 0 to 5 take
        /// KPFNSRSBH, KPFDWMC, PZZLMC, FPDM, FPHM and FWXMMC, and column 6 takes JE. As in that
        /// loader, the last record writes only JE.
        /// </summary>
        private void Load_SB_FLZL6(SheetView sv)
        {
            string Sq = GetSq();
            OD_BB_BSY m = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 124, Sq);
            sv.Cells[1, 0].Text = GetSpanString();
            if (m != null)
            {
                sv.Cells[1, 4].Text = string.Format("填表日期：{0}", Convert.ToDateTime(m.LRSJ).ToString("yyyy年MM月dd日"));
            }
            else
            {
                sv.Cells[1, 4].Text = string.Format("填表日期：{0}", System.DateTime.Now.ToString("yyyy年MM月dd日"));
            }
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            //加载记录			
            if (m != null)
            {
                if (m.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_ZZ_FLZL6> list = BLLFactory.BLLInstance.CreateOD_ZZ_FLZL6().GetModelList("BXH = " + m.BXH);
                for (int i = 0; i < list.Count; i++)
                {
                    if (i >= 1 && i < list.Count - 1)
                    {
                        tsbAddLine_6();
                    }
                    if (i != list.Count - 1)
                    {
                        if (!sv.Cells[list[i].LC + 3, 0].Text.Contains("--"))
                        {
                            sv.Cells[list[i].LC + 3, 0].Text = list[i].KPFNSRSBH.ToString();
                        }
                        if (!sv.Cells[list[i].LC + 3, 1].Text.Contains("--"))
                        {
                            sv.Cells[list[i].LC + 3, 1].Text = list[i].KPFDWMC.ToString();
                        }
                        if (!sv.Cells[list[i].LC + 3, 2].Text.Contains("--"))
                        {
                            sv.Cells[list[i].LC + 3, 2].Text = list[i].PZZLMC.ToString();
                        }
                        if (!sv.Cells[list[i].LC + 3, 3].Text.Contains("--"))
                        {
                            sv.Cells[list[i].LC + 3, 3].Text = list[i].FPDM.ToString();
                        }
                        if (!sv.Cells[list[i].LC + 3, 4].Text.Contains("--"))
                        {
                            sv.Cells[list[i].LC + 3, 4].Text = list[i].FPHM.ToString();
                        }
                        if (!sv.Cells[list[i].LC + 3, 5].Text.Contains("--"))
                        {
                            sv.Cells[list[i].LC + 3, 5].Text = list[i].FWXMMC.ToString();
                        }
                    }
                    if (!sv.Cells[list[i].LC + 3, 6].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 3, 6].Text = list[i].JE.ToString();
                    }
                    fpSpread1.StopCellEditing();
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        private void Load_SB_6GDZCB(SheetView sv)
        {
        }
        /// <summary>
        /// Loads the code 107 two-sided statement, with the date written to cell (1,0) as
        /// yyyy-MM-dd. Rows 6 to 41 carry line numbers in column 2 for the left side and column 7
        /// for the right side. Each number is matched to a record's LC, which fills columns 3 and
        /// 4, or 8 and 9, with NCS and QMS. The previous period's record then replaces the opening
        /// columns 3 and 8.
        /// </summary>
        private void Load_SB_7ZCFZB(SheetView sv)
        {
            string Sq = GetSq();
            OD_BB_BSY m = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 107, Sq);
            if (m != null)
            {
                sv.Cells[1, 0].Text = Convert.ToDateTime(m.LRSJ).ToString("yyyy-MM-dd");
            }
            else
            {
                sv.Cells[1, 0].Text = System.DateTime.Now.ToString("yyyy-MM-dd");
            }
            sv.Cells[2, 0].Text = string.Format("编制单位：{0}", PublicInfo.Sys_Comp.NSRMC);
            //加载记录			
            if (m != null)
            {
                if (m.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_ZZ_ZCFZB> list = BLLFactory.BLLInstance.CreateOD_ZZ_ZCFZB().GetModelList("BXH = " + m.BXH);
                for (int i = 6; i <= 41; i++)
                {
                    // Matching uses the number shown in the cell, not the row index. A line is
                    // filled only when that cell yields a positive number and a record with the
                    // same LC exists; other rows keep their text.
                    int intLC = OD_DataConvert.GetInt32FromCellText(sv.Cells[i, 2].Text);
                    if (intLC > 0)
                    {
                        // FirstOrDefault takes the first record with that LC, so any later
                        // duplicates are ignored.
                        OD_ZZ_ZCFZB model = list.FirstOrDefault(lc => lc.LC == intLC);
                        if (model != null)
                        {
                            sv.Cells[i, 3].Text = model.NCS.ToString();
                            sv.Cells[i, 4].Text = model.QMS.ToString();
                        }
                    }
                    intLC = OD_DataConvert.GetInt32FromCellText(sv.Cells[i, 7].Text);
                    if (intLC > 0)
                    {
                        OD_ZZ_ZCFZB model = list.FirstOrDefault(lc => lc.LC == intLC);
                        if (model != null)
                        {
                            sv.Cells[i, 8].Text = model.NCS.ToString();
                            sv.Cells[i, 9].Text = model.QMS.ToString();
                        }
                    }
                }

            }
            string strLastMonth = OD_SB_Date.MonthStringLast;
            // The previous period is looked up with the same code 107 and
            // OD_SB_Date.MonthStringLast. The overwrite below happens only when a current header m
            // also exists.
            OD_BB_BSY lastm = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 107, strLastMonth);
            if (m != null)
            {
                // In January the opening columns take last period's closing amounts (QMS).
                if (OD_SB_Date.MonthDate.Month == 1 && lastm != null)
                {
                    IList<OD_ZZ_ZCFZB> list = BLLFactory.BLLInstance.CreateOD_ZZ_ZCFZB().GetModelList("BXH = " + lastm.BXH);
                    for (int i = 6; i <= 41; i++)
                    {
                        int intLC = OD_DataConvert.GetInt32FromCellText(sv.Cells[i, 2].Text);
                        if (intLC > 0)
                        {
                            OD_ZZ_ZCFZB model = list.FirstOrDefault(lc => lc.LC == intLC);
                            if (model != null)
                            {
                                sv.Cells[i, 3].Text = model.QMS.ToString();
                            }
                        }
                        intLC = OD_DataConvert.GetInt32FromCellText(sv.Cells[i, 7].Text);
                        if (intLC > 0)
                        {
                            OD_ZZ_ZCFZB model = list.FirstOrDefault(lc => lc.LC == intLC);
                            if (model != null)
                            {
                                sv.Cells[i, 8].Text = model.QMS.ToString();
                            }
                        }
                    }
                }
                else
                {
                    // Outside January, the opening columns take the previous record's own opening
                    // value NCS, so the figure carries forward unchanged. A line with NCS 200 last
                    // period shows 200 now, replacing what the current record held. If no previous
                    // record exists, the current values stay.
                    if (lastm != null)
                    {

                        IList<OD_ZZ_ZCFZB> list = BLLFactory.BLLInstance.CreateOD_ZZ_ZCFZB().GetModelList("BXH = " + lastm.BXH);

                        for (int i = 6; i <= 41; i++)
                        {
                            int intLC = OD_DataConvert.GetInt32FromCellText(sv.Cells[i, 2].Text);
                            if (intLC > 0)
                            {
                                OD_ZZ_ZCFZB model = list.FirstOrDefault(lc => lc.LC == intLC);
                                if (model != null)
                                {
                                    sv.Cells[i, 3].Text = model.NCS.ToString();
                                }
                            }
                            intLC = OD_DataConvert.GetInt32FromCellText(sv.Cells[i, 7].Text);
                            if (intLC > 0)
                            {
                                OD_ZZ_ZCFZB model = list.FirstOrDefault(lc => lc.LC == intLC);
                                if (model != null)
                                {
                                    sv.Cells[i, 8].Text = model.NCS.ToString();
                                }
                            }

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
        /// Loads the code 106 schedule, with the date written to cell (1,0) as yyyy-MM-dd. Records
        /// go to row LC + 4, with BYS in column 2 and BNLJ in column 3.
        /// </summary>
        private void Load_SB_8SYB(SheetView sv)
        {
            string Sq = GetSq();
            OD_BB_BSY m = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 106, Sq);
            if (m != null)
            {
                sv.Cells[1, 0].Text = Convert.ToDateTime(m.LRSJ).ToString("yyyy-MM-dd");
            }
            else
            {
                sv.Cells[1, 0].Text = System.DateTime.Now.ToString("yyyy-MM-dd");
            }
            sv.Cells[2, 0].Text = string.Format("编制单位：{0}", PublicInfo.Sys_Comp.NSRMC);
            //加载记录			
            if (m != null)
            {
                if (m.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_ZZ_SYB> list = BLLFactory.BLLInstance.CreateOD_ZZ_SYB().GetModelList("BXH = " + m.BXH);
                for (int i = 0; i < list.Count; i++)
                {
                    // Only the first 18 records in list order are written, since the cap counts
                    // positions, not LC values.
                    if (i >= 18)
                    {
                        break;
                    }
                    if (!sv.Cells[list[i].LC + 4, 2].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 4, 2].Text = list[i].BYS.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 4, 3].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 4, 3].Text = list[i].BNLJ.ToString();
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
    }
}
