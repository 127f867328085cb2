namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    /// 财务报表-体育事业单位界面接口
    /// </summary>
    public interface ITS_CW_SYDWKJZD_TYView
    {
    }
}
