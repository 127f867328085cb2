namespace Pelbevio.eTax.SystemSettingModule
{
    /// <summary>
    /// 查看帮助界面接口
    /// </summary>
    public interface ISys_HelpView
    {
    }
}
