namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 税收专用发票管理界面接口
    /// </summary>
    public interface ISSZYFWJGGLView
    {
    }
}
