namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 退税代理机构备案管理界面接口
    /// </summary>
    public interface IZHXXBG_TSDLJGBAGLView
    {
    }
}
