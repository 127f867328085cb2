// Part of the stand-in for Microsoft's Composite UI Application Block: loading modules.
using System;
using System.Collections.Generic;

namespace Microsoft.Practices.CompositeUI.Services
{
    /// <summary>Builds each module class in the WorkItem and calls its Load, in the order given.</summary>
    public class ModuleLoaderService
    {
        public void Load(WorkItem workItem, IEnumerable<Type> moduleTypes)
        {
            foreach (Type moduleType in moduleTypes)
            {
                if (!typeof(ModuleInit).IsAssignableFrom(moduleType))
                {
                    throw new ArgumentException(moduleType.FullName + " is not a module (ModuleInit).");
                }
                ModuleInit module = (ModuleInit)workItem.Items.AddNew(moduleType);
                module.Load();
            }
        }
    }
}
