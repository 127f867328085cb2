/*
 * Runs a FarPoint spreadsheet form for entering, checking, saving and declaring a set of yearly
 * reports, where each sheet's Tag holds its report number (BDH) as a boxed int. On first show it
 * builds pubXMLFileLst from the report definitions and creates the sheets from their XML
 * templates. Data reaches a sheet only through fpSpread1_ActiveSheetChanged, and only once: it
 * runs only after bIsClickSheet has been set and then calls Load_SB_Data, which skips reports
 * already marked loaded. pubXMLFileLst is the state shared by every handler: load flags, the
 * formula switch and the editing flag. Saving writes a header record keyed by taxpayer, report
 * number and year, then hands the whole row list for that header's BXH to the data layer in one
 * call.
 */
namespace Pelbevio.eTax.TaxService.Forms
{
    using Pelbevio.eTax.Common.Model;
    using Pelbevio.eTax.Common.Utility;
    using Pelbevio.eTax.TaxService.BLLFactory;
    using Pelbevio.eTax.TaxService.ClassLib;
    using Pelbevio.eTax.TaxService.Model;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using System.Xml;
    using TS_BB_TBSM = Pelbevio.eTax.TaxService.ClassLib.TS_BB_TBSM;

    /// <summary>
    /// 企业所得税分支机构年报
    /// </summary>
    public partial class frmTS_SDS_NB_FZJG : Form, Common.Interface.IFormState, ITS_SB_DeclareState
    {
        public frmTS_SDS_NB_FZJG()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Per-report state, one entry per definition in OrderNo order. tsbSelect_Click can replace
        /// the whole list object with the one returned by its dialog, so a reference kept across
        /// that call would still point at the old list.
        /// </summary>
        IList<TS_XMLFileInfoEx> pubXMLFileLst = new List<TS_XMLFileInfoEx>();
        //所有表
        void LoadTS_XMLFileInfo()
        {
            // Clearing first means a second call rebuilds the list instead of appending
            // duplicates. A caller that needs the previous entries must keep them before calling,
            // as tsbSelect_Click does.
            pubXMLFileLst.Clear();
            List<TS_BB_BXX> _LstBBBXX = new List<TS_BB_BXX>();
            _LstBBBXX = BLLInstance.CreateTS_BB_BXX().GetModelList((int)EnumTS_SB_UISZDM.分支机构_年报);
            // Sorting by OrderNo fixes the list order. Save_SB_All and tsbExport_Click later index
            // this list with the sheet index to get progress captions, so sheets and list are
            // expected to share this order.
            _LstBBBXX = _LstBBBXX.OrderBy(r => r.OrderNo).ToList();
            for (int i = 0; i < _LstBBBXX.Count; i++)
            {
                // Required definitions (IsMust == 1) start visible and optional ones hidden. Both
                // load flags start false, so XML and data are fetched later, on first use.
                TS_XMLFileInfoEx temp = new TS_XMLFileInfoEx()
                {
                    TS_BB_BXX = _LstBBBXX[i],
                    PathAbsolute = Path.Combine(Application.StartupPath + "\\TaxService\\BBBY", _LstBBBXX[i].XmlPath),
                    IsMust = (_LstBBBXX[i].IsMust == 1) ? true : false,
                    IsVisible = (_LstBBBXX[i].IsMust == 1) ? true : false,
                    IsLoadXML = false,
                    IsLoadData = false,
                };
                pubXMLFileLst.Add(temp);
            }

            // Reports the taxpayer selected earlier for this year are read back, so optional
            // reports chosen before are shown again alongside the required ones.
            IList<TS_BB_BXXSel> bxxSelLst = BLLInstance.CreateTS_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH,
                (int)EnumTS_SB_UISZDM.分支机构_年报, TS_SB_Date.YearString);
            for (int i = 0; i < bxxSelLst.Count; i++)
            {
                for (int k = 0; k < pubXMLFileLst.Count; k++)
                {
                    // Matching is by BDH and stops at the first definition with that number. A
                    // stored selection with no matching definition changes nothing.
                    if (bxxSelLst[i].BDH == pubXMLFileLst[k].TS_BB_BXX.BDH)
                    {
                        pubXMLFileLst[k].IsVisible = true;
                        break;
                    }
                }
            }
        }

        #region 载入数据

