namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 误收多缴退抵税界面接口
    /// </summary>
    public interface ILandUseTaxRegistrationView
    {
    }
}
