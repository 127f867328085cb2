/*
 * When the view reports ready, this presenter retitles the workspace that holds it. It asks the
 * WorkItem's workspace locator for that workspace and applies a SmartPartInfo built from fixed
 * text.
 */
using Pelbevio.eTax.Infrastructure.Interface;
using Microsoft.Practices.CompositeUI.SmartParts;
using Pelbevio.eTax.Infrastructure.Interface.Services;

namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 一般纳税人选择简易办法征收备案
    /// </summary>
    public class SX_YBSimpleViewPresenter : Presenter<ISX_YBSimpleView>
    {
        public override void OnViewReady()
        {
            base.OnViewReady();
            // The title is a constant and does not depend on any shared state.
            ChangeTitle("一般纳税人选择简易办法征收备案");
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
            // The same text fills both the title and the description.
            workspace.ApplySmartPartInfo(View, new SmartPartInfo(strTitle, strTitle));
        }
    }
}
