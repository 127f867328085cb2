namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    /// 税费种认定清单界面接口
    /// </summary>
    public interface ITS_QD_SFZRDView
    {
    }
}
