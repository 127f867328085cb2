namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 增量房房源信息报告界面接口
    /// </summary>
    public interface ISX_ZLFFWYXXBGView
    {
    }
}
