namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    /// 申报查询界面接口
    /// </summary>
    public interface ITS_SB_CXView
    {
    }
}
