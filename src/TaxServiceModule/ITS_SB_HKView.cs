namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    /// 申报划款界面接口
    /// </summary>
    public interface ITS_SB_HKView
    {
    }
}
