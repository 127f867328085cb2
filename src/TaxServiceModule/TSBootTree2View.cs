/*
 * Shows the left-hand navigation tree and turns a click on a node into a command that the
 * presenter runs. The Presenter setter receives the injected presenter and links it back to this
 * view. OnLoad needs that presenter already set, because it calls the presenter before the Load
 * handlers run. The node's Tag supplies the command name, and ShowViewByCmdName and GetViewShowed
 * pass straight through to the presenter.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Practices.ObjectBuilder;
using Microsoft.Practices.CompositeUI.SmartParts;

namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    /// 地税申报左侧导航菜单：节点的 Tag 是模块控制器处理的命令名
    /// </summary>
    [SmartPart]
    public partial class TSBootTree2View : UserControl, ITSBootTree2View
    {
        /// <summary>
        /// Only the injected Presenter setter assigns this, and it is null until then. OnLoad and
        /// the pass-through methods use it without a null check, while Dispose does check.
        /// </summary>
        private TSBootTree2ViewPresenter _presenter = null;
        [CreateNew]
        public TSBootTree2ViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        public TSBootTree2View()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            _presenter.OnViewReady();
            base.OnLoad(e);
        }

        /// <summary>
        /// CollapseAll first closes every level, then only the top-level nodes are expanded. Each
        /// root therefore shows its direct children, while any deeper levels stay closed.
        /// </summary>
        void TSBootTree2View_Load(object sender, EventArgs e)
        {
            // 展开各分组
            treeView1.CollapseAll();
            for (int i = 0; i < treeView1.Nodes.Count; i++)
            {
                treeView1.Nodes[i].Expand();
            }
        }

        private void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // A click on a node whose Tag is null does nothing; any other Tag becomes the command
            // name through ToString.
            if (e != null && e.Node != null && e.Node.Tag != null)
            {
                // Pending window messages are processed before the command is executed.
                Application.DoEvents();
                this.ShowViewByCmdName(e.Node.Tag.ToString());
            }
        }

        public void ShowViewByCmdName(string inCmdName)
        {
            _presenter.ShowViewByCmdName(inCmdName);
        }

        public List<string> GetViewShowed()
        {
            return _presenter.GetViewShowed();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_presenter != null) _presenter.Dispose();
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
