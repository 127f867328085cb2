/*
 * Module entry point. When loaded, it runs the base load, adds a child work item controlled by
 * ModuleController to the injected root work item, and starts that controller.
 */
using Microsoft.Practices.CompositeUI;
using Pelbevio.eTax.Infrastructure.Interface.Commands;
using Microsoft.Practices.ObjectBuilder;
using Pelbevio.eTax.Infrastructure.Interface.Services;
using System.Windows.Forms;
using Pelbevio.eTax.Infrastructure.Interface;

namespace Pelbevio.eTax.TaxManagementModule
{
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

            // A new controlled work item is added on each call to Load. Its controller's Run is
            // invoked only after the work item is created in the root's WorkItems collection.
            ControlledWorkItem<ModuleController> controller = _rootWorkItem.WorkItems.AddNew<ControlledWorkItem<ModuleController>>();
            controller.Controller.Run();
        }
    }
}
