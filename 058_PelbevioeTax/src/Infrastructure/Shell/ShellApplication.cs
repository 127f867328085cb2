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
        public ShellApplication()
        {
            Modules.Add(typeof(Pelbevio.eTax.Infrastructure.Layout.Module));
            Modules.Add(typeof(Pelbevio.eTax.BootModule.Module));
            Modules.Add(typeof(Pelbevio.eTax.FoundationInfomationModule.Module));
            Modules.Add(typeof(Pelbevio.eTax.OnlineDeclareModule.Module));
            Modules.Add(typeof(Pelbevio.eTax.OnlineVerifyModule.Module));
            Modules.Add(typeof(Pelbevio.eTax.SystemSettingModule.Module));
            Modules.Add(typeof(Pelbevio.eTax.TaxAgentModule.Module));
            Modules.Add(typeof(Pelbevio.eTax.TaxManagementModule.Module));
            Modules.Add(typeof(Pelbevio.eTax.TaxServiceModule.Module));
        }

        protected override void AddServices()
        {
            base.AddServices();
            RootWorkItem.Services.Add<IWorkspaceLocatorService>(new WorkspaceLocatorService());
        }
    }
}
