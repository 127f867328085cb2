namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 税务事项费用办理界面接口
    /// </summary>
    public interface IReportFormView
    {
    }
}
