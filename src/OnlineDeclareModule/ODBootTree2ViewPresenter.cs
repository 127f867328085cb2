using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Infrastructure.Interface;
using Pelbevio.eTax.Infrastructure.Interface.Constants;

namespace Pelbevio.eTax.OnlineDeclareModule
{
    /// <summary>
    /// 国税申报左侧导航菜单
    /// </summary>
    public class ODBootTree2ViewPresenter : Presenter<IODBootTree2View>, IODBootTree2View
    {
        /// <summary>
        /// 视图加载结束
        /// </summary>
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
            if (!string.IsNullOrEmpty(inCmdName))
            {
                WorkItem.Commands[inCmdName].Execute();
            }
        }

        /// <summary>
        /// 默认工作区中已打开（未关闭）的报表视图名称
        /// </summary>
        public List<string> GetViewShowed()
        {
            List<string> lst = new List<string>();
            IWorkspace workspace = WorkItem.Workspaces[WorkspaceNames.RightWorkspace];
            foreach (object smartPart in workspace.SmartParts)
            {
                Control view = smartPart as Control;
                // a report view is one that hosts a return (IFormState); the other screens of the session are none, nor are
                // 网上认证's input screens, which are IFormState only for the shell's close prompt
                if (view != null && !view.IsDisposed && view is IFormState && view.GetType().Namespace != typeof(Pelbevio.eTax.OnlineVerifyModule.OV_YS_InputByHandView).Namespace)
                {
                    lst.Add(view.Name);
                }
            }
            return lst;
        }
    }
}
