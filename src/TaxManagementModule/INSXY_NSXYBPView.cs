namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 纳税信用补评界面接口
    /// </summary>
    public interface INSXY_NSXYBPView
    {
    }
}
