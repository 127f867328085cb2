/*
 * When the view becomes ready, sets the title of its containing workspace to PublicModel.swsxmc.
 * That is the module-wide value at load time, which can differ from the value the view's form was
 * built with.
 */
using Pelbevio.eTax.Infrastructure.Interface;
using Microsoft.Practices.CompositeUI.SmartParts;
using Pelbevio.eTax.Infrastructure.Interface.Services;

namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 采取实际利润额预缴以外的其他企业所得税预缴方式的核定
    /// </summary>
    public class OverseasIncomeFilingViewPresenter : Presenter<IOverseasIncomeFilingView>
    {
        public override void OnViewReady()
        {
            base.OnViewReady();
            ChangeTitle(PublicModel.swsxmc);
        }

        public override void OnCloseView()
        {
        }

        /// <summary>
        /// 修改视图所在工作区的标题
        /// </summary>
        internal void ChangeTitle(string strTitle)
        {
            // The presenter's WorkItem and View must both be set, because the lookup uses them on
            // every call.
            IWorkspaceLocatorService workspaceLocator = WorkItem.Services.Get<IWorkspaceLocatorService>();
            IWorkspace workspace = workspaceLocator.FindContainingWorkspace(WorkItem, View);
            // strTitle is applied as both the title and the description of the smart part.
            workspace.ApplySmartPartInfo(View, new SmartPartInfo(strTitle, strTitle));
        }
    }
}
