namespace Pelbevio.eTax.FoundationInfomationModule
{
    /// <summary>
    /// 税务登记信息查询界面接口
    /// </summary>
    public interface ISX_SWDJCXView
    {
    }
}
