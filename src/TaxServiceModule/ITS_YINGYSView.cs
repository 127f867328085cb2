namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    /// 营业税界面接口
    /// </summary>
    public interface ITS_YINGYSView
    {
    }
}
