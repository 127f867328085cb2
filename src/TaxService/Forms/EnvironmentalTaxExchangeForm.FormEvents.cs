/*
 * Saves the two environmental-tax collection sheets and handles the toolbar and spreadsheet events
 * of the exchange form. Each save follows the same path. It makes sure a TS_BB_BSY header exists
 * for the company's G3_djxh, the sheet id and the period strSQ, then reads it back to get BXH. It
 * builds one TS_DSSBB_MAIN row plus one detail row per grid row, and writes both lists keyed by
 * that BXH. The handlers share pubXMLFileLst, strSQ and the bIsClickSheet flag. A sheet's data is
 * loaded only when fpSpread1_ActiveSheetChanged runs while bIsClickSheet is true, so callers set
 * the flag first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using ModelPublicInfo = Pelbevio.eTax.Common.Model.PublicInfo;
using Spread = FarPoint.Win.Spread;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_HBS_CJB : Form, IFormState, ITS_SB_DeclareState
    {
        /// <summary>
        /// Saves the TS_HBS_10121024 sheet (表_噪声基础信息采集表). The passed sheet supplies only its Tag,
        /// which selects the formula flag in pubXMLFileLst; all cell data is read from
        /// fpSpread1.ActiveSheet.
        /// </summary>
        private void SaveTS_HBS_10121024(FarPoint.Win.Spread.SheetView sheet)
        {
            int sheetTagValue = (int)sheet.Tag;
            // A header is created only when none exists for this registration number, sheet id and
            // period, so repeated saves reuse one header and one BXH.
            if (Pelbevio.eTax.TaxService.BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(ModelPublicInfo.Sys_Comp.G3_djxh, (int)TS_HBS_BB.表_噪声基础信息采集表, strSQ) == null)
            {
                TS_BB_BSY sbBsy2 = new TS_BB_BSY()
                {
                    NSRSBH = ModelPublicInfo.Sys_Comp.NSRSBH,
                    BDH = (int)ClassLib.TS_HBS_BB.表_噪声基础信息采集表,
                    SSSQ = strSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = String.Empty,
                    JZSJ = String.Empty,
                    SFGSJY = ClassLib.FpSOperater.Get_FormulaEn(pubXMLFileLst, sheetTagValue),
                    DJXH = ModelPublicInfo.Sys_Comp.G3_djxh
                };
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(sbBsy2);
            }
            // The header is always read back, even right after Add, because the BXH used to key
            // every row below comes from the stored record.
            TS_BB_BSY sbBsy = Pelbevio.eTax.TaxService.BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(ModelPublicInfo.Sys_Comp.G3_djxh, (int)TS_HBS_BB.表_噪声基础信息采集表, strSQ);
            // If the header still cannot be read, nothing is saved, logged or refreshed.
            if (sbBsy == null)
            {
                return;
            }
            else
            {
                // An existing header also gets the current formula-enabled flag, so SFGSJY follows
                // the latest toolbar state on every save.
                sbBsy.SFGSJY = ClassLib.FpSOperater.Get_FormulaEn(pubXMLFileLst, sheetTagValue);
                Pelbevio.eTax.TaxService.BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(sbBsy);
                List<TS_DSSBB_MAIN> sbbMainLst = new List<TS_DSSBB_MAIN>();
                TS_DSSBB_MAIN sbbMain = new TS_DSSBB_MAIN();
                // Only one main row is built (lc = 1). It carries the fixed bdh for this sheet,
                // company identity, the industry code and the period bounds sq_q and sq_z; every
                // other field is blank or zero.
                sbbMain = new TS_DSSBB_MAIN
                {
                    bxh = sbBsy.BXH,
                    lc = 1,
                    bdh = 30088024,
                    glbm = ModelPublicInfo.Sys_Comp.NSRSBH.ToString(),
                    nsrsbh = ModelPublicInfo.Sys_Comp.NSRSBH.ToString(),
                    nsrmc = ModelPublicInfo.Sys_Comp.NSRMC.ToString(),
                    xmdm = "",
                    xmmc = "",
                    sqq = this.sq_q,
                    sqz = this.sq_z,
                    tbrq = "",
                    nsrlb = "",
                    zclx = "",
                    hy = ModelPublicInfo.Sys_Comp.HYDM,
                    sfzjlx = "",
                    sfzjmc = "",
                    sfzjhm = "",
                    lxr = "",
                    lxfs = "",
                    nsrdz = "",
                    xmdz = "",
                    yzbm = "",
                    khyh = "",
                    yhzh = "",
                    zgbm = "",
                    sfqswp = "",
                    ksmj = 0,
                    zyczmj = 0,
                    ysmj = 0,
                    ptysmj = 0,
                    fptysmj = 0,
                    qtysmj = 0,
                    sbclsl = 0,
                    sbcbsl = 0,
                    sgsl = 0,
                    sgjk = 0,
                    qccjlx = 0,
                    yslxzj = 0,
                    bsqr = "",
                    sqr = "",
                    bsqrdz = "",
                    smr = "",
                    bsry = "",
                    cwfzr = "",
                    fddbr = "",
                    fddbrlxdh = "",
                    dlr = "",
                    dlrsfzh = "",
                    dlrdz = "",
                    jbr = "",
                    jbrlxdh = "",
                    dlrgz = "",
                    slr = "",
                    slrq = "",
                    sljg = "",
                    bz = ""
                };
                // Commits any cell still in edit mode so the grid reads below see the typed value.
                fpSpread1.StopCellEditing();//停止编辑
                sbbMainLst.Add(sbbMain);

                List<TS_HBS_10121024> hbsInfoLst = new List<TS_HBS_10121024>();
                Spread.SheetView sheetView = fpSpread1.ActiveSheet;
                // Rows 0 to 3 are skipped, so data starts at row 4. LC counts from 1: row 4 gives
                // LC 1, row 5 gives LC 2. Every row down to RowCount - 1 is saved, including blank
                // ones.
                for (int i = 4; i <= sheetView.RowCount - 1; i++)
                {
                    TS_HBS_10121024 hbsInfo = new TS_HBS_10121024();
                    hbsInfo = new TS_HBS_10121024()
                    {
                        BXH = sbBsy.BXH,
                        LC = i - 3,
                        BH = sheetView.Cells[i, 0].Text.Trim(),
                        ZSYSYBH = sheetView.Cells[i, 1].Text.Trim(),
                        YL1 = sheetView.Cells[i, 2].Text.Trim(),
                        ZSLB = sheetView.Cells[i, 2].Tag.ToString(),
                        ZSYMC = sheetView.Cells[i, 3].Text.Trim(),
                        ZSYWZ = sheetView.Cells[i, 4].Text.Trim(),
                        GNQLX = sheetView.Cells[i, 5].Tag.ToString(),
                        YL2 = sheetView.Cells[i, 5].Text.Trim(),
                        SFZYCS = sheetView.Cells[i, 6].Text.Trim(),
                        ZXBZ = sheetView.Cells[i, 7].Text.Trim(),
                        BZXZ_ZY = sheetView.Cells[i, 8].Text.Trim(),
                        BZXZ_YJ = sheetView.Cells[i, 9].Text.Trim()
                    };
                    fpSpread1.StopCellEditing();//停止编辑
                    hbsInfoLst.Add(hbsInfo);
                }
                // Detail rows are written before the main row, and both calls are keyed by the
                // header's BXH.
                Pelbevio.eTax.TaxService.BLLFactory.BLLInstance.CreateTS_HBS_10121024().DeleteAddTran(sbBsy.BXH, hbsInfoLst);
                Pelbevio.eTax.TaxService.BLLFactory.BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(sbBsy.BXH, sbbMainLst);
                new PublicInfo().AddOprLog("信息采集-环保税-噪声基础信息采集表-保存数据");
                // Refreshes the report status shown in the spreadsheet for the period once both
                // writes return.
                FpSOperater.DisplayBBZT(fpSpread1, strSQ);
            }
        }

        /// <summary>
        /// Saves the TS_HBS_10121025 sheet (表_产排污系数基础信息采集表) along the same path as
        /// SaveTS_HBS_10121024, with its own sheet id, bdh and detail columns.
        /// </summary>
        private void SaveTS_HBS_10121025(FarPoint.Win.Spread.SheetView sheet)
        {
            int sheetTagValue = (int)sheet.Tag;
            if (Pelbevio.eTax.TaxService.BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(ModelPublicInfo.Sys_Comp.G3_djxh, (int)TS_HBS_BB.表_产排污系数基础信息采集表, strSQ) == null)
            {
                TS_BB_BSY sbBsy2 = new TS_BB_BSY()
                {
                    NSRSBH = ModelPublicInfo.Sys_Comp.NSRSBH,
                    BDH = (int)ClassLib.TS_HBS_BB.表_产排污系数基础信息采集表,
                    SSSQ = strSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = String.Empty,
                    JZSJ = String.Empty,
                    SFGSJY = ClassLib.FpSOperater.Get_FormulaEn(pubXMLFileLst, sheetTagValue),
                    DJXH = ModelPublicInfo.Sys_Comp.G3_djxh
                };
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(sbBsy2);
            }
            // The header is re-read so its stored BXH keys the main and detail rows; a null result
            // ends the save with nothing written.
            TS_BB_BSY sbBsy = Pelbevio.eTax.TaxService.BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(ModelPublicInfo.Sys_Comp.G3_djxh, (int)TS_HBS_BB.表_产排污系数基础信息采集表, strSQ);
            if (sbBsy == null)
            {
                return;
            }
            else
            {
                sbBsy.SFGSJY = ClassLib.FpSOperater.Get_FormulaEn(pubXMLFileLst, sheetTagValue);
                Pelbevio.eTax.TaxService.BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(sbBsy);
                List<TS_DSSBB_MAIN> sbbMainLst = new List<TS_DSSBB_MAIN>();
                TS_DSSBB_MAIN sbbMain = new TS_DSSBB_MAIN();
                // The single main row differs from the noise sheet's only in bdh.
                sbbMain = new TS_DSSBB_MAIN
                {
                    bxh = sbBsy.BXH,
                    lc = 1,
                    bdh = 30088025,
                    glbm = ModelPublicInfo.Sys_Comp.NSRSBH.ToString(),
                    nsrsbh = ModelPublicInfo.Sys_Comp.NSRSBH.ToString(),
                    nsrmc = ModelPublicInfo.Sys_Comp.NSRMC.ToString(),
                    xmdm = "",
                    xmmc = "",
                    sqq = this.sq_q,
                    sqz = this.sq_z,
                    tbrq = "",
                    nsrlb = "",
                    zclx = "",
                    hy = ModelPublicInfo.Sys_Comp.HYDM,
                    sfzjlx = "",
                    sfzjmc = "",
                    sfzjhm = "",
                    lxr = "",
                    lxfs = "",
                    nsrdz = "",
                    xmdz = "",
                    yzbm = "",
                    khyh = "",
                    yhzh = "",
                    zgbm = "",
                    sfqswp = "",
                    ksmj = 0,
                    zyczmj = 0,
                    ysmj = 0,
                    ptysmj = 0,
                    fptysmj = 0,
                    qtysmj = 0,
                    sbclsl = 0,
                    sbcbsl = 0,
                    sgsl = 0,
                    sgjk = 0,
                    qccjlx = 0,
                    yslxzj = 0,
                    bsqr = "",
                    sqr = "",
                    bsqrdz = "",
                    smr = "",
                    bsry = "",
                    cwfzr = "",
                    fddbr = "",
                    fddbrlxdh = "",
                    dlr = "",
                    dlrsfzh = "",
                    dlrdz = "",
                    jbr = "",
                    jbrlxdh = "",
                    dlrgz = "",
                    slr = "",
                    slrq = "",
                    sljg = "",
                    bz = ""
                };
                fpSpread1.StopCellEditing();//停止编辑
                sbbMainLst.Add(sbbMain);

                List<TS_HBS_10121025> hbsInfoLst = new List<TS_HBS_10121025>();
                Spread.SheetView sheetView = fpSpread1.ActiveSheet;
                // Rows from index 4 to the last are saved, including empty ones, in grid order.
                for (int i = 4; i <= sheetView.RowCount - 1; i++)
                {
                    TS_HBS_10121025 hbsInfo = new TS_HBS_10121025();
                    hbsInfo = new TS_HBS_10121025()
                    {
                        BXH = sbBsy.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 0].Text),
                        CPMC = sheetView.Cells[i, 1].Text.Trim(),
                        YLMC = sheetView.Cells[i, 2].Text.Trim(),
                        GYMC = sheetView.Cells[i, 3].Text.Trim(),
                        GMDJ = sheetView.Cells[i, 4].Text.Trim(),
                        YL1 = sheetView.Cells[i, 5].Text.Trim(),
                        ZSPM = sheetView.Cells[i, 5].Tag.ToString(),
                        YL2 = sheetView.Cells[i, 6].Text.Trim(),
                        ZSZM = sheetView.Cells[i, 6].Tag.ToString(),
                        JSJS = sheetView.Cells[i, 7].Text.Trim(),
                        WRWDW = sheetView.Cells[i, 8].Text.Trim(),
                        CWXS = TS_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 9].Text.Trim()),
                        MDJSMC = sheetView.Cells[i, 10].Text.Trim(),
                        PWXS = TS_DataConvert.GetDecimalFromCellText(sheetView.Cells[i, 11].Text.Trim()),
                    };
                    fpSpread1.StopCellEditing();//停止编辑
                    hbsInfoLst.Add(hbsInfo);
                }
                // As in the noise save, details are written first and then the main row, both
                // keyed by BXH.
                Pelbevio.eTax.TaxService.BLLFactory.BLLInstance.CreateTS_HBS_10121025().DeleteAddTran(sbBsy.BXH, hbsInfoLst);
                Pelbevio.eTax.TaxService.BLLFactory.BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(sbBsy.BXH, sbbMainLst);
                new PublicInfo().AddOprLog("信息采集-环保税-产排污系数基础信息采集表-保存数据");
                FpSOperater.DisplayBBZT(fpSpread1, strSQ);
            }
        }

        #region
        /// <summary>
        /// Adjusts the toolbar by module type before the form is shown. In 申报 mode the line,
        /// declare and feedback buttons are hidden; 信息采集 keeps them.
        /// </summary>
        private void frmOD_CW_SmallQY_Load(object sender, EventArgs e)
        {
            switch (ModuleType)
            {
                case EnumModuleType.信息采集:
                    break;
                case EnumModuleType.申报:
                    tsbAddLine.Visible = false;
                    tsbDeleteLine.Visible = false;
                    tsbDeclare.Visible = false;
                    tsbFeedback.Visible = false;
                    break;
                default:
                    break;
            }

            // Lets pending window messages run before the layout below is changed.
            Application.DoEvents();
            scTBSM.Panel2Collapsed = true;
            // Integer division runs first, so the splitter lands near two thirds of the height. A
            // height of 500 gives 500 / 3 = 166, times 2 = 332.
            scTBSM.SplitterDistance = scTBSM.Height / 3 * 2;
            dgvBXX.AutoGenerateColumns = false;
            dgvSHJG.AutoGenerateColumns = false;
            // Feedback is hidden here whatever the module type.
            tsbFeedback.Visible = false;

        }

        /// <summary>
        /// Order matters here. File info must be loaded before the sheets are built from it.
        /// </summary>
        private void frmOD_CW_XQY_Shown(object sender, EventArgs e)
        {
            LoadTS_XMLFileInfo();
            ClassLib.FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);
            // No tab click has happened yet, so the flag is set by hand and the change handler is
            // called directly to load the first sheet's data.
            this.bIsClickSheet = true;
            fpSpread1_ActiveSheetChanged(null, null);
        }

        /// <summary>
        /// Saves the active sheet in three steps: check, transfer, upload. Either of the first two
        /// returning false stops the save silently.
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();//停止编辑
            try
            {
                if (!Check_Data(fpSpread1.ActiveSheet))
                    return;

                #region 税款转成申报的XML表结构
                if (!Data_Transfer())
                    return;
                #endregion

                #region 数据上传
                Data_Uploading();
                // The editing flag is cleared only after upload returns without an exception, so a
                // failed save leaves the sheet marked unsaved.
                ClassLib.FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, false);
                #endregion
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
            }
            // The operation log entry is written whether the save succeeded, stopped early or
            // failed.
            new PublicInfo().AddOprLog("环保税-保存数据");
        }
        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();//停止编辑
            Save_SB_All();
        }

        /// <summary>
        /// Resets the active sheet after the edit-permission check and a confirmation. The noise
        /// collection sheet uses its own ClearDataNosise; every other sheet uses
        /// FpSOperater.ClearData.
        /// </summary>
        private void tsbClear_Click(object sender, EventArgs e)
        {
            if (!TS_SB_Declare.IfCanEditMsg((int)fpSpread1.ActiveSheet.Tag, strSQ))
            {
                return;
            }
            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
                fpSpread1.StopCellEditing();//停止编辑
                if ((int)fpSpread1.ActiveSheet.Tag == (int)ClassLib.TS_HBS_BB.表_噪声基础信息采集表)
                {
                    this.ClearDataNosise(fpSpread1.ActiveSheet);
                }
                else
                {
                    ClassLib.FpSOperater.ClearData(fpSpread1.ActiveSheet);
                }
            }
            fpSpread1_Change(null, null);
        }

        /// <summary>
        /// Refuses to declare while any sheet is flagged as edited. It then warns if no header
        /// exists for TS_YHS_BB.表_YHS21101001 in the current period.
        /// </summary>
        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            if (ClassLib.FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }

            TS_BB_BSY sbBSY = Pelbevio.eTax.TaxService.BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(ModelPublicInfo.Sys_Comp.G3_djxh, (int)TS_YHS_BB.表_YHS21101001, strSQ);
            if (sbBSY == null)
            {
                MessageEx.ShowWarnMsg("表间审核失败，原因：没有印花税申报信息！");
                return;
            }
        }

        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            frmTS_SB_Result frmR = new frmTS_SB_Result();
            frmR.ShowDialog();
        }

        private void tsbPrint_Click(object sender, EventArgs e)
        {
            ClassLib.FpSOperater.PrintFPActiveSheet(fpSpread1);

        }

        /// <summary>
        /// Lets the user choose which tables are shown. The current list is kept aside while a
        /// freshly loaded list is handed to the dialog.
        /// </summary>
        private void tsbSelect_Click(object sender, EventArgs e)
        {
            List<TS_XMLFileInfoEx> TS_XMLFileInfoExLst = new List<TS_XMLFileInfoEx>();
            frmTS_BB_SelEx selForm = new frmTS_BB_SelEx(this.strSQ);
            IList<TS_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
            pubXMLFileLst = new List<TS_XMLFileInfoEx>();
            LoadTS_XMLFileInfo();
            selForm.pubXMLFileInfoLst = pubXMLFileLst;
            selForm.pubTS_SB_UISZDM = EnumTS_SB_UISZDM.个体印花税界面设置代码;
            // On OK the dialog's list becomes pubXMLFileLst and the sheets are rebuilt from it. On
            // cancel the saved list is restored, so the fresh load is discarded.
            if (selForm.ShowDialog() == DialogResult.OK)
            {
                IList<TS_XMLFileInfoEx> selXMLFileInfo = selForm.pubXMLFileInfoLst;
                for (int i = 0; i < selXMLFileInfo.Count; i++)
                {
                    if (!selXMLFileInfo[i].IsVisible)
                        continue;
                    for (int j = 0; j < pubXMLFileLst.Count; j++)
                    {
                        if (pubXMLFileLst[j].TS_BB_BXX.BJC == selXMLFileInfo[i].TS_BB_BXX.BJC && pubXMLFileLst[i].IsVisible == false)
                        {
                            TS_XMLFileInfoExLst.Add(selXMLFileInfo[i]);
                            break;
                        }
                    }
                }
                pubXMLFileLst = selXMLFileInfo;
                ClassLib.FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);
            }
            else
            {
                pubXMLFileLst = oldPubFileLst;
            }
        }

        /// <summary>
        /// 清除标记为用户可编辑的单元格数据
        /// </summary>
        private void ClearData()
        {
            // Only cells whose Tag text is "1" are cleared; cells with a null Tag are skipped.
            for (int i = 0; i < fpSpread1.ActiveSheet.RowCount; i++)
            {
                for (int j = 0; j < fpSpread1.ActiveSheet.ColumnCount; j++)
                {
                    if (fpSpread1.ActiveSheet.Cells[i, j].Tag == null)
                        continue;
                    if (fpSpread1.ActiveSheet.Cells[i, j].Tag.ToString() == "1")
                        fpSpread1.ActiveSheet.Cells[i, j].Text = "";
                }
            }
            // Moves the active cell one row and one column forward, then back, so it ends on the
            // cell it started from.
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index + 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index + 1);
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index - 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index - 1);
        }
        /// <summary>
        /// Excel回车跳格
        /// </summary>
        private void fpSpread1_DialogKey(object sender, FarPoint.Win.Spread.DialogKeyEventArgs e)
        {
            // Turns Enter into a Tab keystroke. SendWait returns only after the Tab is processed,
            // so Enter moves to the next cell as Tab does.
            if (e.KeyData == Keys.Enter)
            {
                SendKeys.SendWait("{Tab}");
            }
        }

        /// <summary>
        /// 显示选定报表的数据
        /// </summary>
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            // Returns unless a tab click, or a caller imitating one, has set bIsClickSheet.
            // Programmatic sheet changes alone do not reload data.
            if (fpSpread1.ActiveSheet == null || !bIsClickSheet)//报表发生点击事件的时候才进行数据加载和初始化
            {
                return;
            }
            //如果是以下几张表，显示操作按钮区分处理
            if ((int)fpSpread1.ActiveSheet.Tag == (int)ClassLib.TS_HBS_BB.表_环保税申报_噪声排放环境保护税申报表
                || (int)fpSpread1.ActiveSheet.Tag == (int)ClassLib.TS_HBS_BB.表_环保税申报_噪声源强核定计算附表
                || (int)fpSpread1.ActiveSheet.Tag == (int)ClassLib.TS_HBS_BB.表_噪声基础信息采集表
                || (int)fpSpread1.ActiveSheet.Tag == (int)ClassLib.TS_HBS_BB.表_产排污系数基础信息采集表)
            {
                tsbAddLine.Visible = true;
                tsbDeleteLine.Visible = true;
            }
            else
            {
                tsbAddLine.Visible = false;
                tsbDeleteLine.Visible = false;
            }
            if ((int)fpSpread1.ActiveSheet.Tag == (int)ClassLib.TS_HBS_BB.表_环保税申报_噪声排放环境保护税申报表
               || (int)fpSpread1.ActiveSheet.Tag == (int)ClassLib.TS_HBS_BB.表_环保税申报_噪声源强核定计算附表)
            {
                tsbExchange.Visible = true;
            }
            else
            {
                tsbExchange.Visible = false;
            }
            if ((int)fpSpread1.ActiveSheet.Tag == (int)ClassLib.TS_HBS_BB.表_环保税申报_噪声排放环境保护税申报表)
            {
                tsbExport.Visible = true;
            }
            else
            {
                tsbExport.Visible = false;
            }
            // The flag is cleared before loading, so any further ActiveSheetChanged before the
            // next tab click returns at once.
            this.bIsClickSheet = false;
            // Loads the sheet layout first, then its saved data for the period, then the filling
            // instructions for the same Tag.
            ClassLib.FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);
            Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);

            //加载当前填报说明
            ClassLib.TS_BB_TBSM.LoadTBSM(txtTBSM, (int)fpSpread1.ActiveSheet.Tag);

        }

        /// <summary>
        /// 更换表格时，更换"填报说明"文本
        /// </summary>
        private void fpSpread1_SheetTabClick(object sender, FarPoint.Win.Spread.SheetTabClickEventArgs e)
        {
            // Only arms the flag; the data itself is loaded by fpSpread1_ActiveSheetChanged when
            // the active sheet changes.
            this.bIsClickSheet = true;
        }


        /// <summary>
        /// Sheet是否修改过
        /// </summary>
        /// <returns></returns>
        public bool IsEditing()
        {
            return ClassLib.FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }
        /// <summary>
        /// 单元格内容改变事件
        /// </summary>
        private void fpSpread1_EditChange(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
        {
            // Marks the active sheet's entry in pubXMLFileLst as edited. tsbSave clears the mark
            // after uploading, and tsbDeclare and IsEditing read it.
            ClassLib.FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, true);
        }

        /// <summary>
        /// 保存为excel文件
        /// </summary>
        private void tsbExport_Click(object sender, EventArgs e)
        {
            frmProgress frmP = new frmProgress();
            frmP.ProValue = 0;
            frmP.Text = "正在保存报表...";

            try
            {
                frmP.Show();
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Progress is integer percent of sheets started. Four sheets give 0, 25, 50,
                    // 75; it never shows 100 before closing.
                    frmP.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    // pubXMLFileLst is indexed with the same i as fpSpread1.Sheets, so both must
                    // list the tables in the same order and number.
                    frmP.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].TS_BB_BXX.BJC);

                    try
                    {
                        // Arming the flag, switching the sheet, then calling the change handler
                        // imitates a tab click, so the sheet's data loads. A failure on one sheet
                        // is logged and the loop goes on.
                        this.fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        this.fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception em)
                    {
                        Log.Error(em);
                    }
                }
                frmP.Close();
            }
            catch (Exception em)
            {
                // A failure outside the per-sheet steps closes progress, warns and skips the
                // export.
                frmP.Close();
                Log.Error(em);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
                return;
            }
            // The workbook is saved under the form's title, with the last sheet left active.
            FpSOperater.ExportToExcel(fpSpread1, this.Text);
        }

        /// <summary>
        /// 启用公式链接
        /// </summary>
        private void fpSpread1_Change(object sender, FarPoint.Win.Spread.ChangeEventArgs e)
        {
            if (!tsbFormula.Checked)
                return;
        }

        /// <summary>
        /// 填报说明
        /// </summary>
        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            // Toggles the check state and shows the instructions panel only while checked.
            tsbTBSM.Checked = !tsbTBSM.Checked;
            scTBSM.Panel2Collapsed = !tsbTBSM.Checked;
        }
        /// <summary>
        /// 启用公式
        /// </summary>
        private void tsbFormula_Click(object sender, EventArgs e)
        {
            // Commits the pending edit before the formula mode changes. Toggling Checked raises
            // tsbFormula_CheckedChanged, which applies the new state.
            fpSpread1.StopCellEditing();//停止编辑
            tsbFormula.Checked = !tsbFormula.Checked;
        }
        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            // The flag is stored in pubXMLFileLst for the active sheet before EnableFormula reads
            // it. The same stored flag later becomes SFGSJY when a sheet is saved.
            ClassLib.FpSOperater.Write_FormulaEn(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag, tsbFormula.Checked);
            ClassLib.FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag);

            // Red marks formulas as enabled, black as disabled.
            if (tsbFormula.Checked)
                tsbFormula.ForeColor = System.Drawing.Color.Red;
            else
                tsbFormula.ForeColor = System.Drawing.Color.Black;
        }
        #endregion

        #region
        /// <summary>
        /// Lets the user pick an .xls file and opens it read-only with NPOI's HSSF reader, taking
        /// the first worksheet.
        /// </summary>
        private void ExcelImport()
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "Excel 文件(*.xls)|*.xls";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                System.IO.FileStream fs = new System.IO.FileStream(openFileDialog1.FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                NPOI.HSSF.UserModel.HSSFWorkbook hsswk = new NPOI.HSSF.UserModel.HSSFWorkbook(fs);
                NPOI.HSSF.UserModel.HSSFSheet sheet = (NPOI.HSSF.UserModel.HSSFSheet)hsswk.GetSheetAt(0);
            }
        }
        #endregion
    }
}
