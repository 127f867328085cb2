namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 一照一码户清税申报界面接口
    /// </summary>
    public interface ISX_YZYMHQSSBView
    {
    }
}
