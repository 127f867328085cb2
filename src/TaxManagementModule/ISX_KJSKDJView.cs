namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 跨界税款登记界面接口
    /// </summary>
    public interface ISX_KJSKDJView
    {
    }
}
