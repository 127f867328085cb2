namespace Pelbevio.eTax.TaxServiceModule
{
    using Pelbevio.eTax.Infrastructure.Interface;
    using Pelbevio.eTax.Infrastructure.Interface.Services;
    using Pelbevio.eTax.TaxService.Forms;
    using Microsoft.Practices.CompositeUI.SmartParts;
    using Microsoft.Practices.ObjectBuilder;
    using System.Windows.Forms;

    public class TS_CW_SYDWKJZD_CHViewPresenter : Presenter<ITS_CW_SYDWKJZD_CHView>
    {
        public override void OnViewReady()
        {
            base.OnViewReady();
            this.ChangeTitle("财务报表-测绘事业单位");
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
