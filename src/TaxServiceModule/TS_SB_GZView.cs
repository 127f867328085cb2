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
    /// 城建、附加更正申报：在面板中承载 frmTS_SB_GZ
    /// </summary>
    [SmartPart]
    public partial class TS_SB_GZView : UserControl, ITS_SB_GZView, IFormState
    {
        public TS_SB_GZView()
        {
            InitializeComponent();
        }

        private frmTS_SB_GZ frm = new frmTS_SB_GZ();

        protected override void OnLoad(EventArgs e)
        {
            _presenter.OnViewReady();
            base.OnLoad(e);
        }

        /// <summary>
        /// 申报状态改变时刷新窗体
        /// </summary>
        [EventSubscription("topic://TS/DeclareChange", ThreadOption.UserInterface)]
        public void Started(object sender, DataEventArgs<string> e)
        {
            // Any publication on the topic triggers a refresh; the payload is not read.
            if (frm != null)
                frm.UpdateSBState();
        }

        private void TS_SB_GZView_Load(object sender, EventArgs e)
        {
            ShowForm.ShowInPanel(pnlParent, frm);
        }

        private TS_SB_GZViewPresenter _presenter = null;
        [CreateNew]
        public TS_SB_GZViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        /// <summary>
        /// Returns the hosted form's editing state unchanged, so the view counts as editing exactly
        /// when frm does.
        /// </summary>
        public bool IsEditing()
        { return frm.IsEditing(); }
    }
}
