/*
 * Embeds a frmOC_LSDJCmd form in a smart-part control. The form is built from PublicModel.sxsxdm
 * and PublicModel.swsxmc during field initialisation, before the constructor body runs, so those
 * values must be set before the control is created. On load, the presenter sets the title first,
 * and then the Load handler docks the form into pnlParent.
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
    /// 逾期增值税抵扣凭证抵扣管理
    /// </summary>
    [SmartPart]
    public partial class ZZSDKPZGL_YQZZSDKPZDKGLView : UserControl, IZZSDKPZGL_YQZZSDKPZDKGLView
    {
        /// <summary>
        /// 视图中显示的窗体
        /// </summary>
        private frmOC_LSDJCmd frm = new frmOC_LSDJCmd(PublicModel.sxsxdm, PublicModel.swsxmc);
        private ZZSDKPZGL_YQZZSDKPZDKGLViewPresenter _presenter = null;

        [CreateNew]
        public ZZSDKPZGL_YQZZSDKPZDKGLViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        public ZZSDKPZGL_YQZZSDKPZDKGLView()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            // Needs the presenter injected through the Presenter setter, and runs before
            // base.OnLoad raises Load.
            _presenter.OnViewReady();
            base.OnLoad(e);
        }

        /// <summary>
        /// 控件加载时把窗体显示在面板中
        /// </summary>
        private void ZZSDKPZGL_YQZZSDKPZDKGLView_Load(object sender, EventArgs e)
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
