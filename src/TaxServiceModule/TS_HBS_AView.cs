/*
 * Shows a frmTS_HBS_SBB form inside this smart-part UserControl and keeps it in step with
 * declaration changes. The form is created with the view, and the presenter arrives through the
 * write-only Presenter property. OnLoad tells the presenter the view is ready ahead of
 * base.OnLoad, which raises Load and so triggers the handler that puts the form in pnlParent.
 * IsEditing answers IFormState from the form.
 */
using System;

using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.Utility;
using Microsoft.Practices.ObjectBuilder;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Utility;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.SmartParts;
using Pelbevio.eTax.TaxService.Forms;

namespace Pelbevio.eTax.TaxServiceModule
{
    [SmartPart]
    public partial class TS_HBS_AView : UserControl, ITS_HBS_AView, IFormState
    {
        frmTS_HBS_SBB frm = new frmTS_HBS_SBB();
        private TS_HBS_AViewPresenter _presenter = null;
        [CreateNew]
        public TS_HBS_AViewPresenter Presenter
        {
            set
            {
                this._presenter = value;
                this._presenter.View = this;
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public TS_HBS_AView()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            _presenter.OnViewReady();
            base.OnLoad(e);
        }
        /// <summary>
        /// 申报修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [EventSubscription("topic://TS/DeclareChange", ThreadOption.UserInterface)]
        public void Started(object sender, DataEventArgs<string> e)
        {
            if (frm != null)
                frm.UpdateSBState();
        }
        private void TS_HBS_AView_Load(object sender, EventArgs e)
        {
            ShowForm.ShowInPanel(pnlParent, frm);
        }

        #region IFormState 成员

        public bool IsEditing()
        {
            return frm.IsEditing();
        }

        #endregion
    }
}
