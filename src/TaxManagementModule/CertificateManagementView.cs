/*
 * User control with a panel that fills it and scrolls, paired with a
 * CertificateManagementViewPresenter. The presenter is injected through the setter and told the
 * view is ready during OnLoad, which sets the workspace title to the fixed text 文书证明. The
 * presenter is disposed along with the control.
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
    /// 文书证明
    /// </summary>
    [SmartPart]
    public partial class CertificateManagementView : UserControl, ICertificateManagementView
    {
        private CertificateManagementViewPresenter _presenter = null;

        /// <summary>
        /// CreateNew gives each view a new presenter; the setter sets the presenter's View so it
        /// can find the workspace that holds this control.
        /// </summary>
        [CreateNew]
        public CertificateManagementViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        public CertificateManagementView()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            _presenter.OnViewReady();
            base.OnLoad(e);
        }

        /// <summary>
        /// 控件加载时把窗体显示在面板中
        /// </summary>
        private void CertificateManagementView_Load(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // This runs only on an explicit Dispose; when disposing is false, the finalizer
                // path skips the managed members.
                if (_presenter != null)
                    _presenter.Dispose();
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
