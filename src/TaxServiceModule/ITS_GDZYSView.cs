namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    /// 耕地占用税界面接口
    /// </summary>
    public interface ITS_GDZYSView
    {
    }
}
