/*
 * Gives its view the fixed title passed in OnViewReady. SX_FPJXView calls OnViewReady from its
 * OnLoad, after the Presenter setter has linked this presenter to the view. ChangeTitle uses the
 * work item's locator service to find the workspace that hosts the view and applies the title
 * there.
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
    public class SX_FPJXViewPresenter : Presenter<ISX_FPJXView>
    {
        public override void OnViewReady()
        {
            base.OnViewReady();
            ChangeTitle("发票缴销");
        }
        /// <summary>
        /// The presenter has no fields of its own, so closing the view leaves nothing to release.
        /// </summary>
        public override void OnCloseView()
        {
        }

        internal void ChangeTitle(string strTitle)
        {
            IWorkspaceLocatorService wLocatorService = this.WorkItem.Services.Get<IWorkspaceLocatorService>();
            IWorkspace workspace = wLocatorService.FindContainingWorkspace(this.WorkItem, this.View);
            workspace.ApplySmartPartInfo(this.View, new SmartPartInfo(strTitle, strTitle));
        }
    }
}
