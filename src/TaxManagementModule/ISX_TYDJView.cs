namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 停业信息界面接口
    /// </summary>
    public interface ISX_TYDJView
    {
    }
}
