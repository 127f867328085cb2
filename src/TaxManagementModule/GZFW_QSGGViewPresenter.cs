/*
 * Once the view is ready, sets the containing workspace's title and description to
 * PublicModel.swsxmc.
 */
using Pelbevio.eTax.Infrastructure.Interface;
using Microsoft.Practices.CompositeUI.SmartParts;
using Pelbevio.eTax.Infrastructure.Interface.Services;

namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 视图就绪时以当前涉税事项名称作为标题
    /// </summary>
    public class GZFW_QSGGViewPresenter : Presenter<IGZFW_QSGGView>
    {
        public override void OnViewReady()
        {
            base.OnViewReady();
            // Runs after the base call so that it acts last.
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
            // Looks up the locator service and then the workspace holding View; both lookups must
            // succeed, since neither result is checked for null.
            IWorkspaceLocatorService workspaceLocator = WorkItem.Services.Get<IWorkspaceLocatorService>();
            IWorkspace workspace = workspaceLocator.FindContainingWorkspace(WorkItem, View);
            workspace.ApplySmartPartInfo(View, new SmartPartInfo(strTitle, strTitle));
        }
    }
}
