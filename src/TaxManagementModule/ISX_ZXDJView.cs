namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 证件缴销、校验欠税核销界面接口
    /// </summary>
    public interface ISX_ZXDJView
    {
    }
}
