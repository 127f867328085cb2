/*
 * Presenter that labels the workspace tab holding its view with a fixed report name once the view
 * is ready. ChangeTitle asks the WorkItem's workspace locator which workspace contains the view,
 * then applies new SmartPartInfo to the view there.
 */
using Pelbevio.eTax.Infrastructure.Interface;
using Microsoft.Practices.CompositeUI.SmartParts;
using Pelbevio.eTax.Infrastructure.Interface.Services;

namespace Pelbevio.eTax.OnlineDeclareModule
{
    public class OD_CW_DBViewPresenter : Presenter<IOD_CW_DBView>
    {
        /// <summary>
        /// ViewReady 触发方法
        /// </summary>
        public override void OnViewReady()
        {
            base.OnViewReady();
            ChangeTitle("财务报表-小企业");
        }
        public override void OnCloseView()
        {

        }
        /// <summary>
        /// 修改头信息
        /// </summary>
        internal void ChangeTitle(string strTitle)
        {
            // Without a WorkItem there is no service to query, so the title is left unchanged.
            if (WorkItem == null)
            {
                return;
            }
            // Find the workspace where are we living
            IWorkspaceLocatorService _workspaceLocator = WorkItem.Services.Get<IWorkspaceLocatorService>();
            IWorkspace currentWorkspace = _workspaceLocator.FindContainingWorkspace(WorkItem, View);

            // Change the SmartPartInfo property
            currentWorkspace.ApplySmartPartInfo(View, new SmartPartInfo(strTitle, strTitle));
        }
    }
}
