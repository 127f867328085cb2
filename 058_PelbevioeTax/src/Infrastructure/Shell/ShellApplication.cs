using System;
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
        /// 加载的模块，按加载顺序
        /// </summary>
        public static readonly Type[] ModuleTypes = new Type[]
        {
            typeof(Pelbevio.eTax.Infrastructure.Layout.Module),
            typeof(Pelbevio.eTax.BootModule.Module),
            typeof(Pelbevio.eTax.FoundationInfomationModule.Module),
            typeof(Pelbevio.eTax.OnlineDeclareModule.Module),
            typeof(Pelbevio.eTax.OnlineVerifyModule.Module),
            typeof(Pelbevio.eTax.SystemSettingModule.Module),
            typeof(Pelbevio.eTax.TaxAgentModule.Module),
            typeof(Pelbevio.eTax.TaxManagementModule.Module),
            typeof(Pelbevio.eTax.TaxServiceModule.Module)
        };

        public ShellApplication()
        {
            foreach (Type vModuleType in ModuleTypes)
            {
                Modules.Add(vModuleType);
            }
        }

        protected override void AddServices()
        {
            base.AddServices();
            RootWorkItem.Services.Add<IWorkspaceLocatorService>(new WorkspaceLocatorService());
        }
    }
}
