namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 非居民企业所得税审批界面接口
    /// </summary>
    public interface IAnnualReturnApprovalView
    {
    }
}
