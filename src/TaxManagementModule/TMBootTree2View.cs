/*
 * Shows the tax-handling navigation tree and turns node clicks into command executions. The
 * Presenter setter links the injected presenter back to this view, and OnLoad lets it finish setup
 * before the base Load event runs. TMBootTree2View_Load expands the groups and may raise the
 * global FIBootTree2ViewGet publication. A click passes the node's Tag text to the presenter,
 * which runs the WorkItem command of that name.
 */
using System;
using System.Windows.Forms;
using Microsoft.Practices.ObjectBuilder;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.CompositeUI.EventBroker;

namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 涉税办理左侧导航菜单
    /// </summary>
    [SmartPart]
    public partial class TMBootTree2View : UserControl, ITMBootTree2View
    {
        private TMBootTree2ViewPresenter _presenter = null;
        /// <summary>
        /// ObjectBuilder supplies a new presenter here, and setting View at once means the
        /// presenter already knows this view when OnLoad calls OnViewReady.
        /// </summary>
        [CreateNew]
        public TMBootTree2ViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        /// <summary>
        /// 树加载后取当前纳税人参数(SxParm)，与信息查询的树相同：涉税办理的窗体不必先打开信息查询
        /// </summary>
        [EventPublication("event://InvokeFacade/FIBootTree2ViewGet", PublicationScope.Global)]
        public event EventHandler FIBootTree2ViewGet;

        public TMBootTree2View()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            // This runs before base.OnLoad raises Load, so the presenter is ready before any Load
            // subscriber runs.
            _presenter.OnViewReady();
            base.OnLoad(e);
        }

        void TMBootTree2View_Load(object sender, EventArgs e)
        {
            // 展开各分组
            treeView1.CollapseAll();
            // After CollapseAll, only the top-level nodes are opened, so each group lists its
            // direct items while deeper levels stay closed.
            for (int i = 0; i < treeView1.Nodes.Count; i++)
            {
                treeView1.Nodes[i].Expand();
            }
            // Without a company signed in there are no taxpayer parameters to take.
            if (FIBootTree2ViewGet != null && Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp != null)
            {
                // The publication is skipped when nothing subscribes or no company is set; the
                // tree itself still works.
                FIBootTree2ViewGet(this, EventArgs.Empty);
            }
        }

        private void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // 节点的 Tag 是命令名
            if (e != null && e.Node != null && e.Node.Tag != null)
            {
                // A node without a Tag does nothing when clicked.
                this.ShowViewByCmdName(e.Node.Tag.ToString());
            }
        }

        public void ShowViewByCmdName(string inCmdName)
        {
            _presenter.ShowViewByCmdName(inCmdName);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The presenter is disposed together with the view that received it through the
                // setter.
                if (_presenter != null) _presenter.Dispose();
                if (components != null) components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
