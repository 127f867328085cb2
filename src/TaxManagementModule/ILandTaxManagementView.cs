namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 汇算清缴结算多缴退抵税界面接口
    /// </summary>
    public interface ILandTaxManagementView
    {
    }
}
