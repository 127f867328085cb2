/*
 * Starts the SystemSetting module. When loaded, it adds a child work item with a ModuleController
 * under the injected root work item, then runs that controller. The controller registers the
 * module's toolbar button and command handlers.
 */
using Microsoft.Practices.CompositeUI;
using Pelbevio.eTax.Infrastructure.Interface;
using Pelbevio.eTax.Infrastructure.Interface.Constants;
using Microsoft.Practices.ObjectBuilder;
using Microsoft.Practices.CompositeUI.SmartParts;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.SystemSettingModule
{
    /// <summary>
    /// SystemSetting模块初始化
    /// </summary>
    public class Module : ModuleInit
    {
        WorkItem _rootWorkItem;

        #region 构造

        /// <summary>
        /// The container builds the module through this constructor and supplies the shared root
        /// work item as a service dependency.
        /// </summary>
        [InjectionConstructor]
        public Module([ServiceDependency] WorkItem rootWorkItem)
        {
            _rootWorkItem = rootWorkItem;
        }
        #endregion

        #region 加载
        /// <summary>
        /// 加载
        /// </summary>
        public override void Load()
        {
            base.Load();

            // AddNew creates the controlled work item and registers it as a child of the root, so
            // the controller runs inside that work item's scope.
            ControlledWorkItem<ModuleController> aController
                = _rootWorkItem.WorkItems.AddNew<ControlledWorkItem<ModuleController>>();
            aController.Controller.Run();
        }
        #endregion
    }
}
