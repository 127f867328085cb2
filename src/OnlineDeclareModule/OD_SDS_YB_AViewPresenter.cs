/*
 * Presenter for IOD_SDS_YB_AView: when the view reports ready, it sets one fixed title on the view
 * in the workspace hosting it.
 */
namespace Pelbevio.eTax.OnlineDeclareModule
{
    using Pelbevio.eTax.Infrastructure.Interface;
    using Pelbevio.eTax.Infrastructure.Interface.Services;
    using Microsoft.Practices.CompositeUI;
    using Microsoft.Practices.CompositeUI.SmartParts;
    using System.Runtime.CompilerServices;

    public class OD_SDS_YB_AViewPresenter : Presenter<IOD_SDS_YB_AView>
    {
        /// <summary>
        /// Finds the view's workspace through the work item's locator service and applies strTitle
        /// as both title and description. The view must already be hosted, because the workspace is
        /// dereferenced directly.
        /// </summary>
        internal void ChangeTitle(string strTitle)
        {
            IWorkspaceLocatorService service = base.WorkItem.Services.Get<IWorkspaceLocatorService>();
            IWorkspace workspace = service.FindContainingWorkspace(base.WorkItem, base.View);
            workspace.ApplySmartPartInfo(base.View, new SmartPartInfo(strTitle, strTitle));
        }

        public override void OnCloseView()
        {
        }

        public override void OnViewReady()
        {
            base.OnViewReady();
            this.ChangeTitle("所得税-月报(A类)");
        }
    }
}
