/*
 * On load, the online update page shows the update server address from Constants. The button calls
 * Constants.Update, then looks for the updater executable in the application base directory and
 * starts it if the file is there. The injected presenter only sets the workspace title.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Updater;
using Pelbevio.eTax.Common.Utility;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;

namespace Pelbevio.eTax.SystemSettingModule {
    /// <summary>
    /// 在线升级：按 Common.Updater.Constants 从升级服务器取最新的升级程序，取到后运行它
    /// </summary>
    [SmartPart]
    public partial class Sys_UpdateView : UserControl, ISys_UpdateView {
        public Sys_UpdateView() {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e) {
            this._presenter.OnViewReady();
            base.OnLoad(e);
        }

        private void Sys_UpdateView_Load(object sender, EventArgs e) {
            lblUpdate.Text = "升级服务器：" + Constants.UPDATE_URL;
        }

        private void btnUpdate_Click(object sender, EventArgs e) {
            // Update is a plain call on the UI thread, so the control does not check for the file
            // until Update returns.
            Constants.Update();
            string updater = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Constants.UPDATER_EXE_NAME);
            // When the updater file is missing, the user sees a notice with the server address and
            // nothing is started.
            if (!File.Exists(updater)) {
                MessageEx.ShowInfoMsg("没有取得升级程序。\r\n升级服务器：" + Constants.UPDATE_URL);
                return;
            }
            // Process.Start returns without waiting for the updater, so this view stays open while
            // the updater runs.
            System.Diagnostics.Process.Start(updater);
        }

        [CreateNew]
        public Sys_UpdateViewPresenter Presenter {
            set {
                this._presenter = value;
                this._presenter.View = this;
            }
        }

        private Sys_UpdateViewPresenter _presenter = null;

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
