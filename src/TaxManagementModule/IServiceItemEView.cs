namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 纳税信用复评界面接口
    /// </summary>
    public interface IServiceItemEView
    {
    }
}
