namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    /// 环保税采集界面接口
    /// </summary>
    public interface ITS_HBSView
    {
    }
}
