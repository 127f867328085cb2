namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    /// 烟叶税界面接口
    /// </summary>
    public interface ITS_YANYSView
    {
    }
}
