/*
 * Presenter that retitles its view's workspace with a fixed string once the view is ready and does
 * nothing when it closes.
 */
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.Commands;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.SmartParts;
using Pelbevio.eTax.TaxService.Forms;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Infrastructure.Interface;
using Pelbevio.eTax.Infrastructure.Interface.Services;
namespace Pelbevio.eTax.TaxServiceModule
{
    public class TS_SB_ResultViewPresenter : Presenter<ITS_SB_ResultView>
    {

        public override void OnViewReady()
        {
            base.OnViewReady();
            ChangeTitle("申报记录查询");
        }

        public override void OnCloseView()
        {
        }

        /// <summary>
        /// Finds the workspace holding View through the locator service in WorkItem.Services; both
        /// WorkItem and View must be set first.
        /// </summary>
        internal void ChangeTitle(string strTitle)
        {
            IWorkspaceLocatorService wsService = WorkItem.Services.Get<IWorkspaceLocatorService>();
            IWorkspace ws = wsService.FindContainingWorkspace(WorkItem, View);
            // One string serves as both title and description.
            ws.ApplySmartPartInfo(View, new SmartPartInfo(strTitle, strTitle));
        }

    }
}
