/*
 * When its view is ready, this presenter sets a fixed title on the workspace holding the view.
 */
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.SmartParts;
using Pelbevio.eTax.Infrastructure.Interface;
using Pelbevio.eTax.Infrastructure.Interface.Services;

namespace Pelbevio.eTax.TaxServiceModule
{
    public class TS_CJSViewPresenter : Presenter<ITS_CJSView>
    {

        public override void OnViewReady()
        {
            base.OnViewReady();
            ChangeTitle("附加税费");
        }

        public override void OnCloseView()
        {
        }

        /// <summary>
        /// Needs a registered workspace locator service and the view already inside a workspace;
        /// the title doubles as description.
        /// </summary>
        internal void ChangeTitle(string strTitle)
        {
            IWorkspaceLocatorService wsService = WorkItem.Services.Get<IWorkspaceLocatorService>();
            IWorkspace ws = wsService.FindContainingWorkspace(WorkItem, View);
            ws.ApplySmartPartInfo(View, new SmartPartInfo(strTitle, strTitle));
        }

    }
}
