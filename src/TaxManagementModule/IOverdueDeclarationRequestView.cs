namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 延期申报申请界面接口
    /// </summary>
    public interface IOverdueDeclarationRequestView
    {
    }
}
