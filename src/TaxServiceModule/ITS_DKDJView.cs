namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    /// 通用代扣代缴申报界面接口
    /// </summary>
    public interface ITS_DKDJView
    {
    }
}
