namespace Pelbevio.eTax.SystemSettingModule
{
    /// <summary>
    /// 关于界面接口
    /// </summary>
    public interface ISys_AboutView
    {
    }
}
