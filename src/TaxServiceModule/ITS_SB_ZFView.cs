namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    /// 申报作废界面接口
    /// </summary>
    public interface ITS_SB_ZFView
    {
    }
}
