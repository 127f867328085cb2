namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    /// 城镇土地使用税界面接口
    /// </summary>
    public interface ITS_TDSYSView
    {
    }
}
