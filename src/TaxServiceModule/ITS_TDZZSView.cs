namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    /// 土地增值税界面接口
    /// </summary>
    public interface ITS_TDZZSView
    {
    }
}
