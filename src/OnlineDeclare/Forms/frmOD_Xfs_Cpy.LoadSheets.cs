/*
 * Fills the fuel-oil tax declaration sheets of this form, one FarPoint SheetView per method, with
 * header text and any saved rows for the current filing period. Each loader picks a period key,
 * which is the month string or the season string when config JDSB_30 returns "30". It then looks
 * up the OD_BB_BSY filing record by taxpayer ID, a per-sheet report code and that key, and writes
 * the header cells. When a record exists it sets tsbFormula from SFGSJY, runs its handler, and
 * copies detail rows fetched by the record's BXH into fixed cell offsets. Some loaders call an
 * AddLine method before writing a row, so sheet layout and data loading share the same row
 * numbering.
 */
namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    #region  using
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Pelbevio.eTax.OnlineDeclare.Model;
    using Pelbevio.eTax.OnlineDeclare.IBLL;
    using Pelbevio.eTax.OnlineDeclare.BLLFactory;
    using Pelbevio.eTax.OnlineDeclare.ClassLib;
    using Pelbevio.eTax.Common.Interface;
    using Pelbevio.eTax.Common.Model;
    using NPOI.HSSF.UserModel;
    #endregion

    public partial class frmOD_Xfs_Cpy : Form, IFormState, IOD_SB_DeclareState
    {
        #region 成品油 进销存月报表
        /// <summary>
        /// Loads the monthly sheet filed under report code 213. Each detail row goes to sheet row
        /// LC + 4, in columns 0 to 3; for example, LC = 1 lands in row 5. For a list of 4 entries,
        /// AddLine03 runs for i = 1 and i = 2 only. With 0, 1 or 2 entries it is never called.
        /// </summary>
        private void Load_CPY_JMSE(FarPoint.Win.Spread.SheetView sv)
        {
            #region 表头
            // The period key defaults to the month string and becomes the season string only when
            // config JDSB_30 returns "30". The same key must be used for the record lookup below.
            string month = OD_SB_Date.MonthString;
            //季申报
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.JDSB_30) == "30")
            {
                month = OD_SB_Date.SeasonString;
            }
            //查找申报表
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 213, month);

            // The month span written here is replaced by the season span further down when
            // quarterly filing is configured. The config value is read again there rather than
            // reused.
            sv.Cells[1, 0].Text = OD_SB_Date.MonthSpanString;
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[2, 2].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            // The fill date comes from the saved record's LRSJ when one exists, otherwise from
            // today. Both use the yyyy年MM月dd日 pattern, e.g. 2024年03月05日.
            if (bsy != null)
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", Convert.ToDateTime(bsy.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.JDSB_30) == "30")
            {
                sv.Cells[1, 0].Text = OD_SB_Date.SeasonSpanString;
            }
             #endregion
#region 数据加载

            if (bsy != null)
            {
                // SFGSJY == 1 turns the formula button on and any other value turns it off. The
                // handler is then called directly with null sender and args, so it must not depend
                // on either.
                if (bsy.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                // The filter is plain concatenation, so a record whose BXH is 42 gives "BXH=42".
                IList<OD_XF_CPY_JMJSB> list = BLLInstance.CreateOD_XF_CPY_JMJSB().GetModelList("BXH=" + bsy.BXH);
                for (int i = 0; i < list.Count; i++)
                {
                    //插入新行
                    if (i >= 1 && i < list.Count - 1)
                    {
                        this.AddLine03();
                    }
                    // Cells whose template text contains "*" are skipped, so those cells keep
                    // their template content and only the other cells take saved values.
                    if (!sv.Cells[list[i].LC + 4, 0].Text.Contains("*"))
                    {
                        sv.Cells[list[i].LC + 4, 0].Text = list[i].CPYMC.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 4, 1].Text.Contains("*"))
                    {
                        sv.Cells[list[i].LC + 4, 1].Text = list[i].XL.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 4, 2].Text.Contains("*"))
                    {
                        sv.Cells[list[i].LC + 4, 2].Text = list[i].SL.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 4, 3].Text.Contains("*"))
                    {
                        sv.Cells[list[i].LC + 4, 3].Text = list[i].SE.ToString();
                    }
                    // Ends any cell edit still active in fpSpread1 after each row is written.
                    this.fpSpread1.StopCellEditing();

                }
            }
            else
            {
                // With no saved record the formula button is switched on and no rows are loaded,
                // so the sheet keeps its template values.
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }


            #endregion
        }
        #endregion
        #region 成品油 白名单单价确定表
        /// <summary>
        /// Loads the sheet filed under report code 214. Rows are placed at LC + 6 without inserting
        /// any lines, so every LC must fall inside the template's fixed rows. Product values sit
        /// three columns apart (3, 6, 9, 12, 15, 18, 21), with HJ in column 22. For example, LC = 2
        /// fills row 8.
        /// </summary>
        private void Load_CPY_DSDJ(FarPoint.Win.Spread.SheetView sv)
        {
            #region 表头

            // Same period-key rule as the other loaders: month by default, season when JDSB_30
            // returns "30".
            string month = OD_SB_Date.MonthString;
            //季申报
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.JDSB_30) == "30")
            {
                month = OD_SB_Date.SeasonString;
            }
            //查找申报表
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 214, month);

            // This sheet's header has no taxpayer-ID cell, only the name at row 2.
            sv.Cells[1, 0].Text = OD_SB_Date.MonthSpanString;
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            // Fill date falls back to today when no saved record exists.
            if (bsy != null)
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", Convert.ToDateTime(bsy.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.JDSB_30) == "30")
            {
                sv.Cells[1, 0].Text = OD_SB_Date.SeasonSpanString;
            }
            #endregion
