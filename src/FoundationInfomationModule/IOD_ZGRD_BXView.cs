namespace Pelbevio.eTax.FoundationInfomationModule
{
    /// <summary>
    /// 资格认定信息界面接口
    /// </summary>
    public interface IOD_ZGRD_BXView
    {
    }
}
