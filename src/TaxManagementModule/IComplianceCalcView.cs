namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 文化事业建设费报告界面接口
    /// </summary>
    public interface IComplianceCalcView
    {
    }
}
