namespace Pelbevio.eTax.SystemSettingModule
{
    /// <summary>
    /// 操作日志界面接口
    /// </summary>
    public interface ISys_LogView
    {
    }
}
