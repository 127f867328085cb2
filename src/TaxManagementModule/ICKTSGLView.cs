namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 出口退税管理界面接口
    /// </summary>
    public interface ICKTSGLView
    {
    }
}
