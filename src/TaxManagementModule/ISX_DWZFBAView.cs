namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 委托付款备案界面接口
    /// </summary>
    public interface ISX_DWZFBAView
    {
    }
}
