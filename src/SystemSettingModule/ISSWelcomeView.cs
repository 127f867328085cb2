namespace Pelbevio.eTax.SystemSettingModule
{
    /// <summary>
    /// 欢迎使用界面接口
    /// </summary>
    public interface ISSWelcomeView
    {
    }
}
