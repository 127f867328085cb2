/*
 * Hosts a FarPoint Spread workbook whose sheets are the annual report forms registered for 分支机构年报,
 * and loads, checks, saves and submits their figures for the current taxpayer
 * (PublicInfo.Sys_Comp.NSRSBH) and year (OD_SB_Date.YearString). pubXMLFileLst is the shared
 * state: one OD_XMLFileInfoEx per sheet definition, carrying visibility, the formula-check choice
 * and the IsLoadXML/IsLoadData flags that make layout and data load lazily when a sheet is first
 * activated. Every sheet's Tag holds its BDH as a boxed int, and the handlers dispatch on it.
 * Loading and saving go through an OD_BB_BSY header record found by taxpayer, BDH and year; its
 * BXH keys the detail rows, so each loader and its matching save method must use the same cell
 * map. Activation runs through fpSpread1_ActiveSheetChanged, which does nothing unless
 * bIsClickSheet was set first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using FarPoint.Win.Spread.CellType;
using System.Collections;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Interface;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SDS_NB_FZJG : Form, IFormState, IOD_SB_DeclareState
    {
        /// <summary>
        /// 该类的所有可能Sheet页
        /// </summary>
        private IList<OD_XMLFileInfoEx> pubXMLFileLst = new List<OD_XMLFileInfoEx>();
        /// <summary>
        /// Gate for fpSpread1_ActiveSheetChanged: that handler returns at once while this is false
        /// and clears it before loading. Code that wants a sheet loaded sets it, directly or
        /// through fpSpread1_SheetTabClick, just before activating the sheet; any other sheet
        /// change leaves the loaded state untouched.
        /// </summary>
        private bool bIsClickSheet = false;

        public frmOD_SDS_NB_FZJG()
        {
            // Builds the controls and wires the toolbar and spread handlers; no report data is
            // read here, that waits for the Shown event.
            InitializeComponent();
        }

        /// <summary>
        /// 加载OD_XMLFileInfo
        /// </summary>
        private void LoadOD_XMLFileInfo()
        {
            // Empties whatever list pubXMLFileLst currently refers to. tsbSelect_Click assigns a
            // fresh list before calling this, so the list behind the live sheets survives if the
            // selection dialog is cancelled.
            pubXMLFileLst.Clear();
            //查询数据库
            List<OD_BB_BXX> lstOD_BB_BXX = new List<OD_BB_BXX>();
            // Fetches every sheet definition registered for 分支机构年报; sorting by OrderNo fixes each
            // entry's position, and Save_SB_All and tsbExport_Click read pubXMLFileLst[i] at the
            // same index as fpSpread1.Sheets[i] for their progress captions.
            lstOD_BB_BXX = BLLInstance.CreateOD_BB_BXX().GetModelList((int)EnumOD_SB_UISZDM.分支机构年报);
            lstOD_BB_BXX = lstOD_BB_BXX.OrderBy(r => r.OrderNo).ToList();
            #region MyRegion
            for (int i = 0; i < lstOD_BB_BXX.Count; i++)
            {
                // Definitions whose BDH is 545 are taken out of the list, so no entry is built for
                // them.
                if (lstOD_BB_BXX[i].BDH == 545)
                {
                    lstOD_BB_BXX.Remove(lstOD_BB_BXX[i]);
                }
            }
            #endregion
            for (int i = 0; i < lstOD_BB_BXX.Count; i++)
            {
                OD_XMLFileInfoEx tempOD_XMLFileInfoEx = null;
                // Each entry starts with neither layout nor data loaded; both are filled on first
                // activation. Required definitions (IsMust == 1) start visible, optional ones stay
                // hidden until the saved selection below marks them. For example a definition with
                // IsMust 0 gets IsMust false, IsVisible false and a path under the startup
                // folder's OnlineDeclare\BBBY directory.
                tempOD_XMLFileInfoEx = new OD_XMLFileInfoEx()
                {
                    OD_BB_BXX = lstOD_BB_BXX[i],
                    PathAbsolute = Path.Combine(Application.StartupPath + @"\OnlineDeclare\BBBY", lstOD_BB_BXX[i].XmlPath),
                    IsMust = lstOD_BB_BXX[i].IsMust == 1 ? true : false,
                    IsVisible = lstOD_BB_BXX[i].IsMust == 1 ? true : false,//表是否可见
                    IsLoadXML = false,
                    IsLoadData = false,
                };
                pubXMLFileLst.Add(tempOD_XMLFileInfoEx);
            }
            //已选的报表是否可见
            IList<OD_BB_BXXSel> lstOD_BB_BXXSel = new List<OD_BB_BXXSel>();
            // Reads the sheets this taxpayer chose earlier for the same report kind and year.
            lstOD_BB_BXXSel = BLLInstance.CreateOD_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.分支机构年报, OD_SB_Date.YearString);
            #region MyRegion
            for (int i = 0; i < lstOD_BB_BXXSel.Count; i++)
            {
                // The same BDH 545 exclusion is applied to the saved selection.
                if (lstOD_BB_BXXSel[i].BDH == 545)
                {
                    lstOD_BB_BXXSel.Remove(lstOD_BB_BXXSel[i]);
                }
            }
            #endregion
            for (int i = 0; i < lstOD_BB_BXXSel.Count; i++)
            {
                for (int j = 0; j < pubXMLFileLst.Count; j++)
                {
                    // A saved choice turns on the first entry with the same BDH; choices with no
                    // matching definition are ignored. Visibility is only ever raised here, so
                    // required sheets stay visible whatever was saved.
                    if (lstOD_BB_BXXSel[i].BDH == pubXMLFileLst[j].OD_BB_BXX.BDH)
                    {
                        pubXMLFileLst[j].IsVisible = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 加载报表的数据
        /// </summary>
        /// <param name="inBDH"></param>
        private void Load_SB_Data(int inBDH)
        {
            // Finds the sheet whose Tag equals inBDH; if several match the last one wins, and if
            // none does sv stays a new detached SheetView, so the loaders below write into a sheet
            // nobody sees. Every sheet Tag must be a boxed int or the cast throws.
            FarPoint.Win.Spread.SheetView sv = new FarPoint.Win.Spread.SheetView();
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == inBDH)
                {
                    sv = fpSpread1.Sheets[i];
                }
            }

            // Data may only be loaded after the layout: fpSpread1_ActiveSheetChanged calls
            // FpSOperater.LoadSpreadSheetActiveEx first, and reaching here with IsLoadXML still
            // false throws.
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].OD_BB_BXX.BDH == inBDH)
                {
                    if (pubXMLFileLst[i].IsLoadXML == false)
                    {
                        throw new Exception("没有有加载XML");
                    }
                }
            }
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].OD_BB_BXX.BDH == inBDH)
                {
                    //加载公式控制
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, tsbFormula, fpSpread1, inBDH);
                    if (pubXMLFileLst[i].IsLoadData == true)
                    {
                        return;
                    }
                    // The flag is set before the sheet-specific loader runs, so later activations
                    // never reload and overwrite the user's edits; it stays set even if the loader
                    // throws.
                    pubXMLFileLst[i].IsLoadData = true;
                    break;
                }
            }
            // Only these two sheet kinds have stored data to load; any other BDH gets the formula
            // setting and nothing more.
            if (inBDH == (int)EnumOD_SB_BDH.分支机构年报_年度纳税申报表_A类附表)
            {
                Load_SDS_FZJG_ZB(sv);
            }
            if (inBDH == (int)EnumOD_SB_BDH.分支机构年报_汇总纳税分支机构分配表)
            {
                Load_SDS_HZNSFZJG_FPB(sv);
            }
        }

        /// <summary>
        /// 加载 年度纳税申报表-分支机构〔A类〕的附表
        /// </summary>
        /// <param name="sv"></param>
        private void Load_SDS_FZJG_ZB(FarPoint.Win.Spread.SheetView sv)
        {
            // Header cells are filled on every load: row 1 column 5 gets the period span, rows 1
            // and 2 of column 0 the taxpayer name and identifier.
            sv.Cells[1, 5].Text = OD_SB_Date.YearSpanString;
            sv.Cells[1, 0].Text = string.Format("纳税人名称：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[2, 0].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            //年度是一年
            string strSSSQ = OD_SB_Date.YearString;
            // The header record for this taxpayer, sheet and year decides the path: if it exists
            // its saved figures are shown, otherwise the sheet starts fresh with prior-year
            // values.
            OD_BB_BSY model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_BDH.分支机构年报_年度纳税申报表_A类附表, strSSSQ);
            #region
            if (model != null)
            {
                // SFGSJY restores the saved formula-check choice. Setting Checked raises
                // CheckedChanged only when the value changes, so the handler is also called
                // directly to make sure the choice reaches the sheet; that handler works on
                // fpSpread1.ActiveSheet, not on sv.
                if (model.SFGSJY == (int)EnumOD_SFGSTY.有.GetHashCode())
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // Detail rows are fetched by a filter string on the header's BXH.
                IList<OD_SD_ND_ZB_FZJG> lst = BLLFactory.BLLInstance.CreateOD_SD_ND_ZB_FZJG().GetModelList("BXH = " + model.BXH);
                for (int i = 0; i < lst.Count; i++)
                {
                    // Row mapping between the store and the sheet: LCs 1-13 sit at row LC+6 (rows
                    // 7-19). LCs 14-21 sit at row LC+7, so LC 20 is row 27 and LC 21 is row 28.
                    // SaveSheet1Zb uses the same mapping, and both must change together.
                    if (lst[i].LC <= 13)
                    {
                        // A target cell whose text contains "--" is left as the template drew it.
                        // Example: LC 5 goes to row 11, column 6, and LC 15 to row 22.
                        if (!sv.Cells[lst[i].LC + 6, 6].Text.Contains("--"))
                        {
                            sv.Cells[lst[i].LC + 6, 6].Text = lst[i].LJJE.ToString();
                        }
                    }
                    else
                    {
                        if (!sv.Cells[lst[i].LC + 7, 6].Text.Contains("--"))
                        {
                            sv.Cells[lst[i].LC + 7, 6].Text = lst[i].LJJE.ToString();
                        }
                    }
                }
            }
            else
            {
                //如果是第一次保存，那么公式自动生效
                tsbFormula.Checked = true;
                // LoadSQSJ then works on fpSpread1.ActiveSheet rather than sv, so this path relies
                // on the sheet being active, as it is when reached through
                // fpSpread1_ActiveSheetChanged.
                tsbFormula_CheckedChanged(null, null);

                //设置上期数据
                LoadSQSJ();

            }
            #endregion

        }

        /// <summary>
        /// 加载 汇总纳税分支机构分配表
        /// </summary>
        /// <param name="sv"></param>
        private void Load_SDS_HZNSFZJG_FPB(FarPoint.Win.Spread.SheetView sv)
        {
            // This sheet carries the period span in row 1, column 0, unlike the appendix sheet.
            sv.Cells[1, 0].Text = OD_SB_Date.YearSpanString;

            string strSSSQ = OD_SB_Date.YearString;
            // Same header lookup as the appendix, keyed by this sheet's BDH.
            OD_BB_BSY model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_BDH.分支机构年报_汇总纳税分支机构分配表, strSSSQ);
            #region
            if (model != null)
            {
                if (model.SFGSJY == (int)EnumOD_SFGSTY.有.GetHashCode())
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // The head-office part (_1) and the branch list (_2) are stored in two tables
                // under the same BXH.
                IList<OD_SD_ND_FZJG_HZNSFZJGFPB_1> lst = BLLFactory.BLLInstance.CreateOD_SD_ND_FZJG_HZNSFZJGFPB_1().GetModelList("BXH = " + model.BXH);
                IList<OD_SD_ND_FZJG_HZNSFZJGFPB_2> lst2 = BLLFactory.BLLInstance.CreateOD_SD_ND_FZJG_HZNSFZJGFPB_2().GetModelList("BXH = " + model.BXH);
                #region
                //总机构
                for (int i = 0; i < lst.Count; i++)
                {
                    // Head-office values go to fixed cells (row 2 column 1, row 5 columns 0, 1, 3,
                    // 5 and 7); if several _1 records came back, the last one's values remain.
                    sv.Cells[2, 1].Text = lst[i].ZJGMC.Trim();
                    sv.Cells[5, 0].Text = lst[i].ZJGNSRSBH.Trim();
                    sv.Cells[5, 1].Text = lst[i].YNSSDE.ToString();
                    sv.Cells[5, 3].Text = lst[i].ZJGFTSDSE.ToString();
                    sv.Cells[5, 5].Text = lst[i].ZJGCZJZFPSDSE.ToString();
                    sv.Cells[5, 7].Text = lst[i].FZJGFTSDSE.ToString();
                }

                // The template is treated as having two branch rows, so one row is added for each
                // record beyond two: five records add three rows, while zero, one or two add none.
                // AddLineHZNSFZJGFPB only acts when this sheet is the active one.
                for (int i = 0; i < lst2.Count - 2; i++)
                {
                    AddLineHZNSFZJGFPB();
                }
                //分支机构
                for (int i = 0; i < lst2.Count; i++)
                {
                    // Record i (zero-based) lands in row i + 8, the same rows SaveSheet2HZFZJGFPB
                    // reads as row LC + 7 with LC starting at 1. Columns 6 and 7 are not stored
                    // and keep whatever the template or formulas put there.
                    sv.Cells[i + 8, 0].Text = lst2[i].FZJGNSRSBH.Trim();
                    sv.Cells[i + 8, 1].Text = lst2[i].FZJGMC.Trim();
                    sv.Cells[i + 8, 2].Text = lst2[i].YYSR.ToString();
                    sv.Cells[i + 8, 3].Text = lst2[i].ZGXC.ToString();
                    sv.Cells[i + 8, 4].Text = lst2[i].ZCZE.ToString();
                    sv.Cells[i + 8, 5].Text = lst2[i].FPBL.ToString();
                    sv.Cells[i + 8, 8].Text = lst2[i].FPSE.ToString();
                }
                #endregion
            }
            else
            {
                //公式校验
                tsbFormula.Checked = true;
                // This sheet has no prior-year fallback: a year with no record just gets formulas
                // on and the template's branch rows.
                tsbFormula_CheckedChanged(null, null);
            }
            #endregion


        }

        /// <summary>
        /// 设置上期数据
        /// </summary>
        private void LoadSQSJ()
        {
            // Single entry point for prior-year values; it only delegates.
            LoadzzsYBSQSJDb();
        }

        /// <summary>
        /// 从数据库加载上期数据
        /// </summary>
        private void LoadzzsYBSQSJDb()
        {
            // Acts on the active sheet and only when that sheet is the A-class appendix; any other
            // active sheet is left alone.
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            #region
            if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_BDH.分支机构年报_年度纳税申报表_A类附表)
            {
                sv.Cells[1, 5].Text = OD_SB_Date.YearSpanString;
                sv.Cells[1, 0].Text = string.Format("纳税人名称：{0}", PublicInfo.Sys_Comp.NSRMC);
                sv.Cells[2, 0].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
                //取上一年的数据
                string strSSSQ = OD_SB_Date.YearStringL;
                // OD_SB_Date.YearStringL selects the previous year's header record for the same
                // taxpayer and sheet, so both the formula-check choice and the figures shown come
                // from last year's save.
                OD_BB_BSY model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_BDH.分支机构年报_年度纳税申报表_A类附表, strSSSQ);
                if (model != null)
                {
                    if (model.SFGSJY == (int)EnumOD_SFGSTY.有.GetHashCode())
                    {
                        tsbFormula.Checked = true;
                        tsbFormula_CheckedChanged(null, null);
                    }
                    else
                    {
                        tsbFormula.Checked = false;
                        tsbFormula_CheckedChanged(null, null);
                    }
                    IList<OD_SD_ND_ZB_FZJG> lst = BLLFactory.BLLInstance.CreateOD_SD_ND_ZB_FZJG().GetModelList("BXH = " + model.BXH);
                    for (int i = 0; i < lst.Count; i++)
                    {
                        if (lst[i].LC == 13)
                        {
                            //本身就是锁定状态，则不填充数据
                            if (!sv.Cells[lst[i].LC + 6, 6].Text.Contains("--"))
                            {
                                sv.Cells[lst[i].LC + 6, 6].Text = lst[i].LJJE.ToString();
                            }
                        }
                        else
                        {
                            //本身就是锁定状态，则不填充数据
                            if (!sv.Cells[lst[i].LC + 7, 6].Text.Contains("--"))
                            {
                                sv.Cells[lst[i].LC + 7, 6].Text = lst[i].LJJE.ToString();
                            }
                        }
                    }
                }
                else
                {
                    //如果是第一次保存，那么公式自动生效
                    tsbFormula.Checked = true;
                    // With no record for the previous year either, the sheet keeps its template
                    // values and formulas are on.
                    tsbFormula_CheckedChanged(null, null);
                }
            }
            #endregion
        }

        /// <summary>
        /// 检查数据
        /// </summary>
        private bool Check_Data(FarPoint.Win.Spread.SheetView sv)
        {
            // Commits any cell still being edited so the checks read the value the user typed.
            fpSpread1.StopCellEditing();
            #region
            // Only the 汇总纳税分支机构分配表 sheet has checks; every other sheet passes.
            if ((int)sv.Tag == (int)EnumOD_SB_BDH.分支机构年报_汇总纳税分支机构分配表)
            {
                #region
                // Row of the branch-section title, searched on the active sheet (6 if the title
                // text is absent); branch rows start two rows below it.
                int iStartRow_1 = GetHZNSFZJGFPBIndex();
                //总机构企业所得税汇总纳税分支机构分配表
                //总机构名称
                bool bZJGMC = FpSOperater.IsCellEmpty(sv, 2, 1, 1);
                if (bZJGMC == false)
                {
                    MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n总机构名称没有填写数据，保存失败！");
                    return false;
                }
                //总机构-纳税人识别号 check 
                //当“纳税人识别号”：位数为20或18，且只需要输入数字和大写的英文字母，当数量小于15或者大于20，则提示不符合验证规则。请重新输入。文本框上方提示标签提示
                bool iCheckResult = FP_Str_Check.NsrsbhIsFitRuleWithKong(sv, 5, 0, 1);
                if (!iCheckResult)
                {
                    MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n总机构纳税人识别号有不符合验证规则的,纳税人识别号长度为15、18或20，且只需要输入数字和大写字母，请重新录入。");
                    return false;
                }

                // Each branch row from title + 2 up to, but not including, the last four rows is
                // checked. Example: title at row 6 and 15 rows in all checks rows 8, 9 and 10; the
                // first failing row shows its message and stops the check.
                for (int r = iStartRow_1 + 2; r < sv.RowCount - 4; r++)
                {
                    //分支机构-纳税人识别号 check：当“纳税人识别号”：位数为20或18，且只需要输入数字和大写的英文字母，当数量小于15或者大于20，则提示不符合验证规则。请重新输入。文本框上方提示标签提示
                    bool iCheckResult_1 = FP_Str_Check.NsrsbhIsFitRuleWithKong(sv, r, 0, 1);
                    if (!iCheckResult_1)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n分支机构纳税人识别号，有不符合验证规则的,纳税人识别号长度为15、18或20，且只需要输入数字和大写字母，请重新录入。");
                        return false;
                    }

                    //分支机构名称
                    bool bFZJGMC = FpSOperater.IsCellEmpty(sv, r, 1, 1);
                    if (bFZJGMC == false)
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n分支机构名称没有填写数据，保存失败！");
                        return false;
                    }
                }

                #endregion
            }
            #endregion
            return true;
        }

        /// <summary>
        /// 保存FpSpead
        /// </summary>
        private void Save_SB_All()
        {
            frmProgress frm = new frmProgress();
            #region
            try
            {
                frm = new frmProgress { ProValue = 0, Text = "正在保存报表..." };
                int i;
                for (i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Integer percentage of sheets done: with 3 sheets the value goes 0, 33, 66.
                    frm.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    frm.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].OD_BB_BXX.BJC);
                    try
                    {
                        // Each sheet is activated in turn so that its layout and data load before
                        // checking and saving. A sheet that fails to load is logged and stops the save.
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                        // Rethrowing sends control to the outer catch, so no sheet is checked or
                        // saved once any sheet fails to load.
                        throw;
                    }
                }
                frm.Close();

                OD_XMLFileInfoEx tempOD_XMLFileInfoEx;
                for (i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Sheets are matched to their entry by Tag, and a sheet whose data was never
                    // loaded is skipped in validation.
                    tempOD_XMLFileInfoEx = pubXMLFileLst.FirstOrDefault(temp => temp.OD_BB_BXX.BDH == (int)fpSpread1.Sheets[i].Tag);
                    if (tempOD_XMLFileInfoEx.IsLoadData == false)
                    {
                        continue;
                    }
                    // The first sheet that fails its check is made active and the whole save stops
                    // before anything is written; Check_Data has already shown the reason.
                    if (!Check_Data(fpSpread1.Sheets[i]))
                    {
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        return;
                    }
                }

                // Second progress window for the write pass; its captions use the sheet names.
                frm = new frmProgress { ProValue = 0, Text = "正在保存报表..." };
                frm.Show();
                for (int j = 0; j < fpSpread1.Sheets.Count; j++)
                {
                    frm.ProValue = j * 100 / fpSpread1.Sheets.Count;
                    frm.Text = string.Format("正在保存“{0}”...", fpSpread1.Sheets[j].SheetName);
                    #region
                    // Only the two sheets with stored tables are written; any other sheet just has
                    // its unsaved-changes flag cleared below.
                    if ((int)fpSpread1.Sheets[j].Tag == (int)EnumOD_SB_BDH.分支机构年报_年度纳税申报表_A类附表)
                    {
                        SaveSheet1Zb(fpSpread1.Sheets[j]);
                    }
                    if ((int)fpSpread1.Sheets[j].Tag == (int)EnumOD_SB_BDH.分支机构年报_汇总纳税分支机构分配表)
                    {
                        SaveSheet2HZFZJGFPB(fpSpread1.Sheets[j]);
                    }
                    #endregion
                    // Clearing the per-sheet editing flag is what lets tsbDeclare_Click proceed
                    // without the unsaved-data warning.
                    FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.Sheets[j].Tag, false);
                }
                frm.Close();
                // Brings the form back in front after the progress window closes, before the
                // success message.
                Activate();
                MessageEx.ShowOkMsg("全部保存成功！");
            }
            catch (Exception ex)
            {
                // Sheets written before the exception stay saved; the user only sees a generic
                // error and the detail goes to the log.
                frm.Close();
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
            }
            #endregion
            // Reached after success or after an exception, but not after a validation stop, which
            // returns from inside the try block.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("企业所得税-分支机构年报-全部保存数据");
        }

        /// <summary>
        /// 保存"年度纳税申报表-分支机构〔A类〕的附表"
        /// </summary>
        /// <param name="sv"></param>
        private void SaveSheet1Zb(FarPoint.Win.Spread.SheetView sv)
        {
            // iBDH comes from the sheet Tag and is used only to read the formula-check flag; the
            // header lookup uses the enum constant.
            int iBDH = (int)sv.Tag;
            string strSSSQ = OD_SB_Date.YearString;
            OD_BB_BSY model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_BDH.分支机构年报_年度纳税申报表_A类附表, strSSSQ);
            #region
            if (model == null)
            {
                // The first save of the year creates the header with empty JZSJ and QSSJ and the
                // current formula-check flag.
                model = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = (int)EnumOD_SB_BDH.分支机构年报_年度纳税申报表_A类附表,
                    SSSQ = strSSSQ,
                    LRSJ = DateTime.Now,
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iBDH),
                };
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Add(model);
                // Re-reading gives model the BXH that the detail rows are keyed by; the object
                // passed to Add had none set.
                model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_BDH.分支机构年报_年度纳税申报表_A类附表, strSSSQ);
            }
            if (model != null)
            {
                // Entry time and formula-check flag are refreshed on every save, including
                // straight after creation.
                model.LRSJ = DateTime.Now;
                model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iBDH);
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Update(model);
                List<OD_SD_ND_ZB_FZJG> lst = new List<OD_SD_ND_ZB_FZJG>();
                #region
                // Must match the load mapping: LCs 1-13 are read from rows 7-19 (i+6), and LCs
                // 14-21 from rows 21-28 (i+7).
                for (int i = 1; i <= 13; i++)
                {
                    // Every LC from 1 to 21 is always written, blank cells included, as whatever
                    // GetDecimalFromCellText returns for their text. Example: LC 7 is read from
                    // row 13, LC 16 from row 23.
                    OD_SD_ND_ZB_FZJG model1 = new OD_SD_ND_ZB_FZJG
                   {
                       BXH = model.BXH,
                       LC = i,
                       LJJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 6].Text),
                   };
                    lst.Add(model1);
                }
                for (int i = 14; i <= 21; i++)
                {
                    OD_SD_ND_ZB_FZJG model1 = new OD_SD_ND_ZB_FZJG
                    {
                        BXH = model.BXH,
                        LC = i,
                        LJJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 6].Text),
                    };
                    lst.Add(model1);
                }
                #endregion
                // The complete list of 21 rows for this BXH is handed to DeleteAddTran in one
                // call.
                BLLFactory.BLLInstance.CreateOD_SD_ND_ZB_FZJG().DeleteAddTran(model.BXH, lst);

                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("企业所得税-年报-分支机构年度纳税申报表-保存数据");
            }
            #endregion
        }

        /// <summary>
        /// 汇总纳税分支机构分配表
        /// </summary>
        /// <param name="sv"></param>
        private void SaveSheet2HZFZJGFPB(FarPoint.Win.Spread.SheetView sv)
        {
            // Same header handling as SaveSheet1Zb, keyed by the allocation sheet's BDH.
            int iBDH = (int)sv.Tag;
            string strSSSQ = OD_SB_Date.YearString;
            OD_BB_BSY model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_BDH.分支机构年报_汇总纳税分支机构分配表, strSSSQ);
            #region
            if (model == null)
            {
                model = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = (int)EnumOD_SB_BDH.分支机构年报_汇总纳税分支机构分配表,
                    SSSQ = strSSSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iBDH),
                };
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Add(model);
                model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_BDH.分支机构年报_汇总纳税分支机构分配表, strSSSQ);
            }
            if (model != null)
            {
                model.LRSJ = DateTime.Now;
                model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iBDH);
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Update(model);
                List<OD_SD_ND_FZJG_HZNSFZJGFPB_1> lstHZNSFZJGFPB = new List<OD_SD_ND_FZJG_HZNSFZJGFPB_1>();
                List<OD_SD_ND_FZJG_HZNSFZJGFPB_2> lstHZNSFZJGFPB2 = new List<OD_SD_ND_FZJG_HZNSFZJGFPB_2>();

                #region
                // Runs once: the single head-office record is LC 1, read from the same fixed cells
                // the loader fills.
                for (int i = 1; i <= 1; i++)
                {
                    OD_SD_ND_FZJG_HZNSFZJGFPB_1 model1 = new OD_SD_ND_FZJG_HZNSFZJGFPB_1();
                    {
                        model1.BXH = model.BXH;
                        model1.LC = i;
                        model1.ZJGMC = sv.Cells[2, 1].Text.Trim();
                        model1.ZJGNSRSBH = sv.Cells[5, 0].Text.Trim();
                        model1.YNSSDE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[5, 1].Text);
                        model1.ZJGFTSDSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[5, 3].Text);
                        model1.ZJGCZJZFPSDSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[5, 5].Text);
                        model1.FZJGFTSDSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[5, 7].Text);
                    }
                    lstHZNSFZJGFPB.Add(model1);
                }
                int iStartRow_1 = GetHZNSFZJGFPBIndex();
                // The number of branch records is RowCount minus the title row minus 5, and record
                // LC is read from row LC + 7. Example: title at row 6 and 16 rows in all give 5
                // records from rows 8 to 12.
                for (int i = 1; i <= sv.RowCount - iStartRow_1 - 5; i++)
                {
                    OD_SD_ND_FZJG_HZNSFZJGFPB_2 model1 = new OD_SD_ND_FZJG_HZNSFZJGFPB_2();
                    model1.BXH = model.BXH;
                    model1.LC = i;
                    model1.FZJGNSRSBH = sv.Cells[i + 7, 0].Text.Trim();
                    model1.FZJGMC = sv.Cells[i + 7, 1].Text.Trim();
                    model1.YYSR = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 2].Text);
                    model1.ZGXC = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 3].Text);
                    model1.ZCZE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 4].Text);
                    model1.FPBL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 5].Text);
                    model1.FPSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 8].Text);
                    lstHZNSFZJGFPB2.Add(model1);
                }
                fpSpread1.StopCellEditing();
                #endregion
                // The head-office table is written before the branch table; each call gets the
                // full list for this BXH.
                BLLFactory.BLLInstance.CreateOD_SD_ND_FZJG_HZNSFZJGFPB_1().DeleteAddTran(model.BXH, lstHZNSFZJGFPB);
                BLLFactory.BLLInstance.CreateOD_SD_ND_FZJG_HZNSFZJGFPB_2().DeleteAddTran(model.BXH, lstHZNSFZJGFPB2);

                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("企业所得税-年报-汇总纳税分支机构分配表-保存数据");
            }
            #endregion

        }

        #region 每次窗体加载完成后所做的基本操作***************************
        private void frmOD_SDS_NB_A_Load(object sender, EventArgs e)
        {
            // Replaces the caption set in InitializeComponent at run time; tsbExport_Click passes
            // this title to ExportToExcel.
            this.Text = "跨地区经营汇总纳税企业分支机构年报";

            // The info panel starts hidden, and the splitter is set to two thirds of the height
            // with integer division: a height of 575 gives 575 / 3 = 191, times 2 = 382.
            scTBSM.Panel2Collapsed = true;
            scTBSM.SplitterDistance = scTBSM.Height / 3 * 2;
            // Both grids show only the columns built in InitializeComponent, bound through their
            // DataPropertyName.
            dgvBXX.AutoGenerateColumns = false;
            dgvSHJG.AutoGenerateColumns = false;

            int isQYLX_A_Jsxs = PublicInfo.Sys_Comp.QYSDSN_A_KJLX;

            // The feedback button is hidden; its click handler stays wired.
            tsbFeedback.Visible = false;
        }

        private void frmOD_SDS_NB_A_Shown(object sender, EventArgs e)
        {
            // Order matters: the entry list must exist before the sheets are built from it, and
            // the flag must be set before the direct call so the initially active sheet gets its
            // layout and data.
            LoadOD_XMLFileInfo();
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);
            bIsClickSheet = true;
            fpSpread1_ActiveSheetChanged(null, null);
        }
        #endregion

        #region 菜单栏事件***************************
        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            // Commits the cell editor so the check and save see the typed value.
            fpSpread1.StopCellEditing();
            try
            {
                // Only the active sheet is checked and saved here; other sheets keep their unsaved
                // state.
                if (!Check_Data(fpSpread1.ActiveSheet))
                {
                    return;
                }
                if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_BDH.分支机构年报_年度纳税申报表_A类附表)
                {
                    SaveSheet1Zb(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_BDH.分支机构年报_汇总纳税分支机构分配表)
                {
                    SaveSheet2HZFZJGFPB(fpSpread1.ActiveSheet);
                }
                MessageEx.ShowOkMsg("保存成功!");
                // The editing flag is cleared only after the success message; an exception
                // anywhere above leaves it set.
                FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, false);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
            }
            // Skipped when the check fails, because that return is inside the try block.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-年报分支机构-保存数据");
        }

        /// <summary>
        /// 保存全部报表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            // Same commit-then-save sequence as the single-sheet save, but across every sheet
            // through Save_SB_All.
            Save_SB_All();
        }

        /// <summary>
        /// 重新填写
        /// </summary>
        private void tsbClear_Click(object sender, EventArgs e)
        {
            #region 标记为已申报 报错返回
            // FxIfCanEditMsg returning false stops the clear before the confirmation prompt is
            // shown.
            if (false == OD_SB_Declare.FxIfCanEditMsg((int)EnumOD_SB_SZLB.分支机构年报)) return;
            #endregion
            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
                fpSpread1.StopCellEditing();
                // FpSOperater.ClearData clears the active sheet only; the form's own ClearData
                // method is a separate routine.
                FpSOperater.ClearData(fpSpread1.ActiveSheet);
            }
        }

        /// <summary>
        /// 申报
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            //检查当前权限点有无未保存数据 
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1) == true)
            {
                // Submission is refused while any entry in pubXMLFileLst is still flagged as
                // edited; saving clears those flags.
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }

            frmOD_SB_Declare frmxx = new frmOD_SB_Declare();
            frmxx.EnumOD_SB_SZ = EnumOD_SB_SZLB.年报;
            frmxx.EnumOD_SB_SZ = EnumOD_SB_SZLB.分支机构年报;
            frmxx.EnumMonthSeasonYear = EnumMonthSeasonYear.年;
            // Modal; once it closes, its LstReport and LstResult lists drive the info panel below.
            frmxx.ShowDialog();

            // Required reports that are not saved are listed in the 表信息 tab.
            var lstOD_SB_SBReport_NotSaved = frmxx.LstReport.Where(t => t.IsSaved == false && t.IsMust == true).ToList();
            if (lstOD_SB_SBReport_NotSaved.Count > 0)
            {
                dgvBXX.DataSource = lstOD_SB_SBReport_NotSaved;
                tcInfo.SelectedTab = tpBXX;
            }
            if (frmxx.LstResult.Count > 0)
            {
                // Audit results are listed in the 审核结果 tab; when both lists have rows this tab
                // ends up selected because it is set last.
                dgvSHJG.DataSource = frmxx.LstResult;
                tcInfo.SelectedTab = tpSHJG;
            }
            if (lstOD_SB_SBReport_NotSaved.Count > 0 || frmxx.LstResult.Count > 0)
            {
                // The panel opens and the 填报说明 button is checked, keeping that toggle in step with
                // the panel.
                scTBSM.Panel2Collapsed = false;
                tsbTBSM.Checked = true;
            }
            //刷新报表的申报锁定状态
            FpSOperater.DeclareLocked(fpSpread1, ((int)EnumOD_SB_SBSB.申报).ToString(), OD_SB_Date.YearString);
        }
        /// <summary>
        /// 反馈
        /// </summary>
        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            new frmOD_SB_Result().ShowDialog();
        }
        #endregion

        #region 增删行处理***************************

        /// <summary>
        /// 增加行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbAddLine_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            // With no active sheet there is nothing to extend.
            if (fpSpread1.ActiveSheet == null)
            {
                return;
            }
            #region
            // Row adding exists for two sheet kinds; the button is only visible on these two, as
            // set in fpSpread1_ActiveSheetChanged.
            if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_BDH.分支机构年报_财务费用归集分配表)
            {
                AddLineFPB();
            }
            if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_BDH.分支机构年报_汇总纳税分支机构分配表)
            {
                AddLineHZNSFZJGFPB();
            }
            // Recomputes the branch totals; it does nothing unless the allocation sheet is active
            // and formulas are on.
            AddlineandDeleteLineJisuan();
            #endregion
            fpSpread1.StopCellEditing();
            // Runs the edit-mode recalculation for the active sheet as if the user had started
            // editing.
            fpSpread1_EditModeOn(null, null);
        }

        /// <summary>
        /// 财务费用归集分配表 增加行
        /// </summary>
        private void AddLineFPB()
        {
            #region
            // Finds the expense allocation sheet by Tag, whether or not it is active, and extends
            // only the first one found.
            for (int sheetIndex = 0; sheetIndex < fpSpread1.Sheets.Count; sheetIndex++)
            {
                if ((int)fpSpread1.Sheets[sheetIndex].Tag == (int)EnumOD_SB_BDH.分支机构年报_财务费用归集分配表)
                {
                    FarPoint.Win.Spread.SheetView sv = fpSpread1.Sheets[sheetIndex];
                    // The new row goes just above the last row, which holds the totals. Row 10 is
                    // copied into it, its cells from column 1 on are cleared, and column 0 gets
                    // the number above plus one: a row above showing 3 gives 4.
                    sv.AddRows(sv.RowCount - 1, 1);
                    sv.CopyRange(10, 0, sv.RowCount - 2, 0, 1, sv.ColumnCount, false);
                    for (int i = 1; i < sv.ColumnCount; i++)
                    {
                        sv.Cells[sv.RowCount - 2, i].Text = "";
                    }
                    sv.Cells[sv.RowCount - 2, 0].Text = (OD_DataConvert.GetInt32FromCellText(sv.Cells[sv.RowCount - 3, 0].Text) + 1).ToString();
                    //若财务费用归集分配表只有11行
                    if (sv.RowCount <= 11)
                    {
                        for (int i = 0; i < sv.ColumnCount; i++)
                        {
                            if (i == 4) sv.Cells[sv.RowCount - 1, i].Formula = "E11";
                            if (i == 6) sv.Cells[sv.RowCount - 1, i].Formula = "G11";
                            if (i == 8) sv.Cells[sv.RowCount - 1, i].Formula = "I11";
                            if (i == 10) sv.Cells[sv.RowCount - 1, i].Formula = "K11";
                            if (i == 11) sv.Cells[sv.RowCount - 1, i].Formula = "L11";
                        }
                        break;
                    }
                    // Totals formulas in columns E, G, I, K and L sum from spreadsheet row 11
                    // (index 10) to the row above the totals. Example: 14 rows give SUM(E11:E13),
                    // covering indexes 10 to 12.
                    for (int i = 0; i < sv.ColumnCount; i++)
                    {
                        if (i == 4) sv.Cells[sv.RowCount - 1, i].Formula = "SUM(E11:E" + (sv.RowCount - 1).ToString() + ")";
                        if (i == 6) sv.Cells[sv.RowCount - 1, i].Formula = "SUM(G11:G" + (sv.RowCount - 1).ToString() + ")";
                        if (i == 8) sv.Cells[sv.RowCount - 1, i].Formula = "SUM(I11:I" + (sv.RowCount - 1).ToString() + ")";
                        if (i == 10) sv.Cells[sv.RowCount - 1, i].Formula = "SUM(K11:K" + (sv.RowCount - 1).ToString() + ")";
                        if (i == 11) sv.Cells[sv.RowCount - 1, i].Formula = "SUM(L11:L" + (sv.RowCount - 1).ToString() + ")";
                    }
                    break;
                }
            }
            #endregion


        }

        /// <summary>
        /// 汇总纳税分支机构分配表 增加
        /// </summary>
        private void AddLineHZNSFZJGFPB()
        {
            #region
            FarPoint.Win.Spread.FpSpread fp = fpSpread1;
            FarPoint.Win.Spread.SheetView sv = fp.ActiveSheet;

            // Only acts when the allocation sheet is the active one.
            if ((int)sv.Tag == (int)EnumOD_SB_BDH.分支机构年报_汇总纳税分支机构分配表)
            {
                int iStartRow_1 = GetHZNSFZJGFPBIndex();
                // Inserts at five from the end, copies the row below into it, then clears that
                // lower row except columns 6 and 7. Example with 14 rows whose last four are 10 to
                // 13: the insert at row 9 makes 15 rows, row 10 (the old row 9) is copied into row
                // 9, and row 10 is cleared, leaving a blank branch row just above the last four.
                sv.AddRows(sv.RowCount - 5, 1);
                sv.CopyRange(sv.RowCount - 5, 0, sv.RowCount - 6, 0, 1, sv.ColumnCount, false);
                //清除数值内容
                for (int i = 0; i < sv.ColumnCount; i++)
                {
                    if (i != 6 && i != 7)
                    {
                        sv.Cells[sv.RowCount - 5, i].Text = "";
                    }
                }
            }
            #endregion
        }

        private int GetHZNSFZJGFPBIndex()
        {
            // Works only on the active sheet; for any sheet other than the allocation sheet it
            // returns 0.
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag == (int)EnumOD_SB_BDH.分支机构年报_汇总纳税分支机构分配表)
            {
                for (int r = 0; r < sv.RowCount; r++)
                {
                    // The branch section starts at the first row whose column 0 text matches this
                    // title exactly after trimming.
                    if (sv.Cells[r, 0].Text.Trim() == "企业所得税汇总纳税分支机构分配表--分支机构情况")
                        return r;
                }
                return 6;
            }
            return 0;
        }

        /// <summary>
        /// 删除行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbDeleteLine_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            if (fpSpread1.ActiveSheet == null)
            {
                return;
            }
            #region
            if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_BDH.分支机构年报_财务费用归集分配表)
            {
                fpSpread1.StopCellEditing();
                FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
                // The expense sheet keeps at least 11 rows; otherwise the row just above the
                // totals row is removed.
                if (sv.RowCount > 11)
                    sv.RemoveRows(sv.RowCount - 2, 1);
                else
                    MessageEx.ShowInfoMsg("最后一行不能删除！");
            }
            if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_BDH.分支机构年报_汇总纳税分支机构分配表)
            {
                fpSpread1.StopCellEditing();
                FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
                int iStartRow = GetHZNSFZJGFPBIndex();
                // The allocation sheet removes row RowCount - 6 only when it has more than 13 rows
                // and more than 7 rows from the title to the end. Example: title at 6 and 14 rows
                // gives 14 > 13 and 8 > 7, so row 8 goes; at 13 rows nothing is removed.
                if (sv.RowCount > 13 && sv.RowCount - iStartRow > 7)
                {
                    sv.RemoveRows(sv.RowCount - 6, 1);
                }
                // Branch totals are recomputed after the delete on this sheet; the expense sheet's
                // totals formulas are not rewritten after a delete.
                AddlineandDeleteLineJisuan();
            }
            #endregion
            fpSpread1.StopCellEditing();
        }
        #endregion

        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbPrint_Click(object sender, EventArgs e)
        {
            FpSOperater.PrintFPActiveSheet(fpSpread1);
        }

        /// <summary>
        /// 选择报表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbSelect_Click(object sender, EventArgs e)
        {
            IList<OD_XMLFileInfoEx> lstOD_XMLFileInfo = new List<OD_XMLFileInfoEx>();
            frmOD_BB_SelEx frmOD_BB_SelEx = new frmOD_BB_SelEx(OD_SB_Date.YearString);

            // The live list is kept aside and LoadOD_XMLFileInfo fills a fresh list from the
            // store, so the dialog starts from the saved selection without touching the entries
            // behind the current sheets.
            IList<OD_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
            pubXMLFileLst = new List<OD_XMLFileInfoEx>();
            LoadOD_XMLFileInfo();

            //传递已经选择的报表
            frmOD_BB_SelEx.pubXMLFileInfoLst = pubXMLFileLst;
            frmOD_BB_SelEx.pubOD_SB_UISZDM = EnumOD_SB_UISZDM.分支机构年报;
            DialogResult drResult = frmOD_BB_SelEx.ShowDialog();
            #region
            if (drResult == DialogResult.OK)
            {
                IList<OD_XMLFileInfoEx> pubXMLFileInfoLst = frmOD_BB_SelEx.pubXMLFileInfoLst;
                for (int i = 0; i < pubXMLFileInfoLst.Count; i++)
                {
                    if (pubXMLFileInfoLst[i].IsVisible == false)
                    {
                        continue;
                    }
                    for (int j = 0; j < pubXMLFileLst.Count; j++)
                    {
                        if (pubXMLFileLst[j].OD_BB_BXX.BJC == pubXMLFileInfoLst[i].OD_BB_BXX.BJC
                            && pubXMLFileLst[i].IsVisible == false)//如果不是表新增的，则不需要重新加载一次
                        {
                            lstOD_XMLFileInfo.Add(pubXMLFileInfoLst[i]);
                            break;
                        }
                    }
                }
                // On OK the dialog's list becomes the shared state, the sheets are rebuilt from
                // it, and the flag is set so the active sheet loads at once.
                pubXMLFileLst = pubXMLFileInfoLst;
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);
                bIsClickSheet = true;
                fpSpread1_ActiveSheetChanged(null, null);
            }
            else
            {
                // On cancel the earlier list, with its loaded and edited flags, is put back.
                pubXMLFileLst = oldPubFileLst;
            }
            #endregion

        }

        /// <summary>
        /// 重填公式类数据
        /// </summary>
        private void ClearData()
        {


            // Blanks every cell on the active sheet whose Tag text equals the number of
            // EnumFpsCheck.公式结果; cells with no Tag are skipped.
            for (int i = 0; i < fpSpread1.ActiveSheet.RowCount; i++)
            {
                for (int j = 0; j < fpSpread1.ActiveSheet.ColumnCount; j++)
                {
                    if (fpSpread1.ActiveSheet.Cells[i, j].Tag != null)
                    {
                        if (fpSpread1.ActiveSheet.Cells[i, j].Tag.ToString() == ((int)EnumFpsCheck.公式结果).ToString())
                        {
                            fpSpread1.ActiveSheet.Cells[i, j].Text = "";
                        }
                    }
                }
            }
            // The active cell is moved one row and one column forward, then one back from there,
            // so when both moves succeed it ends where it started.
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index + 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index + 1);
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index - 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index - 1);
        }

        /// <summary>
        /// 增加行 表1.1
        /// </summary>
        private void AddLine11()
        {
            #region
            for (int sheetIndex = 0; sheetIndex < fpSpread1.Sheets.Count; sheetIndex++)
            {
                // Only the 附表1_1 sheet is extended, the first one found.
                if ((int)fpSpread1.Sheets[sheetIndex].Tag == (int)EnumOD_SB_BDH.分支机构年报_附表1_1)
                {
                    FarPoint.Win.Spread.SheetView sv = fpSpread1.Sheets[sheetIndex];
                    // Same insert-copy-clear pattern as the allocation sheet, eleven rows from the
                    // end, with both affected rows renumbered from the row count. Example: 17 rows
                    // inserts at row 6, copies row 7 into row 6, numbers row 6 as 1 and row 7 as
                    // 2, then clears row 7 from column 1 on.
                    sv.AddRows(sv.RowCount - 11, 1);
                    sv.CopyRange(sv.RowCount - 11, 0, sv.RowCount - 12, 0, 1, sv.ColumnCount, false);
                    sv.Cells[sv.RowCount - 11, 0].Text = (sv.RowCount - 16).ToString();
                    sv.Cells[sv.RowCount - 12, 0].Text = (sv.RowCount - 17).ToString();
                    for (int i = 1; i < sv.ColumnCount; i++)
                    {
                        sv.Cells[sv.RowCount - 11, i].Text = "";
                    }
                    break;
                }
            }
            #endregion
        }

        /// <summary>
        /// 获取“间接抵免”所在行的下一行
        /// </summary>
        /// <returns></returns>
        private int GetJianjieIndex()
        {
            #region
            // If no sheet has the DTZJZFHB tag, sv remains an empty detached sheet and the search
            // below finds nothing.
            FarPoint.Win.Spread.SheetView sv = new FarPoint.Win.Spread.SheetView();
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == (int)EnumOD_SB_BDH.分支机构年报_境外DTZJZFHB)
                {
                    sv = fpSpread1.Sheets[i];
                }
            }
            int iIndex = 0;
            string ssjg = string.Empty;
            for (int i = 0; i < sv.Rows.Count; i++)
            {
                // The index returned is the row after the first "间接抵免" label. Not finding it gives
                // 0 + 1 = 1, and a label above row 5 also gives less than 6; both throw. Example:
                // label at row 9 returns 10.
                if (sv.Cells[i, 0].Text.Trim().Equals("间接抵免"))
                {
                    iIndex = i;
                    break;
                }
            }
            iIndex++;
            if (iIndex < 6)
            {
                throw new Exception("间接抵免");
            }
            return iIndex;
            #endregion
        }

        /// <summary>
        /// 增加直接抵免的行
        /// </summary>
        public void AddLineZhijie()
        {
            #region
            for (int sheetIndex = 0; sheetIndex < fpSpread1.Sheets.Count; sheetIndex++)
            {
                if ((int)fpSpread1.Sheets[sheetIndex].Tag == (int)EnumOD_SB_BDH.分支机构年报_境外DTZJZFHB)
                {
                    FarPoint.Win.Spread.SheetView sv = fpSpread1.Sheets[sheetIndex];
                    // GetJianjieIndex rescans on every call, so after the insert its result is one
                    // larger. Example: label at row 9 inserts at row 9, pushing the label to 10;
                    // later calls return 11, so row 8 is copied into the new row 9, and row 9 is
                    // cleared except columns 0, 6, 8, 10 and 14.
                    sv.AddRows(GetJianjieIndex() - 1, 1);
                    sv.CopyRange(GetJianjieIndex() - 3, 0, GetJianjieIndex() - 2, 0, 1, sv.ColumnCount, false);
                    for (int i = 0; i < sv.ColumnCount; i++)
                    {
                        if (i == 0 ||
                            i == 6 ||
                            i == 8 ||
                            i == 10 ||
                            i == 14)
                        {

                        }
                        else
                        {
                            sv.Cells[GetJianjieIndex() - 2, i].Text = "";
                        }
                    }
                }
            }
            #endregion

        }

        /// <summary>
        /// 增加间接抵免的行
        /// </summary>
        public void AddLineJianjie()
        {
            #region
            for (int sheetIndex = 0; sheetIndex < fpSpread1.Sheets.Count; sheetIndex++)
            {
                if ((int)fpSpread1.Sheets[sheetIndex].Tag == (int)EnumOD_SB_BDH.分支机构年报_境外DTZJZFHB)
                {
                    FarPoint.Win.Spread.SheetView sv = fpSpread1.Sheets[sheetIndex];
                    // Inserts three rows from the end, copies the row below into the new row, then
                    // clears that lower row except columns 0, 4, 5, 6, 8, 10 and 14 to 16.
                    // Example: 20 rows inserts at 17; row 18 is copied into 17 and then cleared
                    // outside those columns.
                    sv.AddRows(sv.Rows.Count - 3, 1);
                    sv.CopyRange(sv.Rows.Count - 3, 0, sv.Rows.Count - 4, 0, 1, sv.ColumnCount, false);
                    for (int i = 0; i < sv.ColumnCount; i++)
                    {
                        if (i == 0 ||
                            i == 4 ||
                            i == 5 ||
                            i == 6 ||
                            i == 8 ||
                            i == 10 ||
                            i == 14 ||
                            i == 15 ||
                            i == 16)
                        {

                        }
                        else
                        {
                            sv.Cells[sv.Rows.Count - 3, i].Text = "";
                        }
                    }
                }
            }
            #endregion

        }

        /// <summary>
        /// 删除直接抵免的行
        /// </summary>
        public void DeleteLineZhijie()
        {
            #region
            for (int sheetIndex = 0; sheetIndex < fpSpread1.Sheets.Count; sheetIndex++)
            {
                if ((int)fpSpread1.Sheets[sheetIndex].Tag == (int)EnumOD_SB_BDH.分支机构年报_境外DTZJZFHB)
                {
                    FarPoint.Win.Spread.SheetView sv = fpSpread1.Sheets[sheetIndex];
                    // Removes the row directly above the label only while the label sits at row 6
                    // or further down: a label at row 9 gives 10 - 5 = 5 > 1, so row 8 is removed.
                    if (GetJianjieIndex() - 5 > 1)
                    {
                        sv.RemoveRows(GetJianjieIndex() - 2, 1);
                    }
                    break;
                }
            }
            #endregion
        }

        /// <summary>
        /// 删除间接抵免的行
        /// </summary>
        public void DeleteLineJianjie()
        {
            #region
            for (int sheetIndex = 0; sheetIndex < fpSpread1.Sheets.Count; sheetIndex++)
            {
                if ((int)fpSpread1.Sheets[sheetIndex].Tag == (int)EnumOD_SB_BDH.分支机构年报_境外DTZJZFHB)
                {
                    FarPoint.Win.Spread.SheetView sv = fpSpread1.Sheets[sheetIndex];
                    // Removes the row three from the end while more than two rows follow the
                    // label's next row. Example: label at 9 and 14 rows gives 14 - 10 = 4 > 2, so
                    // row 11 is removed.
                    if (sv.RowCount - GetJianjieIndex() > 2)
                    {
                        sv.RemoveRows(sv.RowCount - 3, 1);
                    }
                    break;
                }
            }
            #endregion
        }
        #region 加载每个Sheet页------------------------------------------
        private void fpSpread1_SheetTabClick(object sender, FarPoint.Win.Spread.SheetTabClickEventArgs e)
        {
            // Only arms the flag; the load itself happens in fpSpread1_ActiveSheetChanged, and
            // Save_SB_All and tsbExport_Click call this with nulls to arm it before switching
            // sheets.
            bIsClickSheet = true;
        }

        /// <summary>
        /// 加载每个Sheet页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            // Skips when no sheet is active or when the change was not armed through
            // bIsClickSheet.
            if (fpSpread1.ActiveSheet == null)
            {
                return;
            }
            if (!bIsClickSheet)
            {
                return;
            }
            // Toolbar buttons follow the sheet: extract only on the A-class appendix, add and
            // delete line only on the expense and allocation sheets.
            if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_BDH.分支机构年报_年度纳税申报表_A类附表)
            {
                tsbExtract.Visible = true;
            }
            else
            {
                tsbExtract.Visible = false;
            }
            if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_BDH.分支机构年报_财务费用归集分配表
                || (int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_BDH.分支机构年报_汇总纳税分支机构分配表)
            {
                tsbAddLine.Visible = true;
                tsbDeleteLine.Visible = true;
            }
            else
            {
                tsbAddLine.Visible = false;
                tsbDeleteLine.Visible = false;
            }
            // Disarmed before loading, so any sheet change raised while loading returns early
            // instead of loading again.
            bIsClickSheet = false;
            // The layout must load first: Load_SB_Data throws when the entry's IsLoadXML is still
            // false.
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);
            Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);
            //加载填报说明
            OD_BB_TBSM.LoadTBSM(txtTBSM, (int)fpSpread1.ActiveSheet.Tag);
            var strSSSQ = OD_SB_Date.YearString;
            //刷新报表的申报锁定状态
            FpSOperater.DeclareLocked(fpSpread1, ((int)EnumOD_SB_SBSB.申报).ToString(), OD_SB_Date.YearString);
            //检查主表是否存在
            OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH.ToString(), (int)EnumOD_SB_BDH.企业类型纳税申报A, OD_SB_Date.YearString); ;
            if (model == null)
            {
                LoadsdsNASQSJXml();
            }
        }

        #endregion

        #region 在接收数据的SpreadSheet***************************
        private void fpSpread1_DialogKey(object sender, FarPoint.Win.Spread.DialogKeyEventArgs e)
        {
            #region
            // SendWait blocks until the Tab keystroke is processed, so Enter moves to the next
            // cell the way Tab does before the handler returns.
            if (e.KeyCode == Keys.Enter)
            {
                //在模拟Tab键
                SendKeys.SendWait("{Tab}");
            }
            #endregion
        }

        private void tsbExtract_Click(object sender, EventArgs e)
        {
            string strSSSQ = OD_SB_Date.YearString;
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            // Extraction runs for whatever sheet is active and the current year.
            OD_SB_ExtractCheck.ExtractData(fpSpread1.ActiveSheet, strSSSQ);
            if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_BDH.分支机构年报_年度纳税申报表_A类附表)
            {
                OD_BB_BSY model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_BDH.分支机构年报_汇总纳税分支机构分配表, strSSSQ);
                if (model != null)
                {
                    #region
                    // Extra step for the A-class appendix: if the allocation sheet has a record
                    // this year and is visible, two figures are copied from it.
                    if (IFCZ((int)EnumOD_SB_BDH.分支机构年报_汇总纳税分支机构分配表) == "Y")
                    {
                        List<OD_SD_ND_FZJG_HZNSFZJGFPB_1> lstHZNSFZJGFPB = BLLFactory.BLLInstance.CreateOD_SD_ND_FZJG_HZNSFZJGFPB_1().GetModelList("BXH=" + model.BXH);
                        List<OD_SD_ND_FZJG_HZNSFZJGFPB_2> lstHZNSFZJGFPB2 = BLLFactory.BLLInstance.CreateOD_SD_ND_FZJG_HZNSFZJGFPB_2().GetModelList("BXH=" + model.BXH);
                        if (lstHZNSFZJGFPB2.Count > 0)
                        {
                            // The branch record whose LC equals the record count, the highest LC
                            // when numbering runs 1 to n as SaveSheet2HZFZJGFPB writes it,
                            // supplies FPBL for row 27 and FPSE for row 28, column 6, which are LC
                            // 20 and 21 in the appendix mapping. Example: four records use LC 4.
                            // If no record has that LC, Find returns null and the access throws.
                            fpSpread1.ActiveSheet.Cells[27, 6].Text = lstHZNSFZJGFPB2.Find(o => o.LC == lstHZNSFZJGFPB2.Count).FPBL.ToString();
                            fpSpread1.ActiveSheet.Cells[28, 6].Text = lstHZNSFZJGFPB2.Find(o => o.LC == lstHZNSFZJGFPB2.Count).FPSE.ToString();
                        }
                    }
                    #endregion
                }
            }
        }

        public bool IsEditing()
        {
            // True while any entry in pubXMLFileLst is still flagged as edited.
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }

        /// <summary>
        /// 编辑后改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpread1_EditChange(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
        {
            // Marks the active sheet's entry as edited; tsbFormula_Click also calls this so
            // switching the formula check counts as an unsaved change.
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, true);
        }

        /// <summary>
        /// 处理输入验证框不能直接输入文字问题
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpread1_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            #region  境外所得国家（地区）选择
            if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_BDH.分支机构年报_境外DTZJZFHB)
            {
                // On the DTZJZFHB sheet a click in column 1 on rows 4 to RowCount - 3 opens the
                // country picker, which gets the spread and the cell position to fill.
                if (e.Column == 1 && e.Row >= 4 && e.Row <= fpSpread1.ActiveSheet.RowCount - 3)
                {
                    frmOD_BB_DM_Country dlg = new frmOD_BB_DM_Country(fpSpread1, e.Row, e.Column);
                    dlg.Owner = this;
                    dlg.ShowDialog();
                }
            }
            #endregion
        }

        /// <summary>
        /// 进入编辑状态时重算相关单元格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpread1_EditModeOn(object sender, EventArgs e)
        {
            decimal bl;
            #region
            // Recalculation on entering edit mode for the A-class sheet. Row 25 column 3 is the
            // base bl, and rows 26, 27 and 28 in column 3 are capped at 14%, 2.5% and 2% of it; a
            // value over its cap is replaced by the text "0.00M", one within it is written back
            // unchanged. Example: bl 1000 allows 140 in row 26, so 150 is replaced.
            if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_BDH.分支机构年报_年度纳税申报表_A类)
            {
                #region
                bl = OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[25, 3].Text);
                if (OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[26, 3].Text) <= bl * 0.14m)
                    fpSpread1.ActiveSheet.Cells[26, 3].Text = fpSpread1.ActiveSheet.Cells[26, 3].Text.ToString();
                else
                    fpSpread1.ActiveSheet.Cells[26, 3].Text = "0.00M";
                // Column 4 gets column 2 minus column 3 when that is not negative; otherwise
                // column 4 is locked. Example: 500 and 140 give 360. Locks set in this method are
                // never cleared by it.
                if (OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[26, 2].Text) >=
                    OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[26, 3].Text))
                    fpSpread1.ActiveSheet.Cells[26, 4].Text = (
                        OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[26, 2].Text) -
                        OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[26, 3].Text)).ToString();
                else
                    fpSpread1.ActiveSheet.Cells[26, 4].Locked = true;
                if (OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[27, 3].Text) <= bl * 0.025m)
                    fpSpread1.ActiveSheet.Cells[27, 3].Text = fpSpread1.ActiveSheet.Cells[27, 3].Text.ToString();
                else
                    fpSpread1.ActiveSheet.Cells[27, 3].Text = "0.00M";
                if (OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[27, 2].Text) >=
                    OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[27, 3].Text))
                    fpSpread1.ActiveSheet.Cells[27, 4].Text = (
                        OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[27, 2].Text) -
                        OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[27, 3].Text)).ToString();
                else
                    fpSpread1.ActiveSheet.Cells[27, 4].Locked = true;
                if (OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[28, 3].Text) <= bl * 0.02m)
                    fpSpread1.ActiveSheet.Cells[28, 3].Text = fpSpread1.ActiveSheet.Cells[28, 3].Text.ToString();
                else
                    fpSpread1.ActiveSheet.Cells[28, 3].Text = "0.00M";
                if (OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[28, 2].Text) >=
                    OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[28, 3].Text))
                    fpSpread1.ActiveSheet.Cells[28, 4].Text = (
                        OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[28, 2].Text) -
                        OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[28, 3].Text)).ToString();
                else
                    fpSpread1.ActiveSheet.Cells[28, 4].Locked = true;
                // Row 29 writes its difference and locks column 5 only when column 2 is at least
                // column 3; otherwise nothing changes.
                if (OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[29, 2].Text) >=
                    OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[29, 3].Text))
                {
                    fpSpread1.ActiveSheet.Cells[29, 4].Text = (
                        OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[29, 2].Text) -
                        OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[29, 3].Text)).ToString();
                    fpSpread1.ActiveSheet.Cells[29, 5].Locked = true;
                }
                // Row 31 locks both columns 4 and 5 when column 2 is smaller.
                if (OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[31, 2].Text) >=
                    OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[31, 3].Text))
                {
                    fpSpread1.ActiveSheet.Cells[31, 4].Text = (
                        OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[31, 2].Text) -
                        OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[31, 3].Text)).ToString();
                }
                else
                {
                    fpSpread1.ActiveSheet.Cells[31, 4].Locked = true;
                    fpSpread1.ActiveSheet.Cells[31, 5].Locked = true;
                }
                // Row 32 puts a shortfall in column 5 instead: 100 in column 2 and 130 in column 3
                // write 30 there.
                if (OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[32, 2].Text) >=
                    OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[32, 3].Text))
                    fpSpread1.ActiveSheet.Cells[32, 4].Text = (
                        OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[32, 2].Text) -
                        OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[32, 3].Text)).ToString();
                else
                    fpSpread1.ActiveSheet.Cells[32, 5].Text = (
                        OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[32, 3].Text) -
                        OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[32, 2].Text)).ToString();
                if (OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[33, 2].Text) >=
                    OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[33, 3].Text))
                {
                    fpSpread1.ActiveSheet.Cells[33, 4].Text = (
                        OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[33, 2].Text) -
                        OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[33, 3].Text)).ToString();
                }
                else
                {
                    fpSpread1.ActiveSheet.Cells[33, 4].Locked = true;
                    fpSpread1.ActiveSheet.Cells[33, 5].Locked = true;
                }
                // Row 34 copies column 2 into column 4 and always locks columns 3 and 5.
                fpSpread1.ActiveSheet.Cells[34, 4].Text = fpSpread1.ActiveSheet.Cells[34, 2].Text.ToString();
                fpSpread1.ActiveSheet.Cells[34, 3].Locked = true;
                fpSpread1.ActiveSheet.Cells[34, 5].Locked = true; ;
                #endregion
            }
            #endregion
            int i;
            #region
            if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_BDH.分支机构年报_境外DTZJZFHB)
            {
                #region
                // On the DTZJZFHB sheet each row from 4 to RowCount - 3 is recomputed: column 7
                // becomes "0.00M" when it is not above column 6 and column 6 is not positive.
                // Column 13 takes the smaller of columns 12 and 11 (column 11 on a tie) and column
                // 14 gets 12 minus 13; for example 11 = 80 and 12 = 100 give 80 and 20.
                i = 4;
                for (; i < fpSpread1.ActiveSheet.RowCount - 2; i++)
                {
                    if (OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 7].Text) <=
                        OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 6].Text) &&
                        OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 6].Text) <= 0)
                        fpSpread1.ActiveSheet.Cells[i, 7].Text = "0.00M";
                    else
                        fpSpread1.ActiveSheet.Cells[i, 7].Text = fpSpread1.ActiveSheet.Cells[i, 7].Text.ToString();
                    if (OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 12].Text) <
                        OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 11].Text))
                        fpSpread1.ActiveSheet.Cells[i, 13].Text = fpSpread1.ActiveSheet.Cells[i, 12].Text;
                    else
                        fpSpread1.ActiveSheet.Cells[i, 13].Text = fpSpread1.ActiveSheet.Cells[i, 11].Text;
                    if (OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 12].Text) -
                        OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 13].Text) < 0)
                        fpSpread1.ActiveSheet.Cells[i, 14].Text = "0.00M";
                    else
                        fpSpread1.ActiveSheet.Cells[i, 14].Text = (
                            OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 12].Text) -
                            OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 13].Text)).ToString();
                }
                #endregion
            }
            #endregion
            #region
            if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_BDH.分支机构年报_附表1_1)
            {
                // For 附表1_1 with 17 rows or fewer, the last row's cells point at single cells: C7
                // to H7 for columns 2 to 7 and I9 to Q9 for columns 8 to 16; the method then
                // returns.
                if (fpSpread1.ActiveSheet.RowCount <= 17)
                {
                    for (i = 0; i < fpSpread1.ActiveSheet.ColumnCount; i++)
                    {
                        if (i == 2) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i].Formula = "C7";
                        else if (i == 3) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i].Formula = "D7";
                        else if (i == 4) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i].Formula = "E7";
                        else if (i == 5) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i].Formula = "F7";
                        else if (i == 6) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i].Formula = "G7";
                        else if (i == 7) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i].Formula = "H7";
                        else if (i == 8) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i].Formula = "I9";
                        else if (i == 9) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i].Formula = "J9";
                        else if (i == 10) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i].Formula = "K9";
                        else if (i == 11) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i].Formula = "L9";
                        else if (i == 12) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i].Formula = "M9";
                        else if (i == 13) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i].Formula = "N9";
                        else if (i == 14) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i].Formula = "O9";
                        else if (i == 15) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i].Formula = "P9";
                        else if (i == 16) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i].Formula = "Q9";


                    }
                    return;
                }
                else
                {
                    // With more rows, the totals row is ten from the end and each column from 2 to
                    // 16 sums spreadsheet rows 7 to the row above it. Example: 20 rows put the
                    // totals at index 10 with SUM(C7:C10), covering indexes 6 to 9.
                    for (i = 0; i < fpSpread1.ActiveSheet.ColumnCount; i++)
                    {
                        if (i == 2) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 10, i].Formula = "SUM(C7:C" + (fpSpread1.ActiveSheet.RowCount - 10).ToString() + ")";
                        else if (i == 3) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 10, i].Formula = "SUM(D7:D" + (fpSpread1.ActiveSheet.RowCount - 10).ToString() + ")";
                        else if (i == 4) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 10, i].Formula = "SUM(E7:E" + (fpSpread1.ActiveSheet.RowCount - 10).ToString() + ")";
                        else if (i == 5) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 10, i].Formula = "SUM(F7:F" + (fpSpread1.ActiveSheet.RowCount - 10).ToString() + ")";
                        else if (i == 6) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 10, i].Formula = "SUM(G7:G" + (fpSpread1.ActiveSheet.RowCount - 10).ToString() + ")";
                        else if (i == 7) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 10, i].Formula = "SUM(H7:H" + (fpSpread1.ActiveSheet.RowCount - 10).ToString() + ")";
                        else if (i == 8) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 10, i].Formula = "SUM(I7:I" + (fpSpread1.ActiveSheet.RowCount - 10).ToString() + ")";
                        else if (i == 9) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 10, i].Formula = "SUM(J7:J" + (fpSpread1.ActiveSheet.RowCount - 10).ToString() + ")";
                        else if (i == 10) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 10, i].Formula = "SUM(K7:K" + (fpSpread1.ActiveSheet.RowCount - 10).ToString() + ")";
                        else if (i == 11) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 10, i].Formula = "SUM(L7:L" + (fpSpread1.ActiveSheet.RowCount - 10).ToString() + ")";
                        else if (i == 12) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 10, i].Formula = "SUM(M7:M" + (fpSpread1.ActiveSheet.RowCount - 10).ToString() + ")";
                        else if (i == 13) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 10, i].Formula = "SUM(N7:N" + (fpSpread1.ActiveSheet.RowCount - 10).ToString() + ")";
                        else if (i == 14) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 10, i].Formula = "SUM(O7:O" + (fpSpread1.ActiveSheet.RowCount - 10).ToString() + ")";
                        else if (i == 15) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 10, i].Formula = "SUM(P7:P" + (fpSpread1.ActiveSheet.RowCount - 10).ToString() + ")";
                        else if (i == 16) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 10, i].Formula = "SUM(Q7:Q" + (fpSpread1.ActiveSheet.RowCount - 10).ToString() + ")";
                    }
                }
            }
            #endregion
        }
        #endregion

        #region 以下全是附加功能***********************
        /// <summary>
        /// 导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbExport_Click(object sender, EventArgs e)
        {
            frmProgress frm = new frmProgress { ProValue = 0, Text = "正在保存报表..." };

            try
            {
                // Each sheet is activated in turn so its layout and data exist before export;
                // unlike Save_SB_All, a sheet that fails to load is only logged and the loop goes
                // on.
                frm.Show();
                int i;
                for (i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    frm.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    frm.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].OD_BB_BXX.BJC);
                    try
                    {
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                    }
                }
                frm.Close();
            }
            catch (Exception ex)
            {
                frm.Close();
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
                return;
            }

            // Reached only when nothing threw outside the per-sheet catch; the form title names
            // the export.
            FpSOperater.ExportToExcel(fpSpread1, this.Text);
        }

        /// <summary>
        /// 显示/隐藏 提示说明
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            // The button tracks the panel: checked means the info panel is shown.
            tsbTBSM.Checked = !tsbTBSM.Checked;
            scTBSM.Panel2Collapsed = !tsbTBSM.Checked;
        }

        /// <summary>
        /// 启用/不启用 公式验证
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbFormula_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();

            // The button does not toggle itself on click, so Checked is flipped here; that change
            // raises CheckedChanged, which applies the setting.
            tsbFormula.Checked = !tsbFormula.Checked;
            fpSpread1_EditChange(null, null);
        }

        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            // Stores the choice in the active sheet's entry, where SaveSheet1Zb and
            // SaveSheet2HZFZJGFPB read it back through Get_FormulaEn into SFGSJY, then applies it
            // to the sheet; red text marks it as on.
            FpSOperater.Write_FormulaEn(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag, tsbFormula.Checked);
            FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag);
            if (tsbFormula.Checked)
            {
                tsbFormula.ForeColor = Color.Red;
            }
            else
            {
                tsbFormula.ForeColor = Color.Black;

            }
        }
        #endregion


        private void LoadsdsNASQSJXml()
        {
        }

        /// <summary>
        /// 全屏 取消全屏
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            // Toggles full screen; frmOD_SDS_NB_FZJG_PreviewKeyDown calls this same toggle on
            // Escape, so that key enters or leaves full screen alike.
            FullScreenForm.FullUnFull(this, tsbFullScreen);
        }

        private void frmOD_SDS_NB_FZJG_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                tsbFullScreen_Click(null, null);
            }
        }

        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            #region
            // Fills the unbound columns for each bound report row: the name column shows BJC(BSM),
            // required rows get √, saved rows √ and unsaved rows a red ×.
            for (int i = 0; i < dgvBXX.Rows.Count; i++)
            {
                OD_SB_SBReport model = dgvBXX.Rows[i].DataBoundItem as OD_SB_SBReport;
                dgvBXX.Rows[i].Cells[colOD_BB_BXXBSM.Name].Value = string.Format("{0}({1})", model.OD_BB_BXX.BJC, model.OD_BB_BXX.BSM);
                if (model.IsMust)
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "";
                }
                if (model.IsSaved)
                {
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "×";
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Style.ForeColor = Color.Red;
                }
            }
            #endregion
        }

        /// <summary>
        /// 设置SpreadState
        /// </summary>
        public void UpdateSBState()
        {
            //是否申报
            FpSOperater.DeclareLocked(fpSpread1, ((int)EnumOD_SB_SBSB.申报).ToString(), OD_SB_Date.YearString);
        }

        private void fpSpread1_Change(object sender, FarPoint.Win.Spread.ChangeEventArgs e)
        {
            // Keeps the branch totals row in step: only on the allocation sheet, with formulas on,
            // and for a change in rows from the title to five from the end. Branch rows title + 2
            // to RowCount - 5 are summed in columns 2, 3, 4, 5 and 8 into row RowCount - 4.
            // Example: title 6 and 14 rows sum rows 8 and 9, so 120 and 80 in column 2 give 200 in
            // row 10. A null e does nothing.
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag == (int)EnumOD_SB_BDH.分支机构年报_汇总纳税分支机构分配表)
            {
                int iStartRow_1 = GetHZNSFZJGFPBIndex();
                if (tsbFormula.Checked)
                {
                    #region 
                    Decimal col3 = 0m;
                    Decimal col4 = 0m;
                    Decimal col5 = 0m;
                    Decimal col6 = 0m;
                    Decimal col9 = 0m;
                    if (e != null && (e.Row >= iStartRow_1 && e.Row < sv.RowCount - 4))
                    {
                        for (int i = iStartRow_1 + 2; i < sv.RowCount - 4; i++)
                        {
                            col3 += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 2].Text);
                            col4 += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 3].Text);
                            col5 += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 4].Text);
                            col6 += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 5].Text);
                            col9 += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 8].Text);
                        }
                        sv.Cells[sv.RowCount - 4, 2].Text = col3.ToString();
                        sv.Cells[sv.RowCount - 4, 3].Text = col4.ToString();
                        sv.Cells[sv.RowCount - 4, 4].Text = col5.ToString();
                        sv.Cells[sv.RowCount - 4, 5].Text = col6.ToString();
                        sv.Cells[sv.RowCount - 4, 8].Text = col9.ToString();
                    }
                    #endregion
                }
            }

        }

        /// <summary>
        /// 判断当前文件是否存在
        /// </summary>
        /// <param name="bdh"></param>
        /// <returns></returns>
        private string IFCZ(int bdh)
        {
            #region
            // "Y" when some entry with this BDH is visible, "N" otherwise, including when no entry
            // has the BDH.
            String strResult = "N";
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (bdh == pubXMLFileLst[i].OD_BB_BXX.BDH)
                {
                    if (pubXMLFileLst[i].IsVisible == true)
                    {
                        strResult = "Y";
                    }
                }
            }
            return strResult;
            #endregion
        }

        /// <summary>
        /// 增删行后自动计算合计
        /// </summary>
        private void AddlineandDeleteLineJisuan()
        {
            #region
            FarPoint.Win.Spread.FpSpread fp = fpSpread1;
            FarPoint.Win.Spread.SheetView sv = fp.ActiveSheet;

            if ((int)sv.Tag == (int)EnumOD_SB_BDH.分支机构年报_汇总纳税分支机构分配表)
            {
                int iStartRow_1 = GetHZNSFZJGFPBIndex();
                if (tsbFormula.Checked)
                {
                    // Only reached on the allocation sheet with formulas on; a synthetic change at
                    // the first branch row, title + 2, falls inside the range fpSpread1_Change
                    // watches, so the totals are recomputed.
                    changeEventTrigger(iStartRow_1 + 2, 1);

                }
            }
            #endregion
        }
        public void changeEventTrigger(int row, int col)
        {
            // The event arguments carry a null view and only the row and column; fpSpread1_Change
            // reads just e.Row, so that is enough.
            FarPoint.Win.Spread.ChangeEventArgs args = new FarPoint.Win.Spread.ChangeEventArgs(null, row, col);
            fpSpread1_Change(null, args);
        }
    }
}
