namespace Pelbevio.eTax.FoundationInfomationModule
{
    /// <summary>
    /// 完税证明查验界面接口
    /// </summary>
    public interface ISX_WKWSZCYView
    {
    }
}
