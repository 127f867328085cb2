namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 三方协议界面接口
    /// </summary>
    public interface IConsentFormView
    {
    }
}
