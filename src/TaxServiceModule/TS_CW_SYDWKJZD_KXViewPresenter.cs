/*
 * Sets the caption of the ITS_CW_SYDWKJZD_KXView once it is ready. OnViewReady calls the base
 * method first, then ChangeTitle finds the workspace holding the view through the work item's
 * IWorkspaceLocatorService. It applies a SmartPartInfo whose title and description are the same
 * fixed string.
 */
using Microsoft.Practices.CompositeUI;

using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Infrastructure.Interface;

using Pelbevio.eTax.Infrastructure.Interface.Services;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;
using Microsoft.Practices.CompositeUI.SmartParts;

namespace Pelbevio.eTax.TaxServiceModule
{
    public class TS_CW_SYDWKJZD_KXViewPresenter : Presenter<ITS_CW_SYDWKJZD_KXView>
    {
        #region ViewReady 和 CloseView


        public override void OnViewReady()
        {

            base.OnViewReady();

            ChangeTitle("财务报表-科学事业单位");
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
            // The search starts from this WorkItem. Its result is used directly, so the view must
            // already sit in a workspace when this runs.
            IWorkspace workspace = wls.FindContainingWorkspace(WorkItem, View);
            workspace.ApplySmartPartInfo(View, new SmartPartInfo(strTitle, strTitle));
        }

        #endregion
    }
}
