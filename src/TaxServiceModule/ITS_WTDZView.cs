namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    /// 委托代征界面接口
    /// </summary>
    public interface ITS_WTDZView
    {
    }
}
