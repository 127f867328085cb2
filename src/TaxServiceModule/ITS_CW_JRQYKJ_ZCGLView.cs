namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    /// 财务报表-金融资产管理公司界面接口
    /// </summary>
    public interface ITS_CW_JRQYKJ_ZCGLView
    {
    }
}
