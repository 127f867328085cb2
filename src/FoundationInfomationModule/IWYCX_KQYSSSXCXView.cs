namespace Pelbevio.eTax.FoundationInfomationModule
{
    /// <summary>
    /// 跨区域涉税事项查询界面接口
    /// </summary>
    public interface IWYCX_KQYSSSXCXView
    {
    }
}
