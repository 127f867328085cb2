namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    /// 财务报表-行业会计制度_运输(交通)界面接口
    /// </summary>
    public interface ITS_CW_HYKJZD_YSView
    {
    }
}
