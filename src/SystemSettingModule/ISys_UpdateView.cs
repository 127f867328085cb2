namespace Pelbevio.eTax.SystemSettingModule
{
    /// <summary>
    /// 在线升级界面接口
    /// </summary>
    public interface ISys_UpdateView
    {
    }
}
