namespace Pelbevio.eTax.OnlineVerifyModule
{
    /// <summary>
    /// 增值税专用发票手工录入界面接口
    /// </summary>
    public interface IOV_ZZ_InputByHandView
    {
    }
}
