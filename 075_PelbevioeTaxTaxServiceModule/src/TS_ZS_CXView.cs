using System;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.Forms;

namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    /// 征收信息查询：在面板中承载 frmTS_ZS_CX
    /// </summary>
    [SmartPart]
    public partial class TS_ZS_CXView : UserControl, ITS_ZS_CXView
    {
        public TS_ZS_CXView()
        {
            InitializeComponent();
        }

        private frmTS_ZS_CX frm = new frmTS_ZS_CX();

        protected override void OnLoad(EventArgs e)
        {
            _presenter.OnViewReady();
            base.OnLoad(e);
        }

        private void TS_ZS_CXView_Load(object sender, EventArgs e)
        {
            ShowForm.ShowInPanel(pnlParent, frm);
        }

        private TS_ZS_CXViewPresenter _presenter = null;
        [CreateNew]
        public TS_ZS_CXViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }
    }
}
