/*
 * Gives the ITS_SB_ZFView its caption once the view is ready. After the base OnViewReady runs,
 * ChangeTitle takes IWorkspaceLocatorService from the work item's services and asks it which
 * workspace contains View. It then applies the caption there as both the title and the description
 * of a new SmartPartInfo.
 */
using Microsoft.Practices.CompositeUI;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Infrastructure.Interface;

using Pelbevio.eTax.Infrastructure.Interface.Services;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;
using Microsoft.Practices.CompositeUI.SmartParts;
using Pelbevio.eTax.Common.Public;

namespace Pelbevio.eTax.TaxServiceModule
{
    public class TS_SB_ZFViewPresenter : Presenter<ITS_SB_ZFView>
    {
        #region ViewReady 和 CloseView


        public override void OnViewReady()
        {

            base.OnViewReady();

            ChangeTitle("申报作废");
        }

        public override void OnCloseView()
        {
        }

        #endregion
        #region 窗体创建时初始化
        /// <summary>
        /// 改变窗体标题
        /// </summary>
        /// <param name="strTitle"></param>
        internal void ChangeTitle(string strTitle)
        {
            IWorkspaceLocatorService wls = this.WorkItem.Services.Get<IWorkspaceLocatorService>();
            IWorkspace workspace = wls.FindContainingWorkspace(WorkItem, View);
            // Passing strTitle twice makes the title and the description identical.
            workspace.ApplySmartPartInfo(View, new SmartPartInfo(strTitle, strTitle));
        }

        #endregion
    }
}
