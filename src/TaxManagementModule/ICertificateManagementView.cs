namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 文书证明界面接口
    /// </summary>
    public interface ICertificateManagementView
    {
    }
}