        /// <summary>
        /// Fills one sheet from the database the first time its report is shown. It throws if the
        /// report's XML is not marked loaded. It re-applies the formula state on every call, then
        /// returns early once IsLoadData is set, so switching back to a sheet keeps the user's
        /// edits.
        /// </summary>
        void Load_SB_Data(int inBDH)
        {
            // If no sheet carries inBDH, sv stays a new SheetView that is not part of fpSpread1.
            // When several sheets match, the loop keeps the last one. Every sheet's Tag must be a
            // boxed int for the cast to succeed.
            FarPoint.Win.Spread.SheetView sv = new FarPoint.Win.Spread.SheetView();
            for (int i = 0,n = fpSpread1.Sheets.Count; i < n ; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == inBDH)
                {
                    sv = fpSpread1.Sheets[i];
                }
            }

            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].TS_BB_BXX.BDH == inBDH)
                {
                    // The template has to be loaded before data. The exception is not caught here,
                    // so it reaches whichever handler triggered the activation.
                    if (!pubXMLFileLst[i].IsLoadXML)
                    {
                        throw new Exception("没有有加载XML");
                    }
                }
            }

            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].TS_BB_BXX.BDH == inBDH)
                {
                    // This runs before the IsLoadData check, so the formula state is re-applied on
                    // every activation of the report, not only the first.
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, tsbFormula, fpSpread1, inBDH);

                    if (pubXMLFileLst[i].IsLoadData)
                    {
                        return;
                    }
                    else
                    {
                        // The flag is set before the loaders below run. If a loader throws, the
                        // report still counts as loaded and is not retried on the next activation.
                        pubXMLFileLst[i].IsLoadData = true;
                    }

                    break;
                }
            }

            // Only report numbers 543 and 544 have database loaders. Any other report keeps just
            // its template content.
            switch (inBDH)
            {
                case 543:
                    //按照xml加载数据 
                    Load_SDS_FZJG_ZB(sv);
                    break;
                case 544:
                    //按照xml加载数据 
                    Load_SDS_FZJG_FPB(sv);
                    break;
            }
        }

        /// <summary>
        /// Writes the period and taxpayer labels into fixed header cells. If a header record exists
        /// for this taxpayer, report 543 and year, it restores the formula switch from SFGSJY and
        /// copies the stored amounts into columns 3 and 4.
        /// </summary>
        void Load_SDS_FZJG_ZB(FarPoint.Win.Spread.SheetView sv)
        {
            sv.Cells[2, 0].Text = TS_SB_Date.YearSpanString;
            sv.Cells[4, 0].Text = string.Format("纳税人名称：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[3, 0].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            string yyyy = TS_SB_Date.YearString;
            // A null result means nothing has been saved for this year yet. In that case the
            // formula switch is turned on and the template values stay as they are.
            Model.TS_BB_BSY modelBsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh,
                543, yyyy);
            if (modelBsy != null)
            {
                // Checked is set and the handler is then called directly, so the formula state is
                // written even when Checked did not change and CheckedChanged would not fire. When
                // Checked does change, the handler runs twice, and the second run only writes and
                // applies the same state again.
                if (modelBsy.SFGSJY == 1) { this.tsbFormula.Checked = true; tsbFormula_CheckedChanged(null, null); }
                else { this.tsbFormula.Checked = false; tsbFormula_CheckedChanged(null, null); }
                IList<TS_SD_ND_ZB_FZJG> lstData =
                    BLLInstance.CreateTS_SD_ND_ZB_FZJG().GetModelList("BXH = " + modelBsy.BXH);

                for (int i = 0; i < lstData.Count; i++)
                {
                    // Positions 0, 17, 22 and 24 of the returned list are skipped. The skip goes
                    // by position in the list, not by the LC value of the entry.
                    switch (i)
                    {
                        case 0: case 17: case 22: case 24:
                            continue;
                    }
                    // The row is LC + 5, the same mapping SaveSheet1 uses when reading; e.g. LC 1
                    // goes to row 6 and LC 32 to row 37. Cells whose text contains "--" are left
                    // untouched.
                    if (!sv.Cells[lstData[i].LC + 5, 3].Text.Contains("--"))
                    {
                        sv.Cells[lstData[i].LC + 5, 3].Text = lstData[i].BQJE.ToString();
                    }
                    if (!sv.Cells[lstData[i].LC + 5, 4].Text.Contains("--"))
                    {
                        sv.Cells[lstData[i].LC + 5, 4].Text = lstData[i].LJJE.ToString();
                    }
                }
            }
            else
            {
                //加载公式与非公式
                this.tsbFormula.Checked = true; tsbFormula_CheckedChanged(null, null);
            }
            FpSOperater.DisplayBBZT(fpSpread1, yyyy);
        }

        /// <summary>
        /// Restores sheet 544. It first grows the detail area to fit the stored rows, then writes
        /// each row from index 10 down. Finally it fills the head-office cells from the last stored
        /// row, which is the only row SaveSheet2 gives YNSSDE and the three tax-share fields.
        /// </summary>
        void Load_SDS_FZJG_FPB(FarPoint.Win.Spread.SheetView sv)
        {
            sv.Cells[1, 0].Text = TS_SB_Date.YearSpanString;
            sv.Cells[2, 0].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            string yyyy = TS_SB_Date.YearString;
            Model.TS_BB_BSY modelBsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh,
                544, yyyy);
            if (modelBsy != null)
            {
                if (modelBsy.SFGSJY == 1) { this.tsbFormula.Checked = true; tsbFormula_CheckedChanged(null, null); }
                else { this.tsbFormula.Checked = false; tsbFormula_CheckedChanged(null, null); }
                IList<TS_SD_FZJG_ND_FPB> lstData =
                    BLLInstance.CreateTS_SD_FZJG_ND_FPB().GetModelList("BXH = " + modelBsy.BXH);
                // Each AddLineFPB call inserts one detail row into the sheet tagged 544, whatever
                // sv is. The loop runs Count - 2 times; e.g. 5 stored rows give 3 calls, and with
                // 0, 1 or 2 stored rows it does not run.
                for (int i = 0;i < lstData.Count -2; i++)
                {
                    AddLineFPB();
                }

                for (int i = 0; i < lstData.Count; i++)
                {
                    // Every row except the last gets its taxpayer number and name. The last stored
                    // row comes from the final sheet row in SaveSheet2, and only its numeric
                    // columns are written back here.
                    if (i != lstData.Count - 1)
                    {
                        sv.Cells[i + 10, 1].Text = lstData[i].NSRSBH.ToString();
                        sv.Cells[i + 10, 2].Text = lstData[i].FZJGMC.ToString();
                    }
                    // Stored amounts go to columns 4, 6, 8, 10 and 11 of row i + 10; e.g. the
                    // first stored row lands on row 10 and the third on row 12.
                    sv.Cells[i + 10, 4].Text = lstData[i].SRZE.ToString();
                    sv.Cells[i + 10, 6].Text = lstData[i].GZZE.ToString();
                    sv.Cells[i + 10, 8].Text = lstData[i].ZCZE.ToString();
                    sv.Cells[i + 10, 10].Text = lstData[i].FPBL.ToString();
                    sv.Cells[i + 10, 11].Text = lstData[i].FPSE.ToString();
                }

                // The head-office number and name are stored on every row, but they are read from
                // the last one together with the four amounts that only that row carries.
                sv.Cells[3, 3].Text = lstData[lstData.Count - 1].ZJGNSRSBH.ToString();
                sv.Cells[3, 9].Text = lstData[lstData.Count - 1].ZJGNSRMC.ToString();
                sv.Cells[4, 3].Text = lstData[lstData.Count - 1].YNSSDE.ToString();
                sv.Cells[4, 9].Text = lstData[lstData.Count - 1].ZJGFTSDSE.ToString();
                sv.Cells[5, 3].Text = lstData[lstData.Count - 1].ZJGCZJZFPSDSE.ToString();
                sv.Cells[5, 9].Text = lstData[lstData.Count - 1].FZJGFTSDSE.ToString();
            }
            else
            {
                //加载公式与非公式
                this.tsbFormula.Checked = true; tsbFormula_CheckedChanged(null, null);
            }
            FpSOperater.DisplayBBZT(fpSpread1, yyyy);
        }

        #endregion

        #region 保存数据

        /// <summary>
        /// Returns false at the first failing rule, after showing a message. Only the sheet tagged
        /// 544 has rules, so every other sheet passes. StopCellEditing runs first so text still
        /// being typed in a cell is included in the checks.
        /// </summary>
        bool Check_Data(FarPoint.Win.Spread.SheetView sv)
        {
            fpSpread1.StopCellEditing();
            if ((int)sv.Tag == 544)
            {
                // When FpSOperater.IsCellEmpty returns false for row 3, column 3, the save is
                // refused with a warning. The three checks that follow use the same pattern. Only
                // the first detail row (index 10) has its number and name checked.
                if (!FpSOperater.IsCellEmpty(sv, 3, 3, 1))
                {
                    MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n总机构纳税人识别号没有填写数据，不能保存！");
                    return false;
                }
                if (!FpSOperater.IsCellEmpty(sv, 3, 9, 1))
                {
                    MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n总机构纳税人名称没有填写数据，不能保存！");
                    return false;
                }
                if (!FpSOperater.IsCellEmpty(sv, 10, 1, 1))
                {
                    MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n分支机构纳税人识别号没有填写数据，不能保存！");
                    return false;
                }
                if (!FpSOperater.IsCellEmpty(sv, 10, 2, 1))
                {
                    MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n分支机构纳税人名称没有填写数据，不能保存！");
                    return false;
                }
                // The format checks run only after all four presence checks pass. A sheet with
                // several problems therefore reports a missing field before any format error.
                if (!FP_Str_Check.IsFitRule(sv, 3, 3, 1))
                {
                    MessageEx.ShowInfoMsg("总机构纳税人识别号格式不正确纳，税人识别号长度为15、18或20，且只需要输入数字和大写字母，请重新录入。");
                    return false;
                }
                if (!FP_Str_Check.IsFitRule(sv, 10, 1, 1))
                {
                    MessageEx.ShowInfoMsg("分支机构纳税人识别号格式不正确纳，税人识别号长度为15、18或20，且只需要输入数字和大写字母，请重新录入。");
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Saves every sheet in three passes. The first pass activates each sheet so its data gets
        /// loaded. The second validates each loaded sheet and stops at the first failure. The third
        /// writes sheets 543 and 544 and clears each report's editing flag. An exception in the
        /// later passes closes the progress form, is logged and is shown as one warning. An early
        /// return from validation also skips the operation log entry at the end.
        /// </summary>
        void Save_SB_All()
        {
            frmProgress frmPro = new frmProgress();
            try
            {
                #region 保存前先保存

                frmPro = new frmProgress() { ProValue = 0, Text = "正在保存报表..." };
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    frmPro.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    // The caption takes its name from pubXMLFileLst at the sheet index, which
                    // presumes both are in the same order.
                    frmPro.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].TS_BB_BXX.BJC);
                    try
                    {
                        // bIsClickSheet is set before the sheet is activated. If the assignment
                        // raises ActiveSheetChanged, the handler runs there and clears the flag,
                        // and the direct call then returns at once. If the sheet was already
                        // active, the direct call does the loading. An error on one sheet is
                        // logged and the loop moves on.
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                    }
                }
                frmPro.Close();

                #endregion 保存前先保存

                #region 验证所有报表所有文本框数据

                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Sheets whose data was never loaded are not validated. FirstOrDefault yields
                    // null when no entry has the sheet's BDH, and reading IsLoadData would then
                    // throw into the outer catch.
                    if (!pubXMLFileLst.FirstOrDefault(temp => temp.TS_BB_BXX.BDH == (int)fpSpread1.Sheets[i].Tag).IsLoadData)
                    {
                        continue;
                    }

                    if (!Check_Data(fpSpread1.Sheets[i]))
                    {
                        // The failing sheet is made active so the user sees it, and nothing is
                        // saved. With bIsClickSheet false, this switch does not reload data.
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        return;
                    }
                }

                #endregion 验证所有报表所有文本框数据

                frmPro = new frmProgress() { ProValue = 0, Text = "正在保存报表..." };
                frmPro.Show();
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Progress is the integer percentage of sheets already done; e.g. sheet index
                    // 1 of 2 shows 50.
                    frmPro.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    frmPro.Text = string.Format("正在保存“{0}”...", fpSpread1.Sheets[i].SheetName);

                    // Only sheets tagged 543 and 544 are written. Write_IsEditing is still called
                    // with false for every sheet, whether or not it was written.
                    if ((int)fpSpread1.Sheets[i].Tag == 543)
                    {
                        SaveSheet1(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 544)
                    {
                        SaveSheet2(fpSpread1.Sheets[i]);
                    }

                    FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.Sheets[i].Tag, false);
                }
                frmPro.Close();
                // Brings this form back to the front after the progress form closes, before the
                // success message appears.
                Activate();
                MessageEx.ShowOkMsg("全部保存成功！");
            }
            catch (Exception ex)
            {
                frmPro.Close();
                Log.Error(ex);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
            }

            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("企业所得税-分支机构年报-全部保存数据");
        }

        /// <summary>
        /// Saves sheet 543. It makes sure a header record exists for the taxpayer, report and year,
        /// updates its entry time and formula flag, then rebuilds all detail rows as 32 rows read
        /// from columns 3 and 4.
        /// </summary>
        void SaveSheet1(FarPoint.Win.Spread.SheetView sv)
        {
            int BDH = (int)sv.Tag;
            string YYYYMM = TS_SB_Date.YearString;

            Model.TS_BB_BSY modelBsy =
                BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, BDH, YYYYMM);
            // When no header exists, one is inserted and then read back, so modelBsy carries the
            // BXH assigned on insert. If the read still returns null, the block below is skipped
            // and no rows are saved.
            if (modelBsy == null)
            {
                Model.TS_BB_BSY model = new Model.TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = BDH,
                    SSSQ = YYYYMM,
                    LRSJ = DateTime.Now,
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH)
                };
                BLLInstance.CreateTS_BB_BSY().Add(model);
                modelBsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, BDH, YYYYMM);
            }

            if (modelBsy != null)
            {
                modelBsy.LRSJ = DateTime.Now;
                modelBsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH);
                BLLInstance.CreateTS_BB_BSY().Update(modelBsy);
                List<TS_SD_ND_ZB_FZJG> lstZB = new List<TS_SD_ND_ZB_FZJG>();
                // LC runs from 1 to 32 and the row is LC + 5, the same mapping Load_SDS_FZJG_ZB
                // uses; e.g. LC 32 reads row 37. All 32 rows are built every time, whatever the
                // cells contain.
                for (int i = 1; i <= 32; i++)
                {
                    TS_SD_ND_ZB_FZJG model = new TS_SD_ND_ZB_FZJG()
                    {
                        BXH = modelBsy.BXH,
                        LC = i,
                        BQJE = TS_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 3].Text),
                        LJJE = TS_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 4].Text),
                    };
                    fpSpread1.StopCellEditing();
                    lstZB.Add(model);
                }

                // The whole row list for this BXH is passed in one call. Load_SDS_FZJG_ZB later
                // reads the rows back by the same BXH.
                BLLInstance.CreateTS_SD_ND_ZB_FZJG().DeleteAddTran(modelBsy.BXH, lstZB);
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("企业所得税-年报-分支机构年度纳税申报表-保存数据");

                FpSOperater.DisplayBBZT(fpSpread1, YYYYMM);
            }
        }

        /// <summary>
        /// Saves sheet 544 the same way as SaveSheet1, except the row count follows the sheet. Each
        /// row from index 10 to the last becomes LC 1, 2 and so on, and each carries the
        /// head-office number and name from row 3.
        /// </summary>
        void SaveSheet2(FarPoint.Win.Spread.SheetView sv)
        {
            int BDH = (int)sv.Tag;
            string YYYYMM = TS_SB_Date.YearString;

            Model.TS_BB_BSY modelBsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, BDH, YYYYMM);
            if (modelBsy == null)
            {
                Model.TS_BB_BSY model = new Model.TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = BDH,
                    SSSQ = YYYYMM,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH)
                };
                BLLInstance.CreateTS_BB_BSY().Add(model);
                modelBsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, BDH, YYYYMM);
            }

            if (modelBsy != null)
            {
                modelBsy.LRSJ = DateTime.Now;
                modelBsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH);
                BLLInstance.CreateTS_BB_BSY().Update(modelBsy);
                List<TS_SD_FZJG_ND_FPB> lstData = new List<TS_SD_FZJG_ND_FPB>();
                // Example: with 13 rows, i runs from 1 to 3 and reads rows 10, 11 and 12. The last
                // of these, i = 3, is the final sheet row.
                for (int i = 1; i <= sv.RowCount - 10; i++)
                {
                    TS_SD_FZJG_ND_FPB model; 
                    // The final sheet row, the one that holds the SUM formulas set by AddLineFPB,
                    // also gets YNSSDE and the three tax-share amounts from rows 4 and 5.
                    // Load_SDS_FZJG_FPB reads them back from the last stored row.
                    if (i != sv.RowCount - 10)
                    {
                        model = new TS_SD_FZJG_ND_FPB()
                        {
                            BXH = modelBsy.BXH,
                            LC = i,
                            ZJGNSRSBH = sv.Cells[3, 3].Text,
                            ZJGNSRMC = sv.Cells[3, 9].Text,
                            NSRSBH = sv.Cells[i + 9, 1].Text,
                            FZJGMC = sv.Cells[i + 9, 2].Text,
                            SRZE = TS_DataConvert.GetDecimalFromCellText(sv.Cells[i + 9, 4].Text),
                            GZZE = TS_DataConvert.GetDecimalFromCellText(sv.Cells[i + 9, 6].Text),
                            ZCZE = TS_DataConvert.GetDecimalFromCellText(sv.Cells[i + 9, 8].Text),
                            FPBL = TS_DataConvert.GetDecimalFromCellText(sv.Cells[i + 9, 10].Text),
                            FPSE = TS_DataConvert.GetDecimalFromCellText(sv.Cells[i + 9, 11].Text),
                        };
                        fpSpread1.StopCellEditing();
                        lstData.Add(model);
                    }
                    //最后一行
                    else
                    {
                        model = new TS_SD_FZJG_ND_FPB()
                        {
                            BXH = modelBsy.BXH,
                            LC = i,
                            ZJGNSRSBH = sv.Cells[3, 3].Text,
                            ZJGNSRMC = sv.Cells[3, 9].Text,
                            NSRSBH = sv.Cells[i + 9, 1].Text,
                            FZJGMC = sv.Cells[i + 9, 2].Text,
                            SRZE = TS_DataConvert.GetDecimalFromCellText(sv.Cells[i + 9, 4].Text),
                            GZZE = TS_DataConvert.GetDecimalFromCellText(sv.Cells[i + 9, 6].Text),
                            ZCZE = TS_DataConvert.GetDecimalFromCellText(sv.Cells[i + 9, 8].Text),
                            FPBL = TS_DataConvert.GetDecimalFromCellText(sv.Cells[i + 9, 10].Text),
                            FPSE = TS_DataConvert.GetDecimalFromCellText(sv.Cells[i + 9, 11].Text),
                            YNSSDE = TS_DataConvert.GetDecimalFromCellText(sv.Cells[4, 3].Text),
                            ZJGFTSDSE = TS_DataConvert.GetDecimalFromCellText(sv.Cells[4, 9].Text),
                            ZJGCZJZFPSDSE = TS_DataConvert.GetDecimalFromCellText(sv.Cells[5, 3].Text),
                            FZJGFTSDSE = TS_DataConvert.GetDecimalFromCellText(sv.Cells[5, 9].Text),
                        };
                        fpSpread1.StopCellEditing();
                        lstData.Add(model);
                    }
                }

                BLLInstance.CreateTS_SD_FZJG_ND_FPB().DeleteAddTran(modelBsy.BXH, lstData);
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("企业所得税-年报-分支机构分配表-保存数据");

                FpSOperater.DisplayBBZT(fpSpread1, YYYYMM);
            }
        }

        #endregion 保存数据

        /// <summary>
        /// Runs before the form is first shown. It sets the caption, collapses the lower info panel
        /// and hides the feedback button. It also stops both grids from generating columns of their
        /// own, so only the designer columns appear.
        /// </summary>
        private void frmOD_SDS_NB_A_Load(object sender, EventArgs e)
        {
            //设置窗体标题
            this.Text = "所得税A类年报";
            int kjlx = PublicInfo.Sys_Comp.QYSDSN_A_KJLX;

            scTBSM.Panel2Collapsed = true;
            // Gives two thirds of the split height to the spreadsheet, using integer division;
            // e.g. a height of 575 gives (575 / 3) * 2 = 191 * 2 = 382.
            scTBSM.SplitterDistance = (scTBSM.Height / 3) * 2;
            dgvBXX.AutoGenerateColumns = false;
            dgvSHJG.AutoGenerateColumns = false;
            tsbFeedback.Visible = false;
        }

        /// <summary>
        /// The order here is fixed: pubXMLFileLst is built first, the sheets are created from it,
        /// and then the active sheet is loaded.
        /// </summary>
        private void frmOD_SDS_NB_A_Shown(object sender, EventArgs e)
        {
            //加载所有TS_XMLFileInfo
            LoadTS_XMLFileInfo();

            #region 填报界面调整

            // The sheets are created from pubXMLFileLst, so LoadTS_XMLFileInfo must already have
            // run.
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);
            //加载第一个sheet的数据
            bIsClickSheet = true;
            // No sheet change has happened yet, so the handler is called directly. The flag was
            // set just above because the handler ignores calls while it is false.
            fpSpread1_ActiveSheetChanged(null, null);

            #endregion 填报界面调整
        }

        //保存本页数据
        private void tsbSave_Click(object sender, EventArgs e)
        {
            // Commits the cell being edited before validation, so text still in the editor is
            // checked and saved.
            fpSpread1.StopCellEditing();
            try
            {
                //保存前先检查
                if (!Check_Data(fpSpread1.ActiveSheet))
                {
                    return;
                }

                // Only sheets tagged 543 and 544 are written. On any other sheet the success
                // message still appears and the editing flag is still cleared.
                if ((int)fpSpread1.ActiveSheet.Tag == 543)
                {
                    SaveSheet1(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 544)
                {
                    SaveSheet2(fpSpread1.ActiveSheet);
                }

                MessageEx.ShowOkMsg("保存成功!");
                // The editing flag is cleared only after the save calls return. An exception skips
                // this line, so the report stays marked as edited and tsbDeclare_Click keeps
                // refusing to declare.
                FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, false);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
            }

            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-年报分支机构-保存数据");
        }

        //保存所有数据
        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            // Commits the active cell before Save_SB_All starts switching sheets.
            fpSpread1.StopCellEditing();
            Save_SB_All();
        }

        //重填
        private void tsbClear_Click(object sender, EventArgs e)
        {
            // The edit permission is checked first, so a report that cannot be edited for this
            // year is left untouched and the user is not asked to confirm.
            bool IfCanEdit = TS_SB_Declare.IfCanEditMsg((int)fpSpread1.ActiveSheet.Tag, TS_SB_Date.YearString);
            if (!IfCanEdit)
            {
                return;
            }

            // Only an OK answer clears the sheet. The call goes to FpSOperater.ClearData on the
            // active sheet, not to this form's private ClearData method.
            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
                fpSpread1.StopCellEditing();
                FpSOperater.ClearData(fpSpread1.ActiveSheet);
            }
        }

        //申报
        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            // Declaring is refused while any report has unsaved edits, as tracked by the flags
            // that fpSpread1_EditChange sets and the save paths clear.
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }
            frmTS_SB_Declare frmDec = new frmTS_SB_Declare();
            // The second assignment replaces the first, so the dialog receives 企业所得税_A类年报.
            frmDec.EnumTS_SB_SZ = EnumTS_SB_SZLB.企业所得税;
            frmDec.EnumTS_SB_SZ = EnumTS_SB_SZLB.企业所得税_A类年报;
            frmDec.EnumMonthSeasonYear = EnumMonthSeasonYear.年度;
            // ShowDialog blocks until the declare dialog closes. Its LstReport and LstResult are
            // read afterwards.
            frmDec.ShowDialog();
            // Only required reports that are not yet saved are listed. dgvBXX_DataBindingComplete
            // fills the display columns once they are bound.
            IList<TS_SB_SBReport> lstNotSaved = frmDec.LstReport.Where(t => !t.IsSaved && t.IsMust).ToList();
            if (lstNotSaved.Count > 0)
            {
                dgvBXX.DataSource = lstNotSaved;
                tcInfo.SelectedTab = tpBXX;
            }
            // When both lists have entries, the audit-result tab is selected last, so it is the
            // one shown.
            if (frmDec.LstResult.Count > 0)
            {
                dgvSHJG.DataSource = frmDec.LstResult;
                tcInfo.SelectedTab = tpSHJG;
            }
            // The lower panel is opened and tsbTBSM is marked checked, so the button matches the
            // visible panel.
            if (lstNotSaved.Count > 0 || frmDec.LstResult.Count > 0)
            {
                scTBSM.Panel2Collapsed = false;
                tsbTBSM.Checked = true;
            }

            // Runs whatever the dialog's outcome, so the sheets' lock state follows the latest
            // declaration status for the year.
            FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_UISZDM.企业所得税年度纳税申报表A类).ToString(),
                TS_SB_Date.YearString);
        }

        //反馈
        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            new frmTS_SB_Result().ShowDialog();
        }

        //增加
        private void tsbAddLine_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();

            // Guards the Tag casts below; without an active sheet there is nothing to add to.
            if (fpSpread1.ActiveSheet == null)
            {
                return;
            }

            // Each report number has its own way of adding rows: 541 adds one directly, 536 opens
            // a dialog owned by this form, and 544 calls AddLineFPB. Other sheets get nothing.
            if ((int)fpSpread1.ActiveSheet.Tag == 541)
            {
                AddLine11();
            }

            if ((int)fpSpread1.ActiveSheet.Tag == 536)
            {
                new frmTS_RowsAddSds()
                {
                    Owner = this
                }.ShowDialog();
            }
            #region 分支机构分配表

            if ((int)fpSpread1.ActiveSheet.Tag == 544)
            {
                AddLineFPB();
            }
            // Called directly so the derived cells are recomputed for the new row count. For sheet
            // 541 this rebuilds the total-row formulas. That handler has no branch for 544, where
            // AddLineFPB sets the totals itself.
            fpSpread1_EditModeOn(null, null);

            #endregion 分支机构分配表
        }

        //增加
        private void AddLineFPB()
        {
            // Inserts a detail row just above the last row of the sheet tagged 544. It copies row
            // 10 into the new row, blanks every column but 0, and numbers the row one above its
            // predecessor. It then rewrites the last row's formulas so they cover all detail rows.
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 544)
                {
                    FarPoint.Win.Spread.SheetView temp = fpSpread1.Sheets[i];
                    // Inserting at RowCount - 1 places the new row before the current last row.
                    // After the call the new row is at RowCount - 2 and the totals row is still
                    // last.
                    temp.AddRows(temp.RowCount - 1, 1);
                    temp.CopyRange(10, 0, temp.RowCount - 2, 0, 1, temp.ColumnCount, false);
                    for (int j = 1; j < temp.ColumnCount; j++)
                    {
                        temp.Cells[temp.RowCount - 2, j].Text = "";
                    }

                    // The number is the previous row's number plus one; e.g. if the row above
                    // shows 2, the new row shows 3.
                    temp.Cells[temp.RowCount - 2, 0].Text = (TS_DataConvert.GetInt32FromCellText(temp.Cells[temp.RowCount - 3, 0].Text) + 1).ToString();

                    // With 11 rows or fewer, the totals point straight at A1 row 11, which is
                    // index 10. Otherwise each total is a SUM from row 11 to the row before the
                    // totals; e.g. 13 rows gives SUM(E11:E12), covering indices 10 and 11.
                    if (temp.RowCount <= 11)
                    {
                        for (int j = 0; j < temp.ColumnCount; j++)
                        {
                            if (j == 4) temp.Cells[temp.RowCount - 1, j].Formula = "E11";
                            if (j == 6) temp.Cells[temp.RowCount - 1, j].Formula = "G11";
                            if (j == 8) temp.Cells[temp.RowCount - 1, j].Formula = "I11";
                            if (j == 10) temp.Cells[temp.RowCount - 1, j].Formula = "K11";
                            if (j == 11) temp.Cells[temp.RowCount - 1, j].Formula = "L11";
                        }
                    }
                    else
                    {
                        for (int j = 0; j < temp.ColumnCount; j++)
                        {
                            if (j == 4) temp.Cells[temp.RowCount - 1, j].Formula = "SUM(E11:E" + (temp.RowCount - 1) + ")";
                            if (j == 6) temp.Cells[temp.RowCount - 1, j].Formula = "SUM(G11:G" + (temp.RowCount - 1) + ")";
                            if (j == 8) temp.Cells[temp.RowCount - 1, j].Formula = "SUM(I11:I" + (temp.RowCount - 1) + ")";
                            if (j == 10) temp.Cells[temp.RowCount - 1, j].Formula = "SUM(K11:K" + (temp.RowCount - 1) + ")";
                            if (j == 11) temp.Cells[temp.RowCount - 1, j].Formula = "SUM(L11:L" + (temp.RowCount - 1) + ")";
                        }
                    }
                    break;
                }
            }
        }
        //删除
        private void tsbDeleteLine_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            if (fpSpread1.ActiveSheet == null)
            {
                return;
            }

            #region A105000 《纳税调整项目明细表》

            if ((int)fpSpread1.ActiveSheet.Tag == 541)
            {
                fpSpread1.StopCellEditing();
                FarPoint.Win.Spread.SheetView s = fpSpread1.ActiveSheet;
                // Sheet 541 never drops to 17 rows or fewer. It removes the row at RowCount - 11,
                // the same offset AddLine11 blanks after inserting.
                if (s.RowCount > 17)
                    s.RemoveRows(s.RowCount - 11, 1);
                else
                    MessageEx.ShowInfoMsg("最后一行不能删除！");
            }

            #endregion A105000 《纳税调整项目明细表》

            #region A600000 汇总纳税分支机构分配表

            if ((int)fpSpread1.ActiveSheet.Tag == 544)
            {
                fpSpread1.StopCellEditing();
                FarPoint.Win.Spread.SheetView s = fpSpread1.ActiveSheet;
                // Sheet 544 removes the row just above the totals row, where AddLineFPB inserts,
                // but never goes below 11 rows.
                if (s.RowCount > 11)
                    s.RemoveRows(s.RowCount - 2, 1);
                else
                    MessageEx.ShowInfoMsg("最后一行不能删除！");
            }

            #endregion A600000 汇总纳税分支机构分配表

            if ((int)fpSpread1.ActiveSheet.Tag == 536)
            {
                fpSpread1.StopCellEditing();
                FarPoint.Win.Spread.SheetView s = fpSpread1.ActiveSheet;
                // The dialog's two limits come from GetJianjieIndex: rows before the marker and
                // rows after it. For example, a return of 8 on a 14-row sheet gives maximums of (8
                // - 5) - 1 = 2 and (14 - 8) - 2 = 4.
                new frmTS_RowsDeleteSds()
                {
                    Owner = this,
                    nudRows1 = { Maximum = (GetJianjieIndex() - 5) - 1 },
                    nudRows2 = { Maximum = (s.RowCount - GetJianjieIndex()) - 2 },
                }.ShowDialog();
            }

            fpSpread1.StopCellEditing();
        }

        //打印
        private void tsbPrint_Click(object sender, EventArgs e)
        {
            FpSOperater.PrintFPActiveSheet(fpSpread1);
        }

        //选择
        private void tsbSelect_Click(object sender, EventArgs e)
        {
            // Rebuilds pubXMLFileLst from the database and lets the user choose reports in
            // frmTS_BB_SelEx. On OK it adopts the dialog's list and recreates the sheets; on
            // cancel the previous list object is put back.
            IList<TS_XMLFileInfoEx> currentSelXmlFileInfoLst = new List<TS_XMLFileInfoEx>();
            //选择报表
            frmTS_BB_SelEx frmSel = new frmTS_BB_SelEx(TS_SB_Date.YearString);

            // The old list is kept so that cancelling can restore it. LoadTS_XMLFileInfo fills the
            // new empty list assigned on the next line.
            IList<TS_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
            pubXMLFileLst = new List<TS_XMLFileInfoEx>();
            LoadTS_XMLFileInfo();
            frmSel.pubXMLFileInfoLst = pubXMLFileLst;
            frmSel.pubTS_SB_UISZDM = EnumTS_SB_UISZDM.分支机构_年报;
            if (frmSel.ShowDialog() == DialogResult.OK)
            {
                IList<TS_XMLFileInfoEx> lstSelTS_XMLFileInfoEx = frmSel.pubXMLFileInfoLst;
                for (int i = 0; i < lstSelTS_XMLFileInfoEx.Count; i++)
                {
                    if (!lstSelTS_XMLFileInfoEx[i].IsVisible)
                    {
                        continue;
                    }
                    for (int j = 0; j < pubXMLFileLst.Count; j++)
                    {
                        if (pubXMLFileLst[j].TS_BB_BXX.BJC == lstSelTS_XMLFileInfoEx[i].TS_BB_BXX.BJC)
                        {
                            if (!pubXMLFileLst[i].IsVisible)
                            {
                                currentSelXmlFileInfoLst.Add(lstSelTS_XMLFileInfoEx[i]);
                                break;
                            }
                        }
                    }
                }

                // From here on, the dialog's list object is the form state, and LoadSpreadSheetEx
                // rebuilds the sheets from it.
                pubXMLFileLst = lstSelTS_XMLFileInfoEx;
                //选择单表加载并生成spreadsheet 
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);
            }
            else
            {
                pubXMLFileLst = oldPubFileLst;
            }
        }
        /// <summary>
        /// Blanks every cell on the active sheet whose Tag text is "1". Cells with any other Tag,
        /// or none, keep their text.
        /// </summary>
        private void ClearData()
        {
            for (int i = 0; i < fpSpread1.ActiveSheet.RowCount; i++)
            {
                for (int j = 0; j < fpSpread1.ActiveSheet.ColumnCount; j++)
                {
                    if (fpSpread1.ActiveSheet.Cells[i, j].Tag != null)
                    {
                        if (fpSpread1.ActiveSheet.Cells[i, j].Tag.ToString() == "1")
                        {
                            fpSpread1.ActiveSheet.Cells[i, j].Text = "";
                        }
                    }
                }
            }
            // Moving the active cell one step down and right, then back, leaves the selection on
            // the cell it started from once the clearing is done.
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index + 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index + 1);
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index - 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index - 1);
        }

        #region A105000 《纳税调整项目明细表》

        /// <summary>
        /// Grows the detail area of the sheet tagged 541. The row is inserted at RowCount - 11, so
        /// the last 11 rows stay below it.
        /// </summary>
        private void AddLine11()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 541)
                {
                    FarPoint.Win.Spread.SheetView temp = fpSpread1.Sheets[i];
                    temp.AddRows(temp.RowCount - 11, 1);
                    // After the insert, the row below the new one is copied up into it (FarPoint
                    // CopyRange takes source row, target row, then sizes). The lower row is then
                    // blanked, so the empty row ends up at RowCount - 11 with the copied content
                    // above it.
                    temp.CopyRange(temp.RowCount - 11, 0, temp.RowCount - 12, 0, 1, temp.ColumnCount, false);
                    // The row numbers come from the row count; e.g. 18 rows gives 2 for the lower
                    // row and 1 for the row above it.
                    temp.Cells[temp.RowCount - 11, 0].Text = (temp.RowCount - 16).ToString();
                    temp.Cells[temp.RowCount - 12, 0].Text = (temp.RowCount - 17).ToString();
                    for (int j = 1; j < temp.ColumnCount; j++)
                    {
                        temp.Cells[temp.RowCount - 11, j].Text = "";
                    }

                    break;
                }
            }
        }

        #endregion A105000 《纳税调整项目明细表》

        #region A600005 间接抵免所需数据加载

        /// <summary>
        /// Returns one past the index of the row whose trimmed column-0 text is 间接抵免 on the sheet
        /// tagged 536. If that text is missing, rowIndex goes from 0 to 1 and the method throws, as
        /// it also does when the marker is above index 5. With no sheet tagged 536, the empty
        /// SheetView has no rows and the method throws too.
        /// </summary>
        private int GetJianjieIndex()
        {
            FarPoint.Win.Spread.SheetView SPZB = new FarPoint.Win.Spread.SheetView();
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 536)
                {
                    SPZB = fpSpread1.Sheets[i];
                }
            }

            int rowIndex = 0;
            string stemp = string.Empty;
            for (int i = 0; i < SPZB.Rows.Count; i++)
            {
                if (SPZB.Cells[i, 0].Text.Trim() == "间接抵免")
                {
                    rowIndex = i;
                    break;
                }
            }

            rowIndex += 1;
            if (rowIndex < 6)
            {
                throw new Exception("间接抵免");
            }
            return rowIndex;
        }

        /// <summary>
        /// Adds a row at the end of the block above the 间接抵免 marker on sheet 536. It copies the row
        /// above into the new row and blanks every column except 0, 6, 8, 10 and 14.
        /// </summary>
        public void AddLineZhijie()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 536)
                {
                    FarPoint.Win.Spread.SheetView ss1 = fpSpread1.Sheets[i];
                    // The new row goes in where the marker was, pushing the marker down. For
                    // example, a marker at index 7 gives a return of 8, the row goes in at 7 and
                    // the marker moves to 8.
                    ss1.AddRows(GetJianjieIndex() - 1, 1);
                    // GetJianjieIndex is evaluated again after the insert and now returns one
                    // more, 9 in the example above. The copy therefore goes from row 6 into the
                    // new row 7.
                    ss1.CopyRange(GetJianjieIndex() - 3, 0, GetJianjieIndex() - 2, 0, 1, ss1.ColumnCount, false);
                    for (int j = 0; j < ss1.ColumnCount; j++)
                    {
                        switch (j)
                        {
                            // Columns 0, 6, 8, 10 and 14 keep what was copied. All other columns
                            // of the new row are blanked.
                            case 0: case 6: case 8: case 10: case 14:
                                continue;
                        }
                        ss1.Cells[GetJianjieIndex() - 2, j].Text = "";
                    }
                }
            }
        }
        /// <summary>
        /// Inserts a row third from the end of sheet 536. The row below it is copied up and then
        /// blanked, except columns 0, 4, 5, 6, 8, 10, 14, 15 and 16. The emptied row ends up at
        /// RowCount - 3.
        /// </summary>
        public void AddLineJianjie()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 536)
                {
                    FarPoint.Win.Spread.SheetView ss1 = fpSpread1.Sheets[i];
                    ss1.AddRows(ss1.Rows.Count - 3, 1);
                    ss1.CopyRange(ss1.Rows.Count - 3, 0, ss1.Rows.Count - 4, 0, 1, ss1.ColumnCount, false);
                    for (int j = 0; j < ss1.ColumnCount; j++)
                    {
                        switch (j)
                        {case 0: case 4:case 5:case 6:case 8:case 10:
                            case 14:case 15:case 16:
                                continue;
                        }
                        ss1.Cells[ss1.Rows.Count - 3, j].Text = "";
                    }
                }
            }
        }

        public void DeleteLineZhijie()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 536)
                {
                    FarPoint.Win.Spread.SheetView ss1 = fpSpread1.Sheets[i];
                    // Removes the row just above the marker only while GetJianjieIndex() - 5 is
                    // greater than 1, i.e. while it returns 7 or more.
                    if (GetJianjieIndex() - 5 > 1)
                    {
                        ss1.RemoveRows(GetJianjieIndex() - 2, 1);
                    }
                }
            }
        }
        public void DeleteLineJianjie()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 536)
                {
                    FarPoint.Win.Spread.SheetView ss1 = fpSpread1.Sheets[i];
                    // Removes the row third from the end only while at least three rows follow the
                    // marker row.
                    if (ss1.RowCount - GetJianjieIndex() > 2)
                    {
                        ss1.RemoveRows(ss1.RowCount - 3, 1);
                    }
                }
            }
        }

        #endregion A600005 间接抵免所需数据加载

        #region SPREAD方法

        /// <summary>
        /// Gate for fpSpread1_ActiveSheetChanged. Tab clicks and code that wants a reload set it,
        /// and the handler clears it, so other sheet switches (such as the one in Save_SB_All's
        /// validation pass) do not reload data.
        /// </summary>
        bool bIsClickSheet = false;
        private void fpSpread1_SheetTabClick(object sender, FarPoint.Win.Spread.SheetTabClickEventArgs e)
        {
            bIsClickSheet = true;
        }


        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            if (fpSpread1.ActiveSheet == null)
            {
                return;
            }
            if (!bIsClickSheet)
            {
                return;
            }

            #region 按钮逻辑

            // The extract button shows only on sheet 543. The add-row and delete-row buttons show
            // only on sheet 544.
            if ((int)this.fpSpread1.ActiveSheet.Tag == 543)
            {
                this.tsbExtract.Visible = true;
            }
            else
            {
                this.tsbExtract.Visible = false;
            }



            if ((int)this.fpSpread1.ActiveSheet.Tag == 544)
            {
                this.tsbAddLine.Visible = true;
                this.tsbDeleteLine.Visible = true;
            }
            else
            {
                this.tsbAddLine.Visible = false;
                this.tsbDeleteLine.Visible = false;
            }

            #endregion 按钮逻辑

            // The flag is cleared before loading, so any ActiveSheetChanged raised while loading
            // returns at the check above.
            bIsClickSheet = false;
            // This runs before Load_SB_Data, which throws unless the report's IsLoadXML is already
            // true.
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);
            Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);
            TS_BB_TBSM.LoadTBSM(txtTBSM, (int)fpSpread1.ActiveSheet.Tag);
            string yyyy = TS_SB_Date.YearString;
            FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_UISZDM.企业所得税年度纳税申报表A类).ToString(), yyyy);

            // When report 530 has no header record for this year, LoadsdsNASQSJXml runs. It writes
            // only when the active sheet is tagged 530.
            Model.TS_BB_BSY bby
                = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh.ToString(), 530, TS_SB_Date.YearString);
            if (bby == null)
            {
                LoadsdsNASQSJXml();
            }
        }

        /// <summary>
        /// Turns Enter into a Tab keystroke sent with SendWait, so Enter moves to the next cell the
        /// way Tab does.
        /// </summary>
        private void fpSpread1_DialogKey(object sender, FarPoint.Win.Spread.DialogKeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.SendWait("{Tab}");
            }
        }

        private void tsbExtract_Click(object sender, EventArgs e)
        {
            string YYYYMM = TS_SB_Date.YearString;

            // Extraction works on whichever sheet is active. The extract button is visible only
            // when that sheet is 543.
            TS_SB_ExtractCheck.ExtractData(fpSpread1.ActiveSheet, YYYYMM);
        }

        #endregion SPREAD方法

        #region 编辑状态实现

        /// <summary>
        /// Implements IFormState with the same Get_IsEditing check that tsbDeclare_Click uses
        /// before declaring.
        /// </summary>
        public bool IsEditing()
        {
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }

        private void fpSpread1_EditChange(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
        {
            // Any edit on the active sheet marks its report as edited until a save clears it.
            // tsbFormula_Click also calls this with null arguments, so switching the formula
            // option counts as an unsaved change.
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, true);
        }

        #endregion 编辑状态实现

        private void fpSpread1_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            #region 间接使用
            // On sheet 536, a click in column 1 on rows 4 to RowCount - 3 opens
            // frmTS_BB_DM_Country for that cell; e.g. with 14 rows, that means rows 4 to 11.
            if ((int)fpSpread1.ActiveSheet.Tag == 536)
            {
                if (e.Column == 1 && (e.Row >= 4 && e.Row <= fpSpread1.ActiveSheet.RowCount - 3))
                {
                    new frmTS_BB_DM_Country(fpSpread1, e.Row, e.Column)
                    {
                        Owner = this
                    }.ShowDialog();
                }
            }
            #endregion 间接使用
        }

        /// <summary>
        /// Recomputes derived cells when editing starts, with one block each for sheets 533, 536
        /// and 541. tsbAddLine_Click also calls it directly after adding rows.
        /// </summary>
        private void fpSpread1_EditModeOn(object sender, EventArgs e)
        {
            #region 高企5%特别优惠计算表

            if ((int)fpSpread1.ActiveSheet.Tag == 533)
            {
                // The value in row 25, column 3 is the base for three caps: column 3 of row 26 may
                // be at most 14% of it, row 27 at most 2.5% and row 28 at most 2%. A larger value
                // is overwritten. For example, a base of 1000 caps row 26 at 140.
                decimal scfdjssdewad = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[25, 3].Text);

                //26行
                if (TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[26, 3].Text)
                    <= scfdjssdewad * 0.14M)
                {
                    fpSpread1.ActiveSheet.Cells[26, 3].Text = fpSpread1.ActiveSheet.Cells[26, 3].Text.ToString();
                }
                else
                {
                    fpSpread1.ActiveSheet.Cells[26, 3].Text = "0.00M";
                }
                // When column 2 is at least column 3, column 4 receives their difference; e.g. 500
                // and 140 give 360. Otherwise column 4 is locked. Rows 27, 28, 31 and 33 follow
                // the same rule.
                if (TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[26, 2].Text)
                        >= TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[26, 3].Text))
                {
                    fpSpread1.ActiveSheet.Cells[26, 4].Text = (TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[26, 2].Text) -
                        TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[26, 3].Text)).ToString();
                }
                else
                {
                    fpSpread1.ActiveSheet.Cells[26, 4].Locked = true;
                }

                //27行
                if (TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[27, 3].Text)
                    <= scfdjssdewad * 0.025M)
                {
                    fpSpread1.ActiveSheet.Cells[27, 3].Text = fpSpread1.ActiveSheet.Cells[27, 3].Text.ToString();
                }
                else
                {
                    fpSpread1.ActiveSheet.Cells[27, 3].Text = "0.00M";
                }
                if (TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[27, 2].Text)
                       >= TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[27, 3].Text))
                {
                    fpSpread1.ActiveSheet.Cells[27, 4].Text = (TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[27, 2].Text) -
                        TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[27, 3].Text)).ToString();
                }
                else
                {
                    fpSpread1.ActiveSheet.Cells[27, 4].Locked = true;
                }

                //28行
                if (TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[28, 3].Text)
                    <= scfdjssdewad * 0.02M)
                {
                    fpSpread1.ActiveSheet.Cells[28, 3].Text = fpSpread1.ActiveSheet.Cells[28, 3].Text.ToString();
                }
                else
                {
                    fpSpread1.ActiveSheet.Cells[28, 3].Text = "0.00M";
                }
                if (TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[28, 2].Text)
                       >= TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[28, 3].Text))
                {
                    fpSpread1.ActiveSheet.Cells[28, 4].Text = (TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[28, 2].Text) -
                        TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[28, 3].Text)).ToString();
                }
                else
                {
                    fpSpread1.ActiveSheet.Cells[28, 4].Locked = true;
                }

                //29行
                if (TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[29, 2].Text)
                       >= TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[29, 3].Text))
                {
                    fpSpread1.ActiveSheet.Cells[29, 4].Text = (TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[29, 2].Text) -
                    TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[29, 3].Text)).ToString();
                    fpSpread1.ActiveSheet.Cells[29, 5].Locked = true;
                }

                //31行
                if (TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[31, 2].Text)
                       >= TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[31, 3].Text))
                {

                    fpSpread1.ActiveSheet.Cells[31, 4].Text = (TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[31, 2].Text) -
                    TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[31, 3].Text)).ToString();
                }
                else
                {
                    fpSpread1.ActiveSheet.Cells[31, 4].Locked = true;
                    fpSpread1.ActiveSheet.Cells[31, 5].Locked = true;
                }

                //32行
                if (TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[32, 2].Text)
                       >= TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[32, 3].Text))
                {

                    fpSpread1.ActiveSheet.Cells[32, 4].Text = (TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[32, 2].Text) -
                    TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[32, 3].Text)).ToString();
                }
                else
                {
                    fpSpread1.ActiveSheet.Cells[32, 5].Text = (TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[32, 3].Text) -
                        TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[32, 2].Text)).ToString();
                }

                //33行
                if (TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[33, 2].Text)
                       >= TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[33, 3].Text))
                {
                    fpSpread1.ActiveSheet.Cells[33, 4].Text = (TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[33, 2].Text) -
                    TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[33, 3].Text)).ToString();
                }
                else
                {
                    fpSpread1.ActiveSheet.Cells[33, 4].Locked = true;
                    fpSpread1.ActiveSheet.Cells[33, 5].Locked = true;
                }

                //34行
                fpSpread1.ActiveSheet.Cells[34, 4].Text = fpSpread1.ActiveSheet.Cells[34, 2].Text.ToString();
                fpSpread1.ActiveSheet.Cells[34, 3].Locked = true;
                fpSpread1.ActiveSheet.Cells[34, 5].Locked = true;
            }

            #endregion 高企5%特别优惠计算表

            #region A600005 间接抵免本年抵免所得税款计算表

            if ((int)fpSpread1.ActiveSheet.Tag == 536)
            {
                // Runs over rows 4 to RowCount - 3 of sheet 536. Column 13 gets column 12 when
                // that is strictly smaller than column 11, otherwise column 11.
                for (int i = 4; i < fpSpread1.ActiveSheet.RowCount - 2; i++)
                {
                    if (TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 7].Text)
                        <= TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 6].Text) && TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 6].Text) <= 0.00M)
                    {
                        fpSpread1.ActiveSheet.Cells[i, 7].Text = "0.00M";
                    }
                    else
                    {
                        fpSpread1.ActiveSheet.Cells[i, 7].Text = fpSpread1.ActiveSheet.Cells[i, 7].Text.ToString();
                    }

                    if (TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 12].Text) < TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 11].Text))
                    {
                        fpSpread1.ActiveSheet.Cells[i, 13].Text = fpSpread1.ActiveSheet.Cells[i, 12].Text;
                    }
                    else
                    {
                        fpSpread1.ActiveSheet.Cells[i, 13].Text = fpSpread1.ActiveSheet.Cells[i, 11].Text;
                    }

                    if (TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 12].Text) - TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 13].Text) < 0.00M)
                    {
                        fpSpread1.ActiveSheet.Cells[i, 14].Text = "0.00M";
                    }
                    else
                    {
                        fpSpread1.ActiveSheet.Cells[i, 13].Text = (TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 12].Text) - TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 13].Text)).ToString();
                    }
                }
            }

            #endregion A600005 间接抵免本年抵免所得税款计算表

            #region A106000 企业所得税弥补亏损明细表

            if ((int)fpSpread1.ActiveSheet.Tag == 541)
            {
                int TotalRows = fpSpread1.ActiveSheet.RowCount;

                // With 17 rows or fewer, the last row's columns 2 to 7 point at A1 row 7 and
                // columns 8 to 16 at A1 row 9. Otherwise row RowCount - 10 gets a SUM from A1 row
                // 7 down to A1 row RowCount - 10; e.g. 18 rows puts SUM(C7:C8) at index 8.
                if (TotalRows <= 17)
                {
                    for (int i = 0; i < fpSpread1.ActiveSheet.ColumnCount; i++)
                    {
                        if (i == 2) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i].Formula = "C7";
                        if (i == 3) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i].Formula = "D7";
                        if (i == 4) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i].Formula = "E7";
                        if (i == 5) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i].Formula = "F7";
                        if (i == 6) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i].Formula = "G7";
                        if (i == 7) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i].Formula = "H7";
                        if (i == 8) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i].Formula = "I9";
                        if (i == 9) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i].Formula = "J9";
                        if (i == 10) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i].Formula = "K9";
                        if (i == 11) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i].Formula = "L9";
                        if (i == 12) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i].Formula = "M9";
                        if (i == 13) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i].Formula = "N9";
                        if (i == 14) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i].Formula = "O9";
                        if (i == 15) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i].Formula = "P9";
                        if (i == 16) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, i].Formula = "Q9";
                    }
                }
                else
                {
                    for (int i = 0; i < fpSpread1.ActiveSheet.ColumnCount; i++)
                    {
                        if (i == 2) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 10, i].Formula = "SUM(C7:C" + (fpSpread1.ActiveSheet.RowCount - 10).ToString() + ")";
                        if (i == 3) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 10, i].Formula = "SUM(D7:D" + (fpSpread1.ActiveSheet.RowCount - 10).ToString() + ")";
                        if (i == 4) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 10, i].Formula = "SUM(E7:E" + (fpSpread1.ActiveSheet.RowCount - 10).ToString() + ")";
                        if (i == 5) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 10, i].Formula = "SUM(F7:F" + (fpSpread1.ActiveSheet.RowCount - 10).ToString() + ")";
                        if (i == 6) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 10, i].Formula = "SUM(G7:G" + (fpSpread1.ActiveSheet.RowCount - 10).ToString() + ")";
                        if (i == 7) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 10, i].Formula = "SUM(H7:H" + (fpSpread1.ActiveSheet.RowCount - 10).ToString() + ")";
                        if (i == 8) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 10, i].Formula = "SUM(I7:I" + (fpSpread1.ActiveSheet.RowCount - 10).ToString() + ")";
                        if (i == 9) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 10, i].Formula = "SUM(J7:J" + (fpSpread1.ActiveSheet.RowCount - 10).ToString() + ")";
                        if (i == 10) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 10, i].Formula = "SUM(K7:K" + (fpSpread1.ActiveSheet.RowCount - 10).ToString() + ")";
                        if (i == 11) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 10, i].Formula = "SUM(L7:L" + (fpSpread1.ActiveSheet.RowCount - 10).ToString() + ")";
                        if (i == 12) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 10, i].Formula = "SUM(M7:M" + (fpSpread1.ActiveSheet.RowCount - 10).ToString() + ")";
                        if (i == 13) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 10, i].Formula = "SUM(N7:N" + (fpSpread1.ActiveSheet.RowCount - 10).ToString() + ")";
                        if (i == 14) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 10, i].Formula = "SUM(O7:O" + (fpSpread1.ActiveSheet.RowCount - 10).ToString() + ")";
                        if (i == 15) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 10, i].Formula = "SUM(P7:P" + (fpSpread1.ActiveSheet.RowCount - 10).ToString() + ")";
                        if (i == 16) fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 10, i].Formula = "SUM(Q7:Q" + (fpSpread1.ActiveSheet.RowCount - 10).ToString() + ")";
                    }
                }
            }

            #endregion A106000 企业所得税弥补亏损明细表
        }

        /// <summary>
        /// Activates every sheet the same way as Save_SB_All, so each report's data is loaded
        /// before the whole spreadsheet goes to Excel. Per-sheet errors are logged and skipped. Any
        /// other error aborts the export with a warning.
        /// </summary>
        private void tsbExport_Click(object sender, EventArgs e)
        {
            frmProgress frmPro = new frmProgress() { ProValue = 0, Text = "正在保存报表..." };
            try
            {
                frmPro.Show();
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    frmPro.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    frmPro.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].TS_BB_BXX.BJC);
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
                frmPro.Close();
            }
            catch (Exception ex)
            {
                frmPro.Close();
                Log.Error(ex);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
                return;
            }
            //导出可以单独出现，主要是查看数据
            FpSOperater.ExportToExcel(fpSpread1, Text);
        }

        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            // Checked means the lower panel is open. tsbDeclare_Click opens the panel and sets
            // Checked directly, without going through here.
            tsbTBSM.Checked = !tsbTBSM.Checked;
            scTBSM.Panel2Collapsed = !tsbTBSM.Checked;
        }

        private void tsbFormula_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            // Flipping Checked raises CheckedChanged, which writes and applies the new switch. The
            // EditChange call then marks the report as edited, so the change is kept only once it
            // is saved.
            tsbFormula.Checked = !tsbFormula.Checked;
            fpSpread1_EditChange(null, null);
        }

        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            // Stores the switch for the active sheet's report and applies it. SaveSheet1 and
            // SaveSheet2 read it back into SFGSJY through Get_FormulaEn. An active sheet is
            // required, because its Tag is read without a null check.
            FpSOperater.Write_FormulaEn(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag, tsbFormula.Checked);
            FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag);
            if (tsbFormula.Checked)
            {
                // Red text marks the switched-on state and black the switched-off state.
                tsbFormula.ForeColor = Color.Red;
            }
            else
            {
                tsbFormula.ForeColor = Color.Black;
            }
        }

        private void LoadsdsNASQSJXml()
        {
            XmlDocument doc = new XmlDocument();
            // With no resolver, external DTDs and entities referenced by the file are not fetched
            // during Load.
            doc.XmlResolver = null;
            // The file name is built from the taxpayer number and the year's start and end
            // strings, under TaxService\SQSJ in the program folder. A missing file leaves the
            // sheet unchanged.
            string path = Application.StartupPath + @"\TaxService\SQSJ\" +
                                 PublicInfo.Sys_Comp.NSRSBH.ToString() + "_SD_NA_" +
                                 TS_SB_Date.YearStartString + "_" + TS_SB_Date.YearEndString + ".xml";
            if (File.Exists(path))
            {
                doc.Load(path);
                switch ((int)fpSpread1.ActiveSheet.Tag)
                {
                    case 530:
                        // Reads the yjje attribute of the first child of the document's second
                        // child node into row 38, column 6. This happens only when the active
                        // sheet is 530.
                        fpSpread1.ActiveSheet.Cells[38, 6].Text = doc.ChildNodes[1].ChildNodes[0].Attributes["yjje"].Value.ToString();
                        break;
                }
            }
        }

        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Fills the unbound display columns after each binding. The name shows as BJC(BSM),
            // required reports get a √, and the saved column gets a √ or a red ×. The as-cast
            // expects TS_SB_SBReport items, which is what tsbDeclare_Click binds.
            for (int i = 0; i < dgvBXX.Rows.Count; i++)
            {
                TS_SB_SBReport temp = dgvBXX.Rows[i].DataBoundItem as TS_SB_SBReport;
                dgvBXX.Rows[i].Cells[colTS_BB_BXXBSM.Name].Value = string.Format("{0}({1})", temp.TS_BB_BXX.BJC, temp.TS_BB_BXX.BSM);
                if (temp.IsMust)
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "";
                }
                if (temp.IsSaved)
                {
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "×";
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Style.ForeColor = Color.Red;
                }
            }
        }

        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            FullScreenForm.FullUnFull(this, tsbFullScreen);
        }

        private void frmOD_SDS_NB_FZJG_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Escape runs the full-screen button's handler, so the key and the button go through
            // the same FullUnFull call.
            if (e.KeyCode == Keys.Escape)
            {
                tsbFullScreen_Click(null, null);
            }
        }

        private void fpSpread1_Change(object sender, FarPoint.Win.Spread.ChangeEventArgs e)
        {
            // On every sheet, an edit in row 36 resets column 3 or 4 to 0.000000 when its value
            // lies outside 0 to 1; e.g. 1.2 or -0.5 is replaced and 0.35 is kept.
            if (e.Row == 36)
            {
                if (TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[36, 3].Text) > 1 ||
                        TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[36, 3].Text) < 0)
                {
                    fpSpread1.ActiveSheet.Cells[36, 3].Text = "0.000000";
                }
                if (TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[36, 4].Text) > 1 ||
                         TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[36, 4].Text) < 0)
                {
                    fpSpread1.ActiveSheet.Cells[36, 4].Text = "0.000000";
                }
            }
        }

        #region ITS_SB_DeclareState 成员

        /// <summary>
        /// Implements ITS_SB_DeclareState by refreshing the declaration lock for the year with the
        /// same call tsbDeclare_Click makes after its dialog.
        /// </summary>
        public void UpdateSBState()
        {
            FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_UISZDM.企业所得税年度纳税申报表A类).ToString(),
                TS_SB_Date.YearString);
        }

        #endregion
    }
}
