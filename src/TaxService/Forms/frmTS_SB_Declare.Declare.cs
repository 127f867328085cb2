/*
 * Runs a whole declaration for the tax type chosen in cmbShuizhong. GetSQ gives the period,
 * per-type save and data checks run against LstReport, and the data then goes either to
 * JieZhiShenBao or through PackData, compression and a DsSoap request. A successful reply is
 * parsed for the voucher number and amount, which WriteSBGL records under the DsParm.tranSeq
 * fetched just before the request. Most failed checks reset the progress bar and may add a result
 * tab bound to dgvSHJG before returning. The form closes only after success or an empty pack.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using System.Xml;
using NPOI.HSSF.UserModel;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Http4J;
using System.Linq;
namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_SB_Declare : Form
    {
        /// <summary>
        /// The handler returns nothing; its outcome is the message shown, the tabs added and
        /// whether the form closes. Along the way it reads LstReport, XMLList and the
        /// PublicInfo.Sys_Comp settings, and it writes LstResult, DsParm and declaredZsxm.
        /// </summary>
        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            // This outer try wraps both the check stage and the submission stage. The check stage
            // has its own try and catch. Errors from GetSQ, Pd_hy, ResetTab, JieZhiShenBao,
            // compression, the request and reply parsing are the ones that reach the generic
            // handler at the end.
            try
            {
                // The button is disabled first because every Application.DoEvents call below pumps
                // the message queue, and a second click could otherwise start a second submission
                // while this one is still running.
                this.tsbDeclare.Enabled = false;
                // strSBType is read again after the switch. Its value decides whether an empty
                // pack may still go on and whether the 委托代征 message path is taken.
                string strSBType = string.Empty;//调接口的类型
                string strPzxh = "";//凭证序号
                // dcSbse stays 0 on every path that does not parse a reply: the JieZhiShenBao
                // path, OD_SB_SFCA values other than 0, QYDM 22 and 财务报表. All of these end in the
                // plain success message.
                decimal dcSbse = 0.00M;//申报税额
                // temp is filled only in one timeout case. Otherwise it is appended as an empty
                // string, and the failure message then ends with a line break.
                string temp = "";
                // GetSQ sets the period it shows for the returns not filed for the chosen month; PackData sends it
                DsParm.sqq = DsParm.sqz = string.Empty;
                // SQ is computed once and passed unchanged to CheckBJGS, CheckData, the IFXW
                // checks, PackData, JieZhiShenBao and WriteSBGL, so every stage works on the same
                // period. It is taken from the tax type text before the empty-selection test, so
                // GetSQ and Pd_hy also run when nothing is chosen.
                string SQ = GetSQ(cmbShuizhong.Text);

                // Pd_hy returns "1" when the registered industry differs from the main industry.
                // The user must confirm with OK to go on; any other answer cancels the
                // declaration.
                if (Pd_hy(cmbShuizhong.Text) == "1")
                {
                    // This question comes before the taxpayer-status test, so a user who confirms
                    // can still be stopped a moment later as a non-normal taxpayer.
                    if (Pelbevio.eTax.Common.Utility.MessageEx.ShowAskMsg("系统提示：您申报的税（费）种认定行业信息与纳税登记中的主行业信息不一致，如您的主行业发生变化应及时到办税服务厅变更行业信息。点击「确定」继续申报。") != DialogResult.OK)
                    {
                        // Resetting the bar and pumping messages repaints the status strip before
                        // the handler returns. There are no result tabs to clean up yet, because
                        // ResetTab has not run.
                        this.tspbInfo.Value = 0;
                        Application.DoEvents();
                        return;
                    }
                }

                string m_path = this.temp_path + "\\" + Report_CRC_Control_Name.TS_CW_BXY;
                // Only taxpayers with status "03" or "09" may submit. Every other status is
                // rejected here, before any report is checked.
                if (PublicInfo.Sys_Comp.G3_nsrztDm != "03" && PublicInfo.Sys_Comp.G3_nsrztDm != "09")//启用核心征管的纳税人状态,非正常户不能上送申报
                {
                    // Status codes are compared as exact strings: "03" passes, while "3" or "04"
                    // is rejected.
                    MessageEx.ShowWarnMsg(" 此户为非正常户，无法上传申报,请到税务机关去核实处理！");
                    // The status test runs before ResetTab, so result tabs from an earlier attempt
                    // are still shown when this warning appears.
                    this.tspbInfo.Value = 0;
                    Application.DoEvents();
                    return;
                }
                // ResetTab runs before the tax-type checks, so the result tabs added by a failed
                // check below start from a reset state.
                this.ResetTab();

                // With no tax type selected the method returns silently.
                if (this.cmbShuizhong.Text == "")
                {
                    // By this point GetSQ, Pd_hy and ResetTab have already run with the empty
                    // text, and the progress bar is left as it was.
                    return;
                }

                // The temporary folder is created here if missing, before PackData runs.
                if (!(Directory.Exists(this.temp_path)))
                {
                    // CreateDirectory also creates any missing parent folders, so a nested
                    // temp_path needs no separate setup.
                    Directory.CreateDirectory(this.temp_path);
                }
                // Errors thrown inside this try, such as from a CheckBJGS call or from indexing an
                // empty LstReport, are reported as audit errors by the catch below rather than by
                // the generic outer handler.
                try
                {
                    // Each case sets the interface type for the chosen tax, and some cases also
                    // check reports first. A return inside any case cancels the declaration. A
                    // type not listed keeps an empty strSBType but still goes on to submission.
                    switch (this.cmbShuizhong.Text)
                    {
                        case "营业税":
                            // 营业税 goes to submission with no save or data check. Its interface
                            // type uses the HXZG_SB prefix, as 文化事业建设费 does below.
                            strSBType = "HXZG_SB_00008";
                            break;
                        case "附加税费"://多个税种：101-城建税 103-教育费附加 105-印花税 106-地方教育附加费 108-文化事业建设费
                            // 附加税费 covers several taxes in one submission. Only the save check
                            // runs and no CheckBJGS is called, so the bar stays at 10 until the
                            // submission stage sets 60.
                            strSBType = "SJJZ.SB.sbSubmit.Fjsf";
                            this.tsslInfo.Text = "检查必报表是否已经保存...";
                            this.tspbInfo.Value = 10;
                            // The handler runs on the UI thread, so the status text and bar
                            // repaint only when DoEvents processes pending messages. Without it
                            // the user would see no change until the handler finished.
                            System.Windows.Forms.Application.DoEvents();
                            // One unsaved required report is enough to stop. The first one found
                            // triggers the warning and the return.
                            for (int i = 0; i < this.LstReport.Count; i++)
                            {
                                //判断是否有必报表没报，有则提示用户先保存，并退出报税
                                if (this.LstReport[i].IsMust)
                                {
                                    // A report blocks only when IsMust is true and IsSaved is
                                    // false. Optional reports and an empty LstReport let the loop
                                    // finish and the declaration continue.
                                    if (!this.LstReport[i].IsSaved)
                                    {
                                        Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                        this.tspbInfo.Value = 0;
                                        Application.DoEvents();
                                        // The page is added only while there are fewer than three
                                        // tabs, so repeated failed attempts do not add the same
                                        // page again.
                                        if (this.tabControl1.TabPages.Count < 3)
                                        {
                                            this.tabControl1.TabPages.Add(this.tabPage1);
                                            this.tabControl1.SelectTab(this.tabPage1);
                                            // The grid shows the whole LstReport, not only the
                                            // unsaved rows, so the user looks for the unsaved
                                            // required entries in the full list.
                                            this.dgvSHJG.DataSource = this.LstReport;
                                        }
                                        return;
                                    }
                                }
                            }
                            break;
                        case "资源税":
                            strSBType = "SJJZ.SB.sbSubmit.Zys";
                            tsslInfo.Text = "检查必报表是否已经保存...";
                            tspbInfo.Value = 10;
                            System.Windows.Forms.Application.DoEvents();
                            // 资源税 narrows the save check to required reports whose OrderNo is 3. A
                            // required report with OrderNo 2 that is unsaved does not stop the
                            // declaration at this step, and CheckBJGS then runs on the period
                            // either way.
                            for (int i = 0; i < this.LstReport.Count; i++)
                            {
                                //判断是否有必报表没报，有则提示用户先保存，并退出报税
                                if (this.LstReport[i].IsMust && this.LstReport[i].OrderNo == 3)
                                {
                                    if (!this.LstReport[i].IsSaved)
                                    {
                                        Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                        this.tspbInfo.Value = 0;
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
                            //审核报表数据
                            tsslInfo.Text = "正在审核数据...";
                            // The bar moves from 10 to 30 once the save check passes, which marks
                            // the start of the data check.
                            tspbInfo.Value = 30;
                            System.Windows.Forms.Application.DoEvents();
                            // CheckBJGS returns one entry per problem. An empty list means the
                            // check passed.
                            List<TS_SB_SBResult> lstResult = TS_SB_ExtractCheck.CheckBJGS(cmbShuizhong.Text, SQ);
                            if (lstResult.Count > 0)
                            {
                                this.tspbInfo.Value = 0;
                                Application.DoEvents();
                                if (this.tabControl1.TabPages.Count < 3)
                                {
                                    // Unsaved reports are shown on tabPage1 and check results on
                                    // tabPage2. Both stops rebind the same dgvSHJG grid to
                                    // whichever list caused them.
                                    this.tabControl1.TabPages.Add(this.tabPage2);
                                    this.tabControl1.SelectTab(this.tabPage2);
                                    // The results are kept in LstResult and also bound to the grid
                                    // on the result tab.
                                    this.dgvSHJG.DataSource = this.LstResult = lstResult;
                                }
                                // LstResult is assigned only inside the tab-count test. When three
                                // or more tabs already exist, the earlier results stay in
                                // LstResult and on screen.
                                return;
                            }
                            break;
                        case "房产税":
                            // 房产税 applies the same OrderNo 3 filter as 资源税 to its save check.
                            strSBType = "SJJZ.SB.sbSubmit.Fcs";
                            tsslInfo.Text = "检查必报表是否已经保存...";
                            tspbInfo.Value = 10;
                            System.Windows.Forms.Application.DoEvents();
                            for (int i = 0; i < this.LstReport.Count; i++)
                            {
                                //判断是否有必报表没报，有则提示用户先保存，并退出报税
                                if (this.LstReport[i].IsMust && this.LstReport[i].OrderNo == 3)
                                {
                                    if (!this.LstReport[i].IsSaved)
                                    {
                                        Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                        this.tspbInfo.Value = 0;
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
                            //审核报表数据
                            tsslInfo.Text = "正在审核数据...";
                            // The progress text says data is being checked, but this case runs no
                            // CheckBJGS call.
                            tspbInfo.Value = 30;
                            System.Windows.Forms.Application.DoEvents();
                            break;
                        case "印花税":
                            // 印花税 sets only its interface type, and its reports go to PackData
                            // with no check here.
                            strSBType = "SJJZ.SB.sbSubmit.Yhs";
                            break;
                        case "土地使用税":
                            // 土地使用税 checks every required report, with no OrderNo filter. It then
                            // moves to submission after updating the progress text.
                            strSBType = "SJJZ.SB.sbSubmit.Tdsys";
                            tsslInfo.Text = "检查必报表是否已经保存...";
                            tspbInfo.Value = 10;
                            System.Windows.Forms.Application.DoEvents();
                            for (int i = 0; i < this.LstReport.Count; i++)
                            {
                                //判断是否有必报表没报，有则提示用户先保存，并退出报税
                                if (this.LstReport[i].IsMust)
                                {
                                    if (!this.LstReport[i].IsSaved)
                                    {
                                        Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                        this.tspbInfo.Value = 0;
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
                            //审核报表数据
                            tsslInfo.Text = "正在审核数据...";
                            tspbInfo.Value = 30;
                            System.Windows.Forms.Application.DoEvents();
                            break;
                        case "土地增值税":
                            // 土地增值税, 车船税 and 车船税代收代缴 set only their interface types. The 车船税代收代缴
                            // type is matched again after a failed request, where a timeout gets
                            // extra advice.
                            strSBType = "SJJZ.SB.sbSubmit.Tdzzs1";
                            break;
                        case "车船税":
                            strSBType = "SJJZ.SB.sbSubmit.Ccs";
                            break;
                        case "车船税代收代缴":
                            strSBType = "SJJZ.SB.sbSubmit.CcsDkdj";
                            break;
                        case "烟叶税":
                            // 烟叶税 runs the save check on one report and then CheckBJGS, and stops
                            // on the first problem of either kind.
                            strSBType = "SJJZ.SB.sbSubmit.YanYs";
                            tsslInfo.Text = "检查必报表是否已经保存...";
                            tspbInfo.Value = 10;
                            System.Windows.Forms.Application.DoEvents();
                            // Only the first entry of LstReport is checked, so the list must
                            // contain at least one report.
                            for (int i = 0; i < 1; i++)
                            {
                                //判断是否有必报表没报，有则提示用户先保存，并退出报税
                                if (this.LstReport[i].IsMust)
                                {
                                    // With an empty LstReport, the index 0 read above throws
                                    // ArgumentOutOfRangeException. The catch at the end of this
                                    // try turns that into the 审核出错 message.
                                    if (!this.LstReport[i].IsSaved)
                                    {
                                        Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                        this.tspbInfo.Value = 0;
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
                            //审核报表数据
                            tsslInfo.Text = "正在审核数据...";
                            tspbInfo.Value = 30;
                            System.Windows.Forms.Application.DoEvents();
                            // lstResult was declared in the 资源税 section. Switch sections share one
                            // scope, so the variable can be reused here as long as it is assigned
                            // first.
                            lstResult = TS_SB_ExtractCheck.CheckBJGS(cmbShuizhong.Text, SQ);
                            if (lstResult.Count > 0)
                            {
                                this.tspbInfo.Value = 0;
                                Application.DoEvents();
                                if (this.tabControl1.TabPages.Count < 3)
                                {
                                    this.tabControl1.TabPages.Add(this.tabPage2);
                                    this.tabControl1.SelectTab(this.tabPage2);
                                    this.dgvSHJG.DataSource = this.LstResult = lstResult;
                                }
                                return;
                            }
                            break;
                        case "耕地占用税":
                            // 耕地占用税 checks that every required report is saved and runs no
                            // CheckBJGS.
                            strSBType = "SJJZ.SB.sbSubmit.Gdzys";
                            tsslInfo.Text = "检查必报表是否已经保存...";
                            tspbInfo.Value = 10;
                            System.Windows.Forms.Application.DoEvents();
                            for (int i = 0; i < this.LstReport.Count; i++)
                            {
                                //判断是否有必报表没报，有则提示用户先保存，并退出报税
                                if (this.LstReport[i].IsMust)
                                {
                                    if (!this.LstReport[i].IsSaved)
                                    {
                                        Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                        this.tspbInfo.Value = 0;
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
                        case "契税":
                            // 契税 and, just below, 文化事业建设费 go straight to submission with no check.
                            strSBType = "SJJZ.SB.sbSubmit.Qs";
                            break;
                        case "文化事业建设费":
                            strSBType = "HXZG_SB_00646";
                            break;
                        case "政府基金（费）-其他":
                            // Both 政府基金（费） choices submit through the same TysbJjgf interface type
                            // and run the same save check. Only the tax type text passed to GetSQ,
                            // PackData and WriteSBGL tells them apart.
                            strSBType = "SJJZ.SB.sbSubmit.TysbJjgf";
                            this.tsslInfo.Text = "检查必报表是否已经保存...";
                            this.tspbInfo.Value = 10;
                            System.Windows.Forms.Application.DoEvents();
                            for (int i = 0; i < this.LstReport.Count; i++)
                            {
                                //判断是否有必报表没报，有则提示用户先保存，并退出报税
                                if (this.LstReport[i].IsMust)
                                {
                                    if (!this.LstReport[i].IsSaved)
                                    {
                                        Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                        this.tspbInfo.Value = 0;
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
                        case "政府基金（费）-残疾人就业保障金":
                            strSBType = "SJJZ.SB.sbSubmit.TysbJjgf";
                            this.tsslInfo.Text = "检查必报表是否已经保存...";
                            this.tspbInfo.Value = 10;
                            System.Windows.Forms.Application.DoEvents();
                            for (int i = 0; i < this.LstReport.Count; i++)
                            {
                                //判断是否有必报表没报，有则提示用户先保存，并退出报税
                                if (this.LstReport[i].IsMust)
                                {
                                    if (!this.LstReport[i].IsSaved)
                                    {
                                        Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                        this.tspbInfo.Value = 0;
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
                        case "非税收入通用申报":
                            // 非税收入通用申报 and 石油特别收益金申报 only check saved state here, with no data
                            // check before submission.
                            strSBType = "SJJZ.SB.SAVEFSSRTYSB";
                            this.tsslInfo.Text = "检查必报表是否已经保存...";
                            this.tspbInfo.Value = 10;
                            System.Windows.Forms.Application.DoEvents();
                            for (int i = 0; i < this.LstReport.Count; i++)
                            {
                                //判断是否有必报表没报，有则提示用户先保存，并退出报税
                                if (this.LstReport[i].IsMust)
                                {
                                    if (!this.LstReport[i].IsSaved)
                                    {
                                        Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                        this.tspbInfo.Value = 0;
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
                        case "石油特别收益金申报":
                            strSBType = "SJJZ.SB.SAVESYTBSYJSB.Submit";
                            this.tsslInfo.Text = "检查必报表是否已经保存...";
                            this.tspbInfo.Value = 10;
                            System.Windows.Forms.Application.DoEvents();
                            for (int i = 0; i < this.LstReport.Count; i++)
                            {
                                //判断是否有必报表没报，有则提示用户先保存，并退出报税
                                if (this.LstReport[i].IsMust)
                                {
                                    if (!this.LstReport[i].IsSaved)
                                    {
                                        Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                        this.tspbInfo.Value = 0;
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
                        case "委托代征":
                            // 委托代征 is the only case that tests for an empty LstReport explicitly.
                            strSBType = "SJJZ.SB.sbSubmit.Tywtdz";
                            this.tsslInfo.Text = "检查必报表是否已经保存...";
                            this.tspbInfo.Value = 10;
                            System.Windows.Forms.Application.DoEvents();
                            // An empty report list stops 委托代征 before the loop runs. This message
                            // does not reset the progress bar the way the other failure paths do.
                            if (this.LstReport.Count == 0)
                            {
                                Pelbevio.eTax.Common.Utility.MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                                return;
                            }
                            for (int i = 0; i < this.LstReport.Count; i++)
                            {
                                //判断是否有必报表没报，有则提示用户先保存，并退出报税
                                if (this.LstReport[i].IsMust)
                                {
                                    if (!this.LstReport[i].IsSaved)
                                    {
                                        Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                        this.tspbInfo.Value = 0;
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
                            //审核报表数据
                            tsslInfo.Text = "正在审核数据...";
                            tspbInfo.Value = 30;
                            System.Windows.Forms.Application.DoEvents();
                            // Passing this point means every required report is saved. The data
                            // sent for 委托代征 is built later by its own packer.
                            break;
                        case "代扣代缴":
                            // 代扣代缴 checks saved state and then runs CheckBJGS, in the same order
                            // as 烟叶税 but over the whole list.
                            strSBType = "SJJZ.SB.sbSubmit.Tydkdj";
                            this.tsslInfo.Text = "检查必报表是否已经保存...";
                            this.tspbInfo.Value = 10;
                            System.Windows.Forms.Application.DoEvents();
                            for (int i = 0; i < this.LstReport.Count; i++)
                            {
                                //判断是否有必报表没报，有则提示用户先保存，并退出报税
                                if (this.LstReport[i].IsMust)
                                {
                                    if (!this.LstReport[i].IsSaved)
                                    {
                                        Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                        this.tspbInfo.Value = 0;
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
                            //审核报表数据
                            tsslInfo.Text = "正在审核数据...";
                            tspbInfo.Value = 30;
                            System.Windows.Forms.Application.DoEvents();
                            lstResult = TS_SB_ExtractCheck.CheckBJGS(cmbShuizhong.Text, SQ);
                            if (lstResult.Count > 0)
                            {
                                this.tspbInfo.Value = 0;
                                Application.DoEvents();
                                if (this.tabControl1.TabPages.Count < 3)
                                {
                                    this.tabControl1.TabPages.Add(this.tabPage2);
                                    this.tabControl1.SelectTab(this.tabPage2);
                                    this.dgvSHJG.DataSource = this.LstResult = lstResult;
                                }
                                return;
                            }
                            break;
                        case "环保税申报表（A表）":
                            // Both 环保税 forms set only their interface types and are not checked
                            // here.
                            strSBType = "SJJZ.SB.HBS.HBSSBBA.Submit";
                            break;
                        case "环保税申报表（B表）":
                            strSBType = "SJJZ.SB.HBS.HBSSBBB.Submit";
                            break;
                        case "财务报表":
                            strSBType = "SJJZ.SB.sbSubmit.DstyCwbb";
                            // 财务报表 starts with the generic interface type. CW_LB 0 and 1 replace
                            // it with their own types, and every other value below only checks
                            // that the required reports are saved. The values are distinct, so at
                            // most one of these blocks runs.
                            if (PublicInfo.Sys_Comp.CW_LB == 0)
                            {
                                for (int i = 0; i < this.LstReport.Count; i++)
                                {
                                    //判断是否有必报表没报，有则提示用户先保存，并退出报税
                                    if (this.LstReport[i].IsMust)
                                    {
                                        if (!this.LstReport[i].IsSaved)
                                        {
                                            Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                            this.tspbInfo.Value = 0;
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

                                // Only CW_LB 0 and 1 change the interface type, and only after
                                // their save check has passed.
                                strSBType = "SJJZ.SB.sbSubmit.YbqyCwbb";//一般企业会计制度的财务报表
                            }

                            if (PublicInfo.Sys_Comp.CW_LB == 1)
                            {
                                for (int i = 0; i < this.LstReport.Count; i++)
                                {
                                    //判断是否有必报表没报，有则提示用户先保存，并退出报税
                                    if (this.LstReport[i].IsMust)
                                    {
                                        if (!this.LstReport[i].IsSaved)
                                        {
                                            Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                            this.tspbInfo.Value = 0;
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
                                strSBType = "SJJZ.SB.sbSubmit.XqykjzzlCwbb";
                            }

                            // The save-check blocks cover CW_LB 3 to 35, except 7. With CW_LB 2, 7
                            // or any value outside 0 to 35, no save check runs and the reports are
                            // submitted with the generic DstyCwbb type; for example, CW_LB 7 goes
                            // straight to PackData.
                            if (PublicInfo.Sys_Comp.CW_LB == 3)
                            {
                                for (int i = 0; i < this.LstReport.Count; i++)
                                {
                                    //判断是否有必报表没报，有则提示用户先保存，并退出报税
                                    if (this.LstReport[i].IsMust)
                                    {
                                        if (!this.LstReport[i].IsSaved)
                                        {
                                            Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                            this.tspbInfo.Value = 0;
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

                            if (PublicInfo.Sys_Comp.CW_LB == 4)
                            {
                                for (int i = 0; i < this.LstReport.Count; i++)
                                {
                                    //判断是否有必报表没报，有则提示用户先保存，并退出报税
                                    if (this.LstReport[i].IsMust)
                                    {
                                        if (!this.LstReport[i].IsSaved)
                                        {
                                            Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                            this.tspbInfo.Value = 0;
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
                            if (PublicInfo.Sys_Comp.CW_LB == 5)
                            {
                                for (int i = 0; i < this.LstReport.Count; i++)
                                {
                                    //判断是否有必报表没报，有则提示用户先保存，并退出报税
                                    if (this.LstReport[i].IsMust)
                                    {
                                        if (!this.LstReport[i].IsSaved)
                                        {
                                            Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                            this.tspbInfo.Value = 0;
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

                            if (PublicInfo.Sys_Comp.CW_LB == 6)
                            {
                                for (int i = 0; i < this.LstReport.Count; i++)
                                {
                                    //判断是否有必报表没报，有则提示用户先保存，并退出报税
                                    if (this.LstReport[i].IsMust)
                                    {
                                        if (!this.LstReport[i].IsSaved)
                                        {
                                            Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                            this.tspbInfo.Value = 0;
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

                            if (PublicInfo.Sys_Comp.CW_LB == 8)
                            {
                                for (int i = 0; i < this.LstReport.Count; i++)
                                {
                                    //判断是否有必报表没报，有则提示用户先保存，并退出报税
                                    if (this.LstReport[i].IsMust)
                                    {
                                        if (!this.LstReport[i].IsSaved)
                                        {
                                            Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                            this.tspbInfo.Value = 0;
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
                            if (PublicInfo.Sys_Comp.CW_LB == 9)
                            {
                                for (int i = 0; i < this.LstReport.Count; i++)
                                {
                                    //判断是否有必报表没报，有则提示用户先保存，并退出报税
                                    if (this.LstReport[i].IsMust)
                                    {
                                        if (!this.LstReport[i].IsSaved)
                                        {
                                            Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                            this.tspbInfo.Value = 0;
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
                            if (PublicInfo.Sys_Comp.CW_LB == 10)
                            {
                                for (int i = 0; i < this.LstReport.Count; i++)
                                {
                                    //判断是否有必报表没报，有则提示用户先保存，并退出报税
                                    if (this.LstReport[i].IsMust)
                                    {
                                        if (!this.LstReport[i].IsSaved)
                                        {
                                            Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                            this.tspbInfo.Value = 0;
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
                            if (PublicInfo.Sys_Comp.CW_LB == 11)
                            {
                                for (int i = 0; i < this.LstReport.Count; i++)
                                {
                                    //判断是否有必报表没报，有则提示用户先保存，并退出报税
                                    if (this.LstReport[i].IsMust)
                                    {
                                        if (!this.LstReport[i].IsSaved)
                                        {
                                            Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                            this.tspbInfo.Value = 0;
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
                            if (PublicInfo.Sys_Comp.CW_LB == 12)
                            {
                                for (int i = 0; i < this.LstReport.Count; i++)
                                {
                                    //判断是否有必报表没报，有则提示用户先保存，并退出报税
                                    if (this.LstReport[i].IsMust)
                                    {
                                        if (!this.LstReport[i].IsSaved)
                                        {
                                            Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                            this.tspbInfo.Value = 0;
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

                            if (PublicInfo.Sys_Comp.CW_LB == 13)
                            {
                                for (int i = 0; i < this.LstReport.Count; i++)
                                {
                                    //判断是否有必报表没报，有则提示用户先保存，并退出报税
                                    if (this.LstReport[i].IsMust)
                                    {
                                        if (!this.LstReport[i].IsSaved)
                                        {
                                            Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                            this.tspbInfo.Value = 0;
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
                            if (PublicInfo.Sys_Comp.CW_LB == 14)
                            {
                                for (int i = 0; i < this.LstReport.Count; i++)
                                {
                                    //判断是否有必报表没报，有则提示用户先保存，并退出报税
                                    if (this.LstReport[i].IsMust)
                                    {
                                        if (!this.LstReport[i].IsSaved)
                                        {
                                            Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                            this.tspbInfo.Value = 0;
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
                            if (PublicInfo.Sys_Comp.CW_LB == 15)
                            {
                                for (int i = 0; i < this.LstReport.Count; i++)
                                {
                                    //判断是否有必报表没报，有则提示用户先保存，并退出报税
                                    if (this.LstReport[i].IsMust)
                                    {
                                        if (!this.LstReport[i].IsSaved)
                                        {
                                            Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                            this.tspbInfo.Value = 0;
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

                            if (PublicInfo.Sys_Comp.CW_LB == 16)
                            {
                                for (int i = 0; i < this.LstReport.Count; i++)
                                {
                                    //判断是否有必报表没报，有则提示用户先保存，并退出报税
                                    if (this.LstReport[i].IsMust)
                                    {
                                        if (!this.LstReport[i].IsSaved)
                                        {
                                            Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                            this.tspbInfo.Value = 0;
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
                            if (PublicInfo.Sys_Comp.CW_LB == 17)
                            {
                                for (int i = 0; i < this.LstReport.Count; i++)
                                {
                                    //判断是否有必报表没报，有则提示用户先保存，并退出报税
                                    if (this.LstReport[i].IsMust)
                                    {
                                        if (!this.LstReport[i].IsSaved)
                                        {
                                            Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                            this.tspbInfo.Value = 0;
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
                            if (PublicInfo.Sys_Comp.CW_LB == 18)
                            {
                                for (int i = 0; i < this.LstReport.Count; i++)
                                {
                                    //判断是否有必报表没报，有则提示用户先保存，并退出报税
                                    if (this.LstReport[i].IsMust)
                                    {
                                        if (!this.LstReport[i].IsSaved)
                                        {
                                            Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                            this.tspbInfo.Value = 0;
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
                            if (PublicInfo.Sys_Comp.CW_LB == 19)
                            {
                                for (int i = 0; i < this.LstReport.Count; i++)
                                {
                                    //判断是否有必报表没报，有则提示用户先保存，并退出报税
                                    if (this.LstReport[i].IsMust)
                                    {
                                        if (!this.LstReport[i].IsSaved)
                                        {
                                            Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                            this.tspbInfo.Value = 0;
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
                            if (PublicInfo.Sys_Comp.CW_LB == 20)
                            {
                                for (int i = 0; i < this.LstReport.Count; i++)
                                {
                                    //判断是否有必报表没报，有则提示用户先保存，并退出报税
                                    if (this.LstReport[i].IsMust)
                                    {
                                        if (!this.LstReport[i].IsSaved)
                                        {
                                            Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                            this.tspbInfo.Value = 0;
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
                            if (PublicInfo.Sys_Comp.CW_LB == 21)
                            {
                                for (int i = 0; i < this.LstReport.Count; i++)
                                {
                                    //判断是否有必报表没报，有则提示用户先保存，并退出报税
                                    if (this.LstReport[i].IsMust)
                                    {
                                        if (!this.LstReport[i].IsSaved)
                                        {
                                            Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                            this.tspbInfo.Value = 0;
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
                            if (PublicInfo.Sys_Comp.CW_LB == 22)
                            {
                                for (int i = 0; i < this.LstReport.Count; i++)
                                {
                                    //判断是否有必报表没报，有则提示用户先保存，并退出报税
                                    if (this.LstReport[i].IsMust)
                                    {
                                        if (!this.LstReport[i].IsSaved)
                                        {
                                            Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                            this.tspbInfo.Value = 0;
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

                            if (PublicInfo.Sys_Comp.CW_LB == 23)
                            {
                                for (int i = 0; i < this.LstReport.Count; i++)
                                {
                                    //判断是否有必报表没报，有则提示用户先保存，并退出报税
                                    if (this.LstReport[i].IsMust)
                                    {
                                        if (!this.LstReport[i].IsSaved)
                                        {
                                            Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                            this.tspbInfo.Value = 0;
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
                            if (PublicInfo.Sys_Comp.CW_LB == 24)
                            {
                                for (int i = 0; i < this.LstReport.Count; i++)
                                {
                                    //判断是否有必报表没报，有则提示用户先保存，并退出报税
                                    if (this.LstReport[i].IsMust)
                                    {
                                        if (!this.LstReport[i].IsSaved)
                                        {
                                            Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                            this.tspbInfo.Value = 0;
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
                            if (PublicInfo.Sys_Comp.CW_LB == 25)
                            {
                                for (int i = 0; i < this.LstReport.Count; i++)
                                {
                                    //判断是否有必报表没报，有则提示用户先保存，并退出报税
                                    if (this.LstReport[i].IsMust)
                                    {
                                        if (!this.LstReport[i].IsSaved)
                                        {
                                            Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                            this.tspbInfo.Value = 0;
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
                            if (PublicInfo.Sys_Comp.CW_LB == 26)
                            {
                                for (int i = 0; i < this.LstReport.Count; i++)
                                {
                                    //判断是否有必报表没报，有则提示用户先保存，并退出报税
                                    if (this.LstReport[i].IsMust)
                                    {
                                        if (!this.LstReport[i].IsSaved)
                                        {
                                            Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                            this.tspbInfo.Value = 0;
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
                            if (PublicInfo.Sys_Comp.CW_LB == 27)
                            {
                                for (int i = 0; i < this.LstReport.Count; i++)
                                {
                                    //判断是否有必报表没报，有则提示用户先保存，并退出报税
                                    if (this.LstReport[i].IsMust)
                                    {
                                        if (!this.LstReport[i].IsSaved)
                                        {
                                            Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                            this.tspbInfo.Value = 0;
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
                            if (PublicInfo.Sys_Comp.CW_LB == 28)
                            {
                                for (int i = 0; i < this.LstReport.Count; i++)
                                {
                                    //判断是否有必报表没报，有则提示用户先保存，并退出报税
                                    if (this.LstReport[i].IsMust)
                                    {
                                        if (!this.LstReport[i].IsSaved)
                                        {
                                            Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                            this.tspbInfo.Value = 0;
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

                            if (PublicInfo.Sys_Comp.CW_LB == 29)
                            {
                                for (int i = 0; i < this.LstReport.Count; i++)
                                {
                                    //判断是否有必报表没报，有则提示用户先保存，并退出报税
                                    if (this.LstReport[i].IsMust)
                                    {
                                        if (!this.LstReport[i].IsSaved)
                                        {
                                            Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                            this.tspbInfo.Value = 0;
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
                            if (PublicInfo.Sys_Comp.CW_LB == 30)
                            {
                                for (int i = 0; i < this.LstReport.Count; i++)
                                {
                                    //判断是否有必报表没报，有则提示用户先保存，并退出报税
                                    if (this.LstReport[i].IsMust)
                                    {
                                        if (!this.LstReport[i].IsSaved)
                                        {
                                            Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                            this.tspbInfo.Value = 0;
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
                            if (PublicInfo.Sys_Comp.CW_LB == 31)
                            {
                                for (int i = 0; i < this.LstReport.Count; i++)
                                {
                                    //判断是否有必报表没报，有则提示用户先保存，并退出报税
                                    if (this.LstReport[i].IsMust)
                                    {
                                        if (!this.LstReport[i].IsSaved)
                                        {
                                            Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                            this.tspbInfo.Value = 0;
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
                            if (PublicInfo.Sys_Comp.CW_LB == 32)
                            {
                                for (int i = 0; i < this.LstReport.Count; i++)
                                {
                                    //判断是否有必报表没报，有则提示用户先保存，并退出报税
                                    if (this.LstReport[i].IsMust)
                                    {
                                        if (!this.LstReport[i].IsSaved)
                                        {
                                            Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                            this.tspbInfo.Value = 0;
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
                            if (PublicInfo.Sys_Comp.CW_LB == 33)
                            {
                                for (int i = 0; i < this.LstReport.Count; i++)
                                {
                                    //判断是否有必报表没报，有则提示用户先保存，并退出报税
                                    if (this.LstReport[i].IsMust)
                                    {
                                        if (!this.LstReport[i].IsSaved)
                                        {
                                            Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                            this.tspbInfo.Value = 0;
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
                            if (PublicInfo.Sys_Comp.CW_LB == 34)
                            {
                                for (int i = 0; i < this.LstReport.Count; i++)
                                {
                                    //判断是否有必报表没报，有则提示用户先保存，并退出报税
                                    if (this.LstReport[i].IsMust)
                                    {
                                        if (!this.LstReport[i].IsSaved)
                                        {
                                            Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                            this.tspbInfo.Value = 0;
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

                            // CW_LB 35 is the highest value tested. After it the case ends with
                            // whatever type the earlier tests left, which is DstyCwbb for every
                            // value other than 0 and 1.
                            if (PublicInfo.Sys_Comp.CW_LB == 35)
                            {
                                for (int i = 0; i < this.LstReport.Count; i++)
                                {
                                    //判断是否有必报表没报，有则提示用户先保存，并退出报税
                                    if (this.LstReport[i].IsMust)
                                    {
                                        if (!this.LstReport[i].IsSaved)
                                        {
                                            Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                            this.tspbInfo.Value = 0;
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
                            // The 财务报表 reply is not parsed later. Its record gets an empty voucher
                            // number and 0, and the user always sees the plain success message.
                            break;
                        case "所得税":

                            // For 所得税, the yearly option and then the A/B class setting choose
                            // both the interface type and how strict the checks are.
                            if (rbYear.Checked)
                            {
                                //所得税按年缴纳
                                if (PublicInfo.Sys_Comp.G3_sdsndlx == "A")
                                {
                                    //A类年度申报

                                    //小微企业须填写A107040
                                    TS_SB_ExtractCheck.getXMLlist(XMLList);
                                    // If either small-enterprise check returns "Y", the form with
                                    // BDH 40107040 must be visible. Otherwise the user is told to
                                    // fill it in and the declaration stops.
                                    if (TS_SB_ExtractCheck.IFXW10(SQ) == "Y" || TS_SB_ExtractCheck.IFXW1030(SQ) == "Y")
                                    {
                                        // Any answer other than "Y" from GetVisibilityFlagByBdh,
                                        // including an empty one, stops the declaration here.
                                        if (GetVisibilityFlagByBdh(40107040) != "Y")
                                        {
                                            // This stop neither resets the progress bar nor adds a
                                            // result tab, unlike the save-check stops below.
                                            MessageEx.ShowOkMsg("系统提示", "您是小微企业主表A100000第23行<=30万，A107040为必填表，请您选择并填写");
                                            return;
                                        }
                                    }
                                    // The class A yearly type is set only after the
                                    // small-enterprise test passes. A stop there returns with
                                    // strSBType still empty.
                                    strSBType = "SJJZ.SB.sbSubmit.Qysds2014NdA";
                                    // lstReport keeps only the required reports after the
                                    // exclusion above. The saved-state check that follows runs on
                                    // this filtered list, not on LstReport.
                                    List<TS_SB_SBReport> lstReport = new List<TS_SB_SBReport>();
                                    TS_SB_SBReport objReport = null;
                                    // Only required reports are copied. For example, with three
                                    // required reports where one has BDH 40104000 and
                                    // QYSDSN_A_KJLX is 3, lstReport ends up holding two.
                                    for (int i = 0; i < this.LstReport.Count; i++)
                                    {
                                        if (this.LstReport[i].IsMust)
                                        {
                                            objReport = this.LstReport[i];
                                            // The report with BDH 40104000 is left out of the
                                            // required set when QYSDSN_A_KJLX is 3. Because it is
                                            // left out, its saved state does not block the
                                            // declaration.
                                            if (objReport.TS_BB_BXX.BDH == 40104000 && PublicInfo.Sys_Comp.QYSDSN_A_KJLX == 3)
                                            {
                                                //只适用于执行《企业会计准则》的企业,执行《小企业会计准则》的企业不填写，会计制度的也不填写
                                                continue;
                                            }
                                            lstReport.Add(objReport);
                                        }
                                    }
                                    for (int i = 0; i < lstReport.Count; i++)
                                    {
                                        //判断是否有必报表没报，有则提示用户先保存，并退出报税
                                        if (lstReport[i].IsMust)
                                        {
                                            if (!lstReport[i].IsSaved)
                                            {
                                                Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                                this.tspbInfo.Value = 0;
                                                Application.DoEvents();
                                                if (this.tabControl1.TabPages.Count < 3)
                                                {
                                                    this.tabControl1.TabPages.Add(this.tabPage1);
                                                    this.tabControl1.SelectTab(this.tabPage1);
                                                    // Both grids are bound to the filtered list, so the
                                                    // user sees only the reports that actually count for
                                                    // this check.
                                                    this.dgvSHJG.DataSource = lstReport;
                                                    this.dgvBXX.DataSource = lstReport;
                                                }
                                                return;
                                            }
                                        }
                                    }
                                    // getXMLlist is called again before each check, so every check
                                    // works from the current XMLList.
                                    TS_SB_ExtractCheck.getXMLlist(XMLList);
                                    // When CheckTableAll returns false, the method returns without
                                    // any message of its own here.
                                    bool yn = TS_SB_ExtractCheck.CheckTableAll();
                                    if (!yn)
                                        return;
                                    TS_SB_ExtractCheck.getXMLlist(XMLList);
                                    // The data-check results and the required-report results are
                                    // merged into one list. A single non-empty list then stops the
                                    // declaration and shows everything at once.
                                    lstResult = TS_SB_ExtractCheck.CheckData(cmbShuizhong.Text, SQ);
                                    //判断必报
                                    List<TS_SB_SBResult> lstbjResult = TS_SB_ExtractCheck.CheckBJGS(cmbShuizhong.Text, SQ);
                                    // Adding the required-report results onto lstResult also
                                    // changes the list that CheckData returned.
                                    for (int i = 0; i < lstbjResult.Count; i++)
                                    {
                                        lstResult.Add(lstbjResult[i]);
                                    }
                                    // For example, two CheckData problems and one must-report
                                    // problem give three rows on the result tab.
                                    if (lstResult.Count > 0)
                                    {
                                        this.tspbInfo.Value = 0;
                                        Application.DoEvents();
                                        if (this.tabControl1.TabPages.Count < 3)
                                        {
                                            this.tabControl1.TabPages.Add(this.tabPage2);
                                            this.tabControl1.SelectTab(this.tabPage2);
                                            // LstResult keeps the merged list, so later code that
                                            // reads LstResult sees both kinds of problem together.
                                            this.dgvSHJG.DataSource = this.LstResult = lstResult;
                                        }
                                        return;
                                    }
                                }
                                else
                                {
                                    //B类年度申报
                                    strSBType = "SJJZ.SB.sbSubmit.Qysds2008NdB";
                                    // G3_sdsndlx picks the yearly class, and any value other than
                                    // "A", including empty, takes this class B path. Class B
                                    // excludes no report and runs no CheckTableAll, CheckData or
                                    // CheckBJGS, so a passed save check goes straight to
                                    // submission.
                                    List<TS_SB_SBReport> lstReport = new List<TS_SB_SBReport>();
                                    TS_SB_SBReport objReport = null;
                                    for (int i = 0; i < this.LstReport.Count; i++)
                                    {
                                        if (this.LstReport[i].IsMust)
                                        {
                                            objReport = this.LstReport[i];
                                            lstReport.Add(objReport);
                                        }
                                    }
                                    for (int i = 0; i < lstReport.Count; i++)
                                    {
                                        //判断是否有必报表没报，有则提示用户先保存，并退出报税
                                        if (lstReport[i].IsMust)
                                        {
                                            if (!lstReport[i].IsSaved)
                                            {
                                                Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                                this.tspbInfo.Value = 0;
                                                Application.DoEvents();
                                                if (this.tabControl1.TabPages.Count < 3)
                                                {
                                                    this.tabControl1.TabPages.Add(this.tabPage1);
                                                    this.tabControl1.SelectTab(this.tabPage1);
                                                    this.dgvSHJG.DataSource = lstReport;
                                                    this.dgvBXX.DataSource = lstReport;
                                                }
                                                return;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                //所得税按季缴纳

                                if (PublicInfo.Sys_Comp.QYSDSYJLB == "A")
                                {
                                    //A类月（季）度申报
                                    strSBType = "SJJZ.SB.sbSubmit.Qysds2018YjdA";
                                    // Quarterly filing reads QYSDSYJLB, a setting separate from
                                    // the yearly G3_sdsndlx, and the two are tested independently.
                                    // Here the whole LstReport is checked, with no BDH exclusion.
                                    for (int i = 0; i < this.LstReport.Count; i++)
                                    {
                                        //判断是否有必报表没报，有则提示用户先保存，并退出报税
                                        if (this.LstReport[i].IsMust)
                                        {
                                            if (!this.LstReport[i].IsSaved)
                                            {
                                                Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                                this.tspbInfo.Value = 0;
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
                                    // For class A quarterly filing, the must-report check runs
                                    // after the save check.
                                    lstResult = TS_SB_ExtractCheck.CheckBJGS(cmbShuizhong.Text, SQ);
                                    if (lstResult.Count > 0)
                                    {
                                        this.tspbInfo.Value = 0;
                                        Application.DoEvents();
                                        if (this.tabControl1.TabPages.Count < 3)
                                        {
                                            this.tabControl1.TabPages.Add(this.tabPage2);
                                            this.tabControl1.SelectTab(this.tabPage2);
                                            this.dgvSHJG.DataSource = this.LstResult = lstResult;
                                        }
                                        return;
                                    }
                                }
                                else
                                {
                                    //B类月（季）度申报
                                    strSBType = "SJJZ.SB.sbSubmit.Qysds2018YJNdB";
                                    // Any QYSDSYJLB value other than "A" lands here, and class B
                                    // quarterly filing checks saved state only.
                                    for (int i = 0; i < this.LstReport.Count; i++)
                                    {
                                        //判断是否有必报表没报，有则提示用户先保存，并退出报税
                                        if (this.LstReport[i].IsMust)
                                        {
                                            if (!this.LstReport[i].IsSaved)
                                            {
                                                Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("您有必报表没有保存,请保存后再申报！");
                                                this.tspbInfo.Value = 0;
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
                        default:
                            break;
                    }
                }
                catch (Exception te)
                {
                    // Any exception raised during the checks is logged and shown, and the
                    // declaration stops before anything is packed or sent.
                    Log.Error(te);
                    MessageEx.ShowWarnMsg("审核出错\r\n" + te.Message);
                    this.tspbInfo.Value = 0;
                    Application.DoEvents();
                    return;
                }

                // Reaching this point means the selected type passed all of its checks or had
                // none. From here on, failures are reported as packing or submission errors.
                this.tsslInfo.Text = "正在申报数据...";
                this.tspbInfo.Value = 60;
                Application.DoEvents();

                //接直
                if (PublicInfo.Sys_Comp.OD_SB_SBFS == 2000000)
                {
                    // JieZhiShenBao takes the place of the whole packing, request and record path.
                    // When it returns normally, the method falls through to the success message
                    // with dcSbse still 0, so the plain success text appears and the form closes.
                    // An exception from it reaches the generic handler.
                    JieZhiShenBao(SQ);
                }
                else
                {
                    List<string> lstPath = new List<string>();
                    // Only PackData and the two tests right after it are covered by this try. The
                    // compression below is outside it, so its errors fall to the generic handler.
                    try
                    {
                        // PackData writes the report data to files and returns their paths, which
                        // are then compressed into one string.
                        lstPath = PackData(this.cmbShuizhong.Text, SQ);
                        // PackData may set FXPGZT to a nonzero value. In that case the submission
                        // stops here with no message from this method, so any message to the user
                        // has to come from PackData.
                        if (FXPGZT != 0)
                        {
                            // FXPGZT is tested before the empty-pack check, so a nonzero value
                            // stops even 委托代征. The bar is left at 60.
                            return;
                        }
                        // An empty path list closes the form without sending anything. The
                        // exception is 委托代征, which builds its own message body from
                        // SB_PackData_WTDZ further down and does not need the packed files.
                        if (lstPath.Count == 0 && strSBType != "SJJZ.SB.sbSubmit.Tywtdz")
                        {
                            // An empty pack closes the form with no message and no request.
                            this.Close();
                            return;
                        }
                    }
                    catch (Exception err)
                    {
                        // A packing error stops the declaration before anything is sent.
                        MessageEx.ShowWarnMsg("解析发生错误！\r\n" + err.Message);
                        this.tspbInfo.Value = 0;
                        Application.DoEvents();
                        return;
                    }
                    // All packed files are combined into a single compressed string for the
                    // request.
                    string laststr = SB_CompressStr.GetCompressStringFromPathList(lstPath);//得到压缩字符串
                    // In offline mode (OD_SB_ONLINTYPE == 2) the method stops once the compressed
                    // string is built. Nothing is sent, no success message appears and the form
                    // stays open.
                    if (PublicInfo.Sys_Comp.OD_SB_ONLINTYPE == 2)
                    {
                        //离线申报
                        return;
                    }
                    List<JDataBody> JList = new List<JDataBody>();//上送的正文
                    // Submission and reply parsing happen only when OD_SB_SFCA is 0. For any other
                    // value the code falls straight through to the success message with dcSbse
                    // still 0.
                    if (PublicInfo.Sys_Comp.OD_SB_SFCA == 0)
                    {
                        //调DZBD
                        XmlDocument doc = new XmlDocument();
                        // A transaction sequence is requested before the submit call. WriteSBGL
                        // later reads DsParm.tranSeq, so this call must stay ahead of both the
                        // request and the record write.
                        DsParm.GetTranSeq("DSSB");
                        this.tspbInfo.Value = 60;
                        Application.DoEvents();
                        DsResult sResult;
                        // 委托代征 sends a message built and compressed here from its own packer, with
                        // the GetYJN value as an extra argument. The laststr prepared above is not
                        // used for this tax type. The packer reads the reports saved under the 委托代征 month (month);
                        // the record (WriteSBGL) keeps the period and the first line's levy it sends.
                        if (strSBType == "SJJZ.SB.sbSubmit.Tywtdz")
                        {
                            //委托代征
                            string bw = new SB_PackData_WTDZ().GetBwData(EnumMonthSeasonYear.month);
                            // Setting InnerXml parses bw at once, so text that is not well-formed
                            // XML throws here. If a tag is missing, the [0] lookup returns null
                            // and reading InnerText throws. Either way the generic handler reports
                            // the error before any request is made.
                            XmlDocument wtdz = new XmlDocument { InnerXml = bw };
                            DsParm.sqq = wtdz.GetElementsByTagName("skssqq")[0].InnerText;
                            DsParm.sqz = wtdz.GetElementsByTagName("skssqz")[0].InnerText;
                            // declaredZsxm is a form field, so the code stays available after this
                            // handler returns. Only the 委托代征 path assigns it in this method.
                            declaredZsxm = wtdz.GetElementsByTagName("zsxmDm")[0].InnerText;
                            sResult = new DsSoap().Submit_Request(strSBType, SB_CompressStr.Compress(bw), this.GetYJN());
                        }
                        else
                        {
                            // All other types send the compressed string of the packed files, with
                            // no third argument.
                            sResult = new DsSoap().Submit_Request(strSBType, laststr);//报文请求
                        }
                        // Only a successful request carries an XML reply. On failure sResult.Value
                        // holds the error text, and that text is shown to the user and logged.
                        if (sResult.Flag == true)//报文请求成功才返回
                        {
                            try
                            {
                                // If the reply is not well-formed XML, the method stops before
                                // recording anything. The declaration may still have reached the
                                // server at this point.
                                doc.LoadXml(sResult.Value);//反馈是xml格式
                            }
                            catch (Exception err)
                            {
                                // The warning carries no exception text; the details go only to
                                // the log.
                                MessageEx.ShowWarnMsg("接收申报反馈失败！\r\n");
                                this.tspbInfo.Value = 0;
                                Application.DoEvents();
                                Log.Error("接收申报反馈失败", err);
                                return;
                            }
                            // For QYDM 22 the reply is not parsed and no submission record is
                            // written. strPzxh stays empty and dcSbse stays 0.
                            if (PublicInfo.Sys_Comp.QYDM == 22)
                            {
                            }
                            else
                            {
                                //解析反馈报文
                                if (this.cmbShuizhong.Text != "财务报表")
                                {
                                    // These four tax types return their voucher number in "pzxh"
                                    // and the amount due in "ybtse". All other types use "yzpzxh"
                                    // and "sbsk". Item(0) assumes the tag is present in the reply.
                                    if (this.cmbShuizhong.Text == "环保税申报表（A表）" || this.cmbShuizhong.Text == "环保税申报表（B表）" || this.cmbShuizhong.Text == "非税收入通用申报" || this.cmbShuizhong.Text == "石油特别收益金申报")
                                    {
                                        // A missing tag makes Item(0) return null, so reading
                                        // InnerText throws and the generic handler shows its
                                        // error. WriteSBGL is then not called.
                                        strPzxh = doc.GetElementsByTagName("pzxh").Item(0).InnerText.ToString();
                                        dcSbse = TS_DataConvert.GetDecimalFromCellText(doc.GetElementsByTagName("ybtse").Item(0).InnerText.ToString());
                                    }
                                    else
                                    {
                                        strPzxh = doc.GetElementsByTagName("yzpzxh").Item(0).InnerText.ToString();
                                        dcSbse = TS_DataConvert.GetDecimalFromCellText(doc.GetElementsByTagName("sbsk").Item(0).InnerText.ToString());
                                    }
                                }
                                // The submission record uses the same tranSeq that was requested
                                // before the submit call, together with the voucher number and
                                // amount parsed just above.
                                try
                                {
                                    //写申报记录
                                    WriteSBGL(this.cmbShuizhong.Text, DsParm.tranSeq, SQ, strPzxh, dcSbse);
                                }
                                catch (Exception ex)
                                {
                                    // If the record cannot be written, the method stops without
                                    // the success message, even though the server has already
                                    // accepted the declaration.
                                    MessageEx.ShowWarnMsg("写流水号失败！\r\n" + ex.Message);
                                    this.tspbInfo.Value = 0;
                                    Application.DoEvents();
                                    Log.Error(ex);
                                    return;
                                }
                            }
                        }
                        else
                        {
                            // The server text is logged wrapped in an exception, so the log keeps
                            // the same text the user is shown.
                            Log.Error("Http4J", new Exception(sResult.Value));
                            // The extra advice is shown only when the error text matches this
                            // timeout string exactly and the tax type is 车船税代收代缴. In every other
                            // case temp stays empty.
                            if (sResult.Value == "请求异常！\r\n操作超时" && strSBType == "SJJZ.SB.sbSubmit.CcsDkdj")
                            {
                                temp = "由于车船税代收代缴数据量大，征期内服务器业务繁忙，请您过二十分钟后到【申报查询】中查询是否已经申报，确认未申报后再继续申报操作！";
                            }
                            // The message is the fixed prefix, the server text and temp. For a
                            // timeout on any other type, temp is empty and only the first two
                            // appear.
                            MessageEx.ShowWarnMsg("申报失败！\r\n" + sResult.Value + "\r\n" + temp);
                            this.tspbInfo.Value = 0;
                            Application.DoEvents();
                            return;
                        }

                    }
                }
                // Three paths reach this point: the JieZhiShenBao path, any OD_SB_SFCA other than
                // 0 after packing, and a successful request whose record was written or, for QYDM
                // 22, skipped.
                this.tsslInfo.Text = "申报完成...";
                this.tspbInfo.Value = 100;
                Application.DoEvents();

                string t = "0";
                string m_tmpxml = "";
                string m_tmpxml_jm = "";
                // dcSbse is set only from the parsed reply, so the payment hint appears only when
                // a reply was parsed and its amount is positive. For example, a "ybtse" of
                // "123.45" gives 123.45 and the payment hint; "0.00" gives 0 and the plain success
                // message.
                if (dcSbse > 0)
                {
                    MessageEx.ShowOkMsg("申报成功！(请进入申报管理--申报划款模块进行扣款)");
                }
                else
                {
                    MessageEx.ShowOkMsg("申报成功！");
                }
                // The form closes only after the success message, so a failed declaration leaves
                // it open for the user to correct.
                this.Close();
            }
            catch
            {
                // Errors not caught above end up here, including those from the submission stage.
                // The message mentions the CA driver because that setup can raise errors outside
                // the inner handlers.
                this.tsslInfo.Text = "申报过程出错...";
                // Unlike the inner handlers, this one logs nothing and shows no exception text.
                // The bar is set to 100 with the error status, then reset to 0 once the warning
                // call returns.
                this.tspbInfo.Value = 100;
                Application.DoEvents();
                MessageEx.ShowWarnMsg(" 申报过程出错！\r\n如果是CA方式，请先安装CA驱动。");
                this.tspbInfo.Value = 0;
                Application.DoEvents();
            }
            finally
            {
                // Close disposes a form that was not shown with ShowDialog. After a successful
                // declaration or an empty pack, the button may already be disposed, and this test
                // keeps the code from touching it.
                if (!this.IsDisposed)
                {
                    // Every return and exception path above leaves through this finally, so the
                    // button is re-enabled for the next attempt whenever the form is still alive.
                    this.tsbDeclare.Enabled = true;
                }
            }
        }
    }
}
