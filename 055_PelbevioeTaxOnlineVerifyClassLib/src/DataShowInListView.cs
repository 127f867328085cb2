namespace Pelbevio.eTax.OnlineVerify.ClassLib
{
    /// <summary>
    /// 查询结果显示到列表视图（各发票种类的显示类的基类）
    /// </summary>
    public class DataShowInListView
    {
    }
}
