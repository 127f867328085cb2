/*
 * Shows a tax-matter form, built at construction from PublicModel.sxsxdm and swsxmc, inside a
 * panel that fills this control. The injected presenter retitles the workspace at OnLoad, and the
 * Load handler then shows the form. Both static values must be written before the view is created,
 * or the form gets the previous matter's code and name.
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
    /// 逾期增值税扣税凭证抵扣申请
    /// </summary>
    [SmartPart]
    public partial class LsdjFormPanelView : UserControl, ILsdjFormPanelView
    {
        /// <summary>
        /// 视图中显示的窗体
        /// </summary>
        private frmOC_LSDJCmd frm = new frmOC_LSDJCmd(PublicModel.sxsxdm, PublicModel.swsxmc);
        private LsdjFormPanelViewPresenter _presenter = null;

        [CreateNew]
        public LsdjFormPanelViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                // [CreateNew] makes the container build a new presenter for each view and assign
                // it here. _presenter stays null until then, and both OnLoad and Dispose depend on
                // this assignment.
                _presenter.View = this;
            }
        }

        public LsdjFormPanelView()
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
        private void LsdjFormPanelView_Load(object sender, EventArgs e)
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
