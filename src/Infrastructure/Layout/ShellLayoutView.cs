/*
 * Hosts the main toolbar above a split between the left and right deck workspaces. It registers
 * the toolbar as a UI extension site once its work item is injected and turns toolbar clicks into
 * command execution through each button's Tag. It also reports on whether any view in either
 * workspace is editing.
 */
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.SmartParts;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Infrastructure.Interface.Constants;

namespace Pelbevio.eTax.Infrastructure.Layout
{
    /// <summary>
    /// 外壳布局视图：上方主工具栏（"MainToolbar"扩展点，各模块的按钮），
    /// 左侧导航树工作区（"LeftWorkspace"），右侧默认工作区（"RightWorkspace"）。
    /// </summary>
    [SmartPart]
    public partial class ShellLayoutView : UserControl
    {
        private WorkItem _workItem;

        public ShellLayoutView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 布局视图所在的工作项；取得后把主工具栏注册为扩展点
        /// </summary>
        [ServiceDependency]
        public WorkItem WorkItem
        {
            get { return _workItem; }
            set
            {
                _workItem = value;
                // Registration runs on every assignment of the property, and a null value throws
                // here.
                _workItem.UIExtensionSites.RegisterSite(UISiteNames.MainToolbar, this.MainToolbar);
            }
        }

        /// <summary>
        /// 工具栏按钮的 Tag 是命令名，单击时执行该命令
        /// </summary>
        private void MainToolbar_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Items whose Tag is not a string, or is an empty one, are ignored, so buttons without
            // a command name do nothing.
            string vCmdName = e.ClickedItem.Tag as string;
            if (!string.IsNullOrEmpty(vCmdName))
            {
                _workItem.Commands[vCmdName].Execute();
            }
        }

        /// <summary>
        /// 工作区中没有正在编辑数据的视图时返回 true；有视图正在编辑时返回 false
        /// </summary>
        public bool IfIsEditingData()
        {
            // Only the left and right workspaces are checked; views in ModalWindows are not
            // consulted, and smart parts without IFormState count as not editing.
            IWorkspace[] vWorkspaces = new IWorkspace[] { this.LeftWorkspace, this.RightWorkspace };
            foreach (IWorkspace vWorkspace in vWorkspaces)
            {
                foreach (object vSmartPart in vWorkspace.SmartParts)
                {
                    IFormState vFormState = vSmartPart as IFormState;
                    if (vFormState != null && vFormState.IsEditing())
                    {
                        // Stops at the first editing view found, so later workspaces are not
                        // examined.
                        return false;
                    }
                }
            }
            return true;
        }
    }
}
