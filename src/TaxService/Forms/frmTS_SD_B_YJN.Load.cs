/*
 * Fills a tax-return spreadsheet sheet for the period chosen by MonthSeasonYear. Each loader
 * writes the taxpayer ID, taxpayer name and period span into the header and greys out computed
 * cells. It then looks up the return saved for this company, form code and period. If one exists
 * it restores the formula toggle and the stored line amounts; if none exists it turns formulas on
 * and prefills through LoadzzsYBSQSJDb. Finally the code held in cell [3,1] decides which column-4
 * blocks stay editable. LoadXWZB runs before the saved-data lookup and keeps a per-taxpayer XML
 * side file in step with a sheet tagged 580.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using System.IO;
using FarPoint.Win.Spread.CellType;

using Pelbevio.eTax.TaxService.Model;
using System.Xml;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Interface;
using System.Windows;
using Pelbevio.eTax.TaxService.ClassLib;
using CRYPTOCXLib;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.Forms.Properties;
using Pelbevio.eTax.TaxService.IBLL;
using System.Collections;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_SD_B_YJN : Form, IFormState, ITS_SB_DeclareState
    {
        /// <summary>
        /// Loads the sheet stored under form code 582. It differs from Load_TS_SD_YJNB_HDZS only in
        /// the form code, the header cells restored from the LC 1 row, and an industry-name
        /// fallback when nothing is saved.
        /// </summary>
        private void Load_TS_SD_YJNB_HDZS2018jiu(SheetView sv)
        {
            if (MonthSeasonYear == EnumMonthSeasonYear.MONTH)
            {
                sv.Cells[1, 0].Text = string.Format("纳税人识别号（统一社会信用代码）：{0}", PublicInfo.Sys_Comp.NSRSBH);
                sv.Cells[2, 0].Text = string.Format("纳税人名称：{0}", PublicInfo.Sys_Comp.NSRMC);
                sv.Cells[1, 3].Text = TS_SB_Date.MonthSpanString;

                // For month and season, rows 23 and 24 in columns 2 and 4 are locked and painted
                // gray (238,238,238) to mark them read-only. The year branch below locks row 22
                // instead.
                sv.Cells[23, 2].Locked = true;
                sv.Cells[23, 2].BackColor = Color.FromArgb(238, 238, 238);
                sv.Cells[23, 4].Locked = true;
                sv.Cells[23, 4].BackColor = Color.FromArgb(238, 238, 238);
                sv.Cells[24, 2].Locked = true;
                sv.Cells[24, 2].BackColor = Color.FromArgb(238, 238, 238);
                sv.Cells[24, 4].Locked = true;
                sv.Cells[24, 4].BackColor = Color.FromArgb(238, 238, 238);
            }
            else if (MonthSeasonYear == EnumMonthSeasonYear.SEASON)
            {
                sv.Cells[1, 0].Text = string.Format("纳税人识别号（统一社会信用代码）：{0}", PublicInfo.Sys_Comp.NSRSBH);
                sv.Cells[2, 0].Text = string.Format("纳税人名称：{0}", PublicInfo.Sys_Comp.NSRMC);
                sv.Cells[1, 3].Text = TS_SB_Date.SeasonSpanString;

                sv.Cells[23, 2].Locked = true;
                sv.Cells[23, 2].BackColor = Color.FromArgb(238, 238, 238);
                sv.Cells[23, 4].Locked = true;
                sv.Cells[23, 4].BackColor = Color.FromArgb(238, 238, 238);
                sv.Cells[24, 2].Locked = true;
                sv.Cells[24, 2].BackColor = Color.FromArgb(238, 238, 238);
                sv.Cells[24, 4].Locked = true;
                sv.Cells[24, 4].BackColor = Color.FromArgb(238, 238, 238);
            }
            else if (MonthSeasonYear == EnumMonthSeasonYear.YEAR)
            {
                sv.Cells[1, 0].Text = string.Format("纳税人识别号（统一社会信用代码）：{0}", PublicInfo.Sys_Comp.NSRSBH);
                sv.Cells[2, 0].Text = string.Format("纳税人名称：{0}", PublicInfo.Sys_Comp.NSRMC);
                sv.Cells[1, 3].Text = TS_SB_Date.YearSpanString;

                sv.Cells[22, 2].Locked = true;
                sv.Cells[22, 2].BackColor = Color.FromArgb(238, 238, 238);
                sv.Cells[22, 4].Locked = true;
                sv.Cells[22, 4].BackColor = Color.FromArgb(238, 238, 238);
            }

            // rep is the period key for the lookup. It stays empty when MonthSeasonYear matches
            // none of the three values, and the query then runs with an empty period.
            string rep = string.Empty;
            if (MonthSeasonYear == EnumMonthSeasonYear.MONTH)
            {
                rep = TS_SB_Date.MonthString;
            }
            else if (MonthSeasonYear == EnumMonthSeasonYear.SEASON)
            {
                rep = TS_SB_Date.SeasonString;
            }
            else if (MonthSeasonYear == EnumMonthSeasonYear.YEAR)
            {
                rep = TS_SB_Date.YearString;
            }

            // LoadXWZB works on fpSpread1.ActiveSheet rather than sv, and only acts when that
            // sheet's Tag is 580.
            LoadXWZB();

            // The saved return is keyed by the company's G3_djxh, form code 582 and the period
            // string. A null result means nothing has been saved for this period yet.
            TS_BB_BSY bsyModel = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 582, rep);
            IList<TS_SD_YJNB_HDZS> hdzsModel; int i;
                

            if (bsyModel != null)
            {
                // SFGSJY 1 turns formulas on and any other value turns them off. The handler is
                // called directly because WinForms raises CheckedChanged only when the value
                // actually changes, so without the call an unchanged toggle would skip its effect.
                if (bsyModel.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                // The filter is plain text built from the number, e.g. BXH 57 gives "BXH = 57".
                hdzsModel = BLLInstance.CreateTS_SD_YJNB_HDZS().GetModelList("BXH = " + bsyModel.BXH);

                // Each stored row's LC maps to sheet row LC+4 in column 4; for example LC 1 goes
                // to row 5 and LC 13 to row 17. The LC 1 and LC != 1 paths make the same write, so
                // every row's BNLJJE is placed unless the target cell's text contains "--".
                for (i = 0; i < hdzsModel.Count; i++)
                {
                    // The LC 1 row also carries the header-level fields: the collection method
                    // code, the small-enterprise flag, headcounts, total assets and the industry.
                    if (hdzsModel[i].LC == 1)
                    {
                        sv.Cells[3, 1].Value = hdzsModel[i].HDZSFS.ToString();
                        sv.Cells[22, 2].Value = hdzsModel[i].XXWLQY.ToString();
                        sv.Cells[23, 4].Value = hdzsModel[i].GJXZHJZHY.ToString();
                        sv.Cells[22, 4].Text = hdzsModel[i].QMCYRS.ToString();
                        TS_BB_DM_HYDMMX modelTemp = BLLInstance.CreateTS_BB_DM_HYDMMX().GetModel(PublicInfo.Sys_Comp.HYDM);
                        string hy = "";

                        if (modelTemp != null)
                        {
                            hy = modelTemp.MC;
                        }
                        // When SSHYMXDM is set, only its first space-separated token is shown; for
                        // example "A B" shows "A". When it is empty, the name from the company's
                        // HYDM lookup is used, or an empty string if the lookup finds no entry.
                        if (!string.IsNullOrEmpty(hdzsModel[i].SSHYMXDM.ToString()))
                        {
                            string[] strd = hdzsModel[i].SSHYMXDM.ToString().Split(' ');
                            sv.Cells[23, 2].Text = strd[0];
                        }
                        else
                        {
                            sv.Cells[23, 2].Text = hy;
                        }


                        sv.Cells[24, 2].Text = hdzsModel[i].CYRS.ToString();
                        sv.Cells[24, 4].Text = hdzsModel[i].ZCZE.ToString();

                        if (!sv.Cells[hdzsModel[i].LC + 4, 4].Text.Contains("--"))
                        {
                            sv.Cells[hdzsModel[i].LC + 4, 4].Text = hdzsModel[i].BNLJJE.ToString();
                        }
                    }

                    if (hdzsModel[i].LC != 1)
                    {
                        if (!sv.Cells[hdzsModel[i].LC + 4, 4].Text.Contains("--"))
                        {
                            sv.Cells[hdzsModel[i].LC + 4, 4].Text = hdzsModel[i].BNLJJE.ToString();
                        }
                    }
                }
            }
            else
            {
               // No saved return: formulas are switched on and the sheet is prefilled through
               // LoadzzsYBSQSJDb. The industry name is then written through fpSpread1.ActiveSheet,
               // so it lands in sv only when sv is the active sheet.
               this.tsbFormula.Checked = true;
               tsbFormula_CheckedChanged(null, null);
               LoadzzsYBSQSJDb();

                TS_BB_DM_HYDMMX modelTemp = BLLInstance.CreateTS_BB_DM_HYDMMX().GetModel(PublicInfo.Sys_Comp.HYDM);
                string hy= "";

                if (modelTemp != null)
                {
                    hy=modelTemp.MC;
                }
                fpSpread1.ActiveSheet.Cells[23, 2].Text = hy;
            }
            
            // Cell [3,1] holds the collection method code. A null value or -1 skips all locking
            // and the 0.25 write, and non-numeric text makes Convert.ToInt32 throw
            // FormatException.
            object hdfs = sv.Cells[3, 1].Value;

            if (hdfs != null)
            {                
                if (Convert.ToInt32(hdfs.ToString()) != -1)
                {
                    // Code 0 unlocks three column-4 blocks, code 1 locks two, and code 2 locks one
                    // wider block. Any other integer changes no locks.
                    if (Convert.ToInt32(hdfs.ToString()) == 0)
                    {
                        FpSOperater.UnLockBlock(sv, 5, 6, 4, 4);
                        FpSOperater.UnLockBlock(sv, 8, 16, 4, 4);
                        FpSOperater.UnLockBlock(sv, 19, 20, 4, 4);
                    }

                    if (Convert.ToInt32(hdfs.ToString()) == 1)
                    {
                        FpSOperater.LockBlock(sv, 5, 13, 4, 4);
                        FpSOperater.LockBlock(sv, 15, 21, 4, 4);
                    }

                    if (Convert.ToInt32(hdfs.ToString()) == 2)
                    {
                        FpSOperater.LockBlock(sv, 5, 20, 4, 4);
                    }

                    // Every code other than -1 forces row 17, column 4 to "0.25". This overwrites
                    // any BNLJJE just restored for LC 13.
                    sv.Cells[17, 4].Text = "0.25";
                }               
            }

        }

        /// <summary>
        /// Loads the sheet stored under form code 581. Its LC 1 row fills the small-enterprise
        /// flags and the start and end headcount and asset cells instead of an industry field. The
        /// final step locks one extra block outside yearly filing.
        /// </summary>
        private void Load_TS_SD_YJNB_HDZS(SheetView sv)
        {
            if (MonthSeasonYear == EnumMonthSeasonYear.MONTH)
            {
                sv.Cells[1, 0].Text = string.Format("纳税人识别号（统一社会信用代码）：{0}", PublicInfo.Sys_Comp.NSRSBH);
                sv.Cells[2, 0].Text = string.Format("纳税人名称：{0}", PublicInfo.Sys_Comp.NSRMC);
                sv.Cells[1, 3].Text = TS_SB_Date.MonthSpanString;

                sv.Cells[23, 2].Locked = true;
                sv.Cells[23, 2].BackColor = Color.FromArgb(238, 238, 238);
                sv.Cells[23, 4].Locked = true;
                sv.Cells[23, 4].BackColor = Color.FromArgb(238, 238, 238);
                sv.Cells[24, 2].Locked = true;
                sv.Cells[24, 2].BackColor = Color.FromArgb(238, 238, 238);
                sv.Cells[24, 4].Locked = true;
                sv.Cells[24, 4].BackColor = Color.FromArgb(238, 238, 238);
            }
            else if (MonthSeasonYear == EnumMonthSeasonYear.SEASON)
            {
                sv.Cells[1, 0].Text = string.Format("纳税人识别号（统一社会信用代码）：{0}", PublicInfo.Sys_Comp.NSRSBH);
                sv.Cells[2, 0].Text = string.Format("纳税人名称：{0}", PublicInfo.Sys_Comp.NSRMC);
                sv.Cells[1, 3].Text = TS_SB_Date.SeasonSpanString;

                sv.Cells[23, 2].Locked = true;
                sv.Cells[23, 2].BackColor = Color.FromArgb(238, 238, 238);
                sv.Cells[23, 4].Locked = true;
                sv.Cells[23, 4].BackColor = Color.FromArgb(238, 238, 238);
                sv.Cells[24, 2].Locked = true;
                sv.Cells[24, 2].BackColor = Color.FromArgb(238, 238, 238);
                sv.Cells[24, 4].Locked = true;
                sv.Cells[24, 4].BackColor = Color.FromArgb(238, 238, 238);
            }
            else if (MonthSeasonYear == EnumMonthSeasonYear.YEAR)
            {
                sv.Cells[1, 0].Text = string.Format("纳税人识别号（统一社会信用代码）：{0}", PublicInfo.Sys_Comp.NSRSBH);
                sv.Cells[2, 0].Text = string.Format("纳税人名称：{0}", PublicInfo.Sys_Comp.NSRMC);
                sv.Cells[1, 3].Text = TS_SB_Date.YearSpanString;

                sv.Cells[22, 2].Locked = true;
                sv.Cells[22, 2].BackColor = Color.FromArgb(238, 238, 238);
                sv.Cells[22, 4].Locked = true;
                sv.Cells[22, 4].BackColor = Color.FromArgb(238, 238, 238);
            }          

            string rep = string.Empty;
            if (MonthSeasonYear == EnumMonthSeasonYear.MONTH)
            {
                rep = TS_SB_Date.MonthString;
            }
            else if (MonthSeasonYear == EnumMonthSeasonYear.SEASON)
            {
                rep = TS_SB_Date.SeasonString;
            }
            else if (MonthSeasonYear == EnumMonthSeasonYear.YEAR)
            {
                rep = TS_SB_Date.YearString;
            }

            LoadXWZB();

            // Same lookup as the other loader, but with form code 581.
            TS_BB_BSY bsyModel = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 581, rep);
            IList<TS_SD_YJNB_HDZS> hdzsModel; int i;

            if (bsyModel != null)
            {
                if (bsyModel.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                hdzsModel = BLLInstance.CreateTS_SD_YJNB_HDZS().GetModelList("BXH = " + bsyModel.BXH);
                for (i = 0; i < hdzsModel.Count; i++)
                {
                    if (hdzsModel[i].LC == 1)
                    {
                        sv.Cells[3, 1].Value = hdzsModel[i].HDZSFS.ToString();                       
                        // XXWLQY goes to [25,3] and Xxwlqy2 to [27,1]. The Jc and Jm headcount and
                        // asset pairs fill rows 23 and 24 in columns 1 and 3.
                        sv.Cells[25, 3].Value = hdzsModel[i].XXWLQY.ToString();
                        sv.Cells[27, 1].Value = hdzsModel[i].Xxwlqy2.ToString();
                        sv.Cells[23, 1].Text = hdzsModel[i].Jccyrs.ToString();
                        sv.Cells[23, 3].Text = hdzsModel[i].Jmcyrs.ToString();
                        sv.Cells[24, 1].Text = hdzsModel[i].Jczcze.ToString();
                        sv.Cells[24, 3].Text = hdzsModel[i].Jmzcze.ToString();

                        if (!sv.Cells[hdzsModel[i].LC + 4, 4].Text.Contains("--"))
                        {
                            sv.Cells[hdzsModel[i].LC + 4, 4].Text = hdzsModel[i].BNLJJE.ToString();
                        }  
                    }

                    if (hdzsModel[i].LC != 1)
                    {
                        if (!sv.Cells[hdzsModel[i].LC + 4, 4].Text.Contains("--"))
                        {
                            sv.Cells[hdzsModel[i].LC + 4, 4].Text = hdzsModel[i].BNLJJE.ToString();
                        }
                    }
                }
            }
            else
            {
                // Unlike form 582, this path writes no industry-name fallback after prefilling.
                this.tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);

                LoadzzsYBSQSJDb();
            }
            
            object hdfs = sv.Cells[3, 1].Value;

            if (hdfs != null)
            {
                if (Convert.ToInt32(hdfs.ToString()) != -1)
                {
                    if (Convert.ToInt32(hdfs.ToString()) == 0)
                    {
                        FpSOperater.UnLockBlock(sv, 5, 6, 4, 4);
                        FpSOperater.UnLockBlock(sv, 8, 16, 4, 4);
                        FpSOperater.UnLockBlock(sv, 19, 20, 4, 4);
                    }

                    if (Convert.ToInt32(hdfs.ToString()) == 1)
                    {
                        FpSOperater.LockBlock(sv, 5, 13, 4, 4);
                        FpSOperater.LockBlock(sv, 15, 21, 4, 4);
                    }

                    if (Convert.ToInt32(hdfs.ToString()) == 2)
                    {
                        FpSOperater.LockBlock(sv, 5, 20, 4, 4);
                    }

                    sv.Cells[17, 4].Text = "0.25";
                }
            }

            // For month and season filing, the block passed as 27,27,1,1 is locked; this block
            // includes [27,1], which receives Xxwlqy2. Yearly filing leaves it as the template set
            // it.
            if(MonthSeasonYear != EnumMonthSeasonYear.YEAR)
                FpSOperater.LockBlock(sv, 27, 27, 1, 1);
        }

        /// <summary>
        /// 加载小微园数据
        /// </summary>
        private void LoadXWZB()
        {            
            // Reads the small-park figures from a per-taxpayer XML file into the active sheet, or
            // creates that file with default values when it does not exist.
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet; ;
            // Tag is unboxed as int, so a null Tag or a Tag that is not a boxed int throws here.
            if ((int)sv.Tag==580)
            {
                // The file sits under StartupPath\TaxService and is named from the taxpayer ID, so
                // each taxpayer has a separate file.
                string XmlPaths = string.Format(Application.StartupPath + "\\TaxService\\SD_B_YJN_XW{0}.xml", PublicInfo.Sys_Comp.NSRSBH);
                XmlDocument doc = new XmlDocument();
                // With XmlResolver set to null, loading resolves no external DTDs or entities.
                doc.XmlResolver = null;
                // An existing file must contain the qycyrs, zcze, sshylx and xzhjzhy elements. If
                // any is missing, GetElementsByTagName(...)[0] is null and reading InnerText
                // throws. An empty sshylx is shown as "工业企业".
                if (File.Exists(XmlPaths))//企业小微园本月信息表
                {
                    doc.Load(XmlPaths);
                    sv.Cells[29, 9].Text = doc.GetElementsByTagName("qycyrs")[0].InnerText;
                    sv.Cells[30, 4].Text = doc.GetElementsByTagName("zcze")[0].InnerText;
                    sv.Cells[29, 4].Text = string.IsNullOrEmpty(doc.GetElementsByTagName("sshylx")[0].InnerText) ? "工业企业" :doc.GetElementsByTagName("sshylx")[0].InnerText;
                    sv.Cells[30, 9].Value = doc.GetElementsByTagName("xzhjzhy")[0].InnerText;
                }
                else
                {
                    // Without a file, the embedded SD_B_YJN_XW template is filled with defaults
                    // and saved, so the next load takes the branch above. Only [29,4] and [30,9]
                    // are written here, so [29,9] and [30,4] keep their current text. ynssde is
                    // stored in the file but never shown on the sheet.
                    doc.LoadXml(Pelbevio.eTax.TaxService.Forms.Properties.Resources.SD_B_YJN_XW);
                    doc.GetElementsByTagName("ynssde")[0].InnerText = "0.00";
                    doc.GetElementsByTagName("qycyrs")[0].InnerText = "0";
                    doc.GetElementsByTagName("zcze")[0].InnerText = "0";
                    doc.GetElementsByTagName("sshylx")[0].InnerText = "其他";
                    doc.GetElementsByTagName("xzhjzhy")[0].InnerText = "0";
                    doc.Save(XmlPaths);
                    sv.Cells[29, 4].Text = "其他";
                    sv.Cells[30, 9].Value = 0;
                }     
            }
        }
    }
}
