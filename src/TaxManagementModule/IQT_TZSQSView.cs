namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 行政救济听证申请书界面接口
    /// </summary>
    public interface IQT_TZSQSView
    {
    }
}
