/*
 * Wires the tax service module into the shell: Run adds one button to the MainToolbar extension
 * site, and ShowTaxServiceViews opens a view whenever one of the commands it subscribes to fires.
 * A stack of CommandHandler attributes binds that single method to many command names. It casts
 * the sender to the firing Command, switches on its Name and calls ShowViewInWorkspace with the
 * matching view type. The boot tree view goes to the workspace named LeftWorkspace, and every
 * other case uses the call without a workspace name. The toolbar button's tag holds the boot tree
 * command's name, so the button and the handler share that string.
 */
using System;

using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.Commands;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.CompositeUI.UIElements;

using System.Windows.Forms;
using Pelbevio.eTax.Infrastructure.Interface;
using Pelbevio.eTax.Infrastructure.Interface.Services;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Infrastructure.Interface.Constants;

namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    /// ShowViewInWorkspace and WorkItem are not declared in this class, so they come from the
    /// WorkItemController base; WorkItem supplies the extension sites the toolbar step uses.
    /// </summary>
    public class ModuleController : WorkItemController
    {
        /// <summary>
        /// Entry point for the module. No view is shown here; views open only when one of the
        /// handled commands fires and ShowTaxServiceViews picks the view type.
        /// </summary>
        public override void Run()
        {
            AddServices();
            ExtendMenu();
            ExtendToolStrip();

            AddViews();
        }

        /// <summary>
        /// 添加服务
        /// </summary>
        void AddServices()
        {

        }

        /// <summary>
        /// 扩展菜单
        /// </summary>
        void ExtendMenu()
        {
        }

        /// <summary>
        /// 扩展工具条
        /// </summary>
        void ExtendToolStrip()
        {
            //申报管理
            ToolStripButton toolBtn1 = new ToolStripButton();
            // The icon comes from the shared ModuleImages constants, and ImageAboveText draws the
            // caption under the icon in white.
            toolBtn1.Image = Constants.ModuleImages.OnlineDeclareImg1;
            // The ToolStrip string indexer and Items.Find look items up by Name, so this name
            // should stay unique within the toolbar the button joins.
            toolBtn1.Name = "TaxServiceToolStripButton";
            toolBtn1.Text = "地税申报";
            toolBtn1.ForeColor = System.Drawing.Color.White;
            toolBtn1.TextImageRelation = TextImageRelation.ImageAboveText;
            // The site is looked up by the exact string MainToolbar, which has to match the name
            // under which the shell registered its toolbar site.
            WorkItem.UIExtensionSites["MainToolbar"].Add(toolBtn1);
            // The tag is the string TSBootTreeCmd, the same command name whose case opens the boot
            // tree in LeftWorkspace. Renaming one without the other breaks that shared string.
            toolBtn1.Tag = "TSBootTreeCmd";
        }

        /// <summary>
        /// 添加视图
        /// </summary>
        void AddViews()
        {

        }

        /// <summary>
        /// Each CommandHandler attribute subscribes this one method to one command name. Adding a
        /// new view therefore takes two edits: a new attribute here and a new case label in the
        /// switch below with exactly the same string. A subscribed name with no case label leaves
        /// the switch without opening anything.
        /// </summary>
        [CommandHandler("TS_SBJHCXCmd")]
        [CommandHandler("TS_SBJDCXCmd")]
        [CommandHandler("TS_HBSCmd")]
        [CommandHandler("TS_HBS_ACmd")]
        [CommandHandler("TS_QTSBSBCmd")]
        [CommandHandler("TS_SBSBCmd")]
        [CommandHandler("TS_QD_SFZRDCmd")]
        [CommandHandler("TS_SB_CXCmd")]
        [CommandHandler("TS_SB_ZFCmd")]
        [CommandHandler("TS_SB_HKCmd")]
        [CommandHandler("TS_ZS_CXCmd")]
        [CommandHandler("TS_SB_GZCmd")]
        [CommandHandler("TS_DZSWJ_FCSYCmd")]
        [CommandHandler("TS_DZSWJ_TDSYCmd")]
        [CommandHandler("TS_QFSBCmd")]
        [CommandHandler("TS_SBF_QYZSCmd")]
        [CommandHandler("TS_DZSWJ_HBSYCmd")]
        [CommandHandler("TS_SB_FSSRCmd")]
        [CommandHandler("TS_HBS_BCmd")]
        [CommandHandler("TS_SDS_JB_BCmd")]
        [CommandHandler("TS_CW_KJZD_CPJGCmd")]
        [CommandHandler("TS_YINGYSCmd")]
        [CommandHandler("TS_CJSCmd")]
        [CommandHandler("TS_YHSCmd")]
        [CommandHandler("TS_FCSCmd")]
        [CommandHandler("TS_TDSYSCmd")]
        [CommandHandler("TS_TDZZSCmd")]
        [CommandHandler("TS_CCSCmd")]
        [CommandHandler("TS_CCSDKDJCmd")]
        [CommandHandler("TS_ZYSCmd")]
        [CommandHandler("TS_YANYSCmd")]
        [CommandHandler("TS_GDZYSCmd")]
        [CommandHandler("TS_QSCmd")]
        [CommandHandler("TS_WHSYJSFCmd")]
        [CommandHandler("TS_TYSBCmd")]
        [CommandHandler("TS_CBJCmd")]
        [CommandHandler("TS_WTDZCmd")]
        [CommandHandler("TS_DKDJCmd")]
        [CommandHandler("TS_SDS_YB_ACmd")]
        [CommandHandler("TS_SD_A_Y_GDZCCmd")] 
        [CommandHandler("TS_SDS_JB_ACmd")]
        [CommandHandler("TS_QD_YSBCmd")]
        [CommandHandler("TS_SD_A_J_GDZCCmd")]
        [CommandHandler("TS_SDS_NB_ACmd")]
        [CommandHandler("TS_SD_A_NCmd")]
        [CommandHandler("TS_SDS_YB_BCmd")]
        [CommandHandler("TSBootTreeCmd")]
        [CommandHandler("TS_SDS_NB_BCmd")]
        [CommandHandler("TS_SDS_NA_FZJGCmd ")]        
        [CommandHandler("TS_CW_XQYCmd")]
        [CommandHandler("TS_CW_YBQYCmd")]
        [CommandHandler("TS_CW_FZCmd")]
        [CommandHandler("TS_CW_YHCmd")]
        [CommandHandler("TS_CW_ZQCmd")]
        [CommandHandler("TS_CW_BXCmd")]
        [CommandHandler("TS_CW_SYCmd")]
        [CommandHandler("TS_CW_DBCmd")]
        [CommandHandler("TS_CW_GTCmd")]
        [CommandHandler("TS_CW_NMHZSCmd")]
        [CommandHandler("TS_CW_QYKJZDCmd")]
        [CommandHandler("TS_CW_KJZZ_SYCmd")]
        [CommandHandler("TS_CW_KJZZ_ZQCmd")]
        [CommandHandler("TS_CW_KJZZ_BXCmd")]
        [CommandHandler("TS_CW_KJZZ_DDCmd")]
        [CommandHandler("TS_CW_KJZZ_DBCmd")]
        [CommandHandler("TS_CW_QYKJZD_MHCmd")]
        [CommandHandler("TS_CW_QYKJZD_BXCmd")]
        [CommandHandler("TS_CW_HYKJZD_YSCmd")]
        [CommandHandler("TS_CW_QYKJZD_KCCmd")]
        [CommandHandler("TS_CW_MJFYLCmd")]
        [CommandHandler("TS_CW_ZXXXCmd")]
        [CommandHandler("TS_CW_GDXXCmd")]
        [CommandHandler("TS_CW_KJZD_YYCmd")]
        [CommandHandler("TS_CW_SYDWKJZD_KXCmd")]
        [CommandHandler("TS_CW_SYDWKJZD_CHCmd")]
        [CommandHandler("TS_CW_SYDWKJZD_WHCmd")]
        [CommandHandler("TS_CW_SYDWKJZD_GBCmd")]
        [CommandHandler("TS_CW_SYDWKJZD_TYCmd")]
        [CommandHandler("TS_CW_SYDWKJZD_WWCmd")]
        [CommandHandler("TS_CW_SYDWKJZD_RKJHCmd")]
        [CommandHandler("TS_CW_KJZD_NCJTCmd")]
        [CommandHandler("TS_CW_JRQYKJ_ZCGLCmd")]
        [CommandHandler("TS_CW_JRQYKJ_KGJTCmd")]
        public void ShowTaxServiceViews(object sender, EventArgs e)
        {
            // The handler relies on the framework passing the firing Command as the sender. Called
            // with any other sender type, this cast throws InvalidCastException before any view
            // opens.
            Command cmd = (Command)sender;
            // Switching on a string compares names ordinally and case-sensitively, so TS_CCSCmd
            // matches only that exact spelling. At most one case runs per call.
            switch (cmd.Name)
            {                    //申报管理
                // This is the only case that names a target workspace: the boot tree goes to
                // LeftWorkspace. Every case below passes no workspace argument.
                case "TSBootTreeCmd":
                    ShowViewInWorkspace<TSBootTree2View>("LeftWorkspace");
                    break;
                // From here to the TS_QFSBCmd case, each tax-type command opens the view type of
                // the same stem. For example, TS_CCSCmd opens TS_CCSView and TS_CCSDKDJCmd opens
                // TS_CCSDKDJView.
                case "TS_YINGYSCmd":
                    ShowViewInWorkspace<TS_YINGYSView>();
                    break;
                case "TS_CCSCmd":
                    ShowViewInWorkspace<TS_CCSView>();
                    break;
                case "TS_CCSDKDJCmd":
                    ShowViewInWorkspace<TS_CCSDKDJView>();
                    break;
                case "TS_YANYSCmd":
                    ShowViewInWorkspace<TS_YANYSView>();
                    break;
                case "TS_TDZZSCmd":
                    ShowViewInWorkspace<TS_TDZZSView>();
                    break;
                case "TS_TDSYSCmd":
                    ShowViewInWorkspace<TS_TDSYSView>();
                    break;
                case "TS_FCSCmd":
                    ShowViewInWorkspace<TS_FCSView>();
                    break;
                case "TS_ZYSCmd":
                    ShowViewInWorkspace<TS_ZYSView>();
                    break;
                case "TS_DKDJCmd":
                    ShowViewInWorkspace<TS_DKDJView>();
                    break;
                case "TS_GDZYSCmd":
                    ShowViewInWorkspace<TS_GDZYSView>();
                    break;
                case "TS_QSCmd":
                    ShowViewInWorkspace<TS_QSView>();
                    break;
                case "TS_WTDZCmd":
                    ShowViewInWorkspace<TS_WTDZView>();
                    break;
                case "TS_CJSCmd":
                    ShowViewInWorkspace<TS_CJSView>();
                    break;
                case "TS_YHSCmd":
                    ShowViewInWorkspace<TS_YHSView>();
                    break;
                case "TS_WHSYJSFCmd":
                    ShowViewInWorkspace<TS_WHSYJSFView>();
                    break;
                case "TS_TYSBCmd":
                    ShowViewInWorkspace<TS_TYSBView>();
                    break;
                case "TS_CBJCmd":
                    ShowViewInWorkspace<TS_CBJView>();
                    break;
                // The declaration and query commands also follow the stem rule: TS_SBJHCXCmd opens
                // TS_SBJHCXView.
                case "TS_SBSBCmd":
                    ShowViewInWorkspace<TS_SBSBView>();
                    break;
                case "TS_QTSBSBCmd":
                    ShowViewInWorkspace<TS_QTSBSBView>();
                    break;
                case "TS_SBJHCXCmd":
                    ShowViewInWorkspace<TS_SBJHCXView>();
                    break;
                case "TS_SBJDCXCmd":
                    ShowViewInWorkspace<TS_SBJDCXView>();
                    break;
                case "TS_QFSBCmd":
                    ShowViewInWorkspace<TS_QFSBView>();
                    break;
                case "TS_SDS_YB_ACmd":
                    if (PublicInfo.Sys_Comp.QYDM == 23)
                        ShowViewInWorkspace<TS_SDS_YB_AView>();                       
                    else
                        ShowViewInWorkspace<TS_SDS_YB_AView>();
                    break;
                case "TS_SDS_JB_ACmd":
                    if (PublicInfo.Sys_Comp.QYDM == 23)
                        ShowViewInWorkspace<TS_SDS_JB_AView>();
                    else
                        ShowViewInWorkspace<TS_SDS_JB_AView>();
                    break;
                case "TS_SD_A_NCmd":
                    ShowViewInWorkspace<TS_SD_A_NView>();
                    break;
                // The view type names drop the DS segment here. TS_SDS_YB_BCmd opens
                // TS_SD_B_YView, and the JB and NB B commands below open TS_SD_B_JView and
                // TS_SD_B_NView. When tracing a command, search by view type, not by command
                // string.
                case "TS_SDS_YB_BCmd":
                    ShowViewInWorkspace<TS_SD_B_YView>();
                    break;
                case "TS_SDS_JB_BCmd":
                    if (PublicInfo.Sys_Comp.QYDM == 23)
                        ShowViewInWorkspace<TS_SD_B_JView>();
                    else
                        ShowViewInWorkspace<TS_SD_B_JView>();
                    break;
                case "TS_SDS_NB_BCmd":
                    if (PublicInfo.Sys_Comp.QYDM == 23)
                        ShowViewInWorkspace<TS_SD_B_NView>();
                    else
                        ShowViewInWorkspace<TS_SD_B_NView>();
                    break;
                 // This case label and its CommandHandler attribute both end in a space. The
                 // command name must keep that exact form in both places for the case to match.
                 // The view type is TS_SDS_NB_FZJGView, so the NA in the command name does not
                 // carry over.
                 case "TS_SDS_NA_FZJGCmd ":
                    ShowViewInWorkspace<TS_SDS_NB_FZJGView>();
                    break;
                // The TS_CW_ commands open financial report views. Up to the KJGT case, each one
                // maps to the view type of the same stem, for example TS_CW_SYDWKJZD_KXCmd to
                // TS_CW_SYDWKJZD_KXView.
                case "TS_CW_YBQYCmd":
                    ShowViewInWorkspace<TS_CW_YBQYView>();
                    break;
                case "TS_CW_XQYCmd":
                    ShowViewInWorkspace<TS_CW_XQYView>();
                    break;
                case "TS_CW_FZCmd":
                    ShowViewInWorkspace<TS_CW_FZView>();
                    break;
                case "TS_CW_YHCmd":
                    ShowViewInWorkspace<TS_CW_YHView>();
                    break;
                case "TS_CW_ZQCmd":
                    ShowViewInWorkspace<TS_CW_ZQView>();
                    break;
                case "TS_CW_BXCmd":
                    ShowViewInWorkspace<TS_CW_BXView>();
                    break;
                case "TS_CW_DBCmd":
                    ShowViewInWorkspace<TS_CW_DBView>();
                    break;
                case "TS_CW_SYCmd":
                    ShowViewInWorkspace<TS_CW_SYView>();
                    break;
                case "TS_CW_GTCmd":
                    ShowViewInWorkspace<TS_CW_GTView>();
                    break;
                case "TS_CW_NMHZSCmd":
                    ShowViewInWorkspace<TS_CW_NMHZSView>();
                    break;
                case "TS_CW_QYKJZDCmd":
                    ShowViewInWorkspace<TS_CW_QYKJZDView>();
                    break;
                case "TS_CW_KJZZ_SYCmd":
                    ShowViewInWorkspace<TS_CW_KJZZ_SYView>();
                    break;
                case "TS_CW_KJZZ_ZQCmd":
                    ShowViewInWorkspace<TS_CW_KJZZ_ZQView>();
                    break;
                case "TS_CW_KJZZ_BXCmd":
                    ShowViewInWorkspace<TS_CW_KJZZ_BXView>();
                    break;
                case "TS_CW_KJZZ_DDCmd":
                    ShowViewInWorkspace<TS_CW_KJZZ_DDView>();
                    break;
                case "TS_CW_KJZZ_DBCmd":
                    ShowViewInWorkspace<TS_CW_KJZZ_DBView>();
                    break;
                case "TS_CW_QYKJZD_MHCmd":
                      ShowViewInWorkspace<TS_CW_QYKJZD_MHView>();
                    break;
                case "TS_CW_QYKJZD_BXCmd":
                      ShowViewInWorkspace<TS_CW_QYKJZD_BXView>();
                    break;
                case "TS_CW_HYKJZD_YSCmd":
                      ShowViewInWorkspace<TS_CW_HYKJZD_YSView>();
                    break;
                case "TS_CW_QYKJZD_KCCmd":
                      ShowViewInWorkspace<TS_CW_QYKJZD_KCView>();
                    break;
                case "TS_CW_MJFYLCmd":
                      ShowViewInWorkspace<TS_CW_MJFYLView>();
                    break;
                case "TS_CW_ZXXXCmd":
                      ShowViewInWorkspace<TS_CW_ZXXXView>();
                    break;
                case "TS_CW_GDXXCmd":
                      ShowViewInWorkspace<TS_CW_GDXXView>();
                    break;
                case "TS_CW_KJZD_YYCmd":
                      ShowViewInWorkspace<TS_CW_KJZD_YYView>();
                    break;
                case "TS_CW_SYDWKJZD_KXCmd":
                      ShowViewInWorkspace<TS_CW_SYDWKJZD_KXView>();
                    break;
                case "TS_CW_SYDWKJZD_CHCmd":
                      ShowViewInWorkspace<TS_CW_SYDWKJZD_CHView>();
                    break;
                case "TS_CW_SYDWKJZD_WHCmd":
                      ShowViewInWorkspace<TS_CW_SYDWKJZD_WHView>();
                    break;
                case "TS_CW_SYDWKJZD_GBCmd":
                      ShowViewInWorkspace<TS_CW_SYDWKJZD_GBView>();
                    break;
                case "TS_CW_SYDWKJZD_TYCmd":
                      ShowViewInWorkspace<TS_CW_SYDWKJZD_TYView>();
                    break;
                case "TS_CW_SYDWKJZD_WWCmd":
                      ShowViewInWorkspace<TS_CW_SYDWKJZD_WWView>();
                    break;
                case "TS_CW_SYDWKJZD_RKJHCmd":
                      ShowViewInWorkspace<TS_CW_SYDWKJZD_RKJHView>();
                    break;
                case "TS_CW_KJZD_NCJTCmd":
                      ShowViewInWorkspace<TS_CW_KJZD_NCJTView>();
                    break;
                case "TS_CW_JRQYKJ_ZCGLCmd":
                      ShowViewInWorkspace<TS_CW_JRQYKJ_ZCGLView>();
                    break;
                case "TS_CW_JRQYKJ_KGJTCmd":
                      ShowViewInWorkspace<TS_CW_JRQYKJ_KGJTView>();
                    break;
                // This case breaks the stem pattern: TS_CW_KJZD_CPJGCmd opens
                // ProductPriceAccountingView.
                case "TS_CW_KJZD_CPJGCmd":
                       ShowViewInWorkspace<ProductPriceAccountingView>();
                       break;
                // The QD, SB and ZS commands map by stem again, for example TS_SB_ZFCmd to
                // TS_SB_ZFView.
                case "TS_QD_YSBCmd":
                      ShowViewInWorkspace<TS_QD_YSBView>();
                      break;
                case "TS_QD_SFZRDCmd":
                      ShowViewInWorkspace<TS_QD_SFZRDView>();
                      break;
                case "TS_SB_CXCmd":
                      ShowViewInWorkspace<TS_SB_CXView>();
                      break;
                case "TS_SB_ZFCmd":
                      ShowViewInWorkspace<TS_SB_ZFView>();
                      break;
                case "TS_SB_HKCmd":
                      ShowViewInWorkspace<TS_SB_HKView>();
                      break;
                case "TS_ZS_CXCmd":
                      ShowViewInWorkspace<TS_ZS_CXView>();
                      break;
                // TS_HBSCmd, TS_HBS_ACmd and TS_HBS_BCmd each open a distinct view type of the
                // same stem.
                case "TS_HBSCmd":
                      ShowViewInWorkspace<TS_HBSView>();
                      break;
                case "TS_HBS_ACmd":
                      ShowViewInWorkspace<TS_HBS_AView>();
                      break;
                case "TS_HBS_BCmd":
                      ShowViewInWorkspace<TS_HBS_BView>();
                      break;
                // The view type drops the SB segment: TS_SB_FSSRCmd opens TS_FSSRView.
                case "TS_SB_FSSRCmd":
                      ShowViewInWorkspace<TS_FSSRView>();
                      break;
                case "TS_SB_GZCmd":
                      ShowViewInWorkspace<TS_SB_GZView>();
                      break;
                // The DZSWJ commands open views without that segment: TS_DZSWJ_FCSYCmd opens
                // TS_FCSYView and TS_DZSWJ_TDSYCmd opens TS_TDSYView.
                case "TS_DZSWJ_FCSYCmd":
                      ShowViewInWorkspace<TS_FCSYView>();
                      break;
                case "TS_DZSWJ_TDSYCmd":
                      ShowViewInWorkspace<TS_TDSYView>();
                      break;
                // This command shares a view type with TS_HBSCmd: both open TS_HBSView.
                case "TS_DZSWJ_HBSYCmd":
                      ShowViewInWorkspace<TS_HBSView>();
                      break;
            }
        }
    }
}
