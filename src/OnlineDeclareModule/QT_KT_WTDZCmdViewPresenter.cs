/*
 * Presenter that retitles the workspace holding its view when the view is ready. It gets the
 * workspace locator from the WorkItem's services, finds the workspace containing the view, and
 * applies SmartPartInfo there.
 */
using Pelbevio.eTax.Infrastructure.Interface;
using Pelbevio.eTax.Common.Interface;
using Microsoft.Practices.CompositeUI.SmartParts;
using Pelbevio.eTax.Infrastructure.Interface.Services;

namespace Pelbevio.eTax.OnlineDeclareModule
{
    public class QT_KT_WTDZCmdViewPresenter : Presenter<IQT_KT_WTDZCmdView>
    {
        /// <summary>
        /// ViewReady 触发方法
        /// </summary>
        public override void OnViewReady()
        {
            // The base handling runs first, and then the title is set.
            base.OnViewReady();
            ChangeTitle("委托代征");
        }
        public override void OnCloseView()
        {

        }
        /// <summary>
        /// 修改头信息
        /// </summary>
        internal void ChangeTitle(string strTitle)
        {
            // Find the workspace where are we living
            IWorkspaceLocatorService _workspaceLocator = WorkItem.Services.Get<IWorkspaceLocatorService>();
            // WorkItem is used without a null check, and View must already be shown in a workspace
            // that the locator can find.
            IWorkspace currentWorkspace = _workspaceLocator.FindContainingWorkspace(WorkItem, View);

            // Change the SmartPartInfo property
            currentWorkspace.ApplySmartPartInfo(View, new SmartPartInfo(strTitle, strTitle));
        }
    }
}
