namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 发票挂失界面接口
    /// </summary>
    public interface IInvoiceLossReportView
    {
    }
}
