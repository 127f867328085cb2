namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    /// 房源税源信息维护界面接口
    /// </summary>
    public interface ITS_FCSYView
    {
    }
}
