/*
 * Once its view is ready, this presenter sets the view's title to the value of PublicModel.swsxmc
 * at that moment. ChangeTitle gets the workspace locator service from the work item, finds the
 * workspace that holds the view, and applies a new SmartPartInfo there.
 */
using System.Windows.Forms;
using Microsoft.Practices.ObjectBuilder;
using Microsoft.Practices.CompositeUI.SmartParts;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Public;

using Microsoft.Practices.CompositeUI.Commands;
using Pelbevio.eTax.Infrastructure.Interface;
using Pelbevio.eTax.Infrastructure.Interface.Services;
using Pelbevio.eTax.Infrastructure.Interface.UIElementAction;

namespace Pelbevio.eTax.TaxManagementModule
{
    public class ApprovalRecordPresenter : Presenter<IApprovalRecordView>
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
            IWorkspaceLocatorService wLocatorService = this.WorkItem.Services.Get<IWorkspaceLocatorService>();
            IWorkspace workspace = wLocatorService.FindContainingWorkspace(this.WorkItem, this.View);
            // The SmartPartInfo takes the same string for both its title and its description.
            workspace.ApplySmartPartInfo(this.View, new SmartPartInfo(strTitle, strTitle));
        }
    }
}
