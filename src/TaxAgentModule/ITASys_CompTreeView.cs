namespace Pelbevio.eTax.TaxAgentModule
{
    /// <summary>
    /// 企业分组界面接口
    /// </summary>
    public interface ITASys_CompTreeView
    {
    }
}
