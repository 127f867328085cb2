/*
 * Presenter for the about page: when the view is ready, it titles the containing workspace 关于,
 * using the same workspace-locator lookup as the welcome presenter.
 */
using Pelbevio.eTax.Infrastructure.Interface;
using Microsoft.Practices.CompositeUI.SmartParts;
using Pelbevio.eTax.Infrastructure.Interface.Services;

namespace Pelbevio.eTax.SystemSettingModule
{
    /// <summary>
    /// 关于
    /// </summary>
    public class Sys_AboutViewPresenter : Presenter<ISys_AboutView>
    {
        /// <summary>
        /// ViewReady 触发方法
        /// </summary>
        public override void OnViewReady()
        {
            base.OnViewReady();
            ChangeTitle("关于");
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
            // Locates the workspace of this work item that shows the view; its SmartPartInfo title
            // and description both become the given text.
            IWorkspace currentWorkspace = _workspaceLocator.FindContainingWorkspace(WorkItem, View);
            currentWorkspace.ApplySmartPartInfo(View, new SmartPartInfo(strTitle, strTitle));
        }
    }
}
