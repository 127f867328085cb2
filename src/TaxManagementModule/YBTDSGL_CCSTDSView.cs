/*
 * Embeds a frmOC_LSDJCmd form, built from PublicModel.sxsxdm and swsxmc, in a fill-docked,
 * scrolling panel as a CAB smart part. Loading runs the presenter's OnViewReady and then
 * base.OnLoad, whose Load event makes the handler show the form in pnlParent. Disposing the
 * control disposes the presenter.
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
    /// 车船税退抵税
    /// </summary>
    [SmartPart]
    public partial class YBTDSGL_CCSTDSView : UserControl, IYBTDSGL_CCSTDSView
    {
        /// <summary>
        /// 视图中显示的窗体
        /// </summary>
        private frmOC_LSDJCmd frm = new frmOC_LSDJCmd(PublicModel.sxsxdm, PublicModel.swsxmc);
        /// <summary>
        /// Assigned only by the Presenter setter.
        /// </summary>
        private YBTDSGL_CCSTDSViewPresenter _presenter = null;

        /// <summary>
        /// ObjectBuilder creates a new presenter for this view and injects it here.
        /// </summary>
        [CreateNew]
        public YBTDSGL_CCSTDSViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                // Gives the presenter its View for the workspace lookup in ChangeTitle.
                _presenter.View = this;
            }
        }

        public YBTDSGL_CCSTDSView()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            // The injected presenter must exist by now. Retitling happens before the Load handler
            // embeds the form.
            _presenter.OnViewReady();
            base.OnLoad(e);
        }

        /// <summary>
        /// 控件加载时把窗体显示在面板中
        /// </summary>
        private void YBTDSGL_CCSTDSView_Load(object sender, EventArgs e)
        {
            ShowForm.ShowInPanel(this.pnlParent, frm);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // On explicit disposal, the presenter goes first, then components, then the base
                // control.
                if (_presenter != null)
                    _presenter.Dispose();
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
