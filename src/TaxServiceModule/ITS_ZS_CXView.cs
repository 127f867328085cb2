namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    /// 征收信息查询界面接口
    /// </summary>
    public interface ITS_ZS_CXView
    {
    }
}
