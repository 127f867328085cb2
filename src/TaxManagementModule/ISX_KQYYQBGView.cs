namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 跨区域预遗迁报告界面接口
    /// </summary>
    public interface ISX_KQYYQBGView
    {
    }
}
