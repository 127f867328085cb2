/*
 * Sets the title of the agency information view once the view is ready. It finds the workspace
 * that holds the view and applies new smart part info to it there.
 */
using Pelbevio.eTax.Common.Model;

using Pelbevio.eTax.Infrastructure.Interface;
using Pelbevio.eTax.Infrastructure.Interface.Services;
using Pelbevio.eTax.TaxAgent;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Utility;

namespace Pelbevio.eTax.TaxAgentModule
{
    public class TA_DL_InfoViewPresenter : Presenter<ITA_DL_InfoView>
    {
        /// <summary>Called when [view ready].</summary>
        public override void OnViewReady()
        {
            base.OnViewReady();
            this.ChangeTitle("代理机构信息");

        }

        /// <summary>
        /// Called when [close view].
        /// </summary>
        public override void OnCloseView()
        {
        }

        internal void ChangeTitle(string strTitle)
        {
            IWorkspaceLocatorService wls = WorkItem.Services.Get<IWorkspaceLocatorService>();
            Microsoft.Practices.CompositeUI.SmartParts.IWorkspace myWorkspace;
            // The workspace is found through the workspace locator service, and the same string is
            // passed as both the title and the description of the smart part info.
            myWorkspace = wls.FindContainingWorkspace(WorkItem, View);
            myWorkspace.ApplySmartPartInfo(View, new Microsoft.Practices.CompositeUI.SmartParts.SmartPartInfo(strTitle, strTitle));
        }


    }
}
