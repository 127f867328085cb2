namespace Pelbevio.eTax.TaxAgentModule
{
    /// <summary>
    /// 企业管理界面接口
    /// </summary>
    public interface ITASys_CompView
    {
    }
}
