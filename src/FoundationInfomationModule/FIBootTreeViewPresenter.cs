/*
 * Presenter for the left-hand navigation tree of the foundation-information work item. ChangeTitle
 * retitles the view inside whichever workspace holds it. ShowViewByCmdName turns a command name
 * picked in the tree into execution of that work item command, whose registered handlers then show
 * the matching view.
 */
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.CompositeUI.Utility;
using Pelbevio.eTax.Infrastructure.Interface;
using Pelbevio.eTax.FoundationInfomationModule.Constants;
using Pelbevio.eTax.Infrastructure.Interface.Services;
using Pelbevio.eTax.Infrastructure.Interface.Constants;

namespace Pelbevio.eTax.FoundationInfomationModule
{
    /// <summary>
    /// 基础信息工作簿中的左侧导航菜单
    /// </summary>
    public class FIBootTreeViewPresenter : Presenter<IFIBootTreeView>, IFIBootTreeView
    {
        /// <summary>
        /// 视图加载结束
        /// </summary>
        public override void OnViewReady()
        {
            base.OnViewReady();
        }

        public override void OnCloseView()
        {

        }
        /// <summary>
        /// 修改instantWorkItem标题
        /// </summary>
        /// <param name="strTitle">标题内容</param>
        internal void ChangeTitle(string strTitle)
        {
            // Finds the workspace that currently contains this view through the locator service
            // and reapplies its smart part info, so the new text serves as both title and
            // description.
            IWorkspaceLocatorService workspaceLocator = this.WorkItem.Services.Get<IWorkspaceLocatorService>();
            IWorkspace workspace = workspaceLocator.FindContainingWorkspace(WorkItem, this.View);
            workspace.ApplySmartPartInfo(this.View, new SmartPartInfo(strTitle, strTitle));
        }

        /// <summary>
        /// 根据工作项中的命令对象名显示视图
        /// </summary>
        public void ShowViewByCmdName(string inCmdName)
        {
            // A null or empty name does nothing instead of looking up a command.
            if (!string.IsNullOrEmpty(inCmdName))
            {
                WorkItem.Commands[inCmdName].Execute();
            }
        }
    }
}
