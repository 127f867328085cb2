namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    /// 车船税代扣代缴界面接口
    /// </summary>
    public interface ITS_CCSDKDJView
    {
    }
}
