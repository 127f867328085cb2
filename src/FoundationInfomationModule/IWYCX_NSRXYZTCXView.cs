namespace Pelbevio.eTax.FoundationInfomationModule
{
    /// <summary>
    /// 纳税人信用状态查询界面接口
    /// </summary>
    public interface IWYCX_NSRXYZTCXView
    {
    }
}
