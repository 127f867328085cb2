/*
 * Sets the view's workspace title to a fixed string when the view reports ready; closing the view
 * needs no cleanup.
 */
using System.Windows.Forms;

using Microsoft.Practices.CompositeUI;

using Pelbevio.eTax.Infrastructure.Interface;
using Pelbevio.eTax.Infrastructure.Interface.Services;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.CompositeUI.UIElements;

namespace Pelbevio.eTax.TaxServiceModule
{
    public class TS_FCSViewPresenter : Presenter<ITS_FCSView>
    {
        public override void OnViewReady()
        {
            base.OnViewReady();
            ChangeTitle("房产税");       
        }

        public override void OnCloseView()
        {

        }

        internal void ChangeTitle(string strTitle)
        {
            // Looks up the workspace that holds View and applies the title as both title and
            // description; the view must already be hosted in a workspace.
            IWorkspaceLocatorService wlService = WorkItem.Services.Get<IWorkspaceLocatorService>();

            IWorkspace ws = wlService.FindContainingWorkspace(this.WorkItem, View);
            ws.ApplySmartPartInfo(this.View, new SmartPartInfo(strTitle, strTitle));
        }
    }
}
