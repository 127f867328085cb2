/*
 * Provides the toolbar and spreadsheet event handlers for a multi-sheet tax form, where each
 * sheet's integer Tag is the form code that picks its save routine, its recalculation and its
 * button layout. Saving begins in tsbSave_Click, which commits the cell being edited, validates
 * the sheet and dispatches on the Tag. SaveZYS20703003 and SaveZYS20703004 make sure a header
 * record exists for the company and period strSQ, turn every sheet row from row 7 down into a
 * detail model, and replace the main and detail rows stored under the header's BXH. An editing
 * flag kept through pubXMLFileLst is set on cell edits, cleared after a successful save and
 * checked before declaring. The bIsClickSheet flag decides whether fpSpread1_ActiveSheetChanged
 * reloads a sheet, and a red fore colour in cell (0,0) after DeclareLocked marks a locked sheet
 * whose editing buttons are then disabled.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using Pelbevio.eTax.Common.DBUtility;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.Common.Interface;
using TS_BB_TBSM = Pelbevio.eTax.TaxService.ClassLib.TS_BB_TBSM;


namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_TDSY : Form, IFormState, ITS_SB_DeclareState
    {
        /// <summary>
        /// Saves form 20703003 from the given sheet, whose Tag must be an Int32 because it is
        /// unboxed with a cast. The header record is found or created first, because its BXH keys
        /// both the main row and the detail rows written at the end.
        /// </summary>
        private void SaveZYS20703003(FarPoint.Win.Spread.SheetView sheet)
        {
            Int32 BDH = (int)sheet.Tag;
            // Looks up the header by company id, the fixed form code and the period in strSQ; a
            // null result means nothing has been saved for this form and period yet.
            TS_BB_BSY myBBBsyJBXX = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20703003, strSQ);
            if (myBBBsyJBXX == null)
            {
                TS_BB_BSY myModel = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 20703003,
                    SSSQ = strSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH),
                };
                // After Add, the record is read back by the same key, so the code that follows
                // uses the stored record and its BXH.
                BLLInstance.CreateTS_BB_BSY().Add(myModel);
                myBBBsyJBXX = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20703003, strSQ);
            }
            // If the read-back still returns null, the update and both writes are skipped, but the
            // log entry and status refresh below still run.
            if (myBBBsyJBXX != null)
            {
                // SFGSJY is refreshed on every save, not only when the record is first created, so
                // an existing header picks up the current value from pubXMLFileLst.
                myBBBsyJBXX.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH);

                #region update基本信息
                BLLInstance.CreateTS_BB_BSY().Update(myBBBsyJBXX);
                #endregion updateq前


                List<TS_ZYS_20703003> list_ZYS20703003 = new List<TS_ZYS_20703003>();
                // The loop takes its upper bound from Sheets[2] while the cell values are read
                // from the sheet parameter, so both must have the same row layout for each row to
                // map correctly.
                FarPoint.Win.Spread.SheetView ActiveSheetZYS20703003 = this.fpSpread1.Sheets[2];
                // Data rows begin at index 7. lc numbers them from 1, so row 7 gives lc 1 and row
                // 9 gives lc 3.
                for (int i = 7; i <= ActiveSheetZYS20703003.RowCount - 1; i++)
                {
                    // An empty column 2 is set to string.Empty so that the Value.ToString() call
                    // below does not see a null Value. Column 1 is read through Convert.ToString,
                    // which turns a null Value into an empty string.
                    if (sheet.Cells[i, 2].Text == null || sheet.Cells[i, 2].Text == "")
                    {
                        sheet.Cells[i, 2].Value = string.Empty; ;
                    }
                    TS_ZYS_20703003 model_20703003 = new TS_ZYS_20703003();

                    model_20703003.bxh = myBBBsyJBXX.BXH;
                    model_20703003.lc = i - 6;
                    model_20703003.zspm = Convert.ToString(sheet.Cells[i, 1].Value).Trim();
                    model_20703003.zszm = sheet.Cells[i, 2].Value.ToString().Trim();
                    // GetDecimalFromCellText turns each numeric cell's display text into a
                    // decimal, so the amounts come from formatted text and not from the raw cell
                    // values.
                    model_20703003.ykxse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text);
                    model_20703003.jkxse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 4].Text);
                    model_20703003.zsl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 5].Text);
                    model_20703003.zsxse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 6].Text);
                    model_20703003.kcyzf = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 7].Text);
                    model_20703003.kcwgje = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 8].Text);
                    model_20703003.xse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 9].Text);
                    // Column 10 is read through Text, so its value must not be null when ToString
                    // and Trim are called.
                    model_20703003.jsdw = sheet.Cells[i, 10].Text.ToString().Trim();
                    model_20703003.ykxsl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 11].Text);
                    model_20703003.jkxsl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 12].Text);
                    model_20703003.xkb = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 13].Text);
                    model_20703003.zsxsl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 14].Text);
                    model_20703003.xsl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 15].Text);

                    //计算合计行
                    fpSpread1.StopCellEditing();
                    // The totals routine is called once per row, right after StopCellEditing has
                    // committed any pending edit, so the totals reflect the latest input by the
                    // time the rows are saved.
                    SummarizeSheet2Totals();
                    list_ZYS20703003.Add(model_20703003);
                }

                List<TS_DSSBB_MAIN> list = new List<TS_DSSBB_MAIN>();
                TS_DSSBB_MAIN myModel_DSSBB = new TS_DSSBB_MAIN();
                // Only the key fields, taxpayer identity, period bounds and fill date are filled;
                // every other field is set to an empty string or zero.
                myModel_DSSBB = new TS_DSSBB_MAIN()
                {
                    bxh = myBBBsyJBXX.BXH,
                    lc = 1,
                    bdh = 20703003,
                    glbm = PublicInfo.Sys_Comp.G3_djxh.ToString(),
                    nsrsbh = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                    nsrmc = PublicInfo.Sys_Comp.NSRMC.ToString(),
                    xmdm = "",
                    xmmc = "",
                    sqq = sq_q,
                    sqz = sq_z,
                    tbrq = sheet.Cells[4, 4].Text.Trim().Substring(5, 4) + sheet.Cells[4, 4].Text.Trim().Substring(10, 2) + sheet.Cells[4, 4].Text.Trim().Substring(13, 2),
                    nsrlb = "",
                    zclx = PublicInfo.Sys_Comp.G3_djzclxDm.ToString(),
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
                    bz = "",
                };
                fpSpread1.StopCellEditing();

                list.Add(myModel_DSSBB);
                // DeleteAddTran receives the header BXH with the new list, so the main row and
                // then the detail rows stored under that BXH are written as replacements, keeping
                // one set of rows per header.
                BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(myBBBsyJBXX.BXH, list);

                BLLInstance.CreateTS_ZYS_20703003().DeleteAddTran(myBBBsyJBXX.BXH, list_ZYS20703003);
            }

            // The operation log entry is written whether or not the header record could be loaded.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("信息采集-资源税-资源税纳税申报表-保存数据");

            // Refreshes the report status display in the spreadsheet for the current period after
            // the save.
            FpSOperater.DisplayBBZT(fpSpread1, strSQ);
        }

        /// <summary>
        /// Saves form 20703004 by the same steps as SaveZYS20703003: find or create the header,
        /// update SFGSJY, build one detail model per row from row 7 down, then replace the main row
        /// and the detail rows under the header's BXH.
        /// </summary>
        private void SaveZYS20703004(FarPoint.Win.Spread.SheetView sheet)
        {
            Int32 BDH = (int)sheet.Tag;
            TS_BB_BSY myBBBsyJBXX = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20703004, strSQ);
            if (myBBBsyJBXX == null)
            {
                TS_BB_BSY myModel = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 20703004,
                    SSSQ = strSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH),
                };
                BLLInstance.CreateTS_BB_BSY().Add(myModel);
                // The stored header is read back after Add, so its BXH is available for the detail
                // and main rows.
                myBBBsyJBXX = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20703004, strSQ);
            }
            if (myBBBsyJBXX != null)
            {
                myBBBsyJBXX.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH);

                #region update基本信息
                BLLInstance.CreateTS_BB_BSY().Update(myBBBsyJBXX);
                #endregion updateq前


                List<TS_ZYS_20703004> list_ZYS20703004 = new List<TS_ZYS_20703004>();
                // The row bound comes from Sheets[3] while the values are read from the sheet
                // argument, so the two need matching row counts.
                FarPoint.Win.Spread.SheetView ActiveSheetZYS20703004 = this.fpSpread1.Sheets[3];
                for (int i = 7; i <= ActiveSheetZYS20703004.RowCount - 1; i++)
                {
                    // An empty column 2 is set to string.Empty so that the Value.ToString() call
                    // below does not meet a null Value. Column 1 is read through Convert.ToString.
                    if (sheet.Cells[i, 2].Text == null || sheet.Cells[i, 2].Text == "")
                    {
                        // Column 2 is filled with an empty string when blank, so Value.ToString on
                        // the next lines cannot receive a null Value.
                        sheet.Cells[i, 2].Value = string.Empty; ;
                    }
                    TS_ZYS_20703004 model_20703004 = new TS_ZYS_20703004();

                    model_20703004.bxh = myBBBsyJBXX.BXH;
                    model_20703004.lc = i - 6;
                    model_20703004.zspm = Convert.ToString(sheet.Cells[i, 1].Value).Trim();
                    model_20703004.zszm = sheet.Cells[i, 2].Value.ToString().Trim();
                    // Columns 3, 4 and 8 hold text and are trimmed, while the other columns are
                    // read as decimals from their display text.
                    model_20703004.jmxm = sheet.Cells[i, 3].Text.ToString().Trim();
                    model_20703004.jsdw = sheet.Cells[i, 4].Text.ToString().Trim();
                    model_20703004.jmxsl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 5].Text);
                    model_20703004.jmxse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 6].Text);
                    model_20703004.sl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 7].Text);
                    model_20703004.jmxzdm = sheet.Cells[i, 8].Text.ToString().Trim();
                    model_20703004.jzbl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 9].Text);
                    model_20703004.bqjmse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 10].Text);

                    //计算合计行
                    fpSpread1.StopCellEditing();
                    // Commits pending edits, then recalculates this sheet's totals before the
                    // row's model is added.
                    SummarizeSheet3Totals();
                    list_ZYS20703004.Add(model_20703004);
                }

                List<TS_DSSBB_MAIN> list = new List<TS_DSSBB_MAIN>();
                TS_DSSBB_MAIN myModel_DSSBB = new TS_DSSBB_MAIN();
                myModel_DSSBB = new TS_DSSBB_MAIN()
                {
                    bxh = myBBBsyJBXX.BXH,
                    lc = 1,
                    bdh = 20703004,
                    glbm = PublicInfo.Sys_Comp.G3_djxh.ToString(),
                    nsrsbh = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                    nsrmc = PublicInfo.Sys_Comp.NSRMC.ToString(),
                    xmdm = "",
                    xmmc = "",
                    sqq = sq_q,
                    sqz = sq_z,
                    tbrq = sheet.Cells[4, 4].Text.Trim().Substring(5, 4) + sheet.Cells[4, 4].Text.Trim().Substring(10, 2) + sheet.Cells[4, 4].Text.Trim().Substring(13, 2),
                    nsrlb = "",
                    zclx = PublicInfo.Sys_Comp.G3_djzclxDm.ToString(),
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
                    bz = "",
                };
                fpSpread1.StopCellEditing();

                list.Add(myModel_DSSBB);
                // The main row is replaced before the detail rows, both under the same header BXH.
                BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(myBBBsyJBXX.BXH, list);

                BLLInstance.CreateTS_ZYS_20703004().DeleteAddTran(myBBBsyJBXX.BXH, list_ZYS20703004);
            }

            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("信息采集-资源税-资源税纳税申报表-保存数据");

            FpSOperater.DisplayBBZT(fpSpread1, strSQ);
        }

        /// <summary>
        /// When ModuleType is Tax, the line-editing, declare and feedback buttons are hidden. The
        /// split panel starts collapsed and both grids are set to use only their designer-defined
        /// columns.
        /// </summary>
        private void frmOD_ZYS_SmallQY_Load(object sender, EventArgs e)
        {
            if (ModuleType == EnumModuleType.Tax)
            {
                this.tsbAddLine.Visible = false;
                this.tsbDeleteLine.Visible = false;
                this.tsbDeclare.Visible = false;
                this.tsbFeedback.Visible = false;
            }

            // Pending window messages are processed before the splitter is sized from
            // scTBSM.Height.
            Application.DoEvents();
            scTBSM.Panel2Collapsed = true;
            // Integer division runs before the multiplication: a Height of 301 gives 301/3 = 100,
            // then 100*2 = 200.
            scTBSM.SplitterDistance = scTBSM.Height / 3 * 2;

            dgvBXX.AutoGenerateColumns = false;
            dgvSHJG.AutoGenerateColumns = false;
            // The feedback button is hidden in every module type, not only for Tax.
            tsbFeedback.Visible = false;
        }

        /// <summary>
        /// Loads the file list into pubXMLFileLst before the spreadsheet loader that takes it, then
        /// forces the first sheet-change handling.
        /// </summary>
        private void frmOD_ZYS_Shown(object sender, EventArgs e)
        {
            LoadTS_XMLFileInfo();
            FpSOperater.LoadSpreadSheetEx(this, this.fpSpread1, pubXMLFileLst, true);
            // The flag is set before the direct handler call, because fpSpread1_ActiveSheetChanged
            // returns at once while bIsClickSheet is false.
            bIsClickSheet = true;
            fpSpread1_ActiveSheetChanged(null, null);
            // An information message is shown only when the company's QYDM equals 22.
            if (PublicInfo.Sys_Comp.QYDM == 22)
            {
                MessageEx.ShowInfoMsg("友情提示：\r\n如果需要切换财务报表类别，请关闭所有打开的报表后，打开“网上申报设置-税种税期设置”，进行操作。");
            }
        }

        /// <summary>
        /// 保存
        /// </summary>
        private void tsbSave_Click(object sender, System.EventArgs e)
        {
            // Commits the cell being edited so that Check_Data and the save routines read the
            // final text.
            fpSpread1.StopCellEditing();
            try
            {
                if (!Check_Data(fpSpread1.ActiveSheet)) { return; }

                // Each branch compares the active sheet's Tag with one form code. A Tag matching
                // none of the six saves nothing, yet still shows the success message and clears
                // the editing flag.
                if ((int)fpSpread1.ActiveSheet.Tag == 20701001)
                {
                    SaveZYS20701001(fpSpread1.ActiveSheet);
                }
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
                // The sheet's editing flag is cleared only after a save that raised no exception,
                // so tsbDeclare_Click will still refuse if a save failed.
                FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, false);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
            }

            // This log entry is written whether the save succeeded or failed.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("资源税-保存数据");
        }

        /// <summary>
        /// 保存全部表单
        /// </summary>
        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            // Commits the current edit before Save_SB_All runs on every form.
            Save_SB_All();
        }

        private void tsbClear_Click(object sender, EventArgs e)
        {
            // If IfCanEditMsg refuses the active form for period strSQ, the handler returns before
            // clearing or recalculating.
            if (!TS_SB_Declare.IfCanEditMsg((int)fpSpread1.ActiveSheet.Tag, strSQ))
            {
                return;
            }

            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
                fpSpread1.StopCellEditing();
                // Clearing runs only when the user confirms with OK, and after any pending edit
                // has been committed.
                FpSOperater.ClearData(fpSpread1.ActiveSheet);
            }

            // Recalculation runs even when the user cancels, and it does nothing unless the
            // formula toggle is checked.
            fpSpread1_Change(null, null);
        }

        #region 网上申报

        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            // Declaring is refused while any sheet is flagged as edited, so unsaved changes are
            // never declared.
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, this.fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }

            frmTS_SB_Declare frm = new frmTS_SB_Declare();

            frm.EnumTS_SB_SZ = EnumTS_SB_SZLB.资源税;
            // The dialog is modal, so LstReport and LstResult are read only after it closes.
            frm.ShowDialog();

            // Collects the required reports that are still unsaved; either these or a non-empty
            // result list expand the lower panel.
            var items = from t in frm.LstReport where t.IsSaved == false && t.IsMust == true select t;
            List<TS_SB_SBReport> srItems = items.ToList<TS_SB_SBReport>();
            if (frm.LstResult.Count > 0)
            {
                // The results are bound to the grid and their tab is selected.
                dgvSHJG.DataSource = frm.LstResult;
                tcInfo.SelectedTab = tpSHJG;
            }

            if (srItems.Count > 0 || frm.LstResult.Count > 0)
            {
                scTBSM.Panel2Collapsed = false;
                tsbTBSM.Checked = true;
            }
            // Applies the declaration lock for this tax type and period. A red fore colour in cell
            // (0,0) afterwards is taken as the sign that the sheet is locked.
            FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.资源税).ToString(), strSQ);
            if (this.fpSpread1.ActiveSheet.Cells[0, 0].ForeColor == Color.Red)
            {
                //申报后改变控件状态
                //保存后固定不允许更改
                this.tsbDeclare.Enabled = false;
                this.tsbSave.Enabled = false;
                this.tsbExtract.Enabled = false;
                this.tsbClear.Enabled = false;
            }
        }
        /// <summary>
        /// Opens the declaration result window modally.
        /// </summary>
        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            frmTS_SB_Result frmr = new frmTS_SB_Result();
            frmr.ShowDialog();
        }
        #endregion
        private void tsbPrint_Click(object sender, EventArgs e)
        {
            // Prints the active sheet of fpSpread1.
            FpSOperater.PrintFPActiveSheet(this.fpSpread1);
        }

        private void tsbSelect_Click(object sender, EventArgs e)
        {


        }

        /// <summary>
        /// Empties only the active sheet's cells whose Tag has the string form "1"; cells with a
        /// null or any other Tag keep their content.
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

            // Moves the active cell one row and one column forward, then back by the same amount,
            // so it ends on the cell where it started.
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index + 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index + 1);
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index - 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index - 1);
        }

        /// <summary>
        /// Turns the Enter key into a Tab keystroke, so Enter moves the cursor to the next cell
        /// just as Tab does.
        /// </summary>
        private void fpSpread1_DialogKey(object sender, DialogKeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                // SendWait blocks until the Tab keystroke has been processed.
                SendKeys.SendWait("{Tab}");
            }
        }

        /// <summary>
        /// Sets up the toolbar for the newly active sheet, loads its data and description text,
        /// applies the declaration lock and recalculates. Nothing happens unless bIsClickSheet was
        /// set first.
        /// </summary>
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            if (fpSpread1.ActiveSheet == null || !bIsClickSheet)
            { return; }

            // Sheet 21299001 hides delete-line, select and the Excel buttons; every other sheet
            // shows them.
            if ((int)fpSpread1.ActiveSheet.Tag == 21299001)
            {
                this.tsbExtract.Visible = true;
                this.tsbAddLine.Visible = true;
                this.tsbDeleteLine.Visible = false;
                this.tsbSelect.Visible = false;
                this.tsbExcelDownload.Visible = false;
                this.tsbExcelImport.Visible = false;
            }
            else
            {

                this.tsbExcelImport.Visible = true;
                this.tsbExcelDownload.Visible = true;
                this.tsbSelect.Visible = true;

                this.tsbExtract.Visible = true;
                this.tsbAddLine.Visible = true;
                this.tsbDeleteLine.Visible = true;
            }
            tsbFormula.Visible = false;
            // The flag is cleared before loading, so a later sheet change is handled again only
            // after a tab click or an explicit reset.
            bIsClickSheet = false;
            FpSOperater.LoadSpreadSheetActiveEx(this, this.fpSpread1, pubXMLFileLst);
            // Loads the saved data for the active sheet's form code.
            Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);
            TS_BB_TBSM.LoadTBSM(txtTBSM, (int)fpSpread1.ActiveSheet.Tag);
            // The lock is checked with the fixed code 21099 here, unlike tsbDeclare_Click, which
            // uses the tax-type value.
            FpSOperater.DeclareLocked(fpSpread1, 21099.ToString(), strSQ);
            if (this.fpSpread1.ActiveSheet.Cells[0, 0].ForeColor == Color.Red)
            {
                //申报后改变控件状态
                //保存后固定不允许更改
                this.tsbDeclare.Enabled = false;
                this.tsbSave.Enabled = false;
                this.tsbExtract.Enabled = false;
                this.tsbClear.Enabled = false;
            }
            // Ends with a recalculation, which has an effect only while the formula toggle is
            // checked.
            fpSpread1_Change(null, null);
        }
        /// <summary>
        /// A sheet tab click sets the flag that lets fpSpread1_ActiveSheetChanged reload the next
        /// active sheet.
        /// </summary>
        private void fpSpread1_SheetTabClick(object sender, SheetTabClickEventArgs e)
        {
            bIsClickSheet = true;
        }

        /// <summary>
        /// Reports whether any sheet of fpSpread1 carries an editing flag in pubXMLFileLst.
        /// </summary>
        public bool IsEditing()
        {
            return FpSOperater.Get_IsEditing(pubXMLFileLst, this.fpSpread1);
        }

        /// <summary>
        /// Any cell edit marks the active sheet's form as edited, which blocks declaring until a
        /// successful save clears it.
        /// </summary>
        private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, true);
        }

        /// <summary>
        /// Activates each sheet in turn so that its data is loaded, then exports the whole
        /// spreadsheet to Excel. pubXMLFileLst is indexed in step with the sheets.
        /// </summary>
        private void tsbExport_Click(object sender, EventArgs e)
        {
            //保存所有工作簿
            frmProgress frmpro = new frmProgress();

            frmpro.ProValue = 0;
            frmpro.Text = "正在保存报表...";
            try
            {
                frmpro.Show();
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // The progress value is the percentage of sheets already handled: with 4
                    // sheets it reads 0, 25, 50 and 75.
                    frmpro.ProValue = (i * 100) / fpSpread1.Sheets.Count;
                    frmpro.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].TS_BB_BXX.BJC);
                    try
                    {
                        // The tab-click handler is called before switching sheets, so the explicit
                        // call after the switch passes the bIsClickSheet guard.
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];

                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        // A failure on one sheet is logged, and the loop goes on to the next
                        // sheet.
                        Log.Error(ex);

                    }


                }
                frmpro.Close();
            }
            catch (Exception ex)
            {
                frmpro.Close();
                Log.Error(ex);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
                return;
            }

            // The export runs only if the loop finished; an outer exception closes the progress
            // window, reports the error and returns first.
            FpSOperater.ExportToExcel(fpSpread1, this.Text);
        }

        #region  计算
        #region 编辑
        /// <summary>
        /// Recalculates derived columns and totals for the active sheet, but only while tsbFormula
        /// is checked; otherwise every edit leaves computed cells untouched.
        /// </summary>
        private void fpSpread1_Change(object sender, ChangeEventArgs e)
        {
            if (this.tsbFormula.Checked)
            {
                FarPoint.Win.Spread.SheetView ActiveSheetZYS20702001 = this.fpSpread1.ActiveSheet;
                if ((int)fpSpread1.ActiveSheet.Tag == 20702001)
                {
                    decimal bzse = 0;
                    // Rows 7 through RowCount-7 inclusive are processed: with RowCount 20 that is
                    // rows 7 to 13.
                    for (int i = 7; i <= ActiveSheetZYS20702001.RowCount - 7; i++)
                    {
                        // Column 11 is unlocked first and locked again only when column 10 is
                        // positive, because its value is then computed.
                        fpSpread1.ActiveSheet.Cells[i, 11].Locked = false;

                        if (TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 10].Text) > 0)
                        {
                            fpSpread1.ActiveSheet.Cells[i, 11].Locked = true;
                            // For example, column 10 = 2 and column 7 = 150 give 300 in column 11;
                            // a value of zero or below in column 10 writes 0.
                            bzse = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 10].Text) * TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 7].Text);

                        }
                        else
                        {
                            bzse = 0;
                        }


                        fpSpread1.ActiveSheet.Cells[i, 11].Value = bzse;

                    }
                    Hz_20702001();

                }


                if ((int)fpSpread1.ActiveSheet.Tag == 20701001)
                {
                    decimal bzse = 0;
                    for (int i = 7; i <= ActiveSheetZYS20702001.RowCount - 7; i++)
                    {
                        // The row's code is taken from column 1; a null Value is treated as an
                        // empty code, which matches none of the listed codes.
                        if (fpSpread1.ActiveSheet.Cells[i, 1].Value == null)
                        {
                            bzse = 0;
                        }
                        string mrmtz;
                        if (fpSpread1.ActiveSheet.Cells[i, 1].Value == null)
                        {
                            mrmtz = string.Empty;
                        }
                        else
                        {
                            mrmtz = fpSpread1.ActiveSheet.Cells[i, 1].Value.ToString().Trim();
                        }

                        // Column 10 is written only for the four listed codes; rows with any other
                        // code keep their current value.
                        if (mrmtz == "101070303" || mrmtz == "101070304" || mrmtz == "101070100" || mrmtz == "101070200")
                        {
                            {
                                if (mrmtz == "101070303")
                                {
                                    bzse = (TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 5].Text) * TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 8].Text));
                                }
                                if (mrmtz == "101070304")
                                {
                                    // This code multiplies three columns (5, 6 and 8), while the
                                    // other listed codes multiply columns 5 and 8, for example 10
                                    // and 3 giving 30.
                                    bzse = (TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 5].Text) * TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 6].Text) * TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 8].Text));
                                }
                                if (mrmtz == "101070100" || mrmtz == "101070200")
                                {
                                    bzse = (TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 5].Text) * TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 8].Text));
                                }

                                fpSpread1.ActiveSheet.Cells[i, 10].Value = bzse;
                            }
                        }

                    }
                    Hz_20701001();

                }

                // The remaining forms compute no row values here and only rerun their summary
                // routines.
                if ((int)fpSpread1.ActiveSheet.Tag == 20703001)
                {
                    Hz_20703001();
                }

                if ((int)fpSpread1.ActiveSheet.Tag == 20703002)
                {
                    SummarizeSheet1Totals();
                }

                if ((int)fpSpread1.ActiveSheet.Tag == 20703003)
                {
                    SummarizeSheet2Totals();
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 20703004)
                {
                    SummarizeSheet3Totals();
                }

            }

        }

        #endregion
        #endregion

        /// <summary>
        /// Toggles the button and shows the lower panel when it is checked and collapses it when it
        /// is not.
        /// </summary>
        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            tsbTBSM.Checked = !tsbTBSM.Checked;
            scTBSM.Panel2Collapsed = !tsbTBSM.Checked;
        }

        /// <summary>
        /// Commits the current edit before toggling, so the next change event sees committed values
        /// under the new setting.
        /// </summary>
        private void tsbFormula_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            tsbFormula.Checked = !tsbFormula.Checked;
        }
    }
}
