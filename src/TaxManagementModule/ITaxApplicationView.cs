namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 增值税期末留抵税额退税界面接口
    /// </summary>
    public interface ITaxApplicationView
    {
    }
}
