namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 一照一码户信息变更界面接口
    /// </summary>
    public interface IZHXXBG_YZYMHXXBGView
    {
    }
}
