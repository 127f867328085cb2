/*
 * When its view is ready, this presenter renames the view with whatever PublicModel.swsxmc holds
 * at that moment. ChangeTitle takes the workspace locator service from the work item, asks it for
 * the workspace that contains the view, and applies the title there as a SmartPartInfo.
 */
using System.Windows.Forms;

using Microsoft.Practices.ObjectBuilder;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.CompositeUI.Commands;

using Pelbevio.eTax.Infrastructure.Interface;
using Pelbevio.eTax.Infrastructure.Interface.Services;
using Pelbevio.eTax.Infrastructure.Interface.UIElementAction;

using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Utility;

namespace Pelbevio.eTax.TaxManagementModule
{
    public class WYCX_NSRXYZTCXViewPresenter : Presenter<IWYCX_NSRXYZTCXView>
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
            // strTitle is passed as both the title and the description.
            workspace.ApplySmartPartInfo(this.View, new SmartPartInfo(strTitle, strTitle));
        }
    }
}
