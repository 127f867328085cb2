/*
 * Handles the Declare button in three stages: gate checks, then save and rule checks picked by the
 * tax-type text, then filing through one of two channels. The gates are the server version check
 * for online filing, the registration fields and the abnormal-taxpayer flag. Most switch cases
 * scan LstReport for unsaved must-file forms and then call OD_SB_ExtractCheck methods with the
 * period from GetSQ. An unsaved form, or in most cases any rule failure, ends the run without
 * filing, and the list is shown on a tab when the page limit allows. The status label and progress
 * bar mark each stage, and a run that gets through filing closes the form.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.Forms.SB;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.Common.Utility;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SB_DeclareYQ : Form
    {
        /// <summary>
        /// Declare button handler. The steps run in this order: the version check for online
        /// filing, the registration fields, the abnormal-taxpayer block, the save and rule checks
        /// for the chosen tax type, and then filing through the channel set by OD_SB_SBFS. Any
        /// check that finds a problem returns before filing.
        /// </summary>
        public void tsbDeclare_Click(object sender, EventArgs e)
        {
            // For online filing, the client version must pass the server check first. A failure
            // shows the server message and closes the form before anything else runs.
            if (PublicInfo.Sys_Comp.OD_SB_SBFS == 1) //网上申报
            {
                // SBVerVer receives the client version from OD_SB_Version.GetVersion and returns a
                // HitResult. Its Flag says whether the version passed, and its Value carries the
                // server's text. This call comes before the handler's try blocks, so an exception
                // from it is not caught by any catch clause in this handler.
                HitResult hv = HitSoap.SBVerVer(OD_SB_Version.GetVersion());
                // Only a false Flag stops the run here. A true Flag falls through to the
                // registration test without any message, and filing modes other than 1 skip this
                // call entirely.
                if (!hv.Flag)
                {
                    MessageEx.ShowWarnMsg(hv.Value);
                    this.Close();
                    return;
                }
            }
            // com is read only by the registration-field test below. The later tests read
            // PublicInfo.Sys_Comp directly.
            Sys_Comp com = PublicInfo.Sys_Comp;

            // Both the registration number and the tax office code must be filled in. Otherwise
            // the form closes and the user is pointed to the base-data extraction.
            if (com.FxDjxh == string.Empty || com.FxZgswjDm == string.Empty)
            {
                // The test compares with string.Empty, so a null registration number or tax office
                // code does not stop the handler here; only an empty string does. This stop comes
                // before the button is disabled and before the try block, so the status bar and
                // tabs are untouched.
                MessageEx.ShowWarnMsg("登记序号、主管税务机关代码不能为空！\r\n请到“申报管理\\提取基础数据”提取基础数据。");
                // Closing here also means no temp folder is created and no tab is reset for this
                // run.
                this.Close();
                return;
            }

            // Everything from here on runs inside this outer try. Its catch, at the end of the
            // handler, turns any escaped exception into a 申报过程出错 warning and resets the progress
            // bar, but it does not close the form. A return inside the try skips that catch.
            try
            {
                // The button is disabled for the rest of this run.
                tsbDeclare.Enabled = false;
                // sq is the period for the chosen tax type. It is passed to every check below.
                string sq = this.GetSQ(this.cmbShuizhong.Text);
                string wjj = temp_path + "\\" + Pelbevio.eTax.OnlineDeclare.ClassLib.Report_CRC_Control_Name.OD_CW_BXY;

                // Taxpayers flagged with SFFZCH 1 are stopped before any checking or filing.
                if (PublicInfo.Sys_Comp.SFFZCH == 1)
                {
                    // This stop comes after the button is disabled and the period is read, but
                    // before ResetTab and the temp folder, so the tabs keep whatever they showed.
                    // Only the value 1 blocks the run; any other SFFZCH value lets it continue.
                    MessageEx.ShowWarnMsg("此户为非正常户，无法上传申报");
                    tspbInfo.Value = 0;
                    // DoEvents processes pending window messages, so the cleared bar repaints
                    // while the handler still holds the UI thread. A click on the Declare button
                    // queued during the pump does not start a second run, because a disabled
                    // ToolStripButton raises no Click.
                    System.Windows.Forms.Application.DoEvents();
                    return;
                }
                // ResetTab runs before the empty-type test, so the tabs are reset even when no tax
                // type is chosen.
                this.ResetTab();

                // With no tax type chosen, nothing is checked or filed.
                if (this.cmbShuizhong.Text == "")
                {
                    // This return leaves the tabs reset but creates no temp folder. The same combo
                    // text that is tested here picks the switch case below, so it must match a
                    // case label exactly for any checks to run.
                    return;
                }
                if (!Directory.Exists(temp_path))
                {
                    // Directory.CreateDirectory also builds any missing parent folders. The folder
                    // is made here, before any case runs, whether or not the chosen case uses it.
                    Directory.CreateDirectory(temp_path);
                }
                // This inner try covers only the checks. Its catch logs the exception, shows 审核出错
                // with the message, clears the progress bar and returns, so an exception in any
                // check ends the run before filing and leaves the form open. Cases with their own
                // try blocks log and rethrow, so such an exception is logged twice: once in the
                // case and once here.
                try
                {
                    // Cases match the displayed tax type text exactly. A tax type that matches no
                    // case skips every check and goes straight to filing.
                    switch (this.cmbShuizhong.Text)
                    {
                        // For 增值税 the path depends on NSRLB. With 1, the save check is followed by
                        // three rule checks whose results are merged. With any other value, only
                        // CheckBJGS runs after the save check. In both branches an empty result
                        // list lets control fall out of the switch to filing.
                        case "增值税":
                            // NSRLB 1 adds the rule checks. Any other value only requires the
                            // must-file forms to be saved.
                            if (PublicInfo.Sys_Comp.NSRLB == 1)
                            {
                                // The status label and bar are set to the save-check stage here.
                                // The other 增值税 branch leaves them alone until filing sets 60.
                                tsslInfo.Text = "检查必报表是否已经保存...";
                                tspbInfo.Value = 10;
                                System.Windows.Forms.Application.DoEvents();

                                //检查必报表是否已经保存

                                for (int i = 0; i < LstReport.Count; i++)
                                {
                                    // The scan stops at the first must-file form that is not
                                    // saved. Forms with IsMust false are never looked at, so an
                                    // unsaved optional form does not block filing. With an empty
                                    // LstReport the loop does nothing and the rule checks go on.
                                    if (LstReport[i].IsMust == true)
                                    {
                                        if (LstReport[i].IsSaved == false)
                                        {
                                            // After the warning the progress bar is cleared, but
                                            // the status label keeps the save-check text.
                                            MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                            tspbInfo.Value = 0;
                                            System.Windows.Forms.Application.DoEvents();
                                            // The page is added and bound only while the tab
                                            // control holds fewer than three pages. Otherwise only
                                            // the message is shown, and the grid keeps its current
                                            // source.
                                            if (this.tabControl1.TabPages.Count < 3)
                                            {
                                                // tabPage1 is added and brought to front, and
                                                // dgvSHJG is bound to LstReport itself rather than
                                                // to a filtered list. The grid therefore lists every
                                                // report, not only the unsaved ones.
                                                this.tabControl1.TabPages.Add(this.tabPage1);
                                                this.tabControl1.SelectTab(this.tabPage1);
                                                this.dgvSHJG.DataSource = this.LstReport;
                                            }
                                            return;
                                        }
                                    }
                                }

                                // The bar moves to 30 and is repainted before the three rule
                                // checks start.
                                tsslInfo.Text = "正在审核数据...";
                                tspbInfo.Value = 30;
                                System.Windows.Forms.Application.DoEvents();
                                // The CheckBJGS results are the base list. The CheckBNGX and
                                // Check_FS results are appended only when those calls return a
                                // list.
                                List<OD_SB_SBResult> lstR = OD_SB_ExtractCheck.CheckBJGS(this.cmbShuizhong.Text, sq);
                                // The CheckBNGX and Check_FS lists are null-checked before
                                // merging, but the CheckBJGS list is used as the base without a
                                // check. A null there would throw at the first Add or at the Count
                                // test, and the inner catch would report it as a review error.
                                List<OD_SB_SBResult> lstBN = OD_SB_ExtractCheck.CheckBNGX(this.cmbShuizhong.Text, sq);
                                if (lstBN != null)
                                {
                                    for (int i = 0; i < lstBN.Count; i++)
                                    {
                                        lstR.Add(lstBN[i]);
                                    }
                                }
                                // The Check_FS results go after the CheckBNGX ones. For example, 2
                                // results from CheckBJGS, null from CheckBNGX and 1 from Check_FS
                                // leave lstR with 3 entries in that order, and the grid shows them
                                // in that order.
                                List<OD_SB_SBResult> lstFS = OD_SB_ExtractCheck.Check_FS(this.cmbShuizhong.Text, sq);
                                if (lstFS != null)
                                {
                                    for (int i = 0; i < lstFS.Count; i++)
                                    {
                                        lstR.Add(lstFS[i]);
                                    }
                                }

                                // An empty merged list means no rule failed. The empty branch
                                // falls through to the break, and control leaves the switch for
                                // filing.
                                if (lstR.Count == 0)
                                {
                                }
                                else
                                {
                                    // The bar is cleared before the failures are shown. If the tab
                                    // control already holds three or more pages, the grid keeps
                                    // its earlier source and LstResult keeps its earlier list.
                                    this.tspbInfo.Value = 0;
                                    System.Windows.Forms.Application.DoEvents();
                                    if (this.tabControl1.TabPages.Count < 3)
                                    {
                                        this.tabControl1.TabPages.Add(this.tabPage2);
                                        this.tabControl1.SelectTab(this.tabPage2);
                                        // The chained assignment keeps the failures in LstResult
                                        // and binds the same list to the grid.
                                        this.dgvSHJG.DataSource = this.LstResult = lstR;
                                    }
                                    // SheHeWeiTongGuo runs whenever the rule check finds problems,
                                    // even when the results page was not added above.
                                    SheHeWeiTongGuo(sq);
                                    // Returning here keeps filing out of reach while rule failures
                                    // exist. If SheHeWeiTongGuo throws instead, the inner catch
                                    // returns as well.
                                    return;
                                }
                            }
                            else
                            {
                                //检查必报表是否已经保存
                                for (int i = 0; i < LstReport.Count; i++)
                                {
                                    // This branch starts the save check without setting the status
                                    // label or bar, so the label keeps its earlier text while the
                                    // scan runs.
                                    if (LstReport[i].IsMust == true)
                                    {
                                        if (LstReport[i].IsSaved == false)
                                        {
                                            MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                            tspbInfo.Value = 0;
                                            System.Windows.Forms.Application.DoEvents();
                                            if (this.tabControl1.TabPages.Count < 3)
                                            {
                                                this.tabControl1.TabPages.Add(this.tabPage1);
                                                this.tabControl1.SelectTab(this.tabPage1);
                                                this.dgvSHJG.DataSource = this.LstReport;
                                            }
                                            return;
                                        }
                                    }
                                }

                                // Only CheckBJGS runs here; CheckBNGX and Check_FS belong to the
                                // NSRLB 1 branch. As there, the returned list is used without a
                                // null check.
                                List<OD_SB_SBResult> lstR = OD_SB_ExtractCheck.CheckBJGS(this.cmbShuizhong.Text, sq);
                                if (lstR.Count == 0)
                                {
                                }
                                else
                                {
                                    this.tspbInfo.Value = 0;
                                    System.Windows.Forms.Application.DoEvents();
                                    if (this.tabControl1.TabPages.Count < 3)
                                    {
                                        this.tabControl1.TabPages.Add(this.tabPage2);
                                        this.tabControl1.SelectTab(this.tabPage2);
                                        this.dgvSHJG.DataSource = this.LstResult = lstR;
                                    }
                                    // Reporting matches the NSRLB 1 branch. When the page limit
                                    // allows, the failures go into LstResult and onto tabPage2,
                                    // and then SheHeWeiTongGuo receives the same period sq.
                                    SheHeWeiTongGuo(sq);
                                    return;
                                }
                            }
                            break;
                        // 增值税预缴税款 has a save check only. Once every must-file form is saved, the
                        // break hands control straight to filing with no rule check.
                        case "增值税预缴税款":
                            //检查必报表是否已经保存
                            for (int i = 0; i < LstReport.Count; i++)
                            {
                                if (LstReport[i].IsMust == true)
                                {
                                    if (LstReport[i].IsSaved == false)
                                    {
                                        // The warning text and tab handling match the 增值税 save
                                        // check, so the user sees the same stop whichever case
                                        // found the unsaved form.
                                        MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                        tspbInfo.Value = 0;
                                        System.Windows.Forms.Application.DoEvents();
                                        if (this.tabControl1.TabPages.Count < 3)
                                        {
                                            this.tabControl1.TabPages.Add(this.tabPage1);
                                            this.tabControl1.SelectTab(this.tabPage1);
                                            this.dgvSHJG.DataSource = this.LstReport;
                                        }
                                        return;
                                    }
                                }
                            }
                            break;
                        // 所得税 splits four ways. rbYear picks annual or quarterly, and a QYSDSNLB
                        // or QYSDSYJLB of exactly "A" adds rule checks, compared case-sensitively.
                        // The other two combinations only run the save check. Quarterly here
                        // covers any state in which rbYear is not checked.
                        case "所得税":
                            //检查必报表是否已经保存
                            if (this.rbYear.Checked == true)
                            {
                                // Annual filing with QYSDSNLB "A" runs the full table and rule
                                // checks. Any other value only requires the must-file forms to be
                                // saved.
                                if (PublicInfo.Sys_Comp.QYSDSNLB == "A")
                                {
                                    //取得表之间的关系
                                    IFCZ_LoadOD_XMLFileInfo(1440, sq);
                                    // IFCZ_LoadOD_XMLFileInfo runs with 1440 and sq before
                                    // getXMLlist is handed XMLList, so getXMLlist sees XMLList as
                                    // it stands after that call.
                                    OD_SB_ExtractCheck.getXMLlist(this.XMLList);

                                    //检测小微企业是否已选择填写A107040

                                    if (OD_SB_ExtractCheck.IFXW10(sq) == "Y" || OD_SB_ExtractCheck.IFXW1030(sq)=="Y")
                                    {
                                        // When either small-enterprise test returns "Y", table
                                        // 40107040 must already be chosen before the checks go on.
                                        // Without it the handler stops after the notice.
                                        if (IFCZ(40107040) != "Y")
                                        {
                                            // The test above uses ||, so IFXW1030 is called only
                                            // when IFXW10 does not return "Y". This stop comes
                                            // before the save check and leaves the progress bar
                                            // and status label untouched, since this branch has
                                            // not set them.
                                            MessageEx.ShowOkMsg("系统提示", "您是小微企业主表A100000第23行<=30万，A107040为必填表，请您选择并填写");
                                            return;
                                        }
                                    }

                                    // tempLstReport collects the must-file forms, apart from the
                                    // one exception below, and the save check then runs on it
                                    // instead of on LstReport. For example, must-file forms
                                    // 40104000 (unsaved) and 40107040 (saved) with QYSDSN_A_KJLX 3
                                    // give a one-entry list holding 40107040, so the check passes.
                                    // With any other QYSDSN_A_KJLX both are kept, and the unsaved
                                    // form stops the run.
                                    List<OD_SB_SBReport> tempLstReport = new List<OD_SB_SBReport>();
                                    OD_SB_SBReport SBReportModel = null;
                                    for (int j = 0; j < LstReport.Count; j++)
                                    {
                                        // Only IsMust entries are copied, so optional forms never
                                        // enter tempLstReport, saved or not.
                                        if (LstReport[j].IsMust)
                                        {
                                            SBReportModel = LstReport[j];
                                            // Form 40104000 is left out of the must-save list when
                                            // QYSDSN_A_KJLX is 3. An unsaved copy of that form
                                            // then does not block filing.
                                            if (SBReportModel.OD_BB_BXX.BDH == 40104000 && PublicInfo.Sys_Comp.QYSDSN_A_KJLX == 3)
                                            {
                                                // continue skips just this entry; later must-file
                                                // forms are still copied in LstReport's order.
                                                continue;
                                            }
                                            else
                                            {
                                                tempLstReport.Add(SBReportModel);
                                            }
                                        }
                                    }

                                    // This scan reads the filtered list, which keeps LstReport's
                                    // order, so the first unsaved entry in that order triggers the
                                    // stop.
                                    for (int i = 0; i < tempLstReport.Count; i++)
                                    {
                                        if (tempLstReport[i].IsMust == true)
                                        {
                                            if (tempLstReport[i].IsSaved == false)
                                            {
                                                MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                                tspbInfo.Value = 0;
                                                System.Windows.Forms.Application.DoEvents();
                                                if (this.tabControl1.TabPages.Count < 3)
                                                {
                                                    this.tabControl1.TabPages.Add(this.tabPage1);
                                                    this.tabControl1.SelectTab(this.tabPage1);
                                                    // The filtered list is bound to both grids, so the
                                                    // form that is skipped under QYSDSN_A_KJLX 3 is
                                                    // hidden from both.
                                                    this.dgvSHJG.DataSource = tempLstReport;
                                                    dgvBXX.DataSource = tempLstReport;
                                                }
                                                return;
                                            }
                                        }
                                    }
                                    // A false result from either table check stops the handler
                                    // before the rule checks and before filing.
                                    bool CheckHD = OD_SB_ExtractCheck.CheckTableAll();
                                    if (CheckHD == false)
                                    {
                                        // The handler shows no message of its own on these returns
                                        // and leaves the status label and bar as they were.
                                        return;
                                    }
                                    // CheckTNumWithTable receives the tax-type text and the
                                    // period, and it runs only after CheckTableAll has returned
                                    // true.
                                    bool CheckDGate = OD_SB_ExtractCheck.CheckTNumWithTable(this.cmbShuizhong.Text, sq);
                                    if (!CheckDGate)
                                    {
                                        return;
                                    }
                                    // Results from CheckData come first in the list, and the
                                    // CheckBJGS results are appended after them. Both sets are
                                    // shown together in one grid.
                                    List<OD_SB_SBResult> lstfxjg = OD_SB_ExtractCheck.CheckData(this.cmbShuizhong.Text, sq);


                                    // The CheckBJGS list is appended to lstfxjg, which then
                                    // becomes the result list; neither list is null-checked. For
                                    // example, 1 CheckData result and 2 CheckBJGS results give 3
                                    // entries, with the CheckData one first.
                                    List<OD_SB_SBResult> lstR = OD_SB_ExtractCheck.CheckBJGS(this.cmbShuizhong.Text, sq);
                                    for (int i = 0; i < lstR.Count; i++)
                                    {
                                        lstfxjg.Add(lstR[i]);
                                    }
                                    // With no results from either check, control reaches the break
                                    // and goes on to filing.
                                    if (lstfxjg.Count == 0)
                                    {
                                    }
                                    else
                                    {
                                        this.tspbInfo.Value = 0;
                                        System.Windows.Forms.Application.DoEvents();
                                        if (this.tabControl1.TabPages.Count < 3)
                                        {
                                            this.tabControl1.TabPages.Add(this.tabPage2);
                                            this.tabControl1.SelectTab(this.tabPage2);
                                            this.dgvSHJG.DataSource = this.LstResult = lstfxjg;
                                        }
                                        // SheHeWeiTongGuo receives sq, the same period given to
                                        // CheckData and CheckBJGS.
                                        SheHeWeiTongGuo(sq);
                                        return;
                                    }
                                }
                                else
                                {
                                    //检查必报表是否已经保存
                                    for (int i = 0; i < LstReport.Count; i++)
                                    {
                                        // Annual 所得税 with a QYSDSNLB other than "A" skips the XML
                                        // load, the small-enterprise notice, the 40104000
                                        // exception and all rule checks. The plain LstReport save
                                        // check is all that runs.
                                        if (LstReport[i].IsMust == true)
                                        {
                                            if (LstReport[i].IsSaved == false)
                                            {
                                                MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                                tspbInfo.Value = 0;
                                                System.Windows.Forms.Application.DoEvents();
                                                if (this.tabControl1.TabPages.Count < 3)
                                                {
                                                    this.tabControl1.TabPages.Add(this.tabPage1);
                                                    this.tabControl1.SelectTab(this.tabPage1);
                                                    this.dgvSHJG.DataSource = this.LstReport;
                                                }
                                                return;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Quarterly filing with QYSDSYJLB "A" adds the CheckBJGS rule
                                // check after the save check.
                                if (PublicInfo.Sys_Comp.QYSDSYJLB == "A")
                                {
                                    //检查必报表是否已经保存
                                    for (int i = 0; i < LstReport.Count; i++)
                                    {
                                        if (LstReport[i].IsMust == true)
                                        {
                                            if (LstReport[i].IsSaved == false)
                                            {
                                                MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                                tspbInfo.Value = 0;
                                                System.Windows.Forms.Application.DoEvents();
                                                if (this.tabControl1.TabPages.Count < 3)
                                                {
                                                    this.tabControl1.TabPages.Add(this.tabPage1);
                                                    this.tabControl1.SelectTab(this.tabPage1);
                                                    this.dgvSHJG.DataSource = this.LstReport;
                                                }
                                                return;
                                            }
                                        }
                                    }
                                    // Unlike the annual "A" branch, this runs neither
                                    // CheckTableAll, CheckTNumWithTable nor CheckData; CheckBJGS
                                    // alone supplies the failures.
                                    List<OD_SB_SBResult> lstR = OD_SB_ExtractCheck.CheckBJGS(this.cmbShuizhong.Text, sq);
                                    if (lstR.Count == 0)
                                    {
                                    }
                                    else
                                    {
                                        this.tspbInfo.Value = 0;
                                        System.Windows.Forms.Application.DoEvents();
                                        if (this.tabControl1.TabPages.Count < 3)
                                        {
                                            this.tabControl1.TabPages.Add(this.tabPage2);
                                            this.tabControl1.SelectTab(this.tabPage2);
                                            this.dgvSHJG.DataSource = this.LstResult = lstR;
                                        }
                                        // As in the other branches, SheHeWeiTongGuo runs after the
                                        // results are shown, and the return keeps the run away
                                        // from filing.
                                        SheHeWeiTongGuo(sq);
                                        return;
                                    }
                                }
                                else
                                {
                                    //检查必报表是否已经保存
                                    for (int i = 0; i < LstReport.Count; i++)
                                    {
                                        // Quarterly filing with a QYSDSYJLB other than "A" only
                                        // needs the must-file forms saved before filing.
                                        if (LstReport[i].IsMust == true)
                                        {
                                            if (LstReport[i].IsSaved == false)
                                            {
                                                MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                                tspbInfo.Value = 0;
                                                System.Windows.Forms.Application.DoEvents();
                                                if (this.tabControl1.TabPages.Count < 3)
                                                {
                                                    this.tabControl1.TabPages.Add(this.tabPage1);
                                                    this.tabControl1.SelectTab(this.tabPage1);
                                                    this.dgvSHJG.DataSource = this.LstReport;
                                                }
                                                return;
                                            }
                                        }
                                    }
                                }
                            }

                            // Every 所得税 branch that finds nothing wrong reaches this break and
                            // goes on to filing.
                            break;
                        // 固定资产加速折旧 runs the save check only and otherwise goes straight to filing.
                        case "固定资产加速折旧":
                            //检查必报表是否已经保存
                            for (int i = 0; i < LstReport.Count; i++)
                            {
                                if (LstReport[i].IsMust == true)
                                {
                                    if (LstReport[i].IsSaved == false)
                                    {
                                        MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                        tspbInfo.Value = 0;
                                        System.Windows.Forms.Application.DoEvents();
                                        if (this.tabControl1.TabPages.Count < 3)
                                        {
                                            this.tabControl1.TabPages.Add(this.tabPage1);
                                            this.tabControl1.SelectTab(this.tabPage1);
                                            this.dgvSHJG.DataSource = this.LstReport;
                                        }
                                        return;
                                    }
                                }
                            }
                            break;
                        case "分支机构年报":
                            //检查必报表是否已经保存
                            for (int i = 0; i < LstReport.Count; i++)
                            {
                                if (LstReport[i].IsMust == true)
                                {
                                    if (LstReport[i].IsSaved == false)
                                    {
                                        MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                        tspbInfo.Value = 0;
                                        System.Windows.Forms.Application.DoEvents();
                                        // This case tests for fewer than two pages, where the
                                        // other cases test for fewer than three.
                                        if (this.tabControl1.TabPages.Count < 2)
                                        {
                                            // With exactly two pages present, no page is added
                                            // here, while the results branch further down tests
                                            // for fewer than three and would still add tabPage2.
                                            this.tabControl1.TabPages.Add(this.tabPage1);
                                            this.tabControl1.SelectTab(this.tabPage1);
                                            this.dgvSHJG.DataSource = LstReport;
                                        }
                                        return;
                                    }
                                }
                            }
                            // 分支机构年报 runs CheckBJGS after the save check, without the table checks
                            // used by the later cases, and its list is used without a null check.
                            List<OD_SB_SBResult> lstR6 = OD_SB_ExtractCheck.CheckBJGS(this.cmbShuizhong.Text, sq);
                            if (lstR6.Count == 0)
                            {
                            }
                            else
                            {
                                // Here the bar is cleared before the results are shown, as in most
                                // cases.
                                this.tspbInfo.Value = 0;
                                System.Windows.Forms.Application.DoEvents();
                                if (this.tabControl1.TabPages.Count < 3)
                                {
                                    this.tabControl1.TabPages.Add(this.tabPage2);
                                    this.tabControl1.SelectTab(this.tabPage2);
                                    // This case binds the grid only and leaves LstResult as it
                                    // was.
                                    this.dgvSHJG.DataSource = lstR6;
                                }
                                SheHeWeiTongGuo(sq);
                                return;
                            }

                            break;
                        case "财务报表":
                            // CW_LB picks the rule set. Values not listed here skip all checks for
                            // this tax type.
                            switch (PublicInfo.Sys_Comp.CW_LB)
                            {
                                // Case 0 follows the common pattern: the save check, then
                                // CheckBJGS. Failures are shown on tabPage2 and kept in LstResult
                                // before SheHeWeiTongGuo runs, and an empty result list falls
                                // through to filing.
                                case 0:
                                    for (int i = 0; i < LstReport.Count; i++)
                                    {
                                        if (LstReport[i].IsMust == true)
                                        {
                                            if (LstReport[i].IsSaved == false)
                                            {
                                                MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                                tspbInfo.Value = 0;
                                                System.Windows.Forms.Application.DoEvents();
                                                if (this.tabControl1.TabPages.Count < 3)
                                                {
                                                    this.tabControl1.TabPages.Add(this.tabPage1);
                                                    this.tabControl1.SelectTab(this.tabPage1);
                                                    // This binds LstReport without the this prefix; it
                                                    // is the same field the other cases bind.
                                                    this.dgvSHJG.DataSource = LstReport;
                                                }
                                                return;
                                            }

                                        }
                                    }
                                    List<OD_SB_SBResult> lstR5 = OD_SB_ExtractCheck.CheckBJGS(this.cmbShuizhong.Text, sq);
                                    if (lstR5.Count == 0)
                                    {
                                    }
                                    else
                                    {
                                        this.tspbInfo.Value = 0;
                                        System.Windows.Forms.Application.DoEvents();
                                        if (this.tabControl1.TabPages.Count < 3)
                                        {
                                            this.tabControl1.TabPages.Add(this.tabPage2);
                                            this.tabControl1.SelectTab(this.tabPage2);
                                            this.dgvSHJG.DataSource = this.LstResult = lstR5;
                                        }
                                        SheHeWeiTongGuo(sq);
                                        return;
                                    }
                                    break;
                                // Case 1 does exactly what case 0 does, including clearing the
                                // progress bar before the results are shown.
                                case 1:
                                    for (int i = 0; i < LstReport.Count; i++)
                                    {
                                        if (LstReport[i].IsMust == true)
                                        {
                                            if (LstReport[i].IsSaved == false)
                                            {
                                                MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                                tspbInfo.Value = 0;
                                                System.Windows.Forms.Application.DoEvents();
                                                if (this.tabControl1.TabPages.Count < 3)
                                                {
                                                    this.tabControl1.TabPages.Add(this.tabPage1);
                                                    this.tabControl1.SelectTab(this.tabPage1);
                                                    this.dgvSHJG.DataSource = this.LstReport;
                                                }
                                                return;
                                            }
                                        }
                                    }
                                    List<OD_SB_SBResult> lstR3 = OD_SB_ExtractCheck.CheckBJGS(this.cmbShuizhong.Text, sq);
                                    if (lstR3.Count == 0)
                                    {
                                    }
                                    else
                                    {
                                        this.tspbInfo.Value = 0;
                                        System.Windows.Forms.Application.DoEvents();
                                        if (this.tabControl1.TabPages.Count < 3)
                                        {
                                            this.tabControl1.TabPages.Add(this.tabPage2);
                                            this.tabControl1.SelectTab(this.tabPage2);
                                            this.dgvSHJG.DataSource = this.LstResult = lstR3;
                                        }
                                        SheHeWeiTongGuo(sq);
                                        return;
                                    }
                                    break;
                                // Case 3 runs the same save check and CheckBJGS as cases 0 and 1,
                                // and differs only in the progress-bar handling noted further
                                // down.
                                case 3:
                                    for (int i = 0; i < LstReport.Count; i++)
                                    {
                                        if (LstReport[i].IsMust == true)
                                        {
                                            if (LstReport[i].IsSaved == false)
                                            {
                                                MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                                tspbInfo.Value = 0;
                                                System.Windows.Forms.Application.DoEvents();
                                                if (this.tabControl1.TabPages.Count < 3)
                                                {
                                                    this.tabControl1.TabPages.Add(this.tabPage1);
                                                    this.tabControl1.SelectTab(this.tabPage1);
                                                    this.dgvSHJG.DataSource = this.LstReport;
                                                }
                                                return;
                                            }
                                        }
                                    }
                                    List<OD_SB_SBResult> lstR4 = OD_SB_ExtractCheck.CheckBJGS(this.cmbShuizhong.Text, sq);
                                    if (lstR4.Count == 0)
                                    {
                                    }
                                    else
                                    {
                                        // Unlike cases 0 and 1, this branch leaves the progress
                                        // bar as it is before showing the results.
                                        if (this.tabControl1.TabPages.Count < 3)
                                        {
                                            this.tabControl1.TabPages.Add(this.tabPage2);
                                            this.tabControl1.SelectTab(this.tabPage2);
                                            this.dgvSHJG.DataSource = this.LstResult = lstR4;
                                        }
                                        SheHeWeiTongGuo(sq);
                                        return;
                                    }
                                    break;
                                // Case 4, like case 3, skips the progress-bar reset when failures
                                // are found, so the bar keeps whatever value it had when the
                                // checks began.
                                case 4:
                                    for (int i = 0; i < LstReport.Count; i++)
                                    {
                                        if (LstReport[i].IsMust == true)
                                        {
                                            if (LstReport[i].IsSaved == false)
                                            {
                                                MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                                tspbInfo.Value = 0;
                                                System.Windows.Forms.Application.DoEvents();
                                                if (this.tabControl1.TabPages.Count < 3)
                                                {
                                                    this.tabControl1.TabPages.Add(this.tabPage1);
                                                    this.tabControl1.SelectTab(this.tabPage1);
                                                    this.dgvSHJG.DataSource = this.LstReport;
                                                }
                                                return;
                                            }
                                        }
                                    }
                                    List<OD_SB_SBResult> lstR7 = OD_SB_ExtractCheck.CheckBJGS(this.cmbShuizhong.Text, sq);
                                    if (lstR7.Count == 0)
                                    {
                                    }
                                    else
                                    {
                                        if (this.tabControl1.TabPages.Count < 3)
                                        {
                                            this.tabControl1.TabPages.Add(this.tabPage2);
                                            this.tabControl1.SelectTab(this.tabPage2);
                                            this.dgvSHJG.DataSource = this.LstResult = lstR7;
                                        }
                                        SheHeWeiTongGuo(sq);
                                        return;
                                    }
                                    break;
                                // Case 5 repeats case 4 step for step, including the missing bar
                                // reset.
                                case 5:
                                    for (int i = 0; i < LstReport.Count; i++)
                                    {
                                        if (LstReport[i].IsMust == true)
                                        {
                                            if (LstReport[i].IsSaved == false)
                                            {
                                                MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                                tspbInfo.Value = 0;
                                                System.Windows.Forms.Application.DoEvents();
                                                if (this.tabControl1.TabPages.Count < 3)
                                                {
                                                    this.tabControl1.TabPages.Add(this.tabPage1);
                                                    this.tabControl1.SelectTab(this.tabPage1);
                                                    this.dgvSHJG.DataSource = this.LstReport;
                                                }
                                                return;
                                            }
                                        }
                                    }
                                    List<OD_SB_SBResult> lstR8 = OD_SB_ExtractCheck.CheckBJGS(this.cmbShuizhong.Text, sq);
                                    if (lstR8.Count == 0)
                                    {
                                    }
                                    else
                                    {
                                        if (this.tabControl1.TabPages.Count < 3)
                                        {
                                            this.tabControl1.TabPages.Add(this.tabPage2);
                                            this.tabControl1.SelectTab(this.tabPage2);
                                            this.dgvSHJG.DataSource = this.LstResult = lstR8;
                                        }
                                        SheHeWeiTongGuo(sq);
                                        return;
                                    }
                                    break;
                                // Case 6 repeats case 4 as well. For example, CW_LB 2 matches no
                                // case in this inner switch, so even an unsaved must-file form
                                // does not stop filing.
                                case 6:
                                    for (int i = 0; i < LstReport.Count; i++)
                                    {
                                        if (LstReport[i].IsMust == true)
                                        {
                                            if (LstReport[i].IsSaved == false)
                                            {
                                                MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                                tspbInfo.Value = 0;
                                                System.Windows.Forms.Application.DoEvents();
                                                if (this.tabControl1.TabPages.Count < 3)
                                                {
                                                    this.tabControl1.TabPages.Add(this.tabPage1);
                                                    this.tabControl1.SelectTab(this.tabPage1);
                                                    this.dgvSHJG.DataSource = this.LstReport;
                                                }
                                                return;
                                            }
                                        }
                                    }
                                    List<OD_SB_SBResult> lstR9 = OD_SB_ExtractCheck.CheckBJGS(this.cmbShuizhong.Text, sq);
                                    if (lstR9.Count == 0)
                                    {
                                    }
                                    else
                                    {
                                        if (this.tabControl1.TabPages.Count < 3)
                                        {
                                            this.tabControl1.TabPages.Add(this.tabPage2);
                                            this.tabControl1.SelectTab(this.tabPage2);
                                            this.dgvSHJG.DataSource = this.LstResult = lstR9;
                                        }
                                        SheHeWeiTongGuo(sq);
                                        return;
                                    }
                                    break;
                            }

                            // Leaving the inner switch, whether by a break in a case or by
                            // matching no case, lands here and then goes on to filing.
                            break;
                        // 消费税 needs only the must-file forms saved before filing.
                        case "消费税":
                            //检查必报表是否已经保存
                            for (int i = 0; i < LstReport.Count; i++)
                            {
                                if (LstReport[i].IsMust == true)
                                {
                                    if (LstReport[i].IsSaved == false)
                                    {
                                        MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                        tspbInfo.Value = 0;
                                        System.Windows.Forms.Application.DoEvents();
                                        if (this.tabControl1.TabPages.Count < 3)
                                        {
                                            this.tabControl1.TabPages.Add(this.tabPage1);
                                            this.tabControl1.SelectTab(this.tabPage1);
                                            this.dgvSHJG.DataSource = this.LstReport;
                                        }
                                        return;
                                    }
                                }
                            }
                            break;
                        // 文化事业 runs the same save-only check.
                        case "文化事业":
                            //检查必报表是否已经保存
                            for (int i = 0; i < LstReport.Count; i++)
                            {
                                if (LstReport[i].IsMust == true)
                                {
                                    if (LstReport[i].IsSaved == false)
                                    {
                                        MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                        tspbInfo.Value = 0;
                                        System.Windows.Forms.Application.DoEvents();
                                        if (this.tabControl1.TabPages.Count < 3)
                                        {
                                            this.tabControl1.TabPages.Add(this.tabPage1);
                                            this.tabControl1.SelectTab(this.tabPage1);
                                            this.dgvSHJG.DataSource = this.LstReport;
                                        }
                                        return;
                                    }
                                }
                            }
                            break;
                        // 文化扣缴 likewise checks only that the must-file forms are saved.
                        case "文化扣缴":
                            //检查必报表是否已经保存
                            for (int i = 0; i < LstReport.Count; i++)
                            {
                                if (LstReport[i].IsMust == true)
                                {
                                    if (LstReport[i].IsSaved == false)
                                    {
                                        MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                        tspbInfo.Value = 0;
                                        System.Windows.Forms.Application.DoEvents();
                                        if (this.tabControl1.TabPages.Count < 3)
                                        {
                                            this.tabControl1.TabPages.Add(this.tabPage1);
                                            this.tabControl1.SelectTab(this.tabPage1);

                                            this.dgvSHJG.DataSource = this.LstReport;
                                        }
                                        return;
                                    }
                                }
                            }
                            break;
                        // 废弃电子 is another save-only case with no rule checks.
                        case "废弃电子":
                            //检查必报表是否已经保存
                            for (int i = 0; i < LstReport.Count; i++)
                            {
                                if (LstReport[i].IsMust == true)
                                {
                                    if (LstReport[i].IsSaved == false)
                                    {
                                        MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                        tspbInfo.Value = 0;
                                        System.Windows.Forms.Application.DoEvents();
                                        if (this.tabControl1.TabPages.Count < 3)
                                        {
                                            this.tabControl1.TabPages.Add(this.tabPage1);
                                            this.tabControl1.SelectTab(this.tabPage1);

                                            this.dgvSHJG.DataSource = this.LstReport;
                                        }
                                        return;
                                    }
                                }
                            }
                            break;
                        // 重点税源 works differently from the other cases. It refuses an empty report
                        // list, merges two ZDSY rule checks, drops results matched against stored
                        // records, and shows the rest in a separate dialog instead of on tabPage2.
                        // LstResult and dgvSHJG are not used for those results.
                        case "重点税源":
                            tsslInfo.Text = "检查必报表是否已经保存...";
                            tspbInfo.Value = 10;
                            System.Windows.Forms.Application.DoEvents();
                            // An empty report list is treated as unsaved data and stops the
                            // handler.
                            if (LstReport.Count == 0)
                            {
                                // This stop shows an info message and, unlike the unsaved-form
                                // stop, leaves the bar at 10.
                                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                                return;
                            }
                            //检查必报表是否已经保存
                            for (int i = 0; i < LstReport.Count; i++)
                            {
                                if (LstReport[i].IsMust == true)
                                {
                                    if (LstReport[i].IsSaved == false)
                                    {
                                        MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                        tspbInfo.Value = 0;
                                        System.Windows.Forms.Application.DoEvents();
                                        if (this.tabControl1.TabPages.Count < 3)
                                        {
                                            this.tabControl1.TabPages.Add(this.tabPage1);
                                            this.tabControl1.SelectTab(this.tabPage1);
                                            this.dgvSHJG.DataSource = this.LstReport;
                                        }
                                        return;
                                    }
                                }
                            }
                            tsslInfo.Text = "正在审核数据...";
                            tspbInfo.Value = 30;
                            System.Windows.Forms.Application.DoEvents();
                            // lstZDSY is the working list: the two check results are copied into
                            // it, then filtered, renumbered and shown.
                            List<OD_SB_ZDSY_SBSHResult> lstZDSY = new List<OD_SB_ZDSY_SBSHResult>();
                            List<OD_SB_ZDSY_SBSHResult> lstBNGX = new List<OD_SB_ZDSY_SBSHResult>();
                            List<OD_SB_ZDSY_SBSHResult> lstBJGX = new List<OD_SB_ZDSY_SBSHResult>();
                            List<OD_SB_ZDSY_SBSHResult> lstZDSYresult = new List<OD_SB_ZDSY_SBSHResult>();
                            lstZDSY.Clear();
                            // CheckZDSYBNGX runs before CheckZDSYBJGX, and their results are added
                            // in that order. With 2 and 3 results, the list holds the 2 BNGX
                            // entries first and then the 3 BJGX ones.
                            lstBNGX = OD_SB_ExtractCheck.CheckZDSYBNGX(this.cmbShuizhong.Text, sq);
                            lstBJGX = OD_SB_ExtractCheck.CheckZDSYBJGX(this.cmbShuizhong.Text, sq);
                            // A null or empty result from either check adds nothing to the list.
                            if (lstBNGX != null && lstBNGX.Count > 0)
                            {
                                lstZDSY.AddRange(lstBNGX);
                            }
                            if (lstBJGX != null && lstBJGX.Count > 0)
                            {
                                lstZDSY.AddRange(lstBJGX);
                            }
                            // This looks up the stored form record for this taxpayer, form 806 and
                            // the period. When no record exists, nothing is filtered and every
                            // rule result reaches the dialog.
                            OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 806, sq);
                            if (model != null)
                            {
                                bllgetList lll = new bllgetList();
                                // The stored results are loaded with a filter text built from the
                                // record's BXH; for example, BXH 15 gives "BXH=15". They are held
                                // in lll.lst on the same object whose ban method becomes the
                                // RemoveAll predicate below.
                                lll.lst = BLLInstance.CreateOD_SB_ZDSY_SBSHResult().GetModelList("BXH=" + model.BXH.ToString());
                                // A null or empty stored list skips the filter, so every rule
                                // result stays.
                                if (lll.lst != null && lll.lst.Count > 0)
                                {
                                    Predicate<OD_SB_ZDSY_SBSHResult> xphr = null;
                                    for (int i = 0; i < lll.lst.Count; i++)
                                    {
                                        // The predicate is created once from lll.ban and then
                                        // reused. RemoveAll already drops every matching entry on
                                        // the first pass, so later passes of this loop find
                                        // nothing more to remove. The loop therefore runs once for
                                        // each stored result, but it does not remove one entry per
                                        // pass.
                                        lstZDSY.RemoveAll(xphr ?? (xphr = new Predicate<OD_SB_ZDSY_SBSHResult>(lll.ban)));
                                    }
                                }
                            }
                            if (lstZDSY != null && lstZDSY.Count > 0)
                            {
                                for (int i = 0; i < lstZDSY.Count; i++)
                                {
                                    // XH is renumbered from 1 after the filtering so the dialog
                                    // shows a continuous sequence. For example, if three entries
                                    // survive, they get "1", "2" and "3", whatever their numbers
                                    // were before.
                                    lstZDSY[i].XH = (i + 1).ToString();
                                }
                            }

                            string path = "";
                            // With no results left after filtering, no dialog is shown and the
                            // case breaks straight to filing.
                            if (lstZDSY != null && lstZDSY.Count > 0)
                            {
                                frmOD_SB_zhcs_ZDSYsh ld = new frmOD_SB_zhcs_ZDSYsh();
                                ld.XmlStr = path;
                                // The dialog receives lstZDSY itself, with the renumbered XH
                                // values.
                                ld.ZDSY_SBSHResultShuxing = lstZDSY;
                                // ShowDialog blocks this handler until the user closes the dialog,
                                // so the test on Str below waits for that choice.
                                ld.ShowDialog();

                                string aa = ld.Str.ToString();
                                // Only the value "2" from the dialog lets filing go on. Any other
                                // value ends the handler here without filing.
                                if (ld.Str.ToString() == "2")
                                {

                                }
                                else
                                {
                                    return;
                                }
                            }
                            // The break is reached either with no results or when the dialog
                            // returned "2", and both go on to filing with the bar still at 30.
                            break;
                        // 委托代征 refuses an empty report list and runs the save check, but runs no
                        // rule check before filing.
                        case "委托代征":
                            tsslInfo.Text = "检查必报表是否已经保存...";
                            tspbInfo.Value = 10;
                            System.Windows.Forms.Application.DoEvents();
                            if (LstReport.Count == 0)
                            {
                                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                                return;
                            }
                            //检查必报表是否已经保存
                            for (int i = 0; i < LstReport.Count; i++)
                            {
                                if (LstReport[i].IsMust == true)
                                {
                                    if (LstReport[i].IsSaved == false)
                                    {
                                        MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                        tspbInfo.Value = 0;
                                        System.Windows.Forms.Application.DoEvents();
                                        if (this.tabControl1.TabPages.Count < 3)
                                        {
                                            this.tabControl1.TabPages.Add(this.tabPage1);
                                            this.tabControl1.SelectTab(this.tabPage1);
                                            this.dgvSHJG.DataSource = this.LstReport;
                                        }
                                        return;
                                    }
                                }
                            }
                            // The label and bar move to the review stage although no review
                            // follows in this case; filing then sets them to 60.
                            tsslInfo.Text = "正在审核数据...";
                            tspbInfo.Value = 30;
                            System.Windows.Forms.Application.DoEvents();
                            break;
                        // 关联业务往来报告表 runs the full sequence: the empty-list stop, the save check,
                        // CheckTableAll, CheckTNumWithTable and CheckBJGS. Its own catch logs and
                        // rethrows, and the rethrown exception reaches the inner catch, which
                        // shows the review error and returns.
                        case "关联业务往来报告表":
                            try
                            {
                                tsslInfo.Text = "检查必报表是否已经保存...";
                                tspbInfo.Value = 10;
                                System.Windows.Forms.Application.DoEvents();
                                if (LstReport.Count == 0)
                                {
                                    MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                                    return;
                                }
                                //检查必报表是否已经保存
                                for (int i = 0; i < LstReport.Count; i++)
                                {
                                    if (LstReport[i].IsMust == true)
                                    {
                                        if (LstReport[i].IsSaved == false)
                                        {
                                            MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                            tspbInfo.Value = 0;
                                            System.Windows.Forms.Application.DoEvents();
                                            if (this.tabControl1.TabPages.Count < 3)
                                            {
                                                this.tabControl1.TabPages.Add(this.tabPage1);
                                                this.tabControl1.SelectTab(this.tabPage1);
                                                this.dgvSHJG.DataSource = this.LstReport;
                                            }
                                            return;
                                        }
                                    }
                                }
                                tsslInfo.Text = "正在审核数据...";
                                tspbInfo.Value = 30;
                                System.Windows.Forms.Application.DoEvents();
                                // Both table checks must return true before CheckBJGS runs. A
                                // false from either ends the run with no message from this
                                // handler, and the bar stays at 30.
                                bool CheckHD = OD_SB_ExtractCheck.CheckTableAll();
                                if (CheckHD == false)
                                {
                                    return;
                                }
                                bool CheckDGate = OD_SB_ExtractCheck.CheckTNumWithTable(this.cmbShuizhong.Text, sq);
                                if (!CheckDGate)
                                {
                                    return;
                                }


                                List<OD_SB_SBResult> lstR5 = OD_SB_ExtractCheck.CheckBJGS(this.cmbShuizhong.Text, sq);
                                if (lstR5.Count == 0)
                                {
                                }
                                else
                                {
                                    this.tspbInfo.Value = 0;
                                    System.Windows.Forms.Application.DoEvents();
                                    if (this.tabControl1.TabPages.Count < 3)
                                    {
                                        this.tabControl1.TabPages.Add(this.tabPage2);
                                        this.tabControl1.SelectTab(this.tabPage2);
                                        this.dgvSHJG.DataSource = this.LstResult = lstR5;
                                    }
                                    SheHeWeiTongGuo(sq);
                                    return;
                                }

                            }
                            catch (Exception ex)
                            {
                                Log.Error(ex);
                                // throw without an operand keeps the original stack trace on the
                                // rethrown exception.
                                throw;
                            }
                            // This is reached only when every check has passed; control then
                            // leaves the switch for filing.
                            break;
                        // This case and the three after it run the same steps as 关联业务往来报告表, each
                        // with its own log-and-rethrow catch and the period sq for every call;
                        // only the case label differs.
                        case "非居民企业（据实申报）年度申报":
                            try
                            {
                                tsslInfo.Text = "检查必报表是否已经保存...";
                                tspbInfo.Value = 10;
                                System.Windows.Forms.Application.DoEvents();
                                if (LstReport.Count == 0)
                                {
                                    MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                                    return;
                                }
                                //检查必报表是否已经保存
                                for (int i = 0; i < LstReport.Count; i++)
                                {
                                    if (LstReport[i].IsMust == true)
                                    {
                                        if (LstReport[i].IsSaved == false)
                                        {
                                            MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                            tspbInfo.Value = 0;
                                            System.Windows.Forms.Application.DoEvents();
                                            if (this.tabControl1.TabPages.Count < 3)
                                            {
                                                this.tabControl1.TabPages.Add(this.tabPage1);
                                                this.tabControl1.SelectTab(this.tabPage1);
                                                this.dgvSHJG.DataSource = this.LstReport;
                                            }
                                            return;
                                        }
                                    }
                                }
                                tsslInfo.Text = "正在审核数据...";
                                tspbInfo.Value = 30;
                                System.Windows.Forms.Application.DoEvents();
                                bool CheckHD = OD_SB_ExtractCheck.CheckTableAll();
                                if (CheckHD == false)
                                {
                                    return;
                                }
                                bool CheckDGate = OD_SB_ExtractCheck.CheckTNumWithTable(this.cmbShuizhong.Text, sq);
                                if (!CheckDGate)
                                {
                                    return;
                                }


                                List<OD_SB_SBResult> lstR5 = OD_SB_ExtractCheck.CheckBJGS(this.cmbShuizhong.Text, sq);
                                if (lstR5.Count == 0)
                                {
                                }
                                else
                                {
                                    this.tspbInfo.Value = 0;
                                    System.Windows.Forms.Application.DoEvents();
                                    if (this.tabControl1.TabPages.Count < 3)
                                    {
                                        this.tabControl1.TabPages.Add(this.tabPage2);
                                        this.tabControl1.SelectTab(this.tabPage2);
                                        this.dgvSHJG.DataSource = this.LstResult = lstR5;
                                    }
                                    SheHeWeiTongGuo(sq);
                                    return;
                                }

                            }
                            catch (Exception ex)
                            {
                                Log.Error(ex);
                                throw;
                            }

                            break;
                        // The quarterly 据实申报 case repeats the annual one.
                        case "非居民企业（据实申报）季度申报":
                            try
                            {
                                tsslInfo.Text = "检查必报表是否已经保存...";
                                tspbInfo.Value = 10;
                                System.Windows.Forms.Application.DoEvents();
                                if (LstReport.Count == 0)
                                {
                                    MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                                    return;
                                }
                                //检查必报表是否已经保存
                                for (int i = 0; i < LstReport.Count; i++)
                                {
                                    if (LstReport[i].IsMust == true)
                                    {
                                        if (LstReport[i].IsSaved == false)
                                        {
                                            MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                            tspbInfo.Value = 0;
                                            System.Windows.Forms.Application.DoEvents();
                                            if (this.tabControl1.TabPages.Count < 3)
                                            {
                                                this.tabControl1.TabPages.Add(this.tabPage1);
                                                this.tabControl1.SelectTab(this.tabPage1);
                                                this.dgvSHJG.DataSource = this.LstReport;
                                            }
                                            return;
                                        }
                                    }
                                }
                                tsslInfo.Text = "正在审核数据...";
                                tspbInfo.Value = 30;
                                System.Windows.Forms.Application.DoEvents();
                                bool CheckHD = OD_SB_ExtractCheck.CheckTableAll();
                                if (CheckHD == false)
                                {
                                    return;
                                }
                                bool CheckDGate = OD_SB_ExtractCheck.CheckTNumWithTable(this.cmbShuizhong.Text, sq);
                                if (!CheckDGate)
                                {
                                    return;
                                }


                                List<OD_SB_SBResult> lstR5 = OD_SB_ExtractCheck.CheckBJGS(this.cmbShuizhong.Text, sq);
                                if (lstR5.Count == 0)
                                {
                                }
                                else
                                {
                                    this.tspbInfo.Value = 0;
                                    System.Windows.Forms.Application.DoEvents();
                                    if (this.tabControl1.TabPages.Count < 3)
                                    {
                                        this.tabControl1.TabPages.Add(this.tabPage2);
                                        this.tabControl1.SelectTab(this.tabPage2);
                                        this.dgvSHJG.DataSource = this.LstResult = lstR5;
                                    }
                                    SheHeWeiTongGuo(sq);
                                    return;
                                }

                            }
                            catch (Exception ex)
                            {
                                Log.Error(ex);
                                throw;
                            }

                            break;
                        // The 核定征收 annual case repeats the same steps again.
                        case "非居民企业（核定征收）年度申报":
                            try
                            {
                                tsslInfo.Text = "检查必报表是否已经保存...";
                                tspbInfo.Value = 10;
                                System.Windows.Forms.Application.DoEvents();
                                if (LstReport.Count == 0)
                                {
                                    MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                                    return;
                                }
                                //检查必报表是否已经保存
                                for (int i = 0; i < LstReport.Count; i++)
                                {
                                    if (LstReport[i].IsMust == true)
                                    {
                                        if (LstReport[i].IsSaved == false)
                                        {
                                            MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                            tspbInfo.Value = 0;
                                            System.Windows.Forms.Application.DoEvents();
                                            if (this.tabControl1.TabPages.Count < 3)
                                            {
                                                this.tabControl1.TabPages.Add(this.tabPage1);
                                                this.tabControl1.SelectTab(this.tabPage1);
                                                this.dgvSHJG.DataSource = this.LstReport;
                                            }
                                            return;
                                        }
                                    }
                                }
                                tsslInfo.Text = "正在审核数据...";
                                tspbInfo.Value = 30;
                                System.Windows.Forms.Application.DoEvents();
                                bool CheckHD = OD_SB_ExtractCheck.CheckTableAll();
                                if (CheckHD == false)
                                {
                                    return;
                                }
                                bool CheckDGate = OD_SB_ExtractCheck.CheckTNumWithTable(this.cmbShuizhong.Text, sq);
                                if (!CheckDGate)
                                {
                                    return;
                                }


                                List<OD_SB_SBResult> lstR5 = OD_SB_ExtractCheck.CheckBJGS(this.cmbShuizhong.Text, sq);
                                if (lstR5.Count == 0)
                                {
                                }
                                else
                                {
                                    this.tspbInfo.Value = 0;
                                    System.Windows.Forms.Application.DoEvents();
                                    if (this.tabControl1.TabPages.Count < 3)
                                    {
                                        this.tabControl1.TabPages.Add(this.tabPage2);
                                        this.tabControl1.SelectTab(this.tabPage2);
                                        this.dgvSHJG.DataSource = this.LstResult = lstR5;
                                    }
                                    SheHeWeiTongGuo(sq);
                                    return;
                                }

                            }
                            catch (Exception ex)
                            {
                                Log.Error(ex);
                                throw;
                            }

                            break;
                        // The 核定征收 quarterly case repeats them once more.
                        case "非居民企业（核定征收）季度申报":
                            try
                            {
                                tsslInfo.Text = "检查必报表是否已经保存...";
                                tspbInfo.Value = 10;
                                System.Windows.Forms.Application.DoEvents();
                                if (LstReport.Count == 0)
                                {
                                    MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                                    return;
                                }
                                //检查必报表是否已经保存
                                for (int i = 0; i < LstReport.Count; i++)
                                {
                                    if (LstReport[i].IsMust == true)
                                    {
                                        if (LstReport[i].IsSaved == false)
                                        {
                                            MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                            tspbInfo.Value = 0;
                                            System.Windows.Forms.Application.DoEvents();
                                            if (this.tabControl1.TabPages.Count < 3)
                                            {
                                                this.tabControl1.TabPages.Add(this.tabPage1);
                                                this.tabControl1.SelectTab(this.tabPage1);
                                                this.dgvSHJG.DataSource = this.LstReport;
                                            }

                                            return;
                                        }
                                    }
                                }
                                tsslInfo.Text = "正在审核数据...";
                                tspbInfo.Value = 30;
                                System.Windows.Forms.Application.DoEvents();
                                bool CheckHD = OD_SB_ExtractCheck.CheckTableAll();
                                if (CheckHD == false)
                                {
                                    return;
                                }
                                bool CheckDGate = OD_SB_ExtractCheck.CheckTNumWithTable(this.cmbShuizhong.Text, sq);
                                if (!CheckDGate)
                                {
                                    return;
                                }


                                List<OD_SB_SBResult> lstR5 = OD_SB_ExtractCheck.CheckBJGS(this.cmbShuizhong.Text, sq);
                                if (lstR5.Count == 0)
                                {
                                }
                                else
                                {
                                    this.tspbInfo.Value = 0;
                                    System.Windows.Forms.Application.DoEvents();
                                    if (this.tabControl1.TabPages.Count < 3)
                                    {
                                        this.tabControl1.TabPages.Add(this.tabPage2);
                                        this.tabControl1.SelectTab(this.tabPage2);
                                        this.dgvSHJG.DataSource = this.LstResult = lstR5;
                                    }
                                    SheHeWeiTongGuo(sq);
                                    return;
                                }

                            }
                            catch (Exception ex)
                            {
                                Log.Error(ex);
                                throw;
                            }

                            break;
                        // Apart from the period given to CheckBJGS, noted below, this case runs
                        // the same steps as 关联业务往来报告表.
                        case "居民企业清算所得税":
                            try
                            {
                                tsslInfo.Text = "检查必报表是否已经保存...";
                                tspbInfo.Value = 10;
                                System.Windows.Forms.Application.DoEvents();
                                if (LstReport.Count == 0)
                                {
                                    MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                                    return;
                                }
                                //检查必报表是否已经保存
                                for (int i = 0; i < LstReport.Count; i++)
                                {
                                    if (LstReport[i].IsMust == true)
                                    {
                                        if (LstReport[i].IsSaved == false)
                                        {
                                            MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                            tspbInfo.Value = 0;
                                            System.Windows.Forms.Application.DoEvents();
                                            if (this.tabControl1.TabPages.Count < 3)
                                            {
                                                this.tabControl1.TabPages.Add(this.tabPage1);
                                                this.tabControl1.SelectTab(this.tabPage1);
                                                this.dgvSHJG.DataSource = this.LstReport;
                                            }
                                            return;
                                        }
                                    }
                                }
                                tsslInfo.Text = "正在审核数据...";
                                tspbInfo.Value = 30;
                                System.Windows.Forms.Application.DoEvents();
                                bool CheckHD = OD_SB_ExtractCheck.CheckTableAll();
                                if (CheckHD == false)
                                {
                                    return;
                                }
                                bool CheckDGate = OD_SB_ExtractCheck.CheckTNumWithTable(this.cmbShuizhong.Text, sq);
                                if (!CheckDGate)
                                {
                                    return;
                                }


                                // This rule check uses jmqyqsSSSQ as the period, not sq.
                                // SheHeWeiTongGuo below still receives sq.
                                List<OD_SB_SBResult> lstR5 = OD_SB_ExtractCheck.CheckBJGS(this.cmbShuizhong.Text, this.jmqyqsSSSQ);
                                if (lstR5.Count == 0)
                                {
                                }
                                else
                                {
                                    this.tspbInfo.Value = 0;
                                    System.Windows.Forms.Application.DoEvents();
                                    if (this.tabControl1.TabPages.Count < 3)
                                    {
                                        this.tabControl1.TabPages.Add(this.tabPage2);
                                        this.tabControl1.SelectTab(this.tabPage2);
                                        this.dgvSHJG.DataSource = this.LstResult = lstR5;
                                    }
                                    SheHeWeiTongGuo(sq);
                                    return;
                                }

                            }
                            catch (Exception ex)
                            {
                                Log.Error(ex);
                                throw;
                            }


                            break;
                        // 税收企业调查 also gives CheckBJGS jmqyqsSSSQ instead of sq, while the table
                        // checks and SheHeWeiTongGuo still receive sq.
                        case "税收企业调查":
                            try
                            {
                                tsslInfo.Text = "检查必报表是否已经保存...";
                                tspbInfo.Value = 10;
                                System.Windows.Forms.Application.DoEvents();
                                if (LstReport.Count == 0)
                                {
                                    MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                                    return;
                                }
                                //检查必报表是否已经保存
                                for (int i = 0; i < LstReport.Count; i++)
                                {
                                    if (LstReport[i].IsMust == true)
                                    {
                                        if (LstReport[i].IsSaved == false)
                                        {
                                            MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                            tspbInfo.Value = 0;
                                            System.Windows.Forms.Application.DoEvents();
                                            if (this.tabControl1.TabPages.Count < 3)
                                            {
                                                this.tabControl1.TabPages.Add(this.tabPage1);
                                                this.tabControl1.SelectTab(this.tabPage1);
                                                this.dgvSHJG.DataSource = this.LstReport;
                                            }
                                            return;
                                        }
                                    }
                                }
                                tsslInfo.Text = "正在审核数据...";
                                tspbInfo.Value = 30;
                                System.Windows.Forms.Application.DoEvents();
                                bool CheckHD = OD_SB_ExtractCheck.CheckTableAll();
                                if (CheckHD == false)
                                {
                                    return;
                                }
                                bool CheckDGate = OD_SB_ExtractCheck.CheckTNumWithTable(this.cmbShuizhong.Text, sq);
                                if (!CheckDGate)
                                {
                                    return;
                                }


                                List<OD_SB_SBResult> lstR5 = OD_SB_ExtractCheck.CheckBJGS(this.cmbShuizhong.Text, this.jmqyqsSSSQ);
                                if (lstR5.Count == 0)
                                {
                                }
                                else
                                {
                                    this.tspbInfo.Value = 0;
                                    System.Windows.Forms.Application.DoEvents();
                                    if (this.tabControl1.TabPages.Count < 3)
                                    {
                                        this.tabControl1.TabPages.Add(this.tabPage2);
                                        this.tabControl1.SelectTab(this.tabPage2);
                                        this.dgvSHJG.DataSource = this.LstResult = lstR5;
                                    }
                                    SheHeWeiTongGuo(sq);
                                    return;
                                }

                            }
                            catch (Exception ex)
                            {
                                Log.Error(ex);
                                throw;
                            }



                            break;
                        // 非税收入 follows 税收企业调查 exactly, including the jmqyqsSSSQ period for
                        // CheckBJGS.
                        case "非税收入":
                            try
                            {
                                tsslInfo.Text = "检查必报表是否已经保存...";
                                tspbInfo.Value = 10;
                                System.Windows.Forms.Application.DoEvents();
                                if (LstReport.Count == 0)
                                {
                                    MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                                    return;
                                }
                                //检查必报表是否已经保存
                                for (int i = 0; i < LstReport.Count; i++)
                                {
                                    if (LstReport[i].IsMust == true)
                                    {
                                        if (LstReport[i].IsSaved == false)
                                        {
                                            MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                            tspbInfo.Value = 0;
                                            System.Windows.Forms.Application.DoEvents();
                                            if (this.tabControl1.TabPages.Count < 3)
                                            {
                                                this.tabControl1.TabPages.Add(this.tabPage1);
                                                this.tabControl1.SelectTab(this.tabPage1);
                                                this.dgvSHJG.DataSource = this.LstReport;
                                            }
                                            return;
                                        }
                                    }
                                }
                                tsslInfo.Text = "正在审核数据...";
                                tspbInfo.Value = 30;
                                System.Windows.Forms.Application.DoEvents();
                                bool CheckHD = OD_SB_ExtractCheck.CheckTableAll();
                                if (CheckHD == false)
                                {
                                    return;
                                }
                                bool CheckDGate = OD_SB_ExtractCheck.CheckTNumWithTable(this.cmbShuizhong.Text, sq);
                                if (!CheckDGate)
                                {
                                    return;
                                }


                                List<OD_SB_SBResult> lstR5 = OD_SB_ExtractCheck.CheckBJGS(this.cmbShuizhong.Text, this.jmqyqsSSSQ);
                                if (lstR5.Count == 0)
                                {
                                }
                                else
                                {
                                    this.tspbInfo.Value = 0;
                                    System.Windows.Forms.Application.DoEvents();
                                    if (this.tabControl1.TabPages.Count < 3)
                                    {
                                        this.tabControl1.TabPages.Add(this.tabPage2);
                                        this.tabControl1.SelectTab(this.tabPage2);
                                        this.dgvSHJG.DataSource = this.LstResult = lstR5;
                                    }
                                    SheHeWeiTongGuo(sq);
                                    return;
                                }

                            }
                            catch (Exception ex)
                            {
                                Log.Error(ex);
                                throw;
                            }

                            break;
                    }
                }

                catch (Exception ex)
                {
                    // The exception is logged first and then shown under 审核出错. The return means a
                    // failed check run never reaches filing, and the form stays open.
                    Log.Error(ex);
                    MessageEx.ShowErrorMsg("审核出错\r\n" + ex.Message);
                    tspbInfo.Value = 0;
                    System.Windows.Forms.Application.DoEvents();
                    return;
                }
                // Filing starts here. Every case that did not return, and any tax type with no
                // case, arrives at this point, and the bar is set to 60.
                tsslInfo.Text = "正在申报数据...";
                tspbInfo.Value = 60;
                System.Windows.Forms.Application.DoEvents();
                // A value of 2 files through the intermediary channel. Every other value goes to
                // RunSbDzNew.
                if (PublicInfo.Sys_Comp.OD_SB_SBFS == 2)
                {
                    // The period kind defaults to Month. Season and Year override it, and Year is
                    // tested last, so it wins if both are checked.
                    Pelbevio.eTax.OnlineDeclare.ClassLib.EnumMonthSeasonYear dir = EnumMonthSeasonYear.Month;
                    // For example, with rbSeason and rbYear both checked, dir is Year; with
                    // neither checked, dir stays Month.
                    if (this.rbSeason.Checked)
                        dir = EnumMonthSeasonYear.Season;
                    if (this.rbYear.Checked)
                        dir = EnumMonthSeasonYear.Year;

                    // JieZhiShenBao receives the period, the tax-type text and the period kind. It
                    // runs outside any inner try, so an exception from it goes to the outer catch,
                    // which shows a warning but does not close the form.
                    SB_RunSbJiezhi rad = new SB_RunSbJiezhi();
                    // A false result closes the form.
                    if (!rad.JieZhiShenBao(sq, cmbShuizhong.Text, dir))
                    {
                        this.Close();
                    }
                }
                else
                {
                    // RunSbDzNew receives only the tax-type text, not sq or the period kind.
                    try
                    {
                        // The date string is not used further in this block.
                        string str = string.Empty;//已申报日志

                        // A false result closes the form. An exception is reported and also closes
                        // the form.
                        bool a = RunSbDzNew(this.cmbShuizhong.Text);
                        if (!a)
                        {
                            this.Close();
                        }
                    }
                    catch (Exception ex)
                    {
                        // This catch reports the error, clears the bar and closes the form, so an
                        // exception from RunSbDzNew never reaches the outer catch.
                        MessageEx.ShowErrorMsg("申报过程发生错误！\r\n" + ex.Message);
                        tspbInfo.Value = 0;
                        System.Windows.Forms.Application.DoEvents();
                        this.Close();
                    }
                }

                // The form is closed on every path that reaches filing. The status updates and
                // LoadSBJCXX below still run after this call.
                this.Close();

                // After filing returns, the label reads 申报完成... with the bar at 100 before
                // LoadSBJCXX runs.
                tsslInfo.Text = "申报完成...";
                tspbInfo.Value = 100;
                System.Windows.Forms.Application.DoEvents();
                // Reloads the basic filing information for the chosen tax type after filing.
                LoadSBJCXX(this.cmbShuizhong.Text);
                // The label is set to the same text again, and the bar is cleared to 0 after the
                // reload.
                tsslInfo.Text = "申报完成...";
                tspbInfo.Value = 0;
                System.Windows.Forms.Application.DoEvents();
                this.Close();
            }

            catch (Exception ex)
            {
                // The outer catch gets what the inner handlers do not catch, for example a failure
                // in GetSQ, ResetTab, the temp folder creation, JieZhiShenBao or LoadSBJCXX. It
                // sets the bar to 100, shows the warning, and then sets the bar back to 0.
                tsslInfo.Text = "申报过程出错...";
                tspbInfo.Value = 100;
                System.Windows.Forms.Application.DoEvents();
                MessageEx.ShowWarnMsg("申报过程出错！\r\n" + ex.Message);
                tspbInfo.Value = 0;
                System.Windows.Forms.Application.DoEvents();
            }
        }
    }
}
