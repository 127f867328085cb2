/*
 * Gives the net-search view its workspace caption once the view reports ready; closing the view
 * needs no extra work.
 */
using Pelbevio.eTax.Infrastructure.Interface;
using Microsoft.Practices.CompositeUI.SmartParts;
using Pelbevio.eTax.Infrastructure.Interface.Services;

namespace Pelbevio.eTax.OnlineVerifyModule
{
    /// <summary>
    /// 汇总局端数据
    /// </summary>
    public class OV_ZZ_NetSearchViewPresenter : Presenter<IOV_ZZ_NetSearchView>
    {
        /// <summary>
        /// ViewReady 触发方法
        /// </summary>
        public override void OnViewReady()
        {
            base.OnViewReady();
            ChangeTitle("汇总局端数据");
        }
        public override void OnCloseView()
        {

        }
        /// <summary>
        /// 修改头信息
        /// </summary>
        internal void ChangeTitle(string strTitle)
        {
            // Finds the workspace that holds View through the WorkItem's locator service and
            // applies the caption as both title and description, so View must already sit in a
            // workspace.
            IWorkspaceLocatorService _workspaceLocator = WorkItem.Services.Get<IWorkspaceLocatorService>();
            IWorkspace currentWorkspace = _workspaceLocator.FindContainingWorkspace(WorkItem, View);
            currentWorkspace.ApplySmartPartInfo(View, new SmartPartInfo(strTitle, strTitle));
        }
    }
}
