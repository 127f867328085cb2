namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    /// 财务报表-企业会计制度_勘察设计界面接口
    /// </summary>
    public interface ITS_CW_QYKJZD_KCView
    {
    }
}
