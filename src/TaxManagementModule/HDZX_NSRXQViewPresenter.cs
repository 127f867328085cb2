/*
 * Presenter for an IServiceItemHView. It titles its view once the view is ready, taking the text
 * from the shared PublicModel.swsxmc value and pushing it to the workspace found for this WorkItem
 * and View. OnCloseView is empty.
 */
using Pelbevio.eTax.Infrastructure.Interface;
using Microsoft.Practices.CompositeUI.SmartParts;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Infrastructure.Interface.Services;
using System.Windows.Forms;


namespace Pelbevio.eTax.TaxManagementModule
{
    public class HDZX_NSRXQViewPresenter : Presenter<IServiceItemHView>
    {
        public override void OnViewReady()
        {
            base.OnViewReady();

            ChangeTitle(PublicModel.swsxmc);
        }

        public override void OnCloseView()
        {

        }

        internal void ChangeTitle(string strTitle)
        {
            IWorkspaceLocatorService workspaceLocatorService = this.WorkItem.Services.Get<IWorkspaceLocatorService>();
            IWorkspace splashWorkspace = workspaceLocatorService.FindContainingWorkspace(this.WorkItem, this.View);
            // Title and description of the applied SmartPartInfo are the same string.
            splashWorkspace.ApplySmartPartInfo(this.View, new SmartPartInfo(strTitle, strTitle));
        }
    }
}
