namespace Pelbevio.eTax.OnlineVerifyModule
{
    /// <summary>
    /// 增值税专用发票上传导出界面接口
    /// </summary>
    public interface IOV_ZZ_ExportView
    {
    }
}
