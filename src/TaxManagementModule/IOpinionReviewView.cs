namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 对采取实际利润额预缴以外的其他企业所得税预缴方式的核定界面接口
    /// </summary>
    public interface IOpinionReviewView
    {
    }
}
