/*
 * Places a frmOC_LSDJCmd form into pnlParent, built from PublicModel.sxsxdm and
 * PublicModel.swsxmc. The injected presenter is linked back through the Presenter setter. On load,
 * the presenter titles the workspace with PublicModel.swsxmc, and then the Load handler shows the
 * form. Disposing the control also releases the presenter and the designer components.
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
    /// 证件遗失、损毁管理和证件增补发
    /// </summary>
    [SmartPart]
    public partial class ShareholderRefundView : UserControl, IShareholderRefundView
    {
        /// <summary>
        /// 视图中显示的窗体
        /// </summary>
        private frmOC_LSDJCmd frm = new frmOC_LSDJCmd(PublicModel.sxsxdm, PublicModel.swsxmc);
        private ShareholderRefundViewPresenter _presenter = null;

        [CreateNew]
        public ShareholderRefundViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        /// <summary>
        /// Field initializers run before this constructor, so frm keeps the PublicModel values from
        /// when the view is created. The title is read later, at load time.
        /// </summary>
        public ShareholderRefundView()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            // This runs before base.OnLoad raises Load, so the title is set before the Load
            // handler calls ShowInPanel.
            _presenter.OnViewReady();
            base.OnLoad(e);
        }

        /// <summary>
        /// 控件加载时把窗体显示在面板中
        /// </summary>
        private void ShareholderRefundView_Load(object sender, EventArgs e)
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
