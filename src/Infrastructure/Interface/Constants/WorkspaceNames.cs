namespace Pelbevio.eTax.Infrastructure.Interface.Constants
{
    /// <summary>
    /// 工作区名称
    /// </summary>
    public class WorkspaceNames
    {
        /// <summary>
        /// 外壳窗体上显示布局视图的工作区
        /// </summary>
        public const string LayoutWorkspace = "LayoutWorkspace";
        /// <summary>
        /// 模态窗口工作区
        /// </summary>
        public const string ModalWindows = "ModalWindows";
        /// <summary>
        /// 左侧导航树工作区
        /// </summary>
        public const string LeftWorkspace = "LeftWorkspace";
        /// <summary>
        /// 右侧默认工作区
        /// </summary>
        public const string RightWorkspace = "RightWorkspace";
    }
}
