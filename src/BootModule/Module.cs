/*
 * Registers the boot module with the Composite UI Application Block: on Load it adds a child
 * WorkItem driven by ModuleController to the root WorkItem and starts that controller.
 * EventTopicNames only inherits the shared topic constants.
 */
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.ObjectBuilder;
using Pelbevio.eTax.Infrastructure.Interface;
using Microsoft.Practices.CompositeUI.Commands;
using Microsoft.Practices.CompositeUI.Utility;

namespace Pelbevio.eTax.BootModule
{
    public class Module : ModuleInit
    {
        private WorkItem _rootWorkItem;

        /// <summary>
        /// ObjectBuilder uses this constructor and injects the root WorkItem service.
        /// </summary>
        [InjectionConstructor]
        public Module([ServiceDependency] WorkItem rootWorkItem)
        {
            this._rootWorkItem = rootWorkItem;
        }

        public override void Load()
        {
            base.Load();
            ControlledWorkItem<ModuleController> moduleWorkItem = _rootWorkItem.WorkItems.AddNew<ControlledWorkItem<ModuleController>>();
            moduleWorkItem.Controller.Run();
        }
    }
}
namespace Pelbevio.eTax.BootModule.Constants
{
    public class EventTopicNames : Pelbevio.eTax.Infrastructure.Interface.Constants.EventTopicNames
    {
    }
}
