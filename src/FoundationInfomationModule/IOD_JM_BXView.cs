namespace Pelbevio.eTax.FoundationInfomationModule
{
    /// <summary>
    /// 减免信息界面接口
    /// </summary>
    public interface IOD_JM_BXView
    {
    }
}
