namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 文书证明开具界面接口
    /// </summary>
    public interface ITaxClearanceIssueView
    {
    }
}
