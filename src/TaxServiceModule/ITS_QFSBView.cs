namespace Pelbevio.eTax.TaxServiceModule
{
    /// <summary>
    /// 企业基本养老保险欠费申报界面接口
    /// </summary>
    public interface ITS_QFSBView
    {
    }
}
