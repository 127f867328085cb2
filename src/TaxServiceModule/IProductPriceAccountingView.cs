namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    /// 财务报表-彩票机构会计制度界面接口
    /// </summary>
    public interface IProductPriceAccountingView
    {
    }
}
