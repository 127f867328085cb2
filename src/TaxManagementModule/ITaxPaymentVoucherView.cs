namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 未按期申报抵扣增值税扣税凭证抵扣界面接口
    /// </summary>
    public interface ITaxPaymentVoucherView
    {
    }
}
