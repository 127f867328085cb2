namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 涉税办理树形导航菜单界面接口
    /// </summary>
    public interface ITMBootTree2View
    {
        /// <summary>
        /// 根据命令名调用工作区的视图
        /// </summary>
        /// <param name="inCmdName">命令名</param>
        void ShowViewByCmdName(string inCmdName);
    }
}
