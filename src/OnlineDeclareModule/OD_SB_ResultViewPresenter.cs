/*
 * Presenter for the declaration record query view: once the view is ready, it locates the
 * workspace holding the view through the WorkItem and applies SmartPartInfo with a fixed title.
 */
using System;
using Pelbevio.eTax.Infrastructure.Interface;
using Microsoft.Practices.CompositeUI.SmartParts;
using Pelbevio.eTax.Infrastructure.Interface.Services;

namespace Pelbevio.eTax.OnlineDeclareModule
{
    public class OD_SB_ResultViewPresenter : Presenter<IOD_SB_ResultView>
    {
        /// <summary>
        /// ViewReady 触发方法
        /// </summary>
        public override void OnViewReady()
        {
            base.OnViewReady();
            // The trimmed literal becomes both the title and the description passed on by
            // ChangeTitle.
            ChangeTitle("申报记录查询".Trim());
        }
        public override void OnCloseView()
        {

        }
        /// <summary>
        /// 修改头信息
        /// </summary>
        internal void ChangeTitle(string strTitle)
        {
            // Find the workspace where are we living
            IWorkspaceLocatorService _workspaceLocator = WorkItem.Services.Get<IWorkspaceLocatorService>();
            // WorkItem is read without a null check, so it must be set before OnViewReady.
            IWorkspace currentWorkspace = _workspaceLocator.FindContainingWorkspace(WorkItem, View);

            // Change the SmartPartInfo property
            currentWorkspace.ApplySmartPartInfo(View, new SmartPartInfo(strTitle, strTitle));
        }
    }
}
