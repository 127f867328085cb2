namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 退税商店备案界面接口
    /// </summary>
    public interface IZHXXBG_TSSDBAView
    {
    }
}
