/*
 * Presenter for the change-taxpayer view. When the view is ready it sets the view's title. A
 * static helper disposes the views left in the right and left workspaces so they are rebuilt for
 * the new company.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Pelbevio.eTax.Infrastructure.Interface;
using Pelbevio.eTax.Infrastructure.Interface.Constants;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.SmartParts;
using Pelbevio.eTax.Infrastructure.Interface.Services;

namespace Pelbevio.eTax.TaxAgentModule
{
    /// <summary>
    /// 切换纳税人
    /// </summary>
    public class TAChangeNSRViewPresenter : Presenter<ITAChangeNSRView>
    {
        /// <summary>
        /// ViewReady 触发方法
        /// </summary>
        public override void OnViewReady()
        {
            base.OnViewReady();
            ChangeTitle("切换纳税人");
        }
        public override void OnCloseView()
        {

        }
        /// <summary>
        /// 关闭工作区中除 keep 以外的其他视图（左侧只留本模块的导航树），再打开时按当前企业重建（切换纳税人、企业管理的添加）
        /// </summary>
        internal static void CloseOtherViews(WorkItem workItem, object keep)
        {
            // Both the right and left workspaces are swept. The kept view and the navigation tree
            // survive.
            foreach (string name in new string[] { WorkspaceNames.RightWorkspace, WorkspaceNames.LeftWorkspace })
            {
                IWorkspace workspace = workItem.Workspaces[name];
                // The smart parts are copied into a list first, so the loop does not enumerate a
                // collection that disposing may change.
                foreach (object smartPart in new List<object>(workspace.SmartParts))
                {
                    // Every other part is cast to Control and disposed.
                    if (!object.Equals(smartPart, keep) && !(smartPart is TABootTreeView))
                    {
                        ((Control)smartPart).Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// 修改头信息
        /// </summary>
        internal void ChangeTitle(string strTitle)
        {
            IWorkspaceLocatorService _workspaceLocator = WorkItem.Services.Get<IWorkspaceLocatorService>();
            IWorkspace currentWorkspace = _workspaceLocator.FindContainingWorkspace(WorkItem, View);
            currentWorkspace.ApplySmartPartInfo(View, new SmartPartInfo(strTitle, strTitle));
        }
    }
}
