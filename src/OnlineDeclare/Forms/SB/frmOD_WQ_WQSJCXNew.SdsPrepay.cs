/*
 * Fills several FarPoint spreadsheet sheets of the online filing form from stored filings for the
 * current company and period. All six loaders follow the same path: look up the filing header for
 * the company's NSRSBH, a fixed report code and the period from GetShuiQi; if one exists, copy its
 * SFGSJY flag into the tsbFormula toggle, then load the detail records by the header's BXH and
 * write their amounts into fixed cells. If no header exists, the formula toggle is switched on and
 * the sheet keeps its template values, plus defaults for some sheets. They share tsbFormula,
 * fpSpread1 and PublicInfo.Sys_Comp. Cells whose text contains "--" are never overwritten.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Resources;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Xml.Serialization;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.DBUtility;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Forms;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
using Ionic.Zip;
using Microsoft.VisualBasic;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using System;
using FarPoint.Win.Spread;
using System.Resources;
using System.Security.Cryptography;
using Microsoft.VisualBasic;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using System.Drawing.Drawing2D;
using Pelbevio.eTax.Common.Model;
using Ionic.Zip;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.TaxService.Forms;
using System.Xml.Serialization;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using System.Runtime.Serialization.Formatters.Binary;

namespace Pelbevio.eTax.OnlineDeclare.Forms.SB
{
    public partial class frmOD_WQ_WQSJCXNew : Form, System.Windows.Forms.IMessageFilter
    {

        #region 纳税调整减免

        #region 纳税调整减免——减免项目及优惠明细【A006000】---附报--【A107010】
        /// <summary>
        /// 1
        /// </summary>
        private void Load_SDS_FB1(SheetView sv)
        {
            // Each SetJmCode call here targets column 2 of a row that the detail loop below also
            // writes JmName into: LC 12, 13, 18, 28, 29, 32, 33 and 34 land on rows 15, 16, 21,
            // 31, 32, 35, 36 and 37.
            List<string> jmCodes = new List<string>() { "0004129999", "0004081518" };
            FpSOperater.SetJmCode(sv, 15, 2, "sd_fb1jm", jmCodes);

            List<string> jmCodes1 = new List<string>() { "0004129999", "0004081518" };
            FpSOperater.SetJmCode(sv, 16, 2, "sd_fb1jm", jmCodes1);

            List<string> jmCodes2 = new List<string>() { "0004129999" };
            FpSOperater.SetJmCode(sv, 21, 2, "sd_fb1jm", jmCodes2);

            List<string> jmCodes3 = new List<string>() { "0004129999" };
            FpSOperater.SetJmCode(sv, 31, 2, "sd_fb1jm", jmCodes3);
            List<string> jmCodes4 = new List<string>();
            jmCodes4.Add("0004129999");
            FpSOperater.SetJmCode(sv, 32, 2, "sd_fb1jm", jmCodes4);

            List<string> jmCodes5 = new List<string>() { "0004129999", "0004021203" };
            FpSOperater.SetJmCode(sv, 35, 2, "sd_fb1jm", jmCodes5);

            List<string> jmCodes6 = new List<string>() { "0004129999", "0004021203" };
            FpSOperater.SetJmCode(sv, 36, 2, "sd_fb1jm", jmCodes6);

            List<string> jmCodes7 = new List<string>() { "0004129999", "0004021203" };
            FpSOperater.SetJmCode(sv, 37, 2, "sd_fb1jm", jmCodes7);
            // The stored header is looked up by company id, the report code 5101 and the period
            // string, so a different period loads a different filing or none.
            string sk = GetShuiQi();
            OD_BB_BSY model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 5101, sk);
            if (model != null)
            {
                // tsbFormula_CheckedChanged is called directly with null arguments, so the handler
                // runs even when setting Checked did not change its value; both branches end with
                // the toggle matching the stored SFGSJY.
                if (model.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // The filter text is built by concatenating BXH into "BXH = n", which ties the
                // detail rows to this one header.
                var mods = BLLFactory.BLLInstance.CreateOD_SD_YJ_FB1Bzs().GetModelList("BXH = " + model.BXH);
                for (int i = 0; i < mods.Count; i++)
                {
                    // Only these LC values carry a chosen item name, and a null or empty JmName
                    // leaves whatever SetJmCode put in the cell.
                    if (mods[i].LC == 12 || mods[i].LC == 13 || mods[i].LC == 18 ||
                        mods[i].LC == 28 || mods[i].LC == 29 || mods[i].LC == 32 ||
                        mods[i].LC == 33 || mods[i].LC == 34)
                    {
                        if (!string.IsNullOrEmpty(mods[i].JmName))
                        {
                            sv.Cells[mods[i].LC + 3, 2].Text = mods[i].JmName.ToString();
                        }
                    }

                    // Row is LC + 3. For example, a record with LC 12, BQJE 100 and LJJE 250
                    // writes 100 to row 15 column 4 and 250 to row 15 column 5, unless those
                    // template cells hold "--".
                    if (!sv.Cells[mods[i].LC + 3, 4].Text.Contains("--"))
                        sv.Cells[mods[i].LC + 3, 4].Text = mods[i].BQJE.ToString();
                    if (!sv.Cells[mods[i].LC + 3, 5].Text.Contains("--"))
                        sv.Cells[mods[i].LC + 3, 5].Text = mods[i].LJJE.ToString();
                }

            }
            else
            {
                // With no stored filing for this period, formula checking starts switched on and
                // the sheet keeps its template values.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// 2
        /// </summary>
        private void Load_SDS_FB2(SheetView sv)
        {
            // Uses report code 5102. Unlike the other loaders, the detail records are placed by
            // their position in the list, not by LC.
            string sk = GetShuiQi();
            OD_BB_BSY model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 5102, sk);
            if (model != null)
            {
                if (model.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                var mods = BLLFactory.BLLInstance.CreateOD_SD_YJ_FB2Gdzc().GetModelList("BXH = " + model.BXH);
                // The Fb2Jsgcbl setting for the company goes into cell 15,1 as a Value, falling
                // back to 0 when no setting is stored.
                OD_SB_Confg confg = BLLFactory.BLLInstance.CreateOD_SB_Config().GetModel(PublicInfo.Sys_Comp.NSRSBH, EnumOD_SB_Config.Fb2Jsgcbl.ToString());
                if (confg != null)
                {
                    sv.Cells[15, 1].Value = confg.Value;
                }
                else
                {
                    sv.Cells[15, 1].Value = 0;
                }
                // The stored Fb2Hydm setting holds a key for the industry lookup. Cell 8,1 then
                // shows code, MC and LYMC, and its Tag keeps the whole model for later use. A
                // missing setting or a missing lookup result leaves the cell empty.
                OD_SB_Confg hyConfig = BLLFactory.BLLInstance.CreateOD_SB_Config().GetModel(PublicInfo.Sys_Comp.NSRSBH, EnumOD_SB_Config.Fb2Hydm.ToString());
                if (hyConfig != null)
                {
                    OD_SD_A_YJFb2Hydm modhy = BLLFactory.BLLInstance.CreateOD_SD_A_YJFb2Hydm().GetModel(hyConfig.Value);
                    if (modhy != null)
                    {
                        sv.Cells[8, 1].Text = string.Format("{0} {1} {2}", modhy.Code, modhy.MC, modhy.LYMC);
                        sv.Cells[8, 1].Tag = modhy;
                    }
                    else
                        sv.Cells[8, 1].Text = string.Empty;
                }
                else
                    sv.Cells[8, 1].Text = string.Empty;

                // Record i goes to row i + 7, columns 3 to 19 in field order, so the first record
                // returned fills row 7 and the order GetModelList returns decides the row mapping.
                for (int i = 0; i < mods.Count; i++)
                {
                    if (!sv.Cells[i + 7, 3].Text.Contains("--"))
                        sv.Cells[i + 7, 3].Text = mods[i].FWYZ.ToString();
                    if (!sv.Cells[i + 7, 4].Text.Contains("--"))
                        sv.Cells[i + 7, 4].Text = mods[i].FWBQZJE.ToString();
                    if (!sv.Cells[i + 7, 5].Text.Contains("--"))
                        sv.Cells[i + 7, 5].Text = mods[i].FWLJZJE.ToString();
                    if (!sv.Cells[i + 7, 6].Text.Contains("--"))
                        sv.Cells[i + 7, 6].Text = mods[i].JQYZ.ToString();
                    if (!sv.Cells[i + 7, 7].Text.Contains("--"))
                        sv.Cells[i + 7, 7].Text = mods[i].JQBQZJE.ToString();
                    if (!sv.Cells[i + 7, 8].Text.Contains("--"))
                        sv.Cells[i + 7, 8].Text = mods[i].JQLJZJE.ToString();
                    if (!sv.Cells[i + 7, 9].Text.Contains("--"))
                        sv.Cells[i + 7, 9].Text = mods[i].HJYZ.ToString();
                    if (!sv.Cells[i + 7, 10].Text.Contains("--"))
                        sv.Cells[i + 7, 10].Text = mods[i].HJBQKJZJE.ToString();
                    if (!sv.Cells[i + 7, 11].Text.Contains("--"))
                        sv.Cells[i + 7, 11].Text = mods[i].HJBQZCZJE.ToString();
                    if (!sv.Cells[i + 7, 12].Text.Contains("--"))
                        sv.Cells[i + 7, 12].Text = mods[i].HJBQSHJSZJE.ToString();
                    if (!sv.Cells[i + 7, 13].Text.Contains("--"))
                        sv.Cells[i + 7, 13].Text = mods[i].HJBQNSTZE.ToString();
                    if (!sv.Cells[i + 7, 14].Text.Contains("--"))
                        sv.Cells[i + 7, 14].Text = mods[i].HJBQJSZJYH.ToString();
                    if (!sv.Cells[i + 7, 15].Text.Contains("--"))
                        sv.Cells[i + 7, 15].Text = mods[i].HJLJKJZJE.ToString();
                    if (!sv.Cells[i + 7, 16].Text.Contains("--"))
                        sv.Cells[i + 7, 16].Text = mods[i].HJLJZCZJE.ToString();
                    if (!sv.Cells[i + 7, 17].Text.Contains("--"))
                        sv.Cells[i + 7, 17].Text = mods[i].HJLJSHJSZJE.ToString();
                    if (!sv.Cells[i + 7, 18].Text.Contains("--"))
                        sv.Cells[i + 7, 18].Text = mods[i].HJLJNSTZE.ToString();
                    if (!sv.Cells[i + 7, 19].Text.Contains("--"))
                        sv.Cells[i + 7, 19].Text = mods[i].HJLJJSZJYH.ToString();
                }

            }
            else
            {
                // New filing: the industry entry comes from the first three characters of the
                // company's HYDM instead of the stored setting. For example, "6510" looks up
                // "651".
                OD_SD_A_YJFb2Hydm modhy = null;
                // A trimmed HYDM of three characters or fewer is rejected: a warning shows the
                // current code and the whole form is disabled, leaving modhy null.
                if (PublicInfo.Sys_Comp.HYDM.Trim().Length > 3)
                {
                    modhy = BLLFactory.BLLInstance.CreateOD_SD_A_YJFb2Hydm().GetModel(PublicInfo.Sys_Comp.HYDM.Substring(0, 3));
                }
                else
                {
                    MessageEx.ShowWarnMsg("您的行业代码不正确，请获取正确行业代码。\r\n当前行业代码：" + PublicInfo.Sys_Comp.HYDM);
                    this.Enabled = false;
                }
                if (modhy != null)
                {
                    // In this path the cell shows only code and MC, without LYMC.
                    sv.Cells[8, 1].Text = string.Format("{0} {1}", modhy.Code, modhy.MC);
                    sv.Cells[8, 1].Tag = modhy;
                }
                else
                {
                    sv.Cells[8, 1].Text = string.Empty;
                    // Without an industry entry, rows 8 and 9 from column 3 to the last column are
                    // locked and greyed, so nothing can be entered there.
                    for (int i = 8; i <= 9; i++)
                    {
                        for (int j = 3; j < sv.ColumnCount; j++)
                        {
                            sv.Cells[i, j].ResetLocked();
                            sv.Cells[i, j].Locked = true;
                            sv.Cells[i, j].BackColor = Color.FromArgb(0xee, 0xee, 0xee);
                        }
                    }
                }

                // Formula checking is switched on for a new filing after the industry cells are
                // set up.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// 3
        /// </summary>
        private void Load_SDS_FB3(SheetView sv)
        {
            // Rows 32 and 33 get the same three allowed item codes. They match LC 29 and 30 in the
            // detail loop below, which lands on row LC + 3.
            List<string> jmCodes1 = new List<string>();
            jmCodes1.Add("0004129999");
            jmCodes1.Add("0004021921");
            jmCodes1.Add("0004021922");
            FpSOperater.SetJmCode(sv, 32, 2, "sd_fb1jm", jmCodes1);

            List<string> jmCodes2 = new List<string>() { "0004129999", "0004021921", "0004021922" };
            FpSOperater.SetJmCode(sv, 33, 2, "sd_fb1jm", jmCodes2);

            string sk = GetShuiQi();
            // Report code 5103; detail amounts go to columns 3 and 4 here, one column left of the
            // first sheet.
            OD_BB_BSY model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 5103, sk);
            if (model != null)
            {
                if (model.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                var mods = BLLFactory.BLLInstance.CreateOD_SD_YJ_FB3Jm().GetModelList("BXH = " + model.BXH);
                for (int i = 0; i < mods.Count; i++)
                {
                    if (mods[i].LC == 29 || mods[i].LC == 30)
                    {
                        // For LC 29 and 30 the stored JmName replaces the item text in column 2;
                        // other LC values keep the template text.
                        sv.Cells[mods[i].LC + 3, 2].Text = mods[i].JmName.ToString();
                    }
                    if (!sv.Cells[mods[i].LC + 3, 3].Text.Contains("--"))
                        sv.Cells[mods[i].LC + 3, 3].Text = mods[i].BQJE.ToString();
                    if (!sv.Cells[mods[i].LC + 3, 4].Text.Contains("--"))
                        sv.Cells[mods[i].LC + 3, 4].Text = mods[i].LJJE.ToString();
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            // Ends any in-progress cell edit in the spread control once the programmatic fill is
            // done.
            fpSpread1.StopCellEditing();
        }

        /// <summary>
        /// 4
        /// </summary>
        private void Load_SDS_DYNSBAB(SheetView sv)
        {
            // Header cells are rebuilt from the company record on every load, whether or not a
            // stored filing exists.
            sv.Cells[1, 0].Text = string.Format("纳税人名称：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[1, 4].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            string sk = GetShuiQi();
            // Report code 515; this sheet has a variable number of detail rows.
            OD_BB_BSY model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 515, sk);
            if (model != null)
            {
                if (model.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                var mods = BLLFactory.BLLInstance.CreateOD_SD_YJ_DYNSBAB().GetModelList("BXH = " + model.BXH);
                // The template holds two data rows, so Count − 2 rows are inserted just above the
                // last row. Each new row gets row 5's content and formatting across all columns.
                // For example, 5 records add 3 rows; 2 or fewer add none.
                for (int i = 0; i < mods.Count - 2; i++)
                {
                    sv.AddRows(sv.RowCount - 1, 1);
                    sv.CopyRange(5, 0, sv.RowCount - 2, 0, 1, sv.ColumnCount, false);

                }
                // Row is LC + 4; column 0 gets LC as text unless the cell holds "--" or "合计".
                for (int i = 0; i < mods.Count; i++)
                {
                    if (!sv.Cells[mods[i].LC + 4, 0].Text.Contains("--") && !sv.Cells[mods[i].LC + 4, 0].Text.Contains("合计"))
                        sv.Cells[mods[i].LC + 4, 0].Text = mods[i].LC.ToString();
                    if (!sv.Cells[mods[i].LC + 4, 1].Text.Contains("--"))
                        sv.Cells[mods[i].LC + 4, 1].Text = mods[i].TZQYJSCGMC.ToString();
                    if (!sv.Cells[mods[i].LC + 4, 2].Text.Contains("--"))
                        sv.Cells[mods[i].LC + 4, 2].Text = mods[i].TZQYJSCGLX.ToString();
                    if (!sv.Cells[mods[i].LC + 4, 3].Text.Contains("--"))
                        sv.Cells[mods[i].LC + 4, 3].Text = mods[i].TZQYJSCGBH.ToString();
                    if (!sv.Cells[mods[i].LC + 4, 4].Text.Contains("--"))
                        sv.Cells[mods[i].LC + 4, 4].Text = mods[i].TZQYGYJZ.ToString();
                    if (!sv.Cells[mods[i].LC + 4, 5].Text.Contains("--"))
                        sv.Cells[mods[i].LC + 4, 5].Text = mods[i].TZQYJSJC.ToString();
                    if (!sv.Cells[mods[i].LC + 4, 6].Text.Contains("--"))
                    {
                        // Only the date part is compared. A date whose text form equals
                        // "1900-01-01 0:00:00" leaves the cell blank instead of showing that
                        // value.
                        DateTime dt = mods[i].TZQYQDGQSJ;
                        dt = dt.Date;
                        if(dt.ToString().Trim()=="1900-01-01 0:00:00")
                        {
                            sv.Cells[mods[i].LC + 4, 6].Text = "";
                        }
                        else
                        {
                            // Otherwise the full stored DateTime, time part included, is written
                            // using its default ToString form.
                            sv.Cells[mods[i].LC + 4, 6].Text = mods[i].TZQYQDGQSJ.ToString();
                        }
                    }
                        
                    if (!sv.Cells[mods[i].LC + 4, 7].Text.Contains("--"))
                        sv.Cells[mods[i].LC + 4, 7].Text = mods[i].TZQYDYSD.ToString();
                    if (!sv.Cells[mods[i].LC + 4, 8].Text.Contains("--"))
                        sv.Cells[mods[i].LC + 4, 8].Text = mods[i].BTZQYQYMC.ToString();
                    if (!sv.Cells[mods[i].LC + 4, 9].Text.Contains("--"))
                        sv.Cells[mods[i].LC + 4, 9].Text = mods[i].BTZQYNSRSBH.ToString();
                    if (!sv.Cells[mods[i].LC + 4, 10].Text.Contains("--"))
                        sv.Cells[mods[i].LC + 4, 10].Text = mods[i].BTZQYZGSWJG.ToString();
                    if (!sv.Cells[mods[i].LC + 4, 11].Text.Contains("--"))
                        sv.Cells[mods[i].LC + 4, 11].Text = mods[i].BTZQYSFWGLQY.ToString();
                    if (!sv.Cells[mods[i].LC + 4, 12].Text.Contains("--"))
                        sv.Cells[mods[i].LC + 4, 12].Text = mods[i].BZ.ToString();
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            // Ends any active cell edit after the fill, as on the third sheet.
            fpSpread1.StopCellEditing();
        }

        /// <summary>
        /// 5
        /// </summary>
        private void LoadOD_SD_YJA_ZB_YJNSSBB(SheetView sv)
        {

            sv.Cells[1, 0].Text = string.Format("纳税人名称：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[2, 0].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            // Cell 1,2 shows the period text from GetSpanStringByPick1, written before the stored
            // filing is read.
            sv.Cells[1, 2].Text = string.Format("{0}", GetSpanStringByPick1());
            string sk = GetShuiQi();
            // Report code 516. Besides the amount column, this sheet has two selector cells, 3,1
            // and 4,1, that drive the locking further down.
            OD_BB_BSY model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 516, sk);
            if (model != null)
            {
                if (model.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                var mods = BLLFactory.BLLInstance.CreateOD_SD_YJA_ZB_YJNSSBB().GetModelList("BXH = " + model.BXH);

                if (mods.Count > 0)
                {
                    for (int i = 0; i < mods.Count; i++)
                    {
                        // LC 1 holds the header choices as well as its own line: filing method,
                        // enterprise type, flags, headcounts, assets and the allocation ratios.
                        // Its line amount is also written to row 7 by the range check below.
                        if (mods[i].LC == 1)
                        {
                            sv.Cells[3, 1].Value = mods[i].YJFS.ToString();
                            sv.Cells[4, 1].Value = mods[i].QYLX.ToString();
                            sv.Cells[30, 1].Value = mods[i].GXJSQY.ToString();
                            sv.Cells[30, 3].Value = mods[i].KJXZXQY.ToString();
                            sv.Cells[31, 1].Value = mods[i].JSRGDYNSSX.ToString();
                            sv.Cells[35, 1].Value = mods[i].Gjxzhjzhy.ToString();
                            sv.Cells[35, 5].Value = mods[i].XXWLQY.ToString();
                            sv.Cells[33, 1].Text = mods[i].Jccyrs.ToString();
                            sv.Cells[33, 5].Text = mods[i].Jmcyrs.ToString();
                            sv.Cells[34, 1].Text = mods[i].Jczcze.ToString();
                            sv.Cells[34, 5].Text = mods[i].Jmzcze.ToString();
                            sv.Cells[24, 3].Text = mods[i].ZJGFTBL.ToString();
                            sv.Cells[25, 3].Text = mods[i].CZJZFPBL.ToString();
                            sv.Cells[26, 3].Text = mods[i].QBFZJGFTBL.ToString();
                            sv.Cells[26, 5].Text = mods[i].ZJGJYZTSCJYZNBMFTBL.ToString();
                            sv.Cells[2, 3].Text = mods[i].BY1.ToString();
                        }
                        // LC 1–15 map to rows 7–21 and LC 16–21 to rows 23–28; row 22 is skipped.
                        // For example, LC 16 writes BNLJJE to row 23 column 6. Other LC values are
                        // ignored.
                        if (mods[i].LC >= 1 && mods[i].LC <= 15)
                        {
                            if (!sv.Cells[mods[i].LC + 6, 6].Text.Contains("--"))
                                sv.Cells[mods[i].LC + 6, 6].Text = mods[i].BNLJJE.ToString();
                        }
                        else if (mods[i].LC >= 16 && mods[i].LC <= 21)
                        {
                            if (!sv.Cells[mods[i].LC + 7, 6].Text.Contains("--"))
                                sv.Cells[mods[i].LC + 7, 6].Text = mods[i].BNLJJE.ToString();
                        }
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
                // LoadSQSJ is called only when this period has no stored filing, after formula
                // checking is switched on.
                LoadSQSJ();
            }
            // Cell 3,1 holds the YJFS value. A null value or -1 skips this block, and the value
            // must parse as an integer.
            object jmlx = sv.Cells[3, 1].Value;
            if (jmlx != null && Convert.ToInt32(jmlx.ToString()) != -1)
            {
                // 0 unlocks rows 7–11, 15–16 and 19–20 of column 6; 1 locks rows 7–11 and 20; 2
                // locks rows 7–20. Cells outside these ranges keep their current lock state.
                if (Convert.ToInt32(jmlx.ToString()) == 0)
                {

                    FpSOperater.UnLockBlock(sv, 7, 11, 6, 6);
                    FpSOperater.UnLockBlock(sv, 15, 16, 6, 6);
                    FpSOperater.UnLockBlock(sv, 19, 20, 6, 6);
                }
                if (Convert.ToInt32(jmlx.ToString()) == 1)
                {
                    FpSOperater.LockBlock(sv, 7, 11, 6, 6);
                    FpSOperater.LockBlock(sv, 20, 20, 6, 6);
                }
                if (Convert.ToInt32(jmlx.ToString()) == 2)
                {
                    FpSOperater.LockBlock(sv, 7,20, 6, 6);


                }

                // Whichever selector value applies, cell 16,6 is reset to "0.25" here.
                sv.Cells[16, 6].Text = "0.25";

            }

            // Cell 4,1 holds QYLX. This block runs after the YJFS block, so where both act on a
            // cell, the QYLX setting wins.
            object qylx = sv.Cells[4, 1].Value;

            if (qylx != null && Convert.ToInt32(qylx.ToString()) != -1)
            {


                // Values 0 and 1 unlock the same ranges: rows 7–11, 14–16 and 19–20 of column 6.
                if (Convert.ToInt32(qylx.ToString()) == 0)
                {
                    FpSOperater.UnLockBlock(sv, 7, 11, 6, 6);
                    FpSOperater.UnLockBlock(sv, 14, 16, 6, 6);
                    FpSOperater.UnLockBlock(sv, 19, 20, 6, 6);

                }
                if (Convert.ToInt32(qylx.ToString()) == 1)
                {
                    FpSOperater.UnLockBlock(sv, 7, 11, 6, 6);
                    FpSOperater.UnLockBlock(sv, 14, 16, 6, 6);
                    FpSOperater.UnLockBlock(sv, 19, 20, 6, 6);
                }
                // 2 locks the whole amount column, rows 7–21. It also locks the ratio cells in
                // rows 24–26; column 4 is skipped on rows 25 and 26.
                if (Convert.ToInt32(qylx.ToString()) == 2)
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
            // The company's HYDM is looked up in the industry table. Only a found entry whose DM
            // the helper accepts opens rows 10 and 20 of column 6.
            OD_BB_DM_HYDMMX hydm = BLLFactory.BLLInstance.CreateOD_BB_DM_HYDMMX().GetModel(PublicInfo.Sys_Comp.HYDM);
            string hydmcode = "";
            if (hydm != null)
            {
                hydmcode = hydm.DM;
                if (hydmIsin4700to7099(hydmcode))
                {
                    sv.Cells[10, 6].Locked = false;
                    sv.Cells[10, 6].BackColor = Color.White;
                    sv.Cells[20, 6].Locked = false;
                    sv.Cells[20, 6].BackColor = Color.White;
                }
                else
                {
                    // A rejected code clears these two cells as well as locking and greying them,
                    // so stored values loaded above for them are dropped.
                    sv.Cells[10, 6].Locked = true;
                    sv.Cells[10, 6].Text = "";
                    sv.Cells[10, 6].BackColor = Color.FromArgb(0xee, 0xee, 0xee);
                    sv.Cells[20, 6].Locked = true;
                    sv.Cells[20, 6].Text = "";
                    sv.Cells[20, 6].BackColor = Color.FromArgb(0xee, 0xee, 0xee);
                }
            }
            else
            {
                // A missing industry entry is treated the same as a rejected code.
                sv.Cells[10, 6].Locked = true;
                sv.Cells[10, 6].Text = "";
                sv.Cells[10, 6].BackColor = Color.FromArgb(0xee, 0xee, 0xee);
                sv.Cells[20, 6].Locked = true;
                sv.Cells[20, 6].Text = "";
                sv.Cells[20, 6].BackColor = Color.FromArgb(0xee, 0xee, 0xee);
            }

            // These lines go through fpSpread1.ActiveSheet, not sv, so they affect whichever sheet
            // is active. Row 16 column 6 ends as "0.25" and locked, and row 17 column 6 locked,
            // whatever the branches above did.
            fpSpread1.ActiveSheet.Cells[16, 6].Text = "0.25";
            fpSpread1.ActiveSheet.Cells[16, 6].Locked = true;
            fpSpread1.ActiveSheet.Cells[17, 6].Locked = true;
        }

        /// <summary>
        /// 6
        /// </summary>
        private void LoadOD_SD_YJA_MSJJSDJMYHMXB(SheetView sv)
        {
            sv.Cells[1, 0].Text = string.Format("纳税人名称：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[2, 0].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            string sk = GetShuiQi();
            // Report code 517; this is the simplest sheet, with one amount column.
            OD_BB_BSY model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 517, sk);
            if (model != null)
            {
                if (model.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                var mods = BLLFactory.BLLInstance.CreateOD_SD_YJA_MSJJSDJMYHMXB().GetModelList("BXH = " + model.BXH);
                for (int i = 0; i < mods.Count; i++)
                {
                    // Row is LC + 3 and only column 2 is filled. For example, LC 1 writes BNLJJE
                    // to row 4 unless that cell holds "--".
                    if (!sv.Cells[mods[i].LC + 3, 2].Text.Contains("--"))
                        sv.Cells[mods[i].LC + 3, 2].Text = mods[i].BNLJJE.ToString();
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            // Ends any active cell edit once the amounts are written.
            fpSpread1.StopCellEditing();
        }
        #endregion
        #endregion
    }
}
