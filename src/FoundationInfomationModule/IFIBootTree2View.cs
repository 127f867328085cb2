namespace Pelbevio.eTax.FoundationInfomationModule
{
    /// <summary>
    /// 基础信息仓金簿树形导航菜单界面接口
    /// </summary>
    public interface IFIBootTree2View 
    {
        /// <summary>
        /// 根据命令命调用工作区的视图
        /// </summary>
        /// <param name="inCmdName">命令名</param>
        void ShowViewByCmdName(string inCmdName);
    }
}
