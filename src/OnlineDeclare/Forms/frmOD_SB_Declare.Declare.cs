/*
 * Handles the declare button for the tax type picked in cmbShuizhong. It first stops on missing
 * base ids, an abnormal taxpayer or an empty tax type. A switch on the type name then runs that
 * type's own mix of checks on LstReport: required reports saved, CheckTableAll,
 * CheckTNumWithTable, and the in-report and cross-report audits. Any failure shows the unsaved
 * reports or the errors on a tab page and returns. Once the switch breaks, the declaration goes
 * through JieZhiShenBao or, after date limits for some URLs, through RunSbDzNew. Success reloads
 * the filing status. The period from GetSQ, both grids, the status label and the progress bar are
 * shared by every step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using FarPoint.Win.Spread;
using System.Resources;
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.Forms.SB;
using System.Windows.Forms;
using System.Drawing.Imaging;  

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SB_Declare : Form
    {
        /// <summary>
        /// All the work runs on the UI thread, one step after another: base checks, the audit
        /// switch, submission, then the status reload. Every early stop is a plain return from
        /// inside these steps. Being public, the method can be called directly as well as through
        /// the button's Click event.
        /// </summary>
        public void tsbDeclare_Click(object sender, EventArgs e)
        {
            Sys_Comp sysComp = PublicInfo.Sys_Comp;
            // Both ids must be non-empty before anything else runs. When either is empty, the user
            // is told where to fetch base data and the form closes. Because the rest of the method
            // sits in the else branch, no check or submission follows the Close call.
            if ((sysComp.FxDjxh == string.Empty) || (sysComp.FxZgswjDm == string.Empty))
            {
                MessageEx.ShowWarnMsg("登记序号、主管税务机关代码不能为空！\r\n请到“" + "申报管理" + "\\" + "提取基础数据”提取基础数据。");
                this.Close();
            }
            else
            {
                string sq;
 
                try
                {
                    // The button is disabled first, so it cannot be clicked again while the
                    // DoEvents calls below let the form process input.
                    this.tsbDeclare.Enabled = false;
                    // sq is computed once from the tax type name. The same value goes to the
                    // checks, IFCZ_LoadOD_XMLFileInfo, the stored-result lookups, SheHeWeiTongGuo
                    // and JieZhiShenBao. The exception is the three cases that pass jmqyqsSSSQ to
                    // their cross-report check.
                    sq = GetSQ(this.cmbShuizhong.Text);
                    // An abnormal taxpayer is stopped before any report or audit check runs.
                    if (PublicInfo.Sys_Comp.SFFZCH == 1)
                    {
                        MessageEx.ShowWarnMsg("此户为非正常户，无法上传申报");
                        this.tspbInfo.Value = 0;
                        // Returning here leaves the tab pages as they were, because ResetTab has
                        // not run yet.
                        Application.DoEvents();
                        return;
                    }
                    ResetTab();
                    int i;
                    // An empty tax type stops here, after ResetTab has already run.
                    if (this.cmbShuizhong.Text == "")
                    {
                        return;
                    }
                    // The temporary folder is created before any case runs, so later steps can
                    // write to temp_path.
                    if (!Directory.Exists(temp_path))
                    {
                        Directory.CreateDirectory(temp_path);
                    }
                    try
                    {
                        // The combo text is matched exactly. A case breaks to submission only when
                        // its checks pass. A name with no case reaches default and runs no checks.
                        // An exception from any case is caught by the handler below the switch,
                        // which stops the filing.
                        switch (cmbShuizhong.Text)
                        {
                            case "增值税":
                                // VAT type 1 also runs the in-report and attachment checks. Other
                                // VAT types run only the cross-report check.
                                if (PublicInfo.Sys_Comp.NSRLB == 1)
                                {
                                    // DoEvents after each status change lets the label and bar
                                    // repaint. The checks run on the UI thread and would otherwise
                                    // hold off painting until the click ends.
                                    tsslInfo.Text = "检查必报表是否已经保存...";
                                    tspbInfo.Value = 10;
                                    Application.DoEvents();
                                    // Only reports marked IsMust are tested, so an optional report
                                    // never blocks the filing. The loop returns at the first
                                    // unsaved required report, so one warning is shown however
                                    // many are unsaved.
                                    for (i = 0; i < LstReport.Count; i++)
                                    {
                                        if (LstReport[i].IsMust)
                                        {
                                            if (!LstReport[i].IsSaved)
                                            {
                                                MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                                tspbInfo.Value = 0;
                                                Application.DoEvents();
                                                // The report list page is added only while the
                                                // control has fewer than three pages.
                                                if (this.tabControl1.TabPages.Count < 3)
                                                {
                                                    // dgvSHJG is bound to the whole LstReport, so the
                                                    // user can see which required report is unsaved.
                                                    // When the page guard fails, the warning still shows
                                                    // but the grid keeps its old contents.
                                                    this.tabControl1.TabPages.Add(this.tabPage1);
                                                    this.tabControl1.SelectTab(this.tabPage1);
                                                    this.dgvSHJG.DataSource = this.LstReport;
                                                }
                                                return;
                                            }
                                        }
                                    }
                                    // The bar at 30 marks the start of the audits. It goes back to
                                    // 0 only when errors are found.
                                    this.tsslInfo.Text = "正在审核数据...";
                                    this.tspbInfo.Value = 30;
                                    Application.DoEvents();

                                    // The joined list keeps this order: cross-report errors from
                                    // CheckBJGS first, then CheckBNGX errors, then Check_FS
                                    // errors. The error grid shows them in the same order.
                                    var result = OD_SB_ExtractCheck.CheckBJGS(this.cmbShuizhong.Text, sq);
                                    var bnlist = OD_SB_ExtractCheck.CheckBNGX(this.cmbShuizhong.Text, sq);
                                    // When bnlist is null, the comparison j < null is false and
                                    // the loop is skipped. The loop at fslist works the same way.
                                    for (int j = 0; j < bnlist?.Count; j++)
                                    { 
                                        result.Add(bnlist[j])  ;    
                                    }

                                    var fslist = OD_SB_ExtractCheck.Check_FS(this.cmbShuizhong.Text, sq);
                                    for (int j = 0; j < fslist?.Count; j++)
                                    {
                                        result.Add(fslist[j]);
                                    }
                                    // An empty list leaves this case through the break below and
                                    // goes on to submission. The same empty test recurs in the
                                    // later cases and means the same thing there.
                                    if (result.Count == 0)
                                    {
                                    }
                                    else
                                    {
                                        tspbInfo.Value = 0;
                                        Application.DoEvents();
                                        if (this.tabControl1.TabPages.Count < 3)
                                        {
                                            this.tabControl1.TabPages.Add(this.tabPage2);
                                            this.tabControl1.SelectTab(this.tabPage2);
                                            // The chained assignment stores the errors in
                                            // LstResult and binds the same list to dgvSHJG. Both
                                            // happen only inside the guard, so when three pages
                                            // already exist, LstResult keeps its earlier value.
                                            this.dgvSHJG.DataSource = this.LstResult = result;
                                        }
                                        // SheHeWeiTongGuo runs with the period as soon as any
                                        // audit error is found, and then the click returns.
                                        SheHeWeiTongGuo(sq);
                                        return;
                                    }
                                }
                                else
                                {
                                    // This branch sets no status text or progress steps. It goes
                                    // straight to the save check and then CheckBJGS.
                                    for (i = 0; i < LstReport.Count; i++)
                                    {
                                        if (LstReport[i].IsMust)
                                        {
                                            if (!LstReport[i].IsSaved)
                                            {
                                                MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                                tspbInfo.Value = 0;
                                                Application.DoEvents();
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

                                    var result = OD_SB_ExtractCheck.CheckBJGS(this.cmbShuizhong.Text, sq);
                                    if (result.Count == 0)
                                    {
                                    }
                                    else
                                    {
                                        tspbInfo.Value = 0;
                                        Application.DoEvents();
                                        if (this.tabControl1.TabPages.Count < 3)
                                        {
                                            this.tabControl1.TabPages.Add(this.tabPage2);
                                            this.tabControl1.SelectTab(this.tabPage2);
                                            this.dgvSHJG.DataSource = this.LstResult = result;
                                        }
                                        // Errors from this path also go to SheHeWeiTongGuo with
                                        // the period before the click returns, as on the first
                                        // path.
                                        SheHeWeiTongGuo(sq);
                                        return;
                                    }
                                }
                          
                                // Reached only when every required report is saved and the audits
                                // found nothing, for either taxpayer type.
                                break;
                            // Prepaid VAT runs only the save check. No audit is called before
                            // submission.
                            case "增值税预缴税款":
                                {

                                    for (i = 0; i < LstReport.Count; i++)
                                    {
                                        if (LstReport[i].IsMust)
                                        {
                                            if (!LstReport[i].IsSaved)
                                            {
                                                MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                                tspbInfo.Value = 0;
                                                Application.DoEvents();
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
                                break;
                            case "所得税":
                                if (rbYear.Checked)//年报
                                {
                                    // QYSDSNLB is compared as text. Only exactly "A" takes the
                                    // full annual path below. Every other value gets the save
                                    // check alone in the else branch.
                                    if (PublicInfo.Sys_Comp.QYSDSNLB =="A")
                                    {
                                        // XMLList is loaded before the small-enterprise checks
                                        // that depend on it.
                                        IFCZ_LoadOD_XMLFileInfo(1440, sq);
                                        OD_SB_ExtractCheck.getXMLlist(XMLList);
                                        if (OD_SB_ExtractCheck.IFXW10(sq)=="Y"||OD_SB_ExtractCheck.IFXW1030(sq)=="Y")
                                        {
                                            // For small enterprises, report 40107040 must be
                                            // present before the annual return can be filed.
                                            if (IFCZ(40107040)!="Y")
                                            {
                                                MessageEx.ShowOkMsg("系统提示", "您是小微企业主表A100000第23行<=30万，A107040为必填表，请您选择并填写");
                                                return;
                                            }
                                        }
                                        // ReportsNew collects the required reports in LstReport
                                        // order. Only these take part in the save check below, and
                                        // only these are shown if one is unsaved.
                                        List<OD_SB_SBReport> ReportsNew = new List<OD_SB_SBReport>();
                                        OD_SB_SBReport SBReport = null;
                                        for (int j = 0; j < LstReport.Count; j++)
                                        {
                                            if (LstReport[j].IsMust)
                                            {
                                                SBReport = LstReport[j];
                                                // Report 40104000 is left out of the save check and
                                                // the grids when QYSDSN_A_KJLX is 3.
                                                if (SBReport.OD_BB_BXX.BDH == 40104000)//A100000 企业所得税年度纳税申报表（A类）
                                                {
                                                    if (PublicInfo.Sys_Comp.QYSDSN_A_KJLX == 3)
                                                    {
                                                        //跳过AB000000财务表不校验更不传递
                                                        continue;
                                                    }
                                                }
                                                ReportsNew.Add(SBReport);
                                            }
                                        }
                                        // Every entry in ReportsNew was added as required, so this
                                        // loop returns at the first unsaved one. Unlike the other
                                        // cases, it binds both dgvSHJG and dgvBXX, and to
                                        // ReportsNew rather than LstReport. A skipped 40104000
                                        // therefore does not appear in either grid.
                                        for (int j = 0; j < ReportsNew.Count; j++)
                                        {
                                            if (ReportsNew[j].IsMust)
                                            {
                                                if (!ReportsNew[j].IsSaved)
                                                {
                                                    MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                                    tspbInfo.Value = 0;
                                                    Application.DoEvents();
                                                    if (this.tabControl1.TabPages.Count < 3)
                                                    {
                                                        this.tabControl1.TabPages.Add(this.tabPage1);
                                                        this.tabControl1.SelectTab(this.tabPage1);
                                                        this.dgvSHJG.DataSource = ReportsNew;
                                                        this.dgvBXX.DataSource = ReportsNew;
                                                    }
                                                    return;
                                                }
                                            }
                                        }
                                        // CheckTableAll and CheckTNumWithTable report their own
                                        // failures. Here a false result just stops the filing.
                                        bool zz = OD_SB_ExtractCheck.CheckTableAll();
                                        if (!zz)
                                        { return; }

                                        // CheckTNumWithTable runs only after CheckTableAll has
                                        // passed, and CheckData only after both have passed.
                                        bool hb = OD_SB_ExtractCheck.CheckTNumWithTable(this.cmbShuizhong.Text, sq);
                                        if (!hb)
                                        { return; }

                                        this.tsslInfo.Text = "正在审核数据...";
                                        this.tspbInfo.Value = 30;
                                        Application.DoEvents();

                                        // Annual type-A returns add the data check to the
                                        // cross-report check. Both error lists are shown together.
                                        var result = OD_SB_ExtractCheck.CheckData(this.cmbShuizhong.Text, sq);
                                        // CheckData errors come first in the shown list, followed
                                        // by the CheckBJGS ones. A null CheckBJGS list adds
                                        // nothing.
                                        var result1 = OD_SB_ExtractCheck.CheckBJGS(this.cmbShuizhong.Text, sq);
                                        for (int j = 0; j < result1?.Count; j++)
                                        {
                                            result.Add(result1[j]);
                                        }

                                        if (result.Count == 0)
                                        {
                                        }
                                        else
                                        {
                                            tspbInfo.Value = 0;
                                            Application.DoEvents();
                                            if (this.tabControl1.TabPages.Count < 3)
                                            {
                                                this.tabControl1.TabPages.Add(this.tabPage2);
                                                this.tabControl1.SelectTab(this.tabPage2);
                                                this.dgvSHJG.DataSource = this.LstResult = result;
                                            }
                                            // This return does not call SheHeWeiTongGuo, which
                                            // most other audit failures call. Annual type-A errors
                                            // are only listed on the tab page.
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        // Annual returns of any type other than "A" run only the
                                        // save check. No table check or audit runs before
                                        // submission.
                                        for (i = 0; i < LstReport.Count; i++)
                                        {
                                            if (LstReport[i].IsMust)
                                            {
                                                if (!LstReport[i].IsSaved)
                                                {
                                                    MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                                    tspbInfo.Value = 0;
                                                    Application.DoEvents();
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
                                else//季报
                                {
                                    // For quarterly returns, type "A" runs CheckBJGS after the
                                    // save check, and its errors also go to SheHeWeiTongGuo. Any
                                    // other QYSDSYJLB value takes the else branch, which runs the
                                    // save check alone.
                                    if (PublicInfo.Sys_Comp.QYSDSYJLB == "A")
                                    {
                                        for (i = 0; i < LstReport.Count; i++)
                                        {
                                            if (LstReport[i].IsMust)
                                            {
                                                if (!LstReport[i].IsSaved)
                                                {
                                                    MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                                    tspbInfo.Value = 0;
                                                    Application.DoEvents();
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
                                        var result = OD_SB_ExtractCheck.CheckBJGS(this.cmbShuizhong.Text, sq);
                                        if (result.Count == 0)
                                        {
                                        }
                                        else
                                        {
                                            tspbInfo.Value = 0;
                                            Application.DoEvents();
                                            if (this.tabControl1.TabPages.Count < 3)
                                            {
                                                this.tabControl1.TabPages.Add(this.tabPage2);
                                                this.tabControl1.SelectTab(this.tabPage2);
                                                this.dgvSHJG.DataSource = this.LstResult = result;
                                            }
                                            SheHeWeiTongGuo(sq);
                                            return;
                                        }
                                    }
                                    else//a类核定
                                    {
                                        for (i = 0; i < LstReport.Count; i++)
                                        {
                                            if (LstReport[i].IsMust)
                                            {
                                                if (!LstReport[i].IsSaved)
                                                {
                                                    MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                                    tspbInfo.Value = 0;
                                                    Application.DoEvents();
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
                                break;
                            // Accelerated depreciation runs only the save check and then goes on
                            // to submission.
                            case "固定资产加速折旧":
                                for (i = 0; i < LstReport.Count; i++)
                                {
                                    if (LstReport[i].IsMust)
                                    {
                                        if (!LstReport[i].IsSaved)
                                        {
                                            MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                            tspbInfo.Value = 0;
                                            Application.DoEvents();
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
                                for (i = 0; i < LstReport.Count; i++)
                                {
                                    if (LstReport[i].IsMust)
                                    {
                                        if (!LstReport[i].IsSaved)
                                        {
                                            MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                            tspbInfo.Value = 0;
                                            Application.DoEvents();
                                            // This case adds the report page only while fewer than
                                            // two pages exist. The error page below, and every
                                            // other case, use a limit of three.
                                            if (this.tabControl1.TabPages.Count < 2)
                                            {
                                                this.tabControl1.TabPages.Add(this.tabPage1);
                                                this.tabControl1.SelectTab(this.tabPage1);
                                                this.dgvSHJG.DataSource = this.LstReport;
                                            }
                                            return;
                                        }
                                    }
                                }
                                // The name result2 is needed because all switch sections share one
                                // declaration space. A plain result here would clash with the
                                // result locals declared in nested blocks of other cases. result3
                                // below exists for the same reason.
                                var result2 = OD_SB_ExtractCheck.CheckBJGS(this.cmbShuizhong.Text, sq);
                                if (result2.Count == 0)
                                {
                                }
                                else
                                {
                                    tspbInfo.Value = 0;
                                    Application.DoEvents();
                                    if (this.tabControl1.TabPages.Count < 3)
                                    {
                                        this.tabControl1.TabPages.Add(this.tabPage2);
                                        this.tabControl1.SelectTab(this.tabPage2);
                                        this.dgvSHJG.DataSource = this.LstResult = result2;
                                    }
                                    SheHeWeiTongGuo(sq);
                                    return;
                                }
                                break;
                            case "财务报表":
                                // Each accounting type from CW_LB runs the same save and
                                // cross-report checks. Values not listed here skip these checks.
                                if (PublicInfo.Sys_Comp.CW_LB == 0)//一般企业会计制度
                                {
                                    for (i = 0; i < LstReport.Count; i++)
                                    {
                                        if (LstReport[i].IsMust)
                                        {
                                            if (!LstReport[i].IsSaved)
                                            {
                                                MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                                tspbInfo.Value = 0;
                                                Application.DoEvents();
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
                                    // For type 0, errors reset the bar to 0, go to the error page
                                    // and are passed to SheHeWeiTongGuo before the click returns.
                                    var result = OD_SB_ExtractCheck.CheckBJGS(this.cmbShuizhong.Text, sq);
                                    if (result.Count == 0)
                                    {
                                    }
                                    else
                                    {
                                        tspbInfo.Value = 0;
                                        Application.DoEvents();
                                        if (this.tabControl1.TabPages.Count < 3)
                                        {
                                            this.tabControl1.TabPages.Add(this.tabPage2);
                                            this.tabControl1.SelectTab(this.tabPage2);
                                            this.dgvSHJG.DataSource = this.LstResult = result;
                                        }
                                        SheHeWeiTongGuo(sq);
                                        return;
                                    }
                                }
                                // The CW_LB tests are separate ifs, but a single value can match
                                // only one of them, so at most one block runs.
                                if (PublicInfo.Sys_Comp.CW_LB == 1)//小企业会计制度
                                {
                                    for (i = 0; i < LstReport.Count; i++)
                                    {
                                        if (LstReport[i].IsMust)
                                        {
                                            if (!LstReport[i].IsSaved)
                                            {
                                                MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                                tspbInfo.Value = 0;
                                                Application.DoEvents();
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
                                    var result = OD_SB_ExtractCheck.CheckBJGS(this.cmbShuizhong.Text, sq);
                                    if (result.Count == 0)
                                    {
                                    }
                                    else
                                    {
                                        tspbInfo.Value = 0;
                                        Application.DoEvents();
                                        if (this.tabControl1.TabPages.Count < 3)
                                        {
                                            this.tabControl1.TabPages.Add(this.tabPage2);
                                            this.tabControl1.SelectTab(this.tabPage2);
                                            this.dgvSHJG.DataSource = this.LstResult = result;
                                        }
                                        SheHeWeiTongGuo(sq);
                                        return;
                                    }
                                }
                                // From type 3 on, the blocks do not reset the progress bar before
                                // showing audit errors. Types 0 and 1 set it to 0 first.
                                if (PublicInfo.Sys_Comp.CW_LB == 3)//金融保险会计制度
                                {
                                    for (i = 0; i < LstReport.Count; i++)
                                    {
                                        if (LstReport[i].IsMust)
                                        {
                                            if (!LstReport[i].IsSaved)
                                            {
                                                MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                                tspbInfo.Value = 0;
                                                Application.DoEvents();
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
                                    var result = OD_SB_ExtractCheck.CheckBJGS(this.cmbShuizhong.Text, sq);
                                    if (result.Count == 0)
                                    {
                                    }
                                    else
                                    {
                                        // Without a bar reset, the bar stays at whatever value it
                                        // held when the errors were shown.
                                        if (this.tabControl1.TabPages.Count < 3)
                                        {
                                            this.tabControl1.TabPages.Add(this.tabPage2);
                                            this.tabControl1.SelectTab(this.tabPage2);
                                            this.dgvSHJG.DataSource = this.LstResult = result;
                                        }
                                        SheHeWeiTongGuo(sq);
                                        return;
                                    }
                                }
                                // Types 4, 5 and 6 repeat the type-3 steps: the save check, then
                                // CheckBJGS, then the error page and SheHeWeiTongGuo on errors.
                                if (PublicInfo.Sys_Comp.CW_LB == 4)
                                {
                                    for (i = 0; i < LstReport.Count; i++)
                                    {
                                        if (LstReport[i].IsMust)
                                        {
                                            if (!LstReport[i].IsSaved)
                                            {
                                                MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                                tspbInfo.Value = 0;
                                                Application.DoEvents();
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
                                    var result = OD_SB_ExtractCheck.CheckBJGS(this.cmbShuizhong.Text, sq);
                                    if (result.Count == 0)
                                    {
                                    }
                                    else
                                    {
                                        if (this.tabControl1.TabPages.Count < 3)
                                        {
                                            this.tabControl1.TabPages.Add(this.tabPage2);
                                            this.tabControl1.SelectTab(this.tabPage2);
                                            this.dgvSHJG.DataSource = this.LstResult = result;
                                        }
                                        SheHeWeiTongGuo(sq);
                                        return;
                                    }

                                }
                                if (PublicInfo.Sys_Comp.CW_LB == 5)
                                {
                                    for (i = 0; i < LstReport.Count; i++)
                                    {
                                        if (LstReport[i].IsMust)
                                        {
                                            if (!LstReport[i].IsSaved)
                                            {
                                                MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                                tspbInfo.Value = 0;
                                                Application.DoEvents();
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
                                    var result = OD_SB_ExtractCheck.CheckBJGS(this.cmbShuizhong.Text, sq);
                                    if (result.Count == 0)
                                    {
                                    }
                                    else
                                    {
                                        if (this.tabControl1.TabPages.Count < 3)
                                        {
                                            this.tabControl1.TabPages.Add(this.tabPage2);
                                            this.tabControl1.SelectTab(this.tabPage2);
                                            this.dgvSHJG.DataSource = this.LstResult = result;
                                        }
                                        SheHeWeiTongGuo(sq);
                                        return;
                                    }
                                }
                                if (PublicInfo.Sys_Comp.CW_LB == 6)
                                {
                                    for (i = 0; i < LstReport.Count; i++)
                                    {
                                        if (LstReport[i].IsMust)
                                        {
                                            if (!LstReport[i].IsSaved)
                                            {
                                                MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                                tspbInfo.Value = 0;
                                                Application.DoEvents();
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
                                    var result = OD_SB_ExtractCheck.CheckBJGS(this.cmbShuizhong.Text, sq);
                                    if (result.Count == 0)
                                    {
                                    }
                                    else
                                    {
                                        if (this.tabControl1.TabPages.Count < 3)
                                        {
                                            this.tabControl1.TabPages.Add(this.tabPage2);
                                            this.tabControl1.SelectTab(this.tabPage2);
                                            this.dgvSHJG.DataSource = this.LstResult = result;
                                        }
                                        SheHeWeiTongGuo(sq);
                                        return;
                                    }
                                }
                                // Reached when the matching type passed both checks, or when CW_LB
                                // is none of 0, 1, 3, 4, 5 or 6.
                                break;
                            // Refined-oil consumption tax runs the save check and then CheckBJGS,
                            // under result3. Like the later accounting types, it shows errors
                            // without resetting the progress bar.
                            case "消费税成品油":
                      
                                for (i = 0; i < LstReport.Count; i++)
                                {
                                    if (LstReport[i].IsMust)
                                    {
                                        if (!LstReport[i].IsSaved)
                                        {
                                            MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                            tspbInfo.Value = 0;
                                            Application.DoEvents();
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
                                var result3 = OD_SB_ExtractCheck.CheckBJGS(this.cmbShuizhong.Text, sq);
                                if (result3.Count == 0)
                                {
                                }
                                else
                                {
                                    if (this.tabControl1.TabPages.Count < 3)
                                    {
                                        this.tabControl1.TabPages.Add(this.tabPage2);
                                        this.tabControl1.SelectTab(this.tabPage2);
                                        this.dgvSHJG.DataSource = this.LstResult = result3;
                                    }
                                    SheHeWeiTongGuo(sq);
                                    return;
                                }
                                break;
                            case "文化事业":
                          
                                for (i = 0; i < LstReport.Count; i++)
                                {
                                    if (LstReport[i].IsMust)
                                    {
                                        if (!LstReport[i].IsSaved)
                                        {
                                            MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                            tspbInfo.Value = 0;
                                            Application.DoEvents();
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
                                // This case only checks that required reports are saved.
                                break;
                            // This case also runs only the save check before submission.
                            case "文化扣缴":
                           
                                for (i = 0; i < LstReport.Count; i++)
                                {
                                    if (LstReport[i].IsMust)
                                    {
                                        if (!LstReport[i].IsSaved)
                                        {
                                            MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                            tspbInfo.Value = 0;
                                            Application.DoEvents();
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
                            // This case likewise runs only the save check. No audit is called.
                            case "废弃电子":
                       
                                for (i = 0; i < LstReport.Count; i++)
                                {
                                    if (LstReport[i].IsMust)
                                    {
                                        if (!LstReport[i].IsSaved)
                                        {
                                            MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                            tspbInfo.Value = 0;
                                            Application.DoEvents();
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
                            // Key tax source filing runs in three stages. First an empty-list test
                            // and the save check. Then the audit dialog, with the rule set chosen
                            // by comparing the current time with the cutoff. Then a second
                            // empty-list test and save check, followed by the table checks and
                            // CheckBJGS.
                            case "重点税源":
                                tsslInfo.Text = "检查必报表是否已经保存...";
                                tspbInfo.Value = 10;
                                Application.DoEvents();
                                // An empty report list is treated as unsaved data, so the filing
                                // stops.
                                if (LstReport.Count == 0)
                                {
                                    MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                                    return;
                                }
                                for (int i1 = 0; i1 < LstReport.Count; i1++)
                                {
                                    if (LstReport[i1].IsMust)
                                    {
                                        if (!LstReport[i1].IsSaved)
                                        {
                                            MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                            tspbInfo.Value = 0;
                                            Application.DoEvents();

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
                                // The bar at 30 starts the audit-dialog stage. The second stage
                                // sets 10 and then 30 again.
                                tsslInfo.Text = "正在审核数据...";
                                tspbInfo.Value = 30;
                                Application.DoEvents();
                                // The current time is read once. Because the comparison uses <=, a
                                // time equal to the cutoff still takes the older rule set.
                                DateTime dtNow = System.DateTime.Now;
                                //截止日期，只能是1月20号之前
                                {
                                    // A filing made on or before this cutoff uses the older audit
                                    // rules: the OD_SB_ZDSY_SBSHResult types and report 806. A
                                    // later filing uses the 2019 rules: the OD_ZDSY_2019SBSHResult
                                    // types and report 821.
                                    if (dtNow <= OD_DataConvert.GetDatetimeFromCellText2("2019-01-20"))
                                    {
                                        try
                                        {
                                            #region---------------------- 报错值 校验 ---------------------------------
                                            List<OD_SB_ZDSY_SBSHResult> orult = new List<OD_SB_ZDSY_SBSHResult>();
                                            List<OD_SB_ZDSY_SBSHResult> orult1 = new List<OD_SB_ZDSY_SBSHResult>();
                                            List<OD_SB_ZDSY_SBSHResult> orult2 = new List<OD_SB_ZDSY_SBSHResult>();
                                            List<OD_SB_ZDSY_SBSHResult> results = new List<OD_SB_ZDSY_SBSHResult>();
                                            orult.Clear();
                                            // In-report results are added before cross-report
                                            // ones. A null or empty list from either check adds
                                            // nothing, so orult can stay empty.
                                            orult2 = OD_SB_ExtractCheck.CheckZDSYBNGX(this.cmbShuizhong.Text, sq);
                                            results = OD_SB_ExtractCheck.CheckZDSYBJGX(this.cmbShuizhong.Text, sq);
                                            if (orult2 != null && orult2.Count > 0)
                                            {
                                                orult.AddRange(orult2);
                                            }
                                            if (results != null && results.Count > 0)
                                            {
                                                orult.AddRange(results);
                                            }

                                            // Stored results are found through the BSY record for
                                            // this taxpayer's NSRSBH, report 806 and the period.
                                            // When no record exists, or it has no stored results,
                                            // nothing is removed from orult.
                                            var Banshilist = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH,806, sq);
                                            if (Banshilist != null)
                                            {
                                           
                                                var lst = new
                                                {
                                                    lst = BLLFactory.BLLInstance.CreateOD_SB_ZDSY_SBSHResult().GetModelList("BXH=" + Banshilist.BXH.ToString())
                                                };
                                                if (lst.lst != null && lst.lst.Count > 0)
                                                {
                                                    // Results already stored for this BXH are dropped so
                                                    // they are not raised again. Two results count as
                                                    // the same only when both SBBM and SBXM match.
                                                    orult.RemoveAll(Y => (lst.lst.Any(Z => Z.SBBM == Y.SBBM && Z.SBXM == Y.SBXM)));
                                                }
                                            }

                                            if (orult != null && orult.Count > 0)
                                            {
                                                for (int i3 = 0; i3 < orult.Count; i3++)
                                                {
                                                    // Results are renumbered from 1 after the filtering.
                                                    // For example, if three results remain, their XH
                                                    // values are "1", "2" and "3", whatever numbers they
                                                    // had before.
                                                    orult[i3].XH = (i3 + 1).ToString();
                                                }
                                            }

                                            string XmlStr = "";
                                            if (orult != null && orult.Count > 0)
                                            {
                                                // The dialog is shown modally only when results
                                                // remain after the filtering. With none left, the
                                                // filing goes on without asking.
                                                frmOD_SB_zhcs_ZDSYsh respForm = new frmOD_SB_zhcs_ZDSYsh();
                                                respForm.XmlStr = XmlStr;
                                                respForm.ZDSY_SBSHResultShuxing = orult;
                                                respForm.ShowDialog();
                                                string s = respForm.Str.ToString();
                                                // The dialog reports "2" when the user chooses to
                                                // stop. Any other value lets the filing continue.
                                                if (s == "2")//中止申报
                                                {
                                                    return;
                                                }
                                                else//继续申报
                                                {
                                                }
                                            }
                                            else
                                            {                                            
                                            }
                                            #endregion
                                        }
                                        catch (PathTooLongException ex)
                                        {
                                            // Only a PathTooLongException is handled here: it is
                                            // shown and logged, and the filing goes on to the
                                            // second stage. Any other exception leaves the case
                                            // and reaches the handler below the switch, which
                                            // stops the filing with 审核出错.
                                            MessageEx.ShowInfoMsg("2018年重点税源审核出错" + ex);
                                            Log.Error("2018年重点税源审核出错" + ex);
                                        }

                                    }
                                    else
                                    {
                                        try
                                        {
                                            #region---------------------- 报错值 校验 ---------------------------------
                                            List<OD_ZDSY_2019SBSHResult> orult = new List<OD_ZDSY_2019SBSHResult>();
                                            List<OD_ZDSY_2019SBSHResult> orult1 = new List<OD_ZDSY_2019SBSHResult>();
                                            List<OD_ZDSY_2019SBSHResult> orult2 = new List<OD_ZDSY_2019SBSHResult>();  //----------------- 表内关系检查
                                            List<OD_ZDSY_2019SBSHResult> results = new List<OD_ZDSY_2019SBSHResult>(); //------------------ 表间关系检查
                                            orult.Clear();


                                            // These checks fill orult the same way as the older
                                            // branch: in-report results first, then cross-report
                                            // ones, each added only when non-null and non-empty.
                                            orult2 = OD_SB_ExtractCheck.CheckZDSYBNGX2019(this.cmbShuizhong.Text, sq);
                                            results = OD_SB_ExtractCheck.CheckZDSYBJGX2019(this.cmbShuizhong.Text, sq);

                                            if (orult2 != null && orult2.Count > 0)
                                            {
                                                orult.AddRange(orult2);
                                            }
                                            if (results != null && results.Count > 0)
                                            {
                                                orult.AddRange(results);
                                            }

                                            // The lookup uses report 821 with the same taxpayer
                                            // and period. The stored results are read through
                                            // CreateOD_ZDSY_2019SBSHResult and filtered by the BXH
                                            // of that record.
                                            var Banshilist = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 821, sq);
                                            if (Banshilist != null)
                                            {
                                            
                                                var lst = new
                                                {
                                                    lst = BLLFactory.BLLInstance.CreateOD_ZDSY_2019SBSHResult().GetModelList("BXH=" + Banshilist.BXH.ToString())
                                                };
                                                if (lst.lst != null && lst.lst.Count > 0)
                                                {
                                                    // For the 2019 rules, a result matches a stored one
                                                    // by INDEX alone.
                                                    orult.RemoveAll(Y => (lst.lst.Any(Z => Z.INDEX == Y.INDEX)));
                                                }
                                            }

                                            if (orult != null && orult.Count > 0)
                                            {
                                                for (int i3 = 0; i3 < orult.Count; i3++)
                                                {
                                                    // The remaining results are renumbered from 1 here
                                                    // as well, after the INDEX filtering.
                                                    orult[i3].XH = (i3 + 1).ToString();
                                                }
                                            }

                                            string XmlStr = "";
                                            if (orult != null && orult.Count > 0)
                                            {
                                                // The results reach the dialog through
                                                // ZDSY_SBSHResultShuxing2019 instead of
                                                // ZDSY_SBSHResultShuxing.
                                                frmOD_SB_zhcs_ZDSYsh respForm = new frmOD_SB_zhcs_ZDSYsh();
                                                respForm.XmlStr = XmlStr;
                                                respForm.ZDSY_SBSHResultShuxing2019 = orult;
                                                respForm.ShowDialog();
                                                string s = respForm.Str.ToString();
                                                // As in the older branch, "2" stops the filing and
                                                // any other value lets it go on.
                                                if (s == "2")//中止申报
                                                {
                                                    return;
                                                }
                                                else//继续申报
                                                {
                                                }
                                            }
                                            else
                                            {
                                            }
                                            #endregion
                                        }
                                        catch (Exception ex)
                                        {

                                            // Every exception in this branch is only logged.
                                            // Nothing is shown and the filing goes on to the
                                            // second stage, so a failure in the checks or the
                                            // dialog does not stop the filing by itself.
                                            Log.Error("2019重点税源审核出错" + ex);
                                        }
                                    }
                                }
                     
                                // The save check, the table checks and the cross-report checks all
                                // run after the audit dialog. They run whichever side of the
                                // cutoff was taken.
                                try
                                {
                                    #region 重点税源新表

                                    //检验报表表间关系
                                    tsslInfo.Text = "检查必报表是否已经保存...";
                                    tspbInfo.Value = 10;
                                    Application.DoEvents();
                                    // This stage repeats the empty-list and save tests from the
                                    // start of the case, so they run again after the user has seen
                                    // the audit dialog.
                                    if (LstReport.Count == 0)
                                    {
                                        MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                                        return;
                                    }
                                    for (int i1 = 0; i1 < LstReport.Count; i1++)
                                    {
                                        if (LstReport[i1].IsMust)
                                        {
                                            if (!LstReport[i1].IsSaved)
                                            {
                                                MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                                tspbInfo.Value = 0;
                                                Application.DoEvents();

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
                                    Application.DoEvents();
                                    // The checks run in order, and each failure returns at once.
                                    // CheckBJGS runs only after both table checks have passed.
                                    bool checkTableAll = OD_SB_ExtractCheck.CheckTableAll();
                                    if (!checkTableAll)
                                    { return; }

                                    //检查表内套报表
                                    bool result4 = OD_SB_ExtractCheck.CheckTNumWithTable(this.cmbShuizhong.Text, sq);
                                    if (!result4)
                                    { return; }

                                    // Errors found here go to the error page and to
                                    // SheHeWeiTongGuo, as in the other cases.
                                    var result = OD_SB_ExtractCheck.CheckBJGS(this.cmbShuizhong.Text, sq);
                                    if (result.Count == 0)
                                    {
                                    }
                                    else
                                    {
                                        tspbInfo.Value = 0;
                                        Application.DoEvents();
                                        if (this.tabControl1.TabPages.Count < 3)
                                        {
                                            this.tabControl1.TabPages.Add(this.tabPage2);
                                            this.tabControl1.SelectTab(this.tabPage2);
                                            this.dgvSHJG.DataSource = this.LstResult = result;
                                        }
                                        SheHeWeiTongGuo(sq);
                                        return;
                                    }


                                    #endregion
                                }
                                catch (Exception ex)
                                {
                                    // Exceptions in this stage are logged and shown as 审核出错 here,
                                    // and the filing stops. They do not reach the handler below
                                    // the switch.
                                    Log.Error(ex);
                                    MessageEx.ShowErrorMsg("审核出错\r\n" + ex.Message);
                                    return;
                                }

                                break;
                            case "委托代征":
                                tsslInfo.Text = "检查必报表是否已经保存...";
                                tspbInfo.Value = 10;
                                Application.DoEvents();
                                // An empty report list stops the filing before the save check.
                                if (LstReport.Count == 0)
                                {
                                    MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                                    return;
                                }
                                for (i = 0; i < LstReport.Count; i++)
                                {
                                    if (LstReport[i].IsMust)
                                    {
                                        if (!LstReport[i].IsSaved)
                                        {
                                            MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                            tspbInfo.Value = 0;
                                            Application.DoEvents();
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
                                // The audit status text and the bar at 30 are shown, but the case
                                // breaks straight after them.
                                tsslInfo.Text = "正在审核数据...";
                                tspbInfo.Value = 30;
                                Application.DoEvents();
                                // Agency collection only checks that reports are saved, then goes
                                // on to submission.
                                break;
                            // Related-party reports run the full sequence: empty-list test, save
                            // check, CheckTableAll, CheckTNumWithTable, then CheckBJGS with sq.
                            // The four non-resident cases below use the same sequence and the same
                            // rethrowing catch.
                            case "关联业务往来报告表":
                                //检验报表表间关系
                                try
                                {
                                    tsslInfo.Text = "检查必报表是否已经保存...";
                                    tspbInfo.Value = 10;
                                    Application.DoEvents();
                                    if (LstReport.Count == 0)
                                    {
                                        MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                                        return;
                                    }
                                    for (i = 0; i < LstReport.Count; i++)
                                    {
                                        if (LstReport[i].IsMust)
                                        {
                                            if (!LstReport[i].IsSaved)
                                            {
                                                MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                                tspbInfo.Value = 0;
                                                Application.DoEvents();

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
                                    Application.DoEvents();

                                    bool is10Succrss = OD_SB_ExtractCheck.CheckTableAll();
                                    if (!is10Succrss)
                                    {
                                        return;
                                    }

                                    bool isByForm = OD_SB_ExtractCheck.CheckTNumWithTable(this.cmbShuizhong.Text, sq);
                                    if (!isByForm)
                                    {
                                        return;
                                    }

                                    var result = OD_SB_ExtractCheck.CheckBJGS(this.cmbShuizhong.Text, sq);
                                    if (result.Count == 0)
                                    {
                                  
                                    }
                                    else
                                    {
                                        tspbInfo.Value = 0;
                                        Application.DoEvents();
                                        if (this.tabControl1.TabPages.Count < 3)
                                        {
                                            this.tabControl1.TabPages.Add(this.tabPage2);
                                            this.tabControl1.SelectTab(this.tabPage2);
                                            this.dgvSHJG.DataSource = this.LstResult = result;
                                        }
                                        SheHeWeiTongGuo(sq);
                                        return;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Log.Error(ex);
                                    // The exception is logged and rethrown. The handler below the
                                    // switch then logs it again, shows 审核出错, resets the bar and
                                    // stops the filing.
                                    throw;
                                }
                                break;
                            // The non-resident annual return on actual profit follows the
                            // related-party sequence. Only the tax type name passed to the checks
                            // differs.
                            case "非居民企业（据实申报）年度申报":
                                //检验报表表间关系
                                try
                                {
                                    tsslInfo.Text = "检查必报表是否已经保存...";
                                    tspbInfo.Value = 10;
                                    Application.DoEvents();
                                    if (LstReport.Count == 0)
                                    {
                                        MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                                        return;
                                    }
                                    for (i = 0; i < LstReport.Count; i++)
                                    {
                                        if (LstReport[i].IsMust)
                                        {
                                            if (!LstReport[i].IsSaved)
                                            {
                                                MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                                tspbInfo.Value = 0;
                                                Application.DoEvents();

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
                                    Application.DoEvents();

                                    bool is10Succrss = OD_SB_ExtractCheck.CheckTableAll();
                                    if (!is10Succrss)
                                    {
                                        return;
                                    }

                                    bool isByForm = OD_SB_ExtractCheck.CheckTNumWithTable(this.cmbShuizhong.Text, sq);
                                    if (!isByForm)
                                    {
                                        return;
                                    }

                                    var result = OD_SB_ExtractCheck.CheckBJGS(this.cmbShuizhong.Text, sq);
                                    if (result.Count == 0)
                                    {
                                   
                                    }
                                    else
                                    {
                                        tspbInfo.Value = 0;
                                        Application.DoEvents();
                                        if (this.tabControl1.TabPages.Count < 3)
                                        {
                                            this.tabControl1.TabPages.Add(this.tabPage2);
                                            this.tabControl1.SelectTab(this.tabPage2);
                                            this.dgvSHJG.DataSource = this.LstResult = result;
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
                            // The quarterly return on actual profit runs the same sequence. A
                            // thrown exception ends up in the handler below the switch.
                            case "非居民企业（据实申报）季度申报":
                                //检验报表表间关系
                                try
                                {
                                    tsslInfo.Text = "检查必报表是否已经保存...";
                                    tspbInfo.Value = 10;
                                    Application.DoEvents();
                                    if (LstReport.Count == 0)
                                    {
                                        MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                                        return;
                                    }
                                    for (i = 0; i < LstReport.Count; i++)
                                    {
                                        if (LstReport[i].IsMust)
                                        {
                                            if (!LstReport[i].IsSaved)
                                            {
                                                MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                                tspbInfo.Value = 0;
                                                Application.DoEvents();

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
                                    Application.DoEvents();

                                    bool is10Succrss = OD_SB_ExtractCheck.CheckTableAll();
                                    if (!is10Succrss)
                                    {
                                        return;
                                    }

                                    bool isByForm = OD_SB_ExtractCheck.CheckTNumWithTable(this.cmbShuizhong.Text, sq);
                                    if (!isByForm)
                                    {
                                        return;
                                    }

                                    var result = OD_SB_ExtractCheck.CheckBJGS(this.cmbShuizhong.Text, sq);
                                    if (result.Count == 0)
                                    {
                                    
                                    }
                                    else
                                    {
                                        tspbInfo.Value = 0;
                                        Application.DoEvents();
                                        if (this.tabControl1.TabPages.Count < 3)
                                        {
                                            this.tabControl1.TabPages.Add(this.tabPage2);
                                            this.tabControl1.SelectTab(this.tabPage2);
                                            this.dgvSHJG.DataSource = this.LstResult = result;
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
                            // The deemed-profit annual return runs the same steps, with the same
                            // rethrowing catch.
                            case "非居民企业（核定征收）年度申报":
                                //检验报表表间关系
                                try
                                {
                                    tsslInfo.Text = "检查必报表是否已经保存...";
                                    tspbInfo.Value = 10;
                                    Application.DoEvents();
                                    if (LstReport.Count == 0)
                                    {
                                        MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                                        return;
                                    }
                                    for (i = 0; i < LstReport.Count; i++)
                                    {
                                        if (LstReport[i].IsMust)
                                        {
                                            if (!LstReport[i].IsSaved)
                                            {
                                                MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                                tspbInfo.Value = 0;
                                                Application.DoEvents();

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
                                    Application.DoEvents();

                                    bool is10Succrss = OD_SB_ExtractCheck.CheckTableAll();
                                    if (!is10Succrss)
                                    {
                                        return;
                                    }

                                    bool isByForm = OD_SB_ExtractCheck.CheckTNumWithTable(this.cmbShuizhong.Text, sq);
                                    if (!isByForm)
                                    {
                                        return;
                                    }

                                    var result = OD_SB_ExtractCheck.CheckBJGS(this.cmbShuizhong.Text, sq);
                                    if (result.Count == 0)
                                    {
                                    
                                    }
                                    else
                                    {
                                        tspbInfo.Value = 0;
                                        Application.DoEvents();
                                        if (this.tabControl1.TabPages.Count < 3)
                                        {
                                            this.tabControl1.TabPages.Add(this.tabPage2);
                                            this.tabControl1.SelectTab(this.tabPage2);
                                            this.dgvSHJG.DataSource = this.LstResult = result;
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
                            // The deemed-profit quarterly return runs the same steps as the other
                            // three non-resident cases.
                            case "非居民企业（核定征收）季度申报":
                                //检验报表表间关系
                                try
                                {
                                    tsslInfo.Text = "检查必报表是否已经保存...";
                                    tspbInfo.Value = 10;
                                    Application.DoEvents();
                                    if (LstReport.Count == 0)
                                    {
                                        MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                                        return;
                                    }
                                    for (i = 0; i < LstReport.Count; i++)
                                    {
                                        if (LstReport[i].IsMust)
                                        {
                                            if (!LstReport[i].IsSaved)
                                            {
                                                MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                                tspbInfo.Value = 0;
                                                Application.DoEvents();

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
                                    Application.DoEvents();

                                    bool is10Succrss = OD_SB_ExtractCheck.CheckTableAll();
                                    if (!is10Succrss)
                                    {
                                        return;
                                    }

                                    bool isByForm = OD_SB_ExtractCheck.CheckTNumWithTable(this.cmbShuizhong.Text, sq);
                                    if (!isByForm)
                                    {
                                        return;
                                    }

                                    var result = OD_SB_ExtractCheck.CheckBJGS(this.cmbShuizhong.Text, sq);
                                    if (result.Count == 0)
                                    {                                   
                                    }
                                    else
                                    {
                                        tspbInfo.Value = 0;
                                        Application.DoEvents();
                                        if (this.tabControl1.TabPages.Count < 3)
                                        {
                                            this.tabControl1.TabPages.Add(this.tabPage2);
                                            this.tabControl1.SelectTab(this.tabPage2);
                                            this.dgvSHJG.DataSource = this.LstResult = result;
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
                            // Liquidation income tax runs the same sequence as the related-party
                            // case and rethrows the same way.
                            case "居民企业清算所得税":
                                //检验报表表间关系
                                try
                                {
                                    tsslInfo.Text = "检查必报表是否已经保存...";
                                    tspbInfo.Value = 10;
                                    Application.DoEvents();
                                    if (LstReport.Count == 0)
                                    {
                                        MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                                        return;
                                    }
                                    for (i = 0; i < LstReport.Count; i++)
                                    {
                                        if (LstReport[i].IsMust)
                                        {
                                            if (!LstReport[i].IsSaved)
                                            {
                                                MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                                tspbInfo.Value = 0;
                                                Application.DoEvents();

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
                                    Application.DoEvents();

                                    bool is10Succrss = OD_SB_ExtractCheck.CheckTableAll();
                                    if (!is10Succrss)
                                    {
                                        return;
                                    }

                                    bool isByForm = OD_SB_ExtractCheck.CheckTNumWithTable(this.cmbShuizhong.Text, sq);
                                    if (!isByForm)
                                    {
                                        return;
                                    }

                                    // This case runs the cross-report check with jmqyqsSSSQ
                                    // instead of sq. sq is still passed to SheHeWeiTongGuo.
                                    var result = OD_SB_ExtractCheck.CheckBJGS(this.cmbShuizhong.Text, jmqyqsSSSQ);
                                    if (result.Count == 0)
                                    {                                   
                                    }
                                    else
                                    {
                                        tspbInfo.Value = 0;
                                        Application.DoEvents();
                                        if (this.tabControl1.TabPages.Count < 3)
                                        {
                                            this.tabControl1.TabPages.Add(this.tabPage2);
                                            this.tabControl1.SelectTab(this.tabPage2);
                                            this.dgvSHJG.DataSource = this.LstResult = result;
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
                            // The enterprise survey runs the same sequence. Like liquidation
                            // income tax, it passes jmqyqsSSSQ to its cross-report check.
                            case "税收企业调查":
                                //检验报表表间关系
                                try
                                {
                                    tsslInfo.Text = "检查必报表是否已经保存...";
                                    tspbInfo.Value = 10;
                                    Application.DoEvents();
                                    if (LstReport.Count == 0)
                                    {
                                        MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                                        return;
                                    }
                                    for (i = 0; i < LstReport.Count; i++)
                                    {
                                        if (LstReport[i].IsMust)
                                        {
                                            if (!LstReport[i].IsSaved)
                                            {
                                                MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                                tspbInfo.Value = 0;
                                                Application.DoEvents();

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
                                    Application.DoEvents();

                                    bool is10Succrss = OD_SB_ExtractCheck.CheckTableAll();
                                    if (!is10Succrss)
                                    {
                                        return;
                                    }

                                    bool isByForm = OD_SB_ExtractCheck.CheckTNumWithTable(this.cmbShuizhong.Text, sq);
                                    if (!isByForm)
                                    {
                                        return;
                                    }

                                    // The cross-report check for this case also uses jmqyqsSSSQ.
                                    var result = OD_SB_ExtractCheck.CheckBJGS(this.cmbShuizhong.Text, jmqyqsSSSQ);
                                    if (result.Count == 0)
                                    {
                                   
                                    }
                                    else
                                    {
                                        tspbInfo.Value = 0;
                                        Application.DoEvents();
                                        if (this.tabControl1.TabPages.Count < 3)
                                        {
                                            this.tabControl1.TabPages.Add(this.tabPage2);
                                            this.tabControl1.SelectTab(this.tabPage2);
                                            this.dgvSHJG.DataSource = this.LstResult = result;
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

                            // Non-tax revenue repeats the survey's steps, including jmqyqsSSSQ for
                            // the cross-report check.
                            case "非税收入":
                                //检验报表表间关系
                                try
                                {
                                    tsslInfo.Text = "检查必报表是否已经保存...";
                                    tspbInfo.Value = 10;
                                    Application.DoEvents();
                                    if (LstReport.Count == 0)
                                    {
                                        MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                                        return;
                                    }
                                    for (i = 0; i < LstReport.Count; i++)
                                    {
                                        if (LstReport[i].IsMust)
                                        {
                                            if (!LstReport[i].IsSaved)
                                            {
                                                MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                                tspbInfo.Value = 0;
                                                Application.DoEvents();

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
                                    Application.DoEvents();

                                    bool is10Succrss = OD_SB_ExtractCheck.CheckTableAll();
                                    if (!is10Succrss)
                                    {
                                        return;
                                    }

                                    bool isByForm = OD_SB_ExtractCheck.CheckTNumWithTable(this.cmbShuizhong.Text, sq);
                                    if (!isByForm)
                                    {
                                        return;
                                    }

                                    // The cross-report check for this case also uses jmqyqsSSSQ.
                                    var result = OD_SB_ExtractCheck.CheckBJGS(this.cmbShuizhong.Text, jmqyqsSSSQ);
                                    if (result.Count == 0)
                                    {
                                   
                                    }
                                    else
                                    {
                                        tspbInfo.Value = 0;
                                        Application.DoEvents();
                                        if (this.tabControl1.TabPages.Count < 3)
                                        {
                                            this.tabControl1.TabPages.Add(this.tabPage2);
                                            this.tabControl1.SelectTab(this.tabPage2);
                                            this.dgvSHJG.DataSource = this.LstResult = result;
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
                            // Tax types with no case here run no checks and go straight to
                            // submission. One example is 扣缴企业所得税报告表, which the deadline switch
                            // below does list.
                            default:
                                break;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Catches anything thrown by the checks, including the exceptions the
                        // cases above rethrow. It logs the exception, shows the message, resets
                        // the bar and returns without closing the form.
                        Log.Error(ex);
                        MessageEx.ShowErrorMsg("审核出错\r\n" + ex.Message);
                        this.tspbInfo.Value = 0;
                        Application.DoEvents();
                        return;
                    }

                    // Submission starts here. It is reached once the switch above breaks. Every
                    // case that finds unsaved required reports or audit
                    // errors has already returned before this point.
                    this.tsslInfo.Text = "正在申报数据...";
                    this.tspbInfo.Value = 60;
                    Application.DoEvents();

                    // Mode 2 files through JieZhiShenBao. Every other mode goes through the URL
                    // deadline checks and then RunSbDzNew.
                    if (PublicInfo.Sys_Comp.OD_SB_SBFS == 2)
                    {
                        // The period type starts as monthly. It becomes seasonal or yearly only
                        // when that radio button is checked.
                        var sbzl = EnumMonthSeasonYear.Month;
                        if (rbSeason.Checked) sbzl = EnumMonthSeasonYear.Season;
                        // Year is tested last, so it wins if Season was also set.
                        if (rbYear.Checked) sbzl = EnumMonthSeasonYear.Year;

                        // JieZhiShenBao gets the period, the tax type name and the period kind. A
                        // true result goes on to the status reload below, with no date limits and
                        // no RunSbDzNew.
                        var result = new SB_RunSbJiezhi().JieZhiShenBao(sq, this.cmbShuizhong.Text, sbzl);
                        // A failed submission closes the form without refreshing the filing
                        // status.
                        if (!result)
                        {
                            this.Close();
                            return;
                        }
                    }
                    else
                    {
                        var hzzl = string.Empty;
                        try
                        {
                            // The date limits depend on the URL from DzCfg.GetUrlNew. A null or
                            // empty URL skips them and goes straight to RunSbDzNew.
                            string url = Pelbevio.eTax.Common.Security.DzCfg.GetUrlNew();
                            if (url!="" &&url!=null)
                            {
                                // The deadline checks below apply only when the configured URL
                                // contains this text. With any other URL the declaration goes
                                // straight to RunSbDzNew.
                                if (url.Contains("8006"))
                                {
                                    // This switch lists different tax types from the audit switch.
                                    // For example, 增值税 has no case here and takes the default
                                    // monthly limits, while 财务报表, 重点税源 and 委托代征 have no limit.
                                    switch (this.cmbShuizhong.Text)
                                    {
                                   
                                        case "财务报表":
                                            break;
                                        case "重点税源":break;
                                        case "委托代征":break;
                                        case "所得税":
                                            if (rbYear.Checked)
                                            {
                                                //申报期限已过，不允许申报提示
                                                DateTime dt = System.DateTime.Now;
                                                string gettime = dt.ToString("yyyy-MM-dd");

                                                // The month and day are read by position from the
                                                // "yyyy-MM-dd" text. For example, "2024-07-03" gives
                                                // a month of 7 and a day of 3.
                                                int Mouth = int.Parse(gettime.Substring(5, 2));
                                                int day = int.Parse(gettime.Substring(8, 2));

                                                // Annual income-tax filing is allowed only from
                                                // January to May. From June 1 it is refused and the
                                                // form closes.
                                                if (Mouth<6)
                                                {
                                                }
                                                else
                                                {
                                                    MessageEx.ShowInfoMsg("申报期限已过，不允许申报！！！");
                                                    this.Close();
                                                    return;
                                                }
                                      
                                            }

                                            break;

                                        case "分支机构年报":
                                            //申报期限已过，不允许申报提示
                                            DateTime dt1 = System.DateTime.Now;
                                            string gettime1 = dt1.ToString("yyyy-MM-dd");

                                            int Mouth1 = int.Parse(gettime1.Substring(5, 2));
                                            int day1 = int.Parse(gettime1.Substring(8, 2));
                                            // Branch annual reports are allowed only from January
                                            // to May. The radio buttons make no difference here.
                                            if (Mouth1 < 6)
                                            {
                                            }
                                            else
                                            {
                                                MessageEx.ShowInfoMsg("申报期限已过，不允许申报！！！");
                                                this.Close();
                                                return;
                                            }
                                            break;
                                        case "关联业务往来报告表":
                                            if (rbYear.Checked)
                                            {
                                                //申报期限已过，不允许申报提示
                                                DateTime dt2 = System.DateTime.Now;
                                                string gettime2 = dt2.ToString("yyyy-MM-dd");

                                                int Mouth2 = int.Parse(gettime2.Substring(5, 2));
                                                int day2 = int.Parse(gettime2.Substring(8, 2));
                                                // The deadline applies only to annual filing. Other
                                                // periods pass this check at any date.
                                                if (Mouth2 < 6)
                                                {
                                                }
                                                else
                                                {
                                                    MessageEx.ShowInfoMsg("申报期限已过，不允许申报！！！");
                                                    this.Close();
                                                    return;
                                                }
                                   
                                            }

                                            break;
                                        // This tax type has no date limit.
                                        case "扣缴企业所得税报告表":

                                            break;
                                        default:
                                            //申报期限已过，不允许申报提示
                                            DateTime dt3 = System.DateTime.Now;
                                            string gettime3 = dt3.ToString("yyyy-MM-dd");

                                            int Mouth3 = int.Parse(gettime3.Substring(5, 2));
                                            int day3 = int.Parse(gettime3.Substring(8, 2));
                                            // Each month from April to December has its own last
                                            // allowed day. For example, April 19 is past the April
                                            // limit of 18, so it is refused. January to March have
                                            // no limit here.
                                            if (Mouth3 == 4)
                                            {
                                                if (day3 > 18)
                                                {
                                                    MessageEx.ShowInfoMsg("申报期限已过，不允许申报！！！");
                                                    this.Close();
                                                    return;
                                                }

                                            }
                                            // May allows filing up to day 21. A filing on May 21
                                            // goes ahead, while May 22 is refused and the form
                                            // closes.
                                            if (Mouth3 == 5)
                                            {
                                                if (day3 > 21)
                                                {
                                                    MessageEx.ShowInfoMsg("申报期限已过，不允许申报！！！");
                                                    this.Close();
                                                    return;
                                                }

                                            }
                                            // June's limit is 19, so June 20 is refused.
                                            if (Mouth3 == 6)
                                            {
                                                if (day3 > 19)
                                                {
                                                    MessageEx.ShowInfoMsg("申报期限已过，不允许申报！！！");
                                                    this.Close();
                                                    return;
                                                }

                                            }
                                            // July, August and November share a limit of 15, so
                                            // July 16 is refused.
                                            if (Mouth3 == 7)
                                            {
                                                if (day3 > 15)
                                                {
                                                    MessageEx.ShowInfoMsg("申报期限已过，不允许申报！！！");
                                                    this.Close();
                                                    return;
                                                }

                                            }
                                            if (Mouth3 == 8)
                                            {
                                                if (day3 > 15)
                                                {
                                                    MessageEx.ShowInfoMsg("申报期限已过，不允许申报！！！");
                                                    this.Close();
                                                    return;
                                                }

                                            }
                                            if (Mouth3 == 9)
                                            {
                                                if (day3 > 18)
                                                {
                                                    MessageEx.ShowInfoMsg("申报期限已过，不允许申报！！！");
                                                    this.Close();
                                                    return;
                                                }

                                            }
                                            // October has the latest limit, 24. December's is 16,
                                            // and September's is 18, the same as April's.
                                            if (Mouth3 == 10)
                                            {
                                                if (day3 > 24)
                                                {
                                                    MessageEx.ShowInfoMsg("申报期限已过，不允许申报！！！");
                                                    this.Close();
                                                    return;
                                                }

                                            }
                                            if (Mouth3 == 11)
                                            {
                                                if (day3 > 15)
                                                {
                                                    MessageEx.ShowInfoMsg("申报期限已过，不允许申报！！！");
                                                    this.Close();
                                                    return;
                                                }

                                            }
                                            if (Mouth3 == 12)
                                            {
                                                if (day3 > 16)
                                                {
                                                    MessageEx.ShowInfoMsg("申报期限已过，不允许申报！！！");
                                                    this.Close();
                                                    return;
                                                }

                                            }
                                            break;
                                    }
                                }
                       
                            }
                            // A false result closes the form. The "申报完成" status below is then
                            // never shown.
                            if (!this.RunSbDzNew(this.cmbShuizhong.Text))
                            {
                                this.Close();
                                return;
                            }

                        }
                        catch (Exception ex)
                        {
                            // Any exception from the URL lookup, the date checks or RunSbDzNew is
                            // shown and logged. The bar is then reset and the form closed, so the
                            // status reload below does not run.
                            MessageEx.ShowErrorMsg("申报过程发生错误！\r\n" + ex.Message);
                            Log.Error("申报过程发生错误！\r\n" + ex);
                            this.tspbInfo.Value = 0;
                            Application.DoEvents();
                            this.Close();
                            return;
                        }
                    }

                    // Both submission paths reach this point only on success.
                    this.Close();
                    // The status is set twice: first done with the bar at 100, then, after
                    // LoadSBJCXX, the same text with the bar back at 0.
                    this.tsslInfo.Text = "申报完成...";
                    this.tspbInfo.Value = 100;
                    Application.DoEvents();

                    // The filing status is reloaded after Close has been called on the form.
                    this.LoadSBJCXX(this.cmbShuizhong.Text);
                    this.tsslInfo.Text = "申报完成...";
                    this.tspbInfo.Value = 0;
                    Application.DoEvents();

                    this.Close();
                }
                catch (Exception ex)
                {
                    // Catches failures outside the audit and submission handlers, such as from
                    // GetSQ, ResetTab, JieZhiShenBao or LoadSBJCXX. The status shows an error, the
                    // bar goes to 100 and then to 0, and the form stays open.
                    this.tsslInfo.Text = "申报过程出错...";
                    this.tspbInfo.Value = 100;
                    Application.DoEvents();

                    MessageEx.ShowErrorMsg("申报过程出错！\r\n" + ex.Message);
                    this.tspbInfo.Value = 0;
                    Application.DoEvents();
                }
            }
        }
    }
}
