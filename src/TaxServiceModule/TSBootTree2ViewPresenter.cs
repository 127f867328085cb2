/*
 * Runs navigation commands by name and lists the views that the right-hand workspace currently
 * holds. Both methods read the presenter's WorkItem, so it must be set before either is called.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Pelbevio.eTax.Infrastructure.Interface;
using Pelbevio.eTax.Infrastructure.Interface.Constants;

namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    /// 地税申报左侧导航菜单
    /// </summary>
    public class TSBootTree2ViewPresenter : Presenter<ITSBootTree2View>
    {
        public override void OnViewReady()
        {
            base.OnViewReady();
        }

        public override void OnCloseView()
        {
        }

        /// <summary>
        /// 根据工作项中的命令对象名显示视图
        /// </summary>
        public void ShowViewByCmdName(string inCmdName)
        {
            // A null or empty name is ignored. Any other name must match a command held in this
            // WorkItem's Commands collection.
            if (!string.IsNullOrEmpty(inCmdName))
            {
                WorkItem.Commands[inCmdName].Execute();
            }
        }

        /// <summary>
        /// 默认工作区中正在显示的视图名称
        /// </summary>
        public List<string> GetViewShowed()
        {
            List<string> list = new List<string>();
            foreach (object smartPart in WorkItem.Workspaces[WorkspaceNames.RightWorkspace].SmartParts)
            {
                Control view = smartPart as Control;
                // Smart parts that are not Controls, and Controls that are already disposed, are
                // skipped. An empty workspace yields an empty list.
                if (view != null && !view.IsDisposed)
                {
                    list.Add(view.Name);
                }
            }
            return list;
        }
    }
}
