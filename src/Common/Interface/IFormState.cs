namespace Pelbevio.eTax.Common.Interface
{
    /// <summary>
    /// 窗体编辑状态：关闭主窗体前询问各视图是否还有未保存的数据。
    /// </summary>
    public interface IFormState
    {
        /// <summary>
        /// 是否正在编辑（有未保存的数据）
        /// </summary>
        bool IsEditing();
    }
}
