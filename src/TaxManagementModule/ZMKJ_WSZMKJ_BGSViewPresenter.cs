/*
 * Gives its view a fixed literal title when the view is ready, and reads no shared state.
 * ChangeTitle gets the workspace locator service from the work item, finds the workspace that
 * contains the view, and applies the title to it as a SmartPartInfo.
 */
using System.Windows.Forms;
using Microsoft.Practices.ObjectBuilder;
using Microsoft.Practices.CompositeUI.SmartParts;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Public;

using Microsoft.Practices.CompositeUI.Commands;
using Pelbevio.eTax.Infrastructure.Interface.Services;
using Pelbevio.eTax.Infrastructure.Interface.UIElementAction;
using Pelbevio.eTax.Infrastructure.Interface;

namespace Pelbevio.eTax.TaxManagementModule
{
    public class ZMKJ_WSZMKJ_BGSViewPresenter : Presenter<IZMKJ_WSZMKJ_BGSView>
    {
        public override void OnViewReady()
        {
            base.OnViewReady();
            ChangeTitle("完税证明开具（表格式）");
        }
        /// <summary>
        /// The presenter has no fields, so there is nothing to tear down when the view closes.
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
