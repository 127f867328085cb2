namespace Pelbevio.eTax.FoundationInfomationModule
{
    /// <summary>
    /// 通知提醒界面接口
    /// </summary>
    public interface ISX_TZTXView
    {
    }
}
