/*
 * Presenter for the 養老保险申报划款 view whose only work is to retitle that view once it is ready.
 * OnViewReady runs the base step first. ChangeTitle then finds the view's containing workspace
 * through IWorkspaceLocatorService and applies the new SmartPartInfo.
 */
using Microsoft.Practices.CompositeUI.SmartParts;
using Pelbevio.eTax.Infrastructure.Interface;
using Pelbevio.eTax.Infrastructure.Interface.Services;

namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    /// 养老保险申报划款
    /// </summary>
    public class TS_SBSBViewPresenter : Presenter<ITS_SBSBView>
    {
        public override void OnViewReady()
        {
            base.OnViewReady();
            ChangeTitle("养老保险申报划款");
        }

        public override void OnCloseView()
        {
        }

        /// <summary>
        /// 修改标题
        /// </summary>
        internal void ChangeTitle(string strTitle)
        {
            IWorkspaceLocatorService wsService = WorkItem.Services.Get<IWorkspaceLocatorService>();
            IWorkspace ws = wsService.FindContainingWorkspace(WorkItem, View);
            ws.ApplySmartPartInfo(View, new SmartPartInfo(strTitle, strTitle));
        }
    }
}
