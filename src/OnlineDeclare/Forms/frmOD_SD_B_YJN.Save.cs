/*
 * Saves the B-class enterprise income tax prepayment forms shown in the spreadsheet control, and
 * handles the form's load, shown, save, save-all and refill actions. Each of the three save
 * methods picks a period string from MonthSeasonYear and finds or creates the OD_BB_BSY header row
 * for the taxpayer, sheet and period. It then stamps and updates that header and writes a fresh
 * list of detail rows through DeleteAddTran, reading cells at fixed row and column positions.
 * Save_SB_All runs through every sheet and makes each one active before saving it by Tag, while
 * tsbSave_Click checks and saves only the active sheet. SaveXWZB copies a few cells of sheet 580
 * into a per-taxpayer XML file and reads ActiveSheet, so the sheet being saved must already be
 * active.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.Common.Utility;
using FarPoint.Win.Spread;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.Model;
using System.IO;
using System.Xml;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.BLLFactory;
using FarPoint.Win.Spread.CellType;
using BLLInstance = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SD_B_YJN : Form, Pelbevio.eTax.Common.Interface.IFormState, IOD_SB_DeclareState
    {
        /// <summary>
        /// Saves every sheet in order behind a progress window. If a sheet fails to activate, the
        /// error is logged and that sheet is skipped. An exception while saving a sheet stops the
        /// whole loop, closes the window and shows one error message. The sheets saved before it
        /// stay saved.
        /// </summary>
        private void Save_SB_All()
        {
            frmProgress fp = new frmProgress();
            fp.ProValue = 0;
            fp.Text = "正在保存报表...";
            try
            {
                fp.Show();
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Progress is set before sheet i is saved, so four sheets give 0, 25, 50 and
                    // 75. The window closes without ever showing 100.
                    fp.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    fp.Text = string.Format("正在保存“{0}”...", fpSpread1.Sheets[i].SheetName);
                    try
                    {
                        // The tab-click and sheet-changed handlers are called directly with null
                        // arguments around the ActiveSheet switch. This makes the sheet fully
                        // active, as it would be after a user click, before its cells are read.
                        // SaveXWZB depends on this because it reads ActiveSheet rather than its
                        // argument.
                        this.fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        this.fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception er)
                    {
                        Log.Error(er);
                        continue;
                    }
                    // Sheets tagged 580, 581 and 582 are written to the database here; other
                    // sheets just have their editing flag cleared.
                    if ((int)fpSpread1.Sheets[i].Tag == 580)//B表月度预缴申报表
                    {
                        Save_SDS_YJHD(fpSpread1.Sheets[i]);
                    }

                    // Each Tag is cast straight to int, so every sheet must carry a boxed int Tag.
                    // A null or non-int Tag throws here, the outer catch handles it, and the
                    // remaining sheets are not saved.
                    if ((int)fpSpread1.Sheets[i].Tag == 582)//B表月度预缴申报表
                    {
                        Save_OD_SD_YJNB_HDZS2018jiu(fpSpread1.Sheets[i]);
                    }

                    if ((int)fpSpread1.Sheets[i].Tag == 581)//B表月度预缴申报表
                    {
                        Save_OD_SD_YJNB_HDZS(fpSpread1.Sheets[i]);
                    }

                    // The editing flag is cleared only after the sheet has gone through the save
                    // block without throwing. Sheets with no save method of their own still have
                    // their flag cleared.
                    FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.Sheets[i].Tag, false);
                }
                // The success message appears only after the loop finishes. Closing the window
                // first and reactivating the form keeps the message box over this form.
                fp.Close();
                this.Activate();
                MessageEx.ShowOkMsg("全部保存成功！");
            }
            catch (Exception er)
            {
                fp.Close();
                Log.Error(er);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
            }
            // This sits outside the try, so the operation log entry is added whether the save
            // succeeded or failed.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("企业所得税-月季报B-全部保存数据");
        }

        //保存B表月度预缴申报表
        private void Save_SDS_YJHD(SheetView sv)
        {
            // Commits any cell still being edited, so the Text and Value reads below include the
            // user's last keystrokes.
            this.fpSpread1.StopCellEditing();
            int iBDH = (int)sv.Tag; string sSSSQ = string.Empty;

            // If MonthSeasonYear matches none of the three branches, sSSSQ stays empty and the
            // lookup and insert below use an empty period.
            if (this.MonthSeasonYear == EnumMonthSeasonYear.Month)
            {
                sSSSQ = OD_SB_Date.MonthString;
            }
            else if (this.MonthSeasonYear == EnumMonthSeasonYear.Season)
            {
                sSSSQ = OD_SB_Date.SeasonString;
            }
            else if (this.MonthSeasonYear == EnumMonthSeasonYear.Year)
            {
                sSSSQ = OD_SB_Date.YearString;
            }

            // The form number is the literal 580 rather than iBDH. The two agree because this
            // method is only called for sheets tagged 580.
            OD_BB_BSY bsyModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 580, sSSSQ);

            if (bsyModel == null)
            {
                bsyModel = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 580,
                    SSSQ = sSSSQ,
                    LRSJ = DateTime.Now,
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iBDH)
                };
                // After the insert, the header is read back from the store. The BXH put on the
                // detail rows therefore comes from the stored record, not from the in-memory
                // object.
                BLLInstance.CreateOD_BB_BSY().Add(bsyModel);

                bsyModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 580, sSSSQ);
            }

            // If the read-back still returns null, nothing is written and no error is raised, so
            // the caller still reports success.
            if (bsyModel != null)
            {
                bsyModel.LRSJ = DateTime.Now;
                bsyModel.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iBDH);

                BLLInstance.CreateOD_BB_BSY().Update(bsyModel);

                List<OD_SD_HDZS> addmodels = new List<OD_SD_HDZS>();
                for (int i = 1; i <= 22; i++)
                {
                    OD_SD_HDZS hdzsModel = new OD_SD_HDZS();
                    hdzsModel.BXH = bsyModel.BXH;
                    hdzsModel.LC = (short)i;

                    if (i <= 20)
                    {
                        if (i != 15)
                        {
                            hdzsModel.LJJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 9].Text);
                        }
                        else
                        {
                            hdzsModel.LJJE = 0.25m;
                        }
                    }
                    else if (i == 21)
                    {
                        hdzsModel.LJJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[27, 9].Text);
                    }
                    else if (i == 22)
                    {
                        if (sv.Cells[28, 5].Value != null)
                        {
                            // Convert.ToInt32 on the cell value throws if the value is non-numeric
                            // text. That exception propagates to the caller's catch.
                            hdzsModel.LJJE = Convert.ToInt32(sv.Cells[28, 5].Value);
                        }
                        else
                        {
                            // An empty cell [28,5] is stored as 1.
                            hdzsModel.LJJE = 1;
                        }
                    }
                    addmodels.Add(hdzsModel);
                }
                // All 22 lines are passed together with the header's BXH, so the detail set is
                // written as one batch keyed by that header.
                BLLInstance.CreateOD_SD_HDZS().DeleteAddTran(bsyModel.BXH, addmodels);

                // SaveXWZB works on the active sheet and only when it is tagged 580, which holds
                // when this is reached from tsbSave_Click or Save_SB_All.
                SaveXWZB();
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("企业所得税-月季报B-核定征收表-保存数据");
            }
        }

        //保存B表2108月度预缴申报表(就)
        private void Save_OD_SD_YJNB_HDZS2018jiu(SheetView sv)
        {
            this.fpSpread1.StopCellEditing();
            int iBDH = (int)sv.Tag; string sSSSQ = string.Empty;
            if (this.MonthSeasonYear == EnumMonthSeasonYear.Month)
            {
                sSSSQ = OD_SB_Date.MonthString;
            }
            else if (this.MonthSeasonYear == EnumMonthSeasonYear.Season)
            {
                sSSSQ = OD_SB_Date.SeasonString;
            }
            else if (this.MonthSeasonYear == EnumMonthSeasonYear.Year)
            {
                sSSSQ = OD_SB_Date.YearString;
            }

            // Unlike the 580 and 581 methods, this one uses the sheet's own Tag (582) for both
            // lookup and insert.
            OD_BB_BSY bsyModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, iBDH, sSSSQ);

            if (bsyModel == null)
            {
                bsyModel = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = iBDH,
                    SSSQ = sSSSQ,
                    LRSJ = DateTime.Now,
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iBDH)
                };
                BLLInstance.CreateOD_BB_BSY().Add(bsyModel);

                bsyModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, iBDH, sSSSQ);
            }

            if (bsyModel != null)
            {
                bsyModel.LRSJ = DateTime.Now;
                bsyModel.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iBDH);
                BLLInstance.CreateOD_BB_BSY().Update(bsyModel);

                List<OD_SD_YJNB_HDZS> addmodels = new List<OD_SD_YJNB_HDZS>();
                for (int i = 1; i <= 17; i++)
                {
                    OD_SD_YJNB_HDZS hdzsModel = new OD_SD_YJNB_HDZS();
                    hdzsModel.BXH = bsyModel.BXH;
                    hdzsModel.LC = (short)i;

                    if (i == 1)
                    {
                        // Each choice cell is turned into an int under one rule: a null value, the
                        // text "-1", or any value Convert.ToInt32 rejects all give -1. For
                        // example, 2 becomes 2 and "abc" becomes -1 through the catch.
                        if (sv.Cells[3, 1].Value != null)
                        {
                            try
                            {
                                if (sv.Cells[3, 1].Value.ToString() != "-1")
                                {
                                    hdzsModel.HDZSFS = Convert.ToInt32(sv.Cells[3, 1].Value);
                                }
                                else
                                {
                                    hdzsModel.HDZSFS = -1;
                                }
                            }
                            catch
                            {
                                hdzsModel.HDZSFS = -1;
                            }
                        }
                        else
                        {
                            hdzsModel.HDZSFS = -1;
                        }

                        if (sv.Cells[22, 2].Value != null)
                        {
                            try
                            {
                                if (sv.Cells[22, 2].Value.ToString() != "-1")
                                {
                                    hdzsModel.XXWLQY = Convert.ToInt32(sv.Cells[22, 2].Value);
                                }
                                else
                                {
                                    hdzsModel.XXWLQY = -1;
                                }
                            }
                            catch
                            {
                                hdzsModel.XXWLQY = -1;
                            }
                        }
                        else
                        {
                            hdzsModel.XXWLQY = -1;
                        }

                        if (sv.Cells[23, 4].Value != null)
                        {
                            try
                            {
                                if (sv.Cells[23, 4].Value.ToString() != "-1")
                                {
                                    hdzsModel.GJXZHJZHY = Convert.ToInt32(sv.Cells[23, 4].Value);
                                }
                                else
                                {
                                    hdzsModel.GJXZHJZHY = -1;
                                }
                            }
                            catch
                            {
                                hdzsModel.GJXZHJZHY = -1;
                            }
                        }
                        else
                        {
                            hdzsModel.GJXZHJZHY = -1;
                        }

                        hdzsModel.BNLJJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 4].Text);
                        hdzsModel.QMCYRS = OD_DataConvert.GetDecimalFromCellText(sv.Cells[22, 4].Text);
                        // The industry detail row is looked up by the company's HYDM. SSHYMXDM is
                        // the cell text, a space, then that row's DM. When no row is found, DM is
                        // empty, leaving a trailing space, such as "text ".
                        OD_BB_DM_HYDMMX hydmModel = BLLInstance.CreateOD_BB_DM_HYDMMX().GetModel(PublicInfo.Sys_Comp.HYDM);
                        string dmvalue = "";
                        if (hydmModel != null)
                        {
                            dmvalue = hydmModel.DM;
                        }
                        hdzsModel.SSHYMXDM = sv.Cells[23, 2].Text + " " + dmvalue;
                        hdzsModel.QMCYRS = OD_DataConvert.GetDecimalFromCellText(sv.Cells[22, 4].Text.Trim());
                        // CYRS is kept as a string with thousands separators removed, so "1,200"
                        // is stored as "1200".
                        var cyrs = sv.Cells[24, 2].Text.Trim();
                        if (sv.Cells[24, 2].Text.Trim().Contains(","))
                        {
                            cyrs = sv.Cells[24, 2].Text.Trim().Replace(",", "");
                        }
                        hdzsModel.CYRS = cyrs;
                        // ZCZE is read from the same row as CYRS, column 4.
                        hdzsModel.ZCZE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[24, 4].Text);
                    }
                    else
                    {
                        hdzsModel.BNLJJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 4].Text);
                    }
                    addmodels.Add(hdzsModel);
                }
                BLLInstance.CreateOD_SD_YJNB_HDZS().DeleteAddTran(bsyModel.BXH, addmodels);
                SaveXWZB();
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("企业所得税-月季年报B-所得税B核定征收表-保存数据");
            }
        }

        //保存B表2106月度预缴申报表
        private void Save_OD_SD_YJNB_HDZS(SheetView sv)
        {
            this.fpSpread1.StopCellEditing();

            int iBDH = (int)sv.Tag; string sSSSQ = string.Empty;

            if (this.MonthSeasonYear == EnumMonthSeasonYear.Month)
            {
                sSSSQ = OD_SB_Date.MonthString;
            }
            else if (this.MonthSeasonYear == EnumMonthSeasonYear.Season)
            {
                sSSSQ = OD_SB_Date.SeasonString;
            }
            else if (this.MonthSeasonYear == EnumMonthSeasonYear.Year)
            {
                sSSSQ = OD_SB_Date.YearString;
            }

            // The literal 581 matches the Tag of the only sheets this method is called for.
            OD_BB_BSY bsyModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 581, sSSSQ);

            if (bsyModel == null)
            {
                bsyModel = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 581,
                    SSSQ = sSSSQ,
                    LRSJ = DateTime.Now,
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iBDH)
                };
                BLLInstance.CreateOD_BB_BSY().Add(bsyModel);

                bsyModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 581, sSSSQ);
            }

            if (bsyModel != null)
            {
                bsyModel.LRSJ = DateTime.Now;
                bsyModel.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iBDH);
                BLLInstance.CreateOD_BB_BSY().Update(bsyModel);

                List<OD_SD_YJNB_HDZS> addmodels = new List<OD_SD_YJNB_HDZS>();
                for (int i = 1; i <= 17; i++)
                {
                    OD_SD_YJNB_HDZS hdzsModel = new OD_SD_YJNB_HDZS();
                    hdzsModel.BXH = bsyModel.BXH;
                    hdzsModel.LC = (short)i;

                    if (i == 1)
                    {
                        if (sv.Cells[3, 1].Value != null)
                        {
                            try
                            {
                                if (sv.Cells[3, 1].Value.ToString() != "-1")
                                {
                                    hdzsModel.HDZSFS = Convert.ToInt32(sv.Cells[3, 1].Value);
                                }
                                else
                                {
                                    hdzsModel.HDZSFS = -1;
                                }
                            }
                            catch
                            {
                                hdzsModel.HDZSFS = -1;
                            }
                        }
                        else
                        {
                            hdzsModel.HDZSFS = -1;
                        }

                        // Writes 1 into cell [25,1] of the visible sheet during every save. This
                        // replaces whatever the refill action left there.
                        sv.Cells[25, 1].Value = 1;
                        // XXWLQY and Xxwlqy1 below both read cell [25,3] under the same -1 rule,
                        // so they always end up equal.
                        if (sv.Cells[25, 3].Value != null)
                        {
                            try
                            {
                                if (sv.Cells[25, 3].Value.ToString() != "-1")
                                {
                                    hdzsModel.XXWLQY = Convert.ToInt32(sv.Cells[25, 3].Value);
                                }
                                else
                                {
                                    hdzsModel.XXWLQY = -1;
                                }
                            }
                            catch
                            {
                                hdzsModel.XXWLQY = -1;
                            }
                        }
                        else
                        {
                            hdzsModel.XXWLQY = -1;
                        }
                        if (sv.Cells[25, 3].Value != null)
                        {
                            try
                            {
                                if (sv.Cells[25, 3].Value.ToString() != "-1")
                                {
                                    hdzsModel.Xxwlqy1 = Convert.ToInt32(sv.Cells[25, 3].Value);
                                }
                                else
                                {
                                    hdzsModel.Xxwlqy1 = -1;
                                }
                            }
                            catch
                            {
                                hdzsModel.Xxwlqy1 = -1;
                            }
                        }
                        else
                        {
                            hdzsModel.Xxwlqy1 = -1;
                        }
                        // Xxwlqy2 follows the same rule as above: null, "-1" or a non-integer
                        // value all become -1.
                        if (sv.Cells[27, 1].Value != null)
                        {
                            try
                            {
                                if (sv.Cells[27, 1].Value.ToString() != "-1")
                                {
                                    hdzsModel.Xxwlqy2 = Convert.ToInt32(sv.Cells[27, 1].Value);
                                }
                                else
                                {
                                    hdzsModel.Xxwlqy2 = -1;
                                }
                            }
                            catch
                            {
                                hdzsModel.Xxwlqy2 = -1;
                            }
                        }
                        else
                        {
                            hdzsModel.Xxwlqy2 = -1;
                        }

                        hdzsModel.BNLJJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 4].Text);
                        // Four more line-1 amounts come from rows 23 and 24, columns 1 and 3. Each
                        // goes through the same text-to-decimal conversion as the BNLJJE cells.
                        hdzsModel.Jccyrs = OD_DataConvert.GetDecimalFromCellText(sv.Cells[23, 1].Text);
                        hdzsModel.Jmcyrs = OD_DataConvert.GetDecimalFromCellText(sv.Cells[23, 3].Text);
                        hdzsModel.Jczcze = OD_DataConvert.GetDecimalFromCellText(sv.Cells[24, 1].Text);
                        hdzsModel.Jmzcze = OD_DataConvert.GetDecimalFromCellText(sv.Cells[24, 3].Text);
                    }
                    else
                    {
                        hdzsModel.BNLJJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 4].Text);
                    }
                    addmodels.Add(hdzsModel);
                }
                BLLInstance.CreateOD_SD_YJNB_HDZS().DeleteAddTran(bsyModel.BXH, addmodels);
                SaveXWZB();
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("企业所得税-月季年报B-所得税B核定征收表-保存数据");
            }
        }
        
        /// <summary>
        /// Writes figures from sheet 580 into SD_B_YJN_XW plus the taxpayer ID, as an XML file
        /// under the startup folder. It does nothing when the active sheet has any other Tag.
        /// </summary>
        private void SaveXWZB()
        {
            SheetView sheetview = this.fpSpread1.ActiveSheet;
            if ((int)sheetview.Tag == 580)//B表月度预缴申报表
            {
                string file = Application.StartupPath + string.Format("\\OnlineDeclare\\SD_B_YJN_XW{0}.xml", PublicInfo.Sys_Comp.NSRSBH);
                XmlDocument xmlDoc = new XmlDocument();
                // An existing file is loaded and updated in place. Otherwise the embedded
                // SD_B_YJN_XW resource is used as the starting document and saved to that path.
                if (File.Exists(file))
                    xmlDoc.Load(file);
                else
                    xmlDoc.LoadXml(Properties.Resources.SD_B_YJN_XW);

                // Each tag must exist in the document. Indexing [0] of an empty node list gives
                // null, and setting InnerText on it throws. ynssde is always written as "0.00",
                // whatever the sheet holds.
                xmlDoc.GetElementsByTagName("ynssde")[0].InnerText = "0.00";
                xmlDoc.GetElementsByTagName("qycyrs")[0].InnerText = sheetview.Cells[29, 9].Text;
                xmlDoc.GetElementsByTagName("zcze")[0].InnerText = sheetview.Cells[30, 4].Text;
                xmlDoc.GetElementsByTagName("sshylx")[0].InnerText = sheetview.Cells[29, 4].Text;
                // This reads Value rather than Text, so an empty cell [30,9] throws a
                // NullReferenceException.
                xmlDoc.GetElementsByTagName("xzhjzhy")[0].InnerText = sheetview.Cells[30, 9].Value.ToString();
                xmlDoc.Save(file);
            }
        }

        /// <summary>
        /// Sets the window title from MonthSeasonYear, falling back to a generic title, and hides
        /// several toolbar buttons and the lower split panel.
        /// </summary>
        private void frmOD_SD_B_YJN_Load(object sender, EventArgs e)
        {
            tsbExtrSvr.Visible = false;
            if (this.MonthSeasonYear == EnumMonthSeasonYear.Month)
            {
                this.Text = "所得税B类月报";
            }
            else if (this.MonthSeasonYear == EnumMonthSeasonYear.Season)
            {
                this.Text = "所得税B类季报";
            }
            else if (this.MonthSeasonYear == EnumMonthSeasonYear.Year)
            {
                this.Text = "所得税B类年报";
            }
            else
            {
                this.Text = "所得税B类";
            }
            this.tsbFormula.Checked = true;
            this.scTBSM.Panel2Collapsed = true;
            // Integer division runs before the multiply, so a height of 451 gives 150 * 2 = 300
            // rather than 300.67.
            this.scTBSM.SplitterDistance = this.scTBSM.Height / 3 * 2;
            // Both grids show only the columns defined in the designer.
            this.dgvBXX.AutoGenerateColumns = false;
            this.dgvSHJG.AutoGenerateColumns = false;
            this.tsbFeedback.Visible = false;
            this.tsbGetData.Visible = false;
        }

        private void frmOD_SD_B_YJN_Shown(object sender, EventArgs e)
        {
            // Loads the form's XML file list, then builds the sheets from pubXMLFileLst, so this
            // call must come first.
            LoadOD_XMLFileInfo();

            //由于格式刷会把格式和公式，所以在加载报表前，先清除表之间的公式，再加载，之后再加载所有的公式
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);
            // bIsClickSheet is set before the sheet-changed handler is invoked by hand, so that
            // handler runs with the flag already true.
            bIsClickSheet = true;
            fpSpread1_ActiveSheetChanged(null, null);
            // On sheet 580 the payment mode picks which column-9 block is locked: mode 1 locks one
            // block and mode 2 another. Any other mode locks nothing. The check runs once, for the
            // sheet active when the form is first shown.
            if ((int)fpSpread1.ActiveSheet.Tag == 580)
            {
                if(PublicInfo.Sys_Comp.QYSDSYJ_B_YJFS == 1)
                {
                    FpSOperater.LockBlock(fpSpread1.ActiveSheet, 17, 19, 9, 9);
                }
                else if (PublicInfo.Sys_Comp.QYSDSYJ_B_YJFS == 2)
                {
                    FpSOperater.LockBlock(fpSpread1.ActiveSheet, 6, 16, 9, 9);
                }
            }
        }

        /// <summary>
        /// Saves only the active sheet. If Check_Data returns false, the method returns without any
        /// message of its own.
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            this.fpSpread1.StopCellEditing();
            try
            {
                if (!Check_Data(fpSpread1.ActiveSheet))
                {
                    return;
                }

                if ((int)fpSpread1.ActiveSheet.Tag == 580)//B表月度预缴申报表
                {
                    Save_SDS_YJHD(fpSpread1.ActiveSheet);
                }

                if ((int)fpSpread1.ActiveSheet.Tag == 582)//B表月度预缴申报表
                {
                    Save_OD_SD_YJNB_HDZS2018jiu(fpSpread1.ActiveSheet);
                }

                if ((int)fpSpread1.ActiveSheet.Tag == 581)//B表月度预缴申报表
                {
                    Save_OD_SD_YJNB_HDZS(fpSpread1.ActiveSheet);
                }

                MessageEx.ShowOkMsg("保存成功！");

                // The editing flag is cleared only after the save and the success message, so a
                // failed save leaves it set.
                FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, false);

            }
            catch (Exception er)
            {
                Log.Error(er);
                // Unlike save-all, the exception text is appended to the error message here.
                MessageEx.ShowErrorMsg("保存过程中出现错误！\r\n" + er.Message);
            }
        }


        /// <summary>
        /// No Check_Data validation runs on any sheet before all of them are saved.
        /// </summary>
        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            this.fpSpread1.StopCellEditing();

            Save_SB_All();
        }

        private void tsbClear_Click(object sender, EventArgs e)
        {
            string sSSSQ = string.Empty;

            if (this.MonthSeasonYear == EnumMonthSeasonYear.Month)
            {
                sSSSQ = OD_SB_Date.MonthString;
            }
            else if (this.MonthSeasonYear == EnumMonthSeasonYear.Season)
            {
                sSSSQ = OD_SB_Date.SeasonString;
            }
            else if (this.MonthSeasonYear == EnumMonthSeasonYear.Year)
            {
                sSSSQ = OD_SB_Date.YearString;
            }

            // A red foreground in cell [0,0] is treated as the mark of an already filed report,
            // and the refill is refused.
            if (fpSpread1.ActiveSheet.Cells[0, 0].ForeColor == Color.Red)
            {
                MessageEx.ShowInfoMsg("当前报表已经申报成功不允许修改");
                return;
            }
            // Cells are cleared only when the confirmation box returns OK.
            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
                this.fpSpread1.StopCellEditing();

                SheetView sv = fpSpread1.ActiveSheet;

                if ((int)fpSpread1.ActiveSheet.Tag == 580)
                {
                    for (int i = 1; i <= 20; i++)
                    {
                        if (i != 15)
                        {
                            fpSpread1.ActiveSheet.Cells[i + 5, 9].Text = string.Empty;
                        }
                        else
                        {
                        }
                    }

                    fpSpread1.ActiveSheet.Cells[27, 9].Text = "";
                    // Resets the choice cells to their default texts. Row 26 is not touched,
                    // matching the save, which never reads it.
                    fpSpread1.ActiveSheet.Cells[28, 5].Text = "是";
                    fpSpread1.ActiveSheet.Cells[29, 4].Text = "其他";
                    fpSpread1.ActiveSheet.Cells[29, 9].Text = "";
                    fpSpread1.ActiveSheet.Cells[30, 4].Text = "";
                    fpSpread1.ActiveSheet.Cells[30, 9].Text = "否";
                }

                if ((int)fpSpread1.ActiveSheet.Tag == 582)
                {
                    // Clears column 4 from row 5 to row 21, skipping row 17 (i = 13).
                    for (int i = 1; i <= 17; i++)
                    {
                        if (i != 13)
                        {
                            fpSpread1.ActiveSheet.Cells[i + 4, 4].Text = string.Empty;
                        }
                        else
                        {
                        }
                    }

                    LoadzzsYBSQSJDb();
                    fpSpread1.ActiveSheet.Cells[22, 2].Text = "是";
                    fpSpread1.ActiveSheet.Cells[23, 4].Text = "否";

                    // Puts the industry name (MC) into [23,2]. Saving later appends the code (DM)
                    // to whatever text that cell holds.
                    OD_BB_DM_HYDMMX hydmModel = BLLInstance.CreateOD_BB_DM_HYDMMX().GetModel(PublicInfo.Sys_Comp.HYDM);
                    string value = "";
                    if (hydmModel != null)
                    {
                        value = hydmModel.MC;
                    }
                    fpSpread1.ActiveSheet.Cells[23, 2].Text = value;
                    // The change handler is called with null arguments so that dependent cells
                    // update after the programmatic edits.
                    fpSpread1_Change(null, null);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 581)
                {
                    for (int i = 1; i <= 17; i++)
                    {
                        if (i != 13)
                        {
                            fpSpread1.ActiveSheet.Cells[i + 4, 4].Text = string.Empty;
                        }
                        else
                        {
                        }
                    }
                    // Clears the four cells read into Jccyrs, Jmcyrs, Jczcze and Jmzcze on save.
                    fpSpread1.ActiveSheet.Cells[23,1].Text = "";
                    fpSpread1.ActiveSheet.Cells[23, 3].Text = "";
                    fpSpread1.ActiveSheet.Cells[24,1].Text = "";
                    fpSpread1.ActiveSheet.Cells[24, 3].Text = "";
                    LoadzzsYBSQSJDb();
                    // This text is shown until the next save of sheet 581, which writes 1 into the
                    // same cell.
                    fpSpread1.ActiveSheet.Cells[25, 1].Text = "否";
                    fpSpread1_Change(null, null);
                }
            }
        }
    }
}
