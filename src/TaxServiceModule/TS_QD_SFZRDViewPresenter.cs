/*
 * Titles the TS_QD_SFZRDView smart part once it is ready: OnViewReady hands a fixed caption to
 * ChangeTitle, which asks the WorkItem's workspace locator for the workspace holding View and
 * applies the caption there.
 */
using Microsoft.Practices.CompositeUI.SmartParts;
using Pelbevio.eTax.Infrastructure.Interface;
using Pelbevio.eTax.Infrastructure.Interface.Services;

namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    /// 税费种认定清单
    /// </summary>
    public class TS_QD_SFZRDViewPresenter : Presenter<ITS_QD_SFZRDView>
    {
        public override void OnViewReady()
        {
            base.OnViewReady();
            ChangeTitle("税费种认定清单");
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
            // The caption string serves as both the title and the description of the
            // SmartPartInfo, so the two always match.
            ws.ApplySmartPartInfo(View, new SmartPartInfo(strTitle, strTitle));
        }
    }
}
