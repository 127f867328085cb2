/*
 * Hosts a single frmSX_YQSBSQ form in a docked, scrolling white panel as a smart part and leaves
 * the workspace title to a presenter. The presenter comes in through the Presenter setter, which
 * points it back at this view. Loading runs the presenter first and then embeds the form. Disposal
 * releases the presenter together with the designer components.
 */
using System;
using System.Windows.Forms;
using Microsoft.Practices.ObjectBuilder;
using Microsoft.Practices.CompositeUI.SmartParts;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxManagement.Forms;

namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 延期申报申请
    /// </summary>
    [SmartPart]
    public partial class OverdueDeclarationRequestView : UserControl, IOverdueDeclarationRequestView
    {
        /// <summary>
        /// 视图中显示的窗体
        /// </summary>
        private frmSX_YQSBSQ frm = new frmSX_YQSBSQ();
        private OverdueDeclarationRequestViewPresenter _presenter = null;

        /// <summary>
        /// ObjectBuilder builds a new presenter for each view and hands it over here. The property
        /// has no getter.
        /// </summary>
        [CreateNew]
        public OverdueDeclarationRequestViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        public OverdueDeclarationRequestView()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            // The presenter must already be assigned, because _presenter is used with no null
            // check. Calling it before base.OnLoad, which raises Load, sets the title before the
            // form is embedded.
            _presenter.OnViewReady();
            base.OnLoad(e);
        }

        /// <summary>
        /// 控件加载时把窗体显示在面板中
        /// </summary>
        private void OverdueDeclarationRequestView_Load(object sender, EventArgs e)
        {
            ShowForm.ShowInPanel(this.pnlParent, frm);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The presenter and components are released only on explicit disposal, not on the
                // finalizer path.
                if (_presenter != null)
                    _presenter.Dispose();
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
