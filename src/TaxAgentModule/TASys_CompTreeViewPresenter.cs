/*
 * Sets the caption of the company grouping view. Once the view reports ready, the presenter finds
 * the workspace that holds the view and applies the fixed grouping title as both its title and its
 * description.
 */
using Pelbevio.eTax.Infrastructure.Interface;
using Microsoft.Practices.CompositeUI.SmartParts;
using Pelbevio.eTax.Infrastructure.Interface.Services;

namespace Pelbevio.eTax.TaxAgentModule
{
    /// <summary>
    /// 企业分组
    /// </summary>
    public class TASys_CompTreeViewPresenter : Presenter<ITASys_CompTreeView>
    {
        /// <summary>
        /// ViewReady 触发方法
        /// </summary>
        public override void OnViewReady()
        {
            base.OnViewReady();
            ChangeTitle("企业分组");
        }
        public override void OnCloseView()
        {

        }
        /// <summary>
        /// 修改头信息
        /// </summary>
        internal void ChangeTitle(string strTitle)
        {
            IWorkspaceLocatorService _workspaceLocator = WorkItem.Services.Get<IWorkspaceLocatorService>();
            // The workspace is looked up again on each call from this work item and this view, so
            // the title goes wherever the view is currently shown. The view must already be placed
            // in a workspace of this work item.
            IWorkspace currentWorkspace = _workspaceLocator.FindContainingWorkspace(WorkItem, View);
            currentWorkspace.ApplySmartPartInfo(View, new SmartPartInfo(strTitle, strTitle));
        }
    }
}
