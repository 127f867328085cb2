namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 税源申报明细报告界面接口
    /// </summary>
    public interface IProjectDataChangeView
    {
    }
}
