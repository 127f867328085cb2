/*
 * Presenter whose only work is titling the view's containing workspace when the view signals it is
 * ready; the close hook is left empty.
 */
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.Commands;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.SmartParts;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.Infrastructure.Interface;
using Pelbevio.eTax.Infrastructure.Interface.Services;

namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    ///  Presenter类
    /// </summary>
    public class TS_SD_B_JViewPresenter : Presenter<ITS_SD_B_JView>
    {

        /// <summary>
        /// 当UI加载完成时，调用该方法
        /// </summary>
        public override void OnViewReady()
        {
            base.OnViewReady();
            // Runs after the base hook; the view must already sit in a workspace for the lookup
            // below to find one.
            ChangeTitle("所得税-季报(B类)");
        }

        /// <summary>
        /// 当UI关闭时，调用该方法
        /// </summary>
        public override void OnCloseView()
        {
        }

        // <summary>
        ///修改标题
        /// </summary>
        /// <param name="strTitle">标题</param>
        internal void ChangeTitle(string strTitle)
        {
            // The locator service must be registered in this presenter's WorkItem.
            IWorkspaceLocatorService wsService = WorkItem.Services.Get<IWorkspaceLocatorService>();
            IWorkspace ws = wsService.FindContainingWorkspace(WorkItem, View);
            ws.ApplySmartPartInfo(View, new SmartPartInfo(strTitle, strTitle));
        }

    }
}
