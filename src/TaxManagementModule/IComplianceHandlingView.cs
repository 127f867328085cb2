namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 违法处罚界面接口
    /// </summary>
    public interface IComplianceHandlingView
    {
    }
}
