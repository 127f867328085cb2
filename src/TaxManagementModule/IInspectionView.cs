namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 纠错检查界面接口
    /// </summary>
    public interface IInspectionView
    {
    }
}
