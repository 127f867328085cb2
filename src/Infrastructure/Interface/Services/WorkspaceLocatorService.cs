/*
 * Searches the given work item's workspaces, then each ancestor's in turn, and returns the first
 * workspace whose SmartParts holds the object.
 */
using System.Collections.Generic;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.SmartParts;

namespace Pelbevio.eTax.Infrastructure.Interface.Services
{
    /// <summary>
    /// IWorkspaceLocatorService 的实现，启动时注册到根工作项的服务中
    /// </summary>
    public class WorkspaceLocatorService : IWorkspaceLocatorService
    {
        public IWorkspace FindContainingWorkspace(WorkItem workItem, object smartPart)
        {
            // Climbs through Parent until it reaches null, and a null workItem returns null at
            // once. When several workspaces hold the part, the nearest work item wins, and within
            // one work item the Workspaces enumeration order decides.
            for (WorkItem wi = workItem; wi != null; wi = wi.Parent)
            {
                foreach (KeyValuePair<string, IWorkspace> pair in wi.Workspaces)
                {
                    if (pair.Value.SmartParts.Contains(smartPart))
                    {
                        return pair.Value;
                    }
                }
            }
            return null;
        }
    }
}
