/*
 * Connects the online-declaration module to the CAB shell: Run puts one button on the main
 * toolbar, and two command handlers turn command names into screens. ShowOnlineDeclareViews
 * switches on the name of the Command that fired and opens the matching view in the default
 * workspace. ShowBootTreeViews opens the navigation tree in LeftWorkspace. OnlineDeclareCmd, the
 * name stored in the toolbar button's Tag, is registered on both handlers. Several branches read
 * the shared PublicInfo.Sys_Comp, and the toolbar image depends on PublicInfo.VersionType. The
 * KT_WTDZCmd branch runs a company import and, when the import succeeds, raises
 * Invoke_FIBootTree2View_Handler for its subscribers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;

using Pelbevio.eTax.Infrastructure.Interface;
using Pelbevio.eTax.Infrastructure.Interface.Constants;
using Pelbevio.eTax.Infrastructure.Interface.Services;
using Pelbevio.eTax.OnlineDeclare.Forms;
using Pelbevio.eTax.OnlineDeclareModule;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.Commands;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.CompositeUI.UIElements;
using System.Drawing;
using Pelbevio.eTax.TaxService.ClassLib;

namespace Pelbevio.eTax.OnlineDeclareModule {
    /// <summary>
    /// This controller adds the online-declaration toolbar button and opens a filing screen for
    /// each registered menu command.
    /// </summary>
    public class ModuleController : WorkItemController {

        #region 调用窗体事件
        /// <summary>
        /// Raised only from the KT_WTDZCmd branch, and only after ImportCompanyInfo.SelectDjxh
        /// returns true. Subscribers receive the same Command sender and EventArgs that the command
        /// handler got.
        /// </summary>
        public event EventHandler Invoke_FIBootTree2View_Handler;
        #endregion
        /// <summary>
        /// Run the module controller
        /// </summary>
        public override void Run() {
            // The order is services, menu, toolbar, views; only ExtendToolStrip does any work.
            this.AddServices();
            this.ExtendMenu();
            // The button is added to WorkItem.UIExtensionSites["MainToolbar"], so that extension
            // site must already be registered on this WorkItem when Run is called.
            this.ExtendToolStrip();
            this.AddViews();
        }

        #region 订阅调用事件，显示View

        /// <summary>
        /// Every command name listed here needs a matching case below; a name with no case is
        /// silently ignored.
        /// </summary>
        [CommandHandler("OD_CW_BXCmd")]
        [CommandHandler("OD_ZZS_CDDCmd")]
        [CommandHandler("TS_QTSBSBCmd")]
        [CommandHandler("OD_HG23_TZSQRCmd")]
        [CommandHandler("OD_ZZS_YJCmd")]
        [CommandHandler("TS_SBJHCXCmd")]
        [CommandHandler("OD_Xfs_CpyCmd")]
        [CommandHandler("TS_SBJDCXCmd")]
        [CommandHandler("OD_CW_ZQCmd")]
        [CommandHandler("OD_Xfs_JjjjCmd")]
        [CommandHandler("TS_QFSBCmd")]
        [CommandHandler("OD_Xfs_JyCmd")]
        [CommandHandler("TS_YQSB_YQSBmd")]
        [CommandHandler("OD_Xfs_QtCmd")]
        [CommandHandler("OD_GLCmd")]
        [CommandHandler("OD_CW_YHCmd")]
        [CommandHandler("OD_CW_SYCmd")]
        [CommandHandler("OD_Xfs_TLCmd")]
        [CommandHandler("OD_CW_DBCmd")]
        [CommandHandler("OD_Xfs_XqcCmd")]
        [CommandHandler("OD_WHSYCmd")]
        [CommandHandler("OD_Xfs_YlCmd")]
        [CommandHandler("OD_WHSYKJCmd")]
        [CommandHandler("OD_SDS_YB_ACmd")]
        [CommandHandler("OD_FQDZCmd")]
        [CommandHandler("OD_SD_A_Y_GDZCCmd")]
        [CommandHandler("OD_SB_ResultCmd")]
        [CommandHandler("OD_SDS_JB_ACmd")]
        [CommandHandler("OD_SD_A_J_GDZCCmd")]
        [CommandHandler("OD_ZZS_DQYCmd")]
        [CommandHandler("OD_SDS_NB_ACmd")]
        [CommandHandler("OD_SD_A_NCmd")]
        [CommandHandler("OD_SDS_YB_BCmd")]
        [CommandHandler("OD_ZZS_HZCmd")]
        [CommandHandler("OD_SDS_JB_BCmd")]
        [CommandHandler("OD_HG23_DKQDCmd")]
        [CommandHandler("OD_HG23_JHXZCmd")]
        [CommandHandler("OD_SDS_NB_BCmd")]
        [CommandHandler("OD_SDS_NA_FZJGCmd")]
        [CommandHandler("OD_Xfs_DCCmd")]
        [CommandHandler("QT_ReqApplyCmd")]
        [CommandHandler("KT_ZDSYCmd")]
        [CommandHandler("KT_WTDZCmd")]
        [CommandHandler("QT_UnfinishedCmd")]
        [CommandHandler("QT_FpyjCmd")]
        [CommandHandler("OnlineDeclareCmd")]
        [CommandHandler("ODFxQingceCmd")]
        [CommandHandler("OD_SD_SSKJ")]
        [CommandHandler("OD_JK_JkqqCmd")]
        [CommandHandler("OD_ZZS_YBCmd")]
        [CommandHandler("OD_WQ_WQSJCXCmd")]
        [CommandHandler("OD_FJMQYSDS_JSSB_YJBCmd")]
        [CommandHandler("OD_ZZS_XGMCmd")]
        [CommandHandler("TS_SBSBCmd")]
        [CommandHandler("OD_FJMQYSDS_JSSB_NBCmd")]
        [CommandHandler("OD_FJMQYSDS_HDZS_YJBCmd")]
        [CommandHandler("OD_FJMQYSDS_HDZS_NBCmd")]
        [CommandHandler("OD_FJMQYSDS_KJQYSDSCmd")]
        [CommandHandler("OD_JMQYSQSDSCmd")]
        [CommandHandler("OD_SSQYDCCmd")]
        [CommandHandler("OD_WQSJCXCmd")]
        [CommandHandler("OD_FSSRSBCmd")]
        [CommandHandler("OD_CXCKLXSDCmd")]
        [CommandHandler("OD_CW_XQYCmd")]
        [CommandHandler("OD_CW_YBQYCmd")]
        [CommandHandler("OD_CW_FZCmd")]
        public void ShowOnlineDeclareViews(Object sender, EventArgs e) {

            // The sender is always the CAB Command that fired, so its name selects the screen.
            Command cmd = (Command)sender;

            // Names are matched exactly and case-sensitively. OnlineDeclareCmd is registered on
            // this handler but has no case here, so it opens nothing from this switch; its screen
            // comes from ShowBootTreeViews, which handles the same command.
            switch (cmd.Name) {
                // This command name has no "Cmd" suffix, so the case label must stay exactly as it
                // is registered in the attribute list.
                case "OD_SD_SSKJ":
                    this.ShowViewInWorkspace<OD_SD_SSKJView>();
                    break;
                case "OD_ZZS_YBCmd":
                    this.ShowViewInWorkspace<OD_ZZS_YBView>();
                    break;
                case "OD_ZZS_XGMCmd":
                    this.ShowViewInWorkspace<OD_ZZS_XGMView>();
                    break;
                case "OD_ZZS_CDDCmd":
                    this.ShowViewInWorkspace<OD_ZZS_CDDView>();
                    break;
                case "OD_ZZS_YJCmd":
                    this.ShowViewInWorkspace<OD_ZZS_YJView>();
                    break;
                case "OD_Xfs_CpyCmd":
                    this.ShowViewInWorkspace<OD_Xfs_CpyView>();
                    break;
                case "OD_Xfs_JjjjCmd":
                    this.ShowViewInWorkspace<OD_Xfs_JjjjView>();
                    break;
                case "OD_Xfs_JyCmd":
                    this.ShowViewInWorkspace<OD_Xfs_JyView>();
                    break;
                case "OD_Xfs_QtCmd":
                    this.ShowViewInWorkspace<OD_Xfs_QtView>();
                    break;
                case "OD_Xfs_DCCmd":
                    this.ShowViewInWorkspace<OD_Xfs_DCView>();
                    break;
                case "OD_Xfs_TLCmd":
                    this.ShowViewInWorkspace<OD_Xfs_TLView>();
                    break;
                case "OD_Xfs_XqcCmd":
                    this.ShowViewInWorkspace<OD_Xfs_XqcView>();
                    break;
                case "OD_Xfs_YlCmd":
                    this.ShowViewInWorkspace<OD_Xfs_YlView>();
                    break;
                case "OD_SDS_YB_ACmd":
                    // Both branches open the same view, so QYDM does not change the result here.
                    if (PublicInfo.Sys_Comp.QYDM == 23)
                    {
                        this.ShowViewInWorkspace<OD_SDS_YB_AView>();
                    }
                    else 
                    {
                        this.ShowViewInWorkspace<OD_SDS_YB_AView>();
                    }
                    break;
                case "OD_SDS_JB_ACmd":
                    // Like every other read of PublicInfo.Sys_Comp in this switch, this needs a
                    // loaded company; if Sys_Comp is null, dereferencing it throws before any view
                    // opens.
                    if (PublicInfo.Sys_Comp.QYDM == 23)
                    {
                        this.ShowViewInWorkspace<OD_SDS_JB_AView>();
                    }
                    else
                    {
                        this.ShowViewInWorkspace<OD_SDS_JB_AView>();
                    }
                    break;
                // Two stacked labels share one body, so both the SDS_NB_A command and the SD_A_N
                // command open OD_SD_A_NView.
                case "OD_SDS_NB_ACmd":
                case "OD_SD_A_NCmd":
                    this.ShowViewInWorkspace<OD_SD_A_NView>();
                    break;
                        
                // The command name says SDS_YB_B but the view opened is OD_SD_B_YView; the two
                // names differ.
                case "OD_SDS_YB_BCmd":
                    this.ShowViewInWorkspace<OD_SD_B_YView>();
                    break;
                
                // As in the JB_A case, both QYDM branches open the same view, so the company code
                // makes no difference here.
                case "OD_SDS_JB_BCmd":
                    if (PublicInfo.Sys_Comp.QYDM == 23)
                    {
                        this.ShowViewInWorkspace<OD_SD_B_JView>();
                    }
                    else
                    {
                        this.ShowViewInWorkspace<OD_SD_B_JView>();
                    }
                    break;
                case "OD_SDS_NB_BCmd":
                    if (PublicInfo.Sys_Comp.QYDM == 23)
                    {
                        this.ShowViewInWorkspace<OD_SD_B_NView>();
                    }
                    else
                    {
                        this.ShowViewInWorkspace<OD_SD_B_NView>();
                    }
                    break;
                // The command named NA_FZJG opens OD_SDS_NB_FZJGView.
                case "OD_SDS_NA_FZJGCmd":
                    // Only the command name carries NA; the view it opens is named NB_FZJG.
                    this.ShowViewInWorkspace<OD_SDS_NB_FZJGView>();
                    break;
                case "OD_FJMQYSDS_JSSB_YJBCmd":
                    this.ShowViewInWorkspace<OD_FJMQYSDS_JSSB_YJBView>();
                    break;
                case "OD_FJMQYSDS_JSSB_NBCmd":
                    this.ShowViewInWorkspace<OD_FJMQYSDS_JSSB_NBView>();
                    break;
                case "OD_FJMQYSDS_HDZS_YJBCmd":
                    this.ShowViewInWorkspace<OD_FJMQYSDS_HDZS_YJBView>();
                    break;
                case "OD_FJMQYSDS_HDZS_NBCmd":
                    this.ShowViewInWorkspace<OD_FJMQYSDS_HDZS_NBView>();
                    break;
                case "OD_FJMQYSDS_KJQYSDSCmd":
                    this.ShowViewInWorkspace<OD_FJMQYSDS_KJQYSDSView>();
                    break;
                // The command named JMQYSQSDS opens OD_JMQYQSSDSView; the two names differ.
                case "OD_JMQYSQSDSCmd":
                    this.ShowViewInWorkspace<OD_JMQYQSSDSView>();
                    break;
                case "OD_SSQYDCCmd":
                    this.ShowViewInWorkspace<OD_SSQYDCView>();
                    break;
                case "OD_WQSJCXCmd":
                    this.ShowViewInWorkspace<OD_WQSJCXView>();
                    break;
                case "OD_FSSRSBCmd":
                    this.ShowViewInWorkspace<OD_FSSRSBView>();
                    break;
                case "OD_CXCKLXSDCmd":
                    this.ShowViewInWorkspace<OD_CXCKLXSDView>();
                    break;
                case "OD_CW_YBQYCmd":
                    this.ShowViewInWorkspace<OD_CW_YBQYView>();
                    break;
                case "OD_CW_XQYCmd":
                    this.ShowViewInWorkspace<OD_CW_XQYView>();
                    break;
                case "OD_CW_FZCmd":
                    this.ShowViewInWorkspace<OD_CW_FZView>();
                    break;
                case "OD_CW_YHCmd":
                    this.ShowViewInWorkspace<OD_CW_YHView>();
                    break;
                case "OD_CW_ZQCmd":
                    this.ShowViewInWorkspace<OD_CW_ZQView>();
                    break;
                case "OD_CW_BXCmd":
                    this.ShowViewInWorkspace<OD_CW_BXView>();
                    break;
                case "OD_CW_DBCmd":
                    this.ShowViewInWorkspace<OD_CW_DBView>();
                    break;
                case "OD_CW_SYCmd":
                    this.ShowViewInWorkspace<OD_CW_SYView>();
                    break;
                case "OD_WHSYCmd":
                    this.ShowViewInWorkspace<OD_WHSYView>();
                    break;
                case "OD_WHSYKJCmd":
                    this.ShowViewInWorkspace<OD_WHSYKJView>();
                    break;
                case "OD_FQDZCmd":
                    this.ShowViewInWorkspace<OD_FQDZView>();
                    break;
                case "OD_SB_ResultCmd":
                    this.ShowViewInWorkspace<OD_SB_ResultView>();
                    break;
                case "OD_HG23_DKQDCmd":
                    this.ShowViewInWorkspace<OD_HG23_DKQDView>();
                    break;
                case "OD_HG23_JHXZCmd":
                    this.ShowViewInWorkspace<OD_HG23_JHXZView>();
                    break;
                case "OD_HG23_TZSQRCmd":
                    this.ShowViewInWorkspace<OD_HG23_TZSQRView>();
                    break;
                case "OD_GLCmd":
                    this.ShowViewInWorkspace<OD_GLView>();
                    break;
                case "QT_ReqApplyCmd":
                    this.ShowViewInWorkspace<QT_ReqApplyView>();
                    break;

                // This view's type name itself contains "Cmd", unlike the views opened by the
                // other cases.
                case "KT_ZDSYCmd":
                    this.ShowViewInWorkspace<QT_KT_ZDSYCmdView>();
                    break;

                // Company information is imported first, and the navigation tree is notified only
                // when a selection succeeds and something is subscribed.
                case "KT_WTDZCmd":
                    //导入信息
                    ImportCompanyInfo importCompanyInfo = new ImportCompanyInfo();
                    // The argument 0 is passed to SelectDjxh as it stands.
                    if (importCompanyInfo.SelectDjxh(0))
                    {
                        // Without this null check, raising the event with no subscriber would
                        // throw a NullReferenceException. The import above has already run at this
                        // point, whether or not anyone is subscribed.
                        if (Invoke_FIBootTree2View_Handler != null)
                        {
                            Invoke_FIBootTree2View_Handler(sender, e);
                        }
                    }

                    // G3_gdslxDm chooses between two screens: 2 opens the tax service view and 1
                    // opens the module's own view; any other value opens nothing after the import.
                    if (PublicInfo.Sys_Comp.G3_gdslxDm == 2)
                    {
                        //业务受理
                        this.ShowViewInWorkspace<TaxServiceModule.TS_WTDZView>();
                    }
                    else if (PublicInfo.Sys_Comp.G3_gdslxDm == 1)
                    {
                        // When G3_gdslxDm is neither 1 nor 2, the case still breaks normally; the
                        // company import and event have run, but no screen is shown.
                        this.ShowViewInWorkspace<QT_KT_WTDZCmdView>();
                    }
                    break;
                case "QT_UnfinishedCmd":
                    this.ShowViewInWorkspace<QT_UnfinishedView>();
                    break;
                case "QT_FpyjCmd":
                    this.ShowViewInWorkspace<QT_FpyjView>();
                    break;

                // The next three commands open views that belong to this module.
                case "ODFxQingceCmd":
                    // ODFxQingceView is opened with the same generic helper. Each call passes the
                    // view type, and the helper decides whether to create the view or reuse one.
                    this.ShowViewInWorkspace<ODFxQingceView>();
                    break;
                case "OD_JK_JkqqCmd":
                    this.ShowViewInWorkspace<OD_JK_JkqqView>();
                    break;
                case "OD_WQ_WQSJCXCmd":
                    this.ShowViewInWorkspace<OD_WQ_WQSJCXView>();
                    break;
                // The TS_ commands open views from the tax service module, apart from
                // TS_YQSB_YQSBmd, which opens OD_YQSBView.
                case "TS_SBSBCmd":
                    // These views are referenced through the TaxServiceModule namespace, so that
                    // module's types must be available to this one.
                    this.ShowViewInWorkspace<TaxServiceModule.TS_SBSBView>();
                    break;
                case "TS_QTSBSBCmd":
                    this.ShowViewInWorkspace<TaxServiceModule.TS_QTSBSBView>();
                    break;
                case "TS_SBJHCXCmd":
                    this.ShowViewInWorkspace<TaxServiceModule.TS_SBJHCXView>();
                    break;
                case "TS_SBJDCXCmd":
                    this.ShowViewInWorkspace<TaxServiceModule.TS_SBJDCXView>();
                    break;
                case "TS_QFSBCmd":
                    this.ShowViewInWorkspace<TaxServiceModule.TS_QFSBView>();
                    break;
                // This command name ends in "md", not "Cmd", and it must stay exactly as it is
                // registered above.
                case "TS_YQSB_YQSBmd":
                    this.ShowViewInWorkspace<OD_YQSBView>();
                    break;
            }

        }
        #endregion


        /// <summary>
        /// The navigation tree opens in LeftWorkspace, not the default workspace used by the other
        /// screens; the toolbar button's OnlineDeclareCmd opens the tree too.
        /// </summary>
        [CommandHandler("ODBootTreeCmd")]
        [CommandHandler("OnlineDeclareCmd")]
        public void ShowBootTreeViews(Object sender, EventArgs e) {
            // The cast expects the CAB Command as sender. Calling this handler directly with any
            // other sender throws InvalidCastException before the switch runs.
            Command cmd = (Command)sender;
            switch (cmd.Name) {
                case "ODBootTreeCmd":
                case "OnlineDeclareCmd":
                    // Both names reach the same statement through stacked labels. The workspace is
                    // chosen by a string, so "LeftWorkspace" must match the name under which the
                    // shell registers that workspace.
                    this.ShowViewInWorkspace<ODBootTree2View>("LeftWorkspace");
                    break;
            }
        }


        #region 扩展操作

        private void AddServices() {}

        private void ExtendMenu() {}

        /// <summary>
        /// This builds the online-declaration button on the main toolbar, with an image that
        /// depends on the edition.
        /// </summary>
        private void ExtendToolStrip() {
            // One button is created each time Run executes. Its Tag, set last in this method,
            // carries OnlineDeclareCmd, the command name that ShowBootTreeViews answers.
            ToolStripButton onlineDeclareBtn = new ToolStripButton();//创建新button

            //按照平台类别替换图片
            if (PublicInfo.VersionType == EnumVersionType.免费版)
            {
                // The free edition gets its own image; every other edition uses the standard one.
                onlineDeclareBtn.Image = ModuleImages.M9FreeOnlineDeclare1;//默认按钮的图片
            }
            else
            {
                // Every VersionType other than 免费版 reaches this branch and gets the standard
                // image.
                onlineDeclareBtn.Image = ModuleImages.OnlineDeclareImg1;//默认按钮的图片
            }

            // Other code can find the button by this name.
            onlineDeclareBtn.Name = "OnlineDeclareToolStripButton";//设置要创建的按钮的Name
            // The spaces on both sides of the caption are part of the text and widen the button.
            onlineDeclareBtn.Text = " 国税申报 ";//设置要创建的按钮的显示文字
            // ForeColor is set on the button itself, so it applies whatever colours the toolbar
            // renderer uses elsewhere.
            onlineDeclareBtn.ForeColor = Color.White;
            // The text is drawn under the image, and the white text assumes a dark toolbar.
            onlineDeclareBtn.TextImageRelation = TextImageRelation.ImageAboveText;
        
            //add new button 向MainToolbar中添加新button 
            //MainToolbar与HToolbars层中构造函数中设置相同
            WorkItem.UIExtensionSites["MainToolbar"].Add<ToolStripButton>(onlineDeclareBtn);
            //button command
            onlineDeclareBtn.Tag  = "OnlineDeclareCmd";
        }

        private void AddViews() {}
       #endregion

    }
}
