namespace Pelbevio.eTax.OnlineVerifyModule
{
    /// <summary>
    /// 增值税专用发票数据恢复界面接口
    /// </summary>
    public interface IOV_ZZ_RecoverView
    {
    }
}
