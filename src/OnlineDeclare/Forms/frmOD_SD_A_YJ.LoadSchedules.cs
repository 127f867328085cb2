/*
 * Fills the sheets of a tax declaration form from saved data for the current taxpayer and period.
 * Each Load_ method does the same steps. It first sets up drop-down relief codes where a sheet
 * needs them. It then looks up the saved report header by taxpayer number, a fixed report number
 * and the period key pubSQ. If a header exists, the method sets the formula toggle from its SFGSJY
 * flag and copies the detail records into the SheetView, mapping each record's line number LC to a
 * sheet row by a fixed offset; attached table two instead places records in list order. Cells
 * whose template text contains "--" are never overwritten. Without a header, the toggle is forced
 * on and the template cells stay as they are, though some methods also lock cells according to the
 * industry code.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using FarPoint.Win.Spread;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;


namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SD_A_YJ : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        #region 减免税额附表一
        /// <summary>
        /// 填充收入总额页表一
        /// </summary>
        /// <param name="sv"></param>
        private void Load_SDS_FB1(FarPoint.Win.Spread.SheetView sv)
        {
            // Relief-code choices for selected rows are passed to SetJmCode with column 2 and the
            // "sd_fb1jm" key. Rows 15, 16, 21, 31, 32, 35, 36 and 37 are exactly the rows that
            // saved LC values 12, 13, 18, 28, 29, 32, 33 and 34 land on after the +3 offset below.
            // The code choices and the restored names therefore meet in the same cells.
            List<string> jmmcs = new List<string>()
                {
                    {"0004129999"}, {"0004081518"} 
                };
            FpSOperater.SetJmCode(sv, 15, 2, "sd_fb1jm", jmmcs);

            List<string> jmmcs1 = new List<string>()
                {
                    {"0004129999"}, {"0004081518"} 
                };
            FpSOperater.SetJmCode(sv, 16, 2, "sd_fb1jm", jmmcs1);

            List<string> jmmcs2 = new List<string>()
                {
                    {"0004129999"}
                };
            FpSOperater.SetJmCode(sv, 21, 2, "sd_fb1jm", jmmcs2);

            List<string> jmmcs3 = new List<string>()
                {
                    {"0004129999"}
                };
            FpSOperater.SetJmCode(sv, 31, 2, "sd_fb1jm", jmmcs3);

            List<string> jmmcs4 = new List<string>()
                {
                    {"0004129999"}
                };
            FpSOperater.SetJmCode(sv, 32, 2, "sd_fb1jm", jmmcs4);

            // Rows 35 to 37 offer a second code beside the code shared by every row here, and each
            // row gets its own list instance.
            List<string> jmmcs5 = new List<string>()
                {
                    {"0004129999"}, {"0004021203"}
                };
            FpSOperater.SetJmCode(sv, 35, 2, "sd_fb1jm", jmmcs5);

            List<string> jmmcs6 = new List<string>()
                {
                    {"0004129999"}, {"0004021203"}
                };
            FpSOperater.SetJmCode(sv, 36, 2, "sd_fb1jm", jmmcs6);

            List<string> jmmcs7 = new List<string>()
                {
                    {"0004129999"}, {"0004021203"}
                };
            FpSOperater.SetJmCode(sv, 37, 2, "sd_fb1jm", jmmcs7);

            // A null header means nothing was saved for report number 5101 in this period, and the
            // else branch at the end then applies.
            string sq = pubSQ;
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 5101, sq);

            if (bsy != null)
            {
                // An SFGSJY of 1 turns the formula toggle on, and any other value turns it off.
                if (bsy.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    // The handler is called directly with null arguments so its effect runs on
                    // every load, not only when assigning Checked happens to raise a change.
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // Detail records are fetched with a filter string built from the header's BXH.
                IList<OD_SD_YJ_FB1Bzs> bzs = BLLInstance.CreateOD_SD_YJ_FB1Bzs().GetModelList("BXH = " + bsy.BXH);
                for (int i = 0; i < bzs.Count; i++)
                {
                    #region 免税收入
                    // Saved relief names are restored to column 2 only for these line numbers, and
                    // only when a name is present. LC 12, 13 and 18 land on rows 15, 16 and 21,
                    // the rows given code choices above.
                    if (bzs[i].LC == 12 || bzs[i].LC == 13 || bzs[i].LC == 18)//免税收入
                    {
                        if (!string.IsNullOrEmpty(bzs[i].JmName))
                        {
                            sv.Cells[bzs[i].LC + 3, 2].Text = bzs[i].JmName.ToString();
                        }
                    }
                    #endregion

                    #region 减计收入
                    // The same +3 offset applies here, so LC 28 goes to row 31 and LC 34 to row
                    // 37.
                    if (bzs[i].LC == 28 || bzs[i].LC == 29||bzs[i].LC==32||bzs[i].LC==33||bzs[i].LC==34)//减计收入
                    {
                        if (!string.IsNullOrEmpty(bzs[i].JmName))
                        {
                          sv.Cells[bzs[i].LC + 3, 2].Text = bzs[i].JmName.ToString();
                        }
                    }
                    #endregion
                    // Every record writes BQJE to column 4 and LJJE to column 5 of row LC+3. A
                    // cell whose text already contains "--" is left unchanged.
                    if (!sv.Cells[bzs[i].LC + 3, 4].Text.Contains("--"))
                    {
                        sv.Cells[bzs[i].LC + 3, 4].Text = bzs[i].BQJE.ToString();
                    }
                    if (!sv.Cells[bzs[i].LC + 3, 5].Text.Contains("--"))
                    {
                        sv.Cells[bzs[i].LC + 3, 5].Text = bzs[i].LJJE.ToString();
                    }
                }
            }
            else
            {
                // With no saved header the toggle is forced on and the sheet keeps its template
                // contents.
                this.tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        #endregion
        #region 减免税额附表二
        /// <summary>
        /// Loads attached table two under report number 5102. Unlike the other sheets, fixed-asset
        /// records are placed by their position in the returned list: the first record fills row 7,
        /// the second row 8, and so on. The list order from GetModelList therefore decides which
        /// row each record fills.
        /// </summary>
        private void Load_SDS_FB2(FarPoint.Win.Spread.SheetView sv)
        {
            string sq = pubSQ;
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 5102, sq);

            if (bsy != null)
            {
                if (bsy.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_SD_YJ_FB2Gdzc> gdzcs = BLLInstance.CreateOD_SD_YJ_FB2Gdzc().GetModelList("BXH = " + bsy.BXH);

                #region 是否一次性扣除
                //行次15 企业投资购买《目录》内环境保护、节能节水、安全生产等专用设备
                OD_SB_Confg S_Config = BLLInstance.CreateOD_SB_Config().GetModel(PublicInfo.Sys_Comp.NSRSBH, EnumOD_SB_Config.SD_FB2_SFYCXKC.ToString());
                // The one-off deduction setting comes from the per-taxpayer config and is written
                // to cell (15,1) as a value. With no config entry the cell gets 0.
                if (S_Config != null)
                {
                    sv.Cells[15, 1].Value = S_Config.Value;
                }
                else
                {
                    sv.Cells[15, 1].Value = 0;
                }
                #endregion

                #region 小微企业
                //行次8 符合小型微利企业条件的企业合计
                OD_SB_Confg S_Config2 = BLLInstance.CreateOD_SB_Config().GetModel(PublicInfo.Sys_Comp.NSRSBH, EnumOD_SB_Config.SD_FB2_XWQYHYLB.ToString());
                // The small-enterprise industry choice is stored in config as an industry code,
                // which is then looked up in the industry table. If either lookup fails, the label
                // in (8,1) is cleared and LockCell is called for the rows from 8.
                if (S_Config2 != null)
                {
                    OD_BB_DM_HYDMMX hy = BLLInstance.CreateOD_BB_DM_HYDMMX().GetModel(S_Config2.Value);
                    if (hy != null)
                    {
                        // Only the first three characters of a longer code follow the name; for
                        // example, code 1234 is shown as the name followed by 123.
                        if (hy.DM.Length > 3)
                        {
                            sv.Cells[8, 1].Text = hy.MC + " " + hy.DM.Substring(0, 3);
                        }
                        else
                        {
                            sv.Cells[8, 1].Text = hy.MC + " " + hy.DM;
                        }

                        // The whole industry row object is kept in the cell Tag alongside the
                        // display text.
                        sv.Cells[8, 1].Tag = hy;
                    }
                    else
                    {
                        sv.Cells[8, 1].Text = string.Empty;
                        LockCell(sv, 8, 10, 3, sv.ColumnCount);
                    }
                }
                else
                {
                    sv.Cells[8, 1].Text = string.Empty;
                    LockCell(sv, 8, 10, 3, sv.ColumnCount);
                }

                #endregion

                #region 固定资产器具
                // Each record fills columns 3 to 19 of row i+7: three columns for buildings, three
                // for the other asset group, and eleven total columns. "--" cells are skipped one
                // by one.
                for (int i = 0; i < gdzcs.Count; i++)
                {

                    #region 房屋构筑物
                    if (!sv.Cells[i + 7, 3].Text.Contains("--"))
                    {
                        sv.Cells[i + 7, 3].Text = gdzcs[i].FWYZ.ToString();
                    }
                    if (!sv.Cells[i + 7, 4].Text.Contains("--"))
                    {
                        sv.Cells[i + 7, 4].Text = gdzcs[i].FWBQZJE.ToString();
                    }
                    if (!sv.Cells[i + 7, 5].Text.Contains("--"))
                    {
                        sv.Cells[i + 7, 5].Text = gdzcs[i].FWLJZJE.ToString();
                    }
                    #endregion
                    #region 飞机、火车轨道及其他固定资产
                    if (!sv.Cells[i + 7, 6].Text.Contains("--"))
                    {
                        sv.Cells[i + 7, 6].Text = gdzcs[i].JQYZ.ToString();
                    }
                    if (!sv.Cells[i + 7, 7].Text.Contains("--"))
                    {
                        sv.Cells[i + 7, 7].Text = gdzcs[i].JQBQZJE.ToString();
                    }
                    if (!sv.Cells[i + 7, 8].Text.Contains("--"))
                    {
                        sv.Cells[i + 7, 8].Text = gdzcs[i].JQLJZJE.ToString();
                    }
                    #endregion
                    #region 合计
                    if (!sv.Cells[i + 7, 9].Text.Contains("--"))
                    {
                        sv.Cells[i + 7, 9].Text = gdzcs[i].HJYZ.ToString();
                    }
                    if (!sv.Cells[i + 7, 10].Text.Contains("--"))
                    {
                        sv.Cells[i + 7, 10].Text = gdzcs[i].HJBQKJZJE.ToString();
                    }
                    if (!sv.Cells[i + 7, 11].Text.Contains("--"))
                    {
                        sv.Cells[i + 7, 11].Text = gdzcs[i].HJBQZCZJE.ToString();
                    }
                    if (!sv.Cells[i + 7, 12].Text.Contains("--"))
                    {
                        sv.Cells[i + 7, 12].Text = gdzcs[i].HJBQSHJSZJE.ToString();
                    }
                    if (!sv.Cells[i + 7, 13].Text.Contains("--"))
                    {
                        sv.Cells[i + 7, 13].Text = gdzcs[i].HJBQNSTZE.ToString();
                    }
                    if (!sv.Cells[i + 7, 14].Text.Contains("--"))
                    {
                        sv.Cells[i + 7, 14].Text = gdzcs[i].HJBQJSZJYH.ToString();
                    }
                    if (!sv.Cells[i + 7, 15].Text.Contains("--"))
                    {
                        sv.Cells[i + 7, 15].Text = gdzcs[i].HJLJKJZJE.ToString();
                    }
                    if (!sv.Cells[i + 7, 16].Text.Contains("--"))
                    {
                        sv.Cells[i + 7, 16].Text = gdzcs[i].HJLJZCZJE.ToString();
                    }
                    if (!sv.Cells[i + 7, 17].Text.Contains("--"))
                    {
                        sv.Cells[i + 7, 17].Text = gdzcs[i].HJLJSHJSZJE.ToString();
                    }
                    if (!sv.Cells[i + 7, 18].Text.Contains("--"))
                    {
                        sv.Cells[i + 7, 18].Text = gdzcs[i].HJLJNSTZE.ToString();
                    }
                    if (!sv.Cells[i + 7, 19].Text.Contains("--"))
                    {
                        sv.Cells[i + 7, 19].Text = gdzcs[i].HJLJJSZJYH.ToString();
                    }
                    #endregion
                }
                #endregion
            }
            else
            {
                #region 行业代码【本年累计实际优惠金额合计】条件

                // Without a saved header, the taxpayer's own industry code decides row 8. A code
                // longer than three characters after trimming is looked up by its first four
                // characters.
                OD_BB_DM_HYDMMX row = null;
                if (PublicInfo.Sys_Comp.HYDM.Trim().Length > 3)
                {
                    row = BLLInstance.CreateOD_BB_DM_HYDMMX().GetModel(PublicInfo.Sys_Comp.HYDM.Substring(0, 4));
                }
                else
                {
                    // A code of three characters or fewer shows a warning with the current code
                    // and disables the whole form. Because row stays null, the locking below also
                    // runs.
                    MessageEx.ShowWarnMsg("您的行业代码不正确，请获取正确行业代码。\r\n当前行业代码：" + PublicInfo.Sys_Comp.HYDM);
                    this.Enabled = false;
                }
                if (row != null)
                {
                    // The label stays empty, but the industry row found is stored in the Tag.
                    sv.Cells[8, 1].Text = string.Empty;
                    sv.Cells[8, 1].Tag = row;
                }
                else
                {
                    sv.Cells[8, 1].Text = string.Empty;

                    // Rows 8 and 9, from column 3 to the last column, are locked and shaded with
                    // the same grey used for other locked cells in this file.
                    for (int i = 8; i <= 9; i++)
                    {
                        for (int j = 3; j < sv.ColumnCount; j++)
                        {
                            sv.Cells[i, j].ResetLocked();
                            sv.Cells[i, j].Locked = true;
                            sv.Cells[i, j].BackColor = Color.FromArgb(238, 238, 238);
                        }
                    }
                }
                #endregion

                this.tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        #endregion
        #region 减免税额附表三
        /// <summary>
        /// Loads attached table three under report number 5103. Relief-code choices go on rows 32
        /// and 33, where saved LC 29 and 30 land after the +3 offset.
        /// </summary>
        private void Load_SDS_FB3(FarPoint.Win.Spread.SheetView sv)
        {
            List<string> jmmcs1 = new List<string>()
                {
                    {"0004129999"},
                    {"0004021921"}, 
                    {"0004021922"}
                };
            FpSOperater.SetJmCode(sv, 32, 2, "sd_fb1jm", jmmcs1);

            List<string> jmmcs2 = new List<string>()
                {
                    {"0004129999"},
                    {"0004021921"}, 
                    {"0004021922"}
                };
            FpSOperater.SetJmCode(sv, 33, 2, "sd_fb1jm", jmmcs2);

            string sq = pubSQ;
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 5103, sq);

            if (bsy != null)
            {
                if (bsy.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_SD_YJ_FB3Jm> jms = BLLInstance.CreateOD_SD_YJ_FB3Jm().GetModelList("BXH = " + bsy.BXH);
                for (int i = 0; i < jms.Count; i++)
                {
                    // Names are restored only for LC 29 and 30, and only when present. Amounts go
                    // to columns 3 and 4, one column further left than in table one.
                    if ((jms[i].LC == 29 || jms[i].LC == 30) && !string.IsNullOrEmpty(jms[i].JmName))
                    {
                        sv.Cells[jms[i].LC + 3, 2].Text = jms[i].JmName.ToString();
                    }
                    if (!sv.Cells[jms[i].LC + 3, 3].Text.Contains("--"))
                    {
                        sv.Cells[jms[i].LC + 3, 3].Text = jms[i].BQJE.ToString();
                    }
                    if (!sv.Cells[jms[i].LC + 3, 4].Text.Contains("--"))
                    {
                        sv.Cells[jms[i].LC + 3, 4].Text = jms[i].LJJE.ToString();
                    }
                }

            }
            else
            {
                this.tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            // Ends any cell edit still open on the spread once loading is done.
            fpSpread1.StopCellEditing();
        }
        #endregion
        #region 抵扣应纳税所得额减计金额表
        /// <summary>
        /// Loads the deduction table under report number 515, whose number of rows grows with the
        /// saved record count. Records are placed at row LC+4, so LC 1 lands on row 5.
        /// </summary>
        private void Load_SDS_DYNSBAB(FarPoint.Win.Spread.SheetView sv)
        {
            // The taxpayer name and identification number header cells are filled whether or not a
            // saved header exists.
            sv.Cells[1, 0].Text = string.Format("纳税人名称：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[1, 4].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);

            string sq = pubSQ;
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 515, sq);

            if (bsy != null)
            {
                if (bsy.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_SD_YJ_DYNSBAB> bzs = BLLInstance.CreateOD_SD_YJ_DYNSBAB().GetModelList("BXH = " + bsy.BXH);

                // For every record beyond two, one row is inserted just above the last row, and
                // row 5 is copied into it across all columns. With 4 records two rows are added;
                // with 2 or fewer, none are. This must run before the fill loop so that rows LC+4
                // exist for larger LC values.
                for (int i = 0; i < bzs.Count - 2; i++)
                {
                    sv.AddRows(sv.RowCount - 1, 1);
                    sv.CopyRange(5, 0, sv.RowCount - 2, 0, 1, sv.ColumnCount, false);
                }
                for (int i = 0; i < bzs.Count; i++)
                {
                    // Column 0 receives the line number unless the cell shows "--" or contains the
                    // total label "合计".
                    if (!sv.Cells[bzs[i].LC + 4, 0].Text.Contains("--") && !sv.Cells[bzs[i].LC + 4, 0].Text.Contains("合计"))
                    {
                        sv.Cells[bzs[i].LC + 4, 0].Text = bzs[i].LC.ToString();
                    }
                    if (!sv.Cells[bzs[i].LC + 4, 1].Text.Contains("--"))
                    {
                        sv.Cells[bzs[i].LC + 4, 1].Text = bzs[i].TZQYJSCGMC.ToString();
                    }
                    if (!sv.Cells[bzs[i].LC + 4, 2].Text.Contains("--"))
                    {
                        sv.Cells[bzs[i].LC + 4, 2].Text = bzs[i].TZQYJSCGLX.ToString();
                    }
                    if (!sv.Cells[bzs[i].LC + 4, 3].Text.Contains("--"))
                    {
                        sv.Cells[bzs[i].LC + 4, 3].Text = bzs[i].TZQYJSCGBH.ToString();
                    }
                    if (!sv.Cells[bzs[i].LC + 4, 4].Text.Contains("--"))
                    {
                        sv.Cells[bzs[i].LC + 4, 4].Text = bzs[i].TZQYGYJZ.ToString();
                    }
                    if (!sv.Cells[bzs[i].LC + 4, 5].Text.Contains("--"))
                    {
                        sv.Cells[bzs[i].LC + 4, 5].Text = bzs[i].TZQYJSJC.ToString();
                    }
                    if (!sv.Cells[bzs[i].LC + 4, 6].Text.Contains("--"))
                    {
                        // The time part is dropped before comparing. When the resulting text
                        // equals the 1900-01-01 midnight form, the cell is left blank, so that
                        // stored value shows as no date. Any other value is written with its full
                        // date and time text.
                        DateTime date = bzs[i].TZQYQDGQSJ; 
                        date = date.Date;
                        if (date.ToString().Trim() == "1900-01-01 0:00:00")
                        {
                            sv.Cells[bzs[i].LC + 4, 6].Text = "";
                        }
                        else
                        {
                            sv.Cells[bzs[i].LC + 4, 6].Text = bzs[i].TZQYQDGQSJ.ToString();
                        }

                    }
                    if (!sv.Cells[bzs[i].LC + 4, 7].Text.Contains("--"))
                    {
                        sv.Cells[bzs[i].LC + 4, 7].Text = bzs[i].TZQYDYSD.ToString();
                    }
                    if (!sv.Cells[bzs[i].LC + 4, 8].Text.Contains("--"))
                    {
                        sv.Cells[bzs[i].LC + 4, 8].Text = bzs[i].BTZQYQYMC.ToString();
                    }
                    if (!sv.Cells[bzs[i].LC + 4, 9].Text.Contains("--"))
                    {
                        sv.Cells[bzs[i].LC + 4, 9].Text = bzs[i].BTZQYNSRSBH.ToString();
                    }
                    if (!sv.Cells[bzs[i].LC + 4, 10].Text.Contains("--"))
                    {
                        sv.Cells[bzs[i].LC + 4, 10].Text = bzs[i].BTZQYZGSWJG.ToString();
                    }
                    if (!sv.Cells[bzs[i].LC + 4, 11].Text.Contains("--"))
                    {
                        sv.Cells[bzs[i].LC + 4, 11].Text = bzs[i].BTZQYSFWGLQY.ToString();
                    }
                    if (!sv.Cells[bzs[i].LC + 4, 12].Text.Contains("--"))
                    {
                        sv.Cells[bzs[i].LC + 4, 12].Text = bzs[i].BZ.ToString();
                    }

                }
            }
            else
            {
                this.tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

            fpSpread1.StopCellEditing();
        }
        #endregion

        #region OD_SD_YJA_ZB_YJNSSBB

        /// <summary>
        /// Loads the main return sheet under report number 516, then decides which column-6 cells
        /// are editable. The locking runs in stages, each able to override the one before: first
        /// the payment method in (3,1), then the enterprise type in (4,1), then the industry code
        /// for rows 10 and 20, and last the fixed locks on rows 16 and 17. Reordering these stages
        /// changes which cells end up editable.
        /// </summary>
        private void LoadOD_SD_YJA_ZB_YJNSSBB(FarPoint.Win.Spread.SheetView sv)
        {
            sv.Cells[1, 0].Text = string.Format("纳税人名称：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[2, 0].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);

            // Cell (1,5) shows the period span text, while pubSQ below is the period key used for
            // the lookup.
            sv.Cells[1, 5].Text = string.Format("{0}", this.pubSQSpanString);

            string sq = pubSQ;
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 516, sq);

            if (bsy != null)
            {
                if (bsy.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_SD_YJA_ZB_YJNSSBB> bzs = BLLInstance.CreateOD_SD_YJA_ZB_YJNSSBB().GetModelList("BXH = " + bsy.BXH);
                if (bzs.Count > 0)
                {
                    for (int i = 0; i < bzs.Count; i++)
                    {
                        // The record with LC 1 also carries the sheet-wide fields: the choices,
                        // the head counts and asset totals, the apportionment ratios and BY1.
                        // Every record in range writes its cumulative amount BNLJJE to column 6.
                        if (bzs[i].LC == 1)
                        {
                            sv.Cells[3, 1].Value = bzs[i].YJFS.ToString();
                            sv.Cells[4, 1].Value = bzs[i].QYLX.ToString();//企业类型   
                            sv.Cells[30, 1].Value = bzs[i].GXJSQY.ToString();//高新技术企业
                            sv.Cells[30, 3].Value = bzs[i].KJXZXQY.ToString();//科技型中小企业
                            sv.Cells[31, 1].Value = bzs[i].JSRGDYNSSX.ToString();//技术入股递延纳税事项
                            sv.Cells[35, 5].Value = bzs[i].XXWLQY.ToString();

                            sv.Cells[33, 1].Text = bzs[i].Jccyrs.ToString();
                            sv.Cells[33, 5].Text = bzs[i].Jmcyrs.ToString();

                            sv.Cells[34, 1].Text = bzs[i].Jczcze.ToString();
                            sv.Cells[34, 5].Text = bzs[i].Jmzcze.ToString();

                            sv.Cells[24, 3].Text = bzs[i].ZJGFTBL.ToString();//总机构分摊比例
                            sv.Cells[25, 3].Text = bzs[i].CZJZFPBL.ToString();//财政集中分配比例
                            sv.Cells[26, 3].Text = bzs[i].QBFZJGFTBL.ToString();
                            sv.Cells[26, 5].Text = bzs[i].ZJGJYZTSCJYZNBMFTBL.ToString();//总机构具有主体生产经营职能的部门分摊比例
                            sv.Cells[2, 3].Text = bzs[i].BY1.ToString();


                            // LC 1 to 15 map to rows 7 to 21 (offset 6), and LC 16 to 21 map to
                            // rows 23 to 28 (offset 7), skipping row 22. Records outside 1 to 21
                            // are ignored.
                            if (!sv.Cells[bzs[i].LC + 6, 6].Text.Contains("--"))
                            {
                                sv.Cells[bzs[i].LC + 6, 6].Text = bzs[i].BNLJJE.ToString();
                            }
                        }
                        else if (bzs[i].LC >= 1 && bzs[i].LC <= 15)
                        {
                            if (!sv.Cells[bzs[i].LC + 6, 6].Text.Contains("--"))
                            {
                                sv.Cells[bzs[i].LC + 6, 6].Text = bzs[i].BNLJJE.ToString();
                            }
                        }
                        else if (bzs[i].LC >= 16 && bzs[i].LC <= 21)
                        {
                            // An offset of 7 here means LC 16 lands on row 23.
                            if (!sv.Cells[bzs[i].LC + 7, 6].Text.Contains("--"))
                            {
                                sv.Cells[bzs[i].LC + 7, 6].Text = bzs[i].BNLJJE.ToString();
                            }
                        }
                    }
                }
            }
            else
            {
                this.tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);

                // LoadSQSJ runs only when nothing was saved for this period.
                this.LoadSQSJ();
            }

            // When not null, the payment method in (3,1) must be a numeric string, and -1 skips
            // this stage. A value of 0 unlocks rows 7-11, 15-16 and 19-20 of column 6. A value of
            // 1 locks rows 7-11 and 20. A value of 2 locks rows 7-20. Any other value changes no
            // locks, but (16,6) is still reset to 0.25.
            object yjfs = sv.Cells[3, 1].Value;
            if ((yjfs != null) && Convert.ToInt32(yjfs.ToString()) != -1)
            {
                if (Convert.ToInt32(yjfs.ToString()) == 0)
                {
                    FpSOperater.UnLockBlock(sv, 7, 11, 6, 6);
                    FpSOperater.UnLockBlock(sv, 15, 16, 6, 6);
                    FpSOperater.UnLockBlock(sv, 19, 20, 6, 6);
                }
                if (Convert.ToInt32(yjfs.ToString()) == 1)
                {
                    FpSOperater.LockBlock(sv, 7, 11, 6, 6);
                    FpSOperater.LockBlock(sv, 20, 20, 6, 6);
                }
                if (Convert.ToInt32(yjfs.ToString()) == 2)
                {
                    FpSOperater.LockBlock(sv, 7, 20, 6, 6);
                }
                sv.Cells[16, 6].Text = "0.25";
            }

            // Enterprise types 0 and 1 unlock the same column-6 blocks, which can reopen cells the
            // payment method just locked. For example, method 2 locks rows 7-20, but type 0 then
            // unlocks rows 7-11, 14-16 and 19-20. Type 2 locks rows 7-21 and the ratio cells in
            // rows 24 to 26.
            object enterpriseType = sv.Cells[4, 1].Value;
            if ((enterpriseType != null) && Convert.ToInt32(enterpriseType.ToString()) != -1)
            {
                if (Convert.ToInt32(enterpriseType.ToString()) == 0)
                {
                    FpSOperater.UnLockBlock(sv, 7, 11, 6, 6);
                    FpSOperater.UnLockBlock(sv, 14, 16, 6, 6);
                    FpSOperater.UnLockBlock(sv, 19, 20, 6, 6);
                }
                if (Convert.ToInt32(enterpriseType.ToString()) == 1)
                {
                    FpSOperater.UnLockBlock(sv, 7, 11, 6, 6);
                    FpSOperater.UnLockBlock(sv, 14, 16, 6, 6);
                    FpSOperater.UnLockBlock(sv, 19, 20, 6, 6);
                }
                if (Convert.ToInt32(enterpriseType.ToString()) == 2)
                {
                    FpSOperater.LockBlock(sv, 7, 21, 6, 6);
                    FpSOperater.LockBlock(sv, 24, 24, 3, 6);
                    FpSOperater.LockBlock(sv, 25, 25, 3, 3);
                    FpSOperater.LockBlock(sv, 25, 25, 5, 6);
                    FpSOperater.LockBlock(sv, 26, 26, 3, 3);
                    FpSOperater.LockBlock(sv, 26, 26, 5, 6);
                }
                sv.Cells[16, 6].Text = "0.25";
            }


            #region 行业代码判断
            // The full industry code is looked up. Only when the row exists and hydmIsin4700to7099
            // accepts its DM are (10,6) and (20,6) editable. Otherwise both are locked, blanked
            // and greyed, which overrides whatever the earlier stages set for them.
            OD_BB_DM_HYDMMX row = BLLInstance.CreateOD_BB_DM_HYDMMX().GetModel(PublicInfo.Sys_Comp.HYDM);

            string hydm = "";
            if (row != null)
            {
                hydm = row.DM;
                if (this.hydmIsin4700to7099(hydm))
                {
                    sv.Cells[10, 6].Locked = false;
                    sv.Cells[10, 6].BackColor = Color.White;
                    sv.Cells[20, 6].Locked = false;
                    sv.Cells[20, 6].BackColor = Color.White;
                }
                else
                {
                    sv.Cells[10, 6].Locked = true;
                    sv.Cells[10, 6].Text = "";
                    sv.Cells[10, 6].BackColor = Color.FromArgb(238, 238, 238);
                    sv.Cells[20, 6].Locked = true;
                    sv.Cells[20, 6].Text = "";
                    sv.Cells[20, 6].BackColor = Color.FromArgb(238, 238, 238);
                }

            }
            else
            {
                sv.Cells[10, 6].Locked = true;
                sv.Cells[10, 6].Text = "";
                sv.Cells[10, 6].BackColor = Color.FromArgb(238, 238, 238);
                sv.Cells[20, 6].Locked = true;
                sv.Cells[20, 6].Text = "";
                sv.Cells[20, 6].BackColor = Color.FromArgb(238, 238, 238);
            }
            #endregion

            // These final settings act on the spread's active sheet rather than on sv, so they
            // reach the same cells only when sv is the active sheet. (16,6) is fixed at 0.25 and
            // locked together with (17,6). (35,1) is reset to "否" on every load, whatever the
            // saved data held.
            this.fpSpread1.ActiveSheet.Cells[16, 6].Text = "0.25";
            this.fpSpread1.ActiveSheet.Cells[16, 6].Locked = true;
            this.fpSpread1.ActiveSheet.Cells[17, 6].Locked = true;
            this.fpSpread1.ActiveSheet.Cells[35, 1].Text = "否";
        }
        #endregion

        #region 减免地方分享所得税优惠明细表

        /// <summary>
        /// Loads the relief detail sheet under report number 517. Each record's BNLJJE goes to
        /// column 2 of row LC+3, so LC 1 lands on row 4, unless that cell contains "--".
        /// </summary>
        private void LoadOD_SD_YJA_MSJJSDJMYHMXB(FarPoint.Win.Spread.SheetView sv)
        {
            sv.Cells[1, 0].Text = string.Format("纳税人名称：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[2, 0].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);

            string sq = pubSQ;
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 517, sq);

            if (bsy != null)
            {
                if (bsy.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_SD_YJA_MSJJSDJMYHMXB> bzs = BLLInstance.CreateOD_SD_YJA_MSJJSDJMYHMXB().GetModelList("BXH = " + bsy.BXH);

                for (int i = 0; i < bzs.Count; i++)
                {
                    if (!sv.Cells[bzs[i].LC + 3, 2].Text.Contains("--"))
                    {
                        sv.Cells[bzs[i].LC + 3, 2].Text = bzs[i].BNLJJE.ToString();
                    }
                }
            }
            else
            {
                this.tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            fpSpread1.StopCellEditing();
        }

        #endregion
    }
}
