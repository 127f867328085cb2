/*
 * Loads a saved tax return's supplementary schedules back into FarPoint spreadsheet sheets, one
 * loader per schedule. Each loader gets the period from GetShuiQi and writes header text such as
 * the period, taxpayer name or taxpayer ID. It then looks up the header record OD_BB_BSY by
 * taxpayer ID, a fixed schedule code and the period. If that record exists, its SFGSJY flag sets
 * the tsbFormula toggle and its BXH key fetches the detail rows, which are written into fixed cell
 * positions. If no record exists, the toggle is switched on and the sheet keeps its template
 * values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.Utility;

namespace Pelbevio.eTax.OnlineDeclare.Forms.SB
{
    public partial class frmOD_WQ_WQSJCXNew : Form
    {
        /// <summary>
        /// Fills a detail sheet whose data rows start at row 8, with record i going to row i+8. The
        /// last record is handled apart from the others: it fills only the amount columns, while
        /// earlier records also fill the name and quantity columns.
        /// </summary>
        private void Load_SB_9CPYGXCMX(FarPoint.Win.Spread.SheetView sv)
        {
            // The period string keys the header lookup below, so it must be read before the
            // lookup.
            string shuiQi = GetShuiQi();

            sv.Cells[1, 0].Text = GetSpanStringByPick1();
            sv.Cells[2, 0].Text = string.Format("单位名称（印章）：{0}", PublicInfo.Sys_Comp.NSRMC);

            // Schedule code 108 together with taxpayer ID and period selects one header record;
            // its BXH is the foreign key of the detail rows loaded below.
            OD_BB_BSY bsyModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 108, shuiQi);
            if (bsyModel != null)
            {
                // SFGSJY is cast to int and only the value 1 turns the formula toggle on. The
                // handler is then called directly with null sender and arguments, so it must not
                // rely on either.
                if ((int)bsyModel.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                //获取生产企业购销存明细表数据 2017-07-04
                IList<OD_ZZ_CPYGXCMX> cpygxcmxModels = BLLInstance.CreateOD_ZZ_CPYGXCMX().GetModelList("BXH = " + bsyModel.BXH);
                // Records are placed by list position, so the order GetModelList returns decides
                // the row each record lands in.
                for (int i = 0; i < cpygxcmxModels.Count; i++)
                {
                    // New lines are added only for records 1 through Count-2. With 4 records, two
                    // lines are added and the records fill rows 8 to 11, the last one row 11. With
                    // one or two records, no line is added.
                    if (i >= 1 && i < (cpygxcmxModels.Count - 1))
                    {
                        tsbAddLine_8();
                    }
                    // The last record skips name and quantity columns 0, 1, 2, 5, 6, 9, 11, 12, 15
                    // and 16, so only its amounts appear on the final row.
                    if (i != (cpygxcmxModels.Count - 1))
                    {
                        sv.Cells[i + 8, 0].Text = cpygxcmxModels[i].YPXHMC;
                        sv.Cells[i + 8, 1].Text = cpygxcmxModels[i].QCKCZGSL.ToString();
                        sv.Cells[i + 8, 2].Text = cpygxcmxModels[i].QCKCDCSL.ToString();
                        sv.Cells[i + 8, 5].Text = cpygxcmxModels[i].BQRKZGSL.ToString();
                        sv.Cells[i + 8, 6].Text = cpygxcmxModels[i].BQRKDCSL.ToString();
                        sv.Cells[i + 8, 9].Text = cpygxcmxModels[i].BQCKYSSL.ToString();
                        sv.Cells[i + 8, 11].Text = cpygxcmxModels[i].BQCKFYSZYSL.ToString();
                        sv.Cells[i + 8, 12].Text = cpygxcmxModels[i].BQCKFYSDCSL.ToString();
                        sv.Cells[i + 8, 15].Text = cpygxcmxModels[i].QMKCZGSL.ToString();
                        sv.Cells[i + 8, 16].Text = cpygxcmxModels[i].QMKCDCSL.ToString();
                    }

                    // Amount columns 3, 7, 10, 13 and 17 are written for every record, including
                    // the last.
                    sv.Cells[i + 8, 3].Text = cpygxcmxModels[i].QCKCZGJE.ToString();
                    sv.Cells[i + 8, 7].Text = cpygxcmxModels[i].BQRKZGJE.ToString();
                    sv.Cells[i + 8, 10].Text = cpygxcmxModels[i].BQCKYSJE.ToString();
                    sv.Cells[i + 8, 13].Text = cpygxcmxModels[i].BQCKFYSZYJE.ToString();
                    sv.Cells[i + 8, 17].Text = cpygxcmxModels[i].QMKCZGJE.ToString();

                    // Ends any cell edit still open in fpSpread1 after each row is written, so an
                    // active editor does not hold a stale value over the loaded text.
                    fpSpread1.StopCellEditing();
                }

            }
            else
            {
                // Without a saved header record the formula toggle is forced on, which is the
                // default state for a new, unsaved schedule.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }

        #region 安全原因自动开票情况说明 2015-05-22
        /// <summary>
        /// Fills an invoice listing in which each record's LC picks its row (LC+4). Cells whose
        /// template text contains "--" are never overwritten.
        /// </summary>
        private void Load_SB_10YSFP(FarPoint.Win.Spread.SheetView sv)
        {
            string shuiqi = GetShuiQi();
            // Schedule code 109 selects the header record.
            OD_BB_BSY bsyModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 109, shuiqi);

            if (bsyModel != null)
            {
                // LRSJ is converted with Convert.ToDateTime, which turns a null value into
                // DateTime.MinValue rather than throwing.
                sv.Cells[1, 0].Text = Convert.ToDateTime(bsyModel.LRSJ).ToString("yyyy-MM-dd");
            }
            else
            {
                // With no saved record, today's date is shown instead.
                sv.Cells[1, 0].Text = DateTime.Now.ToString("yyyy-MM-dd");
            }
            sv.Cells[2, 0].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            sv.Cells[2, 7].Text = string.Format("申报时期：{0}", DateTime.Now.ToString("yyyy年MM月dd"));
            sv.Cells[3, 0].Text = string.Format("纳税人名称：{0}", PublicInfo.Sys_Comp.NSRMC);

            //获取数据 2017-07-04
            if (bsyModel != null)
            {
                if ((int)bsyModel.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                // Detail rows are fetched by the header's BXH.
                IList<OD_ZZ_YSFP> ysfpModels = BLLInstance.CreateOD_ZZ_YSFP().GetModelList("BXH = " + bsyModel.BXH);
                for (int i = 0; i < ysfpModels.Count; i++)
                {
                    // Adds one sheet line for every record after the first, so the sheet has
                    // enough rows even though the target row comes from LC rather than i.
                    if (i >= 1 && i < ysfpModels.Count)
                    {
                        tsbAddLine_9();
                    }
                    // The row is LC+4, so LC 1 goes to row 5 and LC 3 to row 7. A cell containing
                    // "--" is a template placeholder and keeps its text.
                    if (!sv.Cells[ysfpModels[i].LC + 4, 1].Text.Contains("--"))
                    {
                        sv.Cells[ysfpModels[i].LC + 4, 1].Text = ysfpModels[i].Fpzl.ToString();
                    }
                    if (!sv.Cells[ysfpModels[i].LC + 4, 2].Text.Contains("--"))
                    {
                        sv.Cells[ysfpModels[i].LC + 4, 2].Text = ysfpModels[i].Fpdm.ToString();
                    }
                    if (!sv.Cells[ysfpModels[i].LC + 4, 3].Text.Contains("--"))
                    {
                        sv.Cells[ysfpModels[i].LC + 4, 3].Text = ysfpModels[i].Fphm.ToString();
                    }
                    if (!sv.Cells[ysfpModels[i].LC + 4, 4].Text.Contains("--"))
                    {
                        // An invoice date that is null or equal to 1900-01-01 is treated as empty
                        // and leaves the cell as it was.
                        if (!(ysfpModels[i].Kprq == null || ysfpModels[i].Kprq == DateTime.Parse("1900-01-01")))
                        {
                            sv.Cells[ysfpModels[i].LC + 4, 4].Text = ysfpModels[i].Kprq.ToString();
                        }
                    }
                    if (!sv.Cells[ysfpModels[i].LC + 4, 5].Text.Contains("--"))
                    {
                        sv.Cells[ysfpModels[i].LC + 4, 5].Text = ysfpModels[i].Mc.ToString();
                    }
                    if (!sv.Cells[ysfpModels[i].LC + 4, 6].Text.Contains("--"))
                    {
                        sv.Cells[ysfpModels[i].LC + 4, 6].Text = ysfpModels[i].Sbh.ToString();
                    }
                    if (!sv.Cells[ysfpModels[i].LC + 4, 7].Text.Contains("--"))
                    {
                        sv.Cells[ysfpModels[i].LC + 4, 7].Text = ysfpModels[i].Swjmc.ToString();
                    }
                    if (!sv.Cells[ysfpModels[i].LC + 4, 8].Text.Contains("--"))
                    {
                        sv.Cells[ysfpModels[i].LC + 4, 8].Text = ysfpModels[i].Swjdm.ToString();
                    }
                    if (!sv.Cells[ysfpModels[i].LC + 4, 9].Text.Contains("--"))
                    {
                        sv.Cells[ysfpModels[i].LC + 4, 9].Text = ysfpModels[i].Kpje.ToString();
                    }
                    if (!sv.Cells[ysfpModels[i].LC + 4, 10].Text.Contains("--"))
                    {
                        sv.Cells[ysfpModels[i].LC + 4, 10].Text = ysfpModels[i].Yfje.ToString();
                    }
                    if (!sv.Cells[ysfpModels[i].LC + 4, 11].Text.Contains("--"))
                    {
                        sv.Cells[ysfpModels[i].LC + 4, 11].Text = ysfpModels[i].Jxse.ToString();
                    }
                    // Commits the row before the next record is written.
                    fpSpread1.StopCellEditing();
                }
            }
            else
            {
                // No saved record, so the formula toggle is turned on.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        #endregion
        #region 增值税附列资料（五）（货物运输服务扣除凭证抵扣进项税额情况表） 2015-08-24
        /// <summary>
        /// 加载货物运输服务扣除凭证抵扣进项税额情况表
        /// </summary>
        private void Load_SB_11DKSEJSB(FarPoint.Win.Spread.SheetView sv)
        {
            // The period is needed for the code-112 header lookup below.
            string shuiqi = GetShuiQi();

            sv.Cells[1, 0].Text = GetSpanStringByPick1();
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);

            // Schedule code 112 selects the header record.
            OD_BB_BSY bsyModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 112, shuiqi);
            if (bsyModel != null)
            {
                if ((int)bsyModel.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                //获取货物运输服务扣除凭证抵扣进项税额情况表数据 2015-08-24
                IList<OD_ZZ_DKSEJSB> dksejsbModel = BLLInstance.CreateOD_ZZ_DKSEJSB().GetModelList("BXH = " + bsyModel.BXH);
                // Every pass writes element 0 into row 5, columns 0 to 6. The sheet therefore
                // shows only the first record's ITEM1 to ITEM7, and an empty list leaves row 5
                // untouched.
                for (int i = 0; i < dksejsbModel.Count; i++)
                {
                    sv.Cells[5, 0].Text = dksejsbModel[0].ITEM1.ToString();
                    sv.Cells[5, 1].Text = dksejsbModel[0].ITEM2.ToString();
                    sv.Cells[5, 2].Text = dksejsbModel[0].ITEM3.ToString();
                    sv.Cells[5, 3].Text = dksejsbModel[0].ITEM4.ToString();
                    sv.Cells[5, 4].Text = dksejsbModel[0].ITEM5.ToString();
                    sv.Cells[5, 5].Text = dksejsbModel[0].ITEM6.ToString();
                    sv.Cells[5, 6].Text = dksejsbModel[0].ITEM7.ToString();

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
        #region 2015-08-24
        /// <summary>
        /// 增值税计算机销税额传输表
        /// </summary>
        private void Load_SB_Cpxstj(FarPoint.Win.Spread.SheetView sv)
        {
            // The period is needed for the code-113 header lookup.
            string shuiqi = GetShuiQi();

            // Row 1 holds taxpayer ID in column 0 and name in column 1.
            sv.Cells[1, 0].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            sv.Cells[1, 1].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            //结算日期自动获取
            sv.Cells[2, 0].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));

            // Schedule code 113. If a record is found, the fill-date cell written above is
            // replaced with the saved LRSJ, or with today's date when LRSJ is null.
            OD_BB_BSY bsyModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 113, shuiqi);
            if (bsyModel != null)
            {
                //结算日期自动获取
                DateTime jssj = bsyModel.LRSJ ?? DateTime.Now;
                // Overwrites the provisional date text from row 2, so a saved return shows its own
                // entry date.
                sv.Cells[2, 0].Text = string.Format("填表日期：{0}", jssj.ToString("yyyy年MM月dd日"));
                // A flag value of 1 enables the formula toggle; any other value disables it.
                if ((int)bsyModel.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                //获取增值税计算机销税额传输表数据 2015-08-24
                IList<OD_ZZ_Cpxstj> cpxstjModel = BLLInstance.CreateOD_ZZ_Cpxstj().GetModelList("BXH = " + bsyModel.BXH);
                // Record i goes to row i+4, with sales quantity XSSL in column 2 and amount XSE in
                // column 3. Rows follow list order, not any line number.
                for (int i = 0; i < cpxstjModel.Count; i++)
                {
                    sv.Cells[i + 4, 2].Text = cpxstjModel[i].XSSL.ToString();
                    sv.Cells[i + 4, 3].Text = cpxstjModel[i].XSE.ToString();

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
        #region 加载减免税优惠明细表 2015-09-24
        /// <summary>
        /// 加载减免税优惠明细表
        /// </summary>
        /// <param name="sv"></param>
        private void Load_SB_Jmxmb(FarPoint.Win.Spread.SheetView sv)
        {
            // The period is needed for the code-114 header lookup.
            string shuiqi = GetShuiQi();

            sv.Cells[1, 0].Text = GetSpanStringByPick1();
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);

            List<string> jmCode = new List<string>{
                "0001129902",
                "0001129914",
                "0001129917",
                "0001129924",
                "0001011604",
                "0001011605",
                "0001013602",
                "0001013603",
                "0001013604",
                "0001011705",
                "0001011805",
                "0001011808",
                "0001012716",
                "0001013605",
                "0001081520",
                "0001129932"
            }; //必须填写的SpreadName
            // Applies the first code list to the sheet from row 7, column 0, under the name
            // "zz_jmmxb_js". This is done before data loading so that loaded rows use the
            // configured cells.
            FpSOperater.SetJmCode(sv, 7, 0, "zz_jmmxb_js", jmCode);

            List<string> donotNeedInputJmCode = new List<string>{
                "0001129902",
                "0001129914",
                "0001129917",
                "0001129924",
                "0001013602",
                "0001013603",
                "0001013604",
                "0001030302",
                "0001012701",
                "0001012706",
                "0001021902",
                "0001024102",
                "0001024103",
                "0001064204",
                "0001064015",
                "0001064016",
                "0001083910",
                "0001120401",
                "0001121309",
                "0001129901",
                "0001103222",
                "0001045301",
                "0001045302",
                "0001042801",
                "0001042802",
                "0001042803",
                "0001042804"}; //不需要填写的SpreadName
            // Applies the second code list from row 14, column 0, under the name "zz_jmmxb_ms".
            // Some codes appear in both lists.
            FpSOperater.SetDonotNeedJmCode(sv, 14, 0, "zz_jmmxb_ms", donotNeedInputJmCode);

            // Schedule code 114 selects the header record.
            OD_BB_BSY bsyModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 114, shuiqi);
            if (bsyModel != null)
            {
                //结算日期自动获取
                DateTime jssj = bsyModel.LRSJ ?? DateTime.Now;
                // When a saved record exists, this replaces the taxpayer-name text written earlier
                // in the same cell with the fill date.
                sv.Cells[2, 0].Text = string.Format("填表日期：{0}", jssj.ToString("yyyy年MM月dd日"));
                // A flag value of 1 turns the formula toggle on; anything else turns it off.
                if ((int)bsyModel.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                //获取减免税优惠明细表数据 2015-09-24
                List<OD_ZZ_Com_Jmmxb> jmmxbModels = BLLInstance.CreateOD_ZZ_Com_Jmmxb().GetModelList("BXH = " + bsyModel.BXH);
                //1栏
                List<OD_ZZ_Com_Jmmxb> models_1 = jmmxbModels.FindAll(o => o.JmType == 0).ToList().OrderBy(o => o.LC).ToList();
                // Section 1 records (JmType 0) are sorted by LC, and record i goes to row i+6.
                // With 3 records, record 0 is skipped, record 1 fills row 7, and record 2 first
                // adds a line and then fills row 8.
                for (int i = 0; i < models_1.Count; i++)
                {
                    if (i == 0)      //序号为0的行是头，跳过
                    {
                    }
                    else
                    {
                        // The template holds one data row, so lines are added only from the second
                        // data record on.
                        if (i > 1)      // 加一行
                        {
                            AddLineJmmxb1YB();
                        }
                        // Columns 0, 3, 4, 6 and 7 are written only when the template cell does
                        // not contain "--".
                        if (!sv.Cells[i + 6, 0].Text.Contains("--"))
                        {
                            sv.Cells[i + 6, 0].Text = models_1[i].JmxzMC;
                        }
                        if (!sv.Cells[i + 6, 3].Text.Contains("--"))
                        {
                            sv.Cells[i + 6, 3].Text = models_1[i].QCYE.ToString();
                        }
                        if (!sv.Cells[i + 6, 4].Text.Contains("--"))
                        {
                            sv.Cells[i + 6, 4].Text = models_1[i].BQFSE.ToString();
                        }
                        if (!sv.Cells[i + 6, 6].Text.Contains("--"))
                        {
                            sv.Cells[i + 6, 6].Text = models_1[i].BQSJDJSE.ToString();
                        }
                        if (!sv.Cells[i + 6, 7].Text.Contains("--"))
                        {
                            sv.Cells[i + 6, 7].Text = models_1[i].QMYE.ToString();
                        }
                    }
                }

                // 2.3栏
                List<OD_ZZ_Com_Jmmxb> models_2 = jmmxbModels.FindAll(o => o.JmType == 1).ToList().OrderBy(o => o.LC).ToList();
                // The section 2 start row depends on how many lines section 1 added. It must
                // therefore be read after the first loop finishes.
                int rg2rowstart = GetJmmxbRg2RowStartYB(sv); //获取开始行
                // Section 2 records (JmType 1) go to row i+rg2rowstart+3. Index 0 is skipped, and
                // index 1 fills only the opening-balance column 3.
                for (int i = 0; i < models_2.Count; i++)
                {
                    if (i == 0)
                    {
                    }
                    else if (i == 1)
                    {
                        if (!sv.Cells[i + rg2rowstart + 3, 3].Text.Contains("--"))
                        {
                            sv.Cells[i + rg2rowstart + 3, 3].Text = models_2[i].QCYE.ToString();
                        }
                    }
                    else
                    {
                        if (i == 2)
                        {
                            // Checks the third section 2 record: a trimmed name longer than 8
                            // characters whose first 7 characters differ from the fixed prefix
                            // stops the load. Section 1 and the earlier section 2 rows already
                            // written stay on the sheet.
                            if (models_2[i].JmxzMC.Trim().Length > 8 && models_2[i].JmxzMC.Substring(0, 7) != "其中：跨境服务")
                            {
                                MessageEx.ShowWarnMsg("您的免税项目数据有误，没有加载。可能是升级之前保存的数据，请重新填写免税项目！");
                                // Returns without touching the formula toggle again or loading any
                                // further rows.
                                return;
                            }
                        }
                        // Rows for indexes 1 to 3 exist in the template, so lines are added only
                        // from index 4 on. With 5 records, one line is added and index 4 fills row
                        // rg2rowstart+7.
                        if (i > 3)      // 加一行
                        {
                            AddLineJmmxb2YB();
                        }
                        // Each column is skipped when the template cell contains "--", as in
                        // section 1.
                        if (!sv.Cells[i + rg2rowstart + 3, 0].Text.Contains("--"))
                        {
                            sv.Cells[i + rg2rowstart + 3, 0].Text = models_2[i].JmxzMC;
                        }
                        if (!sv.Cells[i + rg2rowstart + 3, 3].Text.Contains("--"))
                        {
                            sv.Cells[i + rg2rowstart + 3, 3].Text = models_2[i].QCYE.ToString();
                        }
                        if (!sv.Cells[i + rg2rowstart + 3, 4].Text.Contains("--"))
                        {
                            sv.Cells[i + rg2rowstart + 3, 4].Text = models_2[i].BQFSE.ToString();
                        }
                        if (!sv.Cells[i + rg2rowstart + 3, 6].Text.Contains("--"))
                        {
                            sv.Cells[i + rg2rowstart + 3, 6].Text = models_2[i].BQSJDJSE.ToString();
                        }
                        if (!sv.Cells[i + rg2rowstart + 3, 7].Text.Contains("--"))
                        {
                            sv.Cells[i + rg2rowstart + 3, 7].Text = models_2[i].QMYE.ToString();
                        }
                    }
                }
            }
            else
            {
                // No saved record, so the formula toggle is turned on.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        #endregion
        #region 增值税附加税（费）计算表 2015-09-24
        /// <summary>
        /// The header lookup here uses schedule code 115. Header text sits one row lower than in
        /// the other loaders, at rows 2 and 3.
        /// </summary>
        private void Load_FLZL5Ygz(FarPoint.Win.Spread.SheetView sv)
        {
            string shuiqi = GetShuiQi();
            OD_BB_BSY bsyModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 115, shuiqi);

            sv.Cells[2, 0].Text = GetSpanStringByPick1();
            sv.Cells[3, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            // A saved record sets the formula toggle from SFGSJY before the detail values are
            // written.
            if (bsyModel != null)
            {
                if ((int)bsyModel.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                //获取增值税附加税（费）计算表数据 2015-09-24
                IList<OD_ZZ_FLZL5Ygz> flzl5bsyModel = BLLInstance.CreateOD_ZZ_FLZL5Ygz().GetModelList("BXH = " + bsyModel.BXH);
                // Only the first detail record is used, and it fills row 6, columns 0 to 5. An
                // empty list leaves those cells as they are.
                if (flzl5bsyModel.Count > 0)
                {
                    sv.Cells[6, 0].Text = flzl5bsyModel[0].QCDDK.ToString();
                    sv.Cells[6, 1].Text = flzl5bsyModel[0].BQJXZJ.ToString();
                    sv.Cells[6, 2].Text = flzl5bsyModel[0].BQKDK.ToString();
                    sv.Cells[6, 3].Text = flzl5bsyModel[0].BQZRDDK.ToString();
                    sv.Cells[6, 4].Text = flzl5bsyModel[0].BQZCDDK.ToString();
                    sv.Cells[6, 5].Text = flzl5bsyModel[0].QMDDK.ToString();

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

        #region 利润明细
        /// <summary>
        /// 加载利润明细
        /// </summary>
        /// <param name="sv"></param>
        private void Load_Jxjgmxb(FarPoint.Win.Spread.SheetView sv)
        {
            // Schedule code 116 selects the header record.
            string shuiqi = GetShuiQi();
            OD_BB_BSY bsyModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 116, shuiqi);

            sv.Cells[1, 0].Text = GetSpanStringByPick1();

            if (bsyModel != null)
            {
                // A null LRSJ becomes DateTime.MinValue through Convert.ToDateTime.
                sv.Cells[1, 3].Text = string.Format("填表日期：{0}", Convert.ToDateTime(bsyModel.LRSJ).ToString("yyyy年MM月dd日"));
            }
            else
            {
                sv.Cells[1, 3].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            }

            // The taxpayer name goes in row 2, below the period and date in row 1.
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            if (bsyModel != null)
            {
                if ((int)bsyModel.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                //获取利润明细表数据 2015-08-21
                IList<OD_ZZ_Jxjgmxb> jxjgmxModels = BLLInstance.CreateOD_ZZ_Jxjgmxb().GetModelList("BXH = " + bsyModel.BXH);
                // Each record's LC decides its row as LC+n, where n grows past certain line
                // numbers. This leaves rows 5 and 33 without data.
                for (int i = 0; i < jxjgmxModels.Count; i++)
                {
                    // Worked values: LC 1 gives row 4, LC 2 gives row 6, LC 28 gives row 32, and
                    // LC 29 gives row 34. An LC of 0 or below keeps n at 0.
                    int j = jxjgmxModels[i].LC;
                    int n = 0;
                    if (j == 1)
                    {
                        n = 3;
                    }
                    else if (j > 1 && j <= 28)
                    {
                        n = 4;
                    }
                    else if (j > 28)
                    {
                        n = 5;
                    }
                    // JE goes to column 2 and SE to column 3, and any cell containing "--" is left
                    // alone.
                    if (!sv.Cells[jxjgmxModels[i].LC + n, 2].Text.Contains("--"))
                    {
                        sv.Cells[jxjgmxModels[i].LC + n, 2].Text = jxjgmxModels[i].JE.ToString();
                    }
                    if (!sv.Cells[jxjgmxModels[i].LC + n, 3].Text.Contains("--"))
                    {
                        sv.Cells[jxjgmxModels[i].LC + n, 3].Text = jxjgmxModels[i].SE.ToString();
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
        #endregion

        #region 货物劳务服务停止优惠政策事项说明
        /// <summary>
        /// 加载货物劳务服务停止优惠政策通用
        /// </summary>
        /// <param name="sv"></param>
        private void Load_YgzSffx(FarPoint.Win.Spread.SheetView sv)
        {
            // Schedule code 117 selects the header record.
            string shuiqi = GetShuiQi();
            OD_BB_BSY bsyModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 117, shuiqi);

            sv.Cells[1, 0].Text = GetSpanStringByPick1();
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);

            if (bsyModel != null)
            {
                if ((int)bsyModel.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                IList<OD_ZZ_Ygzsffx> ygzModels = BLLInstance.CreateOD_ZZ_Ygzsffx().GetModelList("BXH = " + bsyModel.BXH);

                // Rows come from LC+6. The template holds two record rows, so a line is added for
                // each record from the third on.
                for (int i = 0; i < ygzModels.Count; i++)
                {
                    if (i >= 2)
                    {
                        tsbAddLine_Ygzsffx();
                    }
                    // Name, rate and second rate are written only for LC above 1. Column 1 gets
                    // the raw value through Value instead of text, so the cell's own type handles
                    // it.
                    if (ygzModels[i].LC > 1)
                    {
                        sv.Cells[ygzModels[i].LC + 6, 0].Text = ygzModels[i].XMMC.ToString();
                        sv.Cells[ygzModels[i].LC + 6, 1].Value = ygzModels[i].ZzSlOrZsl;
                        sv.Cells[ygzModels[i].LC + 6, 2].Text = ygzModels[i].YysSl.ToString();
                    }
                    // Amount columns 3 to 16 are written for every record, including LC 0 and 1.
                    sv.Cells[ygzModels[i].LC + 6, 3].Text = ygzModels[i].ZZ_Bhsxse.ToString();
                    sv.Cells[ygzModels[i].LC + 6, 4].Text = ygzModels[i].ZZ_Xxse.ToString();
                    sv.Cells[ygzModels[i].LC + 6, 5].Text = ygzModels[i].ZZ_Jshj.ToString();
                    sv.Cells[ygzModels[i].LC + 6, 6].Text = ygzModels[i].ZZ_Bqsjkcje.ToString();
                    sv.Cells[ygzModels[i].LC + 6, 7].Text = ygzModels[i].ZZ_KchHsxse.ToString();
                    sv.Cells[ygzModels[i].LC + 6, 8].Text = ygzModels[i].ZZ_KchXxse.ToString();
                    sv.Cells[ygzModels[i].LC + 6, 9].Text = ygzModels[i].ZZ_Ynse.ToString();
                    sv.Cells[ygzModels[i].LC + 6, 10].Text = ygzModels[i].YY_Qcye.ToString();
                    sv.Cells[ygzModels[i].LC + 6, 11].Text = ygzModels[i].YY_Bqfse.ToString();
                    sv.Cells[ygzModels[i].LC + 6, 12].Text = ygzModels[i].YY_Bqykcje.ToString();
                    sv.Cells[ygzModels[i].LC + 6, 13].Text = ygzModels[i].YY_Bqsjkcje.ToString();
                    sv.Cells[ygzModels[i].LC + 6, 14].Text = ygzModels[i].YY_Qmye.ToString();
                    sv.Cells[ygzModels[i].LC + 6, 15].Text = ygzModels[i].YY_Ysyye.ToString();
                    sv.Cells[ygzModels[i].LC + 6, 16].Text = ygzModels[i].YY_Ynse.ToString();

                    fpSpread1.StopCellEditing();

                    //判断单元格是否可编辑
                    var model = BLLInstance.CreateOD_BB_DM_ZzSffxSl().GetModelDM(ygzModels[i].XMDM);
                    // A ZZ_Flag of 0 locks column 6 and forces it to "0", replacing the value
                    // loaded above. Any other value unlocks it explicitly, so the cell's state
                    // follows the item code.
                    if ((int)model.ZZ_Flag == 0)
                    {
                        sv.Cells[ygzModels[i].LC + 6, 6].Locked = true;
                        sv.Cells[ygzModels[i].LC + 6, 6].Text = "0";
                    }
                    else
                    {
                        sv.Cells[ygzModels[i].LC + 6, 6].Locked = false;
                    }

                    // A YY_Flag of 0 locks columns 10 and 11 and sets both to "0". Otherwise both
                    // are unlocked.
                    if ((int)model.YY_Flag == 0)
                    {
                        sv.Cells[ygzModels[i].LC + 6, 10].Locked = true;
                        sv.Cells[ygzModels[i].LC + 6, 11].Locked = true;
                        sv.Cells[ygzModels[i].LC + 6, 10].Text = "0";
                        sv.Cells[ygzModels[i].LC + 6, 11].Text = "0";
                    }
                    else
                    {
                        sv.Cells[ygzModels[i].LC + 6, 10].Locked = false;
                        sv.Cells[ygzModels[i].LC + 6, 11].Locked = false;
                    }
                }
            }
            else
            {
                // No saved record, so the formula toggle is switched on.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        #endregion
    }
}
