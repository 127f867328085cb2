namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 车船税退抵税界面接口
    /// </summary>
    public interface IYBTDSGL_CCSTDSView
    {
    }
}
