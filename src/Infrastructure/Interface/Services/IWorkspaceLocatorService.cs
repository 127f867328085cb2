using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.SmartParts;

namespace Pelbevio.eTax.Infrastructure.Interface.Services
{
    /// <summary>
    /// 查找显示某个视图的工作区
    /// </summary>
    public interface IWorkspaceLocatorService
    {
        /// <summary>
        /// 在工作项及其上级工作项的工作区中查找含有该视图的工作区；找不到时返回 null
        /// </summary>
        IWorkspace FindContainingWorkspace(WorkItem workItem, object smartPart);
    }
}
