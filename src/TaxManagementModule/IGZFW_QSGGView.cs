namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 视图接口
    /// </summary>
    public interface IGZFW_QSGGView
    {
    }
}
