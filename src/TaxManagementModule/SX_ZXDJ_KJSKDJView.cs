/*
 * Shows the withholding tax registration cancellation form inside a smart-part user control. The
 * injected presenter is linked back through the Presenter setter. On load, the presenter sets the
 * workspace title, and then the form is placed into pnlParent. Disposing the control also disposes
 * the presenter and the designer components.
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
    /// 注销扣缴税款登记
    /// </summary>
    [SmartPart]
    public partial class SX_ZXDJ_KJSKDJView : UserControl, ISX_ZXDJ_KJSKDJView
    {
        /// <summary>
        /// 视图中显示的窗体
        /// </summary>
        private frmSX_ZXDJ_KJSKDJ frm = new frmSX_ZXDJ_KJSKDJ();
        private SX_ZXDJ_KJSKDJViewPresenter _presenter = null;

        /// <summary>
        /// The object builder sets this to a new presenter. Assigning View lets the presenter find
        /// the workspace that holds this control.
        /// </summary>
        [CreateNew]
        public SX_ZXDJ_KJSKDJViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        public SX_ZXDJ_KJSKDJView()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            // This runs before base.OnLoad raises Load, so the title is applied before any Load
            // handler embeds the form.
            _presenter.OnViewReady();
            base.OnLoad(e);
        }

        /// <summary>
        /// 控件加载时把窗体显示在面板中
        /// </summary>
        private void SX_ZXDJ_KJSKDJView_Load(object sender, EventArgs e)
        {
            ShowForm.ShowInPanel(this.pnlParent, frm);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_presenter != null)
                    _presenter.Dispose();
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
