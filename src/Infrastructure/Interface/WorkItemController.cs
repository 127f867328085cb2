/*
 * Base for module controllers: a subclass overrides Run and calls ShowViewInWorkspace from its
 * handlers. The parameterless overload disposes this work item's existing Control views of the
 * requested type, then passes RightWorkspace to the named overload. That overload reuses a live
 * view of the type or builds one with AddNew, then calls Show. Two static fields, shared by every
 * controller, remember the last view shown and the Command.CurrentExecution value it was shown
 * under.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.Commands;
using Pelbevio.eTax.Infrastructure.Interface.Constants;

namespace Pelbevio.eTax.Infrastructure.Interface
{
    /// <summary>
    /// 模块控制器基类：Run 注册模块的界面扩展，命令处理方法用 ShowViewInWorkspace 显示视图。
    /// </summary>
    public abstract class WorkItemController
    {
        private WorkItem _workItem;

        /// <summary>
        /// 控制器所在的工作项
        /// </summary>
        [ServiceDependency]
        public WorkItem WorkItem
        {
            get { return _workItem; }
            set { _workItem = value; }
        }

        /// <summary>
        /// 启动控制器
        /// </summary>
        public virtual void Run()
        {
        }

        /// <summary>
        /// 在外壳布局的默认工作区中显示新建的视图（每次点击重新打开事项）；本工作项已有的同类视图随之关闭
        /// </summary>
        protected TView ShowViewInWorkspace<TView>()
        {
            // a command that two modules' controllers handle shows one view: the later handlers take the one the first showed
            if (Command.CurrentExecution != 0 && shownExecution == Command.CurrentExecution && shownView is TView)
                return (TView)shownView;
            // Enumerates a copy so disposing views does not touch the collection being walked.
            // Views that are not Controls are left alone, and the named overload will reuse them.
            foreach (TView item in new List<TView>(WorkItem.Items.FindByType<TView>()))
            {
                Control control = item as Control;
                if (control != null && !control.IsDisposed)
                    control.Dispose();
            }
            TView view = ShowViewInWorkspace<TView>(WorkspaceNames.RightWorkspace);
            shownExecution = Command.CurrentExecution;
            shownView = view;
            return view;
        }

        /// <summary>
        /// When CurrentExecution is 0 the shortcut above never applies, so every call outside a
        /// numbered execution opens a new view.
        /// </summary>
        private static int shownExecution;
        private static object shownView;

        /// <summary>
        /// 在指定工作区中显示视图；本工作项已有该类型的视图时再次显示它，否则新建
        /// </summary>
        protected TView ShowViewInWorkspace<TView>(string workspaceName)
        {
            TView view = default(TView);
            bool found = false;
            foreach (TView item in WorkItem.Items.FindByType<TView>())
            {
                Control control = item as Control;
                // Disposed controls stay in Items but are skipped; a view that is not a Control
                // cannot be checked and is always taken.
                if (control == null || !control.IsDisposed)
                {
                    view = item;
                    found = true;
                    break;
                }
            }
            if (!found)
            {
                view = WorkItem.Items.AddNew<TView>();
            }
            // Show is called even for a reused view, which brings it back into the named
            // workspace.
            WorkItem.Workspaces[workspaceName].Show(view);
            return view;
        }
    }
}
