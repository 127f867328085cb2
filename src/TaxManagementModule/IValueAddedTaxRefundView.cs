namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 增值税进项税额扣除标准核定申请界面接口
    /// </summary>
    public interface IValueAddedTaxRefundView
    {
    }
}
