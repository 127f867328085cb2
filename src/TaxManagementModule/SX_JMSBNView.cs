/*
 * Shows an ExemptionDeclarationForm, created with the view, inside a smart part. The injected
 * presenter retitles the workspace first, and then the Load event embeds the form in the docked
 * panel.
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
    /// 减免税备案
    /// </summary>
    [SmartPart]
    public partial class SX_JMSBNView : UserControl, ISX_JMSBNView
    {
        /// <summary>
        /// 视图中显示的窗体
        /// </summary>
        private ExemptionDeclarationForm frm = new ExemptionDeclarationForm();
        private SX_JMSBNViewPresenter _presenter = null;

        /// <summary>
        /// Receives a new presenter from ObjectBuilder and points its View at this control.
        /// </summary>
        [CreateNew]
        public SX_JMSBNViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        public SX_JMSBNView()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            // Called before base.OnLoad, which is what raises Load and runs the embedding handler.
            // Reversing the two would show the form before the title changes.
            _presenter.OnViewReady();
            base.OnLoad(e);
        }

        /// <summary>
        /// 控件加载时把窗体显示在面板中
        /// </summary>
        private void SX_JMSBNView_Load(object sender, EventArgs e)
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
