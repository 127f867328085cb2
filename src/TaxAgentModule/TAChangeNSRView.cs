/*
 * Lists the companies the current user may switch to and ticks the current one. Choosing one makes
 * it the user's default, then reloads the current company so that choice takes effect. An ADMIN
 * user sees every company and switches through CIsDefault; other users see only granted companies
 * and switch through UIsDefault. After a successful switch, the other workspace views are
 * disposed, the shell title is refreshed and the list reloads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Infrastructure.Shell;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;

namespace Pelbevio.eTax.TaxAgentModule {
    /// <summary>
    /// 切换纳税人：在当前用户可用的企业中选一户，设为默认后按登录时选企业的方法（PublicInfo.LoadSys_Comp）取当前企业
    /// </summary>
    [SmartPart]
    public partial class TAChangeNSRView : UserControl, ITAChangeNSRView {
        public TAChangeNSRView() {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e) {
            // The presenter's OnViewReady sets the title before base.OnLoad raises Load, which
            // fills the list.
            this._presenter.OnViewReady();
            base.OnLoad(e);
        }

        private void TAChangeNSRView_Load(object sender, EventArgs e) {
            LoadData();
        }

        /// <summary>
        /// 再次显示时重新载入
        /// </summary>
        private void TAChangeNSRView_VisibleChanged(object sender, EventArgs e) {
            // Requiring a created handle skips visibility changes before the control exists, so
            // only later showings reload.
            if (this.Visible && this.IsHandleCreated) {
                LoadData();
            }
        }

        /// <summary>
        /// 载入可切换的企业：管理员为全部企业，其他用户为授权给他的企业
        /// </summary>
        private void LoadData() {
            lvComp.Items.Clear();
            try {
                // Companies are sorted by NSRSBH. Because of ToUpper, the admin check also matches
                // "admin" or "Admin".
                List<Sys_Comp> lst = BLLInstance.CreateSys_Comp().GetModelList(string.Empty).OrderBy(o => o.NSRSBH).ToList();
                if (PublicInfo.Sys_User.UName.ToUpper() != "ADMIN") {
                    List<Sys_UserComp> grants = TASys_UserCompView.Grants(PublicInfo.Sys_User.UName);
                    // Keeps only companies with a grant row of the same NSRSBH. A user with no
                    // grants gets an empty list.
                    lst = lst.FindAll(o => grants.Exists(g => g.NSRSBH == o.NSRSBH));
                }
                foreach (Sys_Comp o in lst) {
                    ListViewItem item = new ListViewItem(o.NSRSBH);
                    item.SubItems.Add(o.NSRMC);
                    // The third column is ticked only for the company whose NSRSBH matches the
                    // currently loaded one.
                    item.SubItems.Add(PublicInfo.Sys_Comp != null && PublicInfo.Sys_Comp.NSRSBH == o.NSRSBH ? "√" : string.Empty);
                    item.Tag = o;
                    lvComp.Items.Add(item);
                }
            }
            catch (Exception ex) {
                MessageEx.ShowErrorMsg("切换纳税人\r\n" + ex.Message);
                Log.Error(ex);
            }
        }

        private void btnChange_Click(object sender, EventArgs e) {
            if (lvComp.SelectedItems.Count == 0) {
                MessageEx.ShowInfoMsg("请选择纳税人。");
                return;
            }
            Sys_Comp comp = (Sys_Comp)lvComp.SelectedItems[0].Tag;
            try {
                // 登录时管理员取默认企业（CIsDefault），其他用户取默认授权（UIsDefault）：把所选企业设为默认
                if (PublicInfo.Sys_User.UName.ToUpper() == "ADMIN") {
                    foreach (Sys_Comp o in BLLInstance.CreateSys_Comp().GetModelList(string.Empty)) {
                        // The chosen company gets flag 1 and every other company 0, and rows
                        // already holding the right value are not written. For example, with only
                        // A as default, choosing B updates just the rows for A and B.
                        int flag = o.NSRSBH == comp.NSRSBH ? 1 : 0;
                        if (o.CIsDefault != flag) {
                            o.CIsDefault = flag;
                            BLLInstance.CreateSys_Comp().Update(o);
                        }
                    }
                }
                else {
                    foreach (Sys_UserComp o in TASys_UserCompView.Grants(PublicInfo.Sys_User.UName)) {
                        int flag = o.NSRSBH == comp.NSRSBH ? 1 : 0;
                        if (o.UIsDefault != flag) {
                            o.UIsDefault = flag;
                            BLLInstance.CreateSys_UserComp().Update(o);
                        }
                    }
                }
                Pelbevio.eTax.Common.Public.PublicInfo pub = new Pelbevio.eTax.Common.Public.PublicInfo();
                // A new PublicInfo reloads the current company from the defaults just written, so
                // this must come after the updates. The log entry records the chosen NSRSBH.
                pub.LoadSys_Comp();
                pub.AddOprLog(string.Format("切换纳税人“{0}”", comp.NSRSBH));
            }
            catch (Exception ex) {
                MessageEx.ShowErrorMsg("切换纳税人\r\n" + ex.Message);
                Log.Error(ex);
                // On an error the method returns before closing views, retitling the shell or
                // reloading the list.
                return;
            }
            // 其他模块的界面按新的当前企业重新打开
            TAChangeNSRViewPresenter.CloseOtherViews(_presenter.WorkItem, this);
            if (FormTemp.ShellForm != null) {
                FormTemp.ShellForm.Text = FormOp.GetText();
            }
            LoadData();
            // Reloading first moves the tick to the new company before the message shows its
            // NSRSBH and name.
            MessageEx.ShowOkMsg(string.Format("已切换到纳税人：{0}\r\n{1}", PublicInfo.Sys_Comp.NSRSBH, PublicInfo.Sys_Comp.NSRMC));
        }

        private void lvComp_DoubleClick(object sender, EventArgs e) {
            // Double-clicking a row does the same as the Change button.
            btnChange_Click(sender, e);
        }

        [CreateNew]
        public TAChangeNSRViewPresenter Presenter {
            set {
                this._presenter = value;
                this._presenter.View = this;
            }
        }

        private TAChangeNSRViewPresenter _presenter = null;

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
