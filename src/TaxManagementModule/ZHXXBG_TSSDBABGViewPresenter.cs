/*
 * Once its view reports ready, this presenter finds the workspace that holds the view. It applies
 * a SmartPartInfo titled with PublicModel.swsxmc, the same value the matching view passes to its
 * embedded form.
 */
using Pelbevio.eTax.Infrastructure.Interface;
using Microsoft.Practices.CompositeUI.SmartParts;
using Pelbevio.eTax.Infrastructure.Interface.Services;

namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 退税商店备案变更
    /// </summary>
    public class ZHXXBG_TSSDBABGViewPresenter : Presenter<IZHXXBG_TSSDBABGView>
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
            // Title and description both get strTitle. The view must already sit in a workspace of
            // this WorkItem when this runs.
            workspace.ApplySmartPartInfo(View, new SmartPartInfo(strTitle, strTitle));
        }
    }
}
