/*
 * Handles the toolbar and spreadsheet events of a resource-tax entry form built on a FarPoint
 * Spread control, where each sheet is identified by an integer report number stored in its Tag.
 * Save clicks commit the edit, run Check_Data and then pass the active sheet to a SaveZYS method
 * chosen by Tag. The two save methods shown here make sure a TS_BB_BSY header exists for the
 * taxpayer and period, then hand detail rows and one TS_DSSBB_MAIN row, keyed by the header's BXH,
 * to DeleteAddTran. Sheet loading is gated by bIsClickSheet, which a tab click or the Shown
 * handler sets and ActiveSheetChanged clears. Cell edits set an editing flag in pubXMLFileLst, a
 * successful save clears it, and Declare refuses while Get_IsEditing reports unsaved data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.Common.Model;
using FarPoint.Win.Spread;
using TS_BB_TBSM = Pelbevio.eTax.TaxService.ClassLib.TS_BB_TBSM;

namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// 资源税 主表界面
    /// </summary>
    public partial class frmTS_FCSY : Form, IFormState, ITS_SB_DeclareState
    {
        /// <summary>
        /// 保存当前页报表20703003
        /// </summary>
        private void SaveZYS20703003(SheetView sheet)
        {
            // bdh comes from the sheet Tag and is used only to look up the formula switch; the
            // report number in the queries and models is the literal 20703003. The cast throws if
            // Tag does not hold a boxed int.
            int bdh = (int)sheet.Tag;
            // Looks up the header row for taxpayer G3_djxh, report 20703003 and period strSQ.
            TS_BB_BSY model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20703003, strSQ);

            // With no header yet, one is inserted with empty QSSJ and JZSJ and then read back, so
            // model carries the stored BXH that keys every row written below.
            if (model == null)
            {
                TS_BB_BSY addmodel = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 20703003,
                    SSSQ = strSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh),
                };
                BLLInstance.CreateTS_BB_BSY().Add(addmodel);
                model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20703003, strSQ);
            }

            // If the read-back still yields null, no data is written, but the operation log and
            // status refresh at the end still run.
            if (model != null)
            {
                // SFGSJY is refreshed from the current formula switch on every save, so an
                // existing header follows a toggle made since the last save.
                model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLInstance.CreateTS_BB_BSY().Update(model);

                List<TS_ZYS_20703003> add = new List<TS_ZYS_20703003>();
                // The loop bound comes from the sheet at index 2 of fpSpread1, while cell values
                // are read from the sheet parameter.
                FarPoint.Win.Spread.SheetView dssbb = fpSpread1.Sheets[2];

                // Data rows start at row 7, and lc numbers them from 1 (row 7 gives lc 1, row 10
                // gives lc 4). Every row up to the last is collected, including blank ones.
                for (int i = 7; i <= dssbb.RowCount - 1; i++)
                {
                    // An empty column 2 is given an empty string so the Value.ToString() call
                    // below has a non-null value to work on; column 1 falls back to an empty
                    // string where it is read.
                    if (sheet.Cells[i, 2].Text == null || sheet.Cells[i, 2].Text == "")
                    {
                        sheet.Cells[i, 2].Value = string.Empty;
                    }
                    TS_ZYS_20703003 addmodel;
                    addmodel = new TS_ZYS_20703003();
                    // Text columns 1, 2 and 10 are stored as trimmed strings. Every other column
                    // goes through GetDecimalFromCellText.
                    addmodel = new TS_ZYS_20703003
                    {
                        bxh = model.BXH,
                        lc = i - 6,
                        zspm = (sheet.Cells[i, 1].Value ?? string.Empty).ToString().Trim(),
                        zszm = sheet.Cells[i, 2].Value.ToString().Trim(),
                        ykxse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text),
                        jkxse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 4].Text),
                        zsl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 5].Text),
                        zsxse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 6].Text),
                        kcyzf = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 7].Text),
                        kcwgje = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 8].Text),
                        xse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 9].Text),
                        jsdw = sheet.Cells[i, 10].Text.ToString().Trim(),
                        ykxsl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 11].Text),
                        jkxsl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 12].Text),
                        xkb = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 13].Text),
                        zsxsl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 14].Text),
                        xsl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 15].Text),
                };
                    // The edit is committed and the sheet totals are recomputed on each pass. This
                    // row's values were already captured in addmodel above, so this pass's
                    // recomputation does not reach them.
                    fpSpread1.StopCellEditing();
                    SumSheet2Totals();

                    add.Add(addmodel);
                }

                List<TS_DSSBB_MAIN> listKC = new List<TS_DSSBB_MAIN>();
                TS_DSSBB_MAIN dssbbmodel = new TS_DSSBB_MAIN();
                // Builds a single summary row with lc 1 and bdh 20703003. It takes the taxpayer
                // fields from PublicInfo.Sys_Comp and the period from ApplyPeriodStart and
                // ApplyPeriodEnd, and leaves every other text field blank and every numeric one
                // zero. tbrq joins characters 5–8, 10–11 and 13–14 of the trimmed text in cell
                // [4,4] into an eight-character value. Text shorter than 15 characters makes
                // Substring throw, and tsbSave_Click's catch handles that.
                dssbbmodel = new TS_DSSBB_MAIN
                {
                    bxh = model.BXH,
                    lc = 1,
                    bdh = 20703003,
                    glbm = PublicInfo.Sys_Comp.G3_djxh.ToString(),
                    nsrsbh = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                    nsrmc = PublicInfo.Sys_Comp.NSRMC.ToString(),
                    xmdm = "",
                    xmmc = "",
                    sqq = ApplyPeriodStart,
                    sqz = ApplyPeriodEnd,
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
                    bz = ""
                };
                fpSpread1.StopCellEditing();
                listKC.Add(dssbbmodel);
                // The summary list goes to DeleteAddTran first and the detail list second, in two
                // separate calls that both use the header's BXH.
                BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(model.BXH, listKC);
                BLLInstance.CreateTS_ZYS_20703003().DeleteAddTran(model.BXH, add);
            }
            // The log entry is written whether or not anything was saved above.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog(@"信息采集-资源税-资源税纳税申报表-保存数据");
            // Refreshes the report-status display on fpSpread1 for period strSQ once saving is
            // done.
            FpSOperater.DisplayBBZT(fpSpread1, strSQ);
        }


        /// <summary>
        /// 保存当前页报表20703004
        /// </summary>
        private void SaveZYS20703004(SheetView sheet)
        {
            // Works like SaveZYS20703003 but uses report 20703004, the sheet at index 3 and
            // SumSheet3Totals. Here bdh again only selects the formula switch.
            int bdh = (int)sheet.Tag;
            TS_BB_BSY model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20703004, strSQ);

            // Creates and re-reads the header when missing, so model.BXH is available for the rows
            // below.
            if (model == null)
            {
                TS_BB_BSY addmodel = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 20703004,
                    SSSQ = strSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh),
                };
                BLLInstance.CreateTS_BB_BSY().Add(addmodel);
                model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20703004, strSQ);
            }

            // A header that still cannot be read skips all writes, but logging and the status
            // refresh still happen.
            if (model != null)
            {
                model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLInstance.CreateTS_BB_BSY().Update(model);

                List<TS_ZYS_20703004> add = new List<TS_ZYS_20703004>();
                FarPoint.Win.Spread.SheetView dssbb = fpSpread1.Sheets[3];

                // The row count comes from Sheets[3], and cells come from the sheet parameter.
                // Rows from 7 to the end become lc values 1, 2, 3 and so on.
                for (int i = 7; i <= dssbb.RowCount - 1; i++)
                {
                    // An empty column 2 is set to string.Empty so that Value.ToString() below has
                    // a non-null value.
                    if (sheet.Cells[i, 2].Text == null || sheet.Cells[i, 2].Text == "")
                    {
                        sheet.Cells[i, 2].Value = string.Empty;
                    }
                    TS_ZYS_20703004 addmodel;
                    addmodel = new TS_ZYS_20703004();
                    // Columns 3, 4 and 8 are kept as trimmed text, and columns 5, 6, 7, 9 and 10
                    // are converted to decimals.
                    addmodel = new TS_ZYS_20703004
                    {
                        bxh = model.BXH,
                        lc = i - 6,
                        zspm = (sheet.Cells[i, 1].Value ?? string.Empty).ToString().Trim(),
                        zszm = sheet.Cells[i, 2].Value.ToString().Trim(),
                        jmxm = sheet.Cells[i, 3].Text.ToString().Trim(),
                        jsdw = sheet.Cells[i, 4].Text.ToString().Trim(),
                        jmxsl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 5].Text),
                        jmxse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 6].Text),
                        sl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 7].Text),
                        jmxzdm = sheet.Cells[i, 8].Text.ToString().Trim(),
                        jzbl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 9].Text),
                        bqjmse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 10].Text),
                    };
                    // Totals are recomputed after the row's values were copied, so each saved row
                    // holds the values as they stood before that recomputation.
                    fpSpread1.StopCellEditing();
                    SumSheet3Totals();

                    add.Add(addmodel);
                }

                List<TS_DSSBB_MAIN> listKC = new List<TS_DSSBB_MAIN>();
                TS_DSSBB_MAIN dssbbmodel = new TS_DSSBB_MAIN();
                // The summary row matches the one in SaveZYS20703004's sibling except for bdh
                // 20703004. tbrq uses the same fixed character positions of cell [4,4], with the
                // same exception on short text.
                dssbbmodel = new TS_DSSBB_MAIN
                {
                    bxh = model.BXH,
                    lc = 1,
                    bdh = 20703004,
                    glbm = PublicInfo.Sys_Comp.G3_djxh.ToString(),
                    nsrsbh = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                    nsrmc = PublicInfo.Sys_Comp.NSRMC.ToString(),
                    xmdm = "",
                    xmmc = "",
                    sqq = ApplyPeriodStart,
                    sqz = ApplyPeriodEnd,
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
                    bz = ""
                };
                fpSpread1.StopCellEditing();
                listKC.Add(dssbbmodel);
                // Summary row first, then detail rows, each under the header's BXH.
                BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(model.BXH, listKC);
                BLLInstance.CreateTS_ZYS_20703004().DeleteAddTran(model.BXH, add);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog(@"信息采集-资源税-资源税纳税申报表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, strSQ);
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        private void frmOD_ZYS_SmallQY_Load(object sender, EventArgs e)
        {
            // In main-interface mode the add-line, delete-line, declare and feedback buttons are
            // hidden. Other modes keep the designer settings, apart from feedback, which is hidden
            // below in every mode.
            switch (ModuleType)
            {
                case EnumModuleType.主界面:
                    tsbAddLine.Visible = false;
                    tsbDeleteLine.Visible = false;
                    tsbDeclare.Visible = false;
                    tsbFeedback.Visible = false;
                    break;
            }
            // Processes pending window messages before the splitter is measured and sized.
            Application.DoEvents();

            scTBSM.Panel2Collapsed = true;
            // Places the splitter at two-thirds of the height using integer division. A height of
            // 600 gives 400, and 301 gives 100 * 2 = 200.
            scTBSM.SplitterDistance = (scTBSM.Height / 3) * 2;
            // The two grids only show columns defined at design time.
            dgvBXX.AutoGenerateColumns = false;
            dgvSHJG.AutoGenerateColumns = false;
            tsbFeedback.Visible = false;
        }

        /// <summary>
        /// 窗体激活
        /// </summary>
        private void frmOD_ZYS_Shown(object sender, EventArgs e)
        {
            // pubXMLFileLst must be loaded first, because sheet construction, editing flags and
            // formula switches all read it.
            LoadTS_XMLFileInfo();

            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);


            // The flag is set before the direct call so that its guard lets the first active sheet
            // load its layout, data and notes.
            bIsClickSheet = true;
            fpSpread1_ActiveSheetChanged(null, null);

            // The hint is shown only when the company's QYDM equals 22.
            if (PublicInfo.Sys_Comp.QYDM == 22)
            {
                MessageEx.ShowInfoMsg("友情提示：\r\n如果需要切换财务报表类别，请关闭所有打开的报表后，打开“网上申报设置-税种税期设置”，进行操作。");
            }

        }


        /// <summary>
        /// 保存当前报表
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            // Commits any cell still being edited so Check_Data and the save methods read the
            // final text.
            fpSpread1.StopCellEditing();
            try
            {
                // If validation fails, the method returns before the success message, the flag
                // reset and the operation log.
                if (!Check_Data(fpSpread1.ActiveSheet)) return;
                // The checks are independent. A Tag that matches none of them still shows success
                // and clears the editing flag.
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
                // The editing flag is cleared only after the chosen save returns without an
                // exception.
                MessageEx.ShowOkMsg("保存成功！");
                FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, false);
            }
            catch (Exception exp)
            {
                // Any exception, including a failed Tag cast or a short date cell, is logged and
                // shown as a warning. The editing flag stays set.
                Log.Error(exp);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
            }
            // Runs after both success and caught failure, but not after a failed validation.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog(@"资源税-保存数据");
        }

        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            // Commits the pending edit so Save_SB_All sees the value still in the editor.
            fpSpread1.StopCellEditing();
            Save_SB_All();
        }

        /// <summary>
        /// 清空
        /// </summary>
        private void tsbClear_Click(object sender, EventArgs e)
        {
            // IfCanEditMsg decides, for this report and period, whether editing is allowed. When
            // it refuses, nothing is cleared.
            if (!TS_SB_Declare.IfCanEditMsg((int)fpSpread1.ActiveSheet.Tag, strSQ))
            {
                return;
            }
            // Cells are cleared only when the confirmation returns OK.
            if (MessageEx.ShowAskMsg(@"确定要重填吗？") == DialogResult.OK)
            {
                fpSpread1.StopCellEditing();
                FpSOperater.ClearData(fpSpread1.ActiveSheet);
            }
            // Runs whether or not the user confirmed, so derived cells and totals are recomputed
            // when the formula switch is on. The handler never reads its arguments, so passing
            // nulls is harmless.
            fpSpread1_Change(null, null);
        }

        /// <summary>
        /// 申报
        /// </summary>
        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            // The declaration dialog opens only when Get_IsEditing reports no unsaved sheet.
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
            }
            else
            {
                // The dialog is modal, so LstReport and LstResult below are read after it closes.
                frmTS_SB_Declare frm = new frmTS_SB_Declare
                {
                    EnumTS_SB_SZ = EnumTS_SB_SZLB.资源税,

                };
                frm.ShowDialog();
                //如果信息采集报表中有未录入的必录报表，则提示
                var delst = from t in frm.LstReport where t.IsSaved == false && t.IsMust == true select t;
                // Collects mandatory reports that are not yet saved. A non-empty list opens the
                // notes panel even when there are no results.
                List<TS_SB_SBReport> lstRPT = delst.ToList();
                // Binds the declaration results to the result grid and switches to its tab.
                if (frm.LstResult.Count > 0)
                {
                    dgvSHJG.DataSource = frm.LstResult;
                    tcInfo.SelectedTab = tpSHJG;
                }
                // Expands the notes panel and checks its toggle, keeping the button and panel in
                // step.
                if (lstRPT.Count > 0 || frm.LstResult.Count > 0)
                {
                    scTBSM.Panel2Collapsed = false;
                    tsbTBSM.Checked = true;
                }
                // After DeclareLocked, a red fore colour in cell [0,0] of the active sheet is the
                // signal for the lock below.
                FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.资源税).ToString(), strSQ);
                // On that signal, the declare, save, extract and clear buttons are disabled.
                // Nothing here re-enables them.
                if (fpSpread1.ActiveSheet.Cells[0, 0].ForeColor==Color.Red)
                {
                    //申报已报送错误,不能操作
                    tsbDeclare.Enabled = false;
                    tsbSave.Enabled = false;
                    tsbExtract.Enabled = false;
                    tsbClear.Enabled = false;
                }
            }
        }

        /// <summary>
        /// 查看申报结果
        /// </summary>
        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            // Opens the declaration result window modally.
            frmTS_SB_Result frmsb = new frmTS_SB_Result();
            frmsb.ShowDialog();
        }

        /// <summary>
        /// 打印
        /// </summary>
        private void tsbPrint_Click(object sender, EventArgs e)
        {
            // Prints only the active sheet.
            FpSOperater.PrintFPActiveSheet(fpSpread1);
        }

        /// <summary>
        /// 选项
        /// </summary>
        private void tsbSelect_Click(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// 清空Sheet上的数据
        /// </summary>
        private void ClearData()
        {
            // Walks every cell of the active sheet and empties only those whose Tag reads "1".
            // Cells with no Tag or any other Tag keep their content.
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
            // Moves the active cell one row and column forward, then back. This round trip leaves
            // it where it started.
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index + 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index + 1);
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index - 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index - 1);
        }

        /// <summary>
        /// 回车键，跳到下一列
        /// </summary>
        private void fpSpread1_DialogKey(object sender, FarPoint.Win.Spread.DialogKeyEventArgs e)
        {
            // Enter is turned into a synthetic Tab keystroke, so it moves to the next cell instead
            // of the default Enter movement.
            if (e.KeyData == Keys.Enter)
            {
                SendKeys.SendWait("{Tab}");
            }
        }

        /// <summary>
        /// 当Sheet卡改变时，将数据加载到界面上
        /// </summary>
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            // Without an active sheet there is nothing to load.
            if (fpSpread1.ActiveSheet == null) return;
            // Only a change preceded by a tab click, or a call that set the flag, loads data.
            // Other ActiveSheet changes are ignored here.
            if (!bIsClickSheet) return;

            // Sheet 21099001 hides delete-line, select and both Excel buttons. Every other sheet
            // shows them, and extract and add-line are shown in both cases.
            if ((int)fpSpread1.ActiveSheet.Tag == 21099001)
            {
                tsbExtract.Visible = true;
                tsbAddLine.Visible = true;
                tsbDeleteLine.Visible = false;
                tsbSelect.Visible = false;
                tsbExcelDownload.Visible = false;
                tsbExcelImport.Visible = false;

            }
            else
            {
                tsbExcelImport.Visible = true;
                tsbExcelDownload.Visible = true;
                tsbSelect.Visible = true;
                tsbExtract.Visible = true;
                tsbAddLine.Visible = true;
                tsbDeleteLine.Visible = true;
            }
            // The formula button is hidden on every sheet, so the formula switch is changed only
            // through code paths that set tsbFormula.Checked.
            tsbFormula.Visible = false;
            // The flag is cleared before loading, so a sheet change raised during loading returns
            // at the guard above.
            bIsClickSheet = false;
            // The sheet layout is built first, then the saved data for its Tag is loaded, then its
            // notes.
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);
            Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);

            TS_BB_TBSM.LoadTBSM(txtTBSM, (int)fpSpread1.ActiveSheet.Tag);  //加载报表说明
        }

        private void fpSpread1_SheetTabClick(object sender, FarPoint.Win.Spread.SheetTabClickEventArgs e)
        {
            // Arms the next ActiveSheetChanged so it loads the clicked sheet.
            bIsClickSheet = true;
        }


        #region ITS_SB_DeclareState

        /// <summary>
        /// Lets callers outside the form ask whether any report in this form has unsaved edits.
        /// </summary>
        public bool IsEditing()
        {
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }

        #endregion ITS_SB_DeclareState

        /// <summary>
        /// 当编辑 更改时，记录报表已更改
        /// </summary>
        private void fpSpread1_EditChange(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
        {
            // Any edit keystroke marks the active report as editing. A successful save in
            // tsbSave_Click clears the mark again.
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, true);
        }

        /// <summary>
        /// 导出Excel按钮
        /// </summary>
        private void tsbExport_Click(object sender, EventArgs e)
        {
            //逐页加载报表后导出
            frmProgress progFrm = new frmProgress
            {
                ProValue = 0,
                Text = "正在保存报表..."
            };
            try
            {
                progFrm.Show();
                // Activates each sheet in turn so its data is loaded before the whole workbook is
                // exported.
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Progress is i * 100 / count in integer arithmetic. With 4 sheets it shows 0,
                    // 25, 50 and 75, and never 100 inside the loop.
                    progFrm.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    // pubXMLFileLst is indexed like fpSpread1.Sheets, so entry i names sheet i.
                    progFrm.Text = string.Format("正在保存“{0}”...",
                            pubXMLFileLst[i].TS_BB_BXX.BJC);
                    try
                    {
                        // Setting the flag first makes the ActiveSheetChanged call below load
                        // sheet i rather than return at its guard.
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception exp)
                    {

                        // A failure on one sheet is logged and the loop moves on to the next.
                        Log.Error(exp);
                    }
                }

                progFrm.Close();
            }
            catch (Exception ex)
            {
                // A failure outside the per-sheet handling closes the progress window and returns
                // without exporting.
                progFrm.Close();
                Log.Error(ex);
                MessageEx.ShowWarnMsg(@"保存过程中出现错误！");
                return;
            }
            // Exports after all sheets have been visited. The last sheet remains active.
            FpSOperater.ExportToExcel(fpSpread1, this.Text);
        }

        /// <summary>
        /// 当数据发生改变时
        /// </summary>
        private void fpSpread1_Change(object sender, FarPoint.Win.Spread.ChangeEventArgs e)
        {
            // Derived cells and totals are recomputed only while the formula switch is on.
            if (tsbFormula.Checked)
            {
                if ((int)fpSpread1.ActiveSheet.Tag == 20702001)
                {
                    var s = fpSpread1.ActiveSheet;
                    decimal a = 0;
                    // Rows from 7 up to RowCount − 7 are processed, which leaves out the last six
                    // rows. With 20 rows, rows 7 to 13 are processed.
                    for (int i = 7; i <= s.RowCount - 7; i++)
                    {
                        a = 0;
                        // Column 11 is unlocked first. When column 10 is above zero, column 11 is
                        // locked and becomes column 10 × column 7, for example 2.5 × 40 = 100.
                        // Otherwise it is set to 0 and stays editable.
                        fpSpread1.ActiveSheet.Cells[i,11].Locked = false;
                        if (TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 10].Text) > 0)
                        {
                            fpSpread1.ActiveSheet.Cells[i, 11].Locked = true;
                            a = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 10].Text) * TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 7].Text);
                        }
                        else {
                            a = 0;
                        }
                        fpSpread1.ActiveSheet.Cells[i, 11].Value = a;
                    }
                    
                    // Runs after all rows are written so it works from the new column 11 values.
                    Hz_20702001();
                }

                if ((int)fpSpread1.ActiveSheet.Tag == 20701001)
                {
                    var s = fpSpread1.ActiveSheet;
                    decimal an = 0;
                    decimal a = 0;
                    // Uses the same row range as above. Column 10 is derived only for the four
                    // listed column-1 codes, and other rows keep what the user typed.
                    for (int i = 7; i <= s.RowCount - 7; i++)
                    {
                        an = 0;
                        string zspm;
                        if (fpSpread1.ActiveSheet.Cells[i, 1].Value == null)
                        {
                            zspm = string.Empty;
                        }
                        else
                        {
                            zspm = fpSpread1.ActiveSheet.Cells[i, 1].Value.ToString().Trim();
                        }
                        // Codes 101070303, 101070100 and 101070200 give column 5 × column 8. Code
                        // 101070304 adds column 6 as a factor, so 10 × 0.5 × 3 = 15.
                        if (zspm == "101070303" || zspm == "101070304" || zspm == "101070100" || zspm == "101070200")
                        {
                            if (zspm == "101070303")
                            {
                                an = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 5].Text) * TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 8].Text);
                            }
                            if (zspm == "101070304")
                            {
                                an = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 5].Text) * TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 6].Text) * TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 8].Text);
                            }
                            if (zspm == "101070100" || zspm == "101070200")
                            {
                                an = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 5].Text) * TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 8].Text);
                            }
                            fpSpread1.ActiveSheet.Cells[i, 10].Value = an;
                        }
                    }
                    
                    // Runs once the per-row column 10 values are in place.
                    Hz_20701001();
                }
                // These sheets have no per-row derivation here, only their total routines.
                if ((int)fpSpread1.ActiveSheet.Tag == 20703001)
                {
                    Hz_20703001();
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 20703002)
                {
                    Hz_20703002();
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 20703003)
                {
                    SumSheet2Totals();
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 20703004)
                {
                    SumSheet3Totals();
                }
            }
        }


        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            // The panel's collapsed state always follows the button's checked state.
            tsbTBSM.Checked = !tsbTBSM.Checked;
            scTBSM.Panel2Collapsed = !tsbTBSM.Checked;
        }

        private void tsbFormula_Click(object sender, EventArgs e)
        {
            // Commits the current edit before the switch flips. Changing Checked raises
            // tsbFormula_CheckedChanged, which stores the new state.
            fpSpread1.StopCellEditing();
            tsbFormula.Checked=!tsbFormula.Checked;
        }

        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            // Stores the switch for the active report. Get_FormulaEn reads this stored value back
            // into SFGSJY on save. EnableFormula then applies the switch to the sheet.
            FpSOperater.Write_FormulaEn(pubXMLFileLst,
                fpSpread1, (int)fpSpread1.ActiveSheet.Tag,
                tsbFormula.Checked);
            FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag);
            // Red marks the switch as on, and black marks it as off.
            if (tsbFormula.Checked)
            {
                tsbFormula.ForeColor = Color.Red;
            }
            else
            {
                tsbFormula.ForeColor = Color.Black;
            }
        }

    }
}
