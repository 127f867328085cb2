namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    /// 财务报表-企业会计准则_商业银行界面接口
    /// </summary>
    public interface ITS_CW_KJZZ_SYView
    {
    }
}
