/*
 * Sets the workspace caption for the small-enterprise notes view: OnViewReady runs the base
 * handling first, then ChangeTitle finds the workspace that holds the view and applies the title.
 */
using Microsoft.Practices.CompositeUI.SmartParts;
using Pelbevio.eTax.Infrastructure.Interface;
using Pelbevio.eTax.Infrastructure.Interface.Services;

namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    /// 财务报表-小企业附注
    /// </summary>
    public class TS_CW_FZViewPresenter : Presenter<ITS_CW_FZView>
    {
        public override void OnViewReady()
        {
            base.OnViewReady();
            ChangeTitle("财务报表-小企业附注");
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
            // The one string serves as both the title and the description of the smart part info.
            ws.ApplySmartPartInfo(View, new SmartPartInfo(strTitle, strTitle));
        }
    }
}
