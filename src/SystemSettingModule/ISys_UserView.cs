namespace Pelbevio.eTax.SystemSettingModule
{
    /// <summary>
    /// 用户管理界面接口
    /// </summary>
    public interface ISys_UserView
    {
    }
}
