/*
 * Configures the composite UI shell. The constructor adds the module types to Modules in the fixed
 * order of ModuleNames. AddServices keeps the base services and registers the workspace locator on
 * the root work item. Run, inherited from FormShellApplication, then works with this module list
 * and service set.
 */
using System;
using System.Collections.Generic;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.WinForms;
using Pelbevio.eTax.Infrastructure.Interface.Services;

namespace Pelbevio.eTax.Infrastructure.Shell
{
    /// <summary>
    /// 外壳应用程序：建立根工作项，注册工作区查找服务，建立外壳窗体（其构造函数进行登录），
    /// 按顺序加载各模块（布局模块在先），然后运行外壳窗体。用法：new ShellApplication().Run()
    /// </summary>
    public class ShellApplication : FormShellApplication<WorkItem, frmShell>
    {
        /// <summary>
        /// 模块目录（按加载顺序），如同 CAB 的 ProfileCatalog 按名称列出模块；不在本程序中的模块不加载
        /// </summary>
        public static readonly string[] ModuleNames = new string[]
        {
            "Pelbevio.eTax.Infrastructure.Layout.Module",
            "Pelbevio.eTax.BootModule.Module",
            "Pelbevio.eTax.FoundationInfomationModule.Module",
            "Pelbevio.eTax.OnlineDeclareModule.Module",
            "Pelbevio.eTax.OnlineVerifyModule.Module",
            "Pelbevio.eTax.SystemSettingModule.Module",
            "Pelbevio.eTax.TaxAgentModule.Module",
            "Pelbevio.eTax.TaxManagementModule.Module",
            "Pelbevio.eTax.TaxServiceModule.Module"
        };

        /// <summary>
        /// Each name is looked up in this assembly only, in list order. A name with no matching
        /// type is skipped silently, so a type living in another assembly or a misspelt name is
        /// never loaded.
        /// </summary>
        public static IEnumerable<Type> ModuleTypes
        {
            get
            {
                foreach (string vName in ModuleNames)
                {
                    Type vModuleType = typeof(ShellApplication).Assembly.GetType(vName);
                    if (vModuleType != null)
                    {
                        yield return vModuleType;
                    }
                }
            }
        }

        public ShellApplication()
        {
            // Types are added in the order ModuleTypes yields them, which keeps the layout module
            // ahead of the others.
            foreach (Type vModuleType in ModuleTypes)
            {
                Modules.Add(vModuleType);
            }
        }

        protected override void AddServices()
        {
            // The base services go in first; the workspace locator is then added as
            // IWorkspaceLocatorService.
            base.AddServices();
            RootWorkItem.Services.Add<IWorkspaceLocatorService>(new WorkspaceLocatorService());
        }
    }
}
