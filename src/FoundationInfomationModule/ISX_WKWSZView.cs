namespace Pelbevio.eTax.FoundationInfomationModule
{
    /// <summary>
    /// 完税证明开具界面接口
    /// </summary>
    public interface ISX_WKWSZView
    {
    }
}
