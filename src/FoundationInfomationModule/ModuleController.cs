/*
 * Controller for the foundation-information module. Run adds one button to the main toolbar, and
 * the command handler ShowFIBootTreeViews maps each of many command names to a view type shown in
 * a workspace. The navigation tree goes to the left workspace, while each other view is shown
 * without a workspace name. For web query views the handler first writes the target address into
 * the static PublicModel.Url, which the view reads when it is built, so those two steps must stay
 * in that order. Of the four setup steps Run calls, only ExtendToolStrip has a body.
 */
using System.Windows.Forms;
using System.Drawing;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.Commands;
using Microsoft.Practices.CompositeUI.UIElements;
using Pelbevio.eTax.Infrastructure.Interface.Constants;
using Pelbevio.eTax.TaxManagement.Forms;
using Pelbevio.eTax.Infrastructure.Interface;
using Pelbevio.eTax.FoundationInfomationModule.Constants;
using Pelbevio.eTax.FoundationInfomation.Forms;
using Pelbevio.eTax.TaxManagement.Model;
using Pelbevio.eTax.TaxManagement.ClassLib;
using Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.FoundationInfomationModule
{
    /// <summary>
    /// 基础信息模块调度器
    /// </summary>
    public class ModuleController : WorkItemController
    {
        /// <summary>
        /// Called by Module.Load right after the child work item is created.
        /// </summary>
        public override void Run()
        {
            AddServices();
            ExtendMenu();
            ExtendToolStrip();
            AddViews();
        }

        #region 注册所有的提供服务的组件
        private void AddServices()
        {

        }
        #endregion

        #region 注册菜单
        private void ExtendMenu()
        { }
        #endregion

        #region 注册主工具栏模块
        private void ExtendToolStrip()
        {
            ToolStripButton ToolStripButtonRuntime = new ToolStripButton();
            if (PublicInfo.VersionType == EnumVersionType.综合版 || PublicInfo.VersionType == EnumVersionType.简易版)
            {
                ToolStripButtonRuntime.Image = ModuleImages.FoundationInfomationImg1;
            }
            else
            {
                ToolStripButtonRuntime.Image = ModuleImages.FoundationInfomationImg1;
            }
            ToolStripButtonRuntime.Name = "FoundationInfomationToolStripButton";
            ToolStripButtonRuntime.Text = "信息查询";
            ToolStripButtonRuntime.ForeColor = Color.White;
            ToolStripButtonRuntime.TextImageRelation = TextImageRelation.ImageAboveText;
            // The button goes to the UI extension site registered under the main toolbar name in
            // this work item's UIExtensionSites.
            WorkItem.UIExtensionSites[UISiteNames.MainToolbar].Add(ToolStripButtonRuntime);
            // Tag holds the command name FoundationInfomationModuleCmd, one of the names
            // ShowFIBootTreeViews handles by opening the navigation tree.
            ToolStripButtonRuntime.Tag = "FoundationInfomationModuleCmd";
        }
        #endregion

        #region 显示模块工作空间并置入基础信息图标导航视图
        /// <summary>
        /// 基础信息模块
        /// </summary>
        private void AddViews()
        {
        }
        #endregion

        #region 显示应用模块视图
        /// <summary>
        /// 显示应模块视图
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [CommandHandler(CommandNames.TM_CX_WKWSZCXCmd)]
        [CommandHandler(CommandNames.TM_CX_SBXXCmd)]
        [CommandHandler(CommandNames.TM_CX_PZHDCmd)]
        [CommandHandler(CommandNames.TM_CX_WKWSZCmd)]
        [CommandHandler(CommandNames.FoundationInfomationModuleCmd)]
        [CommandHandler(CommandNames.TM_CX_WKWSZCYCmd)]
        [CommandHandler(CommandNames.TM_CX_ZLXQGZCmd)]
        [CommandHandler(CommandNames.TM_CX_ZLXQJNCmd)]
        [CommandHandler(CommandNames.TM_CX_GTHHDXXCmd)]
        [CommandHandler(CommandNames.TM_CX_QYSDSXXCXCmd)]
        [CommandHandler(CommandNames.TM_CX_QKXXCmd)]
        [CommandHandler(CommandNames.TM_CX_NSRXXZTCXCmd)]
        [CommandHandler(CommandNames.TM_CX_NSZJXXMXCXCmd)]
        [CommandHandler(CommandNames.TM_KQYSSSX_KQYSSSXCmd)]
        [CommandHandler(CommandNames.TM_LSBSCXCmd)]
        [CommandHandler(CommandNames.BTWelcomeCmd)]

        [CommandHandler(CommandNames.TM_CX_JKXXCmd)]
        [CommandHandler(CommandNames.FIBootTreeCmd)]
        [CommandHandler(CommandNames.FI_DJXXCmd)]
        [CommandHandler(CommandNames.FI_SFZRDCmd)]
        [CommandHandler(CommandNames.FI_JMInfoCmd)]
        [CommandHandler(CommandNames.FI_YJInfoCmd)]
        [CommandHandler(CommandNames.FI_FPStockCmd)]
        [CommandHandler(CommandNames.FI_ZGRDCmd)]

        [CommandHandler(CommandNames.TM_ProgressQueryCmd)]
        [CommandHandler(CommandNames.TM_NoticeQueryCmd)]

        #region tm模块
        [CommandHandler(CommandNames.TM_CX_SWDJXXCmd)]
        [CommandHandler(CommandNames.TM_CX_BGDJXXCmd)]
        [CommandHandler(CommandNames.TM_CX_SZHDCmd)]
        [CommandHandler(CommandNames.TM_CX_SDSHDCmd)]
        #endregion
        public void ShowFIBootTreeViews(object sender, System.EventArgs e)
        {
            // The CommandHandler attributes bind this one method to every listed command, so
            // sender is the Command that fired; a sender of any other type makes this cast throw
            // InvalidCastException.
            Command command = (Command)sender;

            // Dispatch is by command name; a listed command with no case here, such as
            // BTWelcomeCmd, passes through the switch without showing anything.
            switch (command.Name)
            {
                // The module's toolbar command and the tree command both put FIBootTree2View in
                // the left workspace, the only case that names a workspace.
                case CommandNames.FoundationInfomationModuleCmd:
                case CommandNames.FIBootTreeCmd:
                    ShowViewInWorkspace<FIBootTree2View>(WorkspaceNames.LeftWorkspace);
                    break;
                // From here on, each case shows one view type without naming a workspace.
                case CommandNames.FI_DJXXCmd:
                    ShowViewInWorkspace<OD_JCXX_BXView>();
                    break;
                case CommandNames.FI_SFZRDCmd:
                    ShowViewInWorkspace<OD_SFZR_BXView>();
                    break;
                case CommandNames.FI_JMInfoCmd:
                    ShowViewInWorkspace<OD_JM_BXView>();
                    break;
                case CommandNames.FI_YJInfoCmd:
                    ShowViewInWorkspace<OD_YJ_BXView>();
                    break;
                case CommandNames.FI_FPStockCmd:
                    ShowViewInWorkspace<OD_FPSC_BXView>();
                    break;
                case CommandNames.FI_ZGRDCmd:
                    ShowViewInWorkspace<OD_ZGRD_BXView>();
                    break;
                   
                case CommandNames.TM_ProgressQueryCmd:
                    ShowViewInWorkspace<SX_JDCXView>();
                    break;
                case CommandNames.TM_NoticeQueryCmd:
                    ShowViewInWorkspace<SX_TZTXView>();
                    break;
                case CommandNames.TM_CX_SWDJXXCmd:
                    ShowViewInWorkspace<SX_SWDJCXView>();
                    break;
                case CommandNames.TM_CX_BGDJXXCmd:
                    ShowViewInWorkspace<SX_BGDJCXView>();
                    break;
                case CommandNames.TM_CX_SDSHDCmd:
                    ShowViewInWorkspace<SX_SDSHDCXView>();
                    break;
                case CommandNames.TM_CX_PZHDCmd:
                    ShowViewInWorkspace<SX_PZHDCXView>();
                    break;
                case CommandNames.TM_CX_SZHDCmd:
                    ShowViewInWorkspace<SX_SZHDCXView>();
                    break;
                case CommandNames.TM_CX_JKXXCmd:
                    ShowViewInWorkspace<SX_JKXXCXView>();
                    break;
                case CommandNames.TM_CX_WKWSZCmd:
                    ShowViewInWorkspace<SX_WKWSZView>();
                    break;
                case CommandNames.TM_CX_WKWSZCXCmd:
                    ShowViewInWorkspace<SX_WKWSZCXView>();
                    break;
                case CommandNames.TM_CX_WKWSZCYCmd:
                    ShowViewInWorkspace<SX_WKWSZCYView>();
                    break;
                case CommandNames.TM_CX_SBXXCmd:
                    ShowViewInWorkspace<SX_SBXXCXView>();
                    break;
                case CommandNames.TM_CX_ZLXQGZCmd:
                    ShowViewInWorkspace<SX_ZLXQGZCXView>();
                    break;
                case CommandNames.TM_CX_ZLXQJNCmd:
                    ShowViewInWorkspace<SX_ZLXQJNCXView>();
                    break;
                case CommandNames.TM_CX_GTHHDXXCmd:
                    ShowViewInWorkspace<SX_GTGSHDHDEView>();
                    break;
                case CommandNames.TM_CX_QYSDSXXCXCmd:
                    ShowViewInWorkspace<SX_QYSDSHDView>();
                    break;
                case CommandNames.TM_KQYSSSX_KQYSSSXCmd:
                    // PublicClass.port chooses between two fixed query addresses. The address is
                    // stored before the view is shown because WYCX_KQYSSSXCXView passes
                    // PublicModel.Url to its frmOC_GYCmd in a field initializer, that is, at the
                    // moment the view object is built.
                    if (PublicClass.port)
                    {
                        PublicModel.Url = "http://www.taxportal.example/nologin/xxcx/wcjyzmcx.jsp";
                    }
                    else
                    {
                        PublicModel.Url = "http://www.taxportal.example:7002/nologin/xxcx/wcjyzmcx.jsp";
                    }
                    ShowViewInWorkspace<WYCX_KQYSSSXCXView>();
                    break;
                case CommandNames.TM_CX_QKXXCmd:
                    // This case and the next two build the address with LoginQueryUrl from a fixed
                    // query code and set it before creating the view, so that the view built next
                    // can read it.
                    PublicModel.Url = LoginQueryUrl("0175");
                    ShowViewInWorkspace<WYCX_QSMXXXCXView >();
                    break;
                case CommandNames.TM_CX_NSRXXZTCXCmd:
                    PublicModel.Url = LoginQueryUrl("xxcx1000");
                    ShowViewInWorkspace<WYCX_NSRXYZTCXView>();
                    break;
                case CommandNames.TM_CX_NSZJXXMXCXCmd:
                    PublicModel.Url = LoginQueryUrl("0186");
                    ShowViewInWorkspace<WYCX_SSZJJGMXCXView>();
                    break;
                case CommandNames.TM_LSBSCXCmd:
                    ShowViewInWorkspace<SX_LSBSCXView>();
                    break;
            }
        
        }

        /// <summary>
        /// The whole address of a web query, built anew as the tax-matter login pages build theirs: the login address of
        /// the network in use with the application, the taxpayer's djxh and the query's <paramref name="swsxdm"/>.
        /// </summary>
        private static string LoginQueryUrl(string swsxdm)
        {
            // Reads PublicClass.port, SxParm.ApplicationId and PublicInfo.Sys_Comp.G3_djxh at call
            // time, so these must be set before a query command fires. Example: with code 0186,
            // the result is the chosen login address followed by ?applicationid=, the application
            // id, &djxh=, the company's G3_djxh and &swsxdm=0186. string.Format inserts the values
            // without URL escaping, and a null value becomes an empty parameter.
            return string.Format("{0}?applicationid={1}&djxh={2}&swsxdm={3}", PublicClass.port ? "http://taxportal.example/sys/xtgl/Cl/login" : "http://taxportal.example:7002/sys/xtgl/Cl/login", SxParm.ApplicationId, PublicInfo.Sys_Comp.G3_djxh, swsxdm);
        }
        #endregion

    }
}
