namespace Pelbevio.eTax.TaxServiceModule
{
    using Pelbevio.eTax.Infrastructure.Interface;
    using Pelbevio.eTax.Infrastructure.Interface.Services;
    using Pelbevio.eTax.TaxService.Forms;
    using Microsoft.Practices.CompositeUI.SmartParts;
    using Microsoft.Practices.ObjectBuilder;
    using System.Windows.Forms;

    public class TS_WTDZViewPresenter : Presenter<ITS_WTDZView>
    {
        public override void OnViewReady()
        {
            base.OnViewReady();
            this.ChangeTitle("委托代征");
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
