/*
 * Presenter that, once its view is ready, sets the title of the workspace entry holding that view
 * to a fixed text. Closing the view does nothing.
 */
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.Commands;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.UIElements;
using Microsoft.Practices.CompositeUI.SmartParts;

using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.Forms;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.Infrastructure.Interface.Services;
using Pelbevio.eTax.Infrastructure.Interface;

namespace Pelbevio.eTax.OnlineDeclareModule {
    public class OD_CXCKLXSDViewPresenter : Presenter<IOD_CXCKLXSDView> {
        public override void OnViewReady() {
            base.OnViewReady();
            ChangeTitle("储蓄存款利息所得");
        }
 
        public override void OnCloseView() {

        }

        /// <summary>
        /// 更改窗体标题
        /// </summary>
        internal void ChangeTitle(string strTitle) {
            // Gets the workspace locator, finds the workspace that holds this view, and applies a
            // SmartPartInfo that uses the text as both title and description. The view must
            // already be shown in a workspace, since neither lookup is checked for null.
            IWorkspaceLocatorService workspaceLocatorService = this.WorkItem.Services.Get<IWorkspaceLocatorService>();
            IWorkspace workspace = workspaceLocatorService.FindContainingWorkspace(this.WorkItem, this.View);
            SmartPartInfo spi = new SmartPartInfo(strTitle, strTitle);
            workspace.ApplySmartPartInfo(View, spi);
        }
    }
}
