namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    /// 财务报表-金融控股集团公司界面接口
    /// </summary>
    public interface ITS_CW_JRQYKJ_KGJTView
    {
    }
}
