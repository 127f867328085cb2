namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    /// 资源税界面接口
    /// </summary>
    public interface ITS_ZYSView
    {
    }
}
