namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 一般纳税人迁移外部管理界面接口
    /// </summary>
    public interface ISX_KQYBYDJView
    {
    }
}
