/*
 * About page user control that shows the product name, version, version date and version type.
 * Like the welcome view, it gets an injected Sys_AboutViewPresenter linked back through the
 * Presenter setter. The presenter is told on load that the view is ready and is disposed with the
 * view.
 */
using System;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Infrastructure.Shell;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;

namespace Pelbevio.eTax.SystemSettingModule {
    /// <summary>
    /// 关于：软件名称、版本、版本日期（eTaxInfo）和版本类型
    /// </summary>
    [SmartPart]
    public partial class Sys_AboutView : UserControl, ISys_AboutView {
        public Sys_AboutView() {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e) {
            this._presenter.OnViewReady();
            base.OnLoad(e);
        }

        /// <summary>
        /// Runs from the Load event raised by base.OnLoad, after the presenter has set the title.
        /// Example: a version of "2.1" prints as "版本：v2.1", and the four fields are separated by
        /// blank lines.
        /// </summary>
        private void Sys_AboutView_Load(object sender, EventArgs e) {
            lblAbout.Text = string.Format("软件名称：{0}\r\n\r\n版本：v{1}\r\n\r\n版本日期：{2}\r\n\r\n版本类型：{3}",
                eTaxInfo.EName, eTaxInfo.EVersion, eTaxInfo.EDate, PublicInfo.VersionTypeText);
        }

        [CreateNew]
        public Sys_AboutViewPresenter Presenter {
            set {
                this._presenter = value;
                this._presenter.View = this;
            }
        }

        private Sys_AboutViewPresenter _presenter = null;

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
