namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 代开增值税发票界面接口
    /// </summary>
    public interface IApplicationFormView
    {
    }
}
