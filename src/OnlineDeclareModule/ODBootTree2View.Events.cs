/*
 * Event handling for the online declaration module's navigation view. On load it sets the
 * extraction parameters from the current company and starts a one-minute timer. When no extraction
 * is logged and the program is online, it first runs the modal base-data extraction dialog, then
 * builds the left tree and the list. Tree nodes, buttons and group header labels either pass a
 * command name to the presenter, which opens the view, or open modal setting dialogs. Dialogs that
 * change base data or settings refuse to open while any report view is open, and most rebuild the
 * tree once they close.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using System.Drawing;
using Pelbevio.eTax.Common.Model;
using Microsoft.Practices.CompositeUI.Utility;
using Pelbevio.eTax.Common.Utility;
using Microsoft.Practices.CompositeUI;
using Pelbevio.eTax.Infrastructure;
using Pelbevio.eTax.OnlineDeclare.Forms;
using Pelbevio.eTax.OnlineDeclare.Forms.SB;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Forms;
using Pelbevio.eTax.Infrastructure.Interface.Parameter;
using Pelbevio.eTax.Common.Interface;


namespace Pelbevio.eTax.OnlineDeclareModule
{
    public partial class ODBootTree2View : UserControl, IODBootTree2View, IOD_SB_DeclareState, IFxRfsQingce, IViewState
    {
       
        #region 用户方法
        /// <summary>
        /// Passes the command name straight to the presenter; callers supply it from a tree node's
        /// Tag, a button's Tag or a fixed string in UpdateState.
        /// </summary>
        public void ShowViewByCmdName(string inCmdName)
        {
            _presenter.ShowViewByCmdName(inCmdName);
        }
       
        private bool VerifyAuth()
        {
            return true;
        }
        #endregion 用户方法

        #region 事件
        
        /// <summary>
        /// Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ODBootTree2View_Load(object sender, EventArgs e)
        {
            // Stores this instance in the static View_Temp.Temp_ODBT before anything else in the
            // load sequence runs.
            View_Temp.Temp_ODBT = this;
            // In the two free editions, four group headers get the Gp9Free images. These are the
            // same images lblGp_Click's free branch gives a collapsed header, so these headers
            // start with the collapsed look.
            if (PublicInfo.VersionType == EnumVersionType.Free || PublicInfo.VersionType == EnumVersionType.MinzuFree)
            {
                lblGp2.Image = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp9Free21;
                lblGp4.Image = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp9Free41;
                lblGp6.Image = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp9Free61;
                lblGp8.Image = Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp9Free71;
            }

            // The files 提取 saved (FxXmlFileName: Sfrd, Sbqc, …) are named by FxParm.SH: it is the current company's from
            // the start, as 提取 sets it, not only once 提取 has run in this session.
            FxParm.SH = PublicInfo.Sys_Comp.NSRSBH;
            // DJXH comes from the same company record in the same step, so both extraction
            // parameters name one company before the extraction dialog below can run.
            FxParm.DJXH = PublicInfo.Sys_Comp.FxDjxh;

            // The interval is in milliseconds, so 60000 makes the timer tick once a minute; it is
            // set before Start so the first tick already uses it.
            timer1.Interval = 60000;

            //设置为定时器
            this.timer1.Start();

            // The extraction dialog runs only when the log flag says nothing was extracted and the
            // program is online. ShowDialog is modal, so the tree and the list below are built
            // only after it closes, from whatever it extracted.
            if (!ExtractLog.GetLogFlag()) //若未提取则进行参数提取
            {
                if (!PublicInfo.IsOffline)
                {
                    frmODFxExtract fx1 = new frmODFxExtract();
                    fx1.ShowDialog();
                }

            }

           
            // The same pair of builders runs again in RefreshQc, so a refresh rebuilds exactly
            // what loading built.
            this.ConstructLeftTree();
            ConstructFxQingce();
          
        }
   
        /// <summary>
        /// Handles a node click in two stages. First, if the node has a Tag, that Tag is passed on
        /// as a command name. Then the node's Text is matched against fixed captions to open a
        /// setting dialog. A node with both a Tag and a matching caption does both. A caption with
        /// no case opens nothing more.
        /// </summary>
        private void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (!VerifyAuth()) return;
            if ((e != null) && (e.Node != null) && (e.Node.Tag != null))
            {
                Application.DoEvents(); //先刷新界面再打开模块，避免单击tree，界面卡住
                ShowViewByCmdName(e.Node.Tag.ToString());
            }
            // The list of open report views is fetched once per click. Only the cases that change
            // base data or settings test it, and they only check whether it is empty.
            List<string> lstView = GetViewShowed();
            switch (e.Node.Text)
            {
                case "纳税申报":
                    // Declaration, feedback, declaration method and base-data editing open without
                    // the open-report check, and none of them rebuilds the tree.
                    frmOD_SB_Declare fSBD = new frmOD_SB_Declare();
                    fSBD.ShowDialog();
                    break;
                case "申报反馈":
                    frmOD_SB_Feedback fSBF = new frmOD_SB_Feedback();
                    fSBF.ShowDialog();
                    break;
                case "申报方式设置":
                    frmOD_SB_Method fOD_SB_Method = new frmOD_SB_Method();
                    fOD_SB_Method.ShowDialog();
                    break;
                case "提取基础数据":
                    // If any report is open, the handler warns and returns before the dialog is
                    // created. So extraction never runs under an open report. After the modal
                    // dialog closes, the tree is rebuilt to show the new base data.
                    if (lstView.Count > 0)
                    {
                        MessageEx.ShowWarnMsg("请先保存并关闭已经打开的报表。");
                        return;
                    }
                    frmODFxExtract fx = new frmODFxExtract();
                    fx.ShowDialog();
                    this.ConstructLeftTree();
                    break;
                case "编辑基础数据":
                    frmOD_SB_LXSQSJ fl = new frmOD_SB_LXSQSJ();
                    fl.ShowDialog();
                    break;
                case "辅助信息设置":
                    // Same guard as extraction. Editing the auxiliary company information rebuilds
                    // the tree once the dialog closes.
                    if (lstView.Count > 0)
                    {
                        MessageEx.ShowWarnMsg("请先保存并关闭已经打开的报表。");
                        return;
                    }
                    frmOD_CompEdit j = new frmOD_CompEdit();
                    j.ShowDialog();
                    this.ConstructLeftTree();
                    break;
                case "税种税期设置":
                    // Same guard. Tax-type and tax-period settings decide the tree's contents, so
                    // the tree is rebuilt after the dialog closes.
                    if (lstView.Count > 0)
                    {
                        MessageEx.ShowWarnMsg("请先保存并关闭已经打开的报表。");
                        return;
                    }
                    frmOD_SB_SZSZT f1 = new frmOD_SB_SZSZT();
                    f1.ShowDialog();
                    this.ConstructLeftTree();
                    break;
                case "重置申报状态":
                    // Same guard, but resetting the declaration state leaves the tree as it is.
                    if (lstView.Count > 0)
                    {
                        MessageEx.ShowWarnMsg("请先保存并关闭已经打开的报表。");
                        return;
                    }
                    frmOD_SB_ResetState f = new frmOD_SB_ResetState();
                    f.ShowDialog();
                    break;

                default:
                    break;
            }
        }
        /// <summary>
        /// Delegates to the presenter. Every caller in this view only tests Count &gt; 0, so an
        /// empty list is what allows the guarded dialogs to open.
        /// </summary>
        public List<string> GetViewShowed()
        {
            return _presenter.GetViewShowed();
        }
        private void timer1_Tick(object sender, EventArgs e)
        {
            
        }

        private void DealTimerEvent()
        {
            if (View_Temp.IsShowSafeVerify) return;
            try
            {
                if (OD_SB_Declare.IsDeclaring()) //正在申报
                {
                }

                if (PublicInfo.Sys_Comp.QYDM == 22)
                {
                    OD_ParamSync tmpOD_ParamSync = new OD_ParamSync();
                    tmpOD_ParamSync.UpdataZt(this.Controls);
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        /// <summary>
        /// Invokes declareChangeHandlers with a null sender and an empty string as the event data.
        /// This lets callers outside the view trigger the same handling as a declaration change,
        /// without a specific value.
        /// </summary>
        public void UpdateSBState()
        {
            this.declareChangeHandlers(null,new DataEventArgs<string>(string.Empty));
        }
        /// <summary>
        /// Shared click handler for command buttons: each button's Tag holds the command name. Any
        /// exception is shown as a warning instead of leaving the handler. That includes an
        /// InvalidCastException from the direct cast when the sender is not a ButtonEx.
        /// </summary>
        private void BTN_COM_Click(object sender, EventArgs e)
        {
            try
            {
                if (!VerifyAuth()) return;
                ButtonEx btn = (ButtonEx)sender;
                if (btn != null && btn.Tag != null)
                {
                    Application.DoEvents(); //先刷新界面再打开模块，避免单击tree，界面卡住
                    string tag = btn.Tag.ToString();
                    //调用税务app时需要设置参数
                    if (tag == "TS_QTSBSBCmd" ||
                        tag == "TS_SBJHCXCmd" ||
                        tag == "TS_SBJDCXCmd" ||
                        tag == "TS_SBSBCmd" ||
                        tag == "TS_QFSBCmd")
                    {
                        ComMethod.SetFxPram();
                    }

                    ShowViewByCmdName(btn.Tag.ToString());
                }
            }
            catch (Exception ex)
            {
                MessageEx.ShowWarnMsg(ex.Message);
            }
        }
 
        /// <summary>
        /// Accordion behaviour for the group headers. The clicked label's parent Panel is its
        /// group. The tree is rebuilt first on every header click. Then every other listed group is
        /// collapsed and its header image reset. Last, the clicked group toggles on the label's
        /// Tag: taller than its collapsed height means collapse, otherwise expand to that group's
        /// open height.
        /// </summary>
        private void lblGp_Click(object sender, EventArgs e)
        {
            this.ConstructLeftTree();
            Label lbl = (Label)sender;
            if(PublicInfo.VersionType==EnumVersionType.Free||PublicInfo.VersionType==EnumVersionType.MinzuFree)
            {
                // Free editions reset four groups. Panel 1 is not in the list, so its height stays
                // as it is when another group opens. The comparison skips the clicked panel, so
                // its current height survives until the toggle below reads it.
                Panel pnl = (Panel)lbl.Parent;
                if (pnl != pnl2)
                {
                    pnl2.Height = 36;
                    lblGp2.Image = global::Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp9Free21;
                }
                if (pnl != pnl4)
                {
                    pnl4.Height = 36;
                    lblGp4.Image = global::Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp9Free41;
                }
                if (pnl != pnl6)
                {
                    pnl6.Height = 36;
                    lblGp6.Image = global::Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp9Free61;
                }
                if (pnl != pnl8)
                {
                    // pnl8 collapses to 38 pixels rather than 36. Case 7 below uses the same 38
                    // and the same Gp9Free71 image, so that toggle matches this reset.
                    pnl8.Height = 38;
                    lblGp8.Image = global::Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp9Free71;
                } 
                // Convert.ToInt32 returns 0 for a null Tag, and 0 has no case. A label whose Tag
                // matches no case still collapses the other groups but leaves its own panel
                // unchanged.
                switch (Convert.ToInt32(lbl.Tag))
                {
                    case 1:
                        // Worked example: tag 1 on a panel at 36 fails 36 > 36 and opens to the
                        // stored pnl1Height; a second click finds it taller than 36 and closes it
                        // again.
                        if (pnl.Height > 36)
                        {
                            pnl.Height = 36;
                            lbl.Image = global::Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp9Free11;
                        }
                        else
                        {
                            pnl.Height = pnl1Height;
                            lbl.Image = global::Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp9Free12;
                        }
                        break;
                    case 2:
                        if (pnl.Height > 36)
                        {
                            pnl.Height = 36;
                            lbl.Image = global::Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp9Free21;
                        }
                        else
                        {
                            // Fixed open heights in this branch are 227, 131, 99 and 132 pixels
                            // for tags 2, 4, 6 and 7.
                            pnl.Height = 227;
                            lbl.Image = global::Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp9Free22;
                        }
                        break;
                    case 4:
                        if (pnl.Height > 36)
                        {
                            pnl.Height = 36;
                            lbl.Image = global::Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp9Free41;
                        }
                        else
                        {
                            pnl.Height = 131;
                            lbl.Image = global::Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp9Free42;
                        }
                        break;
                    case 6:
                        if (pnl.Height > 36)
                        {
                            pnl.Height = 36;
                            lbl.Image = global::Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp9Free61;
                        }
                        else
                        {
                            pnl.Height = 99;
                            lbl.Image = global::Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp9Free62;
                        }
                        break;
                    case 7:
                        // Collapsed height here is 38, so a panel reset to 38 above fails 38 > 38
                        // and the next click opens it to 132.
                        if (pnl.Height > 38)
                        {
                            pnl.Height = 38;
                            lbl.Image = global::Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp9Free71;
                        }
                        else
                        {
                            pnl.Height = 132;
                            lbl.Image = global::Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.Gp9Free72;
                        }
                        break;
                }
            }
           else 
            {
                // Full editions reset eleven groups, each to 36 pixels with its collapsed image.
                // Panel 1 is again not reset. Each image set here is the one the matching case
                // below uses when it collapses that group.
                Panel pnl = (Panel)lbl.Parent;
                if (pnl != pnl2)
                {
                    pnl2.Height = 36;
                    lblGp2.Image = global::Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.r3_c4_s1;
                }
                if (pnl != pnl4)
                {
                    pnl4.Height = 36;
                    lblGp4.Image = global::Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.r4_c4_s1;
                }
                if (pnl != pnl6)
                {
                    pnl6.Height = 36;
                    lblGp6.Image = global::Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.r5_c4_s1;
                }
                if (pnl != pnl7)
                {
                    pnl7.Height = 36;
                    lblGp7.Image = global::Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.r6_c4_s1;
                }
                if (pnl != pnl8)
                {
                    pnl8.Height = 36;
                    lblGp8.Image = global::Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.r7_c4_s1;
                }
                if (pnl != pnlFJMQYSDS)
                {
                    pnlFJMQYSDS.Height = 36;
                    labFJMQYSDS.Image = global::Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.fjmqysdssb_s1;
                }
                if (pnl != pnlJMQYQSSDS)
                {
                    pnlJMQYQSSDS.Height = 36;
                    labJMQYQSSDS.Image = global::Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.jmqyqssdssb_s1;
                }
                if (pnl != pnlSSQYDC)
                {
                    pnlSSQYDC.Height = 36;
                    labSSQYDC.Image = global::Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.ssqydcsb_s1;
                }
                if (pnl != sectionFourteenPanel)
                {
                    sectionFourteenPanel.Height = 36;
                    lblGp14.Image = global::Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.按钮背景_;
                }
                if (pnl != pnlCXCKLXSD)
                {
                    pnlCXCKLXSD.Height = 36;
                    labCXCKLXSD.Image = global::Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.cxcklxsd_s1;
                }
                if (pnl != sectionFifteenPanel)
                {
                    sectionFifteenPanel.Height = 36;
                    lblGp15.Image = global::Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.逾期申报_;
                }
                if (pnl != sectionSeventeenPanel)
                {
                    sectionSeventeenPanel.Height = 36;
                    lblGp17.Image = global::Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.cgs_;
                }
                // Same toggle rule with this edition's images. Most groups open to 36 * 2 = 72,
                // room for the header plus one row. Tags 2 and 14 open to the bottom of their last
                // button.
                switch (Convert.ToInt32(lbl.Tag))
                {
                    case 1:
                        if (pnl.Height > 36)
                        {
                            pnl.Height = 36;
                            lbl.Image = global::Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.r1_c4_s1;
                        }
                        else
                        {
                            pnl.Height = pnl1Height;
                            lbl.Image = global::Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.r1_c2_s1;
                        }
                        break;
                    case 2:
                        if (pnl.Height > 36)
                        {
                            pnl.Height = 36;
                            lbl.Image = global::Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.r3_c4_s1;
                        }
                        else
                        {
                            // open down to its last entry, 城建、附加更正申报 (356 pixels cut off 历史数据查询 and it where the
                            // entries are taller than 44 pixels, as under Mono)
                            pnl.Height = buttonEx14.Bottom;
                            lbl.Image = global::Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.r3_c2_s1;
                        }
                        break;
                    case 4:
                        if (pnl.Height > 36)
                        {
                            pnl.Height = 36;
                            lbl.Image = global::Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.r4_c4_s1;
                        }
                        else
                        {
                            // Worked number: tag 4 on a collapsed panel becomes 110 + 44 = 154
                            // pixels; clicked again, 154 > 36 collapses it to 36.
                            pnl.Height = 110 + 44;
                            lbl.Image = global::Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.r4_c2_s1;
                        }
                        break;
                    case 6:
                        if (pnl.Height > 36)
                        {
                            pnl.Height = 36;
                            lbl.Image = global::Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.r5_c4_s1;
                        }
                        else
                        {
                            pnl.Height = 36 * 2;
                            lbl.Image = global::Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.r5_c2_s1;
                        }
                        break;
                    case 8:
                        if (pnl.Height > 36)
                        {
                            pnl.Height = 36;
                            lbl.Image = global::Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.r7_c4_s1;
                        }
                        else
                        {
                            pnl.Height = 36 * 2;
                            lbl.Image = global::Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.r7_c2_s1;
                        }
                        break;
                    case 7:
                        if (pnl.Height > 36)
                        {
                            pnl.Height = 36;
                            lbl.Image = global::Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.r6_c4_s1;
                        }
                        else
                        {
                            // Tag 7 opens to a fixed 158 pixels and collapses back to 36, matching
                            // the pnl7 reset above.
                            pnl.Height = 158;
                            lbl.Image = global::Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.r6_c2_s1;
                        }
                        break;
                    case 10:
                        if (pnl.Height > 36)
                        {
                            pnl.Height = 36;
                            lbl.Image = global::Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.fjmqysdssb_s1;
                        }
                        else
                        {
                            // Tag 10 opens to a fixed 232 pixels.
                            pnl.Height = 232;
                            lbl.Image = global::Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.fjmqysdssb_s2;
                        }
                        break;
                    case 11:
                        if (pnl.Height > 36)
                        {
                            pnl.Height = 36;
                            lbl.Image = global::Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.jmqyqssdssb_s1;
                        }
                        else
                        {
                            pnl.Height = 36 * 2;
                            lbl.Image = global::Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.jmqyqssdssb_s2;
                        }
                        break;
                    case 12:
                        if (pnl.Height > 36)
                        {
                            pnl.Height = 36;
                            lbl.Image = global::Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.ssqydcsb_s1;
                        }
                        else
                        {
                            pnl.Height = 36 * 2;
                            lbl.Image = global::Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.ssqydcsb_s2;
                        }
                        break;
                    case 13:
                        if (pnl.Height > 36)
                        {
                            pnl.Height = 36;
                            lbl.Image = global::Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.cxcklxsd_s1;
                        }
                        else
                        {
                            pnl.Height = 36 * 2;
                            lbl.Image = global::Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.cxcklxsd_s2;
                        }
                        break;
                    case 14:
                        if (pnl.Height > 36)
                        {
                            pnl.Height = 36;
                            lbl.Image = global::Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.按钮背景_;
                        }
                        else
                        {
                            // open down to its last entry, 三方协议设置 (226 pixels cut it off where the entries are taller than
                            // 32 pixels, as under Mono)
                            pnl.Height = buttonEx9.Bottom;
                            lbl.Image = global::Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.按钮背景;
                        }
                        break;
                    case 15:
                        if (pnl.Height > 36)
                        {
                            pnl.Height = 36;
                            lbl.Image = global::Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.逾期申报_;
                        }
                        else
                        {
                            pnl.Height = 36 * 2;
                            lbl.Image = global::Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.逾期申报;
                        }
                        break;
                    case 17:
                        // This group collapses to 41 pixels, but the reset above sets
                        // sectionSeventeenPanel to 36. After a reset, 36 > 41 is false and the
                        // click opens it to 72; clicking the open group takes it to 41, and the
                        // next click (41 > 41 false) opens it again.
                        if (pnl.Height > 41)
                        {
                            pnl.Height = 41;
                            lbl.Image = global::Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.cgs_;
                        }
                        else
                        {
                            pnl.Height =  36 * 2;
                            lbl.Image = global::Pelbevio.eTax.OnlineDeclareModule.Properties.Resources.cgs_1;
                        }
                        break;
                }
            }
        }
       
     

        /// <summary>
        /// Button counterpart of the tree's extraction entry: same open-report guard, and the tree
        /// is rebuilt after the modal dialog closes.
        /// </summary>
        private void btnJCSJExtract_Click(object sender, EventArgs e)
        {
            if (!VerifyAuth()) return;
            List<string> lstView = GetViewShowed();
            if (lstView.Count > 0)
            {
                MessageEx.ShowWarnMsg("请先保存并关闭已经打开的报表。");
                return; 
            }
            frmODFxExtract fx = new frmODFxExtract();
            fx.ShowDialog();
            this.ConstructLeftTree();
        }

        /// <summary>
        /// Editing base data has no open-report guard and does not rebuild the tree, the same as
        /// the matching tree entry.
        /// </summary>
        private void btnJCSJWrite_Click(object sender, EventArgs e)
        {
            if (!VerifyAuth()) return;
            frmOD_SB_LXSQSJ fl = new frmOD_SB_LXSQSJ();
            fl.ShowDialog();
        }

        /// <summary>
        /// Same guard as the tree's reset entry; the tree is not rebuilt afterwards.
        /// </summary>
        private void btnResetSBZT_Click(object sender, EventArgs e)
        {
            if (!VerifyAuth()) return;
            List<string> lstView = GetViewShowed();
            if (lstView.Count > 0)
            {
                MessageEx.ShowWarnMsg("请先保存并关闭已经打开的报表。");
                return;
            }
            frmOD_SB_ResetState f = new frmOD_SB_ResetState();
            f.ShowDialog();
        }

        /// <summary>
        /// Guarded like the tree's tax-period entry, and the tree is rebuilt once the dialog
        /// closes.
        /// </summary>
        private void btnSQSZT_Click(object sender, EventArgs e)
        {
            if (!VerifyAuth()) return;
            List<string> lstView = GetViewShowed();
            if (lstView.Count > 0)
            {
                MessageEx.ShowWarnMsg("请先保存并关闭已经打开的报表。");
                return;
            }
            frmOD_SB_SZSZT f1 = new frmOD_SB_SZSZT();
            f1.ShowDialog();
            this.ConstructLeftTree();
        }

        /// <summary>
        /// Unlike the tree's declaration-method entry, this button rebuilds the tree after the
        /// dialog. Like that entry, it does not check for open reports.
        /// </summary>
        private void btnSBFS_Click(object sender, EventArgs e)
        {
            if (!VerifyAuth()) return;
            frmOD_SB_Method fOD_SB_Method = new frmOD_SB_Method();
            fOD_SB_Method.ShowDialog();
            this.ConstructLeftTree();
        }

        /// <summary>
        /// Guarded like the tree's auxiliary-information entry; the tree is rebuilt after the
        /// dialog closes.
        /// </summary>
        private void btnFZXX_Click(object sender, EventArgs e)
        {
            if (!VerifyAuth()) return;
            List<string> lstView = GetViewShowed();
            if (lstView.Count > 0)
            {
                MessageEx.ShowWarnMsg("请先保存并关闭已经打开的报表。");
                return;
            }
            frmOD_CompEdit j = new frmOD_CompEdit();
            j.ShowDialog();
            this.ConstructLeftTree();
        }
        #endregion 事件

        /// <summary>
        /// Public entry for rebuilding the tree and the list together, in the same order the load
        /// handler uses.
        /// </summary>
        public void RefreshQc()
        {
            this.ConstructLeftTree();
            ConstructFxQingce();
        }

        /// <summary>
        /// Opens its dialog modally, with no open-report guard and no tree rebuild.
        /// </summary>
        private void btnFxSfjn_Click(object sender, EventArgs e)
        {
            frmOD_JK_Jkqq frm = new frmOD_JK_Jkqq();
            frm.ShowDialog();
        }

        #region IFxRfsQingce 成员
        /// <summary>
        /// 按申报表种类代码打开对应的报表界面
        /// </summary>
        /// <param name="inYzpzzldm"></param>
        public void UpdateState(string inYzpzzldm)
        {
            // Each code is tested by its own if, with no else, and all the codes are different. So
            // at most one block runs, and an unknown code opens nothing. Most codes become a
            // command name for the presenter; one opens a form directly.
            if (inYzpzzldm == "BDA0610780")
            {
                _presenter.ShowViewByCmdName("OD_SD_SSKJ");
            }

            if (inYzpzzldm == "BDA0610606")
            {
                _presenter.ShowViewByCmdName("OD_ZZS_YBCmd");
            }

            if (inYzpzzldm == "BDA0610611")
            {
                // This code creates the form itself and hands it to ShowForm.ShowInPanelFrom, with
                // the same instance as both arguments, instead of going through the presenter.
                frmOD_ZZS_XGM f = new frmOD_ZZS_XGM();
                ShowForm.ShowInPanelFrom(f,f);
            }

            if (inYzpzzldm == "BDA0610865")
            {
                _presenter.ShowViewByCmdName("OD_ZZS_YJCmd");
            }

            if (inYzpzzldm == "BDA0611033")
            {
                // A QYSDSYJBZ flag of 1 selects the YB command; any other value selects the JB
                // command. The later code block uses the same rule.
                if (PublicInfo.Sys_Comp.QYSDSYJBZ == 1)
                {
                    _presenter.ShowViewByCmdName("OD_SDS_YB_ACmd");
                }
                else
                {
                    _presenter.ShowViewByCmdName("OD_SDS_JB_ACmd");
                }
            }
            if (inYzpzzldm == "BDA0610994")
            {
                _presenter.ShowViewByCmdName("OD_SD_A_NCmd");
            }

            if (inYzpzzldm == "BDA0610922")
            {
                _presenter.ShowViewByCmdName("OD_GLCmd");
            }

            if (inYzpzzldm == "BDA0611038")
            {
                if (PublicInfo.Sys_Comp.QYSDSYJBZ == 1)
                {
                    _presenter.ShowViewByCmdName("OD_SDS_YB_BCmd");
                }
                else
                {
                    _presenter.ShowViewByCmdName("OD_SDS_JB_BCmd");
                }
            }

            if (inYzpzzldm == "BDA0610779")
            {
                _presenter.ShowViewByCmdName("OD_SDS_NB_BCmd");
            }

            if (inYzpzzldm == "BDA0610090")
            {
                _presenter.ShowViewByCmdName("OD_Xfs_YlCmd");
            }

            if (inYzpzzldm == "BDA0610738")
            {
                _presenter.ShowViewByCmdName("OD_Xfs_CpyCmd");
            }

            if (inYzpzzldm == "BDA0610109")
            {
                _presenter.ShowViewByCmdName("OD_Xfs_QtCmd");
            }

            if (inYzpzzldm == "BDA0610091")
            {
                _presenter.ShowViewByCmdName("OD_Xfs_XqcCmd");
            }

            if (inYzpzzldm == "BDA0610744")
            {
                _presenter.ShowViewByCmdName("OD_Xfs_JjjjCmd");
            }

            if (inYzpzzldm == "BDA0610732")
            {
                _presenter.ShowViewByCmdName("OD_Xfs_DCCmd");
            }

            if (inYzpzzldm == "BDA0610735")
            {
                _presenter.ShowViewByCmdName("OD_Xfs_TLCmd");
            }

            if (inYzpzzldm == "BDA0610017")
            {
                _presenter.ShowViewByCmdName("OD_Xfs_JyCmd");
            }

            if (inYzpzzldm == "BDA0610334")
            {
                _presenter.ShowViewByCmdName("OD_WHSYCmd");
            }

            if (inYzpzzldm == "BDA0610100")
            {
                // The company's CW_LB value selects one command. Worked example: CW_LB 3 opens
                // OD_CW_YHCmd. Value 2, or any value outside 0, 1 and 3 to 9, reaches the default
                // case and nothing opens.
                switch (PublicInfo.Sys_Comp.CW_LB)
                {
                    case 0:
                        _presenter.ShowViewByCmdName("OD_CW_YBQYCmd");
                        break;
                    case 1:
                        _presenter.ShowViewByCmdName("OD_CW_XQYCmd");
                        break;
                    case 3:
                        _presenter.ShowViewByCmdName("OD_CW_YHCmd");
                        break;
                    case 4:
                        _presenter.ShowViewByCmdName("OD_CW_BXCmd");
                        break;
                    case 5:
                        _presenter.ShowViewByCmdName("OD_CW_ZQCmd");
                        break;
                    case 6:
                        _presenter.ShowViewByCmdName("OD_CW_DBCmd");
                        break;
                    case 7:
                        _presenter.ShowViewByCmdName("OD_CW_FZCmd");
                        break;
                    case 8:
                        _presenter.ShowViewByCmdName("OD_CW_SYCmd");
                        break;
                    case 9:
                        _presenter.ShowViewByCmdName("OD_CW_JTQYCmd");
                        break;
                    default:
                        break;
                }
               
            }

            if (inYzpzzldm == "BDA0611039")
            {
                _presenter.ShowViewByCmdName("OD_SDS_NA_FZJGCmd");
            }
        }
    

        #endregion
    }
}
