/*
 * Embeds one frmTS_CW_QYKJZD_MH form in a fill-docked, scrolling panel and exposes it as a smart
 * part. The framework injects a new presenter through the Presenter setter. OnLoad lets the
 * presenter run OnViewReady before base.OnLoad raises Load, and the Load handler then places the
 * form in the panel. DeclareChange events refresh the form, and IsEditing forwards to it.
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
    public partial class TS_CW_QYKJZD_MHView : UserControl, ITS_CW_QYKJZD_MHView, IFormState
    {
        frmTS_CW_QYKJZD_MH frm = new frmTS_CW_QYKJZD_MH();
        private TS_CW_QYKJZD_MHViewPresenter _presenter = null;
        /// <summary>
        /// CreateNew makes ObjectBuilder build a fresh presenter for each view and pass it here,
        /// and the setter links the presenter back to this view. OnLoad dereferences _presenter, so
        /// a view built without this injection fails there.
        /// </summary>
        [CreateNew]
        public TS_CW_QYKJZD_MHViewPresenter Presenter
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
        public TS_CW_QYKJZD_MHView()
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
        private void TS_CW_QYKJZD_MHView_Load(object sender, EventArgs e)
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
