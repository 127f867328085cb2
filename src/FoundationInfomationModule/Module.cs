/*
 * Entry point that starts the foundation-information module when it is loaded. Load creates a
 * child ControlledWorkItem under the root work item handed in by injection, then runs its
 * ModuleController, which adds the toolbar button and owns the command handlers.
 */
using Pelbevio.eTax.FoundationInfomationModule;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.CompositeUI.Services;
using Microsoft.Practices.ObjectBuilder;
using Pelbevio.eTax.Infrastructure.Interface;
using Pelbevio.eTax.FoundationInfomationModule.Constants;
namespace Pelbevio.eTax.FoundationInfomationModule
{
    /// <summary>
    /// 基础信息模块
    /// </summary>
    public class Module : ModuleInit
    {
        private WorkItem _rootWorkItem;

        /// <summary>
        /// 基础信息模块构造
        /// </summary>
        [InjectionConstructor]
        public Module([ServiceDependency] WorkItem rootWorkItem)
        {
            _rootWorkItem = rootWorkItem;
        }
        /// <summary>
        /// 初始化模块
        /// </summary>
        public override void Load()
        {
            base.Load();
            // AddNew builds the child and adds it to the root's WorkItems; ControlledWorkItem
            // supplies the Controller that is run next.
            ControlledWorkItem <ModuleController> representativesWorkItem = _rootWorkItem.WorkItems.AddNew<ControlledWorkItem<ModuleController>>();

            representativesWorkItem.Controller.Run();
        }
    }
}
