/*
 * Applies a fixed title to its view when the view is ready. ChangeTitle gets the workspace locator
 * from the WorkItem's services, finds the workspace that holds the view, and sets that text as
 * both the title and the description.
 */
using Pelbevio.eTax.Infrastructure.Interface;
using Microsoft.Practices.CompositeUI.SmartParts;
using Pelbevio.eTax.Infrastructure.Interface.Services;

namespace Pelbevio.eTax.FoundationInfomationModule
{
    /// <summary>
    /// 减免信息
    /// </summary>
    public class OD_JM_BXViewPresenter : Presenter<IOD_JM_BXView>
    {
        /// <summary>
        /// ViewReady 触发方法
        /// </summary>
        public override void OnViewReady()
        {
            base.OnViewReady();
            // Runs after base.OnViewReady, so the base setup is done before the title changes.
            ChangeTitle("减免信息");
        }
        public override void OnCloseView()
        {

        }
        /// <summary>
        /// 修改头信息
        /// </summary>
        internal void ChangeTitle(string strTitle)
        {
            // Needs the locator registered and the view already inside a workspace; a missing
            // result is not checked before use.
            IWorkspaceLocatorService _workspaceLocator = WorkItem.Services.Get<IWorkspaceLocatorService>();
            IWorkspace currentWorkspace = _workspaceLocator.FindContainingWorkspace(WorkItem, View);
            currentWorkspace.ApplySmartPartInfo(View, new SmartPartInfo(strTitle, strTitle));
        }
    }
}
