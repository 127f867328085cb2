namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 融资租赁企业出口退税备案管理界面接口
    /// </summary>
    public interface IExportRecordHostView
    {
    }
}
