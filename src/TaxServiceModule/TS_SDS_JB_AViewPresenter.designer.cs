namespace Pelbevio.eTax.TaxServiceModule
{
    using Pelbevio.eTax.Infrastructure.Interface;
    using Pelbevio.eTax.Infrastructure.Interface.Services;
    using Pelbevio.eTax.TaxService.Forms;
    using Microsoft.Practices.CompositeUI.SmartParts;
    using Microsoft.Practices.ObjectBuilder;
    using System.Windows.Forms;

    public class TS_SDS_JB_AViewPresenter : Presenter<ITS_SDS_JB_AView>
    {
        public override void OnViewReady()
        {
            base.OnViewReady();
            this.ChangeTitle("所得税-季报(A类)");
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
