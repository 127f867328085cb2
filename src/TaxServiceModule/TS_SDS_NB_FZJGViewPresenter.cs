/*
 * Captions the ITS_SDS_NB_FZJGView when it reports ready. The base OnViewReady runs first, then
 * ChangeTitle locates the containing workspace and applies a SmartPartInfo built from one fixed
 * string used for both title and description.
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
    public class TS_SDS_NB_FZJGViewPresenter : Presenter<ITS_SDS_NB_FZJGView>
    {
        #region ViewReady 和 CloseView


        public override void OnViewReady()
        {

            base.OnViewReady();

            ChangeTitle("所得税-分支机构年度");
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
            // ChangeTitle needs IWorkspaceLocatorService to be reachable from this WorkItem's
            // Services, and the view to already be in a workspace, since both lookup results are
            // used without checks.
            IWorkspaceLocatorService wls = this.WorkItem.Services.Get<IWorkspaceLocatorService>();
            IWorkspace workspace = wls.FindContainingWorkspace(WorkItem, View);
            workspace.ApplySmartPartInfo(View, new SmartPartInfo(strTitle, strTitle));
        }

        #endregion
    }
}
