/*
 * A navigation tree of system-settings entries. Each node may hold a command name in its Tag. The
 * container injects a presenter through the Presenter setter, which links the presenter back to
 * this view. On load, the tree is trimmed by user right and its top level is expanded. Clicking a
 * node passes its Tag to the presenter and, for certain node labels, opens a modal dialog.
 */
using System;
using System.Windows.Forms;
using Microsoft.Practices.ObjectBuilder;
using Microsoft.Practices.CompositeUI.SmartParts;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.SystemSettingModule
{
    /// <summary>
    /// 起始页
    /// </summary>
    [SmartPart]
    public partial class SSBootTreeView : UserControl, ISSBootTreeView
    {
        /// <summary>
        /// Stays null until injection; OnLoad and ShowViewByCmdName dereference it, so the
        /// presenter must be set before the control loads.
        /// </summary>
        private SSBootTreeViewPresenter _presenter = null;
        [CreateNew]
        public SSBootTreeViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                // The back-reference lets the presenter call into this view.
                _presenter.View = this;
            }
        }

        public SSBootTreeView()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            // The presenter is notified before base.OnLoad raises Load, so OnViewReady runs before
            // ConstructLeftTree.
            _presenter.OnViewReady();
            base.OnLoad(e);
        }

        /// <summary>
        /// 构造左侧菜单树
        /// </summary>
        private void ConstructLeftTree()
        {
            // Users without the ModifyTaxInfo right lose the first child of the first root. With
            // the designer tree, that root has seven children, so 用户管理 (User Management) is
            // removed and six remain.
            if (!URightOp.IsHaveRight(EnumURight.ModifyTaxInfo))
            {
                #region 无权限的用户移除首个子节点
                if (treeView1.Nodes[0].Nodes.Count >= 3)
                {
                    treeView1.Nodes[0].Nodes.RemoveAt(0);
                }
                #endregion
            }

            // CollapseAll followed by expanding each root shows exactly one level of children
            // under every top-level node.
            treeView1.CollapseAll();
            for (int i = 0; i < treeView1.Nodes.Count; i++)
            {
                treeView1.Nodes[i].Expand();
            }
            treeView1.Refresh();
        }

        void SSBootTreeView_Load(object sender, EventArgs e)
        {
            ConstructLeftTree();
        }

        private void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Nodes with no Tag, such as 数据备份恢复 (Data Backup and Restore), skip the presenter
            // call.
            if (e != null && e.Node != null && e.Node.Tag != null)
            {
                this.ShowViewByCmdName(e.Node.Tag.ToString());
            }

            // These checks match on label text, separately from the Tag. A node such as 代理设置
            // (Proxy Settings), whose Tag is Sys_WebProxyCmd, both forwards its command and opens
            // its dialog.
            if (e != null && e.Node != null)
            {
                if (e.Node.Text.Trim() == "修改密码")
                {
                    SystemSetting.Forms.frmSys_ChangePwd frm = new SystemSetting.Forms.frmSys_ChangePwd();
                    frm.Sys_User = PublicInfo.Sys_User;
                    frm.ShowDialog();
                }
                if (e.Node.Text.Trim() == "代理设置")
                {
                    SystemSetting.Forms.frmSys_WebProxy frm = new SystemSetting.Forms.frmSys_WebProxy();
                    frm.ShowDialog();
                }
                if (e.Node.Text.Trim() == "企业信息")
                {
                    TaxAgent.Forms.frmTASys_CompEdit frm = new TaxAgent.Forms.frmTASys_CompEdit();
                    frm.ShowDialog();
                }
                if (e.Node.Text.Trim() == "授权设置")
                {
                    TaxAgent.Forms.frmTAAuthSet frm = new TaxAgent.Forms.frmTAAuthSet();
                    frm.ShowDialog();
                }
                if (e.Node.Text.Trim() == "数据备份恢复")
                {
                    SystemSetting.Forms.frmSys_Backup frm = new SystemSetting.Forms.frmSys_Backup();
                    frm.ShowDialog();
                }
            }
        }

        public void ShowViewByCmdName(string inCmdName)
        {
            _presenter.ShowViewByCmdName(inCmdName);
        }

        #region IDisposable Members

        /// <summary>
        /// Disposes the presenter before the designer components; the presenter is disposed only if
        /// one was injected.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_presenter != null) _presenter.Dispose();
                if (components != null) components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion
    }
}