#region 数据加载
            if (bsy != null)
            {
                if (bsy.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                // Unlike the 213 and 215 loaders, this loop never calls StopCellEditing.
                IList<OD_XF_CPY_BQDSDJSEJSB> list = BLLInstance.CreateOD_XF_CPY_BQDSDJSEJSB().GetModelList("BXH=" + bsy.BXH);
                for (int i = 0; i < list.Count; i++)
                {
                    // Here the skip marker is "--" rather than "*". Cells holding it in the
                    // template keep their text.
                    if (!sv.Cells[list[i].LC + 6, 3].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 6, 3].Text = list[i].HQY.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 6, 6].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 6, 6].Text = list[i].CY.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 6, 9].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 6, 9].Text = list[i].SNY.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 6, 12].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 6, 12].Text = list[i].RJY.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 6, 15].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 6, 15].Text = list[i].RHY.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 6, 18].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 6, 18].Text = list[i].RLY.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 6, 21].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 6, 21].Text = list[i].HKMY.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 6, 22].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 6, 22].Text = list[i].HJ.ToString();
                    }
                }

            }
            else
            {
                // No saved record means the formula button is on and the template stays as it is.
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }

            #endregion
        }
        #endregion
        #region 成品油 消费税开具凭证明细
        /// <summary>
        /// Loads the voucher-detail sheet filed under report code 215. Its header sits one row
        /// higher than the 213 sheet and has no period span. Detail rows go to LC + 3 in columns 0
        /// to 7. Extra lines come from AddLine05, using the same index rule as the 213 sheet:
        /// called for i from 1 to Count − 2.
        /// </summary>
        private void Load_CPY_KSPZ(FarPoint.Win.Spread.SheetView sv)
        {
            #region 表头
            // Period key is the month string, or the season string when JDSB_30 returns "30".
            string month = OD_SB_Date.MonthString;
            //季申报
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.JDSB_30) == "30")
            {
                month = OD_SB_Date.SeasonString;
            }
            //查找申报表
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 215, month);

            // Name and taxpayer ID share row 1, in columns 0 and 5.
            sv.Cells[1, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[1, 5].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            // Fill date is taken from LRSJ of the saved record, or today when there is none.
            if (bsy != null)
                sv.Cells[2, 0].Text = string.Format("填表日期：{0}", Convert.ToDateTime(bsy.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[2, 0].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            #endregion
#region 数据加载
            if (bsy != null)
            {
                // Formula state follows SFGSJY, with the handler run directly as in the other
                // loaders.
                if (bsy.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                // Detail rows are fetched with the concatenated "BXH=" filter for the found
                // record.
                IList<OD_XF_CPY_XFSKSPZMX> list = BLLInstance.CreateOD_XF_CPY_XFSKSPZMX().GetModelList("BXH=" + bsy.BXH);
                for (int i = 0; i < list.Count; i++)
                {
                    //插入新行
                    if (i >= 1 && i < list.Count - 1)
                    {
                        // Called before the row for index i is written, for i = 1 up to Count − 2.
                        this.AddLine05();
                    }
                    // Cells whose template text contains "--" are left unchanged.
                    if (!sv.Cells[list[i].LC + 3, 0].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 3, 0].Text = list[i].YSXFPMC.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 3, 1].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 3, 1].Text = list[i].PZLBMC.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 3, 2].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 3, 2].Text = list[i].PZHM.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 3, 3].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 3, 3].Text = list[i].KPRQ.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 3, 4].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 3, 4].Text = list[i].SL.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 3, 5].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 3, 5].Text = list[i].JE.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 3, 6].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 3, 6].Text = list[i].SYSL.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 3, 7].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 3, 7].Text = list[i].XFSSE.ToString();
                    }
                    // Ends any active cell edit after each detail row.
                    this.fpSpread1.StopCellEditing();

                }
            }
            else
            {
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }

            #endregion
        }
        #endregion
        #region 成品油 库存报告表
        /// <summary>
        /// Loads the inventory report filed under report code 217. Rows are placed by list position
        /// (i + 9) rather than by LC, and every cell is overwritten with no marker check. For
        /// example, the third entry (i = 2) fills row 11, columns 2 to 17. No lines are added, so
        /// the list must fit the template rows.
        /// </summary>
        private void Load_CPY_KCBGB(FarPoint.Win.Spread.SheetView sv)
        {
            #region 表头
            // Month key by default, season key when JDSB_30 returns "30".
            string month = OD_SB_Date.MonthString;
            //季申报
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.JDSB_30) == "30")
            {
                month = OD_SB_Date.SeasonString;
            }
            //查找申报表
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 217, month);

            // Name goes in column 0 and taxpayer ID in column 11 of row 2.
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[2, 11].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            // Fill date comes from LRSJ when a saved record exists, otherwise today.
            if (bsy != null)
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", Convert.ToDateTime(bsy.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            #endregion
#region 数据加载
            if (bsy != null)
            {
                // SFGSJY drives the formula button, and its handler is called directly.
                if (bsy.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_XF_CPY_KCBGB> list = BLLInstance.CreateOD_XF_CPY_KCBGB().GetModelList("BXH=" + bsy.BXH);
                for (int i = 0; i < list.Count; i++)
                {
                    #region
                    // Sixteen fields map one-to-one onto consecutive columns 2 to 17 of row i + 9.
                    sv.Cells[i + 9, 2].Text = list[i].GJCPQCKC.ToString();
                    sv.Cells[i + 9, 3].Text = list[i].WGYPZYRK.ToString();
                    sv.Cells[i + 9, 4].Text = list[i].WGYPZWRK.ToString();
                    sv.Cells[i + 9, 5].Text = list[i].WGYRKWPZ.ToString();
                    sv.Cells[i + 9, 6].Text = list[i].WGXJ.ToString();
                    sv.Cells[i + 9, 7].Text = list[i].SHYPZYRK.ToString();
                    sv.Cells[i + 9, 8].Text = list[i].SHYPZWRK.ToString();
                    sv.Cells[i + 9, 9].Text = list[i].SHYRKWPZ.ToString();
                    sv.Cells[i + 9, 10].Text = list[i].SHXJ.ToString();
                    sv.Cells[i + 9, 11].Text = list[i].JKYPZYRK.ToString();
                    sv.Cells[i + 9, 12].Text = list[i].JKYPZWRK.ToString();
                    sv.Cells[i + 9, 13].Text = list[i].JKYRKWPZ.ToString();
                    sv.Cells[i + 9, 14].Text = list[i].JKXJ.ToString();
                    sv.Cells[i + 9, 15].Text = list[i].GJCPYLY.ToString();
                    sv.Cells[i + 9, 16].Text = list[i].GJCPQMKC.ToString();
                    sv.Cells[i + 9, 17].Text = list[i].ZCCPQMKC.ToString();
                    #endregion
                }

            }
            else
            {
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }

            #endregion
        }
        #endregion
        #region 成品油 抵扣税款台账
        /// <summary>
        /// Loads the deduction ledger filed under report code 216. The header shows only a
        /// year-month taken from LRSJ. The entry at index 1 supplies the ZY text for cell (2,1) and
        /// index 0 for cell (3,1). Entries from index 2 go to row i + 6, so index 2 fills row 8.
        /// With no saved record, row 8 is seeded with the previous period's closing balances.
        /// </summary>
        private void Load_CPY_DKSKTZ(FarPoint.Win.Spread.SheetView sv)
        {
            #region 表头
            // Month or season key, chosen by JDSB_30 as elsewhere.
            string month = OD_SB_Date.MonthString;
            //季申报
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.JDSB_30) == "30")
            {
                month = OD_SB_Date.SeasonString;
            }
            //查找申报表
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 216, month);
            // The header is written at column 7 of row 2 in the yyyy年MM月 pattern, from LRSJ or
            // from today.
            if (bsy != null)
                sv.Cells[2, 7].Text = string.Format("所属月份：{0}", Convert.ToDateTime(bsy.LRSJ).ToString("yyyy年MM月"));
            else
                sv.Cells[2, 7].Text = string.Format("所属月份：{0}", DateTime.Now.ToString("yyyy年MM月"));
            #endregion
