namespace Pelbevio.eTax.TaxServiceModule
{
    using Pelbevio.eTax.Common.Interface;
    using Pelbevio.eTax.Common.Utility;
    using Pelbevio.eTax.Infrastructure.Interface;
    using Pelbevio.eTax.Infrastructure.Interface.Services;
    using Pelbevio.eTax.TaxService.Forms;
    using Microsoft.Practices.CompositeUI.EventBroker;
    using Microsoft.Practices.CompositeUI.SmartParts;
    using Microsoft.Practices.CompositeUI.Utility;
    using Microsoft.Practices.ObjectBuilder;
    using System.Windows.Forms;

    public class TS_ZYSViewPresenter : Presenter<ITS_ZYSView>
    {
        public override void OnViewReady()
        {
            base.OnViewReady();
            this.ChangeTitle("资源税");
        }

        public override void OnCloseView()
        {
        }

        internal void ChangeTitle(string strTitle)
        {
            IWorkspaceLocatorService service = base.WorkItem.Services.Get<IWorkspaceLocatorService>();
            IWorkspace space = service.FindContainingWorkspace(base.WorkItem, base.View);
            space.ApplySmartPartInfo(base.View, new SmartPartInfo(strTitle, strTitle));
        }
    }
}
