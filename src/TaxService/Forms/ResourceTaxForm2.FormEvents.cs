/*
 * Handles the resource tax form's load, show and toolbar events, and saves three of its report
 * sheets into records. On show, the visible report list is loaded into pubXMLFileLst and the
 * spreadsheet is built from it. Toolbar actions then act on the active sheet, and saving picks a
 * routine by the sheet's integer Tag. Each routine shown finds or creates a header record for the
 * company, report number and period strSQ, reads detail rows from row 7 down, builds one summary
 * record and replaces what is stored under the header's BXH. The editing flags kept in
 * pubXMLFileLst connect save and submit: saving clears the flag, and submission is refused while
 * any flag is set.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_ZYS : Form, IFormState, ITS_SB_DeclareState
    {
        /// <summary>
        /// Runs before the form is shown and sets up only the toolbar and layout; the sheet data is
        /// loaded later, in the Shown handler.
        /// </summary>
        private void frmOD_ZYS_SmallQY_Load(object sender, EventArgs e)
        {
            // MODULE_DEP is the only case, so in every other module the add, delete and submit
            // buttons keep their designer visibility.
            switch (this.ModuleType)
            {
                case EnumModuleType.MODULE_DEP:
                    // In this module the form is view-only, so the buttons for adding and removing
                    // rows, submitting and feedback are hidden.
                    this.tsbAddLine.Visible = false;
                    this.tsbDeleteLine.Visible = false;
                    this.tsbDeclare.Visible = false;
                    this.tsbFeedback.Visible = false;
                    break;
            }

            // Pending messages are handled first so the container has its final size before the
            // splitter is placed.
            Application.DoEvents();
            // The lower panel stays hidden until a submission has reports or results to show;
            // tsbDeclare_Click opens it again.
            this.summarySplitContainer.Panel2Collapsed = true;
            // The splitter is placed at two thirds of the container height, for example 300 for a
            // height of 450. Integer division happens first, so a height of 451 also gives 300.
            this.summarySplitContainer.SplitterDistance = this.summarySplitContainer.Height / 3 * 2;
            // With column generation off, binding a list such as LstResult to these grids fills
            // only the columns already defined on them.
            headerGrid.AutoGenerateColumns = false;
            resultGrid.AutoGenerateColumns = false;
            // The feedback button is hidden in every module, not only the one handled in the
            // switch above.
            this.tsbFeedback.Visible = false;
        }

        /// <summary>
        /// Runs once the form is on screen, so the overdue prompt and the hint appear over it.
        /// </summary>
        private void frmOD_ZYS_Shown(object sender, EventArgs e)
        {
            //判断是否逾期
            if (String.Compare(deadlineDate, currentDate) < 0)
            {
                // The deadline and the current date are compared as strings, so this acts as a
                // date check only when both use the same fixed-width year-first form. Any answer
                // other than OK closes the form before any sheet is loaded.
                if (MessageEx.ShowAskMsg("系统提示", "该税种本期申报已逾期！是否继续申报？") != DialogResult.OK)
                {
                    this.Close();
                    return;
                }
            }

            //过滤申报可见的报表清册
            LoadTS_XMLFileInfo();
            // The sheets are built from the list that LoadTS_XMLFileInfo has just filled, so that
            // call must come first. The last argument is true here and false when sheets are
            // reloaded in tsbSelect_Click.
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);
            // The flag is set before the change handler is called directly, so the first sheet is
            // set up as if the user had clicked it.
            this.bIsClickSheet = true;
            // Both arguments are null, so the change handler has to keep working without a sender
            // or event data.
            this.fpSpread1_ActiveSheetChanged(null, null);

            // The hint is shown only when the company's QYDM equals 22. It tells the user to close
            // all open reports before changing the financial report category in the online filing
            // settings.
            if (PublicInfo.Sys_Comp.QYDM == 22)
            {
                MessageEx.ShowInfoMsg("友情提示：\r\n如果需要切换财务报表类别，请关闭所有打开的报表后，打开“网上申报设置-税种税期设置”，进行操作。");
            }
        }

        #region 工具栏操作

        /// <summary>
        /// Saves only the active sheet. Committing the open cell first lets Check_Data and the save
        /// routine see the last value typed.
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            // 强制完成当前操作
            fpSpread1.StopCellEditing();

            try
            {
                // Nothing is saved when the active sheet fails the data check, and the editing
                // flag stays set.
                if (!Check_Data(fpSpread1.ActiveSheet))
                {
                    return;
                }

                // Each report number goes to its own save routine. A sheet whose tag matches none
                // of them still shows the success message and has its editing flag cleared.
                if ((int)fpSpread1.ActiveSheet.Tag == 20701001)
                {
                    SaveZYS20701001(fpSpread1.ActiveSheet);

                }
                // Each test unboxes Tag to int. A Tag that is not a boxed int throws
                // InvalidCastException, which the catch below turns into the save warning. Because
                // a tag has one value, at most one routine runs.
                if ((int)fpSpread1.ActiveSheet.Tag == 20702001)
                {
                    SaveZYS20702001(fpSpread1.ActiveSheet);

                }
                if ((int)fpSpread1.ActiveSheet.Tag == 20703001)
                {
                    SaveZYS20703001(fpSpread1.ActiveSheet);

                }
                if ((int)fpSpread1.ActiveSheet.Tag == 20703002)
                {
                    SaveZYS20703002(fpSpread1.ActiveSheet);

                }
                if ((int)fpSpread1.ActiveSheet.Tag == 20703003)
                {
                    SaveZYS20703003(fpSpread1.ActiveSheet);

                }
                if ((int)fpSpread1.ActiveSheet.Tag == 20703004)
                {
                    SaveZYS20703004(fpSpread1.ActiveSheet);
                }

                MessageEx.ShowOkMsg("保存成功！");
                // The editing flag is cleared only after a save that does not throw, so submitting
                // is still blocked after a failed save.
                FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, false);
            }
            catch (Exception ex)
            {
                // Any exception from the check, a save routine or the flag update ends here. It is
                // logged and a general save-error warning is shown, and the success message and
                // the flag reset are skipped.
                Log.Error(ex);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
            }
            // The operation log is written whether the save succeeded, failed or stopped at the
            // data check.
            Pelbevio.eTax.Common.Public.PublicInfo publicInfo = new Pelbevio.eTax.Common.Public.PublicInfo();
            publicInfo.AddOprLog("资源税-保存数据");
        }
        /// <summary>
        /// Has no data check and no per-report dispatch of its own; the save-all routine does all
        /// of the work.
        /// </summary>
        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            // 强制完成当前操作
            fpSpread1.StopCellEditing();

            // Any cell still being edited is committed first so the save-all includes its value.
            Save_SB_All();
        }
        /// <summary>
        /// Refill handler. IfCanEditMsg takes the active report number and the period, and a false
        /// result stops the handler before the user is asked to confirm the refill.
        /// </summary>
        private void tsbClear_Click(object sender, EventArgs e)
        {
            //判断是否可以进行编辑操作 
            if (!TS_SB_Declare.IfCanEditMsg((int)fpSpread1.ActiveSheet.Tag, this.strSQ))
            {
                return;
            }


            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
                // 强制完成当前操作
                fpSpread1.StopCellEditing();

                // Only the active sheet is cleared; the other sheets keep their data.
                FpSOperater.ClearData(fpSpread1.ActiveSheet);

            }

            // The change handler runs even when the user cancels, so the sheet state is refreshed
            // either way.
            this.fpSpread1_Change(null, null);
        }


        /// <summary>
        /// Submission is refused while the editing flags say any report has unsaved changes, so the
        /// submit dialog opens only when the data has been saved.
        /// </summary>
        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            //检查是否有未保存数据,如果有需要先进行保存
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }

            // The dialog is modal, so LstReport and LstResult are read only after the user closes
            // it.
            frmTS_SB_Declare ofrmOpt = new frmTS_SB_Declare();
            ofrmOpt.EnumTS_SB_SZ = EnumTS_SB_SZLB.TS_SB_ZYS;
            ofrmOpt.ShowDialog();

            //查找是否有必报表单尚未保存
            List<TS_SB_SBReport> lstTemp = (from t in ofrmOpt.LstReport
                                            where t.IsSaved == false && t.IsMust == true
                                            select t).ToList();
            // Result rows, when there are any, replace the result grid's data source and bring the
            // result tab forward.
            if (ofrmOpt.LstResult.Count > 0)
            {
                this.resultGrid.DataSource = ofrmOpt.LstResult;
                this.tcInfo.SelectedTab = this.resultTab;
            }

            // The lower panel opens if at least one result exists or a required report is still
            // unsaved. With no results and one unsaved required report, the panel opens but the
            // grid is not rebound.
            if (lstTemp.Count > 0 || ofrmOpt.LstResult.Count > 0)
            {
                this.summarySplitContainer.Panel2Collapsed = false;
                this.toggleSummaryButton.Checked = true;
            }

            // Receives the resource tax code as the enum's integer text, together with the period.
            // The red-text check below reads the sheet state that this call leaves.
            FpSOperater.DeclareLocked(this.fpSpread1, ((int)EnumTS_SB_SZLB.TS_SB_ZYS).ToString(), strSQ);
            // Red text in the first cell of the active sheet is taken as the sign that the period
            // is locked after submission, so the editing and submit buttons are turned off.
            if ((this.fpSpread1.ActiveSheet.Cells[0, 0]).ForeColor == Color.Red)
            {
                // Only these four buttons are turned off; print, select and the others stay
                // usable.
                this.tsbDeclare.Enabled = false;
                this.tsbSave.Enabled = false;
                this.tsbExtract.Enabled = false;
                this.tsbClear.Enabled = false;
            }

        }

        /// <summary>
        /// Opens the submission result window as a modal dialog and passes it nothing.
        /// </summary>
        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            frmTS_SB_Result viewResult = new frmTS_SB_Result();
            viewResult.ShowDialog();
        }

        /// <summary>
        /// Prints the active sheet only.
        /// </summary>
        private void tsbPrint_Click(object sender, EventArgs e)
        {
            FpSOperater.PrintFPActiveSheet(this.fpSpread1);
        }

        /// <summary>
        /// The selection dialog gets the period through its constructor and the freshly loaded list
        /// through pubXMLFileInfoLst, and it is limited to resource tax reports.
        /// </summary>
        private void tsbSelect_Click(object sender, EventArgs e)
        {
            frmTS_BB_SelEx com = new frmTS_BB_SelEx(strSQ);
            // The file list is reloaded before the selection dialog opens. The sheets are reloaded
            // only if the user confirms, and then the new list replaces the old one.
            IList<TS_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
            // pubXMLFileLst is pointed at a new empty list before LoadTS_XMLFileInfo runs. The old
            // reference stays in oldPubFileLst so it can be put back if the user cancels.
            pubXMLFileLst = new List<TS_XMLFileInfoEx>();
            this.LoadTS_XMLFileInfo();
            com.pubXMLFileInfoLst = this.pubXMLFileLst;
            com.pubTS_SB_UISZDM = EnumTS_SB_UISZDM.ZY;
            if (com.ShowDialog() == DialogResult.OK)
            {
                IList<TS_XMLFileInfoEx> lstNew = com.pubXMLFileInfoLst;
                this.pubXMLFileLst = lstNew;
                // On OK the sheets are rebuilt from the list the dialog hands back, with the last
                // argument false here.
                FpSOperater.LoadSpreadSheetEx(this, this.fpSpread1, this.pubXMLFileLst, false);
            }
            else
            {
                // On cancel the old list returns and the sheets are left as they were.
                pubXMLFileLst = oldPubFileLst;
            }
        }
        #endregion

        /// <summary>
        /// Saves the given sheet as report 20703002: its header record, one summary record and one
        /// detail record per row from row 7 on. It then logs the action and refreshes the report
        /// status. tsbSave_Click calls it with the active sheet after Check_Data has passed.
        /// </summary>
        private void SaveZYS20703002(SheetView sheet)
        {

            // The sheet's Tag is used only to look up the formula flag in the file list. Every
            // record query uses the literal report number instead.
            int _SbbLy = (int)sheet.Tag;
            // The report header record is looked up by registration number, report number and
            // period. If there is none, one is added and then read again, so BXH comes from the
            // stored record.
            TS_BB_BSY _tsBBB = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20703002, strSQ);
            if (_tsBBB == null)
            {
                // A new header gets the current time as its entry time, empty start and end
                // fields, and the company's registration values.
                TS_BB_BSY _newtsBBB = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 20703002,
                    SSSQ = strSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, _SbbLy),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(_newtsBBB);
                // If the lookup still returns null after the add, the block below is skipped. Only
                // the log entry and the status refresh then run.
                _tsBBB = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20703002, strSQ);

            }
            if (_tsBBB != null)
            {
                // The formula flag is set again on an existing header as well, so every save
                // rewrites it from the current file list.
                _tsBBB.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, _SbbLy);
                BLLInstance.CreateTS_BB_BSY().Update(_tsBBB);
                List<TS_ZYS_20703002> lstdetail = new List<TS_ZYS_20703002>();
                SheetView pSpreadSheet = sheet;
                // The loop bound and the cells both come from the sheet passed in, so the row
                // count matches the rows read.
                for (int i = 7; i <= pSpreadSheet.RowCount - 1; i++)
                {

                    // An empty category cell is set to an empty string so the Value.ToString()
                    // call below has a non-null value to work on.
                    if (sheet.Cells[i, 2].Text == null || sheet.Cells[i, 2].Text == "")
                    {
                        sheet.Cells[i, 2].Value = string.Empty;

                    }
                    TS_ZYS_20703002 model = new TS_ZYS_20703002();

                    // Numeric cells are read from their text through GetDecimalFromCellText. zspm
                    // goes through Convert.ToString, which turns a null value into an empty
                    // string. jsdw keeps the text before the first '-', so "A-B" gives "A", and
                    // text without '-' is kept whole.
                    model =
                       new TS_ZYS_20703002()
                       {
                           bxh = _tsBBB.BXH,
                           lc = (i - 6),
                           zspm = Convert.ToString(sheet.Cells[i, 1].Value).Trim(),
                           zszm = (sheet.Cells[i, 2].Value).ToString().Trim(),
                           ykxse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text),
                           jkxse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 4].Text),
                           zsl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 5].Text),
                           zsxse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 6].Text),
                           kcyzf = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 7].Text),
                           kcwgje = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 8].Text),
                           xse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 9].Text),
                           jsdw = sheet.Cells[i, 10].Text.ToString().Trim().Split('-')[0],
                           ykxsl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 11].Text),
                           jkxsl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 12].Text),
                           xkb = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 13].Text),
                           zsxsl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 14].Text),
                           xsl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 15].Text),
                       };

                    //计算
                    fpSpread1.StopCellEditing();
                    // This row's model is already built when the summary routine runs, so the
                    // model holds the cell values as read before that call.
                    Hz_20703002();

                    lstdetail.Add(model);
                }

                //写入主表
                List<TS_DSSBB_MAIN> lstmain = new List<TS_DSSBB_MAIN>();

                TS_DSSBB_MAIN model1 = new TS_DSSBB_MAIN();
                // Only the identity, names, period, tbrq and zclx fields get real values. Every
                // other text field is empty and every numeric field is zero, and lc is always 1.
                model1 =
                 new TS_DSSBB_MAIN()
                     {
                         bxh = _tsBBB.BXH, lc = 1, bdh = 20703002, glbm = PublicInfo.Sys_Comp.G3_djxh.ToString(), nsrsbh = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                         nsrmc = PublicInfo.Sys_Comp.NSRMC.ToString(),
                         xmdm = "", xmmc = "", sqq = periodStart, sqz = periodEnd,                         
                         tbrq = sheet.Cells[4, 4].Text.Trim().Substring(5, 4) + sheet.Cells[4, 4].Text.Trim().Substring(10, 2) + sheet.Cells[4, 4].Text.Trim().Substring(13, 2),
                         nsrlb = "", zclx = PublicInfo.Sys_Comp.G3_djzclxDm.ToString(), hy = "", sfzjlx = "", sfzjmc = "", sfzjhm = "", lxr = "", lxfs = "", nsrdz = "", xmdz = "", yzbm = "", khyh = "",
                         yhzh = "", zgbm = "", sfqswp = "", ksmj = 0, zyczmj = 0, ysmj = 0, ptysmj = 0, fptysmj = 0, qtysmj = 0,
                         sbclsl = 0, sbcbsl = 0, sgsl = 0, sgjk = 0, qccjlx = 0, yslxzj = 0, bsqr = "", sqr = "", bsqrdz = "", smr = "", bsry = "", cwfzr = "", fddbr = "", fddbrlxdh = "", dlr = "", dlrsfzh = "", dlrdz = "",
                         jbr = "", jbrlxdh = "", dlrgz = "", slr = "", slrq = "", sljg = "", bz = ""
                     };

                fpSpread1.StopCellEditing();
                // tbrq takes characters 5 to 8, 10 to 11 and 13 to 14 of the trimmed text in cell
                // [4,4], so "abcde1234f56g78" gives "12345678". Text shorter than 15 characters
                // throws, and tsbSave_Click reports that as a save error.
                lstmain.Add(model1);


                // Both writes replace everything stored under this BXH: the summary record first,
                // then the detail rows, each through its own DeleteAddTran call.
                BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(_tsBBB.BXH, lstmain);
                BLLInstance.CreateTS_ZYS_20703002().DeleteAddTran(_tsBBB.BXH, lstdetail);
            }

            Pelbevio.eTax.Common.Public.PublicInfo publicInfo = new Pelbevio.eTax.Common.Public.PublicInfo();
            // The same log text is written by each of the save routines shown, whichever report
            // was saved.
            publicInfo.AddOprLog("信息采集-资源税-资源税纳税申报表-保存数据");
            // The report status shown on the sheets is refreshed after every save attempt,
            // including when no header record could be found.
            FpSOperater.DisplayBBZT(this.fpSpread1, strSQ);
        }

        /// <summary>
        /// Saves the given sheet as report 20703003 in the same steps as SaveZYS20703002. It reads
        /// the same fifteen detail columns, and its detail rows go through the 20703003 business
        /// object.
        /// </summary>
        private void SaveZYS20703003(SheetView sheet)
        {
            int _SbbLy = (int)sheet.Tag;
            TS_BB_BSY _tsBBB = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20703003, strSQ);
            if (_tsBBB == null)
            {
                TS_BB_BSY _newtsBBB = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 20703003,
                    SSSQ = strSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, _SbbLy),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(_newtsBBB);
                // As in the other routines, a header that is still missing after the add skips all
                // record writes.
                _tsBBB = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20703003, strSQ);


            }
            if (_tsBBB != null)
            {
                _tsBBB.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, _SbbLy);
                BLLInstance.CreateTS_BB_BSY().Update(_tsBBB);
                List<TS_ZYS_20703003> lstdetail = new List<TS_ZYS_20703003>();
                SheetView pSpreadSheet = sheet;
                for (int i = 7; i <= pSpreadSheet.RowCount - 1; i++)
                {

                    if (sheet.Cells[i, 2].Text == null || sheet.Cells[i, 2].Text == "")
                    {
                        sheet.Cells[i, 2].Value = string.Empty;

                    }
                    TS_ZYS_20703003 model = new TS_ZYS_20703003();

                    // Each field maps to the same column as in report 20703002, and jsdw again
                    // keeps only the text before the first '-'.
                    model =
                       new TS_ZYS_20703003()
                       {
                           bxh = _tsBBB.BXH,
                           lc = (i - 6),
                           zspm = Convert.ToString(sheet.Cells[i, 1].Value).Trim(),
                           zszm = (sheet.Cells[i, 2].Value).ToString().Trim(),
                           ykxse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text),
                           jkxse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 4].Text),
                           zsl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 5].Text),
                           zsxse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 6].Text),
                           kcyzf = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 7].Text),
                           kcwgje = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 8].Text),
                           xse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 9].Text),
                           jsdw = sheet.Cells[i, 10].Text.ToString().Trim().Split('-')[0],
                           ykxsl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 11].Text),
                           jkxsl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 12].Text),
                           xkb = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 13].Text),
                           zsxsl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 14].Text),
                           xsl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 15].Text),
                       };

                    //计算
                    fpSpread1.StopCellEditing();
                    // Runs once per row and recomputes the 20703003 sheet after that row's model
                    // has been read.
                    Hz_20703003();

                    lstdetail.Add(model);
                }

                //写入主表
                List<TS_DSSBB_MAIN> lstmain = new List<TS_DSSBB_MAIN>();

                TS_DSSBB_MAIN model1 = new TS_DSSBB_MAIN();
                model1 =
                 new TS_DSSBB_MAIN()
                 {
                     bxh = _tsBBB.BXH, lc = 1, bdh = 20703003, glbm = PublicInfo.Sys_Comp.G3_djxh.ToString(), nsrsbh = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                     nsrmc = PublicInfo.Sys_Comp.NSRMC.ToString(),
                     xmdm = "", xmmc = "", sqq = periodStart, sqz = periodEnd,
                     tbrq = sheet.Cells[4, 4].Text.Trim().Substring(5, 4) + sheet.Cells[4, 4].Text.Trim().Substring(10, 2) + sheet.Cells[4, 4].Text.Trim().Substring(13, 2),
                     nsrlb = "", zclx = PublicInfo.Sys_Comp.G3_djzclxDm.ToString(), hy = "", sfzjlx = "", sfzjmc = "", sfzjhm = "", lxr = "", lxfs = "", nsrdz = "", xmdz = "", yzbm = "", khyh = "",
                     yhzh = "", zgbm = "", sfqswp = "", ksmj = 0, zyczmj = 0, ysmj = 0, ptysmj = 0, fptysmj = 0, qtysmj = 0,
                     sbclsl = 0, sbcbsl = 0, sgsl = 0, sgjk = 0, qccjlx = 0, yslxzj = 0, bsqr = "", sqr = "", bsqrdz = "", smr = "", bsry = "", cwfzr = "", fddbr = "", fddbrlxdh = "", dlr = "", dlrsfzh = "", dlrdz = "",
                     jbr = "", jbrlxdh = "", dlrgz = "", slr = "", slrq = "", sljg = "", bz = ""
                 };

                fpSpread1.StopCellEditing();
                lstmain.Add(model1);


                // Both replacements are keyed by the header's BXH: the summary record first, then
                // the detail rows.
                BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(_tsBBB.BXH, lstmain);
                BLLInstance.CreateTS_ZYS_20703003().DeleteAddTran(_tsBBB.BXH, lstdetail);
            }

            Pelbevio.eTax.Common.Public.PublicInfo publicInfo = new Pelbevio.eTax.Common.Public.PublicInfo();
            publicInfo.AddOprLog("信息采集-资源税-资源税纳税申报表-保存数据");
            FpSOperater.DisplayBBZT(this.fpSpread1, strSQ);
        }

        /// <summary>
        /// Saves the given sheet as report 20703004 in the same steps as the other two routines.
        /// Its detail rows have a different layout: ten columns, starting at column 1, plus the
        /// line number.
        /// </summary>
        private void SaveZYS20703004(SheetView sheet)
        {

            int _SbbLy = (int)sheet.Tag;
            TS_BB_BSY _tsBBB = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20703004, strSQ);
            if (_tsBBB == null)
            {
                TS_BB_BSY _newtsBBB = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 20703004,
                    SSSQ = strSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, _SbbLy),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(_newtsBBB);
                // A header that is still missing after the add skips every write below.
                _tsBBB = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20703004, strSQ);


            }
            if (_tsBBB != null)
            {
                _tsBBB.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, _SbbLy);
                BLLInstance.CreateTS_BB_BSY().Update(_tsBBB);
                List<TS_ZYS_20703004> lstdetail = new List<TS_ZYS_20703004>();
                SheetView pSpreadSheet = sheet;
                for (int i = 7; i <= pSpreadSheet.RowCount - 1; i++)
                {

                    if (sheet.Cells[i, 2].Text == null || sheet.Cells[i, 2].Text == "")
                    {
                        sheet.Cells[i, 2].Value = string.Empty;

                    }
                    TS_ZYS_20703004 model = new TS_ZYS_20703004();

                    // Here the unit (jsdw) comes from column 4 and keeps the text before the first
                    // '-'. The item (jmxm) and the code (jmxzdm) columns are stored as trimmed
                    // text, and the other value columns are converted to decimals.
                    model =
                       new TS_ZYS_20703004()
                       {
                           bxh = _tsBBB.BXH,
                           lc = (i - 6),
                           zspm = Convert.ToString(sheet.Cells[i, 1].Value).Trim(),
                           zszm = (sheet.Cells[i, 2].Value).ToString().Trim(),
                           jmxm = sheet.Cells[i, 3].Text.ToString().Trim(),
                           jsdw = sheet.Cells[i, 4].Text.ToString().Trim().Split('-')[0],
                           jmxsl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 5].Text),
                           jmxse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 6].Text),                           
                           sl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 7].Text),
                           jmxzdm = sheet.Cells[i, 8].Text.ToString().Trim(),
                           jzbl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 9].Text),
                           bqjmse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 10].Text)
                       };

                    //计算
                    fpSpread1.StopCellEditing();
                    // Runs once per row after that row's model is built, so the stored model keeps
                    // the values as read before this call.
                    Hz_20703004();

                    lstdetail.Add(model);
                }

                //写入主表
                List<TS_DSSBB_MAIN> lstmain = new List<TS_DSSBB_MAIN>();

                TS_DSSBB_MAIN model1 = new TS_DSSBB_MAIN();
                model1 =
                 new TS_DSSBB_MAIN()
                 {
                     bxh = _tsBBB.BXH, lc = 1, bdh = 20703004, glbm = PublicInfo.Sys_Comp.G3_djxh.ToString(), nsrsbh = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                     nsrmc = PublicInfo.Sys_Comp.NSRMC.ToString(),
                     xmdm = "", xmmc = "", sqq = periodStart, sqz = periodEnd,
                     tbrq = sheet.Cells[4, 4].Text.Trim().Substring(5, 4) + sheet.Cells[4, 4].Text.Trim().Substring(10, 2) + sheet.Cells[4, 4].Text.Trim().Substring(13, 2),
                     nsrlb = "", zclx = PublicInfo.Sys_Comp.G3_djzclxDm.ToString(), hy = "", sfzjlx = "", sfzjmc = "", sfzjhm = "", lxr = "", lxfs = "", nsrdz = "", xmdz = "", yzbm = "", khyh = "",
                     yhzh = "", zgbm = "", sfqswp = "", ksmj = 0, zyczmj = 0, ysmj = 0, ptysmj = 0, fptysmj = 0, qtysmj = 0,
                     sbclsl = 0, sbcbsl = 0, sgsl = 0, sgjk = 0, qccjlx = 0, yslxzj = 0, bsqr = "", sqr = "", bsqrdz = "", smr = "", bsry = "", cwfzr = "", fddbr = "", fddbrlxdh = "", dlr = "", dlrsfzh = "", dlrdz = "",
                     jbr = "", jbrlxdh = "", dlrgz = "", slr = "", slrq = "", sljg = "", bz = ""
                 };

                fpSpread1.StopCellEditing();
                lstmain.Add(model1);


                BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(_tsBBB.BXH, lstmain);
                // Detail rows for 20703004 replace the rows stored under the same BXH through
                // their own business object, after the summary record.
                BLLInstance.CreateTS_ZYS_20703004().DeleteAddTran(_tsBBB.BXH, lstdetail);
            }

            Pelbevio.eTax.Common.Public.PublicInfo publicInfo = new Pelbevio.eTax.Common.Public.PublicInfo();
            publicInfo.AddOprLog("信息采集-资源税-资源税纳税申报表-保存数据");
            // The status shown on the sheets is refreshed whether or not a header record was
            // found.
            FpSOperater.DisplayBBZT(this.fpSpread1, strSQ);
        }
    }
}
