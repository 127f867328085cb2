namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    /// 附加税费界面接口
    /// </summary>
    public interface ITS_CJSView
    {
    }
}
