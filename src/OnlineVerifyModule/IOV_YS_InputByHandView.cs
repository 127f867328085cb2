namespace Pelbevio.eTax.OnlineVerifyModule
{
    /// <summary>
    /// 运输发票手工录入界面接口
    /// </summary>
    public interface IOV_YS_InputByHandView
    {
    }
}
