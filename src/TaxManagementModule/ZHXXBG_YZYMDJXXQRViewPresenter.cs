/*
 * When the view is ready, titles the workspace holding it with PublicModel.swsxmc, the value the
 * view also passes to its form. ChangeTitle gets the workspace locator from the WorkItem services,
 * finds the workspace containing View and applies the string as both title and description.
 */
using Pelbevio.eTax.Infrastructure.Interface;
using Microsoft.Practices.CompositeUI.SmartParts;
using Pelbevio.eTax.Infrastructure.Interface.Services;

namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 一照一码登记信息确认
    /// </summary>
    public class ZHXXBG_YZYMDJXXQRViewPresenter : Presenter<IZHXXBG_YZYMDJXXQRView>
    {
        public override void OnViewReady()
        {
            base.OnViewReady();
            ChangeTitle(PublicModel.swsxmc);
        }

        public override void OnCloseView()
        {
        }

        /// <summary>
        /// 修改视图所在工作区的标题
        /// </summary>
        internal void ChangeTitle(string strTitle)
        {
            IWorkspaceLocatorService workspaceLocator = WorkItem.Services.Get<IWorkspaceLocatorService>();
            IWorkspace workspace = workspaceLocator.FindContainingWorkspace(WorkItem, View);
            workspace.ApplySmartPartInfo(View, new SmartPartInfo(strTitle, strTitle));
        }
    }
}
