namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 一般退（抵）税管理界面接口
    /// </summary>
    public interface IYBTDSGLView
    {
    }
}
