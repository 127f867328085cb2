/*
 * Hosts the cultural undertaking construction fee form inside a docked panel that scrolls. The
 * Presenter setter links the injected presenter back to this view. On load the presenter sets the
 * tab title first, and the Load handler then places the form in the panel. Declaration-state
 * broadcasts refresh the form, and IsEditing reads the form directly.
 */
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
    /// 文化事业建设费：在面板中承载 frmTS_WHSYJSF
    /// </summary>
    [SmartPart]
    public partial class TS_WHSYJSFView : UserControl, ITS_WHSYJSFView, IFormState
    {
        public TS_WHSYJSFView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The form is created when this control is constructed, so every call below acts on this
        /// one instance.
        /// </summary>
        private frmTS_WHSYJSF frm = new frmTS_WHSYJSF();

        protected override void OnLoad(EventArgs e)
        {
            // This runs before base.OnLoad, which raises Load, so the title is applied before the
            // form is inserted. The Presenter setter must already have run.
            _presenter.OnViewReady();
            base.OnLoad(e);
        }

        /// <summary>
        /// 申报状态改变时刷新窗体
        /// </summary>
        [EventSubscription("topic://TS/DeclareChange", ThreadOption.UserInterface)]
        public void Started(object sender, DataEventArgs<string> e)
        {
            // The string payload is ignored, so any message on this topic makes the form refresh
            // its state. The handler runs on the UI thread.
            if (frm != null)
                frm.UpdateSBState();
        }

        private void TS_WHSYJSFView_Load(object sender, EventArgs e)
        {
            ShowForm.ShowInPanel(pnlParent, frm);
        }

        private TS_WHSYJSFViewPresenter _presenter = null;
        [CreateNew]
        public TS_WHSYJSFViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                // The presenter needs View set so that its title logic can find the workspace that
                // holds this control.
                _presenter.View = this;
            }
        }

        public bool IsEditing()
        { return frm.IsEditing(); }
    }
}
