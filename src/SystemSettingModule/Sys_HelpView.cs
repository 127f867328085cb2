/*
 * Shows an empty, white scrolling help panel and pairs it with a presenter that the builder
 * injects through the Presenter setter. Loading asks the presenter to set the workspace title
 * first, and disposing the control also disposes the presenter.
 */
using System;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Utility;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;

namespace Pelbevio.eTax.SystemSettingModule {
    /// <summary>
    /// 查看帮助
    /// </summary>
    [SmartPart]
    public partial class Sys_HelpView : UserControl, ISys_HelpView {
        public Sys_HelpView() {
            InitializeComponent();
        }

        /// <summary>
        /// OnViewReady runs before base.OnLoad, so the title is set before the Load event fires;
        /// the presenter must already be injected, or this line throws.
        /// </summary>
        protected override void OnLoad(EventArgs e) {
            this._presenter.OnViewReady();
            base.OnLoad(e);
        }

        private void Sys_HelpView_Load(object sender, EventArgs e) {
        }

        [CreateNew]
        public Sys_HelpViewPresenter Presenter {
            set {
                this._presenter = value;
                this._presenter.View = this;
            }
        }

        private Sys_HelpViewPresenter _presenter = null;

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
