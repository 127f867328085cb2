/*
 * Lists operation log records in a grid with time, user, taxpayer ID, module and action columns,
 * with the highest ID first. The list is rebuilt from the business layer on first load, each time
 * the control becomes visible again, and when Refresh is clicked. The injected presenter only sets
 * the workspace title, and it must be set before loading.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.BLLFactory;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;

namespace Pelbevio.eTax.SystemSettingModule {
    /// <summary>
    /// 操作日志：列出程序写入 Sys_Log 的记录（新的在前）
    /// </summary>
    [SmartPart]
    public partial class Sys_LogView : UserControl, ISys_LogView {
        public Sys_LogView() {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e) {
            this._presenter.OnViewReady();
            base.OnLoad(e);
        }

        private void Sys_LogView_Load(object sender, EventArgs e) {
            LoadData();
        }

        /// <summary>
        /// 再次显示时重新载入
        /// </summary>
        private void Sys_LogView_VisibleChanged(object sender, EventArgs e) {
            // Reloads only when the control turns visible and its window handle already exists;
            // hiding the control does not reload.
            if (this.Visible && this.IsHandleCreated) {
                LoadData();
            }
        }

        /// <summary>
        /// 载入日志列表
        /// </summary>
        private void LoadData() {
            // Clearing comes first, so a failure part-way through leaves only the rows that were
            // added before the exception.
            lvLog.Items.Clear();
            try {
                List<Sys_Log> lst = BLLInstance.CreateSys_Log().GetModelList("");
                // Sorting by ID in descending order puts the highest ID at the top; for example,
                // IDs 3, 7 and 5 are shown as 7, 5, 3.
                foreach (Sys_Log o in lst.OrderByDescending(o => o.ID)) {
                    // The time shows a four-digit year, month and day, then hours in 24-hour form,
                    // minutes and seconds.
                    ListViewItem item = new ListViewItem(o.LogDate.ToString("yyyy-MM-dd HH:mm:ss"));
                    item.SubItems.Add(o.UName);
                    item.SubItems.Add(o.NSRSBH);
                    item.SubItems.Add(o.ModuleName);
                    item.SubItems.Add(o.LogNote);
                    lvLog.Items.Add(item);
                }
            }
            catch (Exception ex) {
                // An error is shown to the user and written to the log rather than rethrown, so
                // the view stays open.
                MessageEx.ShowErrorMsg("操作日志\r\n" + ex.Message);
                Log.Error(ex);
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e) {
            LoadData();
        }

        [CreateNew]
        public Sys_LogViewPresenter Presenter {
            set {
                this._presenter = value;
                this._presenter.View = this;
            }
        }

        private Sys_LogViewPresenter _presenter = null;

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
