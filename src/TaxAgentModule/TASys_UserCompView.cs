/*
 * Lets a user be chosen and the companies granted to that user be ticked; the grants are stored as
 * user–company records. Loading fills the user list and the company list, sorted by taxpayer id,
 * and loading runs again whenever the control becomes visible. Selecting a user ticks that user's
 * granted companies and marks the default one. Saving compares the ticks with the stored grants
 * and adds or deletes only the differences. It then writes an operation log entry and re-applies
 * the stored grants to the ticks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;

namespace Pelbevio.eTax.TaxAgentModule {
    /// <summary>
    /// 用户企业授权：选一个用户，勾选授权给他的企业（Sys_UserComp，非管理员登录时按它选企业）
    /// </summary>
    [SmartPart]
    public partial class TASys_UserCompView : UserControl, ITASys_UserCompView {
        public TASys_UserCompView() {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e) {
            this._presenter.OnViewReady();
            base.OnLoad(e);
        }

        private void TASys_UserCompView_Load(object sender, EventArgs e) {
            LoadData();
        }

        /// <summary>
        /// 再次显示时重新载入
        /// </summary>
        private void TASys_UserCompView_VisibleChanged(object sender, EventArgs e) {
            // The handle check skips visibility changes raised before the control's handle exists.
            // Each later re-show reloads both lists from storage, which also drops the user
            // selection and all ticks.
            if (this.Visible && this.IsHandleCreated) {
                LoadData();
            }
        }

        /// <summary>
        /// 载入用户和企业
        /// </summary>
        private void LoadData() {
            // Both lists are emptied first. If loading fails part-way, the rows added before the
            // exception stay, and an error message is shown instead of the exception propagating.
            lvUser.Items.Clear();
            lvComp.Items.Clear();
            try {
                // Each row keeps its whole model in Tag; selection and save read the user name and
                // taxpayer id back from it.
                foreach (Sys_User o in BLLInstance.CreateSys_User().GetModelList("")) {
                    ListViewItem item = new ListViewItem(o.UName);
                    item.SubItems.Add(o.URemark);
                    item.Tag = o;
                    lvUser.Items.Add(item);
                }
                // The empty third sub-item reserves the default-mark column that selection writes
                // at index 2.
                foreach (Sys_Comp o in BLLInstance.CreateSys_Comp().GetModelList(string.Empty).OrderBy(o => o.NSRSBH)) {
                    ListViewItem item = new ListViewItem(o.NSRSBH);
                    item.SubItems.Add(o.NSRMC);
                    item.SubItems.Add(string.Empty);
                    item.Tag = o;
                    lvComp.Items.Add(item);
                }
            }
            catch (Exception ex) {
                MessageEx.ShowErrorMsg("用户企业授权\r\n" + ex.Message);
                Log.Error(ex);
            }
        }

        /// <summary>
        /// 用户在 Sys_UserComp 中的授权（切换纳税人也按它列出当前用户的企业）
        /// </summary>
        internal static List<Sys_UserComp> Grants(string uname) {
            // Reads every grant record using an empty filter, then filters in memory by exact,
            // case-sensitive user name. An unknown name yields an empty list.
            return BLLInstance.CreateSys_UserComp().GetModelList(string.Empty).FindAll(o => o.UName == uname);
        }

        private void lvUser_SelectedIndexChanged(object sender, EventArgs e) {
            // Changing the selection also raises this event with nothing selected; returning early
            // keeps the previous ticks on screen.
            if (lvUser.SelectedItems.Count == 0) return;
            List<Sys_UserComp> grants = Grants(((Sys_User)lvUser.SelectedItems[0].Tag).UName);
            foreach (ListViewItem item in lvComp.Items) {
                // Each company is matched to a grant by taxpayer id. For example, grants for ids A
                // and B where B has UIsDefault 1 tick rows A and B and put the mark only on B.
                Sys_UserComp grant = grants.Find(o => o.NSRSBH == ((Sys_Comp)item.Tag).NSRSBH);
                item.Checked = grant != null;
                item.SubItems[2].Text = grant != null && grant.UIsDefault == 1 ? "√" : string.Empty;
            }
        }

        private void btnSave_Click(object sender, EventArgs e) {
            // A selected user is required, because the ticks only describe the user whose grants
            // were loaded into them.
            if (lvUser.SelectedItems.Count == 0) {
                MessageEx.ShowInfoMsg("请选择用户。");
                return;
            }
            string uname = ((Sys_User)lvUser.SelectedItems[0].Tag).UName;
            try {
                // Stored grants are re-read at save time, so the comparison is made against the
                // current records rather than the screen.
                List<Sys_UserComp> grants = Grants(uname);
                foreach (ListViewItem item in lvComp.Items) {
                    string nsrsbh = ((Sys_Comp)item.Tag).NSRSBH;
                    bool granted = grants.Exists(o => o.NSRSBH == nsrsbh);
                    // Only differences are written. A newly ticked company is added as a
                    // non-default grant, and a granted one that was unticked is deleted. Unchanged
                    // rows, including the default flag of kept grants, are left as they are.
                    if (item.Checked && !granted) {
                        BLLInstance.CreateSys_UserComp().Add(new Sys_UserComp { UName = uname, NSRSBH = nsrsbh, UIsDefault = 0 });
                    }
                    else if (!item.Checked && granted) {
                        BLLInstance.CreateSys_UserComp().Delete(uname, nsrsbh);
                    }
                }
                // The log entry is written only after every row has been processed without an
                // exception.
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog(string.Format("用户企业授权“{0}”", uname));
            }
            catch (Exception ex) {
                MessageEx.ShowErrorMsg("用户企业授权\r\n" + ex.Message);
                Log.Error(ex);
                // Rows handled before the error stay saved; returning here skips both the refresh
                // and the success message.
                return;
            }
            // Re-reads the grants and applies them to the ticks, so the screen shows what was
            // actually stored.
            lvUser_SelectedIndexChanged(sender, e);
            MessageEx.ShowOkMsg(string.Format("已保存用户“{0}”的企业授权。", uname));
        }

        [CreateNew]
        public TASys_UserCompViewPresenter Presenter {
            set {
                this._presenter = value;
                this._presenter.View = this;
            }
        }

        private TASys_UserCompViewPresenter _presenter = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // The presenter and designer components are disposed only on explicit disposal.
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
