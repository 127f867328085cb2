namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 跨区域涉税事项报告界面接口
    /// </summary>
    public interface ICrossRegionTaxReportView
    {
    }
}
