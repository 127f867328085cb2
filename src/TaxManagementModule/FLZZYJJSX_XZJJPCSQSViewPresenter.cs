/*
 * When its view is ready, sets the title of the workspace holding that view to PublicModel.swsxmc,
 * which is used as both title and description.
 */
using Pelbevio.eTax.Infrastructure.Interface;
using Microsoft.Practices.CompositeUI.SmartParts;
using Pelbevio.eTax.Infrastructure.Interface.Services;

namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 行政救济赔偿申请书
    /// </summary>
    public class FLZZYJJSX_XZJJPCSQSViewPresenter : Presenter<IFLZZYJJSX_XZJJPCSQSView>
    {
        public override void OnViewReady()
        {
            base.OnViewReady();
            // Runs after the base handler, so the title is applied once the base ready logic has
            // finished.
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
            // Neither the service nor the workspace found for View is checked for null, so both
            // must be present.
            IWorkspaceLocatorService workspaceLocator = WorkItem.Services.Get<IWorkspaceLocatorService>();
            IWorkspace workspace = workspaceLocator.FindContainingWorkspace(WorkItem, View);
            workspace.ApplySmartPartInfo(View, new SmartPartInfo(strTitle, strTitle));
        }
    }
}
