namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 逾期增值税抵扣凭证抵扣管理界面接口
    /// </summary>
    public interface IZZSDKPZGL_YQZZSDKPZDKGLView
    {
    }
}
