namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 车辆购置税退税界面接口
    /// </summary>
    public interface IRefundProcessingView
    {
    }
}
