namespace Pelbevio.eTax.FoundationInfomationModule
{
    /// <summary>
    /// 历史办税查询界面接口
    /// </summary>
    public interface ISX_LSBSCXView
    {
    }
}
