namespace Pelbevio.eTax.FoundationInfomationModule
{
    /// <summary>
    /// 办理进度查询界面接口
    /// </summary>
    public interface ISX_JDCXView
    {
    }
}
