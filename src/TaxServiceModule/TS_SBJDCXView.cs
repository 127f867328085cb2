/*
 * Shows a frmTS_SBJHCX form in a fill-docked scrolling panel as a smart part. OnLoad first lets
 * the presenter set the workspace title. Then base.OnLoad raises Load, and the handler wired in
 * InitializeComponent embeds the form in pnlParent.
 */
using System;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.Forms;

namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    /// 局端社保计划查询：在面板中承载 frmTS_SBJHCX
    /// </summary>
    [SmartPart]
    public partial class TS_SBJDCXView : UserControl, ITS_SBJDCXView
    {
        public TS_SBJDCXView()
        {
            InitializeComponent();
        }

        private frmTS_SBJHCX frm = new frmTS_SBJHCX();

        protected override void OnLoad(EventArgs e)
        {
            // The presenter must already be injected through the Presenter setter, or this line
            // throws a NullReferenceException.
            _presenter.OnViewReady();
            base.OnLoad(e);
        }

        private void TS_SBJDCXView_Load(object sender, EventArgs e)
        {
            ShowForm.ShowInPanel(pnlParent, frm);
        }

        private TS_SBJDCXViewPresenter _presenter = null;
        [CreateNew]
        public TS_SBJDCXViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }
    }
}
