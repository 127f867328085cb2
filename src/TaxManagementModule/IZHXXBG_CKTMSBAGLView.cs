namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 出口退（免）税备案管理界面接口
    /// </summary>
    public interface IZHXXBG_CKTMSBAGLView
    {
    }
}
