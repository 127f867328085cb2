namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 外出经营活动注销界面接口
    /// </summary>
    public interface ITaxReportHostView
    {
    }
}
