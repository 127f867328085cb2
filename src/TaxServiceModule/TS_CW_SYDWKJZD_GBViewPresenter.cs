/*
 * Once its view is ready, the presenter writes a fixed title into the workspace that contains the
 * view, through the workspace locator service; closing the view does nothing.
 */
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.Commands;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.SmartParts;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Infrastructure.Interface;
using Pelbevio.eTax.Infrastructure.Interface.Services;

namespace Pelbevio.eTax.TaxServiceModule
{
    public class TS_CW_SYDWKJZD_GBViewPresenter : Presenter<ITS_CW_SYDWKJZD_GBView>
    {

        public override void OnViewReady()
        {
            base.OnViewReady();
            ChangeTitle("财务报表-广播事业单位");
        }

        public override void OnCloseView()
        {
        }

        /// <summary>
        ///修改标题
        /// </summary>
        /// <param name="strTitle">标题</param>
        internal void ChangeTitle(string strTitle)
        {
            // Looking up the workspace by WorkItem and View means both must be set before this
            // runs.
            IWorkspaceLocatorService wsService = WorkItem.Services.Get<IWorkspaceLocatorService>();
            IWorkspace ws = wsService.FindContainingWorkspace(WorkItem, View);
            // The same string is passed as title and description.
            ws.ApplySmartPartInfo(View, new SmartPartInfo(strTitle, strTitle));
        }

    }
}
