namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 存款账户报告界面接口
    /// </summary>
    public interface ISX_CKZHBView
    {
    }
}
