namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    /// 财务报表-一般企业界面接口
    /// </summary>
    public interface ITS_CW_YBQYView
    {
    }
}
