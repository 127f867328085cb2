namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 核定管理界面接口
    /// </summary>
    public interface IHDGLView
    {
    }
}
