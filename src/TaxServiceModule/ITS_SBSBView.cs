namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    /// 养老保险申报划款界面接口
    /// </summary>
    public interface ITS_SBSBView
    {
    }
}
