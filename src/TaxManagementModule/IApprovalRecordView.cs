namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 转开印花税票销售凭证界面接口
    /// </summary>
    public interface IApprovalRecordView
    {
    }
}
