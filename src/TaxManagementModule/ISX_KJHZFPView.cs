namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 跨境投资非货币性资产交易递延纳税备案表界面接口
    /// </summary>
    public interface ISX_KJHZFPView
    {
    }
}
