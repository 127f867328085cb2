namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 临时税务登记界面接口
    /// </summary>
    public interface IZHXXBG_LSSWDJView
    {
    }
}
