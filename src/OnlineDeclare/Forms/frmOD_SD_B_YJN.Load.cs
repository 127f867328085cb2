/*
 * Fills the spreadsheet for the B-type prepaid tax return when the form loads, using the current
 * period type (month, season or year). Load_OD_SD_YJNB_HDZS writes the header, locks
 * period-dependent cells and calls LoadXWZB for the per-taxpayer indicator XML. It then refills
 * the sheet from a saved return for the same taxpayer and period, if one exists, or else turns
 * formulas on and calls LoadzzsYBSQSJDb. Last, it locks or unlocks the amount cells based on the
 * value in cell 3,1.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using System.IO;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.Common.Utility;
using FarPoint.Win.Spread;

namespace Pelbevio.eTax.OnlineDeclare.Forms {
    /// <summary>
    /// 说明：预缴纳税申报(B类，2018年版)
    /// </summary>
    public partial class frmOD_SD_B_YJN : Form, IFormState, IOD_SB_DeclareState {

        /// <summary>
        /// Order matters: the header and period locks come first, then the indicator XML, then
        /// saved data, then locking by the value in cell 3,1, which the saved data may just have
        /// set.
        /// </summary>
        private void Load_OD_SD_YJNB_HDZS(SheetView sv) {
            //查询(初始化时)
            if (MonthSeasonYear == EnumMonthSeasonYear.Month) {
                sv.Cells[1, 0].Text = "纳税人识别号（统一社会信用代码）：" + PublicInfo.Sys_Comp.NSRSBH;
                sv.Cells[2, 0].Text = "纳税人名称：" + PublicInfo.Sys_Comp.NSRMC;
                sv.Cells[1, 3].Text = OD_SB_Date.MonthSpanString;
                sv.Cells[23, 2].Locked = true;
                sv.Cells[23, 2].BackColor = Color.FromArgb(238, 238, 238);
                sv.Cells[23, 4].Locked = true;
                sv.Cells[23, 4].BackColor = Color.FromArgb(238, 238, 238);
                sv.Cells[24, 2].Locked = true;
                sv.Cells[24, 2].BackColor = Color.FromArgb(238, 238, 238);
                sv.Cells[24, 4].Locked = true;
                sv.Cells[24, 4].BackColor = Color.FromArgb(238, 238, 238);


            }
            else if (MonthSeasonYear == EnumMonthSeasonYear.Season) {
                sv.Cells[1, 0].Text = "纳税人识别号（统一社会信用代码）：" + PublicInfo.Sys_Comp.NSRSBH;
                sv.Cells[2, 0].Text = "纳税人名称：" + PublicInfo.Sys_Comp.NSRMC;
                sv.Cells[1, 3].Text = OD_SB_Date.SeasonSpanString;

                sv.Cells[23, 2].Locked = true;
                sv.Cells[23, 2].BackColor = Color.FromArgb(238, 238, 238);
                sv.Cells[23, 4].Locked = true;
                sv.Cells[23, 4].BackColor = Color.FromArgb(238, 238, 238);
                sv.Cells[24, 2].Locked = true;
                sv.Cells[24, 2].BackColor = Color.FromArgb(238, 238, 238);
                sv.Cells[24, 4].Locked = true;
                sv.Cells[24, 4].BackColor = Color.FromArgb(238, 238, 238);


            }
            else if (MonthSeasonYear == EnumMonthSeasonYear.Year) {
                sv.Cells[1, 0].Text = "纳税人识别号（统一社会信用代码）：" + PublicInfo.Sys_Comp.NSRSBH;
                sv.Cells[2, 0].Text = "纳税人名称：" + PublicInfo.Sys_Comp.NSRMC;
                sv.Cells[1, 3].Text = OD_SB_Date.YearSpanString;

                // Yearly returns lock row 22 instead of rows 23 and 24, as the yearly layout
                // differs.
                sv.Cells[22, 2].Locked = true;
                sv.Cells[22, 2].BackColor = Color.FromArgb(238, 238, 238);
                sv.Cells[22, 4].Locked = true;
                sv.Cells[22, 4].BackColor = Color.FromArgb(238, 238, 238);


            }
            // Period code used to look up the saved return; it stays empty if MonthSeasonYear
            // matches none of the three values.
            string sbqdm = string.Empty;
            if (MonthSeasonYear == EnumMonthSeasonYear.Month) {
                sbqdm = OD_SB_Date.MonthString;
            }
            else if (MonthSeasonYear == EnumMonthSeasonYear.Season) {
                sbqdm = OD_SB_Date.SeasonString;
            }
            else if (MonthSeasonYear == EnumMonthSeasonYear.Year) {
                sbqdm = OD_SB_Date.YearString;
            }
            // LoadXWZB works on fpSpread1.ActiveSheet, not on sv, and only does anything when that
            // sheet's Tag is 580.
            LoadXWZB();
            //查询表报历史主表信息
            OD_BB_BSY t = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 581, sbqdm);
            // A non-null record means a return for this taxpayer, table 581 and period sbqdm was
            // saved before, so the sheet is refilled from it.
            if (t != null) {
                if (t.SFGSJY == 1) {
                    tsbFormula.Checked = true;
                    // Setting Checked raises CheckedChanged only when the value changes, so the
                    // handler is also called directly to apply the state in every case; it must
                    // accept null arguments.
                    tsbFormula_CheckedChanged(null, null);
                }
                else {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // The detail rows are found with a text filter on the saved record's BXH.
                var hListYJNB_HDZS = BLLInstance.CreateOD_SD_YJNB_HDZS().GetModelList("BXH = " + t.BXH);
                for (int i = 0; i < hListYJNB_HDZS.Count; i++) {
                    // Only the LC = 1 row holds the collection method, the small-enterprise flags
                    // and the employee and asset figures.
                    if (hListYJNB_HDZS[i].LC == 1) {
                        sv.Cells[3, 1].Value = hListYJNB_HDZS[i].HDZSFS.ToString();//LC=1为核定征收方式
                        sv.Cells[25, 3].Value = hListYJNB_HDZS[i].XXWLQY.ToString();//LC=1为小微企业
                        sv.Cells[27, 1].Value = hListYJNB_HDZS[i].Xxwlqy2.ToString();//小微企业2(2019)
                      
                        sv.Cells[23, 1].Text =  hListYJNB_HDZS[i].Jccyrs.ToString();
                        sv.Cells[23, 3].Text =  hListYJNB_HDZS[i].Jmcyrs.ToString();
                        sv.Cells[24, 1].Text =  hListYJNB_HDZS[i].Jczcze.ToString();
                        sv.Cells[24, 3].Text = hListYJNB_HDZS[i].Jmzcze.ToString();


                        // Each detail row's cumulative amount goes in column 4 of row LC + 4, e.g.
                        // LC = 1 goes to row 5 and LC = 13 to row 17; cells whose text holds "--"
                        // are left unchanged.
                        if (!sv.Cells[hListYJNB_HDZS[i].LC + 4, 4].Text.Contains("--")) {
                            sv.Cells[hListYJNB_HDZS[i].LC + 4, 4].Text = hListYJNB_HDZS[i].BNLJJE.ToString();

                        }
                        
                    }
                    if (hListYJNB_HDZS[i].LC != 1)
                    {
                        if (!sv.Cells[hListYJNB_HDZS[i].LC + 4, 4].Text.Contains("--"))
                        {
                            sv.Cells[hListYJNB_HDZS[i].LC + 4, 4].Text = hListYJNB_HDZS[i].BNLJJE.ToString();
                        }
                    }
                }

                
            }
            else {
                // With no saved return, formulas are switched on and the sheet is filled by
                // LoadzzsYBSQSJDb.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
                LoadzzsYBSQSJDb();
            }

            object o = sv.Cells[3, 1].Value;
            // Cell 3,1 holds the collection method; null or -1 skips this block. Convert.ToInt32
            // throws if the cell holds non-numeric text. Method 0 unlocks the ranges 5–6, 8–16 and
            // 19–20; method 1 locks 5–13 and 15–21; method 2 locks 5–20, all with bounds 4, 4.
            if (o != null && Convert.ToInt32(o.ToString()) != -1) {
                if (Convert.ToInt32(o.ToString()) == 0) {
                    FpSOperater.UnLockBlock(sv, 5, 6, 4, 4);
                    FpSOperater.UnLockBlock(sv, 8, 16, 4, 4);
                    FpSOperater.UnLockBlock(sv, 19, 20, 4, 4);
                }
                if (Convert.ToInt32(o.ToString()) == 1) {
                    FpSOperater.LockBlock(sv, 5, 13, 4, 4);
                    FpSOperater.LockBlock(sv, 15, 21, 4, 4);
                }

                if (Convert.ToInt32(o.ToString()) == 2) {
                    FpSOperater.LockBlock(sv, 5, 20, 4, 4);
                }

                // For any method except -1, cell 17,4 is set to "0.25".
                sv.Cells[17, 4].Text = "0.25";
            }
            // Only yearly returns leave block 27,27,1,1 editable.
            if (MonthSeasonYear != EnumMonthSeasonYear.Year) {
                FpSOperater.LockBlock(sv, 27, 27, 1, 1);
            }
            // This writes "否" to the active sheet, not to sv, and runs after all loading, so it
            // overrides any saved value in that cell.
            fpSpread1.ActiveSheet.Cells[25, 1].Text = "否";
            FpSOperater.LockBlock(sv, 15, 15, 4, 4);
        }
        /// <summary>
        /// 读取相关指标信息
        /// </summary>
        private void LoadXWZB() {
            SheetView sv1 = fpSpread1.ActiveSheet;
            // Casting Tag to int needs Tag to hold a boxed int; a null Tag throws.
            if ((int)sv1.Tag == 580) {
                // One XML file per taxpayer ID, kept under the program's startup folder.
                string Path = string.Format(Application.StartupPath + "\\OnlineDeclare\\SD_B_YJN_XW{0}.xml", PublicInfo.Sys_Comp.NSRSBH);
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                if (File.Exists(Path)) {
                    doc.Load(Path);
                    // Each tag must exist in the file, since GetElementsByTagName(...)[0] is null
                    // when it is missing and reading InnerText would throw.
                    sv1.Cells[29, 9].Text = doc.GetElementsByTagName("qycyrs")[0].InnerText;
                    sv1.Cells[30, 4].Text = doc.GetElementsByTagName("zcze")[0].InnerText;
                    // An empty sshylx falls back to "工业企业".
                    sv1.Cells[29, 4].Text = !string.IsNullOrEmpty(doc.GetElementsByTagName("sshylx")[0].InnerText) ? doc.GetElementsByTagName("sshylx")[0].InnerText : "工业企业";
                    sv1.Cells[30, 9].Value = doc.GetElementsByTagName("xzhjzhy")[0].InnerText;
                }
                else {
                    // With no file yet, the embedded template is filled with zero defaults and
                    // "其他".
                    doc.LoadXml(Properties.Resources.SD_B_YJN_XW);
                    doc.GetElementsByTagName("ynssde")[0].InnerText = "0.00";
                    doc.GetElementsByTagName("qycyrs")[0].InnerText = "0";
                    doc.GetElementsByTagName("zcze")[0].InnerText = "0";
                    doc.GetElementsByTagName("sshylx")[0].InnerText = "其他";
                    doc.GetElementsByTagName("xzhjzhy")[0].InnerText = "0";
                    // Saving the defaults means later loads take the file branch; here only cells
                    // 29,4 and 30,9 are set, and the employee and asset cells keep their contents.
                    doc.Save(Path);

                    sv1.Cells[29, 4].Text = "其他";
                    sv1.Cells[30, 9].Value = 0;
                }
            }
        }

    }
}
