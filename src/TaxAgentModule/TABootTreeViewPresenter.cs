/*
 * Presenter for the navigation tree. It runs work-item commands by name for the view and can
 * retitle the view within its workspace.
 */
using Microsoft.Practices.CompositeUI.SmartParts;
using Pelbevio.eTax.Infrastructure.Interface;
using Pelbevio.eTax.Infrastructure.Interface.Services;

namespace Pelbevio.eTax.TaxAgentModule
{
    /// <summary>
    /// 税务代理左侧导航菜单
    /// </summary>
    public class TABootTreeViewPresenter : Presenter<ITABootTreeView>, ITABootTreeView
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
            IWorkspaceLocatorService workspaceLocator = this.WorkItem.Services.Get<IWorkspaceLocatorService>();
            // Finds the workspace that holds the view, then gives it a smart-part info whose title
            // and description are both strTitle.
            IWorkspace workspace = workspaceLocator.FindContainingWorkspace(WorkItem, this.View);
            workspace.ApplySmartPartInfo(this.View, new SmartPartInfo(strTitle, strTitle));
        }

        /// <summary>
        /// 根据工作项中的命令对象名显示视图
        /// </summary>
        public void ShowViewByCmdName(string inCmdName)
        {
            // A null or empty name is ignored. Otherwise the command is looked up by name in the
            // work item and executed.
            if (!string.IsNullOrEmpty(inCmdName))
            {
                WorkItem.Commands[inCmdName].Execute();
            }
        }
    }
}
