namespace Pelbevio.eTax.TaxAgentModule
{
    /// <summary>
    /// 切换纳税人界面接口
    /// </summary>
    public interface ITAChangeNSRView
    {
    }
}
