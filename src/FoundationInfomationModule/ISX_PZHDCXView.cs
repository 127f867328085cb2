namespace Pelbevio.eTax.FoundationInfomationModule
{
    /// <summary>
    /// 票种核定信息查询界面接口
    /// </summary>
    public interface ISX_PZHDCXView
    {
    }
}
