namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    /// 财务报表-企业会计准则_保险公司界面接口
    /// </summary>
    public interface ITS_CW_KJZZ_BXView
    {
    }
}
