namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 退税商店备案变更界面接口
    /// </summary>
    public interface IZHXXBG_TSSDBABGView
    {
    }
}
