namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    /// 财务报表-个体工商户界面接口
    /// </summary>
    public interface ITS_CW_GTView
    {
    }
}
