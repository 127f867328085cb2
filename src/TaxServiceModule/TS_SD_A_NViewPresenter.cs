/*
 * Sets the 所得税-年报(A类) title on its view once the view is ready, which is all the matching view
 * shows. ChangeTitle resolves the workspace locator from the WorkItem's services and finds the
 * workspace containing View. It then applies a SmartPartInfo that uses the text for both title and
 * description.
 */
using Microsoft.Practices.CompositeUI.SmartParts;
using Pelbevio.eTax.Infrastructure.Interface;
using Pelbevio.eTax.Infrastructure.Interface.Services;

namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    /// 所得税-年报(A类)
    /// </summary>
    public class TS_SD_A_NViewPresenter : Presenter<ITS_SD_A_NView>
    {
        public override void OnViewReady()
        {
            base.OnViewReady();
            ChangeTitle("所得税-年报(A类)");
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
            ws.ApplySmartPartInfo(View, new SmartPartInfo(strTitle, strTitle));
        }
    }
}
