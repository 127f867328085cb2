namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 纳税信用补评申请界面接口
    /// </summary>
    public interface IQT_NSXYBPSQView
    {
    }
}
