/*
 * Manages users: it lists each user's name, rights text and remark, and opens frmSys_UserEdit to
 * add or change a user, reloading the list when the dialog returns OK. Each list item carries its
 * Sys_User in Tag, and SelectedUser hands that object to edit and delete. Double-clicking the list
 * acts like the edit button. The injected presenter only sets the workspace title.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.SystemSetting.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;

namespace Pelbevio.eTax.SystemSettingModule {
    /// <summary>
    /// 用户管理：列出用户，用 frmSys_UserEdit 添加、修改
    /// </summary>
    [SmartPart]
    public partial class Sys_UserView : UserControl, ISys_UserView {
        public Sys_UserView() {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e) {
            this._presenter.OnViewReady();
            base.OnLoad(e);
        }

        private void Sys_UserView_Load(object sender, EventArgs e) {
            LoadData();
        }

        /// <summary>
        /// 载入用户列表
        /// </summary>
        private void LoadData() {
            lvUser.Items.Clear();
            try {
                List<Sys_User> lst = BLLInstance.CreateSys_User().GetModelList("");
                foreach (Sys_User o in lst) {
                    ListViewItem item = new ListViewItem(o.UName);
                    item.SubItems.Add(UserOp.ConvertRightToText(o));
                    item.SubItems.Add(o.URemark);
                    // Tag keeps the loaded model object, so edit and delete work on that object
                    // and do not read the user again.
                    item.Tag = o;
                    lvUser.Items.Add(item);
                }
            }
            catch (Exception ex) {
                MessageEx.ShowErrorMsg("用户操作\r\n" + ex.Message);
                Log.Error(ex);
            }
        }

        /// <summary>
        /// 当前选中的用户
        /// </summary>
        private Sys_User SelectedUser() {
            // With no selection, the user is told to pick one and null is returned, so callers
            // must stop on null; MultiSelect is off, so index 0 is the only selected item.
            if (lvUser.SelectedItems.Count == 0) {
                MessageEx.ShowInfoMsg("请选择用户。");
                return null;
            }
            return (Sys_User)lvUser.SelectedItems[0].Tag;
        }

        private void btnAdd_Click(object sender, EventArgs e) {
            frmSys_UserEdit frm = new frmSys_UserEdit();
            frm.EnumEditState = EnumEditState.AddNew;
            // Any result other than OK, such as a cancel or a close, leaves the list as it is.
            if (frm.ShowDialog() == DialogResult.OK) {
                LoadData();
            }
        }

        private void btnEdit_Click(object sender, EventArgs e) {
            Sys_User obj = SelectedUser();
            if (obj == null) return;
            frmSys_UserEdit frm = new frmSys_UserEdit();
            // The dialog gets the same Sys_User instance that the list item holds in Tag.
            frm.Sys_User = obj;
            frm.EnumEditState = EnumEditState.Modify;
            if (frm.ShowDialog() == DialogResult.OK) {
                LoadData();
            }
        }

        private void btnDelete_Click(object sender, EventArgs e) {
            Sys_User obj = SelectedUser();
            if (obj == null) return;
            // The ADMIN account is matched in any letter case, such as "admin" or "Admin", while
            // the logged-in user is matched by exact name; deleting either one is refused.
            if (obj.UName.ToUpper() == "ADMIN" || obj.UName == PublicInfo.Sys_User.UName) {
                MessageEx.ShowWarnMsg(string.Format("不能删除用户“{0}”。", obj.UName));
                return;
            }
            if (MessageEx.ShowAskMsg(string.Format("确定要删除用户“{0}”吗？", obj.UName)) != DialogResult.OK) return;
            try {
                BLLInstance.CreateSys_User().Delete(obj.UName);
                // The log entry is written only when Delete returns without throwing.
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog(string.Format("删除用户“{0}”", obj.UName));
            }
            catch (Exception ex) {
                MessageEx.ShowErrorMsg("用户操作\r\n" + ex.Message);
                Log.Error(ex);
            }
            // The reload runs after both success and failure, so the list is read from the
            // business layer again either way.
            LoadData();
        }

        private void lvUser_DoubleClick(object sender, EventArgs e) {
            // A double-click with nothing selected gives the same "select a user" prompt as the
            // edit button.
            btnEdit_Click(sender, e);
        }

        [CreateNew]
        public Sys_UserViewPresenter Presenter {
            set {
                this._presenter = value;
                this._presenter.View = this;
            }
        }

        private Sys_UserViewPresenter _presenter = null;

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
