namespace Pelbevio.eTax.TaxAgentModule
{
    /// <summary>
    /// 用户企业授权界面接口
    /// </summary>
    public interface ITASys_UserCompView
    {
    }
}
