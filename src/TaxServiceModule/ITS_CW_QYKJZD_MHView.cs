namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    /// 财务报表-企业会计制度_民航企业界面接口
    /// </summary>
    public interface ITS_CW_QYKJZD_MHView
    {
    }
}
