namespace Pelbevio.eTax.FoundationInfomationModule
{
    /// <summary>
    /// 个体工商户核定定额信息查询界面接口
    /// </summary>
    public interface ISX_GTGSHDHDEView
    {
    }
}
