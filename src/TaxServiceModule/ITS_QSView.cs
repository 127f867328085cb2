namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    /// 契税界面接口
    /// </summary>
    public interface ITS_QSView
    {
    }
}
