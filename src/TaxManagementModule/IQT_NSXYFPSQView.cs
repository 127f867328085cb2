namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 纳税信用复评申请界面接口
    /// </summary>
    public interface IQT_NSXYFPSQView
    {
    }
}
