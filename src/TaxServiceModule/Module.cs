/*
 * Module entry point: on load it creates a controlled child work item under the injected root work
 * item and starts that child's ModuleController.
 */
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.ObjectBuilder;
using Pelbevio.eTax.Infrastructure.Interface;

namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    /// ModuleInit类已经实现IModuleInit接口，当模块被加载进来时，会自动调用Load方法
    /// </summary>
    public class Module : ModuleInit
    {
        private WorkItem _rootWorkItem;

        [InjectionConstructor]
        public Module([ServiceDependency] WorkItem rootWorkItem)
        {
            _rootWorkItem = rootWorkItem;
        }

        public override void Load()
        {
            base.Load();
            // Base loading runs first, and the controller is started only after its work item has
            // been attached to the root.
            ControlledWorkItem<Pelbevio.eTax.TaxServiceModule.ModuleController> moduleWorkItem = _rootWorkItem.WorkItems.AddNew<ControlledWorkItem<ModuleController>>();
            moduleWorkItem.Controller.Run();
        }
    }
}
