/*
 * Fills the sheet of a small-scale VAT surcharge form, as one part of a partial Windows Forms
 * class. The method writes the taxpayer header from the shared PublicInfo.Sys_Comp record. It then
 * branches on whether a saved record exists for form 130 in the current period. Without one, it
 * fills defaults from OD_SB_Config and, when the sheet tag is 130 and IFCZ(120) returns "Y",
 * copies a tax amount from the form 120 data. With one, it restores the formula toggle, the header
 * and one row per saved line, locking cells by tax category, and then calls the spread change
 * handler.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Model;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread;
using System.Data.Common;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.DBUtility;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Forms;
using Pelbevio.eTax.Common.Public;
using System.Linq.Expressions;
using Ionic.Zip;
using BLLInstance = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance;

namespace Pelbevio.eTax.OnlineDeclare.Forms.SB
{
    public partial class frmOD_WQ_WQSJCXNew : Form, IMessageFilter
    {
        /// <summary>
        /// Toolbar toggle whose Checked state the load method sets before it calls
        /// tsbFormula_CheckedChanged itself.
        /// </summary>
        private ToolStripButton tsbFormula;

        /// <summary>
        /// Takes the sheet to fill. Cells are addressed by fixed row and column positions, so any
        /// change to the sheet layout must be matched here. Any exception thrown inside is caught
        /// and logged under a fixed label, so the form stays open with whatever cells were already
        /// written.
        /// </summary>
        private void LoadOD_ZZ_XGM_Com_Fjsfb(FarPoint.Win.Spread.SheetView sv)
        {
            try
            {
                List<string> listColumnType = new List<string>();
                // The same period string is used for both the form 130 lookup and the later form
                // 120 lookup, so both read data for one period.
                string shuiqi = GetShuiQi();
                // Whether this is null decides the main branch below: defaults for a new form, or
                // restored values from a saved one.
                OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 130, shuiqi);
                sv.Cells[2, 0].Text = GetSpanStringByPick1();
                sv.Cells[1, 1].Text = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH.ToString();
                // Always the current local date, even when a saved record is loaded further down.
                sv.Cells[2, 7].Text = DateTime.Now.ToString("yyyy年MM月dd日");
                sv.Cells[3, 6].Text = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRMC.ToString();
                // The cell shows the display text for the code, a space, then the raw code itself.
                sv.Cells[4, 6].Text = OD_BB_CodeToText.OD_DM_DJZCLX(PublicInfo.Sys_Comp.G3_djzclxDm) + " " + PublicInfo.Sys_Comp.G3_djzclxDm;
                OD_BB_DM_HYDMMX dm_HYDMMX = BLLInstance.CreateOD_BB_DM_HYDMMX().GetModel(PublicInfo.Sys_Comp.HYDM);
                if (dm_HYDMMX != null)
                {
                    sv.Cells[4, 14].Text = dm_HYDMMX.MC + " " + dm_HYDMMX.DM;
                }
                else
                {
                    sv.Cells[4, 14].Text = "";
                }
                sv.Cells[4, 18].Text = OD_BB_CodeToText.OD_DM_SFZJLX(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_fddbrsfzjlxDm);
                sv.Cells[5, 6].Text = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_fddbrsfzjhm.ToString();
                sv.Cells[5, 15].Text = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_scjydlxdh.ToString();
                if (string.IsNullOrEmpty(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH))
                {
                }
                else
                {
                }
                // Footer cells sit three rows above the last row, so with 20 rows they are row 17.
                // These rows move if rows are added or removed.
                sv.Cells[sv.RowCount - 3, 6].Text = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.OD_SB_DLRMC.ToString();
                sv.Cells[sv.RowCount - 3, 16].Text = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.OD_SB_DLRDZ.ToString();

                if (bsy == null)
                {
                    sv.Cells[2, 0].Text = GetSpanStringByPick1();
                    sv.Cells[1, 1].Text = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH.ToString();
                    sv.Cells[2, 7].Text = DateTime.Now.ToString("yyyy年MM月dd日");
                    sv.Cells[3, 6].Text = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRMC.ToString();
                    sv.Cells[4, 6].Text = OD_BB_CodeToText.OD_DM_DJZCLX(PublicInfo.Sys_Comp.G3_djzclxDm) + " " + PublicInfo.Sys_Comp.G3_djzclxDm;
                    OD_BB_DM_HYDMMX codeHYDM = BLLInstance.CreateOD_BB_DM_HYDMMX().GetModel(PublicInfo.Sys_Comp.HYDM);

                    if (codeHYDM != null)
                    {
                        sv.Cells[4, 14].Text = dm_HYDMMX.MC + " " + dm_HYDMMX.DM;
                    }
                    else
                    {
                        sv.Cells[4, 14].Text = "";
                    }
                    sv.Cells[4, 18].Text = OD_BB_CodeToText.OD_DM_SFZJLX(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_fddbrsfzjlxDm);
                    sv.Cells[5, 6].Text = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_fddbrsfzjhm.ToString();
                    sv.Cells[5, 15].Text = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_scjydlxdh.ToString();
                    if (string.IsNullOrEmpty(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH))
                    {
                    }
                    else
                    {
                    }
                    sv.Cells[sv.RowCount - 3, 6].Text = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.OD_SB_DLRMC.ToString();
                    sv.Cells[sv.RowCount - 3, 16].Text = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.OD_SB_DLRDZ.ToString();
                    // These three configured values go to column 11 of rows 10 to 12, and only
                    // when no saved record exists.
                    string GJFWqsny = new OD_SB_Config().GetValue(EnumOD_SB_Config.G3_gjfwqsny);
                    sv.Cells[10, 11].Text = GJFWqsny;
                    string GJFWztny = new OD_SB_Config().GetValue(EnumOD_SB_Config.G3_gjfwztny);
                    sv.Cells[11, 11].Text = GJFWztny;
                    string GJFWzrr = new OD_SB_Config().GetValue(EnumOD_SB_Config.G3_gjfwzrr);
                    sv.Cells[12, 11].Text = GJFWzrr;
                    // The sheet's Tag carries the form number. Only a sheet tagged 130 pulls its
                    // amount from form 120.
                    if (Convert.ToInt32(sv.Tag) == 130)
                    {   
                        if (IFCZ(120) == "Y")//130的情况下 按照120来
                        {
                            //得到120增值税小规模纳税人减免增值税申报表 来取集合
                            OD_BB_BSY zzs120 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 120, shuiqi);

                            if (zzs120 != null)
                            {
                                //020小规模纳税人申报表 得到本期应纳税额
                                List<OD_ZZ_XGM_ZB> models120 = BLLInstance.CreateOD_ZZ_XGM_ZB().GetModelList("BXH = " + zzs120.BXH);
                                // The amount is the sum of the two columns on the row whose LC is
                                // 22. For example, 300 plus 200 gives 500, and that one figure
                                // goes into all three rows.
                                if (models120 != null && models120.Count > 0)
                                {
                                    decimal yzz = 0;
                                    yzz = Convert.ToDecimal(models120.Find(o => o.LC == 22).BQYSHW) + (Convert.ToDecimal(models120.Find(o => o.LC == 22).BQYSFW));

                                    //对附加税费计算表 这三处的本期应纳税额进行传值
                                    sv.Cells[10, 2].Text = yzz.ToString();
                                    sv.Cells[11, 2].Text = yzz.ToString();
                                    sv.Cells[12, 2].Text = yzz.ToString();

                                }
                            }
                        }

                    }



                }
                else if (bsy != null)
                {//取数据库数据
                    // The saved flag restores the toggle. Checked is set first so the handler,
                    // called directly with null sender and args, runs after the new state is in
                    // place.
                    if (bsy.SFGSJY == 1)
                    {
                        tsbFormula.Checked = true;
                        tsbFormula_CheckedChanged(null, null);
                    }
                    else
                    {
                        tsbFormula.Checked = false;
                        tsbFormula_CheckedChanged(null, null);
                    }

                    // Both lists are filtered on the same BXH taken from the saved record, so they
                    // belong to that one filing.
                    IList<OD_ZZ_Com_Fjsfb_1> modellist1 = BLLInstance.CreateOD_ZZ_Com_Fjsfb_1().GetModelList("BXH = " + bsy.BXH);
                    IList<OD_ZZ_Com_Fjsfb_2> modellist2 = BLLInstance.CreateOD_ZZ_Com_Fjsfb_2().GetModelList("BXH = " + bsy.BXH);

                    // Only the first header record is used. Its signer fields overwrite the footer
                    // cells that were filled from the company data above.
                    if (modellist1.Count > 0)
                    {
                        sv.Cells[1, 1].Text = string.Format(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH);
                        sv.Cells[2, 0].Text = GetSpanStringByPick1();
                        // The date is refreshed to today rather than read from the saved header.
                        sv.Cells[2, 7].Text = DateTime.Now.ToString("yyyy年MM月dd日");
                        sv.Cells[3, 6].Text = modellist1[0].MC;
                        sv.Cells[3, 17].Value = modellist1[0].DJLB;
                        sv.Cells[4, 6].Text = modellist1[0].DJZCLXDM;
                        sv.Cells[4, 14].Text = modellist1[0].SSHYDM;
                        sv.Cells[4, 18].Text = modellist1[0].SFZJLXDM;
                        sv.Cells[5, 6].Text = modellist1[0].SFZJHM;
                        sv.Cells[5, 15].Text = modellist1[0].LXFS;
                        sv.Cells[14, 1].Text = modellist1[0].NSRQZ;

                        sv.Cells[sv.RowCount - 3, 6].Text = modellist1[0].DLRQZ.ToString();
                        sv.Cells[sv.RowCount - 3, 16].Text = modellist1[0].DLRSFZH.ToString();

                    }

                    // Saved line i goes to sheet row i + 10, so three lines fill rows 10, 11 and
                    // 12.
                    if (modellist2.Count > 0)
                    {
                        for (int i = 0; i < modellist2.Count(); i++)
                        {
                            // The category name of each line's code decides which amount column
                            // stays editable, white (255) and unlocked, while the others are
                            // locked and grey (238). A category other than the three named here
                            // leaves the lock and colour of that row unchanged.
                            if(OD_BB_CodeToText.OD_DM_ZSPM_LB(modellist2[i].SFZLX)== "增值税")
                            {
                                sv.Cells[i + 10, 2].Locked = false;
                                sv.Cells[i + 10, 2].BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
                                sv.Cells[i + 10, 3].Locked = false;
                                sv.Cells[i + 10, 3].BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
                                sv.Cells[i + 10, 4].Locked = true;
                                sv.Cells[i + 10, 4].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                                sv.Cells[i + 10, 7].Locked = true;
                                sv.Cells[i + 10, 7].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);

                            }
                            else if (OD_BB_CodeToText.OD_DM_ZSPM_LB(modellist2[i].SFZLX) == "营业税")
                            {
                                sv.Cells[i + 10, 2].Locked = true;
                                sv.Cells[i + 10, 2].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                                sv.Cells[i + 10, 3].Locked = true;
                                sv.Cells[i + 10, 3].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                                sv.Cells[i + 10, 4].Locked = true;
                                sv.Cells[i + 10, 4].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                                sv.Cells[i + 10, 7].Locked = false;
                                sv.Cells[i + 10, 7].BackColor = System.Drawing.Color.FromArgb(255, 255, 255);

                            }
                            else if (OD_BB_CodeToText.OD_DM_ZSPM_LB(modellist2[i].SFZLX) == "消费税")
                            {
                                sv.Cells[i + 10, 2].Locked = true;
                                sv.Cells[i + 10, 2].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                                sv.Cells[i + 10, 3].Locked = true;
                                sv.Cells[i + 10, 3].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                                sv.Cells[i + 10, 4].Locked = false;
                                sv.Cells[i + 10, 4].BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
                                sv.Cells[i + 10, 7].Locked = true;
                                sv.Cells[i + 10, 7].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);

                            }
                            // Tag keeps the raw code for later reads, while Text shows its name.
                            sv.Cells[i + 10, 0].Tag = modellist2[i].SFZLX.ToString();
                            sv.Cells[i + 10, 0].Text = OD_BB_CodeToText.OD_DM_ZSPM(modellist2[i].SFZLX.ToString());
                            // A cell whose text already contains "--" keeps that placeholder, and
                            // the saved value is written only into the other cells.
                            if (!sv.Cells[i + 10, 2].Text.Contains("--")) sv.Cells[i + 10, 2].Text = modellist2[i].YBZZS.ToString();
                            if (!sv.Cells[i + 10, 3].Text.Contains("--")) sv.Cells[i + 10, 3].Text = modellist2[i].MDSE.ToString();
                            if (!sv.Cells[i + 10, 4].Text.Contains("--")) sv.Cells[i + 10, 4].Text = modellist2[i].XFSE.ToString();
                            if (!sv.Cells[i + 10, 7].Text.Contains("--")) sv.Cells[i + 10, 7].Text = modellist2[i].YYSE.ToString();
                            if (!sv.Cells[i + 10, 8].Text.Contains("--")) sv.Cells[i + 10, 8].Text = modellist2[i].HJ.ToString();
                            // The rate is stored as a fraction and shown as a percentage, so 0.07
                            // is displayed as 7.
                            if (!sv.Cells[i + 10, 11].Text.Contains("--")) sv.Cells[i + 10, 11].Text = (modellist2[i].SLHZSL * 100).ToString();
                            if (!sv.Cells[i + 10, 14].Text.Contains("--")) sv.Cells[i + 10, 14].Text = modellist2[i].BQYNSE.ToString();
                            if (!sv.Cells[i + 10, 15].Text.Contains("--")) sv.Cells[i + 10, 15].Text = modellist2[i].JMXZDM.ToString();
                            if (!sv.Cells[i + 10, 18].Text.Contains("--")) sv.Cells[i + 10, 18].Text = modellist2[i].JME.ToString();
                            if (!sv.Cells[i + 10, 20].Text.Contains("--")) sv.Cells[i + 10, 20].Text = modellist2[i].BQYJSE.ToString();
                            if (!sv.Cells[i + 10, 22].Text.Contains("--")) sv.Cells[i + 10, 22].Text = modellist2[i].BQYBTSE.ToString();



                        }
                        // Called once after every row has been written, so it works on the
                        // complete set of loaded values and not on a partly filled sheet.
                        fpSpread1_Change(null, null);

                    }
                    else
                    {
                        // A saved record with no line data turns the formula toggle on, whatever
                        // the saved flag was.
                        tsbFormula.Checked = true;
                        tsbFormula_CheckedChanged(null, null);

                    }

                }
                // This runs after both branches. A non-empty configured code therefore replaces
                // the row 10 category name whether it came from defaults or from saved lines.
                string SDQ = new OD_SB_Config().GetValue(EnumOD_SB_Config.G3_sdq_zzfjse);
                if (!string.IsNullOrEmpty(SDQ))
                {
                    sv.Cells[10, 0].Text = OD_BB_CodeToText.OD_DM_ZSPM(SDQ);
                }
            }
            catch (Exception ex)
            {
                // Failures such as a missing lookup row end here and are only logged, not
                // rethrown.
                Log.Error("增值税小规模附加税费表", ex);
            }
        }
    }
}
