namespace Pelbevio.eTax.FoundationInfomationModule
{
    /// <summary>
    /// 发票库存信息界面接口
    /// </summary>
    public interface IOD_FPSC_BXView
    {
    }
}