#region 数据加载
            if (bsy != null)
            {
                // Formula state follows SFGSJY and the handler runs directly.
                if (bsy.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                // Ledger entries are fetched by the found record's BXH.
                IList<OD_XF_CPY_DKSKTZ> list = BLLInstance.CreateOD_XF_CPY_DKSKTZ().GetModelList("BXH=" + bsy.BXH);
                if (list.Count > 0)
                {
                    // The two leading entries carry only label text (ZY). Index 1 goes to row 2
                    // and index 0 to row 3, in the reverse of list order.
                    sv.Cells[2, 1].Text = list[1].ZY;
                    sv.Cells[3, 1].Text = list[0].ZY;
                    // Ledger data begins at index 2, matching the two label entries consumed
                    // above.
                    for (int i = 2; i < list.Count; i++)
                    {
                        //插入新行
                        if (i > 2 && i <= list.Count - 5)
                        {
                            // Called for i = 3 up to Count − 5. With 10 entries that is i = 3, 4
                            // and 5, so three lines are added.
                            this.AddLine_DKSKTZ();
                        }
                        // Each of the 14 columns keeps its template text when that text contains
                        // "--".
                        if (!sv.Cells[i + 6, 0].Text.Contains("--"))
                        {
                            sv.Cells[i + 6, 0].Text = list[i].RQ.ToString();
                        }
                        if (!sv.Cells[i + 6, 1].Text.Contains("--"))
                        {
                            sv.Cells[i + 6, 1].Text = list[i].ZY.ToString();
                        }
                        if (!sv.Cells[i + 6, 2].Text.Contains("--"))
                        {
                            sv.Cells[i + 6, 2].Text = list[i].DKPZZL.ToString();
                        }
                        if (!sv.Cells[i + 6, 3].Text.Contains("--"))
                        {
                            sv.Cells[i + 6, 3].Text = list[i].DKPZHM.ToString();
                        }
                        if (!sv.Cells[i + 6, 4].Text.Contains("--"))
                        {
                            sv.Cells[i + 6, 4].Text = list[i].DKPZKJRQ.ToString();
                        }
                        if (!sv.Cells[i + 6, 5].Text.Contains("--"))
                        {
                            sv.Cells[i + 6, 5].Text = list[i].SLGJ.ToString();
                        }
                        if (!sv.Cells[i + 6, 6].Text.Contains("--"))
                        {
                            sv.Cells[i + 6, 6].Text = list[i].SLLXLY.ToString();
                        }
                        if (!sv.Cells[i + 6, 7].Text.Contains("--"))
                        {
                            sv.Cells[i + 6, 7].Text = list[i].SLQTLY.ToString();
                        }
                        if (!sv.Cells[i + 6, 8].Text.Contains("--"))
                        {
                            sv.Cells[i + 6, 8].Text = list[i].SLYE.ToString();
                        }
                        if (!sv.Cells[i + 6, 9].Text.Contains("--"))
                        {
                            sv.Cells[i + 6, 9].Text = list[i].XFSSL.ToString();
                        }
                        if (!sv.Cells[i + 6, 10].Text.Contains("--"))
                        {
                            sv.Cells[i + 6, 10].Text = list[i].YNGJ.ToString();
                        }
                        if (!sv.Cells[i + 6, 11].Text.Contains("--"))
                        {
                            sv.Cells[i + 6, 11].Text = list[i].YNLXLY.ToString();
                        }
                        if (!sv.Cells[i + 6, 12].Text.Contains("--"))
                        {
                            sv.Cells[i + 6, 12].Text = list[i].YNQTLY.ToString();
                        }
                        if (!sv.Cells[i + 6, 13].Text.Contains("--"))
                        {
                            sv.Cells[i + 6, 13].Text = list[i].YNYE.ToString();
                        }
                    }

                }
            }
            else
            {
                // Default labels for a new ledger: 汽油 (gasoline) in row 2 and 外购 (purchased) in
                // row 3.
                sv.Cells[2, 1].Text = "汽油";
                sv.Cells[3, 1].Text = "外购";

                // The previous period key follows the same month-or-season rule as the current
                // one.
                string LastMonth = OD_SB_Date.MonthStringLast;
                //季申报
                if (new OD_SB_Config().GetValue(EnumOD_SB_Config.JDSB_30) == "30")
                {
                    LastMonth = OD_SB_Date.SeasonStringLast;
                }
                //查找申报表
                OD_BB_BSY LastModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 216, LastMonth);
                if (LastModel != null)
                {
                    IList<OD_XF_CPY_DKSKTZ> lastlist = BLLInstance.CreateOD_XF_CPY_DKSKTZ().GetModelList("BXH=" + LastModel.BXH);
                    if (lastlist.Count > 0)
                    {
                        // The last entry of the previous ledger supplies its SLYE and YNYE
                        // balances. They go into columns 8 and 13 of row 8, the same columns the
                        // balances use in ledger data rows, which start at row 8.
                        sv.Cells[8, 8].Text = lastlist[lastlist.Count - 1].SLYE.ToString();
                        sv.Cells[8, 13].Text = lastlist[lastlist.Count - 1].YNYE.ToString();
                    }
                }


                // The formula button is turned on only after the carried-forward balances are in
                // place.
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);

            }
            #endregion
        }
        #endregion
        #region 成品油报表
        /// <summary>
        /// Loads the sheet filed under report code 287, with its span text from GetSpanString.
        /// Entries 0 to 5 fill rows 6 to 11 in columns 1 to 6 and 8. Later entries go to row i + 8,
        /// so index 6 lands in row 14, filling columns 1, 3, 5 and 7. Unlike the other loaders, a
        /// missing record leaves tsbFormula untouched.
        /// </summary>
        private void Load_CPY_BQZYKCSEJSBNew(FarPoint.Win.Spread.SheetView sv)
        {
            #region 表头
            // Month key by default, season key when JDSB_30 returns "30".
            string month = OD_SB_Date.MonthString;
            //季申报
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.JDSB_30) == "30")
            {
                month = OD_SB_Date.SeasonString;
            }
            //查找申报表
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 287, month);

            sv.Cells[1, 0].Text = GetSpanString();
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[2, 5].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            // sbr starts at now and is replaced only when the record exists and its LRSJ is not
            // null. This keeps Convert.ToDateTime away from a null value here.
            DateTime sbr = DateTime.Now;
            if (bsy != null && bsy.LRSJ!=null)
            {
                sbr = Convert.ToDateTime(bsy.LRSJ);
            }
            else
            {
                sbr = DateTime.Now;
            }
            // Fill date is written in the yyyy年MM月dd日 pattern.
            sv.Cells[3, 0].Text = string.Format("填表日期：{0}", sbr.ToString("yyyy年MM月dd日"));
            #endregion
            #region 数据加载
            if (bsy != null)
            {
                // SFGSJY sets the formula button and its handler runs directly.
                if (bsy.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                // Rows are fetched by the found record's BXH.
                IList<OD_XF_CPY_BQZYKCSEJSBNew> list = BLLInstance.CreateOD_XF_CPY_BQZYKCSEJSBNew().GetModelList("BXH=" + bsy.BXH);
                if (list.Count > 0)
                {
                    for (int i = 0; i < list.Count; i++)
                    {
                        #region 消费税申报
                        // The first six entries fill the consumption-tax section at rows 6 to 11,
                        // e.g. index 0 goes to row 6.
                        if (i <= 5)
                        {
                            sv.Cells[i + 6, 1].Text = list[i].SQKCSL.ToString();
                            sv.Cells[i + 6, 2].Text = list[i].BQWGRKSL.ToString();
                            sv.Cells[i + 6, 3].Text = list[i].WTJGSHSL.ToString();
                            sv.Cells[i + 6, 4].Text = list[i].BQZYKCSL.ToString();
                            sv.Cells[i + 6, 5].Text = list[i].BQZYKCSE.ToString();
                            sv.Cells[i + 6, 6].Text = list[i].BQLYWYYLXSCBZYKCSL.ToString();
                            sv.Cells[i + 6, 8].Text = list[i].QMKCSL.ToString();
                        }
                        #endregion
                        #region 增值税申报
                        // Entries from index 6 onward fill the VAT section, shifted two rows down,
                        // so index 6 goes to row 14 and index 7 to row 15.
                        if (i > 5 && i <= list.Count)
                        {
                            sv.Cells[i + 8, 1].Text = list[i].SQKCSL2.ToString();
                            sv.Cells[i + 8, 3].Text = list[i].BQRKSL.ToString();
                            sv.Cells[i + 8, 5].Text = list[i].BQSCLYSL.ToString();
                            sv.Cells[i + 8, 7].Text = list[i].QMKCSL2.ToString();
                        }
                        #endregion
                    }
                }
            }

            #endregion
        }
        #endregion
    }
}
