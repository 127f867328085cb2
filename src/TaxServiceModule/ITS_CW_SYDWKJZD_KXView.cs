namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    /// 财务报表-科学事业单位界面接口
    /// </summary>
    public interface ITS_CW_SYDWKJZD_KXView
    {
    }
}
