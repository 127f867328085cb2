/*
 * Left-hand navigation tree for online verification. The designer builds two groups of leaf nodes,
 * and each leaf's Tag holds a command name. Clicking a leaf passes that name to the presenter,
 * which executes the matching command in the work item; the controller's handler for that name
 * then opens the view. The presenter is injected through the write-only Presenter property, which
 * also points the presenter back at this control.
 */
using System;
using System.Windows.Forms;
using Microsoft.Practices.ObjectBuilder;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.CompositeUI.EventBroker;

namespace Pelbevio.eTax.OnlineVerifyModule
{
    /// <summary>
    /// 网上认证左侧导航菜单
    /// </summary>
    [SmartPart]
    public partial class OVBootTreeView : UserControl, IOVBootTreeView
    {
        private OVBootTreeViewPresenter _presenter = null;
        [CreateNew]
        public OVBootTreeViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                // Linking back lets the presenter act on this view; _presenter must be set this
                // way before the control loads.
                _presenter.View = this;
            }
        }

        public OVBootTreeView()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            // The presenter's ready hook runs before base.OnLoad raises Load, so the tree is
            // expanded only after it.
            _presenter.OnViewReady();
            base.OnLoad(e);
        }

        void OVBootTreeView_Load(object sender, EventArgs e)
        {
            // 展开各分组
            treeView1.CollapseAll();
            // Only top-level nodes are expanded here, and the designer nests leaves just one level
            // deep, so both groups open with every leaf visible.
            for (int i = 0; i < treeView1.Nodes.Count; i++)
            {
                treeView1.Nodes[i].Expand();
            }
        }

        /// <summary>
        /// In the designer only the leaves get a Tag, so a click on either group header fails the
        /// check below and does nothing.
        /// </summary>
        private void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // 节点的 Tag 是命令名
            if (e != null && e.Node != null && e.Node.Tag != null)
            {
                this.ShowViewByCmdName(e.Node.Tag.ToString());
            }
        }

        public void ShowViewByCmdName(string inCmdName)
        {
            _presenter.ShowViewByCmdName(inCmdName);
        }

        #region IDisposable Members

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The view owns its presenter, so disposing the view disposes the presenter too.
                if (_presenter != null) _presenter.Dispose();
                if (components != null) components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion
    }
}
