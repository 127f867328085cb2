namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 退税商店资格信息报告界面接口
    /// </summary>
    public interface IServiceItemGView
    {
    }
}
