namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 证件遗失、损毁管理和证件增补发界面接口
    /// </summary>
    public interface IShareholderRefundView
    {
    }
}
