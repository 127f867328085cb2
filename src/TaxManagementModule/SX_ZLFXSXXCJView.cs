/*
 * Places a frmOC_LSDJCmd form, given PublicModel.sxsxdm and swsxmc, in a docked, scrolling panel
 * of this smart-part control. The presenter is injected through the Presenter setter. On load, it
 * retitles the containing workspace, and then the Load handler embeds the form.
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
    /// 增量房销售信息采集
    /// </summary>
    [SmartPart]
    public partial class SX_ZLFXSXXCJView : UserControl, ISX_ZLFXSXXCJView
    {
        /// <summary>
        /// 视图中显示的窗体
        /// </summary>
        private frmOC_LSDJCmd frm = new frmOC_LSDJCmd(PublicModel.sxsxdm, PublicModel.swsxmc);
        private SX_ZLFXSXXCJViewPresenter _presenter = null;

        [CreateNew]
        public SX_ZLFXSXXCJViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                // This back-link gives ChangeTitle the view whose workspace it must find.
                _presenter.View = this;
            }
        }

        public SX_ZLFXSXXCJView()
        {
            // The frm initializer runs before this body, so the PublicModel values it uses are
            // fixed when the view is created.
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            // The presenter must already be set. This call runs ahead of base.OnLoad, which raises
            // Load, so the title precedes the form.
            _presenter.OnViewReady();
            base.OnLoad(e);
        }

        /// <summary>
        /// 控件加载时把窗体显示在面板中
        /// </summary>
        private void SX_ZLFXSXXCJView_Load(object sender, EventArgs e)
        {
            ShowForm.ShowInPanel(this.pnlParent, frm);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Disposing the control disposes the presenter it holds.
                if (_presenter != null)
                    _presenter.Dispose();
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
