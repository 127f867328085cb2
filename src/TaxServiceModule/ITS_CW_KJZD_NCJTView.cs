namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    /// 财务报表-村集体经济组织会计制度界面接口
    /// </summary>
    public interface ITS_CW_KJZD_NCJTView
    {
    }
}
