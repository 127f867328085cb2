namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    /// 财务报表-证券类界面接口
    /// </summary>
    public interface ITS_CW_ZQView
    {
    }
}
