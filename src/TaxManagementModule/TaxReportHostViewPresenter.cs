/*
 * Presenter that waits until its view is ready and then sets the caption of the workspace holding
 * that view to a fixed Chinese title.
 */
using Pelbevio.eTax.Infrastructure.Interface;
using Microsoft.Practices.CompositeUI.SmartParts;
using Pelbevio.eTax.Infrastructure.Interface.Services;

namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 外出经营活动证明缴销
    /// </summary>
    public class TaxReportHostViewPresenter : Presenter<ITaxReportHostView>
    {
        public override void OnViewReady()
        {
            base.OnViewReady();
            // Called after base.OnViewReady. The caption here is a literal string, not read from
            // PublicModel.
            ChangeTitle("外出经营活动证明缴销");
        }

        public override void OnCloseView()
        {
        }

        /// <summary>
        /// 修改视图所在工作区的标题
        /// </summary>
        internal void ChangeTitle(string strTitle)
        {
            // Gets the workspace locator from the WorkItem's services and asks it which workspace
            // contains View. It then applies a SmartPartInfo that uses strTitle as both title and
            // description.
            IWorkspaceLocatorService workspaceLocator = WorkItem.Services.Get<IWorkspaceLocatorService>();
            IWorkspace workspace = workspaceLocator.FindContainingWorkspace(WorkItem, View);
            workspace.ApplySmartPartInfo(View, new SmartPartInfo(strTitle, strTitle));
        }
    }
}
