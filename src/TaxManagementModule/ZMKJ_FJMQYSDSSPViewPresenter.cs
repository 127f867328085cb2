/*
 * Sets the view's title from PublicModel.swsxmc once the view is ready, so the title follows that
 * value as it stands when OnViewReady runs. ChangeTitle uses the work item's workspace locator
 * service to find the workspace holding the view, then applies a new SmartPartInfo to it.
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
    public class ZMKJ_FJMQYSDSSPViewPresenter : Presenter<IAnnualReturnApprovalView>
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
            // The title and the description of the SmartPartInfo are both set to strTitle.
            workspace.ApplySmartPartInfo(this.View, new SmartPartInfo(strTitle, strTitle));
        }
    }
}
