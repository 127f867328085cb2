namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 个体经营登记界面接口
    /// </summary>
    public interface IZHXXBG_GTJYDJView
    {
    }
}
