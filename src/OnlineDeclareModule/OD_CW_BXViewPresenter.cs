/*
 * Presenter whose only work is to set the title of its view once the view is ready; closing the
 * view needs no cleanup.
 */
namespace Pelbevio.eTax.OnlineDeclareModule
{
    using Pelbevio.eTax.Common.Utility;
    using Pelbevio.eTax.Infrastructure.Interface;
    using Pelbevio.eTax.Infrastructure.Interface.Services;
    using Microsoft.Practices.CompositeUI;
    using Microsoft.Practices.CompositeUI.EventBroker;
    using Microsoft.Practices.CompositeUI.SmartParts;
    using Microsoft.Practices.CompositeUI.UIElements;
    using Microsoft.Practices.CompositeUI.Utility;
    using Microsoft.Practices.ObjectBuilder;

    public class OD_CW_BXViewPresenter : Presenter<IOD_CW_BXView>
    {
        public override void OnViewReady()
        {
            base.OnViewReady();
            this.ChangeTitle("财务报表-保险类");
        }

        public override void OnCloseView()
        {
        }

        /// <summary>
        /// Finds the workspace holding this view through the workspace locator service. It then
        /// applies the given text as both the title and the description of the smart part. It must
        /// run only once the view sits in a workspace.
        /// </summary>
        internal void ChangeTitle(string strTitle)
        {
            IWorkspaceLocatorService service = base.WorkItem.Services.Get<IWorkspaceLocatorService>();
            IWorkspace workspace = service.FindContainingWorkspace(base.WorkItem, base.View);
            workspace.ApplySmartPartInfo(base.View, new SmartPartInfo(strTitle, strTitle));
        }
    }
}
