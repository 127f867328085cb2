using System;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Utility;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;

namespace Pelbevio.eTax.TaxAgentModule {
    /// <summary>
    /// 企业分组
    /// </summary>
    [SmartPart]
    public partial class TASys_CompTreeView : UserControl, ITASys_CompTreeView {
        public TASys_CompTreeView() {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e) {
            this._presenter.OnViewReady();
            base.OnLoad(e);
        }

        private void TASys_CompTreeView_Load(object sender, EventArgs e) {
        }

        [CreateNew]
        public TASys_CompTreeViewPresenter Presenter {
            set {
                this._presenter = value;
                this._presenter.View = this;
            }
        }

        private TASys_CompTreeViewPresenter _presenter = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (this._presenter != null) {
                    this._presenter.Dispose();
                }
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
