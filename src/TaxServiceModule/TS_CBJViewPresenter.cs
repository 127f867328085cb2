/*
 * When the view becomes ready, sets its fixed title by finding the workspace that holds it and
 * applying smart-part info there.
 */
using Microsoft.Practices.CompositeUI.SmartParts;
using Pelbevio.eTax.Infrastructure.Interface;
using Pelbevio.eTax.Infrastructure.Interface.Services;

namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    /// 残疾人就业保障金
    /// </summary>
    public class TS_CBJViewPresenter : Presenter<ITS_CBJView>
    {
        public override void OnViewReady()
        {
            base.OnViewReady();
            ChangeTitle("残疾人就业保障金");
        }

        public override void OnCloseView()
        {
        }

        /// <summary>
        /// 修改标题
        /// </summary>
        internal void ChangeTitle(string strTitle)
        {
            // The locator can only find a workspace if the view already sits in one belonging to
            // this WorkItem. The same string serves as both title and description.
            IWorkspaceLocatorService wsService = WorkItem.Services.Get<IWorkspaceLocatorService>();
            IWorkspace ws = wsService.FindContainingWorkspace(WorkItem, View);
            ws.ApplySmartPartInfo(View, new SmartPartInfo(strTitle, strTitle));
        }
    }
}
