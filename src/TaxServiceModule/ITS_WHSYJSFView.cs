namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    /// 文化事业建设费界面接口
    /// </summary>
    public interface ITS_WHSYJSFView
    {
    }
}
