namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 增值税抵扣凭证管理界面接口
    /// </summary>
    public interface IZZSDKPZGLView
    {
    }
}
