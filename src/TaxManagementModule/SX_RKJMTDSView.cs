/*
 * Hosts a SpreadsheetEntryForm inside a fill-docked, scrollable panel as the 入库减免退抵税申请 smart part,
 * exposed through IInboundReliefView. The builder injects a new YBTDSGL_RKJMTDSViewPresenter
 * through the Presenter setter, which sets the presenter's View to this control. OnLoad calls the
 * presenter's OnViewReady before base.OnLoad raises Load, and the designer-wired handler then
 * places the form in pnlParent via ShowForm.ShowInPanel.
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
    /// 入库减免退抵税申请
    /// </summary>
    [SmartPart]
    public partial class SX_RKJMTDSView : UserControl, IInboundReliefView
    {
        /// <summary>
        /// 视图中显示的窗体
        /// </summary>
        private SpreadsheetEntryForm frm = new SpreadsheetEntryForm();
        /// <summary>
        /// Null until Presenter is assigned, and OnLoad throws in that case.
        /// </summary>
        private YBTDSGL_RKJMTDSViewPresenter _presenter = null;

        [CreateNew]
        public YBTDSGL_RKJMTDSViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        public SX_RKJMTDSView()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            // The presenter is readied before base.OnLoad, so its setup precedes the form being
            // embedded.
            _presenter.OnViewReady();
            base.OnLoad(e);
        }

        /// <summary>
        /// 控件加载时把窗体显示在面板中
        /// </summary>
        private void SX_RKJMTDSView_Load(object sender, EventArgs e)
        {
            ShowForm.ShowInPanel(this.pnlParent, frm);
        }

        protected override void Dispose(bool disposing)
        {
            // Presenter and designer components are released only on an explicit Dispose.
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
