/*
 * Presenter that, on view ready, sets the containing workspace's SmartPartInfo title to a fixed
 * report-form name found via the WorkItem's services.
 */
using Pelbevio.eTax.Infrastructure.Interface;
using Microsoft.Practices.CompositeUI.SmartParts;
using Pelbevio.eTax.Infrastructure.Interface.Services;

namespace Pelbevio.eTax.OnlineDeclareModule
{
    public class OD_SD_SSKJViewPresenter : Presenter<IOD_SD_SSKJView>
    {

        public override void OnViewReady()
        {
            base.OnViewReady();
            ChangeTitle("《中华人民共和国扣缴企业所得税报告表（2015年版）》");
        }
        public override void OnCloseView()
        {

        }

        internal void ChangeTitle(string strTitle)
        {
            // Find the workspace where are we living
            IWorkspaceLocatorService _workspaceLocator = WorkItem.Services.Get<IWorkspaceLocatorService>();
            // The title string is used for both the SmartPartInfo title and its description.
            IWorkspace currentWorkspace = _workspaceLocator.FindContainingWorkspace(WorkItem, View);

            // Change the SmartPartInfo property
            currentWorkspace.ApplySmartPartInfo(View, new SmartPartInfo(strTitle, strTitle));
        }
    }
}
