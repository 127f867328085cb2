/*
 * Presenter for the history query view: when the view is ready, it sets a fixed workspace title,
 * and it does nothing on close.
 */
namespace Pelbevio.eTax.OnlineDeclareModule
{
    using Pelbevio.eTax.Infrastructure.Interface;
    using Pelbevio.eTax.Infrastructure.Interface.Services;
    using Microsoft.Practices.CompositeUI;
    using Microsoft.Practices.CompositeUI.SmartParts;

    public class OD_WQ_WQSJCXViewPresenter : Presenter<IOD_WQ_WQSJCXView>
    {
        /// <summary>
        /// Sets the workspace title of this view, using the same string as both title and
        /// description.
        /// </summary>
        internal void ChangeTitle(string strTitle)
        {
            // Needs WorkItem and View, which are both set once the builder has injected this
            // presenter into the view.
            IWorkspaceLocatorService service = base.WorkItem.Services.Get<IWorkspaceLocatorService>();
            // The view must already be inside a workspace of this WorkItem for this lookup to find
            // it.
            IWorkspace workspace = service.FindContainingWorkspace(base.WorkItem, base.View);
            workspace.ApplySmartPartInfo(base.View, new SmartPartInfo(strTitle, strTitle));
        }

        /// <summary>
        /// No cleanup here; the view disposes this presenter in its Dispose.
        /// </summary>
        public override void OnCloseView()
        {
        }

        public override void OnViewReady()
        {
            base.OnViewReady();
            // Set after the base step, with the same text as title and description.
            this.ChangeTitle("历史数据查询");
        }
    }
}
