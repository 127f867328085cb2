namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 行政救济行政复议申请书界面接口
    /// </summary>
    public interface ISecondFormPanelView
    {
    }
}
