/*
 * Titles the TS_HBS_BView smart part once it is ready: OnViewReady hands a fixed caption to
 * ChangeTitle, which asks the WorkItem's workspace locator for the workspace holding View and
 * applies the caption there.
 */
using Microsoft.Practices.CompositeUI.SmartParts;
using Pelbevio.eTax.Infrastructure.Interface;
using Pelbevio.eTax.Infrastructure.Interface.Services;

namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    /// 环境保护税纳税申报表(B类)
    /// </summary>
    public class TS_HBS_BViewPresenter : Presenter<ITS_HBS_BView>
    {
        public override void OnViewReady()
        {
            base.OnViewReady();
            ChangeTitle("环境保护税纳税申报表(B类)");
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
            // The caption string, including its bracketed class letter, serves as both the title
            // and the description of the SmartPartInfo.
            ws.ApplySmartPartInfo(View, new SmartPartInfo(strTitle, strTitle));
        }
    }
}
