/*
 * Presenter that, once its view is ready, sets the containing workspace's title to a fixed
 * caption.
 */
using Pelbevio.eTax.Infrastructure.Interface;
using Microsoft.Practices.CompositeUI.SmartParts;
using Pelbevio.eTax.Infrastructure.Interface.Services;

namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 新管户纳税人递交资料
    /// </summary>
    public class SX_XGMNSRDJViewPresenter : Presenter<ISX_XGMNSRDJView>
    {
        public override void OnViewReady()
        {
            base.OnViewReady();
            ChangeTitle("新管户纳税人递交资料");
        }

        public override void OnCloseView()
        {
        }

        /// <summary>
        /// 修改视图所在工作区的标题
        /// </summary>
        internal void ChangeTitle(string strTitle)
        {
            // Locates the workspace holding View through the WorkItem's locator service and
            // applies the string as both the SmartPartInfo title and description. View must
            // already be placed in a workspace.
            IWorkspaceLocatorService workspaceLocator = WorkItem.Services.Get<IWorkspaceLocatorService>();
            IWorkspace workspace = workspaceLocator.FindContainingWorkspace(WorkItem, View);
            workspace.ApplySmartPartInfo(View, new SmartPartInfo(strTitle, strTitle));
        }
    }
}
