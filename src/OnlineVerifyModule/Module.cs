/*
 * Plugs the online verification module into the application. The constructor receives the root
 * work item and keeps it. Later, Load hangs a child work item off that root, and the child's
 * controller adds the toolbar button and handles the view commands.
 */
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.ObjectBuilder;
using Pelbevio.eTax.Infrastructure.Interface;

namespace Pelbevio.eTax.OnlineVerifyModule
{
    /// <summary>
    /// 网上认证模块
    /// </summary>
    public class Module : ModuleInit
    {
        private WorkItem _rootWorkItem;

        [InjectionConstructor]
        public Module([ServiceDependency] WorkItem rootWorkItem)
        {
            _rootWorkItem = rootWorkItem;
        }

        /// <summary>
        /// 在根工作项下建立本模块的工作项并启动其控制器
        /// </summary>
        public override void Load()
        {
            base.Load();
            // AddNew builds the child work item and registers it under the root in one step; the
            // controller reached through Controller comes with it.
            ControlledWorkItem<ModuleController> moduleWorkItem = _rootWorkItem.WorkItems.AddNew<ControlledWorkItem<ModuleController>>();
            // Run must follow AddNew because the controller only exists once the work item is
            // built. Run adds services, menu, toolbar and views in that fixed order.
            moduleWorkItem.Controller.Run();
        }
    }
}
