namespace Pelbevio.eTax.TaxManagementModule
{
    /// <summary>
    /// 资源税管理证明甲界面接口
    /// </summary>
    public interface IDeclarationReviewView
    {
    }
}
