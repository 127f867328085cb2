/*
 * Embeds a frmTS_SBJHCX instance in pnlParent as the 本月社保计划查询 smart part. The form is created
 * along with the view, and the presenter arrives through the [CreateNew] setter. OnLoad runs the
 * presenter's title step before the Load event shows the form.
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
    /// 本月社保计划查询：在面板中承载 frmTS_SBJHCX
    /// </summary>
    [SmartPart]
    public partial class TS_SBJHCXView : UserControl, ITS_SBJHCXView
    {
        public TS_SBJHCXView()
        {
            InitializeComponent();
        }

        private frmTS_SBJHCX frm = new frmTS_SBJHCX();

        protected override void OnLoad(EventArgs e)
        {
            _presenter.OnViewReady();
            base.OnLoad(e);
        }

        private void TS_SBJHCXView_Load(object sender, EventArgs e)
        {
            ShowForm.ShowInPanel(pnlParent, frm);
        }

        private TS_SBJHCXViewPresenter _presenter = null;
        [CreateNew]
        public TS_SBJHCXViewPresenter Presenter
        {
            set
            {
                // Setting View links the presenter back to this control so ChangeTitle can find
                // its workspace; Dispose in the designer file disposes this presenter.
                _presenter = value;
                _presenter.View = this;
            }
        }
    }
}
