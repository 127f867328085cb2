/*
 * Presenter for an IExpenseRegistrationView that titles its view with a fixed literal once the
 * view is ready. The title goes through the workspace that the locator service finds for this
 * WorkItem and View.
 */
using Pelbevio.eTax.Infrastructure.Interface;
using Microsoft.Practices.CompositeUI.SmartParts;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Infrastructure.Interface.Services;
using System.Windows.Forms;


namespace Pelbevio.eTax.TaxManagementModule
{
    public class SX_FYDJViewPresenter : Presenter<IExpenseRegistrationView>
    {
        public override void OnViewReady()
        {
            base.OnViewReady();

            ChangeTitle("复业登记");
        }

        public override void OnCloseView()
        {

        }

        internal void ChangeTitle(string strTitle)
        {
            IWorkspaceLocatorService workspaceLocatorService = this.WorkItem.Services.Get<IWorkspaceLocatorService>();
            IWorkspace splashWorkspace = workspaceLocatorService.FindContainingWorkspace(this.WorkItem, this.View);
            // Both SmartPartInfo arguments receive the same title, so description and title always
            // match.
            splashWorkspace.ApplySmartPartInfo(this.View, new SmartPartInfo(strTitle, strTitle));
        }
    }
}
