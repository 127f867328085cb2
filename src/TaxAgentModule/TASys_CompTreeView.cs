/*
 * Edits the company grouping. The tree shows the Sys_CompTree rows, and the list shows companies
 * that have no row there yet. Adding writes a row linking the selected listed company to a parent:
 * "-" for top level, or the selected node's NSRSBH. Removing deletes a leaf's row. Each change
 * logs an operation and reloads both controls, which moves the company between the list and the
 * tree.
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
    /// 企业分组：左边是 Sys_CompTree 的企业树（顶层的上级为“-”），右边是未分组的企业
    /// </summary>
    [SmartPart]
    public partial class TASys_CompTreeView : UserControl, ITASys_CompTreeView {
        public TASys_CompTreeView() {
            InitializeComponent();
        }

        /// <summary>
        /// As in the other views, OnViewReady runs before Load triggers LoadData.
        /// </summary>
        protected override void OnLoad(EventArgs e) {
            this._presenter.OnViewReady();
            base.OnLoad(e);
        }

        private void TASys_CompTreeView_Load(object sender, EventArgs e) {
            LoadData();
        }

        /// <summary>
        /// 再次显示时重新载入
        /// </summary>
        private void TASys_CompTreeView_VisibleChanged(object sender, EventArgs e) {
            if (this.Visible && this.IsHandleCreated) {
                LoadData();
            }
        }

        /// <summary>
        /// 载入企业树和未分组的企业
        /// </summary>
        private void LoadData() {
            lvComp.Items.Clear();
            try {
                // A shared helper rebuilds the tree. The list then skips any company whose NSRSBH
                // already has a tree row, so a company stays listed only until it is grouped.
                new Pelbevio.eTax.Common.Public.Sys_CompTree().ConstructTreeAll(tvComp);
                List<Sys_CompTree> lst = BLLInstance.CreateSys_CompTree().GetModelList(string.Empty);
                foreach (Sys_Comp o in BLLInstance.CreateSys_Comp().GetModelList(string.Empty).OrderBy(o => o.NSRSBH)) {
                    if (lst.Exists(t => t.NSRSBH == o.NSRSBH)) continue;
                    ListViewItem item = new ListViewItem(o.NSRSBH);
                    item.SubItems.Add(o.NSRMC);
                    item.Tag = o;
                    lvComp.Items.Add(item);
                }
            }
            catch (Exception ex) {
                MessageEx.ShowErrorMsg("企业分组\r\n" + ex.Message);
                Log.Error(ex);
            }
        }

        /// <summary>
        /// 把所选企业加到上级之下（顶层的上级为“-”）
        /// </summary>
        private void AddToTree(string pnsrsbh) {
            // Callers check that a list row is selected first. The row's Tag holds the Sys_Comp
            // set in LoadData.
            Sys_Comp comp = (Sys_Comp)lvComp.SelectedItems[0].Tag;
            try {
                // OrderNo is the current row count plus one; for example, 4 existing rows give 5.
                Sys_CompTree node = new Sys_CompTree {
                    PNSRSBH = pnsrsbh,
                    NSRSBH = comp.NSRSBH,
                    NSRMC = comp.NSRMC,
                    OrderNo = BLLInstance.CreateSys_CompTree().GetModelList(string.Empty).Count + 1
                };
                BLLInstance.CreateSys_CompTree().Add(node);
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog(string.Format("企业分组：加入“{0}”", comp.NSRSBH));
            }
            catch (Exception ex) {
                MessageEx.ShowErrorMsg("企业分组\r\n" + ex.Message);
                Log.Error(ex);
            }
            // Reloads whether or not the add succeeded, so the controls show the stored rows
            // again.
            LoadData();
        }

        private void btnAddTop_Click(object sender, EventArgs e) {
            if (lvComp.SelectedItems.Count == 0) {
                MessageEx.ShowInfoMsg("请选择企业。");
                return;
            }
            AddToTree("-");
        }

        private void btnAddChild_Click(object sender, EventArgs e) {
            if (lvComp.SelectedItems.Count == 0) {
                MessageEx.ShowInfoMsg("请选择企业。");
                return;
            }
            if (tvComp.SelectedNode == null) {
                MessageEx.ShowInfoMsg("请选择分组。");
                return;
            }
            // The selected node's Tag is cast to its Sys_CompTree row, whose NSRSBH becomes the
            // new row's parent.
            AddToTree(((Sys_CompTree)tvComp.SelectedNode.Tag).NSRSBH);
        }

        private void btnRemove_Click(object sender, EventArgs e) {
            if (tvComp.SelectedNode == null) {
                MessageEx.ShowInfoMsg("请选择分组中的企业。");
                return;
            }
            // Only leaf nodes can be removed here, so a row that still has child nodes is never
            // deleted.
            if (tvComp.SelectedNode.Nodes.Count > 0) {
                MessageEx.ShowInfoMsg("请先移出下级企业。");
                return;
            }
            Sys_CompTree node = (Sys_CompTree)tvComp.SelectedNode.Tag;
            try {
                // Rows are deleted by NSRSBH. After the reload, the company reappears in the
                // ungrouped list.
                BLLInstance.CreateSys_CompTree().Delete(node.NSRSBH);
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog(string.Format("企业分组：移出“{0}”", node.NSRSBH));
            }
            catch (Exception ex) {
                MessageEx.ShowErrorMsg("企业分组\r\n" + ex.Message);
                Log.Error(ex);
            }
            LoadData();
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
