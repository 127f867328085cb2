/*
 * A navigation tree of query entries in which clicking a node hands the command name in its Tag to
 * the presenter. The presenter then runs that command from the work item. The Presenter setter
 * links the presenter back to this view, and OnLoad needs it to be set first.
 */
using System;
using System.Windows.Forms;
using Microsoft.Practices.ObjectBuilder;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.CompositeUI.EventBroker;

namespace Pelbevio.eTax.FoundationInfomationModule
{
    /// <summary>
    /// 基础信息左侧导航菜单
    /// </summary>
    [SmartPart]
    public partial class FIBootTree2View : UserControl, IFIBootTree2View
    {
        private FIBootTree2ViewPresenter _presenter = null;
        /// <summary>
        /// The object builder creates the presenter and passes it through this setter, which gives
        /// the presenter its View.
        /// </summary>
        [CreateNew]
        public FIBootTree2ViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        /// <summary>
        /// 树加载后通知涉税办理模块取当前纳税人参数
        /// </summary>
        [EventPublication("event://InvokeFacade/FIBootTree2ViewGet", PublicationScope.Global)]
        public event EventHandler FIBootTree2ViewGet;

        public FIBootTree2View()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            // The presenter is readied before base.OnLoad raises Load, so it is ready before the
            // tree is expanded and the event is published.
            _presenter.OnViewReady();
            base.OnLoad(e);
        }

        void FIBootTree2View_Load(object sender, EventArgs e)
        {
            // 展开各分组
            treeView1.CollapseAll();
            // Only the top-level groups are expanded, so the entries under each group show one
            // level deep.
            for (int i = 0; i < treeView1.Nodes.Count; i++)
            {
                treeView1.Nodes[i].Expand();
            }
            // With no subscribers the event is null and nothing is raised.
            if (FIBootTree2ViewGet != null)
            {
                FIBootTree2ViewGet(this, EventArgs.Empty);
            }
        }

        private void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // 节点的 Tag 是命令名
            if (e != null && e.Node != null && e.Node.Tag != null)
            {
                // In the designer the group headers have no Tag, so clicking them runs nothing.
                // Leaf Tags are command names such as "FI_DJXXCmd".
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
                if (_presenter != null) _presenter.Dispose();
                if (components != null) components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion
    }
}
