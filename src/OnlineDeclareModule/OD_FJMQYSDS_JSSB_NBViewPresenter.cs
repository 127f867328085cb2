/*
 * Presenter that gives its view a fixed title when the view becomes ready, and does nothing on
 * close.
 */
namespace Pelbevio.eTax.OnlineDeclareModule
{
    using Pelbevio.eTax.Common.Utility;
    using Pelbevio.eTax.Infrastructure.Interface;
    using Pelbevio.eTax.Infrastructure.Interface.Services;
    using Microsoft.Practices.CompositeUI;
    using Microsoft.Practices.CompositeUI.SmartParts;

    public class OD_FJMQYSDS_JSSB_NBViewPresenter : Presenter<IOD_FJMQYSDS_JSSB_NBView>
    {
        public override void OnViewReady()
        {
            base.OnViewReady();
            // Runs after the base ready handling, so the title is applied to a view that is
            // already placed.
            this.ChangeTitle("非居民企业所得税（据实申报）年报");

        }

        public override void OnCloseView()
        {
        }

        /// <summary>
        /// Uses the same string as both title and description of the smart part in the containing
        /// workspace.
        /// </summary>
        internal void ChangeTitle(string strTitle)
        {
            IWorkspaceLocatorService service = base.WorkItem.Services.Get<IWorkspaceLocatorService>();
            IWorkspace workspace = service.FindContainingWorkspace(base.WorkItem, base.View);
            workspace.ApplySmartPartInfo(base.View, new SmartPartInfo(strTitle, strTitle));
        }
    }
}
