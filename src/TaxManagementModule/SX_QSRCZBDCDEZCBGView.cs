/*
 * Hosts a frmSX_QSRCZBDCDEZCBG form in a scrollable, fill-docked panel as the 欠税纳税人处置不动产或者大额资产报告
 * smart part. A new SX_QSRCZBDCDEZCBGViewPresenter arrives through the [CreateNew] Presenter
 * setter, which links it back to this control. During OnLoad, the presenter retitles the workspace
 * before base.OnLoad raises Load, and the Load handler then gives the form and pnlParent to
 * ShowForm.ShowInPanel.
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
    /// 欠税纳税人处置不动产或者大额资产报告
    /// </summary>
    [SmartPart]
    public partial class SX_QSRCZBDCDEZCBGView : UserControl, ISX_QSRCZBDCDEZCBGView
    {
        /// <summary>
        /// 视图中显示的窗体
        /// </summary>
        private frmSX_QSRCZBDCDEZCBG frm = new frmSX_QSRCZBDCDEZCBG();
        /// <summary>
        /// OnLoad dereferences this without a check, so Presenter must be assigned before the
        /// control loads.
        /// </summary>
        private SX_QSRCZBDCDEZCBGViewPresenter _presenter = null;

        [CreateNew]
        public SX_QSRCZBDCDEZCBGViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        public SX_QSRCZBDCDEZCBGView()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            // Runs before base.OnLoad so the title change comes before the form is embedded by the
            // Load handler.
            _presenter.OnViewReady();
            base.OnLoad(e);
        }

        /// <summary>
        /// 控件加载时把窗体显示在面板中
        /// </summary>
        private void SX_QSRCZBDCDEZCBGView_Load(object sender, EventArgs e)
        {
            ShowForm.ShowInPanel(this.pnlParent, frm);
        }

        protected override void Dispose(bool disposing)
        {
            // Only an explicit Dispose releases the presenter and the designer components.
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
