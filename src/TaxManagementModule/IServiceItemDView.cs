namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 石脑油界面接口
    /// </summary>
    public interface IServiceItemDView
    {
    }
}
