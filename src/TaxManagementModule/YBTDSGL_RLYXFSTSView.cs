/*
 * Hosts a frmOC_LSDJCmd form, built from PublicModel.sxsxdm and swsxmc, inside a fill-docked,
 * scrolling panel as a CAB smart part. When the control loads, the presenter's OnViewReady
 * retitles the workspace first. Then base.OnLoad raises Load, and the handler embeds the form in
 * pnlParent. Disposing the control also disposes the presenter.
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
    /// 石脑油、燃料油消费税应退税额计算表
    /// </summary>
    [SmartPart]
    public partial class YBTDSGL_RLYXFSTSView : UserControl, IYBTDSGL_RLYXFSTSView
    {
        /// <summary>
        /// 视图中显示的窗体
        /// </summary>
        private frmOC_LSDJCmd frm = new frmOC_LSDJCmd(PublicModel.sxsxdm, PublicModel.swsxmc);
        /// <summary>
        /// Null until ObjectBuilder calls the Presenter setter.
        /// </summary>
        private YBTDSGL_RLYXFSTSViewPresenter _presenter = null;

        /// <summary>
        /// Each view gets a newly built presenter injected through this setter.
        /// </summary>
        [CreateNew]
        public YBTDSGL_RLYXFSTSViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                // Back-reference the presenter uses to find the workspace that holds this control.
                _presenter.View = this;
            }
        }

        public YBTDSGL_RLYXFSTSView()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            // Must run after injection and before base.OnLoad, so the caption is set before the
            // form appears.
            _presenter.OnViewReady();
            base.OnLoad(e);
        }

        /// <summary>
        /// 控件加载时把窗体显示在面板中
        /// </summary>
        private void YBTDSGL_RLYXFSTSView_Load(object sender, EventArgs e)
        {
            ShowForm.ShowInPanel(this.pnlParent, frm);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Only with disposing true: the presenter, then components, then the base control
                // are released.
                if (_presenter != null)
                    _presenter.Dispose();
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
