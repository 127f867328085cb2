namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 变更信息界面接口
    /// </summary>
    public interface IChangeTaxRegistrationView
    {
    }
}
