/*
 * Carries out the navigation tree's clicks: the view hands over a command name, and the presenter
 * executes the command of that name from its WorkItem's Commands collection.
 */
using Pelbevio.eTax.Infrastructure.Interface;

namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 涉税办理左侧导航菜单
    /// </summary>
    public class TMBootTree2ViewPresenter : Presenter<ITMBootTree2View>
    {
        public override void OnViewReady()
        {
            base.OnViewReady();
        }

        public override void OnCloseView()
        {
        }

        /// <summary>
        /// 根据工作项中的命令对象名显示视图
        /// </summary>
        public void ShowViewByCmdName(string inCmdName)
        {
            // A null or empty name is ignored, so no lookup is made for it.
            if (!string.IsNullOrEmpty(inCmdName))
            {
                WorkItem.Commands[inCmdName].Execute();
            }
        }
    }
}
