/*
 * Module entry point: the injected root work item is kept, and Load starts the module by creating
 * a controlled child work item under it.
 */
namespace Pelbevio.eTax.OnlineDeclareModule
{
    using Pelbevio.eTax.Infrastructure.Interface;
    using Pelbevio.eTax.OnlineDeclare.Forms;
    using Microsoft.Practices.CompositeUI;
    using Microsoft.Practices.ObjectBuilder;

    public class Module : ModuleInit
    {
        private WorkItem _rootWorkItem;

        [InjectionConstructor]
        public Module([ServiceDependency] WorkItem rootWorkItem)
        {
            this._rootWorkItem = rootWorkItem;
        }

        public override void Load()
        {
            base.Load();
            // AddNew creates the controller together with the work item, so Run can be called
            // straight away.
            ControlledWorkItem<ModuleController> item = this._rootWorkItem.WorkItems.AddNew<ControlledWorkItem<ModuleController>>();
            item.Controller.Run();
        }
    }
}
