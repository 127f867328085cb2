namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    /// 财务报表-企业会计制度_保险中介公司会计核算办法界面接口
    /// </summary>
    public interface ITS_CW_QYKJZD_BXView
    {
    }
}
