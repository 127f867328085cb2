/*
 * Saves the B-class income tax assessed-collection sheet from the spreadsheet grid, and copies
 * small-enterprise fields into a per-taxpayer XML file. Each save method works out the period
 * string from MonthSeasonYear and looks up the header record (TS_BB_BSY) for the taxpayer, sheet
 * and period, creating it if absent. It then refreshes the header and builds 17 detail rows, which
 * go to DeleteAddTran with the header's BXH. Both save methods then call SaveXWZB and write an
 * operation log entry. The Load handler sets the window title by period, adjusts the layout and
 * calls SubmitIncomeTaxPrepayments.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.Forms.Properties;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.Common.Model;
using FarPoint.Win.Spread;
using System.Xml;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_SD_B_YJN : Form, Common.Interface.IFormState, ITS_SB_DeclareState
    {

        #region 保存、读取
        /// <summary>
        /// 保存：企业所得税核定征收月(季)度预缴和年度纳税申报表(B类)核定征收表
        /// </summary>
        private void Save_TS_SD_YJNB_HDZS2018jiu(SheetView sv)
        {
            // Ends any edit in progress so the text being typed is committed to the cell before
            // the cells below are read; otherwise that last entry would be missed.
            fpSpread1.StopCellEditing();
            // The sheet's Tag holds its sheet number as a boxed int; the cast throws if Tag is
            // null or another type.
            int bdh = (int)sv.Tag;
            // If MonthSeasonYear matches none of the three branches, ssrq stays empty and the
            // lookup and any new header use an empty period.
            string ssrq = string.Empty;
            if (MonthSeasonYear == EnumMonthSeasonYear.月)
            {
                ssrq = TS_SB_Date.MonthString;
            }
            else if (MonthSeasonYear == EnumMonthSeasonYear.季)
            {
                ssrq = TS_SB_Date.SeasonString;
            }
            else if (MonthSeasonYear == EnumMonthSeasonYear.年)
            {
                ssrq = TS_SB_Date.YearString;
            }
            // The header is keyed by the company's registration number, the sheet number and the
            // period string.
            TS_BB_BSY bxxM = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, bdh, ssrq);
            if (bxxM == null)
            {
                bxxM = new TS_BB_BSY()
                {
                    DJXH = PublicInfo.Sys_Comp.G3_djxh,
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = bdh,
                    SSSQ = ssrq,
                    LRSJ = DateTime.Now,
                    JZSJ = "",
                    QSSJ = "",
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh)
                };
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(bxxM);
                // Reads the record back after adding it, so bxxM is the stored copy whose BXH the
                // detail rows are linked to.
                bxxM = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, bdh, ssrq);
            }
            // If the record still cannot be found, nothing is saved and no log entry is written.
            if (bxxM != null)
            {
                // The timestamp and formula flag are refreshed on every save, including for a
                // header created a moment ago.
                bxxM.LRSJ = DateTime.Now;
                bxxM.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(bxxM);
                List<TS_SD_YJNB_HDZS> mxxlst = new List<TS_SD_YJNB_HDZS>();
                for (int row = 1; row <= 17; row++)
                {
                    TS_SD_YJNB_HDZS mxx = new TS_SD_YJNB_HDZS();
                    mxx.BXH = bxxM.BXH;
                    mxx.LC = row;
                    if (row == 1)
                    {
                        // A null cell, the text "-1", or a value Convert.ToInt32 rejects all give
                        // -1; for example "2" gives 2, while "abc" raises a FormatException that
                        // the catch turns into -1.
                        if (sv.Cells[3, 1].Value != null)
                        {
                            try
                            {
                                if (sv.Cells[3, 1].Value.ToString() != "-1")
                                {
                                    mxx.HDZSFS = Convert.ToInt32(sv.Cells[3, 1].Value);
                                }
                                else
                                {
                                    mxx.HDZSFS = -1;
                                }
                            }
                            catch
                            {
                                mxx.HDZSFS = -1;
                            }
                        }
                        else
                        {
                            mxx.HDZSFS = -1;
                        }
                        if (sv.Cells[22, 2].Value != null)
                        {
                            try
                            {
                                if (sv.Cells[22, 2].Value.ToString() != "-1")
                                {
                                    mxx.XXWLQY = Convert.ToInt32(sv.Cells[22, 2].Value);
                                }
                                else
                                {
                                    mxx.XXWLQY = -1;
                                }
                            }
                            catch
                            {
                                mxx.XXWLQY = -1;
                            }
                        }
                        else
                        {
                            mxx.XXWLQY = -1;
                        }
                        if (sv.Cells[23, 4].Value != null)
                        {
                            try
                            {
                                if (sv.Cells[23, 4].Value.ToString() != "-1")
                                {
                                    mxx.GJXZHJZHY = Convert.ToInt32(sv.Cells[23, 4].Value);
                                }
                                else
                                {
                                    mxx.GJXZHJZHY = -1;
                                }
                            }
                            catch
                            {
                                mxx.GJXZHJZHY = -1;
                            }
                        }
                        else
                        {
                            mxx.GJXZHJZHY = -1;
                        }
                        mxx.BNLJJE = TS_DataConvert.GetDecimalFromCellText(sv.Cells[row + 4, 4].Text);
                        mxx.QMCYRS = TS_DataConvert.GetDecimalFromCellText(sv.Cells[22, 4].Text);
                        // Looks up the company's industry code; if no record is found, hymc stays
                        // empty and SSHYMXDM is the cell text followed by a single space.
                        TS_BB_DM_HYDMMX hydmmXX = BLLFactory.BLLInstance.CreateTS_BB_DM_HYDMMX().GetModel(PublicInfo.Sys_Comp.HYDM);
                        string hymc = "";
                        if (hydmmXX != null)
                        {
                            hymc = hydmmXX.DM;
                        }
                        mxx.SSHYMXDM = sv.Cells[23, 2].Text + " " + hymc;
                        mxx.QMCYRS = TS_DataConvert.GetDecimalFromCellText(sv.Cells[22, 4].Text.Trim());
                        // CYRS is stored as the trimmed cell text, not converted to a number.
                        mxx.CYRS = sv.Cells[24, 2].Text.Trim();
                        mxx.ZCZE = TS_DataConvert.GetDecimalFromCellText(sv.Cells[24, 4].Text);
                    }
                    else
                    {
                        mxx.BNLJJE = TS_DataConvert.GetDecimalFromCellText(sv.Cells[row + 4, 4].Text);
                    }
                    mxxlst.Add(mxx);
                }

                // The header key and all 17 details are passed together in one call.
                BLLFactory.BLLInstance.CreateTS_SD_YJNB_HDZS().DeleteAddTran(bxxM.BXH, mxxlst);

                // SaveXWZB reads the active sheet, not sv, so the XML file is written only when
                // the active sheet's tag is 580.
                SaveXWZB();

                new Common.Public.PublicInfo().AddOprLog("企业所得税-月季年报B-所得税B核定征收表-保存数据");
            }
        }
        /// <summary>
        /// 保存：企业所得税核定征收月(季)度预缴和年度纳税申报表(B类)核定征收表
        /// </summary>
        private void Save_TS_SD_YJNB_HDZS(SheetView sv)
        {
            // Commits any cell still being edited before the grid is read.
            fpSpread1.StopCellEditing();
            int bdh = (int)sv.Tag;
            string ssrq = string.Empty;
            if (MonthSeasonYear == EnumMonthSeasonYear.月)
            {
                ssrq = TS_SB_Date.MonthString;
            }
            else if (MonthSeasonYear == EnumMonthSeasonYear.季)
            {
                ssrq = TS_SB_Date.SeasonString;
            }
            else if (MonthSeasonYear == EnumMonthSeasonYear.年)
            {
                ssrq = TS_SB_Date.YearString;
            }
            // Unlike the method above, the header is looked up and created under sheet number 581
            // whatever sv.Tag holds, while the formula flag is still computed from bdh taken from
            // the Tag.
            TS_BB_BSY bxxM = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 581, ssrq);
            if (bxxM == null)
            {
                bxxM = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    DJXH = PublicInfo.Sys_Comp.G3_djxh,
                    BDH = 581,
                    SSSQ = ssrq,
                    LRSJ = DateTime.Now,
                    JZSJ = "",
                    QSSJ = "",
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh)
                };
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(bxxM);
                bxxM = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 581, ssrq);
            }
            if (bxxM != null)
            {
                bxxM.LRSJ = DateTime.Now;
                bxxM.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(bxxM);
                List<TS_SD_YJNB_HDZS> mxxlst = new List<TS_SD_YJNB_HDZS>();
                for (int row = 1; row <= 17; row++)
                {
                    TS_SD_YJNB_HDZS mxx = new TS_SD_YJNB_HDZS();
                    mxx.BXH = bxxM.BXH;
                    mxx.LC = row;
                    if (row == 1)
                    {
                        // Same conversion as before: null, "-1" or text that fails Convert.ToInt32
                        // becomes -1.
                        if (sv.Cells[3, 1].Value != null)
                        {
                            try
                            {
                                if (sv.Cells[3, 1].Value.ToString() != "-1")
                                {
                                    mxx.HDZSFS = Convert.ToInt32(sv.Cells[3, 1].Value);
                                }
                                else
                                {
                                    mxx.HDZSFS = -1;
                                }
                            }
                            catch
                            {
                                mxx.HDZSFS = -1;
                            }
                        }
                        else
                        {
                            mxx.HDZSFS = -1;
                        }
                        // GJXZHJZHY is fixed at 1 here instead of being read from the grid.
                        mxx.GJXZHJZHY = 1;
                        // XXWLQY and Xxwlqy1 are both read from cell [25, 3] with the same
                        // conversion, so they always hold the same value.
                        if (sv.Cells[25, 3].Value != null)
                        {
                            try
                            {
                                if (sv.Cells[25, 3].Value.ToString() != "-1")
                                {
                                    mxx.XXWLQY = Convert.ToInt32(sv.Cells[25, 3].Value);
                                }
                                else
                                {
                                    mxx.XXWLQY = -1;
                                }
                            }
                            catch
                            {
                                mxx.XXWLQY = -1;
                            }
                        }
                        else
                        {
                            mxx.XXWLQY = -1;
                        }
                        if (sv.Cells[25, 3].Value != null)
                        {
                            try
                            {
                                if (sv.Cells[25, 3].Value.ToString() != "-1")
                                {
                                    mxx.Xxwlqy1 = Convert.ToInt32(sv.Cells[25, 3].Value);
                                }
                                else
                                {
                                    mxx.Xxwlqy1 = -1;
                                }
                            }
                            catch
                            {
                                mxx.Xxwlqy1 = -1;
                            }
                        }
                        else
                        {
                            mxx.Xxwlqy1 = -1;
                        }
                        // Xxwlqy2 comes from cell [27, 1], with -1 for null, "-1" or non-numeric
                        // content.
                        if (sv.Cells[27, 1].Value != null)
                        {
                            try
                            {
                                if (sv.Cells[27, 1].Value.ToString() != "-1")
                                {
                                    mxx.Xxwlqy2 = Convert.ToInt32(sv.Cells[27, 1].Value);
                                }
                                else
                                {
                                    mxx.Xxwlqy2 = -1;
                                }
                            }
                            catch
                            {
                                mxx.Xxwlqy2 = -1;
                            }
                        }
                        else
                        {
                            mxx.Xxwlqy2 = -1;
                        }
                        mxx.BNLJJE = TS_DataConvert.GetDecimalFromCellText(sv.Cells[row + 4, 4].Text);
                        // Headcount values come from row 23 and total-asset values from row 24,
                        // each read from columns 1 and 3.
                        mxx.Jccyrs = TS_DataConvert.GetDecimalFromCellText(sv.Cells[23, 1].Text);
                        mxx.Jmcyrs = TS_DataConvert.GetDecimalFromCellText(sv.Cells[23, 3].Text);
                        mxx.Jczcze = TS_DataConvert.GetDecimalFromCellText(sv.Cells[24, 1].Text);
                        mxx.Jmzcze = TS_DataConvert.GetDecimalFromCellText(sv.Cells[24, 3].Text);
                    }
                    else
                    {
                        mxx.BNLJJE = TS_DataConvert.GetDecimalFromCellText(sv.Cells[row + 4, 4].Text);
                    }
                    mxxlst.Add(mxx);
                }

                // The header key and the 17 details go to DeleteAddTran in one call.
                BLLFactory.BLLInstance.CreateTS_SD_YJNB_HDZS().DeleteAddTran(bxxM.BXH, mxxlst);

                // Writes the XML file only if the active sheet's tag is 580.
                SaveXWZB();

                new Common.Public.PublicInfo().AddOprLog("企业所得税-月季年报B-所得税B核定征收表-保存数据");
            }
        }

        /// <summary>
        ///保存：小微企业
        /// </summary>
        private void SaveXWZB()
        {
            SheetView view = fpSpread1.ActiveSheet;
            // The cast throws if the active sheet's Tag is null or not an int.
            if ((int)view.Tag == 580)
            {

                // One file per taxpayer, named with the registration number, in the TaxService
                // folder under the application's startup directory.
                string savepath = string.Format(Application.StartupPath + "\\TaxService\\SD_B_YJN_XW{0}.xml", PublicInfo.Sys_Comp.NSRSBH);
                XmlDocument xd = new XmlDocument();
                // With no resolver, external DTDs and entities referenced by the file are not
                // fetched while loading.
                xd.XmlResolver = null;
                // An existing file is loaded so elements not set below keep their values;
                // otherwise the embedded SD_B_YJN_XW template is the starting point.
                if (File.Exists(savepath))
                    xd.Load(savepath);
                else
                    xd.LoadXml(Resources.SD_B_YJN_XW);
                // Each lookup takes the first matching element; if the tag is missing, [0] yields
                // null and setting InnerText throws a NullReferenceException. The taxable income
                // element is always reset to 0.00.
                xd.GetElementsByTagName("ynssde")[0].InnerText = "0.00";
                // Text gives the cell's formatted display text, so values are written as shown in
                // the grid.
                xd.GetElementsByTagName("qycyrs")[0].InnerText = view.Cells[29, 9].Text;
                xd.GetElementsByTagName("zcze")[0].InnerText = view.Cells[30, 4].Text;
                xd.GetElementsByTagName("sshylx")[0].InnerText = view.Cells[29, 4].Text;
                // Uses Value rather than Text; an empty cell is written as an empty string.
                xd.GetElementsByTagName("xzhjzhy")[0].InnerText = Convert.ToString(view.Cells[30, 9].Value);
                // Overwrites the file at savepath, creating it on the first save.
                xd.Save(savepath);
            }
        }
        #endregion

        private void frmTS_SD_B_YJN_Load(object sender, EventArgs e)
        {
            // Hides this toolbar button on every load; tsbFeedback is hidden the same way below.
            tsbExtrSvr.Visible = false;
            // Uses the same period choice as the save methods, with a generic title when the value
            // matches none of them.
            if (MonthSeasonYear == EnumMonthSeasonYear.月)
            {
                this.Text = "所得税B类月报";
            }
            else if (MonthSeasonYear == EnumMonthSeasonYear.季)
            {
                this.Text = "所得税B类季报";
            }
            else if (MonthSeasonYear == EnumMonthSeasonYear.年)
            {
                this.Text = "所得税B类年报";
            }
            else
            {
                this.Text = "所得税B类";
            }
            // Starts with the second panel hidden.
            this.scTBSM.Panel2Collapsed = true;
            // Integer division happens before the multiply, so a height of 600 gives 400 but a
            // height of 100 gives 33 * 2 = 66.
            this.scTBSM.SplitterDistance = this.scTBSM.Height / 3 * 2;
            // Stops both grids from generating columns from their data, so only the columns
            // defined on the form appear.
            this.dgvBXX.AutoGenerateColumns = false;
            this.dgvSHJG.AutoGenerateColumns = false;

            this.tsbFeedback.Visible = false;
            // Runs last, after the title and layout have been set.
            SubmitIncomeTaxPrepayments();
        }

    }
}
