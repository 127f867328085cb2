/*
 * Presenter for one declaration view: when the view reports it is ready, it retitles the workspace
 * holding the view with a fixed string; it keeps no state and does nothing on close.
 */
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.Commands;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.SmartParts;
using Pelbevio.eTax.TaxService.Forms;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Infrastructure.Interface;
using Pelbevio.eTax.Infrastructure.Interface.Services;

namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    ///  Presenter类
    /// </summary>
    public class TS_FSSRViewPresenter : Presenter<ITS_FSSRView>
    {

        /// <summary>
        /// 当UI加载完成时，调用该方法
        /// </summary>
        public override void OnViewReady()
        {
            base.OnViewReady();
            // The title is applied to whatever workspace currently contains the view, so the view
            // must already be shown.
            ChangeTitle("非税收入通用申报");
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
            // The locator comes from WorkItem.Services, so it must be registered there.
            IWorkspaceLocatorService wsService = WorkItem.Services.Get<IWorkspaceLocatorService>();
            IWorkspace ws = wsService.FindContainingWorkspace(WorkItem, View);
            ws.ApplySmartPartInfo(View, new SmartPartInfo(strTitle, strTitle));
        }

    }
}
