namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    /// 印花税界面接口
    /// </summary>
    public interface ITS_YHSView
    {
    }
}
