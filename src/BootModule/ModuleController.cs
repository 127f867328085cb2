/*
 * A work-item controller whose Run calls four setup steps in a fixed order: services, menu, tool
 * strip, then views. Each step has an empty body, so Run changes no state.
 */
using Pelbevio.eTax.Infrastructure.Interface;

namespace Pelbevio.eTax.BootModule
{
    /// <summary>
    /// 报盘引导模块控制器。本模块没有视图，所以不加工具栏按钮，也没有命令处理方法。
    /// </summary>
    public class ModuleController : WorkItemController
    {
        public override void Run()
        {
            AddServices();
            ExtendMenu();
            ExtendToolStrip();
            AddViews();
        }

        private void AddServices()
        {
        }

        private void ExtendMenu()
        {
        }

        private void ExtendToolStrip()
        {
        }

        private void AddViews()
        {
        }
    }
}
