/*
 * Base presenter that holds a view and the work item it lives in. OnViewReady and OnCloseView are
 * empty hooks for subclasses, and disposing removes the presenter from the work item's Items.
 */
using System;
using Microsoft.Practices.CompositeUI;

namespace Pelbevio.eTax.Infrastructure.Interface
{
    /// <summary>
    /// 视图的表示器基类：视图用 [CreateNew] 取得它并设置 View，工作项注入 WorkItem。
    /// </summary>
    public abstract class Presenter<TView> : IDisposable
    {
        private WorkItem _workItem;
        private TView _view;

        /// <summary>
        /// 表示器所在的工作项
        /// </summary>
        [ServiceDependency]
        public WorkItem WorkItem
        {
            get { return _workItem; }
            set { _workItem = value; }
        }

        /// <summary>
        /// 表示器对应的视图
        /// </summary>
        public TView View
        {
            get { return _view; }
            set { _view = value; }
        }

        /// <summary>
        /// 视图加载完成时由视图调用
        /// </summary>
        public virtual void OnViewReady()
        {
        }

        /// <summary>
        /// 视图关闭时调用
        /// </summary>
        public virtual void OnCloseView()
        {
        }

        public void Dispose()
        {
            // Standard dispose pattern: passing true runs managed cleanup, and SuppressFinalize
            // skips any finalizer a subclass may declare.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// 释放时从工作项中移除本表示器
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // When no work item was injected, there is nothing to remove from and disposal does
            // nothing. Overrides should call base to keep the removal.
            if (disposing && _workItem != null)
            {
                _workItem.Items.Remove(this);
            }
        }
    }
}
