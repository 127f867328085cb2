/*
 * Sets the title of its view to 局端社保计划查询 once the view is ready. It asks the workspace locator
 * service which workspace holds the view and applies a SmartPartInfo there.
 */
using Microsoft.Practices.CompositeUI.SmartParts;
using Pelbevio.eTax.Infrastructure.Interface;
using Pelbevio.eTax.Infrastructure.Interface.Services;

namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    /// 局端社保计划查询
    /// </summary>
    public class TS_SBJDCXViewPresenter : Presenter<ITS_SBJDCXView>
    {
        public override void OnViewReady()
        {
            base.OnViewReady();
            ChangeTitle("局端社保计划查询");
        }

        public override void OnCloseView()
        {
        }

        /// <summary>
        /// 修改标题
        /// </summary>
        internal void ChangeTitle(string strTitle)
        {
            IWorkspaceLocatorService wsService = WorkItem.Services.Get<IWorkspaceLocatorService>();
            IWorkspace ws = wsService.FindContainingWorkspace(WorkItem, View);
            // The same string is used as both the title and the description of the SmartPartInfo.
            ws.ApplySmartPartInfo(View, new SmartPartInfo(strTitle, strTitle));
        }
    }
}
