/*
 * A work item that builds one controller of type TController during initialization and exposes it
 * through Controller.
 */
using Microsoft.Practices.CompositeUI;

namespace Pelbevio.eTax.Infrastructure.Interface
{
    /// <summary>
    /// 带控制器的工作项：模块在根工作项下新建它，初始化时建出控制器（注入 WorkItem，绑定命令）。
    /// </summary>
    public class ControlledWorkItem<TController> : WorkItem
    {
        private TController _controller;

        /// <summary>
        /// 本工作项的控制器
        /// </summary>
        public TController Controller
        {
            get { return _controller; }
        }

        protected override void OnInitialized()
        {
            base.OnInitialized();
            // Controller reads as default(TController) until this runs, and base initialization
            // comes first so the work item is ready before the controller is built.
            _controller = Items.AddNew<TController>();
        }
    }
}
