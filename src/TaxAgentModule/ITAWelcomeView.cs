namespace Pelbevio.eTax.TaxAgentModule
{
    /// <summary>
    /// 欢迎使用界面接口
    /// </summary>
    public interface ITAWelcomeView
    {
    }
}
