namespace Pelbevio.eTax.Infrastructure.Interface.Constants
{
    /// <summary>
    /// 界面扩展点名称
    /// </summary>
    public class UISiteNames
    {
        /// <summary>
        /// 主工具栏（各模块的按钮）
        /// </summary>
        public const string MainToolbar = "MainToolbar";
    }
}
