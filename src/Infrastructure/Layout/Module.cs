/*
 * On load, adds a shell layout view to the root work item, shows it in the "LayoutWorkspace"
 * workspace, then registers a window workspace owned by that view's form as "ModalWindows".
 */
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.Services;
using Microsoft.Practices.CompositeUI.UIElements;
using Microsoft.Practices.CompositeUI.WinForms;
using Microsoft.Practices.ObjectBuilder;


namespace Pelbevio.eTax.Infrastructure.Layout
{
    public class Module:ModuleInit
    {
        WorkItem _rootWorkItem;

        [InjectionConstructor]
        public Module([ServiceDependency] WorkItem rootWorkItem)
        {
            this._rootWorkItem = rootWorkItem;
        }

        public override void Load()
        {
            base.Load();

            //通过工作项获取布局视图,其加入到工作项的Items中

            ShellLayoutView _shellLayoutView = this._rootWorkItem.Items.AddNew<ShellLayoutView>();

            // This Show must come first: a WinForms control's ParentForm is null until the control
            // sits in a form.
            this._rootWorkItem.Workspaces["LayoutWorkspace"].Show(_shellLayoutView);
            // 用作模态对话框、窗口或浮动栏（toolwindows）的工作区 
            WindowWorkspace mws = new WindowWorkspace(_shellLayoutView.ParentForm);
            this._rootWorkItem.Workspaces.Add(mws, "ModalWindows");

        }

    }
}
