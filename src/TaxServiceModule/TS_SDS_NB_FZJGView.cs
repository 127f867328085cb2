using System;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.CompositeUI.Utility;
using Microsoft.Practices.ObjectBuilder;
using Microsoft.Practices.CompositeUI.EventBroker;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.Forms;

namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    /// 所得税-分支机构年度：在面板中承载 frmTS_SDS_NB_FZJG
    /// </summary>
    [SmartPart]
    public partial class TS_SDS_NB_FZJGView : UserControl, ITS_SDS_NB_FZJGView, IFormState
    {
        public TS_SDS_NB_FZJGView()
        {
            InitializeComponent();
        }

        private frmTS_SDS_NB_FZJG frm = new frmTS_SDS_NB_FZJG();

        protected override void OnLoad(EventArgs e)
        {
            // This must come before base.OnLoad, which raises Load, and the presenter must already
            // be set through the Presenter setter.
            _presenter.OnViewReady();
            base.OnLoad(e);
        }

        /// <summary>
        /// 申报状态改变时刷新窗体
        /// </summary>
        [EventSubscription("topic://TS/DeclareChange", ThreadOption.UserInterface)]
        public void Started(object sender, DataEventArgs<string> e)
        {
            if (frm != null)
                frm.UpdateSBState();
        }

        private void TS_SDS_NB_FZJGView_Load(object sender, EventArgs e)
        {
            ShowForm.ShowInPanel(pnlParent, frm);
        }

        private TS_SDS_NB_FZJGViewPresenter _presenter = null;
        [CreateNew]
        public TS_SDS_NB_FZJGViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        /// <summary>
        /// Pure delegation: the view counts as editing exactly when the hosted form says so.
        /// </summary>
        public bool IsEditing()
        { return frm.IsEditing(); }
    }
}
