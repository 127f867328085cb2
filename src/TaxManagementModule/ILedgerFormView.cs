namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 对纳税人变更纳税定额的核准界面接口
    /// </summary>
    public interface ILedgerFormView
    {
    }
}
