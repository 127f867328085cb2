namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    /// 本月应申报清单界面接口
    /// </summary>
    public interface ITS_QD_YSBView
    {
    }
}
