namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 其他出口退（免）税备案界面接口
    /// </summary>
    public interface IExportRecordView
    {
    }
}
