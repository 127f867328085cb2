/*
 * Saves the vehicle and vessel detail sheets of the vehicle and vessel tax form and handles its
 * window, toolbar and spreadsheet events. Saving goes from tsbSave_Click, which commits the cell
 * edit and runs Check_Data, to a SaveSheetN method chosen by the active sheet's Tag. That method
 * finds or creates a status row, then stores one header row and the detail rows under the status
 * row's BXH. The handlers share pubXMLFileLst, strSQ and the bIsClickSheet flag, which
 * fpSpread1_ActiveSheetChanged requires before it reloads a sheet. The Shown handler, tab clicks
 * and the export loop set that flag. Declaring and sheet changes relock the sheet, and a red cell
 * [0,0] disables declare, save and Excel import.
 */
#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;
using TS_BB_TBSM = Pelbevio.eTax.TaxService.ClassLib.TS_BB_TBSM;

#endregion

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_CCSDKDJ : Form, IFormState, ITS_SB_DeclareState
    {
        #region 车船税税源明细表（车辆）（21401002）保存

        /// <summary>
        ///     车船税税源明细表（车辆）（21401002）
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveSheet3(SheetView sheet)
        {
            //首先保存“报表状态”表
            int iKey = (Int32)sheet.Tag;
            int strCWKJZDZBBBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            // The status row is looked up and stored under the month string, while bbq (the year
            // string) is used only by DisplayBBZT at the end.
            string strSSSQQ = TS_SB_Date.MonthString;
            string bbq = null;
            bbq = TS_SB_Date.YearString;
            //判断是否已有数据
            TS_BB_BSY bbzt = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21401002, strSSSQQ);
            // bbztNew sets no BXH, so after Add the row is read back to get the BXH that the
            // header and detail rows below are keyed by.
            if (bbzt == null)
            {
                var bbztNew = new TS_BB_BSY
                              {
                                  NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                                  BDH = 21401002,
                                  SSSQ = strSSSQQ,
                                  LRSJ = DateTime.Now,
                                  QSSJ = string.Empty,
                                  JZSJ = string.Empty,
                                  SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iKey),
                                  DJXH = PublicInfo.Sys_Comp.G3_djxh
                              };
                BLLInstance.CreateTS_BB_BSY().Add(bbztNew);
                bbzt = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21401002, strSSSQQ);
            }

            // If the read-back still finds no row, nothing is saved, yet tsbSave_Click still goes
            // on to show its success message.
            if (bbzt == null)
            {
                return;
            }

            // The value from Get_FormulaEn for this sheet's Tag is written again on every save, so
            // an existing status row gets the current value as well.
            bbzt.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iKey);
            BLLInstance.CreateTS_BB_BSY().Update(bbzt);

            var drTS_CCS_21401002 = new List<TS_CCS_21401002>();
            // The top three rows are headings. Data starts at row 3 (i + 2 with i from 1) and the
            // loop runs RowCount - 3 times, so a sheet of 8 rows gives lc 1 to 5 from rows 3 to 7.
            // Column 0 is never read.
            for (int i = 1; i <= sheet.RowCount - 3; i++)
            {
                var sb_21401002 = new TS_CCS_21401002();
                // Columns 3, 7 and 8 are read through Value and trimmed. Columns 9 to 11 go
                // through GetDecimalFromCellText, and the remaining columns are stored as their
                // cell text. lc is the 1-based line number.
                sb_21401002 = new TS_CCS_21401002
                              {
                                  bxh = bbzt.BXH,
                                  lc = i,
                                  hphm = sheet.Cells[i + 2, 1].Text,
                                  clsbh = sheet.Cells[i + 2, 2].Text,
                                  cllx = sheet.Cells[i + 2, 3].Value.ToString().Trim(),
                                  ppxh = sheet.Cells[i + 2, 4].Text,
                                  fdjhm = sheet.Cells[i + 2, 5].Text,
                                  djrq = sheet.Cells[i + 2, 6].Text,
                                  syxz = sheet.Cells[i + 2, 7].Value.ToString().Trim(),
                                  rlzl = sheet.Cells[i + 2, 8].Value.ToString().Trim(),
                                  pql = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 2, 9].Text),
                                  hdzk = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 2, 10].Text),
                                  zbzl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 2, 11].Text)
                              };

                fpSpread1.StopCellEditing();
                drTS_CCS_21401002.Add(sb_21401002);
            }

            var sbMain = new List<TS_DSSBB_MAIN>();
            TS_DSSBB_MAIN sMain = new TS_DSSBB_MAIN();
            // A single header row with lc 1 is built for form 21401002. Both period fields hold
            // the month string, and the fill date is written as yyyyMMdd text. sbclsl is the
            // active sheet's row count minus 3, which matches the detail loop's count when this
            // sheet is the active one, and the vessel count stays 0.
            sMain = new TS_DSSBB_MAIN
                    {
                        bxh = bbzt.BXH,
                        lc = 1,
                        bdh = 21401002,
                        glbm = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                        nsrsbh = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                        nsrmc = PublicInfo.Sys_Comp.NSRMC.ToString(),
                        xmdm = "",
                        xmmc = "",
                        sqq = strSSSQQ,
                        sqz = strSSSQQ,
                        tbrq = DateTime.Now.ToString("yyyyMMdd"),
                        nsrlb = "",
                        zclx = "",
                        hy = "",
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
                        sbclsl = fpSpread1.ActiveSheet.RowCount - 3,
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
            fpSpread1.StopCellEditing();
            sbMain.Add(sMain);

            // Both lists go out with the same BXH, the header list first and then the vehicle
            // detail rows.
            BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(bbzt.BXH, sbMain);
            BLLInstance.CreateTS_CCS_21401002().DeleteAddTran(bbzt.BXH, drTS_CCS_21401002);

            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("信息采集-车船税税源明细表（车辆）-保存数据");

            // Only this final status display uses the year string, while everything stored above
            // uses the month string.
            FpSOperater.DisplayBBZT(fpSpread1, bbq);
        }

        /// <summary>
        ///     保存船舶
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveSheet4(SheetView sheet)
        {
            //首先保存“报表状态”表
            int iKey = (Int32)sheet.Tag;

            int strCWKJZDZBBBZ = PublicInfo.Sys_Comp.CW_YJNBZ;

            string bbq = null;
            // strSSSQQ holds the month-span string. The status lookup, the new status row and the
            // header all use strSSSQQ2, the month string.
            string strSSSQQ = TS_SB_Date.MonthSpanString; //综合查询查询报表状态使用
            string strSSSQQ2 = TS_SB_Date.MonthString;
            bbq = TS_SB_Date.YearString;
            //判断是否已有数据
            TS_BB_BSY bbzt = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21401003, strSSSQQ2);
            // This mirrors the vehicle save for form 21401003: a missing status row is added and
            // read back so that bbzt carries its BXH.
            if (bbzt == null)
            {
                var bbztNew = new TS_BB_BSY
                              {
                                  NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                                  BDH = 21401003,
                                  SSSQ = strSSSQQ2,
                                  LRSJ = DateTime.Now,
                                  QSSJ = string.Empty,
                                  JZSJ = string.Empty,
                                  SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iKey),
                                  DJXH = PublicInfo.Sys_Comp.G3_djxh
                              };

                BLLInstance.CreateTS_BB_BSY().Add(bbztNew);

                bbzt = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21401003, strSSSQQ2);
            }

            // When the read-back finds no status row, nothing is saved.
            if (bbzt == null)
            {
                return;
            }


            bbzt.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iKey);
            BLLInstance.CreateTS_BB_BSY().Update(bbzt);


            var drTS_CCS_21401003 = new List<TS_CCS_21401003>();
            // The vessel sheet has four heading rows. Data starts at row 4 (i + 3) and the loop
            // runs RowCount - 4 times, so 10 rows give lc 1 to 6 from rows 4 to 9.
            for (int i = 1; i <= sheet.RowCount - 4; i++)
            {
                var sb_21401003 = new TS_CCS_21401003();
                // Only column 3 is read through Value, and columns 11 to 13 are converted to
                // decimals. Dates and other fields are kept as cell text.
                sb_21401003 = new TS_CCS_21401003
                              {
                                  bxh = bbzt.BXH,
                                  lc = i,
                                  cbdjh = sheet.Cells[i + 3, 1].Text,
                                  cbsbh = sheet.Cells[i + 3, 2].Text,
                                  cbzl = sheet.Cells[i + 3, 3].Value.ToString().Trim(),
                                  zwcm = sheet.Cells[i + 3, 4].Text,
                                  ccdjhm = sheet.Cells[i + 3, 5].Text,
                                  cjg = sheet.Cells[i + 3, 6].Text,
                                  fzrq = sheet.Cells[i + 3, 7].Text,
                                  qdrq = sheet.Cells[i + 3, 8].Text,
                                  jcrq = sheet.Cells[i + 3, 9].Text,
                                  zjzl = sheet.Cells[i + 3, 10].Text,
                                  jdw = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 3, 11].Text),
                                  zjgl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 3, 12].Text),
                                  cscd = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 3, 13].Text)
                              };

                fpSpread1.StopCellEditing();
                drTS_CCS_21401003.Add(sb_21401003);
            }

            var sbMain = new List<TS_DSSBB_MAIN>();
            TS_DSSBB_MAIN sMain = new TS_DSSBB_MAIN();
            // This header differs from the vehicle header in bdh and in the counts: sbcbsl is the
            // active sheet's row count minus 4 and sbclsl is 0.
            sMain = new TS_DSSBB_MAIN
                    {
                        bxh = bbzt.BXH,
                        lc = 1,
                        bdh = 21401003,
                        glbm = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                        nsrsbh = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                        nsrmc = PublicInfo.Sys_Comp.NSRMC.ToString(),
                        xmdm = "",
                        xmmc = "",
                        sqq = strSSSQQ2,
                        sqz = strSSSQQ2,
                        tbrq = DateTime.Now.ToString("yyyyMMdd"),
                        nsrlb = "",
                        zclx = "",
                        hy = "",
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
                        sbcbsl = fpSpread1.ActiveSheet.RowCount - 4,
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
            fpSpread1.StopCellEditing();
            sbMain.Add(sMain);


            // The header and vessel detail rows are passed with the same BXH, header first.
            BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(bbzt.BXH, sbMain);
            BLLInstance.CreateTS_CCS_21401003().DeleteAddTran(bbzt.BXH, drTS_CCS_21401003);

            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("信息采集-车船税税源明细表（船舶）-保存数据");

            FpSOperater.DisplayBBZT(fpSpread1, bbq);
        }

        #endregion

        #region 窗口事件

        private void frmOD_CW_SmallQY_Load(object sender, EventArgs e)
        {
            // For the SUBORDINATE module the line-editing, declare and feedback buttons are
            // hidden. The feedback button is hidden below for every module anyway.
            switch (ModuleType)
            {
                    //集团子公司纳税申报表模块
                case EnumModuleType.SUBORDINATE:
                    tsbAddLine.Visible = false;
                    tsbDeleteLine.Visible = false;
                    tsbDeclare.Visible = false;
                    tsbFeedback.Visible = false;
                    break;
                default:
                    break;
            }

            // Pending window messages are processed before the splitter is sized.
            Application.DoEvents();

            scTBSM.Panel2Collapsed = true;
            // Integer division runs first, so a height of 600 gives 200 * 2 = 400, and 601 also
            // gives 400.
            scTBSM.SplitterDistance = scTBSM.Height / 3 * 2;
            // With column generation off, only the grids' predefined columns show when
            // tsbDeclare_Click binds lists to them.
            dgvBXX.AutoGenerateColumns = false;
            dgvSHJG.AutoGenerateColumns = false;

            tsbFeedback.Visible = false;
        }

        //窗口加载完成后事件。
        private void frmOD_CW_XQY_Shown(object sender, EventArgs e)
        {
            // Sheet info must be loaded before the spreadsheet is built from it. bIsClickSheet is
            // then set so that the direct call to fpSpread1_ActiveSheetChanged passes its guard
            // and loads the first sheet's data.
            LoadTS_XMLFileInfo();
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);

            bIsClickSheet = true;
            fpSpread1_ActiveSheetChanged(null, null);

            // The hint about switching report category is shown only when QYDM equals 22.
            if (PublicInfo.Sys_Comp.QYDM == 22)
            {
                MessageEx.ShowInfoMsg("友情提示：\r\n如果需要切换财务报表类别，请关闭所有打开的报表后，打开“网上申报设置-税种税期设置”，进行操作。");
            }
        }

        #endregion

        #region Handle Toolbar Event

        private void tsbSave_Click(object sender, EventArgs e)
        {
            // Ending the edit first commits a value still in the cell editor, so Check_Data and
            // the save both read it.
            fpSpread1.StopCellEditing();

            try
            {
                // A failed check returns straight away, so neither the success message nor the
                // operation log after the catch is written.
                if (!Check_Data(fpSpread1.ActiveSheet))
                {
                    return;
                }

                // Each Tag is tested on its own. A sheet with any other Tag saves nothing but
                // still gets the success message and has its editing flag cleared.
                if ((int)fpSpread1.ActiveSheet.Tag == 21402001)
                {
                    SaveSheet1(fpSpread1.ActiveSheet);
                }

                if ((int)fpSpread1.ActiveSheet.Tag == 21401001)
                {
                    SaveSheet2(fpSpread1.ActiveSheet);
                }

                if ((int)fpSpread1.ActiveSheet.Tag == 21401002)
                {
                    SaveSheet3(fpSpread1.ActiveSheet);
                }

                if ((int)fpSpread1.ActiveSheet.Tag == 21401003)
                {
                    SaveSheet4(fpSpread1.ActiveSheet);
                }

                MessageEx.ShowOkMsg("保存成功！");
                // The editing flag is cleared only when no exception was thrown. After an
                // exception the catch logs and warns, and the flag stays as it was.
                FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, false);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
            }
            // This log line runs after both a successful save and a caught failure.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("信息采集-车船税-保存数据");
        }

        /// <summary>
        ///     保存所有表格。
        /// </summary>
        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            // Save_SB_All runs only after the open cell edit is committed, so it sees the latest
            // value.
            Save_SB_All();
        }

        private void tsbClear_Click(object sender, EventArgs e)
        {
            //判断税款所属时期，决定重填操作是否可进行

            string bbq = string.Empty;
            bbq = TS_SB_Date.YearString;
            // Editing permission is checked with the active sheet's Tag and the year string, and a
            // refusal leaves the sheet untouched.
            if (!TS_SB_Declare.IfCanEditMsg((int)fpSpread1.ActiveSheet.Tag, bbq))
            {
                return;
            }

            // The sheet is cleared only when the user confirms with OK. fpSpread1_Change runs
            // either way, so the summary routines run again when the formula toggle is on.
            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
                fpSpread1.StopCellEditing();
                FpSOperater.ClearData(fpSpread1.ActiveSheet);
            }
            fpSpread1_Change(null, null);
        }

        #endregion

        #region 申报验证

        //申报验证，同时关闭除申报外的功能 
        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            // Declaring is refused while Get_IsEditing reports unsaved data for the loaded sheets.
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }

            //增加对代征信息的判断
            TS_BB_BSY model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh,21402001, strSQ);
            // A status row for form 21402001 in period strSQ must exist. Without it the
            // cross-sheet check fails with a warning and no dialog opens.
            if (model == null)
            {
                MessageEx.ShowWarnMsg("表间审核失败，原因：没有车船税代扣代缴信息！");
                return;
            }

            // The declare dialog is modal for CCS_DKDJ, and its LstReport and LstResult are read
            // only after it closes.
            var frmSBReport = new frmTS_SB_Declare();
            frmSBReport.EnumTS_SB_SZ = EnumTS_SB_SZLB.CCS_DKDJ;

            frmSBReport.ShowDialog();

            // Reports marked IsMust but not saved go to dgvBXX, and the check results go to
            // dgvSHJG. When both lists have entries, the results tab is selected last and stays in
            // front.
            List<TS_SB_SBReport> lstMustNotSelfDeclare = (
                                                             from q in frmSBReport.LstReport
                                                             where
                                                                 q.IsSaved == false &&
                                                                 q.IsMust
                                                             select q).ToList();

            if (lstMustNotSelfDeclare.Count > 0)
            {
                dgvBXX.DataSource = lstMustNotSelfDeclare;
                tcInfo.SelectedTab = tpBXX;
            }

            if (frmSBReport.LstResult.Count > 0)
            {
                dgvSHJG.DataSource = frmSBReport.LstResult;
                tcInfo.SelectedTab = tpSHJG;
            }

            if (lstMustNotSelfDeclare.Count > 0 || frmSBReport.LstResult.Count > 0)
            {
                // The instructions panel is expanded and its toggle is checked together, so the
                // toggle stays in step with the panel as tsbTBSM_Click expects.
                scTBSM.Panel2Collapsed = false;
                tsbTBSM.Checked = true;
            }

            // The sheet is relocked for this tax kind and period. The code then reads a red
            // foreground in cell [0,0] as the signal to disable declare, save and Excel import.
            FpSOperater.DeclareLocked(this.fpSpread1, ((int)EnumTS_SB_SZLB.CCS_DKDJ).ToString(), strSQ);

            if (fpSpread1.ActiveSheet.Cells[0, 0].ForeColor == Color.Red)
            {
                tsbDeclare.Enabled = false;
                tsbSave.Enabled = false;
                tsbExcelImport.Enabled = false;
            }
        }

        //申报结果反馈
        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            var frmFeedBack = new frmTS_SB_Result();
            frmFeedBack.ShowDialog();
        }

        #endregion Handle Toolbar Event

        private void tsbPrint_Click(object sender, EventArgs e)
        {
            FpSOperater.PrintFPActiveSheet(fpSpread1);
        }

        private void tsbSelect_Click(object sender, EventArgs e)
        {
            string strBBQ = string.Empty;
            strBBQ = TS_SB_Date.MonthString;
            // The selection dialog gets the month string as its period.
            var frmSelect = new frmTS_BB_SelEx(strBBQ);
            // The current list is kept aside while a fresh one is loaded for the dialog. On OK the
            // dialog's list replaces it and the spreadsheet is rebuilt; on cancel the old list is
            // restored, so nothing changes.
            IList<TS_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
            pubXMLFileLst = new List<TS_XMLFileInfoEx>();
            LoadTS_XMLFileInfo();
            frmSelect.pubXMLFileInfoLst = pubXMLFileLst;
            frmSelect.pubTS_SB_UISZDM = EnumTS_SB_UISZDM.TSXXCJ_YHXX_CCS;
            if (frmSelect.ShowDialog() == DialogResult.OK)
            {
                IList<TS_XMLFileInfoEx> xmlFileInfoLst = frmSelect.pubXMLFileInfoLst;

                pubXMLFileLst = xmlFileInfoLst;
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);
            }
            else
            {
                pubXMLFileLst = oldPubFileLst;
            }
        }

        /// <summary>
        ///     清除当前报表表格数据。
        /// </summary>
        private void ClearData()
        {
            // Only cells whose Tag text is "1" are emptied, and cells with no Tag or any other Tag
            // keep their contents.
            for (int i = 0; i < fpSpread1.ActiveSheet.RowCount; i++)
            {
                for (int j = 0; j < fpSpread1.ActiveSheet.ColumnCount; j++)
                {
                    if (fpSpread1.ActiveSheet.Cells[i, j].Tag == null)
                    {
                        continue;
                    }
                    if (fpSpread1.ActiveSheet.Cells[i, j].Tag.ToString() != "1")
                    {
                        continue;
                    }
                    fpSpread1.ActiveSheet.Cells[i, j].Text = "";
                }
            }

            //解决重填后，最后一列的表格无法填写的问题。
            //采用重新定位一次表格行列的方法解决该问题。
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index + 1,
                                                fpSpread1.ActiveSheet.ActiveCell.Column.Index + 1);
            // This call subtracts the offset added by the call above, so the active cell ends
            // where it began.
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index - 1,
                                                fpSpread1.ActiveSheet.ActiveCell.Column.Index - 1);
        }

        private void fpSpread1_DialogKey(object sender, DialogKeyEventArgs e)
        {
            // Enter is turned into a Tab keystroke, so pressing Enter moves on to the next cell
            // the way Tab does.
            if (e.KeyData == Keys.Enter)
            {
                SendKeys.SendWait("{Tab}");
            }
        }


        #region IFormState 成员

        //编辑标志是否为真
        public bool IsEditing()
        {
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }

        /// <summary>
        /// 申报状态改变后重新锁定表单
        /// </summary>
        public void UpdateSBState()
        {
            // Relocking uses the same tax kind and strSQ as after declaring, but here cell [0,0]
            // is not checked afterwards to disable buttons.
            FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.CCS_DKDJ).ToString(), strSQ);
        }

        #endregion

        #region 编辑事件

        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            // Work happens only while bIsClickSheet is set. The flag is cleared below before
            // loading, so active-sheet changes that don't come from a tab click, the Shown handler
            // or the export loop are ignored.
            if (fpSpread1.ActiveSheet == null || !bIsClickSheet)
            {
                return;
            }

            // The toolbar is adjusted only for Tag 21402001. Other sheets keep the button
            // visibility that was set before.
            if ((int)fpSpread1.ActiveSheet.Tag == 21402001)
            {
                tsbAddLine.Visible = false;
                tsbDeleteLine.Visible = false;
                tsbClear.Visible = false;
                tsbExcelImport.Visible = true;
                tsbSave.Visible = true;
            }

            bIsClickSheet = false;
            // The sheet is displayed first and then filled with saved data for its Tag, after
            // which its fill-in instructions are shown.
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst); //显示报表

            Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);

            //显示填表说明
            TS_BB_TBSM.LoadTBSM(txtTBSM, (int)fpSpread1.ActiveSheet.Tag);

            string bbq = string.Empty;
            bbq = TS_SB_Date.YearString;
            //判断申报备案期限，控制其他功能按钮是否可用
            FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.CCS_DKDJ).ToString(), strSQ);

            //触发一次,以便实现报表行计算
            fpSpread1_Change(null, null);

            // The same red-cell check as after declaring turns off declare, save and Excel import
            // for a locked sheet.
            if (fpSpread1.ActiveSheet.Cells[0, 0].ForeColor == Color.Red)
            {
                tsbDeclare.Enabled = false;
                tsbSave.Enabled = false;
                tsbExcelImport.Enabled = false;
            }
        }

        private void fpSpread1_SheetTabClick(object sender, SheetTabClickEventArgs e)
        {
            // The flag lets the next fpSpread1_ActiveSheetChanged reload the newly chosen sheet.
            bIsClickSheet = true;
        }

        private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {
        }


        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
        }

        #endregion Edit事件

        #region 报表导出

        private void tsbExport_Click(object sender, EventArgs e)
        {
            // The progress value is i * 100 / count, so sheet 2 of 4 shows 50. The progress text
            // takes its name from pubXMLFileLst[i], so the list must hold one entry per sheet in
            // sheet order.
            var progress = new frmProgress {ProValue = 0, Text = "正在保存报表..."};
            try
            {
                progress.Show();
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    progress.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    progress.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].TS_BB_BXX.BJC);
                    try
                    {
                        // The flag is set before each sheet is made active so that
                        // fpSpread1_ActiveSheetChanged loads its data. A failure on one sheet is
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

                progress.Close();
            }
            catch (Exception ex)
            {
                progress.Close();
                Log.Error(ex);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
                return;
            }

            // The workbook is exported only once the loop finishes. An error outside the per-sheet
            // handling closes the progress form and returns without exporting.
            FpSOperater.ExportToExcel(fpSpread1, Text);
        }

        #endregion

        #region 表间关联

        private void fpSpread1_Change(object sender, ChangeEventArgs e)
        {
            // Recalculation happens only while the formula toggle is checked, and only sheets
            // tagged 21402001 and 21401001 have summary routines.
            if (tsbFormula.Checked)
            {
                if ((int)fpSpread1.ActiveSheet.Tag == 21402001)
                {
                    Hz_21402001();
                }

                if ((int)fpSpread1.ActiveSheet.Tag == 21401001)
                {
                    Hz_21401001();
                }
            }
        }

        #endregion

        #region 切换公式显示

        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            tsbTBSM.Checked = !tsbTBSM.Checked;
            // The panel collapses whenever the toggle is unchecked, so the two always change
            // together.
            scTBSM.Panel2Collapsed = !tsbTBSM.Checked;
        }

        private void tsbFormula_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            // The open edit is committed before Checked flips, and the change of Checked is what
            // raises tsbFormula_CheckedChanged when that handler is attached to the button.
            tsbFormula.Checked = !tsbFormula.Checked;
        }

        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            // The new toggle state is stored for the active sheet's Tag before EnableFormula
            // applies it. Red text marks the toggle as on and black marks it as off.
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
    }
}
